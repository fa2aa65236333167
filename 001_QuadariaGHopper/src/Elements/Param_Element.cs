/*
 * Provides the Grasshopper parameter that carries GH_Element values between components and keeps
 * persistent element data in documents. PreferredCast wraps a raw BuilderElement and returns null
 * for anything else. Both prompt overrides return cancel, so values come only from wires or stored
 * data. The component files above use it for their element input and output.
 */
using grasshopper = Grasshopper.Kernel;
using System;
using GhKE = Quadaria.GHopper.Elements;
using Quadaria.Elements;
using bFormatter = System.Runtime.Serialization.IFormatter;
using Instances = Grasshopper.Instances;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Grasshopper.GUI.Canvas;
using System.Windows.Forms;
using Quadaria.GHopper.Models;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using System.Drawing;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Elements
{
    public class Param_Element : grasshopper.GH_PersistentParam<GH_Element>{
        public BuilderElement edge;

        /// <summary>
        /// Builds the help page that Grasshopper shows for this parameter, with two remarks on how
        /// elements get linked to properties.
        /// </summary>
        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter h = new GH_HtmlFormatter(this);
            h.Title = "Element (Quadaria3D)";
            h.Description = "Represents a structural element.";
            h.AddRemark("A structural element knows to which nodes it connects and can have a name. By default it index is its name.",
                GH_HtmlFormatterPalette.safe, GH_HtmlFormatterPalette.info);
            // The remark says properties are attached to elements by name or index in the Assemble
            // component.
            h.AddRemark("Properties like cross section type, material and element-loads get attached to it in the Assemble-component via their name or index.",
                GH_HtmlFormatterPalette.safe, GH_HtmlFormatterPalette.info);
            h.ContactURI = "info@plugin-vendor.example";
            return h.HtmlFormat();
        }

        public Param_Element()
          : base(new grasshopper.GH_InstanceDescription(
              "Element (Quadaria3D)", //name
              "Element", //abbr
              "Beam, truss, shell or spring element", //descript
              CategoryName.name(), //category
              SubCategoryName.parameter() //subcategory
              )) { }

        protected override GH_Element PreferredCast(object data){
            // Data that is not a BuilderElement yields null, and the base class then handles the
            // conversion.
            return data is BuilderElement ? new GH_Element((BuilderElement)data) : null;
        }
        /// <summary>
        /// Returns an empty wrapper that the base class fills, for example when reading stored
        /// data.
        /// </summary>
        protected override GH_Element InstantiateT() { return new GH_Element(); }
        protected override Bitmap Icon { get { return Resources.ParamsBeam; } }
        /// <summary>
        /// This GUID identifies the parameter in saved documents and must stay the same.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{DBC62D71-77FA-4EC4-9587-DBB4D41F0BE2}"); } }
        public override GH_Exposure Exposure { get { return GH_Exposure.primary; } }
        /// <summary>
        /// Both prompts return cancel, so the set-data menu entries never produce an element.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref GH_Element value) { return GH_GetterResult.cancel; }
        protected override GH_GetterResult Prompt_Plural(ref System.Collections.Generic.List<GH_Element> values) { return GH_GetterResult.cancel; }
    }
}
