/*
 * Wraps a beam BESO solver as a Grasshopper component with a switchable evaluation unit. Seven
 * main inputs come from RegisterInputParams, and seven weighting and step settings sit in a
 * collapsed Settings menu of the evaluation unit. SolveInstance_ reads all of them back by
 * position, with the unit's inputs at indices 7 to 13. It checks the license and whether the model
 * is ready, gathers the inputs with the static defaults as fallbacks, and hands them to
 * BESOBeam.solve. It then turns the returned iteration history into a data tree; any exception
 * from the solver becomes an error message and no outputs are set.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;

using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Models;
using Quadaria.Algorithms;
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.Models;
using Quadaria.GHopper.Loads;
using Quadaria.Joints;
using Quadaria.Results;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.CrossSections;


namespace Quadaria.GHopper.Algorithms
{
    /// <summary>
    /// Derives from GH_SwitcherComponent, so the settings inputs come from the evaluation unit
    /// registered in RegisterEvaluationUnits rather than from RegisterInputParams.
    /// </summary>
    public class Component_BESOBeam : GH_SwitcherComponent
    {
        /// <summary>
        /// These defaults serve twice: as registered defaults of the inputs and as starting values
        /// of the locals in SolveInstance_, so an optional input that delivers nothing keeps the
        /// same value in both places.
        /// </summary>
        static int default_loadcase = 0;
        static string default_elemId = "";
        static double default_mass_ratio = 0.5;
        static int default_n_mass_iter = 10;
        static int default_n_conv_iter = 20;
        static double default_tenfac = 1.0;
        static double default_comfac = 1.0;
        static double default_shefac = 0.0;
        static double default_momfac = 0.0;
        static double default_BESOfac = 0.0;
        static double default_mindist = 0.0;
        static double default_cutrate = 0.0;

        /// <summary>
        /// Hidden = true switches off the viewport preview of this component's outputs.
        /// </summary>
        public Component_BESOBeam() : base("BESO for Beams (Quadaria3D)", "BESOBeam", "Bidirectional Evolutionary Structural Optimization for beam structures.", CategoryName.name(), SubCategoryName.algorithms()) { Hidden = true; }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be optimized", GH_ParamAccess.item);
            // Read later as generic goo and converted with GHUtils.readStrings, which reports
            // conversion problems through an error string instead of the parameter forcing a text
            // type.
            pManager.AddGenericParameter("Elem Identifiers", "ElemIds", "List of identifiers of single elements that take part in the BESO procedure. By default the whole structure is included.", GH_ParamAccess.list); Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("LCases", "LCases", "List of load cases that are considered for BESO", GH_ParamAccess.list, default_loadcase); Params.Input[2].Optional = true;
            pManager.AddNumberParameter("Target mass ratio", "TargetRatio", "Target Ratio of remaining mass to initial mass of all elements that take part in the BESO.", GH_ParamAccess.item, default_mass_ratio); Params.Input[3].Optional = true;
            pManager.AddIntegerParameter("Number of change iterations", "MaxChangeIter", "Maximum number of iterations for constantly adding or removing elements in the structure. After that additional iterations (until nConvIter is reached) may follow to reach convergence.", GH_ParamAccess.item, default_n_mass_iter); Params.Input[4].Optional = true;
            pManager.AddIntegerParameter("Number of convergence iterations", "MaxConvIter", "Maximum number of iterations for reaching convergence during which elements can be added and removed.", GH_ParamAccess.item, default_n_conv_iter); Params.Input[5].Optional = true;
            // Registered last among the main inputs, so it sits at index 6; the evaluation unit's
            // inputs follow it from index 7 onward.
            pManager.AddTextParameter("Group Identifiers", "GroupIds", "List of identifiers of groups of elements that take part in the BESO procedure and shall be switched on and off collectively. You can use the names of element sets and regular expressions for defining groups.", GH_ParamAccess.list, default_elemId); Params.Input[6].Optional = true;
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();

            // The unit label comes from the same conv.cm() factory that converts dispMax in
            // SolveInstance_, so label and value stay in step.
            pManager.Register_DoubleParam("Maximum displacement " + conv.cm().unitB, "Disp", "Maximum displacement " + conv.cm().unitB + " of the model after BESO.");
            pManager.RegisterParam(new Param_Model(), "Optimized model", "Model", "Model after BESO.");
            // One branch per iteration, each holding one boolean per element of the model.
            pManager.Register_BooleanParam("History of the BESO", "Hist", "Tree of boolean values: For each iteration a list of booleans signals for each element of the model whether it was on or off.");
            pManager.Register_BooleanParam("Element is active", "Is active", "List of boolean values corresponding to each element in the optimized model. True if the element is active.");
            pManager.Register_DoubleParam("Distribution of weights", "Weights", "BESO-weight of each active group in descending order.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
            EvaluationUnit unit = new EvaluationUnit(
                name:"BESO for Beams (Quadaria3D)",
                nickname:"BESOBeam",
                description: "Bidirectional Evolutionary Structural Optimization for beam structures.", 
                icon: Quadaria.Properties.Resources.BESODesigner);
            mngr.RegisterUnit(unit);

            // The unit inputs are registered in the order SolveInstance_ reads them (tension 7,
            // compression 8, shear 9, moment 10, BESO factor 11, minimum distance 12, weight limit
            // 13); inserting or reordering one here shifts every later index there.
            unit.RegisterInputParam(
                new Param_Number(),
                "Weighting factor for tension", "WTension",
                "Weighting factor for beams under tension.",
                GH_ParamAccess.item, new GH_Number(default_tenfac));
            unit.Inputs[0].Parameter.Optional = true;
            
            unit.RegisterInputParam(
                new Param_Number(),
                "Weighting factor for compression", "WCompr.",
                "Weighting factor for beams under compression.",
                GH_ParamAccess.item, new GH_Number(default_comfac));
            unit.Inputs[1].Parameter.Optional = true;
            
            unit.RegisterInputParam(
                new Param_Number(),
                "Weighting factor for shear", "WShear",
                "Weighting factor for beams under shear.",
                GH_ParamAccess.item, new GH_Number(default_shefac));
            unit.Inputs[2].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Weighting factor for moments", "WMoment",
                "Weighting factor for beams under moments.",
                GH_ParamAccess.item, new GH_Number(default_momfac));
            unit.Inputs[3].Parameter.Optional = true;


            unit.RegisterInputParam(
                new Param_Number(),
                "BESO Factor", "BESOFac",
                "Add/remove n*(1+BESOFac) of the n currently active elements " +
                "in one half-step. Remove/add n*BESOFac elements in the next half-step.",
                GH_ParamAccess.item, new GH_Number(default_BESOfac));
            unit.Inputs[4].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Minimum distance between changing elements", "MinDist",
                "Minimum distance between elements changed in one step.",
                GH_ParamAccess.item, new GH_Number(default_mindist));
            unit.Inputs[5].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Param_Number(),
                "Relative weight limit", "WLimit",
                "Limit ratio between the weight of any active element to the " +
                "mean weight of all active elements. Elements below that limit get " +
                "removed after the last step.",
                GH_ParamAccess.item, new GH_Number(default_cutrate));
            unit.Inputs[6].Parameter.Optional = true;

            // All seven unit inputs are plugged into one menu that starts collapsed, so they stay
            // out of sight until the user expands Settings.
            GH_ExtendableMenu optional_settings = 
                new GH_ExtendableMenu(0, "menu_settings")
                {
                    Name = "Settings"
                };
            optional_settings.Collapse();
            unit.AddMenu(optional_settings);

            optional_settings.RegisterInputPlug(unit.Inputs[0]);
            optional_settings.RegisterInputPlug(unit.Inputs[1]);
            optional_settings.RegisterInputPlug(unit.Inputs[2]);
            optional_settings.RegisterInputPlug(unit.Inputs[3]);
            optional_settings.RegisterInputPlug(unit.Inputs[4]);
            optional_settings.RegisterInputPlug(unit.Inputs[5]);
            optional_settings.RegisterInputPlug(unit.Inputs[6]);
        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            // A null unit means no evaluation unit is active; then nothing is computed and only
            // this error is shown.
            if (unit != null) SolveInstance_(DA);
            else AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this " +
                "component a newer version is available. Please use that. Outdated " +
                "Quadaria3D-components may show strange behavior.");
        }
        protected void SolveInstance_(IGH_DataAccess DA)
        {
            GH_Model ghmod = null;
            // Without a model the method returns at once and every output stays empty.
            if (!DA.GetData(0, ref ghmod)) return;
            Model mod = ghmod.Value;

            string licenseMsg;
            // The license is checked before the model's fitness, so an invalid license stops the
            // run with an error even when the model itself would be usable.
            if (!Quadaria.Licenses.License.license_is_valid(mod, out licenseMsg)) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, licenseMsg);
                return;
            }

            // An unfit model only raises a warning, but the run still stops here.
            if (!mod.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, mod.fitForCalculationMsg());
                return;
            }

            string errMsg;
            List<string> elemIds = new List<string>();
            List<IGH_Goo> ElemIds = new List<IGH_Goo>();
            DA.GetDataList(1, ElemIds);
            // readStrings fills errMsg; any non-empty message aborts before the solver is reached.
            GHUtils.readStrings(ElemIds, out elemIds, out errMsg);
            if (errMsg != "")
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, errMsg);
                return;
            }
            // Ensures the list passed to the solver is never empty; with nothing connected it
            // holds the single default identifier.
            if (elemIds.Count == 0) elemIds.Add(default_elemId);

            List<string> gIds = new List<string>();
            List<IGH_Goo> GIds = new List<IGH_Goo>();
            DA.GetDataList(6, GIds);
            // Unlike the element identifiers, an empty group list is passed on as it is.
            GHUtils.readStrings(GIds, out gIds, out errMsg);
            if (errMsg != "")
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, errMsg);
                return;
            }


            List<GH_Integer> LCases = new List<GH_Integer>();
            // GetDataList returns false when no data arrives; load case 0 is then used alone.
            if (!DA.GetDataList(2, LCases)) LCases.Add(new GH_Integer(default_loadcase));
            List<int> loadcases = LCases.Values();

            // Each local starts at its default, and GetData overwrites it only when the input
            // delivers a value.
            double mass_ratio = default_mass_ratio;
            DA.GetData(3, ref mass_ratio);

            int n_mass_iter = default_n_mass_iter;
            DA.GetData(4, ref n_mass_iter);

            int n_conv_iter = default_n_conv_iter;
            DA.GetData(5, ref n_conv_iter);

            double tenfac = default_tenfac;
            DA.GetData(7, ref tenfac);

            double comfac = default_comfac;
            DA.GetData(8, ref comfac);

            double shefac = default_shefac;
            DA.GetData(9, ref shefac);

            double momfac = default_momfac;
            DA.GetData(10, ref momfac);

            double BESOfac = default_BESOfac;
            DA.GetData(11, ref BESOfac);

            double mindist = default_mindist;
            DA.GetData(12, ref mindist);

            double cutrate = default_cutrate;
            DA.GetData(13, ref cutrate);

            List<List<bool>> hist;
            List<bool> beso_is_on;
            List<double> weights;
            double dispMax;
            try
            {
                // The second iteration count is the total, e.g. the defaults give 10 change
                // iterations and a maximum of 10 + 20 = 30 iterations. The solver also returns the
                // optimized model through out mod, replacing the local reference to the input
                // model.
                BESOBeam.solve(mod, elemIds, gIds, loadcases, mass_ratio, n_mass_iter, n_mass_iter+n_conv_iter, tenfac, comfac, shefac, momfac, 
                                BESOfac, mindist, cutrate,
                                out hist, out beso_is_on, out weights, out dispMax, out mod);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }

            DataTree<bool> dataTree = new DataTree<bool>();
            // Uses the target path of the Model input so that the history branches line up with
            // the branch that model came from.
            GH_Path path = DA.ParameterTargetPath(0);
            for (int i = 0; i < hist.Count; ++i)
            {
                // Appends the iteration index, so for a target path {0} the iterations land on
                // {0;0}, {0;1}, and so on.
                GH_Path newPath = path.AppendElement(i);
                foreach (bool b in hist[i])
                    dataTree.Add(b, newPath);
            }

            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            // dispMax is converted with the same factory used for the output's label.
            DA.SetData(0, conv.cm().toUnit(dispMax));
            DA.SetData(1, new GH_Model(mod));
            DA.SetDataTree(2, dataTree);
            DA.SetDataList(3, beso_is_on);
            DA.SetDataList(4, weights);
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{16568B91-83DE-4732-A91C-21311D9DBEB5}"); }
        }
        public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }
        protected override Bitmap Icon { get { return Quadaria.Properties.Resources.BESODesigner; } }
    }
}
