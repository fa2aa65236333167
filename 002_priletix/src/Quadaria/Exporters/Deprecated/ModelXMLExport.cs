/*
 * Writes a model as indented XML text by overriding the begin, end and visit hooks that
 * ModelTraverse calls while it walks the vertices, elements, cross sections, materials, joints,
 * supports and load cases. All hooks share _depth, the current number of leading tabs. Opening a
 * nested tag raises _depth by one, and the matching end hook or closing step lowers it again, so
 * each begin and end pair must run as a pair. prepare writes the XML declaration and sets _depth
 * to 1, and finish resets it to 0. Types the exporter does not handle are reported through
 * printLogln.
 */
using System.Collections.Generic;

using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Loads;
using Quadaria.Joints;
using Quadaria.Supports;
using Quadaria.Materials;
using Quadaria.CrossSections;
using Quadaria.Geometry;

namespace Quadaria.Exporters.Deprecated
{
	/// <summary>
	/// Exporter of *.xml files.
	/// </summary>
	public class ModelXMLExport : ModelTraverse
	{

		/// <summary>
		/// Current indentation level, read by intend to emit that many tab characters before a
		/// line.
		/// </summary>
		private int _depth;
		Dictionary<FemMaterial, int> material_table;

		public ModelXMLExport ()
			: base ()
		{
			_depth = 0;
		}

		/// <summary>
		/// Emits d tab characters with print, so the text that follows lands on the same line.
		/// </summary>
		private void intend (int d)
		{
			for (int i = 0; i < d; ++i)
				print ("\t");
		}

		private void printSinglelnTag (string str)
		{
			intend (_depth);
			println (str);
		}

		/// <summary>
		/// Prints the opening tag at the current depth and then raises _depth, so the child lines
		/// written after it get one more tab.
		/// </summary>
		private void printNestedTag (string str)
		{
			intend (_depth);
			println (str);
			++_depth;
		}

