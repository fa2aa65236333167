using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.CrossSections;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Elements.Deprecated
{
  /// <summary>
  /// Quadaria Element component. This is an interface to use Quadaria's API in Grasshopper.
  /// </summary>
  public class Component_IndexToBeam_GUI_0_OBSOLETE : GH_Component
  {
    #region public_methods
    /// <summary>
    /// Constructor
    /// </summary>
    public Component_IndexToBeam_GUI_0_OBSOLETE()
      : base("Index to Beam (Quadaria3D)", "IndToBeam",
        "Creates beams with default properties from given node indexes.",
        CategoryName.name(), SubCategoryName.model()) { Hidden = true; }
    #endregion

    #region properties
    /// <summary>
    /// Ensures version compatibility
    /// </summary>
    public override Guid ComponentGuid
    { get { return new Guid("{24D2511E-6D66-4850-B51E-088B47F64BC5}"); } }

    /// <summary>
    /// exposure in ribbon
    /// </summary>
    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden; } }

    /// <summary>
    /// icon visible in ribbon
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    { get { return Properties.Resources.IndexToBeam; } }
    #endregion

    #region input & output register
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // The defaults 0 and 1 make an unconnected component still produce a beam from node 0 to
      // node 1.
      pManager.AddIntegerParameter("Index A", "iA", "Index of starting point of beam", 
                                    GH_ParamAccess.item, default_indA);
      pManager[0].Optional = true;
      pManager.AddIntegerParameter("Index B", "iB", "Index of endpoint of beam",
                                    GH_ParamAccess.item, default_indB);
      pManager[1].Optional = true;
      pManager.AddTextParameter("Identifier", "Id", "Identifier of beam in model. Need not be unique.",
        GH_ParamAccess.item, default_id);
      // Make this parameter optional
      pManager[2].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beam");
    }
    #endregion

    #region solve instance
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA"> The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Integer indA = new GH_Integer(default_indA);
      // The return values are ignored. Missing inputs leave the preset defaults in place.
      DA.GetData(0, ref indA);
      GH_Integer indB = new GH_Integer(default_indB);
      DA.GetData(1, ref indB);
      GH_String id = new GH_String(default_id);
      DA.GetData(2, ref id);
      // Every beam built here gets the default beam cross section.
      CroSec_Beam crosec = CroSec_Default.Instance().beam;

      BuilderBeam element;
      // solve may leave element null. In that case output 0 is not set.
      IndexToBeam.solve(indA.Value, indB.Value, null, null, id.Value, crosec, out element);
      if (element != null)
        DA.SetData(0, new GH_Element(element));
    }
    #endregion

    #region global fields
    static readonly string default_id = "";
    static readonly int default_indA = 0;
    static readonly int default_indB = 1;
    #endregion
  }
}
