/*
 * Keeps items sorted by the default comparer: Add finds the slot with List.BinarySearch, and
 * Insert and the indexer setter both go through Add, so every write keeps the order. Reads,
 * lookups and removals go straight to the inner list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BELVANIX
{
    /**
     * A list that keeps its elements in sorted order as they are added
     * */
    public class SimpleSortedList<T> : IList<T>
    {
        private List<T> m_elements = new List<T>();

        public SimpleSortedList()
        { }

        public int IndexOf(T item)
        {
            // Linear equality scan, not a binary search.
            return m_elements.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // The index argument is ignored; the item goes to its sorted slot.
            Add(item);
        }

        public void RemoveAt(int index)
        {
            m_elements.RemoveAt(index);
        }

        public T this[int index]
        {
            get { return m_elements[index]; }
            // After the old item is removed, the new value is re-sorted, so it may end up at a
            // different index.
            set { m_elements.RemoveAt(index); Add(value); }
        }

        public void Add(T item)
        {
            // A miss returns the complement of the insertion point: in [1,3,5], searching 4 gives
            // ~2 = -3, and flipping it gives 2. On a duplicate, the new item goes at the index of
            // an equal one.
            int index = m_elements.BinarySearch(item);
            if (index < 0)
                index = ~index;
            m_elements.Insert(index, item);
        }

        public void Clear()
        {
            m_elements.Clear();
        }

        public bool Contains(T item)
        {
            return m_elements.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_elements.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_elements.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            return m_elements.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (T element in m_elements)
                yield return element;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (T element in m_elements)
                yield return element;
        }
    }
}
