/*
 * Represents one fixed-width text record of 216 characters split into twelve string fields, and
 * converts between that record and the fields. Field order, names, widths and offsets come from
 * parallel switch tables indexed 0 to 11, and tRecBuffer walks those tables in order. Reading
 * tRecBuffer pads each field to its width and joins the fields. Writing it slices the string from
 * left to right with a moving cursor and passes each slice through the matching property setter.
 * Those setters cap each value at its width and then trim or pad it according to AutoTrimFields,
 * and tClone and the AutoTrimFields setter both work by writing a whole record through tRecBuffer.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Record object for the twelve-field layout. Field values are reached either by index through
    /// the t-prefixed members or directly through the named properties.
    /// </summary>
    [Serializable]
    public class DVSA1 : System.IDisposable, IZalveroCommonObject
    {

        #region Variables
        #region Flags
        /// <summary>
        /// Guards Dispose(bool) so that its body runs only once.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, they pad values with
        /// trailing spaces to the field width. It starts false.
        /// </summary>
        private bool _autoTrimFields = false;
        #endregion

        #region Constants and Fields

        /// <summary>
        /// Total record width. It equals the sum of the twelve widths in tFieldLength
        /// (36+20+20+2+1+8+4+7+8+4+7+99 = 216), and the tRecBuffer getter pads a shorter built
        /// record up to it.
        /// </summary>
        private short _fixedRecordLength = 216;
        /// <summary>
        /// Number of fields. Loops bounded by tFieldCount run over indexes 0 through 11, which
        /// match the cases in each switch table.
        /// </summary>
        private int _fieldCount = 12;

        #endregion

        #region Record Fields

        /// <summary>
        /// Record string that GetField is slicing; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// 1-based position of the next character GetField will read. It becomes -1 once the end is
        /// passed or a read fails. tFieldStartPosition, by contrast, is 0-based.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Buffer that AddToRecord appends to and PrepAddToRecord resets to empty.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The backing fields start as plain empty strings, not padded ones, because they are
        /// initialised here rather than through the property setters.
        /// </summary>
        private string _dVSAIncidentArrestID = string.Empty;

        private string _dVSANumber = string.Empty;

        private string _caseNumber = string.Empty;

        private string _caseType = string.Empty;

        private string _primaryCase = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        #endregion
        #endregion //Variables

        #region Constructors/Destructors

        /// <summary>
        /// Leaves every field empty and AutoTrimFields false. Load data through the tRecBuffer
        /// setter or the individual properties.
        /// </summary>
        public DVSA1()
        {

        }

        #endregion //Constructors/Destructors

        # region Implementations

        #region Properties With Side Effects

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer builds the record from the current values, each padded to its
                // width, and writing it back re-parses the record through the setters under the
                // new flag. For example, with CaseNumber "AB" and the flag turned on, the record
                // holds "AB" plus 18 spaces; that 20-character slice is not longer than 20, so the
                // setter trims it back to "AB". Turning the flag off pads it to 20 characters
                // instead.
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion //Properties With Side Effects

        #region IDisposable Members

        /// <summary> 
        /// Perform application-defined tasks associated with freeing, releasing, or 
        /// resetting unmanaged resources. 
        /// </summary> 
        public void Dispose()
        {
            // release any resources and indicate so 
            Dispose(true);
            // can release some more - so prevent any finalizer from firing as well 
            GC.SuppressFinalize(this);
        }

        /// <summary> 
        /// Release any resources 
        /// </summary> 
        /// <param name="disposing">If false (i.e. called from the finalizer it can only 
        /// release its own resources and not call member objects' Dispose). 
        /// If true can call Dispose on members</param> 
        private void Dispose(bool disposing)
        {
            // only dispose once! 
            if (_disposed == false)
            {
                // Setting the flag is the only work done, and the disposing argument does not
                // change it.
                _disposed = true;
            }
        }

        #endregion IDisposable Members

        #region IZalveroCommonObject Members

        #region Object Methods

        /// <summary>
        /// Maps a 0-based field index to its name. Any index outside 0 to 11 gives an empty string,
        /// and tRecBuffer checks this name to choose how each field is read or written.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DVSAIncidentArrestID";
                case 1:
                    return "DVSANumber";
                case 2:
                    return "CaseNumber";
                case 3:
                    return "CaseType";
                case 4:
                    return "PrimaryCase";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. It needs an exact, case-sensitive match and returns -1 for an
        /// unknown name; a null name also falls to the default case.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DVSAIncidentArrestID":
                    return 0;
                case "DVSANumber":
                    return 1;
                case "CaseNumber":
                    return 2;
                case "CaseType":
                    return 3;
                case "PrimaryCase":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the 0-based offset of each field. Each offset is the previous offset plus the
        /// previous width, for example CaseNumber at 56 = 36 + 20. Out-of-range indexes give 0, the
        /// same offset as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 36;
                case 2:
                    return 56;
                case 3:
                    return 76;
                case 4:
                    return 78;
                case 5:
                    return 79;
                case 6:
                    return 87;
                case 7:
                    return 91;
                case 8:
                    return 98;
                case 9:
                    return 106;
                case 10:
                    return 110;
                case 11:
                    return 117;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. tRecBuffer uses it both to pad on build and to size
        /// each slice on parse, and each property setter caps its value at the same number.
        /// Out-of-range indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 36;
                case 1:
                    return 20;
                case 2:
                    return 20;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 99;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field by index through its property, so the value comes back in the trimmed or
        /// padded form it was stored in. Out-of-range indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DVSAIncidentArrestID;
                case 1:
                    return DVSANumber;
                case 2:
                    return CaseNumber;
                case 3:
                    return CaseType;
                case 4:
                    return PrimaryCase;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return ModifiedDate;
                case 9:
                    return ModifiedTime;
                case 10:
                    return ModifiedID;
                case 11:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field by index through its property setter, so the width cap and the
        /// trim-or-pad rule apply. Out-of-range indexes are ignored, and a null value throws in the
        /// setter when its Length is read.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DVSAIncidentArrestID = fieldValue;
                    break;
                case 1:
                    DVSANumber = fieldValue;
                    break;
                case 2:
                    CaseNumber = fieldValue;
                    break;
                case 3:
                    CaseType = fieldValue;
                    break;
                case 4:
                    PrimaryCase = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    ModifiedDate = fieldValue;
                    break;
                case 9:
                    ModifiedTime = fieldValue;
                    break;
                case 10:
                    ModifiedID = fieldValue;
                    break;
                case 11:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties every field through tSetFieldValue. With AutoTrimFields false each field ends up
        /// as spaces filling its width; with it true each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (var i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// <para>
        /// <b>Description::</b>Clones the specified recordset.
        /// </para>
        /// </summary>
        /// <param name="sourceRecObj">The record object to copy the data from.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies another record by passing its full record string through this object's
            // tRecBuffer setter. Values are therefore re-parsed and re-formatted under this
            // object's own AutoTrimFields, not the source's. Any exception leaves the target
            // cleared.
            try
            {

                // Setting tRecBuffer to an empty string makes the first slice fail. Every field is
                // then set from an empty string and padded or trimmed according to the flag.
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace. If the source is
                    // not an instance of this type, reading the property through this type's
                    // PropertyInfo throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // We need to use reflection to get at tRecBuffer on the 
                        // source rec object because it is cast as an object and
                        // object doesn't have tRecBuffer.

                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        //sourceRecObj is not a DVSA1 object, so simply clear the target object.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // The source object to be cloned is nothing so drop anything that
                    // may exist in the target object and instantiate an empty
                    // target object.
                    tRecBuffer = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Drop anything that may exist in the target object and 
                // instantiate an empty target object.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called by every setter for values no longer than the width. Values longer than the width
        /// never reach here, so they are cut but not trimmed.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return AutoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #endregion Object Methods

        #region Object Properties

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading or writing it is how the fields are turned into,
        /// or filled from, the fixed-width layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Starts a fresh build buffer; without it each read would append to the previous
                // record.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width here, and -1 tells AddToRecord not to
                        // pad again. The output is the field values side by side in index order.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads a record shorter than 216 up to that width. Because every field is padded
                // to its width and setters never store longer values, the twelve pieces already
                // total 216.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the first character before slicing.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice starts at the cursor and is as long as this field's width. If
                        // the record is too short for a whole field, that field and every later
                        // one are set from an empty string rather than a partial slice. For
                        // example, a 100-character record fills fields 0 to 7, ending at 98, but
                        // field 8 would need 106 characters, so ModifiedDate, ModifiedTime,
                        // ModifiedID and Filler get empty input.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #endregion Object Properties

        #endregion IZalveroCommonObject Members

        # endregion //Implementations

        #region Properties

        /// <summary>
        /// Holds up to 36 characters. A longer value keeps its first 36 characters unchanged, while
        /// a shorter or equal one goes through GetAutoTrimmedField; with the flag off, "ABC" is
        /// stored as "ABC" plus 33 spaces. A null value throws when its length is read.
        /// </summary>
        public string DVSAIncidentArrestID
        {
            get { return _dVSAIncidentArrestID; }
            set
            {
                if (value.Length > 36)
                {
                    _dVSAIncidentArrestID = value.Substring(0, 36);
                }
                else
                {
                    _dVSAIncidentArrestID = GetAutoTrimmedField(value, 36);
                }
            }
        }

        /// <summary>
        /// Same rule as DVSAIncidentArrestID with a width of 20.
        /// </summary>
        public string DVSANumber
        {
            get { return _dVSANumber; }
            set
            {
                if (value.Length > 20)
                {
                    _dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    _dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 20.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 2. With the flag on, " ABC" is longer than 2, so it is cut to
        /// " A" and its leading space is kept, because cut values skip trimming.
        /// </summary>
        public string CaseType
        {
            get { return _caseType; }
            set
            {
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 1, so "YES" is stored as "Y".
        /// </summary>
        public string PrimaryCase
        {
            get { return _primaryCase; }
            set
            {
                if (value.Length > 1)
                {
                    _primaryCase = value.Substring(0, 1);
                }
                else
                {
                    _primaryCase = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 8.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 4.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 7.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 8.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 4.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 7.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 99. This field covers offsets 117 through 215, the end of the
        /// record.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 99)
                {
                    _filler = value.Substring(0, 99);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 99);
                }
            }
        }

        #endregion //Properties

        #region Conversion Helpers

        #region Parser and Builder Methods

        /// <summary>
        /// Clears the build buffer. It must run before the AddToRecord calls for a record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends a field, padding it to fieldLength when that is positive; zero or a negative
        /// length appends the text unchanged. PadRight never shortens, so a longer field is
        /// appended in full.
        /// </summary>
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

        /// <summary>
        /// Sets the record to parse and puts the cursor at 1, the first character, because GetField
        /// counts from 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, and a fieldLength of
        /// zero or less takes the rest of the record. Once the cursor is -1, calls return an empty
        /// string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var tField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a 216-character record, the cursor is 217 after Filler. That is
                        // more than 216, so it becomes -1 and later calls return empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Substring throws when the slice runs past the end or the record is null. The
                // failed field comes back empty, and the cursor blocks further reads.
                _nextStartField = -1;
                return string.Empty;
            }
            return tField;
        }

        /// <summary>
        /// Returns the built record padded with spaces to at least smallestLength. A record of that
        /// length or longer, or a non-positive smallestLength, leaves the record unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tField;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so Substring
                    // returns it whole.
                    tField = _recordToBuild.PadRight(smallestLength).
                                            Substring(0, smallestLength);
                }
                else
                {
                    tField = _recordToBuild;
                }
            }
            else
            {
                tField = _recordToBuild;
            }
            return tField;
        }

        #endregion //Parser Methods
        #endregion //Conversion Helpers
    }
}
