/*
 * Hosts several nonlinear solution procedures behind one switcher component, with the active
 * procedure chosen from a menu. The sub-components are created and registered in
 * RegisterEvaluationUnits. On each solve, the active evaluation unit's name is matched against the
 * sub-component names and that sub-component performs the whole solve. The host adds only the
 * shared model input and the outputs, forwards the load event, and turns a sub-component's info
 * text into a runtime message.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Quadaria.Algorithms;
using Quadaria.Models;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_NonlinAnalyze : GH_SwitcherComponent
    {
        /// <summary>
        /// This list is filled in RegisterEvaluationUnits, and its order sets which procedure is
        /// the default.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>();

        public Component_NonlinAnalyze() : base("Analyze Nonlinear WIP (Quadaria3D)", "AnalyzeNonlin WIP",
            "Calculates the nonlinear response of the model. Is work in progress (WIP)",
            CategoryName.name(),
            SubCategoryName.algorithms())
        {
            // Hidden turns off the viewport preview for this component.
            Hidden = true;
        }

        #region GH_SwitcherComponent-methods
        public override string UnitMenuName {
            get { return "Solution Procedure:"; }
        }

        /// <summary>
        /// Reads the first registered sub-component, so this must not be read before
        /// RegisterEvaluationUnits has filled the list; with the current order the default is the
        /// arc-length procedure.
        /// </summary>
        protected override string DefaultEvaluationUnit {
            get { return subcomponents_[0].name(); }
        }
        #endregion GH_SwitcherComponent-methods

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to calculate deflections", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            var conv = UnitsConversionFactories.Conv();

            pManager.RegisterParam(new Param_Model(),
                "Calculated model", "Model", "Model with displacements calculated");
            pManager.Register_DoubleParam("Maximum displacement " + conv.cm().unitB, "Disp",
                "Maximum displacement " + conv.cm().unitB + " of each load-case of the model at end-points and mid-points of elements");
            pManager.Register_DoubleParam("Elastic energy " + conv.kNm().unitB, "Energy",
                "Internal elastic energy " + conv.kNm().unitB + " of each load-cases of the model");
            pManager.Register_StringParam("Info", "Info", "Information regarding the solution process");
            pManager.Register_DoubleParam("Lambdas", "Lambdas", "Load factors of all converged states");
        }
        /// <summary>
        /// Each sub-component registers its own evaluation units, so the names it registers must
        /// match what its name() returns for the lookup in SolveInstance.
        /// </summary>
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
            subcomponents_.Add(new SubComponent_NonlinAnalyze_ArcLength());
            subcomponents_.Add(new SubComponent_NonlinAnalysis_NewtonRaphson());
            subcomponents_.Add(new SubComponent_NonlinAnalysis_DynamicRelax());

            foreach (var subcomp in subcomponents_)
                subcomp.registerEvaluationUnits(mngr);
        }
        /// <summary>
        /// The base load handling runs first; each sub-component then gets its own load call in
        /// list order.
        /// </summary>
        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (var subcomp in subcomponents_)
                subcomp.OnComponentLoaded();
        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {

            // When no unit is active, the method returns without setting any output.
            if (unit != null)
            {
                // find subcomponent needed
                foreach (var subcomp in subcomponents_)
                {
                    // The match uses exact, case-sensitive string equality between the unit name
                    // and the sub-component name.
                    if (unit.Name.Equals(subcomp.name()))
                    {
                        string info;
                        GH_RuntimeMessageLevel info_level;
                        subcomp.SolveInstance(DA, out info, out info_level);
                        // A non-empty info text is raised at the level the sub-component chose,
                        // with a note about exported models appended.
                        if (info != "")
                            AddRuntimeMessage(info_level, info + " May cause errors in exported models.");
                        return;
                    }
                }
                // Reached only when an active unit matches no sub-component.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        { get { return new Guid("{625E5B05-04E8-4014-A0EB-31CA6E735D8F}"); } }

        public override GH_Exposure Exposure
        { get { return GH_Exposure.primary; } }

        protected override System.Drawing.Bitmap Icon
        { get { return Quadaria.Properties.Resources.AnalyseThNL; } }
    }
}
