/*
 * Optimises cross sections on a cloned model with an ElemSLDimElastic or ElemSLDimPlastic
 * designer. solve rebuilds the FE model and groups the input cross sections into numbered families
 * via groupCrossSections. It registers single elements and element groups, optimises, then
 * refreshes displacements and member forces. Per load case it collects the maximum displacement
 * and elastic energy. Finally, each optimised element is pointed at a clone of its chosen input
 * cross section stored in model.in_crosecs, one clone per chosen section.
 */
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
  public class OptiCroSec_Depr_2
  {
    public static void solve(
        Quadaria.Models.Model in_model,
        int n_samples,
        bool elast_design,
        int uls_iter,
        int sls_iter,
        double max_deform,
        List<string> elem_ids,
        List<string> elem_grp_ids,
        List<CroSec> in_crosec,
        out List<double> max_displacements,
        out List<double> compliances,
        out string message,
        out Quadaria.Models.Model model)
    {
      // A list with exactly one entry is rejected, since the optimiser would have nothing to
      // choose between.
      if (in_crosec.Count == 1)
      { throw new Exception("There is only one cross section in input-plug \'CroSecs\' to " + 
                  "select from. Define a list of cross sections for the optimizer to select from."); }
      message = "";

      model = in_model.Clone();
      model.cloneMaterialList();
      foreach (CroSec c in in_crosec)
        model.setCroSecMaterial(c);
      model.buildFEModel();

      // prepare the static problem
      priletix.DeformThII deform = new priletix.DeformThII(model.febmodel);
      priletix.Response response = new priletix.Response(deform);

      // if optimization possible set up the optimization problem
      priletix.VectCroSec vec_crosecs = groupCrossSections(model, in_crosec);

      // Samples per element are the absolute value of n_samples but at least 2: -5 gives 5, and 0
      // or 1 give 2.
      int n_smpls_pr_elem = System.Math.Max(2, System.Math.Abs(n_samples));
      priletix.ElemSLDimElastic designer;
      // The plastic designer is held through the elastic type, so the helper methods below serve
      // both.
      if (elast_design)
      { designer = new priletix.ElemSLDimElastic(response, System.Math.Abs(uls_iter), System.Math.Abs(sls_iter), 0.0, n_smpls_pr_elem); }
      else
      { designer = new priletix.ElemSLDimPlastic(response, System.Math.Abs(uls_iter), System.Math.Abs(sls_iter), 0.0, n_smpls_pr_elem); }
      designer.add(vec_crosecs);
      designer.maxDeformationTarget(max_deform);

      addElementsToBeOptimized(model, elem_ids, designer);
      addGroupsToBeOptimized(model, elem_grp_ids, designer);

      double result;
      try
      {
        //If the optimization fails it will be in most ofthe cases 
        //because some of the chosen cross sections is 
        //smaller than the smallest cross section in its family.
        //It is removed from the list and the optimization is repeated.
        result = designer.optimize();
        // Any non-zero result is reported as a count in the message, and the optimised state is
        // still used.
        if (result != 0)
        { message += result.ToString() + " cross sections need to be bigger than their biggest family member."; }
      }
      catch
      {
        throw new Exception("Could not optimize cross sections.");
      }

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
      // Both values are read per load case after the FE state was refreshed above, and the two
      // lists are aligned by load case index.
      for (int lc_i = 0; lc_i < model.numLC; ++lc_i)
      {
        priletix.EnergyVisitor ev = new priletix.EnergyVisitor(model.febmodel, model.febmodel.state(lc_i), lc_i);
        ev.visit(model.febmodel);

        // get the maxDispls
        double max_disp = response.maxDisplacement(lc_i);
        model.maxDisp = Math.Max(model.maxDisp, max_disp);
        max_displacements.Add(max_disp);

        double eE = ev.elasticEnergy();
        compliances.Add(eE);
      }

      // create vector that keeps track of assignment of optimized cross sections
      int[] ind_to_newCroSec = new int[in_crosec.Count];
      for (int i = 0; i < ind_to_newCroSec.Length; ++i)
      { ind_to_newCroSec[i] = -1; }

      // update element list
      model.elems = new List<Quadaria.Elements.ModelElement>(model.elems);
      model.crosecs = new List<Quadaria.CrossSections.CroSec>(model.crosecs);
      for (int i = 0; i < model.elems.Count; ++i)
      {
        Quadaria.Elements.ModelElement elem = model.elems[i];
        int ncsInd = designer.crosecElemInd2PoolInd(elem.fe_id);

        // -1 means the element was not optimised, and it keeps its cross section.
        if (ncsInd == -1)
          continue;

        int listInd;
        if (ind_to_newCroSec[ncsInd] == -1)
        {
          CroSec crosec = in_crosec[ncsInd].Clone();
          crosec.clearElemIds();
          ind_to_newCroSec[ncsInd] = model.in_crosecs.Count;
          model.in_crosecs.Add(crosec);
        }
        listInd = ind_to_newCroSec[ncsInd];
        model.in_crosecs[listInd].AddElemId(((Int32)i).ToString());
        model.elems[i] = model.elems[i].Clone();
        model.elems[i].crosec = model.in_crosecs[listInd];
      }
      // Called only after every optimised element points to its new cross section.
      model.initMaterialCroSecLists();

      GC.KeepAlive(deform);
      GC.KeepAlive(response);
      GC.KeepAlive(designer);
    }

    /// <summary>
    /// Validates each input cross section and numbers families from 1 in order of first appearance,
    /// e.g. HEA, IPE, HEA give 1, 2, 1. It wraps the first FE cross section of each with its input
    /// index. It then throws unless some active element's family is among them, and writes each
    /// model cross section's family number to the FE cross section at the same index.
    /// </summary>
    private static priletix.VectCroSec groupCrossSections(Quadaria.Models.Model model, List<Quadaria.CrossSections.CroSec> in_crosec)
    {
      priletix.VectCroSec vec_crosecs = new priletix.VectCroSec();
      Dictionary<string, Int32> category_name_to_category_ind = new Dictionary<string, int>();
      for (int crosec_ind = 0; crosec_ind < in_crosec.Count; ++crosec_ind)
      {
        Int32 category_ind;

        CroSec crosec = in_crosec[crosec_ind];
        string error_msg;
        if (crosec.crossSectionHasNoResistance(out error_msg))
        {
          throw new System.Exception(error_msg);
        }

        string family_name = crosec.familyID;
        if (category_name_to_category_ind.ContainsKey(family_name))
        { category_ind = category_name_to_category_ind[family_name]; }
        else
        {
          category_ind = category_name_to_category_ind.Count + 1; // Start indeces from 1.
          category_name_to_category_ind[family_name] = category_ind;
        }
        priletix.ElementCroSec my_crosec = crosec.FECroSecs(model, category_ind)[0];
        my_crosec.ind(crosec_ind); // keep track of original index. vec_crosecs[i] -> in_crosec[ind(vec_crosecs[i])];
        vec_crosecs.Add(my_crosec);
      }

      // Check, if the Cross Sections assigned to the elements have a name that could be used for optimization:
      bool is_string_correct;
      is_string_correct = false;
      foreach (Quadaria.Elements.ModelElement me in model.elems)
      {
        if (me.is_active)
          if (category_name_to_category_ind.ContainsKey(me.crosec.familyID))
          {
            is_string_correct = true;
            break;
          }
      }
      if (!is_string_correct)
      {
        throw new Exception("None of the elements in the model belongs to a cross section family given for optimization.");
      }

      // assign category to crosec vector
      for (int i = 0; i < model.crosecs.Count; ++i)
      {
        int cat_num = 0; // category, i.e. crosec family, is zero if crosec does not belong to optimizable crosecs
        // TryGetValue leaves cat_num at 0 when the family is not among the given ones.
        category_name_to_category_ind.TryGetValue(model.crosecs[i].familyID, out cat_num);
        model.febmodel.elemCroSec(i).family = cat_num;
      }

      return vec_crosecs;
    }

    /// <summary>
    /// Non-empty ids add their selected active elements one by one, and only when no id is
    /// non-empty are all active elements added; ids that are non-empty but select nothing active
    /// therefore add nothing.
    /// </summary>
    private static void addElementsToBeOptimized(Quadaria.Models.Model model, List<string> elem_ids, priletix.ElemSLDimElastic designer)
    {
      bool add_optimization_element_group = false;

      // add the elements to be optimized
      foreach (string opti_ele_id in elem_ids)
      {
        if (opti_ele_id == "")
          continue;
        add_optimization_element_group = true;
        List<int> ids = model.element_selector.select(opti_ele_id);
        foreach (int id in ids)
        {
          if (model.elems[id].is_active)
            designer.add(model.febmodel.element(model.elems[id].fe_id), model.elems[id].canBuckle);
        }
      }

      // if no element was added to optimization, optimize all at once
      if (!add_optimization_element_group)
      {
        foreach (Quadaria.Elements.ModelElement modelele in model.elems)
        {
          if (modelele.is_active)
            designer.add(model.febmodel.element(modelele.fe_id), modelele.canBuckle);
        }
      }
    }
    /// <summary>
    /// Each non-empty id becomes one group of its active elements that share a cross section,
    /// marked as able to buckle if any member can. The group is added even when none of its
    /// elements is active.
    /// </summary>
    private static void addGroupsToBeOptimized(Quadaria.Models.Model model, List<string> elem_grp_ids, priletix.ElemSLDimElastic designer)
    {
      // add groups that need equal cross sections only.
      foreach (string opti_ele_grp_id in elem_grp_ids)
      {
        if (opti_ele_grp_id == "")
          continue;
        List<int> ids = model.element_selector.select(opti_ele_grp_id);
        priletix.VectElem element_group = new priletix.VectElem();

        bool buckling = false;
        foreach (int id in ids)
        {
          if (model.elems[id].is_active)
          {
            if (model.elems[id].canBuckle)
            {
              buckling = true;
            }
            element_group.Add(model.febmodel.element(model.elems[id].fe_id));
          }
        }
        // add elements to design problem
        designer.add(element_group, buckling);
      }
    }
  }
}
