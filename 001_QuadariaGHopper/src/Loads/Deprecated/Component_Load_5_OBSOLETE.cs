/*
 * Grasshopper component that gathers several kinds of load behind one switcher menu and is hidden
 * from the ribbon. RegisterEvaluationUnits builds an ordered list of sub-components and lets each
 * add its own evaluation units. At solve time the chosen unit is matched by name to a
 * sub-component, which fills the single Load output and may report a message.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Loads.Deprecated
{
  public class Component_Load_5_OBSOLETE : GH_SwitcherComponent
  {
    /// <summary>
    /// Filled in RegisterEvaluationUnits. Its order sets the default unit and, if two entries share
    /// a name, which one SolveInstance reaches first.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();
    public Component_Load_5_OBSOLETE()
      : base(" Loads (Quadaria3D)", "Loads",
          "Creates all types of loads for a structural model.",
        CategoryName.name(), SubCategoryName.load())
    {
      Hidden = true;
    }

    public override string UnitMenuName
    {
      get { return "Type of Load:"; }
    }

    protected override string DefaultEvaluationUnit
    {
      // Relies on RegisterEvaluationUnits having filled the list, so the default unit is the first
      // entry, the gravity sub-component.
      get { return subcomponents_[0].name(); }
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) 
    {
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) 
    {
      pManager.RegisterParam(new Param_Load(), "Load", "Load", "Load for a structural model.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      subcomponents_.Add(new SubComponent_Gravity());
      subcomponents_.Add(new SubComponent_PointLoad());
      subcomponents_.Add(new SubComponent_Imperfection());
      subcomponents_.Add(new SubComponent_Strain());
      subcomponents_.Add(new SubComponent_Temperature());
      subcomponents_.Add(new SubComponent_UniformLineLoad(this));
      // The same sub-component type is added twice, first with the flag true and then with it
      // false, which gives two separate entries.
      subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_4(this, true));
      subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_4(this, false));

      foreach(SubComponent sc in subcomponents_)
        sc.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
      foreach (SubComponent sc in subcomponents_)
        sc.OnComponentLoaded();
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      // With no unit selected, nothing is set and no message is added.
      if (unit == null) return;
      foreach (SubComponent sc in subcomponents_)
        if (unit.Name.Equals(sc.name()))
        {
          string msg;
          GH_RuntimeMessageLevel level;
          sc.SolveInstance(DA, out msg, out level);
          // An empty message means the sub-component had nothing to report, so no runtime message
          // is added.
          if (msg != "")
          {
            this.AddRuntimeMessage(level, msg + " May cause errors in exported models.");
          }
          return;
        }
      // Reached only when no entry's name equals the unit's name.
      throw new Exception("Invalid sub-component");
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{F0B8C266-6D81-485C-B696-4980071BA603}"); }
    }

    /// <summary>
    /// Human readable place in the Quadaria ribbon interface
    /// </summary>
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    /// <summary>
    /// Makes an instance of the icon used for the menu
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.Force; }
    }
  }

}
