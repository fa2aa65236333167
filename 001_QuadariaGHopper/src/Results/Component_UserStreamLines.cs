/*
 * Traces stream lines over the shells of a Grasshopper model, following user tangent vectors at
 * the nodes, and outputs them as lines. Sources are handled as in the iso-line component: each
 * becomes a Line3, points are mapped through VivinityMesh.IntersectionLine, and an unconvertible
 * item aborts with an error. The segment length is converted to base units and the angle tolerance
 * from degrees to radians. The mesh-line limit is read from the INI settings, and
 * UserStreamLines.solve returns a three-level list that is flattened to one branch per source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Results
{
	/// <summary>
	/// Component which calculates stream lines from seed points using 
	/// user supplied directions for the nodes of a 3-d model. 
	/// </summary>
	public class Component_UserStreamLines : GH_Component
	{
		// default parameters:
		private static double default_dLtol = 0.5;      // [m] approximate length of stream line segment
		private static double default_dAtol = 5;        // [deg] approximate angle between two stream line segments

		public Component_UserStreamLines() :
		base("User Stream-Lines (Quadaria3D)", "UserStreamLines",
			"Returns stream lines at intersection point of given line with shell " +
			"based on user supplied tangent vectors.",
			CategoryName.name(),
			SubCategoryName.utilities())
		{
		}

        // register input parameters
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			var conv = UnitsConversionFactories.Conv().m();
			// The registration order fixes the indices SolveInstance reads: 0 model, 1 tangent
			// vectors, 2 sources, 3 segment length, 4 angle.
			pManager.AddParameter (new Param_Model (), 
				"Model", "Model", 
				"Model with shells", 
				GH_ParamAccess.item);
			pManager.AddVectorParameter("Tangent vectors", "TVecs",
				"Tangent vectors of stream lines at all nodes of the model.",
				GH_ParamAccess.list);
			pManager.AddGenericParameter("List of sources of stream lines (Lines|Points)","Sources",
				"List of lines that intersect the shell or points close to it " + 
				"that define the source of a stream line.",GH_ParamAccess.list);
			pManager.AddNumberParameter("Segment Length", "Seg-L",
				"Approximate length of the segments of the stream lines "+conv.unitB + ".",
				GH_ParamAccess.item,default_dLtol);
			pManager.AddNumberParameter("dA","dA",
				"Approximate maximum angle between the segments of the stream lines [deg].", 
				GH_ParamAccess.item,default_dAtol);
		}

        // register output parameters
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model with shells");
			// Only lines are output; unlike the iso-line component, there is no value output.
			pManager.Register_LineParam("Lines","Lines", 
				"Pairs of lines that make up a stream line.");
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			UnitConversion convert = UnitsConversionFactories.Conv ().m ();

			GH_Model gh_model = null;
			DA.GetData<GH_Model>(0, ref gh_model);
			// Without a model the solve stops before any other input is read, and no outputs are
			// set.
			if (gh_model == null) return;
			Model model = gh_model.Value;

			List<IGH_Goo> sources = new List<IGH_Goo>();
			if (!DA.GetDataList(2, sources)) return;

			List<Line3> starts = new List<Line3> ();

			// The proximity mesh is built once per solve and reused for every point source.
			VivinityMesh vivMesh = new VivinityMesh (model);
			foreach(IGH_Goo src in sources)
			{
				Point3 pnt = new Point3();
				Line3 ln = new Line3();
				// A source is tried as a line first, so an item that converts both ways keeps its
				// line form.
				if (GHUtils.convert(src, ref ln)) starts.Add(ln);
				else if (GHUtils.convert(src, ref pnt))
				{
					// A point with no intersection line is dropped without any message, so starts
					// can be shorter than the source list.
					if (vivMesh.IntersectionLine(pnt, out ln)) starts.Add(ln);
				}
				else
				{
					AddRuntimeMessage(
							GH_RuntimeMessageLevel.Error,
							"Value " + DA.Iteration.ToString() + ": Input plug Source: " +
							"could not convert value to point or line.");
					// A single unconvertible source ends the whole solve, even when earlier
					// sources were fine.
					return;
				}
			}

			double dL = default_dLtol;
			DA.GetData(3, ref dL);
			dL = convert.toBase(dL);

			double dA = default_dAtol;
			DA.GetData(4, ref dA);
			// The angle is entered in degrees and converted with Utils.ToRad; for example, the
			// default 5 becomes about 0.0873 rad.
			dA = Utils.ToRad(dA);

			int max_mesh_lines = INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

			List<GH_Vector> gh_vcts = new List<GH_Vector>();
			if (!DA.GetDataList (1, gh_vcts)) return;
			// FromGH.Values turns the Grasshopper vectors into the list handed to the solver. The
			// vectors are read only after the sources are converted, and an empty result ends the
			// solve silently.
			var vcts = Utilities.FromGH.Values (gh_vcts);
			if (vcts.Count == 0) return;

			var calc_model = gh_model.Value;
			List<List<List<Quadaria.Geometry.Line3>>> lines;
			try 
			{ 
				// Any exception from the solver becomes an error message tagged with DA.Iteration,
				// and no outputs are set.
				UserStreamLines.solve(
					calc_model, 
					vcts, 
					starts, 
					dL, 
					dA, 
					max_mesh_lines, 
					out lines); 
			}
			catch (Exception e)
			{
				string meldung = "Model of iteration #"+ DA.Iteration.ToString() +": " + e.Message;
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, meldung);
				return;
			}

			DataTree<GH_Line> tree_lns = new DataTree<GH_Line>();

			// The target path of output 0 is the root of the tree, so each iteration's results
			// land under their own prefix.
			GH_Path root_poly = DA.ParameterTargetPath(0);
			
			for (int i = 0; i < lines.Count; ++i)
			{
				GH_Path pI = root_poly.AppendElement(i);
				for (int j = 0; j < lines[i].Count; ++j)
				{
					// Both the middle index j and the inner index k are flattened into branch
					// {target path; i}. All lines traced from source i therefore share one branch,
					// and the solver's j grouping is not kept.
					for (int k = 0; k < lines[i][j].Count; ++ k)
						tree_lns.Add(new GH_Line(lines[i][j][k].Convert()),pI);
				}
			}
		
			// set data
			DA.SetData (0, new GH_Model (calc_model));
			DA.SetDataTree (1, tree_lns);
		}

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Properties.Resources.UserStreamLines;
			}
		}

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
		{
			get { return new Guid("{4CD5ADA6-B8AE-4EE7-9909-DE0FF17FCE37}");}
		}

        public override GH_Exposure Exposure => GH_Exposure.quarternary;
    }
}
