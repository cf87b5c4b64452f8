/*
 * Converts between a 34-character request record and four fixed-width string properties. Parallel
 * switch tables indexed 0–3 give each field's name, width and accessors. Reading tRecBuffer pads
 * each property to its width and joins them in index order. Writing it moves a one-based cursor
 * through the string and passes each slice to the matching property setter. The setters truncate
 * long values and pad or trim short ones according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGFMSReportRequestString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region "Resulting Object Backgrounders"

        /// <summary>
        /// Equal to the sum of the four widths: 7+24+2+1 = 34.
        /// </summary>
        private short _fixedRecordLength = 34;
        /// <summary>
        /// Indexes 0–3; this count must match the cases in every switch table.
        /// </summary>
        private Int32 _fieldCount = 4;

        private bool _autoTrimFields;

        #endregion

        #region "Split Record, Build Record, and AutoTrim Properties"

        #region "AutoTrimFields"

        public bool AutoTrimFields
        { 
            get {return _autoTrimFields;}
            set 
            { 
                // Must be set before the self-assignment that follows. Rebuilding and re-splitting
                // the record makes each setter apply the new mode, so with trimming on, frCaseType
                // "A " becomes "A".
                _autoTrimFields = value;
                //Refresh fields
                tRecBuffer = tRecBuffer; 
            }
        }

        #endregion 

        #region "tFieldCount"

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        #endregion

        #region "tFixedRecLen"

        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        #endregion

        #region "tRecBuffer (Property)"


        public string tRecBuffer
        {
            get
            {
                string rtnRecord = string.Empty;

                PrepAddToRecord();

                for (System.Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // None of the four names is VarPortion, so every field takes this padded
                    // branch.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    { 
                        // PadRight restores trimmed values to full width, keeping the 34-character
                        // layout in both trim modes.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                         
                }

                // The joined fields are normally exactly 34 characters. A shorter result is
                // padded, and a longer one is not cut.
                rtnRecord = GetRecord(tFixedRecLen);

                return rtnRecord;
            }
            set
            {
                // A null or short value makes a slice fail inside GetField, so the remaining
                // fields are set from empty.
                PrepGetField(value);

                //NOTE: Assuming fixed file layout for now.
                for (System.Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // For a 34-character record, frID gets characters 1–7, frCaseNumber 8–31,
                        // frCaseType 32–33 and frNightModeYN 34; the cursor then moves to 35 and
                        // stops.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                     
                }
            }
        }
        
        #endregion

        #endregion

        #region "Properties"

        private string _frID = string.Empty;
        /// <summary>
        /// A value longer than 7 is cut to its first 7 characters even when trimming is on. A
        /// shorter value is trimmed or padded by GetAutoTrimmedField. A null value throws on the
        /// Length check.
        /// </summary>
        public string frID
        {
            get { return _frID; }
            set 
            {
                //Just in case 
                if (value.Length > 7)
                { _frID = value.Substring(0, 7); }
                else
                { _frID = GetAutoTrimmedField(value, 7); }

            }
        }

        private string _frCaseNumber = string.Empty;
        public string frCaseNumber
        {
            get { return _frCaseNumber; }
            set 
            {
                //Just in case 
                if (value.Length > 24)
                { _frCaseNumber = value.Substring(0, 24); }
                else
                { _frCaseNumber = GetAutoTrimmedField(value, 24); }

            }
        }

        private string _frCaseType = string.Empty;
        public string frCaseType
        {
            get { return _frCaseType; }
            set 
            {
                //Just in case 
                if (value.Length > 2)
                { _frCaseType = value.Substring(0, 2); }
                else
                { _frCaseType = GetAutoTrimmedField(value, 2); }
                
            }
        }

        private string _frNightModeYN = string.Empty;
        /// <summary>
        /// Any single character is kept; nothing restricts it to particular letters.
        /// </summary>
        public string frNightModeYN
        {
            get { return _frNightModeYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _frNightModeYN = value.Substring(0, 1); }
                else
                { _frNightModeYN = GetAutoTrimmedField(value, 1); }
                
            }
        }

        #endregion

        #region "Constructors / Destructors"

        /// <summary>
        /// Fields start empty. The first read of tRecBuffer still returns 34 spaces, because each
        /// field is padded.
        /// </summary>
        public MSGFMSReportRequestString()
        {
        }

        /// <summary>
        /// Only sets the disposed flag, and no member reads that flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private  void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region "Record Buffer Helper Methods"

        #region "tFieldName"

        /// <summary>
        /// Unknown indexes return an empty string.
        /// </summary>
        public string tFieldName(System.Int16 fieldNumber)
        {
            string rtnVal = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = "frID";
                    break;
                case 1:
                    rtnVal = "frCaseNumber";
                    break;
                case 2:
                    rtnVal = "frCaseType";
                    break;
                case 3:
                    rtnVal = "frNightModeYN";
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldByName"

        /// <summary>
        /// Case-sensitive; unknown names return -1.
        /// </summary>
        public System.Int16 tFieldByName(string fieldName)
        {
            System.Int16 rtnVal = -1;

            switch (fieldName)
            {
                case "frID":
                    rtnVal = 0;
                    break;
                case "frCaseNumber":
                    rtnVal = 1;
                    break;
                case "frCaseType":
                    rtnVal = 2;
                    break;
                case "frNightModeYN":
                    rtnVal = 3;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldStartPosition"

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width (frCaseType: 7 + 24
        /// = 31). GetField keeps its own cursor and does not read these values.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            System.Int16 rtnVal = 0;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = 0;
                    break;
                case 1:
                    rtnVal = 7;
                    break;
                case 2:
                    rtnVal = 31;
                    break;
                case 3:
                    rtnVal = 33;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldLength"

        /// <summary>
        /// Widths used both for slicing and for padding. The property setters repeat the same
        /// numbers, so a change has to be made in both places.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            System.Int16 rtnVal = 0;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = 7;
                    break;
                case 1:
                    rtnVal = 24;
                    break;
                case 2:
                    rtnVal = 2;
                    break;
                case 3:
                    rtnVal = 1;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tGetFieldValue"

        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            string rtnVal = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    rtnVal = frID;
                    break;
                case 1:
                    rtnVal = frCaseNumber;
                    break;
                case 2:
                    rtnVal = frCaseType;
                    break;
                case 3:
                    rtnVal = frNightModeYN;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tSetFieldValue"

        /// <summary>
        /// Goes through the property setters so the width and trim rules apply. Unknown indexes are
        /// ignored.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    frID = fieldValue;
                    break;
                case 1:
                    frCaseNumber = fieldValue;
                    break;
                case 2:
                    frCaseType = fieldValue;
                    break;
                case 3:
                    frNightModeYN = fieldValue;
                    break;
            }

        }

        #endregion

        #region "tClearRec"

        /// <summary>
        /// Empties all four fields. With trimming off they become spaces of full width.
        /// </summary>
        public void tClearRec()
        {
            for (System.Int16 fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        #endregion

        #region "tClone"

        /// <summary>
        /// A source whose short type name matches has its built record split into this one.
        /// Anything else, or a failure in the reflection call, clears this record through an empty
        /// buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. A
                        // different type that shares the short name makes GetValue throw into the
                        // catch.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch (System.Exception)
            {
                tRecBuffer = string.Empty;
            }
        }
        
        #endregion

        #endregion

        #region "Custom Methods"

        #region "GetAutoTrimmedField"

        /// <summary>
        /// Only reached for values no longer than fieldLength. Trim strips both ends, while
        /// PadRight only lengthens.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
        {
            //If to be autotrimmed, just return the value trimmed.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                //NOT autotrimmed - return the field value padded to the current fieldlength.
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion

        #endregion

        #region "Record Buffer - Split and Build"


        /// <summary>
        /// The one-based split cursor and its source string. The cursor becomes -1 once the end has
        /// been passed or a slice has failed.
        /// </summary>
        private string _recordToSplit;
        private System.Int16 _nextStartField;

        #region "PrepAddToRecord"
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        #endregion

        #region "AddToRecord"

        /// <summary>
        /// tRecBuffer passes -1, so the already padded pieces are appended as given.
        /// </summary>
        private void AddToRecord(string field, System.Int16 fieldLength)
        {
            if (fieldLength > 0)
            { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); }
            else
            { _recordToBuild = _recordToBuild + field; }
        }

        #endregion 

        #region "PrepGetField"
        //Need to call first when using...
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // One-based; GetField subtracts one when slicing.
            _nextStartField = 1;
        }

        #endregion

        #region "GetField"

        //NOTE: Make sure _recordToSplit is NOT Nothing

        private string GetField(System.Int16 fieldLength)
        {
            string rtnString = string.Empty;

            try
            {

                // After the cursor has stopped, every call returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if too few characters remain; the catch returns an empty string
                        // and stops the cursor.
                        rtnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = System.Convert.ToInt16(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        rtnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return rtnString;
        }

        #endregion

        #region "GetRecord"

        /// <summary>
        /// Pads a build shorter than 34 and returns a longer one whole.
        /// </summary>
        private string GetRecord(System.Int16 smallestLength)
        {
            string returnedRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                { returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else
                { returnedRecord = _recordToBuild; }
            }
            else
            { returnedRecord = _recordToBuild; }

            return returnedRecord;
        }

        #endregion


        #endregion
    }
}
