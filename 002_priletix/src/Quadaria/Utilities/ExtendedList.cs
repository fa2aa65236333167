using System.Collections.Generic;
using System;

namespace Quadaria.Utilities
{
    /// <summary>
    /// Wraps List<T>
    /// If index is out of range: returns the default value.
    /// The default value is the last element in the list.
    /// </summary>
    [Serializable()]
    public class ExtendedList<T>
    {
        private List<T> items_;
        public List<T> Items
        {
            get { return items_; }
            // Replaces the list itself; no copy is made.
            set { items_ = value; }
        }


        public ExtendedList(int capacity = 1)
        {
            items_ = new List<T>(capacity);
        }

        public ExtendedList(T item, int capacity = 1)
        {
            items_ = new List<T>(capacity) { item };
        }

        /// <summary>
        /// Shallow copy: the items are shared with the source list.
        /// </summary>
        public ExtendedList(List<T> items)
        {
            items_ = new List<T>(items.Count);
            items_.AddRange(items);
        }

        public ExtendedList(ExtendedList<T> other)
        {
            items_ = new List<T>(other.items_);
        }

        /// <summary>
        /// The default value is the last element in the list.
        /// </summary>
        public T DefaultItem
        {
            // Throws on an empty list.
            get { return items_[items_.Count - 1]; }
        }

        /// <summary>
        /// If index is out of range: returns the default value.
        /// The default value is the last element in the list.
        /// When setting beyond the end, the list is filled up with the default value.
        /// </summary>
        public T this[int ind]
        {
            get
            {
                // Negative indexes are not redirected to the default and throw.
                if (ind < items_.Count) return items_[ind];
                return DefaultItem;
            }
            set
            {
                // Pads with the last element before writing: [a, b] set at 4 to x becomes [a, b,
                // b, b, x]. An empty list throws here.
                if (ind >= items_.Count)
                {
                    T def = this.DefaultItem;
                    for (int i = items_.Count; i <= ind; ++i) items_.Add(def);
                }
                items_[ind] = value;

            }

        }

        /// <summary>
        /// Tries to get an item.
        /// If list is empty: Does nothing and returns false.
        /// If index is out of range: returns the default value.
        /// </summary>
        /// <param name="ind">an index</param>
        /// <param name="res">the expected item</param>
        /// <returns>whether the get operation was a success</returns>
        public bool TryGet(int ind, out T res)
        {
            // Once the list holds anything this always succeeds, falling back to the last element.
            if (this.items_.Count == 0)
            {
                res = default(T);
                return false;
            }
            res = this[ind];
            return true;
        }

        /// <summary>
        /// Find the index of a list of items with respect to a required index.
        /// </summary>
        /// <param name="ind">required index</param>
        /// <returns>If the required index is out of range returns the index of the last element.</returns>
        public int ItemIndex(int ind)
        {
            // Gives -1 for an empty list.
            return ind < items_.Count ? ind : items_.Count - 1;
        }

    }


}
