/*
 * Offers one Load output whose inputs come from a switchable evaluation unit, one unit per load
 * sub-component. RegisterEvaluationUnits fills subcomponents_ and lets each sub-component register
 * its own unit and inputs, and OnComponentLoaded is forwarded to each of them. SolveInstance finds
 * the sub-component whose name matches the active unit, lets it fill the output, and turns any
 * message it returns into a runtime message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads {
  public class Component_Load : GH_SwitcherComponent {
    
    public Component_Load() : base(
      " Loads (Quadaria3D)",
      "Loads",
      "Creates all types of loads for a structural model.",
      CategoryName.name(),
      SubCategoryName.load()) { Hidden = true; }
    
    public override string UnitMenuName {
      get { return "Type of Load:"; }
    }

    protected override string DefaultEvaluationUnit {
      // Returns the first sub-component's name, the Gravity unit, so it relies on
      // RegisterEvaluationUnits having filled the list.
      get { return subcomponents_[0].name(); }
    }

    protected override void RegisterInputParams(
      GH_InputParamManager pManager) { }

    protected override void RegisterOutputParams(
      GH_OutputParamManager pManager) {
      pManager.RegisterParam(
        new Param_Load(),
        "Load",
        "Load",
        "Load for a structural model.");
    }

    protected override void RegisterEvaluationUnits(
      EvaluationUnitManager mngr) {

      subcomponents_.Add(new SubComponent_Gravity());
      subcomponents_.Add(new SubComponent_PointLoad());
      subcomponents_.Add(new SubComponent_Imperfection());
      subcomponents_.Add(new SubComponent_Strain());
      subcomponents_.Add(new SubComponent_Temperature());
      subcomponents_.Add(new SubComponent_UniformLineLoad(this));
      // The mesh-load sub-component is added twice, differing only in the boolean flag. Dispatch
      // matches on name(), so the two must report different names for the second one to be
      // reachable.
      subcomponents_.Add(new SubComponent_MeshLoad(this, true));
      subcomponents_.Add(new SubComponent_MeshLoad(this, false));
      
      foreach (SubComponent sub_comp in subcomponents_)
        sub_comp.registerEvaluationUnits(mngr);
    }


    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
      foreach (SubComponent sub_comp in subcomponents_)
        sub_comp.OnComponentLoaded();
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
      if (unit == null)
        return;
      string message;
      GH_RuntimeMessageLevel level;
      foreach (SubComponent sub_comp in subcomponents_)
        if (unit.Name.Equals(sub_comp.name())) {
          sub_comp.SolveInstance(DA, out message, out level);
          // An empty message means nothing to report. Otherwise the note about exported models is
          // appended at the level the sub-component chose.
          if (message != "")
            AddRuntimeMessage(level, message +
              " May cause errors in exported models.");
          return;
        }
      // Reached only when no sub-component's name equals the active unit's name.
      throw new Exception("Invalid sub-component");
    }
    
    public override Guid ComponentGuid {
      get { return new Guid("{E68F8859-A7B6-42EE-AAB0-1BA14B455F6A}"); }
    }

    public override GH_Exposure Exposure
    { get { return GH_Exposure.secondary; } }

    protected override Bitmap Icon
    { get { return Properties.Resources.Force; } }

    /// <summary>
    /// Initialised at declaration, which in C# runs before the base constructor, so the list exists
    /// whenever registration is called.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();
  }
}
