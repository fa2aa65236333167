/*
 * Links model beams and shells to native cross-section optimization elements and writes the chosen
 * sections back into a model. CSOptiElements.build walks the sets from ElementsGroupedByClass:
 * sets below the grouped count become one optimization element each, while later sets get one
 * element per beam, or per FE triangle for shells. Each set finds its family by its first member's
 * family ID, and sets with no matching family are skipped. After optimization, update puts the
 * element list into a new list and lets each wrapper swap changed elements for clones carrying the
 * new section. It then rebuilds the material and cross-section lists and the FE model.
 */
using Quadaria.CrossSections;
using Quadaria.Elements;
using Model = Quadaria.Models.Model;
using priletix;
using System.Collections.Generic;

namespace Quadaria.Algorithms
{  
  public class CSOptiElements
  {
    public IReadOnlyList<CSOptiElement> elems
    {
      get => this.elems_;
    }

    /// <summary>
    /// Every set must be non-empty, since its first element is read, and util_checkers must hold
    /// the "EC3" key that both wrapper constructors look up.
    /// </summary>
    public void build(priletix.Model febmodel, ElementsGroupedByClass elem_grps, Dictionary<string, UtilChecker> util_checkers, CroSecFamilies cs_families, double util_target)
    {
      for (int i = 0; i < elem_grps.sline_sets.Count; ++i)
      {
        List<ModelElementStraightLine> mdl_elems = elem_grps.sline_sets[i];
        string id = mdl_elems[0].crosec.familyID;
        Beam3D_CSFamily family;
        if (cs_families.beam_crosec_families.TryGetValue(id,out family))
        {
          // Grouped sets sit at the start of sline_sets, so an index below the grouped count marks
          // a set to be optimized as a whole.
          if (i < elem_grps.number_of_sline_grps)
          {
            this.elems_.Add((CSOptiElement) new CSOptiBeam(febmodel, mdl_elems, family, util_checkers, util_target));
          }
          else
          {
            foreach (ModelElementStraightLine elem in mdl_elems)
            {
              List<ModelElementStraightLine> mdl_elems1 = new List<ModelElementStraightLine>(1);
              mdl_elems1.Add(elem);
              this.elems_.Add((CSOptiElement) new CSOptiBeam(febmodel, mdl_elems1, family, util_checkers, util_target));
            }
          }
        }
      }
      for (int idx = 0; idx < elem_grps.shell_sets.Count; ++idx)
      {
        List<ModelShell> mdl_elems1 = elem_grps.shell_sets[idx];
        string id = mdl_elems1[0].crosec.familyID;
        TriShell3D_CSFamily family;
        if (cs_families.shell_crosec_families.TryGetValue(id, out family))
        {
          if (idx < elem_grps.number_of_shell_grps)
          {
            this.elems_.Add((CSOptiElement) new CSOptiShell(febmodel, mdl_elems1, true, family, util_checkers, util_target));
          }
          else
          {
            foreach (ModelShell mdlShell in mdl_elems1)
            {
              List<ModelShell> mdl_elems2 = new List<ModelShell>(1);
              mdl_elems2.Add(mdlShell);
              this.elems_.Add((CSOptiElement) new CSOptiShell(febmodel, mdl_elems2, false, family, util_checkers, util_target));
            }
          }
        }
      }
    }

    public void update(Model model, IReadOnlyList<CroSec> crosecs)
    {
      // The list is copied so the element replacements made below go into a new list rather than
      // the one the model held before.
      model.elems = new List<ModelElement>((IEnumerable<ModelElement>) model.elems);
      Dictionary<int, int> crosec_uid_to_ind = new Dictionary<int, int>();
      foreach (CSOptiElement csOptiElement in this.elems)
        csOptiElement.update(model, crosecs, crosec_uid_to_ind);
      // Lists and FE model are rebuilt only after every wrapper has written its sections, so the
      // FE model sees all changes at once.
      model.initMaterialCroSecLists();
      model.buildFEModel();
    }

    private List<CSOptiElement> elems_ = new List<CSOptiElement>();
  }

  public abstract class CSOptiElement
  {
    /// <summary>
    /// Native optimization elements: a beam wrapper holds exactly one, a shell wrapper one per set
    /// or one per triangle.
    /// </summary>
    public List<priletix.CSOptiElement> priletix_cs_opti_elems = new List<priletix.CSOptiElement>();

    public abstract void update(Model model, IReadOnlyList<CroSec> crosecs, Dictionary<int, int> crosec_uid_to_ind);

    protected CSOptiElement()
    {
    }
  }

  public class CSOptiBeam : CSOptiElement
  {
    protected List<ModelElementStraightLine> opti_elem_sline;

    public CSOptiBeam(
      priletix.Model febmodel,
      List<ModelElementStraightLine> sline_grp,
      Beam3D_CSFamily crosec_family,
      Dictionary<string, UtilChecker> util_checkers,
      double util_target)
    {
      this.opti_elem_sline = sline_grp;
      UtilChecker utilChecker = util_checkers["EC3"];
      VectElemStraightLine priletix_slines = new VectElemStraightLine();
      foreach (ModelElementStraightLine straightLine in sline_grp)
      {
        // Only the FE element at fe_ind_begin of each line element is linked to the optimizer.
        ElementStraightLine sline_el = febmodel.element(straightLine.fe_ind_begin).asElementStraightLine();
        // Clearing swigCMemOwn stops this wrapper from deleting the native object when it is
        // released.
        sline_el.swigCMemOwn = false;
        if (sline_el != null)
          priletix_slines.Add(sline_el);
      }
      CSOptiElementBeam csOptiElementBeam = new CSOptiElementBeam(priletix_slines, crosec_family, utilChecker, util_target);
      csOptiElementBeam.swigCMemOwn = false;
      this.priletix_cs_opti_elems.Add((priletix.CSOptiElement) csOptiElementBeam);
    }

