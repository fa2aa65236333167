/*
 * A list that behaves as if it were endless. Reading past the end returns a default item, and
 * writing past the end first fills the gap with that default and then stores the value. The
 * default starts as the single item given or as the last item of a given list, and DefaultItem can
 * replace it.
 */
using System;
using System.Collections.Generic;

namespace Quadaria.Utilities
{
    [Serializable()]
    public class InfiniteList<T>
        where T : ICloneable
    {
        private List<T> items_;

        public System.Collections.Generic.List<T> Items
        {
            get { return items_; }
        }

        private T defaultItem_ = default(T);
        public InfiniteList(T item, int capacity = 1)
        {
            items_ = new List<T>(capacity);
            items_.Add(item);
            defaultItem_ = item;
        }

        public InfiniteList(List<T> items)
        {
            items_ = new List<T>(items.Count);
            items_.AddRange(items);
            // An empty list makes this index -1, so the constructor throws.
            defaultItem_ = items_[items_.Count - 1];
        }

        /// <summary>
        /// Clone InfiniteList
        /// </summary>
        public InfiniteList(InfiniteList<T> other)
        {
            // The new list holds the same elements as other, and only the default item is cloned
            // through ICloneable.
            items_ = new List<T>(other.items_);
            defaultItem_ = (T)other.defaultItem_.Clone();
        }

        /// <summary>
        /// default Item
        /// </summary>
        public T DefaultItem
        {
            get { return defaultItem_; }
            set { defaultItem_ = value; }
        }

        /// <summary>
        /// Access item at index ind. If item does not exist the defaultItem is returned
        /// </summary>
        public T this[int ind]
        {
            get { return ind < items_.Count ? items_[ind] : DefaultItem; }
            set
            {
                if (!(ind < items_.Count))
                {
                    T df = DefaultItem;
                    // For example, with 2 items and ind 4, indexes 2, 3 and 4 receive the default,
                    // and index 4 is then overwritten with value.
                    for (int i = items_.Count; i <= ind; i++)
                    {
                        items_.Add(df);
                    } // end for
                } // end if
                items_[ind] = value;
            } // end set
        } // end Item

        public int ItemIndex(int ind)
        {
            // Clamps the index to the last stored one. For example, with 3 items, ind 7 gives 2.
            return ind < items_.Count ? ind : items_.Count - 1;
        }
    } // end InfiniteList
}
