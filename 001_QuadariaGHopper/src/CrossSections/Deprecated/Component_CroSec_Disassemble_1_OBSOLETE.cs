/*
 * Exposes the stored properties of one cross section on a Grasshopper component that is hidden
 * from the toolbar. RegisterOutputParams adds five base outputs and RegisterEvaluationUnits adds
 * 22 more, grouped into three menus. SolveInstance_ reads the input section and writes every
 * output with a running index, in exactly the order those outputs were registered. Both methods
 * build the same unit conversions, so the unit label in each output name matches the converted
 * value. The area, inertia, resistance and alpha values are written only when the section is a
 * CroSec_Beam.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities.UIWidgets;

using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.CrossSections.Deprecated

{
    

    public class Component_CroSec_Disassemble_1_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Grasshopper finds saved components by this GUID, so changing it would stop existing
        /// definitions from loading this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{6E108C96-BD3E-4A42-B78B-B7436F8FF34F}"); }
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar while saved definitions can still
        /// load it.
        /// </summary>
        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        protected override Bitmap Icon
        {
            get { return Properties.Resources.DissembleCrossSection; }
        }

        public Component_CroSec_Disassemble_1_OBSOLETE()
            : base(
                "Disassemble Cross Section (Quadaria3D)",
                "Disassemble",
                "Retrieves properties of a cross section.",
                Utilities.CategoryName.name(),
                Utilities.SubCategoryName.crosec())
        {
            // Hidden switches off the viewport preview of this component's outputs.
            Hidden = true;
        }



        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {
            // The only input, at index 0; SolveInstance_ returns without writing anything when it
            // holds no data.
            pManager.AddParameter(new Param_CrossSection(), "CroSec", "CroSec",
                "cross section to disassemble.",
                GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // SolveInstance_ writes these five at indices 0 to 4 and continues at index 5 with the
            // evaluation unit's outputs, so reordering them breaks that mapping.
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
            pManager.Register_StringParam("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.");
            pManager.Register_StringParam("Type name of cross section", "Name", "The Type name serves to identify a cross section uniquely upon selection from a cross section table.");
            pManager.Register_StringParam("Elem identifiers", "Elem-Ids", "Identifiers of elements to attach cross section to.");
            pManager.Register_StringParam("Material identifier", "Material-Id", "Name of the basic material attached to the cross section.");
        }

        /// <summary>
        /// Registers one evaluation unit with 22 outputs and then assigns those outputs to three
        /// collapsed menus by their position in unit.Outputs.
        /// </summary>
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            var unit = new EvaluationUnit(
                "Disassemble",
                "Disassemble",
                "Disassembles cross sections into their components",
                Properties.Resources.DissembleCrossSection);

            // register the evaluation unit
            mngr.RegisterUnit(unit);

            // The unitB of each conversion is the unit label put into output names and
            // descriptions; SolveInstance_ builds the same conversions, so labels and values
            // agree.
            var factory = UnitsConversionFactories.Conv();
            UnitConversion lenConv = factory.cm();
            UnitConversion areaConv = factory.cm2();
            UnitConversion volumeConv = factory.cm3();
            UnitConversion inertEtaConv = factory.cm4();
            // cm6 serves only the warping constant Cw, whose unit is length to the sixth power.
            UnitConversion dummyConv = factory.cm6();

            // register the output plugs
            unit.RegisterOutputParam(
                new Param_Vector(),
                "Local eccentricity " + lenConv.unitB,
                "Ecce-loc",
                "Vector of eccentricity in " + lenConv.unitB + " with respect to beam axis in local beam coordinates.");
            
            unit.RegisterOutputParam(
                new Param_Number(),
                "Heights " + lenConv.unitB,
                "Heights",
                "Heights "+ lenConv.unitB +" of the cross-section given in centimeter. Shell cross sections can have more than one height.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "Position of center of gravity", 
                "zs",
                "Distance of center of gravity of the cross section from the upper cross section boundary "+lenConv.unitB+".");
            
            unit.RegisterOutputParam(
                new Param_Number(), 
                "Position of center of shear",
                "zm",
                "Distance of center of shear of the cross section from the upper cross section boundary "+lenConv.unitB+".");

            unit.RegisterOutputParam(
                new Param_Number(),
                "maximum width " + lenConv.unitB,
                "MaxWidth",
                "Maximum width " + lenConv.unitB + " of the cross-section given in centimeter.");
                                                             
            unit.RegisterOutputParam(
                new Param_Number(),
                "Area " + areaConv.unitB,
                "A",
                "Cross section area "+areaConv.unitB+".");
            
            unit.RegisterOutputParam(
                new Param_Number(), 
                "AreaY " + areaConv.unitB, 
                "Ay",
                "Equivalent shear area " + areaConv.unitB +" for shear in local Y-direction");
            
            unit.RegisterOutputParam(
                new Param_Number(),
                "AreaZ " + areaConv.unitB,
                "Az",
                "Equivalent shear area " + areaConv.unitB + " for shear in local Z-direction.");
            
            unit.RegisterOutputParam(
                new Param_Number(),
                "Iyy " + inertEtaConv.unitB,
                "Iyy",
                "Moment of inertia " + inertEtaConv.unitB + " about the local Y-Axis.");
            
            unit.RegisterOutputParam(
                new Param_Number(),
                "Izz " + inertEtaConv.unitB, 
                "Izz",
                "Moment of inertia " + inertEtaConv.unitB + " about the local Z-Axis.");
            
            unit.RegisterOutputParam(
                new Param_Number(), 
                "Ipp " + inertEtaConv.unitB, 
                "Ipp",
                "Primary torsional moment of inertia " + inertEtaConv.unitB + " about the local X-Axis.");
           
            unit.RegisterOutputParam(
                new Param_Number(),
                "Cw " + dummyConv.unitB, 
                "Cw",
                "Warping torsional constant " + dummyConv.unitB + ".");
            
            unit.RegisterOutputParam(
                new Param_Number(),
                "Wely+ " + volumeConv.unitB,
                "Wely+",
                "Resistance moment " + volumeConv.unitB + " about the local Y-Axis for extreme point on the positive local Z-axis.");
           
            unit.RegisterOutputParam(
                new Param_Number(),
                "Wely- " + volumeConv.unitB,
                "Wely-",
                "Resistance moment " + volumeConv.unitB + " about the local Y-Axis for extreme point on the negative local Z-axis.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "Wply " + volumeConv.unitB,
                "Wply",
                "Plastic resistance moment " + volumeConv.unitB + " about the local Y-Axis.");

            unit.RegisterOutputParam(
                new Param_Number(), 
                "Welz+ " + volumeConv.unitB, 
                "Welz+",
                "Resistance moment " + volumeConv.unitB + " about the local Z-Axis for extreme point on the positive local Y-axis.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "Welz- " + volumeConv.unitB,
                "Welz-",
                "Resistance moment " + volumeConv.unitB + " about the local Z-Axis for extreme point on the negative local Y-axis.");

            unit.RegisterOutputParam(
                new Param_Number(), 
                "Wplz " + volumeConv.unitB, 
                "Wplz",
                "Plastic resistance moment " + volumeConv.unitB + " about the local Z-Axis.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "Wt " + volumeConv.unitB,
                "Wt",
                "Minimum torsional resistance moment " + volumeConv.unitB + ".");

            // The three alpha outputs carry no unit label, and SolveInstance_ writes them without
            // any conversion.
            unit.RegisterOutputParam(
                new Param_Number(),
                "alphaY",
                "alphaY",
                "Buckling coefficient about local Y-axis according to EC3.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "alphaZ",
                "alphaZ",
                "Buckling coefficient about local Z-axis according to EC3.");

            unit.RegisterOutputParam(
                new Param_Number(),
                "alphaLT",
                "alphaLT",
                "Coefficient for lateral torsional buckling according to EC3.");

            // create output menus

            GH_ExtendableMenu menuGeometry = new GH_ExtendableMenu(0, "menu_geometry");    
            // Menus take the numbers 0, 1 and 2 in the order they are added, and each starts
            // collapsed.
            menuGeometry.Name = "Geometry";
            menuGeometry.Collapse();
            unit.AddMenu(menuGeometry);

            // Plugs are picked by position: 0 to 4 are eccentricity, heights, zs, zm and maximum
            // width, so adding or moving a RegisterOutputParam call above shifts which output ends
            // up in each menu.
            menuGeometry.RegisterOutputPlug(unit.Outputs[0]);
            menuGeometry.RegisterOutputPlug(unit.Outputs[1]);
            menuGeometry.RegisterOutputPlug(unit.Outputs[2]);
            menuGeometry.RegisterOutputPlug(unit.Outputs[3]);
            menuGeometry.RegisterOutputPlug(unit.Outputs[4]);

            GH_ExtendableMenu menuDeformation = new GH_ExtendableMenu(1, "menu_deformation");
            menuDeformation.Name = "Deformation";
            menuDeformation.Collapse();
            unit.AddMenu(menuDeformation);
        
            // Positions 5 to 11 are A, Ay, Az, Iyy, Izz, Ipp and Cw.
            menuDeformation.RegisterOutputPlug(unit.Outputs[5]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[6]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[7]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[8]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[9]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[10]);
            menuDeformation.RegisterOutputPlug(unit.Outputs[11]);

            GH_ExtendableMenu menuResistance = new GH_ExtendableMenu(2, "menu_resistance");
            menuResistance.Name = "Resistance";
            menuResistance.Collapse();
            unit.AddMenu(menuResistance);

            // Positions 12 to 21 are the seven resistance moments and the three alpha
            // coefficients, which are the last of the 22 unit outputs.
            menuResistance.RegisterOutputPlug(unit.Outputs[12]);
            menuResistance.RegisterOutputPlug(unit.Outputs[13]);
            menuResistance.RegisterOutputPlug(unit.Outputs[14]);
            menuResistance.RegisterOutputPlug(unit.Outputs[15]);
            menuResistance.RegisterOutputPlug(unit.Outputs[16]);
            menuResistance.RegisterOutputPlug(unit.Outputs[17]);
            menuResistance.RegisterOutputPlug(unit.Outputs[18]);
            menuResistance.RegisterOutputPlug(unit.Outputs[19]);
            menuResistance.RegisterOutputPlug(unit.Outputs[20]);
            menuResistance.RegisterOutputPlug(unit.Outputs[21]);
        }

        /// <summary>
        /// Work runs only when an evaluation unit is passed; with a null unit no output is set.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit != null)
                SolveInstance_(DA);
        }


        /// <summary>
        /// Reads the cross section and then writes by the counter inp: indices 0 to 4 hold the base
        /// outputs, 5 to 9 the geometry plugs, and 10 to 26 the beam constants.
        /// </summary>
        protected void SolveInstance_(IGH_DataAccess DA)
        {
            // These are the same conversions as in RegisterEvaluationUnits, so each value is
            // converted into the unit that its output label names.
            var factory = UnitsConversionFactories.Conv();
            UnitConversion lenConv = factory.cm();
            UnitConversion areaConv = factory.cm2();
            UnitConversion volumeConv = factory.cm3();
            UnitConversion inertEtaConv = factory.cm4();
            UnitConversion dummyConv = factory.cm6();

            // cross section
            GH_CrossSection ghCroSec = null;
            // Without input data nothing is written, and every output stays empty for this
            // iteration.
            if (!DA.GetData(0, ref ghCroSec)) { return; }
            CroSec croSec = ghCroSec.Value;


            // inp advances once per output, so each SetData lands on the next registered output.
            int inp = 0;
            DA.SetData(inp++, ghCroSec);
            DA.SetData(inp++, new GH_String(croSec.family));
            DA.SetData(inp++, new GH_String(croSec.name));

            var elemblist = new List<GH_String>();
            foreach (var id in croSec.elemIds) { elemblist.Add(new GH_String(id)); }
            // An empty elemIds list still yields one empty-string item: elemIds {"b1","b2"} gives
            // two strings, while {} gives the single item "".
            if (croSec.elemIds.Count == 0) { elemblist.Add(new GH_String("")); }
            DA.SetDataList(inp++, elemblist);
            DA.SetData(inp++, new GH_String(croSec.materialName));
            // The eccentricity is converted to the length unit only when the section has one;
            // otherwise a zero vector goes to the same index 5, so that output holds a vector
            // either way.
            if (croSec.hasEccent)
            {
                var ecce = lenConv.toUnit(croSec.ecce_loc).Convert();
                DA.SetData(inp++, new GH_Vector(ecce));
            }
            else
            {
                DA.SetData(inp, new GH_Vector(new Rhino.Geometry.Vector3d(0,0,0))); inp++;
            }
            // heights() can hold several values (for example for shells), so this output is a
            // list; zs, zm and maxWidth are single numbers in the same length unit.
            DA.SetDataList(inp++, lenConv.toUnit(croSec.heights()));
            DA.SetData(inp++, lenConv.toUnit(croSec.zs));
            DA.SetData(inp++, lenConv.toUnit(croSec.zm));
            DA.SetData(inp++, lenConv.toUnit(croSec.maxWidth()));

            // The area, inertia, resistance and alpha values exist only on CroSec_Beam; for any
            // other section the cast yields null and the else branch runs.
            var beam = croSec as CroSec_Beam;
            if (beam != null)
            {
                // Indices 10 to 26 are converted by the power of length they carry: cm2 for the
                // areas, cm4 for Iyy, Izz and Ipp, cm6 for Cw, and cm3 for the elastic, plastic
                // and torsional resistance moments.
                DA.SetData(inp++, new GH_Number(areaConv.toUnit(beam.A)));
                DA.SetData(inp++, new GH_Number(areaConv.toUnit(beam.Ay)));
                DA.SetData(inp++, new GH_Number(areaConv.toUnit(beam.Az)));
                DA.SetData(inp++, new GH_Number(inertEtaConv.toUnit(beam.Iyy)));
                DA.SetData(inp++, new GH_Number(inertEtaConv.toUnit(beam.Izz)));
                DA.SetData(inp++, new GH_Number(inertEtaConv.toUnit(beam.Ipp)));
                DA.SetData(inp++, new GH_Number(dummyConv.toUnit(beam.Cw)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Wely_z_pos)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Wely_z_neg)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Wply)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Welz_y_pos)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Welz_y_neg)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Wplz)));
                DA.SetData(inp++, new GH_Number(volumeConv.toUnit(beam.Wt)));
                DA.SetData(inp++, new GH_Number(beam.alpha_y));
                DA.SetData(inp++, new GH_Number(beam.alpha_z));
                DA.SetData(inp++, new GH_Number(beam.alpha_lt));
            }
            else {
                for (int i = 7; i < 21; i++)
                {
                    DA.SetData(i, new GH_Number(-1.0));
                }
            }
        }
    }
}
