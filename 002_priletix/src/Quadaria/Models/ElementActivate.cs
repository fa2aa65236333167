/*
 * Returns a copy of a model whose elements' active flags follow a list of booleans, with the
 * finite element model deep-cloned and touched afterwards.
 */
using Quadaria.Elements;
using Quadaria.Geometry;
using System;
using System.Collections.Generic;

namespace Quadaria.Models
{
    public static class ElementActivate
    {
        #region public static methods

        /// <summary>
        /// Function for activation/deactivation of elements in model.
        /// </summary>
        public static void solve(
                        Model model_in,
                        List<bool> is_active,
                        out Model model)
        {
            model = model_in;
            model.fe2model();

            model = model.Clone();
            model.deepCloneFEModel();
            model.cloneElements();

            // Entries past the shorter of the two lists are ignored, so elements without a flag
            // keep their state; only flags that differ are changed.
            int len = Math.Min(model.elems.Count, is_active.Count);
            for (int i = 0; i < len; ++i)
            {
                if (model.elems[i].is_active != is_active[i])
                {
                    model.elems[i].set_is_active(model, is_active[i]);
                }
            }

            model.febmodel.touch();

            return;
        }

        #endregion
    }
}
