/*
 * Writes a structural model as a DSTV text file in ISO-10303-21 (STEP) form, using a visitor-style
 * traversal. ModelTraverse.export walks the model in a fixed order: materials, the cross sections
 * used by elements, nodes, supports, elements, each load case with its point, element and mesh
 * loads, and then joints. It calls begin, visit and end hooks that a subclass overrides, with
 * prepare running first and finish running last. ModelDSTVExport overrides these hooks to print
 * numbered "#n=" instructions to the shared TextWriter. It records the number given to each node,
 * material, cross section, load case and element in dictionaries, so later instructions can
 * reference earlier ones, and problems go to a text log read through getLog.
 */
using priletix;
using Load = priletix.Load;
using Node = Quadaria.Nodes.Node;
using Model = Quadaria.Models.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Loads;
using Quadaria.Joints;
using Quadaria.Nodes;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.CrossSections;

namespace Quadaria.Exporters.Deprecated
{
    /// <summary>
    /// Drives the traversal; subclasses must supply prepare and finish, and override only the hooks
    /// they need, since the others do nothing.
    /// </summary>
    public abstract class ModelTraverse
    {
        /// <summary>
        /// Created once in the constructor and never cleared, so messages from repeated export
        /// calls on one instance accumulate in what getLog returns.
        /// </summary>
        StringBuilder _logger;
        /// <summary>
        /// Assigned at the start of each export; print and println write here, so they can only be
        /// used while export runs.
        /// </summary>
        protected TextWriter _product;
        
        // **** Methods for getting some model/element attributes ****

        readonly Dictionary<Guid, int> crosec_ind_ = new Dictionary<Guid, int>();
        /// <summary>
        /// Returns the zero-based index assigned during export, in order of first use by m.elems. A
        /// section no element uses has no entry, and the dictionary indexer then throws
        /// KeyNotFoundException. Lookup is by guid, so CroSec objects sharing a guid share one
        /// index.
        /// </summary>
        protected int crosec_ind(CroSec crosec)
        { return crosec_ind_[crosec.guid]; }
        readonly Dictionary<Guid, int> joint_ind_ = new Dictionary<Guid, int>();
        protected int joint_ind(Joint joint)
        { return joint_ind_[joint.guid]; }


        protected  ModelTraverse()
        { _logger = new StringBuilder(); }
        /// <summary>
        /// Runs after _product is set and before any other hook, so an implementation can write a
        /// file header here.
        /// </summary>
        protected abstract void prepare();
        /// <summary>
        /// Runs last, after endModel, so an implementation can write trailing text here.
        /// </summary>
        protected abstract void finish();

        // **** The model traversal method ****

        public void export(Model m, TextWriter sw) 
        {             
            // Set before prepare so that prepare can already print to the writer.
            _product = sw;
            prepare();
            
            beginModel(m);

            beginMaterials(m.materials);
            foreach (var material in m.materials)
                visitMaterial(m, material);
            endMaterials(m.materials);

            // Cleared so indices from an earlier export on the same instance do not carry over;
            // numbering restarts at zero.
            crosec_ind_.Clear();
            // The begin and end hooks get the full m.crosecs list, but visitCroSec is called only
            // for sections that elements use, once each.
            beginCrosssections(m.crosecs);
            foreach (var element in m.elems)
            {
                if (!crosec_ind_.ContainsKey(element.crosec.guid))
                {
                    // The new index is the current count. For elements using sections A, B, A,
                    // section A gets 0 and B gets 1, and the third element finds A already present
                    // and writes nothing.
                    crosec_ind_[element.crosec.guid] = crosec_ind_.Count;
                    visitCroSec(element.crosec);
                }
            }
            endCrosssections(m.crosecs);

            beginVertices(m.nodes);
            foreach (var v in m.nodes)
                visitVertex(v);
            endVertices(m.nodes);

            beginSupports(m.supports);
            foreach (var sup in m.supports)
                visitSupport(sup);
            endSupports(m.supports);

            beginElements(m.elems);
            foreach (var element in m.elems)
                visitElement(m, element);
            endElements(m.elems);

            // Loads are grouped by load case so that each case's loads are emitted together
            // between its begin and end hooks.
            Dictionary<int, List<PointLoad>> point_loads = new Dictionary<int, List<PointLoad>>();
            Dictionary<int, List<ElementLoad>> element_loads = new Dictionary<int, List<ElementLoad>>();
            Dictionary<int, List<MeshLoad>> mesh_loads = new Dictionary<int, List<MeshLoad>>();
            Dictionary<int, List<Support>> load_supports = new Dictionary<int, List<Support>>();               
            
            // Buckets exist for cases 0 to numLC-1; with numLC of zero no buckets exist, and the
            // load case loop below does not run.
            for (int i=0; i<m.numLC; i++)
            {
                point_loads.Add(i, new List<PointLoad>());
                element_loads.Add(i, new List<ElementLoad>());
                mesh_loads.Add(i, new List<MeshLoad>());
                load_supports.Add(i, new List<Support>());
            }
            
            // A load whose loadcase is negative or not below numLC has no bucket, so the indexer
            // throws KeyNotFoundException partway through, after output has already been written.
            foreach (var pl in m.ploads)
                point_loads[pl.loadcase].Add(pl);
            
            foreach (var el in m.eloads)
                element_loads[el.loadcase].Add(el);

            foreach (var ml in m.mloads)
                mesh_loads[ml.loadcase].Add(ml);

            beginLoadCases(m.numLC);
            for (int i=0; i<m.numLC; i++)
            {
                // Stays null when m.gravities has no entry for this case, so beginLoadCase and
                // endLoadCase overrides must accept a null gravity.
                GravityLoad gravity = null;
                m.gravities.TryGetValue(i, out gravity);

                // Called before the case's supports and loads are visited, so a subclass can
                // register the case first; the DSTV exporter looks up the load case instruction
                // from this step.
                beginLoadCase(i, 
                              gravity,
                              point_loads[i],
                              element_loads[i],
                              mesh_loads[i]);
                
                beginSupports(load_supports[i]);
                for (int item = 0; item < load_supports[i].Count; item++)
                    visitSupport(load_supports[i][item]);
                endSupports(load_supports[i]);

                beginPointLoads(i, point_loads[i]);
                for (int item = 0; item < point_loads[i].Count; item++)
                    visitPointLoad(point_loads[i][item]);
                endPointLoads(i, point_loads[i]);

                beginElementLoads(i, element_loads[i]);
                for (int item = 0; item < element_loads[i].Count; item++)
                    visitElementLoad(m, element_loads[i][item]);
                endElementLoads(i, element_loads[i]);

                beginMeshLoads(i, mesh_loads[i]);
                for (int item = 0; item < mesh_loads[i].Count; item++)
                    visitMeshLoad(mesh_loads[i][item]);
                endMeshLoads(i, mesh_loads[i]);

                endLoadCase(i, 
                            gravity,
                            point_loads[i],
                            element_loads[i],
                            mesh_loads[i]);
            }
            endLoadCases(m.numLC);

            // Joints are visited only after all load cases, and endModel follows them directly.
            foreach (Joint joint in m.joints) visitJoint(joint);
            endModel(m);
            finish();
        }

