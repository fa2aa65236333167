using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Materials {
  /// <summary>
  /// This class provides an Grasshopper component to disassemble a material.
  /// </summary>
  public class Component_Material_Disassemble : GH_Component {
    /// <summary>
    /// Initializes a new instance of the Component_Material_Disassemble class.
    /// </summary>
    public Component_Material_Disassemble()
      : base(
          "Disassemble Material (Quadaria3D)",
          "Disassemble",
        "Retrieves properties of a material.",
        CategoryName.name(),
        SubCategoryName.material()
    ) {
      // Hides the component's geometry preview by default.
      Hidden = true;
    }
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      pManager.AddParameter(new Param_FemMaterial(),
        "Material",
        "Mat",
        "Material to disassemble.",
        GH_ParamAccess.item);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      // units
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      // Here the conversions only supply the unit labels appended to the output names.
      UnitConversion sigma = conv.kN_cm2();
      UnitConversion gamma = conv.kN_m3();
      UnitConversion temp = conv._dT();

      // This registration order is the output index order that SolveInstance walks with i++. Keep
      // both in step.
      pManager.RegisterParam(new Param_FemMaterial(),
        "Material",
        "Mat",
        "Material");
      pManager.Register_StringParam(
        "Type of material",
        "Type",
        "Type of material.");
      pManager.Register_StringParam(
        "Family name of material",
        "Family",
        "Family name of material.");
      pManager.Register_StringParam(
        "Name of material",
        "Name",
        "The name serves to identify a material uniquely upon selection from a material table.");
      pManager.Register_StringParam(
        "Elem identifiers",
        "Elem-Ids",
        "Identifiers of elements to attach material to.");
      pManager.Register_ColourParam(
        "Color",
        "Color",
        "Color of the cross section.");
      pManager.Register_DoubleParam(
        "Young's Modulus" + sigma.unitB + " dir1/2",
        "E1/2",
        "Young's Modulus in the first and second material direction.");
      pManager.Register_DoubleParam(
        "In-plane shear modulus " + sigma.unitB,
        "G12",
        "In-plane shear modulus " + sigma.unitB + " in the first material direction.");
      pManager.Register_DoubleParam(
       "In-plane lateral contraction coefficient",
       "nue12",
       "In-plane lateral contraction coefficient. ");
      pManager.Register_DoubleParam(
        "Transverse shear modulus " + sigma.unitB + " dir1/2",
        "G31/2",
        "Transverse shear modulus " + sigma.unitB + " of the material in the section "
        + "perpendicular to the first and second material direction.");
      pManager.Register_DoubleParam(
        "Specific weight " + gamma.unitB,
        "gamma",
        "Specific weight " + gamma.unitB + " of material.");
      pManager.Register_DoubleParam(
        "Coefficient of thermal expansion " + temp.unitB + " dir1/2",
        "alphaT1/2",
        "Coefficient of thermal expansion " + temp.unitB + " in the first and second material direction.");
      pManager.Register_DoubleParam(
        "Yield strength " + sigma.unitB + " dir1/2",
        "fy1/2",
        "Yield strength " + sigma.unitB + " in the first and second material direction.");
    }
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">
    /// The DA object can be used to retrieve data from input parameters and 
    /// to store data in output parameters.
    /// </param>
    protected override void SolveInstance(IGH_DataAccess DA) {
      // units
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      // Built again here to convert the stored values into the units named in the output labels.
      UnitConversion sigma = conv.kN_cm2();
      UnitConversion gamma = conv.kN_m3();
      UnitConversion temp = conv._dT();

      // attempt to fetch arguments
      GH_FemMaterial matIn = null;
      // Nothing connected or no valid item: all outputs stay empty.
      if (!DA.GetData(0, ref matIn))
        return;
      FemMaterial mat = matIn.Value;

      // assign outputs
      int i = 0;
      // Output 0 passes the input material through.
      DA.SetData(i++, matIn);
      DA.SetData(i++, new GH_String(mat.typeName()));
      DA.SetData(i++, new GH_String(mat.family));
      DA.SetData(i++, new GH_String(mat.name));
      // An empty elemIds collection gives an empty list output.
      List<GH_String> elemIds = new List<GH_String>();
      foreach (var elemId in mat.elemIds) {
        elemIds.Add(new GH_String(elemId));
      }
      // The colour output below gets no data when mat.color has no value, yet i still advances so
      // later outputs keep their indices.
      DA.SetDataList(i++, elemIds);
      // Color
      if (mat.color.HasValue)
        DA.SetData(i++, new GH_Colour( mat.color.Value));
      else
        i++;
      // moduli of elasticity
      int n_elast_modul = mat is FemMaterial_Isotrop ? 1 : 2;
      // Isotropic materials give one value per directional list, all others two (dir 0 and 1).
      List<double> values = new List<double>();
      for (int dir=0; dir < n_elast_modul; ++dir)
          values.Add(sigma.toUnit(mat.E(dir)));
      DA.SetDataList(i++, ToGH.Values( values));
      DA.SetData(i++, new GH_Number(sigma.toUnit(mat.G12())));
      // nue12 is a coefficient without units, so it is passed unconverted.
      DA.SetData(i++, new GH_Number(mat.nue12()));
      values = new List<double>();
      for (int dir=0; dir < n_elast_modul; ++dir)
          values.Add(sigma.toUnit(mat.G3( dir)));
      DA.SetDataList(i++, ToGH.Values(values));
      DA.SetData(i++, new GH_Number(gamma.toUnit(mat.gamma())));
      values = new List<double>();
      for (int dir=0; dir < n_elast_modul; ++dir)
          values.Add(mat.alphaT(dir));
      DA.SetDataList(i++, ToGH.Values(values));
      values = new List<double>();
      for (int dir=0; dir < n_elast_modul; ++dir)
          values.Add(sigma.toUnit(mat.fy(dir)));
      DA.SetDataList(i++, ToGH.Values(values));
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{3453EA97-62F8-4CFC-B484-21339CBE92DD}"); }
    }

    /// <summary>
    /// Shown in the secondary section of the material tab.
    /// </summary>
    public override GH_Exposure Exposure {
      get { return GH_Exposure.secondary; }
    }

    /// <summary>
    /// Provides an Icon for every component that will be visible in the User Interface.
    /// Icons need to be 24x24 pixels.
    /// </summary>
    protected override System.Drawing.Bitmap Icon {
      get {
        return (Properties.Resources.DisassembleMaterial);
      }
    }
  }
}
