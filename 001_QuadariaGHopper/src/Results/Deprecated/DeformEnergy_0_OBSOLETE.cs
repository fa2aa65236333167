/*
 * A list-based deformation-energy component that computes the energies itself. For each input
 * model it clones the model, runs fe2model and checks that the finite-element model has member
 * forces ready. Then, for each load case, it runs an EnergyVisitor over the finite-element model
 * and reads each element's axial and bending energy through its fe_id. Both energies go into one
 * tree, interleaved per element, under target path, model index and load-case index. The processed
 * clones are returned as a list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;

using priletix;
using Model = Quadaria.Models.Model;

namespace Quadaria.GHopper.Results.Deprecated
{
  public class DeformEnergy_0_OBSOLETE : GH_Component
  {
    public DeformEnergy_0_OBSOLETE()
      : base("Deformation-Energy Deprecated!", "D-Energy Depr!", "Deprecated: Calculate deformation energies of the elements of the model",
          CategoryName.name(), "ZZZ-Deprecated")
    {}

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // List access lets one solve process several models, each getting its own branch level below
      // the target path.
      pManager.AddParameter(new Param_Model(), "Model", "Model", "input model for which to determine deformation energies.", GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Model(), "model with displacements", "Model", "Model with displacements calculated");
      pManager.Register_DoubleParam("Deformation Energies", "D-Energy", "internal axial deformation energy (ADE) [kNm] and bending energy (BE) [kNm] of all elements of all load-cases. Path-structure: Model/Load-case/Element/{ADE, BE}.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // This remark is added on every solve, before any input is read.
      this.AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
      var models = new List<GH_Model>();

      // If GetDataList fails, nothing is computed and no outputs are set.
      if (DA.GetDataList(0, models))
      {
        var deform_energies = new DataTree<double>();
        var ghouts = new List<GH_Model>();

        // creating tree-paths within the DataTree structure outside the GH_Component - loop often results
        // in higher performance.
        GH_Path gH_Path = DA.ParameterTargetPath(0);

        for (int i = 0; i < models.Count; i++)
        {
          Model modClone = models[i].Value.Clone();
          modClone.fe2model();

          // Returning here leaves SolveInstance entirely, so one model without results also
          // suppresses the output of models processed earlier in the list.
          if (modClone.febmodel == null || !modClone.febmodel.memberForcesReady ())
          {
            this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "There are no calculated results available. Did you forget to calculate the model?");
            return;
          }

          GH_Path appendix0 = gH_Path.AppendElement(i);
          GH_Model ghmod;
          for (int l = 0; l < modClone.numLC; l++)
          {
            GH_Path appendix1 = appendix0.AppendElement(l);
            // A visitor is built per load case from that case's state and index; visit must run
            // before axialEnergy and bendingEnergy are queried.
            var v = new EnergyVisitor(
              modClone.febmodel, modClone.febmodel.state(l), l);
            v.visit(modClone.febmodel);
            for (int e = 0; e < modClone.elems.Count; e++)
            {
              ModelElement ele = modClone.elems[e];
              // Inactive elements and those with a negative fe_id get two zeros, so every element
              // adds exactly two values. Example: three elements with the middle one inactive give
              // {a0, b0, 0, 0, a2, b2}.
              if (ele.is_active && ele.fe_id >= 0)
              {
                // fe_id is cast to int to index the visitor's per-element results.
                var ade = v.axialEnergy((int) ele.fe_id);
                deform_energies.Add(ade, appendix1);

                var be = v.bendingEnergy((int) ele.fe_id);
                deform_energies.Add(be, appendix1);
              }
              else
              {
                deform_energies.Add(0.0, appendix1);
                deform_energies.Add(0.0, appendix1);
              }
            }
          }
          // Each processed clone is collected so the model output lists the models in input order.
          ghmod = new GH_Model(modClone);
          ghouts.Add(ghmod);
        }

        DA.SetDataList(0, ghouts);
        // The single tree holds the {ADE, BE} pairs for every model, load case and element.
        DA.SetDataTree(1, deform_energies);
      }
      return;
    }

    public override Guid ComponentGuid
    {
      get {
          // This GUID identifies the component in saved definitions and must stay fixed.
          return new Guid ("{73E68477-75B6-4494-8B01-CBAB4D944B5A}");
      }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      // This component supplies its icon through Internal_Icon_24x24, where the other components
      // here override Icon.
      get { return Properties.Resources.BendingEnergy; }
    }
  }
}