        // **** Methods for simplifying the output end log generation

        protected void print(string str)
        { _product.Write(str); }
        protected void println(string str)
        { _product.WriteLine(str); }
        /// <summary>
        /// Log text goes to the internal buffer, not to the output writer.
        /// </summary>
        protected void printLog(string str)
        { _logger.Append(str); }
        protected void printLogln(string str)
        { _logger.AppendLine(str); }
        public string getLog()
        {
            return _logger.ToString();
        }

        // **** Visitor methods to be overwriten by the export tools ****

        /// <summary>
        /// This method is called before model export starts.
        /// </summary>
        protected virtual void beginModel(Model m) {}
        /// <summary>
        /// This method is called after model export concluded.
        /// </summary>
        protected virtual void endModel(Model m) {}

        protected virtual void beginVertices(List<Node> vs) { }
        protected virtual void endVertices(List<Node> vs) { }

        protected virtual void beginSupports(List<Support> sps) { }
        protected virtual void endSupports(List<Support> sps) { }

        protected virtual void beginElements(List<ModelElement> es) { }
        protected virtual void endElements(List<ModelElement> es) { }

        protected virtual void beginMaterials(List<FemMaterial> ms) { }
        protected virtual void endMaterials(List<FemMaterial> ms) { }

        protected virtual void beginPointLoads(int lc, List<PointLoad> ps) { }
        protected virtual void endPointLoads(int lc, List<PointLoad> ps) { }

        protected virtual void beginElementLoads(int lc, List<ElementLoad> ps) { }
        protected virtual void endElementLoads(int lc, List<ElementLoad> ps) { }

        protected virtual void beginMeshLoads(int lc, List<MeshLoad> ps) { }
        protected virtual void endMeshLoads(int lc, List<MeshLoad> ps) { }

        protected virtual void beginLoadCases(int num_lcs) { }
        protected virtual void endLoadCases(int num_lcs) { }

        protected virtual void beginCrossSections(List<CroSec> cs) { }
        protected virtual void endCrossSections(List<CroSec> cs) { }
        
        /// <summary>
        /// Receives the same lists that the point, element and mesh load hooks then get for this
        /// case; endLoadCase receives them again afterwards.
        /// </summary>
        protected virtual void beginLoadCase(int id, GravityLoad g, List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls) { }
        protected virtual void endLoadCase(int id, GravityLoad g, List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls) { }

        /// <summary>
        /// These are the cross-section hooks that export calls, around the visitCroSec calls.
        /// </summary>
        protected virtual void beginCrosssections(List<CroSec> cs) { }
        protected virtual void endCrosssections(List<CroSec> cs) { }

        protected virtual void visitVertex(Node v) { }
        protected virtual void visitElement(Model model, ModelElement e) { }
        protected virtual void visitSupport(Support s) { }
        protected virtual void visitMaterial(Model model, FemMaterial m) { }
        protected virtual void visitCroSec(CroSec c) { }
        protected virtual void visitPointLoad(PointLoad p) { }
        protected virtual void visitElementLoad(Model model, ElementLoad l) { }
        protected virtual void visitMeshLoad(MeshLoad m) { }
        protected virtual void visitJoint(Joint m) { }
    }

    // this class exports a model to DSTV (STEP 2)

    public class ModelDSTVExport : ModelTraverse
    {
        /// <summary>
        /// Affects only the name written for circular sections.
        /// </summary>
        public enum Language { english, german };

