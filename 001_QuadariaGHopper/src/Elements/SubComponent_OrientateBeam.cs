/*
 * Beam sub-component of the orientation switcher, and the shared routine for writing beam
 * orientation inputs. Its unit has six optional inputs: beam, identifier, X-, Y- and Z-orientation
 * vectors, and an extra rotation alpha in degrees. SolveInstance gets the element via
 * SubComponent_ModifyBeam.element and calls orientate from index 2 with the Y input included. The
 * modify-beam sub-component calls the same orientate from index 14 without the Y input.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using Quadaria.Utilities;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace Quadaria.GHopper.Elements
{
  public class SubComponent_OrientateBeam : SubComponent
  {
    private static double default_dalpha;

    /// <summary>
    /// Same name as the modify-beam sub-component; each switcher keeps its own list, so the lookups
    /// stay separate.
    /// </summary>
    public override string name() => "Beam";

    public override string display_name() => "Beam";

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      string description = "Sets the local Z-axis according to a given" +
                           " vector and adds a rotation angle DAlpha [deg]" +
                           " about longitudinal axis.Flips beam direction according to given x-vector.";
      var eval_on_fly = new EvaluationUnit(name(), display_name(), description);
      eval_on_fly.Icon = Resources.OrientBeam;
      mngr.RegisterUnit(eval_on_fly);

      // Indices: 0 beam, 1 identifier, 2 X, 3 Y, 4 Z, 5 alpha; orientate reads 2 to 5 in this
      // order.
      eval_on_fly.RegisterInputParam(
        new Param_Element(), "Beam", "Beam",
        "Beam to modify.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[0].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_String(), "Beam identifier", "BeamId",
        "New Identifier for the given beam or identifier" +
        " of the beam in the model which should be oriented." +
        " Use a regular expression to modify more than" +
        " one beam. Regular expressions start with '&'.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[1].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "X-Orientation", "X-Ori",
        "Set X-Orientation of the beam: " +
        "Flips X-axis of the beam if it points in opposite direction " +
        "to this vector.If the vector has zero " +
        "length, the default orientation remains in place.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[2].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "Y-Orientation", "Y-Ori",
        "New orientation of the local Y-axis of beam." +
        " Overrides the Z-orientation." +
        "If the vector has zero" +
        " length, the default orientation remains in place.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[3].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "Z-Orientation", "Z-Ori",
        "New orientation of the local Z-axis of beam." +
        "If the vector has zero length, " +
        "the default orientation remains in place.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[4].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Alpha [deg]", "Alpha",
        "Rotation angle about local X-axis [deg] in addition to"+
        " orientation given by orientation vector.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[5].Parameter.Optional = true;
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // A non-beam element at input 0 returns null with the error in msg and level.
      BuilderBeam beam = SubComponent_ModifyBeam.element<BuilderBeam>(DA, new ModifierBeam(), "beam", out msg, out level);
      if (beam == null)
        return;
      orientate(DA, beam, 2, true);
      DA.SetData(0, new GH_Element(beam));
    }

    /// <summary>
    /// Writes the orientation inputs from x_ind on where given: X-, (with_y) Y-, Z-orientation
    /// and alpha [deg]. A zero vector leaves its axis as it is.
    /// </summary>
    public static void orientate(IGH_DataAccess DA, BuilderElement beam, int x_ind, bool with_y)
    {
      // Values go to the writer and become the element's orientation when its Reader is assigned
      // to Ori at the end.
      IBuilderElementOrientationWriter writer = beam.Ori.Writer;
      GH_Vector v = null;
      int i = x_ind;
      // i advances after each read, so the indices follow the order X, Y, Z, alpha.
      if (DA.GetData(i++, ref v))
        writer.XOri = v.Value.Convert();
      // With with_y false the && skips the call, so i does not advance and Z is read at x_ind + 1;
      // with with_y true i advances even when Y is empty. Example: x_ind 14 without Y gives X 14,
      // Z 15, alpha 16.
      if (with_y && DA.GetData(i++, ref v))
        writer.YOri = v.Value.Convert();
      if (DA.GetData(i++, ref v))
        writer.ZOri = v.Value.Convert();
      double alpha = 0;
      // Alpha is converted from degrees to radians; without input the writer's alpha is left as it
      // is.
      if (DA.GetData(i, ref alpha))
        writer.Alpha = Utils.ToRad(alpha);
      beam.Ori = writer.Reader;
    }
  }
}
