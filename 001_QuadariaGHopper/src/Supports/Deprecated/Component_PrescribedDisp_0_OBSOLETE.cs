/*
 * Deprecated Grasshopper component that builds prescribed-displacement supports. Setup creates a
 * menu with six toggle buttons, Tx, Ty, Tz, Rx, Ry and Rz, whose on/off pattern is kept in
 * degOfFreedom. That pattern is refreshed when the component loads and whenever a button changes,
 * and a change also triggers a new solution. SolveInstance reads positions given as node indices
 * or points, plus load cases, translations and rotations, and stretches those lists to the number
 * of positions. It then creates one Support per position, carrying the current pattern, its load
 * case and six displacement values. Each run adds a warning pointing to a newer version.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Supports;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Supports.Deprecated
{
    public class Component_PrescribedDisp_0_OBSOLETE : GH_ExtendableComponent
    {
        #region members
        /// <summary>
        /// Used as the LCase input's default and as the fallback entry when no load case can be
        /// read.
        /// </summary>
        static int default_loadcase = -1;

        // Settings switch
        private List<bool> degOfFreedom;

        // Radio button group
        private MenuRadioButtonGroup _group;
        #endregion

        public Component_PrescribedDisp_0_OBSOLETE()
          : base("Prescribed Displacement", "PreDisp",
              "Prescribes displacements at nodes of given node-indexes or node-coordinates. Select translations/rotations which should be prescribed." +
              "For load-cases with no displacements prescribed this will create a support.",
              CategoryName.name(),
              SubCategoryName.model())
        { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Generic, so one input can carry either integers or points; each item is sorted out
            // in SolveInstance.
            pManager.AddGenericParameter("Pos|Ind", "Pos|Ind",
                "Input indexes or coordinates",
                GH_ParamAccess.list);
            pManager.AddIntegerParameter("LCase", "LCase",
                "Input LoadCase(s)",
                GH_ParamAccess.list, default_loadcase);
            // Inputs 1 to 3 are optional; SolveInstance supplies a single fallback item for each
            // one that yields nothing.
            Params.Input[1].Optional = true;
            pManager.AddVectorParameter("Translation", "Trans",
                "Prescribes translation of point [m]",
                GH_ParamAccess.list);
            Params.Input[2].Optional = true;
            pManager.AddVectorParameter("Rotation", "Rot",
                "Prescribed rotation about specified axis [deg]",
                GH_ParamAccess.list);
            Params.Input[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Support(), "Support", "Supp", "Output support(s)");
        }

        /// <summary>
        /// Reads the pattern back from _group, so Setup must have created the group before this
        /// runs.
        /// </summary>
        protected override void OnComponentLoaded()
        {
            degOfFreedom = _group.GetPattern();
        }

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            // Six entries, one per degree of freedom, all false until the buttons report a
            // pattern.
            this.degOfFreedom = new List<bool>();
            for (int i = 0; i < 6; i++)
                this.degOfFreedom.Add(false);

            GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "menu_conditions");
            menu.Name = "Conditions";
            menu.Expand();

            MenuPanel panel_support = new MenuPanel(0, "panel_support");
            panel_support.Name = "SupportSettings";
            panel_support.Header = "Setup for support";

            _group = new MenuRadioButtonGroup(1, "radiogrp_conditions");
            _group.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            // Subscribing here keeps degOfFreedom in step with later clicks.
            _group.ValueChanged += _group__valueChanged;
            // With MaxActive 6 and MinActive 0, any combination of the six buttons can be on, from
            // none to all.
            _group.MaxActive = 6;
            _group.MinActive = 0;

            MenuRadioButton radio_Tx = new MenuRadioButton(0, "radio_tx", "Tx", MenuRadioButton.Alignment.Vertical);
            radio_Tx.Name = "Tx";

            MenuRadioButton radio_Ty = new MenuRadioButton(0, "radio_ty", "Ty", MenuRadioButton.Alignment.Vertical);
            radio_Ty.Name = "Ty";

            MenuRadioButton radio_Tz = new MenuRadioButton(0, "radio_tz", "Tz", MenuRadioButton.Alignment.Vertical);
            radio_Tz.Name = "Tz";

            MenuRadioButton radio_Rx = new MenuRadioButton(0, "radio_rx", "Rx", MenuRadioButton.Alignment.Vertical);
            radio_Rx.Name = "Rx";

            MenuRadioButton radio_Ry = new MenuRadioButton(0, "radio_ry", "Ry", MenuRadioButton.Alignment.Vertical);
            radio_Ry.Name = "Ry";

            MenuRadioButton radio_Rz = new MenuRadioButton(0, "radio_rz", "Rz", MenuRadioButton.Alignment.Vertical);
            radio_Rz.Name = "Rz";

            // The order of these AddButton calls sets the order of the six buttons in the group.
            _group.AddButton(radio_Tx);
            _group.AddButton(radio_Ty);
            _group.AddButton(radio_Tz);
            _group.AddButton(radio_Rx);
            _group.AddButton(radio_Ry);
            _group.AddButton(radio_Rz);

            panel_support.AddControl(_group);

            menu.AddControl(panel_support);

            attr.AddMenu(menu);
        }

        /// <summary>
        /// Replaces the whole pattern with the group's current state on each change.
        /// </summary>
        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup button = (MenuRadioButtonGroup)sender;
            degOfFreedom = button.GetPattern();

            // Expiring the solution recomputes the supports with the new pattern right away.
            ExpireSolution(true);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Raised on every run, before any input is checked.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");

            List<IGH_Goo> positions = new List<IGH_Goo>();
            // Without positions there is nothing to support, so no output is set.
            if (!DA.GetDataList(0, positions))
                return;

            List<GH_Integer> loadcase = new List<GH_Integer>();
            if (!DA.GetDataList(1, loadcase))
                loadcase.Add(new GH_Integer(default_loadcase));
            // blowUp is given positions.Count because the loop below indexes loadcase, transl and
            // rRotat with every position index i.
            Utils.blowUp(loadcase, positions.Count);

            List<GH_Vector> transl = new List<GH_Vector>();
            // When input 2 yields nothing, one default-constructed GH_Vector is used instead;
            // rotations below get the same treatment.
            if (!DA.GetDataList(2, transl))
                transl.Add(new GH_Vector());
            Utils.blowUp(transl, positions.Count);

            List<GH_Vector> rRotat = new List<GH_Vector>();
            if (!DA.GetDataList(3, rRotat))
                rRotat.Add(new GH_Vector());
            Utils.blowUp(rRotat, positions.Count);

            List<GH_Support> suppl = new List<GH_Support>();
            for (int i = 0; i < positions.Count; i++)
            {
                IGH_Goo pos = positions[i];
                int index = 0;
                Quadaria.Geometry.Point3 point = new Quadaria.Geometry.Point3();
                Support s;

                // int or GH converted to int
                if (GHUtils.convert(pos, ref index))
                    s = new Support(index, degOfFreedom, Quadaria.Geometry.Plane3.Default);

                // point or GH converted point
                else if (GHUtils.convert(pos, ref point))
                {
                    // Reached only when the item could not be read as an index, so a point input
                    // yields a support located by coordinates rather than by node index.
                    s = new Support(point, degOfFreedom, Quadaria.Geometry.Plane3.Default);
                }
                else
                {
                    // One unconvertible item ends the whole solution, so no supports are output,
                    // even for items already processed.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Input plug Index: could not convert values to integers or vectors.");
                    return;
                }

                // Each support takes the load case at its own position index.
                s.loadcase = loadcase[i].Value;
                suppl.Add(new GH_Support(s));
                // Slots 0 to 2 take the translation components as given; slots 3 to 5 take the
                // rotation components, which ToRad converts because the Rot input is described in
                // degrees.
                s._displacement[0] = transl[i].Value.X;
                s._displacement[1] = transl[i].Value.Y;
                s._displacement[2] = transl[i].Value.Z;
                s._displacement[3] = rRotat[i].Value.X.ToRad();
                s._displacement[4] = rRotat[i].Value.Y.ToRad();
                s._displacement[5] = rRotat[i].Value.Z.ToRad();
            }
            // One support per position, in input order.
            DA.SetDataList(0, suppl);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{e609f4d6-84f4-49a2-a82b-515c2222de07}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps this component off the toolbar.
            get { return GH_Exposure.hidden; }
        }

        protected override Bitmap Internal_Icon_24x24
        {
            get { return Properties.Resources.PrescribedDisplacement; }
        }
    }
}
