/*
 * Splits a structural model into separate Grasshopper outputs: nodes, beams, shells, supports,
 * loads, lines, meshes, cross sections, joints and materials. The incoming model is cloned and
 * fe2model is called on the clone; then each collection of the clone is walked and wrapped in its
 * Goo type. The processed clone is passed on at output 0. The output indices in SolveInstance must
 * follow the registration order in RegisterOutputParams. Exposure is hidden, so the component is
 * loaded only from existing definitions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Properties;
using Quadaria.Results;
using Quadaria.Supports;

namespace Quadaria.GHopper.Models.Deprecated
{
    public class Component_DissembleModel_2_OBSOLETE : GH_Component
    {
        public Model structure;

        public Component_DissembleModel_2_OBSOLETE()
            : base(
                "Disassemble Model (Quadaria3D)",
                "Disassemble",
                "Decomposes a model into its components",
                CategoryName.name(),
                SubCategoryName.model())
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be disassembled",
                                  GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The registration order sets the indices 0 to 10 used by the SetData calls in
            // SolveInstance.
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model which was disassembled");
            pManager.Register_PointParam("Point", "Pt", "Nodes of the model");
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Beams(s) of the model");
            pManager.RegisterParam(new Param_Element(), "Shell", "Shell", "Shell(s) of the model");
            pManager.RegisterParam(new Param_Support(), "Support", "Support", "Support of the model");
            pManager.RegisterParam(new Param_GenericObject(), "Load", "Load", "Loads of the model");
            pManager.Register_LineParam("Line", "Line", "Only the line connected to active beams will be output. Use this to e.g. extract the result of ESO-calculations." );
            pManager.Register_MeshParam("Mesh", "Mesh", "Meshes of to shells.");
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross sections of the model");
            pManager.RegisterParam(new Param_Joint(), "Joint", "Joint", "Joints of the model");
            pManager.RegisterParam(new Param_FemMaterial(), "Material", "Material",
                                   "Materials(s) of the model");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // fetch input
            var OutL = new List<Point3>();
            // One list per list output. Loads from several model collections are merged into
            // OutLd, which holds IGH_Goo.
            var OutS = new List<GH_Support>();
            var OutLd = new List<IGH_Goo>();
            var OutB = new List<GH_Element>();
            var OutSh = new List<GH_Element>();
            var OutFm = new List<GH_FemMaterial>();
            var OutCs = new List<GH_CrossSection>();
            var OutJs = new List<GH_Joint>();

            GH_Model modelInput = null;
            DA.GetData(0, ref modelInput);

            // With no model connected the method returns before any SetData, so all outputs stay
            // empty.
            if (modelInput == null)
                return;
            // fe2model and every later read act on the object returned by Clone, not on
            // modelInput.Value.
            Model input = modelInput.Value.Clone();

            // Called before any node, element or load collection is read, so every output reflects
            // the model's state after this call.
            input.fe2model();

            // call disassembly of the Model-class
            foreach (Node n in input.nodes)
                OutL.Add(n.pos);
            var lineList = new List<Line3>();
            var meshList = new List<IMesh>();

            // The visitor is built over the clone and run with a null argument; result then
            // appends the collected lines and meshes to the two lists, which feed outputs 6 and 7.
            var ev = new ElementGeometryVisitor(input);
            ev.VisitElements(null);
            ev.result(lineList, meshList);

            foreach (ModelElement el in input.elems)
            {
                // Each element is converted to its builder form. Builder beams go to the Beam
                // output and builder shells to the Shell output; builders of any other type reach
                // neither output.
                BuilderElement be = el.clonedBuilderElement();
                if (be is BuilderBeam)
                    OutB.Add(new GH_Element((be as BuilderBeam)));
                if (be is BuilderShell)
                    OutSh.Add(new GH_Element((be as BuilderShell)));
            }

            foreach (Support s in input.supports)
                OutS.Add(new GH_Support(s));
            // Point loads and element loads that report generated() are left out, while every mesh
            // load is output.
            foreach (PointLoad pl_ in input.ploads)
                if (!pl_.generated())
                    OutLd.Add(new GH_Load(pl_));
            foreach (MeshLoad pl_ in input.mloads)
                OutLd.Add(new GH_Load(pl_));
            foreach (ElementLoad pl_ in input.eloads)
                if (!pl_.generated())
                    OutLd.Add(new GH_Load(pl_));
            // A material list with zero or one entry gives an empty Material output.
            for (int i = 1; i < input.materials.Count; ++i) // 0th material is default!
                OutFm.Add(new GH_FemMaterial(input.materials[i]));
            // Null slots in the cross-section and joint lists are skipped rather than wrapped.
            foreach (CroSec cs_ in input.crosecs)
                if (cs_ != null)
                    OutCs.Add(new GH_CrossSection(cs_));

            foreach (Joint j_ in input.joints)
                if (j_ != null)
                    OutJs.Add(new GH_Joint(j_));

            // gravities is enumerated as key/value pairs; only the values are wrapped. They are
            // appended after the point, mesh and element loads.
            foreach (var gravity in input.gravities)
                OutLd.Add(new GH_Load(gravity.Value));
            // Output 0 receives the processed clone, not the instance that came in.
            DA.SetData(0, input);
            // ToGH.Values converts the model's point, line and mesh types into values Grasshopper
            // can hold.
            DA.SetDataList(1, ToGH.Values(OutL));
            DA.SetDataList(2, OutB);
            DA.SetDataList(3, OutSh);
            DA.SetDataList(4, OutS);
            DA.SetDataList(5, OutLd);
            DA.SetDataList(6, ToGH.Values(lineList));
            DA.SetDataList(7, ToGH.Values(meshList));
            DA.SetDataList(8, OutCs);
            DA.SetDataList(9, OutJs);
            DA.SetDataList(10, OutFm);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{A26AC156-61EA-4D56-BC57-1D159769905E}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override Bitmap Icon
        {
            get { return Resources.DecomposeModel; }
        }
    }
}
