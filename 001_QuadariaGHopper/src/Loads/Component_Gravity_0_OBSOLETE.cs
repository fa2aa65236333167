/*
 * Builds a gravity load from an optional direction vector and an optional load-case number. Any
 * input that yields no data falls back to the static defaults. The defaults serve twice: as the
 * registered parameter defaults, and as the initial values SolveInstance passes by ref to GetData,
 * which leaves them in place when nothing is read. The exposure is hidden.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Loads;
using Rhino.Geometry;

namespace Quadaria.GHopper.Loads {
  public class Component_Gravity_0_OBSOLETE : GH_Component {

    public Component_Gravity_0_OBSOLETE() : base(
        "Gravity (Quadaria3D)",
        "Gravity",
        "Creates gravity from specified direction vector for given load-case. Length of vector scales the magnitude of gravity. A unit vector results in gravity like on earth.",
        CategoryName.name(),
        SubCategoryName.load()) { }
    
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
      pManager.AddVectorParameter("Vector", "Vec", "Direction of gravity []", GH_ParamAccess.item, default_gravity);
      Params.Input[0].Optional = true;
      pManager.AddIntegerParameter("LCase", "LCase", "Number of loadcase", GH_ParamAccess.item, default_loadcase);
      Params.Input[1].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_Load(),
        "Gravity", "GLoad", "Gravity load");
    }

    protected override void SolveInstance(
      IGH_DataAccess DA) {

      GH_Vector gVec = new GH_Vector(default_gravity);
      // The return value is ignored, so without data gVec keeps (0,0,-1).
      DA.GetData(0, ref gVec);
      GH_Integer gLC = new GH_Integer(default_loadcase);
      DA.GetData(1, ref gLC);
      // The Rhino vector is converted with Convert() before the gravity load is built for load
      // case gLC.Value.
      GravityLoad gLoad = new GravityLoad(gVec.Value.Convert(), gLC.Value);
      DA.SetData(0, new GH_Load(gLoad));
    }
    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{f4ce07b2-7e3c-4542-acb7-0923d141ab25}"); }
    }

    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden; } }

    protected override Bitmap Icon
    {
      get { return Properties.Resources.Gravity; }
    }

    /// <summary>
    /// Static so that registration and SolveInstance share one value; load case 0 applies when
    /// LCase has no data.
    /// </summary>
    static int default_loadcase = 0;
    static Vector3d default_gravity = new Vector3d(0.0, 0.0, -1.0);
  }
}
