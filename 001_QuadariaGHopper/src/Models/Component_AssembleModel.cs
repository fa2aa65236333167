/*
 * Gathers points, elements, supports, loads, cross sections, materials, joints, element sets and a
 * coincidence distance from the Grasshopper inputs. Each goo list is unwrapped into plain Quadaria
 * objects, and all of them go to AssembleModel.solve. That call returns the model, an info text,
 * the total mass, the center of gravity and a warning text, which SolveInstance writes to the four
 * outputs in registration order. The limit distance default comes from the INI key 'limit_dist',
 * with a fallback of default_limit_dist, both when the input is registered and when it is read, so
 * the displayed default and the value used agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Quadaria.Elements;
using KGeo=Quadaria.Geometry;
using Quadaria.Models;
using RGeo=Rhino.Geometry;
using Quadaria.Supports;
using Quadaria.Materials;
using Quadaria.Loads;
using Quadaria.CrossSections;

namespace Quadaria.GHopper.Models {
    public class Component_AssembleModel : GH_Component {
        public Component_AssembleModel()
            : base(" Assemble Model (Quadaria3D)", "Assemble",
                  "Creates a finite element model from given entities " +
                  "(points, beams, supports, loads, cross sections, materials,... ).",
                CategoryName.name(),
                SubCategoryName.model()) {
            // Hidden switches the component's viewport preview off by default.
            Hidden = true;
        }

        #region properties
        public override Guid ComponentGuid {
            get {
                // The GUID is how saved definitions find this component; changing it leaves
                // existing files unable to resolve it.
                return new Guid("{36CEFB8A-A36A-4F35-8351-F83E9C20DC38}");
            }
        }

        public override GH_Exposure Exposure {
            get {
                // Secondary exposure places the component in the second group of its ribbon panel.
                return GH_Exposure.secondary;
            }
        }

        protected override System.Drawing.Bitmap Icon {
            get {
                return ((System.Drawing.Bitmap)(Properties.Resources.FEModul));
            }
        }
        #endregion

        #region inputs/outputs
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // This meter conversion only supplies the unit label shown in the LDist name and
            // description; no input value is converted with it.
            UnitConversion unitConv = UnitsConversionFactories.Conv().m();

            // Registration order fixes the indices 0 to 8 that SolveInstance reads, so inserting
            // or reordering inputs shifts every DA.GetData index below.
            pManager.AddPointParameter("Point", "Pt",
                "Input nodes of the model that may be connected by elements. "
                + "May contain duplicate points. "
                + "The elimination of duplicate nodes closer than 'LDist' does not apply to them. "
                + "In case of duplicate points, elements are attached to them alternating: "
                + "first element to first duplicate point, second element to second duplicate point, "
                + "third element to first duplicate point in case there are only two points in one position. "
                + "The same mechanism applies to point-loads and supports.",
                GH_ParamAccess.list);
            pManager.AddParameter(new Elements.Param_Element(), "Elem", "Elem",
                "Input beams/shells of the model", GH_ParamAccess.list);
            pManager.AddParameter(new Supports.Param_Support(), "Support", "Support",
                "input supports", GH_ParamAccess.list);
            pManager.AddParameter(new Loads.Param_Load(), "Load", "Load",
                "input loads", GH_ParamAccess.list);
            pManager.AddParameter(new CrossSections.Param_CrossSection(), "Cross section", "CroSec",
                "Input cross sections of the model", GH_ParamAccess.list);
            pManager.AddParameter(new Materials.Param_FemMaterial(), "Material", "Material",
                "Input material of the model", GH_ParamAccess.list);
            pManager.AddParameter(new Joints.Param_Joint(), "Joint", "Joint",
                "Input element joints", GH_ParamAccess.list);
            pManager.AddParameter(new Elements.Param_ElemSet(), "Beam set", "Set",
                "Input sets of beams", GH_ParamAccess.list);
            // The registered default is read from the INI file, falling back to default_limit_dist
            // when the key is absent.
            double limit_dist = INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            pManager.AddNumberParameter("Limit distance " + unitConv.unitB, "LDist",
                "Limit Distance " + unitConv.unitB + " for coincident points (for point-loads, supports given with coordinates).",
                GH_ParamAccess.item,
                limit_dist);

            // All nine inputs are optional, so the component runs with any subset connected; a
            // missing element list only produces a warning further down.
            Params.Input[0].Optional = true;
            Params.Input[1].Optional = true;
            Params.Input[2].Optional = true;
            Params.Input[3].Optional = true;
            Params.Input[4].Optional = true;
            Params.Input[5].Optional = true;
            Params.Input[6].Optional = true;
            Params.Input[7].Optional = true;
            Params.Input[8].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            // The kilogram conversion only provides the unit label in the mass output's name and
            // description.
            UnitConversion unitConv = UnitsConversionFactories.Conv().kg();

            // Output order here is the index order used by DA.SetData at the end of SolveInstance.
            pManager.RegisterParam(new Param_Model(), "Model", "Model",
                "Model based on inputs");
            pManager.Register_StringParam("Info", "Info",
                "information regarding the assembly of the model");
            pManager.Register_DoubleParam("Mass " + unitConv.unitB, "Mass", "Mass of structure in " + unitConv.unitB);
            pManager.Register_PointParam("Center of Gravity", "COG", "Center of gravity of the model.");
        }

        protected override void SolveInstance(IGH_DataAccess DA) {
            var pts = new List<Grasshopper.Kernel.Types.GH_Point>();
            var supps = new List<GH_Support>();
            var loads = new List<GH_Load>();
            var elems = new List<GH_Element>();
            var croSecs = new List<GH_CrossSection>();
            var materials = new List<GH_FemMaterial>();
            var joints = new List<GH_Joint>();
            var elemSets = new List<GH_ElemSet>();

            // GetDataList leaves the list empty when nothing is connected, so every list below is
            // at worst empty, never null.
            DA.GetDataList(0, pts);
            // FromGH.Values unwraps the Grasshopper goo wrappers into the plain values that
            // AssembleModel.solve takes.
            var vs = GHopper.Utilities.FromGH.Values(pts);

            DA.GetDataList(1, elems);
            // Only a warning; assembly still runs with no elements.
            if (elems.Count == 0)
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "There are no elements in the model.");

            DA.GetDataList(2, supps);
            DA.GetDataList(3, loads);
            DA.GetDataList(4, croSecs);
            DA.GetDataList(5, materials);
            DA.GetDataList(6, joints);
            DA.GetDataList(7, elemSets);

            // The INI default is read again so that an unconnected input 8 yields the same value
            // that was registered as its default.
            double limit_dist = INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            DA.GetData(8, ref limit_dist);

            var lMaterials = GHopper.Utilities.FromGH.Values(materials);
            var lCroSecs = GHopper.Utilities.FromGH.Values(croSecs);
            var lJoints = GHopper.Utilities.FromGH.Values(joints);
            var lBuilders = GHopper.Utilities.FromGH.Values(elems);
            var lElemSets = GHopper.Utilities.FromGH.Values(elemSets);
            var lLoads = GHopper.Utilities.FromGH.Values(loads);
            var lSupports = GHopper.Utilities.FromGH.Values(supps);

            // A negative distance is still passed on to solve unchanged; the warning only points
            // users to the duplicate-point mechanism described on the Pt input.
            if (limit_dist < 0)
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, 
                    "The way to generate zero length elements has changed from Quadaria 1.2.2 to the current version. "+
                    "See input-plug 'Points' or the manual for details.");

            // The level starts Blank and is raised only by the runtime_warning flag returned from
            // solve.
            var mes_level = GH_RuntimeMessageLevel.Blank;

            Model model;
            string info;
            double mass;
            KGeo.Point3 cog;
            string warn;
            bool runtime_warning;
            // Every result comes back through out parameters, so all of them are assigned before
            // the outputs are set.
            AssembleModel.solve(vs, lBuilders, lSupports, lLoads, lCroSecs, lMaterials, lElemSets, lJoints,
                                limit_dist,
                                out model, out info, out mass, out cog, out warn, out runtime_warning);
            // runtime_warning raises the level from Blank to Warning. A non-empty warn is shown either way.
            if (runtime_warning)
                mes_level = GH_RuntimeMessageLevel.Warning;
            if (warn != "") {
                AddRuntimeMessage(mes_level, warn);
                if (mes_level == GH_RuntimeMessageLevel.Error)
                    return;
            }

            // The model is wrapped in GH_Model so it can flow through Param_Model outputs.
            var new_model = new GH_Model(model);

            DA.SetData(0, new_model);
            DA.SetData(1, info);
            DA.SetData(2, mass);
            // The center of gravity is converted from the Quadaria point type to a Rhino point
            // before it is wrapped for the COG output.
            DA.SetData(3, new GH_Point(cog.Convert()));

            // Sets the static maximum_nCroSec from the INI key 'maximum_ncrosec', with a fallback
            // of 500. Being static, the value is shared process-wide rather than held per model,
            // and it is assigned only after this solve has produced its outputs.
            ModelElementStraightLine.maximum_nCroSec = INIReader.Instance().asInt("maximum_ncrosec", 500);
        }
        #endregion
        /// <summary>
        /// Fallback for the LDist default when the INI file has no 'limit_dist' entry.
        /// </summary>
        private static double default_limit_dist = 0.005;
    }
}
