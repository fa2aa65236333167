using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Quadaria.Models;

namespace Quadaria.Elements
{
    /// <summary>
    /// Matches names against lists; a leading "&amp;" makes the rest a regular expression.
    /// </summary>
    public class ListMatcher
    {
        /// <summary>
        /// Check if one string value matches anyone in another list. 
        /// </summary>
        /// <param name="set1">One string value that is matched with the members of set2.</param>
        /// <param name="set2">The list againt which string1 is to be matched.</param>
        public static bool match(string set1, List<string> set2)
        {
            // Without "&" the match is exact and case-sensitive.
            if (!set1.StartsWith("&"))
            {
                if (set2.Contains(set1)) return true;
            }
            else
            {
                string exp = set1.Substring(1, set1.Length - 1);
                Regex r;
                try
                {
                    // Regex is unanchored, so "&ab" matches any name containing "ab"; the pattern
                    // is recompiled on every call.
                    r = new Regex(exp);
                }
                catch (Exception ex)
                {
                    // A bad pattern becomes a ModelException that carries the pattern text.
                    string m = "Error in regular expression '" + exp + "':\n" + ex.Message;
                    throw new ModelException(m);
                }
                foreach (string s in set2)
                {
                    if (r.IsMatch(s))
                    {
                        return true;
                    }
                }
            }
            return false;
        } // end of function match

        /// <summary>
        /// Check if the any member of one list of string values matches anyone in another list. 
        /// </summary>
        /// <param name="set1">first list of string valuesthat is matched with the members of set2.</param>
        /// <param name="set2">The list againt which set1 is to be matched.</param>
        public static bool match(List<string> set1, List<string> set2)
        {
            // True as soon as any entry of set1 matches; an empty set1 gives false.
            foreach (string s in set1)
            {
                if (match(s, set2)) return true;
            }
            return false;
        } // end of function match
    } // end of class
} // end of namespace
