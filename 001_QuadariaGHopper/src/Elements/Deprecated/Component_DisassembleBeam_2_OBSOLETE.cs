/*
 * Splits one element into its parts like the older disassembler, and also reports the end joints,
 * the local and global eccentricities, the buckling settings and NII. The cross section is sent
 * out as a copy whose element ids are cleared. Output names carry unit labels taken from a units
 * conversion factory. The eccentricities are converted with the same factory's cm conversion
 * before output. Any problem in resolving the beam's end points against the optional point list is
 * thrown as an exception before any output is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.CrossSections;
using Quadaria.Geometry;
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
  public class Component_DisassembleBeam_2_OBSOLETE : GH_Component
  {
    #region public_methods
    /// <summary>
    /// Constructor
    /// </summary>
    public Component_DisassembleBeam_2_OBSOLETE ()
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
    { get { return new Guid ("{C8F3F892-2454-43FF-A26D-8EAB589D8865}"); } }

    /// <summary>
    /// exposure in ribbon
    /// </summary>
    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden; } }

    /// <summary>
    /// icon visible in ribbon
    /// </summary>
    protected override Bitmap Icon
    { get { return global::Quadaria.Properties.Resources.DissambleBeam; } }
    #endregion

    #region input & output register
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddPointParameter ("Points", "Pts", "Input complete list of points of the model so that beams whose nodes are only given by indexes can be converted to curves",
        GH_ParamAccess.list);
      Params.Input [0].Optional = true;
      pManager.AddParameter (new Param_Element (), "Beam", "Beam", "Beam to disassemble.",
          GH_ParamAccess.item);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager)
    {
      // The factory and its conversions are used here only for their unitB labels, which are
      // appended to the names and descriptions.
      Quadaria.Utilities.UnitsConversionFactory ucf = Quadaria.Utilities.UnitsConversionFactories.Conv ();
      Quadaria.Utilities.UnitConversion cm = ucf.cm ();
      Quadaria.Utilities.UnitConversion m = ucf.m ();
      Quadaria.Utilities.UnitConversion kN = ucf.kN ();

      pManager.RegisterParam (new Param_Element (), "Beam", "Beam", "Beam");
      pManager.Register_StringParam ("Beam identifier", "Beam Id", "Identifier of beam");
      pManager.Register_CurveParam ("Axis of beam", "Axis", "Axis of beam");
      pManager.RegisterParam (new Param_CrossSection (), "Cross section", "CroSec", "Cross section of beam");
      // The joint output is filled with exactly twelve values, six for the start and six for the
      // end.
      pManager.Register_DoubleParam ("Joints", "Joints",
        "Joints at the endpoints of the beam. '-1' means fixed, '0' means free, all other positive values represent the corresponding spring-stiffness. The first six values symbolize the DOFs of the joint at the starting point of the beam, the last six those at the end-point.");
      pManager.RegisterParam (new Param_FemMaterial (), "Material", "Mat", "Material of beam");
      pManager.Register_BooleanParam ("Beam is active", "is active", "True if the beam is active.");
      pManager.Register_BooleanParam ("Bending", "Bending", "True if beam has bending stiffness. Otherwise it is a truss.");
      pManager.Register_PlaneParam ("Local coordinate system", "LCoSys",
        "Plane oriented according to the beams local coordinate system.");
      // The eccentricity labels use the cm unit, which matches the toUnit conversion applied in
      // SolveInstance.
      pManager.Register_VectorParam ("Local eccentricity" + cm.unitB, "Ecce-loc",
        "Part of beam eccentricity " + cm.unitB + " which is defined in local beam coordinates.");
      pManager.Register_VectorParam ("Global eccentricity" + cm.unitB, "ecce-glo",
        "Part of beam eccentricity " + cm.unitB + " which is defined in global coordinates.");
      pManager.Register_BooleanParam ("Consider Buckling", "Buckling",
        "If true cross section optimization of the element is done considering buckling. Deactivating buckling can be useful for simulating slender elements which you want to pretension in reality but not in the numerical model.");
      // The buckling-length labels use the metre unit.
      pManager.Register_DoubleParam ("Buckling Length Y" + m.unitB, "BklLenY",
        "Buckling length " + m.unitB + " of element in local Y-direction if > 0.");
      pManager.Register_DoubleParam ("Buckling Length Z" + m.unitB, "BklLenZ",
        "Buckling length " + m.unitB + " of element in local Z-direction if > 0.");
      // The NII label uses the kN unit, but the value is output without any conversion.
      pManager.Register_DoubleParam ("NII" + kN.unitB, "NII",
        "Normal force " + kN.unitB + " that induces second order effects.");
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
        // inputs

        GH_Element element = null;

        // An unconnected point input leaves this list empty, and it is still passed on to
        // Pos.Points.
        List<GH_Point> points = new List<GH_Point> ();
        DA.GetDataList (0, points);
        List<Point3> pts = FromGH.Values (points);

        // retrieve input
        if (!DA.GetData (1, ref element))
            return;

        // The logger gathers problems from resolving the beam's positions and is checked straight
        // after that call.
        Quadaria.Utilities.MessageLogger logger = new Quadaria.Utilities.MessageLogger ();

        // beam reference
        BuilderElement beam = element.Value;
        // pos holds the resolved end points, which give both the axis line and the plane's origin.
        var pos = beam.Pos.Points (pts, logger);
        if (logger.hasMessage ())
            throw new Exception (logger.message ());
        Line3 axLine = new Line3 (pos);

        // cross section
        CroSec croSec = beam.crosec.Clone ();
        // clearElemIds is called on the copy, not on beam.crosec, so the output cross section
        // carries no element ids.
        croSec.clearElemIds ();
        GH_CrossSection croSecGoo = new GH_CrossSection (croSec);

        // joints
        var joints = new List<double> ();
        // Starting all twelve entries at -1 means that elements which are not a BuilderBeam, or
        // which have no joint, report every DOF as -1.
        for( int i=0; i<12; ++i)
          joints.Add( -1.0);
        if( beam is BuilderBeam)
        {
          Quadaria.Joints.Joint joint = (beam as BuilderBeam).joint;
          if (joint != null)
          {
            // Each null entry in joint.c becomes -1, and every other entry gives its value. For
            // example, c[3] = 0 outputs 0, while a null c[4] outputs -1.
            for (int i = 0; i < 12; i++)
              joints [i] = joint.c [i] == null ? -1 : joint.c [i].GetValueOrDefault ();
          }
        }

        // material
        GH_FemMaterial matGoo = null;
        // The material comes from the beam's own cross section, not from the cleared copy.
        matGoo = new GH_FemMaterial (beam.crosec.material);

        // eccentricity
        Quadaria.Utilities.UnitConversion conv = Quadaria.Utilities.UnitsConversionFactories.Conv ().cm ();

        // The zero vectors are overwritten at once with the beam's eccentricities, converted by
        // toUnit into the cm unit.
        Vector3 e_loc = new Vector3 (0, 0, 0);
        e_loc = conv.toUnit (beam.ecce_loc);
        Vector3 e_glo = new Vector3 (0, 0, 0);
        e_glo = conv.toUnit (beam.ecce_glo);

        // coordinate system
        Vector3 [] cooSys = beam.Ori.CooSys (beam.Pos, 0);
        // The plane sits at the start point, with cooSys[0] and cooSys[1] as its X and Y
        // directions.
        Plane3 pl = new Plane3 (pos [0], cooSys [0], cooSys [1]);

        // outputs

        DA.SetData (8, new GH_Plane (pl.Convert ()));

        // buckling
        double lbr_y = 0, lbr_z = 0;
        // Only straight-line elements supply buckling lengths, so any other element reports 0 for
        // both directions.
        BuilderElementStraightLine b1 = beam as BuilderElementStraightLine;
        if (b1 != null)
        {
          lbr_y = b1.BucklingLength (BuilderElementStraightLine.BucklingDir.bklY);
          lbr_z = b1.BucklingLength (BuilderElementStraightLine.BucklingDir.bklZ);
        }

        DA.SetData (0, element);
        DA.SetData (1, new GH_String (beam.id));
        DA.SetData (2, new GH_Line (axLine.Convert ()));
        DA.SetData (3, croSecGoo);

        // The joints are set as a list, so the Joints output carries the twelve values as separate
        // items.
        DA.SetDataList (4, joints);
        DA.SetData (5, matGoo);

        DA.SetData (6, new GH_Boolean (beam.is_active));
        DA.SetData (7, new GH_Boolean (beam.bending_stiff));

        // Both eccentricity vectors are already in cm at this point and are only converted to
        // Rhino vectors here.
        DA.SetData (9, new GH_Vector (e_loc.Convert()));
        DA.SetData (10, new GH_Vector (e_glo.Convert ()));

        // canBuckle is reported as stored on the element, and lbr_y and lbr_z follow it as
        // numbers.
        DA.SetData (11, new GH_Boolean (beam.canBuckle));
        DA.SetData (12, new GH_Number(lbr_y));
        DA.SetData (13, new GH_Number (lbr_z));
        // nII is output as stored, without the unit conversion that is applied to the
        // eccentricities.
        DA.SetData (14, new GH_Number (beam.nII));
    }
    #endregion
  }
}
