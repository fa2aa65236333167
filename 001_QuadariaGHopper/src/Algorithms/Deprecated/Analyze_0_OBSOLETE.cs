/*
 * Runs a static structural analysis on each input model and reports, per load case, the peak
 * displacement, the dead weight and an elastic energy value, while flagging itself as outdated.
 * SolveInstance clones each incoming model and its finite-element model, builds a Deform from that
 * model and a Response on top of the Deform, and updates displacements and member forces. It then
 * walks the load cases and appends results to trees that share one output path. An exception for
 * any model is reported as a singular stiffness matrix and ends processing of the remaining
 * models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
using priletix;
using Grasshopper.GUI;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Utilities;
using Model = Quadaria.Models.Model;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  public class Analyze_0_OBSOLETE : GH_Component {
    /// <summary>
    /// Registers under the shared category name with the subcategory "ZZZ-Deprecated"; the
    /// description sends users to the newer Analyze component.
    /// </summary>
    public Analyze_0_OBSOLETE()
      : base("Analyze Deprecated!",
             "Analyze Depr!",
             "Calculate deflection from given model. " +
             "Is deprecated. Will be removed in one of the next versions. " +
             "Use the new Analyze-component instead: it returns max. displacement, weight and " +
             "compliance (=deformation energy) for each load case.",
             Utilities.CategoryName.name(), "ZZZ-Deprecated") { }

    /// <summary>
    ///   Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
      // List access means one SolveInstance call receives every model of an input branch, so all
      // of them write to the same output branches.
      pManager.AddParameter(new Param_Model(),
        "Model", "Model",
        "input model for which to calculate deflections",
        GH_ParamAccess.list);
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
      // The registration order fixes the output indices used by DA.SetDataTree at the end: 0
      // model, 1 displacements, 2 weights.
      pManager.RegisterParam(new Param_Model(),
          "model with displacements", "Model",
          "Model with displacements calculated");
      pManager.Register_DoubleParam(
        "maximum displacement",
        "max.disp",
        "maximum displacement [m] of all loadcases of the model at end-points and mid-points of elements");
      pManager.Register_DoubleParam(
        "maximum dead weight",
        "max.weight",
        "maximum dead weight [kN] of all loadcases of the model");
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      // The warning is added before any input is read, so it appears even when no models arrive.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "For this component a newer version is available. " +
                                                        "Please use that. Outdated Quadaria-components may show strange behavior.");

      List<GH_Model> ghmodels = new List<GH_Model>();
      // If the list cannot be read, the method returns before any output is set.
      if (!DA.GetDataList(0, ghmodels)) return;

      DataTree<double> displacement_tree = new DataTree<double>();
      DataTree<double> weight_tree = new DataTree<double>();
      var deformationEnergyTree = new DataTree<double>();

      DataTree<GH_Model> model_tree = new DataTree<GH_Model>();
      // Models are written back under the path of the branch they came from, which keeps the
      // incoming tree layout.
      GH_Path i_path = DA.ParameterTargetPath(0);
      model_tree.EnsurePath(i_path);

      // Numeric results sit one level deeper, for example input branch {0;2} gives {0;2;1}. Two
      // models with three load cases each put six values in that branch, model 0's first.
      GH_Path o_path = i_path.AppendElement(1);
      displacement_tree.EnsurePath(o_path);
      weight_tree.EnsurePath(o_path);
      deformationEnergyTree.EnsurePath(o_path);
      
      for (int im = 0; im < ghmodels.Count; im++) {
        // The analysis runs on the object returned by Clone after deepCloneFEModel, and that
        // object, not the incoming value, is wrapped for output.
        Model sourceModel = ghmodels[im].Value.Clone();
        sourceModel.deepCloneFEModel();

        try {
          // The Response is built on the Deform, so the Deform must exist first. The nested using
          // blocks dispose the Response before the Deform.
          using (Deform stiffness = new Deform(sourceModel.febmodel)) {
            using (Response stiffness_response = new Response(stiffness)) {

              // Displacements are updated before the per-load-case queries below read
              // maxDisplacement.
              stiffness_response.updateNodalDisplacements();
              stiffness_response.updateMemberForces();

              // maxDisp is reset and then holds the running maximum over load cases; displacements
              // 0.01, 0.03 and 0.02 leave 0.03.
              sourceModel.maxDisp = 0;

              // Store max displacement and dead weight values for all load cases

              for (int iLoad = 0; iLoad < sourceModel.numLC; ++iLoad) {
                // A fresh EnergyVisitor is built for each load case from that case's state, and it
                // must visit the model before elasticEnergy is read.
                var ev = new EnergyVisitor(sourceModel.febmodel, sourceModel.febmodel.state(iLoad), iLoad);
                ev.visit(sourceModel.febmodel);

                var disp = stiffness_response.maxDisplacement(iLoad);
                sourceModel.maxDisp = Math.Max(sourceModel.maxDisp, disp);
                displacement_tree.Add(disp, o_path);

                // The dead weight is queried from the Deform object, not the Response, for the
                // same load case index.
                var wght = stiffness.deadWeight(iLoad);
                weight_tree.Add(wght, o_path);

                var deformationEnergy = ev.elasticEnergy();
                deformationEnergyTree.Add(deformationEnergy, o_path);
              }
              // Keeps both objects reachable until the load-case loop has finished using them, so
              // the garbage collector cannot reclaim them earlier.
              GC.KeepAlive(stiffness_response);
              GC.KeepAlive(stiffness);
            }
          }
        }
        catch (Exception) {
          // Any exception lands here, not only a singular matrix, and they all receive the same
          // message.
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
            "Singular Stiffness-matrix: Can not solve static system.\n" +
            "Make sure that boundary conditions are set so that the structure can not move in rigid body modes.\n"+
            "You can detect rigid body modes with the BuckledShape component: \n"+
            "They will be the first few modes. \n"+
            "If you see no rigid body modes check for rotations of elements about their longitudinal axis.");

          // Models already analysed in this call are dropped, and break skips every model after
          // the failing one.
          displacement_tree.Clear();
          model_tree.Clear();
          break;
        }
        // Only models that finished without an exception are wrapped and added under the input
        // path.
        GH_Model ghmodel = new GH_Model(sourceModel);
        model_tree.Add(ghmodel, i_path);
      }
      DA.SetDataTree(0, model_tree);
      DA.SetDataTree(1, displacement_tree);
      DA.SetDataTree(2, weight_tree);
      DA.SetDataTree(3, deformationEnergyTree);
    }

    /// <summary>
    ///   Gets the unique ID for this component. Do not change 
    /// this ID after release.
    /// </summary>
    public override Guid ComponentGuid {
      // Grasshopper matches saved components to this class through this value.
      get { return new Guid("{8C285569-3B9A-4077-AE09-9823C22B730F}"); }
    }

    /// <summary>
    /// Hidden exposure keeps the component off the toolbar, but it still loads in existing
    /// definitions.
    /// </summary>
    public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

    protected override System.Drawing.Bitmap Internal_Icon_24x24 {
      get { return Properties.Resources.Analysis_B; }
    } 
  }
}
