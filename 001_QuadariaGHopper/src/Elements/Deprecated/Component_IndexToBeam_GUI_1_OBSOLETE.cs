/*
 * Grasshopper component that turns two node indexes into one beam. It reads the two indexes, an
 * optional local z-axis vector, an optional colour and an identifier, takes the default beam
 * cross-section, and hands everything to IndexToBeam.solve. The resulting BuilderBeam, if any, is
 * wrapped in a GH_Element and set on the single output. The constructor turns preview off, and the
 * hidden exposure keeps the component out of the toolbar.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Rhino.Geometry;
using Vector3 = Quadaria.Geometry.Vector3;

namespace Quadaria.GHopper.Elements.Deprecated
{
  public class Component_IndexToBeam_GUI_1_OBSOLETE : GH_Component
  {
    /// <summary>
    /// These defaults are also registered on the optional inputs. With nothing connected, the index
    /// pair 0 and 1 links the first two nodes.
    /// </summary>
    private static readonly string default_id = "";
    private static readonly int default_indA = 0;
    private static readonly int default_indB = 1;

    public Component_IndexToBeam_GUI_1_OBSOLETE() : base(
      "Index to Beam (Quadaria3D)", "IndToBeam"
      , "Creates beams with default properties from given node indexes."
      , CategoryName.name(), SubCategoryName.model()
    )
    {
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddIntegerParameter
      (
        "Index A", "iA", "Index of starting point of beam", GH_ParamAccess.item,
        default_indA
      );
      pManager[0].Optional = true;
      pManager.AddIntegerParameter
      (
        "Index B", "iB", "Index of endpoint of beam", GH_ParamAccess.item,
        default_indB
      );
      pManager[1].Optional = true;
      pManager.AddVectorParameter
      (
        "Z-Orientation", "Z-Ori", "New orientation of the local Z-axis of beam.",
        GH_ParamAccess.item
      );
      pManager[2].Optional = true;
      pManager.AddColourParameter
        (
          "Color", "Color", "Color of the beam.", GH_ParamAccess.item
        );
      pManager[3].Optional = true;
      pManager.AddTextParameter
      (
        "Identifier", "Id", "Identifier of beam in model. Need not be unique.",
        GH_ParamAccess.item,
        default_id
      );
      pManager[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam
        (new Param_Element(), "Element", "Elem", "Beam");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // collect and convert input parameters

      GH_Integer idxA = new GH_Integer(default_indA);
      DA.GetData(0, ref idxA);
      GH_Integer idxB = new GH_Integer(default_indB);
      DA.GetData(1, ref idxB);
      GH_Vector z = new GH_Vector();
      // Z-axis and colour stay null when their inputs carry no data, so solve receives null
      // instead of an invented vector or colour.
      Vector3? z_ax = null;
      if (DA.GetData(2, ref z))
        z_ax = z.Value.Convert();
      GH_Colour c = new GH_Colour();
      Color? col = null;
      if (DA.GetData(3, ref c))
        col = c.Value;
      GH_String strGuid = new GH_String(default_id);
      DA.GetData(4, ref strGuid);

      // Every beam made by this component shares the cross-section held by the default singleton.
      CroSec_Beam cs_beam = CroSec_Default.Instance().beam;
      BuilderBeam beam;
      IndexToBeam.solve(idxA.Value, idxB.Value, z_ax, col, strGuid.Value, cs_beam, out beam);

      // When solve yields no beam, the output is left unset rather than receiving a null element.
      if (null != beam)
        DA.SetData(0, new GH_Element(beam));
    }

    /// <summary>
    /// Grasshopper uses this GUID to identify the component in saved definitions, so changing it
    /// stops existing files from finding the component.
    /// </summary>
    public override Guid ComponentGuid
      => new Guid("{D7970605-4319-452A-B948-61C3CBD7A9E6}");

    public override GH_Exposure Exposure => GH_Exposure.hidden;
    protected override System.Drawing.Bitmap Icon => Resources.IndexToBeam;
  }
}
