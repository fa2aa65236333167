/*
 * Static helpers that sit between Grasshopper inputs and the Quadaria model. They turn loosely
 * typed IGH_Goo items into numbers, strings, geometry, materials and element identifiers, load the
 * default material and cross-section tables from the plugin's data directory, and draw support
 * symbols and text annotations in the viewport preview. The convert overloads all match on the
 * exact runtime type of the goo and report success with a bool, leaving the ref argument untouched
 * on failure; readMaterialDataFromComponent chains two of them. The readers treat bad input
 * differently: readElementIDs throws, readStrings returns a message and the convert overloads
 * return false.
 */
using priletix;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.Materials;
using Quadaria.Utilities;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;


namespace Quadaria.GHopper.Utilities
{
    public class GHUtils
    {
        /// <summary>
        /// Inserts the coordinates of every point into an NKDTree sized to the point count, then
        /// copies whatever indexes its order call yields for tolerance LTol into a plain
        /// List&lt;int&gt;; the length and content of the result are decided by order, not here.
        /// </summary>
        public static List<int> uniqueVertexIndexes(List<Point3d> points, double LTol)
        {
            // Empty input returns at once with an empty list, so no tree is built for zero points.
            if (points.Count == 0) return new List<int>();
            NKDTree indexer = new NKDTree(points.Count);
            foreach (Point3d p in points)
                indexer.insert(p.X, p.Y, p.Z);

            VectInt unique = indexer.order(LTol);

            List<int> indexes = new List<int>(unique.Count);
            indexes.AddRange(unique);
            return indexes;
        }

        public static List<GH_FemMaterial> readDefaultMaterialTable()
        {
            // The CSV sits in the Quadaria directory under the plugin path; the parsed materials
            // pass through ToGH.Values, which drops null entries.
            var path = Path.Combine(Utils.PluginPath(), Utils.quadariaDir(), "MaterialProperties.csv");
            return ToGH.Values(FemMaterial.readMaterialTable(path));
        }

        public static List<GH_CrossSection> readDefaultCrosecTable()
        {
            CroSecTable crosec_table = new CroSecTable();
            var path = Path.Combine(Utils.PluginPath(), Utils.quadariaDir(), "CrossSectionValues.bin");
            crosec_table.read(path);
            // Unlike the material table, entries are wrapped one by one here with no null check,
            // so every entry of crosec_table.crosecs becomes a GH_CrossSection.
            var crosecs = new List<GH_CrossSection>();
            foreach (var crosec in crosec_table.crosecs)
                crosecs.Add(new GH_CrossSection(crosec));
            return crosecs;
        }

        /// <summary>
        /// Both conversions are tried on the same item, and each succeeds only for its own exact
        /// goo type, so at most one output is set: a GH_String gives its text as material_id and
        /// leaves material null, a GH_FemMaterial gives material and leaves material_id empty, and
        /// any other goo leaves both at these defaults.
        /// </summary>
        public static void readMaterialDataFromComponent(IGH_Goo in_gh_material, out string material_id, out FemMaterial material)
        {
            material_id = "";
            material = null;
            convert(in_gh_material, ref material_id);
            convert(in_gh_material, ref material);
        }

        /// <summary>
        /// Calls the single-item overload per entry and appends both results even when neither
        /// converted, so the two output lists stay index-aligned with the input, one entry per
        /// item.
        /// </summary>
        public static void readMaterialDataFromComponent(List<IGH_Goo> in_gh_materials, out List<string> material_ids, out List<FemMaterial> materials)
        {
            material_ids = new List<string>();
            materials = new List<FemMaterial>();

            foreach (IGH_Goo gm in in_gh_materials)
            {
                string id;
                FemMaterial mat;
                readMaterialDataFromComponent(gm, out id, out mat);
                material_ids.Add(id);
                materials.Add(mat);
            }
        }

        public static void readElementIDs(IGH_Goo in_gh_target_elem, out List<string> beamIDs, bool add_all_by_default = true)
        {
            // Wraps the single item in a one-element list, so it behaves as the list overload with
            // one entry and never takes the empty-input default.
            readElementIDs(new List<IGH_Goo>() { in_gh_target_elem }, out beamIDs, add_all_by_default);
        }

        /// <summary>
        /// Each item is accepted as a string, as an integer (stored as its decimal text, e.g. 7
        /// becomes "7") or as a GH_Element, checked in that order; the first item that is none of
        /// these, or an element whose id is empty, throws with that item's index in the message.
        /// </summary>
        public static void readElementIDs(List<IGH_Goo> in_gh_target_elem, out List<string> beamIDs, bool add_all_by_default = true)
        {
            beamIDs = new List<string>();
            // An empty input yields a single empty identifier when add_all_by_default is set, and
            // an empty list otherwise.
            if (in_gh_target_elem.Count == 0)
            {
                if (add_all_by_default) beamIDs.Add("");
                return;
            }
            for (int i = 0; i < in_gh_target_elem.Count; ++i)
            {
                { // strings
                    GH_String value = in_gh_target_elem[i] as GH_String;
                    if (value != null)
                    {
                        beamIDs.Add(value.Value);
                        continue;
                    }
                }
                { // indices
                    GH_Integer value = in_gh_target_elem[i] as GH_Integer;
                    if (value != null)
                    {
                        beamIDs.Add(value.Value.ToString() ?? "");
                        continue;
                    }
                }
                // beam elements
                GH_Element value2 = in_gh_target_elem[i] as GH_Element;
                if (value2 == null)
                    throw new Exception("Input-plug 'Elems|Ids': " +
                        "Input item number " + i.ToString() + ": " +
                        "is neither an element identifier (string), index (integer) or an element.");
                String id = value2.Value.id;
                if (id == "")
                    throw new Exception("Input-plug 'Elems|Ids': " +
                        "Input item number " + i.ToString() + ": "
                        + "element has no identifier.");
                beamIDs.Add(id);
            }
        }

