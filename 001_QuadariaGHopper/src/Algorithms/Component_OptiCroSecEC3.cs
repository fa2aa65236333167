/*
 * Selects EC3 cross sections for a model in Grasshopper. The model, a list of candidate cross
 * sections, utilization and displacement targets and solver settings go to OptiCroSecEC3.solve.
 * The component then outputs the resulting model, an info text, the mass, and per-load-case
 * maximum displacements and elastic energies. Six primary inputs are registered directly; six more
 * settings sit on an evaluation unit inside a collapsible Settings menu and are read at data
 * indices 6 to 11. Each setting falls back to a static default when no data arrives. Length, mass
 * and energy values are converted between display units and base units on the way in and out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.GUI.Canvas;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.Algorithms;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities;

using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Licenses;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Algorithms
{
  public class Component_OptiCroSecEC3 : GH_SwitcherComponent
  {
    /// <summary>
    /// Hands the display name, nickname, description, category and subcategory to the switcher
    /// base, which places the component on the Grasshopper ribbon.
    /// </summary>
    public Component_OptiCroSecEC3()
      : base(" Optimize Cross Section (Quadaria3D)" ,
             "OptiCroSec" ,
             "Selects optimum cross sections for beams and shells in the model " +
             "according to EC3 (EN 1993-1-1) for steel structures. " + 
             "For beams the procedure of annex B is applied." ,
             CategoryName.name() ,
             SubCategoryName.algorithms())
    {
      Hidden = true;
    }

    /// <summary>
    /// Registers the primary inputs at indices 0 to 5. Each Optional assignment indexes
    /// Params.Input by position, so it must follow its matching Add call and must be renumbered if
    /// the inputs are reordered.
    /// </summary>
    protected override void RegisterInputParams(
      GH_Component.GH_InputParamManager pManager)
    {
      // The converter is used here only to append the current display-unit label to parameter
      // names; the values themselves are converted in SolveInstance_.
      var tolInurTmp = Quadaria.Utilities.UnitsConversionFactories.Conv();

      pManager.AddParameter(
        new Param_Model () ,
        "Model",
        "Model" ,
        "Model for which to optimize the cross sections" ,
        GH_ParamAccess.item);

      // A generic parameter rather than a text one, so items of any Goo type are accepted;
      // SolveInstance_ turns them into strings through GHUtils.readStrings and aborts if that
      // fails.
      pManager.AddGenericParameter(
        "Elem Identifiers" ,
        "ElemIds" ,
        "List of identifiers of single elements that take part in " +
        "cross section design. By default the whole structure is included." ,
        GH_ParamAccess.list);
      Params.Input[1].Optional = true;

      pManager.AddTextParameter(
        "Group Identifiers" ,
        "GroupIds" ,
        "List of identifiers of groups of elements that take part in " +
        "cross section design and shall have uniform cross section. " +
        "You can use the names of element sets and regular expressions "+
        "for defining groups.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      // Cross sections are required: this input is not marked optional, and SolveInstance_ returns
      // without output when the list cannot be read.
      pManager.AddParameter(
        new Param_CrossSection() ,
        "Cross sections",
        "CroSecs" ,
        "List of cross sections for the optimization." +
        "\n" + 
        "Make sure that the more preferable (lighter) profiles come "+
        "first in the list." +
        "\n" +
        "Search for sufficient cross section starts at the beginning of the "+
        "list and ends as soon as a sufficient cross section is found.\n" +
        "The elements you want to optimize must have an initial cross "+
        "section whose family attribute matches that of the cross sections " +
        "in the list you want to use for optimization.\n" +
        "Since Quadaria 1.3.0 materials are connected directly to the cross " +
        "sections and not to the elements. Therefore make sure that the " +
        "provided cross section have the correct materials attached to them.",
        GH_ParamAccess.list);

      pManager.AddNumberParameter(
        "Maximum utilization" ,
        "MaxUtil" , 
        "Target value of the element utilization. " + 
        "'1.0' means full utilization." ,
        GH_ParamAccess.item,
        default_target_util);
      Params.Input[4].Optional = true;

      // The limit is entered in the display unit of the cm() factor, and SolveInstance_ converts
      // it to base units only when a value is actually supplied.
      pManager.AddNumberParameter(
        "Maximum displacement " + tolInurTmp.cm().unitB ,
        "MaxDisp", 
        "Maximum admissible displacement " + tolInurTmp.cm().unitB +
        " for all load cases. If negative no limit exists.",
        GH_ParamAccess.item,
        default_max_deform);
      Params.Input[5].Optional = true;
    }
    
    /// <summary>
    /// The output order (0 Model, 1 Info, 2 Mass, 3 Disp, 4 Energy) must match the SetData and
    /// SetDataList indices at the end of SolveInstance_.
    /// </summary>
    protected override void RegisterOutputParams(
      GH_Component.GH_OutputParamManager pManager)
    {
      // Supplies the unit labels appended to the output names, so each name shows the unit that
      // SolveInstance_ converts its values into.
      var tolInurTmp = Quadaria.Utilities.UnitsConversionFactories.Conv();

      pManager.RegisterParam(
        new Param_Model () ,
        "Model with optimized cross sections" ,
        "Model" ,
        "Model with optimized cross sections");

      pManager.Register_StringParam(
        "Info",
        "Info",
        "Information regarding the cross section design process");

      pManager.Register_DoubleParam(
        "Mass " + tolInurTmp.kg().unitB,
        "Mass",
        "Mass of structure in " + tolInurTmp.kg().unitB);

      pManager.Register_DoubleParam(
        "Maximum displacement " + tolInurTmp.cm().unitB,
        "Disp",
        "Maximum displacement " + tolInurTmp.cm().unitB +
        " of each load-case of the model at end-points and mid-points " +
        "of elements");

      pManager.Register_DoubleParam(
        "Elastic Energy " + tolInurTmp.kNm().unitB,
        "Energy" ,
        "Internal elastic energy " + tolInurTmp.kNm().unitB +
        " of each load-cases of the model");
    }

    /// <summary>
    /// Each default serves twice: as the value registered with its parameter and as the fallback
    /// kept when DA.GetData finds no data. default_max_iter feeds both the ULS and the displacement
    /// iteration limits.
    /// </summary>
    static string default_elemId = "";
    static int default_max_iter = 5;
    static bool default_elast_design = true;
    static int default_n_samples = 3;
    /// <summary>
    /// A negative value means no displacement limit, per the MaxDisp description. This default is
    /// never unit-converted, because SolveInstance_ converts only supplied values.
    /// </summary>
    static double default_max_deform = -1.0;
    static double default_target_util = 1.0;
    static double default_gammaM0 = 1.0;
    static double default_gammaM1 = 1.0;

    /// <summary>
    /// Adds one evaluation unit with six optional settings. Because the base inputs occupy indices
    /// 0 to 5, SolveInstance_ reads these at 6 to 11, in the order they are registered here.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit ecUnit = new EvaluationUnit(
        "Optimize Cross Section",
        "OptiCroSec",
        "Selects optimum cross sections for beams and shells in the model using EC3.",
        Properties.Resources.OptimizeCrossSection);
      
      mngr.RegisterUnit(ecUnit);
      
      ecUnit.RegisterInputParam(
        new Param_Integer(),
        "Ultimate Limit State Iterations",
        "ULSIter",
        "Maximum number of iterations to be used for the ultimate limit " +
        "state (ULS) cross section optimization. Cross section optimization " +
        "as implemented here is an iterative process. If stopped prematurely " +
        "results do not converge and may be incorrect.",
        GH_ParamAccess.item,
        new GH_Integer(default_max_iter));
      ecUnit.Inputs[0].Parameter.Optional = true;

      ecUnit.RegisterInputParam(
        new Param_Integer(),
        "Displacement Iterations",
        "DispIter",
        "Maximum number of iterations to be used for the cross section " +
        "optimization with respect to the maximum admissible displacement " +
        "(SLS). Cross section optimization as implemented here is an iterative "+
        "process. If stopped prematurely results do not converge and may be " +
        "incorrect.",
        GH_ParamAccess.item,
        new GH_Integer(default_max_iter));
      ecUnit.Inputs[1].Parameter.Optional = true;

      ecUnit.RegisterInputParam(
        new Param_Integer(),
        "Number of sample points",
        "nSamples",
        "Number of sample points where cross section forces and resistance are " +
        "compared for cross section design.",
        GH_ParamAccess.item,
        new GH_Integer(default_n_samples));
      ecUnit.Inputs[2].Parameter.Optional = true;

      ecUnit.RegisterInputParam(
        new Param_Boolean(),
        "Elastic design",
        "Elast",
        "True: elastic cross section design; false: plastic cross " +
        "section design. Default: true.",
        GH_ParamAccess.item,
        new GH_Boolean(default_elast_design));
      ecUnit.Inputs[3].Parameter.Optional = true;

      ecUnit.RegisterInputParam(
        new Param_Number(),
        "gammaM0",
        "gammaM0",
        "Material safety factor in case that buckling does not lead to failure.",
        GH_ParamAccess.item,
        new GH_Number(default_gammaM0));
      ecUnit.Inputs[4].Parameter.Optional = true;

      ecUnit.RegisterInputParam(
        new Param_Number(),
        "gammaM1",
        "gammaM1",
        "Material safety factor in case that buckling leads to failure.",
        GH_ParamAccess.item,
        new GH_Number(default_gammaM1));
      ecUnit.Inputs[5].Parameter.Optional = true;

      // The menu starts collapsed; each RegisterInputPlug call below places one unit input inside
      // it, in unit input order.
      GH_ExtendableMenu menu = 
        new GH_ExtendableMenu(0, "menu_settings")
        {
          Name = "Settings"
        };
      menu.Collapse();

      ecUnit.AddMenu(menu);
      
      menu.RegisterInputPlug(ecUnit.Inputs[0]);
      menu.RegisterInputPlug(ecUnit.Inputs[1]);
      menu.RegisterInputPlug(ecUnit.Inputs[2]);
      menu.RegisterInputPlug(ecUnit.Inputs[3]);
      menu.RegisterInputPlug(ecUnit.Inputs[4]);
      menu.RegisterInputPlug(ecUnit.Inputs[5]);
    }

    /// <summary>
    /// Runs the solve only when the switcher supplies an evaluation unit; with a null unit nothing
    /// is read and no output is set.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
    {
      if (unit != null)
        SolveInstance_(DA);
    }

    /// <summary>
    /// Reads, validates, solves and writes outputs. Every early return leaves the outputs unset,
    /// with an error or warning message except when the model or cross-section input has no data,
    /// where it returns silently.
    /// </summary>
    protected void SolveInstance_(IGH_DataAccess DA)
    {
      /*
       * Input
       */

      GH_Model ghModel = null;

      // With no model connected, the method returns silently, without a runtime message.
      if (!DA.GetData(0, ref ghModel))
        return;

      Model m = ghModel.Value;

      string err = "";
      // License validity is checked against the model itself; on failure, err holds the text shown
      // as an error.
      if (!License.license_is_valid(m, out err))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);
        return;
      }

      // A model that is not ready for calculation yields a warning with the model's own
      // explanation, and the solver is never called.
      if (!m.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, ghModel.Value.fitForCalculationMsg());
        return;
      }

      // read cross sections

      var ghCroSecs = new List<GH_CrossSection>();
      if (!DA.GetDataList(3, ghCroSecs))
        return;

      // read maximum utilization

      double maxUtil = default_target_util;
      // If MaxUtil is absent, maxUtil keeps the default 1.0, which means full utilization.
      DA.GetData(4, ref maxUtil);

      // read material specifications

      GH_Boolean elastDesign = new GH_Boolean(default_elast_design);
      // Index 9 is the fourth unit setting (Elast), after ULSIter at 6, DispIter at 7 and nSamples
      // at 8.
      DA.GetData(9, ref elastDesign);

      // read solver settings

      GH_Integer ghMaxSolverIter = new GH_Integer(default_max_iter);
      DA.GetData(6, ref ghMaxSolverIter);

      GH_Integer ghMaxDispIter = new GH_Integer(default_max_iter);
      DA.GetData(7, ref ghMaxDispIter);

      var tolInurTmp = Quadaria.Utilities.UnitsConversionFactories.Conv();

      // read maximum admissible displacement

      double maxDisp = default_max_deform;
      // Only a supplied value is converted from the display unit to base units; the -1.0 default
      // passes through unchanged.
      if (DA.GetData(5, ref maxDisp))
        maxDisp = tolInurTmp.cm().toBase(maxDisp);

      GH_Integer ghNsamples = new GH_Integer(default_n_samples);
      DA.GetData(8, ref ghNsamples);

      var gammaM0 = default_gammaM0;
      DA.GetData(10, ref gammaM0);

      var gammaM1 = default_gammaM1;
      DA.GetData(11, ref gammaM1);

      // read elem identifiers

      var elemIds = new List<string>();
      var unadaptedIds = new List<IGH_Goo>();
      // readStrings converts the Goo items to strings and reports any failure through a non-empty
      // err, which aborts with an error.
      if (DA.GetDataList(1, unadaptedIds))
      {
        GHUtils.readStrings(
          unadaptedIds, out elemIds, out err);
        if (err != "")
        {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);
          return;
        }
      }
      // When no identifiers are given, the list receives the single default entry, so the solver
      // never gets an empty element list.
      if (elemIds.Count == 0)
        elemIds.Add(default_elemId);
        
      // read group identifiers

      var groupIds = new List<string>();
      var unadaptedGroupIds = new List<IGH_Goo>();
      // Unlike element identifiers, group identifiers may stay an empty list.
      if (DA.GetDataList(2, unadaptedGroupIds))
      {
        GHUtils.readStrings(unadaptedGroupIds, out groupIds, out err);
        if (err != "")
        {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err);
          return;
        }
      }

      /*
       * Calculate
       */

      var croSecs = FromGH.Values(ghCroSecs);

      List<double> maxDispsLocal;
      List<double> maxEnergiesLocal;
      string info = null;
      try
      {
        // The solver returns the model through out m, which replaces the local reference, so the
        // outputs below describe the solver's model. It also fills per-load-case displacement and
        // energy maxima in base units and an info text.
        OptiCroSecEC3.solve(
          m,
          ghNsamples.Value,
          elastDesign.Value,
          ghMaxSolverIter.Value,
          ghMaxDispIter.Value,
          maxDisp,
          maxUtil,
          elemIds,
          groupIds,
          croSecs,
          false,
          gammaM0,
          gammaM1,
          out maxDispsLocal,
          out maxEnergiesLocal,
          out info,
          out m);

        // A non-empty info string is shown as a warning as well as being written to the Info
        // output.
        if (info != "")
          AddRuntimeMessage(
            GH_RuntimeMessageLevel.Warning,
            info);
      }
      catch (Exception ex)
      {
        // Any solver exception becomes an error message, and no outputs are set.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
        return;
      }
      
      /*
       * Output
       */

      DA.SetData(0, new GH_Model(m));
      DA.SetData(1, info);
      // Mass, displacements and energies leave the solver in base units and are converted to the
      // display units named in the output labels.
      DA.SetData(2, tolInurTmp.kg().toUnit(m.mass()));
      DA.SetDataList(3, tolInurTmp.cm().toUnit(maxDispsLocal));
      DA.SetDataList(4, tolInurTmp.kNm().toUnit(maxEnergiesLocal));
    }

    /// <summary>
    /// The GUID must stay constant so that saved Grasshopper definitions can still find this
    /// component.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{77BB1A22-9754-476E-96D9-42BC3A3E5E03}");
      }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.tertiary;
      }
    }

    protected override Bitmap Icon
    {
      get
      {
        return Properties.Resources.OptimizeCrossSection;
      }
    }
  }
}