        /// <summary>
        /// Maps a node's ind to the instruction number of its NODE line. visitVertex fills it, and
        /// elements, supports and point loads read it.
        /// </summary>
        Dictionary<int, int> _node_instruc_mapping;
        /// <summary>
        /// Maps the model's material index to the number of its MATERIAL instruction; materials are
        /// visited before elements read it.
        /// </summary>
        Dictionary<int, int> _mat_instruc_mapping;
        /// <summary>
        /// Maps crosec_ind of a section to its CROSS_SECTION instruction; sections of unsupported
        /// types get no entry.
        /// </summary>
        Dictionary<int, int> _crosec_instruc_mapping;
        /// <summary>
        /// Maps a load case id to its ACTION instruction, which point and element loads reference.
        /// </summary>
        Dictionary<int, int> _loadc_instruc_mapping;
        /// <summary>
        /// Maps an element's ind to its ELEMENT instruction; element loads find their target
        /// element here.
        /// </summary>
        Dictionary<int, int> _elem_instruc_mapping;
        /// <summary>
        /// A value of -1 means no placeholder has been written yet. The first element lacking a
        /// section creates one, and later such elements reuse it.
        /// </summary>
        int _dummy_crossec = -1;
        int _dummy_material = -1;
        /// <summary>
        /// Holds the number the next instruction will get; prepare sets it to 1.
        /// </summary>
        int _instruct_count;
        /// <summary>
        /// Holds the number of the SUBSTRUCTURE instruction, which every NODE line references.
        /// </summary>
        int _substruct_id;
        List<ModelElement> _elems;
        List<Node> _verts;
        Language _language;


        public ModelDSTVExport(Language lang)
        {
            _language = lang;
        }

        /// <summary>
        ///  Add a Step instruction to the output file, return the instruction. index
        /// </summary>
        int addInstruction(String instr)
        {
            // If the count is 5, this prints "#5=..." followed by the text, returns 5, and leaves
            // the count at 6 for the next call.
            println("#" + _instruct_count.ToString() + "=" + instr);
            _instruct_count++;
            return _instruct_count - 1;
        }

        /// <summary>
        ///  Add a vertex in 3D geometry/mesh coordinates 
        /// </summary>
        protected int addVertex(Point3 v)
        {
            // Numbers are formatted with the invariant culture, so the decimal separator is
            // always a point.
            return addInstruction("VERTEX($," +
                (v.X * 1000.0).ToString(CultureInfo.InvariantCulture) + "," +
                (v.Y * 1000.0).ToString(CultureInfo.InvariantCulture) + "," +
                (v.Z * 1000.0).ToString(CultureInfo.InvariantCulture) + ",$);");
        }

        /// <summary>
        /// Uses local time without an offset. The separators are quoted literals, so the current
        /// culture cannot change the dash and colon characters.
        /// </summary>
        String timeStemp()
        {
            return DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
        }


        // **** Visitor methods for exporting elements (overriden from ModelTraverse) ****

        protected override void prepare()
        {
            // New maps each run let one instance export several times, because the Dictionary.Add
            // calls in the visitors would otherwise throw on keys left from a previous run.
            _node_instruc_mapping = new Dictionary<int, int>();
            _mat_instruc_mapping = new Dictionary<int, int>();
            _crosec_instruc_mapping = new Dictionary<int, int>();
            _loadc_instruc_mapping = new Dictionary<int, int>();
            _elem_instruc_mapping = new Dictionary<int, int>();
            _dummy_crossec = -1;
            _dummy_material = -1;

            // Instruction numbers start at 1, so the first "#" line written is #1.
            _instruct_count = 1;
            // Writes the header section, including a fixed file name, the current timestamp and
            // the version string from License.version().
            println("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('PSS_2000_04'),'2(IN)/2(OUT)');" +
                "\nFILE_NAME('export.stp','" + timeStemp() + "',('Author'),('Company'),'" + Quadaria.Licenses.License.version() + "');" +
                "\nFILE_SCHEMA(('PSS_2000_04'));\nENDSEC;");
        }

        protected override void finish()
        {
            // Closes the file after endModel has closed the DATA section.
            println("END-ISO-10303-21;");
        }

        protected override void beginModel(Model m)
        {
            // Opens the DATA section that holds every numbered instruction.
            println("DATA;");
            // The three points are the origin, a unit step along X and a unit step along Z.
            // Because numbers are consecutive, v, v+1 and v+2 address them; after prepare they are
            // #1 to #3, and the substructure becomes #4.
            int v = addInstruction("VERTEX($,0.0,0.0,0.0,$);");
            addInstruction("VERTEX($,1.0,0.0,0.0,$);");
            addInstruction("VERTEX($,0.0,0.0,1.0,$);");
            _substruct_id = addInstruction("SUBSTRUCTURE(1,.THREE_DIM.,'',#" +
                v.ToString() + ",#" +
                (v + 1).ToString() + ",#" +
                (v + 2).ToString() + ");");

        }

        protected override void endModel(Model m)
        {
            // Closes the DATA section; finish then writes the end marker.
            println("ENDSEC;");
        }

        protected override void beginVertices(List<Node> vs) { _verts = vs; }
        protected override void endVertices(List<Node> vs) { }

        protected override void beginElements(List<ModelElement> es) { _elems = es; }
        protected override void endElements(List<ModelElement> es) { }

