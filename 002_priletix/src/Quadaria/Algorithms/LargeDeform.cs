/*
 * Runs a large-deformation form finding on a clone of the model in the given number of increments,
 * optionally aiming at a target deflection. Deformed FE node positions are copied back into the
 * model nodes and shell mesh vertices. Point loads given in local axes are turned into global
 * vectors using the deformed geometry. Solver failures and a null result both end in the same
 * exception.
 */
using priletix;
using System;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Loads;
using Model = Quadaria.Models.Model;

namespace Quadaria.Algorithms
{
  public static class LargeDeform
  {
    public static void solve(
      Model in_model,
      double target_disp,
      int number_of_increments,
      out double max_disp,
      out Model model)
    {
      model = in_model.Clone();
      model.deepCloneFEModel();
      FormFinder pFinder = new FormFinder(model.febmodel, number_of_increments);
      // A negative target leaves the target deflection unset.
      if (target_disp >= 0.0)
        pFinder.targetDeflection(target_disp);
      try
      {
        // The FE model is replaced by the solver's deformed form.
        model.febmodel = pFinder.findForm();
      }
      catch
      {
        throw new Exception("Could not calculate deformed model. Use the component 'Analyze' to get details.");
      }
      if (model.febmodel == null)
        throw new Exception("Could not calculate deformed model. Use the component 'Analyze' to get details.");
      max_disp = pFinder.maxTotDeflection();
      model.cloneVertexPosition();
      // FE node i is read for model node i, so both node lists must share their order.
      for (int index = 0; index < model.nodes.Count; ++index)
      {
        priletix.Node node = model.febmodel.node(index);
        model.nodes[index].pos.X = node.x();
        model.nodes[index].pos.Y = node.y();
        model.nodes[index].pos.Z = node.z();
        model.nodes[index].pos_disp = model.nodes[index].pos;
      }
      model.cloneElements();
      foreach (ModelElement elem in model.elems)
      {
        if (elem is ModelShell)
        {
          ModelShell modelShell = elem as ModelShell;
          int index = 0;
          // Vertices are set in node_inds order, vertex k taking the position of the k-th listed
          // node.
          foreach (int node_ind in modelShell.node_inds)
            modelShell.mesh.SetVertex(index++, model.nodes[node_ind].pos);
        }
      }
      model.clonePointLoads();
      foreach (PointLoad pload in model.ploads)
      {
        // Forces and moments of local loads are rotated separately at the load's node; makeGlobal
        // then runs for every load.
        if (pload.local)
        {
          priletix.Vec3d feVec1 = pFinder.transformToGlobal(model.febmodel, pload.node_ind, pload.force.X, pload.force.Y, pload.force.Z);
          pload.force.X = feVec1.x();
          pload.force.Y = feVec1.y();
          pload.force.Z = feVec1.z();
          priletix.Vec3d feVec2 = pFinder.transformToGlobal(model.febmodel, pload.node_ind, pload.moment.X, pload.moment.Y, pload.moment.Z);
          pload.moment.X = feVec2.x();
          pload.moment.Y = feVec2.y();
          pload.moment.Z = feVec2.z();
        }
        pload.makeGlobal();
      }
      model.result_type = "LoadCase";
      GC.KeepAlive((object) pFinder);
    }
  }
}
