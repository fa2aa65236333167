/*
 * Hidden switcher component that offers seven load types, among them an initial strain type,
 * behind one Load output; the selected type's sub-component defines the inputs and computes the
 * result. RegisterEvaluationUnits fills the sub-component list, and each entry then registers its
 * unit. OnComponentLoaded passes the load event on to every entry. SolveInstance picks the entry
 * whose name equals the selected unit and hands it the data access object.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    public class Component_Load_2_OBSOLETE : GH_SwitcherComponent
    {
        public Component_Load_2_OBSOLETE() : base(
            "Loads (Quadaria3D)",
            "Loads",
            "Creates all types of loads for a structural model.",
            Quadaria.GHopper.Utilities.CategoryName.name(),
            Quadaria.GHopper.Utilities.SubCategoryName.load())
        {
            Hidden = true;
        }

        /// <summary>
        /// The first entry names the default unit, and in SolveInstance the earliest entry with a
        /// matching name wins.
        /// </summary>
        List<SubComponent> subcomponents_ = new List<SubComponent>();
        public override string UnitMenuName { get { return "Type of Load:"; } }
        /// <summary>
        /// Depends on RegisterEvaluationUnits having run; if the list is still empty, indexing it
        /// throws.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return subcomponents_[0].name(); } }

        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        { }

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
            subcomponents_.Add(new SubComponent_Strain_Depr_3());
            subcomponents_.Add(new SubComponent_Temperature_Depr_3());
            subcomponents_.Add(new SubComponent_UniformLineLoad_Depr_3(this));
            subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_2(this));
            // Registration happens in list order once all sub-components exist, so the units
            // follow that order.
            foreach (SubComponent sub in subcomponents_)
                sub.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            // Sub-components are notified only after the base handler has finished.
            foreach (SubComponent sub in subcomponents_)
                sub.OnComponentLoaded();
        }

        protected override void SolveInstance(IGH_DataAccess DA, 
            EvaluationUnit unit)
        {
            // With no selected unit nothing is computed and the output stays unset.
            if (unit != null)
            {
                foreach (SubComponent sub in subcomponents_)
                {
                    if (unit.Name.Equals(sub.name()))
                    {
                        string msg;
                        GH_RuntimeMessageLevel level;
                        sub.SolveInstance(DA, out msg, out level);
                        // A non-empty message from the sub-component is shown at the level it
                        // chose, with an export note added after it.
                        if (msg != "")
                            AddRuntimeMessage(level, msg + " May cause errors in exported models.");
                        return;
                    }
                }
                // Only reached if the loop found no name match for the selected unit.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{879BC5FB-CD6F-49DF-96B1-6B79EC85CE65}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon => Quadaria.Properties.Resources.Force;
    }
} // end of namespace
