using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed 60-character header of thirteen text fields in index order 0 to 12. The widths add
    /// up to tFixedRecLen: 4+1+1+2+1+1+1+5+3+3+1+1+36 = 60, with Reserved_M alone taking characters
    /// 25 to 60. Building and parsing read only the widths. A width change therefore has to be made
    /// in tFieldLength, the property setter, tFieldStartPosition and _fixedRecordLength together.
    /// </summary>
    [Serializable]
    public class FLIpcHeaderString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// Must equal the sum of the thirteen widths. GetRecord pads to at least this length but
        /// does not shorten a longer record.
        /// </summary>
        private short _fixedRecordLength = 60;
        private int _fieldCount = 13;
        private bool _autoTrimFields;
        private string _startPattern = string.Empty;
        private string _version = string.Empty;
        private string _reserved_1 = string.Empty;
        private string _lengthOfMessage = string.Empty;
        private string _majorType = string.Empty;
        private string _minorType = string.Empty;
        private string _imageDataFlag = string.Empty;
        private string _reserved_2 = string.Empty;
        private string _reserved_3 = string.Empty;
        private string _messageId = string.Empty;
        private string _debugFlag = string.Empty;
        private string _moreToFollow = string.Empty;
        private string _reserved_M = string.Empty;

        private string _recordToSplit = string.Empty;
        private short _nextStartField;
        private string _recordToBuild = string.Empty;

        #region Fields

        /**
          * <summary>A Boolean value that indicates whether to trim each individual field.</summary>
          * 
          * <returns>A Boolean, where "true" indicates that the fields <b>are automatically</b> trimmed; otherwise,
          * it is false and the fields will not be automatically trimmed.</returns>
          * 
          * <remarks>
          * <para>
          * If you choose to trim the padding in individual fields, you must set <b>AutoTrimFields</b> property 
          * to True.
          * </para>
          * <para>
          * By default, this property is false and each field is right padded with spaces to its length.
          * </para>
          * </remarks>
           */
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is stored before the round trip below because the field setters read it
                // while the parsed slices are stored back. The getter always pads each field to
                // full width, so the round trip changes only how values are held, and that can
                // move characters within a slot. For example, LengthOfMessage holding " 7" becomes
                // "7" after switching to true, and the next record built shows "7 " in that slot.
                // Switching back to false stores "7 ".
                _autoTrimFields = value;
                // Force a ReFormatting of the true Values to the Public Properties
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion

        /**
         * <summary>The number of fields in a FlIpcHeaderString</summary>
         * 
         * <returns>13 as an integer.</returns>
         * 
         * <remarks>
         * A <b>read-only</b> property, this property indicates how many fields are defined for a FlIpcHeaderString.
         * </remarks>
         */
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /**
         * <summary>The length of a FlIpcHeaderString</summary>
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
                string retVal = "";

                PrepAddToRecord();

                // Each value is padded to its width before it is appended, which keeps every later
                // field at its fixed offset even when values are stored trimmed. For example, an
                // empty MajorType still takes one space.
                for (short fieldNbr = 0; fieldNbr <= tFieldCount - 1; fieldNbr++)
                {
                    if (tFieldName(fieldNbr) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNbr).PadRight(tFieldLength(fieldNbr)), -1);

                    } else if (tFieldName(fieldNbr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNbr), -1);
                    }
                    
                }

                // The padded fields already make 60 characters, so GetRecord adds spaces only if
                // the widths and tFixedRecLen disagree.
                return GetRecord(tFixedRecLen);
            }

            set
            {

                // Slices are taken in index order from the first character. A null or short value
                // does not throw: the first slice that would run past the end, and every field
                // after it, becomes "". For example, a 30-character header fills fields 0 to 11,
                // which end at character 24, but Reserved_M needs characters 25 to 60. So
                // Reserved_M becomes "" and characters 25 to 30 are dropped. Characters after the
                // 60th are ignored.
                PrepGetField(value);

                for (short fieldNbr = 0; fieldNbr <= tFieldCount - 1; fieldNbr++)
                {
                    if (tFieldName(fieldNbr) != "VarPortion")
                    {
                        tSetFieldValue(fieldNbr, GetField(tFieldLength(fieldNbr)));

                    } else if (tFieldName(fieldNbr) == "VarPortion")
                    {
                        tSetFieldValue(fieldNbr, GetField(-1));
                    }                    
                }

            }
        }

        /**
         * <summary>The literal 'XA12' is placed in this field</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [0] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string StartPattern
        {
            get { return _startPattern; }
            set
            {
                // A value longer than 4 is cut to its first 4 characters with no trimming, even
                // when AutoTrimFields is true. Values of 4 or fewer are trimmed or padded to 4.
                // Nothing in this class fills the field in: it starts as "" and holds whatever
                // text is assigned. A null value throws on Length here, as in every setter of this
                // class.
                if (value.Length > 4)
                    _startPattern = value.Substring(0, 4);
                else
                    _startPattern = GetAutoTrimmedField(value, 4);
            }
        }

        /**
         * <summary>Always the same character '1'.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [1] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * AutoTrimFields is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Version
        {
            get { return _version; }
            set
            {
                // A one-character field: "12" is stored as "1". With AutoTrimFields true, a single
                // space is stored as "", and building the record pads it back to one space.
                if (value.Length > 1)
                    _version = value.Substring(0, 1);
                else
                    _version = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>Spaces.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [2] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Reserved_1
        {
            get { return _reserved_1; }
            set
            {
                // Also one character wide. Any character assigned is kept; a space appears only
                // when the value is empty or blank and the record is built.
                if (value.Length > 1)
                    _reserved_1 = value.Substring(0, 1);
                else
                    _reserved_1 = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>The length of the packet.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [3] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string LengthOfMessage
        {
            get { return _lengthOfMessage; }
            set
            {
                // Two characters of text, not a number: nothing converts or checks it, and "123"
                // is stored as "12". A one-digit value is padded on the right, so "7" goes into
                // the record as "7 ", not zero-filled.
                if (value.Length > 2)
                    _lengthOfMessage = value.Substring(0, 2);
                else
                    _lengthOfMessage = GetAutoTrimmedField(value, 2);
            }
        }

        /**
         * <summary>'E'= Event &amp; Vehicle Registration Info.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [4] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string MajorType
        {
            get { return _majorType; }
            set
            {
                // One character wide, and cutting keeps the first character as it is, so " E" is
                // stored as a single space.
                if (value.Length > 1)
                    _majorType = value.Substring(0, 1);
                else
                    _majorType = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>Character 'R' means - Stolen Vehicle Returns, License Plate Returns.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [5] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string MinorType
        {
            get { return _minorType; }
            set
            {
                // The same one-character rule as MajorType; the two sit side by side at characters
                // 9 and 10 of the record.
                if (value.Length > 1)
                    _minorType = value.Substring(0, 1);
                else
                    _minorType = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>Is there an Image in this packet? 1=Yes 0=No.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [6] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string ImageDataFlag
        {
            get { return _imageDataFlag; }
            set
            {
                // Stored as text of width 1; the setter does not check which character it is.
                if (value.Length > 1)
                    _imageDataFlag = value.Substring(0, 1);
                else
                    _imageDataFlag = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>Always Spaces.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [7] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Reserved_2
        {
            get { return _reserved_2; }
            set
            {
                // Five characters, record positions 12 to 16; a longer value keeps its first five
                // untrimmed.
                if (value.Length > 5)
                    _reserved_2 = value.Substring(0, 5);
                else
                    _reserved_2 = GetAutoTrimmedField(value, 5);
            }
        }

        /**
         * <summary>Unwritten.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [8] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Reserved_3
        {
            get { return _reserved_3; }
            set
            {
                // Three characters at record positions 17 to 19.
                if (value.Length > 3)
                    _reserved_3 = value.Substring(0, 3);
                else
                    _reserved_3 = GetAutoTrimmedField(value, 3);
            }
        }

        /**
         * <summary>Literal "MSG".</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [9] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string MessageId
        {
            get { return _messageId; }
            set
            {
                // Three characters at record positions 20 to 22; a four-character value keeps its
                // first three.
                if (value.Length > 3)
                    _messageId = value.Substring(0, 3);
                else
                    _messageId = GetAutoTrimmedField(value, 3);
            }
        }

        /**
         * <summary>'1' if debug information prepended to the message.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [10] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string DebugFlag
        {
            get { return _debugFlag; }
            set
            {
                // One character at record position 23.
                if (value.Length > 1)
                    _debugFlag = value.Substring(0, 1);
                else
                    _debugFlag = GetAutoTrimmedField(value, 1);

            }
        }

        /**
         * <summary>Always zero (0).</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [11] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string MoreToFollow
        {
            get { return _moreToFollow; }
            // One character at record position 24, the last field before Reserved_M.
            set { if (value.Length > 1)
                    _moreToFollow = value.Substring(0, 1);
                else
                    _moreToFollow = GetAutoTrimmedField(value, 1);
            }
        }

        /**
         * <summary>Reserved for Message Switch.</summary>
         * 
         * <value>A string that holds a value.</value>
         * 
         * <returns>A string.</returns>
         * 
         * <remarks>
         * <para>
         * <list type="bullet">
         * <item>A <b>Read-Write</b> property, this property sets or gets the designated field [12] in a FlIpcHeaderString 
         * as a string value.</item>
         * <item>By setting <b>AutoTrimFields</b> to false, the right spaces on this field will be retained.
         * In many cases, this is not important since QuaveVik will stop when it finds the first Terminator.
         * In a few cases (and it might be good practice anyway) you may want to pad the right with spaces. 
         * By assigning <b>AutoTrimFields</b> to false, the application tells QuaveVik not to trim but right to align with spaces.
         * <b>AutoTrimFields</b> is a property of the object, not an individual field.
         * </item>
         * <item>Note that this property sets and returns a string which is easily handled by .NET, therefore this method is different from COM.
         * </item>
         * </list>
         * </para>
         * </remarks>
         */
        public string Reserved_M
        {
            get { return _reserved_M; }
            set
            {
                // The widest field, 36 characters ending at 60. When AutoTrimFields is false a
                // short value is padded to all 36; when true it is trimmed, and tRecBuffer pads it
                // back to 36 on output.
                if (value.Length > 36)
                    _reserved_M = value.Substring(0, 36);
                else
                    _reserved_M = GetAutoTrimmedField(value, 36);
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
        public FLIpcHeaderString()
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
            // Only strings are held, so disposing releases nothing and just sets the flag; nothing
            // else reads it, and the fields stay usable.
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
         * If the fieldNumber is in range for a FlIpcHeaderString, this property will return a string with the name of the field.
         * </para>
         * 
         * </remarks>
         */
        public String tFieldName(short fieldNumber)
        {
            // Index-to-name map for 0 to 12. Names, widths, positions and values are matched by
            // index alone, so all five switches must keep the same order. Any other index gives
            // "".
            switch (fieldNumber)
            {
                case 0:
                    return "StartPattern";
                case 1:
                    return "Version";
                case 2:
                    return "Reserved_1";
                case 3:
                    return "LengthOfMessage";
                case 4:
                    return "MajorType";
                case 5:
                    return "MinorType";
                case 6:
                    return "ImageDataFlag";
                case 7:
                    return "Reserved_2";
                case 8:
                    return "Reserved_3";
                case 9:
                    return "MessageId";
                case 10:
                    return "DebugFlag";
                case 11:
                    return "MoreToFollow";
                case 12:
                    return "Reserved_M";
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
         * If the fieldName is defined in a FlIpcHeaderString, this method will return the zero-based index of the field.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldByName(String fieldName)
        {
            short retVal = -1;

            // The match is exact and case-sensitive: "reserved_m" or a null name reaches default
            // and gives -1.
            switch (fieldName)
            {
                case "StartPattern":
                    retVal = 0;
                    break;
                case "Version":
                    retVal = 1;
                    break;
                case "Reserved_1":
                    retVal = 2;
                    break;
                case "LengthOfMessage":
                    retVal = 3;
                    break;
                case "MajorType":
                    retVal = 4;
                    break;
                case "MinorType":
                    retVal = 5;
                    break;
                case "ImageDataFlag":
                    retVal = 6;
                    break;
                case "Reserved_2":
                    retVal = 7;
                    break;
                case "Reserved_3":
                    retVal = 8;
                    break;
                case "MessageId":
                    retVal = 9;
                    break;
                case "DebugFlag":
                    retVal = 10;
                    break;
                case "MoreToFollow":
                    retVal = 11;
                    break;
                case "Reserved_M":
                    retVal = 12;
                    break;
                default:
                    retVal = -1;
                    break;
            }

            return retVal;
        }

        /**
         * <summary>Gets the character position for a field in a FlIpcHeaderString.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the index.</param>
         * 
         * <returns>The character displacement from the beginning, as an integer.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for this FlIpcHeaderString, this property will return an integer that indicates the number
         * of bytes from the start.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the running sum of the earlier widths; for example, MessageId starts
            // at 19 = 4+1+1+2+1+1+1+5+3. Building and parsing never read these positions, so they
            // must be kept in line with tFieldLength by hand. An unknown index returns 0, the same
            // as StartPattern.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 5;
                case 3:
                    return 6;
                case 4:
                    return 8;
                case 5:
                    return 9;
                case 6:
                    return 10;
                case 7:
                    return 11;
                case 8:
                    return 16;
                case 9:
                    return 19;
                case 10:
                    return 22;
                case 11:
                    return 23;
                case 12:
                    return 24;
                default:
                    return 0;
            }
        }

        /**
         * <summary>Gets the explicit length of a field in a FlIpcHeaderString.</summary>
         * 
         * <param name="fieldNumber">A short (which is an integer) value that represents the displacement
         * from the first character.</param>
         * 
         * <returns>The length of the field, as an integer.</returns>
         * 
         * <remarks>
         * <para>
         * If the fieldNumber is in range for a FlIpcHeaderString, this property will return an integer that indicates the length
         * in bytes for the field.
         * </para>
         * 
         * </remarks>
         */
        public short tFieldLength(short fieldNumber)
        {
            // These widths alone drive the slicing and padding in tRecBuffer; an unknown index
            // gives 0, which would make the setter return the whole remaining record.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 5;
                case 8:
                    return 3;
                case 9:
                    return 3;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 36;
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
         * If the fieldNumber is in range for a FlIpcHeaderString, this property will return a string with the field value.
         * </para>
         * 
         * </remarks>
         */
        public String tGetFieldValue(short fieldNumber)
        {
            // Must return the same property for each index that tSetFieldValue assigns, or a
            // build-then-parse round trip would move values between fields.
            switch (fieldNumber)
            {
                case 0:
                    return StartPattern;
                case 1:
                    return Version;
                case 2:
                    return Reserved_1;
                case 3:
                    return LengthOfMessage;
                case 4:
                    return MajorType;
                case 5:
                    return MinorType;
                case 6:
                    return ImageDataFlag;
                case 7:
                    return Reserved_2;
                case 8:
                    return Reserved_3;
                case 9:
                    return MessageId;
                case 10:
                    return DebugFlag;
                case 11:
                    return MoreToFollow;
                case 12:
                    return Reserved_M;
                default:
                    return string.Empty;
            }
        }

        /**
         * <summary>Sets the tFieldLength()th value in a FlIpcHeaderString.</summary>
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
            // An index outside 0 to 12 is ignored without error. Values go through the property
            // setters, so the width rules of each field apply.
            switch (fieldNumber)
            {
                case 0:
                    StartPattern = fieldValue;
                    break;
                case 1:
                    Version = fieldValue;
                    break;
                case 2:
                    Reserved_1 = fieldValue;
                    break;
                case 3:
                    LengthOfMessage = fieldValue;
                    break;
                case 4:
                    MajorType = fieldValue;
                    break;
                case 5:
                    MinorType = fieldValue;
                    break;
                case 6:
                    ImageDataFlag = fieldValue;
                    break;
                case 7:
                    Reserved_2 = fieldValue;
                    break;
                case 8:
                    Reserved_3 = fieldValue;
                    break;
                case 9:
                    MessageId = fieldValue;
                    break;
                case 10:
                    DebugFlag = fieldValue;
                    break;
                case 11:
                    MoreToFollow = fieldValue;
                    break;
                case 12:
                    Reserved_M = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Afterwards each field holds "" when AutoTrimFields is true, or spaces of its full width
        /// when false; tRecBuffer returns 60 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short mFieldNbr = 0; mFieldNbr <= tFieldCount - 1; mFieldNbr++)
                tSetFieldValue(mFieldNbr, "");
        }

        /// <summary>
        /// Copies through the whole record string, so the source's values land in this object's
        /// fields re-normalised to this object's AutoTrimFields. Null, a type with another name (a
        /// subclass included) or any exception leaves the header as if "" had been assigned: every
        /// field is "" or blank.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only short type names are compared. Reading the property through this type's
                    // PropertyInfo makes GetValue throw for an unrelated type that shares the
                    // name, and the catch turns that into a cleared header.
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
        /// Callers pass only values no longer than fieldLength. Trim strips spaces at both ends and
        /// padding adds them on the right, so with AutoTrimFields false "AB" in the 5-wide
        /// Reserved_2 becomes "AB   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string retVal = "";

            if (_autoTrimFields)
                retVal = fieldValue.Trim();
            else
                retVal = fieldValue.PadRight(fieldLength);

            return retVal;
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A fieldLength of zero or less appends the text unchanged; tRecBuffer passes -1 because
        /// it pads each field first.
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
        /// The cursor is 1-based. A value of -1 means the record is used up, and every later
        /// GetField call returns "".
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns everything left. A slice running past the end throws in Substring, and the
        /// catch returns "" and stops parsing. A partly present field is therefore dropped entirely
        /// rather than returned short.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Stops parsing once the cursor passes the last character. For example, a
                        // 24-character header fills every field through MoreToFollow with the
                        // cursor at 25, so Reserved_M is set to "" without any Substring call.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;

                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }

            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Pads a short record with spaces to smallestLength. Longer records are returned
        /// unchanged, and a smallestLength of zero or less turns padding off.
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
