/*
 * Grasshopper component that takes one model, splits it into its parts through the model's
 * Disassemble call and sends each part list to its own output. SolveInstance reads input 0 and
 * stops without setting any output when the model is missing. Otherwise it converts each out list
 * with ToGH.Values before writing it. Output indices are fixed by the order in
 * RegisterOutputParams, so the index used in each SetDataList call must match that order.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Joints;
using Quadaria.Joints;
using Quadaria.Materials;
using Quadaria.CrossSections;

using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Supports;

using GH_IO.Serialization;

namespace Quadaria.GHopper.Models
{
    public class Component_DissembleModel : GH_Component
    {
        public Component_DissembleModel()
          : base(" Disassemble Model (Quadaria3D)", "Disassemble",
            "Decomposes a model into its components",
            Quadaria.GHopper.Utilities.CategoryName.name(),
            Quadaria.GHopper.Utilities.SubCategoryName.model())
        {
            // set this component to hidden
            this.Hidden = true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // The single input uses item access, so SolveInstance runs once for each model in the
            // incoming data.
            pManager.AddParameter(new Param_Model(), "Model", "Model",
              "Model to be disassembled", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Outputs are numbered by registration order starting at 0, and SolveInstance writes
            // to them by these numbers, so inserting or reordering a registration here shifts
            // every later index there.
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model which was disassembled");
            pManager.Register_PointParam("Point", "Pt", "Nodes of the model");
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Beams(s) of the model");
            pManager.RegisterParam(new Param_Element(), "Shell", "Shell", "Shell(s) of the model");
            pManager.RegisterParam(new Param_Support(), "Support", "Support", "Support of the model");
            pManager.RegisterParam(new Param_GenericObject(), "Load", "Load", "Loads of the model");
            pManager.Register_LineParam("Line", "Line",
              "Only the line connected to active beams will be output. "
              + "Use this to e.g. extract the result of ESO-calculations.");
            pManager.Register_MeshParam("Mesh", "Mesh", "Meshes of to shells.");
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec",
              "Cross sections of the model which were provided directly at the assemble component. "
              + "Those cross sections which were defined directly at the elements can be retrieved via 'Disassemble Element'.");
            pManager.RegisterParam(new Param_FemMaterial(), "Material", "Material",
              "Materials(s) of the model which were provided directly at the assemble component. "
              + "Those materials which were defined directly at the cross sections can be retrieved via 'Disassemble Cross Section.");
            pManager.RegisterParam(new Param_Joint(), "Joint", "Joint", "Joints of the model");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // This stays null when input 0 has no data or its value cannot be converted, and the
            // check below then returns early, leaving all outputs empty.
            GH_Model ghmodel = null;
            DA.GetData(0, ref ghmodel); // get model
            if (ghmodel == null)
            {
                return;
            }

            List<Point3> GH_NodePosList;
            List<Line3> GH_ActiveBeamLines;
            List<IMesh> GH_ActiveShellMeshes;
            List<BuilderBeam> active_bs;
            List<BuilderShell> active_ss;
            List<Support> GH_SupportList;
            List<Quadaria.Loads.Load> GH_LoadList;
            List<FemMaterial> GH_MaterialList;
            List<CroSec> GH_CroSecList;
            List<Joint> GH_JointList;
            MessageLogger info;


            // Disassemble fills every list through out parameters in an order that differs from
            // the output order: lines and meshes come before beams and shells, and materials come
            // before cross sections. The SetDataList calls below therefore map each list to its
            // slot by name, not by its position in this call.
            ghmodel.Value.Disassemble(
              out GH_NodePosList,
              out GH_ActiveBeamLines,
              out GH_ActiveShellMeshes,
              out active_bs,
              out active_ss,
              out GH_SupportList,
              out GH_LoadList,
              out GH_MaterialList,
              out GH_CroSecList,
              out GH_JointList,
              out info);


            // set output to data tree structure   
            DA.SetData(0, ghmodel);
            // Each list is wrapped into Grasshopper goo by ToGH.Values before it is written as a
            // list output.
            DA.SetDataList(1, Quadaria.GHopper.Utilities.ToGH.Values(GH_NodePosList));
            DA.SetDataList(2, Quadaria.GHopper.Utilities.ToGH.Values(active_bs));
            DA.SetDataList(3, Quadaria.GHopper.Utilities.ToGH.Values(active_ss));
            DA.SetDataList(4, Quadaria.GHopper.Utilities.ToGH.Values(GH_SupportList));
            DA.SetDataList(5, Quadaria.GHopper.Utilities.ToGH.Values(GH_LoadList));
            DA.SetDataList(6, Quadaria.GHopper.Utilities.ToGH.Values(GH_ActiveBeamLines));
            DA.SetDataList(7, Quadaria.GHopper.Utilities.ToGH.Values(GH_ActiveShellMeshes));

            // Cross sections go to slot 8 and materials to slot 9, matching the registration order
            // rather than the order Disassemble returns them in.
            DA.SetDataList(8, Quadaria.GHopper.Utilities.ToGH.Values(GH_CroSecList));
            DA.SetDataList(9, Quadaria.GHopper.Utilities.ToGH.Values(GH_MaterialList));
            DA.SetDataList(10, Quadaria.GHopper.Utilities.ToGH.Values(GH_JointList));
        }

        /// <summary>
        /// Grasshopper identifies the component by this GUID when saving and loading definitions,
        /// so changing it detaches existing documents from this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{2CAB506B-C3CA-4DA0-A5FE-6579603E43A7}"); }
        }


        /// <summary>
        /// Secondary exposure places the component in the second section of its subcategory panel.
        /// </summary>
        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.DecomposeModel; }
        }
    }
}
