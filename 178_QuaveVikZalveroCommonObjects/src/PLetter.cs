/*
 * Maps a single fixed-width text record to thirteen string properties and back. Twelve fields have
 * set widths that add up to 193 characters, and a thirteenth, VarPortion, takes whatever follows
 * them. The tRecBuffer getter pads each field to its width and joins them through the
 * AddToRecord/GetRecord helpers. Its setter walks a record left to right with
 * PrepGetField/GetField and routes each slice through the property setters, which cut, pad or trim
 * it. The index-based t-methods give each field's name, offset and width and read or write it by
 * number, and tClone copies another object through its tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PLetter : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// When false, every fixed-width setter pads values to full width; when true, shorter
        /// values are trimmed instead. It is changed through AutoTrimFields, which also reparses
        /// the current data.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Minimum length of tRecBuffer. The twelve fixed widths sum to it,
        /// 3+10+3+8+60+3+3+3+7+2+2+89 = 193, which is also VarPortion's start offset.
        /// </summary>
        private short _fixedRecordLength = 193;
        /// <summary>
        /// Number of fields, VarPortion included; the serialization loops run indexes 0 to 12 from
        /// it.
        /// </summary>
        private int _fieldCount = 13;
        private string _jur = string.Empty;
        private string _siteNum = string.Empty;
        private string _seq = string.Empty;
        private string _letterDate = string.Empty;
        private string _remarks = string.Empty;
        private string _templateUsed = string.Empty;
        private string _inspectionUsed = string.Empty;
        private string _permitUsed = string.Empty;
        private string _iD = string.Empty;
        private string _permitCode = string.Empty;
        private string _inspectionCode = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Holds everything in a record after offset 193; it has no width limit and is neither
        /// padded nor trimmed.
        /// </summary>
        private string _varPortion = string.Empty;

        //constructor
        public PLetter()
        {
            //nothing to construct
        }

        /// <summary>
        /// Only sets _disposed. No field is cleared, and the object keeps working afterwards, since
        /// no member checks the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!(_disposed))
            {
                _disposed = true;
            }
        }




        /// <summary>
        /// Switching modes rewrites the stored fields at once. Jur holding "AB " becomes "AB" when
        /// this is set to true, and "AB " again when set to false, because the round trip below
        /// passes each value through its setter again.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the buffer round trip so that the setters called by
                // the tRecBuffer setter already use the new mode.
                _autoTrimFields = value;
                //force string length conforms to this setting
                tRecBuffer = tRecBuffer;
            }
        }




        #region Constant Methods
        #region Remote Procedure Call(RPC) Members
        /// <summary>
        /// Fixed at 13; both tRecBuffer loops and tClearRec take their bounds from it, so it must
        /// match the cases in the index switches.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The 193-character floor that GetRecord pads a built record up to.
        /// </summary>
        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        #endregion
        #endregion

        #region Client-side Methods
        #region Client-side Members
        /// <summary>
        /// Serialized form of all fields. The getter always yields at least 193 characters, with
        /// fields at their tFieldStartPosition offsets and VarPortion after them. The setter
        /// accepts any string, including null or one that is too short, and never throws.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _tRecBuffer = string.Empty;
                // Resets the shared builder; without it the fields would be appended to the text
                // left by the previous read.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps offsets right when AutoTrimFields has left stored
                        // values shorter than their width, so Jur "AB" is written as "AB ". Values
                        // are never longer than their width, since the setters cut them.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion goes in raw, so its length decides how far the record runs
                        // past offset 193.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The fixed fields already fill 193 characters, so this only sets a floor and
                // never cuts the VarPortion tail.
                _tRecBuffer = this.GetRecord(this.tFixedRecLen);
                return _tRecBuffer;
            }

            set
            {
                // Points the shared cursor at position 1 of the new record before any field is
                // read.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each read takes the next width-sized slice. With a 100-character record,
                        // Jur through ID fill positions 1-100; the cursor then passes the end, and
                        // PermitCode, InspectionCode and Filler get empty strings. With 95
                        // characters the ID slice itself fails, and ID is empty too.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything after the fixed part. A 200-character record
                        // gives it 7 characters, while a record of exactly 193 characters leaves
                        // the cursor at -1 and gives it an empty string.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }




        public string Jur
        {
            get { return _jur; }
            set
            {
                // A value longer than the width keeps its first 3 characters and is not trimmed,
                // even in trim mode. A shorter one is padded to 3 or trimmed, depending on
                // AutoTrimFields, so "A" becomes "A  " by default. Null throws
                // NullReferenceException at value.Length. The other fixed-width setters follow
                // this rule with their own widths.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SiteNum
        {
            get { return _siteNum; }
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string LetterDate
        {
            get { return _letterDate; }
            set
            {
                if (value.Length > 8)
                {
                    _letterDate = value.Substring(0, 8);
                }
                else
                {
                    _letterDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string Remarks
        {
            get { return _remarks; }
            set
            {
                // A 75-character remark keeps its first 60 characters, trailing spaces included,
                // whatever AutoTrimFields says.
                if (value.Length > 60)
                {
                    _remarks = value.Substring(0, 60);
                }
                else
                {
                    _remarks = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string TemplateUsed
        {
            get { return _templateUsed; }
            set
            {
                if (value.Length > 3)
                {
                    _templateUsed = value.Substring(0, 3);
                }
                else
                {
                    _templateUsed = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string InspectionUsed
        {
            get { return _inspectionUsed; }
            set
            {
                if (value.Length > 3)
                {
                    _inspectionUsed = value.Substring(0, 3);
                }
                else
                {
                    _inspectionUsed = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string PermitUsed
        {
            get { return _permitUsed; }
            set
            {
                if (value.Length > 3)
                {
                    _permitUsed = value.Substring(0, 3);
                }
                else
                {
                    _permitUsed = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string PermitCode
        {
            get { return _permitCode; }
            set
            {
                if (value.Length > 2)
                {
                    _permitCode = value.Substring(0, 2);
                }
                else
                {
                    _permitCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string InspectionCode
        {
            get { return _inspectionCode; }
            set
            {
                if (value.Length > 2)
                {
                    _inspectionCode = value.Substring(0, 2);
                }
                else
                {
                    _inspectionCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 89)
                {
                    _filler = value.Substring(0, 89);
                }
                else
                {
                    // Filler's 89 characters fill the fixed part from offset 104 up to 193.
                    _filler = GetAutoTrimmedField(value, 89);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Stored as given, with no length check, padding or trimming; tRecBuffer appends
                // it unchanged after the fixed fields.
                _varPortion = value;
            }
        }
        #endregion

        #region Client-side Methods
        /// <summary>
        /// Index order here is the order of fields in the record. tRecBuffer also relies on the
        /// name "VarPortion" to choose the read-to-end path. Indexes outside 0-12 give an empty
        /// string.
        /// </summary>
        public string tFieldName(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Jur";
                case 1:
                    return "SiteNum";
                case 2:
                    return "Seq";
                case 3:
                    return "LetterDate";
                case 4:
                    return "Remarks";
                case 5:
                    return "TemplateUsed";
                case 6:
                    return "InspectionUsed";
                case 7:
                    return "PermitUsed";
                case 8:
                    return "ID";
                case 9:
                    return "PermitCode";
                case 10:
                    return "InspectionCode";
                case 11:
                    return "Filler";
                case 12:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and any other name, null included,
        /// returns -1.
        /// </summary>
        public System.Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Jur":
                    return 0;
                case "SiteNum":
                    return 1;
                case "Seq":
                    return 2;
                case "LetterDate":
                    return 3;
                case "Remarks":
                    return 4;
                case "TemplateUsed":
                    return 5;
                case "InspectionUsed":
                    return 6;
                case "PermitUsed":
                    return 7;
                case "ID":
                    return 8;
                case "PermitCode":
                    return 9;
                case "InspectionCode":
                    return 10;
                case "Filler":
                    return 11;
                case "VarPortion":
                    return 12;
                default:
                    return -1;
            }
        }




        /// <summary>
        /// Zero-based offsets of each field in tRecBuffer, each the previous offset plus the
        /// previous width. SiteNum at 3 = Jur at 0 + 3, and Filler at 104 = InspectionCode at 102 +
        /// 2. Unknown indexes return 0, the same as Jur.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 13;
                case 3:
                    return 16;
                case 4:
                    return 24;
                case 5:
                    return 84;
                case 6:
                    return 87;
                case 7:
                    return 90;
                case 8:
                    return 93;
                case 9:
                    return 100;
                case 10:
                    return 102;
                case 11:
                    return 104;
                case 12:
                    return 193;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer for both padding and slicing. Fields 0-11 must agree with the
        /// limits in the property setters and sum to the 193 in _fixedRecordLength. Unknown indexes
        /// return 0.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 10;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 60;
                case 5:
                    return 3;
                case 6:
                    return 3;
                case 7:
                    return 3;
                case 8:
                    return 7;
                case 9:
                    return 2;
                case 10:
                    return 2;
                case 11:
                    return 89;
                case 12:
                    return 16191;
                default:
                    return 0;
            }
        }




        /// <summary>
        /// Reads a field by index through its property; indexes outside 0-12 give an empty string.
        /// </summary>
        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return Jur;
                case 1:
                    return SiteNum;
                case 2:
                    return Seq;
                case 3:
                    return LetterDate;
                case 4:
                    return Remarks;
                case 5:
                    return TemplateUsed;
                case 6:
                    return InspectionUsed;
                case 7:
                    return PermitUsed;
                case 8:
                    return ID;
                case 9:
                    return PermitCode;
                case 10:
                    return InspectionCode;
                case 11:
                    return Filler;
                case 12:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so values are cut, padded or trimmed as if set
        /// directly; an index with no case is ignored.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.Jur = fieldValue;
                    break;
                case 1:
                    this.SiteNum = fieldValue;
                    break;
                case 2:
                    this.Seq = fieldValue;
                    break;
                case 3:
                    this.LetterDate = fieldValue;
                    break;
                case 4:
                    this.Remarks = fieldValue;
                    break;
                case 5:
                    this.TemplateUsed = fieldValue;
                    break;
                case 6:
                    this.InspectionUsed = fieldValue;
                    break;
                case 7:
                    this.PermitUsed = fieldValue;
                    break;
                case 8:
                    this.ID = fieldValue;
                    break;
                case 9:
                    this.PermitCode = fieldValue;
                    break;
                case 10:
                    this.InspectionCode = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
                case 12:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        #endregion
        #endregion

        #region Member Methods and Helpers
        /// <summary>
        /// Sets each field to empty through its setter. By default the fixed fields end up as
        /// blanks of their width, so Seq becomes three spaces, while VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another object by reading its tRecBuffer and parsing it here, so this object's
        /// AutoTrimFields decides trimming. A null source, a source whose type name differs, or any
        /// exception during the copy resets this object by parsing an empty buffer. That leaves
        /// every field empty or blank-padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple Name, so a class of the same name in another
                    // namespace passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is taken from this type and invoked on the source. If the
                        // source is not actually this type, GetValue throws and the catch below
                        // resets the fields.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Member Helpers
        /// <summary>
        /// Applied only to values no longer than fieldLength. In trim mode it strips whitespace
        /// from both ends; otherwise it pads with spaces on the right to exactly fieldLength, so ("
        /// 7", 3) gives "7" or " 7 ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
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
        #endregion

        #region Private Helpers
        //record to build
        private string _recordToBuild;

        /// <summary>
        /// Starts a new build on the shared builder field, so two builds must not interleave.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece but never cuts it. Zero or a negative value
        /// appends it as is, which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        //record to split
        private string _recordToSplit;

        //1-based position to start getting (-1 = error)
        private short _nextStartField;

        /// <summary>
        /// Sets the text to slice and moves the 1-based cursor to its start; GetField calls must
        /// then follow in field order.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor, or the rest of the record when
        /// fieldLength is zero or less. Once the cursor is -1, every later call returns an empty
        /// string. A slice that would run past the end, or a null record, makes Substring throw;
        /// the catch turns that into an empty string and stops the cursor.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _getField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    //get fixed-length field
                    if (fieldLength > 0)
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching past the last character ends reading. With a 3-character
                        // record, Jur takes positions 1-3, the cursor moves to 4 and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    //get remainder of string to last character
                    else
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _getField;
        }

        /// <summary>
        /// Pads a built record with spaces to smallestLength when it is shorter. A longer record,
        /// or a smallestLength of zero or less, is returned as built, so nothing is ever cut. A
        /// 150-character build with 193 gets 43 trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = _recordToBuild;
                }
            }
            else
            {
                _record = _recordToBuild;
            }
            return _record;
        }
        #endregion
    }
}
