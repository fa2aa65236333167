using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Quadaria.Models;

namespace Quadaria.Utilities
{
	/// <summary>
	/// Class to correlate tokens and objects. Tokens (identifiers) can be either exact strings, which match with the identifier strings
	/// or regular expressions.
	/// Regular expressions have to start with a leading '&amp;'. This char will be removed to parse regular expressions.
	/// For example "&amp;.*_a" matches with all identifiers that end with "_a".
	///
	/// </summary>
	public class IDSelector<T>
	{
		Dictionary<string, T> _id2Obj = new Dictionary<string, T>();
		List<Tuple<Regex, T>> _regex2Obj = new List<Tuple<Regex, T>>();

		public void enlist(List<string> ids, T obj)
		{
			foreach (string id in ids)
			{
				// Plain ids map directly; a later enlist of the same id replaces the earlier
				// object.
				if (!id.StartsWith("&"))
				{
					_id2Obj[id] = obj;
				}
				else
				{
					// Drops the leading '&' before compiling the pattern.
					string rid = id.Substring(1, id.Length-1);
					try
					{
						_regex2Obj.Add(new Tuple<Regex,T>(new Regex(rid), obj));
					}
					catch (Exception ex)
					{
						string msg = "Error in regular expression '" + rid + "':\n"
							+ ex.Message;
						// Invalid patterns surface as ModelException with the pattern text.
						throw new ModelException(msg);
					}
				}
			}
		}

		public T select(string id, int ind)
		{
			// Exact id wins, then the index as text, then regexes.
			if (_id2Obj.ContainsKey(id))
			{
				return _id2Obj[id];
			}
			else if (_id2Obj.ContainsKey(ind.ToString()))
			{
				return _id2Obj[ind.ToString()];
			}
			else
			{
				T obj = default(T);
				// Every regex is tested; the last matching one wins, and default(T) is returned if
				// none match.
				foreach (var re in _regex2Obj)
				{
					if (re.Item1.IsMatch(id))
					{
						obj = re.Item2;
					}
					if (re.Item1.IsMatch(ind.ToString()))
					{
						obj = re.Item2;
					}
				}
				return obj;
			}
		}
	}
}
