/*
 * Holds one record of fifteen string fields and converts it to and from a single fixed-layout
 * string. Each field setter cuts its value to the field's width and then either pads it to that
 * width or trims it, depending on _autoTrimFields. The tRecBuffer getter calls PrepAddToRecord,
 * then AddToRecord once per field in index order, then GetRecord. Its setter calls PrepGetField
 * once and then GetField once per field in the same order. These helpers share _recordToBuild,
 * _recordToSplit and _nextStartField, so each prep call must come before its matching run of
 * calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public partial class SerialNm
    {
        #region Structure Support

        /// <summary>
        /// Chooses between padding and trimming in GetAutoTrimmedField; the AutoTrimFields setter
        /// reassigns tRecBuffer to itself so values already stored pass back through the setters in
        /// the new mode.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input record being split by GetField; it is set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField read starts; -1 means the
        /// record is used up or a read failed, and every later GetField then returns an empty
        /// string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Output record that AddToRecord appends to; it is reset by PrepAddToRecord and read by
        /// GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The record length for this structure.
        /// </summary>
        /// <returns></returns>
        private Int16 _fixedRecordLength = 263;

        /// <summary>
        /// The number of fields in this record
        /// </summary>
        /// <returns></returns>
        private Int32 _fieldCount = 15;

        #endregion

        #region Member Variables

        /// <summary>
        /// Every field starts empty rather than null, so tRecBuffer can pad and join them before
        /// any value is set.
        /// </summary>
        private string _systemCode = string.Empty;
        private string _serialNum = string.Empty;
        private string _companyName = string.Empty;
        private string _questID = string.Empty;
        private string _questLocation = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _customerAddedDate = string.Empty;
        private string _state = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        #endregion

        #region Default Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SerialNm()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// First record element
        /// </summary>
        public string SystemCode
        {
            get { return _systemCode; }
            // A value longer than three characters is cut to three and neither padded nor trimmed,
            // so "ABCDE" becomes "ABC" and any leading spaces in the kept part stay. "AB" becomes
            // "AB " with trimming off or "AB" with it on. The other setters follow the same
            // pattern with their own widths.
            set
            {
                if (value.Length > 3)
                {
                    _systemCode = value.Substring(0, 3);
                }
                else { _systemCode = GetAutoTrimmedField(value, 3); }
            }
        }

        /// <summary>
        /// Serial Number
        /// </summary>
        public string SerialNum
        {
            get { return _serialNum; }
            set
            {
                if (value.Length > 8)
                {
                    _serialNum = value.Substring(0, 8);
                }
                else { _serialNum = GetAutoTrimmedField(value, 8); }
            }
        }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                if (value.Length > 100)
                {
                    _companyName = value.Substring(0, 100);
                }
                else { _companyName = GetAutoTrimmedField(value, 100); }
            }
        }

        public string QuestID
        {
            get { return _questID; }
            set
            {
                if (value.Length > 7)
                {
                    _questID = value.Substring(0, 7);
                }
                else { _questID = GetAutoTrimmedField(value, 7); }
            }
        }

        public string QuestLocation
        {
            get { return _questLocation; }
            set
            {
                if (value.Length > 2)
                {
                    _questLocation = value.Substring(0, 2);
                }
                else { _questLocation = GetAutoTrimmedField(value, 2); }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else { _modifiedDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else { _modifiedTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else { _modifiedID = GetAutoTrimmedField(value, 7); }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else { _createdDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else { _createdTime = GetAutoTrimmedField(value, 4); }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else { _createdID = GetAutoTrimmedField(value, 7); }
            }
        }

        public string CustomerAddedDate
        {
            get { return _customerAddedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _customerAddedDate = value.Substring(0, 8);
                }
                else { _customerAddedDate = GetAutoTrimmedField(value, 8); }
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else { _state = GetAutoTrimmedField(value, 2); }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is the last fixed field; the widths from SystemCode through Filler add up
                // to 263, the value of _fixedRecordLength, and VarPortion begins right after it.
                if (value.Length > 95)
                {
                    _filler = value.Substring(0, 95);
                }
                else { _filler = GetAutoTrimmedField(value, 95); }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // VarPortion has no width limit and is neither padded nor trimmed, so it is stored
                // exactly as given and tRecBuffer appends it unchanged.
                _varPortion = value;
            }
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Returns a trimmed version of the field if the setting is enabled.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // With trimming off, the value is padded on the right to the field width so it lines
            // up in the record. With trimming on, leading and trailing white space is removed and
            // the value may be shorter than the width.
            if (_autoTrimFields)
            { return fieldValue.Trim(); }
            else { return fieldValue.PadRight(fieldLength); }
        }



        /// <summary>
        /// Used to setup for the new record being created.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a new build; otherwise the new fields would
            // be appended to the previous record.
            _recordToBuild = string.Empty;
        }



        /// <summary>
        /// Used to add a record element to the new record.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads the field to that width. tRecBuffer passes -1, so fixed
            // fields go in already padded and VarPortion goes in at its own length.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }



        /// <summary>
        /// Used to setup for the receiving of record elements.
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are one-based; GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }



        /// <summary>
        /// Used to receive record elements.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(Int16 fieldLength)
        {
            string recordElement = string.Empty;

            try
            {
                // Once the record is used up or a read has failed, this skips the read and leaves
                // recordElement empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, the first read with length 3 takes indexes 0 to 2 and moves
                        // the position to 4. The next read of 8 then starts at index 3 and moves
                        // the position to 12.
                        recordElement = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // When a fixed field ends exactly at the end of the record, the position
                        // becomes -1. For a 263-character record this happens after Filler, so
                        // VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        { _nextStartField = -1; }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the current position to
                        // the end of the record; this is how tRecBuffer reads VarPortion.
                        recordElement = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record too short for the requested field makes Substring throw, and a null
                // record lands here too. The partial field is dropped, and this field and all
                // later ones come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return recordElement;
        }



        /// <summary>
        /// Returns the string in the format of the structure to the calling interface.
        /// Ensure the string is at least as long as the provided smallest record size.
        /// If the supplied length is 0, the complete string is returned.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string recordElement = string.Empty;

            // Only a record shorter than smallestLength is changed; a longer one, such as one with
            // a VarPortion, is returned whole without being cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads with spaces up to smallestLength and keeps exactly that many
                    // characters; for example, a 250-character build with smallestLength 263 gains
                    // 13 spaces.
                    recordElement = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordElement = _recordToBuild;
                }
            }
            else
            {
                recordElement = _recordToBuild;
            }

            return recordElement;
        }

        #endregion
    }
}
