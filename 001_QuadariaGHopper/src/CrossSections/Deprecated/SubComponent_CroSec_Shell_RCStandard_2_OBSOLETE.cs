/*
 * Builds reinforced-concrete shell cross sections from one concrete layer and up to four
 * reinforcement layers per cross section. Constant mode takes single values; variable mode takes
 * lists and trees that are mapped onto faces. Solving takes names, ids, colour, concrete
 * materials, eccentricities and heights from the shared reader, then reads reinforcement material,
 * areas, covers and direction itself. These are converted to base units, laid over one
 * DataTreeStructure and extended to its dimensions. They are then combined index by index into
 * per-section layer lists that form one CroSec_Shell on output 0.
 */
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;
using System;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  public class SubComponent_CroSec_Shell_RCStandard_2_OBSOLETE : SubComponent
  {
    /// <summary>
    /// Default concrete height in user units; it is also handed to the shared reader.
    /// </summary>
    private static double default_height = 20;
    private static double default_ecce_z = 0;
    /// <summary>
    /// Four default areas, one per reinforcement layer, matched position by position with
    /// default_c_list and with the relative angles used in SolveInstance.
    /// </summary>
    private static List<double> default_as_list = new List<double> { 3.92, 3.92, 3.92, 3.92 };
    /// <summary>
    /// Signed covers: positive values count down from the top face and negative ones count up from
    /// the bottom face. This list therefore runs top to bottom, as the inputs require.
    /// </summary>
    private static List<double> default_c_list = new List<double> { 3.5, 4.5, -4.5, -3.5 };
    /// <summary>
    /// Default direction of the top layer in degrees; it becomes radians only when layers are
    /// built.
    /// </summary>
    private static double default_alpha = 0;

    /// <summary>
    /// Fixed at construction. It chooses item or list/tree access in both registration and solving,
    /// and it selects the names.
    /// </summary>
    protected bool is_constant_;

    public SubComponent_CroSec_Shell_RCStandard_2_OBSOLETE(bool is_constant)
    {
      is_constant_ = is_constant;
    }

    public override void
    registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory fact =
        UnitsConversionFactories.Conv();
      UnitConversion cm = fact.cm();
      UnitConversion cm2 = fact.cm2();
      UnitConversion m = fact.m();
      // Area-per-length conversion built from the m and cm2 conversions. The factor is the ratio
      // of their toUnit(1) values, and the label joins the two unit names with a slash.
      UnitConversion cm2_m =
        new UnitConversion
        (m.toUnit(1) / cm2.toUnit(1), "[" + cm2.unit + "/" + m.unit + "]");

      UnitConversion kN_cm2 = fact.kN_cm2();

      EvaluationUnit eu =
        new EvaluationUnit
        (name(), display_name(),
         "Creates standard cross sections for reinforced concrete shells with four orthogonal reinforcement layers.", null);
      eu.Icon = Quadaria.Properties.Resources.ShellCrossSection;
      mngr.RegisterUnit(eu);

      // Both branches use the same slots: concrete material 0, height 1, reinforcement material 2,
      // areas 3, covers 4 and direction 5. SolveInstance reads unit slot k at component index k +
      // 4, for example the reinforcement material at 6.
      if (is_constant_)
      {
        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Material-Concrete",
          "Material-Concr",
          "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default concrete (C30/37 according to EC2) will be used.",
          GH_ParamAccess.item,
          new GH_FemMaterial(Material_Default.Instance().concr));
        eu.Inputs[0].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_Number(),
          "Height " + cm.unitB,
          "Height",
          "Height " + cm.unitB + " of the cross section.",
          GH_ParamAccess.item,
          new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Material-Reinforcement",
          "Material-Reinf",
          "Material of reinforcement to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default reinforcement steel (BSt500 according to EC2) will be used.",
          GH_ParamAccess.item,
          new GH_FemMaterial(Material_Default.Instance().reinf_steel));
        eu.Inputs[2].Parameter.Optional = true;

        // The area default is a whole list, so it is set as persistent data on the parameter
        // rather than passed as one default number. It is taken to base units and back to user
        // units for display.
        Param_Number as_param = new Param_Number();
        as_param.SetPersistentData
          (cm2_m.toUnit(cm2_m.toBase(default_as_list))); 
        eu.RegisterInputParam
          (as_param,
          "Reinforcement Areas " + cm2_m.unitB,
          "Areas",
          "List of reinforcement areas " + cm2_m.unitB + " of the cross section. Only the first four values per cross section will be considered.",
          GH_ParamAccess.list);
        eu.Inputs[3].Parameter.Optional = true;

        Param_Number c_param = new Param_Number();
        c_param.SetPersistentData(cm.toUnit(cm.toBase(default_c_list)));
        eu.RegisterInputParam
          (c_param,
          "Reinforcement Concrete Covers " + cm.unitB,
          "Covers",
          "List of concrete covers " + cm.unitB + " of the cross section. A positive value counts from the upper cross section boundary downwards, a negative value counts from the lower cross section boundary upwards. The layers are assumed to be ordered from top (c>0) to bottom (c<0). Only the first four values per cross section will be considered.",
          GH_ParamAccess.list);
        eu.Inputs[4].Parameter.Optional = true;

        // The angle input stays in degrees; no unit conversion is registered for it.
        eu.RegisterInputParam
          (new Param_Number(),
          "Principal Reinforcement Direction [deg]",
          "Dir",
          "Angle [deg] of the top reinforcement layer relative to the local x-axis. A positive rotation angle rotates counter clockwise if the local z-axis points towards the observer. The 2nd to 4th layer are assumed to have these angles relative to the 1st layer: 90[deg], 90[deg], 0[deg].",
          GH_ParamAccess.item,
          new GH_Number(default_alpha));
        eu.Inputs[5].Parameter.Optional = true;
      }
      else // is_constant = false
      {
        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Materials-Concrete",
          "Materials-Concr",
          "Materials to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default concrete (C30/37 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
          GH_ParamAccess.list,
          new GH_FemMaterial(Material_Default.Instance().concr));
        eu.Inputs[0].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_Number(),
          "Heights " + cm.unitB,
          "Heights",
          "List of heights" + cm.unitB +
          " of the cross section. The list of heights is mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list,
          new GH_Number(default_height));
        eu.Inputs[1].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_GenericObject(),
          "Materials-Reinforcement",
          "Materials-Reinf",
          "Materials of reinforcement to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default reinforcement steel (BSt500 according to EC2) will be used. Materials are attached to the faces of the shell according to the longest list principle.",
          GH_ParamAccess.list,
          new GH_FemMaterial(Material_Default.Instance().reinf_steel));
        eu.Inputs[2].Parameter.Optional = true;

        Param_Number as_param = new Param_Number();
        as_param.SetPersistentData
          (cm2_m.toUnit(cm2_m.toBase(default_as_list)));
        eu.RegisterInputParam
          (as_param,
          "Reinforcement Areas " + cm2_m.unitB,
          "Areas",
          "List of list of reinforcement areas " + cm2_m.unitB +
          " of the cross section. The list of list of reinforcement areas will be mapped on the list of faces according to the longest list principle. Only the first four values per cross section will be considered.",
          GH_ParamAccess.tree);
        // Tree access lets each branch hold the area list of one cross section.
        eu.Inputs[3].Parameter.Optional = true;

        Param_Number c_param = new Param_Number();
        c_param.SetPersistentData(cm.toUnit(cm.toBase(default_c_list)));
        eu.RegisterInputParam
          (c_param,
          "Reinforcement Concrete Covers " + cm.unitB,
          "Covers",
          "List of list of concrete covers " + cm.unitB +
          " of the cross section. A positive value counts from the upper cross section boundary downwards, a negative value counts from the lower cross section boundary upwards. The list of list of cover thicknesses will be mapped on the list of faces according to the longest list principle. The layers are assumed to be ordered from top (c>0) to bottom (c<0). Only the first four values per cross section will be considered.",
          GH_ParamAccess.tree);
        eu.Inputs[4].Parameter.Optional = true;

        eu.RegisterInputParam
          (new Param_Number(),
          "Principal Reinforcement Directions [deg]",
          "Dirs",
          "List of angles [deg] of the top reinforcement layer relative to the local x-axis. A positive rotation angle rotates counter clockwise if the local z-axis points towards the observer. The 2nd to 4th layer are assumed to have these angles relative to the 1st layer: 90[deg], 90[deg], 0[deg]. The list of angles is mapped on the list of faces according to the longest list principle.",
          GH_ParamAccess.list,
          new GH_Number(default_alpha));
        eu.Inputs[5].Parameter.Optional = true;
      } // endif
    }

    public override string name()
    {
      return is_constant_
        ? "Shell RC Standard - Const."
        : "Shell RC Standard - Variable";
    }

    public override String display_name()
    {
      return is_constant_
        ? "ShellRC Std Const"
        : "ShellRC Std Var";
    }

    public override void
    SolveInstance(IGH_DataAccess DA, out string msg,
                  out GH_RuntimeMessageLevel level)
    {
      string cname;
      string cdescr;
      List<string> elem_ids;
      List<FemMaterial> mats;
      List<double> heights;
      List<double> ecce_zs;
      Color? dsp_clr;

      // This call supplies the concrete part and sets msg and level; everything about
      // reinforcement is read below.
      Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_ecce_z, default_height, is_constant_, out msg, out level,
        out cname, out cdescr, out elem_ids, out dsp_clr, out mats, out ecce_zs, out heights);

      // Retrieve necessary units for input conversions.
      UnitsConversionFactory fact = UnitsConversionFactories.Conv();
      UnitConversion cm = fact.cm();
      UnitConversion cm2 = fact.cm2();
      fact.kN_cm2();
      UnitConversion m = fact.m();

      // Built the same way as in registration, so user inputs are converted with the same factor
      // that produced the displayed defaults.
      UnitConversion cm2_m =
        new UnitConversion
        (m.toUnit(1)/cm2.toUnit(1), "[" + cm2.unit + "/" + m.unit + "]");


      //--------------------------------
      // Read other input data from GH.
      // ------------------------------

      // Containers for reinforcement areas, covers and orientations in
      // internal basis units.
      GH_Structure<GH_Number> @as = new GH_Structure<GH_Number>();
      // Areas and covers are held as trees so that constant mode (one branch) and variable mode
      // (one branch per cross section) share the code that follows.
      GH_Structure<GH_Number> cs = new GH_Structure<GH_Number>();
      List<List<double>> as_lists = new List<List<double>>();
      List<List<double>> cs_lists = new List<List<double>>();
      List<FemMaterial> mats_reinf = new List<FemMaterial>();
      List<double> alphas = new List<double>();

      // Read reinforcement materials.
      if (is_constant_)
      {
        GH_FemMaterial mat_reinf = null;
        // A missing reinforcement material becomes a single null entry, so mats_reinf is never
        // empty.
        if (DA.GetData(6, ref mat_reinf))
          mats_reinf.Add(mat_reinf.Value);
        else
          mats_reinf.Add(null);
      } 
      else
      {
        List<GH_FemMaterial> gh_mats_reinf = new List<GH_FemMaterial>();
        // In variable mode the connected list replaces mats_reinf; with nothing read, one null
        // entry is added instead.
        if (DA.GetDataList(6, gh_mats_reinf))
          mats_reinf = FromGH.Values(gh_mats_reinf);
        else
          mats_reinf.Add(null);
      }

      // Read reinforcement areas.
      if (is_constant_)
      {
        List<GH_Number> as_list = new List<GH_Number>();
        // Unconnected areas fall back to default_as_list as user-unit numbers, which are converted
        // with connected data further down. The flat list becomes one branch of @as.
        if (DA.GetDataList(7, as_list) == false)
          as_list.AddRange(ToGH.Values(default_as_list));
        @as.AppendRange(as_list);
      }
      else
      {
        // GetDataTree replaces @as with the connected tree; when the read fails, the defaults are
        // appended as one range.
        if (DA.GetDataTree(7, out @as) == false)
          @as.AppendRange(ToGH.Values(default_as_list));
      }

      // Read concrete covers.
      if (is_constant_)
      {
        List<GH_Number> c_list = new List<GH_Number>();
        if (DA.GetDataList(8, c_list) == false)
          c_list.AddRange(ToGH.Values(default_c_list));
        cs.AppendRange(c_list);
      }
      else
      {
        if (DA.GetDataTree(8, out cs) == false)
          cs.AppendRange(ToGH.Values(default_c_list));
      }

      // Read principal reinforcement orientation.
      if (is_constant_)
      {
        double alpha = default_alpha;
        // GetData leaves alpha at the default when nothing is read, so constant mode adds exactly
        // one angle.
        DA.GetData(9, ref alpha);
        alphas.Add(alpha);
      }
      else
      {
          // A failed list read falls back to a single default angle.
          if (DA.GetDataList(9, alphas) == false)
            alphas.Add(default_alpha);
      }

      // Convert units from user to internal basis units for concrete covers and
      // reinforcement areas.
      @as = cm2_m.toBase(@as);
      // Conversion happens before as_lists and cs_lists are extracted, so layer areas and covers
      // end up in base units; the angles stay in degrees.
      cs = cm.toBase(cs);

      // Overlay tree structures from previously read mater data.
      DataTreeStructure tree_structure = new DataTreeStructure();
      // Every input list and tree is fed to the same structure so it takes on the combined
      // dimensions. Areas and covers are passed together as one pair.
      tree_structure.update(mats);
      tree_structure.update(mats_reinf);
      tree_structure.update(ecce_zs);
      tree_structure.update(heights);
      tree_structure.update(@as, cs);
      tree_structure.update(alphas);
      // Four items per cross section, matching the four entries of alph_rel and the four layers
      // described at the inputs.
      tree_structure.setItemCount(4);

      // The loop below indexes every list with i up to tree_structure.Count() and the nested lists
      // with j up to Count(i). The blowUp calls that follow must give the lists those sizes.
      as_lists = FromGH.Values(@as);
      cs_lists = FromGH.Values(cs);

      // Blow up all data to match the desired element data dimensions.
      Utils.blowUp<FemMaterial>(mats, tree_structure);
      Utils.blowUp<FemMaterial>(mats_reinf, tree_structure);
      Utils.blowUp<double>(ecce_zs, tree_structure);
      Utils.blowUp<double>(heights, tree_structure);
      Utils.blowUp<double>(as_lists, 0.0, tree_structure);
      Utils.blowUp<double>(cs_lists, 0.0, tree_structure);
      Utils.blowUp<double>(alphas, tree_structure);

      // Actual orientations of reinforcements layers relative to 1st layer.
      double[] alph_rel = new double[] { 0, 90, 90, 0 };

      // Create a list of shell cross section element data.
      List<CroSec_Shell_ElemData> eds =
        new List<CroSec_Shell_ElemData>(tree_structure.Count());
      // For each cross section i, the concrete layer is added first and the reinforcement layers
      // follow in input order, so layer 0 is concrete.
      for (int i = 0; i < tree_structure.Count(); i++)
      {
        // First add concrete layer.
        List<ShellLayer> layers = new List<ShellLayer>();
        // The concrete layer uses the full height centred at the eccentricity, with angle 0 and
        // true as its last argument; reinforcement layers pass false.
        ShellLayer concr =
          new ShellLayer(heights[i], ecce_zs[i], mats[i], 0.0, true);
        layers.Add(concr);

        // Add reinforcement layers.
        for (int j = 0; j < tree_structure.Count(i); j++)
        {
          double c = cs_lists[i][j];
          // The sign of the cover picks the face it is measured from. With height 20 and
          // eccentricity 0, c = 3.5 gives 10 − 3.5 = 6.5 and c = −3.5 gives −10 + 3.5 = −6.5. With
          // c = 0, Math.Sign yields 0 and the layer sits at the eccentricity.
          double pos_z = ecce_zs[i]
                         + Math.Sign(c) * heights[i] * 0.5 - c;
          // Where the concrete layer passes its height as the first argument, a reinforcement
          // layer passes its area from as_lists.
          ShellLayer reinf =
            new ShellLayer
            (as_lists[i][j],
             pos_z,
             mats_reinf[i],
             Utils.ToRad(alphas[i] + alph_rel[j]),
             false);
          layers.Add(reinf);
        }

        eds.Add(new CroSec_Shell_ElemData(layers));
      }

      // Pass on the data.
      CroSec_Shell cs_obj = new CroSec_Shell(cname, cdescr, "", dsp_clr, eds);
      // Element ids are added to the finished section, which is then written straight to output 0.
      foreach (string elem_id in elem_ids)
        cs_obj.AddElemId(elem_id);

      DA.SetData(0, new GH_CrossSection(cs_obj));
    }
  } // end of class SubComponent_CroSec_Shell_RCStandard_2_OBSOLETE
} // end of namespace
