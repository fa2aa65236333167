/*
 * Provides the shell choice of the cross-section component in two modes chosen by the constructor
 * flag: constant mode takes one material and one height, and variable mode takes lists of them
 * mapped onto faces. The flag drives input registration and the unit name, and SolveInstance
 * passes it again to Component_CroSec's shared reader. The reader's per-face materials,
 * eccentricities and heights become a CroSec_Shell, which gets every element id attached and is
 * written to output 0.
 */
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Data;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.Nodes;
using Quadaria.Loads;
using Quadaria.CrossSections;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.GHopper.Materials;

namespace Quadaria.GHopper.CrossSections
{
  public class SubComponent_CroSec_Shell : SubComponent
  {
    /// <summary>
    /// Set once at construction; it selects item or list access and also the unit name, so
    /// instances built with opposite flags register as distinct units.
    /// </summary>
    protected bool is_constant_;
    public SubComponent_CroSec_Shell(bool is_constant)
    {
      is_constant_ = is_constant;
    }
    /// <summary>
    /// Handed to GH_Number as it stands, without going through the dist conversion.
    /// </summary>
    private static double default_height = 1.0;
    /// <summary>
    /// Not registered as an input here; it is only passed to the shared reader in SolveInstance.
    /// </summary>
    private static double default_ecce_z = 0.0;

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      var unit = new EvaluationUnit(name(), display_name(),
        "Creates cross sections for shells.", null);
      unit.Icon = Quadaria.Properties.Resources.ShellCrossSection;
      mngr.RegisterUnit (unit);
      
      UnitConversion dist = UnitsConversionFactories.Conv().cm();
     
      // Both branches keep material at index 0 and height at index 1, so the positions stay the
      // same whichever mode is active.
      if (is_constant_)
      {
        unit.RegisterInputParam(new Param_GenericObject(), "Material", "Material", "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used.",
           GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().steel));
        unit.Inputs[0].Parameter.Optional = true;      
        unit.RegisterInputParam(new Param_Number(), $"Height {dist.unitB}", "Height", $"Height{dist.unitB} of the cross section.",
           GH_ParamAccess.item, new GH_Number(SubComponent_CroSec_Shell.default_height));
        unit.Inputs[1].Parameter.Optional = true;
      }
      else
      {
        unit.RegisterInputParam(new Param_GenericObject(), "Materials", "Materials", "Materials be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
           GH_ParamAccess.list, new GH_FemMaterial(Material_Default.Instance().steel));
        unit.Inputs[0].Parameter.Optional = true;
        unit.RegisterInputParam(new Param_Number(), $"Heights {dist.unitB}", "Heights",
          $"List of heights{dist.unitB} of the cross section. The list of heights are mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list, new GH_Number(SubComponent_CroSec_Shell.default_height));
        unit.Inputs[1].Parameter.Optional = true;
      }      
    }

    public override string name()
    {
      return is_constant_ ? "Shell - Const" : "Shell - Var";
    }

    public override string display_name()
    {
      return is_constant_ ? "Shell Const" : "Shell Var";
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      string name;
      string _GUID_;
      List<string> elemids;
      Color? color;
      List<FemMaterial> mats;
      List<double> eccs;
      List<double> heights;
      // The reader gets is_constant_ to choose item or list reads, and it returns the per-face
      // materials, eccentricities and heights along with name, GUID, element ids and colour; msg
      // and level come straight from it.
      Component_CroSec.readCroSecDataFromComponent(DA,
        SubComponent_CroSec_Shell.default_ecce_z,
        SubComponent_CroSec_Shell.default_height,
        is_constant_, out msg, out level,
        out name, out _GUID_, out elemids, out color,
        out mats, out eccs, out heights);
      // The section is built from the three lists, then gets each element id attached one by one
      // before it is written to output 0.
      CroSec_Shell cs = new CroSec_Shell(name, _GUID_, "", color, mats, eccs, heights);
      foreach (string elemid in elemids)
      {
        cs.AddElemId(elemid);
      }
      DA.SetData(0, new GH_CrossSection(cs));
    }
  }
}