		protected override void prepare ()
		{
			println ("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
			_depth = 1;
		}

		protected override void finish ()
		{
			_depth = 0;
		}

		protected override void beginModel (Model m)
		{
			material_table = new Dictionary<FemMaterial, int> ();
			printNestedTag ("<model>");
		}

		protected override void endModel (Model m)
		{
			printSinglelnTag ("</model>");
			--_depth;
		}

		protected override void beginVertices (List<Node> vs)
		{
			printNestedTag ("<vertices count = " + vs.Count.ToString() + ">");
		}

		protected override void endVertices (List<Node> vs)
		{
			printSinglelnTag ("</vertices>");
			--_depth;
		}

		protected override void beginElements (List<ModelElement> es)
		{
			printNestedTag ("<elements count = " + es.Count.ToString () + ">");
		}

		protected override void endElements (List<ModelElement> es)
		{
			printSinglelnTag ("</elements>");
			--_depth;
		}

		protected override void beginMaterials (List<FemMaterial> ms)
		{
			printNestedTag ("<materials count = " + ms.Count.ToString () + ">");
		}

		protected override void endMaterials (List<FemMaterial> ms)
		{
			printSinglelnTag ("</materials>");
			--_depth;
		}

		/// <summary>
		/// Depth is lowered before the closing tag, so for a vertex opened at depth 2,
		/// "&lt;/vertex&gt;" is also written with 2 tabs while its two position lines get 3.
		/// </summary>
		protected override void visitVertex (Node v)
		{
			printNestedTag ("<vertex ind = \"" + v.ind + "\">");
			printSinglelnTag ("<position>" +
				v.pos.X + " " +
				v.pos.Y + " " +
				v.pos.Z + "</position>");
			printSinglelnTag ("<position_displ>" +
				v.pos_disp.X + " " +
				v.pos_disp.Y + " " +
				v.pos_disp.Z + "</position_displ>");
			--_depth;
			printSinglelnTag ("</vertex>");
		}

		/// <summary>
		/// Dispatches on the runtime section type. Beam sections write shape-specific dimensions
		/// and then a basic block of section properties that every beam section shares. Spring
		/// sections write six condition values. Any other type is logged and only a single marker
		/// line is written.
		/// </summary>
		protected override void visitCroSec (CroSec c)
		{
			if (c is CroSec_Beam) {
				CroSec_Beam csb = (CroSec_Beam)c;

				if (c is CroSec_Box) {
					CroSec_Box csbox = (CroSec_Box)c;
					intend (_depth);
					printNestedTag ("<crosec ind = \"" + crosec_ind (c) + "\" type = \"box\">");
					printSinglelnTag ("<height>" + csbox._height + "</height>");
					printSinglelnTag ("<ufwidth>" + csbox.uf_width + "</ufwidth>");
					printSinglelnTag ("<ufthick>" + csbox.uf_thick + "</ufthick>");
					printSinglelnTag ("<lfwidth>" + csbox.lf_width + "</lfwidth>");
					printSinglelnTag ("<lfthick>" + csbox.lf_thick + "</lfthick>");
				}
				else if (c is CroSec_Circle) {
					CroSec_Circle cscircle = (CroSec_Circle)c;
					intend (_depth);
                    printNestedTag ("<crosec ind = \"" + crosec_ind (c) + " type = \"circle\">");
					printSinglelnTag ("<thickness>" + cscircle.thick + "</thickness>");
					printSinglelnTag ("<diameter>" + cscircle.getHeight () + "</diameter>");
				}
				else if (c is CroSec_Trapezoid) {
					CroSec_Trapezoid cstrapez = (CroSec_Trapezoid)c;
					intend (_depth);
					printNestedTag ("<crosec ind = \"" + crosec_ind (c) + " type = \"trapez\">");
					printSinglelnTag ("<height>" + cstrapez._height + "</height>");
					printSinglelnTag ("<ufwidth>" + cstrapez.uf_width + "</ufwidth>");
					printSinglelnTag ("<ufthick>" + cstrapez.uf_thick + "</ufthick>");
					printSinglelnTag ("<lfwidth>" + cstrapez.lf_width + "</lfwidth>");
					printSinglelnTag ("<lfthick>" + cstrapez.lf_thick + "</lfthick>");

				}
				else if (c is CroSec_I) {
					CroSec_I csI = (CroSec_I)c;
					intend (_depth);
					printNestedTag ("<crosec ind = \"" + crosec_ind (c) + " type = \"i\">");
					printSinglelnTag ("<height>" + csI._height + "</height>");
					printSinglelnTag ("<ufwidth>" + csI.uf_width + "</ufwidth>");
					printSinglelnTag ("<ufthick>" + csI.uf_thick + "</ufthick>");
					printSinglelnTag ("<lfwidth>" + csI.lf_width + "</lfwidth>");
					printSinglelnTag ("<lfthick>" + csI.lf_thick + "</lfthick>");
				}else{
					// A beam section that is none of the four listed shapes gets a custom tag,
					// with no dimension lines before the basic block.
					printNestedTag ("<crosec ind = \"" + crosec_ind (c) + " type = \"custom\">");
				}
				printNestedTag ("<basic>");
				printSinglelnTag ("<family>" + csb.family + "</family>");
				printSinglelnTag ("<name>" + csb.name + "</name>");
				printSinglelnTag ("<area>" + csb.A + "</area>");
				printSinglelnTag ("<alphay>" + csb.alpha_y + "</alphay>");
				printSinglelnTag ("<alphaz>" + csb.alpha_z + "</alphaz>");
				printSinglelnTag ("<ay>" + csb.Ay + "</ay>");
				printSinglelnTag ("<az>" + csb.Az + "</az>");
				printSinglelnTag ("<ipp>" + csb.Ipp + "</ipp>");
				printSinglelnTag ("<iy>" + csb.iy + "</iy>");
				printSinglelnTag ("<iyy>" + csb.Iyy + "</iyy>");
				printSinglelnTag ("<iz>" + csb.iz + "</iz>");
				printSinglelnTag ("<izz>" + csb.Izz + "</izz>");
				printSinglelnTag ("<wely_upper>" + csb.Wely_z_neg + "</wely_upper>");
				printSinglelnTag ("<wely_lower>" + csb.Wely_z_pos + "</wely_lower>");
				printSinglelnTag ("<welz_left>" + csb.Welz_y_neg + "</welz_left>");
				printSinglelnTag ("<welz_right>" + csb.Welz_y_pos + "</welz_right>");
				printSinglelnTag ("<wply>" + csb.Wply + "</wply>");
				printSinglelnTag ("<wplz>" + csb.Wplz + "</wplz>");
				--_depth;
				println ("</basic>");
				// The eccentricity line is written only when at least one local component is
				// non-zero; a section with ecce_loc (0,0,0) has no eccentricity tag.
				if (csb.ecce_loc.X != 0 || csb.ecce_loc.Y != 0 || csb.ecce_loc.Z != 0)
					printSinglelnTag ("<eccentricity>" + csb.ecce_loc.X + " " + csb.ecce_loc.Y + " " + csb.ecce_loc.Z + "</eccentricity>");
					
				--_depth;
				printSinglelnTag ("</crosec>");
			}
			else if (c is CroSec_Spring) {
				CroSec_Spring csbox = (CroSec_Spring)c;
				printNestedTag ("<crosec ind = \"" + crosec_ind (csbox) + " type = \"spring\">");
				printSinglelnTag ("<condition>" +
					csbox.c [0] + " " + csbox.c [1] + " " + csbox.c [2] + " " +
					csbox.c [3] + " " + csbox.c [4] + " " + csbox.c [5] + "</condition>");
				if (csbox.ecce_loc.X != 0 || csbox.ecce_loc.Y != 0 || csbox.ecce_loc.Z != 0)
					printSinglelnTag ("<eccentricity>" + csbox.ecce_loc.X + " " + csbox.ecce_loc.Y + " " + csbox.ecce_loc.Z + "/<eccentricity>");
				--_depth;
				printSinglelnTag ("</crosec>");
			}
			else {
				printLogln ("Could not export crosssection of type "+c.GetType());
				println ("</crosec type = \"UNKNOWN\">");
			}
		}

		/// <summary>
		/// Beams, trusses and springs each write their two node indices, a material index and the
		/// same cross-section index as both start and end section. Any other element type is logged
		/// and the method returns before anything is written, so _depth stays as it was.
		/// </summary>
		protected override void visitElement (Model model, ModelElement e)
		{ 
			if (e is ModelBeam) {
				ModelBeam beam = (ModelBeam)e;
				printNestedTag ("<element ind = \"" + e.ind.ToString() + " type = \"Beam\">");
				printSinglelnTag ("<startnode>" + e.node_inds[0] + "</startnode>");
				printSinglelnTag ("<endnode>" + e.node_inds[1] + "</endnode>");
				printSinglelnTag ("<rotation>" + model.material_ind(e.crosec.material) + "</rotation>");
				printSinglelnTag ("<startcrosec>" + crosec_ind(beam.crosec) + "</startcrosec>");
				printSinglelnTag ("<endcrosec>" + crosec_ind(beam.crosec) + "</endcrosec>");

				// The joint holds twelve nullable values: indices 0 to 5 belong to the start node
				// and 6 to 11 to the end node. A block is written for one end only if at least one
				// of its six values is set. For example, if only jarr[9] has a value, printSec
				// becomes true and printFirst stays false, so only the end-node block appears.
				// Unset values concatenate as empty text.
				Joint j = beam.joint;
				if (j != null) {
					double?[] jarr = j.c;
					bool printFirst = false;
					bool printSec = false;

					for (int i = 0; i < 6; ++i) {
						printFirst = printFirst || jarr[i].HasValue;
						printSec = printSec || jarr[i+6].HasValue;
					}

					if (printFirst) {
						printNestedTag ("<joint node = \"" + e.node_inds[0].ToString() + "\">");
						printSinglelnTag ("<values>" + 
						    jarr[0] + " " + jarr[1] + " " + jarr[2] + " " + 
						    jarr[3] + " " + jarr[4] + " " + jarr[5] + "</values>");
						--_depth;
						printSinglelnTag ("</joint>");
					}

					if (printSec) {
						printNestedTag ("<joint node = \"" + e.node_inds[1].ToString() + "\">");
						printSinglelnTag ("<values>" + 
						    jarr[6] + " " + jarr[7] + " " + jarr[8] + " " + 
						    jarr[9] + " " + jarr[10] + " " + jarr[11] + "</values>");
						--_depth;
						printSinglelnTag ("</joint>");
					}
				}
			}
			else if (e is ModelTruss) {
				ModelTruss truss = (ModelTruss)e;
				printNestedTag ("<element ind = \"" + e.ind.ToString() + " type = \"Truss\">");
				printSinglelnTag ("<startnode>" + e.node_inds[0] + "</startnode>");
				printSinglelnTag ("<endnode>" + e.node_inds[1] + "</endnode>");
				printSinglelnTag ("<rotation>" + model.material_ind(e.crosec.material) + "</rotation>");
				printSinglelnTag ("<startcrosec>" + crosec_ind(truss.crosec) + "</startcrosec>");
				printSinglelnTag ("<endcrosec>" + crosec_ind(truss.crosec) + "</endcrosec>");
			}
			else if (e is ModelSpring) {
				ModelSpring truss = (ModelSpring)e;
				printNestedTag ("<element ind = \"" + e.ind.ToString() + " type = \"Spring\">");
				printSinglelnTag ("<startnode>" + e.node_inds[0] + "</startnode>");
				printSinglelnTag ("<endnode>" + e.node_inds[1] + "</endnode>");
				printSinglelnTag ("<rotation>" + model.material_ind(e.crosec.material) + "</rotation>");
				printSinglelnTag ("<startcrosec>" + crosec_ind(truss.crosec) + "</startcrosec>");
				printSinglelnTag ("<endcrosec>" + crosec_ind(truss.crosec) + "</endcrosec>");
			}
			else {
				printLogln ("Could not export element of type "+e.GetType());
				return;
			}

			// Global and local element eccentricities are each written only when they are
			// non-zero.
			if (e.ecce_glo.X != 0 || e.ecce_glo.Y != 0 || e.ecce_glo.Z != 0) {
				printSinglelnTag ("<eccentricity type = \"GLOBAL\">" +
				e.ecce_glo.X + " " + e.ecce_glo.Y + " " + e.ecce_glo.Z + 
					"/<eccentricity>");
			}

			if (e.ecce_loc.X != 0 || e.ecce_loc.Y != 0 || e.ecce_loc.Z != 0) {
				printSinglelnTag ("<eccentricity type = \"LOCAL\">" +
					e.ecce_loc.X + " " + e.ecce_loc.Y + " " + e.ecce_loc.Z + 
					"/<eccentricity>");
			}

			--_depth;
			printSinglelnTag ("</element>");
		}

		/// <summary>
		/// Load-case tags are printed through intend and println directly: the depth is raised
		/// after an opening line and lowered after a closing line.
		/// </summary>
		protected override void beginLoadCases (int num_lcs)
		{
			intend (_depth);
			println ("<loadcases count = " + num_lcs + ">");
			++_depth;
		}

		protected override void endLoadCases (int num_lcs)
		{
			intend (_depth);
			println ("</loadcases>");
			--_depth;
		}

		protected override void beginLoadCase (int id, GravityLoad g, 
			List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls)
		{
			intend (_depth);
			println ("<loadcase ind = " + (id) + ">");
			++_depth;
			intend (_depth);
			// A load case without gravity is written as a zero vector, so every load case has a
			// gravity line.
			if (g == null)
				println ("<gravity>0 0 0</gravity>");
			else
				println ("<gravity>" + g.force.X + " " + g.force.Y + " " + g.force.Z + "</gravity>");
		}

		protected override void endLoadCase (int id, GravityLoad g, 
			List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls)
		{
			intend (_depth);
			println ("</loadcase>");
			--_depth;
		}

		protected override void beginPointLoads (int lc, List<PointLoad> ps)
		{
			intend (_depth);
			println ("<pointloads count = " + ps.Count + ">");
			++_depth;
		}

		protected override void endPointLoads (int lc, List<PointLoad> ps)
		{
			intend (_depth);
			println ("</pointloads>");
			--_depth;
		}

		protected override void beginElementLoads (int lc, List<ElementLoad> ps)
		{
			intend (_depth);
			println ("<elemloads count = " + ps.Count + ">");
			++_depth;
		}

		protected override void endElementLoads (int lc, List<ElementLoad> ps)
		{
			intend (_depth);
			println ("</elemloads>");
			--_depth;
		}

		protected override void beginMeshLoads (int lc, List<MeshLoad> ps)
		{
			intend (_depth);
			println ("<meshloads count = " + ps.Count + ">");
			++_depth;
		}

		protected override void endMeshLoads (int lc, List<MeshLoad> ps)
		{
			intend (_depth);
			println ("</meshloads>");
			--_depth;
		}

		/// <summary>
		/// Writes the joint's name and its first six condition values, split into two lines of
		/// three values each.
		/// </summary>
		protected override void visitJoint (Joint m)
		{
			intend (_depth);
			println ("<joint ind = \"" + joint_ind (m) + "\">");
			++_depth;
			intend (_depth);
			println ("<name>" + m.name + "</name>\n");
			intend (_depth);

			println ("<condstart>" + m.c [0] + " " + m.c [1] + " " + m.c [2] + "</condstart>");
			intend (_depth);
			println ("<condend>" + m.c [3] + " " + m.c [4] + " " + m.c [5] + "</condend>");

			--_depth;
			intend (_depth);
			println ("</joint>");

		}

		/// <summary>
		/// Material properties go into attributes of one opening tag: E, G3 and alphaT evaluated at
		/// argument 0, and gamma. The closing tag follows on its own line.
		/// </summary>
		protected override void visitMaterial (Model model, FemMaterial m)
		{
			intend (_depth);
			println ("<material ind = \"" + model.material_ind(m).ToString() +
				" family = \"" + m.family +
				"\" name = \"" + m.name + 
                "\" elastic = \"" + m.E(0) +
				"\" shear = \"" + m.G3(0) + 
                "\" thermexp = \"" + m.alphaT(0) + 
                "\" specweight = \"" + m.gamma() + 
                "\">");
			intend (_depth);
			println ("</material>");
		}

		protected override void visitPointLoad (PointLoad p)
		{
			intend (_depth);
			println ("<pointload>");
			++_depth;
			intend (_depth);
			println ("<nodeid>" + p.node_ind + "</nodeid>");
			intend (_depth);
			println ("<force>" + p.force.X + " " + p.force.Y + " " + p.force.Z + 
				"</force>");
			--_depth;
			intend (_depth);
			println ("</pointload>");
		}

		/// <summary>
		/// Strain loads are written as pretension with their eps value, and uniform loads as a load
		/// vector. Other types are logged and marked UNKNOWN. For every type, the element ids and
		/// the orientation are written after the type-specific part.
		/// </summary>
		protected override void visitElementLoad (Model model, ElementLoad l)
		{
			intend (_depth);
			if (l is StrainLoad) {
				StrainLoad el = (StrainLoad)l;
				println ("<elemload type = \"pretension\">");
				++_depth;
				intend (_depth);
				println ("<eps>" + el.Eps0 + "</eps>");
			}
			else if (l is UniformlyDistLoad) {
				UniformlyDistLoad ul = (UniformlyDistLoad)l;
				println ("<elemload type = \"uniform\">");
				++_depth;
				intend (_depth);
				println ("<load>" + ul.Load.X + " " + ul.Load.Y + " " + ul.Load.Z + "</load>");
			}
			else {
				printLogln ("Could not export load of type "+l.GetType());
				println ("<elemload type = \"UNKNOWN\">");
			}

			intend (_depth);
			println ("<elemid>" + l.beamIds + "</elemid>");
			intend (_depth);
			println ("<orient>" + l.fe_orient + "</orient>");
			--_depth;
			intend (_depth);
			println ("</elemload>");
		}

		protected override void visitMeshLoad (MeshLoad m)
		{
			intend (_depth);
			println ("<meshload>");
			++_depth;
			intend (_depth);
			// Each unit stress is scaled by unit_stresses_factor before it is written; for
			// example, u = (1, 0, -2) with factor 3 prints "3 0 -6".
			foreach (Vector3 u in m.unit_stresses) {
				println ("<force>" + 
					(u.X * m.unit_stresses_factor) + " " + 
					(u.Y * m.unit_stresses_factor) + " " + 
					(u.Z * m.unit_stresses_factor) + 
					"</force>");
			}
			intend (_depth);
			println ("<area>" + m.area + "</area>");
			--_depth;
			intend (_depth);
			println ("</meshload>");
		}

		/// <summary>
		/// Writes the node index, six condition entries and three displacement components of the
		/// support.
		/// </summary>
		protected override void visitSupport (Support s)
		{
			intend (_depth);
			println ("<support>");
			++_depth;
			intend (_depth);
			println ("<nodeid>" + s.node_ind + "</nodeid>");
			intend (_depth);
			println ("<condition>" + s.Condition [0] + " " + 
				s.Condition [1] + " " +
				s.Condition [2] + " " +
				s.Condition [3] + " " +
				s.Condition [4] + " " +
				s.Condition [5] + "</condition>");
			println ("<displacement>" + s._displacement [0] + " " + 
				s._displacement [1] + " " + 
				s._displacement [2] + "</displacement>");
			--_depth;
			intend (_depth);
			println ("</support>");

		}
	}
}
