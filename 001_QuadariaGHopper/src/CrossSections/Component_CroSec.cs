/*
 * Builds cross-section objects in a Grasshopper switcher component whose menu picks one of several
 * section units, such as I, box, circular hollow, shell, spring and trapezoid. The host registers
 * four shared inputs (family, name, element ids and colour) and one output. Each unit appends its
 * own inputs after these four, and the readers expect those extra inputs from index 4 on. At solve
 * time the host finds the unit whose name matches the selected one and runs it. Each unit reads
 * its inputs through one of the readCroSecDataFromComponent helpers and publishes its section
 * through setCroSecOutput; any message it returns becomes a runtime message on the host.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Materials;
using Quadaria.Results;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;

namespace Quadaria.GHopper.CrossSections
{
    public class Component_CroSec : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled by RegisterEvaluationUnits in registration order. Index 0 is the default unit,
        /// and SolveInstance searches this list by name.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>();

        public Component_CroSec()
            : base("Cross Section (Quadaria3D)", "Cross Section",
                  "Creates all types of cross sections.",
                  CategoryName.name(), SubCategoryName.crosec())
        {
            // Turns off the viewport preview of this component's output.
            Hidden = true;
        }

        public override string UnitMenuName
        {
            get { return "Cross Section:"; }
        }

        protected override string DefaultEvaluationUnit
        {
            // Reads index 0, so RegisterEvaluationUnits must already have filled the list, or an
            // ArgumentOutOfRangeException follows. With the current order the default is the
            // SubComponent_CroSec_I unit.
            get { return subcomponents_[0].name(); }
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(
                    GH_Component.GH_InputParamManager pManager)
        {
            // Inputs 0 to 3 are shared by every unit and are all optional. Both reader overloads
            // fetch them by these fixed indices, so reordering them breaks every unit.
            pManager.AddTextParameter(
                "Family name of cross section",
                "Family",
                "Family name of cross section: defines a group of cross sections" +
                " for cross section optimization.",
                GH_ParamAccess.item,
                default_family);
            Params.Input[0].Optional = true;

            pManager.AddTextParameter(
                "Name of cross section",
                "Name",
                "The name serves to identify a cross section " +
                "uniquely upon selection from a list of cross sections.",
                GH_ParamAccess.item,
                default_name);
            Params.Input[1].Optional = true;

            // A generic parameter, because it takes either an identifier or an element carrying
            // one. The readers hand whatever arrives to GHUtils.readElementIDs.
            pManager.AddGenericParameter("Element|Identifier", "Elem|Id",
                "Identifier of beam or beam with identifier to attach cross section to.", GH_ParamAccess.item);
            Params.Input[2].Optional = true;
            
            pManager.AddColourParameter("Color", "Color",
                "Colour of the cross section.",
                GH_ParamAccess.item);
            Params.Input[3].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(
                                    GH_Component.GH_OutputParamManager pManager)
        {
            // The single output at index 0, which setCroSecOutput writes.
            pManager.RegisterParam(
                new Param_CrossSection(),
                "Cross section",
                "CroSec",
                "Cross section");
        }

        /// <summary>
        /// Shell and RC-standard shell are each added twice, with true and with false, which yields
        /// separate units. Each unit's registerEvaluationUnits registers that unit with mngr and
        /// adds its inputs.
        /// </summary>
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            subcomponents_.Add(new SubComponent_CroSec_I());
            subcomponents_.Add(new SubComponent_CroSec_Box());
            subcomponents_.Add(new SubComponent_CroSec_Circle());
            // SolveInstance can tell the true and false units apart only if their name() results
            // differ.
            subcomponents_.Add(new SubComponent_CroSec_Shell(true));
            subcomponents_.Add(new SubComponent_CroSec_Shell(false));
            subcomponents_.Add(new SubComponent_CroSec_Shell_RCStandard(true));
            subcomponents_.Add(new SubComponent_CroSec_Shell_RCStandard(false));
            subcomponents_.Add(new SubComponent_CroSec_Spring());
            subcomponents_.Add(new SubComponent_CroSec_Trapezoid());

            foreach (SubComponent subc in subcomponents_)
                subc.registerEvaluationUnits(mngr);
        }

        /// <summary>
        /// Passes the load notification on to every unit after the base class has handled it.
        /// </summary>
        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (SubComponent subc in subcomponents_)
                subc.OnComponentLoaded();
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">
        /// The DA object is used to retrieve from inputs and store in outputs.
        /// </param>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no selected unit nothing is computed and the output stays empty for this solve.
            if (unit != null)
            {
                foreach (SubComponent subc in subcomponents_)
                {
                    // Matching uses exact, case-sensitive string equality, and the first match
                    // wins, so each unit's name() must be unique in the list.
                    if (unit.Name.Equals(subc.name()))
                    {
                        string msg;
                        GH_RuntimeMessageLevel rml;
                        subc.SolveInstance(DA, out msg, out rml);
                        // An empty message means nothing to report. Otherwise the unit's own level
                        // is kept and the text gets a suffix.
                        if (msg != "")
                            AddRuntimeMessage(rml, msg + " May cause errors in exported models.");
                        return;
                    }
                }
                // Reached only when the selected unit's name matches none of the registered units.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{F201E873-4DF8-400F-9D75-92E1963AD371}"); }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get { return Grasshopper.Kernel.GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.CrossSections;
            }
        }

        /// <summary>
        /// Default value of input 0 when nothing is wired.
        /// </summary>
        private static string default_family = "DefaultCroSec";
        private static string default_name = @"";

        /// <summary>
        /// Reader for the beam-section units. It reads shared inputs 0 to 3, the material at 4, the
        /// local eccentricity at 5, and one number per entry of default_values from index 6 on. The
        /// numbers are returned as read, with no unit conversion, so a unit must register its
        /// inputs in exactly this order.
        /// </summary>
        public static void readCroSecDataFromComponent(
            IGH_DataAccess DA,
            double[] default_values, 
            out List<string> beam_ids,  // list of identifiers of all beams or the name of a parameter
            out double[] in_params ,    // parameters for cross section creation
            out string family,          // family name of the cross sections to create
            out string name,            // cross section name
            out System.Drawing.Color? color,     // color of the cross section
            out FemMaterial material,   // cross section material
            out Vector3d? locecc,       // local eccentricity
            out string msg)             // error messages
        {
            // Nothing in this reader ever sets a message, so the host adds no runtime message for
            // units that use it.
            msg = "";

            // The pre-set GH_String is what remains if the input yields nothing.
            GH_String gh_family = new GH_String("");
            DA.GetData(0, ref gh_family);
            family = gh_family.Value;

            GH_String gh_name = new GH_String("");
            DA.GetData(1, ref gh_name);
            name = gh_name.Value;

            // Null means no colour was given; the section constructor then receives null.
            color = null;
            GH_Colour gh_color = new GH_Colour();
            if (DA.GetData(3, ref gh_color))
                color = gh_color.Value;

            GH_FemMaterial gh_mat = null;
            material = null;
            // Without a material at input 4, the shared default steel instance is used.
            if (DA.GetData(4, ref gh_mat))
                material = gh_mat.Value;
            else {
                material = Material_Default.Instance().steel;
            }

            GH_Vector gh_locecc = new GH_Vector();
            locecc = null;
            // Null tells setCroSecOutput to leave the section's eccentricity as constructed.
            if (DA.GetData(5, ref gh_locecc))
                locecc = gh_locecc.Value;

            // Each parameter starts at its default, and GetData(6 + i) replaces it only when that
            // input supplies a value. For example, the box unit passes seven defaults, so inputs 6
            // to 12 are read and p[0] is its height.
            int n = default_values.Length;
            in_params = new double[n];
            for (int i = 0; i < n; i++)
            {
                in_params[i] = default_values[i];
                DA.GetData(6 + i, ref in_params[i]);
            }

            // The element ids come from input 2 even though they are read last. This new list is
            // replaced by the out argument of readElementIDs.
            beam_ids = new List<string>();
            IGH_Goo gh_elements = new GH_String("");
            DA.GetData(2, ref gh_elements);
            GHUtils.readElementIDs(gh_elements, out beam_ids, true);
        }

        /// <summary>
        /// Reader of the shell units: the shared inputs 0 to 3, then material(s) at 4 and
        /// height(s) at 5, single items if is_constant, lists otherwise. Heights and the default
        /// eccentricity are given in cm; a missing material stays null (the layer's default).
        /// </summary>
        public static void readCroSecDataFromComponent(
            IGH_DataAccess DA, double default_ecce_z, double default_height, bool is_constant,
            out string msg, out GH_RuntimeMessageLevel level,
            out string family, out string name, out List<string> elem_ids, out Color? color,
            out List<FemMaterial> materials, out List<double> eccs, out List<double> heights)
        {
            msg = "";
            // The level defaults to Warning and msg stays empty, so nothing in this reader raises
            // a runtime message.
            level = GH_RuntimeMessageLevel.Warning;
            GH_String gh_family = new GH_String("");
            DA.GetData(0, ref gh_family);
            family = gh_family.Value;
            GH_String gh_name = new GH_String("");
            DA.GetData(1, ref gh_name);
            name = gh_name.Value;
            IGH_Goo gh_elements = new GH_String("");
            DA.GetData(2, ref gh_elements);
            GHUtils.readElementIDs(gh_elements, out elem_ids, true);
            // A null colour stands for no colour input.
            GH_Colour gh_color = null;
            color = DA.GetData(3, ref gh_color) ? gh_color.Value : (Color?)null;

            var gh_mats = new List<GH_FemMaterial>();
            heights = new List<double>();
            // Constant units take a single material and a single height; a missing height keeps
            // default_height.
            if (is_constant)
            {
                GH_FemMaterial gh_mat = null;
                if (DA.GetData(4, ref gh_mat)) gh_mats.Add(gh_mat);
                double height = default_height;
                DA.GetData(5, ref height);
                heights.Add(height);
            }
            else
            {
                // Variable units take lists. A missing height list falls back to one default
                // height, while a missing material list leaves gh_mats empty.
                DA.GetDataList(4, gh_mats);
                if (!DA.GetDataList(5, heights)) heights.Add(default_height);
            }
            materials = FromGH.Values(gh_mats);
            // Ensures the material list always holds at least one entry, even when no material
            // input was given.
            if (materials.Count == 0) materials.Add(null);
            // Heights and the eccentricity are converted from cm to base length. For example, in
            // the variable case with no height input, heights is [default_height] in cm before
            // this step and one converted value after it.
            UnitConversion cm = UnitsConversionFactories.Conv().cm();
            heights = cm.toBase(heights);
            // A single eccentricity taken from default_ecce_z; no input of the component supplies
            // it.
            eccs = new List<double> { cm.toBase(default_ecce_z) };
        }

        /// <summary>
        /// Puts the eccentricity (in cm, if given) and the element ids read by
        /// readCroSecDataFromComponent on a new cross section and outputs it.
        /// </summary>
        public static void setCroSecOutput(IGH_DataAccess DA, CroSec cs, Vector3d? locecc, List<string> beam_ids)
        {
            // Without a value, the section's ecce_loc keeps whatever its constructor set.
            if (locecc.HasValue)
                cs.ecce_loc = UnitsConversionFactories.Conv().cm().toBase(locecc.Value.Convert());
            // Every id from the reader is attached; an empty list attaches none.
            foreach (string id in beam_ids)
                cs.AddElemId(id);
            // Writes the wrapped section to the host's single output.
            DA.SetData(0, new GH_CrossSection(cs));
        }
    }

    public class SubComponent_CroSec_Box : SubComponent
    {
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            var conv_length = conv.cm();
            var cs_length = UnitsConversionFactories.CrossConvToBase().cm();
            // The cm defaults are taken to base length through the cross-section factory and then
            // into the display unit of conv_length. The defaults shown therefore agree with the
            // unitB labels on the inputs.
            double[] values = default_values;
            values = conv_length.toUnit(
                        cs_length.toBase(values));
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(),
                         "Creates rectangular, trapezoid and triangular hollow cross sections.");
            unit.Icon = Properties.Resources.BoxProfile;
            // The unit is registered before its inputs are added. The inputs then follow the order
            // the reader expects: material at 4, eccentricity at 5, then the seven numbers at 6 to
            // 12.
            mngr.RegisterUnit(unit);
            unit.RegisterInputParam(new Quadaria.GHopper.Materials.Param_FemMaterial(), "Material", "Material", 
                "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component." +
                " If nothing is given the default steel (S235 according to EC3) will be used.",
                GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().steel));
            // unit.Inputs.Count - 1 addresses the input just added, so each Optional line must
            // directly follow its RegisterInputParam.
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "local eccentricity " + conv.cm().unitB, "Ecce-loc", "Vector of eccentricity in " + conv_length.unitB + " with " +
                                    "respect to beam axis in local beam coordinates.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Height " + conv_length.unitB, "Height",
                "Height " + conv_length.unitB + " of cross-section.", GH_ParamAccess.item, new GH_Number(values[0]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Upper Flange Width " + conv_length.unitB, "UpperWidth",
                "Width " + conv_length.unitB + " of upper flange.", GH_ParamAccess.item, new GH_Number(values[1]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Lower Flange Width " + conv_length.unitB, "LowerWidth",
                "Width " + conv_length.unitB + " of lower flange.", GH_ParamAccess.item, new GH_Number(values[2]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Upper Flange Thickness " + conv_length.unitB, "UpperThick",
                "Thickness " + conv_length.unitB + " of upper flange.", GH_ParamAccess.item, new GH_Number(values[3]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Lower Flange Thickness " + conv_length.unitB, "LowerThick",
                "Thickness " + conv_length.unitB + " of lower flange.", GH_ParamAccess.item, new GH_Number(values[4]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Sidewalls Thickness " + conv_length.unitB, "SWallThick",
                "Thickness " + conv_length.unitB + " of side-walls.", GH_ParamAccess.item, new GH_Number(values[5]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Fillet Radius " + conv_length.unitB, "Fillet Radius",
                "Radius of fillet " + conv_length.unitB + " of rolled cross section where " +
                "web and flange meet.", GH_ParamAccess.item, new GH_Number(values[6]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
        }

        /// <summary>
        /// Must equal the name of the EvaluationUnit, because the host dispatches on it.
        /// </summary>
        public override string name()
        {
            return "Box";
        }

        public override string display_name()
        {
            return "[]-Section";
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // p follows the input order: height, upper and lower flange width, upper and lower
            // flange thickness, side-wall thickness and fillet radius, matching the CroSec_Box
            // arguments.
            Component_CroSec.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
                out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
            // The level only matters when msg is non-empty, which this reader never produces.
            level = GH_RuntimeMessageLevel.Warning;
            Component_CroSec.setCroSecOutput(DA,
                new CroSec_Box(family, name, "", color, material, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc, ids);
        }

        // Input values assume length inputs in centimetre
        private static double[] default_values = new double[] {10, 5, 5, 0.4, 0.4, 0.4, 0.6};
    }

    public class SubComponent_CroSec_Circle : SubComponent
    {
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            var conv_length = conv.cm();
            var cs_length = UnitsConversionFactories.CrossConvToBase().cm();
            // The defaults are converted the same way as in the box unit, so the diameter and
            // thickness shown match the display unit.
            double[] values = default_values;
            values = conv_length.toUnit(
                        cs_length.toBase(values));
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(),
                         "Creates circular hollow cross sections.");
            unit.Icon = Properties.Resources.CircularProfile;
            mngr.RegisterUnit(unit);
            // Takes the material through a generic parameter, while the reader still fetches index
            // 4 as a GH_FemMaterial.
            unit.RegisterInputParam(new Param_GenericObject(), "Material", "Material",
                "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component." +
                " If nothing is given the default steel (S235 according to EC3) will be used.",
                GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().steel));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "local eccentricity " + conv.cm().unitB, "Ecce-loc", "Vector of eccentricity in " + conv_length.unitB + " with " +
                                    "respect to beam axis in local beam coordinates.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true; 
            unit.RegisterInputParam(new Param_Number(), "Diameter " + conv_length.unitB, "Diameter",
                "Diameter " + conv_length.unitB + " of cross section.", GH_ParamAccess.item, new GH_Number(values[0]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Wall thickness " + conv_length.unitB, "Thickness",
                "Wall thickness " + conv_length.unitB + ".", GH_ParamAccess.item, new GH_Number(values[1]));
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
        }

        public override string name()
        {
            return "Circular Hollow";
        }

        public override string display_name()
        {
            return "O-Section";
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // p[0] is the diameter and p[1] the wall thickness, read from inputs 6 and 7.
            Component_CroSec.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
                out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
            level = GH_RuntimeMessageLevel.Warning;
            Component_CroSec.setCroSecOutput(DA,
                new CroSec_Circle(family, name, "", color, material, p[0], p[1]), locecc, ids);
        }

        // Input values assume length inputs in centimetre
        private static double[] default_values = new double[] { 11.43, 0.4 };
    }
}
