/*
 * Shell variant of the cross-section modifier. registerEvaluationUnits declares a material list
 * and a height list, the latter in a collapsed Geometry menu. SolveInstance clones a given
 * CroSec_Shell or starts from a new CroSec_ShellModifier. Name, family, element ids and colour
 * come through SubComponent_ModifyCroSecBeam.modifyCommon, so positions 1 to 4 follow that method,
 * with materials at 5 and heights at 6.
 */
using System.Collections.Generic;

using GH_IO.Serialization;

using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.CrossSections;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Materials;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections
{
  public class SubComponent_ModifyCroSecShell : SubComponent
  {
    public SubComponent_ModifyCroSecShell() : base()
    {
    }
    #region inputs/outputs/menus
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
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      UnitConversion uc = ucf.cm();

      EvaluationUnit unit =
        new EvaluationUnit(
          name(),
          display_name(),
          "Modifies the properties of a given shell cross section on the fly. "+
          "If no cross section is given it modifies cross sections defined via "+
          "cross section name when the model is assembled. Regular expressions (they "+
          "start with '&') can be used to specify more than one cross section to be modified.",
          null);
      unit.Icon = Resources.ModifyShellCrossSection;
      mngr.RegisterUnit(unit);

      unit.RegisterInputParam(new Param_FemMaterial(),
                              "Materials",
                              "Materials",
                              "Materials to be used for the cross section. "+
                              "Overrules the material definitions supplied at the Assemble-component. "+
                              "If nothing is given the material will not be affected.",
                              GH_ParamAccess.list);
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                              "Heights " + uc.unitB,
                              "Heights",
                              "List of heights "+uc.unitB+" of the cross-section if >0. The items in the list act " +
                              "on the corresponding faces of the mesh. The last height is used as the default in " +
                              "case that there are less list entries than mesh faces.",
                              GH_ParamAccess.list);
      unit.Inputs[1].Parameter.Optional = true;

      // Only input 1 is grouped; the materials input stays outside any menu.
      GH_ExtendableMenu menu_1 = new GH_ExtendableMenu(0,"menu_geometry");
      menu_1.Name = "Geometry";
      menu_1.Collapse();
      unit.AddMenu(menu_1);
      menu_1.RegisterInputPlug(unit.Inputs[1]);
    }
    #endregion

    /// <summary>
    /// Modifies a clone of the shell cross section at input 0 or, without one, makes a modifier of
    /// the cross sections named at input 1 in the model; anything else is not a shell cross
    /// section and gives no output.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Warning;
      GH_CrossSection gh_cs = null;
      // A given cross section that is not a CroSec_Shell becomes null, and the method returns with
      // output 0 unset. Without input 0, a new CroSec_ShellModifier is modified instead.
      CroSec_Shell cs = DA.GetData(0, ref gh_cs) ? gh_cs.Value as CroSec_Shell : new CroSec_ShellModifier();
      if (cs == null)
        return;
      // Edits act on the result of Clone(), not on gh_cs.Value.
      cs = (CroSec_Shell)cs.Clone();
      SubComponent_ModifyCroSecBeam.modifyCommon(DA, cs, true);
      List<GH_FemMaterial> gh_mats = new List<GH_FemMaterial>();
      // Unlike the beam variant, the whole material list is unwrapped by FromGH.Values and handed
      // to setMaterial in one call.
      if (DA.GetDataList(5, gh_mats))
        cs.setMaterial(FromGH.Values(gh_mats));
      List<double> heights = new List<double>();
      // The height list is converted as a whole through the cm conversion. No '>0' filter applies
      // here, so every given value reaches modifyHeights.
      if (DA.GetDataList(6, heights))
        cs.modifyHeights(UnitsConversionFactories.Conv().cm().toBase(heights));
      DA.SetData(0, new GH_CrossSection(cs));
    }
  }
}
