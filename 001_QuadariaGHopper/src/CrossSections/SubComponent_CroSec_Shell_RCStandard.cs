/*
 * Builds reinforced concrete shell cross sections made of one concrete layer and up to four
 * reinforcement layers. In constant mode it makes one section; in variable mode it makes one
 * section per face. registerEvaluationUnits declares the inputs with item access in constant mode
 * and with list or tree access otherwise, and SolveInstance reads them back in the same order.
 * SolveInstance converts areas and covers to base units and stretches every per-face list to a
 * common length through a DataTreeStructure. For each face it then stacks a concrete ShellLayer
 * followed by reinforcement ShellLayers, whose angles are the principal direction plus fixed
 * offsets, and outputs one CroSec_Shell that holds all face data and element ids.
 */
using Quadaria.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.GHopper.CrossSections
{
  public class SubComponent_CroSec_Shell_RCStandard: SubComponent
  {
    /// <summary>
    /// Set once in the constructor, this flag selects both the input layout registered in
    /// registerEvaluationUnits and the way SolveInstance reads the data, so the two must keep
    /// agreeing on it.
    /// </summary>
    protected bool is_constant_;
    public SubComponent_CroSec_Shell_RCStandard(bool is_constant)
    {
      is_constant_ = is_constant;
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory cf = UnitsConversionFactories.Conv();
      UnitConversion cm = cf.cm();
      UnitConversion cm2 = cf.cm2();
      UnitConversion m = cf.m();
      // Conversion for reinforcement area per length: its factor is the display factor of metres
      // divided by that of square centimetres, and its label joins the two unit strings as area
      // over length.
      UnitConversion as_per_m = new UnitConversion(
        m.toUnit(1.0) / cm2.toUnit(1.0), $"[{cm2.unit}/{m.unit}]");
      UnitConversion kNperCm2 = cf.kN_cm2();

      EvaluationUnit eu = new EvaluationUnit(
          name(), display_name(), "Creates standard cross sections " +
          "for reinforced concrete shells with four orthogonal reinforcement layers.", null);
      eu.Icon = Properties.Resources.OptimizeReinforcement;
      mngr.RegisterUnit(eu);
      
      // In constant mode materials, height and direction have item access and areas and covers
      // have list access, which gives one cross section; otherwise they become lists and trees,
      // one entry or branch per face, matched later by the longest-list rule.
      if (is_constant_)
      {
        eu.RegisterInputParam(
          new Param_FemMaterial(),
          "Material-Concrete", "Material-Concr",
          "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default concrete (C30/37 according to EC2) will be used.",
          GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().concr));
        eu.Inputs[0].Parameter.Optional=true;

        eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          "Height " + cm.unitB, "Height",
          $"Height {cm.unitB} of the cross section.",
          GH_ParamAccess.item, new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional=true;

        eu.RegisterInputParam(
          new Param_FemMaterial(),
          "Material-Reinforcement", "Material-Reinf",
          "Material of reinforcement to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default reinforcement steel (BSt500 according to EC2) will be used.",
          GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().reinf_steel));
        eu.Inputs[2].Parameter.Optional=true;

        var ai_par = new Grasshopper.Kernel.Parameters.Param_Number();
        // These list inputs are registered without a default argument, so the default areas are
        // set as persistent data instead, passed through toBase and toUnit of the same conversion.
        ai_par.SetPersistentData(as_per_m.toUnit(as_per_m.toBase(default_as_list)));
        eu.RegisterInputParam(ai_par,
          "Reinforcement Areas " + as_per_m.unitB, "Areas",
          $"List of reinforcement areas {as_per_m.unitB} of the cross section. Only the first four values per cross section will be considered.",
          GH_ParamAccess.list);
        eu.Inputs[3].Parameter.Optional=true;

        var ci_par = new Grasshopper.Kernel.Parameters.Param_Number();
        // The default covers are two positive and two negative values, matching the top-to-bottom
        // layer order that the input description requires.
        ci_par.SetPersistentData(cm.toUnit(cm.toBase(default_c_list)));
        eu.RegisterInputParam(ci_par,
          "Reinforcement Concrete Covers " + cm.unitB, "Covers",
          $"List of concrete covers {cm.unitB} of the cross section. A positive value counts from the upper cross section boundary downwards, a negative value counts from the lower cross section boundary upwards. The layers are assumed to be ordered from top (c>0) to bottom (c<0). Only the first four values per cross section will be considered.",
          GH_ParamAccess.list);
        eu.Inputs[4].Parameter.Optional=true;

        eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          $"Principal Reinforcement Direction [deg]", "Dir", 
          $"Angle [deg] of the top reinforcement layer relative to the local x-axis. A positive rotation angle rotates counter clockwise if the local z-axis points towards the observer. The 2nd to 4th layer are assumed to have these angles relative to the 1st layer: 90[deg], 90[deg], 0[deg].",
          GH_ParamAccess.item, new GH_Number(default_alpha));
        eu.Inputs[5].Parameter.Optional=true;
      }
      else
      {
        eu.RegisterInputParam(
          new Param_FemMaterial(),
          "Materials-Concrete", "Materials-Concr",
          "Materials to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default concrete (C30/37 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
          GH_ParamAccess.list, new GH_FemMaterial(Material_Default.Instance().concr));
        eu.Inputs[0].Parameter.Optional = true;

        eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          "Heights " + cm.unitB, "Heights",
          $"List of heights{cm.unitB} of the cross section. The list of heights is mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list, new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional=true;

        eu.RegisterInputParam(
          new Param_FemMaterial(),
          "Materials-Reinforcement", "Materials-Reinf",
          "Materials of reinforcement to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default reinforcement steel (BSt500 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
          GH_ParamAccess.list, new GH_FemMaterial(Material_Default.Instance().reinf_steel));
        eu.Inputs[2].Parameter.Optional=true;

        var ai_par = new Grasshopper.Kernel.Parameters.Param_Number();
        ai_par.SetPersistentData(as_per_m.toUnit(as_per_m.toBase(default_as_list)));
        eu.RegisterInputParam(ai_par,
          "Reinforcement Areas " + as_per_m.unitB, "Areas",
          $"List of list of reinforcement areas {as_per_m.unitB} of the cross section. The list of list of reinforcement areas will be mapped on the list of faces according to the longest list principle. Only the first four values per cross section will be considered.",
          GH_ParamAccess.tree);
        eu.Inputs[3].Parameter.Optional = true;

        var ci_par = new Grasshopper.Kernel.Parameters.Param_Number();
        ci_par.SetPersistentData(cm.toUnit(cm.toBase(default_c_list)));
        eu.RegisterInputParam(ci_par,
          "Reinforcement Concrete Covers " + cm.unitB, "Covers",
          $"List of list of concrete covers {cm.unitB} of the cross section. A positive value counts from the upper cross section boundary downwards, a negative value counts from the lower cross section boundary upwards. The list of list of cover thicknesses will be mapped on the list of faces according to the longest list principle. The layers are assumed to be ordered from top (c>0) to bottom (c<0). Only the first four values per cross section will be considered.",
          GH_ParamAccess.tree);
        eu.Inputs[4].Parameter.Optional=true;

        eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          $"Principal Reinforcement Directions [deg]", "Dirs",
          $"List of angles [deg] of the top reinforcement layer relative to the local x-axis. A positive rotation angle rotates counter clockwise if the local z-axis points towards the observer. The 2nd to 4th layer are assumed to have these angles relative to the 1st layer: 90[deg], 90[deg], 0[deg]. The list of angles is mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list, new GH_Number(default_alpha));
        eu.Inputs[5].Parameter.Optional=true;
      }
    }

    public override string name()
    {
      if (is_constant_)
        return "Shell RC Standard - Const.";
      return "Shell RC Standard - Variable";
    }

    public override string display_name()
    {
      if(is_constant_)
        return "ShellRC Std Const";
      return "ShellRC Std Var";
    }

    /// <summary>
    /// Reads the shared section data first and then the reinforcement inputs at indices 6 to 9,
    /// which follow the order of the unit's inputs 2 to 5 (reinforcement material, areas, covers,
    /// direction); reordering the registration means shifting these indices too.
    /// </summary>
    public override void SolveInstance(Grasshopper.Kernel.IGH_DataAccess DA, out string msg, out Grasshopper.Kernel.GH_RuntimeMessageLevel level)
    {
      // read common thickness data from component
      Component_CroSec.readCroSecDataFromComponent(DA, 
        default_ecce_z, default_height, is_constant_, out msg, out level, 
        out string father_id, out string id, out List<string> elem_ids, 
        out System.Drawing.Color? cross_section_color, out List<FemMaterial> materials, 
        out List<double> thicknesses, out List<double> ey);

      // geom data in Grasshopper/Rhino units
      UnitsConversionFactory cf = UnitsConversionFactories.Conv();
      UnitConversion cm = cf.cm();
      UnitConversion cm2 = cf.cm2();
      UnitConversion kNperCm2 = cf.kN_cm2();
      UnitConversion m = cf.m();
      UnitConversion as_per_m = new UnitConversion(
        m.toUnit(1.0) / cm2.toUnit(1.0), $"[{cm2.unit}/{m.unit}]");

      // reinforcement data
      Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.GH_Number> as_gh = new Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.GH_Number>();
      Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.GH_Number> cn_gh = new Grasshopper.Kernel.Data.GH_Structure<Grasshopper.Kernel.Types.GH_Number>();
      List<List<double>> as_used = new List<List<double>>();
      List<List<double>> cn_used = new List<List<double>>();
      List<FemMaterial> rebar_materials = new List<FemMaterial>();
      List<double> rebar_rotations = new List<double>();

      DataTreeStructure dts;

      // Each single value is wrapped into a one-element list or a one-branch tree, so everything
      // after this branch treats both modes alike.
      if (is_constant_)
      {
        GHopper.Materials.GH_FemMaterial gh_material = null;
        // A missing reinforcement material is stored as null, so the list still has one entry to
        // be expanded below.
        if (DA.GetData(6, ref gh_material))
          rebar_materials.Add(gh_material.Value);
        else
          rebar_materials.Add(null);

        var gh_nrs_as = new List<Grasshopper.Kernel.Types.GH_Number>();
        DA.GetDataList(7, gh_nrs_as);
        // An empty list falls back to default_as_list as display-unit numbers, just like user
        // input, because conversion to base units happens only after both branches.
        if (0==gh_nrs_as.Count)
          gh_nrs_as.AddRange(ToGH.Values(default_as_list));
        as_gh.AppendRange(gh_nrs_as);

        var gh_nrs_cs = new List<Grasshopper.Kernel.Types.GH_Number>();
        DA.GetDataList(8, gh_nrs_cs);
        if (0==gh_nrs_cs.Count)
          gh_nrs_cs.AddRange(ToGH.Values(default_c_list));
        cn_gh.AppendRange(gh_nrs_cs);

        double rebar_rotation = default_alpha;
        DA.GetData(9, ref rebar_rotation);
        rebar_rotations.Add(rebar_rotation);
      }
      else
      {
        var gh_materials = new List<GHopper.Materials.GH_FemMaterial>();
        if (DA.GetDataList(6, gh_materials))
          rebar_materials = FromGH.Values(gh_materials);
        else
          rebar_materials.Add(null);

        // GetDataTree replaces the empty tree created above; when nothing is given, the defaults
        // become a single branch, which the longest-list rule then applies to every face.
        DA.GetDataTree(7, out as_gh);
        if(as_gh.IsEmpty)
          as_gh.AppendRange(ToGH.Values(default_as_list));

        DA.GetDataTree(8, out cn_gh);
        if(cn_gh.IsEmpty)
          cn_gh.AppendRange(ToGH.Values(default_c_list));

        // When no angle is supplied, one default angle is added so this list is never empty before
        // expansion.
        if (!DA.GetDataList(9, rebar_rotations))
          rebar_rotations.Add(default_alpha);
      }

      // Converts defaults and user values in one place for both modes, so the layer loop works
      // only with base units.
      as_gh = as_per_m.toBase(as_gh);
      cn_gh = cm.toBase(cn_gh);

      // The areas and covers trees are registered together in one call; the item count of 4 goes
      // with the four entries of aggl, which the layer loop indexes with j < dts.Count(i).
      dts = new DataTreeStructure();
      dts.update(materials);
      dts.update(rebar_materials);
      dts.update(thicknesses);
      dts.update(ey);
      dts.update(as_gh, cn_gh);
      dts.update(rebar_rotations);
      dts.setItemCount(4);

      as_used = FromGH.Values(as_gh);
      cn_used = FromGH.Values(cn_gh);

      // Every list is expanded to dts.Count() entries, because the loop below indexes each one by
      // face i, and the nested lists by layer j; any list added through dts.update must also be
      // expanded here.
      Utils.blowUp(materials, dts);
      Utils.blowUp(rebar_materials, dts);
      Utils.blowUp(thicknesses, dts);
      Utils.blowUp(ey, dts);
      Utils.blowUp(as_used, 0, dts);
      Utils.blowUp(cn_used, 0, dts);
      Utils.blowUp(rebar_rotations, dts);

      // positive angle rotates counter clockwise if the z-axis points towards the observer
      double[] aggl = new double[] { 0, 90, 90, 0 };

      // Holds one element-data entry per face, in dts order.
      List<CroSec_Shell_ElemData> cs_data = new List<CroSec_Shell_ElemData>(dts.Count());
      for (int i = 0; i < dts.Count(); i++)
      {
        // layers
        List<ShellLayer> layers = new List<ShellLayer>();

        // concrete layer first
        var l = new ShellLayer(ey[i], thicknesses[i], materials[i], 0, true);
        layers.Add(l);

        // The number of reinforcement layers for face i comes from dts.Count(i), i.e. from the
        // expanded area and cover branch of that face.
        for (int j = 0; j < dts.Count(i); j++)
        {
          var layer_as = as_used[i][j];
          var layer_c = cn_used[i][j];

          // The sign of the cover chooses the side: a positive cover adds half of ey and a
          // negative one subtracts it, while a zero cover leaves ey out because Math.Sign(0) is 0.
          var c_plot = thicknesses[i] + Math.Sign(layer_c) * ey[i] * 0.5  - layer_c;

          // Each layer angle is the principal direction plus the aggl offset; for example, a
          // direction of 30 gives 30, 120, 120 and 30 degrees for layers 1 to 4, each converted to
          // radians.
          var reinf_layer = new ShellLayer(
            layer_as, c_plot, rebar_materials[i],
            Utils.ToRad(rebar_rotations[i] + aggl[j]), false);

          layers.Add(reinf_layer);
        }
        cs_data.Add(new CroSec_Shell_ElemData(layers));
      }

      // create the cross section object
      CroSec_Shell shell = new CroSec_Shell(father_id, id, "", cross_section_color, cs_data);

      // All element ids go onto the single shell object; the faces are told apart only by their
      // position in cs_data.
      foreach (var eid in elem_ids)
        shell.AddElemId(eid);

      // output the cross section object
      DA.SetData(0, new GH_CrossSection(shell));
    }

    /// <summary>
    /// These defaults are used as display-unit values, both as GH_Number defaults and as fallbacks
    /// before conversion; default_ecce_z is passed only to readCroSecDataFromComponent.
    /// </summary>
    static double default_height = 20;
    static double default_ecce_z = 0;
    static List<double> default_as_list = new List<double>() { 0, 0, 0, 0 };
    static List<double>  default_c_list = new List<double>() { 3.5, 4.5, -4.5, -3.5 };
    static double default_alpha = 0;
  }
}
