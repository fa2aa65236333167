/*
 * Designs shell reinforcement through OptiReinf.solve, as a hidden Grasshopper switcher component.
 * Four inputs are registered directly: model, element identifiers, group identifiers and target
 * utilization. Two material safety factors are registered on an evaluation unit inside a collapsed
 * Settings menu. SolveInstance reads the safety factors at indices 4 and 5, after the four
 * directly registered inputs. Any value left unconnected keeps its static default. The solver's
 * returned model, its info message, its separately returned reinforcement mass, and the
 * per-load-case displacements and energies are written out in display units.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

using Quadaria.Algorithms;
using Quadaria.Licenses;
using Quadaria.Models;
using Quadaria.Utilities;

using units = Quadaria.Utilities;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
  public class Component_OptiReinf_0_OBSOLETE : GH_SwitcherComponent
  {
    static string default_elemId = "";
    static double default_target_util = 1.0;
    /// <summary>
    /// Default safety factor for the compressive concrete strength.
    /// </summary>
    static double default_gammaMc = 1.5;
    /// <summary>
    /// Default safety factor for the reinforcement steel.
    /// </summary>
    static double default_gammaMs = 1.15;

    public Component_OptiReinf_0_OBSOLETE() 
      : base("Optimize Reinforcement (Quadaria3D)",
             "OptiReinf",
             "Selects optimum reinforcement for shells according to the approach proposed by Marti (see Marti, P., Dimensioning and detailing, in IABSE Colloquium Report, Vol 62, Stuttgart, Germany, 1991, pp. 411-443).",
             CategoryName.name(),
             SubCategoryName.algorithms())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      units.UnitsConversionFactory mf = UnitsConversionFactories.Conv();

      pManager.AddParameter(new Param_Model(),
        "Model",
        "Model",
        "Model for which to optimize the reinforcement.",
        GH_ParamAccess.item);

      pManager.AddGenericParameter("Elem Identifiers", "ElemIds",
        "List of identifiers of single elements that take part in cross section design. By default the whole structure is included.",
        GH_ParamAccess.list);
      // Input 1 is optional; an empty identifier list is later replaced by a single empty
      // identifier.
      Params.Input[1].Optional = true;

      pManager.AddTextParameter("Group Identifiers", "GroupIds",
      "List of identifiers of groups of elements that take part in cross section design and shall have uniform cross section. You can use the names of element sets and regular expressions for defining groups.",
      GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      pManager.AddNumberParameter("Maximum utilization", "MaxUtil", "Target value of the element utilization. '1.0' means full utilization.", GH_ParamAccess.item, default_target_util);
      Params.Input[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      units.UnitsConversionFactory mf = UnitsConversionFactories.Conv();

      pManager.RegisterParam(new Param_Model(),
        "Model with optimized reinforcement",
        "Model",
        "Model with optimized reinforcement");
      pManager.Register_StringParam("Info",
        "Info",
        "Information regarding the reinforcement design process");
      pManager.Register_DoubleParam("Mass " + mf.kg().unitB,
        "Mass",
        "Mass of reinforcement in " + mf.kg().unitB);
      pManager.Register_DoubleParam("Maximum displacement " + mf.m().unitB,
        "Disp",
        "Maximum displacement " + mf.m().unitB + " of each load-case of the model at end-points and mid-points of elements");      
      pManager.Register_DoubleParam("Elastic Energy " + mf.kNm().unitB,
        "Energy",
        "Internal elastic energy " + mf.kNm().unitB + " of each load-cases of the model");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      #region register optimization settings

      // The unit carries its own name and icon; its inputs exist only while this unit is
      // registered with the manager.
      EvaluationUnit unit = new EvaluationUnit("Optimize Cross Section", 
                                               "OptiCroSec", 
                                               "Selects optimum cross sections for beams and shells in the model using EC3.", 
                                               Properties.Resources.OptimizeReinforcement);

      mngr.RegisterUnit(unit);

      unit.RegisterInputParam(new Param_Number(), 
                              "gammaMc",
                              "gammaMc",
                              "Material safety factor for the compressive concrete strength.",
                              GH_ParamAccess.item, 
                              new GH_Number(default_gammaMc));
      // Inputs[0] is gammaMc, registered just above; Inputs[1] below is gammaMs. Making both
      // optional lets their default numbers apply.
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "gammaMs",
                              "gammaMs",
                              "Material safety factor for the reinforcement steel.", 
                              GH_ParamAccess.item,
                              new GH_Number(default_gammaMs));
      unit.Inputs[1].Parameter.Optional = true;

      // The menu starts collapsed. Registering both input plugs on it places the two safety
      // factors under the Settings heading.
      GH_ExtendableMenu settings_menu = new GH_ExtendableMenu(0, "menu_settings");
      settings_menu.Name = "Settings";
      settings_menu.Collapse();
      unit.AddMenu(settings_menu);

      settings_menu.RegisterInputPlug(unit.Inputs[0]);
      settings_menu.RegisterInputPlug(unit.Inputs[1]); 

      #endregion
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      // Work is done only when an evaluation unit is supplied. With a null unit nothing is
      // computed and every output stays empty.
      if (unit != null)
        SolveInstance_ (DA);
    }

    protected void SolveInstance_(IGH_DataAccess DA)
    {
      #region input

      GH_Model gh_mdl = null;
      if (!DA.GetData(0, ref gh_mdl))
        return;
      // The wrapped model is taken from the input before the license and fitness checks, both of
      // which stop the run without output.
      Model mdl = gh_mdl.Value;

      string license_error_msg;
      if (!License.license_is_valid(mdl, out license_error_msg))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, license_error_msg);
        return;
      }

      if (!mdl.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
        return;
      }

      string err_msg;

      GH_Number gh_targ_util = new GH_Number(default_target_util);
      // Target utilization is input 3; 1.0 stands for full utilization.
      DA.GetData<GH_Number>(3, ref gh_targ_util);

      List<string> grp_elem_idents = new List<string>();
      List<IGH_Goo> in_grp_elem = new List<IGH_Goo>();

      DA.GetDataList<IGH_Goo>(1, in_grp_elem);
      // Unreadable identifier items produce a non-empty err_msg, which stops the run with an
      // error.
      GHUtils.readStrings(in_grp_elem, out grp_elem_idents, out err_msg);

      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err_msg);
        return;
      }

      // An empty identifier list becomes one empty identifier, which the input description ties to
      // including the whole structure.
      if (grp_elem_idents.Count == 0)
      {
        grp_elem_idents.Add(default_elemId);
      }

      List<string> grp_idents = new List<string>();
      List<IGH_Goo> in_grp = new List<IGH_Goo>();

      // Group identifiers are converted the same way. An empty list is passed on unchanged, unlike
      // the element identifiers.
      DA.GetDataList<IGH_Goo>(2, in_grp);
      GHUtils.readStrings(in_grp, out grp_idents, out err_msg);

      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err_msg);
        return;
      }

      // Indices 4 and 5 address the evaluation unit's gammaMc and gammaMs inputs. Each falls back
      // to 1.5 and 1.15 respectively when unset.
      GH_Number ghNum_gammaMc = new GH_Number(default_gammaMc);
      DA.GetData(4, ref ghNum_gammaMc);

      GH_Number ghNum_gammaMs = new GH_Number(default_gammaMs);
      DA.GetData(5, ref ghNum_gammaMs);

      #endregion

      #region calc

      List<double> displacements, energy;
      double mass;

      try
      {
        // The solver returns the reinforcement mass separately from the model and replaces mdl
        // with its result model.
        OptiReinf.solve(mdl, gh_targ_util.Value, grp_elem_idents, grp_idents, 
                        ghNum_gammaMc.Value, ghNum_gammaMs.Value,
                        out displacements, out energy, out err_msg, out mass, out mdl);
      }
      catch (Exception e)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // Solver messages become a warning and are also written to the Info output.
      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, err_msg);
      }

      #endregion

      #region output

      UnitsConversionFactory mf = UnitsConversionFactories.Conv();

      DA.SetData(0, new GH_Model(mdl));
      DA.SetData(1, err_msg);
      // The mass output is the solver's reinforcement mass converted to display units, not a mass
      // computed from the model.
      DA.SetData(2, mf.kg().toUnit(mass));
      DA.SetDataList(3, mf.m().toUnit(displacements));
      DA.SetDataList(4, mf.kNm().toUnit(energy));

      #endregion
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{E97E6CEA-6460-4EED-9E9F-7CA8E4578658}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.OptimizeReinforcement; }
    }
  }
}
