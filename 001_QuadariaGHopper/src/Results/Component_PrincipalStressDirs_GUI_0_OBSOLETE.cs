using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Results;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel.Parameters;

namespace Quadaria.GHopper.Results
{
  /// <summary>
  /// Hidden from the toolbar, but kept so saved definitions that contain it still load; its GUID
  /// must stay unchanged.
  /// </summary>
  public class Component_PrincipalStressDirs_GUI_0_OBSOLETE : GH_Component
  {
    static int default_layer_pos = 0;

    /// <summary>
    /// Initializes a new instance of the Component_PrincipalStressDirs_GUI_0_OBSOLETE class.
    /// </summary>
    public Component_PrincipalStressDirs_GUI_0_OBSOLETE()
      : base("Principal Stress Directions on Shells (Quadaria3D)", "PStressDir",
             "Calculates principal stress directions at given layer for each " +
             "shell. The considered loadcase is that set at the nearest " +
             "upstream ModelView-component. " +
             "The setting of 'Result Threshold' limits the generated " +
             "strains according to their size. Load-cases get " +
             "superimposed as defined in the nearest upstream " +
             "ModelView-component.",
             CategoryName.name(),
             SubCategoryName.results())
    {
    }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams
      (GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Analyzed model",
                            "Model", "Model with calculated displacements",
                            GH_ParamAccess.item);

      pManager.AddNumberParameter
        ("Layer", "Layer",
         "Layer for which stresses shall be calculated. -1 designates the " +
         "lower, +1 the upper side of the shell.",
         GH_ParamAccess.item, default_layer_pos);
      // Index 1 is Layer; when unconnected, the default layer 0 is used.
      Params.Input[1].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams
      (GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Model(), "Analyzed model",
                            "Model", "Model with calculated displacements");

      pManager.Register_PointParam
        ("Points", "P",
         "List of the anchor points of the principal stress vector field.");

      pManager.Register_VectorParam
        ("First principal stress direction", "V1",
         "First principal stress direction in global coordinates on the " +
         "deformed structure. " +
         "Path-structure: Layer/Element/{cx, cy, cz}[kN/cm2].");

      pManager.Register_VectorParam
        ("Second principal stress direction", "V2",
         "Second principal stress direction in global coordinates on the " +
         "deformed structure. " +
         "Path-structure: Layer/Element/{cx, cy, cz}[kN/cm2].");
    }

    /// <summary>
    /// This function is the core of the component.  It takes GH-data from
    /// input parameters, transforms it into objects from Quadaria3D
    /// calculation core, calls functions of Quadaria3D calculation core, and
    /// transforms back the result into GH-data for Grasshopper's output
    /// parameters.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      // determine layer for which to generate the output
      double layer_pos = default_layer_pos;
      // Layer is read before the model but used only after the model check passes.
      DA.GetData(1, ref layer_pos);

      GH_Model ghmod = null;
      DA.GetData<GH_Model>(0, ref ghmod);
      // No model means no outputs are set for this iteration.
      if (ghmod == null) return;

      // output attributes
      DataTree<GH_Point> p =
        new DataTree<GH_Point>();
      DataTree<GH_Vector> v1 =
        new DataTree<GH_Vector>();
      DataTree<GH_Vector> v2 =
        new DataTree<GH_Vector>();
      DataTree<GH_Number> ns1 =
        new DataTree<GH_Number>();
      DataTree<GH_Number> ns2 =
        new DataTree<GH_Number>();

      // set fe structure
      Model mod = ghmod.Value;
      // The solve runs on a clone after fe2model, so the input model is left untouched; the clone
      // is what gets output.
      mod = mod.Clone(); mod.fe2model();

      // call core calculation
      List<Point3> ps_out;
      List<Vector3> v1_out,v2_out;
      List<double> ns1_out,ns2_out;
      try {
        // The load-case index passed is always 0; superposition factors set which load cases
        // combine.
        int ac = 0; // context loadcase
        PrincipalStressDirs.solve
          (mod, ac, layer_pos, mod.superimpFacsStates, out ps_out,
           out v1_out, out v2_out, out ns1_out, out ns2_out);
      } catch (Exception e) {
        string msg = $"Model of iteration #{DA.Iteration}: {e.Message}";
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, msg);
        return;
      }

      // output the result
      GH_Path t = DA.ParameterTargetPath(0);
      // The five result lists are read at the same index, so the solver must return them all with
      // equal length.
      for(int i=0;i<ps_out.Count;++i) {
        // All results go on the single input path, with no split per element.
        p.Add(new GH_Point(ps_out[i].Convert()),t);
        v1.Add(new GH_Vector(v1_out[i].Convert()),t);
        v2.Add(new GH_Vector(v2_out[i].Convert()),t);
        ns1.Add(new GH_Number(ns1_out[i]),t);
        ns2.Add(new GH_Number(ns2_out[i]),t);
      }

      DA.SetData(0, new GH_Model(mod));
      DA.SetDataTree(1, p);
      DA.SetDataTree(2, v1);
      DA.SetDataTree(3, v2);
      // Indices 4 and 5 are set here, but only outputs 0 to 3 are registered.
      DA.SetDataTree(4, ns1);
      DA.SetDataTree(5, ns2);
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.ShellVecResults_Stress;
      }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after
    /// release.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{23B85AD7-6365-46C2-9121-5894AB13F2DB}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }
  }
}
