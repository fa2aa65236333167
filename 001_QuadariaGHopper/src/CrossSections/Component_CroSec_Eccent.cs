/*
 * Grasshopper component that returns a copy of a cross section with its local eccentricity
 * replaced by an input vector. The vector is converted from the length unit named in the input
 * label into the base unit before it is stored. The incoming cross section object itself is not
 * modified.
 */
using System;

using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Extensions;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Geometry;

using System.Windows.Forms;

using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Results;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Elements;
using Quadaria.Utilities;

using Quadaria.Properties;

using Rhino.Geometry;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// This class implements a cross-section component for the Grasshopper user interface of Quadaria.
  /// </summary>
  public class Component_CroSec_Eccent : GH_Component
  {
    public Component_CroSec_Eccent() : base(
      "Eccentricity on Cross Section (Quadaria3D)",
      "Eccent-CroSec",
      "Sets the eccentricity of a cross section relative to the element axis in local beam coordinates.",
      Utilities.CategoryName.name(),
      Utilities.SubCategoryName.crosec())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      UnitsConversionFactory convf = UnitsConversionFactories.Conv();

      pManager.AddParameter(
        new GHopper.CrossSections.Param_CrossSection(),
        "Cross section",
        "CroSec",
        "Input cross section for which to set eccentricity",
        GH_ParamAccess.item);
      // The cm conversion supplies the unit label, so the name and description tell which unit the
      // vector components are read in.
      pManager.AddVectorParameter(
        "Local eccentricity " + convf.cm().unitB,
        "EcceLoc",
        "Vector of eccentricity in " + convf.cm().unitB + " with respect to beam axis in local beam coordinates.",
        GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec", "Cross section");
    }
    
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_CrossSection gh_cs = null;
      if (!DA.GetData(0, ref gh_cs))
        return;

      // The vector starts as zero, so it still holds a value if GetData leaves it unfilled;
      // GetData's result is not checked.
      GH_Vector ghv = new GH_Vector(new Vector3d(0.0, 0.0, 0.0));
      DA.GetData(1, ref ghv);

      // Working on a clone leaves the cross section held by the input untouched.
      CroSec cs = gh_cs.Value.Clone();

      UnitsConversionFactory convf = UnitsConversionFactories.Conv();
      // toBase converts from the unit shown in the input label. Disassemble uses toUnit with the
      // same cm conversion for its Ecce-loc output.
      cs.ecce_loc = convf.cm().toBase(ghv.Value.Convert());

      DA.SetData(0, new GH_CrossSection(cs));
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{966dF7FA-F5D4-418E-B924-DE9270551B0B}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

    // icon
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Resources.EccentricityOnCrossSection;
      }
    }
  }
}