    /// <summary>
    /// Only the single native element is asked; optiUid is used directly as an index into crosecs,
    /// the list CroSecFamilies numbered by position.
    /// </summary>
    public override void update(Model model, IReadOnlyList<CroSec> crosecs, Dictionary<int, int> crosec_uid_to_ind)
    {
      if (!this.priletix_cs_opti_elems[0].crosecHasChanged())
        return;
      int ind = this.priletix_cs_opti_elems[0].optiUid();
      CroSec croSec = crosecs[ind];
      foreach (ModelElementStraightLine elem in this.opti_elem_sline)
      {
        // Each element is cloned before its section is set, so the change goes onto a new object
        // in the new list.
        model.elems[elem.ind] = model.elems[elem.ind].Clone();
        model.elems[elem.ind].crosec = croSec;
      }
    }
  }

  public class CSOptiShell : CSOptiElement
  {
    protected List<ModelShell> opti_shells;

    public CSOptiShell(
      priletix.Model febmodel,
      List<ModelShell> shell_set,
      bool as_group,
      TriShell3D_CSFamily crosec_family,
      Dictionary<string, UtilChecker> util_checkers,
      double util_target)
    {
      this.opti_shells = shell_set;
      UtilChecker utilChecker = util_checkers["EC3"];
      // Grouped: all FE triangles of all shells, each shell covering fe_ind_begin up to but
      // excluding fe_ind_end, form one native element; otherwise each triangle gets its own.
      if (as_group)
      {
        VectTriShell3D priletix_shells = new VectTriShell3D();
        foreach (ModelShell shell in shell_set)
        {
          for (int fe_ind_begin = shell.fe_ind_begin; fe_ind_begin < shell.fe_ind_end; ++fe_ind_begin)
          {
            TriShell3D shell_el = febmodel.element(fe_ind_begin).asTriShell3D();
            shell_el.swigCMemOwn = false;
            if (shell_el != null)
              priletix_shells.Add(shell_el);
          }
        }
        // With no triangles found, no native element is made, and update then returns at once.
        if (priletix_shells.Count != 0)
        {
          CSOptiElementShell csOptiElementShell = new CSOptiElementShell(priletix_shells, crosec_family, utilChecker, util_target);
          csOptiElementShell.swigCMemOwn = false;
          this.priletix_cs_opti_elems.Add((priletix.CSOptiElement) csOptiElementShell);
        }
      }
      else
      {
        foreach (ModelShell shell in shell_set)
        {
          for (int fe_ind_begin = shell.fe_ind_begin; fe_ind_begin < shell.fe_ind_end; ++fe_ind_begin)
          {
            VectTriShell3D priletix_shells = new VectTriShell3D(1);
            TriShell3D shell_el = febmodel.element(fe_ind_begin).asTriShell3D();
            shell_el.swigCMemOwn = false;
            if (shell_el != null)
            {
              priletix_shells.Add(shell_el);
              CSOptiElementShell csOptiElementShell = new CSOptiElementShell(priletix_shells, crosec_family, utilChecker, util_target);
              csOptiElementShell.swigCMemOwn = false;
              this.priletix_cs_opti_elems.Add((priletix.CSOptiElement) csOptiElementShell);
            }
          }
        }
      }
    }

    public override void update(Model model, IReadOnlyList<CroSec> crosecs, Dictionary<int, int> crosec_uid_to_ind)
    {
      bool flag = false;
      foreach (priletix.CSOptiElement csOptiElement in this.priletix_cs_opti_elems)
      {
        if (csOptiElement.crosecHasChanged())
        {
          flag = true;
          break;
        }
      }
      if (!flag)
        return;
      int index = 0;
      // One native element means one thickness, set at index 0 of a clone of the first shell's
      // section and shared by every shell in the set.
      if (this.priletix_cs_opti_elems.Count == 1)
      {
        int numb_cs = this.priletix_cs_opti_elems[index].optiUid();
        CroSec_Shell crosecShell = (CroSec_Shell) this.opti_shells[0].crosec.Clone();
        crosecShell.setHeight(0, crosecs[numb_cs].getHeight());
        crosecShell.clearAndSetDefault();
        foreach (ModelShell optiShell in this.opti_shells)
        {
          model.elems[optiShell.ind] = model.elems[optiShell.ind].Clone();
          model.elems[optiShell.ind].crosec = (CroSec) crosecShell;
        }
      }
      else
      {
        // Native elements are read with a running index in construction order, shell by shell then
        // triangle by triangle, e.g. shells of 3 and 2 triangles use elements 0 to 2, then 3 to 4.
        // Each shell gets its own clone of the first shell's section, with one height per triangle
        // offset.
        foreach (ModelShell optiShell in this.opti_shells)
        {
          CroSec_Shell crosecShell = (CroSec_Shell) this.opti_shells[0].crosec.Clone();
          crosecShell.clearAndSetDefault();
          for (int fe_ind_begin = optiShell.fe_ind_begin; fe_ind_begin < optiShell.fe_ind_end; ++fe_ind_begin)
          {
            int numb_cs = this.priletix_cs_opti_elems[index++].optiUid();
            crosecShell.setHeight(fe_ind_begin - optiShell.fe_ind_begin, crosecs[numb_cs].getHeight());
          }
          model.elems[optiShell.ind] = model.elems[optiShell.ind].Clone();
          model.elems[optiShell.ind].crosec = (CroSec) crosecShell;
        }
      }
    }
  }
}
