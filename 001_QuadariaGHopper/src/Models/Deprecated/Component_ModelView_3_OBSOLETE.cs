/*
 * Defines a Grasshopper component in the results subcategory, with five inputs (models, load-case
 * factors, a load-case index increment, plot colors and element identifiers) and five outputs
 * (deformed model, render mesh, curves, legend colors and legend tags). The input descriptions set
 * out how factors and index are meant to combine with a load-case drop-down. Its solve step,
 * however, only reports an error and writes no outputs, so none of that combining takes place
 * here. Exposure is hidden, and the GUID keeps saved definitions loadable.
 */
using System;
using System.Collections.Generic;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Utilities;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using Grasshopper.Kernel.Special;
using Rhino.Geometry;

namespace Quadaria.GHopper.Models.Deprecated
{
    public class Component_ModelView_3_OBSOLETE : GH_ExtendableComponent
    {
        private static bool[] default_CroSecItemsCheck_active = new bool[6];

        /// <summary>
        /// Default for the LC-Factor list; a factor of 1.0 would leave a load case's deformation at
        /// its computed size.
        /// </summary>
        private static double default_disp_factor_plug = 1.0;

        /// <summary>
        /// Default for LC-Index; as an increment, 0 adds nothing to the load case chosen in the
        /// drop-down.
        /// </summary>
        private static int default_visibleLC_inputPlug = 0;

        private static string default_id = "";


        public Component_ModelView_3_OBSOLETE():base("Model View (Quadaria3D)","ModelView", "Lets you inspect the current state of the model.", CategoryName.name(), SubCategoryName.results())
        {}

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // List access collects all incoming models into one list per solve rather than solving
            // once per model.
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be viewed", GH_ParamAccess.list);
            // Each factor is meant for the load case at the same list position; for example,
            // factors 1.0 and 0.5 would pair with the first and second load cases.
            pManager.AddNumberParameter("load case factors for linear superposition","LC-Factor","Factors for scaling deformation of one or several load-cases.\n" +
                "In case this is a list each factor is applied to the corresponding load-case." +
                "Select ---all--- in drop down list for load-cases to superimpose them.",
                GH_ParamAccess.list, default_disp_factor_plug);
            // Optional is set through the pManager indexer right after each registration, so the
            // index must equal that input's registration position.
            pManager[1].Optional = true;

            pManager.AddIntegerParameter("index-increment of visible loadcase","LC-Index","This number is added to the visible load-case index \n"+
                "selected at the load-case drop-down-list of the \n"+
                "ModelView-component. Setting the drop-down-list to '--all--' and LC-Index \n"+
                "to 1 results in the first load-case to be visible.",
                GH_ParamAccess.item, default_visibleLC_inputPlug);
            pManager[2].Optional = true;

            // Registered without a default value, so when left unwired this optional input
            // supplies no colors at all.
            pManager.AddColourParameter("List of colors for coloring plots", "Colors", "This list of colors is used for rendering colored meshes. \n" +
                "The first color is used for values below the current visible range. \n" +
                "The last color is used for values above the current visible range. \n" +
                "All other colors are evenly distributed in the visible range. \n" +
                "The minimum number of colors to be supplied is three.",
                GH_ParamAccess.list);
            pManager[3].Optional = true;

            pManager.AddTextParameter("Element identifier", "Id", "Identifier of elements which shall be displayed. By default all elements are displayed.", GH_ParamAccess.list, default_id);
            pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "deformed Model", "def.Model", "deformed Model with nodal displacements as displayed");
            pManager.Register_MeshParam("Mesh of Rendering", "Mesh","Mesh of rendered structure");
            pManager.Register_CurveParam("deformed structure","Curves","Axes of deformed structure (if enabled) and lines of sectional forces (if enabled)");
            pManager.Register_ColourParam("Legend colors", "Legend C","Colors of legend");
            pManager.Register_StringParam("Legend tags", "Legend T", "Tags of legend");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // This error is the only effect of solving; no DA.SetData call follows, so every
            // output stays empty.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
        }
        

        /// <summary>
        /// Grasshopper uses this GUID to match saved instances to the component, so it has to stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A3A923B6-8471-4588-AA7E-9BA6089E1CF1}");

        protected override System.Drawing.Bitmap Internal_Icon_24x24 => Properties.Resources.ModelViewer;

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar while still allowing existing
        /// documents to load it.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;
    }
}
