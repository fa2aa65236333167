/*
 * Builds cross sections for beams and shells through a Grasshopper switcher component that offers
 * one evaluation unit per cross-section kind. RegisterEvaluationUnits fills subcomponents_ and has
 * each entry register its unit and inputs on the manager. SolveInstance then hands the call to the
 * entry whose name() equals the active unit's name and turns the returned message into a runtime
 * message. The four shared inputs registered here sit at indices 0 to 3. The static
 * readCroSecDataFromComponent methods read those inputs, then the material, eccentricity and
 * numeric inputs at index 4 onward, in the order the sub-components register theirs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Elements;

namespace Quadaria.GHopper.CrossSections.Deprecated {
    using Grasshopper.Kernel;
    using Grasshopper.GUI;
    using Grasshopper.Kernel.Data;
    using Grasshopper.Kernel.Parameters;
    using Grasshopper.Kernel.Types;

    // crossection for a beam
    public class Component_CroSec_2_OBSOLETE : GH_SwitcherComponent {

        // the cross section subcomponents
        private List<SubComponent> subcomponents_ = new List<SubComponent>();


        // default inputs
        private static string default_family = "DefaultCroSec";
        /// <summary>
        /// Both defaults are handed to RegisterInputParams as the default values of the optional
        /// Family and Name inputs.
        /// </summary>
        private static string default_name = "";

        public Component_CroSec_2_OBSOLETE()
          : base("Cross Sections (Quadaria3D)",
                 "Cross Sections",
                 "Creates all types of cross sections.",
                 CategoryName.name(),
                 SubCategoryName.crosec()) {

          // Hidden turns off preview drawing on the canvas, while the Exposure property below
          // separately keeps the component off the toolbar.
          Hidden = true;
        }

        public override string UnitMenuName {
            get { return "Cross Section:"; }
        }

        protected override string DefaultEvaluationUnit {
            get { return subcomponents_[0].name(); }
        }


        // input parameters
        protected override void RegisterInputParams(GH_InputParamManager pManager){
            // The add order fixes the indices that readCroSecDataFromComponent reads: 0 family, 1
            // name, 2 element ids, 3 colour.
            pManager.AddTextParameter("Family name of cross section", "Family",
              "Family name of cross section: defines a group of cross sections" +
              " for cross section optimization.",
              GH_ParamAccess.item, default_family);
            // Params.Input[n] must name the parameter just added, so each Optional line has to
            // move together with its Add call.
            this.Params.Input[0].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name",
              "The name serves to identify a cross section uniquely" +
              " upon selection from a list of cross sections.",
              GH_ParamAccess.item, default_name);
            this.Params.Input[1].Optional = true;

            pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
              "Identifiers of beams or beams with identifiers to attach cross section to.",
              GH_ParamAccess.list);
            this.Params.Input[2].Optional = true;

            // No default is given, so an unconnected Color input leaves color null in
            // readCroSecDataFromComponent.
            pManager.AddColourParameter("Color", "Color",
              "Colour of the cross section.",
              GH_ParamAccess.item);
            this.Params.Input[3].Optional = true;
        }

        // output parameters
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.RegisterParam(new Param_CrossSection(),
                                   "Cross section", "CroSec",
                                   SubCategoryName.crosec());
        }

        // register evaluation units
        protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
            // I crossection
            subcomponents_.Add(new SubComponent_CroSec_I_2_OBSOLETE());
            // rectangular hollow crossection
            subcomponents_.Add(new SubComponent_CroSec_Box_2_OBSOLETE());
            // circular hollow crossecetion
            subcomponents_.Add(new SubComponent_CroSec_Circle_2_OBSOLETE());
            // general shell crossection
            subcomponents_.Add(new SubComponent_CroSec_Shell_2_OBSOLETE(true));
            // Shell and RCStandard are each added twice, with true and with false. SolveInstance
            // takes the first entry whose name() matches, so list order decides between entries
            // with equal names.
            subcomponents_.Add(new SubComponent_CroSec_Shell_2_OBSOLETE(false));
            // standardized shell crossection for concrete reinforcement
            subcomponents_.Add(new SubComponent_CroSec_Shell_RCStandard_2_OBSOLETE(true));
            subcomponents_.Add(new SubComponent_CroSec_Shell_RCStandard_2_OBSOLETE(false));
            // spring crossection
            subcomponents_.Add(new SubComponent_CroSec_Spring_2_OBSOLETE());
            // Trapezoid crossection
            subcomponents_.Add(new SubComponent_CroSec_Trapezoid_2_OBSOLETE());

            // Registration runs only after the list is complete, so units are registered on mngr
            // in list order.
            foreach (var subcomp in subcomponents_){
                subcomp.registerEvaluationUnits(mngr);
            }
        }

      protected override void OnComponentLoaded() {
        // Base loading comes first, then each sub-component gets the same notification in list
        // order.
        base.OnComponentLoaded();
        foreach (var subcomp in subcomponents_) {
          subcomp.OnComponentLoaded();
        }
      }

        protected override void SolveInstance(IGH_DataAccess DA,
                                              EvaluationUnit unit) {
            // A null unit produces no output and no message.
            if (unit != null) {
                foreach (var subcomp in subcomponents_) {
                    // This is an exact, case-sensitive string comparison; the first matching entry
                    // is solved and the method returns.
                    if (unit.Name.Equals(subcomp.name())) {
                      string msg;
                      GH_RuntimeMessageLevel warning_level;
                      subcomp.SolveInstance(DA, out msg, out warning_level);
                      // Only a non-empty message is reported, at the level the sub-component chose
                      // (Warning for the Box and Circle entries), with a suffix appended.
                      if (msg != "") {
                        this.AddRuntimeMessage(warning_level,
                          msg + " May cause errors in exported models.");
                      }
                      return;
                    }
                }
                // Reached only when no entry's name() equals the unit's name.
                throw new Exception("Invalid sub-component");
            }
        }


        public override Guid ComponentGuid {
            get {
                return new Guid("{2A806256-929E-4398-BC81-C95379A7D8E4}");
            }
        }

        public override GH_Exposure Exposure {
            get {
                return GH_Exposure.hidden;
            }
        }

        protected override System.Drawing.Bitmap Icon {
            get {
                return Quadaria.Properties.Resources.CrossSections;
            }
        }

      /// <summary>
      /// Reads everything a numeric cross section needs from fixed input indices: 0 to 3 for the
      /// shared inputs, 4 for material, 5 for local eccentricity, then one number per entry of
      /// default_values starting at 6. For the box's seven values that is inputs 6 to 12, so
      /// in_params[0] comes from input 6 and in_params[6] from input 12. msg is always set to empty
      /// here.
      /// </summary>
      public static void readCroSecDataFromComponent(
          IGH_DataAccess DA,
          double[] default_values,
          out List<string> beam_ids,
          out double[] in_params,
          out string family,
          out string name,
          out Color? color,
          out FemMaterial material,
          out Vector3d? locecc,
          out string msg) {

        msg = "";

        // The GetData result is ignored, so Value is taken from ghfamily as it stands after the
        // call; the same holds for Name below.
        GH_String ghfamily = new GH_String("");
        DA.GetData<GH_String>(0, ref ghfamily);
        family = ghfamily.Value;

        GH_String ghname = new GH_String("");
        DA.GetData<GH_String>(1, ref ghname);
        name = ghname.Value;

        color = null;
        GH_Colour ghcolor = new GH_Colour();
        if (DA.GetData<GH_Colour>(3, ref ghcolor)) {
          color = ghcolor.Value;
        }

        // Without a material at index 4, the default steel from Material_Default is used.
        GH_FemMaterial mat = null;
        if (DA.GetData<GH_FemMaterial>(4, ref mat)) {
          material = mat.Value;
        } else {
          material = Quadaria.Materials.Material_Default.Instance().steel;
        }

        // locecc is null, not a zero vector, when input 5 gives no value.
        var locEcc = new GH_Vector();
        if (DA.GetData<GH_Vector>(5, ref locEcc)) {
          locecc = locEcc.Value;
        } else {
          locecc = null;
        }

        int num_in_params = default_values.Length;

        in_params = new double[num_in_params];
        // Each slot is seeded with its default_values entry and keeps it when input i+6 yields
        // nothing, so in_params always has default_values.Length entries.
        for (int i = 0; i < num_in_params; i++) {
          in_params[i] = default_values[i];
          DA.GetData<double>(i + 6, ref in_params[i]);
        }

        // Element ids are read last, from input 2 as a list of generic items.
        // GHUtils.readElementIDs turns them into strings and replaces the empty list created here.
        beam_ids = new List<string>();
        List<IGH_Goo> ghids = new List<IGH_Goo>();
        DA.GetDataList<IGH_Goo>(2, ghids);
        GHUtils.readElementIDs(ghids, out beam_ids, true);
      }

      /// <summary>
      /// Shell reader: as the one of Component_CroSec, with the element ids read as a list.
      /// </summary>
      public static void readCroSecDataFromComponent(
          IGH_DataAccess DA, double default_ecce_z, double default_height, bool is_constant,
          out string msg, out GH_RuntimeMessageLevel level,
          out string family, out string name, out List<string> elem_ids, out Color? color,
          out List<FemMaterial> materials, out List<double> eccs, out List<double> heights) {
        // All other outputs come from Component_CroSec's reader; only elem_ids is replaced by the
        // lines below.
        Component_CroSec.readCroSecDataFromComponent(DA, default_ecce_z, default_height, is_constant,
          out msg, out level, out family, out name, out elem_ids, out color, out materials, out eccs, out heights);
        // Input 2 is registered with list access, so it is read with GetDataList and passed
        // through GHUtils.readElementIDs, as in the numeric reader above.
        List<IGH_Goo> ghids = new List<IGH_Goo>();
        DA.GetDataList<IGH_Goo>(2, ghids);
        GHUtils.readElementIDs(ghids, out elem_ids, true);
      }
    }
}
