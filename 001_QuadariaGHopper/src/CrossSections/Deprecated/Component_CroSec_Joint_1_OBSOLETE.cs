/*
 * Keeps the layout of a beam-joint component under its GUID but produces nothing, because solving
 * only posts a warning. Setup builds a menu with one six-button group per beam end, one button per
 * degree of freedom, and stores the groups in _groups. OnComponentLoaded and the groups'
 * ValueChanged handlers copy each group's pattern into _joints, and the handlers then expire the
 * solution. OnComponentLoaded reads _groups, so it relies on Setup having filled them.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Rhino.Geometry;

using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.CrossSections;

using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_Joint_1_OBSOLETE : GH_ExtendableComponent
    {
        /// <summary>
        /// One pattern list per beam end, index 0 for the start node and 1 for the end node, each
        /// copied from the group at the same index.
        /// </summary>
        private List<bool>[] _joints = new List<bool>[2];
        private static string default_beamId = "";
        /// <summary>
        /// Zero vector used as the default for all four spring stiffness inputs.
        /// </summary>
        private static Vector3d default_cvec = new Vector3d(0,0,0);

        /// <summary>
        /// Index 0 holds the start-node group and index 1 the end-node group; both are created in
        /// Setup.
        /// </summary>
        MenuRadioButtonGroup[] _groups = new MenuRadioButtonGroup[2]; // two groups

        public override Guid ComponentGuid
        {
            get { return new Guid("{96EFA565-874C-4565-A0D5-408DE73EF8B7}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.BeamJoint; }
        }

        public Component_CroSec_Joint_1_OBSOLETE()
            : base(
                "Beam-Joints Deprecated (Quadaria3D)",
                "Beam-Joints Depr.",
                "Deprecated: Adds hinges at the end-points of beams.",
                CategoryName.name(),
                SubCategoryName.crosec())
        {
        }

        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {
            // kN_m and kNm_rad supply only the unit labels for the translational and rotational
            // stiffness inputs; no value is converted in this component.
            var units = UnitsConversionFactories.Conv();
            var lenConv = units.kN_m();
            var moConv = units.kNm_rad();

            pManager.AddTextParameter("Element Identifiers", "ElemIds",
                "List of identifiers of beams to attach joint to",
                GH_ParamAccess.list, default_beamId);

            // All five inputs are optional and keep their defaults when left unconnected.
            pManager[0].Optional = true;

            pManager.AddVectorParameter(
                "Ct " + lenConv.unitB + " at starting-node",
                "Ct-start",
                "Translational spring stiffness " + lenConv.unitB + " at starting-node of beam." +
                "Values take effect if corresponding DOF is set to hinge.",
                GH_ParamAccess.item,
                default_cvec);

            pManager[1].Optional = true;

            pManager.AddVectorParameter(
                "Cr " + moConv.unitB + " at starting-node",
                "Cr-start",
                "Rotational spring stiffness " + moConv.unitB + " at starting-node of beam." +
                "Values take effect if corresponding DOF is set to hinge.",
                GH_ParamAccess.item,
                default_cvec);

            pManager[2].Optional = true;
            
            pManager.AddVectorParameter(
                "Ct " + lenConv.unitB + " at end-node",
                "Ct-end",
                "Translational spring stiffness " + lenConv.unitB + " at end-node of beam." +
                "Values take effect if corresponding DOF is set to hinge.",
                GH_ParamAccess.item,
                default_cvec);

            pManager[3].Optional = true;
            
            pManager.AddVectorParameter(
                "Cr " + moConv.unitB + " at end-node",
                "Cr-end",
                "Rotational spring stiffness " + moConv.unitB + " at end-node of beam." +
                "Values take effect if corresponding DOF is set to hinge.",
                GH_ParamAccess.item,
                default_cvec);

            pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(
            GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(),
                "Cross section", "CroSec", "Cross section with joint-definition");
        }

        protected override void OnComponentLoaded()
        {
            // Restores _joints from the groups when the component loads; this dereferences both
            // _groups entries, so Setup must already have created them.
            _joints[0] = _groups[0].GetPattern();
            _joints[1] = _groups[1].GetPattern();
        }

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            string[] dof = new string[6] { "Tx", "Ty", "Tz", "Rx", "Ry", "Rz" };
            string[] nodes = new string[] { "Starting node", "End node" };

            const int GROUP_START = 2;
            const int GROUP_END = 4;

            var startGroup = new MenuRadioButtonGroup(GROUP_START, "radiogrp_grp1");
            startGroup.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            // MaxActive 6 and MinActive 0 let any combination of the six DOF buttons be on, from
            // none to all.
            startGroup.MaxActive = 6;
            startGroup.MinActive = 0;

            var endGroup = new MenuRadioButtonGroup(GROUP_END, "radiogrp_grp2");
            endGroup.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            endGroup.MaxActive = 6;
            endGroup.MinActive = 0;

            _groups[0] = startGroup;
            _groups[1] = endGroup;

            // Each group has its own handler, so a change updates only that group's entry in
            // _joints.
            _groups[0].ValueChanged += _group_0__valueChanged;
            _groups[1].ValueChanged += _group_1__valueChanged;

            MenuPanel panel = new MenuPanel(0, "panel_jointsettings");
            panel.Name = "JointSettings";
            panel.Header = "Setup for joints";

            GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "menu_jointsettings");
            menu.Name = "Joint definitions";
            menu.Expand();

            // For j = 0 (start) and j = 1 (end), the panel gets a label and then the group, whose
            // buttons take ids 0 to 5 and captions in dof order, Tx through Rz.
            for (int j = 0; j < 2; j++)
            {
                MenuStaticText label = new MenuStaticText();
                label.Text = nodes[j];
                panel.AddControl(label);
                
                for (int i = 0; i < 6; i++)
                {
                    MenuRadioButton button = new MenuRadioButton(i, "radio_" + i.ToString(), dof[i],
                        MenuRadioButton.Alignment.Vertical);
                    _groups[j].AddButton(button);
                }

                panel.AddControl(_groups[j]);
            }
            menu.AddControl(panel);
            attr.AddMenu(menu);
        }

        /// <summary>
        /// Stores the start group's new pattern and expires the solution so Grasshopper recomputes
        /// the component.
        /// </summary>
        void _group_0__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup grp = (MenuRadioButtonGroup)sender;
            _joints[0] = grp.GetPattern();

            ExpireSolution(true);
        }

        /// <summary>
        /// Stores the end group's new pattern and expires the solution so Grasshopper recomputes
        /// the component.
        /// </summary>
        void _group_1__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup grp = (MenuRadioButtonGroup)sender;
            _joints[1] = grp.GetPattern();

            ExpireSolution(true);
        }

        /// <summary>
        /// Reads no input and sets no output; the stored joint patterns are not applied here.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");
        }
    }
}
