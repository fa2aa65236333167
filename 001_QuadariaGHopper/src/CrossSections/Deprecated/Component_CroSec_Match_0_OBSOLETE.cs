/*
 * A placeholder Grasshopper component that declares the inputs and outputs of the cross-section
 * matcher but computes nothing. Its inputs are a cross section to match and an optional list to
 * choose from, and its outputs are a cross section and an info string. Every solve only raises an
 * error message, so the outputs stay empty. It is hidden through both the preview flag and the
 * toolbar exposure, and it keeps a fixed component GUID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.GHopper;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.CrossSections.Deprecated {
    /// <summary>
    /// CroSecMatchComponent
    /// </summary>
    public class Component_CroSec_Match_0_OBSOLETE : GH_Component {
        /// <summary>
        /// Hidden = true turns off the viewport preview for this component.
        /// </summary>
        public Component_CroSec_Match_0_OBSOLETE()
          : base("Cross Section Matcher (Quadaria3D)", "CSMatch",
            "Returns for a cross section the best fitting cross section contained in a given list. " +
            "The matched cross section is equal or better in all mechanical aspects at minimum weight.",
            CategoryName.name(),
            SubCategoryName.crosec()
        ) { Hidden = true; }
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            pManager.AddParameter(new Param_CrossSection(),
                "Match Cross section", "MatchCS",
                "Cross section to be matched", GH_ParamAccess.item);
            pManager.AddParameter(new Param_CrossSection(),
                "Cross sections", "CroSecs",
                "List of cross sections to select from.", GH_ParamAccess.list);
            // Input[1] exists only after the second AddParameter call above, so this line must
            // stay after it.
            Params.Input[1].Optional = true;
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.RegisterParam(new Param_CrossSection(),
                "Cross section", "CroSec", "Best fitting cross section");
            pManager.Register_StringParam("Info", "Info", "Information regarding the matching procedure.");
        }
        protected override void SolveInstance(IGH_DataAccess DA) {
            // No data is read or set, so the two outputs registered above never receive values.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                "This component does not exist any more. " +
                "What you see is a dummy-component that does not produce any output.");
        }
        public override Guid ComponentGuid {
            // Grasshopper matches stored components to this class by this GUID, so changing it
            // breaks that link.
            get { return new Guid("{6CAEC450-D13A-4A63-BBA8-2EE2EF2DB79F}"); }
        }
        public override GH_Exposure Exposure {
            get { return GH_Exposure.hidden; }
        }
        protected override Bitmap Icon {
            get { return Properties.Resources.MatchCrossSection; }
        }
    }
}
