/*
 * Supplies the "Beam" evaluation unit for a SubComponent host. SolveInstance hands all data access
 * to SubComponent_ModifyCroSecBeam.modify, and registerEvaluationUnits builds the unit with 24
 * optional inputs. Indices 0 to 3 hold the cross section with its name, family and element IDs.
 * They are followed by geometry, stiffness and resistance values whose labels take unit text from
 * conversion factors fetched at registration time. Three collapsed menus gather inputs 4 to 23 by
 * index, so the registration order fixes which input lands in which menu.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System.Collections.Generic;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated {
    /// <summary>
    /// This deprecated sub-component is the beam option of the modifier; its inputs include the
    /// cross section, name, family and element ids, as its hosts have no inputs of their own.
    /// </summary>
    [Obsolete]
    public class SubComponent_ModifyCroSecBeam_0_Deprecated : Utilities.UIWidgets.SubComponent {
        /// <summary>
        /// name() is also passed to the EvaluationUnit constructor below, so the same string
        /// identifies the option and the unit.
        /// </summary>
        public override string name() { return "Beam"; }
        public override string display_name() { return "Beam"; }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // msg and level are out parameters filled by modify and passed back to the host
            // unchanged.
            SubComponent_ModifyCroSecBeam.modify(DA, false, out msg, out level);
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            // Each UnitConversion is used here only for its unitB text inside input names and
            // descriptions; no number is converted in this method.
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            UnitConversion lengthConv = conv.cm();
            UnitConversion areaConv = conv.cm2();
            // The section moduli, including Wt, take the cm3 factor. The moments of inertia,
            // including Ipp, take cm4, and the warping constant Cw takes cm6.
            UnitConversion s2ndMomentConv = conv.cm3();
            UnitConversion i2ndMomentConv = conv.cm4();
            UnitConversion torsionMomentConv = conv.cm6();


            EvaluationUnit unit = new EvaluationUnit(name(), display_name(),
              "Modifies the properties of a given beam cross section on the fly. " +
              "If no cross section is given it modifies cross sections defined via " +
              "cross section name when the model is assembled. " +
              "Regular expressions (they start with '&') can be used to specify more than one cross section " +
              "to be modified.",
                null
              );
            unit.Icon = Properties.Resources.ModifyCrossSection;
            // The unit is registered with the manager first; every later call works on this same
            // unit object.
            mngr.RegisterUnit(unit);
            // Registration order sets the input indices. This is index 0, and each later call adds
            // the next index up to 23, which the Optional lines and the menus below address by
            // number. Inserting an input shifts every later index.
            unit.RegisterInputParam(new Param_CrossSection(),
              "CroSec",
              "CroSec",
              "Cross section to modify on the fly or no input if modification " +
              "shall take place in the model based on the name of the cross section.",
              GH_ParamAccess.item);
            // Each input is made optional right after it is added, so any subset can be left
            // unconnected.
            unit.Inputs[0].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_String(),
                                    "Type name of cross section",
                                    "Name",
                                    "The Type name serves to identify a cross section uniquely " +
                                    "upon selection from a cross section table.",
                                    GH_ParamAccess.item);
            unit.Inputs[1].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_String(),
                                    "Family name of cross section",
                                    "Family",
                                    "Family name of cross section: " +
                                    "defines a group of cross sections for cross section optimization.",
                                    GH_ParamAccess.item);
            unit.Inputs[2].Parameter.Optional = true;

            // Element IDs form the only list input; every other input takes a single item.
            unit.RegisterInputParam(new Param_String(),
                                    "Elem Ids",
                                    "Elem Ids",
                                    "List of identifier of elements to attach cross section to.",
                                    GH_ParamAccess.list);
            unit.Inputs[3].Parameter.Optional = true;

            // $@ marks a verbatim interpolated string, so whatever lengthConv.unitB returns
            // appears in both the name and the description.
            unit.RegisterInputParam(new Param_Vector(),
                                    $@"local eccentricity {lengthConv.unitB}",
                                    "Ecce-loc",
                                    $@"Vector of eccentricity in {lengthConv.unitB} with respect to beam axis " +
                                    "in local beam coordinates.",
                                    GH_ParamAccess.item);
            unit.Inputs[4].Parameter.Optional = true;

            // Height and thickness share the length unit text with the eccentricity.
            unit.RegisterInputParam(new Param_Number(),
                                    $@"Height {lengthConv.unitB}",
                                    "Height",
                                    $@"Height {lengthConv.unitB} of the cross-section given in centimeter if >0. "
                ,
                                    GH_ParamAccess.item);
            unit.Inputs[5].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Thickness {lengthConv.unitB}",
                                    "Thick",
                                    $@"Wall-thickness {lengthConv.unitB}" +
                                     " of the cross-section given in centimeter if >0. "
                ,
                                    GH_ParamAccess.item);
            unit.Inputs[6].Parameter.Optional = true;

            // The area and the two shear areas all use the area unit text.
            unit.RegisterInputParam(new Param_Number(),
                  $@"Area {areaConv.unitB}",
                  "A",
                  $@"Cross section area {areaConv.unitB} if >0."
                  , GH_ParamAccess.item);
            unit.Inputs[7].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"AreaY {areaConv.unitB}",
                                    "Ay",
                                    $@"Equivalent shear area {areaConv.unitB} for shear in local Y-direction if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[8].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"AreaZ {areaConv.unitB}",
                                    "Az",
                                    $@"Equivalent shear area {areaConv.unitB} for shear in local Z-direction if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[9].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Iyy {i2ndMomentConv.unitB}",
                                    "Iyy",
                                    $@"Moment of inertia {i2ndMomentConv.unitB} about the local Y-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[10].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Izz {i2ndMomentConv.unitB}",
                                    "Izz",
                                    $@"Moment of inertia {i2ndMomentConv.unitB} about the local Z-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[11].Parameter.Optional = true;

            // Ipp uses the same fourth-power unit text as Iyy and Izz.
            unit.RegisterInputParam(new Param_Number(),
                                    $@"Ipp {i2ndMomentConv.unitB}",
                                    "Ipp",
                                    $@"Primary or St. Venant " +
                                    $@"torsional moment of inertia {i2ndMomentConv.unitB} about " +
                                    "the local X-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[12].Parameter.Optional = true;

            // Cw is the only input labelled with the cm6 factor.
            unit.RegisterInputParam(new Param_Number(),
                                    $@"Cw {torsionMomentConv.unitB}",
                                    "Cw",
                                    $@"Warping torsional constant {torsionMomentConv.unitB} if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[13].Parameter.Optional = true;

            // Elastic moduli come in pairs, one for each extreme point on an axis, while each
            // plastic modulus is a single value per axis.
            unit.RegisterInputParam(new Param_Number(),
                                    $@"Wely+ {s2ndMomentConv.unitB}",
                                    "Wely+",
                                    $@"Elastic resistance moment {s2ndMomentConv.unitB} about the local Y-axis " +
                                    "for the extreme point " +
                                    "on the positive local Z-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[14].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Wely- {s2ndMomentConv.unitB}",
                                    "Wely-",
                                    $@"Elastic resistance moment {s2ndMomentConv.unitB} about the local Y-axis " +
                                    "for the extreme point " +
                                    "on the negative local Z-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[15].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Wply {s2ndMomentConv.unitB}",
                                    "Wply",
                                    $@"Plastic resistance moment {s2ndMomentConv.unitB} about " +
                                    "the local Y-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[16].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Welz+ {s2ndMomentConv.unitB}",
                                    "Welz+",
                                    $@"Elastic resistance moment {s2ndMomentConv.unitB} about the local Z-axis " +
                                    "for the extreme point " +
                                    "on the positive local Y-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[17].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Welz- {s2ndMomentConv.unitB}",
                                    "Welz-",
                                    $@"Elastic resistance moment {s2ndMomentConv.unitB} about the local Z-axis " +
                                    "for the extreme point " +
                                    "on the negative local Y-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[18].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    $@"Wplz {s2ndMomentConv.unitB}",
                                    "Wplz",
                                    $@"Plastic resistance moment {s2ndMomentConv.unitB} about " +
                                    "the local Z-axis if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[19].Parameter.Optional = true;

            // Wt shares the section-modulus unit text with the elastic and plastic moduli.
            unit.RegisterInputParam(new Param_Number(),
                                    $@"Wt {s2ndMomentConv.unitB}",
                                    "Wt",
                                    $@"Minimum torsional resistance moment {s2ndMomentConv.unitB} if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[20].Parameter.Optional = true;

            // The three buckling coefficients carry no unit text in their names or descriptions.
            unit.RegisterInputParam(new Param_Number(),
                                    "alphaY",
                                    "alphaY",
                                    "Buckling coefficient about local Y-axis according to EC3 if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[21].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    "alphaZ",
                                    "alphaZ",
                                    "Buckling coefficient about local Z-axis according to EC3 if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[22].Parameter.Optional = true;

            unit.RegisterInputParam(new Param_Number(),
                                    "alphaLT",
                                    "alphaLT",
                                    "Coefficient for lateral torsional buckling according to EC3 if >0.",
                                    GH_ParamAccess.item);
            unit.Inputs[23].Parameter.Optional = true;

            // Inputs 0 to 3 are plugged into no menu. Each menu gets a distinct id, 0, 1 or 2, and
            // Collapse makes it start closed. This one holds inputs 4 to 6: eccentricity, height
            // and thickness.
            GH_ExtendableMenu geometry_menu = new GH_ExtendableMenu(0, "menu_geometry");
            geometry_menu.Name = "Geometry";
            geometry_menu.Collapse();
            unit.AddMenu(geometry_menu);
            // RegisterInputPlug takes objects from unit.Inputs by index, so the menus must be
            // built after the registrations that create those inputs.
            geometry_menu.RegisterInputPlug(unit.Inputs[4]);
            geometry_menu.RegisterInputPlug(unit.Inputs[5]);
            geometry_menu.RegisterInputPlug(unit.Inputs[6]);

            // Holds inputs 7 to 13: A, Ay, Az, Iyy, Izz, Ipp and Cw.
            GH_ExtendableMenu deformation_menu = new GH_ExtendableMenu(1, "menu_deformation");
            deformation_menu.Name = "Deformation";
            deformation_menu.Collapse();
            unit.AddMenu(deformation_menu);
            deformation_menu.RegisterInputPlug(unit.Inputs[7]);
            deformation_menu.RegisterInputPlug(unit.Inputs[8]);
            deformation_menu.RegisterInputPlug(unit.Inputs[9]);
            deformation_menu.RegisterInputPlug(unit.Inputs[10]);
            deformation_menu.RegisterInputPlug(unit.Inputs[11]);
            deformation_menu.RegisterInputPlug(unit.Inputs[12]);
            deformation_menu.RegisterInputPlug(unit.Inputs[13]);

            // Holds inputs 14 to 23: the seven section moduli plus the coefficients alphaY, alphaZ
            // and alphaLT.
            GH_ExtendableMenu resistance_menu = new GH_ExtendableMenu(2, "menu_resistance");
            resistance_menu.Name = "Resistance";
            resistance_menu.Collapse();
            unit.AddMenu(resistance_menu);
            resistance_menu.RegisterInputPlug(unit.Inputs[14]);
            resistance_menu.RegisterInputPlug(unit.Inputs[15]);
            resistance_menu.RegisterInputPlug(unit.Inputs[16]);
            resistance_menu.RegisterInputPlug(unit.Inputs[17]);
            resistance_menu.RegisterInputPlug(unit.Inputs[18]);
            resistance_menu.RegisterInputPlug(unit.Inputs[19]);
            resistance_menu.RegisterInputPlug(unit.Inputs[20]);
            resistance_menu.RegisterInputPlug(unit.Inputs[21]);
            resistance_menu.RegisterInputPlug(unit.Inputs[22]);
            resistance_menu.RegisterInputPlug(unit.Inputs[23]);
        }
    }
}
