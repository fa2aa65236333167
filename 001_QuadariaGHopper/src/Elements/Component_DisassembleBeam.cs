/*
 * Splits one beam or shell element into its parts and sends each part to its own Grasshopper
 * output. The element itself and its identifier are registered as direct outputs, and the other
 * eighteen come from a single evaluation unit. SolveInstance_ writes unit output k at DA index k +
 * 2, so the order of registration in RegisterEvaluationUnits and the indices used in
 * SolveInstance_ must change together. Values with units are converted from base units to the
 * current display units through the shared conversion factory before they are output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SynoRo;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Joints;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using GH_IO.Serialization;

namespace Quadaria.GHopper.Elements
{
  /// <summary>
  /// Decomposes an element into it's components (line, cross-section,
  /// material and joints)
  /// </summary>
  public class Component_DisassembleBeam
    : GH_SwitcherComponent
  {
    public Component_DisassembleBeam()
    : base("Disassemble Element (Quadaria3D)", "Disassemble",
        "Decomposes beams and shells into their components.",
        CategoryName.name(),
        SubCategoryName.model())
    {
      // Hidden switches off the component's viewport preview by default.
      Hidden = true;
    }

    #region Overrides

    protected override void RegisterInputParams(
      GH_InputParamManager pManager)
    {
      // Item access makes the component run once for each incoming element.
      pManager.AddParameter(
        new Param_Element(), "Element", "Elem",
        "Beam or shell to disassemble.",
        GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(
      GH_OutputParamManager pManager)
    {
      // Output 0 passes the incoming element through and output 1 carries its identifier, which is
      // why every unit output registered below sits two places further on in SolveInstance_.
      pManager.RegisterParam(
        new Param_Element(),
        "Element",
        "Elem",
        "Element");

      pManager.Register_StringParam(
        "Element identifier",
        "ElemId",
        "Identifier of the element");
    }

    protected override void RegisterEvaluationUnits(
      EvaluationUnitManager mngr)
    {
      // ### Evaluation Unit : General ###

      EvaluationUnit disassemble = new EvaluationUnit(
        "Disassemble",
        "Disassemble",
        "Disassembles elements into their components",
        Properties.Resources.DissambleBeam);
      mngr.RegisterUnit(disassemble);

      // Here the conversions only supply the unit suffixes in labels and descriptions, so those
      // texts show the display units in force when the outputs are registered.
      UnitsConversionFactory cff = UnitsConversionFactories.Conv();
      UnitConversion cm = cff.cm();
      UnitConversion m = cff.m();
      UnitConversion kN = cff.kN();


      //
      // register the output parameters
      //

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Curve(),
        "Axis of element",
        "Axis",
        "Longitudinal axis of beam.");

      disassemble.RegisterOutputParam(
        new Param_CrossSection(),
        "Cross section",
        "CroSec",
        "Cross section of the element");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Integer(),
        "Joints",
        "Joints",
        "Joints at the endpoints of the beam. '-1' means fixed, '0' means free, "
        + "all other positive values represent the corresponding spring-stiffness. "
        + "The first six values symbolize the DOFs of the joint at the starting "
        + "point of the beam, the last six those at the end-point.");

      disassemble.RegisterOutputParam(
        new Param_FemMaterial(),
        "Material", "Mat",
        "Material of the element");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Plane(),
        "Local coordinate system",
        "LCoSys",
        "Plane oriented according to the beams local coordinate system.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Boolean(),
        "Element is active",
        "Active",
        "True if the element is active.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Boolean(),
        "Bending",
        "Bending",
        "True if a beam has bending stiffness. Otherwise it is a truss.");

      // SolveInstance_ converts both eccentricities through the cm conversion, which matches this
      // label's suffix.
      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "Local eccentricity " + cm.unitB, "Ecce-loc",
        "Part of beam eccentricity " + cm.unitB
        + " which is defined in local beam coordinates.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "Global eccentricity " + cm.unitB,
        "Ecce-glo",
        "Part of beam eccentricity " + cm.unitB
        + " which is defined in global coordinates.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Boolean(),
        "Consider Buckling",
        "Buckling",
        "If true cross section optimization of the element is done "
        + "considering buckling. Deactivating buckling can be "
        + "useful for simulating slender elements which you want "
        + "to pretension in reality but not in the numerical model.");

      // The three buckling lengths are filled only for straight-line elements; every other element
      // type outputs 0.
      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "Buckling Length Y " + m.unitB,
        "BklLenY",
        "Buckling length " + m.unitB + " of beam in local Y-direction.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "Buckling Length Z " + m.unitB,
        "BklLenZ",
        "Buckling length " + m.unitB + " of beam in local Z-direction.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "Buckling Length LT " + m.unitB,
        "BklLenLT",
        "Buckling length " + m.unitB
        + " of beam for lateral torsional buckling.");

      // lg is filled only for straight-line elements, from zg converted through the cm conversion;
      // other elements output 0.
      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "lg " + cm.unitB,
        "lg",
        "Distance of transverse load " + cm.unitB
        + " from the center of shear of the cross section."
        + " Is positive if the load points towards the shear center"
        + " and acts destabilizing for lateral torsional buckling.");

      // NII is converted from base units through the kN conversion before it is output.
      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "NII " + kN.unitB,
        "NII",
        "Normal force " + kN.unitB + " that induces second order effects."
        + " Tension is positive, compression negative.");

      // The three orientation outputs hold single values for straight-line elements and lists for
      // shells. They receive no data for any other element type.
      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "X-Orientation",
        "X-ori",
        "Set X-Orientation of the element: "
        + "Flips e.g. X-axis of the beam if it points in opposite direction "
        + "to this vector.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "Z-Orientation",
        "Z-ori",
        "New orientation of the local Z-axis of the element.");

      disassemble.RegisterOutputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "Alpha [deg]",
        "Alpha",
        "Rotation angle about local X-axis [deg] in addition to orientation "
        + "given by orientation vector.");

      //
      // add categories to the output parameters
      //

      GH_ExtendableMenu geometryMenu =
        new GH_ExtendableMenu(0, "menu_geometry");
      geometryMenu.Name = "Geometry";
      geometryMenu.Collapse();
      disassemble.AddMenu(geometryMenu);

      // Menus refer to outputs by registration index: 0 is Axis, 4 LCoSys, and 7 and 8 the local
      // and global eccentricities. Outputs 1, 2, 3, 5 and 6 (CroSec, Joints, Mat, Active, Bending)
      // are put in no menu.
      geometryMenu.RegisterOutputPlug(disassemble.Outputs[0]);
      geometryMenu.RegisterOutputPlug(disassemble.Outputs[4]);
      geometryMenu.RegisterOutputPlug(disassemble.Outputs[7]);
      geometryMenu.RegisterOutputPlug(disassemble.Outputs[8]);

      GH_ExtendableMenu orientationMenu =
        new GH_ExtendableMenu(1, "menu_geometry");
      orientationMenu.Name = "Orientation";
      orientationMenu.Collapse();
      disassemble.AddMenu(orientationMenu);

      // Indices 15 to 17 are X-ori, Z-ori and Alpha.
      orientationMenu.RegisterOutputPlug(disassemble.Outputs[15]);
      orientationMenu.RegisterOutputPlug(disassemble.Outputs[16]);
      orientationMenu.RegisterOutputPlug(disassemble.Outputs[17]);

      GH_ExtendableMenu secondOrderMenu =
        new GH_ExtendableMenu(2, "menu_geometry");
      secondOrderMenu.Name = "2nd Order";
      secondOrderMenu.Collapse();
      disassemble.AddMenu(secondOrderMenu);

      // Indices 9 to 14 are the buckling flag, the three buckling lengths, lg and NII.
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[9]);
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[10]);
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[11]);
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[12]);
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[13]);
      secondOrderMenu.RegisterOutputPlug(disassemble.Outputs[14]);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA,
      EvaluationUnit unit)
    {
      // With a null unit nothing is computed and no output is set.
      if (unit != null)
        SolveInstance_(DA);
    }

    protected void SolveInstance_(IGH_DataAccess DA)
    {
      UnitsConversionFactory cff = UnitsConversionFactories.Conv();
      UnitConversion cm = cff.cm();
      UnitConversion m = cff.m();
      UnitConversion kN = cff.kN();

      // get model input

      GH_Element ghElem = null;
      // Without an element the method returns before any output is set.
      if (!DA.GetData(0, ref ghElem))
        return;

      // project the output


      BuilderElement elem = ghElem.Value;

      // The axis line is built from these points, and the first point is the origin of the local
      // plane.
      IReadOnlyList<Point3> points = elem.Pos.Points();

      // The same GH_Element object is sent back out.
      GH_Element ghOutElem = ghElem;

      Line3 line = new Line3(points);

      GH_CrossSection ghOutCs =
        new GH_CrossSection(elem.crosec);

      // The twelve entries are preset to -1 (fixed). As a result, shells, beams without a joint
      // and joint entries that are null all report fixed. Example: a joint with c[2] = 500 and
      // every other entry null gives eleven -1 values with 500 at index 2.
      List<double> jntStiffn = new List<double>();
      for (int i = 0; i < 12; i++)
        jntStiffn.Add(-1);
      if (elem is Quadaria.Elements.BuilderBeam)
      {
        Joint elemJnt = (elem as Quadaria.Elements.BuilderBeam).joint;
        if (elemJnt != null)
          for (int i = 0; i < 12; i++)
            jntStiffn[i] = elemJnt.c[i] ?? -1;
      }

      // material
      GH_FemMaterial ghOutMat =
        null;
      // The material is read from the element's cross section.
      ghOutMat =
        new GH_FemMaterial(elem.crosec.material);

      // orientation
      Vector3 ghOutEccLoc = cff.cm().toUnit(elem.ecce_loc);
      // Both eccentricities are converted from base units to the cm display unit.
      Vector3 ghOutEccGlo = cff.cm().toUnit(elem.ecce_glo);
      // CooSys is evaluated for the element's position with argument 0. Entry 0 is used as the
      // local x-axis and entry 1 as the local z-axis, and both are passed to the output plane.
      Vector3[] cooSys = elem.Ori.CooSys(elem.Pos, 0);
      Vector3 x = cooSys[0];
      Vector3 z = cooSys[1];

      // plane
      if (points.Count > 0)
      {
        // An element without points gets a null plane, so points[0] is read only when it exists.
        Plane3 pln;
        pln = new Plane3(points[0], x, z);
        DA.SetData(6, new GH_Plane(GeometryExtensions.Convert(pln)));
      }
      else
        DA.SetData(6, null);

      #region straightline specifics

      // The buckling lengths and lg stay 0 unless the element is a straight line.
      double bal_l_cr_y = 0;
      double bal_l_cr_z = 0;
      double bal_l_cr_lt = 0;
      double lg = 0;
      if (elem is BuilderElementStraightLine)
      {
        BuilderElementStraightLine selem =
          elem as BuilderElementStraightLine;

        // XOri and ZOri are nullable, and an unset one leaves its output empty. Alpha is always
        // written, converted from radians to degrees.
        Vector3? refXOri = null;
        Vector3? refZOri = null;
        double aplha = 0;

        lg = cff.cm().toUnit(selem.zg);

        refXOri = selem.Ori.XOri;
        refZOri = selem.Ori.ZOri;
        aplha = Utils.ToDeg(selem.Ori.Alpha);
        if (refXOri != null)
          DA.SetData(17, new GH_Vector(GeometryExtensions.Convert(refXOri.Value)));
        if (refZOri != null)
          DA.SetData(18, new GH_Vector(GeometryExtensions.Convert(refZOri.Value)));
        DA.SetData(19, new GH_Number(aplha));

        // Each buckling direction (Y, Z, lateral torsional) is queried separately from the
        // element.
        bal_l_cr_y = selem.BucklingLength(BuilderElementStraightLine.BucklingDir.bklY);
        bal_l_cr_z = selem.BucklingLength(BuilderElementStraightLine.BucklingDir.bklZ);
        bal_l_cr_lt = selem.BucklingLength(BuilderElementStraightLine.BucklingDir.bklLT);
      }
      else if (elem is BuilderShell)
      {
        // Shells carry orientation as lists, so outputs 17 to 19 are set as lists instead of
        // single items.
        BuilderShell se = elem as BuilderShell;
        DA.SetDataList(17, ToGH.Values(se.Ori.XOriList));
        DA.SetDataList(18, ToGH.Values(se.Ori.ZOriList));
        DA.SetDataList(19, ToGH.Values(se.Ori.AlphaList));
      };

      #endregion

      // set output
      DA.SetData(0, ghOutElem);
      // Outputs 2 to 16 match unit outputs 0 to 14; output 6 and outputs 17 to 19 were already set
      // above.
      DA.SetData(1, new GH_String(elem.id));
      DA.SetData(2, new GH_Line(GeometryExtensions.Convert(line)));
      DA.SetData(3, ghOutCs);
      DA.SetDataList(4, jntStiffn);
      DA.SetData(5, ghOutMat);
      DA.SetData(7, new GH_Boolean(elem.is_active));
      DA.SetData(8, new GH_Boolean(elem.bending_stiff));
      DA.SetData(9, new GH_Vector(GeometryExtensions.Convert(ghOutEccLoc)));
      DA.SetData(10, new GH_Vector(GeometryExtensions.Convert(ghOutEccGlo)));
      DA.SetData(11, new GH_Boolean(elem.canBuckle));
      DA.SetData(12, new GH_Number(bal_l_cr_y));
      DA.SetData(13, new GH_Number(bal_l_cr_z));
      DA.SetData(14, new GH_Number(bal_l_cr_lt));
      DA.SetData(15, new GH_Number(lg));
      DA.SetData(16,new GH_Number(kN.toUnit(elem.nII)));
    }

    #endregion
    #region properties

    /// <summary>
    /// Grasshopper recognises the component type in saved definitions by this GUID, so it has to
    /// stay constant.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{B450405E-DA4D-4215-984E-AA0B365F867D}");
      }
    }

    /// <summary>
    /// Places the component in the third group of its subcategory.
    /// </summary>
    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.tertiary;
      }
    }

    /// <summary>
    /// This is the same resource as the evaluation unit's icon.
    /// </summary>
    protected override Bitmap Icon
    {
      get
      {
        return Properties.Resources.DissambleBeam;
      }
    }

    #endregion
  }
}
