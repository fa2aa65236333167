/*
 * Turns an integer connectivity tree into beam elements. Branch i lists the nodes connected to
 * node i, and a beam is made for each entry whose end node index is greater than i, so a link
 * listed from both sides gives one beam. Optional per-beam lists of ids, colours, z-orientations
 * and cross sections are matched to beams by a running counter in creation order. Missing ids and
 * cross sections fall back to the default id and the default beam cross section. All beams go into
 * one data tree output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Supports;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Utilities;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Grasshopper.Kernel.Data;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Elements
{
    /// <summary>
    /// convert connectivity to beam
    /// </summary>
    public class Component_ConnectivityToBeam : GH_Component
    {
        #region fields
        /// <summary>
        /// Fallback identifier, used as the Id parameter default and also when no ids are supplied.
        /// </summary>
        private static String default_id = "";
        private static Vector3d default_z_ori = new Vector3d(0, 0, 1);
        #endregion

        #region constructors
        public Component_ConnectivityToBeam()
			: base("Connectivity to Beam (Quadaria3D)", 
			"ConToBeam", 
			"Creates beams with default properties from given connectivity diagram",
			CategoryName.name(), 
			SubCategoryName.model()) 
		{
            Hidden = true;
        }
        #endregion

        #region methods
        public override System.Guid ComponentGuid {
            get { return new Guid ("{DA8B4854-5C1C-4581-AC53-A02C05F9D40F}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.secondary; } }

        protected override Bitmap Icon {
            get { return Properties.Resources.ConnectivityToBeam; }
        }

        protected override void RegisterInputParams (GH_Component.GH_InputParamManager pManager) 
		{
			// Read as a tree: the branch position is taken as the start node index and each
			// integer in that branch as an end node index.
			pManager.AddIntegerParameter("Connectivity", 
				"C", 
				"input connectivity diagram", 
				GH_ParamAccess.tree);

            pManager.AddVectorParameter("Z-Orientation", 
				"Z-Ori", 
				"New orientation of the local Z-axis of beam. If the vector has zero length, the default orientation remains in place.", 
				GH_ParamAccess.list);
            pManager[1].Optional = true;

            pManager.AddColourParameter("Color",
                "Color",
                "Colour of the beam.",
                GH_ParamAccess.list);
            pManager[2].Optional = true;

            pManager.AddTextParameter("Identifier", 
				"Id", 
				"Identifier of the beam in the model. Need not be unique.", 
				GH_ParamAccess.list, 
				default_id);
            pManager[3].Optional = true;

			pManager.AddParameter(new Param_CrossSection(), "Cross section", "CroSec","Cross section of the beam.", GH_ParamAccess.list);
			pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager) 
		{
			pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beam");
        }

        protected override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess DA) 
		{
			GH_Structure<GH_Integer> ghNodeIndexTree = new GH_Structure<GH_Integer>();

			if (DA.GetDataTree(0, 
				out ghNodeIndexTree))
			{
				if (ghNodeIndexTree == null) 
					return;

				List<GH_Vector> ghZVectors = new List<GH_Vector>();
				List<GH_String> ghIds = new List<GH_String>();
				List<GH_Colour> ghColours = new List<GH_Colour>();
				List<GH_CrossSection> ghCroSecs = new List<GH_CrossSection>();


				// Not passed to Utils.blowUp, so beams past the number of supplied vectors keep
				// their default orientation.
				DA.GetDataList(1, ghZVectors);


				// Colours are only processed when supplied. With none, beam_colours stays empty
				// and the per-beam check below leaves the colour unset.
				if (DA.GetDataList(2, ghColours))
				{
                    Utils.blowUp(ghColours, ghNodeIndexTree.DataCount);
				}

				var beam_colours = ghColours.Values();

				if (!DA.GetDataList(3, ghIds))
					ghIds.Add (new GH_String (default_id));
				
				// Utils.blowUp gets the tree's total item count. id_index grows only once per
				// created beam, so it never exceeds that count.
				Utils.blowUp (ghIds, ghNodeIndexTree.DataCount);


				if (!DA.GetDataList(4, ghCroSecs))
                    ghCroSecs.Add(new GH_CrossSection(CroSec_Default.Instance().beam));

                Utils.blowUp(ghCroSecs, ghNodeIndexTree.DataCount);


				Grasshopper.DataTree<GH_Element> beams = new Grasshopper.DataTree<GH_Element>();

				// Counts created beams, not tree items, so entry k of each optional list applies
				// to the k-th beam made.
				int id_index = 0;
				for (int iBr = 0; iBr < ghNodeIndexTree.PathCount; ++iBr)
				{
                    int nb = ghNodeIndexTree.get_DataList(iBr).Count;
					for (int iE = 0; iE < nb; ++iE)
					{
										
						int iNEnd = ((GH_Integer)ghNodeIndexTree.get_DataList(iBr)[iE]).Value; 
											
						// Keeps each link once. For branch 0 = {1, 2} and branch 1 = {0, 2}, beams
						// 0-1, 0-2 and 1-2 are made and the entry 1->0 is skipped. Self-links and
						// links to lower node indices never make a beam.
						if (iNEnd > iBr)
						{
							BuilderBeam element = new BuilderBeam(iBr, iNEnd);
							
							element.id = ghIds[id_index].Value;
							
							if (id_index < beam_colours.Count)
								element.color = beam_colours[id_index];

							
							if (id_index < ghZVectors.Count)
							{
								Vector3 z_ori_vec = ghZVectors [id_index].Value.Convert();

								double z_ori_vec_length = z_ori_vec.Length;

								// A zero vector cannot be normalised, so it leaves the default
								// orientation. Otherwise the vector is scaled to unit length, e.g.
								// (0, 0, 2) becomes (0, 0, 1).
								if (z_ori_vec_length != 0) 
								{
									// The orientation is edited through its writer, and the
									// writer's reader is then assigned back to element.Ori. The
									// change takes effect only through that reassignment.
									IBuilderElementOrientationWriter fillMe = element.Ori.Writer;

									fillMe.ZOri = (z_ori_vec / z_ori_vec_length);

									element.Ori = fillMe.Reader;
								}
							}

							element.crosec = ghCroSecs[id_index].Value;							

							beams.Add(new GH_Element(element));

                            ++id_index;
						}

					}
				}

				DA.SetDataTree(0, beams);

			}

        }
        #endregion
    }
}
