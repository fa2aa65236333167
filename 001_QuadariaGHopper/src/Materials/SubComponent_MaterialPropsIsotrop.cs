/*
 * Defines the isotropic option of a material-properties component. registerEvaluationUnits
 * registers six optional numeric inputs, each with a default. SolveInstance runs per iteration: it
 * gets family, name, element ids and colour from
 * Component_MaterialProps.readMaterialDataFromComponent, reads the six values in display units,
 * converts them to base units and builds a FemMaterial_Isotrop. If the constructor throws, the
 * solve ends with a message and no output. An out-of-range shear modulus raises an Error, but the
 * material is still output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Data;

using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Materials
{
  /// <summary>
  /// Selected by name() inside the host component; the whole unit lives in registerEvaluationUnits
  /// and SolveInstance.
  /// </summary>
  public class SubComponent_MaterialPropsIsotrop : SubComponent
  {
    public override string name()
    {
      return "Isotrop";
    }

    public override string display_name()
    {
      return "Isotrop";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Units are displayed in the Kilonewton-Centimtre standard.
      Quadaria.Utilities.UnitsConversionFactory UConv_display = Quadaria.Utilities.UnitsConversionFactories.Conv();
      Quadaria.Utilities.UnitConversion UConv_display_stress = UConv_display.kN_cm2();
      Quadaria.Utilities.UnitConversion UConv_display_specmass = UConv_display.kN_m3();
      Quadaria.Utilities.UnitConversion UConv_display_coeffthermexp = UConv_display._dT();

      // Quadaria internally uses Kilonewton-Metre as basic units. To avoid harm to the brain this is denoted as "base-units"
      Quadaria.Utilities.UnitsConversionFactory UConv_base = Quadaria.Utilities.UnitsConversionFactories.CrossConvToBase();
      // Each literal default below goes through toBase of these converters and then toUnit of the
      // display converters, so the default shown in Grasshopper is in display units.
      Quadaria.Utilities.UnitConversion UConv_base_stress = UConv_base.kN_cm2();
      Quadaria.Utilities.UnitConversion UConv_base_specmass = UConv_base.kN_m3();
      Quadaria.Utilities.UnitConversion UConv_base_coeffthermexp = UConv_base._dT();

      EvaluationUnit isotropUnit =
        new EvaluationUnit(name(), display_name(),
          "Defines the mechanic properties of an isotrop material.", null);
          isotropUnit.Icon = Properties.Resources.MaterialProperties;
      mngr.RegisterUnit(isotropUnit);

      // The six inputs must keep their registration order E, G12, G3, gamma, alphaT, fy, because
      // SolveInstance reads them by position into v[0] to v[5]; reordering would silently swap
      // material properties.
      isotropUnit.RegisterInputParam(new Param_Number(), "Young's Modulus " + UConv_display_stress.unitB, "E", "Young's Modulus " + UConv_display_stress.unitB + " of the material.", GH_ParamAccess.item, new GH_Number(UConv_display_stress.toUnit(UConv_base_stress.toBase(21000.0))));
      // Optional, so an unwired input does not block the solve; the registered GH_Number default
      // supplies its value.
      isotropUnit.Inputs[0].Parameter.Optional = true;

      isotropUnit.RegisterInputParam(new Param_Number(), "In-plane shear modulus " + UConv_display_stress.unitB, "G12", "In-plane shear modulus " + UConv_display_stress.unitB + " of the material.", GH_ParamAccess.item, new GH_Number(UConv_display_stress.toUnit(UConv_base_stress.toBase(8076.0))));
      isotropUnit.Inputs[1].Parameter.Optional = true;

      isotropUnit.RegisterInputParam(new Param_Number(), "Transverse shear modulus " + UConv_display_stress.unitB, "G3", "Transverse shear modulus " + UConv_display_stress.unitB + " of the material.", GH_ParamAccess.item, new GH_Number(UConv_display_stress.toUnit(UConv_base_stress.toBase(8076.0))));
      isotropUnit.Inputs[2].Parameter.Optional = true;

      isotropUnit.RegisterInputParam(new Param_Number(), "Specific weight " + UConv_display_specmass.unitB, "gamma", "Specific weight " + UConv_display_specmass.unitB + " of material.", GH_ParamAccess.item, new GH_Number(UConv_display_specmass.toUnit(UConv_base_specmass.toBase(78.5))));
      isotropUnit.Inputs[3].Parameter.Optional = true;

      isotropUnit.RegisterInputParam(new Param_Number(), "Coefficient of thermal expansion " + UConv_display_coeffthermexp.unitB, "alphaT", "Coefficient of thermal expansion " + UConv_display_coeffthermexp.unitB + " of the material.", GH_ParamAccess.item, new GH_Number(UConv_display_coeffthermexp.toUnit(UConv_base_coeffthermexp.toBase(0.00001))));
      isotropUnit.Inputs[4].Parameter.Optional = true;

      isotropUnit.RegisterInputParam(new Param_Number(), "Yield strength " + UConv_display_stress.unitB, "fy", "Yield strength " + UConv_display_stress.unitB + " of the material.", GH_ParamAccess.item, new GH_Number(UConv_display_stress.toUnit(UConv_base_stress.toBase(23.5))));
      isotropUnit.Inputs[5].Parameter.Optional = true;
    }

    /// <summary>
    /// Outputs the material of the shared inputs and E, G12, G3, gamma, alphaT and fy, given in
    /// display units; like the older components it reports G outside of E/3 to E/2.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      Component_MaterialProps.readMaterialDataFromComponent(DA, out string family, out string name,
        out List<string> elem_ids, out Color? color);
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      UnitConversion stress = conv.kN_cm2();
      double[] v = new double[6];
      // The unit's own inputs start at index 4, after the inputs read by
      // readMaterialDataFromComponent.
      for (int i = 0; i < v.Length; i++)
        DA.GetData(4 + i, ref v[i]);
      msg = "";
      // Warning is the level left in place when the constructor throws; only the shear check below
      // raises it to Error.
      level = GH_RuntimeMessageLevel.Warning;
      FemMaterial mat;
      try
      {
        // Argument order differs from v[]: fy (v[5]) is passed before alphaT (v[4]).
        mat = new FemMaterial_Isotrop(family, name, stress.toBase(v[0]), stress.toBase(v[1]), stress.toBase(v[2]),
          conv.kN_m3().toBase(v[3]), stress.toBase(v[5]), conv._dT().toBase(v[4]), color);
      }
      catch (Exception ex)
      {
        // DA.Iteration tells which list item failed; returning here leaves output 0 unset for this
        // iteration.
        msg = "Material #" + DA.Iteration.ToString() + " " + ex.Message;
        return;
      }
      foreach (string id in elem_ids)
        mat.AddBeamId(id);
      // Both values are in the same display unit, so the units cancel. Example: E=21000 and
      // G12=8076 give E/3=7000 and E/2=10500, so no message; G12=12000 exceeds 10500 and sets the
      // Error. Only G12 (v[1]) is tested, not G3.
      if ((v[1] > 0.5 * v[0]) || (v[1] < v[0] / 3.0))
      {
        msg = "Material #" + DA.Iteration.ToString() + " : "
          + "For isotropic materials G must be larger than E/3 and smaller than E/2. "
          + "If this condition is not fulfilled the material behaves very strange. "
          + "It may lead to an unstable structure.";
        level = GH_RuntimeMessageLevel.Error;
      }
      // Reached also after the Error branch, so downstream components still receive the material.
      DA.SetData(0, new GH_FemMaterial(mat));
    }
  }
}
