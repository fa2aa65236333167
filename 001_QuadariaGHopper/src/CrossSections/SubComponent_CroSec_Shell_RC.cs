/*
 * Provides the reinforced-concrete shell choice of the cross-section component. Concrete
 * materials, eccentricities and heights come from Component_CroSec's shared reader. Reinforcement
 * materials and trees of areas, covers and directions are read here, with four default layers used
 * when areas or covers are absent. All lists and trees feed one DataTreeStructure that fixes face
 * and layer counts, and each face becomes one concrete layer plus one layer per reinforcement
 * entry. The layered data builds a CroSec_Shell written to output 0.
 */
using System;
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
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.GHopper.Materials;

namespace Quadaria.GHopper.CrossSections
{
  public class SubComponent_CroSec_Shell_RC : SubComponent
  {
    protected bool is_constant_;
    public SubComponent_CroSec_Shell_RC(bool is_constant)
    {
      is_constant_ = is_constant;
    }
    private static double default_height = 20.0;
    private static double default_ecce_z = 0.0;
    /// <summary>
    /// The k-th entries of the three default lists describe one layer; with height 20 the covers
    /// 3.5, 4.5, -4.5 and -3.5 put two layers near the top and two near the bottom, running at 0
    /// and 90 degrees.
    /// </summary>
    private static List<double> default_as_list = new List<double>() { 0, 0, 0, 0 };
    private static List<double> default_c_list = new List<double>() { 3.5, 4.5, -4.5, -3.5 };
    private static List<double> default_alpha_list = new List<double>() { 0, 90, 90, 0 };

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      var units = UnitsConversionFactories.Conv();
      var dist = units.cm();
      var dist2 = units.cm2();
      var dist3 = units.m();
      // Area-per-length unit whose factor is the ratio of the metre and cm² conversion factors and
      // whose label reads cm² over metre.
      var dist3_2 = new UnitConversion(dist3.toUnit(1.0) / dist2.toUnit(1.0), $"[{dist2.unit}/{dist3.unit}]");
      var stress = units.kN_cm2();

      var unit = new EvaluationUnit(name(), display_name(),
        "Creates cross sections for reinforced concrete shells.", null);
      unit.Icon = Quadaria.Properties.Resources.OptimizeReinforcement;
      mngr.RegisterUnit(unit);
      
