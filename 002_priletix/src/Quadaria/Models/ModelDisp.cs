/*
 * Gathers the display settings of a model view and turns them into render output by choosing a
 * result visitor from the active flags and letting it fill the caller's meshes, vectors and legend
 * lists. Result views depend on the model's displacements being ready, while cross-section views
 * do not. setVisibility marks which elements and nodes are drawn, and the force and geometry
 * collectors then use those flags. Load-case selection is validated here before results are read.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quadaria.Loads;
using Quadaria.Geometry;
using Quadaria.Results;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.Models
{
  [Serializable, DataContract(IsReference = false)]
  public class ModelDisp : ICloneable
  {
    [DataMember]
    public BasicDisplay basic = new BasicDisplay();
    [DataMember]
    public ShellDisplay shell = new ShellDisplay();
    [DataMember]
    public BeamDisplay beam   = new BeamDisplay();

    [DataMember]
    public bool modelView = false;
    [DataMember]
    public bool shellView = false;
    [DataMember]
    public bool beamView  = false;

    public object Clone() {
      // The three display parts are cloned so the copy can be edited alone; the view flags are
      // copied as values.
      ModelDisp clone = (ModelDisp) MemberwiseClone();

      clone.shell = (ShellDisplay)shell.Clone();
      clone.beam = (BeamDisplay)beam.Clone();
      clone.basic = (BasicDisplay)basic.Clone();

      return clone;
    }

    public void setVisibleLoadCase(
      int visibleLC_dropDown, int visibleLC_inputPlug, Model model
      ) {
      // The index is the drop-down choice plus the input value plus 1, clamped at -1, e.g.
      // drop-down 0 and input 1 give 2, which throws when the model has only 2 load cases.
      basic._visibleLoadCase = Math.Max(-1, visibleLC_dropDown + visibleLC_inputPlug + 1);
      if (basic._visibleLoadCase > model.numLC - 1) {
        throw new Exception(
           "Index of visible load-case is out of range. " +
          "\nMust be < number of load-cases minus 1, " +
          "\nbecause load-case index starts at 0 (-1 means superimpose all load-cases)." +
          "\nBe aware of the fact that the load-case index results from adding " +
          "\n'LC-Index' (which is " + visibleLC_inputPlug + ") and the index selected via " +
          "\nthe Load-Case-Selection drop down menu (which is " + (visibleLC_dropDown + 1) + "). " +
          "\nThis sums up to a resulting load-case index of " + this.basic.visibleLoadCase
        );
      }
    }

    /**
     * Collect the rendering mesh and corresponding legend for shell rendering.
     */
    public void collectRenderedShellMesh(
      Model model, int layer_ind, List<IMesh> meshes,
      ref List<string> legend_tags, ref List<Color> legend_colors
      )
    {
      MeshResultsVisitor visitor = null;
      if (model.displacementsReady())
      {
        // Only the first matching flag is used, in this order: sig1, sig2, signed von Mises
        // stress, utilization, resultant displacement.
        if (shell.sig1Color)
          visitor = new ShellsPrincipalSigEpsMesh(
            model, layer_ind, basic.resRenderRange,
            priletix.SurfaceResultTag.sig1, shell.fiberPosition
            );
        else if (shell.sig2Color)
          visitor = new ShellsPrincipalSigEpsMesh(
            model, layer_ind, basic.resRenderRange,
            priletix.SurfaceResultTag.sig2, shell.fiberPosition
            );
        else if (shell.sigVColor)
          visitor = new ShellsPrincipalSigEpsMesh(
            model, layer_ind, basic.resRenderRange,
            priletix.SurfaceResultTag.sigV_signed, shell.fiberPosition
            );
        else if (shell.displayUtilization)
          visitor = new ShellsUtilisationTopAndBottomLayer(
            model, layer_ind, basic.resRenderRange
            );
        else if (shell.displayResDisp)
          visitor = new ShellsResultantDisp(
            model, layer_ind, basic.resRenderRange
            );
      }

      // Cross-section coloring replaces any result visitor chosen above and does not need
      // displacements.
      if (shell.displayCrosssection)
      {
        visitor = new ShellsCroSecColored(model, layer_ind, basic.resRenderRange);
      }

      if (visitor != null)
      {
        visitor.VisitElements(null);
        visitor.result(meshes, ref legend_tags, ref legend_colors);
      }
      else
      {
        // Without a visitor the legends are replaced by new empty lists and meshes is left
        // unchanged.
        legend_tags = new List<string>();
        legend_colors = new List<Color>();
      }
    }

    /**
     * Collect the rendering mesh and corresponding legend for beam rendering.
     */
    public void collectRenderedBeamMesh(
      Model model, List<IMesh> meshes,
      ref List<string> legend_tags, ref List<Color> legend_colors
      )
    {
      MeshResultsVisitor visitor = null;
      if (model.displacementsReady())
      {
        // Stress takes priority over utilization, which takes priority over resultant
        // displacement.
        if (beam.displayStress)
          visitor = new BeamsStressMeshParallel(
            model, 0, basic.resRenderRange
          );
        else if(beam.displayUtilization)
          visitor = new BeamsUtilizationParallel(
            model, 0, basic.resRenderRange
          );
        else if (beam.displayResDisp)
          visitor = new BeamsResultantDispParallel(
            model, 0, basic.resRenderRange
          );
      }

      if (beam.displayCrosssection)
      {
        // Cross-section coloring overrides any result visitor chosen above.
        visitor = new BeamsCroSecParallel(model, 0);
      }

      if (visitor != null)
      {
        visitor.VisitElements(null);
        visitor.result(meshes, ref legend_tags, ref legend_colors);
      }
      else
      {
        legend_tags = new List<string>();
        legend_colors = new List<Color>();
      }
    }

    public void collectPrincStress(
      Model model, int layer_ind, List<Point3> origins,
      List<Vector3> vec1s, List<Vector3> vec2s,
      List<double> val1s, List<double> val2s
      )
    {
      // Uses the layer position and strain or stress choice stored in the shell settings.
      collectPrincStress(
        model, layer_ind, origins,
        vec1s, vec2s, val1s, val2s,
        shell.fiberPosition, shell.epsPrinc, shell.sigPrinc
        );
    }

    public void collectPrincStress(
      Model model, int layer_ind, List<Point3> origins,
      List<Vector3> vec1s, List<Vector3> vec2s,
      List<double> val1s, List<double> val2s,
      double layer_pos, bool epsPrinc, bool sigPrinc
      )
    {
      ShellsPrincipalSigEpsVectors visitor = null;
      if (model.displacementsReady())
      {
        // Strain vectors take priority when both flags are set; with neither flag, or with
        // displacements not ready, the output lists are left untouched.
        if (epsPrinc)
        {
          visitor = new ShellsPrincipalSigEpsVectors(
            model, layer_ind, priletix.SurfaceResultTag.epsPrinc,
            layer_pos
            );
        }
        else if (sigPrinc)
        {
          visitor = new ShellsPrincipalSigEpsVectors(
            model, layer_ind, priletix.SurfaceResultTag.sigPrinc,
            layer_pos
            );
        }
      }

      if (visitor != null)
      {
        visitor.VisitElements(null);
        visitor.result(origins, vec1s, vec2s, val1s, val2s);
      }
    }

    /**
     * Collect principal shell resultants of all shells in the model.
     */
    public void collectPrincResultants(
      Model model, int layer_ind, List<Point3> origins,
      List<Vector3> vec1s, List<Vector3> vec2s,
      List<double> val1s, List<double> val2s,
      priletix.SurfaceResultTag res_tag
      )
    {
      // Returns with the output lists untouched when displacements are not ready.
      if (!model.displacementsReady()) return;
      ShellsPrincipalResultantsVectors visitor =
        new ShellsPrincipalResultantsVectors(model, layer_ind, res_tag);
      visitor.VisitElements(null);
      visitor.result(origins, vec1s, vec2s, val1s, val2s);
    }

    /**
     * Collect principal shell resultants of shells with a certain
     * index in model.elems.
     */
    public void collectPrincResultants(
      Model model, int layer_ind, List<int> elem_inds,
      List<Point3> origins,
      List<Vector3> vec1s, List<Vector3> vec2s,
      List<double> val1s, List<double> val2s,
      priletix.SurfaceResultTag res_tag
      )
    {
      if (!model.displacementsReady()) return;
      ShellsPrincipalResultantsVectors visitor =
        new ShellsPrincipalResultantsVectors(model, layer_ind, res_tag);
      
      // Visit only these elements that have an index in elem_inds.
      foreach (int ind in elem_inds)
        model.elems[ind].Accept(visitor);

      visitor.result(origins, vec1s, vec2s, val1s, val2s);
    }

    public void setVisibility(Model model)
    {
      model.cloneElements();
      model.cloneNodes();

      // Nodes start hidden and are shown at the end only when a visible element uses them.
      foreach (Node n in model.nodes)
        n.is_visible = false;

      if (basic.visible_elem_ids.Count == 0)
      {
        // show all elements if list of visible elements is empty
        foreach (ModelElement elem in model.elems)
        {
          // Inactive elements are never shown, whichever branch applies.
          if (elem.is_active) elem.is_visible = true;
          else elem.is_visible = false;
        }
      }
      else
      {
        // first make all elements invisible
        foreach (ModelElement elem in model.elems)
          elem.is_visible = false;

        // show elements in visible_elem_ids
        List<ModelElement> visible = model.elementsByID(basic.visible_elem_ids);
        foreach (ModelElement elem in visible)
        {
          if (elem.is_active) elem.is_visible = true;
          else elem.is_visible = false;
        }
      }

      // The brep test only hides elements; it never shows one the steps above hid.
      if (basic.inside_brep != null)
      {
        // Hide elements that are outside of the inside_brep.
        foreach (ModelElement elem in model.elems)
          if (elem.is_visible)
            elem.is_visible = elem.is_inside(basic.inside_brep);
      }

      // Mark all nodes of visible elements as visible.
      foreach (var elem in model.elems)
        if (elem.is_visible)
          foreach (var ni in elem.node_inds)
            model.nodes[ni].is_visible = true;
    }

    public void collectCroSecForceOutput(
      Model model, List<IMesh> meshes, List<PolyLine3> curves
      )
    {
      // The block runs at most once, for the first set flag, because of the break at its end.
      for (int i=0; i<6; i++)
        if (beam.displayCroSecForces[i])
        {
          // cache visible elements ElementStates to avoid double calculations
          List<ElementStates> statesPerElem
            = new List<ElementStates>(model.elems.Count);

          double maxForce = 0; // maximum force, for scaling
          // The first pass computes states for visible active elements to find the largest force;
          // the second pass reuses them in the same order, so visibility must not change in
          // between.
          foreach (ModelElement e in model.elems)
            if (e.is_visible && e.is_active)
            {
              var states = e.getElementStates(
                  model, model.dp.basic.visibleLoadCase, true
                );
              // store States for the second run for collecting the geometry
              statesPerElem.Add(states);
              maxForce = e.maxCroSecForceOutput(model, maxForce, states);
            }
          // Scales the largest force to the model's characteristic length, e.g. length 10 and
          // force 50 give 0.2; with a maximum of 0 the double division gives infinity or NaN
          // instead of throwing.
          double scale = model.characteristicLength() / maxForce;

          // For all visible elements collect geometry for CroSec force
          // output.
          int j = 0;
          foreach (ModelElement e in model.elems)
            if (e.is_visible && e.is_active)
              e.drawCroSecForceOutput(
                model, meshes, curves, beam.fillCSF, scale, statesPerElem[j++]
                );
          break;
        }
    }

    public void collectGeometry(
      Model model,
      List<PolyLine3> curves,
      List<IMesh> meshes
      )
    {
      // Element geometry is collected only when elements are switched on; otherwise curves and
      // meshes are left unchanged.
      if(basic.displayElements)
      {
        ElementDisplacedGeometryVisitorParallel visitor =
          new ElementDisplacedGeometryVisitorParallel(model, 0);
        visitor.VisitElements(null);
        visitor.result(curves, meshes);
      }
    }
  }

  class NamespaceDoc
  {
    /// <summary>
    /// Quadaria.Models namespace comprises classes of the structural model.
    /// </summary>
  }
}
