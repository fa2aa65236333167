/*
 * Turns a list of cross sections into native FE sections grouped into families by family ID. build
 * visits each section. The visitor methods create the FE section with the section's list position
 * as its number, start a family the first time an ID appears, switched to bisection search if
 * asked, and add the section to it. Beam and shell families are kept in separate dictionaries,
 * which CSOptiElements.build looks up by ID.
 */
using priletix;
using CroSecVisitor = Quadaria.CrossSections.CroSecVisitor;
using Quadaria.CrossSections;
using System.Collections.Generic;
using System;

namespace Quadaria.Algorithms
{
  public class CroSecFamilies : CroSecVisitor
  {
    protected List<ElementCroSec> crosecs_;
    protected Models.Model model_;
    public Dictionary<string, Beam3D_CSFamily> beam_crosec_families = new Dictionary<string, Beam3D_CSFamily>();
    public Dictionary<string, TriShell3D_CSFamily> shell_crosec_families = new Dictionary<string, TriShell3D_CSFamily>();
    protected bool bisection_search_ = false;

    public CroSecFamilies(Models.Model model)
    {
      this.model_ = model;
    }

    /// <summary>
    /// Throws on the first section without resistance; sections visited before it are already in
    /// their families.
    /// </summary>
    public void build(IReadOnlyList<CroSec> in_crosecs, bool bisection_search)
    {
      this.bisection_search_ = bisection_search;
      this.crosecs_ = new List<ElementCroSec>(in_crosecs.Count);
      foreach (CroSec inCrosec in (IEnumerable<CroSec>) in_crosecs)
      {
        string msg;
        if (inCrosec.crossSectionHasNoResistance(out msg))
          throw new Exception(msg);
        inCrosec.accept((CroSecVisitor) this);
      }
    }

    public override void VisitCroSecBeam(CroSec_Beam crosec_beam)
    {
      // The number is the position among all visited sections, beams and shells alike, e.g. beam,
      // shell, beam get 0, 1, 2, matching the positions in in_crosecs.
      int count = this.crosecs_.Count;
      ElementCroSec crosec = crosec_beam.FECroSecDefault(this.model_, count);
      Beam3D_CSFamily beam3DCsFamily;
      if (!this.beam_crosec_families.TryGetValue(crosec_beam.familyID, out beam3DCsFamily))
      {
        beam3DCsFamily = new Beam3D_CSFamily();
        if (this.bisection_search_)
          beam3DCsFamily.setBisectionSearchIterator();
        this.beam_crosec_families[crosec_beam.familyID] = beam3DCsFamily;
      }
      beam3DCsFamily.add(crosec, count);
      this.crosecs_.Add(crosec);
      // The C# wrapper now owns the native section and is kept alive by crosecs_.
      crosec.swigCMemOwn = true;
    }

    public override void VisitCroSecShell(CroSec_Shell crosec_shell)
    {
      int count = this.crosecs_.Count;
      ElementCroSec crosec = crosec_shell.FECroSecDefault(this.model_, count);
      TriShell3D_CSFamily triShell3DCsFamily;
      if (!this.shell_crosec_families.TryGetValue(crosec_shell.familyID, out triShell3DCsFamily))
      {
        triShell3DCsFamily = new TriShell3D_CSFamily();
        if (this.bisection_search_)
          triShell3DCsFamily.setBisectionSearchIterator();
        this.shell_crosec_families[crosec_shell.familyID] = triShell3DCsFamily;
      }
      triShell3DCsFamily.add(crosec, count);
      this.crosecs_.Add(crosec);
      crosec.swigCMemOwn = true;
    }
  }
}
