/*
 * SimpleStitch variant that adds a minimum and a maximum offset. For each straight-line element it
 * builds a native priletix.ProxyStitch from the stitch count and both offsets.
 */
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quadaria.Utilities.Mappings
{
    [Serializable]
    [DataContract()]
    public class ProxyStitch : SimpleStitch
    {
        /// <summary>
        /// DataMember on these private fields makes DataContract serialization include them.
        /// </summary>
        [DataMember()]
        private double _min_offset;
        [DataMember()]
        private double _max_offset;

        public ProxyStitch() : base() { }

        public ProxyStitch(int n_stitches, List<Quadaria.Elements.ElemSet> beam_sets, string elem_id,
            double min_offset, double max_offset) : base(n_stitches, beam_sets, elem_id)
        {
            _min_offset = min_offset;
            _max_offset = max_offset;
        }

        protected override priletix.Stitch getStitch(priletix.ElementStraightLine elem)
        {
            priletix.ProxyStitch stitch = new priletix.ProxyStitch(_n_stitches, elem, _min_offset, _max_offset);
            // With swigCMemOwn set to false, this wrapper does not delete the native stitch when
            // it is disposed or finalized; the native object's lifetime is left to whoever
            // receives it.
            stitch.swigCMemOwn = false;
            return stitch;
        }

        public override object Clone()
        {
            // The copy shares the same _beam_sets list instance with this object.
            return new ProxyStitch(_n_stitches, _beam_sets, _prototype_id,
                _min_offset, _max_offset);
        }

        public override string toString()
        {
            // For 3 stitches, sets A and B and offsets 0.1 and 0.2, the result is "ProxyStitch:
            // 3x; sets:A,B min_offset: 0.1 max_offset: 0.2".
            string s = "ProxyStitch: " + _n_stitches.ToString() + "x; " + "sets:";
            for (int i = 0; i < _beam_sets.Count - 1; i++)
            {
                s = s + _beam_sets[i].id + ",";
            }
            // With no beam sets, index -1 throws ArgumentOutOfRangeException.
            s = s + _beam_sets[_beam_sets.Count - 1].id + " ";
            s = s + "min_offset: " + _min_offset + " ";
            s = s + "max_offset: " + _max_offset;
            return s;
        }
    }
}
