/*
 * Computes iso-lines on the shells of a Grasshopper model from user values at the nodes, and
 * outputs them as a curve tree with a matching value tree. SolveInstance reads the model first and
 * then turns each source into a Line3. Lines are taken as given, points are replaced by the line
 * VivinityMesh.IntersectionLine finds for them, and any other item aborts the run with an error.
 * The segment length is then converted to base units, the smoothing flag and an INI limit on mesh
 * lines are read, and UserIsoLines.solve builds the curves. Its nested result lists are laid out
 * as tree branches, and the model is passed on as the first output.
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
	/// Component which calculates iso-lines based on a set of user values for the nodes of a model.
	/// </summary>
	public class Component_UserIsoLines : GH_Component
	{
		public Component_UserIsoLines() :
		base("User Iso-Lines (Quadaria3D)", "UserIsoLines",
			"Returns iso-lines at intersection point of given line with shell based on user supplied values.",
			CategoryName.name(),
			SubCategoryName.utilities())
		{
		}

		// default parameters:
		static double default_dLtol = 0.5;          // [m] approximate length of stream line segment
        static bool default_smooth = false;          // if true smooth the curves

        // register input parameters
        protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			var conv = UnitsConversionFactories.Conv().m();
			// The registration order fixes the indices SolveInstance reads: 0 model, 1 values, 2
			// sources, 3 segment length, 4 smoothing.
			pManager.AddParameter (new Param_Model (), 
				"Model", "Model", 
				"Model with shells", 
				GH_ParamAccess.item);
			// This component only checks that the list is non-empty; matching values to nodes is
			// left to UserIsoLines.solve.
			pManager.AddNumberParameter ("Values", "Vals", 
				"Values used for constructing the iso-lines: one for each node of the model.", 
				GH_ParamAccess.list);
			pManager.AddGenericParameter("List of sources of iso lines (Lines|Points)","Sources",
				"List of lines that intersect the shell or points close to it that define the " +
				"source of a stream line.",GH_ParamAccess.list);
			pManager.AddNumberParameter("Segment Length", "Seg-L",
				"Approximate length of the segments of the iso-lines "+conv.unitB + ".",
				GH_ParamAccess.item,default_dLtol);
            pManager.AddBooleanParameter("Smoothing", "Smooth",
                "If 'true' force flow lines output are splines otherwise lists of straight lines.",
                GH_ParamAccess.item, default_smooth);
        }

		// register output parameters
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model with shells");
			// Outputs 1 and 2 get trees with identical branch paths, so each curve branch lines up
			// with exactly one value branch.
			pManager.Register_CurveParam("L","Lines", 
				"Iso-lines: There are two halves per line which meet at the intersection point.");
			pManager.Register_DoubleParam("V", "Value", "Value at the corresponding iso-line. " +
				"There are two values per iso-line in order to match the structure of the iso-line output.");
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

			// The proximity mesh is built once per solve and reused to place every point source
			// onto the shell.
			VivinityMesh vivMesh = new VivinityMesh (model);
			foreach(IGH_Goo src in sources)
			{
				Point3 pnt = new Point3();
				Line3 ln = new Line3();
				// A source is tried as a line first, so an item that converts both ways is used in
				// its line form.
				if (GHUtils.convert(src, ref ln)) starts.Add(ln);
				else if (GHUtils.convert(src, ref pnt))
				{
					// When no intersection line is found for a point, that source is dropped
					// without any message, so starts can hold fewer lines than there were sources.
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
			// The length is entered in the unit shown in the input description and converted to
			// base units before it reaches the solver.
			dL = convert.toBase(dL);

			GH_Boolean smooth = new GH_Boolean(default_smooth);
			DA.GetData(4, ref smooth);
			bool smooth_ = smooth.Value;

			// The per-element limit on mesh lines comes from the INI setting
			// "maximum_mesh_lines_per_element", and 500 is passed as the fallback.
			int max_mesh_lines = INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

			List<double> values = new List<double>();
			if (!DA.GetDataList (1, values)) return;
			// Values are read only after the sources are converted, so a bad source reports an
			// error even when no values arrive. An empty value list ends the solve silently.
			if (values.Count == 0) return;

			var calc_model = gh_model.Value;
			List<List<List<PolyLine3>>> pollines;
			List<List<double>> vals;
			try 
			{ 
				// Any exception from the solver becomes an error message tagged with DA.Iteration,
				// and no outputs are set for that iteration.
				UserIsoLines.solve(
					calc_model, 
					values, 
					starts, 
					dL, 
					smooth_, 
					max_mesh_lines, 
					out pollines, 
					out vals); 
			}
			catch (Exception e)
			{
				string meldung = "Model of iteration #"+ DA.Iteration.ToString() +": " + e.Message;
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, meldung);
				return;
			}

			DataTree<GH_Curve> tree_polys = new DataTree<GH_Curve>();
			DataTree<double> tree_vals = new DataTree<double>();

			// The target path of output 0 is the root of both trees, so each iteration's results
			// land under their own prefix.
			GH_Path root_poly = DA.ParameterTargetPath(0);
			
			// The curves of entry j of source i go into the branch {target path; i; j}. Their
			// value sits in the same branch {target path; i; j}, with one value per entry j.
			for (int i = 0; i < pollines.Count; ++i)
			{
				GH_Path pI = root_poly.AppendElement(i);
				for (int j = 0; j < pollines[i].Count; ++j)
				{
					GH_Path pJ = pI.AppendElement(j);
					for (int k = 0; k < pollines[i][j].Count; ++ k)
						tree_polys.Add(new GH_Curve(pollines[i][j][k].Convert()),pJ);
					// Exactly one value is added per entry j, however many polylines k that entry
					// holds.
					tree_vals.Add(vals[i][j],pJ);
				}
			}
		
			// set data
			DA.SetData (0, new GH_Model (calc_model));
			DA.SetDataTree (1, tree_polys);
			DA.SetDataTree (2, tree_vals);
		}

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Properties.Resources.UserIsoLines;
			}
		}

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
		{
			get { return new Guid("{BE1AE5DA-73A7-4E92-AF5B-738EB541599E}"); }
		}

        /// <summary>
        /// quarternary places the component in the fourth toolbar group of its subcategory.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quarternary;
    }
}
