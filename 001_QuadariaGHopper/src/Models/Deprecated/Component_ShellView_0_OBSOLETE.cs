/*
 * Takes a model, attaches the shell display settings chosen in an expandable menu, and outputs the
 * model with rendered shell meshes and a legend. Setup builds the menu widgets. Their change
 * handlers write widget state into displayProperties and call setModelProps, which expires the
 * solution. SolveInstance first copies every widget's state again through OnComponentLoaded. It
 * then works on a clone of the input model: it gives it a cloned display object carrying
 * displayProperties, builds the FE model if absent, and collects the meshes, legend colours and
 * tags from collectRenderedShellMesh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;

using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.GHopper.Models;
using System.Windows.Forms;
using Quadaria.Elements;
using Quadaria.Results;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.Models.Deprecated{
    /// <summary>
    /// Exposure is hidden, so the component is not offered on the toolbar, but definitions that
    /// already hold it still find it through ComponentGuid.
    /// </summary>
    public class Component_ShellView_0_OBSOLETE : GH_ExtendableComponent
    {
        /// <summary>
        /// Widgets are kept as fields because OnComponentLoaded reads their values on every solve.
        /// </summary>
        MenuSlider _fiberSlider;
        MenuSlider _sigPrincDirScaleSlider;

        MenuRadioButton _sig1ColorCheck;
        MenuRadioButton _sig2ColorCheck;
        MenuRadioButton _sigVColorCheck;
        MenuCheckBox _sigPrincCheck;
        MenuRadioButton _crossecCheck;
        MenuRadioButton _utilCheck;
        MenuRadioButton _resDispCheck;

        /// <summary>
        /// Holds the settings assigned to the model's shell display on each solve; handlers and
        /// OnComponentLoaded write into this one object.
        /// </summary>
        public ShellDisplay displayProperties = new ShellDisplay();

        /// <summary>
        /// Initializes a new instance of the Component_ShellView_0_OBSOLETE class.
        /// </summary>
        public Component_ShellView_0_OBSOLETE()
            : base("Shell View (Quadaria3D)", "ShellView",
                   "Lets you inspect the current state of the shells in a model. " +
                   "Plug it into the definition after a ModelView-component so that you can fine-tune " +
                   "the model display with it.",
                  CategoryName.name(), SubCategoryName.results())
        { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be displayed", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Structural model");
            pManager.Register_MeshParam(
            "Meshes of rendered shells",
            "Mesh",
            "Mesh of rendered structure: one mesh per shell or beam to keep the list order. " +
            "The placeholder meshes for beams are 'Null Meshes'. " +
            "The exception is the display of shell cross sections: " +
            "here beams are not included and there are two meshes per shell (top- and bottom-layer).");
            pManager.Register_ColourParam("Legend colors", "Legend C", "Colors of legend");
            pManager.Register_StringParam("Legend tags", "Legend T", "Tags of legend");
        }
        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {

            attr.MinWidth = 130;

            string headerText = "Red/Green/Blue corresponds to local X-, Y-, and Z-axis.";

            MenuPanel panelRender = new MenuPanel(0, "panel_render");
            panelRender.ShowToolTip = true;
            panelRender.Header = "Select result properties for display";
            GH_ExtendableMenu menuRendering = new GH_ExtendableMenu(0, "menu_render");
            menuRendering.Name = "Render Settings";
            menuRendering.Header = "Set properties to be rendered on the shells.";

            // MaxActive 1 and MinActive 0 allow at most one render property at a time, and also
            // allow none.
            MenuRadioButtonGroup grpRenderProperty = new MenuRadioButtonGroup(7, "radiogrp_render");
            grpRenderProperty.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
            grpRenderProperty.ValueChanged += _renderGrp__valueChanged;
            grpRenderProperty.MaxActive = 1;
            grpRenderProperty.MinActive = 0;

            headerText = " the display of upper and lower shell surface.";
            _crossecCheck = new MenuRadioButton(0, "radio_crosssection", "Cross section", MenuRadioButton.Alignment.Horizontal);
            // Cross section is the render mode selected when the component is first placed.
            _crossecCheck.Active = true;
            _crossecCheck.Header = "Enables/disables" + headerText;

            headerText = " the rendering of resultant displacements on shells.";
            _resDispCheck = new MenuRadioButton(1, "radio_resdisp", "Displacement", MenuRadioButton.Alignment.Horizontal);
            _resDispCheck.Header = "Enables/disables" + headerText;

            headerText = " the rendering of the material utilization on shells. The utilization is calculated as the ratio " +
                "between yield stress of the material and maximum Van Mises Stress along the shells cross section hight. The Van Mises " +
                "Yield criterion is not applicable to brittle materials like concrete.";
            _utilCheck = new MenuRadioButton(2, "radio_util", "Utilization", MenuRadioButton.Alignment.Horizontal);
            _utilCheck.Header = "Enables/disables" + headerText;

            headerText = " the rendering of the first principal stress on shells." +
                " Set the fiber of interest with the 'Fiber of results'-slider.";
            _sig1ColorCheck = new MenuRadioButton(3, "radio_stress1", "Princ. Stress 1", MenuRadioButton.Alignment.Horizontal);
            _sig1ColorCheck.Header = "Enables/disables" + headerText;

            headerText = " the rendering of the second principal stress on shells." +
                " Set the fiber of interest with the 'Fiber of results'-slider.";
            _sig2ColorCheck = new MenuRadioButton(4, "radio_stress2", "Princ. Stress 2", MenuRadioButton.Alignment.Horizontal);
            _sig2ColorCheck.Header = "Enables/disables" + headerText;

            headerText = " the rendering of the Van Mises Stress. For materials that start to yield at a certain stress level (like steel) " +
                "this is a useful criteria to judge when it will start to flow under biaxial stress. Van Mises Stresses can be compared " +
                "with the uni-axial yield stress fy. This criteria is not applicable to brittle materials (like e.g. concrete).";
            _sigVColorCheck = new MenuRadioButton(5, "radio_vanmises", "Van Mises Stress", MenuRadioButton.Alignment.Horizontal);
            _sigVColorCheck.Header = "Enables/disables" + headerText;

            headerText = " the shell fiber on which results are calculated." +
                " A value of +1 corresponds to the upper surface, -1 to the lower.";
            MenuStaticText txt = new MenuStaticText();
            txt.Text = "Fiber of results";
            txt.Header = "Controls" + headerText;
            // Fiber position runs from -1 (lower surface) to +1 (upper surface) and starts at the
            // mid-plane, 0.
            _fiberSlider = new MenuSlider(9, "slider_fiber", -1.0, 1.0, 0.0, 2);
            _fiberSlider.ValueChanged += _fiberSlider__valueChanged;
            _fiberSlider.Header = "Sets" + headerText + " Double-click on the knob to set the value range.";

            headerText = " the vector display of principal stresses in the element centers." +
                " Use the 'Result Threshold' slider in the 'Display Scales'-menu of the ModelView to thin them out if necessary.";
            _sigPrincCheck = new MenuCheckBox(10, "check_stress12", "Princ. Stress 1-2");
            _sigPrincCheck.Name = "Stress 1/2";
            _sigPrincCheck.ValueChanged += _sigPrincCheck__valueChanged;
            _sigPrincCheck.Active = displayProperties.sigPrinc;
            _sigPrincCheck.Header = "Enables/disables" + headerText;

            // Range is 0 to five times the current princScale, starting at princScale; for
            // example, a scale of 2 gives a range of 0 to 10.
            _sigPrincDirScaleSlider = new MenuSlider(12, "slider_stress", 0.0, displayProperties.princScale * 5, displayProperties.princScale, 2);
            _sigPrincDirScaleSlider.ValueChanged += _sigPrincDirScaleSlider__valueChanged;
            _sigPrincDirScaleSlider.Header = "Scales" + headerText;

            // _renderGrp__valueChanged reads pattern positions 0, 1 and 2 as cross section,
            // utilization and displacement, matching the first three buttons added here.
            grpRenderProperty.AddButton(_crossecCheck);
            grpRenderProperty.AddButton(_utilCheck);
            grpRenderProperty.AddButton(_resDispCheck);
            grpRenderProperty.AddButton(_sig1ColorCheck);
            grpRenderProperty.AddButton(_sig2ColorCheck);
            grpRenderProperty.AddButton(_sigVColorCheck);

            panelRender.AddControl(grpRenderProperty);
            panelRender.AddControl(txt);
            panelRender.AddControl(_fiberSlider);
            panelRender.AddControl(_sigPrincCheck);
            panelRender.AddControl(_sigPrincDirScaleSlider);

            menuRendering.AddControl(panelRender);

            attr.AddMenu(menuRendering);
        }

        /// <summary>
        /// Besides the framework's call after loading, SolveInstance calls this at the start of
        /// every solve, so widget states without their own handler (the three stress-colour
        /// buttons) still reach displayProperties.
        /// </summary>
        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            displayProperties.fiberPosition = _fiberSlider.Value;
            displayProperties.sig1Color = _sig1ColorCheck.Active;
            displayProperties.sig2Color = _sig2ColorCheck.Active;
            displayProperties.sigVColor = _sigVColorCheck.Active;
            displayProperties.sigPrinc = _sigPrincCheck.Active;
            displayProperties.princScale = _sigPrincDirScaleSlider.Value;
            displayProperties.displayCrosssection = _crossecCheck.Active;
            displayProperties.displayResDisp = _resDispCheck.Active;
            displayProperties.displayUtilization = _utilCheck.Active;
        }

        /// <summary>
        /// Only the first three pattern entries are copied here; the stress-colour entries are
        /// picked up by OnComponentLoaded in the solve that setModelProps triggers.
        /// </summary>
        void _renderGrp__valueChanged(object sender, EventArgs e)
        {
            List <bool> values = (sender as MenuRadioButtonGroup).GetPattern();
            displayProperties.displayCrosssection = values[0];
            displayProperties.displayUtilization = values[1];
            displayProperties.displayResDisp = values[2];
            setModelProps();
        }

        /// <summary>
        /// Slider values reach displayProperties at once and again through OnComponentLoaded on the
        /// next solve.
        /// </summary>
        void _fiberSlider__valueChanged(object sender, EventArgs e)
        {
            displayProperties.fiberPosition = (sender as MenuSlider).Value;
            setModelProps();
        }

        void _sigPrincDirScaleSlider__valueChanged(object sender, EventArgs e)
        {
            displayProperties.princScale = (sender as MenuSlider).Value;
            setModelProps();
        }

        void _colorPlotGrp__valueChanged(object sender, EventArgs e)
        {
            List<bool> values = (sender as MenuRadioButtonGroup).GetPattern();
            displayProperties.sig1Color = values[0];
            displayProperties.sig2Color = values[1];
            setModelProps();
        }

        void _sigPrincCheck__valueChanged(object sender, EventArgs e)
        {
            displayProperties.sigPrinc = (sender as MenuCheckBox).Active;
            setModelProps();
        }

        /// <summary>
        /// Every handler ends here; ExpireSolution(true) reruns SolveInstance so the new settings
        /// reach the output model.
        /// </summary>
        protected void setModelProps()
        {
            ExpireSolution(true);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            OnComponentLoaded();
            GH_Model ghdoc = null;
            DA.GetData<GH_Model>(0, ref ghdoc);
            // With no model on input 0, the solve returns and leaves every output empty.
            if (ghdoc == null) { return; }
            Model mdl = ghdoc.Value;
            // The steps below change the object returned by Clone, not the input's Value.
            mdl = mdl.Clone();

            mdl.fe2model();

            // Shell settings and shellView are set on a cloned ModelDisp instead of the dp object
            // the model carried before.
            mdl.dp = (ModelDisp)mdl.dp.Clone();
            mdl.dp.shell = displayProperties;
            mdl.dp.shellView = true;
            // The FE model is built only when fe2model leaves febmodel null; otherwise the
            // existing one is reused.
            if (mdl.febmodel == null)
            {
                mdl.buildFEModel();
            }
            List<IMesh> resultMeshes = new List<IMesh>();
            List<System.String> renderingTags = new List<string>();
            List<System.Drawing.Color> rendererColours = new List<System.Drawing.Color>();
            // Meshes are collected for state index 0.
            int state = 0;
            // Fills resultMeshes and the parallel tag and colour lists; per the output
            // description, that is one mesh per shell or beam, or two per shell in the
            // cross-section display.
            mdl.dp.collectRenderedShellMesh(mdl, state, resultMeshes, ref renderingTags, ref rendererColours);
            List<GH_Colour> legend_col = new List<GH_Colour>(renderingTags.Count);
            List<GH_String> legend_tag = new List<GH_String>(renderingTags.Count);
            // The loop bound is the tag count, and colour i pairs with tag i, so the colour list
            // must have at least as many entries as the tag list.
            for (int i = 0; i < renderingTags.Count; i++)
            {
                legend_col.Add(new GH_Colour(rendererColours[i]));
                legend_tag.Add(new GH_String(renderingTags[i]));
            }

            List<GH_Mesh> meshes = new List<GH_Mesh>(resultMeshes.Count);
            foreach(var m in resultMeshes)
            {
                // Each IMesh is converted to a Rhino mesh before it is wrapped for output.
                GH_Mesh ghm = new GH_Mesh(m.Convert());
                meshes.Add(ghm);
            }

            // Output indices 0 to 3 follow the order in RegisterOutputParams.
            DA.SetData(0, new GH_Model(mdl));
            DA.SetDataList(1, meshes);
            DA.SetDataList(2, legend_col);
            DA.SetDataList(3, legend_tag);
        }

        /// <summary>
        /// Grasshopper stores this GUID in saved definitions to identify the component type;
        /// changing it would stop existing files from finding it.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{49BA58B7-E717-47D7-8BF5-AF375D478009}"); }

        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.ShellViewer;
            }
        }
    }
}
