/*
 * Builds an isotropic FEM material from numeric inputs and attaches it to element identifiers,
 * through a set of hidden Grasshopper components. Components 3, 4 and 5 share one path. They
 * register optional inputs whose defaults are converted into display units, then read each input
 * over a fallback in SolveInstance and convert it back with toBase. They then construct a
 * FemMaterial_Isotrop, add the identifiers and output it wrapped in GH_FemMaterial. A construction
 * failure becomes a warning and leaves the output unset, while an out-of-range shear modulus only
 * adds an error beside the material. Component 2 only posts a warning, and component 6 hands
 * solving to the sub-component whose evaluation unit is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Materials.Deprecated {
  /// <summary>
  /// Produces no material: it registers six inputs and one output, but SolveInstance only posts a
  /// warning, so nothing wired to its inputs reaches the output.
  /// </summary>
  public class Component_MaterialProps_2_OBSOLETE : GH_Component {

    //Dummy Default value in order that the 'Identifier' Input parameter stays optional
    private static string default_beamId = "";

    public Component_MaterialProps_2_OBSOLETE()
      : base("Material Properties deprecated! (Quadaria3D)", "MatProps", "Sets the characteristic parameters of a material.",
        CategoryName.name(),
        SubCategoryName.material()) { }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // Inputs are registered in order, and the indices used with Params.Input below must follow
      // it: 0 ids, 1 E, 2 G, 3 gamma, 4 fy, 5 name.
      pManager.AddTextParameter("Elem Id", "Elem Id",
        "List of identifiers of elements to attach the material to",
        GH_ParamAccess.list, default_beamId);
      Params.Input[0].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Young's Modulus [kN/cm2]", "E",
        "Young's Modulus [kN/cm2] of the material if > 0.",
        GH_ParamAccess.item, 2.1);
      Params.Input[1].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Shear Modulus [kN/cm2]", "G",
        "Shear Modulus [kN/cm2] of the material of > 0.",
        GH_ParamAccess.item, 0.8076);
      Params.Input[2].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("specific weight [kN/m3]", "gamma",
        "Specific weight [kN/m3] of material.",
        GH_ParamAccess.item, 78.5);
      Params.Input[3].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("fy [kN/cm2]", "fy",
        "Yield strength [kN/cm2] of the material.",
        GH_ParamAccess.item, 0.00235);
      Params.Input[4].Optional = true;    // this sets item access as optional

      pManager.AddTextParameter("Name", "Name", "Name of the material.",
        GH_ParamAccess.item, "S235");
      Params.Input[5].Optional = true;    // this sets item access as optional
    }
    #region Output
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat",
        "Material of a cross section-"); ;
    }
    #endregion
    /// <summary>
    /// Reads no input and sets no output, so downstream parameters receive nothing from this
    /// component.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
        "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
    }
    #region Properties
    /// <summary>
    /// Hidden exposure keeps the component off the toolbar; saved definitions find it through
    /// ComponentGuid, so that value must stay unchanged.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    public override Guid ComponentGuid => new Guid("{CF76E816-A583-4463-801F-DFC015625638}");

    protected override System.Drawing.Bitmap Internal_Icon_24x24 => Quadaria.Properties.Resources.MaterialProperties;
    #endregion
  }





  /// <summary>
  /// Builds one material per solve from a list of identifiers, and every identifier in the list is
  /// attached to that same material.
  /// </summary>
  public class Component_MaterialProps_3_OBSOLETE : GH_Component {

    //Dummy Default value in order that the 'Identifier' Input parameter stays optional
    private static string default_beamId = "";

    public Component_MaterialProps_3_OBSOLETE()
      : base("Material Properties deprecated! (Quadaria3D)", "MatProps", "Sets the characteristic parameters of a material.",
        CategoryName.name(),
        SubCategoryName.material()) { }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // Two factories are used: Conv gives the conversions shown in names and used when solving,
      // and CrossConvToBase supplies the inner toBase applied to each literal default before
      // Conv's toUnit shows it.
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();
      UnitsConversionFactory iconvF = UnitsConversionFactories.CrossConvToBase();
      UnitConversion _kN_cm2_i = iconvF.kN_cm2();
      UnitConversion _kN_m3_i = iconvF.kN_m3();
      UnitConversion _dT_i = iconvF._dT();

      pManager.AddTextParameter("ElemIds", "ElemIds",
        "List of identifiers of elements to attach the material to",
        GH_ParamAccess.list, default_beamId);
      Params.Input[0].Optional = true;   // this sets item access as optional

      // Default trace: 21000.0 goes through _kN_cm2_i.toBase and then _kN_cm2_.toUnit, and that
      // result is the value the input offers when nothing is connected.
      pManager.AddNumberParameter("Young's Modulus " + _kN_cm2_.unitB, "E",
        "Young's Modulus " + _kN_cm2_.unitB + " of the material if > 0.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(21000.0)));
      Params.Input[1].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Shear Modulus " + _kN_cm2_.unitB, "G",
        "Shear Modulus " + _kN_cm2_.unitB +" of the material of > 0.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(8076.0)));
      Params.Input[2].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("specific weight " + _kN_m3_.unitB, "gamma",
        "Specific weight " + _kN_m3_.unitB + " of material.",
        GH_ParamAccess.item, _kN_m3_.toUnit(_kN_m3_i.toBase(78.5)));
      Params.Input[3].Optional = true;    // this sets item access as optional

      // alphaT takes index 4 here, which moves fy to 5 and Name to 6; SolveInstance reads by these
      // same indices, so both places change together.
      pManager.AddNumberParameter("alphaT " + _dT_.unitB, "alphaT",
        "Coefficient of thermal expansion " + _dT_.unitB + " of the material.",
        GH_ParamAccess.item, _dT_.toUnit(_dT_i.toBase(0.00001)));
      Params.Input[4].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("fy " + _kN_cm2_.unitB, "fy",
        "Yield strength " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(23.5)));
      Params.Input[5].Optional = true;    // this sets item access as optional

      pManager.AddTextParameter("Name", "Name", "Name of the material.",
        GH_ParamAccess.item, "S235");
      Params.Input[6].Optional = true;    // this sets item access as optional
    }
    #region Output
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat",
        "Material of a cross section-"); ;
    }
    #endregion
    protected override void SolveInstance(IGH_DataAccess DA) {
      // The conversion objects are rebuilt on each solve rather than stored, so they reflect
      // whatever Conv returns at solve time.
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();

      // When GetDataList reports no data, the list gets one empty identifier, so the loop below
      // still calls AddBeamId once, with the empty string.
      List<GH_String> idBeam = new List<GH_String>();
      if (!DA.GetDataList(0, idBeam))
        idBeam.Add(new GH_String(default_beamId));

      // The S235 fallback is kept unless GetData assigns a value from input 6.
      GH_String strBName = new GH_String("S235");
      DA.GetData(6, ref strBName);

      // Each value starts as its literal default passed through toUnit, is overwritten when
      // GetData delivers an input, and is then passed through toBase, so all five numbers reach
      // the constructor after toBase. With no E input, modE becomes toBase(toUnit(21000.0)).
      double modE = _kN_cm2_.toUnit(21000.0); DA.GetData(1, ref modE); modE = _kN_cm2_.toBase(modE);
      double modG = _kN_cm2_.toUnit(8076.0); DA.GetData(2, ref modG); modG = _kN_cm2_.toBase(modG);
      double gamma = _kN_m3_.toUnit(78.5); DA.GetData(3, ref gamma); gamma = _kN_m3_.toBase(gamma);
      double alphaT = _dT_.toUnit(0.00001); DA.GetData(4, ref alphaT); alphaT = _dT_.toBase(alphaT);
      double fy = _kN_cm2_.toUnit(23.5); DA.GetData(5, ref fy); fy = _kN_cm2_.toBase(fy);

      // mat stays null if the constructor throws, but the catch returns before it could be used.
      FemMaterial mat = null;
      try {
        // modG is passed twice, in the fourth and fifth argument positions; the empty string and
        // null are passed as given.
        mat = new FemMaterial_Isotrop("", strBName.Value, modE, modG, modG, gamma, fy, alphaT, null);
        foreach (GH_String id in idBeam)
          mat.AddBeamId(id.Value);
      } catch (Exception ex) {
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
          "Material #" + DA.Iteration.ToString() + " "+ ex.Message);
        return;
      }

      // The check runs on the values after toBase. With E = 21000 and G = 8076, E/2 = 10500 and
      // E/3 = 7000, so no message appears; G = 12000 exceeds 10500 and raises it. The error does
      // not stop SetData, so the material is still output.
      if ( ( modG > 0.5 * modE ) || ( modG < modE / 3.0 ) )
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "Material #" + DA.Iteration.ToString() + " : "
          + "For isotropic materials G must be larger than E/3 and smaller than E/2. "
          + "If this condition is not fulfilled the material behaves very strange. "
          + "It may lead to an unstable structure.");

      DA.SetData(0, new GH_FemMaterial(mat));
    }
    #region Properties
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    public override Guid ComponentGuid => new Guid("{DCCCBAEF-E310-4108-A994-10E13A303000}");

    protected override Bitmap Icon => Quadaria.Properties.Resources.MaterialProperties;
    #endregion
  }





  /// <summary>
  /// Takes a single identifier with item access, so a wired list makes Grasshopper run
  /// SolveInstance once per identifier, and each run outputs its own material.
  /// </summary>
  public class Component_MaterialProps_4_OBSOLETE : GH_Component {

    //Dummy Default value in order that the 'Identifier' Input parameter stays optional
    private static string default_beamId = "";

    public Component_MaterialProps_4_OBSOLETE()
      : base("Material Properties (Quadaria3D)", "MatProps", "Sets the characteristic parameters of a material.",
        CategoryName.name(),
        SubCategoryName.material()) { }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();
      UnitsConversionFactory iconvF = UnitsConversionFactories.CrossConvToBase();
      UnitConversion _kN_cm2_i = iconvF.kN_cm2();
      UnitConversion _kN_m3_i = iconvF.kN_m3();
      UnitConversion _dT_i = iconvF._dT();

      pManager.AddTextParameter("ElemId", "ElemId",
        "Identifier of element to attach the material to.",
        GH_ParamAccess.item, default_beamId);
      Params.Input[0].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Young's Modulus " + _kN_cm2_.unitB, "E",
        "Young's Modulus " + _kN_cm2_.unitB + " of the material if > 0.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(21000.0)));
      Params.Input[1].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Shear Modulus " + _kN_cm2_.unitB, "G",
        "Shear Modulus " + _kN_cm2_.unitB + " of the material of > 0.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(8076.0)));
      Params.Input[2].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("specific weight " + _kN_m3_.unitB, "gamma",
        "Specific weight " + _kN_m3_.unitB + " of material.",
        GH_ParamAccess.item, _kN_m3_.toUnit(_kN_m3_i.toBase(78.5)));
      Params.Input[3].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("alphaT " + _dT_.unitB, "alphaT",
        "Coefficient of thermal expansion " + _dT_.unitB + " of the material.",
        GH_ParamAccess.item, _dT_.toUnit(_dT_i.toBase(0.00001)));
      Params.Input[4].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("fy " + _kN_cm2_.unitB, "fy",
        "Yield strength " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(23.5)));
      Params.Input[5].Optional = true;    // this sets item access as optional

      pManager.AddTextParameter("Name", "Name", "Name of the material.",
        GH_ParamAccess.item, "S235");
      Params.Input[6].Optional = true;    // this sets item access as optional
    }
    #region Output
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat",
        "Material of a cross section-"); ;
    }
    #endregion
    protected override void SolveInstance(IGH_DataAccess DA) {
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();

      // No fallback branch is needed: beamId starts as the empty default and is replaced only when
      // GetData delivers a value.
      GH_String beamId = new GH_String(default_beamId);
      DA.GetData(0, ref beamId);

      GH_String strBName = new GH_String("S235");
      DA.GetData(6, ref strBName);

      double modE = _kN_cm2_.toUnit(21000.0); DA.GetData(1, ref modE); modE = _kN_cm2_.toBase(modE);
      double modG = _kN_cm2_.toUnit(8076.0); DA.GetData(2, ref modG); modG = _kN_cm2_.toBase(modG);
      double gamma = _kN_m3_.toUnit(78.5); DA.GetData(3, ref gamma); gamma = _kN_m3_.toBase(gamma);
      double alphaT = _dT_.toUnit(0.00001); DA.GetData(4, ref alphaT); alphaT = _dT_.toBase(alphaT);
      double fy = _kN_cm2_.toUnit(23.5); DA.GetData(5, ref fy); fy = _kN_cm2_.toBase(fy);

      FemMaterial mat = null;
      try {
        mat = new FemMaterial_Isotrop("", strBName.Value, modE, modG, modG, gamma, fy, alphaT, null);
        // Exactly one identifier is attached per material, which is the empty string when input 0
        // gives nothing.
        mat.AddBeamId(beamId.Value);
      } catch (Exception ex) {
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
          "Material #" + DA.Iteration.ToString() + " " + ex.Message);
        return;
      }

      if ((modG > 0.5 * modE) || (modG < modE / 3.0))
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "Material #" + DA.Iteration.ToString() + " : "
          + "For isotropic materials G must be larger than E/3 and smaller than E/2. "
          + "If this condition is not fulfilled the material behaves very strange. "
          + "It may lead to an unstable structure.");

      DA.SetData(0, new GH_FemMaterial(mat));
    }
    #region Properties
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    public override Guid ComponentGuid => new Guid("{CB7FE14F-30B6-4F7A-830C-56824A7F6C10}");

    protected override Bitmap Icon => Quadaria.Properties.Resources.MaterialProperties;
    #endregion
  }



  /// <summary>
  /// Accepts identifiers as generic data and resolves them with GHUtils.readElementIDs before
  /// attaching them; setting Hidden in the constructor turns off its preview.
  /// </summary>
  public class Component_MaterialProps_5_OBSOLETE : GH_Component {

    public Component_MaterialProps_5_OBSOLETE()
      : base("Material Properties (Quadaria3D)", "MatProps", "Sets the characteristic parameters of a material.",
          CategoryName.name(),
        SubCategoryName.material()) { Hidden = true; }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();
      UnitsConversionFactory iconvF = UnitsConversionFactories.CrossConvToBase();
      UnitConversion _kN_cm2_i = iconvF.kN_cm2();
      UnitConversion _kN_m3_i = iconvF.kN_m3();
      UnitConversion _dT_i = iconvF._dT();

      // Generic list access with no default, so an unconnected input yields no items instead of an
      // empty identifier as in the text-based variants.
      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
       "Identifiers of beams of beams with identifiers to attach a material to.",
       GH_ParamAccess.list);
      Params.Input[0].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Young's Modulus " + _kN_cm2_.unitB, "E",
        "Young's Modulus " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(21000.0)));
      Params.Input[1].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Shear modulus " + _kN_cm2_.unitB, "G",
        "Shear Modulus " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(8076.0)));
      Params.Input[2].Optional = true;   // this sets item access as optional

      pManager.AddNumberParameter("Specific weight " + _kN_m3_.unitB, "gamma",
        "Specific weight " + _kN_m3_.unitB + " of material.",
        GH_ParamAccess.item, _kN_m3_.toUnit(_kN_m3_i.toBase(78.5)));
      Params.Input[3].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("Coefficient of thermal expansion " + _dT_.unitB, "alphaT",
        "Coefficient of thermal expansion " + _dT_.unitB + " of the material.",
        GH_ParamAccess.item, _dT_.toUnit(_dT_i.toBase(0.00001)));
      Params.Input[4].Optional = true;    // this sets item access as optional

      pManager.AddNumberParameter("Yield strength " + _kN_cm2_.unitB, "fy",
        "Yield strength " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, _kN_cm2_.toUnit(_kN_cm2_i.toBase(23.5)));
      Params.Input[5].Optional = true;    // this sets item access as optional

      pManager.AddTextParameter("Name", "Name", "Name of the material.",
        GH_ParamAccess.item, "S235");
      Params.Input[6].Optional = true;    // this sets item access as optional
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) => pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat",
                  "Material of an element");

    protected override void SolveInstance(IGH_DataAccess DA) {
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();

      List<String> elemIds;
      List<IGH_Goo> gooInIds = new List<IGH_Goo>();
      // The return value of GetDataList is ignored, and an empty gooInIds list is passed on as it
      // is; only the identifiers readElementIDs puts in elemIds are attached below.
      DA.GetDataList(0, gooInIds);
      GHUtils.readElementIDs(gooInIds, out elemIds, true);
      GH_String strBName = new GH_String("S235");
      DA.GetData(6, ref strBName);

      double modE = _kN_cm2_.toUnit(21000.0); DA.GetData(1, ref modE); modE = _kN_cm2_.toBase(modE);
      double modG = _kN_cm2_.toUnit(8076.0); DA.GetData(2, ref modG); modG = _kN_cm2_.toBase(modG);
      double gamma = _kN_m3_.toUnit(78.5); DA.GetData(3, ref gamma); gamma = _kN_m3_.toBase(gamma);
      double alphaT = _dT_.toUnit(0.00001); DA.GetData(4, ref alphaT); alphaT = _dT_.toBase(alphaT);
      double fy = _kN_cm2_.toUnit(23.5); DA.GetData(5, ref fy); fy = _kN_cm2_.toBase(fy);

      FemMaterial mat = null;
      try {
        // With an empty elemIds the loop adds nothing, and the material is output with no
        // identifiers attached.
        mat = new FemMaterial_Isotrop("", strBName.Value, modE, modG, modG, gamma, fy, alphaT, null);
        foreach (string id in elemIds)
          mat.AddBeamId(id);
      } catch (Exception ex) {
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
          "Material #" + DA.Iteration.ToString() + " " + ex.Message);
        return;
      }

      if ((modG > 0.5 * modE) || (modG < modE / 3.0))
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "Material #" + DA.Iteration.ToString() + " : "
          + "For isotropic materials G must be larger than E/3 and smaller than E/2. "
          + "If this condition is not fulfilled the material behaves very strange. "
          + "It may lead to an unstable structure.");

      DA.SetData(0, new GH_FemMaterial(mat));
    }
     
    #region Properties
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    public override Guid ComponentGuid => new Guid("{C04CD374-FE21-4627-9DF5-9E3BC066A4DD}");

    protected override Bitmap Icon => Quadaria.Properties.Resources.MaterialProperties;
    #endregion
  }



  /// <summary>
  /// Switcher component with four shared inputs (family, name, identifiers, colour); the
  /// material-specific inputs come from the evaluation units that the sub-components register.
  /// </summary>
  public class Component_MaterialProps_6_OBSOLETE : GH_SwitcherComponent {

    public Component_MaterialProps_6_OBSOLETE()
     : base("Material Properties (Quadaria3D)", "MatProps", "Sets the characteristic parameters of a material.",
        CategoryName.name(),
        SubCategoryName.material()) { Hidden = true; }

    public override string UnitMenuName => "Material Type:";

    /// <summary>
    /// Reads subcomponents_[0], so RegisterEvaluationUnits must already have filled the list; index
    /// 0 is the isotrop sub-component because it is added first there.
    /// </summary>
    protected override string DefaultEvaluationUnit => subcomponents_[0].name();

    /// <summary>
    /// Filled only in RegisterEvaluationUnits; its order sets the default unit, and SolveInstance
    /// searches it by name.
    /// </summary>
    private List<SubComponent> subcomponents_ = new List<SubComponent>();


    protected override void RegisterInputParams(GH_InputParamManager pManager) {

      pManager.AddTextParameter("Family of material", "Family",
        "Family of the material. Can be 'steel', 'aluminum', 'wood' or 'concrete'.",
        GH_ParamAccess.item, "Steel");
      Params.Input[0].Optional = true;   // this sets item access as optional

      pManager.AddTextParameter("Name", "Name", "Name of the material.",
        GH_ParamAccess.item, "S235");
      Params.Input[1].Optional = true;    // this sets item access as optional

      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach the material to.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;   // this sets item access as optional

      pManager.AddColourParameter("Color", "Color",
        "Colour of the material.",
        GH_ParamAccess.item);
      Params.Input[3].Optional = true;    // this sets item access as optional
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat",
          "Material of an element"); ;
    }

    /// <summary>
    /// Each sub-component registers its own evaluation unit with the manager, and the list is kept
    /// so that solving and loading can reach the same instances.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      subcomponents_.Add(new SubComponent_MaterialPropsIsotrop_6_OBSOLETE());
      subcomponents_.Add(new SubComponent_MaterialPropsOrthotropic());
      foreach (SubComponent com in subcomponents_)
        com.registerEvaluationUnits(mngr);
    }

    /// <summary>
    /// Runs the base handling first and then passes the load event to every registered
    /// sub-component.
    /// </summary>
    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
      foreach (SubComponent com in subcomponents_)
        com.OnComponentLoaded();
    }

    /// <summary>
    /// A null unit ends the solve with no output set. Otherwise the first sub-component whose
    /// name() equals unit.Name solves; for example, "Isotrop" selects the isotrop sub-component. A
    /// non-empty message is posted at the level it reports, with a suffix added, and if no name
    /// matches an exception is thrown.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
      if (unit != null) {
        foreach (SubComponent com in subcomponents_) {
          if (unit.Name.Equals(com.name())) {
            String msg;
            GH_RuntimeMessageLevel ghlevel;
            com.SolveInstance(DA, out msg, out ghlevel);
            if (msg != "")
              this.AddRuntimeMessage(ghlevel, msg + " May cause errors in exported models.");
            return;
          }
        }
        throw new Exception("Invalid sub-component");
      }
    }

    #region Properties
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    public override Guid ComponentGuid => new Guid("{32C8FFBF-CDDA-4251-BF99-DB1BFECBB84C}");

    protected override Bitmap Icon => Quadaria.Properties.Resources.MaterialProperties;
    #endregion
  }

  /// <summary>
  /// Registers the isotrop evaluation unit with its own numeric inputs. Solving goes to a new
  /// SubComponent_MaterialPropsIsotrop on each call, which works on the same DA and so on the
  /// inputs registered here.
  /// </summary>
  public class SubComponent_MaterialPropsIsotrop_6_OBSOLETE : SubComponent {
    /// <summary>
    /// This name is the key the switcher compares with unit.Name, and it also becomes the name of
    /// the evaluation unit registered below.
    /// </summary>
    public override string name() => "Isotrop";
    public override string display_name() => "Isotrop";

    public override void SolveInstance(IGH_DataAccess DA, out String msg, out GH_RuntimeMessageLevel level)
      => new SubComponent_MaterialPropsIsotrop().SolveInstance(DA, out msg, out level);

    public override void registerEvaluationUnits(EvaluationUnitManager mngr) {
      UnitsConversionFactory convF = UnitsConversionFactories.Conv();
      UnitConversion _kN_cm2_ = convF.kN_cm2();
      UnitConversion _kN_m3_ = convF.kN_m3();
      UnitConversion _dT_ = convF._dT();
      UnitsConversionFactory iconvF = UnitsConversionFactories.CrossConvToBase();
      UnitConversion _kN_cm2_i = iconvF.kN_cm2();
      UnitConversion _kN_m3_i = iconvF.kN_m3();
      UnitConversion _dT_i = iconvF._dT();

      // The unit is registered with the manager before its inputs are added, and its inputs are
      // indexed from 0 within the unit, apart from the component's shared inputs.
      EvaluationUnit eu = new EvaluationUnit(this.name(), this.display_name(),
        "Defines the mechanic properties of an isotrop material.", null);
      eu.Icon = Quadaria.Properties.Resources.MaterialProperties;
      mngr.RegisterUnit(eu);
      eu.RegisterInputParam(new Param_Number(), "Young's Modulus " + _kN_cm2_.unitB, "E",
        "Young's Modulus " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, new GH_Number(_kN_cm2_.toUnit(_kN_cm2_i.toBase(21000.0))));
      eu.Inputs[0].Parameter.Optional = true;    // this sets item access as optional

      // G12 and G3 both default to the converted 8076.0, so with nothing connected the two shear
      // moduli are equal.
      eu.RegisterInputParam(new Param_Number(), "In-plane shear modulus " + _kN_cm2_.unitB, "G12",
        "In-plane shear modulus " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, new GH_Number(_kN_cm2_.toUnit(_kN_cm2_i.toBase(8076.0))));
      eu.Inputs[1].Parameter.Optional = true;    // this sets item access as optional

      eu.RegisterInputParam(new Param_Number(), "Transverse shear modulus " + _kN_cm2_.unitB, "G3",
        "Transverse shear modulus " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, new GH_Number(_kN_cm2_.toUnit(_kN_cm2_i.toBase(8076.0))));
      eu.Inputs[2].Parameter.Optional = true;    // this sets item access as optional

      eu.RegisterInputParam(new Param_Number(), "Specific weight " + _kN_m3_.unitB, "gamma",
        "Specific weight " + _kN_m3_.unitB + " of material.",
        GH_ParamAccess.item, new GH_Number(_kN_m3_.toUnit(_kN_m3_i.toBase(78.5))));
      eu.Inputs[3].Parameter.Optional = true;    // this sets item access as optional

      eu.RegisterInputParam(new Param_Number(), "Coefficient of thermal expansion " + _dT_.unitB, "alphaT",
        "Coefficient of thermal expansion " + _dT_.unitB + " of the material.",
        GH_ParamAccess.item, new GH_Number(_dT_.toUnit(_dT_i.toBase(0.00001))));
      eu.Inputs[4].Parameter.Optional = true;    // this sets item access as optional

      eu.RegisterInputParam(new Param_Number(), "Yield strength " + _kN_cm2_.unitB, "fy",
        "Yield strength " + _kN_cm2_.unitB + " of the material.",
        GH_ParamAccess.item, new GH_Number(_kN_cm2_.toUnit(_kN_cm2_i.toBase(23.5))));
      eu.Inputs[5].Parameter.Optional = true;    // this sets item access as optional
    }
  }

}
