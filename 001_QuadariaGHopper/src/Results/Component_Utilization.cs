/*
 * Grasshopper switcher component that computes element utilization, with a menu to choose between
 * a beam unit and a shell unit. RegisterEvaluationUnits creates the two sub-components, beam
 * first, and lets each register its unit along with any extra inputs and outputs;
 * OnComponentLoaded is forwarded to them. SolveInstance finds the sub-component whose name equals
 * the selected unit's name and delegates to it. That sub-component reads the three shared inputs
 * and writes the model and utilization outputs plus any outputs of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Results
{
	/// <summary>
	/// Grasshopper component for retrieving the utilization of beam and shell elements
	/// </summary>
	public class Component_Utilization : GH_SwitcherComponent
	{
        /// <summary>
        /// Filled only in RegisterEvaluationUnits; its order decides which unit is the default.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>();
        // default parameters:
        private static int default_loadcase = -1;

		public Component_Utilization() :
			base("Utilization of Elements (Quadaria3D)", "Utilization",
				"Returns the utilization of beams or shells for each load case according to Eurocode 3. For shells " +
				"the ratio between Van Mises Stress and yield stress is returned and buckling is not considered. " +
				"1 means 100%. By default all elements are included.",
				CategoryName.name(), SubCategoryName.results())
		{
            // Setting Hidden turns off the component's viewport preview.
            Hidden = true;
		}

        public override string UnitMenuName => "Utilization of:";
        /// <summary>
        /// Index 0 is the beam sub-component, so "Beams" is the default unit. This needs
        /// RegisterEvaluationUnits to have run first, or indexing the empty list throws.
        /// </summary>
        protected override string DefaultEvaluationUnit => subcomponents_[0].name();


        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			pManager.AddParameter (new Models.Param_Model (), 
				"Analyzed model", 
				"Model", 
				"Model with calculated displacements",
				GH_ParamAccess.item);
			pManager.AddGenericParameter ("Elem identifiers",
				"ElemIds",
				"List of identifiers of elements that take part in cross section design. " + 
				"By default the whole structure is included.",
				GH_ParamAccess.list);
			// Inputs 1 and 2 may be left unconnected, in which case the sub-components fall back
			// on their own defaults, such as result case -1.
			Params.Input [1].Optional = true;
			pManager.AddIntegerParameter ("Result-Case",
				"ResCase",
				"Index of result-case for which to retrieve results. " + 
				"By default results for all result-cases are retrieved.",
				GH_ParamAccess.item, default_loadcase);
			// Unit-specific inputs are appended after these three, which is why the beam
			// sub-component reads its own inputs from index 3 on.
			Params.Input [2].Optional = true;
		}
        
		/// <summary>
		/// Registers all the output parameters for this component.
		/// </summary>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.RegisterParam (new Models.Param_Model (), "Analyzed model", "Model", "Model with calculated displacements");
            // Outputs 0 and 1 are shared by both units, and unit-specific outputs follow from
            // index 2.
            pManager.Register_DoubleParam("Utilization", "Util",
                "Utilization [] of all active elements. If they are not of the desired type " +
                "(e.g. shells or beams) zero is used as the default.");
		}

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            subcomponents_.Add(new SubComponent_Utilization_Beam());
            subcomponents_.Add(new SubComponent_Utilization_Shell());

            foreach (var s in subcomponents_)
                s.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (var s in subcomponents_)
                s.OnComponentLoaded();
        }
        
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit != null)
            {
                foreach (var s in subcomponents_)
                    if (unit.Name.Equals(s.name()))
                    {
                        string messages;
                        GH_RuntimeMessageLevel level;

                        // The sub-component reports through msg and level instead of adding
                        // messages itself, and an empty msg adds nothing.
                        s.SolveInstance(DA, out messages, out level);
                        if (messages != "")
                            AddRuntimeMessage(level, messages + " May cause errors in exported models.");
                        return;
                    }
                // Reached only when the selected unit's name matches no sub-component; a null unit
                // skips solving and sets no outputs.
                throw new Exception("Invalid sub-component");
            }
        }

		/// <summary>
		/// Provides an Icon for the component.
		/// </summary>
		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Properties.Resources.Utilisation;
			}
		}

		/// <summary>
		/// Gets the unique ID for this component. Do not change this ID after release.
		/// </summary>
		public override System.Guid ComponentGuid
		{
			get { return new Guid("{9720F956-7379-4639-BC14-EBACDCA00A76}"); }
		}
				
        public override GH_Exposure Exposure => GH_Exposure.primary;
    }
}
