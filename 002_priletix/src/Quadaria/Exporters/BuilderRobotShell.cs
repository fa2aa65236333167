/*
 * Serializes a structural model into ISO-10303-21 text in which every entity is a numbered line
 * "#n=...", and later entities refer back to earlier ones by those numbers. The abstract builder
 * keeps one growing text buffer and an instruction counter. It also keeps dictionaries that map
 * model indices (nodes, materials, load cases, elements) and cross-section GUIDs to the
 * instruction numbers already written, and each build method looks up these maps to emit its
 * references. That gives a required call order: newProduct first; nodes, materials and cross
 * sections before elements; load cases before point loads, supports and element loads; elements
 * before their element loads; finishProduct last. The version string switches a few
 * target-specific conventions, and the derived English robot builder supplies shape codes and
 * designation strings for cross sections that have no alias name.
 */
namespace Quadaria.Exporters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using Quadaria.Models;
    using Quadaria.CrossSections;
    using Quadaria.Elements;
    using Quadaria.Materials;
    using Quadaria.Supports;
    using Quadaria.Loads;
    using Quadaria.Utilities;

    /// <summary>
    /// Creation of the product describing the structural model.
    /// </summary>
    /// 
    public abstract class BuilderDSTV : ExportBuilder
    {
        /// <summary>
        /// Helper to log errors.
        /// </summary>
        private StringBuilder _logger = new StringBuilder();

        /// <summary>
        /// the STEP file.
        /// </summary>
        private StringBuilder _product = new StringBuilder();

        /// <summary>
        /// Instruction counter.
        /// </summary>
        private int _instruct_count = 0;

        /// <summary>
        /// Instruction number of the substructure.
        /// </summary>
        private int _substruct_id;

        /// <summary>
        /// Mapping from node numbers inside model to the
        /// instructions in the exchange file.
        /// </summary>
        protected Dictionary<int, int> _node_inst = new Dictionary<int,int>();

        /// <summary>
        /// Mapping from material numbers in model to
        /// the instructions in the exchange file.
        /// </summary>
        private Dictionary<int, int> _mat_inst = new Dictionary<int, int>();

        /// <summary>
        /// Mapping from cross-section ids to the instructions
        /// in the exchange file.
        /// </summary>
        private Dictionary<Guid, int> _crosec_inst = new Dictionary<Guid, int>();

        /// <summary>
        /// Mapping from load-case numbers in model to
        /// the instructions in the exchange file.
        /// </summary>
        protected Dictionary<int, int> _loadcase_inst = new Dictionary<int, int>();

        /// <summary>
        /// Mapping from element numbers in model to
        /// the instructions in the exchange file.
        /// </summary>
        private Dictionary<int, int> _elem_inst = new Dictionary<int, int>();

        /// <summary>
        /// Mapping from model internal names to Quadaria names.
        /// </summary>
        private Dictionary<string, List<string>> _alias_CSName = new Dictionary<string, List<string>>();

        /// <summary>
        /// Target-version label compared against "RSTAB6", "RSTAB7" and "RSTAB8" to switch node
        /// order, support rotation sign and temperature scaling; any other value triggers none of
        /// these switches. The derived constructor sets it.
        /// </summary>
        protected string version;

        /// <summary>
        /// Each overload returns a complete CROSS_SECTION instruction body for a section without an
        /// alias name; buildCroSec picks the overload through its cast and passes the next
        /// cross-section number.
        /// </summary>
        protected abstract string buildNonStandardCroSec(CroSec_Circle cr, int crosec_num);

        protected abstract string buildNonStandardCroSec(CroSec_Trapezoid cr, int crosec_num);

        protected abstract string buildNonStandardCroSec(CroSec_Box cr, int crosec_num);

        protected abstract string buildNonStandardCroSec(CroSec_I cr, int crosec_num);

        protected abstract string buildNonStandardCroSec(CroSec_Spring cr, int crosec_num);

        public void setCroSecAliasNames(Dictionary<string, List<string>> alias_CSName)
        {
            // Keys are cross-section names; values hold the export name in element 0 and an
            // optional second name in element 1. The aliases only take effect if this is set
            // before buildCroSec, and the dictionary is held by reference.
            _alias_CSName = alias_CSName;
        }

        /// <summary>
        /// Access to the product (the result of the STEP file creation).
        /// </summary>
        /// <returns>The product: the content of the STEP file.</returns>
        public StringBuilder getProduct()
        {
            // Returns the live buffer, so text appended by later build calls also shows up in a
            // reference already handed out.
            return _product;
        }

        /// <summary>
        /// Adds an instruction to the product.
        /// Additionally it creates a number.
        /// </summary>
        /// <param name="instr">The instruction that will be appended at the end
        /// of the store.</param>
        /// <returns>the number associated with the new instruction.</returns>
        protected int addInstruction(string instr)
        {
            // Numbers are handed out sequentially: with the counter at 5 this writes "#5=..." and
            // returns 5, leaving the counter at 6. Callers keep the returned number so that later
            // entities can reference this one.
            _product.AppendLine("#" + _instruct_count.ToString() + "=" + instr);
            _instruct_count++;
            return _instruct_count - 1;
        }

        private string timeStemp()
        {
            // Local time in an ISO 8601-like form without a time zone; it is used in the file
            // header and in every ELEMENT instruction.
            return DateTime.Now.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
        }

        /// <summary>
        /// Initializes a new STEP-file. The instruction counter is set to one
        /// and a default stamp inserted into the file stream.
        /// </summary>
        public override void newProduct()
        {
            // Numbering restarts at 1, so no instruction written after this carries #0.
            _instruct_count = 1;

            // add default string to STEP file.
            _product.AppendLine("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('PSS_2000_04'),'2(IN)/2(OUT)');" +
                "\nFILE_NAME('export.stp','" + timeStemp() + "',('Author'),('Company'),'" + Licenses.License.version() + "');\nFILE_SCHEMA(('PSS_2000_04'));\nENDSEC;");
            _product.AppendLine("DATA;");

            // The three VERTEX calls run left to right before the outer call completes, so they
            // become #1, #2 and #3 and the SUBSTRUCTURE itself becomes #4. Every NODE later points
            // to this substructure number.
            _substruct_id = addInstruction("SUBSTRUCTURE(1,.THREE_DIM.,'',#" +
                    addInstruction("VERTEX($,0.0,0.0,0.0,$);") + ",#" +
                    addInstruction("VERTEX($,1.0,0.0,0.0,$);") + ",#" +
                    addInstruction("VERTEX($,0.0,0.0,1.0,$);") + ");");
        }

        /// <summary>
        /// Called after the content of the STEP-file was created.
        /// Adds default information to the stream.
        /// </summary>
        public override void finishProduct()
        {
            // Closes the DATA section opened in newProduct and ends the exchange file.
            _product.AppendLine("ENDSEC;");
            _product.AppendLine("END-ISO-10303-21;");
        }

        public override void buildMaterial(FemMaterial material, int material_ind)
        {
            // Numbers use the invariant culture, so the decimal separator is always a point. Each
            // model value is divided by 1000 or 1e6 as noted per field, alphaT is passed unscaled,
            // and the last three fields stay empty ($).
            int material_instr = addInstruction("MATERIAL($,'" +
                material.name + "'," +// Material name
                (material.E(0) / 1000.0).ToString(CultureInfo.InvariantCulture) + "," +                          // Young's Modulus of elasticity [MPa]
                (material.G3(0) / 1000.0).ToString(CultureInfo.InvariantCulture) + "," +                          // Shear Modulus [MPa]
                (material.gamma() / 1e6).ToString(CultureInfo.InvariantCulture) + "," +                          // Specific gravity [kN/m3]
                (material.alphaT(0)).ToString(CultureInfo.InvariantCulture) + "," +                           // Coefficient of thermal expansion 
                (material.fy(0) / 1000.0).ToString(CultureInfo.InvariantCulture) +
                ",$,$,$);");
            // Dictionary.Add throws if the same material index is built twice; buildElement later
            // resolves an element's material index through this map.
            _mat_inst.Add(material_ind, material_instr);
        }
        
        public override void buildCroSec(CroSec crosec)
        {
            int crosec_instr;
            // The cross-section number is the count of entries already mapped, so the first
            // exported section gets 0, the next 1, and so on.
            int crosec_num = _crosec_inst.Count;
            List<string> crosec_alias_names;
            // A name found in the alias table is written as a catalogue reference (shape code plus
            // name) with all dimension fields empty; otherwise the geometry is described through
            // the abstract overloads.
            if (_alias_CSName.TryGetValue(crosec.name, out crosec_alias_names))
            { 
                // export as Tekla know type
                string crosec_shape = "";
                // Maps the model's shape string to the exchange shape code. Any other shape is
                // logged and nothing is written or mapped, so elements using this section later
                // fail their cross-section lookup.
                switch (crosec.shape())
                {
                    case "I":
                        crosec_shape = ".I."; break;
                    case "T":
                        crosec_shape = ".T."; break;
                    case "[]":
                        crosec_shape = ".M."; break;
                    case "V":
                        crosec_shape = ".B."; break;
                    case "O":
                        crosec_shape = ".RO."; break;
                    default :
                        logErrorMsg("Could not export cross section of shape " + crosec.shape() + ".");
                        return;
                }

                // The second alias, when present, fills the field after the first alias; with only
                // one alias that field is $.
                string crosec_alias_name3 = "$";
                if (crosec_alias_names.Count > 1)
                {
                    crosec_alias_name3 = "'" + crosec_alias_names[1] + "'";
                }

                crosec_instr = addInstruction(
                    "CROSS_SECTION(" + crosec_num.ToString() + "," +
                    crosec_shape + ",$,'" +
                    crosec_alias_names[0] + "'," +
                    crosec_alias_name3 + "," +
                    "$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$,$);");
            }
            else
            {
                string cs_build_description = "";
                // Type tests run from specific to general. A section reaches the trapezoid
                // overload only if it is a CroSec_Beam that also passes the CroSec_Box test, and
                // each cast decides at compile time which overload runs.
                if (crosec is CroSec_Beam)
                {
                    if (crosec is CroSec_Box)
                    {
                        // this case covers Box, Trapezoid
                        if (crosec is CroSec_Trapezoid)
                        {
                            cs_build_description = buildNonStandardCroSec((CroSec_Trapezoid)crosec, crosec_num);
                        }
                        else
                        {
                            cs_build_description = buildNonStandardCroSec((CroSec_Box)crosec, crosec_num);
                        }
                    }
                    else if (crosec is CroSec_Circle)
                    {
                        cs_build_description = buildNonStandardCroSec((CroSec_Circle)crosec, crosec_num);
                    }
                    else if (crosec is CroSec_I)
                    {
                        cs_build_description = buildNonStandardCroSec((CroSec_I)crosec, crosec_num);
                    }
                    else
                    {
                        // Beam sections of any other type, like non-beam non-spring sections
                        // below, are logged and left unmapped.
                        logErrorMsg("Could not export crosssection of type " + crosec.GetType() + ".");
                        return;
                    }
                }
                else if (crosec is CroSec_Spring)
                {
                    cs_build_description = buildNonStandardCroSec((CroSec_Spring)crosec, crosec_num);
                }
                else
                {
                    logErrorMsg("Could not export cross section of type " + crosec.GetType() + ".");
                    return;
                }

                // Only sections that were successfully described get an instruction; the number
                // returned is what elements reference.
                crosec_instr = addInstruction(cs_build_description);
            }

            // The indexer overwrites an existing entry for the same GUID instead of throwing.
            _crosec_inst[crosec.guid] = crosec_instr;
        }

        private int addVertex(Geometry.Point3 v)
        {
            // Coordinates are scaled by 1000 to mm, e.g. X=2.5 becomes 2500; the return value is
            // the VERTEX instruction number.
            return addInstruction("VERTEX($" +
                                "," + (v.X * 1000.0).ToString() +  // unit: mm
                                "," + (v.Y * 1000.0).ToString() +
                                "," + (v.Z * 1000.0).ToString() + ",$);");
        }

        public override void buildVertex(Nodes.Node v)
        {
            // Writes a VERTEX and then a NODE that refers to it and to the substructure; for ind 0
            // the node is named 'Node_0' and gets the 1-based number 1.
            int vertex_id = addVertex(v.pos);
            int node_id = addInstruction("NODE('Node_" + v.ind.ToString() + "'," + (v.ind + 1).ToString() +
                                    ",'',#" + _substruct_id.ToString() +
                                    ",#" + vertex_id.ToString() + ");");
            // Maps the node index to the NODE instruction, not to the VERTEX. Elements, supports
            // and point loads refer to this number, and a repeated index makes Add throw.
            _node_inst.Add(v.ind, node_id);
        }

        protected bool getNodalInstrIndex(ModelElement elem, out List<int> insts)
        {
            // NODE numbers are collected in the element's node order. At the first unknown node
            // the error is logged and false is returned, with the list only partly filled.
            insts = new List<int>();
            foreach (int ni in elem.node_inds)
            {
                int nodal_instr;
                if (_node_inst.TryGetValue(ni, out nodal_instr))
                {
                    insts.Add(nodal_instr);
                    continue;
                }
                else
                {
                    logErrorMsg("Element [" + elem.id + "] has invalid node index :" + ni.ToString() + ".");
                    return false;
                }
            }

            // Reversing here, before buildElement appends the reference vertex, keeps that vertex
            // at position 2.
            if (version == "RSTAB6")
            {
                // vertex order has to be inverted for RSTAB6
                insts.Reverse();
            }
            return true;
        }

        protected int addElementInstr(string type, string id, int ind,
            List<int> vi, double? alpha, int cr_inst, int mat_inst)
        {
            int elem_inst;
            // Three entries mean two end nodes plus a reference vertex that fixes the local axes,
            // so the angle field is $. Otherwise alpha is written, and a null alpha prints as an
            // empty string. In both forms the cross-section number fills two fields.
            if (vi.Count == 3)
            {
                elem_inst = addInstruction("ELEMENT('" + id + "'," +
                    (ind + 1).ToString() + ",'" + timeStemp() + "'," +
                    type + ",(#" + vi[0].ToString() + ",#" + vi[1].ToString() + "),#" + vi[2].ToString() +
                    ",$,$,#" + cr_inst.ToString() + ",#" + cr_inst.ToString() + ",#" + mat_inst.ToString() + ");");
            }
            else
            {
                elem_inst = addInstruction("ELEMENT('" + id + "'," + (ind + 1).ToString() + ",'" + timeStemp() + "'," +
                    type + ",(#" + vi[0].ToString() + ",#" + vi[1].ToString() + "),$," + alpha.ToString() +
                    ",$,#" + cr_inst.ToString() + ",#" + cr_inst.ToString() + ",#" + mat_inst.ToString() + ");");
            }
            // Add throws on a repeated element index; element loads find the ELEMENT number
            // through this map.
            _elem_inst.Add(ind, elem_inst);
            return elem_inst;
        }

        protected void addBeam(ModelBeam beam, Model model,
                List<int> vi, double? alpha, int cr_inst, int mat_inst)
        {
            // The ELEMENT is written first so the connectivity and eccentricity records below can
            // reference its number.
            int elem_inst = addElementInstr(".BEAM.", beam.id, beam.ind, vi, alpha, cr_inst, mat_inst);
            
            // ====== export eccentricity end-released condition of the beam ======
            Joints.Joint joint = beam.joint;
            // For each beam end, c_condition gives one entry per degree of freedom: null is a
            // rigid connection, 0 is a release, and any other value is a spring stiffness scaled
            // by 1000.
            if (joint != null)
            {
                for (int end = 0; end < 2; end++)
                {
                    List<double?> cc = joint.c_condition(end);
                    string inst = "";
                    bool hasAdditionalConditions = false;

                    foreach (double? c in cc)
                    {
                        if (c == null)
                        {
                            // this member has a rigid connection to its neighbor
                            inst += "LAGER_TYP(.CONSTRAINED.),";
                        }
                        else if (c == 0.0)
                        {
                            inst += "LAGER_TYP(.FREE.),";
                            hasAdditionalConditions = true;
                        }
                        else
                        {
                            inst += "FEDER_TYP(" + (c * 1000.0).ToString() + "),";
                            hasAdditionalConditions = true;
                        }
                    }
                    // A connectivity record is written only if at least one entry at this end is
                    // not null, so a fully rigid end produces no instruction.
                    if (hasAdditionalConditions)
                    {
                        int ni;
                        // Under RSTAB6 the element's node pair was reversed, so end 0 is matched
                        // with the model's second node to keep the condition at the same end as in
                        // the model.
                        if (version == "RSTAB6")
                        {
                            // vertex order has to be inverted for RSTAB6, so we need to flip the node index
                            ni = _node_inst[beam.node_inds[1 - end]];
                        }
                        else
                        {
                            ni = _node_inst[beam.node_inds[end]];
                        }
                        int connectivity_instr = addInstruction(
                                "ELEMENT_NODE_CONNECTIVITY($,#" + elem_inst.ToString() +
                                ",#" + ni.ToString() +
                                ",.ECS.," + inst + "$);");
                    }
                }
            }

            // ====== export eccentricity of the beam ======
            if (beam.hasEccent)
            {
                // One total eccentricity vector, scaled to mm, is written at both end nodes vi[0]
                // and vi[1] in the .SCS. frame.
                Geometry.Vector3 ecc = beam.totalEccentricity(model);

                int beam_ec_instr_0 = addInstruction("ELEMENT_ECCENTRICITY($,.SCS.,#" + elem_inst.ToString() +
                    ",#" + vi[0].ToString() +
                    "," + (ecc.X * 1000.0).ToString() +   // unit :mm
                    "," + (ecc.Y * 1000.0).ToString() +
                    "," + (ecc.Z * 1000.0).ToString() + ");");

                int beam_ec_instr_1 = addInstruction(
                    "ELEMENT_ECCENTRICITY($,.SCS.,#" + elem_inst.ToString() +
                    ",#" + vi[1].ToString() +
                    "," + (ecc.X * 1000.0).ToString() +   // unit :mm
                    "," + (ecc.Y * 1000.0).ToString() +
                    "," + (ecc.Z * 1000.0).ToString() + ");");
            }
        }

        public override void buildElement(Elements.ModelElement e, Model model)
        {
            // Steps follow the dependency order: nodes, material, cross section, optional
            // reference vertex, then the element itself. Any failed lookup logs and returns before
            // anything is written.
            List<int> nodal_inst;
            if (!getNodalInstrIndex(e, out nodal_inst))
                return;

            // default material index ( in the problem of strain or temperature load
            int material_instr = 0;
            // Springs skip the material lookup and keep material_instr at 0, so their ELEMENT
            // refers to #0.
            if ( !( e is ModelSpring ))
            {
                if (!_mat_inst.TryGetValue(model.material_ind(e.crosec.material), out material_instr))
                {
                    logErrorMsg("Material not found for element [" + e.id + "].");
                    return;
                }
            }

            int crosec_instr;
            if (!_crosec_inst.TryGetValue(e.crosec.guid, out crosec_instr))
            {
                logErrorMsg("Cross section not found for element [" + e.id + "].");
                return;
            }

            // The angle stays null for every element built here; straight elements give their
            // orientation through the reference vertex instead.
            double? beta_angle = new double?();

            // build reference vertex on z-axis for straight elements
            ModelElementStraightLine me_straight_line = e as ModelElementStraightLine;
            if (me_straight_line != null)
            {
                // The reference vertex is written even if the element type below turns out not to
                // be exportable.
                nodal_inst.Add(addVertex(e.referencePointOnZAxis(model)));
            }

            // Beams also get end conditions and eccentricities; springs and trusses get only the
            // ELEMENT instruction, and springs are written as .BEAM. after a logged notice.
            if (e is ModelBeam)
            {
                addBeam(e as ModelBeam, model, nodal_inst, beta_angle, crosec_instr, material_instr);
            }
            else if (e is ModelSpring)
            {
                logErrorMsg("Element '" + e.id + "' is of non-exportable type SPRING. Will be exported as BEAM.");
                int elem_inst = addElementInstr(".BEAM.", e.id, e.ind, nodal_inst, beta_angle, crosec_instr, material_instr);
            }
            else if (e is ModelTruss)
            {
                int elem_inst = addElementInstr(".TRUSS.", e.id, e.ind, nodal_inst, beta_angle, crosec_instr, material_instr);
            }
            else
            {
                logErrorMsg("Could not export element of type " + e.GetType() + ".");
            }
        }

        public override void buildLoadCase(int lc_ind, Model model)
        {
            // If no gravity applies, the action factors are all zero. When several apply, the last
            // one in the dictionary's enumeration wins, and a negative gravity load case applies
            // to every case.
            Geometry.Vector3 force = new Geometry.Vector3(0.0, 0.0, 0.0);
            foreach (GravityLoad gl in model.gravities.Values)
            {
                if (gl.loadcase < 0 || gl.loadcase == lc_ind)
                {
                    force = gl.force;
                }
            }

            // The ACTION is named 'LC_<index>' with the 1-based number index+1, a permanent type
            // and factor 1, and it carries the gravity vector unscaled.
            int     instr       = addInstruction("ACTION('LC_" + lc_ind.ToString() + "'," +
                (lc_ind + 1).ToString() + ",'',.PERMANENT.," +
                force.X.ToString() + "," +
                force.Y.ToString() + "," +
                force.Z.ToString() + ",1.000000000,'LC_" +
                lc_ind.ToString() + "');");

            // Point loads, supports and element loads look up this map; a repeated index makes Add
            // throw.
            _loadcase_inst.Add(lc_ind, instr);
        }

        public override void buildPointLoad(PointLoad p)
        {
            // A point load on a node that was never built is logged and dropped.
            if (!_node_inst.ContainsKey(p.node_ind))
            {
                logErrorMsg("Error when exporting point load: node[" + p.node_ind + "] was not found.");
                return;
            }

            int node_inst;
            node_inst   = _node_inst[p.node_ind];
            // A negative load case expands to 0..Count-1, which relies on load cases having been
            // built with contiguous indices from 0; with three built cases, -1 gives 0, 1 and 2.
            int lc_begin = (p.loadcase < 0) ? 0 : p.loadcase;
            int lc_end   = (p.loadcase < 0) ? _loadcase_inst.Count-1 : p.loadcase;
            for (int lc = lc_begin; lc <= lc_end; lc++)
            {
                // A missing case logs and ends the whole method, so later cases in the range get
                // nothing.
                if (!_loadcase_inst.ContainsKey(lc))
                {
                    logErrorMsg("Error when exporting point load: loadcase[" + lc + "] was not found.");
                    return;
                }

                int lc_instr = _loadcase_inst[lc];

                // Only nonzero components produce a NODAL_ACTION, each scaled by 1000; a force (0,
                // 0, -5) yields a single .UZ. action of -5000. Moments use the same .FORCE. tag
                // with .MX. to .MZ..
                if (p.force.X != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.UX.,.FORCE.," + (p.force.X * 1000.0).ToString() + ");");
                if (p.force.Y != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.UY.,.FORCE.," + (p.force.Y * 1000.0).ToString() + ");");
                if (p.force.Z != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.UZ.,.FORCE.," + (p.force.Z * 1000.0).ToString() + ");");
                if (p.moment.X != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.MX.,.FORCE.," + (p.moment.X * 1000.0).ToString() + ");");
                if (p.moment.Y != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.MY.,.FORCE.," + (p.moment.Y * 1000.0).ToString() + ");");
                if (p.moment.Z != 0.0)
                    addInstruction("NODAL_ACTION($,(#" + node_inst.ToString() + "),#" + lc_instr.ToString() +
                                   ",.WCS.,.MZ.,.FORCE.," + (p.moment.Z * 1000.0).ToString() + ");");
            }
        }

        public override void buildSupport(Support s)
        {
            if (!_node_inst.ContainsKey(s.node_ind))
            {
                logErrorMsg("Error when exporting support: node[" + s.node_ind + "] was not found.");
                return;
            }

            int node_instr = _node_inst[s.node_ind];

            // The six conditions line up with the labels UX, UY, UZ, MX, MY, MZ used below; true
            // means constrained, anything else free.
            string l = "";
            for (int i = 0; i < 6; i++)
            {
                l += ((s.Condition[i] == true) ? "LAGER_TYP(.CONSTRAINED.)," : "LAGER_TYP(.FREE.),");
            }

            Geometry.Vector3 deg_rot = s.globalRotationsDeg();

            // RSTAB8 takes the rotation with the opposite sign, so the vector is negated.
            if (version == "RSTAB8")
            {
                deg_rot = - deg_rot;
            }

            addInstruction("BOUNDARY_CONDITION($,#" + node_instr.ToString()
                       + "," + deg_rot.X.ToString()
                       + "," + deg_rot.Y.ToString()
                       + "," + deg_rot.Z.ToString()
                       + "," + l + "$);");

            // construction supports
            int ni_support = 1;
            // ni_support numbers the displacement actions of this support from 1 and is reset on
            // each call.
            int lc_begin, lc_end;
            lc_begin = (s.loadcase < 0) ? 0 : s.loadcase;
            lc_end   = (s.loadcase < 0) ? _loadcase_inst.Count-1 : s.loadcase;

            string[] uld_labels = { "UX", "UY", "UZ", "MX", "MY", "MZ" };
            for (int i = 0; i < 6; i++)
            {
                // A prescribed displacement is written only for constrained directions with a
                // nonzero value, once per case in the range. Translations are scaled by 1000 and
                // rotations go through ToDeg; e.g. UZ constrained at 0.01 over cases 0..1 gives
                // actions 1 and 2, each with value 10.
                if (s.Condition[i] && s._displacement[i] != 0.0)
                {
                    for (int lc = lc_begin; lc <= lc_end; lc++)
                    {
                        // This lookup needs every case in the range to have been built already.
                        int lc_instr = _loadcase_inst[lc];

                        // support displacements
                        addInstruction("NODAL_ACTION(" + ni_support++ + ",(#" +
                            node_instr.ToString() + "),#" + lc_instr.ToString() + ",.WCS.,." + uld_labels[i] + ".,.DISPLACEMENT.," +
                            (i < 3 ? s._displacement[i] * 1000.0 : Utilities.Utils.ToDeg(s._displacement[i])).ToString() + ");");
                    }
                }
            }
        }

        private void addElementAction(int elem_id, int lc, double len, priletix.Load.loadOrientation ori, string component, double value)
        {
            // Zero components are skipped, so no empty action is written.
            if (value == 0.0) return;

            string priletix_ori;
            // Maps the load orientation to the exchange coordinate code: global to WCS_ECS,
            // projected to WCS, anything else to ECS.
            switch (ori)
            {
                case priletix.Load.loadOrientation.@global:
                    priletix_ori = "WCS_ECS";
                    break;
                case priletix.Load.loadOrientation.proj:
                    priletix_ori = "WCS";
                    break;
                default :
                    priletix_ori = "ECS";
                    break;
            }

            // The action runs from 0.0 to len with the same value at start and end, i.e. a
            // constant load over that length.
            addInstruction("ELEMENT_ACTION($,(#" + elem_id.ToString() + "),#" + lc.ToString() + ",." + priletix_ori + ".,0.0," + len.ToString() + ",." +
                component + ".,.FORCE.," + value.ToString() + "," + value.ToString() + ");");
        }

        protected bool getLoadCaseRange(int loadcase, out int from_lc, out int to_lc)
        {
            // Negative means all built cases: -1 with three cases gives 0..2, while 1 gives 1..1.
            // The method always returns true.
            from_lc = (loadcase < 0) ? 0 : loadcase;
            to_lc   = (loadcase < 0) ? _loadcase_inst.Count - 1 : loadcase;
            return true;
        }

        protected bool getLoadCaseInst(int lc_num, out int lc_inst)
        {
            lc_inst = -1;
            // Logs and returns false if the case was never built; lc_inst is then 0, as set by
            // TryGetValue.
            if (!_loadcase_inst.TryGetValue(lc_num, out lc_inst))
            {
                logErrorMsg("Error export element load: loadcase " + lc_num + " not found.");
                return false;
            }
            return true;
        }

        protected void buildElementPretensionLoad(StrainLoad ptl, ModelElement elem, Model model)
        {
            int from_lc, to_lc;
            if (!getLoadCaseRange(ptl.loadcase, out from_lc, out to_lc))
                return;

            int lc_inst;

            int elem_ind = elem.ind;
            int elem_inst;
            // The load is skipped without a message unless the element was exported, is a
            // straight-line element and has a material.
            if (_elem_inst.TryGetValue(elem_ind, out elem_inst))
            {
                ModelElementStraightLine straight_line = elem as ModelElementStraightLine;
                if (straight_line != null)
                {
                    if (straight_line.crosec.material != null )
                    {
                        // A zero alphaT cannot turn a strain into a temperature, so that case is
                        // logged instead.
                        if (straight_line.crosec.material.alphaT(0) != 0.0)
                        {
                            double pe; // Δt

                            // A temperature load passes its increment directly; a plain strain
                            // load becomes the equivalent temperature change -Eps0[0]/alphaT, e.g.
                            // Eps0[0]=-0.0006 with alphaT=1.2e-5 gives 50.
                            TemperatureLoad tl = ptl as TemperatureLoad;

                            if (tl != null)
                            {
                                pe = tl.incT;
                            }
                            else // StrainLoad
                            {
                                pe = -(ptl.Eps0[0] / straight_line.crosec.material.alphaT(0));
                            }

                            // For RSTAB7 the value is divided by 1000.
                            if (version == "RSTAB7")
                            {
                                pe = pe / 1000.0;
                            }

                            for (int lc = from_lc; lc <= to_lc; lc++)
                            {
                                if (getLoadCaseInst(lc, out lc_inst))
                                {
                                    // The temperature action covers the full element length in mm
                                    // along .X., with equal start and end values.
                                    addInstruction("ELEMENT_ACTION($,(#" + elem_inst.ToString() + "),#" + lc_inst.ToString() +
                                      ",.WCS_ECS.,0.0," + (straight_line.elementLength(model) * 1000.0).ToString() +
                                      ",.X.,.TEMPERATURE.," + pe.ToString() + "," + pe.ToString() + ");");
                                }
                            }
                        }
                        else
                        {
                            logErrorMsg("Could not place pretensioning load on element because material '"
                                + straight_line.crosec.material.name + "' has a coefficient of thermal expansion of alphaT=0.");
                        }
                    }
                }
            }
        }

        protected void buildElementUniformlyDistributedLoad(UniformlyDistLoad udl, ModelElement elem, Model model)
        {
            int from_lc, to_lc;
            if (!getLoadCaseRange(udl.loadcase, out from_lc, out to_lc))
                return;

            int lc_inst;

            int elem_ind = elem.ind;
            int elem_inst;
            if (_elem_inst.TryGetValue(elem_ind, out elem_inst))
            {
                ModelTruss truss = elem as ModelTruss;
                // Only trusses get distributed loads here; other element types are skipped without
                // a message.
                if (truss != null)
                {
                    double ucs_len = truss.elementLength(model) * 1000.0; // [mm]

                    double l1, l2, l3;
                    // For projected loads each component acts over the element length projected
                    // onto the plane normal to that component's axis: l1 uses Y and Z for the X
                    // component, and so on. A truss 2 m long along X gives l1=0 and l2=l3=2000.
                    if (udl.q_orient == LoadOrientation.proj)
                    {
                        Geometry.Vector3 v = truss.x_unit_vector(model) * ucs_len;
                        l1 = Math.Sqrt(v.Z * v.Z + v.Y * v.Y);
                        l2 = Math.Sqrt(v.X * v.X + v.Z * v.Z);
                        l3 = Math.Sqrt(v.X * v.X + v.Y * v.Y);
                    }
                    else
                    {
                        l1 = l2 = l3 = ucs_len;
                    }

                    double fx, fy, fz;
                    fx = udl.Load.X;
                    fy = udl.Load.Y;
                    fz = udl.Load.Z;
                    // Local loads flip the sign of the Y and Z components; the load values
                    // themselves are not scaled.
                    if (udl.q_orient == LoadOrientation.local)
                    {
                        fy = -fy;
                        fz = -fz;
                    }

                    for (int lc = from_lc; lc <= to_lc; lc++)
                    {
                        if (getLoadCaseInst(lc, out lc_inst))
                        {
                            // Each load case gets up to three actions, one per nonzero component.
                            addElementAction(elem_inst, lc_inst, l1, udl.fe_orient, "UX", fx);
                            addElementAction(elem_inst, lc_inst, l2, udl.fe_orient, "UY", fy);
                            addElementAction(elem_inst, lc_inst, l3, udl.fe_orient, "UZ", fz);
                        }
                    }
                }
            }
        }

        public override void buildElementLoad(Elements.ModelElement elem, Models.Model model)
        {
            // Strain loads, including TemperatureLoad instances, go to the pretension method and
            // distributed loads to the truss method; any other load type is logged.
            foreach (ElementLoad e in elem.Elem_loads)
            {
                StrainLoad ptl = e as StrainLoad;
                if (ptl != null)
                {
                    buildElementPretensionLoad(ptl, elem, model);
                    continue;
                }

                UniformlyDistLoad udl = e as UniformlyDistLoad;
                if (udl != null)
                {
                    buildElementUniformlyDistributedLoad(udl, elem, model);
                    continue;
                }

                logErrorMsg("Could not export load of type " + e.GetType() + ".");
            }
        }

        protected string croSecDataLine(int crosec_num, string typ, string designation, string name, double? [] data)
        {
            // standard part of the cross section description
            string instr = "CROSS_SECTION(" + crosec_num.ToString() +
                ","
                + typ
                + ",$,'" + designation + "','" + name + "'";

            // Always emits 46 value fields after the name: present non-null entries are scaled by
            // 1000 to mm, the rest are $. E.g. {0.3, null, 0.01} gives ,300,$,10 followed by 43 $
            // fields, and an empty array gives 46 $ fields.
            for (int i = 0; i < 46; ++i  )
            {
                if (i < data.Length && data[i] != null)
                {
                    instr += "," + (data[i] * 1000.0).ToString(); // in mm
                }
                else
                {
                    instr += ",$";
                }
            }
            instr += ");";
            return instr;
        }

        protected string croSecDesignation(string tag, double [] data)
        {
            // Joins the tag and the values in mm with X, e.g. tag "Pipe" with {0.2, 0.01} gives
            // "Pipe200X10"; data needs at least one element.
            string designation = tag + (data[0] * 1000.0).ToString();
            for (int i = 1; i < data.Length; ++i)
            {
                designation += "X" + (data[i] * 1000.0).ToString();
            }
            return designation;
        }
    }

    /// <summary>
    /// Concrete builder supplying shape codes and designation prefixes; the tag methods are
    /// virtual, so a subclass can swap labels while keeping the geometry logic.
    /// </summary>
    public class BuilderDSTV_EnglishRobot : BuilderDSTV
    {
        protected virtual string customCircle_tag()
        {
            return "Circle";
        }

        protected virtual string customCircularTube_tag()
        {
            return "Pipe";
        }

        protected virtual string customTrapezoid_tag()
        {
            return "SB";
        }

        protected virtual string customRectangle_tag()
        {
            return "Rectangle";
        }

        protected virtual string customBox_tag()
        {
            return "SB";
        }

        protected virtual string customSpring_tag()
        {
            return "Spring";
        }

        protected virtual string customRectangleBox_tag()
        {
            return "TO";
        }

        protected virtual string customHollowRib_tag()
        {
            return "HR";
        }

        protected virtual string customBoxB_tag()
        {
            return "BOX(B)";
        }

        protected virtual string customSymI_tag()
        {
            return "IS";
        }

        protected virtual string customI_tag()
        {
            return "IU";
        }


        public BuilderDSTV_EnglishRobot(string _version)
        {
            // The version passed here drives the RSTAB6/7/8 switches in the base class.
            version = _version;
        }

        protected override string buildNonStandardCroSec(CroSec_Circle cr, int crosec_num)
        {
            // A wall thinner than half the height is a tube (.RO.) with height and thickness in
            // data fields 1 and 3; otherwise the section is solid (.SO.) with only the diameter.
            // E.g. height 0.2 with thick 0.01 is a tube designated Pipe200X10.
            if (cr.thick < cr.getHeight() * 0.5)
            {
                string robot_shape = ".RO.";
                double [] data = { cr.getHeight(), cr.thick };
                string designation = croSecDesignation(customCircularTube_tag(), data);
                double? [] pl_data = { cr.getHeight(), null, cr.thick };
                
                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
            else
            {
                string robot_shape = ".SO.";
                double[] data = { cr.getHeight() };
                string designation = croSecDesignation(customCircle_tag(), data);
                double? [] pl_data = { cr.getHeight() };

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
        }

        protected override string buildNonStandardCroSec(CroSec_Trapezoid cr, int crosec_num)
        {
            // Equal upper and lower widths make a rectangle: .B. with height then width as data,
            // while the designation lists width first, e.g. Rectangle300X500 for width 0.3 and
            // height 0.5. A true trapezoid is .SO. with all data fields empty and its dimensions
            // only in the designation.
            if (cr.uf_width == cr.lf_width)
            {
                // rectangle
                string robot_shape = ".B.";
                double[] data = { cr.uf_width, cr.getHeight() };
                string designation = croSecDesignation(customRectangle_tag(), data);
                double? [] pl_data = { cr.getHeight(), cr.uf_width };

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
            else
            {
                // Trapezoid
                string robot_shape = ".SO.";
                double[] data = { cr.uf_width, cr.lf_width, cr.getHeight() };
                string designation = croSecDesignation(customTrapezoid_tag(), data);
                // defined in stand shape catalog
                double? [] pl_data = {};

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
        }

        protected override string buildNonStandardCroSec(CroSec_Box cr, int crosec_num)
        {
            // Equal flange widths give a rectangular tube (.M.) with height, width and web
            // thickness. Otherwise a web thickness equal to the lower flange thickness selects the
            // hollow-rib designation, and anything else BOX(B); both of those are .SO. with no
            // data fields.
            if (cr.uf_width == cr.lf_width)
            {
                // rectangleBox
                string robot_shape = ".M.";
                double[] data = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.w_thick, cr.uf_thick, cr.lf_thick };
                string designation = croSecDesignation(customRectangleBox_tag(), data);
                double? [] pl_data = { cr.getHeight(), cr.uf_width, cr.w_thick };

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
            else if (cr.w_thick == cr.lf_thick)
            {
                // hollow rib
                string robot_shape = ".SO.";
                // The third value is the height less the upper flange thickness.
                double[] data = { cr.uf_width, cr.uf_thick, cr.getHeight() - cr.uf_thick,
                                    cr.w_thick, cr.uf_width, cr.lf_width };
                string designation = croSecDesignation(customHollowRib_tag(), data);
                double? [] pl_data = {};

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
            else
            {
                // BOX(B)
                string robot_shape = ".SO.";
                // The trailing 0.0 adds a final X0 to the designation.
                double[] data = { cr.uf_width, cr.uf_thick, cr.w_thick, cr.getHeight(),
                                    cr.lf_width, cr.lf_thick, 0.0 };
                string designation = croSecDesignation(customBoxB_tag(), data);
                double? [] pl_data = {};

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
        }

        protected override string buildNonStandardCroSec(CroSec_I cr, int crosec_num)
        {
            if (cr.uf_width == cr.lf_width && cr.uf_thick == cr.lf_thick)
            {
                //Symmetrical I
                string robot_shape = ".I.";
                double[] data = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.uf_thick, 0.0 };
                string designation = croSecDesignation(customSymI_tag(), data);
                double? [] pl_data = { cr.getHeight(), cr.uf_width, cr.w_thick, cr.uf_thick, 0.0 };

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
            else
            {
                //I
                string robot_shape = ".I.";
                double[] data = { cr.getHeight(), cr.uf_width, cr.uf_thick, 
                    cr.w_thick, cr.lf_width, cr.lf_thick, 0.0, 0.0 };
                string designation = croSecDesignation(customI_tag(), data);
                double? [] pl_data = {}; // defined in standard shape catlog

                return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
            }
        }

        protected override string buildNonStandardCroSec(CroSec_Spring cr, int crosec_num)
        {
            string robot_shape = ".SO.";
            // The spring's c values form the designation, each scaled by 1000 in
            // croSecDesignation; no data fields are written.
            string designation = croSecDesignation(customSpring_tag(), cr.c);
            double? [] pl_data = {};

            return croSecDataLine(crosec_num, robot_shape, designation, cr.name, pl_data);
        }
    }
}
