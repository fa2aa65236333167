/*
 * Provides a hidden switcher component that sets the local coordinate system of elements, with a
 * beam unit and a shell unit. The beam unit registers five optional inputs: element, identifier, X
 * and Z orientation vectors, and an extra rotation angle. It gets a beam through
 * SubComponent_ModifyBeam.element, passing a fresh ModifierBeam, then calls
 * SubComponent_OrientateBeam.orientate on it and outputs the result. The host dispatches on the
 * selected unit's name and turns any non-empty message into a runtime message.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.Utilities;
using Grasshopper.Kernel.Parameters;

namespace Quadaria.GHopper.Elements.Deprecated
{
    public class SubComponent_OrientateBeam_2_OBSOLETE : SubComponent
    {
        private static double default_dalpha;

        /// <summary>
        /// The dispatch key in the host's SolveInstance; it must differ from the shell unit's name.
        /// </summary>
        public override string name()
        {
            return "Beam";
        }

        public override string display_name()
        {
            return "Beam";
        }
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            var unit = new EvaluationUnit(name(), display_name(),
                 "Sets the local Z-axis according to a given vector and adds a " +
                 "rotation angle DAlpha [deg] about longitudinal axis." +
                 "Flips beam direction according to given x-vector.");
            unit.Icon = Properties.Resources.OrientBeam;
            // Registered before its inputs, which get indices 0 beam, 1 identifier, 2
            // X-orientation, 3 Z-orientation and 4 angle in degrees.
            mngr.RegisterUnit(unit);
            unit.RegisterInputParam(new Param_Element(), "Beam", "Beam", "Beam to modify.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_String(), "Beam identifier", "BeamId", "New Identifier for the given beam or identifier of the beam in the model which should be oriented. Use a regular expression to modify more than one beam. Regular expressions start with '&'.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "X-Orientation", "X-Ori",
                                    "Set X-Orientation of the beam: " +
                                    "Flips X-axis of the beam if it points in opposite direction to this vector." +
                                    "If the vector has zero length, the default orientation remains in place.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Vector(), "Z-Orientation", "Z-Ori",
                                    "New orientation of the local Z-axis of beam." +
                                    "If the vector has zero length, the default orientation remains in place.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Alpha [deg]", "Alpha",
                                     "Rotation angle about local X-axis [deg] in addition to orientation given by orientation vector.", GH_ParamAccess.item);
            unit.Inputs[unit.Inputs.Count - 1].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // A null result means no beam could be obtained. The method then returns with msg and
            // level as that call set them and writes no output.
            BuilderBeam beam = SubComponent_ModifyBeam.element<BuilderBeam>(DA, new ModifierBeam(), "beam", out msg, out level);
            if (beam == null)
                return;
            // The values 2 and false are passed through to the shared routine unchanged; the beam
            // is output after the call.
            SubComponent_OrientateBeam.orientate(DA, beam, 2, false);
            DA.SetData(0, new GH_Element(beam));
        }
    }

    public class Component_OrientateElem_2_OBSOLETE : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled by RegisterEvaluationUnits. The beam unit at index 0 is the default.
        /// </summary>
        List<SubComponent> subcomponents_ = new List<SubComponent>();

        public Component_OrientateElem_2_OBSOLETE()
            : base("Orientate Elem (Quadaria3D)", "Orientate",
                  "Sets the local coordinate system of elements.",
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
            pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Modified element or element-modifier.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            // This order sets the default unit: the beam unit sits at index 0.
            subcomponents_.Add(new SubComponent_OrientateBeam_2_OBSOLETE());
            subcomponents_.Add(new SubComponent_OrientateShell());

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
                // Declared outside the loop, but only the matching unit assigns them.
                string msg;
                GH_RuntimeMessageLevel rml;
                foreach (SubComponent subc in subcomponents_)
                {
                    // Exact, case-sensitive name match; the first match wins.
                    if (unit.Name.Equals(subc.name()))
                    {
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
            get { return new Guid("{57B4FC80-0F03-46C2-A56E-394FABDE8B1E}"); }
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
                return Properties.Resources.OrientBeam;
            }
        }
    }
}
