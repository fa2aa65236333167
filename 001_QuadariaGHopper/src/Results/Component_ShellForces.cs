/*
 * Retrieves section forces of the model's shells, in principal or local form, through a switcher
 * component whose menu picks one of two sub-components. The component itself registers only the
 * model, shell-id and load-case inputs and the model output. Each sub-component adds its force
 * outputs through its own evaluation unit. On solve, the selected unit's name is matched against
 * the sub-components. The matching sub-component clones the model, runs fe2model, calls the core
 * solver and writes one tree per force. Any message it returns is raised as a runtime message on
 * the component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;

namespace Quadaria.GHopper.Results {
  public class Component_ShellForces : GH_SwitcherComponent {
    /// <summary>
    /// Filled in RegisterEvaluationUnits. Index order matters, because entry 0 supplies the default
    /// unit.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();

    public Component_ShellForces() : base(
      "Shell Forces (Quadaria3D)", "S-Forces",
      "Retrieves section forces for all shell elements of the model.",
      CategoryName.name(), SubCategoryName.results()) {

      // Turns the component's preview off by default.
      base.Hidden = true;}

    public override string UnitMenuName { get { return "Result Type:"; } }
    /// <summary>
    /// Gives "Principal", since that sub-component is added first. Reading it before the list is
    /// filled would index an empty list and throw.
    /// </summary>
    protected override string DefaultEvaluationUnit
      { get { return subcomponents_[0].name(); }}


    /// <summary>
    /// Load case 0 is used when the LCase input is left empty.
    /// </summary>
    static int default_loadcase = 0;
    static string default_elemId = "";

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Analyzed model",
                            "Model", "Model with calculated displacements",
                            GH_ParamAccess.item);

      pManager.AddTextParameter
        ("Shell Identifiers", "ShellIds",
         "Identifiers of shells for which to retrieve results. By default " +
         "all shells are included.",
         GH_ParamAccess.list, default_elemId);
      // Optional, so the component still solves with no ids plugged in.
      Params.Input[1].Optional = true;

      pManager.AddIntegerParameter
        ("LCase", "LCase", "Number of loadcase for which to retrieve "+
         "results. By default results case 0 are retrieved.",
         GH_ParamAccess.item, default_loadcase);
      // Optional, so default_loadcase applies when nothing is connected.
      Params.Input[2].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_Model(), "Analyzed model",
                             "Model", "Model with calculated displacements");
    }


    /// <summary>
    /// The Principal sub-component is added before Local, which makes Principal index 0 and
    /// therefore the default.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      subcomponents_.Add(new SubComponent_ShellForcesPrincipal());
      subcomponents_.Add(new SubComponent_ShellForcesLocal());

      // Each sub-component registers its own unit and outputs here.
      foreach(SubComponent sc in subcomponents_) sc.registerEvaluationUnits(mngr);
    }

    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
      // Forwarded to every sub-component after the base class has finished loading.
      foreach(SubComponent sc in subcomponents_) sc.OnComponentLoaded();
    }

    protected override void SolveInstance
      (IGH_DataAccess DA, EvaluationUnit unit)
    {
      // With no selected unit, the iteration returns without setting any output.
      if (unit == null) return;

      foreach (SubComponent c in subcomponents_) {
        // Matching is by name(). Each sub-component registers its unit under name(), so the two
        // always agree.
        if (unit.Name.Equals(c.name())) {
          string msg;
          GH_RuntimeMessageLevel lvl;
          c.SolveInstance(DA, out msg, out lvl);
          // An empty message means success. Otherwise the text is raised at the level the
          // sub-component chose.
          if (msg != "")
            AddRuntimeMessage(lvl, msg + " May cause errors in exported models.");

          return;
        }
      }

      // Reached only when the unit's name matches no sub-component in the list.
      throw new Exception("Invalid sub-component");
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after
    /// release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{55C26652-1A75-4E9E-9AF1-0B08D6631234}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }

    protected override Bitmap Icon {
      get { return Properties.Resources.SectionForces; }
    }
  }


  public class SubComponent_ShellForcesLocal : SubComponent {
    /// <summary>
    /// Never assigned, so it stays 0, the same as the component's default load case.
    /// </summary>
    static int default_loadcase_number;

    public override string name() { return "Local"; }
    public override string display_name() { return "Local"; }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr) {
      EvaluationUnit eu = new EvaluationUnit
        (name(), display_name(),
         "Returns the shells local cross section forces.", null);
      eu.Icon = Properties.Resources.SectionForces;
      mngr.RegisterUnit(eu);

      var _ufactory = UnitsConversionFactories.Conv();
      UnitsConversionFactory ufactory = _ufactory;

      var fdiv = ufactory.kN();
      var momdiv = ufactory.kNm_m();

      // Outputs are numbered from 1, after the component's model output at 0. Their order must
      // match the array written in SolveInstance.
      eu.RegisterOutputParam
        (new Param_Number(), $"nxx {_ufactory.kN_m().unitB}", "nxx",
         $"Normal force on cross section X=const in local X-direction " +
         $"{_ufactory.kN_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"nyy {_ufactory.kN_m().unitB}", "nyy",
         $"Normal force on cross section Y=const in local Y-direction " +
         $"{_ufactory.kN_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"nxy {_ufactory.kN_m().unitB}", "nxy",
         $"Normal force on cross section X=const in local Y-direction " +
         $"{_ufactory.kN_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"mxx {_ufactory.kNm_m().unitB}", "mxx",
         $"Bending moment on cross section X=const causing normal stresses " +
         $"in local X-direction {_ufactory.kNm_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"myy {_ufactory.kNm_m().unitB}", "myy",
         $"Bending moment on cross section Y=const causing normal stresses " +
         $"in local Y-direction {_ufactory.kNm_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"mxy {_ufactory.kNm_m().unitB}", "mxy",
         $"Bending moment on cross section X=const causing normal stresses " +
         $"in local Y-direction {_ufactory.kNm_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"vx {_ufactory.kN_m().unitB}", "vx",
         $"Transverse shear force on cross section X=const " +
         $"{_ufactory.kN_m().unitB} of all shell elements.");
      eu.RegisterOutputParam
        (new Param_Number(), $"vy {_ufactory.kN_m().unitB}", "vy",
         $"Transverse shear force on cross section Y=const " +
         $"{_ufactory.kN_m().unitB} of all shell elements.");
    }

    /// <summary>
    /// Reads the model, the shell ids and the load case, and outputs the model and one branch per
    /// shell for each force. The core returns the values already in the output units.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // An empty message with Blank level tells the switcher there is nothing to report.
      msg = "";
      level = GH_RuntimeMessageLevel.Blank;

      GH_Model ghmodel = null;
      // Without a model, the method returns with an empty message and sets no output.
      if (!DA.GetData(0, ref ghmodel)) return;
      Quadaria.Models.Model model = ghmodel.Value.Clone();
      // fe2model runs on the clone, and that clone is what gets solved and output.
      model.fe2model();

      List<string> elem_ids = new List<string>();
      DA.GetDataList(1, elem_ids);

      int lc = default_loadcase_number;
      // Falls back to default_loadcase_number, which is 0, when the load case cannot be read.
      DA.GetData(2, ref lc);

      List<List<double>> nxx, nyy, nxy, mxx, myy, mxy, vx, vy;
      try {
        Quadaria.Results.ShellForcesLocal.solve(model, elem_ids, lc,
          out nxx, out nyy, out nxy, out mxx, out myy, out mxy, out vx, out vy);
      } catch (Exception ex) {
        msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
        // Solver failures are reported as errors with the iteration number, and no output is set.
        level = GH_RuntimeMessageLevel.Error;
        return;
      }

      DA.SetData(0, new GH_Model(model));
      int i = 1;
      // i starts at 1 because output 0 holds the model. nxx goes to output 1 and vy to output 8.
      foreach (var res in new[] { nxx, nyy, nxy, mxx, myy, mxy, vx, vy })
        DA.SetDataTree(i++, toTree(DA, res));
    }

    /// <summary>
    /// One branch per shell below the model's path, holding the values of its section points.
    /// </summary>
    internal static DataTree<double> toTree(IGH_DataAccess DA, List<List<double>> values) {
      // For example, with the model on path {0} and three shells, values[2] goes to branch {0;2}.
      // Each inner list becomes one branch, indexed by its position.
      DataTree<double> tree = new DataTree<double>();
      GH_Path path = DA.ParameterTargetPath(0);
      for (int i = 0; i < values.Count; i++)
        tree.AddRange(values[i], path.AppendElement(i));
      return tree;
    }
  }

  public class SubComponent_ShellForcesPrincipal : SubComponent {
    static int default_loadcase_number;

    public override string name() { return "Principal"; }
    public override string display_name() { return "Principal"; }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr) {
      EvaluationUnit eu =
        new EvaluationUnit
        (name(), display_name(),
         "Returns the shells principal cross section forces.", null);
      eu.Icon = Properties.Resources.SectionForces;
      mngr.RegisterUnit(eu);

      var _ufactory = UnitsConversionFactories.Conv();
      UnitsConversionFactory ufactory = _ufactory;
      var fdiv = ufactory.kN();
      var momdiv = ufactory.kNm_m();

      // The registration order is n1, n2, m1, m2, vx, vy, and the array in SolveInstance follows
      // it.
      eu.RegisterOutputParam
        (new Param_Number(), $"First principal normal force " +
         $"{_ufactory.kN_m().unitB}", "n1",
         $"First principal in-plane force N1{_ufactory.kN_m().unitB}. " +
         $"\nN: Compressive forces < 0; tensile forces > 0.");
      eu.RegisterOutputParam
        (new Param_Number(), $"Second principal normal force " +
         $"{_ufactory.kN_m().unitB}", "n2",
         $"Second principal in-plane force N2{_ufactory.kN_m().unitB}. " +
         $"\nN: Compressive forces < 0; tensile forces > 0.");
      eu.RegisterOutputParam
        (new Param_Number(), $"First principal moment " +
         $"{_ufactory.kNm_m().unitB}", "m1",
         $"First principal moment M1{_ufactory.kNm_m().unitB}.");
      eu.RegisterOutputParam
        (new Param_Number(), $"Second principal moment " +
         $"{_ufactory.kNm_m().unitB}", "m2",
         $"Second principal moment M2{_ufactory.kNm_m().unitB}.");
      eu.RegisterOutputParam
        (new Param_Number(), $"Shear force in local " +
         $"x-direction {_ufactory.kN_m().unitB}", "vx",
         $"Transverse shear force in local " +
         $"x-direction{_ufactory.kN_m().unitB}.");
      eu.RegisterOutputParam
        (new Param_Number(), $"Shear force in local " +
         $"y-direction {_ufactory.kN_m().unitB}", "vy",
         $"Transverse shear force in local " +
         $"y-direction{_ufactory.kN_m().unitB}.");
    }

    /// <summary>
    /// As the local unit, with the principal forces and moments of the given load case.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      msg = "";
      level = GH_RuntimeMessageLevel.Blank;

      GH_Model ghmodel = null;
      if (!DA.GetData(0, ref ghmodel)) return;
      Quadaria.Models.Model model = ghmodel.Value.Clone();
      model.fe2model();

      List<string> elem_ids = new List<string>();
      DA.GetDataList(1, elem_ids);

      int lc = default_loadcase_number;
      DA.GetData(2, ref lc);

      List<List<double>> n1, n2, v1, v2, m1, m2;
      try {
        // The solver hands back n1, n2, v1, v2, m1, m2 in that order, which differs from the
        // output order.
        Quadaria.Results.ShellForcesPrincipal.solve(model, elem_ids, lc,
          out n1, out n2, out v1, out v2, out m1, out m2);
      } catch (Exception ex) {
        msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
        level = GH_RuntimeMessageLevel.Error;
        return;
      }

      DA.SetData(0, new GH_Model(model));
      int i = 1;
      // The results are reordered to match the registered outputs. m1 and m2 go to outputs 3 and
      // 4, and v1 and v2 go to 5 and 6, registered as vx and vy.
      foreach (var res in new[] { n1, n2, m1, m2, v1, v2 })
        DA.SetDataTree(i++, SubComponent_ShellForcesLocal.toTree(DA, res));
    }
  }
}
