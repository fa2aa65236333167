/*
 * Picks cross sections for the beams and shells of a copied model from a list of candidates
 * grouped by family. solve clones the model and builds the FE model. DesignSpaceBuilder then turns
 * the candidate list into one design space per family. DesignerBuilder registers the selected
 * elements with a ModelDesigner, and the designer runs. After optimisation, displacements and
 * elastic energies are recomputed per load case. ModelUpdater writes the chosen sections back into
 * the copy. The candidate list acts as a shared index: each candidate gets a uid equal to its
 * position in the list, counted per visited beam or shell section. ModelUpdater later looks the
 * chosen section up by that uid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;
using CroSecVisitor = Quadaria.CrossSections.CroSecVisitor;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Results;
using Model = Quadaria.Models.Model;

namespace Quadaria.Algorithms.Deprecated
{
  public class OptiCroSec_Depr_3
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
      out List<double> max_displacements,
      out List<double> compliances,
      out string message,
      out Model model)
    {
      // Exactly one candidate is rejected here. An empty list passes this check.
      if (in_crosec.Count == 1)
        throw new Exception("There is only one cross section in input-plug 'CroSecs' to select from. Define a list of cross sections for the optimizer to select from.");

      message = "";

      model = in_model.Clone();
      model.cloneMaterialList();

      foreach (CroSec crosec in in_crosec)
        model.setCroSecMaterial(crosec);

      // The candidate sections get their materials set before the FE model is built. The FE model
      // has to exist before the solver, the response and the design spaces are created from it.
      model.buildFEModel();

      DeformThII deform = new DeformThII(model.febmodel);
      Response response = new Response(deform);

      DesignSpaceBuilder design_spaces = new DesignSpaceBuilder(model);
      design_spaces.build(in_crosec, bisection_search);

      VectInt lc_inds = new VectInt();
      for (int i = 0; i < model.numLC; i++)
      {
        model.check_loadcase_index(i);
        lc_inds.Add(i);
      }
      // Forces at least two samples and ignores the sign. For example, -5 becomes 5, while 0 and 1
      // become 2.
      int n_samples2 = Math.Max(2, Math.Abs(n_samples));
      ActionVisitor action_visitor = new ActionVisitor(model.febmodel, lc_inds, n_samples2);

      ModelDesigner designer = new ModelDesigner(response, action_visitor, uls_iter, sls_iter);
      designer.maxDeformationTarget(max_deform);

      DesignerBuilder builder = new DesignerBuilder(model, designer, elast_design, design_spaces);
      int n_a = 0;

      // Groups are added before individual ids. An element that appears in both is therefore
      // registered with its group, and the later id entry skips it. Blank group ids are ignored;
      // blank element ids are not.
      foreach (string grp_id in elem_grp_ids)
      {
        if (grp_id == "")
          continue;
        n_a += builder.addElements(true, grp_id, target_util);
      }

      foreach (string elem_id in elem_ids)
      {
        n_a += builder.addElements(false, elem_id, target_util);
      }

      try
      {
        // A positive result counts sections that would need to exceed their family's largest
        // member. A negative result is an error code handed to Utils.handleError with its sign
        // flipped. Any exception here is replaced by a generic one.
        int n = designer.optimize();
        if (n > 0)
        {
          message += n.ToString() + " cross sections need to be bigger than their biggest family member.";
        }
        if (n < 0)
        {
          Utils.handleError(-n, deform);
        }
      }
      catch
      {
        throw new Exception("Could not optimize cross sections.");
      }

      updateFEModelState(model, response, out max_displacements, out compliances);

      // n_a sums the FE element counts returned by addElements. Zero means no selected element
      // matched a family in the design spaces.
      if (n_a == 0)
      {
        message += "No elements have been selected for optimization. Do the cross section family names of the elements match those given in the cross section list?";
      } else
      {
        ModelUpdater updater = new ModelUpdater(designer, model, in_crosec );
        updater.update(builder.opti_elements);

        model.initMaterialCroSecLists();

        // Keeps these wrappers reachable up to this point, so their finalizers cannot free the
        // native objects while the designer still refers to them.
        GC.KeepAlive(lc_inds);
        GC.KeepAlive(action_visitor);
        GC.KeepAlive(designer);
        GC.KeepAlive(deform);
        GC.KeepAlive(response);
      }
    }

    /// <summary>
    /// Recomputes displacements and member forces, then fills one entry per load case in each
    /// output list. model.maxDisp becomes the largest displacement over all load cases. Compliance
    /// is the elastic energy of the whole model for that load case.
    /// </summary>
    private static void updateFEModelState(Model model, Response response, out List<double> max_displacements, out List<double> compliances)
    {
      //recompute displacements
      try
      {
        response.updateNodalDisplacements();
        response.updateMemberForces();
      }
      catch
      {
        throw new Exception("Could not calculate deformed model after optimization of cross sections.");
      }

      model.maxDisp = 0.0;
      max_displacements = new List<double>();
      compliances = new List<double>();
      for (int lc_ind = 0; lc_ind < model.numLC; lc_ind++)
      {
        EnergyVisitor ecomp = new EnergyVisitor(model.febmodel, model.febmodel.state(lc_ind), lc_ind);
        ecomp.visit(model.febmodel);

        double max_disp = response.maxDisplacement(lc_ind);
        model.maxDisp = Math.Max(model.maxDisp, max_disp);
        max_displacements.Add(max_disp);
        double compliance = ecomp.elasticEnergy();
        compliances.Add(compliance);
      }
    }
  }


  /// <summary>
  /// Visits the candidate sections in order and sorts them into per-family design spaces. Beams and
  /// shells use separate dictionaries, so the same family id can appear in both.
  /// </summary>
  class DesignSpaceBuilder : CroSecVisitor
  {
    List<ElementCroSec> _crosecs;
    Model model_;

    public Dictionary<string, ElementCroSecSpace> beam_design_space = new Dictionary<string, ElementCroSecSpace>();
    public Dictionary<string, ElementCroSecSpace> shell_design_space = new Dictionary<string, ElementCroSecSpace>();
    int _crosec_uid_num = 0;
    bool _bisection_search = false;

    public DesignSpaceBuilder(Model model)
    {
      model_ = model;
    }

    /// <summary>
    /// Every candidate is checked for resistance first. A section without resistance aborts the
    /// build with the message it reports.
    /// </summary>
    public void build(List<CroSec> in_crosecs, bool bisection_search)
    {
      _crosecs = new List<ElementCroSec>(in_crosecs.Count);
      _bisection_search = bisection_search;

      string msg;
      foreach(CroSec c in in_crosecs)
      {
        if (c.crossSectionHasNoResistance(out msg)) throw new Exception(msg);
        c.accept(this);
      }
    }

    public override void VisitCroSecBeam(CroSec_Beam crosec_beam)
    {
      ElementCroSec c = crosec_beam.FECroSecs(model_, _crosec_uid_num)[0];

      // build design space for beams
      string family_id = crosec_beam.familyID;
      if (!beam_design_space.ContainsKey(family_id))
      {
        ElementCroSecSpace sp = new ElementCroSecSpace();
        // The bisection iterator is set only when a family's space is first created, which is the
        // same for all families within one build.
        if (_bisection_search)
          sp.setBisectionSearchIterator();
        beam_design_space[family_id] = sp;
      }
    
      beam_design_space[family_id].add(c, _crosec_uid_num);
      ++_crosec_uid_num;
      _crosecs.Add(c);
      // The wrapper takes ownership of the native section. Keeping it in _crosecs keeps it
      // reachable for as long as this builder is.
      c.swigCMemOwn = true;
    }

    public override void VisitCroSecShell(CroSec_Shell crosec_shell)
    {
      ElementCroSec c = crosec_shell.FECroSecs(model_, _crosec_uid_num)[0];

      // build design space for shells
      string family_id = crosec_shell.familyID;
      if (!shell_design_space.ContainsKey(family_id))
      {
        ElementCroSecSpace sp = new ElementCroSecSpace();
        if (_bisection_search)
          sp.setBisectionSearchIterator();
        shell_design_space[family_id] = sp;
      }
      
      shell_design_space[family_id].add(c, _crosec_uid_num);
      ++_crosec_uid_num;
      _crosecs.Add(c);
      c.swigCMemOwn = true;
    }
  }

  /// <summary>
  /// Registers model elements with the ModelDesigner. Each registration pairs a cross-section state
  /// with the design space of its family. The elastic flag chooses between the elastic and plastic
  /// EC3 simplified states.
  /// </summary>
  class DesignerBuilder
  {
    public List<ModelElement> opti_elements { get {return _opti_elements; } }

    DesignSpaceBuilder _design_spaces;
    ModelDesigner _designer;
    Model _model;

    bool _elastic = true;
    List<ModelElement> _opti_elements = new List<ModelElement>();
    Dictionary<int, bool> _added_element_ind = new Dictionary<int, bool>();
    List<CroSecState> crosec_states = new List<CroSecState>();

    public DesignerBuilder(Model model, ModelDesigner designer, bool elastic, DesignSpaceBuilder design_spaces)
    {
      _elastic = elastic;
      _design_spaces = design_spaces;
      _designer = designer;
      _model = model;
    }

    /// <summary>
    /// Selects elements by id, skipping inactive ones and any index already seen in an earlier
    /// call. If any selected beam can buckle, the buckling flag also applies to shells selected in
    /// the same call. In group mode the whole set uses the family of its first element. Otherwise
    /// each element looks up its own family. Elements whose family has no design space are still
    /// marked as seen and are not retried. Returns the number of FE elements registered.
    /// </summary>
    public int addElements(bool as_group, string elem_id, double target_util)
    {
      List<ModelElement> shells = new List<ModelElement>();
      List<ModelElement> beams = new List<ModelElement>();

      List<int> elems = _model.element_selector.select(elem_id);

      bool can_buckle = false;
      foreach (int i in elems)
      {
        if (!_model.elems[i].is_active) continue;
        if (_added_element_ind.ContainsKey(i)) continue;
        _added_element_ind[i] = true;

        ModelBeam beam = _model.elems[i] as ModelBeam;
        if (beam != null)
        {
          beams.Add((Quadaria.Elements.ModelElement)beam);
          if (beam.canBuckle) can_buckle = true;
        }
        else
        {
          ModelShell shell = _model.elems[i] as ModelShell;
          if (shell != null) shells.Add((Quadaria.Elements.ModelElement)shell);
        }
      }

      int n = 0;
      ElementCroSecSpace cs_space;
      if (shells.Count > 0)
      {
        if (as_group)
        {
          if (_design_spaces.shell_design_space.TryGetValue(shells[0].crosec.familyID, out cs_space))
          {
            n += addElements(shells, cs_space, can_buckle, target_util);
          }
        }
        else
        {
          foreach (ModelElement elem in shells)
          {
            if (_design_spaces.shell_design_space.TryGetValue(elem.crosec.familyID, out cs_space))
            {
              n += addElements(elem, cs_space, can_buckle, target_util);
            }
          }
        }
      }

      if (beams.Count > 0)
      {
        if (as_group)
        {
          if (_design_spaces.beam_design_space.TryGetValue(beams[0].crosec.familyID, out cs_space))
          {
            n += addElements(beams, cs_space, can_buckle, target_util);
          }
        } else
        {
          foreach (ModelElement elem in beams)
          {
            if (_design_spaces.beam_design_space.TryGetValue(elem.crosec.familyID, out cs_space))
            {
              n += addElements(elem, cs_space, can_buckle, target_util);
            }
          }
        }
      }

      return n;
    }

    /// <summary>
    /// Puts the FE elements of all given model elements into one state, so they are designed as one
    /// and end up with the same section.
    /// </summary>
    public int addElements(List<ModelElement> elems, ElementCroSecSpace crosec_space, bool can_buckle, double target_util)
    {
      _opti_elements.AddRange(elems);

      VectElem fe_elems = new VectElem();
      foreach (ModelElement elem in elems)
      {
        for (int e = elem.fe_ind_begin; e<elem.fe_ind_end; e++)
        {
          fe_elems.Add(_model.febmodel.element(e));
        }
      }

      CroSecState crosec_state;
      if (_elastic)
        crosec_state = new ElasticCroSecState_EC3_Simplified(fe_elems, can_buckle, target_util);
      else
        crosec_state = new PlasticCroSecState_EC3_Simplified(fe_elems, can_buckle, target_util);

      crosec_states.Add(crosec_state);
      _designer.add(crosec_state, crosec_space);

      return fe_elems.Count;
    }

    /// <summary>
    /// Creates one state per FE element, so each FE element of this model element can receive its
    /// own section from the design space.
    /// </summary>
    public int addElements(ModelElement elem, ElementCroSecSpace crosec_space, bool can_buckle, double target_util)
    {
      _opti_elements.Add(elem);

      VectElem fe_elems = new VectElem();
      for (int e = elem.fe_ind_begin; e < elem.fe_ind_end; e++)
      {
        fe_elems.Add(_model.febmodel.element(e));
      }

      foreach(Element fe_elem in fe_elems)
      {
        VectElem _fe_elems = new VectElem();
        _fe_elems.Add(fe_elem);

        CroSecState crosec_state;
        if (_elastic)
          crosec_state = new ElasticCroSecState_EC3_Simplified(_fe_elems, can_buckle, target_util);
        else
          crosec_state = new PlasticCroSecState_EC3_Simplified(_fe_elems, can_buckle, target_util);

        crosec_states.Add(crosec_state);
        _designer.add(crosec_state, crosec_space);

      }

      return fe_elems.Count;
    }
  }

  /// <summary>
  /// Writes the designer's choices back into the model. The constructor swaps in copies of the
  /// element and section lists, so replacing entries does not change lists the model shared before.
  /// </summary>
  class ModelUpdater : ModelElementVisitor
  {
    ModelDesigner _designer;
    List<CroSec> _in_crosec;
    Dictionary<int, int> _crosec_uid_to_ind = new Dictionary<int, int>();

    public ModelUpdater(ModelDesigner designer, Model model, List<CroSec> in_crosec) : base(model)
    {
      _designer = designer;
      _in_crosec = in_crosec;
      model.elems = new List<ModelElement>(model.elems);
      model.crosecs = new List<CroSec>(model.crosecs);
    }

    public void update(List<ModelElement> elements)
    {
      foreach(ModelElement elem in elements)
      {
        elem.Accept(this);
      }
    }

    /// <summary>
    /// A negative uid means the element was not designed and is left as it is. Each uid adds one
    /// cloned section to the model, with its element ids cleared, and later elements with the same
    /// uid reuse it. For example, two trusses both choosing uid 3 share one appended section. The
    /// element itself is cloned before its section is replaced.
    /// </summary>
    public override void VisitTruss(ModelTruss truss)
    {
      int cs_uid = _designer.elemInd2DesignSpaceInd(truss.fe_id);
      if (cs_uid < 0) return;

      int crosec_ind;
      if (!_crosec_uid_to_ind.TryGetValue(cs_uid, out crosec_ind))
      {
        CroSec new_crosec = _in_crosec[cs_uid].Clone();
        new_crosec.clearElemIds();
        crosec_ind = model.crosecs.Count;
        model.crosecs.Add(new_crosec);
        _crosec_uid_to_ind[cs_uid] = crosec_ind;
      }

      model.crosecs[crosec_ind].AddElemId(truss.ind.ToString());
      model.elems[truss.ind] = model.elems[truss.ind].Clone();
      model.elems[truss.ind].crosec = model.crosecs[crosec_ind];
    }

    public override void VisitBeam(ModelBeam beam)
    {
      VisitTruss(beam);
    }

    /// <summary>
    /// Heights are set by the FE element's position inside the shell (fe_ind - fe_ind_begin).
    /// Undesigned faces keep the defaults from clearAndSetDefault. The shell is cloned only if at
    /// least one of its FE elements was designed.
    /// </summary>
    public override void VisitShell(ModelShell shell)
    {
      CroSec_Shell new_crosec = null;
      for (int fe_ind = shell.fe_ind_begin; fe_ind < shell.fe_ind_end; fe_ind++)
      {
        int cs_uid = _designer.elemInd2DesignSpaceInd(fe_ind);
        if (cs_uid < 0) continue;

        if (new_crosec == null) {
          new_crosec = (CroSec_Shell)shell.crosec.Clone();
          new_crosec.clearAndSetDefault();
        }
        new_crosec.setHeight(fe_ind - shell.fe_ind_begin, _in_crosec[cs_uid].getHeight());
      }

      if (new_crosec != null)
      {
        model.elems[shell.ind] = model.elems[shell.ind].Clone();
        model.elems[shell.ind].crosec = new_crosec;
      }
    }
  }

  /// <summary>
  /// Doc
  /// </summary>
  class NamespaceDoc { }


}
