/*
 * Grasshopper parameter type that holds GH_Load items, so load data can flow between components
 * and be stored as persistent data. PreferredCast wraps raw Quadaria load objects. BakeGeometry
 * asks each non-null item to bake itself and collects the ids it reports. Both prompt overrides
 * cancel, so the parameter cannot be set by picking. Its preview members draw nothing and report a
 * fixed bounding box.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Special;
using System.Drawing;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads
{
    public class Param_Load : GH_PersistentParam<GH_Load>
    {
        /// <summary>
        /// Backing field for the Hidden property; false by default.
        /// </summary>
        private bool m_hidden = false;
        public Quadaria.Loads.Load gd = null;


        public Param_Load()
          : base(
            new GH_InstanceDescription(
            name: "Load (Quadaria3D)",
            nickname: "Load",
            description: "External load for a statical system",
            category: Quadaria.GHopper.Utilities.CategoryName.name(),
            subcategory: Quadaria.GHopper.Utilities.SubCategoryName.parameter()
            )
            )
        { }

        /// <summary>
        /// Uses the document's default attributes for every item. Null entries are skipped, and an
        /// id is added only when an item reports success, so obj_ids can gain fewer entries than
        /// there are items. The method only appends, so ids already in the list are kept.
        /// </summary>
        public void BakeGeometry(
            Rhino.RhinoDoc doc, List<System.Guid> obj_ids)
        {
            Rhino.DocObjects.ObjectAttributes att = doc.CreateDefaultAttributes();
            foreach (GH_Load load in m_data)
            {
                System.Guid obj_guid;
                if (load == null) continue;
                if (load.BakeGeometry(doc, att, out obj_guid))
                    obj_ids.Add(obj_guid);

            }
        }


        public void BakeGeometry(
            Rhino.RhinoDoc doc,
            Rhino.DocObjects.ObjectAttributes att,
            List<System.Guid> obj_ids)
        {
            att = doc.CreateDefaultAttributes();
            foreach (GH_Load load in m_data)
            {
                System.Guid obj_guid;
                if (load == null) continue;
                if (load.BakeGeometry(doc, att, out obj_guid))
                    obj_ids.Add(obj_guid);

            }
        }


        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
        }


        public void DrawViewportWires(IGH_PreviewArgs args)
        {
            foreach (var ighl in m_data)
            {
                GH_Load gh_load = ighl as GH_Load;
                if (gh_load == null) continue;
            }
        }


        /// <summary>
        /// Supplies the empty item the base class uses whenever it needs a fresh GH_Load.
        /// </summary>
        protected override GH_Load InstantiateT()
        {
            return new GH_Load();
        }


        /// <summary>
        /// Only a raw Quadaria.Loads.Load is wrapped; any other input yields null and falls through
        /// to the base casting.
        /// </summary>
        protected override GH_Load PreferredCast(object data)
        {
            if (data is Quadaria.Loads.Load)
                return new GH_Load((Quadaria.Loads.Load) data);

            return null;
        }


        /// <summary>
        /// Returning cancel ends the set-multiple and set-one menu actions without changing the
        /// stored data.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(
            ref List<GH_Load> values)
        {
            return GH_GetterResult.cancel;
        }


        protected override GH_GetterResult Prompt_Singular(
            ref GH_Load value)
        {
            return GH_GetterResult.cancel;
        }


        /// <summary>
        /// A fixed cube from -100 to 100 on each axis, whatever loads are stored.
        /// </summary>
        public Rhino.Geometry.BoundingBox ClippingBox
        {
            get
            {
                return new Rhino.Geometry.BoundingBox(
                  -100, -100, -100,
                  100, 100, 100);
            }
        }

        public override System.Guid ComponentGuid
        {
            get { return new System.Guid("{E5268973-00DA-429C-B8D8-93D22A0AA118}"); }
        }

        public bool Hidden
        {
            get { return m_hidden; }
            set { m_hidden = value; }
        }

        public bool IsBakeCapable
        {
            // True as soon as the data structure holds any item.
            get { return !m_data.IsEmpty; }
        }

        public bool IsPreviewCapable
        {
            get { return true; }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }



        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {
            get
            {
                return Quadaria.Properties.Resources.ParamsPointLoads;
            }
        }
    }
} // end of namespace
