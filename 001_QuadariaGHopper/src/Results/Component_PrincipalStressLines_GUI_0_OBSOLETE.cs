/*
 * Traces principal stress lines on the shells of an analyzed model, starting from sources given by
 * the user. SolveInstance turns each source into a line: lines are used as they are, points are
 * mapped onto a line through a VivinityMesh built from the model, and an item that converts to
 * neither stops the run with a warning. The segment length is converted to base units and the
 * angle to radians. Both then go to PrincipalStressLines.solve, together with the layer, a
 * mesh-line cap read from the INI settings and the model's superposition factors. The four-level
 * nested result is flattened into two line trees, one per principal direction.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Utilities;
using System.Drawing;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel.Data;

namespace Quadaria.GHopper.Results {
  public class Component_PrincipalStressLines_GUI_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Layer 0 lies midway between the lower side (-1) and the upper side (+1) of the shell. It is
    /// stored as an int but serves as the default of a number parameter.
    /// </summary>
    static int default_layer_pos = 0;
    /// <summary>
    /// Default segment length in the unit reported by uc1. SolveInstance converts it to base units
    /// before solving.
    /// </summary>
    static double default_dLtol = 0.5;
    /// <summary>
    /// Default maximum angle between segments, in degrees. For example, 5 becomes about 0.0873 rad
    /// after ToRad in SolveInstance.
    /// </summary>
    static double default_dAtol = 5;

    /// <summary>
    /// Initializes a new instance of the Component_PrincipalStressLines_GUI_0_OBSOLETE class.
    /// </summary>
    public Component_PrincipalStressLines_GUI_0_OBSOLETE()
      : base("Principal Stress Lines on Shells (Quadaria3D)", "PStressLine",
             "Returns principal stress lines at intersection point of given " +
             "line with shell. Load-cases get superimposed as defined in the " +
             "nearest upstream ModelView-component.",
             CategoryName.name(),
             SubCategoryName.results())
    {
    }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // Used here only to put the unit label into the segment-length description. SolveInstance
      // builds its own converter to scale the value.
      UnitConversion uc1 = UnitsConversionFactories.Conv().m();

      pManager.AddParameter(new Param_Model(), "Analyzed model",
                            "Model", "Model with calculated displacements",
                            GH_ParamAccess.item);
      pManager.AddNumberParameter
        ("Layer", "Layer",
         "Layer for which stresses/strains shall be calculated. -1 " +
         "designates the lower, +1 the upper side of the shell.",
         GH_ParamAccess.item, default_layer_pos);
      // Lets default_layer_pos apply when nothing is plugged into the layer input.
      Params.Input[1].Optional = true;

      // Generic list access lets lines and points be mixed, and all sources of one iteration go
      // into a single solve call.
      pManager.AddGenericParameter
        ("List of sources of principal stress lines (Lines|Points)",
         "Sources",
         "List of lines that intersect the shell or points close to it that " +
         "define the source of a principal stress line.",
         GH_ParamAccess.list);

      pManager.AddNumberParameter
        ("Segment Length", "Seg-L",
         "Approximate length of the segments of the stream lines " +
         $"{uc1.unitB}.",
         GH_ParamAccess.item, default_dLtol);

      pManager.AddNumberParameter
        ("dA", "dA",
         "Approximate maximum angle between the segments of the stream " +
         "lines [deg].",
         GH_ParamAccess.item, default_dAtol);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model",
                            "Model with calculated displacements");
      pManager.Register_LineParam
        ("Lines1", "Lines1",
         "Pairs of lines tangent to the first principal direction. They " +
         "meet pairwise at the intersection point.");
      pManager.Register_LineParam
        ("Lines2", "Lines2",
         "Pairs of lines tangent to the second principal direction." +
         "They meet pairwise at the intersection point.");
    }

    /// <summary>
    /// This function is the core of the component.  It takes GH-data from
    /// input parameters, transforms it into objects from Quadaria3D
    /// calculation core, calls functions of Quadaria3D calculation core, and
    /// transforms back the result into GH-data for Grasshopper's output
    /// parameters.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      UnitConversion uc1 = UnitsConversionFactories.Conv().m();

      GH_Model ghmod = null;
      DA.GetData<GH_Model>(0, ref ghmod);
      if (ghmod == null) { return; }

      List<IGH_Goo> ghsources = new List<IGH_Goo>();
      // Without any sources, the iteration ends before any output is set.
      if (!DA.GetDataList(2, ghsources)) { return; }

      // converted attributes for calculation
      List<Line3> sources = new List<Line3>();
      {
        // Built once per iteration from the input model and used only to map point sources onto
        // lines.
        VivinityMesh vmesh = new VivinityMesh(ghmod.Value);

        foreach (var gh1 in ghsources) {
          Point3 p3 = new Point3();
          Line3 l3 = new Line3();

          // Line conversion is tried first, so an item that converts to both a line and a point is
          // taken as a line.
          if (GHUtils.convert(gh1, ref l3)) {
            sources.Add(l3);
          } else if (GHUtils.convert(gh1, ref p3)) {
            // A point for which IntersectionLine fails is dropped without a message, so sources
            // can end up shorter than ghsources.
            if (vmesh.IntersectionLine(p3, out l3)) { sources.Add(l3); }
          } else {
            this.AddRuntimeMessage
              (GH_RuntimeMessageLevel.Warning, "Value " +
               DA.Iteration.ToString() +
               ": Input plug Source: could not convert value to point or " +
               "line.");
            // One unconvertible item ends the whole iteration. The sources gathered so far are
            // discarded and no output is set.
            return;
          }
        }
      }

      double dLtol = default_dLtol;
      DA.GetData(3, ref dLtol);
      // The solver receives the segment length in base units, whatever unit the input was shown
      // in.
      dLtol = uc1.toBase(dLtol);

      double dAtol = default_dAtol;
      DA.GetData(4, ref dAtol);
      dAtol = dAtol.ToRad();

      // 500 is the fallback handed to the INI lookup. The value is passed to the solver as a cap.
      int maximum_mesh_lines_per_element =
        INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

      // determine layer for which to generate the output
      double layer_pos = default_layer_pos;
      // The layer is read only after the sources have been converted, so a bad source ends the run
      // before it.
      DA.GetData(1, ref layer_pos);

      Model mod = ghmod.Value;
      // call core calculation
      List<List<List<List<Line3>>>> psl;
      try {
        // Any exception from the solver becomes a warning that carries the iteration number, and
        // the iteration ends with no output.
        PrincipalStressLines.solve
          (mod, layer_pos, sources,
           dLtol, dAtol, maximum_mesh_lines_per_element,
           ghmod.Value.superimpFacsStates, out psl);
      } catch (Exception e) {
        string msg = $"Model of iteration #{DA.Iteration}: {e.Message}";
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, msg);
        return;
      }

      List<DataTree<GH_Line>> lnss =
        new List<DataTree<GH_Line>>();
      // psl[0] fills Lines1 and psl[1] fills Lines2, so the solver result must hold at least these
      // two entries.
      for(int i=0;i<2;++i) {
        lnss.Add(new DataTree<GH_Line>());
        GH_Path p0 = DA.ParameterTargetPath(0);
        for (int j=0; j<psl[i].Count;++j) {
          // Each line goes to the model's branch path extended by j and k. For a model on {0}, the
          // lines of psl[i][2][1] land in {0;2;1}.
          GH_Path p1 = p0.AppendElement(j);
          for(int k=0;k<psl[i][j].Count;++k) {
            GH_Path p2 = p1.AppendElement(k);
            for (int l=0;l<psl[i][j][k].Count;++l) {
              lnss[i].Add(new GH_Line(psl[i][j][k][l].Convert()),p2);
            }
          }

        }
      }
      // output the result
      DA.SetData(0, new GH_Model(mod));
      // Outputs 1 and 2 follow the model output at index 0, in the order registered above.
      DA.SetDataTree(1, lnss[0]);
      DA.SetDataTree(2, lnss[1]);
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.PrincipalShellStressStrainLines;
      }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after
    /// release.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{370289F4-F1E0-42F7-8DDF-F95527BC6468}"); }
    }

    public override GH_Exposure Exposure {
      get {
        return GH_Exposure.hidden;
      }
    }
  }
}
