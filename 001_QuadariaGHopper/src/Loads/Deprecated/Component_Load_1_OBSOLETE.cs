/*
 * Switcher component that packs seven load types into one node; the selected type's sub-component
 * supplies that unit's inputs and fills the single Load output. RegisterEvaluationUnits builds the
 * sub-component list and lets each entry register its own evaluation unit. OnComponentLoaded
 * forwards the load event to every entry. SolveInstance routes to the entry whose name matches the
 * selected unit. The component declares no inputs of its own.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    public class Component_Load_1_OBSOLETE : GH_SwitcherComponent
    {
        public Component_Load_1_OBSOLETE() : base(
            "Loads (Quadaria3D)",
            "Loads",
            "Creates all types of loads for a structural model.",
            Quadaria.GHopper.Utilities.CategoryName.name(),
            Quadaria.GHopper.Utilities.SubCategoryName.load())
        {
            Hidden = true;
        }

        /// <summary>
        /// List order matters: the first entry supplies the default unit, and SolveInstance stops
        /// at the earliest name match.
        /// </summary>
        List<SubComponent> subcomponents_ = new List<SubComponent>();
        public override string UnitMenuName { get { return "Type of Load:"; } }
        /// <summary>
        /// Valid only after RegisterEvaluationUnits has filled subcomponents_; on an empty list the
        /// index throws.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return subcomponents_[0].name(); } }

        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {}

        protected override void RegisterOutputParams(
            GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(
                new Param_Load(), "Load", "Load",
                "Load for a structural model.");
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
        {
            subcomponents_.Add(new SubComponent_Gravity());
            subcomponents_.Add(new SubComponent_PointLoad());
            subcomponents_.Add(new SubComponent_Imperfection_Depr_3());
            subcomponents_.Add(new SubComponent_Pretension_Depr_3());
            subcomponents_.Add(new SubComponent_Temperature_Depr_3());
            subcomponents_.Add(new SubComponent_UniformLineLoad_Depr_3(this));
            subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_2(this));
            // Units are registered in list order, after every sub-component has been added.
            foreach (SubComponent sub in subcomponents_)
                sub.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            // The base handler runs first, then each sub-component gets the event in list order.
            foreach (SubComponent sub in subcomponents_)
                sub.OnComponentLoaded();
        }

        protected override void SolveInstance(IGH_DataAccess DA, 
            EvaluationUnit unit)
        {
            // A null unit means no type is selected, and the method returns without setting the
            // output.
            if (unit != null)
            {
                foreach (SubComponent sub in subcomponents_)
                {
                    if (unit.Name.Equals(sub.name()))
                    {
                        string msg;
                        GH_RuntimeMessageLevel level;
                        sub.SolveInstance(DA, out msg, out level);
                        // An empty message means the sub-component had nothing to report.
                        // Otherwise a note is appended and the message is raised at the
                        // sub-component's chosen level; for example, "X." becomes "X. May cause
                        // errors in exported models."
                        if (msg != "")
                            AddRuntimeMessage(level, msg + " May cause errors in exported models.");
                        return;
                    }
                }
                // Reached only when no sub-component's name equals the selected unit's name.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{F486B891-3CFB-47DE-87CB-FB5AB1DFF99B}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon => Quadaria.Properties.Resources.Force;
    }
} // end of namespace
