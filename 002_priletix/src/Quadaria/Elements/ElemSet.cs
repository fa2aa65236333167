/*
 * A named element set that holds element ids, a minimum split length and an optional colour.
 * fem_beam_set resolves the set's own id through the model's element_selector into element indexes
 * and collects the matching native elements into a priletix.PolyElement. The copy constructor
 * shares the id list with its source, so add on either instance changes both.
 */
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Models;
using Quadaria.Elements;
using System.Drawing;
using System.Runtime.Serialization;
using Quadaria.CrossSections;

namespace Quadaria.Elements
{
    /// <summary>
    /// This class represents element sets as defined by the Quadaria-user. Element sets can consist of any number
    /// of elements. They are used for constructing and data analysis.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ElemSet
    {
        //--CONSTRUCTION
        public ElemSet() { }
        public ElemSet(ElemSet other)
        {
            _id = other._id;
            _beam_ids = other._beam_ids;
            _split_length = other._split_length;
            _color = other._color;
        }
        /// <summary>
        /// If no length is given, the split length defaults to 0.001.
        /// </summary>
        public ElemSet(string id, double split_length = default_min_split_len)
        {
            _id = id;
            _split_length = split_length;
        }
        //--QUERIES
        public bool colorIsSet { get { return _color != null; } }
        public Color? color { get { return _color; } set { _color = value; } }
        public void add(string beam_id) { _beam_ids.Add(beam_id); }
        public double split_length { get { return _split_length; } set { _split_length = value; } }
        public string id{get { return _id; }}
        public List<string> elem_ids { get { return _beam_ids; } }
        /// <summary>
        /// swigCMemOwn = false leaves the native object's lifetime to the native side. Lookup uses
        /// the set id rather than the stored id list, and an empty selection throws.
        /// </summary>
        public priletix.PolyElement fem_beam_set(Model model)
        {
            priletix.PolyElement bs = new priletix.PolyElement(_split_length);
            bs.swigCMemOwn = false;
            List<int> inds = model.element_selector.select(_id);
            if (inds.Count == 0)
            {
                throw new Exception(" Element-set '" + _id
                    + "' contains no elements or is unknown to the model. "
                    + "Did you forget to plug it into the Assemble-component?");
            }
            foreach (int bi in inds)
            {
                bs.AddElem(model.febmodel.element(bi).ind());
            }

            return bs;
        }

        /// <summary>
        /// Quotes each id with commas between them: ids a and b in set S give "ElementSet 'S':
        /// 'a','b' min.split length: 0.001[m]".
        /// </summary>
        public string toString()
        {
            string s = "ElementSet '" + _id + "': ";
            for (int i = 0; i < _beam_ids.Count - 1; i++)
                s = s + "'" + _beam_ids[i] + "',";
            if (_beam_ids.Count > 0)
                s = s + "'" + _beam_ids[_beam_ids.Count - 1] + "'";
            s = s + " min.split length: " + _split_length.ToString() + "[m]";
            return s;
        }
        public bool IsValid{get { return true; }}

        //--FIELDS
        [DataMember]
        protected string _id = "";
        [DataMember]
        protected List<string> _beam_ids = new List<string>();
        [DataMember]
        protected Double _split_length = default_min_split_len;
        [DataMember]
        protected Color? _color = null;

        //--CONSTASTS
        private const double default_min_split_len = 0.001;
    }

} // end of namespace Quadaria.Elements
