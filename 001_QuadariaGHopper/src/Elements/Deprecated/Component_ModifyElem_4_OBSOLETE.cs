/*
 * Provides a hidden switcher component that modifies elements or builds element modifiers, with
 * one unit for beams and one for shells. It registers no shared inputs, so each unit defines all
 * of its own inputs, and it has a single element output. At solve time the selected unit is found
 * by name and run, and a non-empty message it returns is shown on the component. The shell unit
 * adds its inputs, groups some of them into collapsible menus, and passes the work to
 * SubComponent_ModifyShell.modify.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Quadaria.Utilities;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

namespace Quadaria.GHopper.Elements.Deprecated
{
    public class Component_ModifyElem_4_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled by RegisterEvaluationUnits. The beam unit comes first and so is the default.
        /// </summary>
        private List<SubComponent> subcomponents_ = new List<SubComponent>(); 

        public Component_ModifyElem_4_OBSOLETE()
            : base("Modify Element (Quadaria3D)", "ModifyElem",
                  "Modifies all types of elements or creates element modifiers that do this when the model is assembled.",
                  CategoryName.name(), SubCategoryName.model())
        {
            // Turns off the viewport preview of the output element.
            Hidden = true;
        }

        public override string UnitMenuName
        {
            get { return "Element Type:"; }
        }

        protected override string DefaultEvaluationUnit
        {
            // Relies on RegisterEvaluationUnits having filled the list; an empty list would throw
            // here.
            get { return subcomponents_[0].name(); }
        }
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(
                    GH_Component.GH_InputParamManager pManager)
        {
        }
        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(
                                    GH_Component.GH_OutputParamManager pManager)
        {
            // The only output; the selected unit writes index 0.
            pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Modified element or element-modifier.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            // This order sets the default unit: the beam unit sits at index 0.
            subcomponents_.Add(new SubComponent_ModifyBeam());
            subcomponents_.Add(new SubComponent_ModifyShell_4_OBSOLETE());

            foreach (SubComponent subc in subcomponents_)
                subc.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (SubComponent subc in subcomponents_)
                subc.OnComponentLoaded();
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">
        /// The DA object is used to retrieve from inputs and store in outputs.
        /// </param>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no selected unit nothing is computed and the output stays empty.
            if (unit != null)
            {
                foreach (SubComponent subc in subcomponents_)
                {
                    // Exact, case-sensitive name match; the shell unit answers to "Shell".
                    if (unit.Name.Equals(subc.name()))
                    {
                        string msg;
                        GH_RuntimeMessageLevel rml;
                        subc.SolveInstance(DA, out msg, out rml);
                        if (msg != "")
                            AddRuntimeMessage(rml, msg + " May cause errors in exported models.");
                        return;
                    }
                }
                // Reached only when no registered unit carries the selected name.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{531F3C32-4521-4A78-95C1-D2DFF51F6E2E}"); }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while documents that already
            // contain it still find it by its GUID.
            get { return Grasshopper.Kernel.GH_Exposure.hidden; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.ModifyBeam;
            }
        }
    }

    /// <summary>
    /// Shell variant of the modify component: the "Shell" unit without a cross section input.
    /// </summary>
    public class SubComponent_ModifyShell_4_OBSOLETE : SubComponent
    {
        public override string name()
        {
            return "Shell";
        }

        public override string display_name()
        {
            return "Shell";
        }

        /// <summary>
        /// Delegates to the shared shell routine with the flag false; msg and level come back from
        /// that call unchanged.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            SubComponent_ModifyShell.modify(DA, false, out msg, out level);
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            // Registration order fixes the input indices used by the menus below: 0 shell, 1
            // identifier, 2 height, 3 active, 4 NII, 5 X-orientations and 6 Z-orientations.
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            var conv_length = conv.cm();
            var conv_force = conv.m();
            var conv_force_per_length = conv.kN_m();
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(),
                      "Modifies shells on the fly or crawls around the model and modifies shells there.");
            unit.Icon = Properties.Resources.ModifyShell;
            // The unit is registered with the manager before its inputs and menus are added.
            mngr.RegisterUnit(unit);
            unit.RegisterInputParam(new Param_Element(), "Shell", "Shell",
                "Shell to modify on the fly or no input if modification shall take place in the model based on the identifier."
                , GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_String(), "Shell identifier|Index", "ShellId|Ind",
                "New Identifier for the given shell or identifier or index of the shell in the model which should be modified. Use a regular expression to modify more than one shell. Regular expressions start with '&'.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Height[cm]", "Height",
                "Height " + conv_length.unitB + " of cross-section to given value in centimeter if >0.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Boolean(), "Active", "Active",
                "If true the beam is active in structure.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "NII" + conv_force_per_length.unitB, "NII",
                "Normal force " + conv_force_per_length.unitB + " that induces second order theory effects. In case of shells it is an isotropic in-plane force state.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "X-Orientations", "X-Oris",
                "List of orientation vectors for defining the local x-axis of the shell elements. The list of heights will be mapped on the list of faces according to the longest list principle."
                , GH_ParamAccess.list);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "Z-Orientations", "Z-Oris",
                "List of orientation vectors for defining the local z-axis of the shell elements. The list of heights will be mapped on the list of faces according to the longest list principle."
                , GH_ParamAccess.list);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;

            // Menu ids come from ModifyShellMenuItems, and each menu starts collapsed. Each menu
            // takes plugs at fixed indices, so reordering the registrations above would move the
            // wrong inputs into a menu.
            GH_ExtendableMenu geometry_menu = new GH_ExtendableMenu((int)ModifyShellMenuItems.menu_geometry, "menu_geometry");
            geometry_menu.Name = "Geometry";
            geometry_menu.Collapse();
            unit.AddMenu(geometry_menu);
            // The height input.
            geometry_menu.RegisterInputPlug(unit.Inputs[2]);
            GH_ExtendableMenu orientation_menu = new GH_ExtendableMenu((int)ModifyShellMenuItems.menu_orientation, "menu_orientation");
            orientation_menu.Name = "Orientation";
            orientation_menu.Collapse();
            unit.AddMenu(orientation_menu);
            // Both orientation lists go into the orientation menu.
            orientation_menu.RegisterInputPlug(unit.Inputs[5]);
            orientation_menu.RegisterInputPlug(unit.Inputs[6]);
            GH_ExtendableMenu thii_menu = new GH_ExtendableMenu((int)ModifyShellMenuItems.menu_thii, "menu_thii");
            thii_menu.Name = "2nd Order";
            thii_menu.Collapse();
            unit.AddMenu(thii_menu);
            // The NII input. Inputs 0, 1 and 3 stay outside every menu.
            thii_menu.RegisterInputPlug(unit.Inputs[4]);
        }

        /// <summary>
        /// Integer ids for the three menus: geometry 0, thii 1 and orientation 2.
        /// </summary>
        enum ModifyShellMenuItems
        {
            menu_geometry = 0,
            menu_thii,
            menu_orientation
        }
    }
}
