using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper;
using Grasshopper.Kernel.Data;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Results;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.Elements;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Properties;


namespace Quadaria.GHopper.Results.Deprecated
{
    /// <summary>
    ///   Quadaria component for getting nodal displacements from a model.
    /// </summary>
    public class Component_NodalDisp_GUI_1_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_NodalDisp_GUI_1_OBSOLETE class.
        /// </summary>
        public Component_NodalDisp_GUI_1_OBSOLETE()
            : base("Nodal Displacements (Quadaria3D)", "NodeDisp", "Returns nodal displacements: translations/rotations in global x-, y-, and z-direction; rotations about global x-, y- and z-axis.", CategoryName.name(), SubCategoryName.results())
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
            UnitConversion conv = UnitsConversionFactories.Conv().m();

            // result from old param
            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");

            // new results
            pManager.Register_VectorParam("Nodal translations " + conv.unitB, "Trans",
              "Nodal translations (t) in global x-, y-, and z-direction " + conv.unitB + ". For all load-cases and elements. Path-structure: Loadcase/Node/{tx, ty, tz}.");
            pManager.Register_VectorParam("Nodal rotations [rad]", "Rot",
              "Nodal rotations (r) about global x-, y-, and z-direction [rad]. For all load-cases and elements. Path-structure: Loadcase/Node/{rx, ry, rz}.");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Data-retrieval object.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion conv = UnitsConversionFactories.Conv().m();

            // Input variables
            GH_Model ghmodel = null;

            // Catch input data and validate it.
            DA.GetData(0, ref ghmodel);
            if (ghmodel == null)
            {
                return;
            }
            // The clone is what gets output; the solver below is called on the uncloned input
            // value.
            Model model = ghmodel.Value.Clone();
            model.fe2model();

            List<List<Vector3>> translations;
            List<List<Vector3>> rotations;

            // Solver failures are reported as an error on this iteration instead of propagating,
            // leaving outputs unset.
            try
            {
                // Solve instance and catch new modelData
                Quadaria.Utilities.NodalDisp_Deprecated_1.Solve(ghmodel.Value, out translations, out rotations);
            }
            catch (Exception ex)
            {
                string msg = "Model of iteration #" + DA.Iteration
                             + ": " + ex.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }
            // Convert to grasshopper data
            DataTree<GH_Vector> translatDispl = new DataTree<GH_Vector>();
            DataTree<GH_Vector> rotatDispl = new DataTree<GH_Vector>();

            // set the correct path for the Grasshopper data tree
            GH_Path loadCasePath = DA.ParameterTargetPath(0); //default 0

            // Outer index is load case and inner index is node, giving the Loadcase/Node path
            // structure.
            for (int i = 0; i < translations.Count; i++)
            {
                GH_Path nodePath = loadCasePath.AppendElement(i);

                for (int j = 0; j < translations[i].Count; j++)
                {
                    // Only translations pass through the length conversion; rotations stay in
                    // radians.
                    translatDispl.Add(
                        new GH_Vector(GeometryExtensions.Convert(conv.toUnit(translations[i][j]))),
                        nodePath);
                    rotatDispl.Add(
                        new GH_Vector(GeometryExtensions.Convert(rotations[i][j])),
                        nodePath);
                }
            }

            // Prepare the output GH_Model
            DA.SetData(0, new GH_Model(model));

            // output the displacements
            DA.SetDataTree(1, translatDispl);
            DA.SetDataTree(2, rotatDispl);
        }


        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                // This ID lets saved definitions find the component; changing it breaks loading of
                // existing files.
                return new Guid("{2FC685B6-B45D-4AF5-9A73-8D342A3C72AB}");
            }
        }

        /// <summary>
        /// Gets the exposure
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override Bitmap Icon
        {
            get { return Resources.Displacement; }
        }
    }
}
