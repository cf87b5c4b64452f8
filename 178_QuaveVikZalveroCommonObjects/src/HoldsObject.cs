/*
 * Supplies the trimming rule and the string building and slicing helpers that Holds uses for its
 * fixed-width record. Building and splitting each keep their state in instance fields, so a Prep
 * call must come before each pass, and two passes must not interleave on one instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    partial class Holds
    {
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Re-parses the current record after the mode changes. The getter pads every
                // field, and the setter runs each property setter again, so stored values are
                // trimmed or re-padded to match. The flag must be set before this line for that to
                // take effect.
                tRecBuffer = tRecBuffer;
            }
        }

        string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character GetField will read; -1 marks the record as
        /// exhausted.
        /// </summary>
        short _nextStartField = 1;
        string _recordToBuild = string.Empty;
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, while a zero or
        /// negative length takes the rest of the line. Once the cursor is -1, each call returns an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string rStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A field running past the end returns the characters present, and all
                        // later reads return empty.
                        rStr = _recordToSplit.Substring(_nextStartField - 1, Math.Min(fieldLength, _recordToSplit.Length - (_nextStartField - 1)));
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        rStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as a null record, ends splitting so that later fields read as
                // empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return rStr;
        }


        /// <summary>
        /// Pads to smallestLength only when the record is shorter; a longer record is returned
        /// whole, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string rStr = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    rStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rStr = _recordToBuild;
                }
            }
            else
            {
                rStr = _recordToBuild;
            }
            return rStr;
        }
    }
}
