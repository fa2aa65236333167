/*
 * Grasshopper component with a menu switch between three stitch types, each handled by a
 * sub-component that registers its own evaluation unit and inputs. RegisterEvaluationUnits fills
 * subcomponents_ in the order Simple, Stacked, Proxy and lets each one register its unit.
 * SolveInstance then finds the sub-component whose name equals the active unit's name. That
 * sub-component reads the inputs and sets the single Mapping output.
 */
using System;
using System.Collections.Generic;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities.Mappings;

using Grasshopper.Kernel;
using Grasshopper.GUI;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class Component_Stitch : GH_SwitcherComponent
  {
    // sub components
    private List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_Stitch()
      : base(
        "Stitches (CyveBex)", 
        "Stitches", 
        "Creates all types of stitches that connect beam sets by a preset number of elements.",
        CategoryName.name(), SubCategoryName.utilities())
    {
      this.Hidden = true;
    }

    public override string UnitMenuName
    {
      get { return "Type of Stitching:"; }
    }

    protected override string DefaultEvaluationUnit
    {
      get
      {
        // arbitrarily we pick the first
        return subcomponents_[0].name();
      }
    }

    /// <summary>
    /// Left empty because each evaluation unit registers its own inputs.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {}

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_Mapping(),
        "Mapping",
        "Mapping",
        "functor for transforming un-stitched to stitched models");
    }

    protected override void RegisterEvaluationUnits(
      EvaluationUnitManager mngr)
    {
      subcomponents_.Add(new SubComponent_SimpleStitch());
      subcomponents_.Add(new SubComponent_StackedStitch());
      subcomponents_.Add(new SubComponent_ProxyStitch());

      foreach (SubComponent subcomp in subcomponents_)
        subcomp.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();

      // Passes the load notification on to every sub-component after the base class has handled
      // it.
      foreach (SubComponent subcomp in subcomponents_)
        subcomp.OnComponentLoaded();
    }

    protected override void SolveInstance(
      IGH_DataAccess DA,
      EvaluationUnit unit)
    {
      if (unit == null) return;

      foreach (SubComponent subcomp in subcomponents_)
      {
        // Matching is by name, so each sub-component's name() must be unique and equal to the name
        // it registered its unit under.
        if (unit.Name.Equals(subcomp.name()))
        {
          string message;
          GH_RuntimeMessageLevel mes_level;
          subcomp.SolveInstance(DA, out message, out mes_level);
          // A non-empty message is reported at the level the sub-component chose, with a note
          // appended.
          if (message != "")
            AddRuntimeMessage(mes_level, message + " May cause errors in exported models.");
          return;
        }
      }

      // Reached only when the active unit's name matches none of the registered sub-components.
      throw new Exception("Invalid sub-component");
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{1626C0B3-F504-4520-925B-1C961BA8CC68}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.SimpleStitch; }
    }
  }
}
