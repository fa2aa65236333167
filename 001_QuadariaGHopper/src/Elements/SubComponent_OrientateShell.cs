/*
 * Shell sub-component of the orientation switcher, and the shared routine that writes lists of
 * shell orientation vectors. Its unit has four optional inputs: shell, identifier, and lists of X-
 * and Z-orientations. SolveInstance gets the element through SubComponent_ModifyBeam.element and
 * calls orientate from index 2; the modify-shell routine calls it right after its NII input. The
 * lists are converted from Grasshopper vectors and stored on the orientation writer, whose Reader
 * then replaces the shell's orientation.
 */
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace Quadaria.GHopper.Elements
{
  public class SubComponent_OrientateShell : SubComponent
  {
    public override string name()
    {
      // Matched against the selected unit's name in the orientation switcher.
      return "Shell";
    }

    public override string display_name()
    {
      return "Shell";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      string description = "Sets the orientation of shells on the fly or" +
                           " crawls around the model and orientates shells there.";

      var eval_on_fly = new EvaluationUnit(name(), display_name(), description);
      eval_on_fly.Icon = Resources.OrientBeam;
      mngr.RegisterUnit(eval_on_fly);

      // Indices 0 shell, 1 identifier, 2 X list, 3 Z list; orientate(DA, shell, 2) reads 2 and 3.
      eval_on_fly.RegisterInputParam(
        new Param_Element(), "Shell", "Shell",
        "Shell to orientate on the fly or no input if"
        + " orientation shall take place in the model"
        + " based on the identifier.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[0].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_String(), "Shell identifier", "ShellId",
        "New Identifier for the given shell or identifier"
        + " of the shell in the model which should be oriented."
        + " Use a regular expression to modify more than one shell."
        + " Regular expressions start with '&'.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[1].Parameter.Optional = true;

      // List access: each face can get its own vector.
      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "X-Orientations", "X-Oris",
        "List of orientation vectors for defining the local x-axis of the shell elements. "
        + "The list of heights will be mapped on the list of faces " +
        "according to the longest list principle.",
        GH_ParamAccess.list);
      eval_on_fly.Inputs[2].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "Z-Orientations", "Z-Oris",
        "List of orientation vectors for defining the local z-axis of the shell elements. "
        + "The list of heights will be mapped on the list of faces " +
        "according to the longest list principle.",
        GH_ParamAccess.list);
      eval_on_fly.Inputs[3].Parameter.Optional = true;
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // Returns null with an error when input 0 holds an element that is not a shell.
      BuilderShell shell = SubComponent_ModifyBeam.element<BuilderShell>(DA, new ModifierShell(), "shell", out msg, out level);
      if (shell == null)
        return;
      orientate(DA, shell, 2);
      DA.SetData(0, new GH_Element(shell));
    }

    /// <summary>
    /// Writes the lists of X- (input x_ind) and Z-orientations (the input after it) where given;
    /// the model maps them on the faces by the longest list principle.
    /// </summary>
    public static void orientate(IGH_DataAccess DA, BuilderShell shell, int x_ind)
    {
      IBuilderElementOrientationWriter writer = shell.Ori.Writer;
      List<GH_Vector> oris = new List<GH_Vector>();
      // An empty input leaves the X list on the writer as it was.
      if (DA.GetDataList(x_ind, oris))
        writer.XOriList = FromGH.Values(oris);
      // The buffer is emptied so the Z list holds only vectors read from x_ind + 1.
      oris.Clear();
      if (DA.GetDataList(x_ind + 1, oris))
        writer.ZOriList = FromGH.Values(oris);
      // Assigning the Reader back makes the written lists the shell's orientation.
      shell.Ori = writer.Reader;
    }
  }
}
