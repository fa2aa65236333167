/*
 * Grasshopper component that converts meshes into shell builders, treating vertices that lie
 * within a limit distance as shared nodes. Four main inputs are registered directly. Two options,
 * extra points and the limit distance, sit in a collapsed menu of an evaluation unit and are read
 * as inputs 4 and 5. SolveInstance triangulates every mesh before conversion and counts how many
 * faces triangulation added. It then merges that note with the info log from MeshToShell.solve
 * into the Info output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
//
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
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
    public class Component_MeshToShell : Quadaria.GHopper.Utilities.UIWidgets.GH_SwitcherComponent
    {
        // default values of optional inputs
        private static readonly double default_limit_dist = 0.005;
        private static readonly string default_id = "";

        // constructor
        public Component_MeshToShell()
          : base("Mesh to Shell (Quadaria3D)", "MeshToShell",
            "Geometry is assumed to be given in "
            + Quadaria.Utilities.UnitsConversionFactories.Conv().m().unitB
            + ". Creates shells with default properties from given meshes. Mesh edges that meet at a common point are thus connected with each other. Quadaria assumes input to be in meter.",
                Quadaria.GHopper.Utilities.CategoryName.name(),
                Quadaria.GHopper.Utilities.SubCategoryName.model())
        {
            this.Hidden = true;
        }

        // inputs
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            var conv = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // List access lets one SolveInstance call pass every mesh to a single solve call.
            pManager.AddMeshParameter("Mesh", "Mesh", "These meshes will be connected if their vertices meet.", GH_ParamAccess.list);

            pManager.AddColourParameter("Color", "Color", "Color of the shell. The component applies the longest list principle with respect to the input meshes.", GH_ParamAccess.list);
            pManager[1].Optional = true;

            pManager.AddTextParameter("Identifier", "Id", "Identifier of the shells in the model. Need not be unique. The component applies the longest list principle with respect to the input meshes.", GH_ParamAccess.list, default_id);
            pManager[2].Optional = true;

            pManager.AddParameter(new Quadaria.GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec", "Cross section of the shell. The component applies the longest list principle with respect to the input meshes.", GH_ParamAccess.list);
            pManager[3].Optional = true;  // there could be no cross sections
        }

        // outputs
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Shell with default properties");

            pManager.Register_PointParam("Points", "Pts", "Nodes of the model");
            pManager.Register_StringParam("Info", "Info", "Information regarding the conversion of meshes to shells");
        }

        // custom UI
        protected override void RegisterEvaluationUnits(Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnitManager mngr)
        {
            var scaling = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            var unit = new Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnit("Mesh to Shell", "Mesh to Shell", "Generates shell elements from meshes.", Quadaria.Properties.Resources.MeshToShell);
            mngr.RegisterUnit(unit);
            // Becomes input 4 overall, matching DA.GetDataList(4, ...) in SolveInstance.
            unit.RegisterInputParam(new Param_Point(), "Points", "Pts", "List of points which will be inserted at the beginning of the node-list at the output-plug. This makes it easy to reference them by index in the model later on. May contain duplicate points. In case of duplicate points elements are attached to them alternating: first element to first duplicate point, second element to second duplicate point, third element to first duplicate point in case there are only two points in one position.", GH_ParamAccess.list);
            unit.Inputs[0].Parameter.Optional = true;

            // The plug shows the base-unit INI value expressed in the input unit, because
            // SolveInstance scales whatever the plug delivers back to base units.
            double gd = scaling.toUnit(Quadaria.Utilities.INIReader.Instance().asDouble("limit_dist", default_limit_dist));
            // Becomes input 5 overall, the index SolveInstance reads for the limit distance.
            unit.RegisterInputParam(new Param_Number(), "Limit distance " + scaling.unitB, "LDist", "Limit distance " + scaling.unitB + " for coincident points.", GH_ParamAccess.item, new GH_Number(gd));
            unit.Inputs[1].Parameter.Optional = true;

            var menu_settings = new Quadaria.GHopper.Utilities.UIWidgets.GH_ExtendableMenu(0, "menu_settings");
            menu_settings.Name = "Options";
            menu_settings.Collapse();
            unit.AddMenu(menu_settings);
            menu_settings.RegisterInputPlug(unit.Inputs[0]);
            menu_settings.RegisterInputPlug(unit.Inputs[1]);
        }

        // solver
        protected override void SolveInstance(IGH_DataAccess DA, Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnit unit)
        {
            var scaling = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // input

            List<GH_Mesh>   gh_meshes             = new List<GH_Mesh>();

            List<GH_Point> gh_points              = new List<GH_Point>();
            List<GH_String> gh_ids                = new List<GH_String>();
            List<GH_Colour> gh_colors             = new List<GH_Colour>();
            List<GH_CrossSection> gh_cross_secs   = new List<GH_CrossSection>();

            // With no meshes the method returns before setting anything, so all outputs stay
            // empty.
            if (!DA.GetDataList(0, gh_meshes)) return;
            if ((null == gh_meshes) || (0 == gh_meshes.Count))
                return;

            // Colors and cross sections are stretched to the mesh count only when supplied;
            // otherwise solve gets empty lists.
            if (DA.GetDataList(1, gh_colors)) Quadaria.Utilities.Utils.blowUp(gh_colors, gh_meshes.Count);

            // Ids always get at least the default entry, so every mesh ends up with an id after
            // stretching.
            if (!DA.GetDataList(2, gh_ids))
              gh_ids.Add(new GH_String(default_id));
            Quadaria.Utilities.Utils.blowUp(gh_ids, gh_meshes.Count);
            
            if (DA.GetDataList(3, gh_cross_secs)) Quadaria.Utilities.Utils.blowUp(gh_cross_secs, gh_meshes.Count);
             
            DA.GetDataList(4, gh_points);

            // Starts from the INI value, already in base units; only a value read from plug 5 goes
            // through toBase.
            double limit_distance = Quadaria.Utilities.INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            // The plug's value, also its default, is given in the input unit.
            if (DA.GetData(5, ref limit_distance))
                limit_distance = scaling.toBase(limit_distance);
            
            // clientInp

            List<Mesh3> meshes       = Quadaria.GHopper.Utilities.FromGH.Values(gh_meshes).ConvertAll(m => (Mesh3)m.Triangulated());

            // The triangulated meshes from the line above, not gh_meshes, go to solve; gh_meshes
            // is used afterwards only to count the original faces.
            List<Point3> pnt3s       = Quadaria.GHopper.Utilities.FromGH.Values(gh_points);
            List<string> ids         = Quadaria.GHopper.Utilities.FromGH.Values(gh_ids);
            List<System.Drawing.Color> colors = Quadaria.GHopper.Utilities.FromGH.Values(gh_colors);
            List<CroSec> cross_secs  = Quadaria.GHopper.Utilities.FromGH.Values(gh_cross_secs);

            // Collects this component's own notes first, so they come before the messages from
            // solve in the Info text.
            MessageLogger message = new MessageLogger();

            // Sums faces before triangulation, to compare with the triangulated total below.
            int meshfacecount = 0;
            foreach (GH_Mesh mesh in gh_meshes)
            {
                meshfacecount += mesh.Value.Faces.Count;
            }
            int triangulatedfacecount = 0;
            foreach (Mesh3 mesh in meshes)
            {
                triangulatedfacecount += mesh.Faces.Count;
            }  
            // The difference counts split quads, since each quad becomes two triangles. For
            // example, 3 quads and 2 triangles give 5 faces before and 8 after, reported as 3;
            // pure triangle meshes add no message.
            if (meshfacecount != triangulatedfacecount)
            {
                message.add("Number of quads split to triangles: " + (triangulatedfacecount - meshfacecount).ToString());
            }

            // results
            List<Point3> new_pnt3s;
            List<BuilderShell> bls;
            MessageLogger info;
            // solve returns its own MessageLogger, which is appended after the triangulation note.
            MeshToShell.solve(pnt3s, meshes, limit_distance, ids, colors, cross_secs, out new_pnt3s, out bls, out info);
            message.add(info);

            // output
            DA.SetDataList(0, Quadaria.GHopper.Utilities.ToGH.Values(bls));
            DA.SetDataList(1, Quadaria.GHopper.Utilities.ToGH.Values(new_pnt3s));
            // message() turns the combined log into the single Info string.
            DA.SetData(2, new GH_String(message.message()));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies the component by this GUID in saved definitions, so the value
            // must not change.
            get { return new Guid("{7FF69C28-92B7-46B0-9C76-59DAF49E822B}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.MeshToShell; }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get { return Grasshopper.Kernel.GH_Exposure.secondary; }
        }
    }
}
