using System;
using System.Windows.Forms;
using Eto;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.GUI;


namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// SubComponent is a wrapper around a logical group of
  /// GH_Params that together implement certain functionality.
  /// </summary>
  public abstract class SubComponent
  {
    public abstract string name();
    // The name displayed when hovering over a component with the mouse.
    public abstract string display_name();
    // Called once when the composite component stares.

    public abstract void registerEvaluationUnits(EvaluationUnitManager mngr);

    /// <summary>
    /// Both out parameters must be assigned on every return path. The caller gets the message and
    /// level and decides how to report them.
    /// </summary>
    public abstract void SolveInstance(IGH_DataAccess DA,
                                       out String msg,
                                       out GH_RuntimeMessageLevel level);

    /// <summary>
    /// Does nothing by default; override only when setup is needed on load.
    /// </summary>
    public virtual void OnComponentLoaded()
    {
    }
  }
}