        protected override void beginMaterials(List<FemMaterial> ms) { }
        protected override void endMaterials(List<FemMaterial> ms) { }


        protected override void visitVertex(Node v)
        {
            // The VERTEX is written before the NODE because the NODE line references its number.
            // For example, if the next number is 10, node ind 0 produces VERTEX #10 and NODE #11,
            // named 'EXP_0' and numbered 1.
            int vert = addVertex(v.pos);
            int node = addInstruction("NODE('EXP_" + v.ind.ToString() +
                "'," + (v.ind + 1).ToString() + ",'',#" +
                _substruct_id.ToString() + ",#" +
                vert.ToString() + ");");
            // Add throws ArgumentException if two nodes share an ind.
            _node_instruc_mapping.Add(v.ind, node);
        }

        /// <summary>
        /// Called once per used section, in first-use order. Only beam sections produce output;
        /// springs and other types are only logged. Because those types get no mapping entry,
        /// elements using them fall back to the placeholder section in visitElement.
        /// </summary>
        protected override void visitCroSec(CroSec c)
        {
            if (c is CroSec_Beam)
            {
                CroSec_Beam beam = (CroSec_Beam)c;

                // The trapezoid test sits inside the box branch, so it is reached only for
                // sections that are also CroSec_Box, and for those it takes priority over the HR
                // box form.
                if (c is CroSec_Box)
                {
                    if (c is CroSec_Trapezoid)
                    {
                        CroSec_Trapezoid bo = (CroSec_Trapezoid)c;
                        // The SB name lists upper width, lower width and height, each scaled by
                        // 1000, joined by 'X' in the first name and by '/' in the second; the
                        // remaining parameters are left as $. For example, 0.25, 0.5 and 0.75 give
                        // 'SB250X500X750'.
                        int cr = addInstruction("CROSS_SECTION(" + crosec_ind(c).ToString() + ",.SO.,$," +
                                "'SB" + (bo.uf_width * 1000.0).ToString() + "X" +
                                        (bo.lf_width * 1000.0).ToString() + "X" +
                                        (bo._height * 1000.0).ToString() +
                                "','SB " + (bo.uf_width * 1000.0).ToString() + "/" +
                                           (bo.lf_width * 1000.0).ToString() + "/" +
                                           (bo._height * 1000.0).ToString() + "',$,$,$,$,$,$,$,$," +
                                        "$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
                        _crosec_instruc_mapping.Add(crosec_ind(c), cr);
                    }
                    else
                    {
                        CroSec_Box bo = (CroSec_Box)c;
                        // The HR name holds six values, with the third being height minus upper
                        // flange thickness. For example, _height 0.5 and uf_thick 0.125 give 375
                        // in that position.
                        int cr = addInstruction("CROSS_SECTION(" + crosec_ind(c).ToString() + ",.SO.,$," +
                                "'HR" + (bo.uf_width * 1000.0).ToString() + "X" +
                                        (bo.uf_thick * 1000.0).ToString() + "X" +
                                        ((bo._height - bo.uf_thick) * 1000.0).ToString() + "X" +
                                        (bo.lf_thick * 1000.0).ToString() + "X" +
                                        (bo.uf_width * 1000.0).ToString() + "X" +
                                        (bo.lf_width * 1000.0).ToString() +
                                "','HR " + (bo.uf_width * 1000.0).ToString() + "/" +
                                           (bo.uf_thick * 1000.0).ToString() + "/" +
                                           ((bo._height - bo.uf_thick) * 1000.0).ToString() + "/" +
                                           (bo.lf_thick * 1000.0).ToString() + "/" +
                                           (bo.uf_width * 1000.0).ToString() + "/" +
                                           (bo.lf_width * 1000.0).ToString() +
                                "',$,$,$,$,$,$,$,$,$,$," +
                                "$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
                        _crosec_instruc_mapping.Add(crosec_ind(c), cr);
                    }
                }
                else if (c is CroSec_Circle)
                {
                    string name = "";
                    // German output uses "Rohr" and any other language uses "Pipe", as the name
                    // prefix for circular sections.
                    if (_language == Language.german)
                        name = "Rohr";
                    else
                        name = "Pipe";


                    CroSec_Circle bo = (CroSec_Circle)c;
                    // The outer size from getHeight() and the wall thickness, each scaled by 1000,
                    // appear both in the names and as numeric parameters.
                    int cr = addInstruction("CROSS_SECTION(" + (crosec_ind(c) + 1).ToString() + 
                        ",.RO.,$," +
                                "'" + name + 
                                (bo.getHeight() * 1000.0).ToString() + "X" +
                                (bo.thick * 1000.0).ToString() + 
                              "','" + name + " " + 
                                (bo.getHeight() * 1000.0).ToString() + "/" +
                                (bo.thick * 1000.0).ToString() + 
                                "'," +
                                (bo.getHeight() * 1000.0).ToString() + 
                                ",$," +
                                (bo.thick * 1000.0).ToString() + 
                                ",$,$,$,$,$,$,$,$,$,$," +
                        "$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
                    _crosec_instruc_mapping.Add(crosec_ind(c), cr);
                }
                else if (c is CroSec_I)
                {
                    CroSec_I bo = (CroSec_I)c;
                    // The name carries height, upper flange width and thickness, web thickness,
                    // lower flange width and thickness, and two zeros. The numeric fields repeat
                    // height, upper width, web and upper flange thickness, and put the lower
                    // flange thickness further along among the $ placeholders.
                    int cr = addInstruction("CROSS_SECTION(" + crosec_ind(c).ToString() + ",.I.,$," +
                                "'IU" + (bo._height * 1000.0).ToString() + "X" +
                                        (bo.uf_width * 1000.0).ToString() + "X" +
                                        (bo.uf_thick * 1000.0).ToString() + "X" +
                                        (bo.w_thick * 1000.0).ToString() + "X" +
                                        (bo.lf_width * 1000.0).ToString() + "X" +
                                        (bo.lf_thick * 1000.0).ToString() + "X0X0" +
                                "','IU " + (bo._height * 1000.0).ToString() + "/" +
                                           (bo.uf_width * 1000.0).ToString() + "/" +
                                           (bo.uf_thick * 1000.0).ToString() + "/" +
                                           (bo.w_thick * 1000.0).ToString() + "/" +
                                           (bo.lf_width * 1000.0).ToString() + "/" +
                                           (bo.lf_thick * 1000.0).ToString() + "/0/0'," +
                                           (bo._height * 1000.0).ToString() + "," +
                                           (bo.uf_width * 1000.0).ToString() + "," +
                                           (bo.w_thick * 1000.0).ToString() + "," +
                                           (bo.uf_thick * 1000.0).ToString() + "," +
                                           "0.00,$,$,$,$,$,$,$,$,$,$," +
                                           (bo.lf_thick * 1000.0).ToString() + ",$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
                    _crosec_instruc_mapping.Add(crosec_ind(c), cr);
                }
            }
            else if (c is CroSec_Spring)
            {
                // No instruction is written for spring sections, so elements that use one receive
                // the placeholder section.
                printLogln("Spring is not allowed " + c.GetType().ToString());
            }
            else
            {
                printLogln("Could not export crosssection of type " + c.GetType().ToString());
            }

        }

        /// <summary>
        /// Writes one ELEMENT line per element, plus an orientation vertex. Beams can also get
        /// end-release and eccentricity lines. References use numbers recorded earlier for nodes,
        /// sections and materials, with placeholders substituted when a section or material is
        /// missing.
        /// </summary>
        protected override void visitElement(Model model, ModelElement e)
        {

            // Both end nodes must already be registered. Otherwise the element is logged and
            // skipped, leaving no ELEMENT line and no entry in _elem_instruc_mapping, so loads on
            // it are skipped later.
            if (!_node_instruc_mapping.ContainsKey(e.node_inds[0]))
            {
                printLogln("element [" + e.id + "] has invalid start node index :" + e.node_inds[0].ToString() + ".");
                return;
            }
            if (!_node_instruc_mapping.ContainsKey(e.node_inds[1]))
            {
                printLogln("element [" + e.id + "] has invalid end node index :" + e.node_inds[1].ToString() + ".");
                return;
            }

            int v1 = _node_instruc_mapping[e.node_inds[0]];
            int v2 = _node_instruc_mapping[e.node_inds[1]];

            // The finite element found by fe_id is passed to localCoSys, and the third axis of the
            // returned system is used for orientation.
            Element fe = model.febmodel.element(e.fe_id);
            Vector3[] local_cs = e.localCoSys(fe);
            Vector3 vec_pos = new Vector3(model.nodes[e.node_inds[0]].pos) + local_cs[2]; // the orientation node is on the vector projected from the start node.

            // The orientation point is written as its own VERTEX and referenced as #m. For
            // example, a start node at (1,2,0) with a third axis of (0,0,1) gives (1,2,1), written
            // as 1000,2000,1000.
            int m = addVertex(new Point3(vec_pos));

            int cr = -1;
            // Sections whose type produced no CROSS_SECTION line, such as springs, take this
            // branch.
            if (!_crosec_instruc_mapping.ContainsKey(crosec_ind(e.crosec)))
            {
                printLogln("cross section not found for element [" + e.id + "].");
                if (_dummy_crossec == -1)
                {
                    // The placeholder is an SB 50/50/100 section with no number ($). It is written
                    // at most once per export, because prepare resets _dummy_crossec to -1.
                    _dummy_crossec = addInstruction("CROSS_SECTION(" + "$" + ",.SO.,$," +
                                "'SB" + (50).ToString() + "X" +
                                        (50).ToString() + "X" +
                                        (100).ToString() +
                                "','SB " + (50).ToString() + "/" +
                                           (50).ToString() + "/" +
                                           (100).ToString() + "',$,$,$,$,$,$,$,$," +
                                        "$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
                    cr = _dummy_crossec;
                }
                else
                    cr = _dummy_crossec;
            }
            else
            {
                cr = _crosec_instruc_mapping[crosec_ind(e.crosec)];
            }
            int f = -1;
            // The lookup goes through model.material_ind of the section's material; materials were
            // all visited before the elements.
            if (!_mat_instruc_mapping.ContainsKey(model.material_ind(e.crosec.material)))
            {
                printLogln("material not found for element [" + e.id + "].");
                if (_dummy_material == -1)
                {
                    // The placeholder material is written with fixed literal values, at most once
                    // per export, and shared by every element whose material is missing.
                    _dummy_material = addInstruction("MATERIAL(" + "$" + "," +
                                "Steel" + "," +
                                "210000" + "," +
                                "80760" + "," +
                                "785/1000000." + "," +
                                "1" + "," +
                                "235.0" + "," +
                                "$" + "," +
                                "$" + "," +
                                "$" + ");");
                }
                f = _dummy_material;
            }
            else
                f = _mat_instruc_mapping[model.material_ind(e.crosec.material)];

            int ne = -1;
            // Types are tested in the order truss, spring, beam, then anything else; an object
            // matching more than one test takes the first.
            if (e is ModelTruss)
            {
                ModelTruss e1 = (ModelTruss) e;

                // The truss line stamps the current time, references the section twice (once for
                // each end), then the material.
                ne = addInstruction("ELEMENT('ELEM_" + e.ind.ToString() + "',1," +
                                    "'" + timeStemp() + "'," +
                                    ".TRUSS.," +
                                    "(#" + v1.ToString() + "," +
                                    "#" + v2.ToString() + ")," +
                                    "#" + m.ToString() + ",$,$," +
                                    "#" + cr.ToString() + "," +
                                    "#" + cr.ToString() + "," +
                                    "#" + f.ToString() + ");");
            }
            else if (e is ModelSpring)
            {
                // Springs are written with the same BEAM layout as the fallback branch, and a log
                // line records the substitution.
                printLogln("element '" + e.id + "' is of non-exportable type SPRING. Will be exported as type BEAM.");
                ModelSpring e1 = (ModelSpring)e;

                ne = addInstruction("ELEMENT('ELEM_" + e.ind.ToString() + "',1," +
                                    "'" + timeStemp() + "'," +
                                    ".BEAM.," +
                                    "(#" + v1.ToString() + "," +
                                    "#" + v2.ToString() + ")," +
                                    "#" + m.ToString() + ",$,$," +
                                    "#" + cr.ToString() + "," +
                                    "#" + cr.ToString() + "," +
                                    "#" + f.ToString() + ");");
            }
            else if (e is ModelBeam)
            {
                ModelBeam e1 = (ModelBeam)e;

                // Beams leave the date field empty instead of stamping the time.
                ne = addInstruction("ELEMENT('ELEM_" + e.ind.ToString() + "',1," +
                                    "''," +
                                    ".BEAM.," +
                                    "(#" + v1.ToString() + "," +
                                    "#" + v2.ToString() + ")," +
                                    "#" + m.ToString() + ",$,$," +
                                    "#" + cr.ToString() + "," +
                                    "#" + cr.ToString() + "," +
                                    "#" + f.ToString() + ");");
                // A beam without a joint gets no connectivity lines.
                Joint joint = e1.joint;
                if (joint != null)
                {
                    // The index i selects the start end (0) or the end end (1). In condition(i),
                    // true means the degree of freedom is FREE here, which is the opposite of
                    // visitSupport, where true means CONSTRAINED.
                    for (int i = 0; i < 2; i++)
                    {
                        List<bool> cond = joint.condition(i);
                        string con = "";
                        bool found = false;
                        // Each entry adds one LAGER_TYP term with a trailing comma, and "$);" then
                        // closes the list. For example, [false,false,false,false,true,true] gives
                        // four CONSTRAINED terms, then two FREE terms, and sets found.
                        foreach (bool val in cond)
                        {
                            if (val)
                            {
                                found = true;
                                con += "LAGER_TYP(.FREE.),";
                            }
                            else
                            {
                                con += "LAGER_TYP(.CONSTRAINED.),";
                            }
                        }
                        // found is set only when a degree of freedom is FREE, so a connectivity
                        // instruction is written only for ends with a release.
                        if (found)
                        {
                            // The node instruction for this end comes from node_inds[i]; the
                            // guards at the top of the method ensure both ends are registered.
                            int node = _node_instruc_mapping[e.node_inds[i]];

                            addInstruction("ELEMENT_NODE_CONNECTIVITY(" +
                                        "1" + "," +
                                        "#" + ne.ToString() + "," +
                                        "#" + node.ToString() + "," +
                                        ".ECS." + "," +
                                        con +
                                        "$);");
                        }
                    }
                }
                // The same total eccentricity vector, scaled by 1000, is written twice, once for
                // the start node and once for the end node.
                if (e1.hasEccent)
                {
                    Vector3 ecc = e1.totalEccentricity(model);
                    addInstruction("ELEMENT_ECCENTRICITY(" +
                                    "$" + "," +
                        ".SCS." + "," +
                        "#" + ne.ToString() + "," +
                        "#" + v1.ToString() + "," +
                                    (ecc.X * 1000.0).ToString() + "," +
                                    (ecc.Y * 1000.0).ToString() + "," +
                                    (ecc.Z * 1000.0).ToString() + ");");
                    addInstruction("ELEMENT_ECCENTRICITY(" +
                                    "$" + "," +
                        ".SCS." + "," +
                        "#" + ne.ToString() + "," +
                        "#" + v2.ToString() + "," +
                                    (ecc.X * 1000.0).ToString() + "," +
                                    (ecc.Y * 1000.0).ToString() + "," +
                                    (ecc.Z * 1000.0).ToString() + ");");
                }
            }
            else
            {
                // Unrecognised types are still written as BEAM so that loads and references to
                // them resolve.
                printLogln("Could not export element of type " + e.GetType().ToString());
                ne = addInstruction("ELEMENT('ELEM_" + e.ind.ToString() + "',1," +
                                    "'" + timeStemp() + "'," +
                                    ".BEAM.," +
                                    "(#" + v1.ToString() + "," +
                                    "#" + v2.ToString() + ")," +
                                    "#" + m.ToString() + ",$,$," +
                                    "#" + cr.ToString() + "," +
                                    "#" + cr.ToString() + "," +
                                    "#" + f.ToString() + ");");
            }
            // An entry is added even when ne came from a fallback branch; a duplicate ind makes
            // Add throw ArgumentException.
            _elem_instruc_mapping.Add(e.ind, ne);
        }
        /// <summary>
        /// Runs before this case's loads are visited, so the ACTION number is available in
        /// _loadc_instruc_mapping when they look it up. Case id 0 becomes 'LC_0' with number 1.
        /// Gravity components are written unscaled, or as three zeros when there is no gravity,
        /// followed by a factor of 1.
        /// </summary>
        protected override void beginLoadCase(int id, GravityLoad g, List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls)
        {
            int lc = -1;
            if (g == null)
                lc = addInstruction("ACTION(" +
                                    "'LC_" + id.ToString() + "'," +
                                    (id+1).ToString() + "," + 
                                    "''," +
                                    ".PERMANENT." + "," + 
                                    "0.000000000" + "," +
                                    "0.000000000" + "," +
                                    "0.000000000" + "," +
                                    "1.000000000,'LC_" + id.ToString() + "');");
            else
                lc = addInstruction("ACTION(" +
                                    "'LC_" + id.ToString() + "'," +
                                    (id+1).ToString() + "," +
                                    "''," +
                                    ".PERMANENT." + "," +
                                    g.force.X.ToString() + "," +
                                    g.force.Y.ToString() + "," +
                                    g.force.Z.ToString() + "," +
                                    "1.000000000,'LC_" + id.ToString() + "');");
            _loadc_instruc_mapping.Add(id, lc);
        }

        /// <summary>
        /// Joint releases are written while visiting beams, as ELEMENT_NODE_CONNECTIVITY lines, so
        /// this visitor writes nothing.
        /// </summary>
        protected override void visitJoint(Joint m) {}

        /// <summary>
        /// E(0) and G3(0) are divided by 1000, gamma() by 1000000 and fy(0) by 1000; for example,
        /// E(0) of 2000 is written as 2. The name is inserted unquoted.
        /// </summary>
        protected override void visitMaterial(Model model, FemMaterial m)
        {
            int ii = addInstruction("MATERIAL(" +
                                    "$" + "," +
                                    m.name + "," +
                                    (m.E(0) / 1000.0).ToString() + "," +
                                    (m.G3(0) / 1000.0).ToString() + "," +
                                    (m.gamma() / 1000000.0).ToString() + "," +
                                    "1.0" + "," +
                                    (m.fy(0) / 1000.0).ToString() + "," +
                                    "$" + "," +
                                    "$" + "," +
                                    "$" + ");");

            // This entry is what visitElement looks up through model.material_ind for each
            // element's section material.
            _mat_instruc_mapping.Add(model.material_ind(m), ii);
        }

        protected override void visitPointLoad(PointLoad p)
        {
            // An unknown node or load case is logged and the load skipped, instead of throwing as
            // visitSupport does.
            if (!_node_instruc_mapping.ContainsKey(p.node_ind))
            {
                printLogln("error export point load: node[" + p.node_ind.ToString() + "] was not found.");
                return;
            }
            if (!_loadc_instruc_mapping.ContainsKey(p.loadcase))
            {
                printLogln("error export point load: loadcase[" + p.loadcase.ToString() + "] was not found.");
                return;
            }
            int node = _node_instruc_mapping[p.node_ind];
            int lc = _loadc_instruc_mapping[p.loadcase];

            // One NODAL_ACTION is written per nonzero force component, scaled by 1000, so an
            // all-zero load writes nothing. For example, a force of (0,0,-2.5) on node ind 3 gives
            // one UZ line with number 4 and value -2500.
            if (p.force.X != 0.0) addInstruction("NODAL_ACTION(" +
                   (p.node_ind+1).ToString() + "," +
                    "(#" + node.ToString() + ")" + "," +
                    "#" + lc.ToString() + "," +
                    ".WCS." + "," +
                    ".UX." + "," +
                    ".FORCE." + "," +
                    (p.force.X * 1000.0).ToString() +
                ");");
            if (p.force.Y != 0.0) addInstruction("NODAL_ACTION(" +
                   (p.node_ind+1).ToString() + "," +
                    "(#" + node.ToString() + ")" + "," +
                    "#" + lc.ToString() + "," +
                    ".WCS." + "," +
                    ".UY." + "," +
                    ".FORCE." + "," +
                    (p.force.Y * 1000.0).ToString() +
                ");");
            if (p.force.Z != 0.0) addInstruction("NODAL_ACTION(" +
                   (p.node_ind+1).ToString() + "," + 
                    "(#" + node.ToString() + ")" + "," +
                    "#" + lc.ToString() + "," +                    
                    ".WCS." + "," +
                    ".UZ." + "," +
                    ".FORCE." + "," +
                    (p.force.Z * 1000.0).ToString() +
                ");");
        }

        /// <summary>
        /// Exports a beam action to a STEP element action instruction
        /// </summary>
        void addElementAction(int elem_id, int lc, double len, Load.loadOrientation ori, string component, double value)
        {
            // A zero component produces no line, so callers can pass all three components without
            // checking them.
            if (value == 0.0) return;
            string orientation = "";

            // global maps to WCS_ECS and proj maps to WCS; every other orientation is written as
            // ECS.
            switch (ori)
            {
                case Load.loadOrientation.global: orientation = "WCS_ECS"; break;
                case Load.loadOrientation.proj: orientation = "WCS"; break;
                default: orientation = "ECS"; break;
            }
            // The action spans from 0.0 to len with the same value at both ends, which describes a
            // constant load over the element.
            int node = addInstruction("ELEMENT_ACTION(" +
                "$," + 
                "(#" + elem_id.ToString() + ")" + "," +
                "#" + lc.ToString() + "," +
                "." + orientation + "." + "," +
                "0.0" + "," +
                len.ToString() + "," +
                "." + component + "." + "," +
                ".FORCE." + "," +
                value.ToString() + "," +
                value.ToString() + ");");
        }

        /// <summary>
        /// Exports a strain or a uniformly distributed element load to a STEP element action instruction
        /// </summary>
        protected override void visitElementLoad(Model model, ElementLoad l)
        {
            // A load whose case has no ACTION instruction is logged and skipped.
            if (!_loadc_instruc_mapping.ContainsKey(l.loadcase))
            {
                printLogln("error export element load: loadcase " + l.loadcase.ToString() + " not found.");
                return;
            }

            int lc = _loadc_instruc_mapping[l.loadcase];

            // The load's beamIds are resolved through the model's element selector to element
            // indices. Each index is then used both for _elem_instruc_mapping and for model.elems.
            List<int> element_selection = model.element_selector.select(l.beamIds);

            // strain load
            {
                // Strain loads are tested first; any other load type goes to the uniform load
                // branch.
                StrainLoad el = l as StrainLoad;
                if (el != null)
                {
                    foreach(int i in element_selection)
                    {
                        int fe_id;
                        if (_elem_instruc_mapping.TryGetValue(i, out fe_id))
                        {
                            // Only straight-line elements get strain actions; other elements, and
                            // elements never written, are skipped without a log line.
                            ModelElementStraightLine beam = model.elems[i] as ModelElementStraightLine;
                            if (beam != null)
                            {
                                // Strain is written as a TEMPERATURE action along X over the full
                                // length, scaled by 1000, with Eps0 unscaled at both ends.
                                int node = addInstruction("ELEMENT_ACTION(" +
                                    "$," +
                                    "(#" + fe_id.ToString() + ")" + "," +
                                    "#" + lc.ToString() + "," +
                                    ".WCS_ECS." + "," +
                                    "0.0" + "," +
                                    (beam.elementLength(model) * 1000.0).ToString() + "," +
                                    ".X." + "," +
                                    ".TEMPERATURE." + "," +
                                    el.Eps0.ToString() + "," +
                                    el.Eps0.ToString() + ");");
                            }
                        }
                    }
                }
                else // uniform load
                {
                    UniformlyDistLoad fl = l as UniformlyDistLoad;
                    if (fl != null)
                    {
                        foreach(int i in element_selection)
                        {
                            int fe_id;
                            if (_elem_instruc_mapping.TryGetValue(i, out fe_id))
                            {
                                // Only ModelBeam elements receive uniform loads; other selected
                                // elements are skipped without a log line.
                                ModelBeam beam = model.elems[i] as ModelBeam;
                                if (beam != null)
                                {
                                    // The length is scaled by 1000 while the load components are
                                    // passed as given, and addElementAction drops any component
                                    // that is zero.
                                    double len = beam.elementLength(model) * 1000.0;
                                    addElementAction(fe_id, lc, len, l.fe_orient, "UX", fl.Load.X);
                                    addElementAction(fe_id, lc, len, l.fe_orient, "UY", fl.Load.Y);
                                    addElementAction(fe_id, lc, len, l.fe_orient, "UZ", fl.Load.Z);
                                }
                            }
                        }
                    }
                    else
                        printLogln("Could not export load of type " + l.GetType().ToString());
                }
            }
        }

        /// <summary>
        /// Mesh loads produce no output.
        /// </summary>
        protected override void visitMeshLoad(MeshLoad m) { }

        protected override void visitSupport(Support s)
        {
            // This lookup has no guard, so a support on an unregistered node throws
            // KeyNotFoundException. It relies on nodes being visited before supports.
            int n = _node_instruc_mapping[s.node_ind];
            string components = "";
            // Six conditions are written, and here true means CONSTRAINED. For example, all true
            // gives six CONSTRAINED terms.
            for (int i = 0; i < 6; i++)
                components += s.Condition[i] ? "LAGER_TYP(.CONSTRAINED.)," : "LAGER_TYP(.FREE.),";

            // The support's global rotations are written in degrees, unscaled, before the six
            // condition terms.
            Vector3 rot = s.globalRotationsDeg();

            addInstruction("BOUNDARY_CONDITION(" +
                   "$" + "," +
                   "#" + n.ToString() + "," +
                   rot.X.ToString() + "," + 
                   rot.Y.ToString() + "," + 
                   rot.Z.ToString() + "," + 
                   components + 
                   "$" +
                ");");
        }
    }
}
