/*
 * Grasshopper component that merges chains of two-node elements in a model. At each node with
 * exactly two incident element ends, it joins the two elements into one that spans the node's two
 * neighbours. An adjacency list per node is built from node_inds, and every element is cloned so
 * the input model stays unchanged. Nodes are visited in index order, and the adjacency is
 * rewritten as the merges happen, so a chain of several such nodes collapses step by step into one
 * element. The absorbed elements are filtered out, and the FE model is rebuilt on a clone of the
 * input model.
 */
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.GHopper.Utilities
{
    public class Component_SimplifyModel : GH_Component
    {

        public Component_SimplifyModel() : base("Simplify Model (Quadaria3D)", "Simplify", "Simplifies a model by straightening the connecting elements between nodes that connect to more than two neighbor nodes.",
            CategoryName.name(), SubCategoryName.utilities())
        {
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be simplified", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Simplified model");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {

            List<List<Beam_Edge_Wrapper>> vertices;

            GH_Model gh_mod = null;
            if (DA.GetData(0, ref gh_mod))
            {
                Model mod = gh_mod.Value;
                vertices = new List<List<Beam_Edge_Wrapper>>(mod.nodes.Count);

                for (int i = 0; i < mod.nodes.Count; i++)
                {
                    vertices.Add(new List<Beam_Edge_Wrapper>());
                }

                List<ModelElement> elements = mod.elems;
                List<ModelElement> new_elems = new List<ModelElement>();


                for (int i = 0; i < elements.Count; i++)
                {
                    // Only the first two node indices of each element are read, so each element is
                    // treated as a two-node edge.
                    int node1 = elements[i].node_inds[0];
                    int node2 = elements[i].node_inds[1];
                    var b1 = new Beam_Edge_Wrapper(i, node1, 0);
                    var b2 = new Beam_Edge_Wrapper(i, node2, 1);
                    // Each node's list holds the element ends leading away from it: the entry in
                    // node1's list points to node2 and records slot 1, the slot of node2 in
                    // node_inds.
                    vertices[node1].Add(b2);
                    vertices[node2].Add(b1);
                    // Every element is cast to ModelBeam; any other element type makes the cast
                    // throw.
                    new_elems.Add((ModelElement)((ModelBeam) elements[i].Clone()));
                }

                // E[k]=1 marks element k as absorbed into another and excludes it from the output.
                int[] V = new int[mod.nodes.Count];
                int[] E = new int[elements.Count];

                for (int i = 0; i < mod.nodes.Count; i++)
                {

                    // Exactly two incident ends means the node lies inside a chain; ends, forks
                    // and isolated nodes are left as they are.
                    if (vertices[i].Count == 2)
                    {

                        int u = vertices[i][0].to_vertex;
                        int w = vertices[i][1].to_vertex;

                        List<Beam_Edge_Wrapper> w1 = vertices[u];
                        List<Beam_Edge_Wrapper> w2 = vertices[w];

                        // If u and w are already joined by an element, a merge would create a
                        // second edge between them, so the node is skipped.
                        bool uwPresent = false;
                        for (int j = 0; j < w1.Count; j++)
                        {
                            if (w1[j].to_vertex == w)
                            {
                                uwPresent = true;
                                break;
                            }
                        }

                        if (!uwPresent)
                        {

                            // The element from u to i (z) is kept and re-pointed to w by
                            // overwriting the slot that held i, so it keeps its own properties.
                            Beam_Edge_Wrapper z = null;
                            for (int j = 0; j < w1.Count; j++)
                            {
                                if (w1[j].to_vertex == i)
                                {

                                    z = w1[j];
                                    w1[j].to_vertex = w;

                                    int ind = z.index_to_change;
                                    List<int> old_node_inds = new List<int>(new_elems[z.id].node_inds);
                                    old_node_inds[ind] = w;
                                    new_elems[z.id] = ((ModelBeam) new_elems[z.id]).SetNodeInds(old_node_inds);

                                    break;
                                }
                            }
                            // The element from i to w is dropped, and w's entry is redirected to
                            // z: the other slot of z, which holds u, now points back to u. For a
                            // chain 0–1–2–3 this gives e0=(0,2) at node 1, then e0=(0,3) at node
                            // 2, with e1 and e2 removed.
                            for (int j = 0; j < w2.Count; j++)
                            {
                                if (w2[j].to_vertex == i)
                                {
                                    E[w2[j].id] = 1;
                                    w2[j].id = z.id;
                                    w2[j].index_to_change = 1 - z.index_to_change;
                                    w2[j].to_vertex = u;
                                    break;
                                }
                            }

                            V[i] = 1;

                        }

                    }
                }

                // Only the elements are replaced; the node list comes from the clone, so a
                // bypassed node stays in the model with no element attached.
                Model new_model = mod.Clone();
                List<ModelElement> filtered_elems = new List<ModelElement>(elements.Count);
                for (int i = 0; i < E.Length; i++)
                {
                    if (E[i] == 0)
                    {
                        filtered_elems.Add(new_elems[i]);
                    }
                }
                new_model.elems = filtered_elems;
                // Called after the new element list is assigned, so the FE model is built from the
                // merged elements.
                new_model.buildFEModel();
                DA.SetData(0, new_model);
            }

        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{46FCF7E8-FD41-4965-9D98-EA2A76300950}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.SimplifyModel;
            }
        }
    }

    /// <summary>
    /// One adjacency entry: the element id joining the owning node to to_vertex, and
    /// index_to_change, the slot in that element's node_inds that holds to_vertex.
    /// </summary>
    public class Beam_Edge_Wrapper
    {
        public int id;
        public int to_vertex;
        public int index_to_change = -1;

        public Beam_Edge_Wrapper(int ind, int to_vert, int ind_to_c)
        {
            id = ind;
            to_vertex = to_vert;
            index_to_change = ind_to_c;
        }
    }
}
