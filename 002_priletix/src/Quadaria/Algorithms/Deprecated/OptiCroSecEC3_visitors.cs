/*
 * Three helpers that prepare and apply an EC3 cross-section optimisation, to be used in this
 * order. DesignSpaceBuilderEC3 visits each input cross section, converts it to an ElementCroSec
 * and files it under its family name in a beam or shell search space. DesignerBuilderEC3 selects
 * model elements by id and registers elastic or plastic CroSecState design points with a
 * ModelDesigner against their family's search space. After optimisation, ModelUpdaterEC3 maps each
 * designed FE element back to a clone of the chosen input cross section and rewrites the affected
 * model elements. The uid numbering created in the first step is what links the designer's result
 * indices back to the input list.
 */
using System.Collections.Generic;
using Quadaria.CrossSections;
using Quadaria.Elements;

namespace Quadaria.Algorithms.Deprecated
{
#region DesignSpaceBuilderEC3
  class DesignSpaceBuilderEC3 : CroSecVisitor
  {
    /// <summary>
    /// Keeps every created ElementCroSec wrapper reachable for the builder's lifetime; each wrapper
    /// is marked as owning its native object.
    /// </summary>
    private List<priletix.ElementCroSec> _crosecs;
    private Quadaria.Models.Model model_;



    public Dictionary<string, priletix.ElementCroSecSpace> beam_design_space = new Dictionary<string, priletix.ElementCroSecSpace>();
    public Dictionary<string, priletix.ElementCroSecSpace> shell_design_space = new Dictionary<string, priletix.ElementCroSecSpace>();
    /// <summary>
    /// Starts at 0 and advances once per visited cross section, so each uid equals that cross
    /// section's position in the list passed to build; ModelUpdaterEC3 indexes that same list with
    /// the value returned by elemInd2DesignSpaceInd.
    /// </summary>
    int _crosec_uid_num = 0;

    bool _bisection_search = false;

    public DesignSpaceBuilderEC3(Quadaria.Models.Model model)
    {
      model_ = model;
    }
    /// <summary>
    /// Each cross section is checked for resistance before it is visited, and the first one without
    /// resistance aborts with its error message; accept then dispatches to the beam or shell
    /// handler.
    /// </summary>
    public void build(List<Quadaria.CrossSections.CroSec> in_crosecs, bool bisection_search)
    {
      _bisection_search = bisection_search;
      _crosecs = new List<priletix.ElementCroSec>(in_crosecs.Count);
      foreach (Quadaria.CrossSections.CroSec in_crosec in in_crosecs)
      {
        string error_msg;
        if (in_crosec.crossSectionHasNoResistance(out error_msg))
        {
          throw new System.Exception(error_msg);
        }
        in_crosec.accept(this);
      }
    }
    public override void VisitCroSecBeam(Quadaria.CrossSections.CroSec_Beam crosec_beam)
    {
      priletix.ElementCroSec crosec = crosec_beam.FECroSecDefault(model_, _crosec_uid_num);

      // Sort by family name
      string family_name = crosec_beam.familyID;

      // Search spaces are created lazily, one per family name, at the first cross section of that
      // family, and the bisection setting applies only at creation.
      if (!beam_design_space.ContainsKey(family_name))
      {
        // create a priletix::ElemCroSecSpace if it does not exist
        var search_space = new priletix.ElementCroSecSpace();
        if (_bisection_search)
          search_space.setBisectionSearchIterator();
        beam_design_space[family_name] = search_space;
      }
      beam_design_space[family_name].add(crosec, _crosec_uid_num);//!

      ++_crosec_uid_num;
      _crosecs.Add(crosec); //!
      crosec.swigCMemOwn = true;
    }

