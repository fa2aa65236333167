/*
 * Defines four hidden Grasshopper components with fixed ComponentGuid values, which is how
 * Grasshopper matches components stored in saved definitions. Two box variants and a circular
 * hollow variant only register inputs and a Param_CrossSection output. Their SolveInstance adds an
 * error message and sets no output. The fourth component takes one cross section and writes its
 * name, family, element ids, local eccentricity, heights and centre-of-gravity distance to list
 * outputs, with lengths converted by the centimetre UnitConversion from
 * UnitsConversionFactories.Conv(). Input and output indices follow registration order, so every
 * Optional flag, default_values entry and SetData index is tied to its position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Rhino.Geometry;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Grasshopper.Kernel.Data;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    /// <summary>
    /// Box input set with a fillet radius: ten inputs in total, one tree input for element ids,
    /// seven numbers and two texts, all optional.
    /// </summary>
    public class Component_CroSec_Box_0_OBSOLETE : GH_Component
    {
        private static string default_beamId = "";
        private static string default_family = "";
        private static string default_name = "";
        /// <summary>
        /// Defaults in the order of numeric inputs 1 to 7: height, upper width, lower width, upper
        /// flange thickness, lower flange thickness, sidewall thickness, fillet radius. values[k]
        /// in RegisterInputParams feeds input k+1, so this array and the Add calls must change
        /// together.
        /// </summary>
        private static double[] default_values = { 10.0, 5.0, 5.0, 0.4, 0.4, 0.4, 0.6 };

        /// <summary>
        /// Initializes a new instance of the Component_CroSec_Box_0_OBSOLETE class.
        /// </summary>
        public Component_CroSec_Box_0_OBSOLETE()
          : base("Box-Profile (Quadaria3D)",
            "[]-Profile",
            "Creates rectangular, trapezoid and triangular hollow cross sections.",
            GHopper.Utilities.CategoryName.name(),
            GHopper.Utilities.SubCategoryName.crosec()
          ){}

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion uc_cm = UnitsConversionFactories.Conv().cm();
            UnitConversion uc_cross_cm = UnitsConversionFactories.CrossConvToBase().cm();
            // The defaults go first through the cross-section converter's toBase and then through
            // the general converter's toUnit. This makes the shown default match the unitB text
            // appended to each label rather than the raw array value.
            double[] values = uc_cm.toUnit(uc_cross_cm.toBase(default_values));

            // Element identifiers use tree access, unlike every later input, so a whole data tree
            // of ids can be connected.
            pManager.AddTextParameter("Element Identifiers", "ElemIds", "Identifiers of beams to attach cross section to.", GH_ParamAccess.tree, default_beamId);
            // Input[0] is the parameter added just above. If an Add call is moved, each following
            // Optional index has to move with it, or the wrong input becomes optional.
            Params.Input[0].Optional = true;

            // unitB is appended to the parameter name and inserted into the description, so both
            // show the unit that the converted default is expressed in.
            pManager.AddNumberParameter("Height" + uc_cm.unitB, "Height", "Height " + uc_cm.unitB + " of cross-section.", GH_ParamAccess.item, values[0]);
            Params.Input[1].Optional = true;

            pManager.AddNumberParameter("Upper Flange Width" + uc_cm.unitB, "UpperWidth", "Width " + uc_cm.unitB + " of upper flange if >0.", GH_ParamAccess.item, values[1]);
            Params.Input[2].Optional = true;

            pManager.AddNumberParameter("Lower Flange Width" + uc_cm.unitB, "LowerWidth", "Width " + uc_cm.unitB + " of lower flange if >0.", GH_ParamAccess.item, values[2]);
            Params.Input[3].Optional = true;

            pManager.AddNumberParameter("Upper Flange Thickness" + uc_cm.unitB, "UpperThick", "Thickness " + uc_cm.unitB + " of upper flange if >0.", GH_ParamAccess.item, values[3]);
            Params.Input[4].Optional = true;

            pManager.AddNumberParameter("Lower Flange Thickness" + uc_cm.unitB, "LowerThick", "Thickness " + uc_cm.unitB + " of lower flange if >0.", GH_ParamAccess.item, values[4]);
            Params.Input[5].Optional = true;

            pManager.AddNumberParameter("Sidewalls Thickness" + uc_cm.unitB, "SWallThick", "Thickness " + uc_cm.unitB + " of side-walls if >0.", GH_ParamAccess.item, values[5]);
            Params.Input[6].Optional = true;

            pManager.AddNumberParameter("Fillet Radius" + uc_cm.unitB, "Fillet Radius", "Radius of fillet " + uc_cm.unitB + " of rolled cross section where web and flange meet.", GH_ParamAccess.item, values[6]);
            Params.Input[7].Optional = true;

            pManager.AddTextParameter("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.", GH_ParamAccess.item, default_family);
            Params.Input[8].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.", GH_ParamAccess.item, default_name);
            Params.Input[9].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", GHopper.Utilities.SubCategoryName.crosec());
        }

        /// <summary>
        /// Every solve only posts an error. No output is set, so components connected to CroSec
        /// receive no data from here.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "This component does not exist any more. What you see is a dummy-component "
                                                          + "that does not produce any output.");
        }

        public override Guid ComponentGuid
        {
            // Must stay constant, because saved definitions refer to the component by this GUID. A
            // different value would leave existing instances unmatched to this class.
            get { return new Guid("{ED911037-C443-4BF3-B38A-16C2C4F2A7C4}"); }
        }
        
        public override GH_Exposure Exposure
        {
            // Hidden keeps the component off the toolbar, while instances already placed in a
            // definition still load and show the error.
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.BoxProfile;
            }
        }
    }

    // version w/ fewer parameters
    public class Component_CroSec_Box_1_OBSOLETE : GH_Component
    {

        private static string default_beamId = "";
        private static string default_family = "";
        private static string default_name = "";
        /// <summary>
        /// Six defaults without a fillet radius. Unlike the first box component, they are passed to
        /// the inputs without unit conversion, which matches the fixed "[cm]" labels.
        /// </summary>
        private static double[] default_values = { 10.0, 5.0, 5.0, 0.4, 0.4, 0.4 };

        /// <summary>
        /// Initializes a new instance of the Component_CroSec_Box_1_OBSOLETE class.
        /// </summary>
        public Component_CroSec_Box_1_OBSOLETE()
          : base("Box-Profile (Quadaria3D)",
            "[]-Profile",
            "Creates rectangular, trapezoid and triangular hollow cross sections.",
            GHopper.Utilities.CategoryName.name(),
            GHopper.Utilities.SubCategoryName.crosec()
          ){}

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Element Identifiers", "ElemIds", "Identifiers of beams to attach cross section to.", GH_ParamAccess.tree, default_beamId);
            Params.Input[0].Optional = true;

            // Labels here carry a literal "[cm]" instead of a unitB suffix, so they do not follow
            // the converter's unit.
            pManager.AddNumberParameter("Height[cm]", "Height", "Height [cm] of cross-section.", GH_ParamAccess.item, default_values[0]);
            Params.Input[1].Optional = true;

            pManager.AddNumberParameter("Upper Flange Width[cm]", "UpperWidth", "Width [cm] of upper flange if >0.", GH_ParamAccess.item, default_values[1]);
            Params.Input[2].Optional = true;

            pManager.AddNumberParameter("Lower Flange Width[cm]", "LowerWidth", "Width [cm] of lower flange if >0.", GH_ParamAccess.item, default_values[2]);
            Params.Input[3].Optional = true;
          
            pManager.AddNumberParameter("Upper Flange Thickness[cm]", "UpperThick", "Thickness [cm] of upper flange if >0.", GH_ParamAccess.item, default_values[3]);
            Params.Input[4].Optional = true;

            pManager.AddNumberParameter("Lower Flange Thickness[cm]", "LowerThick", "Thickness [cm] of lower flange if >0.", GH_ParamAccess.item, default_values[4]);
            Params.Input[5].Optional = true;
            
            pManager.AddNumberParameter("Sidewalls Thickness[cm]", "SWallThick", "Thickness [cm] of side-walls if >0.", GH_ParamAccess.item, default_values[5]);
            Params.Input[6].Optional = true;

            // Family and name sit at indices 7 and 8 here, one lower than in the first box
            // component, because there is no fillet input.
            pManager.AddTextParameter("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.", GH_ParamAccess.item, default_family);
            Params.Input[7].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.", GH_ParamAccess.item, default_name);
            Params.Input[8].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", GHopper.Utilities.SubCategoryName.crosec());

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Like the other placeholder components, this posts an error and sets no output.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "This component does not exist any more. What you see is a dummy-component "
                                                          + "that does not produce any output.");
        }

        public override Guid ComponentGuid
        {
            // Distinct from the first box component's GUID, so a saved definition can resolve each
            // variant separately.
            get { return new Guid("{139F007E-C0B0-48D5-9766-7F9EC0DC8EEF}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// The icon is supplied through Internal_Icon_24x24 instead of Icon. Both box variants
        /// return the same BoxProfile resource.
        /// </summary>
        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {
            get
            {
                return Properties.Resources.BoxProfile;
            }
        }
    }

    public class Component_CroSec_Circle_0_OBSOLETE : GH_Component
    {
        private static string default_beamId = "";
        private static string default_family = "";
        private static string default_name = "";
        /// <summary>
        /// Defaults for diameter and wall thickness, converted in RegisterInputParams the same way
        /// as in the first box component.
        /// </summary>
        private static double[] default_values = { 11.43, 0.4 };

        /// <summary>
        /// Initializes a new instance of the Component_CroSec_Circle_0_OBSOLETE class.
        /// </summary>
        public Component_CroSec_Circle_0_OBSOLETE()
          : base("Circular Hollow Profile (Quadaria3D)",
            "O-Profile",
            "Creates circular hollow cross sections.",
            GHopper.Utilities.CategoryName.name(),
            GHopper.Utilities.SubCategoryName.crosec()
          ){}

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion uc_cm = UnitsConversionFactories.Conv().cm();
            UnitConversion uc_cross_cm = UnitsConversionFactories.CrossConvToBase().cm();
            // values[0] becomes the diameter default and values[1] the wall thickness default,
            // both expressed in uc_cm's unit.
            double[] values = uc_cm.toUnit(uc_cross_cm.toBase(default_values));

            pManager.AddTextParameter("Element Identifiers", "ElemIds", "List of identifiers of beams to attach cross section to", GH_ParamAccess.tree, default_beamId);
            Params.Input[0].Optional = true;

            pManager.AddNumberParameter("Diameter" + uc_cm.unitB, "Diameter", "Diameter " + uc_cm.unitB + " of cross section.", GH_ParamAccess.item, values[0]);
            Params.Input[1].Optional = true;

            pManager.AddNumberParameter("Wall thickness" + uc_cm.unitB, "Thickness", "Wall thickness " + uc_cm.unitB + " if >0.", GH_ParamAccess.item, values[1]);
            Params.Input[2].Optional = true;

            pManager.AddTextParameter("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.", GH_ParamAccess.item, default_family);
            Params.Input[3].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.", GH_ParamAccess.item, default_name);
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", GHopper.Utilities.SubCategoryName.crosec());
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "This component does not exist any more. What you see is a dummy-component "
                                                          + "that does not produce any output.");
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{A8FDF15F-99AD-47BC-9C82-BD9D163870E1}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.CircularProfile;
            }
        }
    }

    /// <summary>
    /// Reads one cross section and splits it into separate outputs; this is the only component in
    /// this group whose SolveInstance produces data.
    /// </summary>
    public class DisassembleCroSec_0_OBSOLETE : GH_Component
    {
        public DisassembleCroSec_0_OBSOLETE()
          : base("Disassemble Cross Section Depr.! (Quadaria3D)",
            "Disassemble Depr.!",
            "Retrieves properties of a cross section.",
            GHopper.Utilities.CategoryName.name(),
            GHopper.Utilities.SubCategoryName.crosec()
          ) { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Item access: each solve handles exactly one cross section.
            pManager.AddParameter(new Param_CrossSection(), "CroSec", "CroSec", "cross section to disassemble.", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Here uc_cm only supplies unit labels. The values are converted in SolveInstance with
            // a separately created converter of the same kind.
            UnitConversion uc_cm = UnitsConversionFactories.Conv().cm();

            // Output indices 0 to 6 follow this registration order, and SolveInstance writes to
            // them by those numbers.
            pManager.Register_StringParam("Type name of cross section", "Name", "The Type name serves to identify a cross section uniquely upon selection from a cross section table.");
            pManager.Register_StringParam("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.");
            pManager.Register_StringParam("Elem Id", "Elem Id", "Identifier of elements to attach cross section to.");
            pManager.Register_VectorParam("local eccentricity " + uc_cm.unitB, "Ecce-loc", "Vector of eccentricity in " + uc_cm.unitB + " with respect to beam axis in local beam coordinates.");
            pManager.Register_DoubleParam("Heights" + uc_cm.unitB, "Heights", "Heights " + uc_cm.unitB + " of the cross-section given in centimeter if >0. Shell cross sections can have more than one height.");
            pManager.Register_DoubleParam("Position of center of gravity" + uc_cm.unitB, "zs", "Distance of center of gravity of the cross section from the top " + uc_cm.unitB);
            pManager.Register_DoubleParam("Width" + uc_cm.unitB, "Width", "Width " + uc_cm.unitB + " of the cross-section given in centimeter if >0.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion uc_cm = UnitsConversionFactories.Conv().cm();

            GH_CrossSection gh_crosec = null;
            // Without a cross section on input 0 the method returns before any output is set.
            if (!DA.GetData(0, ref gh_crosec)) { return; }
            CroSec crosec = gh_crosec.Value;

            // Name and family are wrapped in one-element lists because they are written with
            // SetDataList, like the other outputs.
            List<GH_String> names = new List<GH_String>();
            names.Add(new GH_String(crosec.name));
            DA.SetDataList(0, names);

            List<GH_String> families = new List<GH_String>();
            families.Add(new GH_String(crosec.family));
            DA.SetDataList(1, families);

            List<GH_String> ids = new List<GH_String>();
            foreach (string id in crosec.elemIds)
            {
                ids.Add(new GH_String(id));
            }
            // An empty elemIds collection still produces one empty string, so output 2 carries one
            // item instead of none.
            if (crosec.elemIds.Count == 0)
            {
                ids.Add(new GH_String(""));
            }
            DA.SetDataList(2, ids);

            // Without eccentricity a zero vector is written, so output 3 always gets a value once
            // a cross section has been read.
            if (crosec.hasEccent)
            {
                // ecce_loc is converted to the display unit first; Convert() then yields the Rhino
                // vector that GH_Vector wraps.
                DA.SetData(3, new GH_Vector(uc_cm.toUnit(crosec.ecce_loc).Convert()));
            }
            else
            {
                DA.SetData(3, new GH_Vector(new Vector3d(0, 0, 0)));
            }
            // heights() can hold several entries, for example for shell sections. Each one is
            // converted to the display unit.
            DA.SetDataList(4, uc_cm.toUnit(crosec.heights()));

            // zs is put into a list so it can take the same list-based toUnit and SetDataList path
            // as the heights.
            List<double> z = new List<double>();
            z.Add(crosec.zs);
            DA.SetDataList(5, uc_cm.toUnit(z));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{31DEB179-6856-42E9-AC60-0C798A55BEE8}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.DissembleCrossSection;
            }
        }
    }
}
