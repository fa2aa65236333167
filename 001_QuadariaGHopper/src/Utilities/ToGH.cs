/*
 * Converts lists of Quadaria model objects, Quadaria geometry and Rhino geometry into lists of
 * Grasshopper goo wrappers, so components can hand them to output parameters. Each Values overload
 * allocates its output at the input's count and wraps item by item. Overloads for model objects,
 * meshes, curves, polylines and materials skip null items, so their output can be shorter than the
 * input and positions no longer match; those for numbers, strings, vectors, points and lines wrap
 * every item. The last overload builds a DataTree with one branch per inner list under a target
 * path taken from the component.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Supports;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Quadaria.GHopper.Joints;
using Point3 = Quadaria.Geometry.Point3;
using PolyLine3 = Quadaria.Geometry.PolyLine3;

namespace Quadaria.GHopper.Utilities
{
    public class ToGH
    {
        public static List<GH_Number> Values(
            IReadOnlyList<Double> in_list
        )
        {
            List<GH_Number> output = new List<GH_Number>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_Number(item));
            }
            return output;
        }


        /// <summary>
        /// Null entries are not skipped here; each string is wrapped as it is.
        /// </summary>
        public static List<GH_String> Values(
            IReadOnlyList<String> in_list
        )
        {
            List<GH_String> output = new List<GH_String>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_String(item));
            }
            return output;
        }


        public static List<GH_Vector> Values(
            IReadOnlyList<Quadaria.Geometry.Vector3> in_list
        )
        {
            List<GH_Vector> output = new List<GH_Vector>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_Vector(item.Convert()));
            }
            return output;
        }


        public static List<GH_Point> Values(
            IReadOnlyList<Point3> in_list
        )
        {
            List<GH_Point> output = new List<GH_Point>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_Point(item.Convert()));
            }
            return output;
        }


        public static List<GH_Element> Values(
            IReadOnlyList<Quadaria.Elements.BuilderBeam> in_list
        )
        {
            List<GH_Element> output = new List<GH_Element>(in_list.Count);
            foreach (var item in in_list)
            {
                // A null entry is dropped and later items shift one place left: for input [a,
                // null, b] the output is [a, b].
                if (item == null) continue;
                output.Add(new GH_Element(item));
            }
            return output;
        }


        public static List<GH_Element> Values(
            IReadOnlyList<Quadaria.Elements.BuilderShell> in_list
        )
        {
            List<GH_Element> output = new List<GH_Element>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Element(item));
            }
            return output;
        }

        public static List<GH_Support> Values(
            IReadOnlyList<Support> in_list
        )
        {
            List<GH_Support> output = new List<GH_Support>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Support(item));
            }
            return output;
        }


        public static List<GH_CrossSection> Values(
            IReadOnlyList<CroSec> in_list
        )
        {
            List<GH_CrossSection> output = new List<GH_CrossSection>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_CrossSection(item));
            }
            return output;
        }


        public static List<GH_Joint> Values(
            IReadOnlyList<Joint> in_list
        )
        {
            List<GH_Joint> output = new List<GH_Joint>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Joint(item));
            }
            return output;
        }


        public static List<GH_Load> Values(
            IReadOnlyList<Load> in_list
        )
        {
            List<GH_Load> output = new List<GH_Load>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Load(item));
            }
            return output;
        }


        public static List<GH_Mesh> Values(
            IReadOnlyList<Quadaria.Geometry.Mesh3> in_list
        )
        {
            List<GH_Mesh> output = new List<GH_Mesh>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Mesh(item.Convert()));
            }
            return output;
        }


        /// <summary>
        /// Mesh3 items convert directly; other items are converted only when they are RhinoMesh,
        /// through the IReadonlyMesh view, and any other IMesh implementation is left out without
        /// notice.
        /// </summary>
        public static List<GH_Mesh> Values(
            IReadOnlyList<Quadaria.Geometry.IMesh> in_list
        )
        {
            List<GH_Mesh> output = new List<GH_Mesh>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                Quadaria.Geometry.Mesh3 m3 = item as Quadaria.Geometry.Mesh3;
                if (m3 != null)
                    output.Add(new GH_Mesh((m3).Convert()));
                else if (item is RhinoMesh)
                    output.Add(new GH_Mesh(((Quadaria.Geometry.IReadonlyMesh)item).Convert()));
            }
            return output;
        }


        public static List<GH_Curve> Values(
            IReadOnlyList<Curve> in_list
        )
        {
            List<GH_Curve> output = new List<GH_Curve>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_Curve(item));
            }
            return output;
        }


        public static List<GH_Line> Values(
            IReadOnlyList<Line> in_list
        )
        {
            List<GH_Line> output = new List<GH_Line>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_Line(item));
            }
            return output;
        }


        /// <summary>
        /// Line3 items are converted without a null check, so every entry produces one GH_Line.
        /// </summary>
        public static List<GH_Line> Values(
            IReadOnlyList<Quadaria.Geometry.Line3> in_list
        )
        {
            List<GH_Line> output = new List<GH_Line>(in_list.Count);
            foreach (var item in in_list)
            {
                output.Add(new GH_Line(item.Convert()));
            }
            return output;
        }


        public static List<GH_Curve> Values(
            IReadOnlyList<PolyLine3> in_list
        )
        {
            List<GH_Curve> output = new List<GH_Curve>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                // Interpolating with degree 1 gives a curve of straight segments through the
                // polyline's points in order.
                output.Add(new GH_Curve(Curve.CreateInterpolatedCurve(item.Points.Convert(), 1)));
            }
            return output;
        }

        public static List<GH_FemMaterial> Values(
            IReadOnlyList<Quadaria.Materials.FemMaterial> in_list
        )
        {
            List<GH_FemMaterial> output = new List<GH_FemMaterial>(in_list.Count);
            foreach (var item in in_list)
            {
                if (item == null) continue;
                output.Add(new GH_FemMaterial(item));
            }
            return output;
        }


        /// <summary>
        /// Branch paths extend the target path of parameter 0 by the list index: with a target path
        /// {0} and two inner lists, the lines go to {0;0} and {0;1}.
        /// </summary>
        public static DataTree<GH_Line> Values(
            IReadOnlyList<IReadOnlyList<Quadaria.Geometry.Line3>> in_list,
            IGH_DataAccess DA)
        {
            GH_Path ownerpath = DA.ParameterTargetPath(0);
            DataTree<GH_Line> output = new DataTree<GH_Line>();
            for (int i = 0; i < in_list.Count; i++)
            {
                GH_Path branchpath = ownerpath.AppendElement(i);
                // EnsurePath creates the branch before it is filled, so an empty inner list still
                // yields an empty branch and the branch indexes stay aligned with in_list.
                output.EnsurePath(branchpath);
                foreach (var item in in_list[i])
                {
                    output.Add(new GH_Line(item.Convert()), branchpath);
                }
            }
            return output;
        }
    }
}
