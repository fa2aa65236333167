/*
 * Exposes the stored properties of one model element as separate Grasshopper outputs.
 * RegisterOutputParams adds the element and its identifier. RegisterEvaluationUnits adds eighteen
 * more outputs to a single evaluation unit and groups some of them into collapsible Geometry,
 * Orientation and 2nd Order menus. SolveInstance hands over to SolveInstance_ only when an
 * evaluation unit is present. SolveInstance_ reads the model and the element, converts lengths and
 * forces to display units, and writes every output by position, so its output indices depend on
 * the registration order in both methods.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using GhE = Quadaria.GHopper.Elements;
using GhK = Quadaria.GHopper.Models;
using Quadaria.Utilities;
using Grasshopper.Kernel.Parameters;
using KE = Quadaria.Elements;
using gtype = Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.CrossSections;
using Instances = Grasshopper.Instances;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Geometry;
using Rhino.Geometry;
using System.Collections.Generic;
using Quadaria.Joints;

namespace Quadaria.GHopper.Elements {
  public class Component_DisassembleBeam_0_OBSOLETE : GH_SwitcherComponent {
      public Component_DisassembleBeam_0_OBSOLETE() : base(
        //Name
        "Disassemble Element (Quadaria3D)",
        //Nickname
        "Disassemble",
        //Description
        "Decomposes beams and shells into their components.",
        //Category
        Quadaria.GHopper.Utilities.CategoryName.name(),
        //Subcategory
        Quadaria.GHopper.Utilities.SubCategoryName.model()) {
         // Hides the component's preview geometry in the Rhino viewport.
         Hidden = true;
      }

      protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
        // Both inputs use item access, so SolveInstance_ handles one model and one element per
        // iteration.
        pManager.AddParameter(new GhK.Param_Model(), "Model", "Model", "Model to which the elements to be disassembled belong", GH_ParamAccess.item);
        pManager.AddParameter(new Param_Element(), "Element", "Elem", "Beam or shell to disassemble.", GH_ParamAccess.item);
      }

      protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
        pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Element");
        pManager.Register_StringParam("Element identifier", "ElemId", "Identifier of the element");
      }

      protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {

        // This is the only unit registered. SolveInstance needs a non-null unit before it does any
        // work.
        EvaluationUnit unit = new EvaluationUnit("Disassemble", "Disassemble", "Disassembles elements into their components", Resources.DissambleBeam);
        mngr.RegisterUnit(unit);

        // A concise reference to unit conversion helpers:
        UnitsConversionFactory conv = UnitsConversionFactories.Conv();
        // Only the unitB labels of these converters are used here, to build output names.
        // SolveInstance_ creates its own converters to convert the values.
        UnitConversion cm = conv.cm();
        UnitConversion m = conv.m();
        UnitConversion kN = conv.kN();

        // Outputs
        unit.RegisterOutputParam(new Param_Curve(), "Axis of element", "Axis", "Longitudinal axis of beam.");
        // Counting the Axis output as unit output 0, this is unit output 1. SolveInstance_ writes
        // each unit output at its unit index plus 2, because the element and its identifier take
        // positions 0 and 1: Axis is written at 2 and Alpha at 19.
        unit.RegisterOutputParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section of the element");
        // SolveInstance_ always sends twelve values here. An element that is not a BuilderBeam, a
        // beam without a joint, or a joint entry that is null each give -1.
        unit.RegisterOutputParam(new Param_Integer(), "Joints", "Joints",
          "Joints at the endpoints of the beam. '-1' means fixed, '0' means free, all other positive values represent the corresponding spring-stiffness. " +
          "The first six values symbolize the DOFs of the joint at the starting point of the beam, the last six those at the end-point.");
        unit.RegisterOutputParam(new Param_FemMaterial(), "Material", "Mat", "Material of the element");

        unit.RegisterOutputParam(new Param_Plane(), "Local coordinate system", "LCoSys", "Plane oriented according to the beams local coordinate system.");
        
        unit.RegisterOutputParam(new Param_Boolean(), "Element is active", "Active", "True if the element is active.");
        unit.RegisterOutputParam(new Param_Boolean(), "Bending", "Bending", "True if a beam has bending stiffness. Otherwise it is a truss.");
        unit.RegisterOutputParam(new Param_Vector(), "Local eccentricity " + cm.unitB, "Ecce-loc", "Part of beam eccentricity " + cm.unitB + " which is defined in local beam coordinates.");
        unit.RegisterOutputParam(new Param_Vector(), "Global eccentricity " + cm.unitB, "ecce-glo", "Part of beam eccentricity " + cm.unitB + " which is defined in global coordinates.");

        // Second order
        unit.RegisterOutputParam(new Param_Boolean(), "Consider Buckling", "Buckling", "If true cross section optimization of the element is done considering buckling. " +
          "Deactivating buckling can be useful for simulating slender elements which you want to pretension in reality but not in the numerical model.");
        // The three buckling lengths are labelled in metres, but SolveInstance_ passes them on
        // without a unit conversion.
        unit.RegisterOutputParam(new Param_Number(), "Buckling Length Y " + m.unitB, "BklLenY", "Buckling length " + m.unitB + " of beam in local Y-direction.");
        unit.RegisterOutputParam(new Param_Number(), "Buckling Length Z " + m.unitB, "BklLenZ", "Buckling length " + m.unitB + " of beam in local Z-direction.");
        unit.RegisterOutputParam(new Param_Number(), "Buckling Length LT " + m.unitB, "BklLenLT", "Buckling length " + m.unitB + " of beam for lateral torsional buckling."); 
        unit.RegisterOutputParam(new Param_Number(), "lg " + cm.unitB, "lg", "Distance of transverse load " + cm.unitB + " from the center of shear of the cross section. Is positive if the load points towards the shear center " + 
          "and acts destabilizing for lateral torsional buckling.");
        // The value is converted with the kN converter in SolveInstance_.
        unit.RegisterOutputParam(new Param_Number(), "NII "+ kN.unitB, "NII", "Normal force "+ kN.unitB+" that induces second order effects. Tension is positive, compression negative.");

        // orientation
        unit.RegisterOutputParam(new Param_Vector(), "X-Orientation", "X-ori", "Set X-Orientation of the beam: Flips X-axis of the beam if it points in opposite direction to this vector.");
        unit.RegisterOutputParam(new Param_Vector(), "Z-Orientation", "Z-ori", "New orientation of the local Z-axis of beam.");
        unit.RegisterOutputParam(new Param_Number(), "Alpha [deg]", "Alpha", "Rotation angle about local X-axis [deg] in addition to orientation given by orientation vector.");

        // Menus

        // Line
        GH_ExtendableMenu menu_geometry = new GH_ExtendableMenu(0, "menu_geometry") {
          Name = "Geometry"
        };
        // Each menu is collapsed, then attached to the unit, and only then given its plugs.
        menu_geometry.Collapse();
        unit.AddMenu(menu_geometry);
        // Plugs point to unit outputs by position: 0 Axis, 4 LCoSys, 7 Ecce-loc, 8 ecce-glo.
        // Inserting an output earlier in the list shifts these indices. Outputs 1, 2, 3, 5 and 6
        // go into no menu.
        menu_geometry.RegisterOutputPlug(unit.Outputs[0]);
        menu_geometry.RegisterOutputPlug(unit.Outputs[4]);
        menu_geometry.RegisterOutputPlug(unit.Outputs[7]);
        menu_geometry.RegisterOutputPlug(unit.Outputs[8]);

        // Orientation
        GH_ExtendableMenu menu_orientation = new GH_ExtendableMenu(1, "menu_geometry") {
          Name = "Orientation"
        };
        menu_orientation.Collapse();
        unit.AddMenu(menu_orientation);
        // Unit outputs 15 to 17 are X-ori, Z-ori and Alpha.
        menu_orientation.RegisterOutputPlug(unit.Outputs[15]);
        menu_orientation.RegisterOutputPlug(unit.Outputs[16]);
        menu_orientation.RegisterOutputPlug(unit.Outputs[17]);

        // Second order menu
        GH_ExtendableMenu menu_SOT = new GH_ExtendableMenu(2, "menu_geometry") {
          Name = "2nd Order"
        };
        menu_SOT.Collapse();
        unit.AddMenu(menu_SOT);
        // Unit outputs 9 to 14 are Buckling, the three buckling lengths, lg and NII.
        menu_SOT.RegisterOutputPlug(unit.Outputs[9]);
        menu_SOT.RegisterOutputPlug(unit.Outputs[10]);
        menu_SOT.RegisterOutputPlug(unit.Outputs[11]);
        menu_SOT.RegisterOutputPlug(unit.Outputs[12]);
        menu_SOT.RegisterOutputPlug(unit.Outputs[13]);
        menu_SOT.RegisterOutputPlug(unit.Outputs[14]);

      }

      protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
        // With no active unit, no output is set for this iteration.
        if (unit != null) SolveInstance_(DA);
        return;
      }

      protected void SolveInstance_(IGH_DataAccess DA) {

        // unit conversion for outputs:
        UnitsConversionFactory conv = UnitsConversionFactories.Conv();
        UnitConversion cm = conv.cm();
        UnitConversion m = conv.m();
        UnitConversion kN = conv.kN();

        // Model
        GhK.GH_Model gh_model = null;
        // Both the model and the element must be supplied. If either GetData fails, the method
        // returns and leaves every output empty.
        if (!DA.GetData(0, ref gh_model)) return;
        Model model = gh_model.Value;

        // Element
        GhE.GH_Element gH = null;
        if (!DA.GetData(1, ref gH)) return;
        KE.BuilderElement builder_element = gH.Value;

        // Geometry
        MessageLogger logger = new MessageLogger();
        // The element's position points feed both the axis line and the origin of the local plane.
        IReadOnlyList<Point3> geo_pts = builder_element.Pos.Points();
        if (logger.hasMessage()) throw new Exception(logger.message());
        Line3 acLine = new Line3(geo_pts);
        GH_CrossSection gHsec = new GH_CrossSection(builder_element.crosec);
        List<double> gHJoint = new List<double>();
        // Starts with all twelve degrees of freedom at -1, which the Joints output describes as
        // fixed.
        for (int i = 0; i < 12; i++) gHJoint.Add(-1);
        // Only beams carry a joint. Shells and other elements keep all twelve values at -1.
        if (builder_element is KE.BuilderBeam) {
          Joint joint = (builder_element as KE.BuilderBeam).joint;
          if (joint != null) {
            for (int i = 0; i < 12; i++)
              gHJoint[i] = joint.c[i] ?? -1;
          }
        }

        GH_FemMaterial gHFemMat = null;
        // The material comes from the element's cross section, not from the model.
        gHFemMat = new GH_FemMaterial(builder_element.crosec.material);

        // Geometry eccentricities
        Vector3 loc_ecce = new Vector3(0, 0, 0);
        // A missing eccentricity is reported as a zero vector. A present one is converted with the
        // cm converter.
        if (builder_element.ecce_loc != null)
          loc_ecce = cm.toUnit(builder_element.ecce_loc);

        Vector3 glo_ecce = new Vector3(0, 0, 0);
        if (builder_element.ecce_glo != null)
          glo_ecce = cm.toUnit(builder_element.ecce_glo);

        // Orientation
        Vector3[] cs = builder_element.Ori.CooSys(builder_element.Pos, 0);
        // The first two vectors that CooSys returns, evaluated with 0 as its second argument, give
        // the local x and y axes used for the plane.
        Vector3 x_ax = cs[0];
        Vector3 y_ax = cs[1];

        // LCS
        if (geo_pts.Count > 0) {
          // The plane is anchored at the first position point. If the element has no points,
          // output 6 is explicitly set to null.
          Plane3 lcs = new Plane3(geo_pts[0], x_ax, y_ax);
          DA.SetData(6, new GH_Plane(lcs.Convert()));
        } else DA.SetData(6, null);

        // Settings of an Element with buckling
        double bucklingLength_y = 0, bucklingLength_z = 0, bucklingLength_LT = 0;
        // These values stay at zero, and the orientation vectors stay null, for elements that are
        // not straight-line elements.
        double lg = 0;
        Vector3? XOri = null;
        Vector3? ZOri = null;
        double Alpha = 0;
        // The as-cast yields null for other element types, which skips the whole block below.
        KE.BuilderElementStraightLine beam = builder_element as KE.BuilderElementStraightLine;
        if (beam != null) {
          // zg is converted with the cm converter to give lg.
          lg = cm.toUnit(beam.zg);
          XOri = beam.Ori.XOri;
          ZOri = beam.Ori.ZOri;
          // Alpha is passed through Utils.ToDeg before output, to match the output's degree label.
          Alpha = Utils.ToDeg(beam.Ori.Alpha);
          bucklingLength_y = beam.BucklingLength(KE.BuilderElementStraightLine.BucklingDir.bklY);
          bucklingLength_z = beam.BucklingLength(KE.BuilderElementStraightLine.BucklingDir.bklZ);
          bucklingLength_LT =
            beam.BucklingLength(KE.BuilderElementStraightLine.BucklingDir.bklLT);
        }

        // Set Data
        DA.SetData(0, gH);
        // Output 0 passes on the incoming element goo unchanged.
        DA.SetData(1, new GH_String(builder_element.id));
        DA.SetData(2, new GH_Line(acLine.Convert()));
        DA.SetData(3, gHsec);
        // All twelve joint values go out as one list.
        DA.SetDataList(4, gHJoint);
        DA.SetData(5, gHFemMat);
        DA.SetData(7, new GH_Boolean(builder_element.is_active));
        DA.SetData(8, new GH_Boolean(builder_element.bending_stiff));
        DA.SetData(9, new GH_Vector(loc_ecce.Convert()));
        DA.SetData(10, new GH_Vector(glo_ecce.Convert()));
        DA.SetData(11, new GH_Boolean(builder_element.canBuckle));
        DA.SetData(12, new GH_Number(bucklingLength_y));
        DA.SetData(13, new GH_Number(bucklingLength_z));
        DA.SetData(14, new GH_Number(bucklingLength_LT));
        DA.SetData(15, new GH_Number(lg));
        DA.SetData(16, new GH_Number(kN.toUnit(builder_element.nII)));
        // X-ori and Z-ori stay unset when the orientation has no such vector or the element is not
        // a straight-line element.
        if(XOri != null) DA.SetData(17, new GH_Vector(((Vector3)XOri).Convert()));
        if (ZOri != null) DA.SetData(18, new GH_Vector(((Vector3)ZOri).Convert()));
        DA.SetData(19, new GH_Number(Alpha));
      }

    public override Guid ComponentGuid {
        // Grasshopper identifies the component by this GUID in saved documents, so it must stay
        // the same.
        get { return new Guid("{35251CEC-EDCB-42B8-9D99-BBF6BC1069D8}"); }
    }

    public override GH_Exposure Exposure {
        // Keeps the component off the toolbar while still letting saved documents load it.
        get { return GH_Exposure.hidden; }
      }

      protected override Bitmap Icon {
        get { return Quadaria.Properties.Resources.DissambleBeam; }
      }
  }
}
