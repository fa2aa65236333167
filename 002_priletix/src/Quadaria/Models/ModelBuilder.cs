/*
 * Turns raw input lists into a finished Model. build calls the Add overloads in a fixed order.
 * Points fill the spatial tree and node list. Materials and cross sections register ids and set
 * modifier agents aside. Elements are then split, snapped, given ids, cross sections, materials
 * and modifiers, and converted to model elements. Joints and loads attach to those elements
 * through the shared id selector, and supports snap to nodes. The tree, node list, selector, id
 * manager and highest load case are shared across these calls, so each step relies on the ones
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;
using Load = Quadaria.Loads.Load;
using Node = Quadaria.Nodes.Node;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Models;
using Quadaria.Loads;
using Quadaria.Utilities;
using Quadaria.Supports;
using Quadaria.Joints;

namespace Quadaria.Models
{
    public class ModelBuilder
    {

        /// <summary>
        /// Spatial index over the input points and element points. Point Add creates it, and the
        /// later steps reuse it to snap elements, loads and supports to nodes.
        /// </summary>
        protected NKDTreeDupli point_tree_;
        /// <summary>
        /// Snapping tolerance. It is passed to the node ordering and to every snap of loads,
        /// supports and joint agents.
        /// </summary>
        protected double limit_dist_ = 0;
        /// <summary>
        /// Maps ids to element list indexes. It is built in elementsEnlistIds, so every step that
        /// selects elements by id must run after that call.
        /// </summary>
        private Quadaria.Elements.ItemSelector elem_id2ind_;
        /// <summary>
        /// Highest load case index met among loads and supports. The Model receives this value plus
        /// one, so load cases 0 and 2 give a count of 3.
        /// </summary>
        protected int max_lc_ind_ = 0;
        protected MessageLogger logger_ = new MessageLogger();
        /// <summary>
        /// Returns the messages gathered in logger_, including each element's snap log and the
        /// count of removed elements.
        /// </summary>
        public string info
        {
            get { return logger_.message(); }
        }
        /// <summary>
        /// Filled by element loads, which receive it by ref in the load Add step.
        /// </summary>
        protected string warning_ = "";
        public string warning
        { get { return warning_; } }

        public ModelBuilder(double limit_dist)
        {
            limit_dist_ = limit_dist;
        }

        public Model build(IReadOnlyList<Point3> inPoints,
                           IReadOnlyList<FemMaterial> inMaterials,
                           IReadOnlyList<CroSec> inCroSecs,
                           IReadOnlyList<Support> inSupports,
                           List<Load> inLoads,
                           IReadOnlyList<BuilderElement> inElems,
                           IReadOnlyList<ElemSet> inElemSets,
                           IReadOnlyList<Joints.Joint> inJoints,
                           MessageLogger logger)
        {

            // Points come first because element snapping reads point_tree_ and nodes_. Materials
            // and cross sections precede elements because the element steps use their id lists and
            // the cross-section agents. Elements precede joints and loads because those need
            // elems_ and elem_id2ind_.
            Add(inPoints, inElems);
            Add(inMaterials);
            Add(inCroSecs);
            Add(inElems, inElemSets, inPoints, inMaterials, logger);
            Add(inJoints);
            Add(inLoads, ref warning_);
            Add(inSupports);
       
            Model mod = new Model(nodes_, materials_, crosecs_, elems_, ploads_, pmass_, mloads_, eloads_, supports_, elemsets_, gravities_, elem_id2ind_, id_map_, max_lc_ind_ + 1);
            mod.joints = joints_;
            mod.buildFEModel();
            return mod;
        }

        List<Node> nodes_ = new List<Node>();
        protected void Add (IReadOnlyList<Point3> points,
                            IReadOnlyList<BuilderElement> elems)
        {
            // Capacity is reserved for the input points plus three per element.
            point_tree_ = new priletix.NKDTreeDupli(points.Count + elems.Count*3);

            foreach (Point3 p in points)
            {
                point_tree_.insert(p.X, p.Y, p.Z);
            }

            foreach (var elem in elems)
            {
                // Null entries are skipped here, and elementsCategorize drops them again later.
                if (elem == null) { continue; }
                foreach (var p in elem.Pos.Points())
                {
                    point_tree_.insert(p.X, p.Y, p.Z);
                }
            }

            int i = 0;
            // Only the indexes returned by order become nodes. Node numbers follow the sequence of
            // that list, not the input order of the points.
            VectInt connOrder = point_tree_.order(limit_dist_, points.Count);
            foreach(int j in connOrder)
            {
                Vec3d vec = point_tree_.point(j);
                Point3 p = new Point3(vec.x(), vec.y(), vec.z());
                nodes_.Add(new Node(i++, p));
            }

        }

        List<FemMaterial> materials_ = new List<FemMaterial>();
        Dictionary<Guid, int> mat_guid2ind_ = new Dictionary<Guid, int>();
        /// <summary>
        /// mat_guid2ind_ records each material's list position. A later material with the same guid
        /// overwrites that position, while both materials stay in materials_.
        /// </summary>
        protected void Add (IReadOnlyList<FemMaterial> in_materials)
        {
            foreach (var mat in in_materials)
            {
                if (mat == null) { continue; }
                mat_guid2ind_[mat.guid] = materials_.Count;
                materials_.Add(mat);
                foreach (string eid in mat.elemIds)
                    { id_map_.add(eid); }            
            }
        }

        List<CroSec> crosecs_ = new List<CroSec>();
        List<CroSec_BeamModifier> crosec_beam_agents_ = new List<CroSec_BeamModifier>();
        List<CroSec_ShellModifier> crosec_shell_agents_ = new List<CroSec_ShellModifier>();
        /// <summary>
        /// Beam and shell cross-section modifiers are kept in their own lists and are not added to
        /// crosecs_. Their element ids are not registered. elementsApplyModifiers applies them
        /// later.
        /// </summary>
        protected void Add(IReadOnlyList<CroSec> in_crosecs)
        {
            foreach(var crosec in in_crosecs)
            {
                if (crosec == null) { continue; }
                var beamagent = crosec as CroSec_BeamModifier;
                if (beamagent != null)
                {
                    crosec_beam_agents_.Add(beamagent);
                    continue;
                }
                var shellagent = crosec as CroSec_ShellModifier;
                if (shellagent != null)
                {
                    crosec_shell_agents_.Add(shellagent);
                    continue;
                }
                crosecs_.Add(crosec);
                foreach (string eid in crosec.elemIds)
                    { id_map_.add(eid); }
            }
        }


        List<ModelElement> elems_ = new List<ModelElement>();
        List<ElemSet> elemsets_ = new List<ElemSet>();
        IdManager id_map_ = new IdManager();

        /// <summary>
        /// Invalid elements are deactivated instead of removed, so every list index stays valid for
        /// elem_id2ind_. The logged number is the element's position in the snapped list.
        /// </summary>
        protected void elementsSetInvalidsInactive
            (List<BuilderElement> in_elems, 
             MessageLogger logger)
            { int ind = -1;
            foreach (BuilderElement elem in in_elems)
            {
                ind++;
                if (!elem.is_valid)
                {
                    elem.is_active = false;
                    logger.add("element #" + ind.ToString() + " is invalid");
                }
            }
        }


        /// <summary>
        /// Nulls are dropped and beam and shell modifier agents are split off. The plain elements
        /// keep their input order, and later index-based steps depend on that order.
        /// </summary>
        protected void elementsCategorize
            ( IReadOnlyList<BuilderElement> in_elems,
              out List<BuilderElement> elems,
              out List<ModifierBeam> beam_agents,
              out List<ModifierShell> shell_agents,
              MessageLogger logger)
        {
            elems = new List<BuilderElement>(in_elems.Count);
            beam_agents = new List<ModifierBeam>();
            shell_agents = new List<ModifierShell>();

            foreach (var elem in in_elems)
            {
                if (elem == null) { continue; }

                var beamagent = elem as ModifierBeam;
                if (beamagent != null)
                {
                    beam_agents.Add(beamagent);
                    continue;
                }

                var shellagent = elem as ModifierShell;
                if (shellagent != null)
                {
                    shell_agents.Add(shellagent);
                    continue;
                }

                elems.Add(elem);

            }

        }

        /// <summary>
        /// Each element is snapped as a clone, so the caller's objects stay unchanged. Elements
        /// whose snapElement returns false go to the output list. Those returning true are left out
        /// and counted as removals. The result is true when at least one element was left out.
        /// </summary>
        protected bool elementsSnapIndex
            (List<BuilderElement> in_elems,
             out List<BuilderElement> unsnapped_elems)
        {
            unsnapped_elems = new List<BuilderElement>(in_elems.Count);

            List<Point3> pts = new List<Point3>(nodes_.Count);
            foreach (Node n in nodes_)
                { pts.Add(n.pos); }    

            int ind = 0;
            foreach (var in_elem in in_elems)
            {
                var elem = in_elem.Clone();
                var logger = new MessageLogger();
                try {
                    if (!elem.snapElement(pts, point_tree_, logger))
                        { unsnapped_elems.Add(elem); }
                } catch (Exception e) {
                    string str = "Element " + (ind).ToString() + ": " + e.Message;
                    throw new Exception(str);
                }
                // An element's own log is merged into logger_ only after its snap completes
                // without an exception.
                logger_.add(logger);
                ind++;
            }

            // For example, 10 input elements with 8 kept gives 2 removals and the message "2
            // elements were removed/deactivated...".
            int removals = in_elems.Count - unsnapped_elems.Count;
            if (removals != 0)
            {
                string verb;
                if (removals > 1)
                { verb = " elements were"; }
                else
                { verb = " element was"; }
                string msg = removals.ToString() + verb +
                    " removed/deactivated due to zero length or area based on their indexes.";
                logger_.add(msg);
            }
            return (removals != 0);
        }

        /// <summary>
        /// Each element index becomes selectable by the element's id, its list index as text, its
        /// parent ids and the empty string. Set ids are enlisted only after all elements, so each
        /// member id of a set already resolves to its indexes.
        /// </summary>
        protected void elementsEnlistIds
            ( List<BuilderElement> in_elems,
              IReadOnlyList<ElemSet> in_elemsets)
        {
            elem_id2ind_ = new Elements.ItemSelector();
            // empty string and the index converted to string as element-ids
            id_map_.add("");
            for (int i = 0; i < in_elems.Count; i++)
            {
                // the element-id
                elem_id2ind_.enlist(in_elems[i].id, i);
                // the stringified list index
                elem_id2ind_.enlist(i.ToString(), i);
                // the parent-id of the element
                elem_id2ind_.enlist(in_elems[i].parent_inds(in_elems), i);
                // Enlisting every element under the empty string lets an empty id or name pick up
                // all elements.
                elem_id2ind_.enlist("", i);
                // id-management
                id_map_.add(in_elems[i].id);
            }
            // the elemen-set ids
            foreach (var set in in_elemsets)
            {
                elemsets_.Add(set);
                foreach (string i in set.elem_ids)
                {
                    // The set id is enlisted for all indexes that the member id selects. A set
                    // therefore selects the union of its members' elements.
                    elem_id2ind_.enlist(set.id, elem_id2ind_.select(i));
                    id_map_.add(i, set.id);
                }
            }

        }

        /// <summary>
        /// Element agents replace the matched element only when it has the right type: a
        /// BuilderBeam for beam agents, a BuilderShell for shell agents. Elements of the other type
        /// are left alone. Cross-section agents then select elements by cross-section name or by
        /// the empty string.
        /// </summary>
        protected void elementsApplyModifiers
            (List<BuilderElement> in_elems,
             List<ModifierBeam> beam_agents,
             List<ModifierShell> shell_agents)
        {

            foreach(ModifierBeam a in beam_agents)
            {
                var a_inds = elem_id2ind_.select(a.id);
                foreach(int inxa in a_inds)
                {
                    var b = in_elems[inxa] as BuilderBeam;
                    if (b != null)
                    {
                        in_elems[inxa] = a.modify(b);
                    }
                }

            }

            foreach (ModifierShell a in shell_agents)
            {
                var a_inds = elem_id2ind_.select(a.id);
                foreach (int inxa in a_inds)
                {
                    var s = in_elems[inxa] as BuilderShell;
                    if (s != null)
                    {
                        in_elems[inxa] = a.modify(s);
                    }
                }

            }

            if (crosec_beam_agents_.Count>0)
            {
                ItemSelector bm_sel = new ItemSelector();
                for (int i = 0; i < in_elems.Count; i++)
                {                    
                    // Only elements holding a beam cross section enter this selector, and the
                    // indexes it stores refer to in_elems.
                    if (in_elems[i].crosec is CroSec_Beam)
                    {
                    	// beam element attributes
				        bm_sel.enlist("", i);
				        // the cross section name
				        bm_sel.enlist(in_elems[i].crosec.name, i);
			        }
		        }

                foreach (var a in crosec_beam_agents_)
                {
                    // The cache is rebuilt for each agent. Elements that share a section therefore
                    // share one modified copy, for example three elements on one section mean a
                    // single modify call. A second agent starts with an empty cache.
                    var done = new Dictionary<Guid, CroSec_Beam>();
                    var idxs = bm_sel.select(a.name);
                    foreach(int c in idxs)
                    {
                        CroSec_Beam mod_cs;
                        if (!done.TryGetValue(in_elems[c].crosec.guid, out mod_cs))
                        {
                            mod_cs = a.modify(in_elems[c].crosec as CroSec_Beam);
                            done[in_elems[c].crosec.guid] = mod_cs;
                        }

                        // The element is cloned before the section is reassigned, so any other
                        // holder of the previous element object keeps the old section.
                        in_elems[c] = in_elems[c].Clone();
                        in_elems[c].crosec = mod_cs;
                    }
                }
            }

            if (crosec_shell_agents_.Count > 0)
            {
                // Shell cross section modifiers select like the beam ones above.
                ItemSelector sh_sel = new ItemSelector();
                for (int i = 0; i < in_elems.Count; i++)
                {
                    if (in_elems[i].crosec is CroSec_Shell)
                    {
                        sh_sel.enlist("", i);
                        sh_sel.enlist(in_elems[i].crosec.name, i);
                    }
                }

                foreach (var a in crosec_shell_agents_)
                {
                    var done = new Dictionary<Guid, CroSec_Shell>();
                    foreach (int c in sh_sel.select(a.name))
                    {
                        CroSec_Shell mod_cs;
                        if (!done.TryGetValue(in_elems[c].crosec.guid, out mod_cs))
                        {
                            mod_cs = a.modify(in_elems[c].crosec as CroSec_Shell);
                            done[in_elems[c].crosec.guid] = mod_cs;
                        }
                        in_elems[c] = in_elems[c].Clone();
                        in_elems[c].crosec = mod_cs;
                    }
                }
            }
        }

        /// <summary>
        /// For each section and each of its element ids, the matching elements that accept the
        /// section are recorded. When several sections claim one element, the last one in crosecs_
        /// wins because the dictionary entry is overwritten. Elements matched by no section keep
        /// the one they already carry.
        /// </summary>
        protected void elementsAttachCroSecs ( List<BuilderElement> in_elems )
        {
            var elem2crosec = new Dictionary<int, CroSec>();
            foreach (CroSec crosec in crosecs_)
            {
                foreach(string cse_id in crosec.elemIds)
                {
                    var elem_inds = elem_id2ind_.select(cse_id);
                    foreach (int ei in elem_inds)
                    {
                        if ( in_elems[ei].accepts(crosec))
                            { elem2crosec[ei] = crosec; }
                    }
                }
            }
            foreach(int k in elem2crosec.Keys)
            {
                in_elems[k] = in_elems[k].Clone();
                in_elems[k].crosec = elem2crosec[k];
            }

        }

        /// <summary>
        /// Only elements whose current section already has a material are overridden, and the last
        /// matching material wins. One section copy is made per pair of material guid and section
        /// guid. For example, five elements on section S that receive material M all share one
        /// copy. The copy starts with an empty element-id list.
        /// </summary>
        protected void elementsAttachMaterial
            ( List<BuilderElement> in_elems,
              IReadOnlyList<FemMaterial> in_materials)
        {
            Dictionary<int, FemMaterial> ind_mat = new Dictionary<int, FemMaterial>();
            foreach (FemMaterial m in in_materials)
            {
                foreach (string e_id in m.elemIds)
                {
                    var inds = elem_id2ind_.select(e_id);
                    foreach (int i in inds)
                    {
                        if (in_elems[i].crosec.material != null)
                            { ind_mat[i] = m; }
                    }
                }
            }
            var t2crosec = new Dictionary<Tuple<Guid, Guid>, CroSec>();
            foreach(int k in ind_mat.Keys)
            {
                var mat = ind_mat[k];
                var crosec = in_elems[k].crosec;
                var v = new Tuple<Guid, Guid>(mat.guid, crosec.guid);
                CroSec c;
                if (!t2crosec.TryGetValue(v, out c))
                {
                    c = in_elems[k].crosec.Clone();
                    c.setMaterial(mat);
                    c.cloneElemIds();
                    c.elemIds.Clear();
                    t2crosec[v] = c;
                }
                in_elems[k] = in_elems[k].Clone();
                in_elems[k].crosec = c;
            }
        }

        /// <summary>
        /// Elements with a positive modified height or thickness get a copy of their section with
        /// "/modified" added to its name. Elements that share the same section guid, height and
        /// thickness share one copy. For example, two elements on section "A" with height 0.3 and
        /// thickness 0 both point at one section named "A/modified".
        /// </summary>
        protected void elementModifyCroSec ( List<BuilderElement> in_elems )
        {
            var t2crosec = new Dictionary<Tuple<Guid, double, double>, CroSec>();
            for (int i = 0; i < in_elems.Count; ++i)
            {
                var be = in_elems[i];
                if (be.modified_height > 0 || be.modified_thick > 0)
                {
                	var v = new Tuple<Guid, double, double>(be.crosec.guid, 
                	                                        be.modified_height, 
                	                                        be.modified_thick);
                	CroSec c;
                	if (!t2crosec.TryGetValue(v, out c))
                	{
                		c = be.crosec.Clone();
                		c.name = c.name + "/modified";
                		c.cloneElemIds();
                		c.elemIds.Clear();
                		c.modifyHeight(be.modified_height);
                		c.modifyThickness(be.modified_thick);
                		t2crosec[v] = c;
                	}
                	in_elems[i] = in_elems[i].Clone();
                	in_elems[i].crosec = c;
                }
            }
        }
  
        /// <summary>
        /// Marks every node index used by any element position, whether or not the element is
        /// active. Nodes left unmarked make the build fail with a message listing each of them.
        /// </summary>
        private void DetectUnconnectedNodes
            (List<BuilderElement> in_elems,
             List<Node> nodes)
        {
            bool[] isSeen = new bool[nodes.Count];
            foreach (BuilderElement el in in_elems)
            {
                foreach (int j in el.Pos.Indexes())
                    { isSeen[j] = true; }
            }
            List<int> ucNodeIndexes = new List<int>();
            for (int i = 0; i < nodes.Count; i++)
            {
                if (!isSeen[i])
                    { ucNodeIndexes.Add(i); }
            }
            if (ucNodeIndexes.Count != 0)
            {
                string message;
                if (ucNodeIndexes.Count == 1)
                    { message = "There is 1 unconnected node in the model: "; }
                else
                    { message = "There are " + ucNodeIndexes.Count.ToString() + 
                                " unconnected nodes in the model: "; }
                
                foreach (var ind in ucNodeIndexes)
                    { message += "\n" + nodes[ind].ToString(); }
                throw new Exception(message);
            }
        }

        /// <summary>
        /// The order is fixed. Snapping fixes the element list before ids are enlisted, so selector
        /// indexes match final positions. Sections must be attached before materials, because the
        /// material step reads crosec.material. Modifiers and height or thickness changes then act
        /// on the sections already attached.
        /// </summary>
        protected void Add(IReadOnlyList<BuilderElement> in_elems,
                           IReadOnlyList<ElemSet> in_elemsets,
                           IReadOnlyList<Point3> points,
                           IReadOnlyList<FemMaterial> in_materials,
                           MessageLogger logger)
            {

            List<BuilderElement> elems;
            List<ModifierBeam> beam_agents;
            List<ModifierShell> shell_agents;
            elementsCategorize(in_elems, out elems, out beam_agents, out shell_agents, logger);
            // The snapped list replaces elems, so dropped elements vanish before any indexes are
            // handed out.
            elementsSnapIndex(elems, out elems);

            point_tree_.initConnectionCount();
            elementsEnlistIds(elems, in_elemsets);
            elementsAttachCroSecs(elems);
            elementsSetInvalidsInactive(elems, logger);
            elementsAttachMaterial(elems, in_materials);
            elementsApplyModifiers(elems, beam_agents, shell_agents);
            elementModifyCroSec(elems);


            // Each model element's index equals its position in elems. This is the same index
            // space as elem_id2ind_, so later selections can index elems_ directly.
            elems_ = new List<ModelElement>();
            int i = 0;
            while (i < elems.Count)
            {
                try
                {
                    BuilderElement be = elems[i];
                    ModelElement mod_elem = ModelElement.build(i, be, nodes_);
                    elems_.Add(mod_elem);
                }
                catch (Exception ex)
                {
                    throw new Exception(" Element " + (i).ToString() + ": " + ex.Message);
                }
                i++;
            }

            foreach (var set in elemsets_)
            {
                // Only sets with a color set apply one. When sets overlap, the set that comes
                // later in the list decides the color.
                if (set.colorIsSet)
                {
                    var e_inds = elem_id2ind_.select(set.id);
                    foreach (int eind in e_inds)
                        { elems_[eind].color = set.color; }
                }
            }

            DetectUnconnectedNodes(elems, nodes_);
        }

        List<Joints.Joint> joints_ = new List<Joints.Joint>();
        List<JointAgent> joint_agents_ = new List<JointAgent>();
        /// <summary>
        /// Null joints are skipped. Joint agents are set aside and run only after all plain joints
        /// have been added to the elements. The agents are appended to joints_ last.
        /// </summary>
        private void Add(IReadOnlyList<Joints.Joint> in_joints)
        {
            foreach (var jnt in in_joints)
            {
                if (jnt == null) { continue; }
                var agent = jnt as JointAgent;
                if (agent != null)
                {
                    joint_agents_.Add(agent);
                    continue;
                }

                joints_.Add(jnt);
                jnt.addTo(elems_, elem_id2ind_);
            }
            if (joint_agents_.Count != 0)
            {
                // Maps each node index to the elements that use it. For example, element 0 on
                // nodes 1 and 2 and element 1 on nodes 2 and 3 give {1:[0], 2:[0,1], 3:[1]}.
                Dictionary<int, List<int>> node_ind2elem_is = new Dictionary<int, List<int>>();
                for (int i = 0; i < elems_.Count; i++)
                {
                    foreach (int node_ind in elems_[i].node_inds)
                    {
                        List<int> elem_is;
                        if (!node_ind2elem_is.TryGetValue(node_ind, out elem_is))
                        {
                            elem_is = new List<int>();
                            node_ind2elem_is[node_ind] = elem_is;
                        }
                        elem_is.Add(i);
                    }
                }
                foreach (var jntagn in joint_agents_)
                {
                    jntagn.generateJoints(elems_, nodes_, elem_id2ind_, node_ind2elem_is, limit_dist_);
                    joints_.Add(jntagn);
                }
            }
        }

        private List<PointLoad> ploads_ = new List<PointLoad>();
        private List<PointMass> pmass_ = new List<PointMass>();
        private List<MeshLoad> mloads_ = new List<MeshLoad>();
        private List<ElementLoad> eloads_ = new List<ElementLoad>();
        private Dictionary<int, GravityLoad> gravities_ = new Dictionary<int, GravityLoad>();
        public List<int> unused_loads_inds_ = new List<int>();
        /// <summary>
        /// Mesh unit loads are prepared once for the whole list before the loop reads them. Each
        /// other load type is dispatched by its runtime type. Every load raises max_lc_ind_ when
        /// its load case is higher.
        /// </summary>
        protected void Add(List<Load> _loads, ref string warning_)
        {

            MeshLoadBuilder mesh_matching = new MeshLoadBuilder(point_tree_, nodes_, elems_, elem_id2ind_, limit_dist_);
            mesh_matching.InitMeshUnitLoads(_loads);

            for (int i = 0; i < _loads.Count; i++)
            {
                Load load = _loads[i];
                if (load == null) { continue; }

                max_lc_ind_ = (max_lc_ind_ > load.loadcase) ? max_lc_ind_ : load.loadcase;

                PointLoad pl = load as PointLoad;
                if (pl != null)
                {
                    PointLoad pop = pl.setNodeInd(i, point_tree_, nodes_, limit_dist_);
                    if (pop == null) { return; }
                    ploads_.Add(pop);
                    continue;
                }

                PointMass pm = load as PointMass;
                if (pm != null)
                {
                    PointMass pmop = pm.setNodeInd(i, point_tree_, nodes_, limit_dist_);
                    if (pmop == null) { return; }
                    pmass_.Add(pmop);
                    continue;
                }

                MeshLoad ml = load as MeshLoad;
                if (ml != null)
                {
                    MeshLoad mlop = ml as MeshLoad;

                    // The unit loads prepared by InitMeshUnitLoads are looked up by the mesh
                    // load's key. The point loads go to ploads_, and each element load is attached
                    // to the model elements.
                    ModelUnitLoads mdl = mesh_matching.model_unit_mesh_loads[mlop.model_unit_loads];
                    mlop.SetModelUnitLoads(mdl);

                    ploads_.AddRange(mlop.pointLoads());

                    List<ElementLoad> eLoads = mlop.elementLoads();
                    foreach (ElementLoad eload in eLoads)
                    {
                        int addedToElement = eload.addToElement(elems_, nodes_, elem_id2ind_, ref warning_);
                        if (addedToElement == 0) unused_loads_inds_.Add(eloads_.Count);
                    }

                    eloads_.AddRange(mlop.elementLoads());
                    mloads_.Add(mlop);
                    continue;
                }

                GravityLoad gl = load as GravityLoad;
                if (gl != null)
                {
                    // For example, two gravity loads with load case 1 abort the build on the
                    // second one.
                    if (gravities_.ContainsKey(gl.loadcase))
                    {
                        string str = "Loadcase number " + gl.loadcase.ToString() +
                            " has at least two gravity vectors. Set only one gravity per load-case.";
                        throw new Exception(str);
                    }
                    gravities_[gl.loadcase] = gl;
                    continue;
                }

                ElementLoad el = load as ElementLoad;
                if (el != null)
                {
                    int addedToElement = el.addToElement(elems_, nodes_, elem_id2ind_, ref warning_);
                    // The recorded number is the position that this load takes in eloads_ on the
                    // next line.
                    if (addedToElement == 0) unused_loads_inds_.Add(eloads_.Count);
                    eloads_.Add(el);
                    foreach (string eid in el.beamIds)
                        { id_map_.add(eid); }
                    continue;
                }

                // Any other Load subtype stops the build with an exception naming its type.
                throw new Exception(load.GetType()?.ToString() + ": Unknown load encountered in list of loads.");

            }
            point_tree_.initConnectionCount();
        }

        private List<Support> supports_ = new List<Support>();
        public List<int> duplicate_supports_inds_ = new List<int>();
        /// <summary>
        /// A support on a node that already has one is still added, but its input index is also
        /// recorded in duplicate_supports_inds_. Supports raise max_lc_ind_ the same way loads do.
        /// </summary>
        protected void Add(IReadOnlyList<Support> _supports)
        {
            Dictionary<int, bool> hasDoubles = new Dictionary<int, bool>();
            for (int i = 0; i < _supports.Count; i++)
            {

                if (_supports[i] == null) { continue; }

                Support sp = create_support(i, _supports[i], point_tree_, nodes_, limit_dist_);
                if (hasDoubles.ContainsKey(sp.node_ind))
                    { duplicate_supports_inds_.Add(i); }
                hasDoubles[sp.node_ind] = true;
                supports_.Add(sp);
                max_lc_ind_ = (max_lc_ind_ > sp.loadcase) ? max_lc_ind_ : sp.loadcase;
            }
        }
        
        /// <summary>
        /// A support given by position is snapped to a node within limit_dist. If no node is found,
        /// the build fails. Every support must then have a node index that lies inside the node
        /// list.
        /// </summary>
        private Support create_support(int i,
                                       Support sup,
                                       NKDTreeDupli nodes_tree,
                                       List<Node> vertices,
                                       double limit_dist)
        {
            if (sup.positionSet)
            { 
                int vert_ind = nodes_tree.snapIndex_minConnect(sup.position.X,
                                                               sup.position.Y,
                                                               sup.position.Z,
                                                               limit_dist);
                if (vert_ind != -1)
                    { sup = (Support)sup.Clone();  // shallow clone
                      sup.node_ind = vert_ind; }
                else
                {
                    string msg2 = 
                        "Could not find node at (" + sup.position.X.ToString() + "/" +
                        sup.position.Y.ToString() + "/" + sup.position.Z.ToString() + 
                        ") where support number " + i.ToString() + " is attached.";
                    throw new Exception(msg2);
                }
            }

            if (!sup.indexSet)
            { 
				string msg3 = "Support number " + i.ToString() + " is not attached to any node.";
                throw new Exception(msg3);
            }

            // The range is 0 to the node count minus one. For example, with 10 nodes, index 10 is
            // rejected.
            if (sup.node_ind >= vertices.Count || sup.node_ind < 0)
            {
                string msg1 = "Support number " + i.ToString() + ": node-index " + 
                    sup.node_ind.ToString() + " is out of permissible range.";
                    throw new Exception(msg1);
            }

            return sup;

        }

    }

}
