/*
 * For each straight-line element it builds a native priletix.StackedStitch from the stitch count,
 * and otherwise keeps SimpleStitch's stored count, beam sets and prototype id.
 */
using Quadaria.Elements;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quadaria.Utilities.Mappings
{
    /// <summary>
    /// Same as SimpleStitch, except that the native stitch is a priletix.StackedStitch.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class StackedStitch : SimpleStitch
    {
        public StackedStitch() : base() { }

        public StackedStitch(int n_stitches, List<ElemSet> beam_sets, string prototype_id) : 
            base(n_stitches, beam_sets, prototype_id)
        { }

        protected override priletix.Stitch getStitch(priletix.ElementStraightLine elem)
        {
            priletix.StackedStitch stitch = new priletix.StackedStitch(_n_stitches, elem);
            // Ownership of the native stitch is not kept by this wrapper, which will not free it
            // when disposed or finalized.
            stitch.swigCMemOwn = false;
            return stitch;
        }

        public override object Clone()
        {
            // The copy shares the same _beam_sets list instance with this object.
            return new StackedStitch(_n_stitches, 
                _beam_sets, _prototype_id);
        }

        public override string toString()
        {
            string s = "StackedStitch: " + _n_stitches.ToString() + "x; " + "sets:";
            for (int i = 0; i < _beam_sets.Count - 1; i++)
            {
                s = s + _beam_sets[i].id + ",";
            }
            // Ids are joined by commas and end with a space, as in "StackedStitch: 2x; sets:A,B ".
            // An empty _beam_sets throws ArgumentOutOfRangeException at index -1.
            s = s + _beam_sets[_beam_sets.Count - 1].id + " ";
            return s;
        }
    }
}