        /// <summary>
        /// Accepts strings and integers as readElementIDs does, but instead of throwing it stops at
        /// the first other item, sets msg to name its index and returns only the values read before
        /// it; msg stays empty on full success or on empty input.
        /// </summary>
        public static void readStrings(List<IGH_Goo> in_gh_generic, out List<string> values, out string msg)
        {
            msg = "";
            values = new List<string>();

            if (in_gh_generic.Count == 0) return;

            for (int i = 0; i < in_gh_generic.Count; ++i)
            {
                { // strings
                    GH_String value = in_gh_generic[i] as GH_String;
                    if (value != null)
                    {
                        values.Add(value.Value);
                        continue;
                    }
                }
                { // indices
                    GH_Integer value = in_gh_generic[i] as GH_Integer;
                    if (value != null)
                    {
                        values.Add(value.Value.ToString() ?? "");
                        continue;
                    }
                }
                msg = "Input item number " + i.ToString() + ": element is no string or integer number.";
                return;
            }
        }

        /// <summary>
        /// Expects a fixed input layout: slot 0 holds element IDs, slots 1 to n hold the n =
        /// default_values.Length numeric parameters, slot n+1 holds the family and slot n+2 the
        /// name; with three defaults, family is read from slot 4 and name from slot 5.
        /// </summary>
        public static void readCroSecDataFromComponent_deprecated(
            IGH_DataAccess DA,
            double[] default_values,
            out List<string> beamIDs,
            out double[] in_params,
            out string family,
            out string name
        )
        {
            // reading the beams
            beamIDs = new List<string>();
            List<GH_String> gh_target_elem = new List<GH_String>();
            // If no IDs can be read, a single empty identifier is used instead.
            if (!DA.GetDataList(0, gh_target_elem))
                gh_target_elem.Add(new GH_String(""));

            foreach (GH_String value in gh_target_elem)
                beamIDs.Add(value.Value);

            // reading the cross-section parameters
            int n_params = default_values.Length;
            in_params = new double[n_params];
            for (int i = 0; i < n_params; ++i)
            {
                // Each slot is seeded with its default before GetData, which receives it by ref.
                in_params[i] = default_values[i];
                DA.GetData(i + 1, ref in_params[i]);
            }

            // reading the cross-section family name
            int pos = n_params + 1;
            // Family and name start as empty GH_String objects, so both come out empty unless
            // GetData replaces them.
            GH_String gh_family = new GH_String("");
            DA.GetData(pos, ref gh_family);
            family = gh_family.Value;

            // reading the cross-section name
            GH_String gh_name = new GH_String("");
            DA.GetData(pos + 1, ref gh_name);
            name = gh_name.Value;
        }

        /// <summary>
        /// Goes through convert_double and truncates toward zero by the cast: 2.9 gives 2, -2.9
        /// gives -2, and the string "3.7" gives 3.
        /// </summary>
        public static bool convert(IGH_Goo item, ref int value)
        {
            double v = 0;
            if (convert_double(item, ref v))
            {
                value = (int)v;
                return true;
            }
            return false;
        }

        public static bool convert(IGH_Goo item, ref double value)
        {
            return convert_double(item, ref value);
        }

        /// <summary>
        /// Dispatches on the exact runtime type, so subclasses of these goo types are not matched.
        /// Strings are parsed with the invariant culture, so "1.5" and "1.5e3" (1500) both parse; a
        /// parse exception is caught and reported as false, with value left as it was.
        /// </summary>
        static private bool convert_double(IGH_Goo item, ref double value)
        {
            if (item.GetType() == typeof(GH_Number))
            {
                value = ((GH_Number)item).Value;
                return true;
            }

            if (item.GetType() == typeof(GH_Integer))
            {
                value = ((GH_Integer)item).Value;
                return true;
            }

            if (item.GetType() == typeof(GH_String))
            {
                bool success = false;
                try
                {
                    value = double.Parse(((GH_String)item).Value, System.Globalization.CultureInfo.InvariantCulture);
                    success = true;
                }
                catch (Exception)
                {
                    success = false;
                }
                return success;
            }

            return false;
        }

