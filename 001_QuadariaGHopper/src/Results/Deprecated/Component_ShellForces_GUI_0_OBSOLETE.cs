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
    ///   Quadaria component for getting shell forces from a model.
    /// </summary>
    public class Component_ShellForces_GUI_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_ShellForces_GUI_0_OBSOLETE class.
        /// </summary>
        public Component_ShellForces_GUI_0_OBSOLETE()
            : base("Shell Forces (Quadaria3D)", "S-Forces", "Retrieves section forces for all shell elements of the model. The considered loadcase is that set at the nearest upstream ModelView-component.", CategoryName.name(), SubCategoryName.results())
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
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            UnitConversion forceUnit = conv.kN();
            UnitConversion forceUnitPerLength = conv.kN_m();

            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
            pManager.Register_DoubleParam("First principal force " + forceUnitPerLength.unitB, "N1", "First principal in-plane force N1" + forceUnitPerLength.unitB + " of all shell elements. \nN: Compressive forces < 0; tensile forces > 0.");
            pManager.Register_DoubleParam("Second principal force " + forceUnitPerLength.unitB, "N2", "Second principal in-plane force N2" + forceUnitPerLength.unitB + " of all shell elements. \nN: Compressive forces < 0; tensile forces > 0.");
            pManager.Register_DoubleParam("First principal moment " + forceUnit.unitB, "M1", "First principal moment M1" + forceUnit.unitB + " of all shell elements.");
            pManager.Register_DoubleParam("Second principal moment " + forceUnit.unitB, "M2", "Second principal moment M2" + forceUnit.unitB + " of all shell elements.");
            pManager.Register_DoubleParam("Shear force in 1st direction " + forceUnitPerLength.unitB, "V1", "Shear force in 1st local direction" + forceUnitPerLength.unitB + " of all shell elements.");
            pManager.Register_DoubleParam("Shear force in 2nd direction " + forceUnitPerLength.unitB, "V2", "Shear force in 2nd local direction" + forceUnitPerLength.unitB + " of all shell elements.");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Data-retrieval object.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            UnitConversion forceUnit = conv.kN();
            UnitConversion forceUnitPerLangth = conv.kN_m();

            // Input variables
            GH_Model ghmodel = null;

            // Catch input data and validate it.
            DA.GetData(0, ref ghmodel);
            if (ghmodel == null)
            {
                return;
            }
            Model model = ghmodel.Value.Clone();
            model.fe2model();

            List<List<double>> nn1; // first principal in-plane force (N1)
            List<List<double>> nn2; // second principal in-plane force (N2)
            List<List<double>> mm1; // first principal moment (M1)
            List<List<double>> mm2; // second principal moment (M2)
            List<List<double>> qq1; // Shear force in 1st direction
            List<List<double>> qq2; // Shear force in 2nd direction
            List<string> resultsNames = new List<string>();
            try
            {
                // The out arguments are passed in order N1, N2, Q1, Q2, M1, M2, which differs from
                // the declaration order above.
                Quadaria.Results.ShellForcesPrincipal.solve(model
                                        , resultsNames
                                        , out nn1
                                        , out nn2
                                        , out qq1
                                        , out qq2
                                        , out mm1
                                        , out mm2
                                        );
            }
            catch (Exception ex)
            {
                string msg = "Model of iteration #" + DA.Iteration
                             + ": " + ex.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // Membrane and shear forces are per length and use the per-length unit, while moments
            // use the force unit.
            nn1 = forceUnitPerLangth.toUnit(nn1);
            nn2 = forceUnitPerLangth.toUnit(nn2);
            mm1 = forceUnit.toUnit(mm1);
            mm2 = forceUnit.toUnit(mm2);
            qq1 = forceUnitPerLangth.toUnit(qq1);
            qq2 = forceUnitPerLangth.toUnit(qq2);

            DataTree<double> shellValues1 = new DataTree<double>();
            DataTree<double> shellValues2 = new DataTree<double>();
            DataTree<double> shellValues3 = new DataTree<double>();
            DataTree<double> shellValues4 = new DataTree<double>();
            DataTree<double> shellValues5 = new DataTree<double>();
            DataTree<double> shellValues6 = new DataTree<double>();

            // set the correct path for the Grasshopper data tree
            GH_Path loadCasePath = DA.ParameterTargetPath(0);

            // All six result lists are indexed with nn1's counts, so they must share its shape or
            // indexing throws.
            for (int i = 0; i < nn1.Count; i++)
            {
                // Outer index forms the branch and inner index the items, so every output tree has
                // the same branch layout.
                GH_Path elemPath = loadCasePath.AppendElement(i);

                for (int j = 0; j < nn1[i].Count; j++)
                {
                    shellValues1.Add(nn1[i][j], elemPath);
                    shellValues2.Add(nn2[i][j], elemPath);
                    shellValues3.Add(mm1[i][j], elemPath);
                    shellValues4.Add(mm2[i][j], elemPath);
                    shellValues5.Add(qq1[i][j], elemPath);
                    shellValues6.Add(qq2[i][j], elemPath);
                }
            }

            // Prepare the output GH_Model
            DA.SetData(0, new GH_Model(model));

            // output the shell forces
            DA.SetDataTree(1, shellValues1);
            DA.SetDataTree(2, shellValues2);
            DA.SetDataTree(3, shellValues3);
            DA.SetDataTree(4, shellValues4);
            DA.SetDataTree(5, shellValues5);
            DA.SetDataTree(6, shellValues6);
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
                return new Guid("{FB2E847B-40C0-400E-8091-401E8D14F819}");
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
            get { return Resources.SectionForces; }
        }
    }
}
