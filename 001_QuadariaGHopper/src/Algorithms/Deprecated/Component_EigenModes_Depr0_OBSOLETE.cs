using System;
using System.Drawing;

using Grasshopper.Kernel;

using Quadaria.Models;
using Quadaria.GHopper.Models;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
    /// <summary>
    /// Calculates the eigen modes of the given model according to the special eigenvalue problem
    /// </summary>
    public class Component_EigenModes_Depr0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Mode numbering starts from one per the input description, so the default of 1 selects the
    /// first mode.
    /// </summary>
    static int default_from_ind = 1;
    static int default_NShapes = 1;

    /// <summary>
    /// Public constructor.
    /// </summary>
    public Component_EigenModes_Depr0_OBSOLETE ()
      : base ("Eigen Modes (Quadaria3D)",
              "EModes",
              "Calculates the eigen modes of the given model according to the special eigenvalue problem.",
              CategoryName.name(),
              SubCategoryName.algorithms())
    { this.Hidden = true; }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      pManager.AddParameter (new Param_Model (), 
                             "Model", 
                             "Model",
                             "Model for which to calculate eigen-modes", 
                             GH_ParamAccess.item);
      pManager.AddIntegerParameter ("From index", 
                                    "FromInd",
                                    "Index of first eigen-mode to be calculated. Numbering starts from one",
                                    GH_ParamAccess.item, 
                                    default_from_ind);
      // The Optional flag follows its Add call so that index 1 refers to FromInd.
      Params.Input [1].Optional = true;
      pManager.AddIntegerParameter ("Number of modes", 
                                    "NModes",
                                    "Number of modes to be calculated",
                                    GH_ParamAccess.item, 
                                    default_NShapes);
      Params.Input [2].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      pManager.RegisterParam (new Param_Model (), 
                              "Model with eigen-modes as load-case results", 
                              "Model",
                              "Model with eigen-modes stored as load-cases.");
      pManager.Register_DoubleParam ("Eigenvalues", "EVals", "Eigen-values of model");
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
      // SolveInstance only reports this error. It reads no input, and the Model and EVals outputs
      // are never set.
      AddRuntimeMessage (GH_RuntimeMessageLevel.Error,
                         "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");

    }
    #endregion

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.BuckledShapes; }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid 
    { 
        get { return new Guid ("{43df4f89-0226-4470-9474-f78401c79642}"); }
    }

    /// <summary>
    /// Hidden exposure takes the component off the toolbar. Separately, the constructor sets
    /// Hidden, which turns off its preview.
    /// </summary>
    public override GH_Exposure Exposure 
    {
        get { return GH_Exposure.hidden; } 
    }
  };
};
