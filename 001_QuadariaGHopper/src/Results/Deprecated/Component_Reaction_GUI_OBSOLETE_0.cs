/*
 * Takes one analyzed model and returns support reactions: per-support force and moment vectors,
 * support positions, and per-load-case sums of forces and moments. The input model is cloned,
 * `fe2model` runs on the clone, and the clone goes to `Component_Reaction_Deprecated_0.solve`,
 * which fills five lists. Those lists are converted to display units and wrapped as Grasshopper
 * values. Per-support vectors go into data trees with one branch per load case under the input's
 * target path, while positions and sums go out as flat lists. If `solve` throws, one error message
 * is added and no output is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper;
using Grasshopper.Kernel.Data;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Results;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Quadaria.Properties;

namespace Quadaria.GHopper.Results.Deprecated
{
    /// <summary>
    ///   Quadaria component for getting reaction forces and moments from a model.
    /// </summary>
    public class Component_Reaction_GUI_OBSOLETE_0 :
        GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_Reaction_GUI_OBSOLETE_0 class.
        /// </summary>
        public Component_Reaction_GUI_OBSOLETE_0()
            : base("Reaction Forces (Quadaria3D)", "React", "Returns reaction forces and moments at supports.", CategoryName.name(), SubCategoryName.results())
        {
            Hidden = true;
        }
        
        /// <summary>
        ///Registers the correct input-parameters required by the component
        /// </summary>
        /// <param name="pManager">Input-parameter manager of the component.</param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);
        }

        /// <summary>
        ///Registers the correct output-parameters required by the component
        /// </summary>
        /// <param name="pManager">Output-parameter manager of the component.</param>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // These conversions are used here only for their `unitB` labels in parameter names;
            // `SolveInstance` builds the same two again to convert the values, so both places must
            // use the same units.
            UnitConversion unitConvF = UnitsConversionFactories.Conv().kN();
            UnitConversion unitConvM = UnitsConversionFactories.Conv().kNm();

            // The registration order fixes the output indices used by the `SetData` calls at the
            // end of `SolveInstance`: 0 model, 1 forces, 2 moments, 3 positions, 4 force sums, 5
            // moment sums.
            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
            pManager.Register_VectorParam("Reaction Forces " + unitConvF.unitB, "RF", "Reaction forces " + unitConvF.unitB + " at supports. For all load-cases and supports. Path-structure: Loadcase/Support/{RFx, RFy, RF}. In case a local coordinate system was used for defining the support orientation, reactions are given in that system.");
            pManager.Register_VectorParam("Reaction Moments " + unitConvM.unitB, "RM", "Reaction moments " + unitConvM.unitB + " at supports. For all load-cases and supports. Path-structure: Loadcase/Support/{RMx, RMy, RMz}. In case a local coordinate system was used for defining the support orientation, reactions are given in that system.");
            pManager.Register_VectorParam("Support Position", "Pos", "List of positions of the supports.");
            pManager.Register_VectorParam("Sum of Reaction Forces " + unitConvF.unitB, "SumRF", "Sum of reaction forces " + unitConvF.unitB + " at supports. For all load-cases and supports, oriented according to the global coordinate system. Path-structure: Loadcase/{SumRFx, SumRFy, SumRF}.");
            pManager.Register_VectorParam("Sum of Reaction Moments " + unitConvM.unitB, "SumRM", "Sum of reaction moments " + unitConvM.unitB + " at supports. For all load-cases and supports, oriented according to the global coordinate system. Path-structure: Loadcase/{SumRMx, SumRMy, SumRMz}.");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Data-retrieval object.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion unitConvF = UnitsConversionFactories.Conv().kN();
            UnitConversion unitConvM = UnitsConversionFactories.Conv().kNm();

            // Input variables
            GH_Model ghmodel = null;

            // Catch input data and validate it.
            DA.GetData(0, ref ghmodel);
            // With no model on the input, the method returns without setting any output.
            if (ghmodel == null)
            {
                return;
            }
            Model model = ghmodel.Value.Clone();
            // `fe2model` runs on the clone, and that same clone is both passed to `solve` and sent
            // out on output 0.
            model.fe2model();

            List<Point3> nodesPosReac;
            List<List<Vector3>> supReac;
            List<List<Vector3>> supReac_as_moment;
            List<Vector3> supReacSumForce;
            List<Vector3> supReacSumMoment;
            try
            {
                // `solve` fills all five out lists at once; the loop below reads them by load
                // case, so each per-load-case list must have at least `model.numLC` entries.
                Quadaria.Utilities.Component_Reaction_Deprecated_0.solve(model, out nodesPosReac, out supReac, out supReac_as_moment,
                                                out supReacSumForce, out supReacSumMoment);
            }
            catch (Exception ex)
            {
                // The iteration number tells the user which input item failed when the component
                // runs several times, e.g. "Model of iteration #2: " followed by the exception
                // text.
                string msg = "Model of iteration #" + DA.Iteration
                             + ": " + ex.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            DataTree<GH_Vector> supportReaction = new DataTree<GH_Vector>();
            DataTree<GH_Vector> supportReactionM = new DataTree<GH_Vector>();
            List<GH_Point> nodePos = new List<GH_Point>();
            List<GH_Vector> SVF = new List<GH_Vector>();
            List<GH_Vector> SVM = new List<GH_Vector>();
            // Each load case adds one index to this path, so for target path {0;1}, load case 2
            // lands in branch {0;1;2}.
            GH_Path loadCasePath = DA.ParameterTargetPath(0);
            for (int i = 0; i < model.numLC; ++i)
            {
                GH_Path sourcePath = loadCasePath.AppendElement(i);

                // The bound comes from `supReac[i]`, so `supReac_as_moment[i]` must hold at least
                // as many entries, one per support in the same order.
                for (int j = 0; j < supReac[i].Count; ++j)
                {
                    // Forces use the force conversion and moments the moment conversion; swapping
                    // them would label values with the wrong unit.
                    Vector3 sorReac = unitConvF.toUnit(supReac[i][j]);
                    supportReaction.Add(new GH_Vector(sorReac.Convert()), sourcePath);

                    Vector3 sorReac_as_moment = unitConvM.toUnit(supReac_as_moment[i][j]);
                    supportReactionM.Add(new GH_Vector(sorReac_as_moment.Convert()), sourcePath);
                }
                // The sums are converted to the display units, like the per-support
                // reactions.
                SVF.Add(new GH_Vector(unitConvF.toUnit(supReacSumForce[i]).Convert()));
                SVM.Add(new GH_Vector(unitConvM.toUnit(supReacSumMoment[i]).Convert()));
            }
            // Positions do not depend on the load case, so they form a single flat list in the
            // order `solve` returns them.
            foreach (Point3 pt in nodesPosReac)
            {
                nodePos.Add(new GH_Point(pt.Convert()));
            }


            // Prepare the output GH_Model
            DA.SetData(0, new GH_Model(model));
            
            DA.SetDataTree(1, supportReaction);
            DA.SetDataTree(2, supportReactionM);
            DA.SetDataList(3, nodePos);
            DA.SetDataList(4, SVF);
            DA.SetDataList(5, SVM);
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{F7154BCF-D948-4511-8E19-E3B27F2114C0}");
            }
        }

        /// <summary>
        /// Gets the exposure
        /// </summary>
        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while documents that already
            // contain it still find it through its GUID.
            get { return GH_Exposure.hidden;  }
        }

        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override Bitmap Icon
        {
            get { return Resources.ReactionForces; }
        }
    }
}
