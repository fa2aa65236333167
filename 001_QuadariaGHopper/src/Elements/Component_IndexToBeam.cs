/*
 * Grasshopper component that turns two node indexes into a single beam builder. SolveInstance
 * reads each input into a Grasshopper wrapper that is pre-filled with its default, so a missing
 * optional input keeps that default. The orientation vector and the color instead stay null when
 * they are absent. All values then go to IndexToBeam.solve, and the beam it returns, if any,
 * becomes the only output.
 */
using System;
using System.Drawing;
using System.Text;
//
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper;
using src = Quadaria.Properties.Resources;
//
using Quadaria.Utilities;
using Quadaria.GHopper;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Loads;
using Quadaria.CrossSections;
using Quadaria.Elements;


namespace Quadaria.GHopper.Elements
{
    public class Component_IndexToBeam: GH_Component
    {
        // default values of optional inputs
        private static readonly string default_id = "";
        /// <summary>
        /// Defaults 0 and 1 mean an unconnected component still describes a beam between the first
        /// two nodes. They serve both as plug defaults and as preset values in SolveInstance.
        /// </summary>
        private static readonly int default_indA = 0;
        private static readonly int default_indB = 1;

        // constructor
        public Component_IndexToBeam()
          : base("Index to Beam (Quadaria3D)", "IndToBeam",
            "Creates beams with default properties from given node indexes.",
                Quadaria.GHopper.Utilities.CategoryName.name(),
                Quadaria.GHopper.Utilities.SubCategoryName.model())
        {
            // Hidden switches off the component's viewport preview by default.
            this.Hidden = true;
        }

        /// inputs
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddIntegerParameter("Index A", "iA", "Index of starting point of beam", GH_ParamAccess.item, Component_IndexToBeam.default_indA);
            pManager[0].Optional = true;

            pManager.AddIntegerParameter("Index B", "iB", "Index of endpoint of beam", GH_ParamAccess.item, Component_IndexToBeam.default_indB);
            pManager[1].Optional = true;

            pManager.AddVectorParameter("Z-Orientation", "Z-Ori", "New orientation of the local Z-axis of beam. If the vector has zero length, the default orientation remains in place.", GH_ParamAccess.item); // 2, optional
            pManager[2].Optional = true;

            pManager.AddColourParameter("Color", "Color", "Color of the beam.", GH_ParamAccess.item);
            pManager[3].Optional = true;

            pManager.AddTextParameter("Identifier", "Id", "Identifier of beam in model. Need not be unique.", GH_ParamAccess.item, default_id);
            pManager[4].Optional = true;

            // Registered last, so it sits at index 5, which is the index SolveInstance reads. The
            // position of each input here must match the GetData call for it.
            pManager.AddParameter(new Quadaria.GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec", "Cross section of the beam.", GH_ParamAccess.item);

            pManager[pManager.ParamCount - 1].Optional = true; // in case no Cross section input at all
        }

        // outputs
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beam");
        }

        // solver
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Preset with the default so that a failed GetData, for example with nothing
            // connected, leaves index 0 in place.
            GH_Integer gh_ind_A = new GH_Integer(Component_IndexToBeam.default_indA);
            DA.GetData<GH_Integer>(0, ref gh_ind_A);

            GH_Integer gh_ind_B = new GH_Integer(Component_IndexToBeam.default_indB);
            DA.GetData<GH_Integer>(1, ref gh_ind_B);

            GH_Vector gh_v = new GH_Vector();
            // Stays null unless input 2 delivers a vector, so solve can tell a missing orientation
            // from a given one.
            Vector3? maybe_v = null;
            if (DA.GetData(2, ref gh_v))
                maybe_v = gh_v.Value.Convert();

            GH_Colour gh_color = new GH_Colour();
            // Same null-when-absent rule as the orientation, here for the color.
            Color? maybe_color = null;
            if (DA.GetData(3, ref gh_color))
                maybe_color = gh_color.Value;

            GH_String gh_id = new GH_String(Component_IndexToBeam.default_id);
            DA.GetData<GH_String>(4, ref gh_id);


            // Falls back to the shared default beam cross section when input 5 gives nothing.
            GH_CrossSection gh_cs = new GH_CrossSection(CroSec_Default.Instance().beam);
            DA.GetData<GH_CrossSection>(5, ref gh_cs);
            CroSec cs = gh_cs.Value;

            // results
            BuilderBeam bl;
            IndexToBeam.solve(gh_ind_A.Value, gh_ind_B.Value, maybe_v, maybe_color, gh_id.Value, cs, out bl);
            // When solve yields no builder the output is left unset, so downstream components
            // receive no element rather than a null one.
            if (bl != null)
                DA.SetData(0, new GH_Element(bl));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies the component by this GUID in saved definitions, so the value
            // must not change.
            get { return new Guid("{D805D299-A476-4C7C-B637-66D1DBEC1153}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.IndexToBeam; }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get { return Grasshopper.Kernel.GH_Exposure.secondary; }
        }
    }
}
