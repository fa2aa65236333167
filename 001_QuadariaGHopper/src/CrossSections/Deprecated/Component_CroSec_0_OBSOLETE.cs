/*
 * A hidden switcher component that produces a cross section through one of six evaluation units:
 * I, Box, Circular Hollow, Shell, Spring and Trapezoid. Each unit is registered by a static
 * sub-component class. SolveInstance picks the sub-component whose unit name matches the active
 * unit and lets it handle the data access. The sub-component returns a message and level, which
 * are posted as a runtime message. The static readCroSecDataFromComponent helper reads inputs at
 * fixed indices: element ids at 0, family at 1, name at 2, an eccentricity vector at 3, and
 * numeric parameters from 4 on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_0_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Defaults for the Family and Name inputs, registered at indices 1 and 2.
        /// </summary>
        private static string default_family = "";
        private static string default_name = "";
        
        /// <summary>
        /// Initializes a new instance of the Component_CroSec_0_OBSOLETE class.
        /// </summary>
        public Component_CroSec_0_OBSOLETE()
            : base("Cross Sections (CyveBex)", "Cross Sections",
                    "Creates all types of cross sections.",
                    CategoryName.name(),
                    SubCategoryName.crosec())
        { Hidden = true; }

        /// <summary>
        /// Label shown beside the unit selector in the component's menu.
        /// </summary>
        public override string UnitMenuName
        {get { return "Cross Section:"; }}

        public override Guid ComponentGuid
        {get { return new Guid("{32C5F728-9226-4503-B09A-A7EB08C75C59}"); }}

        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary>
        /// Unit selected by default. It must equal one of the names tested in SolveInstance, where
        /// "I" routes to SubComponent_CroSec_I_0_Depr.
        /// </summary>
        protected override string DefaultEvaluationUnit
        {get {return "I";}}

        protected override System.Drawing.Bitmap Icon
        {get {return Resources.CrossSections;}}

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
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
        /// Each sub-component registers its own unit(s) with the manager. The six calls cover the
        /// six names SolveInstance dispatches on.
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
            // With no active unit, nothing is solved and no message is posted.
            if (unit != null)
            {
                string msg;
                GH_RuntimeMessageLevel lvl;

                // String.Equals is an exact, case-sensitive comparison. A unit named "box" or any
                // name not listed falls through to the exception below.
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

                // The else pairs with the inner if. Empty messages are skipped, warnings get the
                // export note appended, and other levels are posted unchanged.
                if (msg != "")
                    if (lvl == GH_RuntimeMessageLevel.Warning)
                        AddRuntimeMessage(lvl, msg + " May cause errors in exported models.");
                    else
                        AddRuntimeMessage(lvl, msg);
            }

            return;
        }

        /// <summary>
        /// Fills every out value from DA. in_params takes its length and starting values from
        /// default_values.
        /// </summary>
        public static void readCroSecDataFromComponent(
          IGH_DataAccess DA,
          double[] default_values,
          out List<string> beamIDs,
          out double[] in_params, 
          out string family,
          out string name,
          out Vector3 locecc,
          out string msg)
        {
            msg = "";

            // Preset to an empty GH_String so that family is an empty string, not null, when input
            // 1 supplies nothing.
            GH_String gh_fam = new GH_String("");
            DA.GetData(1, ref gh_fam);
            family = gh_fam.Value;

            GH_String gh_name = new GH_String("");
            DA.GetData(2, ref gh_name);
            name = gh_name.Value;

            GH_Vector gh_locecc = new GH_Vector();
            DA.GetData(3, ref gh_locecc);
            // Convert turns the Rhino vector into the Quadaria Vector3 used for the local
            // eccentricity.
            locecc = gh_locecc.Value.Convert();

            // Example: default_values {10, 5, 5} gives np = 3, so inputs 4, 5 and 6 are read. Each
            // entry keeps its default if its input gives no value.
            int np = default_values.Length;
            in_params = new double[np];
            for(int i=0; i < np; i++)
            {
                in_params[i] = default_values[i];
                DA.GetData(i + 4, ref in_params[i]);
            }

            // Element identifiers come from input 0 as generic goo; GHUtils.readElementIDs turns
            // them into the beamIDs string list.
            var gh_elemIDs = new List<IGH_Goo>();
            DA.GetDataList(0, gh_elemIDs);
            GHUtils.readElementIDs(gh_elemIDs, out beamIDs, true);
        }
    }
}
