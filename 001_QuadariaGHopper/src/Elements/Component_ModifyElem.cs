/*
 * Grasshopper component that switches between a beam and a shell sub-component. The chosen
 * sub-component either changes a given element or yields a modifier that is applied when the model
 * is assembled. RegisterEvaluationUnits fills subcomponents_, and each sub-component registers its
 * own evaluation unit with its inputs and menus. SolveInstance looks for the sub-component whose
 * name equals the selected unit's name and hands it the data access. That sub-component reads the
 * inputs and writes output 0, and any non-empty message it returns becomes a runtime message at
 * the level it reports.
 */
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Quadaria.GHopper.Elements
{
  /// <summary>
  /// Grasshopper component for modifying elements.
  /// </summary>
  public class Component_ModifyElem : GH_SwitcherComponent
  {
    /// <summary>
    /// Filled only in RegisterEvaluationUnits; until then it is empty and DefaultEvaluationUnit
    /// would fail on index 0.
    /// </summary>
    List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_ModifyElem()
      : base("Modify Element (Quadaria3D)", "ModifyElem",
             "Modifies all types of elements" +
             " or creates element modifiers that do this when the model is assembled.",
             CategoryName.name(),
             SubCategoryName.model())
    {
      // Hides this component's preview geometry in the viewport by default.
      Hidden = true;
    }

    public override String UnitMenuName
    {
      get
      {
        return "Element Type:";
      }
    }

    protected override string DefaultEvaluationUnit
    {
      get
      {
        // The first registered sub-component, the beam, is the unit selected by default.
        return subcomponents_[0].name();
      }
    }

    /// <summary>
    /// Register all input parameters.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
    }

    /// <summary>
    /// Register all output parameters.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Both units share this single output; every sub-component writes its element to index 0.
      pManager.RegisterParam(
        new Param_Element(), "Element", "Elem",
        "Modified element or element-modifier.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Order of addition sets the default unit and, should two names ever coincide, which one
      // SolveInstance finds first.
      subcomponents_.Add(new SubComponent_ModifyBeam());
      subcomponents_.Add(new SubComponent_ModifyShell());
      foreach (var component in subcomponents_)
      {
        component.registerEvaluationUnits(mngr);
      }
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
      foreach (var component in subcomponents_)
      {
        component.OnComponentLoaded();
      }
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      string warning = "";
      // With no unit selected nothing is solved and the output stays empty without a message.
      if (unit != null)
      {
        foreach (var component in subcomponents_)
        {
          // Units are matched to sub-components by name, so each sub-component's name() must equal
          // the name its evaluation unit was registered under.
          if (unit.Name.Equals(component.name()))
          {
            GH_RuntimeMessageLevel rt;
            component.SolveInstance(DA, out warning, out rt);
            if (warning != "")
              AddRuntimeMessage(
                rt,
                warning + " May cause errors in exported models.");
            return; 
          }
        }
        // Reached only when the selected unit's name matches no sub-component in the list.
        throw new Exception("Invalid sub-component");
      }
    }

    // Basic GH component properies:
    public override Guid ComponentGuid
    {
      get
      {
        // Grasshopper identifies the component in saved definitions by this value, so it has to
        // stay the same.
        return new Guid("{17246873-D8F7-4FFE-A587-89D671A20249}");
      }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Resources.ModifyBeam;
      }
    }
  }
}
