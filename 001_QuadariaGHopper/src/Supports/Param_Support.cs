/*
 * Grasshopper parameter that carries GH_Support values between components and can keep them as
 * persistent data. It builds its help page, wraps raw Support objects passed to it, and declines
 * interactive picking of values.
 */
using System;
using System.Drawing;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI;
using Quadaria.Supports;
using System.Collections.Generic;

namespace Quadaria.GHopper.Supports
{
    public class Param_Support
       : GH_PersistentParam<GH_Support>
    {
        /// <summary>
        /// Initializes a new instance of the Param_Support class.
        /// </summary>
        public Param_Support()
          : base(new GH_InstanceDescription("Support (Quadaria3D)", "Support",
            "Support with or without prescribed displacements",
            CategoryName.name(), SubCategoryName.parameter()))
        { }

        /// <summary>
        /// Builds the help page for the parameter: a title, a description, and a remark on the six
        /// degrees of freedom.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this);
            html.Title = "Support (Quadaria3D)";
            html.Description = "Is a class for defining the support conditions at " +
                 "nodes of the finite element model.";
            html.ContactURI = "info@vendor.example";
            html.AddRemark("At supports each of the six degrees of freedom " +
                "(three translations, three rotations) of a node can either be suppressed or " +
                "given a predefined value.",
                GH_HtmlFormatterPalette.Generic_gray,
                GH_HtmlFormatterPalette.Tip_green);

            return html.HtmlFormat();
        }

        protected override GH_Support InstantiateT()
        {
            // Fresh, empty wrapper for the parameter to fill.
            return new GH_Support();
        }

        protected override GH_Support PreferredCast(object data)
        {
            // Only a raw Support gets wrapped here; any other data makes this method return null.
            if (data is Support)
                return new GH_Support((Support)data);
            return null;
        }

        protected override GH_GetterResult Prompt_Plural(ref List<GH_Support> values)
        {
            // Both prompts return cancel, so values can't be set by picking; supports only arrive
            // through wires or stored data.
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref GH_Support value)
        {
            return GH_GetterResult.cancel;
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{BFA32B4D-F295-4b19-99A9-F969F6D7CDC8}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.ParamsSupport; }
        }
    }
}
