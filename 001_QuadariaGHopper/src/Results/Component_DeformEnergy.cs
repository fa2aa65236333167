/*
 * Hidden Grasshopper component that reports the internal axial and bending deformation energies of
 * a calculated model. SolveInstance reads the model, an optional list of element identifiers and a
 * result-case index, and passes them to DeformEnergy.solve, which returns a list of lists for each
 * energy kind. Every value is converted to the kNm display unit and written into two data trees
 * that share one branch layout, with one branch per outer list. The model is passed through
 * unchanged on output 0.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.Results;

namespace Quadaria.GHopper.Results
{
    public class Component_DeformEnergy : GH_Component
    {
        /// <summary>
        /// The same value serves as the ElemIds input's default and as the fallback added when the
        /// identifier list comes back empty.
        /// </summary>
        static readonly string default_elemId = "";
        static readonly int default_loadcase = 0;

        public Component_DeformEnergy()
          : base("Deformation-Energy (Quadaria3D)", "D-Energy",
              "Retrieves deformation energies of the elements of the model.",
              CategoryName.name(),
              SubCategoryName.results())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements",
              GH_ParamAccess.item);
            pManager.AddTextParameter("Element Identifiers", "ElemIds",
              "Identifiers of elements for which to retrieve results. By default all elements are included.",
              GH_ParamAccess.list, default_elemId);
            Params.Input[1].Optional = true;
            pManager.AddIntegerParameter(
                "Result-Case",
                "ResCase",
                "Index of result-case for which to retrieve results." +
                " By default results for result-case 0 are retrieved.",
                GH_ParamAccess.item,
                default_loadcase
                );
            Params.Input[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The unit label unitB is built into the output names at registration; SolveInstance
            // asks the same factory for its kNm conversion, so the values match those labels.
            UnitConversion kNmConv = UnitsConversionFactories.Conv().kNm();

            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
            pManager.Register_DoubleParam(
                "Axial deformation Energies " + kNmConv.unitB,
                "Ax-Energy",
                "Internal axial deformation energy (ADE) " + kNmConv.unitB + " of the selected elements of all load-cases." +
                " Path-structure: Element/{ADE}. In case of shells the energy of each mesh face is returned.");
            pManager.Register_DoubleParam(
                "Bending Energies " + kNmConv.unitB,
                "Be-Energy",
                "Internal bending energy (BE) " + kNmConv.unitB + " of the selected elements of all load-cases. Path-structure: Element/{BE}." +
                " In case of shells the energy of each mesh face is returned.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion kNmConv = UnitsConversionFactories.Conv().kNm();

            GH_Model model = null;
            DA.GetData(0, ref model);
            if (null == model) return;

            List<GH_String> ghElemIds = new List<GH_String>();
            DA.GetDataList(1, ghElemIds);
            List<String> elemIds = FromGH.Values(ghElemIds);
            // This guarantees that solve always receives at least one identifier.
            if (0 == elemIds.Count) elemIds.Add("");


            // Preset to default_loadcase, so the index stays 0 if input 2 yields nothing.
            GH_Integer ghResCase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref ghResCase);

            List<List<double>> internalAxialDE,
                               internalBendingDE;

            DeformEnergy.solve(model.Value, ghResCase.Value, elemIds, out internalAxialDE, out internalBendingDE);

            // An empty axial result list is taken as the sign that the model holds no results; the
            // error names the iteration, and no outputs are set.
            if (internalAxialDE.Count == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                                  "There are no calculated results available for model " +
                                  DA.Iteration + ". Did you forget to calculate the model?");
                return;
            }


            DataTree<double> tre_iax = new DataTree<double>();
            DataTree<double> tre_ibd = new DataTree<double>();
            // Branches are nested under the path Grasshopper targets for input 0: with a base path
            // {0}, outer index 2 lands in {0;2}.
            GH_Path basePath = DA.ParameterTargetPath(0);
            for (int i = 0; i < internalAxialDE.Count; i++)
            {
                GH_Path path = basePath.AppendElement(i);
                // The inner count comes from the axial list alone, so every bending branch must
                // hold at least as many entries as the matching axial branch for this indexing to
                // work.
                for (int j = 0; j < internalAxialDE[i].Count; ++j)
                {
                    // Axial and bending values for the same i and j go into the same path, which
                    // keeps the two trees aligned item by item.
                    tre_iax.Add(kNmConv.toUnit(internalAxialDE[i][j]), path);
                    tre_ibd.Add(kNmConv.toUnit(internalBendingDE[i][j]), path);
                }
            }
            DA.SetData(0, model);
            DA.SetDataTree(1, tre_iax);
            DA.SetDataTree(2, tre_ibd);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{0B2C4DD5-ACEA-4AA3-8184-1E783A00DC55}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override Bitmap Icon
        {
            get { return Properties.Resources.BendingEnergy; }
        }
    }
}
