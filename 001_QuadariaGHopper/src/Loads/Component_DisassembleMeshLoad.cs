/*
 * Splits one mesh load into its point loads and element loads. SolveInstance reads one load item
 * and accepts it only if it is a MeshLoad. It then asks that load for its point loads and element
 * loads, wraps each in a GH_Load and writes the two lists to the two outputs in that order.
 */
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel;
using Quadaria.Results;
using Quadaria.Loads;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Quadaria.GHopper.Loads {
  public class Component_DisassembleMeshLoad : GH_Component {
    /// <summary>
    /// Creates an instance of the Quadaria object DissassembleMeshLoad.
    /// </summary>
    public Component_DisassembleMeshLoad() : base(
      "Disassemble Mesh Load (Quadaria3D)",
      "DisMLoad", 
      "Converts mesh-loads to point- and element-loads.",
      CategoryName.name(),
      SubCategoryName.load()) { Hidden = true; }

    protected override void RegisterInputParams(
      GH_InputParamManager pManager) 
    {
      pManager.AddParameter(
        new Param_Load(),
        "Mesh-Load",
        "MLoad",
        "Mesh load to be converted to point-loads",
        GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(
      GH_OutputParamManager pManager) {
      pManager.RegisterParam(
        new Param_Load(),
        "Point-Load",
        "PLoad",
        "Output point-loads");
      pManager.RegisterParam(
        new Param_Load(),
        "Element-Load",
        "ELoad",
        "Output element-loads");
    }

    protected override void SolveInstance(
      IGH_DataAccess DA) {

      GH_Load goo_mload = null;
      // With no data on the input, this iteration ends and both outputs stay unset.
      if (!DA.GetData(0, ref goo_mload )) return;
      // The as-cast yields null for any load that is not a MeshLoad. The check below turns that
      // into a warning naming the iteration index rather than an exception.
      MeshLoad mload = goo_mload.Value as MeshLoad;
      if (null == mload) {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
          "Load-object " + DA.Iteration + " is not a mesh-load.");
        return; }
      List<PointLoad> ploads = mload.pointLoads();
      // Capacity is preset to the count, so the list does not grow while each point load is
      // wrapped.
      List<GH_Load> pLoads_out = new List<GH_Load>(ploads.Count);
      foreach (PointLoad pLoad in ploads)
        pLoads_out.Add(new GH_Load(pLoad));

      List<ElementLoad> eloads = mload.elementLoads();
      List<GH_Load> eLoads_out = new List<GH_Load>(eloads.Count);
      foreach (ElementLoad eLoad in eloads)
        eLoads_out.Add(new GH_Load(eLoad));

      // Output 0 gets the point loads and output 1 the element loads, matching the order in
      // RegisterOutputParams.
      DA.SetDataList(0, pLoads_out);
      DA.SetDataList(1, eLoads_out);
    }

    public override Guid ComponentGuid {
      get { return new Guid("{22F9B7A0-0724-48CB-8B23-223B5E863A3F}"); }
    }

    public override GH_Exposure Exposure
    { get { return GH_Exposure.secondary; } }

    protected override Bitmap Icon
    { get { return Properties.Resources.MeshToPointLoad; } }
  }
}
