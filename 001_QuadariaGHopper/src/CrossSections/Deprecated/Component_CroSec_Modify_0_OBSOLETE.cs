/*
 * Hidden Grasshopper component that lets the user pick a cross-section modifier (beam or shell)
 * from a unit menu and hands the whole solve to the matching sub-component.
 * RegisterEvaluationUnits fills subcomponents_ and has each sub-component register its own units.
 * OnComponentLoaded passes the load event on to each of them. SolveInstance finds the
 * sub-component whose name equals the chosen unit's name, runs it, and reports any warning it
 * returns.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Grasshopper.Kernel;
using Rhino.Geometry;

using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Elements;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.CrossSections.Deprecated
	{
	public class Component_CroSec_Modify_0_OBSOLETE : GH_SwitcherComponent
	{
		/// <summary>
		/// Order matters: entry 0 supplies DefaultEvaluationUnit, and the list is filled only in
		/// RegisterEvaluationUnits.
		/// </summary>
		List<SubComponent> subcomponents_ = new List<SubComponent>( );

		public Component_CroSec_Modify_0_OBSOLETE()
			: base("Modify Cross Sections (Quadaria3D)", "Modify CroSecs",
					"Modifies all types of cross sections.",
					CategoryName.name(), SubCategoryName.crosec())
		{
			Hidden = true;
		}

		public override string UnitMenuName => "Cross Section:";


		/// <summary>
		/// Throws if read before RegisterEvaluationUnits has added the sub-components, since index
		/// 0 does not exist yet.
		/// </summary>
		protected override string DefaultEvaluationUnit => subcomponents_[0].name();


		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) { }


		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.RegisterParam(new Param_CrossSection(), "Cross section",
				"CroSec", "Modified cross section or cross section modifier.");
		}

		protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
		{
			// Beam first, so the beam modifier is the unit selected by default.
			subcomponents_.Add(new SubComponent_ModifyCroSecBeam_0_Deprecated());
			subcomponents_.Add(new SubComponent_ModifyCroSecShell());

			foreach (SubComponent subcomponent in subcomponents_)
				subcomponent.registerEvaluationUnits(mngr);
		}


		protected override void OnComponentLoaded()
		{
			base.OnComponentLoaded();

			foreach (SubComponent subcomponent in subcomponents_)
				subcomponent.OnComponentLoaded();
		}


		protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
		{
			// With no unit chosen, the solve sets no output.
			if (unit != null)
			{
				foreach (SubComponent subcomponent in subcomponents_)
				{
					if (unit.Name.Equals(subcomponent.name()))
					{
						string warning;
						GH_RuntimeMessageLevel warning_level;
						subcomponent.SolveInstance(DA, out warning, out warning_level);
						// An empty warning string means success. A warning "X." is shown as "X.
						// May cause errors in exported models." at the level the sub-component
						// chose.
						if (warning != "")
							AddRuntimeMessage(warning_level, warning
								+ " May cause errors in exported models.");
						return;
					}
				}
				// Reached only when the unit's name matches no sub-component's name().
				throw new Exception("Invalid sub-component");
			}
		}


		public override GH_Exposure Exposure => GH_Exposure.hidden;


		protected override System.Drawing.Bitmap Icon
			=> Properties.Resources.ModifyCrossSection;


		public override Guid ComponentGuid => new Guid("{1E78537B-C3B0-44DE-A4C2-82CE746243CE}");
	}
}
