/*
 * A second hidden cross-section switcher, identical in inputs, output, unit registration and
 * dispatch to the one with GUID 32C5F728 but with its own GUID. It registers the six deprecated
 * sub-components as units. SolveInstance forwards to the sub-component matching the active unit's
 * name and posts the message that sub-component returns. Unlike its sibling, it has no
 * data-reading helper of its own.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_1_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Empty defaults used for the optional Family and Name inputs at indices 1 and 2.
        /// </summary>
        private static string default_family = "";
        private static string default_name = "";
       
        /// <summary>
        /// Initializes a new instance of the Component_CroSec_1_OBSOLETE class.
        /// </summary>
        public Component_CroSec_1_OBSOLETE()
            : base("Cross Sections (CyveBex)", "Cross Sections",
                    "Creates all types of cross sections.",
                    CategoryName.name(),
                    SubCategoryName.crosec())
        { Hidden = true; }

        public override string UnitMenuName 
        {get { return "Cross Section:"; }}

        /// <summary>
        /// A distinct GUID lets Grasshopper keep this class and the other cross-section switcher
        /// apart in saved files, despite their identical names.
        /// </summary>
        public override Guid ComponentGuid 
        {get { return new Guid("{4E511488-09D8-4C9D-A020-F672037409D3}"); }}

        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary>
        /// Must match a unit name registered below and tested in SolveInstance, or the first solve
        /// would hit the exception branch.
        /// </summary>
        protected override string DefaultEvaluationUnit
        {get {return "I";}}

        protected override System.Drawing.Bitmap Icon 
        {get {return Resources.CrossSections;}}

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Generic access lets the list hold either elements or identifier strings, as the name
            // "Elements|Identifiers" implies. It is optional, so an empty list is allowed.
            pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids", "Identifiers of beams of beams with identifiers to attach cross section to.", GH_ParamAccess.list);
            pManager[0].Optional = true;
            pManager.AddTextParameter("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.", GH_ParamAccess.item, default_family);
            pManager[1].Optional = true;
            pManager.AddTextParameter("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.", GH_ParamAccess.item, default_name);
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager manager)
        {
            manager.RegisterParam(
              new Param_CrossSection(),
              "Cross section", "CroSec", SubCategoryName.crosec());
        }

        /// <summary>
        /// The unit set comes entirely from the sub-components; adding a name here without a
        /// matching branch in SolveInstance would make that unit throw.
        /// </summary>
        protected override void RegisterEvaluationUnits(
              EvaluationUnitManager mngr)
        {
            SubComponent_CroSec_I_0_Depr.registerEvaluationUnits(mngr);
            SubComponent_CroSec_Box_0_Depr.registerEvaluationUnits(mngr);
            SubComponent_CroSec_Circle_0_Depr.registerEvaluationUnits(mngr);
            SubComponent_CroSec_Shell_0_Depr.registerEvaluationUnits(mngr);
            SubComponent_CroSec_Spring_0_Depr.registerEvaluationUnits(mngr);
            SubComponent_CroSec_Trapezoid_0_Depr.registerEvaluationUnits(mngr);
        }

        protected override
        void SolveInstance(IGH_DataAccess DA, 
                           EvaluationUnit unit)
        {
            // A null unit skips dispatch entirely and the solve ends silently.
            if (unit != null)
            {
                string msg;
                GH_RuntimeMessageLevel lvl;

                // Exact, case-sensitive name matching. For example, selecting "Circular Hollow"
                // calls the Circle sub-component, while any unlisted name throws "Invalid
                // sub-component".
                if (unit.Name.Equals("Box"))
                    SubComponent_CroSec_Box_0_Depr.SolveInstance(DA, out msg, out lvl);
                else if (unit.Name.Equals("Circular Hollow"))
                    SubComponent_CroSec_Circle_0_Depr.SolveInstance(DA, out msg, out lvl);
                else if (unit.Name.Equals("I"))
                    SubComponent_CroSec_I_0_Depr.SolveInstance(DA, out msg, out lvl);
                else if (unit.Name.Equals("Shell"))
                    SubComponent_CroSec_Shell_0_Depr.SolveInstance(DA, out msg, out lvl);
                else if (unit.Name.Equals("Spring"))
                    SubComponent_CroSec_Spring_0_Depr.SolveInstance(DA, out msg, out lvl);
                else if (unit.Name.Equals("Trapezoid"))
                    SubComponent_CroSec_Trapezoid_0_Depr.SolveInstance(DA, out msg, out lvl);

                else
                    throw new Exception("Invalid sub-component");

                // Only non-empty messages are posted; a Warning-level message gets " May cause
                // errors in exported models." appended.
                if (msg != "")
                    if (lvl == GH_RuntimeMessageLevel.Warning)
                        AddRuntimeMessage(lvl, msg + " May cause errors in exported models.");
                    else
                        AddRuntimeMessage(lvl, msg);
            }

            return;
        }

    }
}
