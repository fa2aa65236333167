/*
 * Grasshopper component, kept out of the ribbon, that acts as a switch between two cross-section
 * modifiers, one for beams and one for shells. The user picks a unit from the "Cross Section:"
 * menu. SolveInstance compares the unit's name with each sub-component's name() and hands the data
 * access to the first match. Sub-components live in subcomponents_, which RegisterEvaluationUnits
 * fills. Load events are forwarded to them. A warning coming back from the solve becomes a runtime
 * message on this component.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Grasshopper.Kernel;
using Rhino.Geometry;

using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Elements;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_Modify_1_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled only by RegisterEvaluationUnits. Index 0 decides the default unit, so the order
        /// of the Add calls is significant.
        /// </summary>
        List<SubComponent> subcomponents_ = new List<SubComponent>();

        public Component_CroSec_Modify_1_OBSOLETE()
          : base("Modify Cross Sections (Quadaria3D)", "Modify CroSecs",
              "Modifies all types of cross sections.",
              CategoryName.name(), SubCategoryName.crosec())
        {
            Hidden = true;
        }

        public override string UnitMenuName =>"Cross Section:";


        /// <summary>
        /// Needs RegisterEvaluationUnits to have run first, or index 0 is out of range.
        /// </summary>
        protected override string DefaultEvaluationUnit => subcomponents_[0].name();


        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) { }


        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section",
                "CroSec", "Modified cross section or cross section modifier.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            // The beam modifier is added first, which makes it the default unit.
            subcomponents_.Add(new SubComponent_ModifyCroSecBeam_0_Deprecated());
            subcomponents_.Add(new SubComponent_ModifyCroSecShell());

            foreach (SubComponent subcomponent in subcomponents_)
                subcomponent.registerEvaluationUnits(mngr);
        }


        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();

            // Runs after the base handler so every sub-component gets the same load event.
            foreach (SubComponent subcomponent in subcomponents_)
                subcomponent.OnComponentLoaded();
        }


        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // A null unit leaves the output unset and raises nothing.
            if (unit != null)
            {
                foreach (SubComponent subcomponent in subcomponents_)
                {
                    if (unit.Name.Equals(subcomponent.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warning_level;
                        subcomponent.SolveInstance(DA, out warning, out warning_level);
                        // The sub-component signals success with an empty string. Otherwise the
                        // text, plus a note about exported models, is shown at the level it
                        // returned.
                        if (warning != "")
                            AddRuntimeMessage(warning_level, warning
                                + " May cause errors in exported models.");
                        return;
                    }
                }
                // No registered sub-component has the selected unit's name, so the solve is
                // aborted with an exception.
                throw new Exception("Invalid sub-component");
            }
        }


        public override GH_Exposure Exposure => GH_Exposure.hidden;


        protected override System.Drawing.Bitmap Icon => Properties.Resources.ModifyCrossSection;


        /// <summary>
        /// Grasshopper stores this id in saved definitions to find the component again.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{BD305C74-04B2-49F4-9992-F3FD1A3125C4}");
    }
}
