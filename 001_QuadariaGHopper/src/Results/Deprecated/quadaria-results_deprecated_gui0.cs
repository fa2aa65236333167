/*
 * Keeps older versions of the element utilization component loadable.
 * Component_ElementUtilization_GUI_0_OBSOLETE is a plain component: it clones the analyzed model,
 * runs the deprecated utilization solver and returns a tree of values per load case, element and
 * sample point. Component_ElementUtilization_GUI_1_OBSOLETE is a switcher with a 'Beams' and a
 * 'Shells' tab, each backed by a SubComponent that registers its own extra inputs and outputs and
 * runs its own SolveInstance against the switcher's data access. Both subcomponents read the
 * switcher's shared model, element id and load case inputs at indices 0 to 2. They report problems
 * back as a message and level instead of adding runtime messages themselves.
 */
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Results.Deprecated {
    // Eurocode3 Verifikation
    public class SubComponent_ElementUtilization_Beam_Deprecated_1 : SubComponent {
        /// <summary>
        /// These defaults serve both as registered input defaults and as starting values in
        /// SolveInstance, so an unconnected input uses the same value the interface shows.
        /// </summary>
        private static double default_gammaM0 = 1.0;
        private static double default_gammaM1 = 1.0;
        /// <summary>
        /// -1 is the load case passed to the solver when the LCase input supplies nothing; the
        /// host's LCase description states that all load cases are retrieved by default.
        /// </summary>
        private static int default_loadcase = -1;
        private static string default_elemId = "";
        private static bool default_elast_design = true;
        private static int default_n_samples = 3;
        private static bool default_with_details = false;

        /// <summary>
        /// The switcher selects this subcomponent by comparing the evaluation unit's name with
        /// name(), so this string must stay equal to the name passed to the EvaluationUnit below.
        /// </summary>
        public override string name() {
            return @"Beams";
        }

        public override string display_name() {
            return @"Beams";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr) {
            EvaluationUnit eunit01 = new EvaluationUnit(name(), display_name(),
                "Returns the utilization of beams for each load case according to Eurocode 3. " +
                "'1' means 100%", null);

            eunit01.Icon = Quadaria.Properties.Resources.Utilisation;
            mngr.RegisterUnit(eunit01);

            // Unit inputs follow the switcher's three inputs, so nSamples, Elast, gammaM0, gammaM1
            // and Details? end up at indices 3 to 7, matching the DA.GetData calls in
            // SolveInstance.
            eunit01.RegisterInputParam(new Param_Integer(), "Number of sample points", "nSamples",
                "Number of sample points where cross section forces and resistance are compared for cross section design.",
                GH_ParamAccess.item, new GH_Integer(default_n_samples));
            // Each unit input is marked optional so its registered default applies when it is left
            // unconnected.
            eunit01.Inputs[0].Parameter.Optional = true;

            eunit01.RegisterInputParam(new Param_Boolean(), "Elastic design", "Elast",
                "true: elastic cross section design utilization; " +
                "false: plastic cross section design utilization for beams. Default: true.",
                GH_ParamAccess.item, new GH_Boolean(default_elast_design));
            eunit01.Inputs[1].Parameter.Optional = true;

            eunit01.RegisterInputParam(new Param_Number(), "gammaM0", "gammaM0",
                "Material safety factor in case that buckling does not lead to failure.",
                GH_ParamAccess.item, new GH_Number(default_gammaM0));
            eunit01.Inputs[2].Parameter.Optional = true;

            eunit01.RegisterInputParam(new Param_Number(), "gammaM1", "gammaM1",
                "Material safety factor in case that buckling leads to failure.",
                GH_ParamAccess.item, new GH_Number(default_gammaM1));
            eunit01.Inputs[3].Parameter.Optional = true;

            eunit01.RegisterInputParam(new Param_Boolean(), "With details?", "Details?",
                "If true details regarding intermediate results are output at 'Details'.",
                GH_ParamAccess.item, new GH_Boolean(default_with_details));
            eunit01.Inputs[4].Parameter.Optional = true;

            // Unit outputs follow the switcher's Model and Util outputs, so Util-N through Details
            // occupy indices 2 to 8 in SolveInstance.
            eunit01.RegisterOutputParam(new Param_Number(), "Util-N", "Util-N",
                "Contribution of axial force to the total utilization.");
            eunit01.RegisterOutputParam(new Param_Number(), "Util-Vy", "Util-Vy",
                "Ratio between governing and ultimate shear force in Y-direction.");
            eunit01.RegisterOutputParam(new Param_Number(), "Util-Vz", "Util-Vz",
                "Ratio between governing and ultimate shear force in Z-direction.");
            eunit01.RegisterOutputParam(new Param_Number(), "Util-Mt", "Util-Mt",
                "Ratio between governing and ultimate torsional moment.");
            eunit01.RegisterOutputParam(new Param_Number(), "Util-My", "Util-My",
                "Contribution of bending moment about to local Y-axis to the total utilization.");
            eunit01.RegisterOutputParam(new Param_Number(), "Util-Mz", "Util-Mz",
                "Contribution of bending moment about to local Z-axis to the total utilization.");
            eunit01.RegisterOutputParam(new Param_String(), "Details", "Details",
                "Intermediate values of the design calculations.");
        }

        /// <summary>
        /// Without a model it returns with an empty message and Blank level, so the switcher adds
        /// no runtime message and sets no outputs.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model ghModel = null;
            if (!DA.GetData(0, ref ghModel)) return;
            // fe2model runs on a clone, so whatever it changes stays off the model instance held
            // by the upstream parameter.
            Model model = ghModel.Value.Clone();
            model.fe2model();

            List<IGH_Goo> gh_ids = new List<IGH_Goo>();
            DA.GetDataList(1, gh_ids);
            int lc = default_loadcase;
            DA.GetData(2, ref lc);
            int n_samples = default_n_samples;
            DA.GetData(3, ref n_samples);
            bool elast_design = default_elast_design;
            DA.GetData(4, ref elast_design);
            double gammaM0 = default_gammaM0;
            DA.GetData(5, ref gammaM0);
            double gammaM1 = default_gammaM1;
            DA.GetData(6, ref gammaM1);
            bool with_details = default_with_details;
            DA.GetData(7, ref with_details);

            Quadaria.Results.UtilizationResults util;
            try {
                List<string> elem_ids;
                // Both the id conversion and the solver sit inside the try, so a failure in either
                // becomes an Error level message instead of an exception.
                GHopper.Utilities.GHUtils.readElementIDs(gh_ids, out elem_ids, true);
                Quadaria.Results.Utilization.solve(model, elem_ids, lc, n_samples, elast_design,
                    gammaM0, gammaM1, with_details, out util, out msg);
            } catch (Exception ex) {
                // Prefixing the iteration number, e.g. 'Model of iteration #2: ...', tells which
                // input branch failed when the component runs several times per solution.
                msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            // Any non-empty message from the solver, with no exception thrown, is reported as a
            // warning while outputs are still set.
            if (msg != "") level = GH_RuntimeMessageLevel.Warning;

            DA.SetData(0, new GH_Model(model));
            // The overall utilization goes to the switcher's own Util output at index 1; the
            // component contributions follow at 2 to 7.
            DA.SetDataList(1, util.util);
            DA.SetDataList(2, util.util_N);
            DA.SetDataList(3, util.util_Vy);
            DA.SetDataList(4, util.util_Vz);
            DA.SetDataList(5, util.util_Mt);
            DA.SetDataList(6, util.util_My);
            DA.SetDataList(7, util.util_Mz);
            DA.SetDataList(8, util.details);
        }
    }

    public class Component_ElementUtilization_GUI_0_OBSOLETE : GH_Component {
        /// <summary>
        /// Defaults shared by input registration and the GH_Integer/GH_Boolean wrappers in
        /// SolveInstance.
        /// </summary>
        private static bool default_elast_design = true;
        private static int default_n_samples = 3;

        public Component_ElementUtilization_GUI_0_OBSOLETE()
            : base("Utilization of Elements (Quadaria3D)", "Utilization",
                  "Returns the utilization of beams for each load case according " +
                  "to Eurocode 3. " +
                  "For shells the ratio between Van Mises Stress and yield stress is returned and buckling is not considered. " +
                  "1 means 100%",
                  GHopper.Utilities.CategoryName.name(),
                  GHopper.Utilities.SubCategoryName.results()) {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model",
                "Model with calculated displacements", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Number of sample points",
                "nSamples",
                "Number of sample points where cross section forces and " +
                "resistance are compared for cross section design.",
                GH_ParamAccess.item, default_n_samples);
            // Inputs 1 and 2 are optional; the model input at index 0 stays required.
            Params.Input[1].Optional = true;
            pManager.AddBooleanParameter("Elastic design",
                "Elast",
                "true: elastic cross section design utilization; " +
                "false: plastic cross section design utilization for beams. Default: true.",
                GH_ParamAccess.item, default_elast_design);
            Params.Input[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model",
                "Model with calculated displacements");
            pManager.Register_DoubleParam("Utilization", "Util",
                "Utilization [] of all elements of all load-cases. " +
                "Path structure: loadcases/elements");
        }

        protected override void SolveInstance(IGH_DataAccess DA) {
            // Added on every solve, before any input is checked.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
                "For this component a newer version is available. " +
                "Please use that. Outdated Quadaria-components may show strange behavior.");

            GH_Model ghModel = null;

            // With no model connected it returns without setting outputs.
            DA.GetData(0, ref ghModel);
            if (ghModel == null) return;

            // The wrapper is pre-filled with the default, so an unconnected input leaves it
            // unchanged.
            GH_Integer nSamples = new GH_Integer(default_n_samples);
            DA.GetData(1, ref nSamples);

            GH_Boolean elast_design = new GH_Boolean(default_elast_design);
            DA.GetData(2, ref elast_design);
            Model model = ((Model)ghModel.Value).Clone(); // toll bei Mehr-Threading weil GH scheinbar die Referenzen wiederverwendet.
            model.fe2model();
            List<List<List<double>>> util;

            try {
                // util is filled as util[load case][element][sample point], the layering noted in
                // the German comment below.
                Quadaria.Results.Deprecated.Component_Utilization_depr.solve(model, nSamples.Value, elast_design.Value, out util);
            } catch (Exception ex) {
                string msg = "Model of iteration #" + DA.Iteration.ToString() + ": " + ex.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // 3. Schicht: Lastfall; 2. Schicht: Element; 1. Schicht: GeomPts

            DataTree<double> utilTree = new DataTree<double>();
            // Branch paths extend output 0's target path for this iteration. For example, with
            // target {0}, load case 1 and element 2 give branch {0;1;2}, holding that element's
            // values per sample point.
            GH_Path pth = DA.ParameterTargetPath(0);
            for (int i = 0; i < util.Count; ++i) {
                GH_Path pt = pth.AppendElement(i);
                for (int j = 0; j < util[i].Count; ++j) {
                    GH_Path subpt = pt.AppendElement(j);
                    foreach (double v in util[i][j])
                        utilTree.Add(v, subpt);
                }
            }

            // Output: Stabelemente
            DA.SetData(0, new GH_Model(model));
            DA.SetDataTree(1, utilTree); // max-Stress-Ratio
        }

        public override Guid ComponentGuid {
            get {
                return new Guid("{BF465227-4A8D-46B6-9D3A-8EEA2B140786}");
            }
        }

        public override GH_Exposure Exposure {
            get {
                // Hidden exposure keeps the component off the toolbar while definitions that
                // already contain it still load.
                return GH_Exposure.hidden;
            }
        }

        protected override Bitmap Icon {
            get {
                return (Bitmap)(Properties.Resources.Utilisation);
            }
        }
    }

    public class Component_ElementUtilization_GUI_1_OBSOLETE : GH_SwitcherComponent {
        /// <summary>
        /// Filled once in RegisterEvaluationUnits; list order sets the default tab and the search
        /// order when dispatching.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>();
        /// <summary>
        /// Default for the shared LCase input; the subcomponents read index 2 with the same -1
        /// fallback.
        /// </summary>
        private static int default_loadcase = -1;

        public Component_ElementUtilization_GUI_1_OBSOLETE()
            : base("Utilization of Elements (Quadaria3D)", "Utilization",
                  @"Returns the utilization of beams or shells for each load case according to Eurocode 3. " +
                  @"For shells the ratio between Van Mises Stress and yield stress is returned and buckling is not considered. " +
                  @"1 means 100%. " +
                  @"By default all elements are included.",
                  GHopper.Utilities.CategoryName.name(),
                  GHopper.Utilities.SubCategoryName.results()
                  ) {
            Hidden = true;
        }

        public override string UnitMenuName {
            get { return "Utilization of:"; }
        }

        protected override string DefaultEvaluationUnit {
            // The default tab is the first registered subcomponent, Beams, which requires
            // RegisterEvaluationUnits to have filled the list before this is read.
            get { return subcomponents_[0].name(); }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model",
                "Model with calculated displacements", GH_ParamAccess.item);
            pManager.AddGenericParameter("Elem identifiers", "ElemIds",
                "List of identifiers of elements that take part in cross section design. " +
                "By default the whole structure is included.", GH_ParamAccess.list);
            Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("Load case", "LCase",
                "Number of loadcase for which to retrieve results. " +
                "By default results for all load cases are retrieved.", GH_ParamAccess.item, default_loadcase);
            Params.Input[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model",
                "Model with calculated displacements");
            pManager.Register_DoubleParam("Utilization", "Util",
                "Utilization [] of all active elements. If they are not of the " +
                "desired type (e.g. shells or beams) zero is used as the default.");
        }

        // This region is for initial registrations of new tabs and/or inputs in case 
        // the component have never been loaded with these new inputs before.
        // If there is not a single instance of this component created in a document in which the 
        // new input (or tab) was registered then these inputs are not available.
        // By registering the inputs at first try/error in the evaluate method will create new 
        // inputs for this component that make it available also in these (then old) instances of this
        // component.
        // Once one got new inputs the base class GHSwitcherComponent takes care of destroying and
        // creating the correct inputs upon switching the tab.
        #region initial_registration_of_new_inputs
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
            // Beams is added first, which makes it the default unit.
            subcomponents_.Add(new SubComponent_ElementUtilization_Beam_Deprecated_1());
            subcomponents_.Add(new SubComponent_ElementUtilization_Shell_Deprecated_1());

            foreach (SubComponent subc in subcomponents_)
                subc.registerEvaluationUnits(mngr);
        }

        /// <summary>
        /// After the base class has handled loading, the event is forwarded to each subcomponent in
        /// registration order.
        /// </summary>
        protected override void OnComponentLoaded() {
            base.OnComponentLoaded();

            foreach (SubComponent subc in subcomponents_)
                subc.OnComponentLoaded();
        }
        #endregion

        /// <summary>
        /// With a null unit nothing runs and no output is set. Otherwise the first subcomponent
        /// whose name matches runs, and any message it returns is added at its level with a note
        /// about exported models appended.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            if (unit != null) {
                foreach (SubComponent subc in subcomponents_)
                    if (unit.Name.Equals(subc.name())) {
                        string msg;
                        GH_RuntimeMessageLevel level;
                        subc.SolveInstance(DA, out msg, out level);
                        if (msg != "")
                            AddRuntimeMessage(level, msg + " May cause errors in exported models.");
                        return;
                    }

                // Reached only when no subcomponent's name matches the selected unit.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid {
            get {
                return new Guid("{C677D5FB-E057-46CB-8787-C525F8CBA10B}");
            }
        }

        public override GH_Exposure Exposure {
            get {
                return GH_Exposure.hidden;
            }
        }

        protected override Bitmap Icon {
            get {
                return (Bitmap)(Properties.Resources.Utilisation);
            }
        }
    }

    // Eurocode 3 utilization for shells
    public class SubComponent_ElementUtilization_Shell_Deprecated_1 : SubComponent {
        /// <summary>
        /// -1 is used as the load case when the LCase input supplies nothing.
        /// </summary>
        private static int default_loadcase = -1;
        private static string default_elemId = "";

        public override string name() {
            return @"Shells";
        }

        public override string display_name() {
            return @"Shells";
        }

        /// <summary>
        /// Registers no extra inputs or outputs, so this tab works only with the switcher's Model,
        /// ElemIds and LCase inputs and its Model and Util outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager mngr) {
            EvaluationUnit eunit01 = new EvaluationUnit(name(), display_name(),
               "Returns for shells the ratio between Van Mises Stress and yield stress for each face is returned. " +
               "Buckling is not considered. " + 
               "'1' means 100%", null);
            eunit01.Icon = Quadaria.Properties.Resources.Utilisation;
            mngr.RegisterUnit(eunit01);
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model ghModel = null;
            if (!DA.GetData(0, ref ghModel)) return;
            // Cloned before fe2model so the upstream model instance is not changed.
            Model model = ghModel.Value.Clone();
            model.fe2model();

            List<IGH_Goo> gh_ids = new List<IGH_Goo>();
            DA.GetDataList(1, gh_ids);
            int lc = default_loadcase;
            DA.GetData(2, ref lc);

            Quadaria.Results.UtilizationResults_Shell util;
            try {
                List<string> elem_ids;
                GHopper.Utilities.GHUtils.readElementIDs(gh_ids, out elem_ids, true);
                Quadaria.Utilities.Component_Utilization_Shell_0_Deprecated.solve(model, elem_ids, lc, out util, out msg);
            } catch (Exception ex) {
                msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            // A non-empty message without an exception becomes a warning, and the outputs below
            // are still set.
            if (msg != "") level = GH_RuntimeMessageLevel.Warning;

            // Each inner list util.util[i] becomes one branch, the output target path extended by
            // i; e.g. base {0} with i = 3 gives {0;3}.
            DataTree<double> utilTree = new DataTree<double>();
            GH_Path pth = DA.ParameterTargetPath(0);
            for (int i = 0; i < util.util.Count; ++i)
                utilTree.AddRange(util.util[i], pth.AppendElement(i));

            DA.SetData(0, new GH_Model(model));
            DA.SetDataTree(1, utilTree);
        }
    }
}