    public override void VisitCroSecShell(Quadaria.CrossSections.CroSec_Shell crosec_shell)
    {
      priletix.ElementCroSec crosec = crosec_shell.FECroSecDefault(model_, _crosec_uid_num);

      // Sort by family name
      string family_name = crosec_shell.familyID;

      // Same scheme as for beams but kept in a separate dictionary, so a beam family and a shell
      // family with the same name stay apart.
      if (!shell_design_space.ContainsKey(family_name))
      {
        // create a priletix::ElemCroSecSpace if it does not exist
        var search_space = new priletix.ElementCroSecSpace();
        if (_bisection_search)
          search_space.setBisectionSearchIterator();
        shell_design_space[family_name] = search_space;
      }
      shell_design_space[family_name].add(crosec, _crosec_uid_num);//!

      ++_crosec_uid_num;
      _crosecs.Add(crosec); //!
      crosec.swigCMemOwn = true;
    }
  }
#endregion DesignSpaceBuilderEC3

#region DesignerBuilderEC3
  /// <summary>
  /// Turns element ids into design points: each call selects elements, sorts them into trusses and
  /// shells, and registers them with the ModelDesigner either as one shared design or one design
  /// per FE element. It also records the model elements it handled, for ModelUpdaterEC3.
  /// </summary>
  class DesignerBuilderEC3
  {
    DesignSpaceBuilderEC3 _design_spaces;
    priletix.ModelDesigner _designer;
    Quadaria.Models.Model _model;

    double gamma_m0_ = 1.0;
    double gamma_m1_ = 1.1;

    bool _elastic = true;

    List<ModelElement> _opti_elements = new List<ModelElement>();
    public List<ModelElement> opti_elements
    { get { return _opti_elements; } }
    /// <summary>
    /// Remembers every element index already handled across calls, so an element named by several
    /// ids is registered only once, by the first call that reaches it.
    /// </summary>
    System.Collections.Generic.Dictionary<int, bool> _added_element_ind = new Dictionary<int, bool>();

    List<priletix.CroSecState> crosec_states = new List<priletix.CroSecState>();

    public DesignerBuilderEC3(Quadaria.Models.Model model, priletix.ModelDesigner designer, 
      bool elastic, DesignSpaceBuilderEC3 design_spaces, double gamma_m0, double gamma_m1)
    {
      _elastic = elastic;
      _design_spaces = design_spaces;
      _designer = designer;
      _model = model;

      gamma_m0_ = gamma_m0;
      gamma_m1_ = gamma_m1;
    }

    /// <summary>
    /// Returns the number of FE elements registered, not model elements; a member split into four
    /// FE elements counts four. Inactive elements are skipped.
    /// </summary>
    public int addElements(bool as_group, string elem_id, double target_util)
    {
      List<ModelElement> beam_elements = new List<ModelElement>();
      List<ModelElement> shell_elements = new List<ModelElement>();

      List<int> ids = _model.element_selector.select(elem_id);

      bool buckling = false;
      // The group uses the largest zg and the smallest eps of its trusses; for example, fy(0) of
      // 235000 gives eps 1.0 and 355000 about 0.814, so a group holding both uses 0.814.
      double max_zg = double.MinValue, eps = double.MaxValue;
      foreach (int id in ids)
      {
        if (!_model.elems[id].is_active)
          continue;
        if ( _added_element_ind.ContainsKey(id) )
          continue;
        // Marked before the type check, so elements that are neither truss nor shell are also
        // never looked at again.
        _added_element_ind[id] = true;

        ModelTruss truss = _model.elems[id] as ModelTruss;
        if (truss!=null)
        {
          beam_elements.Add(truss);
          if (truss.canBuckle)
            buckling = true;
          max_zg = max_zg > truss.zg ? max_zg : truss.zg;
          double eps_local = System.Math.Sqrt(235000 / truss.crosec.material.fy(0));
          // leave out the biggest eps
          eps = eps < eps_local ? eps : eps_local;
          continue;
        }
        ModelShell shell = _model.elems[id] as ModelShell;
        if (shell!=null)
        {
          shell_elements.Add(shell);
        }
      }

      int sum_of_added_fe_elems = 0;
      // loop over shells
      if (shell_elements.Count >0)
      {
        // In group mode the space is chosen by the family of the first shell, and nothing is added
        // if that family has no space. Shells get the buckling flag gathered from trusses in the
        // same selection.
        if (as_group)
        {
          priletix.ElementCroSecSpace design_space;
          if (_design_spaces.shell_design_space.TryGetValue(shell_elements[0].crosec.familyID, out design_space))
            sum_of_added_fe_elems += addElements(shell_elements, design_space, buckling, target_util);
        }
        else
        {
          foreach (ModelElement elem in shell_elements)
          {
            priletix.ElementCroSecSpace design_space;
            if (_design_spaces.shell_design_space.TryGetValue(elem.crosec.familyID, out design_space))
              sum_of_added_fe_elems += addElements(elem, design_space, buckling, target_util);
          }
        }
      }

      // loop over beams
      if (beam_elements.Count >0)
      {
        if (as_group)
        {
          priletix.ElementCroSecSpace design_space;
          if (_design_spaces.beam_design_space.TryGetValue(beam_elements[0].crosec.familyID, out design_space))
            sum_of_added_fe_elems += addElements(beam_elements, design_space, buckling, target_util, max_zg, eps);
        }
        else
        {
          // Beams added individually use their own canBuckle, zg and eps instead of the group
          // values.
          foreach (ModelElement elem in beam_elements)
          {
            priletix.ElementCroSecSpace design_space;
            ModelTruss truss = (ModelTruss)elem;
            if (_design_spaces.beam_design_space.TryGetValue(elem.crosec.familyID, out design_space))
              sum_of_added_fe_elems += addElements(elem, design_space, truss.canBuckle, target_util, truss.zg, System.Math.Sqrt(235000 / truss.crosec.material.fy(0)));
          }
        }
      }

      return sum_of_added_fe_elems;
    }

