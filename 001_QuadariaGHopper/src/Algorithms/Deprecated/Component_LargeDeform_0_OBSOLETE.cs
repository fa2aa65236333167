/*
 * Wraps LargeDeform.solve as a hidden Grasshopper component and defines a deprecated arc-length
 * sub-component. Before solving, the component checks the license and then the model's fitness;
 * either check can end the solve with a message and no outputs. MaxDisp is converted from the
 * display length unit to base units on the way in, and the solver's obj result is converted back
 * on the way out. The sub-component registers its own set of arc-length inputs with its evaluation
 * unit, but forwards every solve to a new SubComponent_NonlinAnalyze_ArcLength instance.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Licenses;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Results;
using Quadaria.Properties;
using Quadaria.Nodes;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
    /// <summary>
    /// Calculates the non-linear deflections for the first load-case of the input model.
    /// </summary>
    public class Component_LargeDeform_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Default number of load increments.
    /// </summary>
    static int default_inc = 5;
    /// <summary>
    /// Negative default: per the MaxDisp description, a value below zero selects the
    /// load-controlled process, in which each increment scales the external load by 1/Inc.
    /// </summary>
    static double default_max_disp = -1;

    /// <summary>
    /// Public constructor.
    /// </summary>
    public Component_LargeDeform_0_OBSOLETE ()
      : base ("Large Deformation Analysis (Quadaria3D)",
              "LaDeform",
              "Does incremental geometrically non-linear analysis for loads in load case zero.",
              CategoryName.name(),
              SubCategoryName.algorithms())
    { this.Hidden = true; }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      // The conversion factory supplies the length-unit label that is appended to the MaxDisp name
      // and description.
      UnitsConversionFactory f = UnitsConversionFactories.Conv();
        
      pManager.AddParameter (new Param_Model (),
                             "Model", 
                             "Model", 
                        "Model for which to calculate large deflections for load case zero.", 
                             GH_ParamAccess.item);
      pManager.AddIntegerParameter ("Increments", 
                                    "Inc", 
        "Number of load increments. After each increment the model geometry gets updated.", 
                                    GH_ParamAccess.item, 
                                    default_inc);
      Params.Input [1].Optional = true;
      // The unit label is joined into these strings once, at registration, so they show whatever
      // unit setting is active at that moment.
      pManager.AddNumberParameter ("Maximum displacement " + f.m().unitB, 
                                   "MaxDisp", 
                                   "If MaxDisp >0 " + f.m().unitB + " then this is the prescribed value of the maximum deflection " + f.m().unitB + " at the end of form finding: In each iteration the maximum deflection is scaled to MaxDisp/Inc. If MaxDisp<0 the process is load-controlled:  In each iteration the external load gets scaled to 1/Inc.", 
                                   GH_ParamAccess.item, 
                                   default_max_disp);
      Params.Input [2].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      // Supplies the same length-unit label for the output names.
      UnitsConversionFactory f = UnitsConversionFactories.Conv();
      pManager.RegisterParam (new Param_Model (), 
                              "Calculated Model", 
                              "Model", 
                              "Model with displacements calculated");
      // This output receives the solver's obj value, converted to the display length unit.
      pManager.Register_DoubleParam ("Maximum displacement " + f.m().unitB, 
                                     "Disp", "maximum displacement " + f.m().unitB + " of each load-case of the model at end-points and mid-points of elements");
    }

    #region Solution
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">
    ///  The DA object can be used to retrieve data from input parameters and 
    ///  to store data in output parameters.
    /// </param>
    protected override void SolveInstance (IGH_DataAccess DA)
    {
      UnitsConversionFactory f = UnitsConversionFactories.Conv();

      GH_Model gh_model = null;
      // With no model, the method returns and sets no outputs.
      if (!DA.GetData (0, ref gh_model))
      { 
          return; 
      }
      Model mdl = gh_model.Value;

      string license_msg;
      // The license is checked before the model's fitness; a failing license produces a warning
      // with the message that the check returns.
      if (!License.license_is_valid (mdl, out license_msg))
      {
        AddRuntimeMessage (GH_RuntimeMessageLevel.Warning, license_msg);
        return;
      }

      // Unlike the license check, an unfit model ends the solve at Error level.
      if (!mdl.fitForCalculation ())
      {
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, 
                           mdl.fitForCalculationMsg ());
        return;
      }

      var inc = new GH_Integer(default_inc);
      // inc keeps its default of 5 when GetData retrieves nothing.
      DA.GetData (1, ref inc);
      var max_disp = default_max_disp;
      // Only a value that was actually retrieved goes through toBase; the fallback -1 stays
      // untouched. Per the description, MaxDisp = 0.5 with Inc = 5 targets 0.1 more deflection per
      // increment.
      if (DA.GetData (2, ref max_disp))
        max_disp = f.m().toBase(max_disp);

      double obj;
      try
      {
        // mdl is both input and out target, so afterwards it refers to the solver's result model.
        LargeDeform.solve(mdl, max_disp, inc.Value, out obj, out mdl);
      }
      catch (Exception e)
      {
        // Any solver exception becomes an error, and the method returns without setting outputs.
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      DA.SetData (0, new GH_Model (mdl));
      // obj is in base units and is converted with toUnit, mirroring the toBase conversion applied
      // to MaxDisp.
      DA.SetData(1, f.m().toUnit(obj));
      return;
    }
    #endregion

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.FormFinder_E; }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid 
    { 
        get { return new Guid ("{346A8101-B0F3-4D61-B0E0-E85CDEB9D289}"); }
    }

    public override GH_Exposure Exposure 
    {
        get { return GH_Exposure.hidden; } 
    }
  };


  /// <summary>
  /// A sub-component whose registered inputs and defaults live here, while its solving is delegated
  /// entirely to SubComponent_NonlinAnalyze_ArcLength.
  /// </summary>
  public class SubComponent_NonlinAnalyze_ArcLength_0_OBSOLETE : Quadaria.GHopper.Utilities.UIWidgets.SubComponent
  {
    /// <summary>
    /// Default number of load-cases that act as consecutive load steps.
    /// </summary>
    private static int default_n_load_steps = 1;
    /// <summary>
    /// Default initial load factor on load case zero, from which the initial arc-length is
    /// determined.
    /// </summary>
    private static double default_ini_loadfac = 0.2;
    /// <summary>
    /// Default target number of equilibrium iterations per increment.
    /// </summary>
    private static int default_target_equi_iter = 10;
    /// <summary>
    /// Default upper bound on equilibrium iterations per increment.
    /// </summary>
    private static int default_max_equi_iter = 50;
    /// <summary>
    /// Default upper bound on load increments.
    /// </summary>
    private static int default_max_load_inc = 30;
    /// <summary>
    /// Default equilibrium tolerance, 1e-7, for out-of-balance forces and displacements.
    /// </summary>
    private static double default_equi_tol = 0.0000001;

    public override void registerEvaluationUnits
      (Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnitManager mngr)
    {
      // name() and display_name() both return "ArcLength", so the unit's first two constructor
      // arguments are the same string.
      var eunit = new Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnit (name (),
                                                                 display_name (),
        "Applies the cylindrical arc-length method for finding the equilibrium of the first " + 
        ".In case no convergence problem is encountered the " + 
        "first nSteps load-cases are applied consecutively up to a load-factor of 1. " + 
        "The state thus reached then serves as the basis for " + 
        "adding each of the remaining load-cases separately. " + 
        "\nIf Quadaria fails to find an equilibrium state within the first nSteps load-cases the " + 
        "remaining load-cases are not added.",
                                                                 null);
      eunit.Icon = Resources.AnalyseThNL;
      // The unit is added to the manager before its inputs are registered on it.
      mngr.RegisterUnit (eunit);
      // Input indexes follow registration order: 0 NLoadSteps, 1 IniLoadFac, 2 MaxEquiIter, 3
      // TargetEquiIter, 4 EquiTol, 5 MaxLoadInc. The Inputs[i] lines that follow depend on this
      // order.
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Integer (), 
                                "Number of Load-Steps",
                                "NLoadSteps",
                                "Number of load-cases which shall act as load-steps. They are added one after the other. The remaining load-cases are then added separately.", 
                                GH_ParamAccess.item,
                                new GH_Integer(default_n_load_steps));
      // Each Optional flag addresses the input just registered, so all six inputs are optional and
      // fall back to their defaults.
      eunit.Inputs [0].Parameter.Optional = true;
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Number (), 
                                    "Initial Load-Factor",
                                    "IniLoadFac",
                                    "Initial load factor applied to loadcase zero for determining the initial arc-length.", 
                                    GH_ParamAccess.item,
                                    new GH_Number(default_ini_loadfac));
      eunit.Inputs [1].Parameter.Optional = true;
      // Maximum equilibrium iterations take index 2, ahead of the target count at index 3, which
      // is the reverse of the field order above.
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Integer (), 
                                "Max. Number of Equilibrium Iterations",
                                "MaxEquiIter",
                                "Maximum number of equilibrium iterations per load increment", 
                                GH_ParamAccess.item,
                                new GH_Integer(default_max_equi_iter));
      eunit.Inputs [2].Parameter.Optional = true;
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Integer (), 
                                "Target Number of Equilibrium Iterations",
                                "TargetEquiIter",
                                "Target number of equilibrium iterations per load increment for automatic.", 
                                GH_ParamAccess.item,
                                new GH_Integer(default_target_equi_iter));
      eunit.Inputs [3].Parameter.Optional = true;
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Number (),
                                "Equilibrium Tolerance",
                                "EquiTol",
                                "Tolerance for out of balance forces and displacements.", 
                                GH_ParamAccess.item,
                                new GH_Number(default_equi_tol));
      eunit.Inputs [4].Parameter.Optional = true;
      // Registered last, at index 5.
      eunit.RegisterInputParam (new Grasshopper.Kernel.Parameters.Param_Integer (), 
                                "Max. Number of Load-increments",
                                "MaxLoadInc",
                                "Maximum number of limit load iterations", 
                                GH_ParamAccess.item,
                                new GH_Integer(default_max_load_inc));
      eunit.Inputs [5].Parameter.Optional = true;
    }

    public override string  name()
    {
      // Passed to the EvaluationUnit constructor as its first argument.
      return "ArcLength";
    }

    public override string  display_name()
    {
      // Passed as the EvaluationUnit's second argument.
      return "ArcLength";
    }

    /// <summary>
    /// Same inputs and defaults as the current arc-length unit, so it solves as that one does.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // A new instance is built on every call; DA, msg and level are passed through, so all
      // outputs and the returned message come from that class.
      new SubComponent_NonlinAnalyze_ArcLength().SolveInstance(DA, out msg, out level);
    }
  }
}
