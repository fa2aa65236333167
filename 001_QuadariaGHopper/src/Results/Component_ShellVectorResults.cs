/*
 * Offers vector results on shells as a switcher component with two sub-components, for stress
 * directions and for force directions. It registers the model input, the model output and a shared
 * point output. Each sub-component adds its remaining outputs through its own evaluation unit. On
 * solve, the selected unit is matched by name and its SolveInstance does the work. Any message it
 * returns is raised on the component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;

namespace Quadaria.GHopper.Results {
  public class Component_ShellVectorResults : GH_SwitcherComponent {
    private List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_ShellVectorResults() : base(
      "Result Vectors on Shells (Quadaria3D)", "ShellVecResults",
      "Returns results as vectors. "+
      "The considered loadcase is that set at the nearest upstream " +
      "ModelView-component.",
    CategoryName.name(), SubCategoryName.results()) {
      // Turns the component's preview off by default.
      base.Hidden = true;
    }

    public override string UnitMenuName { get { return "Type of Result:"; } }
    protected override string DefaultEvaluationUnit
      { get { return subcomponents_[0].name(); }}

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Analyzed model",
                            "Model", "Model with calculated displacements",
                            GH_ParamAccess.item);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_Model(),
                             "Analyzed model", "Model", "Analyzed model");
      // This point output belongs to the component itself, so it exists whichever sub-component is
      // selected.
      pManager.RegisterParam
        (new Param_Point(), "Points", "P",
         "List of the anchor points of the principal resultant forces " +
         "vector fields.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      // Added first, so stress directions become the default unit.
      subcomponents_.Add(new SubComponent_PrincipalStressDirs());
      subcomponents_.Add(new SubComponent_PrincipalForcesDirs());

      foreach(SubComponent sc in subcomponents_) sc.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
      foreach(SubComponent sc in subcomponents_) sc.OnComponentLoaded();
    }

    protected override void SolveInstance
      (IGH_DataAccess DA, EvaluationUnit unit)
    {
      // With no selected unit, the iteration returns without output.
      if (unit == null) return;

      foreach (SubComponent c in subcomponents_) {
        if (unit.Name.Equals(c.name())) {
          string msg;
          GH_RuntimeMessageLevel lvl;
          c.SolveInstance(DA, out msg, out lvl);
          if (msg != "")
            AddRuntimeMessage(lvl, msg + " May cause errors in exported models.");

          return;
        }
      }

      // Reached only when the unit's name matches neither sub-component.
      throw new Exception("Invalid sub-component");
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after
    /// release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{1FE205F7-0F10-4BB7-8832-745780FD6A20}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }

    protected override Bitmap Icon {
      get { return Properties.Resources.PrincipalShellStressStrains; }
    }
  }
}
