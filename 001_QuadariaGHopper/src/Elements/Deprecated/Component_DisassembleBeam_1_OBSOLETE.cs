/*
 * Splits one element into its identifier, axis line, cross section, material, active and bending
 * flags, and a plane in its local coordinate system. An optional point list is passed to the
 * element's position so that its end points can be resolved. Any message logged while doing so is
 * turned into an exception. Every solve first posts a warning that a newer component exists, and
 * then writes the outputs by the index they were registered under.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Rhino.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Elements.Deprecated
{
  /// <summary>
  /// Quadaria Element component. This is an interface to use Quadaria's API in Grasshopper.
  /// </summary>
  public class Component_DisassembleBeam_1_OBSOLETE : GH_Component
  {
    #region public_methods
    /// <summary>
    /// Constructor
    /// </summary>
    public Component_DisassembleBeam_1_OBSOLETE ()
      : base ("Disassemble Beam (Quadaria3D)", "Disassemble",
          "Decomposes beams into their components.",
          CategoryName.name (), SubCategoryName.model ())
    { }
    #endregion

    #region properties
    /// <summary>
    /// Ensures version compatibility
    /// </summary>
    public override Guid ComponentGuid
    { get { return new Guid ("{7766F729-48EF-4918-B6B2-AE64192D8D2A}"); } }

    /// <summary>
    /// exposure in ribbon
    /// </summary>
    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden | GH_Exposure.obscure; } }

    /// <summary>
    /// icon visible in ribbon
    /// </summary>
    protected override Bitmap Internal_Icon_24x24
    { get { return global::Quadaria.Properties.Resources.DissambleBeam; } }
    #endregion

    #region input & output register
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager)
    {
      // Points are input 0 and the beam is input 1, and SolveInstance reads them by these indexes.
      pManager.AddPointParameter ("Points", "Pts", "Input complete list of points of the model so that beams whose nodes are only given by indexes can be converted to curves",
        GH_ParamAccess.list);
      // Params.Input[0] is the points parameter just added, so it may stay unconnected.
      Params.Input [0].Optional = true;
      pManager.AddParameter (new Param_Element (), "Beam", "Beam", "Beam to disassemble.",
          GH_ParamAccess.item);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager)
    {
      // Outputs 0 to 7 are registered in this order, and SolveInstance addresses them by these
      // same numbers.
      pManager.RegisterParam (new Param_Element (), "Beam", "Beam", "Beam");
      pManager.Register_StringParam ("Beam identifier", "Beam Id", "Identifier of beam");
      pManager.Register_CurveParam ("Axis of beam", "Axis", "Axis of beam");
      pManager.RegisterParam (new Param_CrossSection (), "Cross section", "CroSec", "Cross section of beam");
      pManager.RegisterParam (new Param_FemMaterial (), "Material", "Mat", "Material of beam");
      pManager.Register_BooleanParam ("Beam is active", "is active", "True if the beam is active.");
      pManager.Register_BooleanParam ("Bending", "Bending", "True if beam has bending stiffness. Otherwise it is a truss.");
      pManager.Register_PlaneParam ("Local coordinate system", "LCoSys",
        "Plane oriented according to the beams local coordinate system.");
    }
    #endregion

    #region registration & solution

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA"> The DA object is used to retrieve from inputs and store in outputs.</param>
    ///
    protected override void SolveInstance (IGH_DataAccess DA)
    {
        // The warning is posted before any input is read, so it shows even when no beam is
        // connected.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, 
            "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
        // inputs

        GH_Element element = null;

        // An unconnected point input leaves this list empty, and it is converted and passed on as
        // it is.
        List<GH_Point> points = new List<GH_Point> ();
        DA.GetDataList (0, points);
        List<Point3> pts = FromGH.Values (points);

        // retrieve input
        if (!DA.GetData (1, ref element))
            return;

        // The logger collects problems reported by Pos.Points, which are checked right after the
        // call.
        Quadaria.Utilities.MessageLogger logger = new Quadaria.Utilities.MessageLogger ();

        // beam reference
        BuilderElement beam = element.Value;
        // pos holds the beam's end positions, resolved against pts; pos[0] later serves as the
        // plane's origin.
        var pos = beam.Pos.Points (pts, logger);
        // Throwing ends the solve before any output is set, so all outputs stay empty for this
        // beam.
        if (logger.hasMessage ())
            throw new Exception (logger.message ());
        Line3 axLine = new Line3 (pos);

        // cross section
        GH_CrossSection croSecGoo = new GH_CrossSection (beam.crosec);

        // material
        GH_FemMaterial matGoo = null;
        // The material is read from the beam's cross section, so there is no separate material
        // field on the element.
        matGoo = new GH_FemMaterial (beam.crosec.material);

        // coordinate system
        Vector3 [] cooSys = beam.Ori.CooSys (beam.Pos, 0);
        // The plane sits at the start point, with cooSys[0] and cooSys[1] as its X and Y
        // directions.
        Plane3 pl = new Plane3 (pos [0], cooSys [0], cooSys [1]);

        // outputs

        DA.SetData (7, new GH_Plane (pl.Convert ()));

        // The input element is passed through unchanged. Outputs are set by explicit index, so
        // setting the plane first does not affect the others.
        DA.SetData (0, element);
        DA.SetData (1, new GH_String (beam.id));
        // The straight axis is sent as a Line to the curve output.
        DA.SetData (2, new GH_Line (axLine.Convert ()));
        DA.SetData (3, croSecGoo);
        DA.SetData (4, matGoo);

        // These flags are copied directly from the beam.
        DA.SetData (5, new GH_Boolean (beam.is_active));
        DA.SetData (6, new GH_Boolean (beam.bending_stiff));
  }
        #endregion
  }
}
