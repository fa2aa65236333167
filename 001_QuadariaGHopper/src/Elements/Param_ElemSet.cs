/*
 * Provides the Grasshopper parameter that holds GH_ElemSet values on the canvas and in saved
 * documents. PreferredCast wraps a raw ElemSet and returns null for anything else. Both prompt
 * overrides return cancel, so values reach the parameter through wires or stored data, not by
 * picking on the canvas.
 */
using Grasshopper.Kernel;
using GH_IO;
using Quadaria.Utilities;
using Quadaria.Elements;
using System;
using System.Collections.Generic;
using System.Drawing;
using Instances = Grasshopper.Instances;
using Grasshopper.Kernel.Parameters;
using Quadaria.Loads;
using Grasshopper.GUI.Canvas;
using System.Windows.Forms;
using Quadaria.Geometry;
using Quadaria.GHopper.Models;
using Grasshopper.Kernel.Types;
using GrasshopperLoad = Quadaria.GHopper.Loads;
using QuadariaBeams = Quadaria.Elements;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Elements{
    public class Param_ElemSet : GH_PersistentParam<GH_ElemSet> {
        public Param_ElemSet() : base(new GH_InstanceDescription(
                "ElementSet (Quadaria3D)", //name
                "ElemSet", //abbr
                "Collection of elements", //descript
                CategoryName.name(), //category
                SubCategoryName.parameter() //subcategory
                )){}

        /// <summary>
        /// Builds the help page that Grasshopper shows for this parameter.
        /// </summary>
        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter h = new GH_HtmlFormatter(this);
            h.Title = "ElementSet (Quadaria3D)";
            h.Description = "Represents a group of elements.";
            // The remark says an element set's identifier can stand in wherever an element
            // identifier is expected.
            h.AddRemark("The identifier of an ElementSet can be used as input where an element identifier is expected (for e.g. defining materials or cross sections on elements).",
                GH_HtmlFormatterPalette.safe, GH_HtmlFormatterPalette.info);
            h.ContactURI = "info@plugin-vendor.example";
            return h.HtmlFormat();
        }

        protected override GH_ElemSet PreferredCast(object data) {
            // Any data that is not an ElemSet gives null, leaving the conversion to the base
            // class.
            return (data is ElemSet) ? new GH_ElemSet((ElemSet)data) : null;
        }

        /// <summary>
        /// Creates an empty wrapper for the base class to fill, for example when it reads
        /// persistent data.
        /// </summary>
        protected override GH_ElemSet InstantiateT() { return new GH_ElemSet(); }
        protected override Bitmap Icon { get{ return Resources.BeamSet; } }
        /// <summary>
        /// This GUID identifies the parameter in saved documents and must not change.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{94D8D580-7F5D-4E50-B7BE-0B624A98265E}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
        /// <summary>
        /// Returning cancel for single and plural prompts means the set-data menu items produce no
        /// value.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref GH_ElemSet value) { return GH_GetterResult.cancel; }
        protected override GH_GetterResult Prompt_Plural(ref List<GH_ElemSet> values) { return GH_GetterResult.cancel; }
    }
}
