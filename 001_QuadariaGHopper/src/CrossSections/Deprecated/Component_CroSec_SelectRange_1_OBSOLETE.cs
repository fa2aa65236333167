/*
 * Grasshopper component, kept out of the ribbon, that picks cross sections from a list by country,
 * shape and family dropdowns, plus optional upper limits on height and width. The input list comes
 * from the third input, or from the default table when nothing is connected. The three trait
 * filters run one after another through preselectCrosecs. Each rebuilds its dropdown from what is
 * left before filtering, so later menus only show traits that are still possible. The height and
 * width limits then trim the list, and the result is written to the single output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using GH_IO.Serialization;
using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;

using Attributes = Quadaria.GHopper.Utilities.UIWidgets.GH_ExtendableComponentAttributes;

namespace Quadaria.GHopper.CrossSections.Deprecated 
	{
		public class Component_CroSec_SelectRange_1_OBSOLETE : GH_ExtendableComponent
		{
		/// <summary>
		/// Created in Setup. Their Value is read and reset during each solve by updateDropDownMenu.
		/// </summary>
		private MenuDropDown _countryDrop, _shapeDrop, _familyDrop;

		/// <summary>
		/// Kept at -1 so that an unconnected input disables the height filter.
		/// </summary>
		private static double default_max_h = -1.0; // in length unit, cm in kN
		private static double default_max_b = -1.0; // in length unit, cm in kN

		public Quadaria.Models.BasicDisplay displayProperties = new Quadaria.Models.BasicDisplay();

		public Component_CroSec_SelectRange_1_OBSOLETE()
		  : base("Cross Section Range Selector (Quadaria3D)", "CroSecRSelect",
				 "Lets you select cross sections by country, shape, family or maximum depth or width.",
				 CategoryName.name(), SubCategoryName.crosec())
			{
			Hidden = true;
			}

		// Registers all the input parameters for this component.
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
			{
			// Used here only for the unit label shown in the names and descriptions of the inputs.
			UnitConversion conv = UnitsConversionFactories.Conv().cm();
			pManager.AddNumberParameter("Maximum height"+conv.unitB, "maxH",
				$"maximum height {conv.unitB} of cross sections in selected cross section range. If < 0 no limit is assumed.",
				GH_ParamAccess.item, default_max_h);
			// Marked optional so the component can run on its defaults without any wires.
			Params.Input[0].Optional = true;

			pManager.AddNumberParameter("Maximum width"+conv.unitB, "maxW",
				$"maximum width {conv.unitB} of cross sections in selected cross section range. If < 0 no limit is assumed.",
				GH_ParamAccess.item, default_max_b);
			Params.Input[1].Optional = true;

			pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSec",
				"Input cross sections for the selection. If nothing is given the default cross section table is used.",
				GH_ParamAccess.list);
			// With no connection, SolveInstance reads the default cross-section table.
			Params.Input[2].Optional = true;
			}

		// Registers all the output parameters for this component.
		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
			{
			pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec",
				"Cross section");
			}

		/// <summary>
		/// Adds one "Select" menu with a panel of label and dropdown pairs for country, shape and
		/// family. The ValueChanged handlers are hooked up here.
		/// </summary>
		protected override void Setup(Attributes attr)
			{
			var panel_select = new MenuPanel(0, "panel_select")
				{
				Name = "Controls the range of selected cross sections.",
				Header= "Controls the range of selected cross sections."
				};

			var menu_select = new GH_ExtendableMenu(0, "menu_select")
				{
				Name = "Select",
				Header="Widgets to control the range of selected cross sections."
				};

			var control_country = new MenuStaticText()
				{
				Text = "Country",
				Header="Select the country of origin of the envisaged beams."
				};

			// Starts with no items. The first solve fills it from the traits of the input
			// sections.
			_countryDrop = new MenuDropDown(2, "dropdown_countries", "countries");
			_countryDrop.VisibleItemCount = 5;
			_countryDrop.ValueChanged += _countryDrop__valueChanged;
			_countryDrop.Header = "Set here the country of origin.\n";

			var control_shape = new MenuStaticText()
				{
				Text = "Shape" ,
				Header= "Select the shape of the cross section."};

			_shapeDrop = new MenuDropDown(4, "dropdown_shapes", "shapes");
			_shapeDrop.VisibleItemCount = 5;
			_shapeDrop.ValueChanged += _shapeDrop__valueChanged;
			_shapeDrop.Header = "Set here the shape of the cross section.\n";

			var control_family = new MenuStaticText()
				{
				Text = "Family",
				Header="Select the family of the cross section."
				};

			_familyDrop = new MenuDropDown(6, "dropdown_families", "families");
			_familyDrop.VisibleItemCount = 5;
			_familyDrop.ValueChanged += _familyDrop__valueChanged;
			_familyDrop.Header = "Set here the family of the cross section.\n";

			// Controls are added in label, dropdown order for each trait.
			panel_select.AddControl(control_country);
			panel_select.AddControl(_countryDrop);

			panel_select.AddControl(control_shape);
			panel_select.AddControl(_shapeDrop);

			panel_select.AddControl(control_family);
			panel_select.AddControl(_familyDrop);

			menu_select.AddControl(panel_select);
			attr.AddMenu(menu_select);
			}

		/// <summary>
		/// Each handler only expires the solution, so the new selection is applied on the next
		/// solve.
		/// </summary>
		private void _countryDrop__valueChanged(object sender, EventArgs e)
			{
			ExpireSolution(true);
			}

		private void _shapeDrop__valueChanged(object sender, EventArgs e)
			{
			ExpireSolution(true);
			}

		private void _familyDrop__valueChanged(object sender, EventArgs e)
			{
			ExpireSolution(true);
			}

		protected override void OnComponentLoaded()
			{
			base.OnComponentLoaded();
			}

		/// <summary>
		/// Rebuilds the dropdown with "---all---" at index 0 and trait i at index i+1. A previously
		/// chosen trait is reselected by name. If it is gone, IndexOf gives -1, and the result 0
		/// selects "---all---". With "---all---" chosen before, the old index is kept while it
		/// stays in range.
		/// </summary>
		private void updateDropDownMenu(MenuDropDown _DDList, List<string> _lcs)
			{
			// store current selection
			int oldSelection = _DDList.Value;
			// Only a trait selection (index above 0) is remembered by name, because it may move to
			// another index after the rebuild.
			string oldTrait = oldSelection > 0 ? _DDList.SelectedItem?.Name : null;

			// clear for updating
			_DDList.Clear();

			// With no traits the dropdown stays empty, without even the "---all---" entry.
			if (_lcs.Count > 0)
				{
				_DDList.AddItem("---all---", "---all---");
				for (int i = 0; i < _lcs.Count; i++)
					_DDList.AddItem(_lcs[i], _lcs[i]);

				// restore old selection if possible
				if (oldTrait != null)
					_DDList.Value = _lcs.IndexOf(oldTrait) + 1;
				else if (_DDList.Items.Count > oldSelection)
					_DDList.Value = oldSelection;
				}
			}

		// This is the method that actually does the work.
		protected override void SolveInstance(IGH_DataAccess DA)
			{
			UnitConversion conv = UnitsConversionFactories.Conv().cm();

			List<GH_CrossSection> selected_crosecs = new List<GH_CrossSection>();
			// A false return means the input is not connected, and the default table is used.
			if (!DA.GetDataList(2, selected_crosecs))
				{
				try
					{
					selected_crosecs = GHUtils.readDefaultCrosecTable();
					}
				catch (Exception)
					{
					// A failure to read the table stops the solve without setting the output.
					return;
					}
				}

			// apply preselection
			selected_crosecs = preselectCrosecs(selected_crosecs, 0, _countryDrop);
			// The filters run in sequence, so the shape menu only shows shapes of the chosen
			// country, and the family menu only families left after both.
			selected_crosecs = preselectCrosecs(selected_crosecs, 1, _shapeDrop);
			selected_crosecs = preselectCrosecs(selected_crosecs, 2, _familyDrop);

			// apply maximum height and width constraints
			double max_h = default_max_h;
			DA.GetData(0, ref max_h);
			// Only a positive value activates the limit. Both 0 and the -1 default mean unlimited.
			if (max_h > 0.0)
				{
				// Brought to base units, the same units getHeight returns.
				max_h = conv.toBase(max_h);
				List<GH_CrossSection> reduced_crosecs = new List<GH_CrossSection>(selected_crosecs.Count);
				foreach (var gh_crosec in selected_crosecs)
					if (gh_crosec.Value.getHeight() <= max_h)
						reduced_crosecs.Add(gh_crosec);
				selected_crosecs = reduced_crosecs;
				}

			double max_b = default_max_b;
			DA.GetData(1, ref max_b);
			if (max_b > 0.0)
				{
				max_b = conv.toBase(max_b);
				List<GH_CrossSection> reduced_crosecs = new List<GH_CrossSection>(selected_crosecs.Count);
				foreach (var gh_crosec in selected_crosecs)
					{
					// The width check needs a beam section. Any other section type is discarded
					// while a width limit is set.
					CroSec_Beam beam_crosec = gh_crosec.Value as CroSec_Beam;
					if (beam_crosec != null && beam_crosec.maxWidth() <= max_b)
						reduced_crosecs.Add(gh_crosec);
					}
				selected_crosecs = reduced_crosecs;
				}

			// All filters passed. This list, possibly empty, becomes the output.
			DA.SetDataList(0, selected_crosecs);
			}

		private List<GH_CrossSection> preselectCrosecs(
			List<GH_CrossSection> gh_crosecs,
			int trait_ind,
			MenuDropDown _DDList)
			{
			// find all possible traits
			Dictionary<string, bool> dict = new Dictionary<string, bool>();
			bool dumb;
			List<string> list = new List<string>();
			foreach (var gh_crosec in gh_crosecs)
				{
				string trait = gh_crosec.Value.trait(trait_ind);
				// The dictionary prevents duplicates. The list keeps insertion order so its
				// indices line up with the dropdown items.
				if (!dict.TryGetValue(trait, out dumb))
					{
					dict[trait] = true;
					list.Add(trait);
					}
				}

			// update dropdown menu
			updateDropDownMenu(_DDList, list);

			// apply filter
			if (_DDList.Value != 0)
				{
				List<GH_CrossSection> selected_crosecs =
					new List<GH_CrossSection>(gh_crosecs.Count);
				// Subtracting 1 skips the "---all---" entry at dropdown index 0.
				string selected_list = list[_DDList.Value - 1];
				foreach (var gh_crosec in gh_crosecs)
					if (selected_list == gh_crosec.Value.trait(trait_ind))
						selected_crosecs.Add(gh_crosec);
				return selected_crosecs;
				}
			else
				return gh_crosecs;
			}

		/// <summary>
		/// Identifies the component in saved definitions.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{134795D0-7AAB-4723-B0EF-E9B924F71DCB}");

		public override GH_Exposure Exposure => GH_Exposure.hidden;


		protected override System.Drawing.Bitmap Icon => Properties.Resources.CrossSectionRange;
		}
	}
