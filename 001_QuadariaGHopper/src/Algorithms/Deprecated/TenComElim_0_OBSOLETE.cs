/*
 * Presents a hidden Grasshopper component that still registers the inputs, outputs, GUID and icon
 * of a tension/compression eliminator. Its solve step, however, only posts an error saying a newer
 * version exists and sets no outputs. Because of that, nothing on its inputs, including their
 * defaults, affects any result.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Quadaria.Models;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
  public class TenComElim_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Both defaults are used only as registration defaults for the Beam Ids and maxIter inputs.
    /// </summary>
    static string default_beamId = "";
    static int default_max_iter = 20;

    public TenComElim_0_OBSOLETE() : base("Tension/Compression Eliminator Deprecated!",
                                          "TenComElim Depr.!",
                                          "Deprecated: Removes elements under axial tension or compression. By default compression members will be removed.",
                                          CategoryName.name(),
                                          SubCategoryName.algorithms())
    { }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // The model input uses list access, unlike the item access of the other components.
      pManager.AddParameter(new Param_Model(), "Model", "Model", "input model", GH_ParamAccess.list);
      pManager.AddIntegerParameter("Iterations", "maxIter", "Maximum number of iterations", GH_ParamAccess.list, default_max_iter);
      pManager.AddIntegerParameter("Indexes of active elements", "Inds", "List of indexes of elements that take part in the process. By default the whole structure is included.", GH_ParamAccess.list);
      pManager.AddTextParameter("Beam Ids", "Beam Ids", "List of identifier of beams that take part in the ESO. By default the whole structure is included.", GH_ParamAccess.list, default_beamId);
      pManager.AddIntegerParameter("Load case to consider", "LC", "Index of load case to consider. Indexing starts from 0.", GH_ParamAccess.list, 0);
      pManager.AddBooleanParameter("Make structure consist of compression elements", "Compr", "True (default) if compression members shall survive.", GH_ParamAccess.item, true);

      // Inputs 1 to 5 are optional, leaving the model as the only required input.
      Params.Input[1].Optional = true;
      Params.Input[2].Optional = true;
      Params.Input[3].Optional = true;
      Params.Input[4].Optional = true;
      Params.Input[5].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.Register_DoubleParam("maximum displacement", "max.disp", "maximum displacement [m] of the model after process.");
      pManager.RegisterParam(new Param_Model(), "optimized model", "Model", "Model after process");
      pManager.Register_StringParam("Info to process", "Info", "Statistics about design process");
      pManager.Register_BooleanParam("element is active", "is active", "List of boolean values corresponding to each element in the model. True if the element is active.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // This error is posted on every solve, whatever the inputs. No SetData call follows, so all
      // four outputs stay empty.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. What you see is a dummy-component that does not produce any output.");
    }

    public override Guid ComponentGuid
    {
      // The GUID keeps saved definitions that reference this component resolvable.
      get { return new Guid("{aea352ea-25b8-4131-b06b-bc42f0a0a914}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    /// <summary>
    /// The icon is supplied through Internal_Icon_24x24 rather than the Icon property used by the
    /// other components.
    /// </summary>
    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      get { return Properties.Resources.RemoveByNormalForce; }
    }
  }
}
