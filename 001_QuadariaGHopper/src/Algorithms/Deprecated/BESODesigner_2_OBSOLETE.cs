/*
 * Keeps another deprecated BESO component loadable: it declares thirteen inputs, including a Beam
 * Id text filter, and four outputs. SolveInstance ignores all of them and only posts an error that
 * points to the newer component. Unlike BESODesigner_0_OBSOLETE, it keeps the regular name and the
 * algorithms subcategory, so only its hidden exposure sets it apart. Its fixed GUID ties saved
 * definitions to this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
    /// <summary>
    /// dummy-component that will not create outputs.
    /// just exists for upward file-compatibility
    /// </summary>
    public class BESODesigner_2_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Registered default of the Beam Id text input; it is never read at solve time.
    /// </summary>
    static string default_beamId = "";
    /// <summary>
    /// Registered default of the Iterations input.
    /// </summary>
    static int default_max_iter = 5;
    /// <summary>
    /// Registered default of Adding Ratio, meant by its description to lie strictly between 0 and
    /// 1; nothing checks this.
    /// </summary>
    static double default_add_ratio = 0.5;


    /// <summary>
    /// deprecated constructor
    /// </summary>
    public BESODesigner_2_OBSOLETE ()
      : base ("BESO Designer",
              "BESO Designer",
              "Does evolutionary structural optimization on designated parts of the struture",
              CategoryName.name(),
              SubCategoryName.algorithms())
    { }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      // Input indexes follow this registration order: 0 Model, 1 Iter, 2 AddRatio, 3 Ind, 4 Beam
      // Id, 5 LC, 6 Links, 7 Charact, 8 ContElemAdd, 9 MinDist, 10 MaxDist, 11 BiDir, 12
      // SmoothIter. The Optional flags below depend on it.
      pManager.AddParameter (new Param_Model (), 
                             "Model", 
                             "Model", 
                             "Input model to be optimized", 
                             GH_ParamAccess.list);
      pManager.AddIntegerParameter ("Iterations", 
                                    "Iter", 
                                    "number of iterations to be used for BESO.", 
                                    GH_ParamAccess.list, 
                                    default_max_iter);
      pManager.AddNumberParameter ("Adding Ratio", 
                                   "AddRatio", 
           "target ratio of active elements to inactive elements. Should be >0 and <1.", 
                                   GH_ParamAccess.list, 
                                   default_add_ratio);
      // Has no default value, so this input holds no data when nothing is wired to it.
      pManager.AddIntegerParameter ("Indexes of active Beams", 
                                    "Ind", 
          "indexes of beams that take part in the BESO. By default the whole structure is included.", 
                                    GH_ParamAccess.list);
      // The text input added between Ind and LC; it shifts LC, Links and every later input one
      // index up compared with BESODesigner_0_OBSOLETE.
      pManager.AddTextParameter ("Beam Id", 
                                    "Beam Id", 
                                    "identifier of beams that take part in the BESO. By default the whole structure is included.", 
                                    GH_ParamAccess.list, 
                                    default_beamId);
      pManager.AddIntegerParameter ("Load case to consider", 
                                    "LC", 
                                    "number of load case", 
                                    GH_ParamAccess.list, 
                                    0);
      // Tree access with no default; per its description, each branch holds the element indexes of
      // one linked group.
      pManager.AddIntegerParameter ("Links", 
                                    "Links", 
           "indexes of beams that are linked, so that they can only be added and removed together. Tree required: One branch for a linked-group, its leaves=element indexes", 
                                    GH_ParamAccess.tree);
      // Codes 0 to 5 are defined only in this description string; no code range-checks them.
      pManager.AddIntegerParameter ("Elements characteristic value to consider", 
                                    "Charact", 
                                    "0 = elastic energy per unit volume (standard); 1 = elastic energy; 2 = bending energy; 3 = bending e. per unit volume; 4 = axial normal force; 5 = axial strain", 
                                    GH_ParamAccess.list, 
                                    0);
      pManager.AddBooleanParameter ("ContinuousElemAddition", 
                                    "ContElemAdd", 
           "just add elements connected to existing & participating elements or supports", 
                                    GH_ParamAccess.list, 
                                    false);
      pManager.AddNumberParameter ("MinDist", 
                                   "MinDist", 
           "minimum distance between mid points of active elements and beso-added-elements", 
                                   GH_ParamAccess.list, 
                                   0.0);
      pManager.AddNumberParameter ("MaxDist", 
                                   "MaxDist", 
                                   "maximum tolerated distance for continuous element addition", 
                                   GH_ParamAccess.list, 
                                   0.0);
      pManager.AddBooleanParameter ("BiDir", 
                                    "Bidir", 
     "Bidirectional ESO: also remove least stressed elements in each iteration", 
                                    GH_ParamAccess.list, 
                                    true);
      pManager.AddIntegerParameter ("SmoothIter", 
                                    "SmoothIter", 
       "Do additional iterations after ratio is reached to smooth the result", 
                                    GH_ParamAccess.list,
                                    0);
                         
      // Flags Ind, Beam Id, LC and Links (indexes 3 to 6) as optional. A non-optional Grasshopper
      // input without data skips the solve with a warning, and Ind and Links have no default.
      // Without these flags, the error message in SolveInstance would never appear on an unwired
      // component.
      Params.Input [3].Optional = true;
      Params.Input [4].Optional = true;
      Params.Input [5].Optional = true;
      Params.Input [6].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      // Outputs take indexes 0 to 3 in this order and are never assigned.
      pManager.Register_DoubleParam ("maximum displacement", 
                                     "max.disp", 
                                     "maximum displacement [m] of the model after BESO."); 
      pManager.RegisterParam (new Param_Model (), 
                              "optimized model", 
                              "Model", 
                              "Model after ESO.");
      pManager.Register_StringParam ("Info to BESO process", 
                                     "Info",
                                    "Statistics about BESO design process");
      pManager.Register_BooleanParam ("element is active", 
                                      "is active", 
       "List of boolean values corresponding to each element in the model. True if the element is active.");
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
      // The solve consists only of this error. Without any SetData call, downstream components get
      // no data.
      AddRuntimeMessage (GH_RuntimeMessageLevel.Error, 
                        "For this component a newer version is available. Please use that. What you see is a dummy-component that does not produce any output.");
    }
    #endregion

    protected override System.Drawing.Bitmap Internal_Icon_24x24 
    {
      // Reuses the same icon resource as BESODesigner_0_OBSOLETE.
      get { return Resources.BESODesigner;}
    }

    public override Guid ComponentGuid 
    { 
      // Saved definitions refer to this component by its GUID; a different value would leave those
      // files without a matching class.
      get { return new Guid("{68BB8024-EADF-4DB2-B444-41E60F8AB285}"); }
    }

    public override GH_Exposure Exposure 
    {
      get 
      {
        // Hidden removes the component from the toolbar panels, but saved files can still create
        // it.
        return GH_Exposure.hidden;
      } 
    }
  };
};
