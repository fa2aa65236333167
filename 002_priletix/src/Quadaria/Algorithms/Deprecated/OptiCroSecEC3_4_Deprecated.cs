using System.Collections.Generic;
using System.Linq;
using System;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Geometry;

namespace Quadaria.Algorithms.Deprecated
{
  /// <summary>
  /// Picks cross sections per element or group from families of given sections under strength and
  /// deflection limits.
  /// </summary>
  public class OptiCroSecEC3_4_Deprecated
  {
    public static void solve(
        Quadaria.Models.Model in_model,
        int n_samples,
        bool elast_design,
        int uls_iter,
        int sls_iter,
        double max_deform,
        double target_util,
        List<string> elem_ids,
        List<string> elem_grp_ids,
        List<CroSec> in_crosec,
        bool bisection_search,
        double gamma_m0,
        double gamma_m1,
        out List<double> max_displacements,
        out List<double> compliances,
        out string message,
        out Quadaria.Models.Model model)
    {
      // Choosing needs at least two sections; an empty list is not caught here.
      if (in_crosec.Count == 1)
      { throw new Exception("There is only one cross section in input-plug \'CroSecs\' to " +
                  "select from. Define a list of cross sections for the optimizer to select from."); }
      message = "";

      model = in_model.Clone();
      model.cloneMaterialList();
      // Section materials are set on the model's own material list copy before the FE model is
      // built from it.
      foreach (CroSec c in in_crosec)
        model.setCroSecMaterial(c);
      model.buildFEModel();

      // prepare the static problem
      priletix.DeformThII deform = new priletix.DeformThII(model.febmodel);
      priletix.Response response = new priletix.Response(deform);


      //////////////////////////////////////////////////////////////
      // Prepare the cross section optimization
      DesignSpaceBuilderEC3 design_space_builder = new DesignSpaceBuilderEC3(model);
      design_space_builder.build(in_crosec, bisection_search);

      // Build action visitor
      priletix.VectInt ll_inds = new priletix.VectInt();
      for (int i = 0; i < model.numLC; ++i)
      {
        model.check_loadcase_index(i);
        ll_inds.Add(i);
      }
      // At least 2 samples per element; the sign of the input is ignored, so -5 gives 5 and 0
      // gives 2.
      int n_smpls_pr_elem = System.Math.Max(2, System.Math.Abs(n_samples));
      priletix.ActionVisitor av = new priletix.ActionVisitor(
        model.febmodel,
        ll_inds,
        n_smpls_pr_elem);

      priletix.ModelDesigner designer = new priletix.ModelDesigner(response, av, (int)uls_iter, (int)sls_iter);
      designer.maxDeformationTarget(max_deform);


      //////////////////////////////////////////////////////////////
      // Set elements and crosecs to be optimized
      DesignerBuilderEC3 designer_builder = new DesignerBuilderEC3(model, designer, elast_design, design_space_builder, gamma_m0, gamma_m1);

      // Counts FE elements added, used below to detect an empty selection.
      int added_opti_elems = 0;
      // Add groups of elements as one super element as they need to have the same cross section
      foreach (string opti_ele_grp_id in elem_grp_ids)
      {
        // Groups go first, so an element named both in a group and individually stays in the
        // group; later additions skip it.
        if (opti_ele_grp_id == "")
          continue;
        added_opti_elems += designer_builder.addElements(true, opti_ele_grp_id, target_util);
      }

      // Add individual elements separately into separate super elements as they can have different cross sections (from same family)
      foreach (string opti_ele_id in elem_ids)
      {
        added_opti_elems += designer_builder.addElements(false, opti_ele_id, target_util);
      }

      //////////////////////////////////////////////////////////////
      // Do the optimization
      try
      {
        // If the optimization fails it will be in most ofthe cases
        // because some of the chosen cross sections is
        // smaller than the smallest cross section in its family.
        // It is removed from the list and the optimization is repeated.
        int result = designer.optimize();
        // A positive result counts sections that exceed their family; a negative one is an error
        // code passed on negated.
        if (result > 0)
        { message += result.ToString() + " cross sections need to be bigger than their biggest family member."; }
        if (result < 0)
        { Utilities.Utils.handleError(-result, deform); }
      }
      catch
      {
        throw new Exception("Could not optimize cross sections.");
      }

      //////////////////////////////////////////////////////////////
      // Update the FEModel
      updateFEModelState(model, response, out max_displacements, out compliances);

      // if there were no elements to optimize
      if (added_opti_elems == 0)
      {
        message += "No elements have been selected for optimization. Do the cross section " +
          "family names of the elements match those given in the cross section list?";
      }
      else
      {
        // Update the model
        ModelUpdaterEC3 modelUpdater = new ModelUpdaterEC3(designer, model, in_crosec);
        modelUpdater.update(designer_builder.opti_elements);

        GC.KeepAlive(ll_inds);
        GC.KeepAlive(av);
        GC.KeepAlive(designer);
        GC.KeepAlive(deform);
        GC.KeepAlive(response);
      }
    }

    private static void updateFEModelState(Quadaria.Models.Model model, priletix.Response response, out List<double> max_displacements, out List<double> compliances)
    {
      // Update FEModel
      try
      {
        response.updateNodalDisplacements();
        response.updateMemberForces();
      }
      catch
      {
        throw new Exception("Could not calculate deformed model after optimization of " +
          "cross sections.");
      }
      // Update model
      model.maxDisp = 0;
      max_displacements = new List<double>();
      compliances = new List<double>();
      for (int lc_i = 0; lc_i < model.numLC; ++lc_i)
      {
        // get the maxDispls
        double max_disp = response.maxDisplacement(lc_i);
        model.maxDisp = Math.Max(model.maxDisp, max_disp);
        max_displacements.Add(max_disp);

        priletix.EnergyVisitor ev = new priletix.EnergyVisitor(model.febmodel, model.febmodel.state(lc_i), lc_i);
        ev.visit(model.febmodel);

        double eE = ev.elasticEnergy();
        compliances.Add(eE);
      }
    }
  }
}
