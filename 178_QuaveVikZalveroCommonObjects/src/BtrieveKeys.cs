using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Ordered list of the segments of one key. Segments are numbered from 1 in the order
    /// AddSegment added them.
    /// </summary>
    public class BtrieveKeys
    {
        #region Members

        private List<BtrKey> _keySegments;

        #endregion
        #region Properties

        public int Count => _keySegments.Count;

        #endregion

        #region Constructors

        public BtrieveKeys()
        {
            _keySegments = new List<BtrKey>();
        }

        #endregion
        #region Methods

        /// <summary>
        /// Provided the SegmentNumber, will return the requested segment from this key
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">When a segment number is less than one.</exception>
        /// <param name="segmentNumber"></param>
        /// <returns>Returns the Segment of this key</returns>
        public BtrKey Segment(short segmentNumber)
        {
            // Numbers below 1 throw, while numbers past the last segment return null instead.
            if (segmentNumber < 1)
            {
                throw new ArgumentOutOfRangeException("segmentNumber", "segmentNumber must be greater than zero");
            }

            if (segmentNumber <= _keySegments.Count && _keySegments.Count > 0)
            {
                return _keySegments[segmentNumber-1];
            }

            return null;
        }

        /// <summary>
        /// Will clear out the current segments for this key, allowing a new key to be created.
        /// </summary>
        public void Clear()
        {
            _keySegments.Clear();
        }

        public void AddSegment(BtrKey keySegment)
        {
            // Null and repeated segments are accepted without any check.
            _keySegments.Add(keySegment);
        }

        #endregion
    }
}
