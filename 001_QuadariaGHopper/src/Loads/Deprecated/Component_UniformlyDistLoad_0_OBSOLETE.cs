/*
 * Grasshopper component with an expandable menu that builds a uniformly distributed line load from
 * a vector, an optional beam identifier and an optional load case index. Setup creates a radio
 * group of three buttons: local, global and projected global. Any change to the selection copies
 * the group's on/off pattern into _load_ori and expires the solution. SolveInstance converts the
 * vector to base units and maps that pattern to a LoadOrientation before it creates the load.
 * Because _load_ori is written by Setup, the change handler and OnComponentLoaded, SolveInstance
 * assumes one of these has already run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Loads;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Rhino.Geometry;
using GH_IO.Serialization;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Loads.Deprecated
{
    /// <summary>
    /// Extends GH_ExtendableComponent so that the orientation menu can be attached to the
    /// component's attributes in Setup.
    /// </summary>
    public class Component_UniformlyDistLoad_0_OBSOLETE : GH_ExtendableComponent
    {
        /// <summary>
        /// One flag per radio button, in the order local, global, projected; SolveInstance reads
        /// indices 1 and 2.
        /// </summary>
        private List<bool> _load_ori;
        /// <summary>
        /// Radio group whose pattern is the source of _load_ori; it is kept as a field so that
        /// OnComponentLoaded can read it again.
        /// </summary>
        private MenuRadioButtonGroup _load_type_group;

        /// <summary>
        /// Load case used when LCase receives no data; it is also given as that input's registered
        /// default.
        /// </summary>
        private static int default_loadcase = 0;
        /// <summary>
        /// Identifier kept when BeamId receives no data, which gives an empty identifier in the
        /// load.
        /// </summary>
        private static string default_beam_id = "";

        public Component_UniformlyDistLoad_0_OBSOLETE()
            : base("Line-Load on Element (Quadaria3D)", "LLoad",
                  "Creates a uniformly distributed load on an element.",
                  CategoryName.name(), SubCategoryName.load())
        { }

        // this component's GUID
        #region registration
        public override Guid ComponentGuid
        {
            // Fixed identity that saved definitions use to find this component; changing it would
            // detach placed instances.
            get { return new Guid("{856CEEF5-FCE8-4BFC-831B-079982712159}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while existing documents can
            // still load it.
            get { return GH_Exposure.hidden; }
        }
        #endregion registration

        // inputs
        #region component inputs

        // register the inputs

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().kN_m();
            pManager.AddVectorParameter("Vector", "Vec", "Vector of uniformly distributed line load " + ucon.unitB, GH_ParamAccess.item);
            pManager.AddTextParameter("Beam Identifier", "BeamId", "Identifier of beams on which the load is to be applied.", GH_ParamAccess.item);
            // Index 1 is the beam identifier input added just above, so this line depends on the
            // registration order.
            Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, default_loadcase);
            Params.Input[2].Optional = true;
        }

        #endregion component inputs

        // outputs
        #region outputs
        // register the outputs

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Load(), "Line load", "LLoad", "Uniformly distributed element load");
        }

        #endregion component outputs

        // menu
        #region menus        

        protected override void Setup(GH_ExtendableComponentAttributes attr)
        {
            // Starts as [true, false, false], so the orientation is local until the group reports
            // a pattern.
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

            // The handler is attached before the buttons are added, so changes made through the
            // group reach _load_ori.
            _load_type_group = new MenuRadioButtonGroup(2, "radiogrp_orient");
            _load_type_group.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
            _load_type_group.ValueChanged += new ValueChangeEventHandler(_group__valueChanged);
            // With both limits at 1, exactly one orientation is active at any time.
            _load_type_group.MaxActive = 1;
            _load_type_group.MinActive = 1;

            MenuRadioButton radioLoadLocal = new MenuRadioButton(0, "radio_local", "local to element", MenuRadioButton.Alignment.Horizontal);
            radioLoadLocal.Name = "Load acts in local coordinate system directions";
            // Local is the button active by default, which matches the initial _load_ori.
            radioLoadLocal.Active = true;

            MenuRadioButton radioLoadGlobal = new MenuRadioButton(1, "radio_global", "global", MenuRadioButton.Alignment.Horizontal);
            radioLoadGlobal.Name = "Load acts in global coordinate system directions";

            MenuRadioButton radioLoadProj = new MenuRadioButton(2, "radio_globalproj", "global proj.", MenuRadioButton.Alignment.Horizontal);
            radioLoadProj.Name = "globalProjectedLoad";
            radioLoadProj.Desciption = "Load acts in global coordinate system directions on element projected to global coordinate system planes.";

            // The buttons are added in the same order as the _load_ori indices that SolveInstance
            // tests.
            _load_type_group.AddButton(radioLoadLocal);
            _load_type_group.AddButton(radioLoadGlobal);
            _load_type_group.AddButton(radioLoadProj);

            panel_orient.AddControl(_load_type_group);

            menu_orient.AddControl(panel_orient);

            // Attaching the menu to the attributes makes the orientation panel show on the
            // component.
            attr.AddMenu(menu_orient);
        }

        /// <summary>
        /// Keeps _load_ori in step with the radio group and triggers a new solve.
        /// </summary>
        private void _group__valueChanged(object sender, EventArgs e)
        {
            MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
            _load_ori = group.GetPattern();
            // Expiring the solution recomputes the output, so the load reflects the new
            // orientation at once.
            ExpireSolution(true);
        }

        /// <summary>
        /// Reads the pattern again once the component has loaded, so SolveInstance uses the group's
        /// current state rather than the default set in Setup.
        /// </summary>
        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            _load_ori = _load_type_group.GetPattern();
        }
        #endregion menus

        // main routine
        #region compute
        // compute this component

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().kN_m();
            GH_Vector load_vec = null;
            if (!DA.GetData(0, ref load_vec)) return;
            // Guards against a successful read that still yields a null vector, which Convert
            // below would otherwise hit.
            if (load_vec == null) return;
            // Converts the Rhino vector to the library's Vector3 and scales it from the displayed
            // line-load unit to base units.
            Quadaria.Geometry.Vector3 load_vec_nat = ucon.toBase(load_vec.Value.Convert());

            GH_String beam_id = new GH_String(default_beam_id);
            // When nothing is connected, the empty default identifier stays in place.
            DA.GetData(1, ref beam_id);
        
            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);

            LoadOrientation load_orient;
            // Global is tested before projected, so a pattern of [false, true, false] gives
            // global, and a pattern with neither flag set falls back to local.
            if (_load_ori[1])
                load_orient = LoadOrientation.global;
            else if (_load_ori[2])
                load_orient = LoadOrientation.proj;
            else
                load_orient = LoadOrientation.local;

            // All four values are bundled into a single load; the component outputs exactly one
            // load per solve.
            UniformlyDistLoad line_load = new UniformlyDistLoad(beam_id.Value, load_vec_nat, load_orient, lcase.Value);
            DA.SetData(0, new GH_Load(line_load));
        }

        #endregion compute

        # region misc
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.LineLoad;
            }
        }
        #endregion misc
    }
}
