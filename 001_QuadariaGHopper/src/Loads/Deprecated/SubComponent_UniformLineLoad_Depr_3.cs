/*
 * Sub-component that adds a "Uniform Line" evaluation unit to a switcher component. The unit takes
 * a load vector, an optional beam identifier and an optional load case. registerEvaluationUnits
 * declares the inputs and calls Setup, which attaches a three-button orientation menu to the unit.
 * Changes to the selection update _load_ori and expire the owning component so that it solves
 * again. SolveInstance maps _load_ori to a LoadOrientation and outputs one uniformly distributed
 * load in base units.
 */
using System;
using System.Collections.Generic;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.Loads;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Loads.Deprecated;

namespace Quadaria.GHopper.Loads.Deprecated
{
    /// <summary>
    /// Unlike the other units here, it keeps a reference to its owning switcher component, because
    /// only that component can be expired when the menu changes.
    /// </summary>
    public class SubComponent_UniformLineLoad_Depr_3 : GHopper.Utilities.UIWidgets.SubComponent
    {
        /// <summary>
        /// The owning switcher component, set once in the constructor and used by the change
        /// handler to trigger a new solve.
        /// </summary>
        protected GH_SwitcherComponent component_;
        /// <summary>
        /// One flag per radio button, in the order local, global, projected; SolveInstance reads
        /// indices 1 and 2.
        /// </summary>
        private List<bool> _load_ori;
        private MenuRadioButtonGroup _load_type_group;

        /// <summary>
        /// The owning component must be passed in here, because the menu handler calls
        /// ExpireSolution on it.
        /// </summary>
        public SubComponent_UniformLineLoad_Depr_3(GH_SwitcherComponent component)
        {
            this.component_ = component;
        }

        public override string name()
        {
            return "Uniform Line";
        }

        public override string display_name()
        {
            return "Uniform Line";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            string description = "Creates a uniformly distributed load on a beam or truss.";

            EvaluationUnit unit = new EvaluationUnit(name(),
                display_name(),
                description);
            unit.Icon = Properties.Resources.LineLoad;
            mngr.RegisterUnit(unit);            

            UnitConversion ucon = UnitsConversionFactories.Conv().kN_m();
            unit.RegisterInputParam(new Param_Vector(), "Vector", "Vec", "Vector of uniformly distributed line load " + ucon.unitB, GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Beam Identifier(s)", "Beam Id", "Identifier of elements to which the line load applies. By default it applies to all beams and trusses.", GH_ParamAccess.item);
            unit.Inputs[1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Integer(), "LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, new GH_Integer(default_loadcase));
            unit.Inputs[2].Parameter.Optional = true;

            // Setup runs after the inputs are registered, and it creates both _load_ori and
            // _load_type_group, which later calls depend on.
            Setup(unit);
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            // An empty remark is assigned first, so the out parameters are set on every path.
            level = GH_RuntimeMessageLevel.Remark;
            GH_Vector load_vec = null;
            if (!DA.GetData(0, ref load_vec)) return;
            // Converts the Rhino vector to Vector3 and scales it from the displayed line-load unit
            // to base units.
            Vector3 q = UnitsConversionFactories.Conv().kN_m().toBase(load_vec.Value.Convert());

            GH_String beam_id = new GH_String(default_beam_id);
            // When nothing is connected, the empty default identifier stays in place.
            DA.GetData(1, ref beam_id);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);

            LoadOrientation load_orient;
            // Global wins over projected, and local is the fallback: [false, false, true] gives
            // proj, while an all-false pattern gives local.
            if (_load_ori[1])
                load_orient = LoadOrientation.global;
            else if (_load_ori[2])
                load_orient = LoadOrientation.proj;
            else
                load_orient = LoadOrientation.local;

            // Outputs exactly one load built from the vector, the identifier, the orientation and
            // the load case.
            DA.SetData(0, new GH_Load(new UniformlyDistLoad(beam_id.Value, q, load_orient, lcase.Value)));
        }

        /// <summary>
        /// Copies the group's current pattern once the component has loaded, replacing the [true,
        /// false, false] set in Setup.
        /// </summary>
        public override void OnComponentLoaded()
        {            
            _load_ori = _load_type_group.GetPattern();
        }

        /// <summary>
        /// Builds the orientation menu and resets _load_ori to local; it is called once per unit
        /// registration.
        /// </summary>
        protected void Setup(EvaluationUnit unit)
        {
            // Starts as [true, false, false], which matches the local button that is active by
            // default.
            _load_ori = new List<bool>(3);
            for (int i = 0; i < 3; i++)
                _load_ori.Add(false);
            _load_ori[0] = true;

            MenuPanel panel_orient = new MenuPanel(0, "panel_orient");
            panel_orient.Name = "Orientation";
            panel_orient.Header = "Set orientation of load with respect to element or global coordinate system.";

            GH_ExtendableMenu menu_orient = new GH_ExtendableMenu(0, "menu_orient");
            menu_orient.Name = "Orientation";
            menu_orient.Expand();

            // The handler is wired before the buttons are added, so any later selection change
            // reaches _load_ori.
            _load_type_group = new MenuRadioButtonGroup(4, "radiogrp_orient");
            _load_type_group.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
            _load_type_group.ValueChanged += new ValueChangeEventHandler(_group__valueChanged);
            // With both limits set to 1, exactly one orientation is active at any time.
            _load_type_group.MaxActive = 1;
            _load_type_group.MinActive = 1;

            MenuRadioButton radioLoadLocal = new MenuRadioButton(0, "radio_orient_local", "local to element", MenuRadioButton.Alignment.Horizontal);
            radioLoadLocal.Name = "Load acts in local coordinate system directions";
            // Local is active by default, which agrees with the initial flag pattern.
            radioLoadLocal.Active = true;

            MenuRadioButton radioLoadGlobal = new MenuRadioButton(1, "radio_orient_global", "global", MenuRadioButton.Alignment.Horizontal);
            radioLoadGlobal.Name = "Load acts in global coordinate system directions";

            MenuRadioButton radioLoadProj = new MenuRadioButton(2, "radio_orient_globalproj", "global proj.", MenuRadioButton.Alignment.Horizontal);
            radioLoadProj.Name = "globalProjectedLoad";
            radioLoadProj.Desciption = "Load acts in global coordinate system directions on element projected to global coordinate system planes.";

            _load_type_group.AddButton(radioLoadLocal);
            _load_type_group.AddButton(radioLoadGlobal);
            _load_type_group.AddButton(radioLoadProj);

            panel_orient.AddControl(_load_type_group);

            menu_orient.AddControl(panel_orient);

            // The menu is attached to the evaluation unit, not to a component, so it appears with
            // this unit.
            unit.AddMenu(menu_orient);
        }

        /// <summary>
        /// Copies the new radio pattern into _load_ori and asks the owning component to solve
        /// again.
        /// </summary>
        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
            _load_ori = group.GetPattern();
            // The sub-component is not itself a component, so the switcher it was built with is
            // expired instead.
            component_.ExpireSolution(true);
        }

        #region misc

        /// <summary>
        /// These values apply when the Beam Id or LCase inputs receive no data.
        /// </summary>
        private static int default_loadcase = 0;
        private static string default_beam_id = "";
        
        #endregion
    }
}
