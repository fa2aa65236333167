/*
 * Creates a node support whose selected translations and rotations are held fixed; it has no
 * prescribed values and no load-case input. Setup builds six toggles in a menu, and degOfFreedom
 * holds their pattern. That list is refreshed on each toggle change and in OnComponentLoaded, and
 * each change re-runs SolveInstance. SolveInstance resolves the input to a node index or a point,
 * orients the support by the given plane or the global one, and emits it wrapped in GH_Support.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.AccessControl;

using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

using System.Drawing;
using SynoRo;
using Quadaria.Supports;
using Quadaria.GHopper.Geometry;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Supports
{
    public class Component_Support
       : GH_ExtendableComponent
    {
        public Component_Support()
          : base("Support (Quadaria3D)", "Supp",
          "Creates supports at nodes of given node-indexes or node-coordinates. "
          + "Lets you select translations/rotations which should be zero.",
          CategoryName.name(),
          SubCategoryName.model())
        {
            // Starts with the component's preview switched off.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Generic input, so one wire can bring either integers or points; SolveInstance
            // decides which it is.
            pManager.AddGenericParameter("Pos|Ind", "Pos|Ind",
               "Input indexes or coordinates",
               GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane of reference", "Plane",
               "Plane for orienting the support. By default supports are defined using " +
               "the global coordinate system", GH_ParamAccess.item);
            // Index 1 is the plane added just above; leaving it unconnected means the global
            // coordinate system is used.
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Quadaria.GHopper.Supports.Param_Support(),
                  "Support", "Supp",
                  "Output support(s)");
        }

        protected override void OnComponentLoaded()
        {
            // Syncs degOfFreedom from the group after loading, replacing the all-false list Setup
            // created.
            degOfFreedom = _group.GetPattern();
        }

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            // Six false entries, one per button, so the list starts as "nothing selected" and
            // matches the pattern's length.
            degOfFreedom = new List<bool>();
            for (int i = 0; i < 6; i++)
                degOfFreedom.Add(false);

            GH_ExtendableMenu menu_con = new GH_ExtendableMenu(0, "menu_conditions");
            menu_con.Name = "Conditions";
            menu_con.Expand();

            MenuPanel panel_con = new MenuPanel(0, "panel_conditions");
            panel_con.Name = "SupportSettings";
            panel_con.Header = "Setup for support";

            _group = new MenuRadioButtonGroup(7, "radiogrp_conditions");
            _group.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            _group.ValueChanged += _group__valueChanged;
            // Any number of toggles, from zero to all six, may be on at once.
            _group.MaxActive = 6;
            _group.MinActive = 0;

            // Ids 0 to 5 set the position each toggle takes in the pattern: Tx, Ty, Tz, then Rx,
            // Ry, Rz.
            MenuRadioButton rad_Tx = new MenuRadioButton(0, "radio_tx", "Tx", MenuRadioButton.Alignment.Vertical);
            rad_Tx.Name = "Tx";
            MenuRadioButton rad_Ty = new MenuRadioButton(1, "radio_ty", "Ty", MenuRadioButton.Alignment.Vertical);
            rad_Ty.Name = "Ty";
            MenuRadioButton rad_Tz = new MenuRadioButton(2, "radio_tz", "Tz", MenuRadioButton.Alignment.Vertical);
            rad_Tz.Name = "Tz";
            MenuRadioButton rad_Rx = new MenuRadioButton(3, "radio_rx", "Rx", MenuRadioButton.Alignment.Vertical);
            rad_Rx.Name = "Rx";
            MenuRadioButton rad_Ry = new MenuRadioButton(4, "radio_ry", "Ry", MenuRadioButton.Alignment.Vertical);
            rad_Ry.Name = "Ry";
            MenuRadioButton rad_Rz = new MenuRadioButton(5, "radio_rz", "Rz", MenuRadioButton.Alignment.Vertical);
            rad_Rz.Name = "Rz";

            _group.AddButton(rad_Tx);
            _group.AddButton(rad_Ty);
            _group.AddButton(rad_Tz);
            _group.AddButton(rad_Rx);
            _group.AddButton(rad_Ry);
            _group.AddButton(rad_Rz);
            _group.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;

            panel_con.AddControl(_group);
            menu_con.AddControl(panel_con);
            attr.AddMenu(menu_con);
        }

        /// <summary>
        /// Copies the new pattern and expires the solution, so the output support reflects the
        /// changed toggles.
        /// </summary>
        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
            degOfFreedom = group.GetPattern();
            ExpireSolution(true);
        }


        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param> 
        protected override void SolveInstance(IGH_DataAccess DA)
        {

            IGH_Goo obj = null;
            // A missing or null input ends this iteration with no output.
            if (!DA.GetData(0, ref obj) || obj == null)
                return;

            // Global plane as fallback; GetData leaves it in place when the optional plane input
            // has no data.
            GH_Plane planeO = new GH_Plane(Plane3.Default.Convert());
            DA.GetData(1, ref planeO);

            IGH_Goo aGoo = obj;
            int index = default(int);
            Point3 aPoint = default(Point3);
            Support support;
            // An integer is tried first, so an input that converts to both an index and a point is
            // treated as a node index.
            if (GHUtils.convert(aGoo, ref index))
            {
                // Unlike the prescribed-displacement component, no translation, rotation or load
                // case is passed; only the flags and the plane are.
                support = new Support(index, degOfFreedom,
                   planeO.Value.Convert());
            }
            else if (GHUtils.convert(aGoo, ref aPoint))
            {
                support = new Support(aPoint, degOfFreedom,
                    planeO.Value.Convert());
            }
            else
            {
                // The message carries the iteration number, which points to the failing item, and
                // the method returns without setting output.
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                    "Support " + DA.Iteration.ToString() + ": " +
                    "Input plug 'Index': could not convert values " +
                    "to integers or vectors.");
                return;
            }
                       
            DA.SetData(0, new GH_Support(support));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{71FA5077-27C5-427a-A076-7EB6663E3A62}"); }
        }

        public override GH_Exposure Exposure
        {
            // Places the component in the fourth exposure tier of its subcategory panel.
            get { return GH_Exposure.quarternary; }
        }

        protected override Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.Support; }
        }

        static int default_loadcase = -1;

        /// <summary>
        /// Flags in toggle order; each Support built in SolveInstance receives the current list.
        /// </summary>
        private List<bool> degOfFreedom;

        private MenuRadioButtonGroup _group;
    }
}
