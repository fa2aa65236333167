/*
 * Defines the orthotropic variant of a material sub-component. registerEvaluationUnits declares
 * eleven optional number inputs with defaults, and SolveInstance reads them back, converts them to
 * base units with toBase and builds a FemMaterial_Orthotropic. Family, name, element identifiers
 * and colour come from Component_MaterialProps.readMaterialDataFromComponent. Each identifier is
 * then attached to the new material with AddBeamId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Properties;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Materials
{
  public class SubComponent_MaterialPropsOrthotropic : SubComponent
  {

    public override string name()
    {
      return "Orthotropic";
    }

    public override string display_name()
    {
      return "Orthotropic";
    }

    /// <summary>
    /// SolveInstance reads these inputs by position, so the registration order is a contract: E1,
    /// E2, G12, nue12, G31, G32, gamma, alphaT1, alphaT2, fy1, fy2.
    /// </summary>
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // The Conv factories label inputs with unitB and convert entered values with toBase. Each
      // default goes literal → CrossConvToBase toBase → Conv toUnit, which is the reverse of the
      // toBase call SolveInstance applies.
      var cf = UnitsConversionFactories.Conv();
      var conv_E   = cf.kN_cm2();
      var conv_g   = cf.kN_m3();
      var conv_dT  = cf._dT();

      var cfb = UnitsConversionFactories.CrossConvToBase();
      var conv_Eb  = cfb.kN_cm2();
      var conv_gb  = cfb.kN_m3();
      var conv_dTb = cfb._dT();

      var unit     = new EvaluationUnit(name(), display_name(), "Defines the mechanic properties of an orthotrop material.");
      unit.Icon    = Resources.MaterialProperties;
      mngr.RegisterUnit(unit);

      // E1 and E2 share the default 21000, and the three shear moduli share 8076. All five pass
      // through the kN_cm2 factories.
      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Young's Modulus" + conv_E.unitB + " dir1",
                              "E1",
                              "Young's Modulus " + conv_E.unitB + " in the first material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(21000))));
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Young's Modulus" + conv_E.unitB + " dir2",
                              "E2",
                              "Young's Modulus " + conv_E.unitB + " in the second material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(21000))));
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "In-plane shear modulus " + conv_E.unitB,
                              "G12",
                              "In-plane shear modulus " + conv_E.unitB + " in the first material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(8076))));
      unit.Inputs[2].Parameter.Optional = true;

      // nue12 is the only input without a conversion factor. Its default -1 reaches the
      // constructor unchanged as v[3].
      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "In-plane lateral contraction coefficient",
                              "nue12",
                              "In-plane lateral contraction coefficient. In case nue12==-1 (the default) the approximate formula of Huber is applied to calculate nue12 from E1, E2 and G12. "+
                              "See HUBER M.T.: The theory of crosswise reinforced ferro-concrete slabs and its application to various constructional problems "+
                              "involving rectangular slabs, Der Bauingenieur, 1923, 4(12), 354-360 and 4(13), 392-395.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(-1));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Transverse shear modulus " + conv_E.unitB + " dir1",
                              "G31",
                              "Transverse shear modulus " + conv_E.unitB + " of the material in the section perpendicular to the first material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(8076))));
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Transverse shear modulus " + conv_E.unitB + " dir2",
                              "G32",
                              "Transverse shear modulus " + conv_E.unitB + " of the material in the section perpendicular to the second material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(8076))));
      unit.Inputs[5].Parameter.Optional = true;

      // The specific weight uses the kN_m3 factories instead of the modulus factories.
      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Specific weight " + conv_g.unitB,
                              "gamma",
                              "Specific weight " + conv_g.unitB + " of material.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_g.toUnit(conv_gb.toBase(78.5))));
      unit.Inputs[6].Parameter.Optional = true;

      // Both thermal coefficients use the _dT factories and share the default 0.00001.
      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Coefficient of thermal expansion " + conv_dT.unitB + " dir1",
                              "alphaT1",
                              "Coefficient of thermal expansion "+ conv_dT.unitB + " in the first material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_dT.toUnit(conv_dTb.toBase(0.00001))));
      unit.Inputs[7].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Coefficient of thermal expansion " + conv_dT.unitB + " dir2",
                              "alphaT2",
                              "Coefficient of thermal expansion "+ conv_dT.unitB + " in the second material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_dT.toUnit(conv_dTb.toBase(0.00001))));
      unit.Inputs[8].Parameter.Optional = true;

      // fy1 and fy2 are inputs 9 and 10 but come before alphaT1 and alphaT2 in the constructor
      // call. Reordering either list would swap these values.
      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Yield strength " + conv_E.unitB + " dir1",
                              "fy1",
                              "Yield strength " + conv_E.unitB + " in the first material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(23.5))));
      unit.Inputs[9].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number(),
                              "Yield strength " + conv_E.unitB + " dir2",
                              "fy2",
                              "Yield strength " + conv_E.unitB + " in the second material direction.",
                              Grasshopper.Kernel.GH_ParamAccess.item,
                              new Grasshopper.Kernel.Types.GH_Number(conv_E.toUnit(conv_Eb.toBase(23.5))));
      unit.Inputs[10].Parameter.Optional = true;
    }

    /// <summary>
    /// Outputs the material of the shared inputs and E1 to fy2 (in the order registered above),
    /// given in display units.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      Component_MaterialProps.readMaterialDataFromComponent(DA, out string family, out string name,
        out List<string> elem_ids, out Color? color);
      var cf = UnitsConversionFactories.Conv();
      var conv_E = cf.kN_cm2();
      var conv_dT = cf._dT();
      double[] v = new double[11];
      // Reads data indices 4 to 14 into v. v[i] is the unit's i-th registered input only when
      // exactly four inputs precede the unit's own.
      for (int i = 0; i < v.Length; i++)
        DA.GetData(4 + i, ref v[i]);
      msg = "";
      // The level is set up front, so a constructor failure is reported as a warning. On success
      // msg stays empty.
      level = GH_RuntimeMessageLevel.Warning;
      FemMaterial mat;
      try
      {
        // Moduli, strengths and thermal coefficients are converted to base units, and nue12 (v[3])
        // is passed as entered. Note the index order: after gamma (v[6]) come fy1 and fy2 (v[9],
        // v[10]), then alphaT1 and alphaT2 (v[7], v[8]).
        mat = new FemMaterial_Orthotropic(family, name, conv_E.toBase(v[0]), conv_E.toBase(v[1]), conv_E.toBase(v[2]),
          v[3], conv_E.toBase(v[4]), conv_E.toBase(v[5]), cf.kN_m3().toBase(v[6]), conv_E.toBase(v[9]),
          conv_E.toBase(v[10]), conv_dT.toBase(v[7]), conv_dT.toBase(v[8]), color);
      }
      catch (Exception ex)
      {
        // DA.Iteration is zero-based, so a failure on the third item reads "Material #2 ..."
        // followed by the exception text. No output is set for that iteration.
        msg = "Material #" + DA.Iteration.ToString() + " " + ex.Message;
        return;
      }
      foreach (string id in elem_ids)
        mat.AddBeamId(id);
      DA.SetData(0, new GH_FemMaterial(mat));
    }
  }
}
