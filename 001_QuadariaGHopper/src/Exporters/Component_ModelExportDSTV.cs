/*
 * Exports a model as DStV text for a structural program chosen in a radio-button menu on the
 * component. The menu built in Setup holds one choice among five targets, and changing it re-runs
 * the solution. SolveInstance prepares the model, picks the matching DStV builder and
 * cross-section alias table, and runs the export under the invariant culture. It then writes the
 * result to the given path if there is one, and outputs both the DStV text and the export log. A
 * context-menu entry lets the user pick the target file, which is pushed into the Path input
 * before the component solves again.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Exporters;
using Quadaria.Models;
using Grasshopper.Kernel.Types;
using System.Collections.Generic;
using Quadaria.CrossSections;
using System.IO;
using Grasshopper.Kernel.Data;
using System.Windows.Forms;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Exporters
{
	public class Component_ModelExportDSTV : GH_ExtendableComponent
	{
        #region Fields 
        /// <summary>
        /// An empty path means no file is written and only the string outputs are produced.
        /// </summary>
        static string default_export_path = "";
        /// <summary>
        /// The path last read in SolveInstance. It is also the starting folder of the file dialog.
        /// </summary>
        private string export_path;

        private MenuRadioButton _rstab5Check;
        private MenuRadioButton _rstab6Check;
        private MenuRadioButton _rstab7Check;
        private MenuRadioButton _rstab8Check;
        private MenuRadioButton _robotCheck;
        /// <summary>
        /// Selection state read by SolveInstance. Button indices 0 to 4 map to RSTAB5, RSTAB6,
        /// RSTAB7, RSTAB8 and Robot.
        /// </summary>
        private MenuRadioButtonGroup _renderGrp;

        #endregion

        #region Constructors
        public Component_ModelExportDSTV() : base("Export Model to DStV (Quadaria3D)", "ExToDStV",
			"Exports model to DStV file. A DStV-file is a STEP-derivative issued by " +
			"the 'Deutscher Stahlbau-Verband'. Can be imported by e.g. RStab.", 
			CategoryName.name(), 
			SubCategoryName.export()) 
		{
            Hidden = true;
        }
        #endregion

        #region Methods
        public override System.Guid ComponentGuid
        {
            get { return new Guid("{f2fa5d8a-8060-4622-8d37-cd936937af1c}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }

        protected override Bitmap Icon {
			get { return Properties.Resources.Quadaria_RSTAB; }
		}

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be exported", GH_ParamAccess.item);
            pManager.AddTextParameter("Path", "Path", "Path to file for export. In case no filepath is given no file will be exported.", GH_ParamAccess.item);
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_StringParam("DStV", "DStV", "resulting DStV string");
            pManager.Register_StringParam("Info", "Info", "information regarding the data-export.");
        }

        /// <summary>
        /// Builds the extendable menu. SolveInstance dereferences _renderGrp, so the group must be
        /// created here before solving.
        /// </summary>
        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            MenuPanel panel_export = new MenuPanel(0, "panel_export");
            GH_ExtendableMenu menu_export = new GH_ExtendableMenu(0, "menu_export")
            {
                Name = "FEProgram",
                Header = "Select the program you want to export DSTV-data to."
            };

            _renderGrp = new MenuRadioButtonGroup(1, "radiogrp_export");
            _renderGrp.ValueChanged += _export_changed;

            _renderGrp.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
            // Setting the minimum and maximum active counts to one makes the group a single
            // choice. SolveInstance reads the first active index as that choice.
            _renderGrp.MaxActive = 1;
            _renderGrp.MinActive = 1;

            _rstab5Check = new MenuRadioButton(0, "radio_rs5", "RStab5 (engl.)", MenuRadioButton.Alignment.Horizontal);
            _rstab6Check = new MenuRadioButton(1, "radio_rs6", "RStab6 (engl.)", MenuRadioButton.Alignment.Horizontal);
            _rstab7Check = new MenuRadioButton(2, "radio_rs7", "RStab7 (engl.)", MenuRadioButton.Alignment.Horizontal);
            _rstab8Check = new MenuRadioButton(3, "radio_rs8", "RStab8/RFEM (engl.)", MenuRadioButton.Alignment.Horizontal);
            _robotCheck = new MenuRadioButton(4, "radio_robot", "Robot", MenuRadioButton.Alignment.Horizontal);

            _renderGrp.AddButton(_rstab5Check);
            _renderGrp.AddButton(_rstab6Check);
            _renderGrp.AddButton(_rstab7Check);
            _renderGrp.AddButton(_rstab8Check);
            _renderGrp.AddButton(_robotCheck);
            // Index 3 (RStab8/RFEM) is selected by default.
            _renderGrp.SetActive(3);

            panel_export.AddControl(_renderGrp);
            menu_export.AddControl(panel_export);
            attr.AddMenu(menu_export);
        }

        /// <summary>
        /// Re-solves with the new target. Without this, the outputs would keep the previous
        /// program's export until some input changed.
        /// </summary>
        void _export_changed(object sender, EventArgs e)
        {
            ExpireSolution(true);
        }

        protected override void SolveInstance(IGH_DataAccess DA) 
		{
			GH_Model ghmodel = new GH_Model();
			GH_String dstv_path = new GH_String();

			// A missing path resets export_path to the empty default, so a path from an earlier
			// solve is not reused.
			if(DA.GetData(1, ref dstv_path))
				export_path = dstv_path.Value;
			else
				export_path = default_export_path;

			if (!DA.GetData(0, ref ghmodel))
				return;
			Model model = ghmodel.Value;
            model.fe2model();

            List<int> _active_radiogroup = _renderGrp.GetActiveInt();

            BuilderDSTV builder;
            string croSecAliasNameFilePath;

            // Each target gets a builder labelled with its program name. The four RStab choices
            // share the RStab alias table, Robot uses its own table, and any other index falls
            // back to a builder labelled RSTAB.
            if (_active_radiogroup[0] == 0)
            {
                builder = new BuilderDSTV_EnglishRStab("RSTAB5");
                // Alias tables are looked up under the plugin path in the Quadaria directory.
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_RStab.csv");
            }
            else if (_active_radiogroup[0] == 1)
            {
                builder = new BuilderDSTV_EnglishRStab("RSTAB6");
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_RStab.csv");
            }
            else if (_active_radiogroup[0] == 2)
            {
                builder = new BuilderDSTV_EnglishRStab("RSTAB7");
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_RStab.csv");
            }
            else if (_active_radiogroup[0] == 3)
            {
                builder = new BuilderDSTV_EnglishRStab("RSTAB8");
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_RStab.csv");
            }
            else if (_active_radiogroup[0] == 4)
            {
                builder = new BuilderDSTV_EnglishRobot("ROBOT");
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_Robot.csv");
            }
            else
            {
                builder = new BuilderDSTV_EnglishRStab("RSTAB");
                croSecAliasNameFilePath = System.IO.Path.Combine(Utils.PluginPath(),
                    Utils.quadariaDir(),
                    "CrossSectionNameAliases_RStab.csv");
            }

            CroSecAliasNameTable croSecAliasNameTable = new CroSecAliasNameTable();
            // A missing or unreadable alias table does not stop the export. The warning is raised,
            // and the export continues without alias names.
            try
            {
                if (croSecAliasNameFilePath != "")
                {
                    croSecAliasNameTable.read(croSecAliasNameFilePath);
                    builder.setCroSecAliasNames(croSecAliasNameTable.alias_names);
                }
            }
            catch
            {
                string s = "Could not read table with cross section name aliases from " + croSecAliasNameFilePath + "\n All cross sections will therefore be exported as non-standard cross sections.";
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, s);
            }

			ExportDirector director = new ExportDirector();
            // The exchange format takes decimal points, whatever the user's culture.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            // The finally block restores the caller's culture even when ConstructExport throws, so
            // the thread is not left on the invariant culture.
            try { director.ConstructExport(model, builder); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }

			// A file is written only for a non-empty path. StreamWriter overwrites any existing
			// file at that path.
			if(export_path != "")
			{
				StreamWriter sw = new StreamWriter(dstv_path.Value);
				sw.Write(builder.getProduct().ToString());
				sw.Close();
			}

            // The DStV string and the log are output whether or not a file was written.
            DA.SetData(0, new GH_String(builder.getProduct().ToString()));
            DA.SetData(1, new GH_String(builder.getLog().ToString()));
		}

		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown iMenu) 
		{
			Menu_AppendItem(iMenu, "Select file path to file for export", selectFilePath_Click, Properties.Resources.Quadaria_RSTAB);
		}

		/// <summary>
		/// Handler for the context-menu entry added above. A cancelled dialog changes nothing.
		/// </summary>
		void selectFilePath_Click(Object sender, EventArgs e) 
		{
			SaveFileDialog ofd = new SaveFileDialog();
			ofd.Filter = "csv files (*.stp)|*.stp|All files (*.*)|*.*";
			// The dialog opens at the last path read in SolveInstance.
			ofd.InitialDirectory = export_path;
			ofd.Title = "Select a stp(DStV) file for export";

			if (ofd.ShowDialog() == DialogResult.OK) {
				GH_Path path = new GH_Path(0);
                // The chosen file replaces the Path input's data at branch {0}, item 0. The next
                // solve then reads it as if it had been supplied, and the expiry calls below
                // trigger that solve.
                Params.Input[1].ClearData();

                Params.Input[1].AddVolatileData(path, 0, new GH_String(ofd.FileName));

				// ExpireSolution calls SolveInstance(DA)
                ExpirePreview(true);
				ExpireSolution(true);
			}
		}
		#endregion
	}
}