    /// <summary>
    /// Builds one CroSecState spanning every FE element of every listed member, so the designer
    /// gives them a single shared cross section.
    /// </summary>
    public int addElements(
      List<ModelElement> elems,
      priletix.ElementCroSecSpace crosec_space,
      bool can_buckle, double target_util, double zg = 0.0, double eps = 1.0)
    {
      // add elements for reporting
      _opti_elements.AddRange(elems);

      // gather the FE-Element pointers
      priletix.VectElem vec_elems = new priletix.VectElem();
      foreach (ModelElement elem in elems)
      {
        // fe_ind_end is exclusive.
        for (int ind = elem.fe_ind_begin; ind < elem.fe_ind_end; ++ind)
        {
          vec_elems.Add(_model.febmodel.element(ind));
        }
      }

      // make a new cross sectional design point
      priletix.CroSecState crosec_state;
      if (_elastic)
      {
        crosec_state = new priletix.ElasticCroSecState_EC3(vec_elems, can_buckle, target_util, gamma_m0_, gamma_m1_,zg, eps);
      }
      else
      {
        crosec_state = new priletix.PlasticCroSecState_EC3(vec_elems, can_buckle, target_util, gamma_m0_, gamma_m1_, zg, eps);
      }
      // Holding the state here keeps its wrapper reachable while the designer uses it.
      crosec_states.Add(crosec_state);

      // add it to the ModelDesigner, object sizes for vector
      _designer.add(crosec_state, crosec_space);
      return vec_elems.Count;
    }

    /// <summary>
    /// Builds one CroSecState per FE element of the member, so each FE element of one model element
    /// can receive its own cross section from the same space.
    /// </summary>
    public int addElements(
      ModelElement elem,
      priletix.ElementCroSecSpace crosec_space,
      bool can_buckle, double target_util, double zg = 0.0, double eps = 1.0)
    {
      // add elements for reporting
      _opti_elements.Add(elem);

      // gather the FE-Element pointers
      priletix.VectElem vec_elems = new priletix.VectElem();
      for (int ind = elem.fe_ind_begin; ind < elem.fe_ind_end; ++ind)
      {
        vec_elems.Add(_model.febmodel.element(ind));
      }

      // or add an element
      // make a CroSecState for every member
      foreach (priletix.Element fe_elem in vec_elems)
      {
        priletix.VectElem ind_elem = new priletix.VectElem();
        ind_elem.Add(fe_elem);

        priletix.CroSecState crosec_state;
        if (_elastic)
        {
          crosec_state = new priletix.ElasticCroSecState_EC3(ind_elem, can_buckle, target_util, gamma_m0_, gamma_m1_, zg, eps);
        }
        else
        {
          crosec_state = new priletix.PlasticCroSecState_EC3(ind_elem, can_buckle, target_util, gamma_m0_, gamma_m1_, zg, eps);
        }
        crosec_states.Add(crosec_state);

        // add it to the ModelDesigner, object sizes for vector
        _designer.add(crosec_state, crosec_space);
      }
      return vec_elems.Count;
    }
  }
#endregion DesignerBuilderEC3

#region ModelUpdaterEC3
  /// <summary>
  /// Applies the designer's result to the model by visiting the previously optimised elements.
  /// Trusses and beams share one cross section clone per design index, while each shell gets its
  /// own clone with per-FE-element heights.
  /// </summary>
  class ModelUpdaterEC3 : ModelElementVisitor
  {
    priletix.ModelDesigner _designer;
    List<Quadaria.CrossSections.CroSec> _in_crosec;
    Dictionary<int,int> _crosec_uid_to_ind = new Dictionary<int, int>();

