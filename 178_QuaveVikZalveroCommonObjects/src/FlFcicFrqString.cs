using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed 67-character record of eight text fields laid out in index order 0 to 7. The widths
    /// in tFieldLength add up to tFixedRecLen: 4+9+10+10+20+8+4+2 = 67. Building and parsing walk
    /// the fields by those widths alone. A width change therefore has to be made in tFieldLength,
    /// the matching property setter, tFieldStartPosition and _fixedRecordLength together.
    /// </summary>
    [Serializable]
    public class FlFcicFrqString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// Must equal the sum of the field widths. GetRecord pads a built record up to this length
        /// but never shortens one that is longer.
        /// </summary>
        private short _fixedRecordLength = 67;
        private int _fieldCount = 8;
        private bool _autoTrimFields;
        private string _msgKey = "";
        private string _senderOri = "";
        private string _licPlateNumber = "";
        private string _licPlateDecalNumber = "";
        private string _vin = "";
        private string _titleNumber = "";
        private string _licPlateYear = "";
        private string _seqOfVin = "";

        private string _recordToSplit = "";
        private short _nextStartField;
        private string _recordToBuild = "";

        #region Fields

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is stored before the round trip below because each field setter reads
                // it while the record is parsed back.
                _autoTrimFields = value;
                // Building the record pads every field to its width, and parsing it back passes
                // each slice through the field setters. That round trip re-normalises all stored
                // values to the new setting: trimmed when true, space-padded when false. Trim also
                // strips leading spaces, so " AB" in a 4-wide field comes back as "AB", and the
                // next record built shows "AB  " in that slot.
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion

        /**
         * <summary>The number of fields in a FL_FCIC_FRQ_String</summary>
         * 
         * <returns>8 as an integer.</returns>
         * 
         * <remarks>
         * A <b>read-only</b> property, this property indicates how many fields are defined for a FL_FCIC_FRQ_String.
         * </remarks>
         */
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /**
         * <summary>The length of a FL_FCIC_FRQ_String</summary>
         * 
         * <returns>A <b>Short</b> value that indicates the number of bytes in the string.</returns>
         * 
         * <remarks>
         * A <b>read-only</b> property, this property indicates how many characters define 
         * this string type.
         * </remarks>
         */
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /**
         * <summary>Get or Set the entire concatenated record with an Assignment Operator.</summary>
         * 
         * <value>A string that holds a message.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the <i>entire</i> Record Buffer as a string 
         * value. Internally, the value is transformed to and from the individual properties. 
         * Setting the <b>tRecBuffer</b> property (which the "Central Dispatch" normally does when sending a Message 
         * to a Mobile) will do an implicit parse. 
         * Getting the <b>tRecBuffer</b> property value will join all the individual fields and 
         * any Variable Portion to form the complete Message that can be sent to a Mobile.
         * </item>
         * <item>In order to verify that a message is correctly formatted, simply set the individual fields and then query the tRecBuffer property.
         * </item>
         * <item>Note that this property returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string tRecBuffer
        {
            get
            {
                string MyRetVal = "";

                PrepAddToRecord();

                // Each value is padded to its own width before it is appended, so every field
                // keeps its fixed offset whether the stored values are trimmed or not.
                for (short mFieldNbr = 0; mFieldNbr <= tFieldCount - 1; mFieldNbr++)
                {
                    if (tFieldName(mFieldNbr) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(mFieldNbr).PadRight(tFieldLength(mFieldNbr)), -1);

                    }
                    else if (tFieldName(mFieldNbr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(mFieldNbr), -1);
                    }
                }

                // With every field padded, the built record is already 67 characters; GetRecord
                // only adds spaces if a width and tFixedRecLen disagree.
                return GetRecord(tFixedRecLen);

            }
            set
            {

                // Parsing runs in index order from the first character. A null or short value does
                // not throw here: once a slice would run past the end, that field and every later
                // one is set to "". For example, a 60-character value fills MsgKey through Vin,
                // which ends at character 53, but TitleNumber needs characters 54 to 61. So
                // TitleNumber, LicPlateYear and SeqOfVin all become "". Characters after the 67th
                // are ignored.
                PrepGetField(value);

                for (short mFieldNbr = 0; mFieldNbr <= tFieldCount - 1; mFieldNbr++)
                {
                    if (tFieldName(mFieldNbr) != "VarPortion")
                    {
                        tSetFieldValue(mFieldNbr, GetField(tFieldLength(mFieldNbr)));
                    }
                    else if (tFieldName(mFieldNbr) == "VarPortion")
                    {
                        tSetFieldValue(mFieldNbr, GetField(-1));
                    }
                }
            }
        }

        /**
         * <summary> Message Key is a FRQ Command</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [0] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                // A value longer than 4 is cut to its first 4 characters as it stands, with no
                // trimming even when AutoTrimFields is true, so " ABCD" is stored as " ABC".
                // Values of 4 or fewer are trimmed or padded to 4. A null value throws on Length
                // here, as in every field setter of this class.
                if (value.Length > 4)
                    _msgKey = value.Substring(0, 4);
                else
                    _msgKey = GetAutoTrimmedField(value, 4);
            }
        }

        /**
         * <summary> This ORI of the agency the message is SenderOri to.</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [1] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string SenderOri
        {
            get { return _senderOri; }
            set
            {
                // The same rule at width 9: a 12-character value keeps its first 9 characters
                // untrimmed.
                if (value.Length > 9)
                    _senderOri = value.Substring(0, 9);
                else
                    _senderOri = GetAutoTrimmedField(value, 9);
            }
        }

        /**
         * <summary> FRQ License PlateNumber</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [2] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string LicPlateNumber
        {
            get { return _licPlateNumber; }
            set
            {
                // The width is 10; longer values are cut, and shorter ones are trimmed or padded
                // to 10.
                if (value.Length > 10)
                    _licPlateNumber = value.Substring(0, 10);
                else
                    _licPlateNumber = GetAutoTrimmedField(value, 10);
            }
        }

        /**
         * <summary> FRQ License PlateDecalNumber</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [3] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string LicPlateDecalNumber
        {
            get { return _licPlateDecalNumber; }
            set
            {
                // A separate 10-wide field that directly follows LicPlateNumber in the record,
                // characters 24 to 33.
                if (value.Length > 10)
                    _licPlateDecalNumber = value.Substring(0, 10);
                else
                    _licPlateDecalNumber = GetAutoTrimmedField(value, 10);
            }
        }

        /**
         * <summary> FRQ VIN Num</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [4] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Vin
        {
            get { return _vin; }
            set
            {
                // The widest field here at 20, filling characters 34 to 53.
                if (value.Length > 20)
                    _vin = value.Substring(0, 20);
                else
                    _vin = GetAutoTrimmedField(value, 20);
            }
        }

        /**
         * <summary> FRQ Title Number</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [5] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string TitleNumber
        {
            get { return _titleNumber; }
            set
            {
                // The width is 8, characters 54 to 61 of the record.
                if (value.Length > 8)
                    _titleNumber = value.Substring(0, 8);
                else
                    _titleNumber = GetAutoTrimmedField(value, 8);
            }
        }

        /**
         * <summary> FRQ License PlateYear</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [6] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string LicPlateYear
        {
            get { return _licPlateYear; }
            set
            {
                // The width is 4; a 6-character value keeps its first 4.
                if (value.Length > 4)
                    _licPlateYear = value.Substring(0, 4);
                else
                    _licPlateYear = GetAutoTrimmedField(value, 4);
            }
        }

        /**
         * <summary> FRQ Sequence of VIN</summary>
        * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [7] in a FL_FCIC_FRQ_String 
         * as a string value.</item>
         * <item>By setting AutoTrimFields to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning AutoTrimFields to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string SeqOfVin
        {
            get { return _seqOfVin; }
            set
            {
                // The last field, 2 wide and ending at character 67; "123" is stored as "12".
                if (value.Length > 2)
                    _seqOfVin = value.Substring(0, 2);
                else
                    _seqOfVin = GetAutoTrimmedField(value, 2);
            }
        }

        #region Explicit Interfaces

        /**
         * <summary>Constructs a new Message.</summary>
         * 
         * <returns>Implicit.</returns>
         * 
         * <remarks>
         * This constructor will create a new, empty Message.
         * </remarks>
          */
        public FlFcicFrqString()
        {
        }

        /**
         * <summary>Releases all resources used by this object.</summary>
         */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /**
         * <summary>Releases all resources used by the Message.</summary>
         * 
         * <remarks>
         * This method is part of the plumbing.
         * Developers use Dispose() to clean up.
         * </remarks>
         */
        private void Dispose(bool disposing)
        {
            // Only strings are held, so disposing releases nothing and only sets the flag; nothing
            // else reads it, and the fields stay usable afterwards.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /**
         * <summary>Gets a name from the tFieldLength()th position.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the displacement
         * from the first character.</param>
         * 
         * <returns>An empty string if fieldNumber is invalid; otherwise, it returns the field name.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for a FL_FCIC_FRQ_String, this property will return a string with the name of the field.
         * </para>
         * 
         * </remarks>
         */
        public String tFieldName(short fieldNumber)
        {
            // Index-to-name map for 0 to 7. It has to keep the same order as tFieldByName,
            // tFieldLength, tGetFieldValue and tSetFieldValue, because tRecBuffer pairs names,
            // widths and values by index alone. Any other index gives "".
            switch (fieldNumber)
            {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "LicPlateNumber";
                case 3:
                    return "LicPlateDecalNumber";
                case 4:
                    return "Vin";
                case 5:
                    return "TitleNumber";
                case 6:
                    return "LicPlateYear";
                case 7:
                    return "SeqOfVin";
                default:
                    return string.Empty;
            }
        }

        /**
         * <summary>Gets the position of a name.</summary>
         * 
         * <param name="fieldName">A string value that represents the name of the field that is sought.</param>
         * 
         * <returns>-1 if fieldName is invalid; otherwise, it returns the field index.</returns>
         * 
         * <remarks>
         * <para>
         * This method is the opposite of tFieldName.
         * </para>
         * 
         * <para>
         * If the fieldName is defined in a FL_FCIC_FRQ_String, this method will return the zero-based index of the field.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldByName(String fieldName)
        {
            short MyRetVal = -1;

            // Matching is exact and case-sensitive; a null or unknown name falls through to -1.
            switch (fieldName)
            {
                case "MsgKey":
                    MyRetVal = 0;
                    break;
                case "SenderOri":
                    MyRetVal = 1;
                    break;
                case "LicPlateNumber":
                    MyRetVal = 2;
                    break;
                case "LicPlateDecalNumber":
                    MyRetVal = 3;
                    break;
                case "Vin":
                    MyRetVal = 4;
                    break;
                case "TitleNumber":
                    MyRetVal = 5;
                    break;
                case "LicPlateYear":
                    MyRetVal = 6;
                    break;
                case "SeqOfVin":
                    MyRetVal = 7;
                    break;
            }

            return MyRetVal;
        }

        /**
         * <summary>Gets the character position for a field in a FL_FCIC_FRQ_String.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the index.</param>
         * 
         * <returns>The character displacement from the beginning, as an integer.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for this FL_FCIC_FRQ_String, this property will return an integer that indicates the number
         * of bytes from the start.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the running sum of the earlier widths; for example, Vin starts at 33 =
            // 4+9+10+10. Building and parsing never read these positions, so they stay correct
            // only if kept in step with tFieldLength by hand. An unknown index returns 0, the same
            // as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 23;
                case 4:
                    return 33;
                case 5:
                    return 53;
                case 6:
                    return 61;
                case 7:
                    return 65;
                default:
                    return 0;
            }
        }

        /**
         * <summary>Gets the explicit length of a field in a FL_FCIC_FRQ_String.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the displacement
         * from the first character.</param>
         * 
         * <returns>The length of the field, as an integer.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for a FL_FCIC_FRQ_String, this property will return an integer that indicates the length
         * in bytes for the field.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldLength(short fieldNumber)
        {
            // These widths alone drive the slicing in the tRecBuffer setter and the padding in its
            // getter. An unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 10;
                case 3:
                    return 10;
                case 4:
                    return 20;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 2;
                default:
                    return 0;
            }
        }

        /**
         * <summary>Gets the value from the tFieldLength()th position.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the displacement
         * from the first character.</param>
         * 
         * <returns>An empty string if fieldNumber is invalid; otherwise, it returns the field value.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for a FL_FCIC_FRQ_String, this property will return a string with the field value.
         * </para>
         * 
         * </remarks>
         */
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MsgKey;
                case 1:
                    return SenderOri;
                case 2:
                    return LicPlateNumber;
                case 3:
                    return LicPlateDecalNumber;
                case 4:
                    return Vin;
                case 5:
                    return TitleNumber;
                case 6:
                    return LicPlateYear;
                case 7:
                    return SeqOfVin;
                default:
                    return string.Empty;
            }
        }

        /**
         * <summary>Sets the tFieldLength()th value in a FL_FCIC_FRQ_String.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the displacement
         * from the first character.</param>
         * 
         * <param name="fieldValue">A string that contains the value that will be assigned.</param>
         * 
         * <returns>Nothing.</returns>
          */
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            // An index outside 0 to 7 is ignored without error. Values go through the property
            // setters, so they are cut, trimmed or padded to the field width.
            switch (fieldNumber)
            {
                case 0:
                    MsgKey = fieldValue;
                    break;
                case 1:
                    SenderOri = fieldValue;
                    break;
                case 2:
                    LicPlateNumber = fieldValue;
                    break;
                case 3:
                    LicPlateDecalNumber = fieldValue;
                    break;
                case 4:
                    Vin = fieldValue;
                    break;
                case 5:
                    TitleNumber = fieldValue;
                    break;
                case 6:
                    LicPlateYear = fieldValue;
                    break;
                case 7:
                    SeqOfVin = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field is set to "", so afterwards a field holds "" when AutoTrimFields is true and
        /// spaces of its full width when false; either way tRecBuffer then returns 67 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short mFieldNbr = 0; mFieldNbr <= tFieldCount - 1; mFieldNbr++)
                tSetFieldValue(mFieldNbr, "");
        }

        /// <summary>
        /// Copies by reading the source's whole record string and parsing it here, so values are
        /// re-normalised to this object's AutoTrimFields, not the source's. Only an object whose
        /// type name matches is copied. Null, any other type (a subclass included, since its name
        /// differs) or any exception leaves this record cleared, as if "" had been assigned.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only short type names are compared. The property is then read through this
                    // type's PropertyInfo, so a different type that shares the name makes GetValue
                    // throw, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer =
                            (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = "";
                    }
                }
                else
                {
                    tRecBuffer = "";
                }
            }
            catch
            {
                tRecBuffer = "";
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Callers pass only values no longer than fieldLength. Trim removes spaces at both ends,
        /// while padding adds spaces on the right only, so "AB" in a 4-wide field becomes "AB  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            var myRetVal = "";

            if (_autoTrimFields)
                myRetVal = fieldValue.Trim();
            else
                myRetVal = fieldValue.PadRight(fieldLength);

            return myRetVal;
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A fieldLength of zero or less appends the text unchanged; tRecBuffer passes -1 because
        /// it pads each field before calling.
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
        /// The cursor is 1-based: 1 is the first character and -1 means the record is used up,
        /// after which GetField returns "" for every remaining field.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns everything left. A slice running past the end throws inside Substring, and
        /// the catch turns that into "" and ends parsing. A partly present field is therefore
        /// dropped whole rather than returned short.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string myRetVal = "";

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        myRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Marks the record as used up once the cursor passes the last character.
                        // For example, a 33-character value ends right after LicPlateDecalNumber
                        // with the cursor at 34, so Vin and every later field are skipped as ""
                        // without calling Substring.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;

                    }
                    else
                    {
                        myRetVal = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }

            }
            catch
            {
                _nextStartField = -1;
                return "";
            }

            return myRetVal;
        }

        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record already that long or
        /// longer is returned as is, and a smallestLength of zero or less turns padding off.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }

        #endregion

    }
}
