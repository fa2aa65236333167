/*
 * Designs shell reinforcement for a model as a Grasshopper switcher component with one evaluation
 * unit. The four common inputs (model, element ids, group ids, target utilization) are followed by
 * the unit's two material safety factors, which sit in a collapsed Settings menu. SolveInstance_
 * runs only when a unit is selected. It checks the license and the model's readiness, reads the
 * ids through GHUtils.readStrings and stops on any reading problem. It then calls OptiReinf.solve
 * and outputs the optimized model, the solver's messages, the reinforcement mass and per-load-case
 * displacement and energy, all converted to display units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_OptiReinf : GH_SwitcherComponent
    {
        public Component_OptiReinf()
            : base(
                "Optimize Reinforcement (Quadaria3D)", "OptiReinf",
                @"Selects optimum reinforcement for shells according to the approach proposed by Marti (see Marti, P., Dimensioning and detailing, in IABSE Colloquium Report, Vol 62, Stuttgart, Germany, 1991, pp. 411-443).",
                CategoryName.name(),
                SubCategoryName.algorithms())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();

            pManager.AddParameter(new Param_Model(), "Model", "Model",
                "Model for which to optimize the reinforcement.", GH_ParamAccess.item);

            pManager.AddGenericParameter("Elem Identifiers",
                "ElemIds",
                "List of identifiers of single elements that take part in cross section design. By default the whole structure is included.",
                GH_ParamAccess.list);
            // The element ids are generic items, so both text and other types can be given.
            // SolveInstance_ converts them to strings.
            Params.Input[1].Optional = true;

            pManager.AddTextParameter("Group Identifiers",
                "GroupIds",
                "List of identifiers of groups of elements that take part in cross section design and shall have uniform cross section. You can use the names of element sets and regular expressions for defining groups.",
                GH_ParamAccess.list);
            Params.Input[2].Optional = true;

            // The target utilization defaults to 1.0, and SolveInstance_ falls back to the same
            // field when no value arrives.
            pManager.AddNumberParameter("Maximum utilization",
                "MaxUtil",
                "Target value of the element utilization. '1.0' means full utilization.",
                GH_ParamAccess.item, default_target_util);
            Params.Input[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            pManager.RegisterParam(new Param_Model(),
                "Model with optimized reinforcement", "Model",
                "Model with optimized reinforcement");
            pManager.Register_StringParam("Info", "Info",
                "Information regarding the reinforcement design process");
            pManager.Register_DoubleParam("Mass "+ conv.kg().unitB, "Mass",
                "Mass of reinforcement in "+ conv.kg().unitB);
            pManager.Register_DoubleParam("Maximum displacement " + conv.cm().unitB, "Disp",
                "Maximum displacement " + conv.cm().unitB +
                " of each load-case of the model at end-points and mid-points of elements");
            pManager.Register_DoubleParam("Elastic Energy " + conv.kNm().unitB, "Energy",
                "Internal elastic energy " + conv.kNm().unitB + " of each load-cases of the model");
        }

        /// <summary>
        /// Registers the single evaluation unit. Its two safety-factor inputs are added after the
        /// four common inputs and placed in a Settings menu.
        /// </summary>
        protected override void RegisterEvaluationUnits(EvaluationUnitManager manager)
        {
            var unit = new EvaluationUnit("Optimize Cross Section", "OptiCroSec",
                "Selects optimum cross sections for beams and shells in the model using EC3.",
                Properties.Resources.OptimizeReinforcement);
            manager.RegisterUnit(unit);

            unit.RegisterInputParam(new Param_Number(), "gammaMc", "gammaMc",
                "Material safety factor for the compressive concrete strength.",
                GH_ParamAccess.item, new GH_Number(default_gammaMc));
            // Both safety factors are optional and default to 1.5 for concrete and 1.15 for steel.
            unit.Inputs[0].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(), "gammaMs", "gammaMs",
                "Material safety factor for the reinforcement steel.",
                GH_ParamAccess.item, new GH_Number(default_gammaMs));
            unit.Inputs[1].Parameter.Optional = true;

            var settings = new GH_ExtendableMenu(0, "menu_settings");
            settings.Name = "Settings";
            // The Settings menu starts collapsed, so the safety factors stay out of view until the
            // user opens it.
            settings.Collapse();
            unit.AddMenu(settings);

            // Registering the plugs attaches the unit's two inputs to the Settings menu.
            settings.RegisterInputPlug(unit.Inputs[0]);
            settings.RegisterInputPlug(unit.Inputs[1]);
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no evaluation unit selected, the component does nothing. The unit object is
            // used only for this check.
            if (unit != null)
                SolveInstance_(DA);
        }

        protected void SolveInstance_(IGH_DataAccess DA)
        {
            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;

            string msg;
            if (!License.license_is_valid(mdl, out msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // check if the given model is fit for calulation
            if (!mdl.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
                return;
            }

            // get target utilisation 
            double target_util = default_target_util;
            DA.GetData(3, ref target_util);

            // get list of ids
            List<string> el_ids = new List<string>();
            
            string wrn;
            
            List<IGH_Goo> objs = new List<IGH_Goo>();
            DA.GetDataList(1, objs);
            // readStrings turns the generic items into strings and reports problems through wrn. A
            // non-empty wrn stops the run with an error before the solver runs.
            GHUtils.readStrings(objs, out el_ids, out wrn);
            if (wrn != "")
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, wrn);
                return;
            }

            // An empty id list is replaced by a single default id, so the solver always receives
            // at least one entry.
            if (el_ids.Count == 0) el_ids.Add(default_elemId);


            // get list of group ids
            List<string> el_groups = new List<string>();
            List<IGH_Goo> objs2 = new List<IGH_Goo>();
            DA.GetDataList(2, objs2);
            // Group ids go through the same conversion and stay as an empty list when none are
            // given.
            GHUtils.readStrings(objs2, out el_groups, out wrn);
            if (wrn != "")
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, wrn);
                return;
            }

            // get the material safety factors
            double gammaMc = default_gammaMc;
            // gammaMc and gammaMs are read from indices 4 and 5, so the unit's inputs are expected
            // to follow the four common ones. Missing values keep 1.5 and 1.15.
            DA.GetData(4, ref gammaMc);

            double gammaMs = default_gammaMs;
            DA.GetData(5, ref gammaMs);
          
            List<double> max_disp_wind_gammaF, energy_wind_gammaF;
            double jH;

            try
            {
                // wrn is reused as an out parameter, so the empty reading warnings are replaced by
                // the solver's messages. jH receives the mass sent to the Mass output, and mdl
                // receives the optimized model.
                OptiReinf.solve(mdl, target_util, el_ids, el_groups, 
                                gammaMc, gammaMs, 
                                out max_disp_wind_gammaF, out energy_wind_gammaF, 
                                out wrn, out jH, out mdl);
            }
            catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message); return; }

            // Any solver message is raised as a warning and is also written to the Info output.
            if (wrn != "") AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, wrn);

            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            DA.SetData(0, new GH_Model(mdl));
            DA.SetData(1, wrn);
            // The mass is a single value converted with the kg factory. Displacement and energy
            // are lists, one entry per load case.
            DA.SetData(2, conv.kg().toUnit(jH));
            DA.SetDataList(3, conv.cm().toUnit(max_disp_wind_gammaF));
            DA.SetDataList(4, conv.kNm().toUnit(energy_wind_gammaF));
        }

        public override Guid ComponentGuid
        {
            // Saved definitions find this component by its GUID, so the value must stay fixed.
            get
            { return new Guid("{1FBB56F5-0D33-471A-86EA-D9597070BCD2}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.tertiary; }
        }

        private static string default_elemId = "";
        /// <summary>
        /// These defaults serve both the registered input values and the fallbacks in
        /// SolveInstance_.
        /// </summary>
        private static double default_target_util = 1.0;
        private static double default_gammaMc = 1.5;
        private static double default_gammaMs = 1.15;

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.OptimizeReinforcement; }
        }

    }
}
