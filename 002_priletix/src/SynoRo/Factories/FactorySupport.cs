/*
 * Creates supports either at a position or at a node index, using Plane3.Default when no
 * orientation is given. Also exposes two preset lists of six condition flags.
 */
using System.Collections.Generic;
using Quadaria.Supports;
using Quadaria.Geometry;

namespace SynoRo.Factories
{
    public class FactorySupport
    {
        public virtual Support Support(
            Point3 pos,
            IReadOnlyList<bool> conditions,
            Plane3 orientation = null)
        {
            orientation = orientation ?? Plane3.Default;
            return new Support(pos, conditions, orientation);
        }


        public virtual Support Support(
            int ind,
            IReadOnlyList<bool> conditions,
            Plane3 orientation = null)
        {
            orientation = orientation ?? Plane3.Default;
            return new Support(ind, conditions, orientation);
        }

        /// <summary>
        /// The presets are static, so every instance shares them. The first three flags are true in
        /// both presets; the last three are true in the fixed preset and false in the hinged one.
        /// </summary>
        private static IReadOnlyList<bool> SupportFixedConditions_ = new List<bool>() { true, true, true, true, true, true };
        public IReadOnlyList<bool> SupportFixedConditions { get { return SupportFixedConditions_;  } }
        private static IReadOnlyList<bool> SupportHingedConditions_ = new List<bool>() { true, true, true, false, false, false };
        public IReadOnlyList<bool> SupportHingedConditions { get { return SupportHingedConditions_;  } }
    }
}
