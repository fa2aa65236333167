/*
 * Reports axial deformation energy and bending energy per element and load case, like the previous
 * component, but adds an optional ElemIds text list that limits which elements are evaluated. The
 * identifiers are unwrapped from GH_String goo into plain strings. If that yields nothing, a
 * single empty identifier is used, which is the same value the input uses as its default. The
 * solver's two result lists are converted to kNm and written into parallel trees under target
 * path, load case and element position, and the input model is passed through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results.Deprecated
{
  public class Component_DeformEnergy_GUI_1_OBSOLETE : GH_Component
  {
    // input default values
    static readonly string default_elemId = "";

    public Component_DeformEnergy_GUI_1_OBSOLETE()
      : base("Deformation-Energy (Quadaria3D)", "D-Energy",
          "Retrieves deformation energies of the elements of the model.",
          CategoryName.name(), SubCategoryName.results())
    {
      // Setting Hidden to true switches off the component's viewport preview by default.
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);

      pManager.AddTextParameter ("Element identifiers", "ElemIds", "Identifiers of elements for which to retrieve results. By default all elements are included.", GH_ParamAccess.list, default_elemId);
      Params.Input[1].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Used only for the kNm unit label in the parameter names and descriptions.
      UnitConversion conv = UnitsConversionFactories.Conv().kNm();

      pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
      pManager.Register_DoubleParam("Axial deformation Energies " + conv.unitB, "Ax-Energy", "Internal axial deformation energy (ADE) " + conv.unitB + " of the selected elements of all load-cases. Path-structure: Load-case/Element/{ADE}.");
      pManager.Register_DoubleParam("Bending Energies " + conv.unitB, "Be-Energy", "Internal bending energy (BE) " + conv.unitB + " of the selected elements of all load-cases. Path-structure: Load-case/Element/{BE}.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().kNm();

      GH_Model ghmod = null;
      DA.GetData(0, ref ghmod);
      // A missing model ends the solve with no outputs set.
      if (null == ghmod)
        return;

      // construct the elemIds argument
      var elemIdsGoo = new List<GH_String>();
      DA.GetDataList(1, elemIdsGoo);
      // FromGH.Values turns the GH_String list into the plain identifier values passed to the
      // solver.
      var elemIds = FromGH.Values(elemIdsGoo);
      // This guarantees the solver never receives an empty list; for example, an input that yields
      // no strings becomes [""], which selects all elements.
      if (0 == elemIds.Count)
        elemIds.Add("");

      List<List<List<double>>> axialEnergy;
      List<List<List<double>>> bendingEnergy;

      // Both results are indexed [load case][element][value]. Here j is the position in the
      // solver's per-load-case list, which the output description calls the selected elements.
      Quadaria.Utilities.DeformEnergy_1_OBSOLETE.solve(
        ghmod.Value,
        elemIds,
        out axialEnergy,
        out bendingEnergy);

      // An empty outer list is treated as a model without results; DA.Iteration names the affected
      // input model.
      if (axialEnergy.Count == 0)
      {
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "There are no calculated results available for model " + DA.Iteration.ToString() + ". Did you forget to calculate the model?");
        return;
      }

      var axEnergy = new DataTree<double>();
      var beEnergy = new DataTree<double>();

      // creating tree-paths within the DataTree structure outside the GH_Component - loop often results
      // in higher performance.
      GH_Path gH_Path = DA.ParameterTargetPath(0);

      for (int i = 0; i < axialEnergy.Count; i++)
      {
        GH_Path appendix0 = gH_Path.AppendElement(i);
        for (int j = 0; j < axialEnergy[i].Count; j++)
        {
          GH_Path appendix1 = appendix0.AppendElement(j);
          for (int k = 0; k < axialEnergy[i][j].Count; k++)
          {
            // Axial and bending energies use the same indices and branch, so the two trees stay
            // item-for-item aligned; bendingEnergy must have the same shape as axialEnergy.
            axEnergy.Add(conv.toUnit(axialEnergy[i][j][k]), appendix1);
            beEnergy.Add(conv.toUnit(bendingEnergy[i][j][k]), appendix1);
          }
        }
      }

      // The input GH_Model is returned unchanged.
      DA.SetData(0, ghmod);
      DA.SetDataTree(1, axEnergy);
      DA.SetDataTree(2, beEnergy);
    }

    public override Guid ComponentGuid
    {
      get {
          // This GUID identifies the component in saved definitions and must stay fixed.
          return new Guid ("{71BD2702-0C09-49CA-9DD0-F142D33F411E}");
      }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override Bitmap Icon
    {
      get { return Properties.Resources.BendingEnergy; }
    }
  }
}
