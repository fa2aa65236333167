/*
 * Grasshopper component that breaks a cross section into its stored values. Six fixed outputs (the
 * cross section itself, family, name, element ids, colour and material) come from
 * RegisterOutputParams, and 22 more come from a single evaluation unit, grouped into collapsed
 * Geometry, Deformation and Resistance menus. SolveInstance_ writes outputs by a running index
 * that continues from the fixed outputs into the unit outputs, so its write order must match both
 * registration orders. Lengths, areas, section moduli, inertia moments and the warping constant go
 * through the same unit conversions whose labels appear in the output names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Geometry;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Quadaria.Properties;
using Rhino.Geometry;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// This class implements a cross-section component for the Grasshopper user interface of Quadaria.
  /// </summary>
  public class Component_CroSec_Disassemble : GH_SwitcherComponent
  {
    /// <summary>
    /// Passes name, nickname, description, category and subcategory to the base; the category and
    /// subcategory come from the shared Utilities helpers, which the other cross-section components
    /// in this namespace also use.
    /// </summary>
    public Component_CroSec_Disassemble() : base(
      " Disassemble Cross Section (Quadaria3D)",
      "Disassemble",
      "Retrieves properties of a cross section.",
      Utilities.CategoryName.name(),
      Utilities.SubCategoryName.crosec())
    {
      // Hidden switches viewport preview off for new instances of the component.
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Item access means each solve handles one cross section, so Grasshopper runs SolveInstance
      // once per item when a list arrives.
      pManager.AddParameter(new GHopper.CrossSections.Param_CrossSection(), "CroSec", "CroSec", "Cross section to disassemble.", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // These six outputs take indices 0 to 5, and SolveInstance_ fills them in exactly this
      // order; the colour at index 4 may stay empty.
      pManager.RegisterParam(new GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec", "Cross section");
      pManager.Register_StringParam("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.");
      pManager.Register_StringParam("Type name of cross section", "Name", "The Type name serves to identify a cross section uniquely upon selection from a cross section table.");
      pManager.Register_StringParam("Elem identifiers", "Elem-Ids", "Identifiers of elements to attach cross section to.");
      pManager.Register_ColourParam("Color", "Color", "Color of the cross section.");
      pManager.RegisterParam(new Quadaria.GHopper.Materials.Param_FemMaterial(), "Material", "Mat", "Basic material attached to the cross section.");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      // This is the only evaluation unit, and SolveInstance just checks that one is active, so the
      // component has a single mode.
      EvaluationUnit unit = new EvaluationUnit(
        "Disassemble",
        "Disassemble",
        "Disassembles cross sections into their components",
        Resources.DissembleCrossSection);
      mngr.RegisterUnit(unit);

      // Here the conversions only supply unit labels (unitB), which become part of the output
      // names at registration; SolveInstance_ builds the same set again to convert the values.
      UnitsConversionFactory convf = UnitsConversionFactories.Conv();
      UnitConversion conv_cm = convf.cm();
      UnitConversion conv_cm2 = convf.cm2();
      UnitConversion conv_cm3 = convf.cm3();
      UnitConversion conv_cm4 = convf.cm4();
      UnitConversion conv_cm6 = convf.cm6();

      // Unit outputs get indices 0 to 21 in registration order and follow the six fixed outputs on
      // the component, so Ecce-loc is written at index 6 and alphaLT at index 27.
      unit.RegisterOutputParam(
        new Param_Vector(),
        "Local eccentricity " + conv_cm.unitB,
        "Ecce-loc",
        "Vector of eccentricity in " + conv_cm.unitB + " with respect to beam axis in local beam coordinates.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Heights " + conv_cm.unitB,
        "Heights",
        "Heights " + conv_cm.unitB + " of the cross-section. Shell cross sections can have more than one height.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Position of center of gravity",
        "zs",
        "Distance of center of gravity of the cross section from the upper cross section boundary " + conv_cm.unitB + ".");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Position of center of shear",
        "zm",
        "Distance of center of shear of the cross section from the upper cross section boundary " + conv_cm.unitB + ".");
      unit.RegisterOutputParam(
        new Param_Number(),
        "maximum width " + conv_cm.unitB,
        "MaxWidth",
        "Maximum width " + conv_cm.unitB + " of the cross-section.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Area " + conv_cm2.unitB,
        "A",
        "Cross section area " + conv_cm2.unitB + ".");
      unit.RegisterOutputParam(
        new Param_Number(),
        "AreaY " + conv_cm2.unitB,
        "Ay",
        "Equivalent shear area " + conv_cm2.unitB + " for shear in local Y-direction");
      unit.RegisterOutputParam(
        new Param_Number(),
        "AreaZ " + conv_cm2.unitB,
        "Az",
        "Equivalent shear area " + conv_cm2.unitB + " for shear in local Z-direction.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Iyy " + conv_cm4.unitB,
        "Iyy",
        "Moment of inertia " + conv_cm4.unitB + " about the local Y-Axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Izz " + conv_cm4.unitB,
        "Izz",
        "Moment of inertia " + conv_cm4.unitB + " about the local Z-Axis.");
      unit.RegisterOutputParam(new Param_Number(),
        "Ipp " + conv_cm4.unitB,
        "Ipp",
        "Primary torsional moment of inertia " + conv_cm4.unitB + " about the local X-Axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Cw " + conv_cm6.unitB,
        "Cw",
        "Warping torsional constant " + conv_cm6.unitB + ".");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Wely+ " + conv_cm3.unitB,
        "Wely+",
        "Resistance moment " + conv_cm3.unitB + " about the local Y-Axis for extreme point on the positive local Z-axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Wely- " + conv_cm3.unitB,
        "Wely-",
        "Resistance moment " + conv_cm3.unitB + " about the local Y-Axis for extreme point on the negative local Z-axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Wply " + conv_cm3.unitB,
        "Wply",
        "Plastic resistance moment " + conv_cm3.unitB + " about the local Y-Axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Welz+ " + conv_cm3.unitB,
        "Welz+",
        "Resistance moment " + conv_cm3.unitB + " about the local Z-Axis for extreme point on the positive local Y-axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Welz- " + conv_cm3.unitB,
        "Welz-",
        "Resistance moment " + conv_cm3.unitB + " about the local Z-Axis for extreme point on the negative local Y-axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Wplz " + conv_cm3.unitB,
        "Wplz",
        "Plastic resistance moment " + conv_cm3.unitB + " about the local Z-Axis.");
      unit.RegisterOutputParam(
        new Param_Number(),
        "Wt " + conv_cm3.unitB,
        "Wt",
        "Minimum torsional resistance moment " + conv_cm3.unitB + ".");
      // The three alpha coefficients carry no unit label and are written without conversion.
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

      // Menu numbers 0 to 2 order the collapsible groups, and each RegisterOutputPlug picks
      // unit.Outputs by position. Inserting or reordering a RegisterOutputParam call above
      // therefore shifts which outputs each menu holds. Geometry takes unit outputs 0 to 4.
      GH_ExtendableMenu menu_geometry = new GH_ExtendableMenu(0, "menu_geometry");
      menu_geometry.Name = "Geometry";
      menu_geometry.Collapse();
      unit.AddMenu(menu_geometry);
      menu_geometry.RegisterOutputPlug(unit.Outputs[0]);
      menu_geometry.RegisterOutputPlug(unit.Outputs[1]);
      menu_geometry.RegisterOutputPlug(unit.Outputs[2]);
      menu_geometry.RegisterOutputPlug(unit.Outputs[3]);
      menu_geometry.RegisterOutputPlug(unit.Outputs[4]);

      // Deformation groups the area, the two shear areas, the three inertia moments and the
      // warping constant (unit outputs 5 to 11).
      GH_ExtendableMenu menu_deformation = new GH_ExtendableMenu(1, "menu_deformation");
      menu_deformation.Name = "Deformation";
      menu_deformation.Collapse();
      unit.AddMenu(menu_deformation);
      menu_deformation.RegisterOutputPlug(unit.Outputs[5]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[6]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[7]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[8]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[9]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[10]);
      menu_deformation.RegisterOutputPlug(unit.Outputs[11]);

      // Resistance groups the seven section moduli and the three alpha coefficients (unit outputs
      // 12 to 21).
      GH_ExtendableMenu menu_resistance = new GH_ExtendableMenu(2, "menu_resistance");
      menu_resistance.Name = "Resistance";
      menu_resistance.Collapse();
      unit.AddMenu(menu_resistance);
      menu_resistance.RegisterOutputPlug(unit.Outputs[12]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[13]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[14]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[15]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[16]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[17]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[18]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[19]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[20]);
      menu_resistance.RegisterOutputPlug(unit.Outputs[21]);
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      // Without an active evaluation unit nothing is written, and all outputs stay empty.
      if (unit == null) return;
      SolveInstance_(DA);
    }

    protected void SolveInstance_(IGH_DataAccess DA)
    {
      UnitsConversionFactory convf = UnitsConversionFactories.Conv();
      UnitConversion conv_cm = convf.cm();
      UnitConversion conv_cm2 = convf.cm2();
      UnitConversion conv_cm3 = convf.cm3();
      UnitConversion conv_cm4 = convf.cm4();
      UnitConversion conv_cm6 = convf.cm6();

      // If the input yields no cross section, return before any output is set.
      GH_CrossSection gh_CroSec = null;
      if (!DA.GetData(0, ref gh_CroSec))
        return;
      CroSec crosec = gh_CroSec.Value;

      // o is the running output index. Every write advances it, and a skipped output must still
      // advance it so that later values land on the right outputs.
      int o = 0;
      DA.SetData(o++, gh_CroSec);
      DA.SetData(o++, new GH_String(crosec.family));
      DA.SetData(o++, new GH_String(crosec.name));

      List<GH_String> lIDs = new List<GH_String>();
      // One GH_String is made per element identifier; an empty elemIds collection gives an empty
      // list at output 3.
      foreach (string id in crosec.elemIds)
        lIDs.Add(new GH_String(id));
      DA.SetDataList(o++, lIDs);

      // When no colour is stored, output 4 stays empty and the index is advanced by hand.
      if (crosec.color.HasValue)
        DA.SetData(o++, new GH_Colour(crosec.color.Value));
      else
        ++o;
      DA.SetData(o++, new GH_FemMaterial(crosec.material));

      // Output 6 always gets a vector: the converted eccentricity, or the zero vector when the
      // cross section has none.
      if (crosec.hasEccent)
        DA.SetData(o++, new GH_Vector((conv_cm.toUnit(crosec.ecce_loc)).Convert()));
      else
        DA.SetData(o++, new GH_Vector(new Vector3d(0.0, 0.0, 0.0)));

      // heights() can hold several values, since shells may have more than one height, so it is
      // written as a list to output 7.
      DA.SetDataList(o++, conv_cm.toUnit(crosec.heights()));

      // offset is 8 here (six fixed outputs plus Ecce-loc and Heights) and offsetEnd is 28, one
      // past alphaLT. The 20 indices between them cover zs through alphaLT.
      int offset = o;
      int offsetEnd = o + 20;

      // zs, zm and maxWidth are written before the beam check, from members every CroSec provides.
      DA.SetData(o++, conv_cm.toUnit(crosec.zs));
      DA.SetData(o++, conv_cm.toUnit(crosec.zm));
      DA.SetData(o++, conv_cm.toUnit(crosec.maxWidth()));

      // Only beam cross sections carry area, stiffness and resistance values; the as-cast gives
      // null for any other type. In that case each index from offset to offsetEnd - 1, zs through
      // alphaLT, is written with -1.0.
      CroSec_Beam bm = crosec as CroSec_Beam;
      if (bm != null)
      {
        // Each quantity uses the conversion for its dimension: cm2 for areas, cm4 for inertia
        // moments, cm6 for the warping constant and cm3 for section moduli. These writes fill
        // indices 11 to 27.
        DA.SetData(o++, new GH_Number(conv_cm2.toUnit(bm.A)));
        DA.SetData(o++, new GH_Number(conv_cm2.toUnit(bm.Ay)));
        DA.SetData(o++, new GH_Number(conv_cm2.toUnit(bm.Az)));
        DA.SetData(o++, new GH_Number(conv_cm4.toUnit(bm.Iyy)));
        DA.SetData(o++, new GH_Number(conv_cm4.toUnit(bm.Izz)));
        DA.SetData(o++, new GH_Number(conv_cm4.toUnit(bm.Ipp)));
        DA.SetData(o++, new GH_Number(conv_cm6.toUnit(bm.Cw)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Wely_z_pos)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Wely_z_neg)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Wply)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Welz_y_pos)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Welz_y_neg)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Wplz)));
        DA.SetData(o++, new GH_Number(conv_cm3.toUnit(bm.Wt)));
        DA.SetData(o++, new GH_Number(bm.alpha_y));
        DA.SetData(o++, new GH_Number(bm.alpha_z));
        DA.SetData(o++, new GH_Number(bm.alpha_lt));
      }
      else
        // shell type
        for (int i = offset; i < offsetEnd; ++i)
          DA.SetData(i, new GH_Number(-1.0));
    }

    /// <summary>
    /// The GUID identifies the component in saved definitions; changing it stops existing files
    /// from finding this component.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{a15e302e-c186-4cec-b7b8-f187f0a2d904}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

    // icon
    protected override System.Drawing.Bitmap Icon
    {
      // This is the same bitmap that is registered as the evaluation unit's icon.
      get
      {
        return Resources.DissembleCrossSection;
      }
    }
  }
}
