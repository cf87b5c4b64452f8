/*
 * Converts between a fixed-width 90-character text record and eleven string fields, in both
 * directions. Reading tRecBuffer walks the field numbers 0 to tFieldCount-1, pads each value to
 * its width and joins them. Writing tRecBuffer walks the same numbers, slices the input with a
 * cursor kept in instance fields, and passes each slice through the property setters. The setters
 * cap each value at its width and then either pad it or trim it, depending on AutoTrimFields. The
 * enumeration maps field numbers to fields, and it must agree with the name, length and value
 * switches.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlCanadaBqString : IDisposable, IZalveroCommonObject
    {
        #region Variable Declarations
        private bool _disposed = false;

        // record level variables
        private short _fixedRecordLength = 90;
        /// <summary>
        /// Must equal the number of cases in the field switches, because every loop runs from field
        /// number 0 to _fieldCount-1.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// When false, setters pad values to their full width. When true, they store trimmed
        /// values, and the record builder adds the padding back.
        /// </summary>
        private bool _autoTrimFields = false;

        // variables for record-splitting methods
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read cursor into _recordToSplit, where -1 means the record is used up. It is
        /// instance state, so one split must finish its PrepGetField and GetField calls before
        /// another split starts.
        /// </summary>
        private short _nextStartField;

        // variables for record-building methods
        private string _recordToBuild;

        // field variables
        private string _msgKey = string.Empty;
        /// <summary>
        /// Each field holds the value as last stored by its setter: cut to width, padded to width,
        /// or trimmed. All fields start empty, and the builder pads an empty field to its width.
        /// </summary>
        private string _senderOri = string.Empty;
        private string _destination = string.Empty;
        private string _licNumber = string.Empty;
        private string _boatHullNumber = string.Empty;
        private string _registrationNumber = string.Empty;
        private string _boatName = string.Empty;
        private string _serialNumber = string.Empty;
        private string _reason = string.Empty;
        private string _personPropertyInSight = string.Empty;
        private string _motorType = string.Empty;

        #endregion // Variable Declarations

        #region Constructor / Destructor / Dispose

        /// <summary>
        /// Leaves every field empty, so reading tRecBuffer right away gives 90 spaces.
        /// </summary>
        public FlCanadaBqString() { }

        /// <summary>
        /// Marks the instance disposed through Dispose(true). Calling it again changes nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _disposed once; a later call sees the flag and does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion // Constructor / Destructor

        #region Auto-trim

        /// <summary>
        /// Gets or sets a value indicating whether to automatically trim leading and trailing spaces from all string fields.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to be stored before the round trip below. Getting tRecBuffer builds
                // the padded record, and setting it splits that record back through the setters,
                // which now apply the new trim or pad rule to every field.
                _autoTrimFields = value;
                //Force the Trim by getting and setting the record buffer.
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion // Auto-trim

        #region Record Functions

        /// <summary>
        /// Every record object must have a (read-only) property named tFieldCount which returns
        /// the number of fields the record object has.  This property is used by other methods
        /// to determine if they have the right number of parameters.
        /// </summary>
        public int tFieldCount
        {
            // Sets the upper bound for the build, split and clear loops.
            get { return _fieldCount; }
        }

        /// <summary>
        /// Every record object must have a (read-only) property named tFixedRecLen which returns
        /// the total length of the fields in the record, excluding any variable length fields.
        /// For records that are completely fixed-length, this property will represent the entire 
        /// length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            // Passed to GetRecord as the minimum length of a built record.
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Every record object must have a (read/write) property named tRecBuffer which both
        /// returns the built record as-is, and also accepts an existing record and splits it into it's 
        /// individual fields.  This is the main method that is called from outside classes in order to 
        /// send a record or set the values of the fields from a record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                //
                // ** NEW TECHNIQUE - using named constants for field names, but not requiring them to be passed in **
                //
                PrepAddToRecord();
                // The cast keeps the loop in short arithmetic. With _fieldCount 11, the loop
                // visits field numbers 0 through 10.
                for (short i = 0; i <= (short)(tFieldCount - 1); i++)
                {
                    // No name returned by tFieldName in this class is "VarPortion", so every field
                    // takes the default branch.
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            AddToRecord(tGetFieldValue(i), -1);
                            break;
                        default:
                            // PadRight only lengthens a string; it never shortens one. Field
                            // values are already capped at their width by the setters, so each
                            // piece here is exactly tFieldLength characters, and -1 makes
                            // AddToRecord append it unchanged.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                            break;
                    }
                }
                // The pieces add up to exactly 90 characters, so GetRecord returns the joined
                // string as it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //
                // ** NEW TECHNIQUE - using named constants for field names, but not requiring them to be passed in **
                //
                PrepGetField(value);  // Its own record, not substringed
                // For example, a 30-character input fills the first four fields (4+9+2+10 = 25
                // characters). The next field needs 20 characters from index 25, but only 5
                // remain, so GetField fails. That field and every later one become blank rather
                // than partly filled.
                for (short i = 0; i <= (short)(tFieldCount - 1); i++)
                {
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            tSetFieldValue(i, GetField(-1));
                            break;
                        default:
                            // GetField always returns a string, never null, so the setter reached
                            // through tSetFieldValue cannot fail on a null value.
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                            break;
                    }
                }
            }
        }
        #endregion // Record Fuctions

        #region Fields

        /// <summary>
        /// <p class="body">
        /// This is the msg key property.
        /// </p>
        /// </summary>
        /// <value>Specifies the MsgKey</value>
        public string MsgKey
        {
            get
            {
                return _msgKey;
            }
            set
            {
                // Values longer than the width are cut without trimming, even when AutoTrimFields
                // is true. Shorter values go through GetAutoTrimmedField. For example, "ABCDEF"
                // becomes "ABCD", and "AB" becomes "AB  " when auto-trim is off. A null value
                // throws here when Length is read.
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the sender ori property.
        /// </p>
        /// </summary>
        /// <value>Specifies the SenderOri</value>
        public string SenderOri
        {
            get
            {
                return _senderOri;
            }
            set
            {
                // Same cap-then-pad rule with a width of 9: a 12-character value keeps its first 9
                // characters.
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                }
                else
                {
                    _senderOri = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the destination property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Destination</value>
        public string Destination
        {
            get
            {
                return _destination;
            }
            set
            {
                // A width of 2, so "ABC" is stored as "AB".
                if (value.Length > 2)
                {
                    _destination = value.Substring(0, 2);
                }
                else
                {
                    _destination = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Licence number property.
        /// </p>
        /// </summary>
        /// <value>Specifies the LicNumber</value>
        public string LicNumber
        {
            get
            {
                return _licNumber;
            }
            set
            {
                // Width 10 matches tFieldLength for this field. The two must stay equal, or split
                // slices and stored values will disagree.
                if (value.Length > 10)
                {
                    _licNumber = value.Substring(0, 10);
                }
                else
                {
                    _licNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Boat hull number property.
        /// </p>
        /// </summary>
        /// <value>Specifies the BoatHullNumber</value>
        public string BoatHullNumber
        {
            get
            {
                return _boatHullNumber;
            }
            set
            {
                // Width 20, the widest field in this record.
                if (value.Length > 20)
                {
                    _boatHullNumber = value.Substring(0, 20);
                }
                else
                {
                    _boatHullNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Registration number property.
        /// </p>
        /// </summary>
        /// <value>Specifies the RegistrationNumber</value>
        public string RegistrationNumber
        {
            get
            {
                return _registrationNumber;
            }
            set
            {
                if (value.Length > 7)
                {
                    _registrationNumber = value.Substring(0, 7);
                }
                else
                {
                    _registrationNumber = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Boat name property.
        /// </p>
        /// </summary>
        /// <value>Specifies the BoatName</value>
        public string BoatName
        {
            get
            {
                return _boatName;
            }
            set
            {
                if (value.Length > 13)
                {
                    _boatName = value.Substring(0, 13);
                }
                else
                {
                    _boatName = GetAutoTrimmedField(value, 13);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Serial Number property.
        /// </p>
        /// </summary>
        /// <value>Specifies the SerialNumber</value>
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                if (value.Length > 18)
                {
                    _serialNumber = value.Substring(0, 18);
                }
                else
                {
                    _serialNumber = GetAutoTrimmedField(value, 18);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Reason property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Reason</value>
        public string Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                // A one-character field: any longer input keeps only its first character, and an
                // empty input becomes a single space when auto-trim is off.
                if (value.Length > 1)
                {
                    _reason = value.Substring(0, 1);
                }
                else
                {
                    _reason = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Person property in sight property.
        /// </p>
        /// </summary>
        /// <value>Specifies the PersonPropertyInSight</value>
        public string PersonPropertyInSight
        {
            get
            {
                return _personPropertyInSight;
            }
            set
            {
                // Also one character wide, following the same rule as Reason.
                if (value.Length > 1)
                {
                    _personPropertyInSight = value.Substring(0, 1);
                }
                else
                {
                    _personPropertyInSight = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Motor type property.
        /// </p>
        /// </summary>
        /// <value>Specifies the MotorType</value>
        public string MotorType
        {
            get
            {
                return _motorType;
            }
            set
            {
                // The last field in the layout: it starts at 85 and ends exactly at the
                // 90-character record length.
                if (value.Length > 5)
                {
                    _motorType = value.Substring(0, 5);
                }
                else
                {
                    _motorType = GetAutoTrimmedField(value, 5);
                }
            }
        }
        #endregion // Fields


        #region Field Functions

        public string tFieldName(short fieldNumber)
        {
            // Casts the number to the enumeration and returns the matching name. A number with no
            // matching case returns an empty string.
            switch ((FirelinkCanadaBqStringFieldName)(fieldNumber))
            {
                case FirelinkCanadaBqStringFieldName.MsgKey:
                    return "MsgKey";

                case FirelinkCanadaBqStringFieldName.SenderOri:
                    return "SenderOri";

                case FirelinkCanadaBqStringFieldName.Destination:
                    return "Destination";

                case FirelinkCanadaBqStringFieldName.LicNumber:
                    return "LicNumber";

                case FirelinkCanadaBqStringFieldName.BoatHullNumber:
                    return "BoatHullNumber";

                case FirelinkCanadaBqStringFieldName.RegistrationNumber:
                    return "RegistrationNumber";

                case FirelinkCanadaBqStringFieldName.BoatName:
                    return "BoatName";

                case FirelinkCanadaBqStringFieldName.SerialNumber:
                    return "SerialNumber";

                case FirelinkCanadaBqStringFieldName.Reason:
                    return "Reason";

                case FirelinkCanadaBqStringFieldName.PersonPropertyInSight:
                    return "PersonPropertyInSight";

                case FirelinkCanadaBqStringFieldName.MotorType:
                    return "MotorType";

                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // The reverse of tFieldName. The match is exact and case-sensitive, and any other
            // string returns -1.
            switch (fieldName)
            {
                case "MsgKey":
                    return (short)(FirelinkCanadaBqStringFieldName.MsgKey);

                case "SenderOri":
                    return (short)(FirelinkCanadaBqStringFieldName.SenderOri);

                case "Destination":
                    return (short)(FirelinkCanadaBqStringFieldName.Destination);

                case "LicNumber":
                    return (short)(FirelinkCanadaBqStringFieldName.LicNumber);

                case "BoatHullNumber":
                    return (short)(FirelinkCanadaBqStringFieldName.BoatHullNumber);

                case "RegistrationNumber":
                    return (short)(FirelinkCanadaBqStringFieldName.RegistrationNumber);

                case "BoatName":
                    return (short)(FirelinkCanadaBqStringFieldName.BoatName);

                case "SerialNumber":
                    return (short)(FirelinkCanadaBqStringFieldName.SerialNumber);

                case "Reason":
                    return (short)(FirelinkCanadaBqStringFieldName.Reason);

                case "PersonPropertyInSight":
                    return (short)(FirelinkCanadaBqStringFieldName.PersonPropertyInSight);

                case "MotorType":
                    return (short)(FirelinkCanadaBqStringFieldName.MotorType);

                default:
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start offset is the running sum of the earlier widths, e.g. Destination at 13 =
            // 4 + 9. Neither tRecBuffer accessor reads these offsets, because the split moves a
            // cursor forward instead. Changing an offset here alone therefore does not move a
            // field within the record.
            switch ((FirelinkCanadaBqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaBqStringFieldName.MsgKey:
                    return 0;

                case FirelinkCanadaBqStringFieldName.SenderOri:
                    return 4;

                case FirelinkCanadaBqStringFieldName.Destination:
                    return 13;

                case FirelinkCanadaBqStringFieldName.LicNumber:
                    return 15;

                case FirelinkCanadaBqStringFieldName.BoatHullNumber:
                    return 25;

                case FirelinkCanadaBqStringFieldName.RegistrationNumber:
                    return 45;

                case FirelinkCanadaBqStringFieldName.BoatName:
                    return 52;

                case FirelinkCanadaBqStringFieldName.SerialNumber:
                    return 65;

                case FirelinkCanadaBqStringFieldName.Reason:
                    return 83;

                case FirelinkCanadaBqStringFieldName.PersonPropertyInSight:
                    return 84;

                case FirelinkCanadaBqStringFieldName.MotorType:
                    // 85 + 5 = 90, which lines up with _fixedRecordLength.
                    return 85;

                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // These widths control padding in the builder and slicing in the split. They must
            // match the caps in the property setters and must add up to 90. An unknown number gets
            // width 0.
            switch ((FirelinkCanadaBqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaBqStringFieldName.MsgKey:
                    return 4;

                case FirelinkCanadaBqStringFieldName.SenderOri:
                    return 9;

                case FirelinkCanadaBqStringFieldName.Destination:
                    return 2;

                case FirelinkCanadaBqStringFieldName.LicNumber:
                    return 10;

                case FirelinkCanadaBqStringFieldName.BoatHullNumber:
                    return 20;

                case FirelinkCanadaBqStringFieldName.RegistrationNumber:
                    return 7;

                case FirelinkCanadaBqStringFieldName.BoatName:
                    return 13;

                case FirelinkCanadaBqStringFieldName.SerialNumber:
                    return 18;

                case FirelinkCanadaBqStringFieldName.Reason:
                    return 1;

                case FirelinkCanadaBqStringFieldName.PersonPropertyInSight:
                    return 1;

                case FirelinkCanadaBqStringFieldName.MotorType:
                    return 5;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded or trimmed depending on the AutoTrimFields
            // setting at the time it was set. An unknown number returns an empty string.
            switch ((FirelinkCanadaBqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaBqStringFieldName.MsgKey:
                    return MsgKey;

                case FirelinkCanadaBqStringFieldName.SenderOri:
                    return SenderOri;

                case FirelinkCanadaBqStringFieldName.Destination:
                    return Destination;

                case FirelinkCanadaBqStringFieldName.LicNumber:
                    return LicNumber;

                case FirelinkCanadaBqStringFieldName.BoatHullNumber:
                    return BoatHullNumber;

                case FirelinkCanadaBqStringFieldName.RegistrationNumber:
                    return RegistrationNumber;

                case FirelinkCanadaBqStringFieldName.BoatName:
                    return BoatName;

                case FirelinkCanadaBqStringFieldName.SerialNumber:
                    return SerialNumber;

                case FirelinkCanadaBqStringFieldName.Reason:
                    return Reason;

                case FirelinkCanadaBqStringFieldName.PersonPropertyInSight:
                    return PersonPropertyInSight;

                case FirelinkCanadaBqStringFieldName.MotorType:
                    return MotorType;

                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes the value through the public setters, so the cut, pad and trim rules apply.
            // An unknown field number is ignored.
            switch ((FirelinkCanadaBqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaBqStringFieldName.MsgKey:
                    MsgKey = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.SenderOri:
                    SenderOri = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.Destination:
                    Destination = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.LicNumber:
                    LicNumber = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.BoatHullNumber:
                    BoatHullNumber = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.RegistrationNumber:
                    RegistrationNumber = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.BoatName:
                    BoatName = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.SerialNumber:
                    SerialNumber = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.Reason:
                    Reason = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.PersonPropertyInSight:
                    PersonPropertyInSight = fieldValue;
                    break;

                case FirelinkCanadaBqStringFieldName.MotorType:
                    MotorType = fieldValue;
                    break;

                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // An empty string passes through each setter. The result is a field of spaces at full
            // width, or an empty string when auto-trim is on.
            for (short i = 0; i <= (short)(tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source resets this record the same way a type mismatch does.
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, not namespaces.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's built record and splits it into this instance, so the
                        // cloned fields go through this instance's setters and auto-trim setting.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
            catch
            {
                // Any exception during the copy ends here. Splitting an empty string makes every
                // field blank.
                tRecBuffer = string.Empty;
            }
        }

        #endregion // Field Functions

        #region Private Supporting Function / Subs

        /// <summary>
        /// Callers only pass values no longer than fieldLength, so padding gives exactly
        /// fieldLength characters. With auto-trim on, surrounding spaces are removed; for example,
        /// " AB " becomes "AB".
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        void PrepAddToRecord()
        {
            // Must run before any AddToRecord call, or the next build would append to the previous
            // record.
            _recordToBuild = string.Empty;
        }

        void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field before appending it. Zero or a negative length
            // appends it as is, which is how the tRecBuffer getter calls it after padding each
            // field itself.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        void PrepGetField(string entireRecord)
        {
            // Stores the whole input, which may be null or short. GetField handles both cases.
            _recordToSplit = entireRecord;
            _nextStartField = 1;  // Must reference .Net strings with a 0 for the first character.  Therefore, tell it to start at position 1 (aka 0)
        }

        string GetField(short fieldLength)
        {
            // Set default to return value.  If we don't set it to this, returning a NULL will cause an exception.
            string myReturnValue = string.Empty;

            try
            {
                // Check if further calls are pointless - catches when it's been set to -1, which is past available indexes
                if (_nextStartField > 0)
                {
                    // A positive length takes exactly that many characters. Zero or a negative
                    // length takes the rest of the record.
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain. The catch
                        // below turns that into an empty result and stops the split.
                        myReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Check if we've just gotten the last bits of the record
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // With a full 90-character input, the cursor reaches 86 + 5 = 91 after
                            // the last field and is set to -1. Characters past 90 are never read.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and ends the split.
                        myReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Catches a null record, which makes Substring throw, or a too-short record. Both
                // cases blank the current field and all later ones.
                _nextStartField = -1;
                myReturnValue = string.Empty;
            }
            return myReturnValue;
        }

        string GetRecord(short smallestLength)
        {
            string myReturnValue;
            // Pads a record shorter than smallestLength to exactly that length. A zero or negative
            // smallestLength returns the record unchanged.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // After padding, the string is exactly smallestLength characters long, so the
                    // Substring keeps all of it.
                    myReturnValue = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    myReturnValue = _recordToBuild;
                }
            }
            else
            {
                // A record at or over the minimum length is returned without being cut.
                myReturnValue = _recordToBuild;
            }
            return myReturnValue;
        }
        #endregion // Private Supporting Function / Subs
    }
}
