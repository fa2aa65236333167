/*
 * Beam sub-component of the modify-element switcher. registerEvaluationUnits declares seventeen
 * optional inputs, and their registration order fixes the indices that SolveInstance reads; some
 * of these inputs are grouped into collapsible menus. SolveInstance gets either a clone of the
 * input beam or a fresh beam modifier through element<T>. It writes each property whose input is
 * given, converting lengths and forces from display to base units, then applies the orientation
 * inputs and outputs the result. The shell and orientation sub-components also use element<T> to
 * obtain the element they change.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using Quadaria.Utilities;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace Quadaria.GHopper.Elements
{
  /// <summary>
  /// Sub-component behind the "Beam" choice of the modify-element switcher.
  /// </summary>
  public class SubComponent_ModifyBeam : SubComponent
  {

    /// <summary>
    /// The switcher picks this sub-component when the selected unit's name equals this string, and
    /// the unit below is registered under it.
    /// </summary>
    public override string name()
    {
      return "Beam";
    }

    public override string display_name()
    {
      return "Beam";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory unit_conversion = UnitsConversionFactories.Conv();
      UnitConversion cm = unit_conversion.cm();
      UnitConversion m = unit_conversion.m();
      UnitConversion kN = unit_conversion.kN();

      string description = $"Modifies beams on the fly or crawls around the model and modifies beams there.";
      // Registering the unit under name() is what ties it to this sub-component in the switcher's
      // lookup.
      var eval_on_fly = new EvaluationUnit(name(), display_name(), description);
      eval_on_fly.Icon = Resources.ModifyBeam;
      mngr.RegisterUnit(eval_on_fly);

      // Input indices follow registration order: 0 beam, 1 identifier, 2-3 height and thickness,
      // 4-5 flags, 6 cross section, 7-8 eccentricities, 9-13 buckling and NII, 14-16 orientation;
      // SolveInstance and the menus below rely on these numbers.
      eval_on_fly.RegisterInputParam(
        new Param_Element(), "Beam", "Beam",
        "Beam to modify on the fly or no input if"
        + " modification shall take place in the model"
        + " based on the identifier.",
        GH_ParamAccess.item);
      // All inputs are optional; GetData returns false for an empty one, and SolveInstance then
      // leaves that property untouched.
      eval_on_fly.Inputs[0].Parameter.Optional = true;

      // Read as a string, so an index arrives as text and is stored in the element's id like any
      // identifier.
      eval_on_fly.RegisterInputParam(
        new Param_String(), "Beam identifier|Index", "BeamId|Ind",
        "New Identifier for the given beam or identifier"
        + " or index of the beam in the model which should be modified."
        + " Use a regular expression to modify more than one beam."
        + " Regular expressions start with '&'.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[1].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Height" + cm.unitB, "Height",
        "Height " + cm.unitB + " of cross-section if >0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[2].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Thickness" + cm.unitB, "Thickness",
        "Thickness " + cm.unitB + " of walls of cross-section if >0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[3].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Boolean(), "Active", "Active",
        "If true the beam is active in structure.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[4].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Boolean(), "Bending", "Bending",
        "If true the beam has bending stiffness. Otherwise it is a truss.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[5].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_CrossSection(), "Cross section", "CroSec",
        "Cross section of the beam.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[6].Parameter.Optional = true;

      // Entered in the cm display unit and converted as a whole vector in SolveInstance.
      eval_on_fly.RegisterInputParam(
        new Param_Vector(),
        "Local eccentricity " + UnitsConversionFactories.Conv().cm().unitB,
        "EcceLoc",
        "Vector of eccentricity in " + UnitsConversionFactories.Conv().cm().unitB +
        " of cross section centroid with respect to beam axis in local beam coordinates.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[7].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(),
        "Global eccentricity " + UnitsConversionFactories.Conv().cm().unitB,
        "EcceGlo",
        "Vector of eccentricity in " + UnitsConversionFactories.Conv().cm().unitB +
        " of cross section centroid with respect to beam axis in global coordinates.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[8].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Boolean(),
        "Consider Buckling", "Buckling",
        "If true cross section optimization of the element is done considering buckling. "+
        "Deactivating buckling can be useful for simulating slender elements which you want "+
        "to pretension in reality but not in the numerical model.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[9].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Buckling Length Y" + m.unitB, "BklLenY",
        "Buckling length "+ m.unitB + " of element in local Y-direction if > 0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[10].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Buckling Length Z" + m.unitB, "BklLenZ",
        "Buckling length " + m.unitB + " of element in local Z-direction if > 0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[11].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Buckling Length LT" + m.unitB, "BklLenLT",
        "Buckling length " + m.unitB + " of element for lateral torsional buckling if > 0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[12].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "NII" + kN.unitB, "NII",
        "Normal force " + kN.unitB + " that induces second order theory effects. In case"+
        " of trusses or beams it is an axial normal force. Tension is positive, compression negative.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[13].Parameter.Optional = true;

      // orientate reads from index 14 without a Y input, so Z-Ori has to stay directly after X-Ori
      // and Alpha directly after Z-Ori.
      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "X-Orientation", "X-Ori",
        "Set X-Orientation of the beam: Flips X-axis of the beam if it points in opposite direction to this vector. "
        + "If the vector has zero length, the default orientation remains in place.",
        GH_ParamAccess.item);

      eval_on_fly.Inputs[14].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "Z-Orientation", "Z-Ori",
        "New orientation of the local Z-axis of beam. "
        + "If the vector has zero length, the default orientation remains in place.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[15].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Alpha [deg]", "Alpha",
        "Rotation angle about local X-axis [deg] in addition to orientation given by orientation vector.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[16].Parameter.Optional = true;

      // Menus collect already registered inputs into collapsible groups by index; the trailing
      // comments must keep matching the registration above.
      var menu_geometry = new GH_ExtendableMenu(0, "menu_geometry");
      menu_geometry.Name = "Geometry";
      menu_geometry.Collapse();
      eval_on_fly.AddMenu(menu_geometry);
      menu_geometry.RegisterInputPlug(eval_on_fly.Inputs[2]);   // height
      menu_geometry.RegisterInputPlug(eval_on_fly.Inputs[3]);   // thickness
      menu_geometry.RegisterInputPlug(eval_on_fly.Inputs[7]);   // eccentricities - local
      menu_geometry.RegisterInputPlug(eval_on_fly.Inputs[8]);   // eccentricities - global

      var menu_orient = new GH_ExtendableMenu(1, "menu_orientation");
      menu_orient.Name = "Orientation";
      menu_orient.Collapse();
      eval_on_fly.AddMenu(menu_orient);
      menu_orient.RegisterInputPlug(eval_on_fly.Inputs[14]); // x-ori
      menu_orient.RegisterInputPlug(eval_on_fly.Inputs[15]); // z-ori
      menu_orient.RegisterInputPlug(eval_on_fly.Inputs[16]); // alpha

      var menu_2nd_order = new GH_ExtendableMenu(0, "menu_iiorder");
      menu_2nd_order.Name = "2nd Order";
      menu_2nd_order.Collapse();
      eval_on_fly.AddMenu(menu_2nd_order);
      menu_2nd_order.RegisterInputPlug(eval_on_fly.Inputs[9]);  // consider buckling
      menu_2nd_order.RegisterInputPlug(eval_on_fly.Inputs[10]); // bkl len y
      menu_2nd_order.RegisterInputPlug(eval_on_fly.Inputs[11]); // bkl len z
      menu_2nd_order.RegisterInputPlug(eval_on_fly.Inputs[12]); // bkl len lt
      menu_2nd_order.RegisterInputPlug(eval_on_fly.Inputs[13]); // nii
    }

    /// <summary>
    /// Values of zero or less leave height, thickness and buckling lengths as they are.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // Null means input 0 held an element that is not a beam; msg and level then carry the error
      // back to the switcher.
      BuilderBeam beam = element<BuilderBeam>(DA, new ModifierBeam(), "beam", out msg, out level);
      if (beam == null)
        return;
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      // v, b and gh_vec are reused for several inputs; each property is written only when its own
      // GetData succeeded, so a leftover value never reaches the beam.
      double v = 0;
      bool b = false;
      GH_CrossSection gh_cs = null;
      GH_Vector gh_vec = null;
      // Example: Height 30 passes v > 0 and is stored as the base-unit equivalent of 30 cm.
      if (DA.GetData(2, ref v) && v > 0)
        beam.modified_height = ucf.cm().toBase(v);
      if (DA.GetData(3, ref v) && v > 0)
        beam.modified_thick = ucf.cm().toBase(v);
      if (DA.GetData(4, ref b))
        beam.is_active = b;
      if (DA.GetData(5, ref b))
        beam.bending_stiff = b;
      if (DA.GetData(6, ref gh_cs))
        beam.crosec = gh_cs.Value;
      if (DA.GetData(7, ref gh_vec))
        beam.ecce_loc = ucf.cm().toBase(gh_vec.Value.Convert());
      if (DA.GetData(8, ref gh_vec))
        beam.ecce_glo = ucf.cm().toBase(gh_vec.Value.Convert());
      if (DA.GetData(9, ref b))
        beam.canBuckle = b;
      // i = 0, 1, 2 reads inputs 10, 11, 12 (BklLenY, BklLenZ, BklLenLT) and passes i as the
      // BucklingDir value; each positive length is converted from metres.
      for (int i = 0; i < 3; i++)
        if (DA.GetData(10 + i, ref v) && v > 0)
          beam.BucklingLength_Set((BuilderElementStraightLine.BucklingDir)i, ucf.m().toBase(v));
      // NII is not filtered by sign, since compression is negative; any given value, 0 included,
      // replaces the current one after conversion from kN.
      if (DA.GetData(13, ref v))
        beam.nII = ucf.kN().toBase(v);
      // With index 14 and no Y input, orientate reads X at 14, Z at 15 and alpha at 16.
      SubComponent_OrientateBeam.orientate(DA, beam, 14, false);
      DA.SetData(0, new GH_Element(beam));
    }

    /// <summary>
    /// A clone of the element at input 0 with the identifier at input 1 if given or, without an
    /// element, the modifier for the elements with that identifier in the model. Null, with an
    /// error message, if the element is not of type T (a "kind").
    /// </summary>
    public static T element<T>(IGH_DataAccess DA, T modifier, string kind,
                               out string msg, out GH_RuntimeMessageLevel level) where T : BuilderElement
    {
      msg = "";
      // Level is Error in every case; the switcher shows it only when msg is non-empty.
      level = GH_RuntimeMessageLevel.Error;
      GH_Element gh_elem = null;
      // A given element is cloned, so the upstream element keeps its values; without one the
      // caller's fresh modifier is used. The as-cast yields null for an element of another type.
      T elem = DA.GetData(0, ref gh_elem) ? gh_elem.Value.Clone() as T : modifier;
      if (elem == null)
      {
        // DA.Iteration names the offending item, e.g. the third item in the list gives index 2.
        msg = "Element with index " + DA.Iteration.ToString() + ": is not a " + kind + ".";
        return null;
      }
      string id = "";
      // Without input 1 the element keeps the id it already has.
      if (DA.GetData(1, ref id))
        elem.id = id;
      return elem;
    }
  }
}
