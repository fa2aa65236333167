/*
 * Declares the Grasshopper parameter type that carries GH_CrossSection values; the cross section
 * components use it for their inputs and outputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.CrossSections
{
  public class Param_CrossSection : GH_PersistentParam<GH_CrossSection>
  {
    public Param_CrossSection() : base(
      new GH_InstanceDescription(
        "Cross-section (Quadaria3D)",
        "CroSec",
        "Cross-section properties of a beam or shell",
        CategoryName.name(),
        SubCategoryName.parameter())
    ) { }

    protected override string HtmlHelp_Source()
    {
      var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
      {
        Title = "Cross section (Quadaria3D)",
        Description = "Represents a cross section to be used for a finite element",
        ContactURI = "info@support.example"
      };
      formatter.AddRemark(
          "A cross section is defined by its type of shape and geometric properties that define it."
        );
        formatter.AddRemark(
          "Cross sections can have a family name. The family name defines the group of cross sections from which the the most appropriate on is chosen in case of cross section optimization "
        );
      return formatter.HtmlFormat();
    }

    /// <summary>
    /// Supplies the empty GH_CrossSection that Grasshopper fills when it creates or reads values of
    /// this parameter.
    /// </summary>
    protected override GH_CrossSection InstantiateT()
    {
      return new GH_CrossSection();
    }

    /// <summary>
    /// Raw CroSec objects are wrapped directly. Returning null leaves any other data to the default
    /// cast path, where GH_CrossSection.CastFrom accepts nothing.
    /// </summary>
    protected override GH_CrossSection PreferredCast(object data)
    {
      if (data is CroSec)
        return new GH_CrossSection((CroSec)data);
      return null;
    }

    /// <summary>
    /// Both prompts cancel, so values cannot be set through the parameter's prompt.
    /// </summary>
    protected override Grasshopper.Kernel.GH_GetterResult 
      Prompt_Plural(ref List<GH_CrossSection> values)
    {
      return GH_GetterResult.cancel;
    }

    protected override Grasshopper.Kernel.GH_GetterResult 
      Prompt_Singular(ref GH_CrossSection value)
    {
      return GH_GetterResult.cancel;
    }

    #region Icon and Description
    public override Guid ComponentGuid
    {
      get { return new Guid("{DF2B3A26-B03F-44d5-9516-C4E7668D3E7A}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.ParamsCrossSection; }
    }
    #endregion
  };
}
