/*
 * Defines the beam variant of a cross-section modifier. registerEvaluationUnits declares the
 * inputs, their unit labels and their grouping into collapsible menus. SolveInstance hands the
 * data access to the static modify, which clones a given CroSec_Beam or starts from a new
 * CroSec_BeamModifier. modify applies name, family, element ids and colour through modifyCommon,
 * then material, eccentricity, height, thickness and the section properties, each converted from
 * its cm-based input unit to base units. The shell sub-component also calls modifyCommon, so both
 * variants share input positions 1 to 4.
 */
using System;
using System.Collections.Generic;
using GH_IO.Serialization;

using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.CrossSections;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Materials;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// Sub-component for the beam option of the modify-cross-section component.
  /// </summary>
  public class SubComponent_ModifyCroSecBeam : SubComponent
  {
    public SubComponent_ModifyCroSecBeam() : base()
    {
    }
    #region inputs/outputs/menus
    public override string name()
    {
      return "Beam";
    }
    public override string  display_name()
    {
      return "Beam";
    }
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Each conversion supplies the unit label (unitB) that is appended to input names and
      // descriptions, e.g. the area input shows 'Area ' followed by the cm2 label.
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      UnitConversion uc_length = ucf.cm();
      UnitConversion uc_area = ucf.cm2();
      UnitConversion uc_wsection = ucf.cm3();
      UnitConversion uc_inertia = ucf.cm4();
      UnitConversion uc_warpingconst = ucf.cm6();

      EvaluationUnit unit =
        new EvaluationUnit(
          name(),
          display_name(),
          "Modifies the properties of a given beam cross section on the fly. "+
          "If no cross section is given it modifies cross sections defined via " +
          "cross section name when the model is assembled. Regular expressions (they "+
          "start with '&') can be used to specify more than one cross section to be modified.",
          null);
      unit.Icon = Resources.ModifyCrossSection;
      mngr.RegisterUnit(unit);

      // Each input's position in unit.Inputs follows the order of these calls. The menus below
      // refer to those positions, so inserting or moving an input shifts every later index.
      unit.RegisterInputParam(new Param_FemMaterial(),
                              "Material",
                              "Material",
                              "Material to be used for the cross section. "+
                              "Overrules the material definition supplied at the Assemble-component. "+
                              "If nothing is given the material will not be affected.",
                              GH_ParamAccess.item);
      unit.Inputs[0].Parameter.Optional = true;


      unit.RegisterInputParam(new Param_Vector(),
                              "Local eccentricity " + uc_length.unitB,
                              "EcceLoc",
                              "Vector of eccentricity in "+uc_length.unitB+" with respect to beam axis in local beam coordinates.",
                              GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Height " + uc_length.unitB,
                              "Height",
                              "Height " + uc_length.unitB + " of the cross-section if >0. ",
                              GH_ParamAccess.item);
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Thickness " + uc_length.unitB,
                              "Thick",
                              "Wall-thickness "+uc_length.unitB+" of the cross-section if >0. ",
                              GH_ParamAccess.item);
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Area " + uc_area.unitB,
                              "A",
                              "Cross section area "+uc_area.unitB+" if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "AreaY " + uc_area.unitB,
                              "Ay",
                              "Equivalent shear area "+uc_area.unitB+" for shear in local Y-direction if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[5].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "AreaZ " + uc_area.unitB,
                              "Az",
                              "Equivalent shear area "+uc_area.unitB+" for shear in local Z-direction if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[6].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Iyy " + uc_inertia.unitB,
                              "Iyy",
                              "Moment of inertia "+uc_inertia.unitB+" about the local Y-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[7].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Izz " + uc_inertia.unitB,
                              "Izz",
                              "Moment of inertia "+uc_inertia.unitB+" about the local Z-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[8].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Ipp " + uc_inertia.unitB,
                              "Ipp",
                              "Primary or St. Venant torsional moment of inertia "+uc_inertia.unitB+" about the local X-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[9].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Cw " + uc_warpingconst.unitB,
                              "Cw",
                              "Warping torsional constant "+uc_warpingconst.unitB+" if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[10].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Wely+ " + uc_wsection.unitB,
                              "Wely+",
                              "Elastic resistance moment "+uc_wsection.unitB+" about the local Y-axis for the extreme point on the positive local Z-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[11].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Wely- " + uc_wsection.unitB,
                              "Wely-",
                              "Elastic resistance moment "+uc_wsection.unitB+" about the local Y-axis for the extreme point on the negative local Z-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[12].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Wply " + uc_wsection.unitB,
                              "Wply",
                              "Plastic resistance moment "+uc_wsection.unitB+" about the local Y-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[13].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Welz+ " + uc_wsection.unitB,
                              "Welz+",
                              "Elastic resistance moment "+uc_wsection.unitB+" about the local Z-axis for the extreme point on the positive local Y-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[14].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Welz- " + uc_wsection.unitB,
                              "Welz-",
                              "Elastic resistance moment "+uc_wsection.unitB+" about the local Z-axis for the extreme point on the negative local Y-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[15].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Wplz " + uc_wsection.unitB,
                              "Wplz",
                              "Plastic resistance moment "+uc_wsection.unitB+" about the local Z-axis if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[16].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Wt " + uc_wsection.unitB,
                              "Wt",
                              "Minimum torsional resistance moment "+uc_wsection.unitB+" if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[17].Parameter.Optional = true;

      // alphaY, alphaZ and alphaLT carry no unit label; modify passes them through a
      // default-constructed UnitConversion instead of a cm-based one.
      unit.RegisterInputParam(new Param_Number(),
                              "alphaY",
                              "alphaY",
                              "Buckling coefficient about local Y-axis according to EC3 if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[18].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "alphaZ",
                              "alphaZ",
                              "Buckling coefficient about local Z-axis according to EC3 if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[19].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "alphaLT",
                              "alphaLT",
                              "Coefficient for lateral torsional buckling according to EC3 if >0.",
                              GH_ParamAccess.item);
      unit.Inputs[20].Parameter.Optional = true;

      // lg has no '>0' condition: modify applies any value, so a negative distance is accepted.
      unit.RegisterInputParam(new Param_Number(),
                              "lg" + uc_length.unitB,
                              "lg",
                              "Distance of transverse load "+uc_length.unitB+" from the center of shear of the cross section. Is positive if the load points towards the shear center and acts destabilizing for lateral torsional buckling.",
                              GH_ParamAccess.item);
      unit.Inputs[21].Parameter.Optional = true;

      // Menu 0 (Geometry) takes inputs 1 to 3, menu 1 (Deformation) 4 to 10 and menu 2
      // (Resistance) 11 to 21. All three start collapsed, and input 0, the material, is not in any
      // menu.
      GH_ExtendableMenu menu_1 = new GH_ExtendableMenu(0, "menu_geometry");
      menu_1.Name = "Geometry";
      menu_1.Collapse();
      unit.AddMenu(menu_1);
      menu_1.RegisterInputPlug(unit.Inputs[1]);
      menu_1.RegisterInputPlug(unit.Inputs[2]);
      menu_1.RegisterInputPlug(unit.Inputs[3]);

      GH_ExtendableMenu menu_2 = new GH_ExtendableMenu(1, "menu_deformation");
      menu_2.Name = "Deformation";
      menu_2.Collapse();
      unit.AddMenu(menu_2);
      menu_2.RegisterInputPlug(unit.Inputs[4]);
      menu_2.RegisterInputPlug(unit.Inputs[5]);
      menu_2.RegisterInputPlug(unit.Inputs[6]);
      menu_2.RegisterInputPlug(unit.Inputs[7]);
      menu_2.RegisterInputPlug(unit.Inputs[8]);
      menu_2.RegisterInputPlug(unit.Inputs[9]);
      menu_2.RegisterInputPlug(unit.Inputs[10]);

      GH_ExtendableMenu menu_3 = new GH_ExtendableMenu(2, "menu_resistance");
      menu_3.Name = "Resistance";
      menu_3.Collapse();
      unit.AddMenu(menu_3);
      menu_3.RegisterInputPlug(unit.Inputs[11]);
      menu_3.RegisterInputPlug(unit.Inputs[12]);
      menu_3.RegisterInputPlug(unit.Inputs[13]);
      menu_3.RegisterInputPlug(unit.Inputs[14]);
      menu_3.RegisterInputPlug(unit.Inputs[15]);
      menu_3.RegisterInputPlug(unit.Inputs[16]);
      menu_3.RegisterInputPlug(unit.Inputs[17]);
      menu_3.RegisterInputPlug(unit.Inputs[18]);
      menu_3.RegisterInputPlug(unit.Inputs[19]);
      menu_3.RegisterInputPlug(unit.Inputs[20]);
      menu_3.RegisterInputPlug(unit.Inputs[21]);

    }
    #endregion

    /// <summary>
    /// Passes with_color_material = true, so colour and material occupy positions 4 and 5 and the
    /// eccentricity starts at 6.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      modify(DA, true, out msg, out level);
    }

    /// <summary>
    /// Modifies a clone of the beam cross section at input 0 or, without one, makes a modifier of
    /// the cross sections named at input 1 in the model. Inputs: 0 to 3 as in modifyCommon, then
    /// (with_color_material) colour and material, then eccentricity, height, thickness, A to
    /// alphaLT in the order registered above and (with_color_material) lg. Height, thickness and
    /// the properties take effect if > 0; anything else is not a beam cross section and gives no
    /// output.
    /// </summary>
    public static void modify(IGH_DataAccess DA, bool with_color_material, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Warning;
      GH_CrossSection gh_cs = null;
      // Without input 0, a fresh CroSec_BeamModifier is used. A given cross section that is not a
      // CroSec_Beam turns into null, and the method returns without setting output 0.
      CroSec_Beam cs = DA.GetData(0, ref gh_cs) ? gh_cs.Value as CroSec_Beam : new CroSec_BeamModifier();
      if (cs == null)
        return;
      // All changes below act on the result of Clone(), not on gh_cs.Value. The cast back holds
      // since the source is a CroSec_Beam.
      cs = (CroSec_Beam)cs.Clone();
      modifyCommon(DA, cs, with_color_material);
      GH_FemMaterial gh_mat = null;
      // Material sits at position 5 only in the colour-and-material layout. Otherwise position 5
      // carries the height and is never read as a material.
      if (with_color_material && DA.GetData(5, ref gh_mat))
        cs.setMaterial(gh_mat.Value);

      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      // First position of the geometry and property block. With colour and material it is 6:
      // eccentricity 6, height 7, thickness 8, A 9 through alphaLT 25, and lg 26. Without them it
      // is 4: eccentricity 4 through alphaLT 23, and no lg.
      int ind = with_color_material ? 6 : 4;
      GH_Vector gh_ecc = null;
      // The eccentricity vector uses the length conversion and has no '>0' test, so zero or
      // negative components are applied.
      if (DA.GetData(ind, ref gh_ecc))
        cs.ecce_loc = ucf.cm().toBase(gh_ecc.Value.Convert());
      double v = 0;
      // v is reused for every number. An absent input or a value <= 0 leaves the property
      // unchanged, e.g. Height 0 keeps the existing height.
      if (DA.GetData(ind + 1, ref v) && v > 0)
        cs.modifyHeight(ucf.cm().toBase(v));
      if (DA.GetData(ind + 2, ref v) && v > 0)
        cs.modifyThickness(ucf.cm().toBase(v));
      UnitConversion one = new UnitConversion();
      // The 17 properties in input order, each with the conversion for its dimension: cm2 for
      // areas, cm4 for inertia, cm6 for warping and cm3 for section moduli. Input ind + 3 + i
      // feeds entry i, so this order must match the registered inputs, e.g. with ind 6, Iyy is
      // entry 3 and comes from input 12.
      var props = new (UnitConversion conv, Action<double> set)[] {
        (ucf.cm2(), x => cs.A = x), (ucf.cm2(), x => cs.Ay = x), (ucf.cm2(), x => cs.Az = x),
        (ucf.cm4(), x => cs.Iyy = x), (ucf.cm4(), x => cs.Izz = x), (ucf.cm4(), x => cs.Ipp = x), (ucf.cm6(), x => cs.Cw = x),
        (ucf.cm3(), x => cs.Wely_z_pos = x), (ucf.cm3(), x => cs.Wely_z_neg = x), (ucf.cm3(), x => cs.Wply = x),
        (ucf.cm3(), x => cs.Welz_y_pos = x), (ucf.cm3(), x => cs.Welz_y_neg = x), (ucf.cm3(), x => cs.Wplz = x),
        (ucf.cm3(), x => cs.Wt = x), (one, x => cs.alpha_y = x), (one, x => cs.alpha_z = x), (one, x => cs.alpha_lt = x) };
      for (int i = 0; i < props.Length; i++)
        if (DA.GetData(ind + 3 + i, ref v) && v > 0)
          props[i].set(props[i].conv.toBase(v));
      // lg follows the last table entry at input 6 + 3 + 17 = 26 and is read only in the
      // colour-and-material layout.
      if (with_color_material && DA.GetData(ind + 3 + props.Length, ref v))
        cs.zg = ucf.cm().toBase(v);
      DA.SetData(0, new GH_CrossSection(cs));
    }

    /// <summary>
    /// Sets the name (input 1), family (2), element ids (3; they replace the old ones) and, if
    /// with_color, the colour (4) where given.
    /// </summary>
    public static void modifyCommon(IGH_DataAccess DA, CroSec cs, bool with_color)
    {
      // text is shared by both reads. An absent input returns false and leaves the field
      // untouched, even if text still holds the previous value.
      string text = "";
      if (DA.GetData(1, ref text))
        cs.name = text;
      if (DA.GetData(2, ref text))
        cs.family = text;
      List<string> ids = new List<string>();
      // A delivered id list replaces the old ids instead of adding to them: cloneElemIds runs
      // first, then the ids are cleared and each given id is added in order.
      if (DA.GetDataList(3, ids))
      {
        cs.cloneElemIds();
        cs.clearElemIds();
        foreach (string id in ids)
          cs.AddElemId(id);
      }
      GH_Colour gh_color = null;
      // Colour is read only when with_color is set; the shell modifier always passes true.
      if (with_color && DA.GetData(4, ref gh_color))
        cs.color = gh_color.Value;
    }
  }
}
