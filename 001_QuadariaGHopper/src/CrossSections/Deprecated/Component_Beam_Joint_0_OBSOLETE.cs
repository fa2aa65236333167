/*
 * A hidden placeholder component for beam-end joints that still builds a working setup menu but
 * gives no output. It takes a list of elements and registers one element output. Setup creates two
 * horizontal groups of six toggle buttons, one group for the start node and one for the end node,
 * each labelled Tx, Ty, Tz, Rx, Ry, Rz. Whenever a group changes, its handler copies the group's
 * pattern into _joints and expires the solution. SolveInstance ignores those patterns; it only
 * posts a remark that the component no longer exists.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    /// <summary>
    /// Defines joints in a 1d finite element of a Quadaria model.
    /// </summary>
    public class Component_Beam_Joint_0_OBSOLETE : GH_ExtendableComponent
    {
        /// <summary> 
        /// Initializes a new instance of the Component_Beam_Joint_0_OBSOLETE class. 
        /// </summary> 
        public Component_Beam_Joint_0_OBSOLETE()
          : base("Beam-joint deprecated! (CyveBex)", "Beam-joint",
            "Adds joints to the ends of a beam.",
            CategoryName.name(),
            SubCategoryName.crosec())
        { }

        /// <summary>
        /// Grasshopper matches saved definitions to components by this GUID, so changing it would
        /// stop existing files from resolving to this class.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{DE26AF4A-7CC1-48E6-990B-6625D6524814}"); }
        }

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar while it can still be instantiated
        /// from saved files.
        /// </summary>
        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary> 
        /// Registers all the input parameters for this component. 
        /// </summary> 
        protected override void 
        RegisterInputParams(GH_InputParamManager pManager)
        {
            // List access hands the solver the whole list of beams in one call rather than one
            // item per iteration.
            pManager.AddParameter(new Param_Element(), 
                                  "Beam", "Beam", 
                                  "Beam to add joints to.",
                                  GH_ParamAccess.list);
        }

        /// <summary> 
        /// Registers all the output parameters for this component. 
        /// </summary> 
        protected override void 
        RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Element(),
                                   "Beam", "Beam",
                                   "Beam with joints");
        }

        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {get {return Resources.BeamJoint;}}

        /// <summary>
        /// One list of six flags per beam end: index 0 is the start node and index 1 the end node.
        /// The flags follow the button order Tx, Ty, Tz, Rx, Ry, Rz.
        /// </summary>
        private List<bool>[] _joints = new List<bool>[2];
        /// <summary>
        /// The radio-button groups behind _joints, index-aligned with it; Setup fills both slots.
        /// </summary>
        private MenuRadioButtonGroup[] _groups = new MenuRadioButtonGroup[2];

        // at the startup, read current group state
        protected override void OnComponentLoaded()
        {
            // Dereferences _groups, so Setup must already have filled both slots. Otherwise this
            // throws a null reference.
            _joints[0] = _groups[0].GetPattern();
            _joints[1] = _groups[1].GetPattern();
        }

        // define setup widget
        protected override void 
        Setup(GH_ExtendableComponentAttributes attr)
        {
            // initialize intern joints
            for (int j = 0; j < 2; j++) {
                // Starts both ends with six false flags, so _joints is well-formed even before any
                // group reports a pattern.
                _joints[j] = new List<bool>();
                for (int i = 0; i < 6; i++)
                    _joints[j].Add(false);
            }

            // instantiate radio-button groups
            var grp1 = new MenuRadioButtonGroup(2, "radiogrp_grp1");
            grp1.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            // With six buttons, MinActive 0 and MaxActive 6 allow anywhere from none to all of
            // them to be on. The group therefore acts as six independent switches rather than a
            // one-of-n choice.
            grp1.MaxActive = 6;
            grp1.MinActive = 0;

            var grp2 = new MenuRadioButtonGroup(4, "radiogrp_grp2");
            grp2.Direction = MenuRadioButtonGroup.LayoutDirection.Horizontal;
            grp2.MaxActive = 6;
            grp2.MinActive = 0;

            _groups[0] = grp1;
            _groups[1] = grp2;
            // Each group gets its own handler, so a change in group 0 only rewrites _joints[0] and
            // a change in group 1 only rewrites _joints[1].
            _groups[0].ValueChanged +=
                new ValueChangeEventHandler(_group_0__valueChanged);
            _groups[1].ValueChanged +=
                new ValueChangeEventHandler(_group_1__valueChanged);

            // define panel for grouped settings
            var panel = new MenuPanel(0, "panel_jointsettings");
            panel.Name = "JointSettings";
            panel.Header = "Setup for joints";

            // define main-menu and expand it
            var menu = 
                new GH_ExtendableMenu(0, "menu_jointsettings");
            menu.Name = "Joint definitions";
            menu.Expand();

            // names for buttons
            string[] nms = new string[] {"Tx", "Ty", "Tz",
                                         "Rx", "Ry", "Rz"};
            string[] header = new string[] { "Starting node", "End node" };
            // The panel receives its controls in order: start header, start group, end header, end
            // group. This fixes the on-screen layout.
            for (int j = 0; j < 2; j++) {
                var text_control = new MenuStaticText();
                text_control.Text = header[j];
                panel.AddControl(text_control);
                for (int i = 0; i < 6; i++) {
                    // add radio buttons to emulate boolean switches
                    var radio = new MenuRadioButton(i,
                      "radio_" + j.ToString() + "_" + i.ToString(),
                      nms[i],
                      MenuRadioButton.Alignment.Vertical);
                    _groups[j].AddButton(radio);
                }
                panel.AddControl(_groups[j]);
            }
            menu.AddControl(panel);
            attr.AddMenu(menu);
        }

        void 
        _group_0__valueChanged(object sender, EventArgs e)
        {
            // The cast assumes the event comes from a MenuRadioButtonGroup, which holds for the
            // subscriptions made in Setup.
            var grp = (MenuRadioButtonGroup)sender;
            _joints[0] = grp.GetPattern();
            // Expiring with true triggers a new solve, though SolveInstance does not read _joints.
            ExpireSolution(true);
        }

        void 
        _group_1__valueChanged(object sender, EventArgs e)
        {
            var grp = (MenuRadioButtonGroup)sender;
            _joints[1] = grp.GetPattern();
            ExpireSolution(true);
        }

        /// <summary> 
        /// This is the method that actually does the work. 
        /// </summary> 
        protected override void 
        SolveInstance(IGH_DataAccess DA)
        {
            // No DA.SetData call follows, so the Beam output stays empty on every solve.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");

            return;
        }
    }
}
