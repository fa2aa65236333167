using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Models;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

namespace Quadaria.Elements
{
    /// <summary>
    /// This class allows you to retrieve (select) subsets of beams (and other items) from a larger set.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ItemSelector
    {
        //--CONSTRUCTION
        public ItemSelector() { }
        /// <summary>
        /// Copies the map so later enlist calls on either selector do not affect the other.
        /// </summary>
        public ItemSelector(ItemSelector old)
        {
            _map = new MultiMap<string, int>(old._map);
        }

        //--QUERIES -- box (element-) sets in a very simple for of selector strings.
        /// <summary>
        /// This governs which elements (the list of int-values) will be selected for an element-set identified by the key.
        /// </summary>
        /// <param name="key">The element set</param>
        /// <param name="inds">The element index</param>
        public void enlist(string key, List<int> inds)
        {
            foreach (int i in inds)
            {
                enlist(key, i);
            }
        }
        public void enlist(string key, int ind)
        {
            _map.Add(key, ind);
        }
        public void enlist(List<string> keys, int ind)
        {
            foreach (string k in keys)
            {
                _map.Add(k, ind);
            }
        }
        /// <summary>
        /// This identifies the elements of an element-set, anme 'key'.
        /// The method returns the list of indexes to find the elements in the element container.
        /// </summary>
        /// <param name="key">An element set.</param>
        /// <returns>The list of indexes that can be found in the element container of the Finite Element Modell.</returns>
        public List<int> select(string key)
        {
            List<string> k = new List<string>();
            // A null key selects nothing instead of throwing.
            if (key != null) k.Add(key);
            return select(k);
        }
        /// <summary>
        /// This identifies the elements of a number of element-sets, named 'keys'.
        /// The returned list collects the indexes pointing to the collected elements held in the element container.
        /// </summary>
        public List<int> select(IReadOnlyList<string> keys)
        {
            List<int> inds = new List<int>();
            foreach (string set in keys)
            {
                // A plain key takes the indexes stored under that exact name.
                if (!set.StartsWith("&"))
                {
                    inds.AddRange(_map[set]);
                    continue;
                }
                string exp = set.Substring(1, set.Length - 1);
                Regex r;
                try
                {
                    r = new Regex(exp);
                }
                catch (Exception ex)
                {
                    string m = "Error in regular expression '" + exp + "':\n" + ex.Message;
                    throw new ModelException(m);
                }
                // Regex keys are tested against every stored set name and collect all matching
                // sets.
                foreach (string key in _map.Keys)
                {
                    if (r.IsMatch(key))
                    {
                        inds.AddRange(_map[key]);
                    }
                }
            }
            // remove duplicates from inds
            var dummy = new Dictionary<int, bool>();
            var inds2 = new List<int>(inds.Count);
            // Drops repeats but keeps first-seen order, e.g. 3,1,3,2 becomes 3,1,2.
            foreach (int i in inds)
            {
                if (dummy.ContainsKey(i) == false)
                {
                    inds2.Add(i);
                    dummy[i] = true;
                }
            }
            return inds2;
        } // end of function select
          //--FIELDS
        [DataMember]
        private MultiMap<string, int> _map = new MultiMap<string, int>();
    } // end of class ItemSelector
} // end of namespace Quadaria.Elements
