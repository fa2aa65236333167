/*
 * Declares the persistent Grasshopper parameter that carries GH_FemMaterial values. It is used as
 * the material input and output of the components in this namespace.
 */
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.Materials;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Materials
{
  public class Param_FemMaterial : GH_PersistentParam<GH_FemMaterial>
  {
    public Param_FemMaterial()
      : base(new GH_InstanceDescription("Material (Quadaria3D)",
        "Material",
        "Material for static calculations",
        CategoryName.name(), SubCategoryName.parameter()))
    { }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.Material; }
    }
    public override Guid ComponentGuid
    {
      get { return new Guid("{93BB7127-45CA-4AC0-BEB9-B7C0DE219B5B}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }


    protected override string HtmlHelp_Source()
    {
      var _help = new GH_HtmlFormatter(this)
      {
        Title = "Material (Quadaria3D)",
        Description = "Contains material properties.",
        ContactURI = "info@structures.example",
      };
      _help.AddRemark("In Quadaria3D a material is defined by Young's Modulus, shear modulus," +
        " specific weight, thermal expansion coefficient and yield strength.",
        GH_HtmlFormatterPalette.Default, GH_HtmlFormatterPalette.Alert);
      return _help.HtmlFormat();
    }

    /// <summary>
    /// Provides the empty goo the persistent parameter creates before filling it.
    /// </summary>
    protected override GH_FemMaterial InstantiateT()
    { return new GH_FemMaterial(); }

    /// <summary>
    /// Wraps a raw FemMaterial in a GH_FemMaterial. Any other object returns null, and the base
    /// class then handles that data.
    /// </summary>
    protected override GH_FemMaterial PreferredCast(object data)
    {
      FemMaterial fel = data as FemMaterial;
      if (fel == null) { return null; }
      return new GH_FemMaterial(fel);
    }
    /// <summary>
    /// Both prompts return cancel, so materials cannot be set through the parameter's prompt menu
    /// and must come from wires or stored data.
    /// </summary>
    protected override GH_GetterResult Prompt_Plural(ref List<GH_FemMaterial> values)
    {
      return GH_GetterResult.cancel;
    }
    protected override GH_GetterResult Prompt_Singular(ref GH_FemMaterial value)
    {
      return GH_GetterResult.cancel;
    }
  }
}
