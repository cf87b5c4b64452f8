using System;
using System.Collections;
using System.Collections.Generic;


namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// Yields each item once, beginning at the start index and wrapping past the end; items a, b, c
    /// with start 1 give b, c, a.
    /// </summary>
    public class CircularEnumerator<T> : IEnumerable<T>, IEnumerable, IEnumerator<T>, IDisposable, IEnumerator
    {
        private List<T> _items;
        private int _index;
        private int _startIndex;
        private bool _cycled;


        public CircularEnumerator(IEnumerable<T> items, int startIndex)
        {
            _items = new List<T>();
            _items.AddRange(items);

            // A start index outside 0..Count-1 falls back to 0.
            _startIndex = GetNextIndex(startIndex - 1);
            // One behind the start so the first MoveNext lands on the start item.
            _index = _startIndex - 1;
            _cycled = false;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Returns a fresh enumerator over the same items and start, so each loop has its own
            // position and disposing it leaves this list in place.
            return new CircularEnumerator<T>(_items, _startIndex);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public T Current
        {
            get { return _items[_index]; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            _items = null;
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (_items.Count == 0)
                return false;

            // get the index of the next instance
            _index = GetNextIndex(_index);

            // if we are back at the beginning of the cycle and have done at least one cycle, we are done
            if (_index == _startIndex && _cycled)
            {
                return false;
            }
            
            // at this point we are moving through the next cycle of items
            _cycled = true;
            return true;
        }

        public void Reset()
        {
            _index = _startIndex - 1;
            _cycled = false;
        }

        private int GetNextIndex(int index)
        {
            if (index < 0 || index >= _items.Count - 1)
                return 0;

            return index + 1;
        }
    }
}
