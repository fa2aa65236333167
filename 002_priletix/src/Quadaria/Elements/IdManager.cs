/*
 * Numbers id strings from 0 in order of first appearance and keeps a reverse map that can hold
 * several names per number; add("a"), add("b"), add("a") yield 0, 1, 0.
 */
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using System.Runtime.Serialization;

namespace Quadaria.Elements
{
    /// <summary>
    /// This class assigns integer-numbers to id-strings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class IdManager
    {
        public int id_num(string id)
        {
            int num;
            if (!_id2id_num.TryGetValue(id, out num))
            {
                num = _id2id_num.Count;
                _id2id_num[id] = num;
                _id_num2id.Add(num, id);
            }
            return num;
        }

        public void add(string id) { id_num(id); }
        /// <summary>
        /// The second name is attached through AddUnique to the number of the first.
        /// </summary>
        public void add(string first_name, string sure_name)
        {
            int num = id_num(first_name);
            _id_num2id.AddUnique(num, sure_name);
        }
        public List<string> id(int id_num) { return _id_num2id[id_num]; }

        //--FIELDS
        [DataMember]
        private Dictionary<string, int> _id2id_num = new Dictionary<string, int>();
        [DataMember]
        private MultiMap<int, string> _id_num2id = new MultiMap<int, string>();
    }
}
