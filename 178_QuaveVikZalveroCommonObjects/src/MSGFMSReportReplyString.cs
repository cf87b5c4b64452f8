/*
 * Converts between a reply record and five string properties: four fixed-width fields covering the
 * first 34 characters, then VarPortion, which holds whatever follows. Parallel switch tables
 * indexed 0–4 give each field's name, width and accessors. Reading tRecBuffer pads the fixed
 * fields and appends VarPortion without padding. Writing it slices the fixed fields with a cursor
 * and passes the rest to VarPortion. The fixed-field setters truncate, pad or trim according to
 * AutoTrimFields, while VarPortion stores its value as given.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGFMSReportReplyString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        #region "Resulting Object Backgrounders"

        /// <summary>
        /// Covers only the fixed part: 7+24+2+1 = 34. GetRecord pads up to this length but never
        /// cuts, so VarPortion can extend past it.
        /// </summary>
        private short _fixedRecordLength = 34;
        /// <summary>
        /// Five indexes, 0–4. The last one is VarPortion.
        /// </summary>
        private Int32 _fieldCount = 5;

        private bool _autoTrimFields;

        #endregion

        #region "Split Record, Build Record, and AutoTrim Properties"

        #region "AutoTrimFields"

        public bool AutoTrimFields
        { 
            get {return _autoTrimFields;}
            set 
            { 
                // The rebuild-and-split re-applies the trim mode to the four fixed fields.
                // VarPortion comes back as the text after position 34, unchanged.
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
                    // The branch is chosen by name. Fields 0–3 are padded to their width, and
                    // VarPortion (field 4) is appended as is, so its length can vary.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    { 
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                         
                }

                // With VarPortion "ABC" the result is 37 characters; with VarPortion empty it is
                // 34.
                rtnRecord = GetRecord(tFixedRecLen);

                return rtnRecord;
            }
            set
            {
                // A null or short value makes a slice fail inside GetField, leaving the remaining
                // fixed fields and VarPortion empty.
                PrepGetField(value);

                //NOTE: Assuming fixed file layout for now.
                for (System.Int16 fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // On a 34-character record, frID gets characters 1–7, frCaseNumber 8–31,
                        // frCaseType 32–33 and frDPImageYN 34; the cursor then moves to 35 and
                        // stops.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Reads from the cursor to the end. On a 34-character record the cursor
                        // has already stopped, so VarPortion becomes empty; on a 40-character
                        // record VarPortion gets the last 6 characters.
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
        /// shorter value goes to GetAutoTrimmedField to be trimmed or padded. A null value throws
        /// on the Length check.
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
        /// <summary>
        /// 24 wide: "CASE1" is stored as "CASE1" followed by 19 spaces when trimming is off.
        /// </summary>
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

        private string _frDPImageYN = string.Empty;
        /// <summary>
        /// Any single character is kept; nothing restricts it to particular letters.
        /// </summary>
        public string frDPImageYN
        {
            get { return _frDPImageYN; }
            set 
            {
                //Just in case 
                if (value.Length > 1)
                { _frDPImageYN = value.Substring(0, 1); }
                else
                { _frDPImageYN = GetAutoTrimmedField(value, 1); }
                
            }
        }

        /// <summary>
        /// No width cap or trimming. A null value is accepted, and the getter of tRecBuffer appends
        /// nothing for it, because concatenating null adds nothing.
        /// </summary>
        private string _varPortion = string.Empty;
        //Don't auto trim - must not know what's in the Var portion...
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                _varPortion = value;
            }
        }

        #endregion

        #region "Constructors / Destructors"

        /// <summary>
        /// Fields start empty. The first read of tRecBuffer still returns 34 spaces, because the
        /// fixed fields are padded.
        /// </summary>
        public MSGFMSReportReplyString()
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
        /// The name "VarPortion" at index 4 is what switches tRecBuffer to unpadded appending and
        /// reading to the end.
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
                    rtnVal = "frDPImageYN";
                    break;
                case 4:
                    rtnVal = "VarPortion";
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
                case "frDPImageYN":
                    rtnVal = 3;
                    break;
                case "VarPortion":
                    rtnVal = 4;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldStartPosition"

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width. VarPortion starts
        /// at 34, directly after the fixed part.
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
                case 4:
                    rtnVal = 34;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tFieldLength"

        /// <summary>
        /// Index 4 returns 16350, but tRecBuffer's VarPortion branches do not pad or slice by any
        /// width.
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
                case 4:
                    rtnVal = 16350;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tGetFieldValue"

        /// <summary>
        /// Unknown indexes return an empty string.
        /// </summary>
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
                    rtnVal = frDPImageYN;
                    break;
                case 4:
                    rtnVal = VarPortion;
                    break;
            }

            return rtnVal;
        }

        #endregion

        #region "tSetFieldValue"

        /// <summary>
        /// Goes through the property setters, so the fixed fields are truncated, padded or trimmed
        /// and VarPortion is stored as given. Unknown indexes are ignored.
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
                    frDPImageYN = fieldValue;
                    break;
                case 4:
                    VarPortion = fieldValue;
                    break;
            }

        }

        #endregion

        #region "tClearRec"

        public void tClearRec()
        {
            // This loop runs from 0 through tFieldCount, that is 0–5. Index 5 matches no case in
            // tSetFieldValue and changes nothing.
            for (System.Int16 fieldIndex = 0; fieldIndex <= tFieldCount; fieldIndex++)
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
        /// Only reached for values no longer than fieldLength. VarPortion never calls this.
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
        /// <summary>
        /// Collects the outgoing record between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        #endregion

        #region "AddToRecord"

        /// <summary>
        /// tRecBuffer always passes -1, so pieces are appended exactly as given.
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
                        // Used for VarPortion: everything from the cursor to the end of the
                        // record.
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
        /// Pads a build shorter than 34 and returns a longer one whole, which keeps VarPortion
        /// intact.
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