    public ModelUpdaterEC3(priletix.ModelDesigner designer, Quadaria.Models.Model model, List<Quadaria.CrossSections.CroSec> in_crosec)
      : base(model)
    {
      _designer = designer;
      _in_crosec = in_crosec;

      // Fresh copies of both lists are assigned before any entry is overwritten, so the list
      // objects held before construction stay unchanged.
      model.elems = new List<ModelElement>(model.elems);
      model.crosecs = new List<CroSec>(model.crosecs);
    }

    public void update(List<ModelElement> elements)
    {
      foreach (ModelElement element in elements)
      {
        element.Accept(this);
      }
    }

    public override void VisitBeam(Quadaria.Elements.ModelBeam beam)
    {
      VisitTruss(beam);
    }
    public override void VisitTruss(Quadaria.Elements.ModelTruss truss)
    {
      // A negative index means this FE element has no design assigned, and the truss keeps its
      // cross section.
      int design_ind = _designer.elemInd2DesignSpaceInd(truss.fe_id);
      if (design_ind < 0)
        return;

      int crosec_ind;
      // If cross section has not been previously added then clone the one
      // designed by the information from elements.
      if (!_crosec_uid_to_ind.TryGetValue(design_ind, out crosec_ind))
      {
        CroSec new_crosec = _in_crosec[design_ind].Clone();
        new_crosec.clearElemIds();

        crosec_ind = model.crosecs.Count;
        model.crosecs.Add(new_crosec);

        _crosec_uid_to_ind[design_ind] = crosec_ind;
      }

      model.crosecs[crosec_ind].AddElemId(truss.ind.ToString());

      // The element is cloned before its cross section is replaced.
      model.elems[truss.ind] = model.elems[truss.ind].Clone();
      model.elems[truss.ind].crosec = model.crosecs[crosec_ind];
    }
    public override void VisitShell(Quadaria.Elements.ModelShell shell)
    {
      CroSec_Shell new_crosec = null;

      // The clone is made at the first designed FE element, and each designed one sets the height
      // at position ind minus fe_ind_begin; for example, range 10 to 14 with FE element 12
      // designed as 5 sets position 2 to the height of _in_crosec[5].
      for (int ind = shell.fe_ind_begin; ind < shell.fe_ind_end; ++ind)
      {
        int design_ind = _designer.elemInd2DesignSpaceInd(ind);
        if (design_ind < 0)
          continue;

        // Copy and clear the cross section:
        // A new crosec is cloned for each shell that is optimized and
        // afterwards all layers are cleared and set to zero layer height.
        if (new_crosec == null)
        {
          new_crosec = (CroSec_Shell)shell.crosec.Clone();
          new_crosec.clearAndSetDefault();
        }

        // Substitute that in for every new member
        new_crosec.setHeight(ind - shell.fe_ind_begin, _in_crosec[design_ind].getHeight());
      }

      // A shell without any designed FE element keeps its element and cross section.
      if (new_crosec!=null)
      {
        model.elems[shell.ind] = model.elems[shell.ind].Clone();
        model.elems[shell.ind].crosec = new_crosec;
      }
    }
  }
#endregion ModelUpdaterEC3
}
