using System;
using System.Collections.Generic;

namespace Quadaria.Utilities
{
	/// <summary>
	/// Storage of the item tree index of currently processed item
	/// </summary>
	public class DataTreeStructure
	{
		public int Count()
		{
			return item_count.Count;
		}

		public int Count(int ind)
		{
			// Reading a branch past the end first grows the list with the last count.
			setBranchCount(ind + 1);
			return item_count[ind];
		}

		/// <summary>
		/// Set item count
		/// </summary>
		/// <param name="n"></param>
		public void setItemCount(int n)
		{
			for (int i = 0; i < item_count.Count; i++)
			{
				item_count[i] = n;
			}
		}

		/// <summary>
		/// Set branch count to n, filling unused branches with last item count
		/// </summary>
		/// <param name="n"></param>
		public void setBranchCount(int n)
		{
			// With no branches, new branches start at count 0.
			int latest = 0;

			if (this.item_count.Count > 0)
			{
				latest = this.item_count[this.item_count.Count - 1];
			}

			// Never shrinks; n below the current count changes nothing.
			if (n > this.item_count.Count)
			{
				for (int i = this.item_count.Count; i < n; i++)
				{
					this.item_count.Add(latest);
				}
			}
		}
		

		/// <summary>
		/// Update item count
		/// </summary>
		/// <param name="list"></param>
		public void update<T>(List<T> list)
		{
			setBranchCount(list.Count);
			for (int i = 0; i < list.Count; i++)
			{
				// Each branch used by the list gets a count of at least 1.
				item_count[i] = item_count[i] > 1 ? item_count[i] : 1;
			}
		}

		public List<int> item_count = new List<int>();
	}
}
