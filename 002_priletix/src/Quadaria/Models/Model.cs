/*
 * Holds a structural model's nodes, elements, loads, supports, materials, cross sections and
 * joints, and moves them into a priletix finite element model and back. The constructor merges
 * cross sections and materials by guid into indexed lists, sets the load case factors and computes
 * the bounding box. buildFEModel then feeds nodes, supports, gravity, materials, cross sections,
 * eccentricities, elements, point loads and masses into a new priletix.Model, in that order. After
 * solving, fe2model maps node positions and added elements back, updateDeformation moves another
 * model's nodes, and Disassemble turns a clone back into builder objects. Clone is shallow, so the
 * clone... methods and several mapping methods replace lists with copies before changing entries.
 */
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Quadaria.Models
{
    /// <summary>
    /// all information for a model
    /// </summary>
    [Serializable]
    [DataContract]
    public class Model : ICloneable
    {
        //properties
        [DataMember] public List<Quadaria.Nodes.Node> nodes;
        [DataMember] public List<Quadaria.Elements.ModelElement> elems;

        /// <summary>
        /// A negative loadcase on a point load applies it to every load case when the FE model is
        /// built. Disassemble leaves out entries whose generated() is true.
        /// </summary>
        [DataMember] public List<Quadaria.Loads.PointLoad> ploads;
        [DataMember] public List<Quadaria.Loads.PointMass> pmass;
        [DataMember] public List<Quadaria.Loads.MeshLoad> mloads;
        [DataMember] public List<Quadaria.Loads.ElementLoad> eloads;
        /// <summary>
        /// The loadcase of each value, not the key, picks the load cases: a negative loadcase means
        /// all load cases in buildFEModel.
        /// </summary>
        [DataMember] public Dictionary<int, Quadaria.Loads.GravityLoad> gravities;

        [DataMember] public List<Quadaria.Supports.Support> supports;
        [DataMember] public List<Quadaria.Elements.ElemSet> beamsets;

        /// <summary>
        /// Materials as passed in. materials below is the merged list whose positions match
        /// mat_guid2ind_, rebuilt by initMaterialCroSecLists.
        /// </summary>
        [DataMember] public List<Quadaria.Materials.FemMaterial> in_materials;
        [DataMember] public List<Quadaria.Materials.FemMaterial> materials;

        /// <summary>
        /// Cross sections as passed in. crosecs below holds one instance per guid, in first-seen
        /// order, and its positions match cro_guid2ind_.
        /// </summary>
        [DataMember] public List<Quadaria.CrossSections.CroSec> in_crosecs;
        [DataMember] public List<Quadaria.CrossSections.CroSec> crosecs;

        [DataMember] public List<Quadaria.Joints.Joint> joints;

        /// <summary>
        /// Maps a material guid to its position in materials. enlistMaterial and enlistAllMaterials
        /// fill it, and material_ind reads it.
        /// </summary>
        [DataMember] protected Dictionary<Guid, int> mat_guid2ind_ = new Dictionary<Guid, int>();
        [DataMember] protected Dictionary<Guid, int> cro_guid2ind_ = new Dictionary<Guid, int>();

        /// <summary>
        /// Maps element ids to positions in elems. elementsByID reads it, and fe2model extends a
        /// copy of it with the beams it creates.
        /// </summary>
        [DataMember] private ItemSelector elem_id2elem_ind_;
        /// <summary>
        /// Converts between element id strings and id numbers. createFemBeam reads the names for a
        /// number from it.
        /// </summary>
        [DataMember] private IdManager id_map_;
        /// <summary>
        /// Set by buildFEModel or the febmodel setter. It is not a data member, so a deserialized
        /// model has no FE model until one is assigned.
        /// </summary>
        [NonSerialized] private priletix.Model febmodel_ = null;
        /// <summary>
        /// Number of FE elements right after buildFEModel added the model's own elements. fe2model
        /// treats later FE elements as new and then moves this mark to the current count.
        /// </summary>
        [NonSerialized] public int number_of_created_finite_elements;

        /// <summary>
        /// Set by femodelWasMapped. fe2model does nothing while it is false, and clears it when
        /// done.
        /// </summary>
        [NonSerialized] private bool febmodel_was_mapped_ = false;
        [NonSerialized] private List<IMesh> meshes_;
        [DataMember] private int num_lc_ = 0; // number of load cases
        /// <summary>
        /// -1 means not yet computed. characteristicLength fills it once with a non-zero diagonal
        /// and reuses it from then on.
        /// </summary>
        [DataMember] private double char_length_ = -1;
        /// <summary>
        /// 0 means not yet computed. maxAbsLoad caches into it, and clearLoads resets it.
        /// </summary>
        [DataMember] private double max_abs_pload_ = 0;

        [DataMember] public ModelDisp dp = new ModelDisp();
        [DataMember] public double minEpsX;
        [DataMember] public double maxEpsX;
        [DataMember] public double maxDisp = -1;
        /// <summary>
        /// Set to true by minmaxEpsX once minEpsX and maxEpsX hold the current range.
        /// </summary>
        [DataMember] public bool minmaxEpsX_isValid = false;

        /// <summary>
        /// One factor per load case. The state and displacement factors below are derived from
        /// these by setLoadCaseFactors, and updateDeformation reads the displacement factors. None
        /// of the three is a data member, so all three travel through serializable_loadFactors_.
        /// </summary>
        [NonSerialized] protected priletix.VectReal loadCaseFacs_;
        [NonSerialized] protected priletix.VectReal superimpFacsStates_;
        [NonSerialized] protected priletix.VectReal superimpFacsDisplacements_;

        // Viewing 
        [DataMember] private string result_type_ = "LoadCase";
        /// <summary>
        /// BoundingBox merges this box in whenever its diagonal is non-zero.
        /// </summary>
        private BoundingBox3 preview_bounding_box_ = new BoundingBox3();
        /// <summary>
        /// Temporary holder for the three factor vectors. It holds the factors only while
        /// serialization or deserialization runs.
        /// </summary>
        [DataMember] private List<List<double>> serializable_loadFactors_;
        [DataMember] private BoundingBox3 bounding_box_;

        /// <summary>
        /// Creates only nodes, elems, the element selector and gravities. The other lists stay null
        /// until assigned, so fitForCalculation, buildFEModel and the other methods that iterate
        /// them need those lists set first.
        /// </summary>
        public Model()
        {
            nodes = new List<Node>();
            elems = new List<ModelElement>();
            elem_id2elem_ind_ = new ItemSelector();
            gravities = new Dictionary<int, GravityLoad>();
        }

        /// <summary>
        /// Stores the given lists and maps by reference, without copying them. It then merges
        /// materials and cross sections, builds the load case factor vectors and computes the
        /// bounding box from the node positions.
        /// </summary>
        public Model(List<Node> _vertices, List<FemMaterial> _materials,
                     List<CroSec> _crosecs, List<ModelElement> _elems, List<PointLoad> _point_loads, List<PointMass> _point_masses, List<MeshLoad> _mesh_loads, List<ElementLoad> _element_loads, List<Support> _supports, List<ElemSet> bsets, Dictionary<int, GravityLoad> g, ItemSelector elem_id2elem_ind, IdManager id_map, int numLC)
        {
            ploads = _point_loads;
            pmass = _point_masses;
            mloads = _mesh_loads;
            eloads = _element_loads;
            elems = _elems;
            nodes = _vertices;
            supports = _supports;
            beamsets = bsets;
            gravities = g;

            // material and cross section
            in_materials = _materials;
            in_crosecs = _crosecs;

            // Must be set before initLoadCaseFactors, which creates one entry per load case from
            // numLC.
            num_lc_ = numLC;

            elem_id2elem_ind_ = elem_id2elem_ind;
            id_map_ = id_map;
            febmodel_ = null;

            // initialize Lists for material and crosecs
            initMaterialCroSecLists();

            // initalize the LoadCase factor vectors
            initLoadCaseFactors();

            // compute the bounding box of vertices
            calculateBoundingBox();
        }

        public bool fitForCalculation()
        {
            // True only when there is at least one element and at least one support.
            return elems.Count > 0 && supports.Count > 0;
        }

        public string fitForCalculationMsg()
        {
            // Checks elements before supports, and returns an empty string exactly when
            // fitForCalculation is true.
            if (elems.Count == 0)
                return "Model can not be calculated: there are no elements.";
            else if (supports.Count == 0)
                return "Model can not be calculated: there are no supports.";
            else
                return "";
        }

        /// <summary>
        /// Copies the three priletix vectors into plain lists in a fixed order: load case factors,
        /// state factors, displacement factors. afterDeserialization reads them back by the
        /// positions 0, 1 and 2.
        /// </summary>
        [OnSerializing()]
        private void prepareForSerialization(StreamingContext sc)
        {
            serializable_loadFactors_ = new List<List<double>>();
            serializable_loadFactors_.Add(Utilities.Utils.VectReal(loadCaseFacs_));
            serializable_loadFactors_.Add(Utilities.Utils.VectReal(superimpFacsStates_));
            serializable_loadFactors_.Add(Utilities.Utils.VectReal(superimpFacsDisplacements_));
        }
        [OnSerialized()]
        private void cleanupAfterSerialization(StreamingContext sc)
        {
            // Drops the temporary lists once they have been written, so they do not stay in
            // memory.
            serializable_loadFactors_ = null;
        }
        [OnDeserialized()]
        private void afterDeserialization(StreamingContext sc)
        {
            // Rebuilds the vectors by position, so the stored list must hold all three entries in
            // the order prepareForSerialization wrote them.
            loadCaseFacs_ = Utilities.Utils.VectReal(serializable_loadFactors_[0]);
            superimpFacsStates_ = Utilities.Utils.VectReal(serializable_loadFactors_[1]);
            superimpFacsDisplacements_ = Utilities.Utils.VectReal(serializable_loadFactors_[2]);
            serializable_loadFactors_ = null;
        }

        public int material_ind(Quadaria.Materials.FemMaterial material)
        {
            // Returns the position of the material in materials. The dictionary indexer throws
            // KeyNotFoundException for a guid that was never enlisted.
            return mat_guid2ind_[material.guid];
        }

        public int crosec_ind(Quadaria.CrossSections.CroSec crosec)
        {
            // Returns the position in crosecs. It throws KeyNotFoundException for a cross section
            // whose guid updateMaterialCroSecLists has not listed.
            return cro_guid2ind_[crosec.guid];
        }

        /// <summary>
        /// Shell meshes collected by buildFEModel. The value is null until the FE model has been
        /// built once.
        /// </summary>
        public IReadOnlyCollection<IMesh> Meshes => meshes_;

        public string result_type
        {
            get { return result_type_; }
            set { result_type_ = value; }
        }

        // load case factors

        public priletix.VectReal superimpFacsStates
        {
            get => superimpFacsStates_;
            set => superimpFacsStates_ = value;
        }

        public priletix.VectReal superimpFacsDisplacements
        {
            // Read-only here. Only initLoadCaseFactors, setLoadCaseFactors and deserialization
            // replace it.
            get => superimpFacsDisplacements_;
        }

        public ItemSelector element_selector
        {
            get => elem_id2elem_ind_;
        }

        public void femodelWasMapped()
        {
            // Arms fe2model. Without this call, fe2model returns at once.
            febmodel_was_mapped_ = true;
        }

        public priletix.Model febmodel
        {
            get => febmodel_;
            set => febmodel_ = value;
        }

        public bool displacementsReady()
        {
            // False when no FE model exists, so it can be called before buildFEModel.
            return febmodel_ != null && febmodel_.displacementsReady();
        }

        public bool forcesReady()
        {
            return febmodel_ != null && febmodel_.memberForcesReady();
        }

        /// <summary>
        /// Makes a clone of the finite element model.
        /// </summary>
        public void deepCloneFEModel()
        {
            // Replaces the FE model, which Clone shares, with a native deep copy. Later edits then
            // leave the other model's FE data alone. febmodel_ must not be null here.
            febmodel_ = (priletix.Model)febmodel_.deepclone();
            // Makes this SWIG wrapper the owner of the copied native object, so the copy is
            // deleted when the wrapper is disposed or finalized.
            febmodel_.swigCMemOwn = true;
        }

        public virtual Model Clone()
        {
            // MemberwiseClone shares every list, dictionary and the FE model with the original.
            // Only dp gets its own copy here, so callers use the clone... methods before changing
            // shared parts.
            Model theClone = (Model)this.MemberwiseClone();

            // deep copy
            theClone.dp = (ModelDisp)this.dp.Clone();

            // clean up the display state
            theClone.dp.modelView = false;
            // The clone starts with all three display views switched off.
            theClone.dp.shellView = false;
            theClone.dp.beamView = false;

            return theClone;
        }

        object ICloneable.Clone()
        {
            return (object)Clone();
        }

        /// <summary>
        /// Rebuilds the merged lists in a fixed order: each element's cross section first, then
        /// in_crosecs, then in_materials. For example, elements with A, B, A and in_crosecs C, A
        /// give crosecs [A, B, C] at positions 0, 1, 2. Each element whose cross section shares a
        /// guid with one already listed is given the listed instance.
        /// </summary>
        public void initMaterialCroSecLists()
        {
            materials = new List<FemMaterial>();
            mat_guid2ind_ = new Dictionary<Guid, int>();
            crosecs = new List<CroSec>();
            cro_guid2ind_ = new Dictionary<Guid, int>();

            foreach (ModelElement e in elems)
            {
                e.crosec = updateMaterialCroSecLists(e.crosec);
            }

            foreach (CroSec e in in_crosecs)
            {
                updateMaterialCroSecLists(e);
            }

            foreach (FemMaterial m in in_materials)
            {
                m.enlistMaterial(mat_guid2ind_, materials);
            }
        }

        public CroSec updateMaterialCroSecLists(CroSec crosec)
        {
            int raw_ind_cr;
            // A new guid is appended at position crosecs.Count, and its materials are enlisted
            // too. A known guid returns the stored instance rather than the argument.
            if (!cro_guid2ind_.TryGetValue(crosec.guid, out raw_ind_cr))
            {
                cro_guid2ind_[crosec.guid] = crosecs.Count;
                crosecs.Add(crosec);

                // Add the components of composed cross sections as well...
                crosec.enlistAllMaterials(mat_guid2ind_, materials);

                return crosec;
            }
            else
            {
                CroSec crosec_raw = crosecs[raw_ind_cr];
                return crosec_raw;
            }
        }

        /// <summary>
        /// Adds one entry per load case: factor 1, state factor 1 and displacement factor 0.
        /// Displacements therefore have no effect until setLoadCaseFactors has run.
        /// </summary>
        public void initLoadCaseFactors()
        {
            loadCaseFacs_ = new priletix.VectReal(numLC);
            superimpFacsStates_ = new priletix.VectReal(numLC);
            superimpFacsDisplacements_ = new priletix.VectReal(numLC);
            for (int i = 0; i < numLC; ++i)
            {
                loadCaseFacs_.Add(1.0);
                superimpFacsStates_.Add(1.0);
                superimpFacsDisplacements_.Add(0.0);
            }
        }

        /// <summary>
        /// A negative visibleLoadCase superimposes all cases. Otherwise only that case keeps a
        /// non-zero factor. Example with factors [1, 0.5] and dispScale 10: case -1 gives states
        /// [1, 0.5] and displacements [10, 5], and case 1 gives states [0, 0.5] and displacements
        /// [0, 5]. A visibleLoadCase at or beyond the factor count fails at the indexer.
        /// </summary>
        public void setLoadCaseFactors(List<double> loadCaseFactors)
        {
            loadCaseFacs_ = new priletix.VectReal(loadCaseFactors);
            if (dp.basic.visibleLoadCase < 0)
            {
                // show all load cases
                superimpFacsStates_ = new priletix.VectReal(loadCaseFactors);
                superimpFacsDisplacements_ = new priletix.VectReal();
                foreach (double value in loadCaseFacs_)
                {
                    superimpFacsDisplacements_.Add(value * dp.basic.dispScale);
                }
            }
            else
            {
                // show the given load case 
                superimpFacsStates_ = new priletix.VectReal();
                superimpFacsDisplacements_ = new priletix.VectReal();
                foreach (double value in loadCaseFacs_)
                {
                    superimpFacsStates_.Add(0.0);
                    superimpFacsDisplacements_.Add(0.0);
                }
                superimpFacsStates_[dp.basic.visibleLoadCase] = loadCaseFacs_[dp.basic.visibleLoadCase];
                superimpFacsDisplacements_[dp.basic.visibleLoadCase] = loadCaseFacs_[dp.basic.visibleLoadCase] * dp.basic.dispScale;
            } // else if (dp.basic.visibleLoadCase < 0)
        }

        public int add(Node vertex)
        {
            // Returns the new node's position in nodes. That position is the index supports and
            // loads use through node_ind.
            int curPos = nodes.Count;
            nodes.Add(vertex);
            return curPos;
        }

        // ---------------------------------------------------------
        // mass of the model

        public double mass()
        {
            double m = 0;
            foreach (ModelElement el in elems)
            {
                if (el.is_active)
                    m += el.weight(nodes);
            }

            // Element weights of active elements are divided by gravity to give a mass. Gravity is
            // the INI value, default 10, converted to base units. Example, assuming the conversion
            // leaves 10 unchanged: weights totalling 500 give 50, and point masses of 3 raise the
            // result to 53.
            double gravity = INIReader.Instance().asDouble("gravity", 10.0);
            var iniconv = UnitsConversionFactories.CrossConvToBase();
            var mconv = iniconv.m();

            m = m / mconv.toBase(gravity);

            // add mass of all point masses
            double me = 0.0;
            foreach (PointMass pm in pmass)
            {
                me += pm.mass();
            }
            return m + me;
        }

        /// <summary>
        /// Accumulates weight times centre for active elements, with centres taken from el.cog
        /// using the passed model rather than this. It adds mass times node position for point
        /// masses, then divides the summed moments by the total. Example without unit conversion:
        /// weight 2 at x=0 and weight 6 at x=4 give mass 8 and cog x=(0+24)/8=3.
        /// </summary>
        public void massAndCOG(Quadaria.Models.Model model,
            out double mass, out Point3 cog)
        {
            mass = 0.0;
            cog = new Point3();

            // beam mass

            foreach (ModelElement el in elems)
            {
                if (!el.is_active) continue;
                double elmass = el.weight(nodes);
                mass += elmass;
                cog += elmass * el.cog(model);
            }

            // Element sums go through weight2kg.toBase, while point mass sums below go through
            // kg.toUnit. Both are then added as they stand.
            var conv = UnitsConversionFactories.Conv();
            var weightconvobj = conv.weight2kg();
            mass = weightconvobj.toBase(mass);
            cog = weightconvobj.toBase(cog);

            // point loads masses

            double pointmass = 0.0;
            Point3 point_weighted_cog = new Point3();
            foreach (var pointmass_e in pmass)
            {
                pointmass += pointmass_e.mass();
                point_weighted_cog
                    += pointmass_e.mass()
                    * nodes[pointmass_e.node_ind].pos;
            }
            var kgconvobj = conv.kg();
            pointmass = kgconvobj.toUnit(pointmass);
            point_weighted_cog = kgconvobj.toUnit(point_weighted_cog);

            mass = mass + pointmass;
            cog = cog + point_weighted_cog;
            // When the total mass is zero, the division is skipped and cog keeps the accumulated
            // sum.
            if (mass != 0.0)
            {
                cog = cog / mass;
            }
        }
        /// <summary>
        /// clone the vertex positions to have them individually modifiable
        /// </summary>
        public void cloneVertexPosition()
        {
            // Builds a new list of cloned nodes, so any model sharing the old list keeps the
            // untouched nodes.
            List<Node> clonedVerts = new List<Node>(nodes.Count);
            foreach (Node n in nodes)
            {
                clonedVerts.Add((Node)n.Clone());
            }
            nodes = clonedVerts;
        }

        /// <summary>
        /// clone the supports and their positions to have them individually modifiable
        /// </summary>
        public void cloneSupportPosition()
        {
            // clone also the support positions

            List<Support> clonedSupports = new List<Support>(supports.Count);
            foreach (Support s in supports)
            {
                Support cs = (Support)s.Clone();
                // Gives each cloned support its own Point3. Transform on this model then cannot
                // move a point still held by the original support.
                cs.position = new Point3(cs.position);
                clonedSupports.Add(cs);
            }
            supports = clonedSupports;
        }


        /// <summary>
        /// clone the index dependent element information to have them individually modifiable
        /// </summary>
        public void cloneElements()
        {
            List<ModelElement> clonedVerts = new List<ModelElement>(elems.Count);
            foreach (ModelElement el in elems)
            {
                // ModelElement.Clone already returns ModelElement, so no cast is needed. Loads and
                // nII can then be changed on this model's copy.
                ModelElement ncel = el.Clone();
                clonedVerts.Add(ncel);
            }
            elems = clonedVerts;
        }

        /// <summary>
        /// clone the nodes to have them individually modifiable
        /// </summary>
        public void cloneNodes()
        {
            List<Node> clonedNodes = new List<Node>(nodes.Count);
            foreach (Node nd in nodes)
            {
                Node clonedNode = (Node)nd.Clone();
                clonedNodes.Add(clonedNode);
            }
            nodes = clonedNodes;
        }

        public void cloneMaterialList()
        {
            // Only the map and the list are new. The material objects themselves stay shared, so
            // adding entries is isolated but editing a material is not.
            mat_guid2ind_ = new Dictionary<Guid, int>(mat_guid2ind_);
            materials = new List<FemMaterial>(materials);
        }

        // ---------------------------------------------------------

        public void clonePointLoads()
        {
            List<PointLoad> cloned = new List<PointLoad>(ploads.Count);
            foreach (PointLoad pl in ploads)
            {
                // Copy-constructs the load and gives it its own force vector, so changing the
                // force leaves the original untouched.
                PointLoad clonedPload = new PointLoad(pl);
                clonedPload.force = new Vector3(pl.force);
                cloned.Add(clonedPload);
            }
            ploads = cloned;
        }

        /// <summary>
        /// The result is cached in max_abs_pload_, and 0 means not computed. It takes the largest
        /// of gravity, point, element and mesh loads. Example: gravity peak 9.81 and a point load
        /// of 20 give 20, which is cached. Point masses do not count.
        /// </summary>
        public double maxAbsLoad()
        {
            if (max_abs_pload_ != 0) return max_abs_pload_;
            foreach (GravityLoad gr in gravities.Values)
            {
                max_abs_pload_ = Math.Max(max_abs_pload_, gr.maxAbsLoad());
            }
            foreach (PointLoad pl in ploads)
            {
                max_abs_pload_ = Math.Max(max_abs_pload_, pl.maxAbsLoad());
            }
            foreach (ElementLoad el in eloads)
            {
                max_abs_pload_ = Math.Max(max_abs_pload_, el.maxAbsLoad());
            }
            foreach (MeshLoad ml in mloads)
            {
                max_abs_pload_ = Math.Max(max_abs_pload_, ml.maxAbsLoad());
            }
            // Never returns 0. A model without loads gets 1, and because that is not cached, the
            // scan repeats on each call.
            if (max_abs_pload_ == 0)
                return 1;
            return max_abs_pload_;
        }

        /// <summary>
        /// Replaces the load containers and resets the load maximum and load case count. Point
        /// masses and the factor vectors stay as they are.
        /// </summary>
        public void clearLoads()
        {
            ploads = new List<PointLoad>();
            mloads = new List<MeshLoad>();
            eloads = new List<ElementLoad>();
            gravities = new Dictionary<int, GravityLoad>();
            max_abs_pload_ = 0;
            num_lc_ = 0;

            // Elements are cloned first, so clearing their loads leaves other models that share
            // the element objects unchanged.
            cloneElements();

            foreach (ModelElement beam in elems)
            {
                beam.clearLoads();
            }
        }

        public double characteristicLength()
        {
            // the diagonal length of the model or 1 if the model is empty
            if (char_length_ != -1) return char_length_;

            // Returns 1 without caching for an empty model or a zero diagonal, so a later call
            // recomputes it. The diagonal comes from BoundingBox, which includes the preview box.
            if (nodes.Count == 0) return 1;
            double c_diag_len = BoundingBox.Diagonal.Length;
            if (c_diag_len == 0) return 1;
            char_length_ = c_diag_len;
            return char_length_;
        }

        public int numLC { get { return num_lc_; } }

        public void setNumberOfLoadcases(int numLC)
        {
            num_lc_ = numLC;
            // Also sets the count on the FE model, so febmodel_ must already exist.
            febmodel_.lcNum(num_lc_);
        }

        public void syncNumberOfLoadcases()
        {
            // Takes the count back from the FE model, for example after the FE side changed it.
            num_lc_ = febmodel_.lcNum();
        }

        public void minmaxEpsX()
        {
            // Starts from the opposite extremes, so the first value any element reports replaces
            // them. If no element reports a value, both end up 0.
            minEpsX = double.MaxValue;
            maxEpsX = double.MinValue;
            foreach (ModelElement el in elems)
            {
                el.minmaxEpsX(ref minEpsX, ref maxEpsX, this);
            }
            if (minEpsX == double.MaxValue) minEpsX = 0.0f;
            if (maxEpsX == double.MinValue) maxEpsX = 0.0f;
            minmaxEpsX_isValid = true;
        }

        public bool IsValid => true;

        // cross-section grouping
        public void setCroSecGroupIds(Dictionary<string, int> family_ids)
        {
            // Relies on the FE model's cross section at position i belonging to crosecs[i]. A
            // familyID missing from family_ids gives family 0, because TryGetValue leaves f_i at
            // its default.
            for (int i = 0; i < crosecs.Count; ++i)
            {
                int f_i;
                family_ids.TryGetValue(crosecs[i].familyID, out f_i);
                febmodel.elemCroSec(i).family = f_i;
            }
        }

        public void setCroSecMaterial(CroSec crosec)
        {
            crosec.enlistAllMaterials(mat_guid2ind_, materials);
        }

        public priletix.Model buildFEModel()
        {
            // Passes 0 load cases, so the current num_lc_ is kept, and uses soft kill.
            return buildFEModel(0, true);
        }

        /// <summary>
        /// Create a FEM model and set it as the model's FEM model.
        /// </summary>
        /// <param name="_lc_number">number of load cases</param>
        /// <param name="soft_kill">make inactive elements zero-stiffness elements</param>
        /// <returns>the FEM model</returns>
        protected priletix.Model buildFEModel(int _lc_number, bool soft_kill)
        {
            // Never lowers the load case count: num_lc_ 3 with _lc_number 0 stays 3.
            num_lc_ = Math.Max(_lc_number, num_lc_);
            febmodel_ = new priletix.Model(num_lc_);

            // transfer nodes
            foreach (Node n in nodes)
            {
                // Nodes go in first and in list order, because supports, point loads and masses
                // below refer to FE nodes by their position in nodes.
                n.addTo(febmodel_, num_lc_);
            }

            // transfer supports
            foreach (Support spt in supports)
            {
                spt.addTo(this, febmodel_);
            }

            foreach (GravityLoad gr in gravities.Values)
            {
                // A negative loadcase covers all cases: loadcase -1 with 3 cases applies to 0, 1
                // and 2, while loadcase 1 applies to 1 only.
                int loadcase_ind_min = gr.loadcase < 0 ? 0 : gr.loadcase;
                int loadcase_ind_max = gr.loadcase < 0 ? num_lc_ - 1 : gr.loadcase;
                for (int lc = loadcase_ind_min; lc <= loadcase_ind_max; lc++)
                    febmodel_.gravity(gr.force.X, gr.force.Y, gr.force.Z, lc);
            }

            // beam cross section (FE does not have materials)

            foreach (FemMaterial mat in materials)
            {
                mat.addTo(febmodel_);
            }

            foreach (CroSec cro in crosecs)
            {
                cro.addDuplicate(this);
            }

            // element elementccentricities

            Dictionary<Guid, int> ecce_guid2ind = new Dictionary<Guid, int>();
            // The default eccentricity is pre-registered at 0 and never added. Every other guid is
            // added once, in first-use order. Example: default, E1, E1, E2 add E1 and then E2,
            // with indices 1 and 2.
            ecce_guid2ind[ElementEccentricity.Default.guid] = 0;
            foreach (ModelElement e in elems)
            {
                if (!ecce_guid2ind.ContainsKey(e.ecce.guid))
                {
                    ecce_guid2ind[e.ecce.guid] = ecce_guid2ind.Count;
                    e.ecce.addTo(febmodel_);
                }
            }

            // The meshes are transmitted not on to the FEM model:

            meshes_ = new List<IMesh>();

            // elements

            int counter = 0;
            // counter is the element's position in elems and is handed to addTo.
            foreach (ModelElement e in elems)
            {
                try
                {
                    e.addTo(febmodel_, num_lc_, counter);
                }
                catch (Exception exp)
                {
                    // Rethrows as ModelException naming the element's position. Only the original
                    // message is kept, not its type or stack.
                    throw new ModelException("Element number " + counter.ToString() + ": " + exp.Message);
                }

                counter++;
                // Shell meshes stay on the model in meshes_ and are not passed to the FE model.
                ModelShell shell = e as ModelShell;
                if (shell != null)
                {
                    meshes_.Add(shell.mesh);
                }
            } // foreach (ModelElement e in elems)

            // With soft kill, inactive elements stay in the FE model as they are. With hard kill,
            // the FE element found through each inactive element's fe_id is marked inactive.
            if (!soft_kill)
            {
                // hard kill inactive elements

                for (int i = 0; i < febmodel_.numberOfElements(); i++)
                {
                    if (!elems[i].is_active)
                    {
                        febmodel_.element(elems[i].fe_id).setInactive();
                    }
                }
            }

            // Marks where the model's own FE elements end. fe2model treats every FE element after
            // this mark as created later.
            number_of_created_finite_elements = febmodel_.numberOfElements();

            // transfer user defined loads

            foreach (PointLoad pl in ploads)
            {
                // The load's local flag chooses local or global orientation. The load case range
                // then follows the same negative-means-all rule as gravity.
                priletix.Load.loadOrientation orient
                    = priletix.Load.loadOrientation.global;
                if (pl.local)
                {
                    orient = priletix.Load.loadOrientation.local;
                }
                int loadcase_ind_min = pl.loadcase < 0 ? 0 : pl.loadcase;
                int loadcase_ind_max = pl.loadcase < 0 ? num_lc_ - 1 : pl.loadcase;
                for (int lc = loadcase_ind_min; lc <= loadcase_ind_max; lc++)
                {
                    priletix.LoadPoint Pload = new priletix.LoadPoint(
                        new priletix.Vec3d(pl.force.X, pl.force.Y, pl.force.Z),
                        new priletix.Vec3d(pl.moment.X, pl.moment.Y, pl.moment.Z),
                        orient);
                    // The C# wrapper will not delete the native load, so disposing or finalizing
                    // it does not free the object handed to the node.
                    Pload.swigCMemOwn = false;
                    febmodel_.node(pl.node_ind).add(Pload, lc);
                }
            }

            // add the point masses

            foreach (PointMass pm in pmass)
            {
                // Point masses have no load case and are set once on their node.
                febmodel_.node(pm.node_ind).mass(pm.mass());
            }

            // transfer gravity

            double gravity = INIReader.Instance().asDouble("gravity", 10.0);
            var iniconv = UnitsConversionFactories.CrossConvToBase();
            var mconv = iniconv.m();
            gravity = mconv.toBase(gravity);
            febmodel_.acc_gravity(gravity);

            // Runs after all nodes, elements and loads are in place.
            febmodel_.initState();

            return febmodel_;
        }

        /// <summary>
        /// Maps the node positions and the additionally created elements
        /// of the finite element model back onto the model.
        /// </summary>
        public void fe2model()
        {
            // Needs both the mapping flag and an FE model, otherwise the method does nothing.
            if (!febmodel_was_mapped_) return;
            if (febmodel_ == null) return;

            // Copies the list and each node before changing positions, so models sharing the old
            // nodes keep them.
            nodes = new List<Node>(nodes);
            for (int ind = 0; ind < nodes.Count; ++ind)
            {
                priletix.Vec3d pd = febmodel.node(ind).pos();
                Point3 new_pos = new Point3(pd.x(), pd.y(), pd.z());
                nodes[ind] = new Node(nodes[ind]);
                nodes[ind].pos = new_pos;
                // pos and pos_disp both take the FE position, so the node shows no displacement
                // relative to the FE position.
                nodes[ind].pos_disp = new_pos;
            }
            // FE nodes beyond the model's count were created on the FE side. They are appended
            // with their FE index as the node index.
            for (int ind = nodes.Count; ind < febmodel_.numberOfNodes(); ++ind)
            {
                var pos = febmodel_.node(ind).pos();
                nodes.Add(
                    new Node(ind, new Point3(pos.x(), pos.y(), pos.z()))
                    );
            }

            elems = new List<ModelElement>(elems);
            int number_of_orig_model_elems = elems.Count;
            // Works on copies of elems and the selector, so a model that shares them stays
            // unchanged.
            elem_id2elem_ind_ = new ItemSelector(elem_id2elem_ind_);

            var processed_beams = new Dictionary<int, bool>();
            // Looks only at FE elements created after buildFEModel. A non-negative id_num refers
            // to an original element to split. A negative one encodes an id number as -id_num-1,
            // so -1 gives 0 and -3 gives 2.
            for (int ind = number_of_created_finite_elements;
                 ind < febmodel_.numberOfElements(); ++ind)
            {
                priletix.Element fe = febmodel_.element(ind);
                int el_id = fe.id_num();
                if (el_id >= 0)
                {
                    // Ids beyond the original count, or already split, are skipped, so each
                    // original element splits at most once even when several new FE elements carry
                    // its id.
                    if (el_id < number_of_orig_model_elems && !processed_beams.ContainsKey(el_id))
                    {
                        elems[el_id].split_elem(el_id, febmodel_, elems);
                        processed_beams[el_id] = true;
                    }
                }
                else
                {
                    List<int> n_inds = new List<int>();
                    n_inds.Add(fe.node(0).ind());
                    n_inds.Add(fe.node(1).ind());
                    ModelBeam mbeam = createFemBeam(-fe.id_num() - 1, n_inds);
                    // The new beam's model index is its upcoming position in elems, and its FE
                    // index is ind. It is then enlisted in the copied selector under its id.
                    mbeam.set_fe_and_model_index(elems.Count, ind);
                    elems.Add(mbeam);
                    element_selector.enlist(mbeam.id, mbeam.ind);
                }
            } // for (int ind = number_of_created_finite_elements;...)
            // Clears the flag and moves the mark to the current count, so a repeat call does
            // nothing and a later mapping starts after these elements.
            febmodel_was_mapped_ = false;
            number_of_created_finite_elements = febmodel_.numberOfElements();
        }

        public void fe2model_update_NII()
        {
            // Keeps the element order. Only elements whose FE nII changed are cloned and updated,
            // and the others are carried over as the same objects.
            List<ModelElement> updated_elems = new List<ModelElement>(elems.Count);
            foreach (ModelElement me in elems)
            {
                priletix.Element fe = febmodel.element(me.fe_id);
                double new_nII = fe.SWIG_NII_value();
                if (new_nII != me.nII)
                {
                    ModelElement me_updated = me.Clone();
                    me_updated.nII = new_nII;
                    updated_elems.Add(me_updated);
                }
                else
                {
                    updated_elems.Add(me);
                }
            } // foreach
            elems = updated_elems;
        }

        /* updates the deformed model's node positions */

        public void updateDeformation(Model def_model)
        {
            // set displayed loadcase and scale
            if (!displacementsReady())
                return;

            // Moves def_model's FE nodes by this model's displacements for each load case with a
            // non-zero displacement factor. def_model must already have its own FE model.
            for (int lc = 0; lc < numLC; lc++)
            {
                if (superimpFacsDisplacements[lc] != 0)
                {
                    def_model.febmodel.updatePosition(
                        febmodel,
                        superimpFacsDisplacements[lc],
                        lc);
                }
            }

            // Both lists are replaced by copies, and each node is copied before editing, so models
            // that share the old nodes are left alone.
            def_model.nodes = new List<Node>(nodes);
            nodes = new List<Node>(nodes);
            for (var i = 0; i < nodes.Count; ++i)
            {
                // Reads the displaced FE position by the same index, so def_model's FE model needs
                // at least nodes.Count nodes.
                var n = def_model.febmodel.node(i).pos();
                def_model.nodes[i] = new Node(nodes[i]);
                def_model.nodes[i].pos.X = n.x();
                def_model.nodes[i].pos.Y = n.y();
                def_model.nodes[i].pos.Z = n.z();
                def_model.nodes[i].pos_disp = def_model.nodes[i].pos;

                nodes[i] = new Node(nodes[i]);
                // This model's node keeps its own pos and records the displaced position in
                // pos_disp.
                nodes[i].pos_disp = def_model.nodes[i].pos;
            }
        }

        public List<ModelElement> elementsByID(List<string> ids)
        {
            List<ModelElement> ret = new List<ModelElement>();
            // The selector turns ids into positions in elems. The elements are returned in the
            // order it gives those positions.
            List<int> element_inds = element_selector.select(ids);
            foreach (var ind in element_inds)
            {
                ret.Add(elems[ind]);
            }
            return ret;
        }

        public void Transform(Transform3 xform)
        {

            // Any non-zero entry among those listed throws, as the message says that rotation or
            // shear are refused.
            if (xform.M01 != 0.0 || xform.M02 != 0.0 || xform.M10 != 0.0 || xform.M12 != 0.0 || xform.M20 != 0.0 || xform.M21 != 0.0 || xform.M30 != 0.0 || xform.M31 != 0.0 || xform.M32 != 0.0)
            {
                throw new Exception ( " Rotation or Shear of the model are not possible.");
            }

            // Nodes, supports and the FE model are cloned before they are moved, so models that
            // share them keep their positions. febmodel_ must exist.
            cloneVertexPosition();
            foreach (Node node in nodes)
            {
                node.Transform(xform);
            }

            cloneSupportPosition();
            foreach (Support spt in supports)
            {
                spt.Transform(xform);
            }

            deepCloneFEModel();
            // apply the transform to the model's FEM object
            for (int i = 0; i < febmodel.numberOfNodes(); ++i)
            {
                // The node wrapper and the position are both looked up by the same index i before
                // the moved position is written back.
                priletix.Node fenode = febmodel.Nodes()[i];
                priletix.Vec3d p_i = febmodel.node(i).pos();
                Point3 p_i1 = new Point3(p_i.x(), p_i.y(), p_i.z());
                p_i1.Transform(xform);
                fenode.pos(new priletix.Vec3d(p_i1.X, p_i1.Y, p_i1.Z));
            }
        }

        private void calculateBoundingBox()
        {
            // An empty model gets the unit box from (0,0,0) to (1,1,1).
            if (nodes.Count == 0)
            {
                bounding_box_ = new BoundingBox3(0, 0, 0, 1, 1, 1);
                return;
            }

            // the nodes of the (deformed)
            Point3 b_min = new Point3(nodes[0].pos);
            Point3 b_max = new Point3(nodes[0].pos);
            // Builds the box component by component. Example: nodes (0,0,0) and (2,-1,3) give min
            // (0,-1,0) and max (2,0,3).
            for (var i = 1; i < nodes.Count; ++i)
            {
                var p = nodes[i].pos;
                b_min.X = Math.Min(b_min.X, p.X);
                b_min.Y = Math.Min(b_min.Y, p.Y);
                b_min.Z = Math.Min(b_min.Z, p.Z);

                b_max.X = Math.Max(b_max.X, p.X);
                b_max.Y = Math.Max(b_max.Y, p.Y);
                b_max.Z = Math.Max(b_max.Z, p.Z);
            }

            bounding_box_ = new BoundingBox3(b_min, b_max);
        }

        public BoundingBox3 BoundingBox
        {
            get
            {
                // Starts from an empty box and copies the stored box only when its diagonal is
                // non-zero.
                BoundingBox3 bbox = new BoundingBox3();
                if (bounding_box_.Diagonal.Length != 0)
                {
                    bbox = new BoundingBox3(bounding_box_.Min, bounding_box_.Max);
                }
                if (preview_bounding_box_.Diagonal.Length != 0)
                {
                    // When IsDegenerate returns non-zero, the preview box is merged in by Union.
                    // Otherwise the preview box replaces bbox.
                    if (bbox.IsDegenerate(0.0) != 0)
                    {
                        bbox.Union(preview_bounding_box_);
                    }
                    else
                    {
                        bbox = new BoundingBox3(preview_bounding_box_.Min, preview_bounding_box_.Max);
                    }
                }
                return bbox;
            }
        }

        public ModelBeam createFemBeam(int ind, List<int> _node_inds)
        {
            // The names for this id number come from id_map_, and the first one becomes the
            // builder id, so at least one name must exist. Two node indices give a beam between
            // those nodes, and any other count gives a default builder.
            var _elem_names = id_map_.id(ind);
            BuilderBeam builder;
            if (_node_inds.Count == 2)
            {
                builder = new BuilderBeam(_node_inds[0], _node_inds[1]);
            }
            else
            {
                builder = new BuilderBeam();
            }
            builder.id = _elem_names[0];
            if (builder.crosec.isDefault())
            {
                // The loop does not stop at a hit, so the last cross section that matches the
                // names and is accepted wins. If C1 and C2 both qualify, C2 is chosen.
                foreach (CroSec croSec in in_crosecs)
                {
                    if (croSec.matchIds(_elem_names))
                    {
                        if (builder.accepts(croSec))
                        {
                            builder.crosec = croSec;
                        }
                    }
                }
            }

            ModelBeam new_beam = new ModelBeam(ind, builder, _node_inds, nodes);

            // Adds every element load whose ids match the beam's names.
            foreach (ElementLoad elload in eloads)
            {
                if (elload.matchIds(_elem_names))
                    new_beam.add(elload);
            }
            return new_beam;
        }

        public ModelBeam createFemBeam(string id)
        {
            // Passes no node indices, so createFemBeam uses a default builder.
            return createFemBeam(id_map_.id_num(id), new List<int>());
        }

        public int id_num(string id)
        {
            return id_map_.id_num(id);
        }

        public string toString()
        {
            var uconv = Utilities.UnitsConversionFactories.Conv();
            var dconv = uconv.m();
            // The node and element counts come from the FE model, so febmodel must exist. The
            // characteristic length is converted to the display unit with one decimal.
            return "Model: "
                + "\nc.Length: " + string.Format("{0:0.0}", dconv.toUnit(characteristicLength())) + dconv.unitB
                + "\nNodes: " + febmodel.numberOfNodes().ToString()
                + "\nElements: " + febmodel.numberOfElements().ToString()
                + "\nMaterials: " + materials.Count.ToString()
                + "\nCross sections: " + crosecs.Count.ToString()
                + "\nPoint-loads: " + ploads.Count.ToString()
                + "\nPoint-masses: " + pmass.Count.ToString()
                + "\nMesh-loads: " + mloads.Count.ToString()
                + "\nGravities: " + gravities.Count.ToString()
                + "\nLoadcases: " + numLC.ToString()
                + "\nSupports: " + supports.Count.ToString()
                + "\nBeamSets: " + beamsets.Count.ToString();
        }

        /// <summary>
        /// Checks whether the model's  finite element model 
        /// has displacements, and therefor is calculated. If not, an exception is thrown.
        /// </summary>
        public void check_results_availability()
        {
            // Throws when the FE model is missing or has no displacements yet.
            if (febmodel == null || !febmodel.displacementsReady())
            {
                throw new Exception("There are no calculated results available for the model. Did you forget to calculate the model?");
            }
        }

        /// <summary>
        /// Checks whether the given load case index lies within the range of defined load cases.
        /// </summary>
        /// <param name="lc_ind">The load case index (load cases are zero based)</param>
        public void check_loadcase_index(int lc_ind)
        {
            // Valid indices run from 0 to numLC-1. With numLC 3, index 3 throws, and with numLC 0
            // every index throws.
            if (lc_ind > numLC - 1 || lc_ind < 0)
            {
                throw new Exception("Index of load-case index is out of range. You provided "
                    + lc_ind.ToString()
                    + " while there are only "
                     + numLC.ToString() + " load-cases defined. The load-case index is zero based.");
            }
        }

        public void Disassemble
            (out List<Point3> points,
             out List<Line3> lines,
             out List<IMesh> meshes,
             out List<Elements.BuilderBeam> beams, out List<Elements.BuilderShell> shells,
             out List<Supports.Support> supports,
             out List<Loads.Load> loads,
             out List<Materials.FemMaterial> materials,
             out List<CrossSections.CroSec> crosecs,
             out List<Quadaria.Joints.Joint> joints,
             out Quadaria.Utilities.MessageLogger logger
            )
        {
            logger = new Quadaria.Utilities.MessageLogger();

            // Works on a shallow clone, so fe2model replaces lists on the clone only. The mapping
            // flag is cleared on the clone, not on this model.
            Model model = Clone();
            model.fe2model();

            points = new List<Geometry.Point3>(model.nodes.Count);
            foreach (Node n in model.nodes)
            {
                points.Add(n.pos);
            }

            lines = new List<Line3>();
            meshes = new List<IMesh>();
            // Collects lines and meshes for all elements, visible or not.
            ElementGeometryVisitor geo_v = new ElementGeometryVisitor(model, 0) { visibleOnly = false };
            geo_v.VisitElements(null);
            geo_v.result(lines, meshes);

            // buckling lengths
            var feObj = new priletix.BucklingLength(model.febmodel);

            beams = new List<Elements.BuilderBeam>();
            shells = new List<Elements.BuilderShell>();
            foreach (ModelElement e in model.elems)
            {
                Elements.BuilderElement be = e.clonedBuilderElement();
                // Replaces each builder's position with explicit points computed from the clone's
                // nodes, and the logger collects messages.
                be.Pos = new Elements.BuilderElementPositionByPoints(
                                      be.Pos.Points(model.nodes, logger)
                                   );

                if (be is Elements.BuilderBeam bbeam)
                {
                    // Beams receive estimates in the Y, Z and lateral-torsional directions, looked
                    // up through the element's fe_id.
                    bbeam.BucklingLength_SetEstimate(Elements.BuilderElementStraightLine.BucklingDir.bklY,
                                                     feObj.bklLengthY(e.fe_id));
                    bbeam.BucklingLength_SetEstimate(Elements.BuilderElementStraightLine.BucklingDir.bklZ,
                                                     feObj.bklLengthZ(e.fe_id));
                    bbeam.BucklingLength_SetEstimate(Elements.BuilderElementStraightLine.BucklingDir.bklLT,
                                                     feObj.bklLengthLT(e.fe_id));
                    beams.Add(bbeam);
                }
                else if (be is Elements.BuilderShell bshell)
                {
                    shells.Add(bshell);
                }
            }

            supports = new List<Quadaria.Supports.Support>(model.supports.Count);
            foreach (var s_i in model.supports)
            {
                Supports.Support cs = (Support)s_i.Clone();
                // Each cloned support takes its position from its node in the clone.
                cs.position = model.nodes[cs.node_ind].pos;
                supports.Add(cs);
            }

            // Loads are collected in a fixed order: point, mesh, element, then gravity. Generated
            // point and element loads are skipped, while all mesh loads are kept.
            loads = new List<Loads.Load>(model.ploads.Count + model.mloads.Count + model.eloads.Count);
            foreach (var l_i in model.ploads)
            {
                if (!l_i.generated())
                {
                    Loads.PointLoad cpl = (Loads.PointLoad)l_i.Clone();
                    cpl.position = model.nodes[cpl.node_ind].pos;

                    loads.Add(cpl);
                }
            }
            foreach (var l_m in model.mloads)
            {
                loads.Add(l_m);
            }
            foreach (var l_e in model.eloads)
            {
                if (!l_e.generated())
                {
                    loads.Add(l_e);
                }
            }

            // Only non-null, user-defined materials and cross sections from the input lists are
            // returned.
            materials = new List<Materials.FemMaterial>(model.in_materials.Count);
            foreach (var m in model.in_materials)
            {
                if (m == null) continue;
                if (m.user_defined)
                    materials.Add(m);
            }

            crosecs = new List<CrossSections.CroSec>(model.in_crosecs.Count);
            foreach (var cs in model.in_crosecs)
            {
                if (cs == null) continue;
                if (cs.user_defined)
                    crosecs.Add(cs);
            }

            joints = new List<Quadaria.Joints.Joint>(model.joints.Count);
            foreach (var jnt in model.joints)
            {
                if (jnt == null) continue;
                joints.Add(jnt);
            }

            // Gravity loads are appended last, after all other loads.
            foreach (var g_item in model.gravities)
            {
                loads.Add(g_item.Value);
            }
        }
    }
}