      unit.RegisterInputParam(new Param_FemMaterial(), "Materials-Concrete", "Materials-Concr", "Materials to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default concrete (C30/37 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
           GH_ParamAccess.list, new GH_FemMaterial(Material_Default.Instance().concr));
      unit.Inputs[0].Parameter.Optional = true;
      // The eccentricity default goes to base and back into the display unit, so it matches the
      // unit the label shows.
      unit.RegisterInputParam(new Param_Number(), $"Local eccentricities {dist.unitB}", "Ecce-locs",
        $"List of local eccentricities{dist.unitB} of the faces of the shell in local Z-direction. The list of eccentricities is mapped on the list of faces according to the longest list principle.",
        GH_ParamAccess.list, new GH_Number(dist.toUnit(dist.toBase(SubComponent_CroSec_Shell_RC.default_ecce_z))));
      unit.Inputs[1].Parameter.Optional = true;
      unit.RegisterInputParam(new Param_Number(), $"Heights {dist.unitB}", "Heights",
        $"List of heights{dist.unitB} of the cross section. The list of heights is mapped on the list of faces according to the longest list principle.",
        GH_ParamAccess.list, new GH_Number(SubComponent_CroSec_Shell_RC.default_height));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_FemMaterial(), "Materials-Reinforcement", "Materials-Reinf)", "Materials of reinforcement to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default reinforcement steel (BSt500 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
           GH_ParamAccess.list, new GH_FemMaterial(Material_Default.Instance().reinf_steel));
      unit.Inputs[3].Parameter.Optional = true;
      // The three reinforcement inputs are trees, one branch per face and one item per layer;
      // their defaults are set as persistent data on the parameter, not passed as a default
      // argument.
      var as_param = new Param_Number();
      as_param.SetPersistentData(dist3_2.toUnit(dist3_2.toBase(SubComponent_CroSec_Shell_RC.default_as_list)));
      unit.RegisterInputParam(as_param, $"Reinforcement Areas {dist3_2.unitB}", "Areas",
        $"List of list of reinforcement areas {dist3_2.unitB} of the cross section. The list of list of reinforcement areas will be mapped on the list of faces according to the longest list principle.",
        GH_ParamAccess.tree);
      unit.Inputs[4].Parameter.Optional = true;
      var c_param = new Param_Number();
      c_param.SetPersistentData(dist.toUnit(dist.toBase(SubComponent_CroSec_Shell_RC.default_c_list)));
      unit.RegisterInputParam(c_param, $"Reinforcement Concrete Covers {dist.unitB}", "Covers",
        $"List of list of concrete covers {dist.unitB} of the cross section. A positive value counts from the upper cross section boundary downwards, a negative value counts from the lower cross section boundary upwards. The list of list of heights will be mapped on the list of faces according to the longest list principle.",
        GH_ParamAccess.tree);
      unit.Inputs[5].Parameter.Optional = true;
      var alpha_param = new Param_Number();
      // Angles are in degrees and get no unit conversion; SolveInstance turns them into radians
      // for each layer.
      alpha_param.SetPersistentData(SubComponent_CroSec_Shell_RC.default_alpha_list);
      unit.RegisterInputParam(alpha_param, "Reinforcement Directions [deg]", "Dirs",
        "Angle of reinforcement layer relative to the local x-axis. A positive rotation angle rotates counter clockwise if the local z-axis points towards the observer",
        GH_ParamAccess.tree);
      unit.Inputs[6].Parameter.Optional = true;
    }

    public override string name() { return "Shell RC"; }
    public override string display_name() { return "Shell RC"; }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      string name;
      string _GUID_;
      List<string> elemids;
      Color? color;
      List<FemMaterial> mats;
      List<double> eccs;
      List<double> heights;
      // Same shared reader as the plain shell unit; the reinforcement inputs are read separately
      // below.
      Component_CroSec.readCroSecDataFromComponent(DA,
        SubComponent_CroSec_Shell_RC.default_ecce_z,
        SubComponent_CroSec_Shell_RC.default_height,
        is_constant_, out msg, out level,
        out name, out _GUID_, out elemids, out color,
        out mats, out eccs, out heights);
      var units = UnitsConversionFactories.Conv();
      var dist = units.cm();
      var dist2 = units.cm2();
      var stress = units.kN_cm2();
      var dist3 = units.m();
      // Rebuilt with the same factor and label as in registerEvaluationUnits, so toBase here
      // reverses the display conversion applied there.
      var dist3_2 = new UnitConversion(dist3.toUnit(1.0) / dist2.toUnit(1.0), $"[{dist2.unit}/{dist3.unit}]");

      GH_Structure<GH_Number> reinfAreas = new GH_Structure<GH_Number>();
      GH_Structure<GH_Number> reinfCovers = new GH_Structure<GH_Number>();
      GH_Structure<GH_Number> reinfDirs = new GH_Structure<GH_Number>();
      List<List<double>> areas = new List<List<double>>();
      List<List<double>> covers = new List<List<double>>();
      List<List<double>> dirs = new List<List<double>>();
      List<FemMaterial> reinfMats = new List<FemMaterial>();
      List<GH_FemMaterial> gh_reinf_mats = new List<GH_FemMaterial>();
      // inputs at index 6, 7 and 8 are optional (indices start at zero) 
      if (DA.GetDataList(6, gh_reinf_mats)) reinfMats = FromGH.Values(gh_reinf_mats);
      // Missing areas are replaced by the defaults already in display units, so the toBase call
      // below treats them just like user input; covers follow the same pattern.
      if (!DA.GetDataTree(7, out reinfAreas))
        reinfAreas.AppendRange(ToGH.Values(dist3_2.toUnit(dist3_2.toBase(SubComponent_CroSec_Shell_RC.default_as_list))));
      if (!DA.GetDataTree(8, out reinfCovers))
        reinfCovers.AppendRange(ToGH.Values(dist.toUnit(dist.toBase(SubComponent_CroSec_Shell_RC.default_c_list))));
      // Directions have no appended defaults; the tree GetDataTree returns is used as it comes.
      DA.GetDataTree(9, out reinfDirs);
      reinfAreas = reinfAreas.toBase(dist3_2);
      reinfCovers = reinfCovers.toBase(dist);
      // The loop below indexes every list up to dt.Count() and each nested list up to dt.Count(i),
      // so dt must see all inputs, including the three trees together, before the blowUp calls
      // size the lists.
      DataTreeStructure dt = new DataTreeStructure();
      dt.update(mats);
      dt.update(reinfMats);
      dt.update(eccs);
      dt.update(heights);
      dt.update(reinfAreas, reinfCovers, reinfDirs);
      // The trees become nested lists only after toBase, so areas and covers hold base-unit
      // values.
      areas = FromGH.Values(reinfAreas);
      covers = FromGH.Values(reinfCovers);
      dirs = FromGH.Values(reinfDirs);
      Utils.blowUp(mats, dt);
      Utils.blowUp(reinfMats, dt);
      Utils.blowUp(eccs, dt);
      Utils.blowUp(heights, dt);
      Utils.blowUp(areas, 0.0, dt);
      Utils.blowUp(covers, 0.0, dt);
      // The nested lists pass 0.0 to blowUp; the flat lists pass no such value.
      Utils.blowUp(dirs, 0.0, dt);
      List<CroSec_Shell_ElemData> data = new List<CroSec_Shell_ElemData>(dt.Count());
      for (int i = 0; i < dt.Count(); i++)
      {
        List<ShellLayer> layers = new List<ShellLayer>();
        // Layer 0 of each face is the concrete layer: full height, the face eccentricity, the
        // concrete material, angle 0 and flag true. Reinforcement layers follow with flag false.
        ShellLayer main_layer = new ShellLayer(heights[i], eccs[i], mats[i], 0.0, true);
        layers.Add(main_layer);
        for (int j = 0; j < dt.Count(i); j++)
        {
          double cover = covers[i][j];
          // Positive covers measure down from the top face and negative ones up from the bottom.
          // With ecc 0 and height 20, cover 3.5 gives 0 + 10 - 3.5 = 6.5 and cover -4.5 gives 0 -
          // 10 + 4.5 = -5.5. A cover of exactly 0 leaves the layer at the face eccentricity, since
          // Math.Sign returns 0.
          double layer_ecc = eccs[i] + Math.Sign(cover) * heights[i] * 0.5 - cover;
          // For a reinforcement layer the first argument carries the area where the concrete layer
          // carries its height, and the direction is converted from degrees to radians.
          ShellLayer layer = new ShellLayer(areas[i][j], layer_ecc, reinfMats[i], Utils.ToRad(dirs[i][j]), false);
          layers.Add(layer);
        }
        data.Add(new CroSec_Shell_ElemData(layers));
      }
      // This constructor takes the finished per-face layer data rather than separate material,
      // eccentricity and height lists.
      CroSec_Shell cs = new CroSec_Shell(name, _GUID_, "", color, data);
      foreach (string elemid in elemids)
      {
        cs.AddElemId(elemid);
      }
      DA.SetData(0, new GH_CrossSection(cs));
    }
  }
}
