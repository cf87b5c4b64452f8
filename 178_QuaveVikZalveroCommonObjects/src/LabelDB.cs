/*
 * Holds one label layout as thirteen fixed-width text fields and converts it to and from a single
 * 174-character record. Each property setter caps its value at the field's width, then either pads
 * it with spaces or trims it, depending on AutoTrimFields. Reading tRecBuffer walks the fields by
 * number through the lookup methods, pads each to its tFieldLength and joins them in
 * recordToBuild. Writing tRecBuffer stores the text in recordToSplit and cuts it into consecutive
 * slices with a one-based cursor. tClearRec, tClone and the AutoTrimFields setter all push values
 * back through these same setters.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    #region LabelDB
    [Serializable]
    public class LabelDB: System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Class Variables
        /// <summary>
        /// Flag set by Dispose; the other members do not consult it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters trim values instead of padding them; the tRecBuffer getter still pads
        /// every field on output, so the record width stays the same either way.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Record text handed to the tRecBuffer setter; PrepGetField sets it and GetField slices
        /// it.
        /// </summary>
        private string recordToSplit;
        /// <summary>
        /// One-based position in recordToSplit where the next GetField slice begins; -1 means the
        /// record is used up or a slice failed, and every later GetField call then returns an empty
        /// string.
        /// </summary>
        private Int16 nextStartField;
        /// <summary>
        /// Collects the padded fields while the tRecBuffer getter runs; PrepAddToRecord must reset
        /// it first, or text from the previous read would stay at the front.
        /// </summary>
        private string recordToBuild;
        /// <summary>
        /// Equals the sum of the field widths, 4 + 50 + ten fields of 7 + 50 = 174, so a record
        /// built from these fields is already this long and GetRecord has nothing to pad.
        /// </summary>
        private Int16 _fixedRecordLength = 174;
        /// <summary>
        /// Bounds every field loop; it must match the cases in the lookup switches, which are
        /// numbered 0 to 12.
        /// </summary>
        private int _fieldCount = 13;
        private string _styleNumber = string.Empty;
        private string _description = string.Empty;
        private string _marginTop = string.Empty;
        private string _marginBottom = string.Empty;
        private string _marginLeft = string.Empty;
        private string _marginRight = string.Empty;
        private string _labelsAcross = string.Empty;
        private string _labelsDown = string.Empty;
        private string _spacingX = string.Empty;
        private string _spacingY = string.Empty;
        private string _pageWidth = string.Empty;
        private string _pageHeight = string.Empty;
        private string _filler = string.Empty;
        #endregion
        
        #region Properties
        /// <summary>
        /// When true, field values are trimmed instead of padded to their length
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own getter and setter so each stored value
                // runs through its property setter again under the new setting. Example: with
                // trimming off StyleNumber holds "AB  "; switching trimming on rebuilds a record
                // containing "AB  ", parses it back, and the setter trims it to "AB". Switching
                // trimming off again pads it back to "AB  ".
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// The number of fields in the record
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        
        /// <summary>
        /// The fixed length of the record
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        
        /// <summary>
        /// The entire record built from, or split into, the fields
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties recordToBuild so each read starts from nothing.
                PrepAddToRecord();
                // Fields are appended in field-number order, which is what puts each one at its
                // tFieldStartPosition offset.
                for(Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this layout is named VarPortion, so every field takes the padded
                    // branch.
                    if(tFieldName(i) != "VarPortion")
                    {
                        // Padding here keeps each field at full width even when AutoTrimFields
                        // stored it trimmed; the -1 tells AddToRecord to append the text as given.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // GetRecord pads only a record shorter than 174 characters; the text built above
                // is already that long, so it comes back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 so slicing starts at the front of the new text.
                PrepGetField(value);
                for(Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if(tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is cut, padded or
                        // trimmed exactly like a direct assignment. Text shorter than 174
                        // characters fills the fields that fit. The field that runs past the end
                        // and every field after it get empty input. Null or empty text gives every
                        // field empty input.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
        public string StyleNumber
        {
            get
            {
                return _styleNumber;
            }
            set
            {
                // The value must not be null, because Length is read first. Text longer than 4 is
                // cut to its first 4 characters without trimming; text of 4 or fewer goes through
                // GetAutoTrimmedField.
                if(value.Length > 4)
                    _styleNumber = value.Substring(0, 4);
                else
                    _styleNumber = GetAutoTrimmedField(value, 4);
            }
        }
        
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Same rule with a width of 50, matching tFieldLength(1).
                if(value.Length > 50)
                    _description = value.Substring(0, 50);
                else
                    _description = GetAutoTrimmedField(value, 50);
            }
        }
        
        public string MarginTop
        {
            get
            {
                return _marginTop;
            }
            set
            {
                // The width 7 used here and in the next nine setters matches tFieldLength for
                // fields 2 to 11.
                if(value.Length > 7)
                    _marginTop = value.Substring(0, 7);
                else
                    _marginTop = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string MarginBottom
        {
            get
            {
                return _marginBottom;
            }
            set
            {
                if(value.Length > 7)
                    _marginBottom = value.Substring(0, 7);
                else
                    _marginBottom = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string MarginLeft
        {
            get
            {
                return _marginLeft;
            }
            set
            {
                if(value.Length > 7)
                    _marginLeft = value.Substring(0, 7);
                else
                    _marginLeft = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string MarginRight
        {
            get
            {
                return _marginRight;
            }
            set
            {
                if(value.Length > 7)
                    _marginRight = value.Substring(0, 7);
                else
                    _marginRight = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string LabelsAcross
        {
            get
            {
                return _labelsAcross;
            }
            set
            {
                if(value.Length > 7)
                    _labelsAcross = value.Substring(0, 7);
                else
                    _labelsAcross = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string LabelsDown
        {
            get
            {
                return _labelsDown;
            }
            set
            {
                if(value.Length > 7)
                    _labelsDown = value.Substring(0, 7);
                else
                    _labelsDown = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string SpacingX
        {
            get
            {
                return _spacingX;
            }
            set
            {
                if(value.Length > 7)
                    _spacingX = value.Substring(0, 7);
                else
                    _spacingX = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string SpacingY
        {
            get
            {
                return _spacingY;
            }
            set
            {
                if(value.Length > 7)
                    _spacingY = value.Substring(0, 7);
                else
                    _spacingY = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string PageWidth
        {
            get
            {
                return _pageWidth;
            }
            set
            {
                if(value.Length > 7)
                    _pageWidth = value.Substring(0, 7);
                else
                    _pageWidth = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string PageHeight
        {
            get
            {
                return _pageHeight;
            }
            set
            {
                if(value.Length > 7)
                    _pageHeight = value.Substring(0, 7);
                else
                    _pageHeight = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 50 matches tFieldLength(12); this field closes the record at offset 124 +
                // 50 = 174.
                if(value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = GetAutoTrimmedField(value, 50);
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Empty constructor of LabelDB
        /// </summary>
        public LabelDB()
        {
            
        }
        #endregion
        
        #region Dispose
        /// <summary>
        /// Method is used to dispose of any objects in use
        /// </summary>
        public void Dispose()
        {
            // Calls the private overload with true, which only sets _disposed.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Method is used to cleanup any open resources
        /// </summary>
        /// <param name="disposing">True to cleanup managed resources</param>
        private void Dispose(bool disposing)
        {
            // The check lets Dispose run more than once without effect.
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        
        #region Field Layout Manipulation Methods
        /// <summary>
        /// This method is used to get the field name
        /// </summary>
        /// <param name="fieldNumber">the field that gets returned</param>
        /// <returns>string that holds the field name</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Maps a field number to its property name; a number outside 0 to 12 gives an empty
            // string.
            switch(fieldNumber)
            {
                case 0:
                    return "StyleNumber";
                case 1:
                    return "Description";
                case 2:
                    return "MarginTop";
                case 3:
                    return "MarginBottom";
                case 4:
                    return "MarginLeft";
                case 5:
                    return "MarginRight";
                case 6:
                    return "LabelsAcross";
                case 7:
                    return "LabelsDown";
                case 8:
                    return "SpacingX";
                case 9:
                    return "SpacingY";
                case 10:
                    return "PageWidth";
                case 11:
                    return "PageHeight";
                case 12:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// This method gets the field number given the field name
        /// </summary>
        /// <param name="fieldName">the name of the field to search for</param>
        /// <returns>The field number associated to the name given</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. Matching is exact and case-sensitive. An unknown name gives
            // -1, for which the other lookups return their defaults (empty value, length 0, start
            // 0).
            switch(fieldName)
            {
                case "StyleNumber":
                    return 0;
                case "Description":
                    return 1;
                case "MarginTop":
                    return 2;
                case "MarginBottom":
                    return 3;
                case "MarginLeft":
                    return 4;
                case "MarginRight":
                    return 5;
                case "LabelsAcross":
                    return 6;
                case "LabelsDown":
                    return 7;
                case "SpacingX":
                    return 8;
                case "SpacingY":
                    return 9;
                case "PageWidth":
                    return 10;
                case "PageHeight":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// This method gets the field start position given a field number passed in
        /// </summary>
        /// <param name="fieldNumber">Field number to search for</param>
        /// <returns>The start position of the field</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each the sum of the widths before it: Description starts at 4
            // because StyleNumber is 4 wide, and MarginTop at 4 + 50 = 54. An unknown number also
            // returns 0, the same as field 0. GetField counts positions from 1, not 0.
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 54;
                case 3:
                    return 61;
                case 4:
                    return 68;
                case 5:
                    return 75;
                case 6:
                    return 82;
                case 7:
                    return 89;
                case 8:
                    return 96;
                case 9:
                    return 103;
                case 10:
                    return 110;
                case 11:
                    return 117;
                case 12:
                    return 124;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// This method gets the field length given a field number passed in
        /// </summary>
        /// <param name="fieldNumber">Field number to search for</param>
        /// <returns>The length of the field</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These widths pad fields on output and size each slice on input. Changing one shifts
            // every later field, so tFieldStartPosition, the matching setter cap and
            // _fixedRecordLength have to change with it. An unknown number gives 0.
            switch(fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 50;
                case 2:
                    return 7;
                case 3:
                    return 7;
                case 4:
                    return 7;
                case 5:
                    return 7;
                case 6:
                    return 7;
                case 7:
                    return 7;
                case 8:
                    return 7;
                case 9:
                    return 7;
                case 10:
                    return 7;
                case 11:
                    return 7;
                case 12:
                    return 50;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// This method gets the field given a field number
        /// </summary>
        /// <param name="fieldNumber">number of the field to get the value of</param>
        /// <returns>The value inside of the field being searched for</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the value as its setter stored it, padded or trimmed; an unknown number
            // gives an empty string.
            switch(fieldNumber)
            {
                case 0:
                    return this.StyleNumber;
                case 1:
                    return this.Description;
                case 2:
                    return this.MarginTop;
                case 3:
                    return this.MarginBottom;
                case 4:
                    return this.MarginLeft;
                case 5:
                    return this.MarginRight;
                case 6:
                    return this.LabelsAcross;
                case 7:
                    return this.LabelsDown;
                case 8:
                    return this.SpacingX;
                case 9:
                    return this.SpacingY;
                case 10:
                    return this.PageWidth;
                case 11:
                    return this.PageHeight;
                case 12:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// This method sets the field to the value passed in
        /// </summary>
        /// <param name="fieldNumber">the number of the field to set</param>
        /// <param name="fieldValue">the value to set the field to</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Routes through the property setters so the width caps and AutoTrimFields apply; an
            // unknown number matches no case and changes nothing.
            switch(fieldNumber)
            {
                case 0:
                    this.StyleNumber = fieldValue;
                    break;
                case 1:
                    this.Description = fieldValue;
                    break;
                case 2:
                    this.MarginTop = fieldValue;
                    break;
                case 3:
                    this.MarginBottom = fieldValue;
                    break;
                case 4:
                    this.MarginLeft = fieldValue;
                    break;
                case 5:
                    this.MarginRight = fieldValue;
                    break;
                case 6:
                    this.LabelsAcross = fieldValue;
                    break;
                case 7:
                    this.LabelsDown = fieldValue;
                    break;
                case 8:
                    this.SpacingX = fieldValue;
                    break;
                case 9:
                    this.SpacingY = fieldValue;
                    break;
                case 10:
                    this.PageWidth = fieldValue;
                    break;
                case 11:
                    this.PageHeight = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }
        #endregion
        
        #region Manipulation Methods
        /// <summary>
        /// Dynamically walks through the record clearing every field
        /// </summary>
        public void tClearRec()
        {
            // Each setter pads the empty string to full width unless AutoTrimFields is on; either
            // way, the cleared record reads back as 174 spaces.
            for(Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Method is used to clone the common object passed into the method
        /// </summary>
        /// <param name="sourceRecObj">This is the source object to clone from. This object is a common object, but needs to be passed in as an object</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a source whose type name differs, or any exception all end with
                // an empty buffer being assigned, which clears every field the same way tClearRec
                // does.
                if(sourceRecObj != null)
                {
                    // Only the simple type name is compared. An object of another class with the
                    // same name fails the reflected read below and ends in the catch.
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy is made from the source's built record, so the values are
                        // reshaped by this object's own AutoTrimFields setting.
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
        
        #region Private Methods
        /// <summary>
        /// Trim removes whitespace at both ends, so "  AB " becomes "AB"; padding keeps leading
        /// spaces and only adds trailing ones, turning "AB" into "AB  " for width 4. The setters
        /// call this only with text no longer than fieldLength.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            this.recordToBuild = string.Empty;
        }
        
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field first; tRecBuffer always passes -1 because it has
            // already padded, so it takes the else branch.
            if(fieldLength > 0)
                this.recordToBuild += field.PadRight(fieldLength);
            else
                this.recordToBuild += field;
        }
        
        private void PrepGetField(string entireRecord)
        {
            // The cursor is one-based: position 1 maps to Substring index 0 in GetField.
            this.recordToSplit = entireRecord;
            this.nextStartField = 1;
        }
        
        private string GetField(short fieldLength)
        {
            string ret = string.Empty;
            try
            {
                // Once the cursor is -1, nothing more is read and an empty string comes back.
                if(nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or when the record
                        // is null; the catch turns that into an empty field and stops all further
                        // reads.
                        ret = this.recordToSplit.Substring(this.nextStartField - 1, fieldLength);
                        // Example: after StyleNumber the cursor moves from 1 to 5, so Description
                        // is read from index 4.
                        this.nextStartField = (Int16)(this.nextStartField + fieldLength);
                        
                        // When the record is used up exactly, the cursor becomes -1, so later
                        // fields get empty strings without a Substring exception.
                        if(this.nextStartField > this.recordToSplit.Length)
                        {
                            this.nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end.
                        ret = this.recordToSplit.Substring(this.nextStartField - 1);
                        this.nextStartField = -1;
                    }
                }
            }
            catch
            {
                this.nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }
        
        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;
            
            // Only a shorter record is padded to smallestLength; a longer one is returned whole
            // and never cut.
            if(recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)
                    ret = recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    ret = this.recordToBuild;
            }
            else
            {
                ret = this.recordToBuild;
            }
            return ret;
        }
        #endregion
    }
    #endregion
}
