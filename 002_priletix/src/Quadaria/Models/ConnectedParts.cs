using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Results;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.Models
{
    public static  class ConnectedParts
    {
        #region public static methods
        /// <summary>
        /// This function gets connected parts of model.
        /// </summary>
        public static void solve(
                         Model model,
                         out List<List<int>> parts)
        {
            parts = new List<List<int>>();

            // connectedNodes maps each FE node index to the number of its connected part.
            priletix.ReorderHandler h = new priletix.ReorderHandler(model.febmodel);
            priletix.VectLong part_indices = h.connectedNodes();

            // create disconnected part 
            // We know that all the active modelind-elements are
            //   connected in the febmodel (k < elems.Count, because
            //    it may be that elems contains passive elements).
            for (int k = 0; k < model.elems.Count; ++k)
            {
                ModelElement elem = model.elems[k];
                // Passive elements are skipped, so they appear in no part.
                if (!elem.is_active)
                {
                    // no material assigned for passive elements
                    // so nowhere to insert the element
                    continue;
                }

                // An element's part is the part of its first FE node, because all nodes of an
                // active element lie in the same part.
                int part_idx = (int)part_indices[elem.fe_node_ind[0]];

                // The list is padded up to part_idx, so parts without active elements stay as
                // empty lists.
                while (parts.Count <= part_idx)
                    parts.Add(new List<int>());

                // Parts hold indexes into model.elems, not FE element ids.
                parts[part_idx].Add(k);
            }
        }
        #endregion
    }
}
