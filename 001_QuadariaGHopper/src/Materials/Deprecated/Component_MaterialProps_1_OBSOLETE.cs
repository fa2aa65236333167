/*
 * Keeps an outdated material-properties component loadable under its GUID, with its old name,
 * inputs and output. The inputs still carry their defaults, but SolveInstance never reads them and
 * never sets the output. It only posts an error that points to the newer component.
 */
using System;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Materials.Deprecated
{
  /// <summary>
  /// Mechanical properties of a material 
  /// </summary>
  public class Component_MaterialProps_1_OBSOLETE : GH_Component
  {
    public Component_MaterialProps_1_OBSOLETE()
      : base("Material Properties deprecated! (Quadaria3D)", "MatProps",
    "Sets the physical properties of a material.",
        CategoryName.name(),
        SubCategoryName.material())
    { }

    /// <summary>
    /// Five list inputs are registered so the component keeps its parameter layout, but none of
    /// them is read.
    /// </summary>
    protected override void RegisterInputParams(
      GH_InputParamManager pManager)
    {
      pManager.AddTextParameter(
        "Name", "Name",
        "Name of the material.",
        GH_ParamAccess.list,
        "S235");
      Params.Input[0].Optional = true;
      pManager.AddNumberParameter(
        "Young's Modulus [kN/cm2]", "E",
        "Young's Modulus [kN/cm2] of the material if > 0.",
        GH_ParamAccess.list, 21000 / 10000.0);
      Params.Input[1].Optional = true;
      pManager.AddNumberParameter(
        "Shear Modulus [kN/cm2]", "G",
        "Shear Modulus [kN/cm2] of the material of > 0.",
        GH_ParamAccess.list, 8076 / 10000.0);
      Params.Input[2].Optional = true;
      pManager.AddNumberParameter(
        "specific weight [kN/m3]", "gamma",
        "Specific weight [kN/m3] of material.",
        GH_ParamAccess.list, 78.5);
      Params.Input[3].Optional = true;
      pManager.AddNumberParameter(
        "fy [kN/cm2]", "fy",
        "Yield strength [kN/cm2] of the material.",
        GH_ParamAccess.list, 0.00235);
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_FemMaterial(),
        "Material", "Mat",
        "Material of a cross section-");
    }

    // This is the method that actually does the work.
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // No output is ever set, so anything downstream receives no material from this component.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
        "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      get { return Properties.Resources.MaterialProperties; }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid
    {
      // The GUID identifies this component in saved documents.
      get { return new Guid("{1F1C671A-F299-4B37-A6BC-2752FBD20091}"); }
    }

    public override GH_Exposure Exposure
    {
      // Hidden exposure keeps the component off the toolbar while existing instances stay
      // loadable.
      get { return GH_Exposure.hidden; }
    }
  }
}
