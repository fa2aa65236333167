/*
 * Grasshopper component that converts straight lines into beam builders, treating line endpoints
 * that lie within a limit distance as shared nodes. Its four main inputs are registered directly,
 * while six more options sit in a collapsible menu of an evaluation unit. SolveInstance reads all
 * of them by position: 0 to 3 first, then 4 to 9 in the order the unit registers them. Per-line
 * lists are stretched to the line count and the distance is scaled to base units. LineToBeam.solve
 * then returns the builders, the node points and an info text, which fill the three outputs in
 * that order.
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
using Rhino.Geometry.Collections;


namespace Quadaria.GHopper.Elements
{
    public class Component_LineToBeam : Quadaria.GHopper.Utilities.UIWidgets.GH_SwitcherComponent
    {
        // default values of optional inputs
        private static readonly bool default_remove_dup = true;
        private static readonly bool default_new = true;
        /// <summary>
        /// Coincidence tolerance in base units, used only when the INI file has no limit_dist
        /// entry.
        /// </summary>
        private static readonly double default_limit_dist = 0.005;
        private static readonly string default_id = "";

        private static Rhino.Geometry.Vector3d default_z_axis = new Rhino.Geometry.Vector3d(0.0, 0.0, 1.0);

        // constructor
        public Component_LineToBeam()
          : base(" Line to Beam (Quadaria3D)", "LineToBeam",
            "Geometry is assumed to be given in "
                 + Quadaria.Utilities.UnitsConversionFactories.Conv().m().unitB
                 + ". Creates beams with default properties from given lines. Lines that meet at a common point are thus connected with each other. Quadaria assumes input to be in meters.",
                Quadaria.GHopper.Utilities.CategoryName.name(),
                Quadaria.GHopper.Utilities.SubCategoryName.model())
        {
            this.Hidden = true;
        }

        // inputs
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // List access makes SolveInstance run once for the whole list, so every line reaches a
            // single solve call.
            pManager.AddCurveParameter("Line", "Line",
              "Straight line which will be connected to others if they meet at common points. Node indexes may change if lines are added.", GH_ParamAccess.list);

            pManager.AddColourParameter("Color", "Color",
              "Colour of the beam. The component applies the longest list principle with respect to the input lines.", GH_ParamAccess.list);
            pManager[1].Optional = true;

            pManager.AddTextParameter("Identifier", "Id",
              "Identifier of the beam. Need not be unique in a model. The component applies the longest list principle with respect to the input lines.", GH_ParamAccess.list, default_id);
            pManager[2].Optional = true;

            pManager.AddParameter(new Quadaria.GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec",
              "Cross section of the beam. The component applies the longest list principle with respect to the input lines.", GH_ParamAccess.list);
            pManager[3].Optional = true;  // there could be no cross sections
        }

        // outputs
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beams with default properties");

            pManager.Register_PointParam("Points", "Pts", "Endpoints of the beams");
            pManager.Register_StringParam("Info", "Info", "Information regarding the conversion of lines to beams");
        }

        // custom UI
        protected override void RegisterEvaluationUnits(Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnitManager mngr)
        {
            var scaling = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            var unit = new Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnit("Line to Beam", "Line to Beam", "Generates beam elements from straight lines.", Quadaria.Properties.Resources.LineToBeam);
            mngr.RegisterUnit(unit);
            // This becomes input 4 overall and is read by DA.GetDataList(4, ...) in SolveInstance.
            // Moving any unit input here shifts the indexes used there.
            unit.RegisterInputParam(new Param_Point(), "Points", "Pts", "List of points which will be inserted at the beginning of the node-list at the output-plug. This makes it easy to reference them by index in the model later on. May contain duplicate points. In case of duplicate points elements are attached to them alternating: first element to first duplicate point, second element to second duplicate point, third element to first duplicate point in case there are only two points in one position.", GH_ParamAccess.list);
            unit.Inputs[0].Parameter.Optional = true;

            // Input 5 overall. Its default comes from default_new, the same value SolveInstance
            // presets.
            unit.RegisterInputParam(new Param_Boolean(), "New", "New", "If false, a line only results in an element if it connects to points given in the 'Points' input-plug.", GH_ParamAccess.item, new GH_Boolean(Component_LineToBeam.default_new));
            unit.Inputs[1].Parameter.Optional = true;

            // Input 6 overall, defaulting to default_remove_dup.
            unit.RegisterInputParam(new Param_Boolean(), "Remove", "Remove", "Remove duplicate lines - otherwise there could be two elements on the same spot which is normally not preferred.", GH_ParamAccess.item, new GH_Boolean(Component_LineToBeam.default_remove_dup));
            unit.Inputs[2].Parameter.Optional = true;

            // The shown default is read from the INI file in base units and expressed in the input
            // unit, since SolveInstance scales the plug value to base units.
            double gd = scaling.toUnit(Quadaria.Utilities.INIReader.Instance().asDouble("limit_dist", default_limit_dist));
            // Input 7 overall, read as the limit distance.
            unit.RegisterInputParam(new Param_Number(), "Limit distance " + scaling.unitB, "LDist", "Limit distance " + scaling.unitB + " for coincident points.", GH_ParamAccess.item, new GH_Number(gd));
            unit.Inputs[3].Parameter.Optional = true;

            // Input 8 overall. It takes a list so that each line can get its own orientation after
            // stretching.
            unit.RegisterInputParam(new Param_Vector(), "Z-Orientation", "Z-Ori", "New orientation of the local Z-axis of beam. If the vector has zero length, the default orientation remains in place.", GH_ParamAccess.list); // 4
            unit.Inputs[4].Parameter.Optional = true;

            // Input 9 overall. No default is registered here, so SolveInstance's preset of true
            // decides when nothing is connected.
            unit.RegisterInputParam(new Param_Boolean(), "Bending", "Bending", "If true the beam has bending stiffness. Otherwise it is a truss.", GH_ParamAccess.item);
            unit.Inputs[5].Parameter.Optional = true;

            // All six unit inputs go into one collapsed menu, which keeps the component's face
            // down to the four main plugs.
            var menu_settings = new Quadaria.GHopper.Utilities.UIWidgets.GH_ExtendableMenu(0, "menu_settings");
            menu_settings.Name = "Options";
            menu_settings.Collapse();
            unit.AddMenu(menu_settings);
            menu_settings.RegisterInputPlug(unit.Inputs[0]);
            menu_settings.RegisterInputPlug(unit.Inputs[1]);
            menu_settings.RegisterInputPlug(unit.Inputs[2]);
            menu_settings.RegisterInputPlug(unit.Inputs[3]);
            menu_settings.RegisterInputPlug(unit.Inputs[4]);
            menu_settings.RegisterInputPlug(unit.Inputs[5]);
        }

        // solver
        protected override void SolveInstance(IGH_DataAccess DA, Quadaria.GHopper.Utilities.UIWidgets.EvaluationUnit unit)
        {
            var scaling = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // input

            List<GH_Curve> gh_lines               = new List<GH_Curve>();

            List<GH_Point> gh_points              = new List<GH_Point>();
            List<GH_Vector> gh_zaxes              = new List<GH_Vector>();
            List<GH_String> gh_ids                = new List<GH_String>();
            List<GH_Colour> gh_colors             = new List<GH_Colour>();
            List<GH_CrossSection> gh_cross_secs   = new List<GH_CrossSection>();

            // Returns before any output is set when no lines arrive, leaving all three outputs
            // empty.
            if (!DA.GetDataList(0, gh_lines)) return;
            if ((null == gh_lines) || (0 == gh_lines.Count))
                return;

            // Colors, cross sections and z-axes are stretched only when supplied; otherwise they
            // reach solve as empty lists. blowUp brings a supplied list to the line count, for
            // example 2 colors for 5 lines into a list of 5, following the longest-list rule
            // described on the inputs.
            if (DA.GetDataList(1, gh_colors)) Quadaria.Utilities.Utils.blowUp(gh_colors, gh_lines.Count);

            // Ids always get at least the default entry, so the stretched list is never empty and
            // each line has an id.
            if (!DA.GetDataList(2, gh_ids))
              gh_ids.Add(new GH_String(default_id));
            Quadaria.Utilities.Utils.blowUp(gh_ids, gh_lines.Count);
            
            if (DA.GetDataList(3, gh_cross_secs)) Quadaria.Utilities.Utils.blowUp(gh_cross_secs, gh_lines.Count);
             
            // The return value is ignored; with no points connected the list simply stays empty.
            DA.GetDataList(4, gh_points);

            bool new_elements = Component_LineToBeam.default_new;
            // Preset locals keep their defaults when the optional plugs give nothing.
            DA.GetData(5, ref new_elements);

            bool remove_dup = Component_LineToBeam.default_remove_dup;
            DA.GetData(6, ref remove_dup);

            // Starts from the INI value, which is already in base units; only a value actually
            // read from plug 7 is converted. Assuming a unit whose factor to meters is 100, a plug
            // showing 0.5 becomes 0.005.
            double limit_distance = Quadaria.Utilities.INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            // The plug's value, also its default, is given in the input unit.
            if (DA.GetData(7, ref limit_distance))
                limit_distance = scaling.toBase(limit_distance);

            if (DA.GetDataList(8, gh_zaxes)) Quadaria.Utilities.Utils.blowUp(gh_zaxes, gh_lines.Count);
             
            // Bending defaults to true, so the lines become beams with bending stiffness unless
            // the plug says otherwise.
            GH_Boolean gh_bending = new GH_Boolean(true);
            DA.GetData(9, ref gh_bending);
            bool bending = gh_bending.Value;

            // clientInp

            List<Line3> lines        = Quadaria.GHopper.Utilities.FromGH.Values(gh_lines);

            // These calls convert the Grasshopper wrappers into Quadaria types; lists left empty
            // above stay empty here.
            List<Point3> pnt3s       = Quadaria.GHopper.Utilities.FromGH.Values(gh_points);
            List<Vector3> zaxes      = Quadaria.GHopper.Utilities.FromGH.Values(gh_zaxes);
            List<string> ids         = Quadaria.GHopper.Utilities.FromGH.Values(gh_ids);
            List<System.Drawing.Color> colors = Quadaria.GHopper.Utilities.FromGH.Values(gh_colors);
            List<CroSec> cross_secs  = Quadaria.GHopper.Utilities.FromGH.Values(gh_cross_secs);

            // A negative limit distance only raises this warning; the value still goes to solve
            // unchanged.
            if (limit_distance < 0)
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "The way to generate zero length elements has changed from Quadaria 1.2.2 to the current version. See input-plug 'Points' or the manual for details.");

            // results
            List<Point3> new_pnt3s;
            List<BuilderBeam> bls;
            string info;
            // solve receives the distance in base units plus the lists prepared above. Its three
            // out values map one-to-one onto outputs 0 to 2.
            LineToBeam.solve(pnt3s, lines, new_elements, remove_dup, limit_distance, zaxes, ids, colors, cross_secs, bending, out new_pnt3s, out bls, out info);

            // output

            DA.SetDataList(0, Quadaria.GHopper.Utilities.ToGH.Values(bls));
            // new_pnt3s comes from solve, not from the input points, so it lists the nodes solve
            // worked with.
            DA.SetDataList(1, Quadaria.GHopper.Utilities.ToGH.Values(new_pnt3s));
            DA.SetData(2, new GH_String(info));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies the component by this GUID in saved definitions, so the value
            // must not change.
            get { return new Guid("{4B50852B-15AA-4778-AFF4-F9B4344DF432}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.LineToBeam; }
        }

        public override Grasshopper.Kernel.GH_Exposure Exposure
        {
            get { return Grasshopper.Kernel.GH_Exposure.secondary; }
        }
    }
}
