/*
 * Grasshopper component that switches between a beam and a shell sub-component for setting the
 * local axes of elements. It acts either on a given element or as a modifier applied to matching
 * elements of the model. It works like the modify-element switcher: RegisterEvaluationUnits fills
 * subcomponents_ and lets each sub-component register its unit. SolveInstance passes the data
 * access to the sub-component whose name matches the selected unit, and any message returned
 * becomes a runtime message with a note about exported models.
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
  /// Grasshopper component for setting orientation of elements.
  /// </summary>
  public class Component_OrientateElem : GH_SwitcherComponent
  {
    List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_OrientateElem()
      : base("Orientate Elem (Quadaria3D)", "Orientate",
             "Sets the local coordinate system of elements.",
             CategoryName.name(),
             SubCategoryName.model())
    {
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
        // Depends on RegisterEvaluationUnits having added the beam sub-component first; the list
        // is empty before that.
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
      pManager.RegisterParam(
        new Param_Element(), "Element", "Elem",
        "Modified element or element-modifier.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Beam is added first and is therefore the default unit.
      subcomponents_.Add(new SubComponent_OrientateBeam());
      subcomponents_.Add(new SubComponent_OrientateShell());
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
      // A null unit leaves the output empty without a message.
      if (unit != null)
      {
        foreach (var component in subcomponents_)
        {
          if (unit.Name.Equals(component.name()))
          {
            // The sub-component sets warning to an empty string on success; its level matters only
            // when the text is non-empty.
            component.SolveInstance(DA, out string warning, out GH_RuntimeMessageLevel rt);
            if (warning != "")
              AddRuntimeMessage(
                rt,
                warning + " May cause errors in exported models.");
            return;
          }
        }
        // Thrown when no sub-component carries the name of the selected unit.
        throw new Exception("Invalid sub-component");
      }
    }

    // Basic GH component properies:
    public override Guid ComponentGuid => new Guid("{AD248FF8-6888-4AB5-B073-39B6188B4AC5}");

    /// <summary>
    /// Tertiary exposure puts it in a lower group of the toolbar panel than the secondary modify
    /// component.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.tertiary;

    protected override Bitmap Icon => Resources.OrientBeam;
  }
}