        /// <summary>
        /// Accepts vectors as well as points and turns either into a Point3; the bool returned by
        /// CastTo is not checked.
        /// </summary>
        public static bool convert(IGH_Goo item, ref Quadaria.Geometry.Point3 value)
        {
            if (item.GetType() == typeof(GH_Vector))
            {
                Vector3d p;
                item.CastTo(out p);
                value = new Quadaria.Geometry.Point3(p.Convert());
                return true;
            }
            if (item.GetType() == typeof(GH_Point))
            {
                Point3d p;
                item.CastTo(out p);
                value = new Quadaria.Geometry.Point3(p.Convert());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors the Point3 overload, so points as well as vectors are accepted and read as a
        /// Vector3.
        /// </summary>
        public static bool convert(IGH_Goo item, ref Quadaria.Geometry.Vector3 value)
        {
            if (item.GetType() == typeof(GH_Vector))
            {
                Vector3d p;
                item.CastTo(out p);
                value = new Quadaria.Geometry.Vector3(p.Convert());
                return true;
            }
            if (item.GetType() == typeof(GH_Point))
            {
                Point3d p;
                item.CastTo(out p);
                value = new Quadaria.Geometry.Vector3(p.Convert());
                return true;
            }

            return false;
        }

        public static bool convert(IGH_Goo item, ref Quadaria.Geometry.Line3 value)
        {
            if (item.GetType() == typeof(GH_Line))
            {
                Line line;
                item.CastTo(out line);
                value = line.Convert();
                return true;
            }
            return false;
        }

        public static bool convert(IGH_Goo item, ref Brep value)
        {
            if (item.GetType() == typeof(GH_Brep))
            {
                value = ((GH_Brep)item).Value;
                return true;
            }

            return false;
        }

        public static bool convert(IGH_Goo item, ref String value)
        {
            if (item.GetType() == typeof(GH_String))
            {
                value = ((GH_String)item).Value;
                return true;
            }

            return false;
        }

        public static bool convert(IGH_Goo item, ref FemMaterial value)
        {
            if (item.GetType() == typeof(GH_FemMaterial))
            {
                value = ((GH_FemMaterial)item).Value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes msg to the Rhino command line between a header line and a closing "---" line.
        /// </summary>
        public static void issueWarning(string msg)
        {
            RhinoApp.WriteLine(("--- Quadaria: WARNING ---"));
            RhinoApp.WriteLine(msg);
            RhinoApp.WriteLine(("---"));
        }


        // * Drawing support conditions
        public static void drawSupportSymbols(
            IGH_PreviewArgs args,
            double scale,
            Color[] colors,
            IReadOnlyList<bool> conditions,
            Point3d origin,
            Vector3d[] cosys
        )
        {
            // Reads conditions at indexes 0 to 5 and cosys at 0 to 2, and needs two colors: the
            // first three conditions pick axes drawn as arrows in colors[0], the last three pick
            // axes drawn as circles in colors[1].
            Line[] lines = new Line[3];
            for (int i = 0; i < 3; i++)
            {
                // Each arrow runs from origin along cosys[i] scaled by 3*scale, e.g. 1.5 units for
                // scale 0.5 and a unit axis; a line is built for every axis, but it is drawn only
                // when its condition is set.
                lines[i] = new Line(origin, cosys[i] * 3 * scale);
                if (conditions[i])
                {
                    args.Display.DrawLine(lines[i], colors[0], 3);
                    args.Display.DrawArrow(lines[i], colors[0]);
                }
            }

            for (int i = 0; i < 3; i++)
                if (conditions[i + 3])
                {
                    // Circles are centred 2*scale along the axis and lie in the plane whose normal
                    // is that axis, with radius scale: for scale 0.5 and a unit axis, a circle of
                    // radius 0.5 sits 1.0 from the origin, around the arrow shaft when both are
                    // drawn.
                    Point3d po = new Point3d(
                        origin + 2 * scale * cosys[i]
                    );
                    Circle cir = new Circle(
                        new Plane(po, new Vector3d(cosys[i])),
                        scale
                    );
                    args.Display.DrawCircle(cir, colors[1], 2);
                }
        }

        // * Drawing annotations
        public static void drawAnnotation(
            IGH_PreviewArgs args,
            Point3d p0,
            Transform transform,
            string num_fmt,
            double value,
            Color color,
            int offset
        )
        {
            // The transformed X and Y become the 2D text position, shifted in Y by offset, and the
            // text is drawn centred at height 20.
            Point3d p = new Point3d(p0);
            p.Transform(transform);
            // num_fmt is a composite format with value as argument 0, e.g. "{0:F2}" turns 3.14159
            // into "3.14" under the current culture.
            string text = String.Format(num_fmt, value);
            args.Display.Draw2dText(text, color, new Point2d(p.X, p.Y + offset), true, 20);
        }

        // * Drawing annotations
        public static void drawAnnotation(
            IGH_PreviewArgs args,
            Point3d p0,
            Transform transform,
            string text,
            Color color,
            int offset
        )
        {
            // Same placement as the numeric overload, with the text drawn as given.
            Point3d p = new Point3d(p0);
            p.Transform(transform);
            args.Display.Draw2dText(text, color, new Point2d(p.X, p.Y + offset), true, 20);
        }
    }
}
