/*
 * Hidden switcher component that groups eight load entries under one node with a single Load
 * output, including two mesh load entries built with opposite flags. The unit chosen in the menu
 * decides which sub-component supplies the inputs and computes the load. RegisterEvaluationUnits
 * creates the entries and has each one register its unit. OnComponentLoaded passes the load event
 * to all entries. SolveInstance dispatches to the first entry whose name equals the chosen unit.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    public class Component_Load_4_OBSOLETE : GH_SwitcherComponent
    {
        public Component_Load_4_OBSOLETE() : base(
            " Loads (Quadaria3D)",
            "Loads",
            "Creates all types of loads for a structural model.",
            Quadaria.GHopper.Utilities.CategoryName.name(),
            Quadaria.GHopper.Utilities.SubCategoryName.load())
        {
            Hidden = true;
        }

        /// <summary>
        /// The order sets the default unit (first entry) and breaks ties in SolveInstance (earliest
        /// match).
        /// </summary>
        List<SubComponent> subcomponents_ = new List<SubComponent>();
        public override string UnitMenuName { get { return "Type of Load:"; } }
        /// <summary>
        /// Only meaningful after RegisterEvaluationUnits has populated the list; an empty list
        /// makes the index throw.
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
            subcomponents_.Add(new SubComponent_Imperfection());
            subcomponents_.Add(new SubComponent_Strain_Depr_4());
            subcomponents_.Add(new SubComponent_Temperature_Depr_4());
            subcomponents_.Add(new SubComponent_UniformLineLoad(this));
            // The same sub-component type is added twice, once with true and once with false. If
            // both report the same name, SolveInstance only ever reaches the first.
            subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_4(this,true));
            subcomponents_.Add(new SubComponent_MeshLoad_Deprecated_4(this,false));
            // Units are registered in list order once all eight entries exist.
            foreach (SubComponent sub in subcomponents_)
                sub.registerEvaluationUnits(mngr);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            // Runs after the base handler and visits each entry in list order.
            foreach (SubComponent sub in subcomponents_)
                sub.OnComponentLoaded();
        }

        protected override void SolveInstance(IGH_DataAccess DA, 
            EvaluationUnit unit)
        {
            // If no unit is selected the method returns and the output stays unset.
            if (unit != null)
            {
                foreach (SubComponent sub in subcomponents_)
                {
                    if (unit.Name.Equals(sub.name()))
                    {
                        string msg;
                        GH_RuntimeMessageLevel level;
                        sub.SolveInstance(DA, out msg, out level);
                        // The sub-component reports an empty message when there is nothing to say.
                        // Any other message is raised at its level with the export note appended.
                        if (msg != "")
                            AddRuntimeMessage(level, msg + " May cause errors in exported models.");
                        return;
                    }
                }
                // Thrown only when none of the eight entries has the active unit's name.
                throw new Exception("Invalid sub-component");
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{495F7FB4-13DB-400B-BBE5-3DA9BC7188FF}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon => Quadaria.Properties.Resources.Force;

    }
} // end of namespace
