using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Results;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.Elements;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;


namespace Quadaria.GHopper.Results.Deprecated
{
    /// <summary>
    ///   Quadaria component for drawing result lines on shells of a model.
    /// </summary>
    public class Component_ShellLineResults_GUI_1_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// The list is filled in RegisterEvaluationUnits and is empty until then.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>();

        /// <summary>
        /// Initializes a new instance of the Component_ShellLineResults_GUI_1_OBSOLETE class.
        /// </summary>
        public Component_ShellLineResults_GUI_1_OBSOLETE()
            : base("Line Results on Shells (Quadaria3D)", "ShellLineResults", "Returns results as lines painted on the shell mesh. The considered loadcase is that set at the nearest upstream ModelView-component.", CategoryName.name(), SubCategoryName.results())
        {}
        
        public override string UnitMenuName
        {
            get
            {
                return "Type of Result:";
            }
        }
        protected override string DefaultEvaluationUnit
        {
            get
            {
                // The first registered subcomponent is the default, so it depends on the
                // registration order below.
                return subcomponents_[0].name();
            }
        }

        /// <summary>
        ///Registers the correct input-parameters required by the component
        /// </summary>
        /// <param name="pManager">Input-parameter manager of the component.</param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {

            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);
        }

        /// <summary>
        ///Registers the correct output-parameters required by the component
        /// </summary>
        /// <param name="pManager">Output-parameter manager of the component.</param>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Analyzed model");
        }

        /// <summary>
        /// Let's one register evaluation units.
        /// </summary>
        /// <param name="mngr"></param>
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            // Order matters: index zero becomes the default evaluation unit, and unit names must
            // match each subcomponent's name() for dispatch.
            subcomponents_.Add(new SubComponent_ForceFlowLines());
            subcomponents_.Add(new SubComponent_IsoLines(this));
            subcomponents_.Add(new SubComponent_PrincipalMomentLines());
            subcomponents_.Add(new SubComponent_PrincipalStressLines());

            foreach (SubComponent sub in subcomponents_)
                sub.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();

            // Each subcomponent gets the load notification after the base class has restored its
            // own state.
            foreach (SubComponent sub in subcomponents_)
                sub.OnComponentLoaded();
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Data-retrieval object.</param>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // Stop if there is no active unit
            if (unit == null) return;

            // Find out which subcomponent is active:
            foreach (SubComponent sub in subcomponents_)
                if (unit.Name.Equals(sub.name()))
                {
                    string message;
                    GH_RuntimeMessageLevel level;
                    sub.SolveInstance(DA, out message, out level);

                    // An empty message means success; any other text is reported at the level the
                    // subcomponent chose.
                    if (message != "")
                        AddRuntimeMessage(level, message + " May cause errors in exported models.");
                    
                    // Hand over control
                    return;
                }

            // Indicate failure
            throw new Exception("Invalid sub-component");
        }


        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // This ID lets saved definitions find the component; changing it breaks loading of
            // existing files.
            get { return new Guid("{098A9CE9-433B-49D1-A328-3731078448D5}"); }
        }

        /// <summary>
        /// Gets the exposure
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override Bitmap Icon
        {
            get { return Resources.ShellForceFlowLines; }
        }
    }
}
