/*
 * Offers line results drawn on the shell mesh as a switcher component whose menu picks one of four
 * sub-components. It registers only the model input and output itself. Each sub-component adds its
 * own outputs through its evaluation unit. On solve, the selected unit is matched by name and the
 * matching sub-component's SolveInstance does the work. Any message it returns is raised on the
 * component.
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
  public class Component_ShellLineResults : GH_SwitcherComponent {
    private List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_ShellLineResults() : base(
      "Line Results on Shells (Quadaria3D)", "ShellLineResults",
      "Returns results as lines painted on the shell mesh. " +
      "The considered loadcase is that set at the nearest upstream " +
      "ModelView-component.",
    CategoryName.name(), SubCategoryName.results()) { }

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
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      subcomponents_.Add(new SubComponent_ForceFlowLines());
      // Unlike the others, this sub-component receives the owning component.
      subcomponents_.Add(new SubComponent_IsoLines(this));
      subcomponents_.Add(new SubComponent_PrincipalMomentLines());
      subcomponents_.Add(new SubComponent_PrincipalStressLines());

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

      // Reached only when the unit's name matches none of the four sub-components.
      throw new Exception("Invalid sub-component");
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after
    /// release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{D22F9EBB-E359-456F-AD92-77B8673BFF97}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }

    protected override Bitmap Icon {
      get { return Properties.Resources.ShellForceFlowLines; }
    }
  }
}
