/*
 * Builds a node support that can carry prescribed translations and rotations, either for one load
 * case or for all of them. Setup puts six toggles (Tx, Ty, Tz, Rx, Ry, Rz) into the component's
 * menu. The degOfFreedom list mirrors their on/off pattern: it is refreshed whenever a toggle
 * changes and again in OnComponentLoaded, and each change re-runs the solution. SolveInstance
 * reads the node reference, plane, load case and the two vectors, converts their units, and emits
 * the Support wrapped in GH_Support.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Supports
{
    public class Component_PrescribedDisp
       : GH_ExtendableComponent
    {
        public Component_PrescribedDisp()
        : base("Prescribed Displacement (Quadaria3D)", "PreDisp",
            "Prescribes displacements at nodes of given node-indexes or "
            + "node-coordinates. Select translations/rotations which "
            + "should be prescribed. "
            + "For load-cases with no displacements prescribed "
            + "this will create a support.",
            CategoryName.name(), SubCategoryName.load())
        {
            // Starts with the component's preview switched off.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // UC supplies the unit label for the translation input's name and description;
            // SolveInstance converts through the same m() conversion, so the label and the
            // conversion match.
            UnitConversion UC = UnitsConversionFactories.Conv().m();
            pManager.AddGenericParameter(
               "Position|Node-index", "Pos|Ind",
               "Indexes or coordinates of nodes",
               GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane", "Plane",
               "Plane for orienting the support. By default supports are defined using " +
               "the global coordinate system", GH_ParamAccess.item);
            // Optional flags are set by position, so each index must match the order the
            // parameters were added in: 1 plane, 2 load case, 3 translation, 4 rotation.
            Params.Input[1].Optional = true;
            // default_loadcase is -1, which the description defines as applying the condition to
            // all load cases.
            pManager.AddIntegerParameter("Load-case", "LCase",
               "Load case on which the displacement boundary " +
               "condition applies. '-1' means for all load cases ",
               GH_ParamAccess.item, default_loadcase);
            Params.Input[2].Optional = true;
            pManager.AddVectorParameter("Translation " + UC.unitB, "Trans",
               "Prescribes translation of point " + UC.unitB,
               GH_ParamAccess.item);
            Params.Input[3].Optional = true;
            pManager.AddVectorParameter("Rotation [deg]", "Rot",
               "Prescribed rotation about specified axis [deg]",
               GH_ParamAccess.item);
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Support(),
                  "Support", "Supp",
                  "Output support(s)");
        }

        protected override void OnComponentLoaded()
        {
            // Re-reads the pattern from the group after loading, so degOfFreedom follows the
            // toggles' state rather than the all-false list built in Setup.
            degOfFreedom = _group.GetPattern();
        }

        /// <summary>
        /// Six flags in button order Tx, Ty, Tz, Rx, Ry, Rz, handed to each Support to say which
        /// degrees of freedom the condition covers.
        /// </summary>
        private List<bool> degOfFreedom;

        private MenuRadioButtonGroup _group;

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            // Starts with nothing selected; six entries so the list lines up with the six buttons
            // added below.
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
            // MinActive 0 and MaxActive 6 allow any combination of the six toggles, from none to
            // all, so they behave as independent switches rather than as a single choice.
            _group.MaxActive = 6;
            _group.MinActive = 0;

            // Button ids 0 to 5 fix each toggle's place in the pattern: the first three are
            // translations, the last three rotations.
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

            panel_con.AddControl(_group);
            menu_con.AddControl(panel_con);
            attr.AddMenu(menu_con);
        }

        /// <summary>
        /// Keeps degOfFreedom in step with the toggles and expires the solution, so the outputs
        /// recompute with the new pattern.
        /// </summary>
        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup group = (MenuRadioButtonGroup) sender;
            degOfFreedom = group.GetPattern();
            ExpireSolution(true);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_Goo obj = null;
            // With no node reference there is nothing to build, so this iteration returns and
            // leaves the output empty.
            if (!DA.GetData(0, ref obj) || obj == null)
                return;

            // Falls back to the global plane when the optional plane input is unconnected, because
            // GetData leaves the variable unchanged when there is no data.
            GH_Plane planeO = new GH_Plane(Plane3.Default.Convert());
            DA.GetData(1, ref planeO);

            // data from input param 2  
            GH_Integer loadcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref loadcase);

            // data from input param 3
            GH_Vector aVector =  new GH_Vector();
            DA.GetData(3, ref aVector);
            // Converts the translation from the m-based input unit to base units with toBase; an
            // unconnected input keeps the GH_Vector from its parameterless constructor.
            Vector3 transDelta = UnitsConversionFactories.Conv().m().toBase(aVector.Value.Convert());

            GH_Vector rotVec = new GH_Vector();
            DA.GetData(4, ref rotVec);
            // Scales the degree input by ToRad(1.0), the factor for one degree; for example, an
            // input of (0, 0, 90) becomes 90 times that factor about z.
            Vector3 rotDelta = Utils.ToRad(1.0) * rotVec.Value.Convert();


            int index = default(int);
            Point3 aPoint = default(Point3);
            Support support;
            // The index conversion is tried before the point conversion, so any input that
            // converts to an integer is used as a node index and never as a coordinate.
            if (GHUtils.convert(obj, ref index))
            {
                support = new Support(index, degOfFreedom,
                   planeO.Value.Convert(), transDelta, rotDelta, loadcase.Value);
            }
            else if (GHUtils.convert(obj, ref aPoint))
            {
                support = new Support(aPoint, degOfFreedom,
                   planeO.Value.Convert(), transDelta, rotDelta, loadcase.Value);
            }
            else
            {
                // DA.Iteration tells which item in the data stream failed; returning afterwards
                // leaves no output for that item.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                    "Support " + DA.Iteration.ToString() + ": " +
                    "Input plug Index: could not convert values " +
                    "to integers or vectors.");
                return;
            }

            DA.SetData(0, new GH_Support(support));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{64F41F74-8CB0-47B8-990E-D01124460F54}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.PrescribedDisplacement; }
        }

        /// <summary>
        /// Shared default for both the load-case input and the local fallback in SolveInstance.
        /// </summary>
        static int default_loadcase = -1;
    }
}
