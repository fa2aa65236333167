/*
 * Sorts selected model elements into sets of line elements and sets of shells for cross-section
 * optimization. build first handles group IDs, putting each ID's selection into one set per kind,
 * then single IDs, where every new element gets its own set. Each element is taken once, at its
 * first selection. Grouped sets come first and their counts are recorded, so CSOptiElements can
 * tell grouped sets from single ones by index. The visitor methods append to the last set of their
 * kind, skip inactive elements, and treat beams as trusses.
 */
using Quadaria.Elements;
using Quadaria.Models;
using System.Collections.Generic;

namespace Quadaria.Algorithms
{
  public class ElementsGroupedByClass : ModelElementVisitor
  {
    public List<List<ModelElementStraightLine>> sline_sets = new List<List<ModelElementStraightLine>>();
    private int number_of_sline_grps_ = 0;
    public List<List<ModelShell>> shell_sets = new List<List<ModelShell>>();
    private int number_of_shell_grps_ = 0;
    public List<ModelElement> all_opti_elems = new List<ModelElement>();

    public int number_of_sline_grps
    {
      get
      {
        return this.number_of_sline_grps_;
      }
    }

    public int number_of_shell_grps
    {
      get
      {
        return this.number_of_shell_grps_;
      }
    }

    public ElementsGroupedByClass(Model model)
      : base(model)
    {
    }

    public void build(List<string> elem_grp_ids, List<string> elem_ids)
    {
      // Element indices already taken, shared by both phases, so an element listed under a group
      // and as a single stays in its group.
      Dictionary<int, bool> opti_elem_ids = new Dictionary<int, bool>();
      this.sline_sets.Add(new List<ModelElementStraightLine>());
      this.shell_sets.Add(new List<ModelShell>());
      foreach (string grouped_elem_id in elem_grp_ids)
      {
        List<int> ids = this.model.element_selector.select(grouped_elem_id);
        // A new set is opened only if the last one got elements, e.g. group A with two beams and
        // group B with one shell give line sets [[b1, b2]] and shell sets [[s1]] after trimming.
        if (this.sline_sets[this.sline_sets.Count - 1].Count != 0)
          this.sline_sets.Add(new List<ModelElementStraightLine>());
        if (this.shell_sets[this.shell_sets.Count - 1].Count != 0)
          this.shell_sets.Add(new List<ModelShell>());
        foreach (int key in ids)
        {
          if (!opti_elem_ids.ContainsKey(key))
          {
            opti_elem_ids[key] = true;
            // Accept dispatches to the Visit methods below, while all_opti_elems takes the element
            // even when those skip it.
            this.model.elems[key].Accept((ModelElementVisitor) this);
            this.all_opti_elems.Add(this.model.elems[key]);
          }
        }
      }
      // Drops the trailing empty set so the grouped counts below stay exact.
      if (this.sline_sets[this.sline_sets.Count - 1].Count == 0)
        this.sline_sets.RemoveAt(this.sline_sets.Count - 1);
      if (this.shell_sets[this.shell_sets.Count - 1].Count == 0)
        this.shell_sets.RemoveAt(this.shell_sets.Count - 1);
      // Counts are taken before single-element sets are appended, so they mark where the singles
      // start.
      this.number_of_shell_grps_ = this.shell_sets.Count;
      this.number_of_sline_grps_ = this.sline_sets.Count;
      this.sline_sets.Add(new List<ModelElementStraightLine>());
      this.shell_sets.Add(new List<ModelShell>());
      foreach (string single_elem_id in elem_ids)
      {
        List<int> ids = this.model.element_selector.select(single_elem_id);
        foreach (int key in ids)
        {
          if (!opti_elem_ids.ContainsKey(key))
          {
            opti_elem_ids[key] = true;
            // A new set before each new element keeps every single element alone in its set.
            if (this.sline_sets[this.sline_sets.Count - 1].Count != 0)
              this.sline_sets.Add(new List<ModelElementStraightLine>());
            if (this.shell_sets[this.shell_sets.Count - 1].Count != 0)
              this.shell_sets.Add(new List<ModelShell>());
            this.model.elems[key].Accept((ModelElementVisitor) this);
            this.all_opti_elems.Add(this.model.elems[key]);
          }
        }
      }
      // Drops the last set if the final element added nothing to it.
      if (this.sline_sets[this.sline_sets.Count - 1].Count == 0)
        this.sline_sets.RemoveAt(this.sline_sets.Count - 1);
      if (this.shell_sets[this.shell_sets.Count - 1].Count == 0)
        this.shell_sets.RemoveAt(this.shell_sets.Count - 1);
    }

    public override void VisitTruss(ModelTruss truss)
    {
      if (!truss.is_active)
        return;
      this.sline_sets[this.sline_sets.Count - 1].Add((ModelElementStraightLine) truss);
    }

    /// <summary>
    /// Beams take the truss path and end up in the line sets.
    /// </summary>
    public override void VisitBeam(ModelBeam beam)
    {
      this.VisitTruss((ModelTruss) beam);
    }

    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_active)
        return;
      this.shell_sets[this.shell_sets.Count - 1].Add(shell);
    }
  }
}
