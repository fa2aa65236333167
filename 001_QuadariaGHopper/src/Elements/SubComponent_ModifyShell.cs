/*
 * Shell sub-component of the modify-element switcher. registerEvaluationUnits declares eight
 * optional inputs: the shell, its identifier, height, active flag, cross section, NII, and lists
 * of X- and Z-orientation vectors. SolveInstance delegates to the static modify, which takes the
 * element via SubComponent_ModifyBeam.element and writes each given property in base units. It
 * then passes the orientation lists to SubComponent_OrientateShell.orientate before setting output
 * 0. When with_crosec is false, modify reads a layout without the cross-section input, so NII and
 * the orientation lists sit one index lower.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using Quadaria.Utilities;
using Param_String = Grasshopper.Kernel.Parameters.Param_String;

namespace Quadaria.GHopper.Elements
{
  public class SubComponent_ModifyShell : SubComponent
  {
    /// <summary>
    /// Compared with the selected unit's name by the switcher.
    /// </summary>
    public override string name()
    {
      return "Shell";
    }

    public override string display_name()
    {
      return "Shell";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory unit_conversion = UnitsConversionFactories.Conv();
      UnitConversion cm = unit_conversion.cm();
      UnitConversion kN_m = unit_conversion.kN_m();

      string description = $"Modifies shells on the fly or crawls around the model and modifies shells there.";
      var eval_on_fly = new EvaluationUnit(name(), display_name(), description);
      eval_on_fly.Icon = Resources.ModifyShell;
      mngr.RegisterUnit(eval_on_fly);

      // Registration order fixes indices 0 shell, 1 identifier, 2 height, 3 active, 4 cross
      // section, 5 NII, 6-7 orientation lists; modify reads them this way when with_crosec is
      // true.
      eval_on_fly.RegisterInputParam(
        new Param_Element(), "Shell", "Shell",
        "Shell to modify on the fly or no input if"
        + " modification shall take place in the model"
        + " based on the identifier.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[0].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_String(), "Shell identifier|Index", "ShellId|Ind",
        "New Identifier for the given shell or identifier"
        + " or index of the shell in the model which should be modified."
        + " Use a regular expression to modify more than one shell."
        + " Regular expressions start with '&'.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[1].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Number(), "Height" + cm.unitB, "Height",
        "Height " + cm.unitB + " of cross-section if >0.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[2].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Boolean(), "Active", "Active",
        "If true the beam is active in structure.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[3].Parameter.Optional = true;


      eval_on_fly.RegisterInputParam(
        new Param_CrossSection(), "Cross section", "CroSec",
        "Cross section of the beam.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[4].Parameter.Optional = true;

      // NII here is a force per length in kN/m, unlike the beam's force in kN.
      eval_on_fly.RegisterInputParam(
        new Param_Number(), "NII" + kN_m.unitB, "NII",
        "Normal force " + kN_m.unitB + " that induces second order theory effects. In case"
        + " of shells it is an isotropic in-plane force state.",
        GH_ParamAccess.item);
      eval_on_fly.Inputs[5].Parameter.Optional = true;

      // List access lets one input carry a vector per face, unlike the beam's single vectors.
      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "X-Orientations", "X-Oris",
        "List of orientation vectors for defining the local x-axis of the shell elements. " 
        + "The list of heights will be mapped on the list of faces " +
        "according to the longest list principle.",
        GH_ParamAccess.list);
      eval_on_fly.Inputs[6].Parameter.Optional = true;

      eval_on_fly.RegisterInputParam(
        new Param_Vector(), "Z-Orientations", "Z-Oris",
        "List of orientation vectors for defining the local z-axis of the shell elements. "
        + "The list of heights will be mapped on the list of faces " +
        "according to the longest list principle.",
        GH_ParamAccess.list);
      eval_on_fly.Inputs[7].Parameter.Optional = true;

      var menu_geometry = new GH_ExtendableMenu(0, "menu_geometry");
      menu_geometry.Name = "Geometry";
      menu_geometry.Collapse();
      eval_on_fly.AddMenu(menu_geometry);
      menu_geometry.RegisterInputPlug(eval_on_fly.Inputs[2]);   // height

      var menu_orient = new GH_ExtendableMenu(2, "menu_orientation");
      menu_orient.Name = "Orientation";
      menu_orient.Collapse();
      eval_on_fly.AddMenu(menu_orient);
      menu_orient.RegisterInputPlug(eval_on_fly.Inputs[6]); // x-orientation
      menu_orient.RegisterInputPlug(eval_on_fly.Inputs[7]); // z-orientation

      var menu_ii_order = new GH_ExtendableMenu(1, "menu_thii");
      menu_ii_order.Name = "2nd Order";
      menu_ii_order.Collapse();
      eval_on_fly.AddMenu(menu_ii_order);
      menu_ii_order.RegisterInputPlug(eval_on_fly.Inputs[5]);   // nii
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // This unit has the cross-section input, so NII is read at 5 and the orientation lists at 6
      // and 7.
      modify(DA, true, out msg, out level);
    }

    /// <summary>
    /// Inputs 0 to 3 (shell, identifier, height if > 0, active), then (with_crosec) the cross
    /// section, NII and the lists of X- and Z-orientations.
    /// </summary>
    public static void modify(IGH_DataAccess DA, bool with_crosec, out string msg, out GH_RuntimeMessageLevel level)
    {
      BuilderShell shell = SubComponent_ModifyBeam.element<BuilderShell>(DA, new ModifierShell(), "shell", out msg, out level);
      if (shell == null)
        return;
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      double v = 0;
      // The initial true is always overwritten before use; is_active changes only when input 3
      // gives a value.
      bool active = true;
      GH_CrossSection gh_cs = null;
      // Example: with_crosec true gives NII at 5 and X/Z lists at 6/7; false gives NII at 4 and
      // lists at 5/6.
      int nii_ind = with_crosec ? 5 : 4;
      // Heights of zero or less leave the shell height as it is; a positive value is converted
      // from cm.
      if (DA.GetData(2, ref v) && v > 0)
        shell.modified_height = ucf.cm().toBase(v);
      if (DA.GetData(3, ref active))
        shell.is_active = active;
      if (with_crosec && DA.GetData(4, ref gh_cs))
        shell.crosec = gh_cs.Value;
      // Any given NII, zero or negative included, is stored after conversion from kN/m.
      if (DA.GetData(nii_ind, ref v))
        shell.nII = ucf.kN_m().toBase(v);
      // nii_ind + 1 places the X-orientation list directly after NII and the Z list after that.
      SubComponent_OrientateShell.orientate(DA, shell, nii_ind + 1);
      DA.SetData(0, new GH_Element(shell));
    }
  }
}
