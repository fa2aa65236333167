using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;

namespace Quadaria.Models
{
    /// <summary>
    /// Class for modifing an immutable Quadaria model.
    /// </summary>
    public static class ModelModifier
    {
        #region public static methods

        /// <summary>This function sets nodal coordinates.</summary>
        /// <param name="model">Finite element model. Input.</param>
        /// <param name="points">A list of points where to move nodes. Input.</param>
        /// <returns>Copy of the model with the modified nodes.</returns>
        public static Model Modify(Model model, List<Point3> points)
        {
            // With no points the same instance comes back uncloned, so callers must not expect a
            // copy in that case.
            if (points.Count == 0)
                return model;

            model = model.Clone();
            // The node list is cloned so that replacing entries does not change the list of the
            // original model.
            model.cloneNodes();

            // Surplus points are ignored and surplus nodes keep their positions; for example 3
            // points and 5 nodes move nodes 0 to 2.
            int len = Math.Min(points.Count, model.nodes.Count);
            for (int i = 0; i < len; ++i)
            {
                // Each node is copied before it is changed, so node objects shared with the
                // original model stay untouched.
                model.nodes[i] = new Quadaria.Nodes.Node(model.nodes[i]);
                model.nodes[i].pos = points[i];
                model.nodes[i].pos_disp = points[i];
            }

            // The FE model is rebuilt so that it uses the new coordinates.
            model.buildFEModel();

            return model;
        }

        #endregion

    }
}
