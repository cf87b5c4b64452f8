namespace QuaveVik.Zalvero.Common.Objects;

using System;

/// <summary>
/// Object structure as defined in IDBootstrapLogonSettings.txt
/// </summary>
[Serializable()]
public class LogOnSettingsString : System.IDisposable, Common.Objects.IZalveroCommonObject
{
    // Note: "FieldN" refers to the field number in the structure and "fieldName" refers to the field name in the structure

    private const short _fixedRecordLength = 320;
    /// <summary>
    /// Fields 0 to 8 have widths 2, 1, 50, 255, 7, 1, 2, 1 and 1, which add up to the fixed length
    /// of 320. To change a width, change tFieldLength, tFieldStartPosition, the matching property
    /// setter and _fixedRecordLength together, or records will no longer round-trip.
    /// </summary>
    private const int _fieldCount = 9;

    /// <summary>
    /// Field #0 - PasswordDuration
    ///     Variable to control password durability and forced change.
    /// </summary>
    private string _passwordDuration = string.Empty;

    /// <summary>
    /// Field #1 - UseStrongPasswordsYN
    ///     Variable to control password strength.
    /// </summary>
    private string _useStrongPasswordsYN = string.Empty;

    /// <summary>
    /// Field #2 - NetworkId
    ///     Network id of admin machine.
    /// </summary>
    private string _networkId = string.Empty;

    /// <summary>
    /// Field #3 - WorkstationId
    ///     Workstation id of admin machine.
    /// </summary>
    private string _workstationId = string.Empty;

    /// <summary>
    /// Field #4 - OfficerId
    ///     Login id of person that needs reset. Value greater than zero length is sufficient to indicate intent to perform account reset.
    /// </summary>
    private string _officerId = string.Empty;

    /// <summary>
    /// Field #5 - PasswordCaseSensitiveYN
    ///     Variable to indicate case sensitive passwords (Y or N, N default).
    /// </summary>
    private string _passwordCaseSensitiveYN = string.Empty;

    /// <summary>
    /// Field #6 - AccountInactiveDuration
    ///     Variable to indicate number of days an account can remain unused before account is disabled.
    /// </summary>
    private string _accountInactiveDuration = string.Empty;

    /// <summary>
    /// Field #7 - MaxConsecutiveFailures
    ///     Variable to indicate maximum number of times an account can fail login before account is disabled.
    /// </summary>
    private string _maxConsecutiveFailures = string.Empty;

    /// <summary>
    /// Field #8 - AdvancedEncryption
    ///     Variable to indicate storage of passwords (Y or N, N default).
    /// </summary>
    private string _advancedEncryption = string.Empty;

    /// <summary>
    /// Fields start as unpadded empty strings, so each property returns an empty string until it is
    /// first set, whatever AutoTrimFields holds. tRecBuffer still yields 320 spaces for a new
    /// instance because its getter pads every field.
    /// </summary>
    public LogOnSettingsString()
    {
    }

    /// <summary>
    /// Only Dispose reads or writes this flag, so disposal changes no other member's behavior.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// False by default: a value that fits its field is stored right-padded with spaces to the full
    /// width.
    /// </summary>
    private bool _autoTrimFields;

    /// <summary>
    /// Property to set automatically trim values as they are stored
    /// </summary>
    /// <value>Default value is false for legacy behavior</value>
    /// <remarks>
    /// Any value set while this property is true will be automatically trimmed before it is stored:
    ///     tSetField(value)
    ///     Fields
    ///     tRecBuffer
    /// </remarks>
    public bool AutoTrimFields
    {
        set
        {
            // The flag must be set before the round trip below runs. Reading tRecBuffer rebuilds
            // the record with every field padded to its width. Writing it back passes each field
            // through its setter again, so existing values are trimmed when the flag turns on and
            // re-padded when it turns off.
            _autoTrimFields = value;

            // Need to trim any fields that have been already set
            tRecBuffer = tRecBuffer;
        }
        get => _autoTrimFields;
    }

    /// <summary>
    /// Placeholder for dispose
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Placeholder for dispose
    /// </summary>
    private void Dispose(bool disposing)
    {
        // A second call finds the flag already set and does nothing.
        if (!_disposed)
        {
            _disposed = true;
        }
    }

    /// <summary>
    /// Property to get the number of fields in the structure (nine)
    /// </summary>
    public int tFieldCount => _fieldCount;

    /// <summary>
    /// Property to get the fixed length of the structure (320)
    /// </summary>
    public short tFixedRecLen => _fixedRecordLength;

    /// <summary>
    /// Function to get the name of a field
    /// </summary>
    /// <param name="fieldNumber">The field number to get the name of</param>
    /// <returns>A string containing the name of the field</returns>
    /// <remarks>
    /// If the field number is out of range an empty string will be returned.
    /// </remarks>
    public string tFieldName(short fieldNumber)
    {
        // The number given here is the field's position in the packed record. tFieldByName,
        // tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue must all use the
        // same numbering, and tRecBuffer reads and writes fields in this order.
        switch (fieldNumber)
        {
            case 0:
                return "PasswordDuration";

            case 1:
                return "UseStrongPasswordsYN";

            case 2:
                return "NetworkId";

            case 3:
                return "WorkstationId";

            case 4:
                return "OfficerId";

            case 5:
                return "PasswordCaseSensitiveYN";

            case 6:
                return "AccountInactiveDuration";

            case 7:
                return "MaxConsecutiveFailures";

            case 8:
                return "AdvancedEncryption";

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Function to get the field number of a field by name
    /// </summary>
    /// <param name="fieldName">The name of the field to get the number of</param>
    /// <returns>The field number if the field name is valid, otherwise -1</returns>
    public short tFieldByName(string fieldName)
    {
        // A null name is matched as an empty string and so yields -1. The match is exact and
        // case-sensitive, so "networkid" is not found.
        switch (fieldName ?? "")
        {
            case "PasswordDuration":
                return 0;

            case "UseStrongPasswordsYN":
                return 1;

            case "NetworkId":
                return 2;

            case "WorkstationId":
                return 3;

            case "OfficerId":
                return 4;

            case "PasswordCaseSensitiveYN":
                return 5;

            case "AccountInactiveDuration":
                return 6;

            case "MaxConsecutiveFailures":
                return 7;

            case "AdvancedEncryption":
                return 8;

            default:
                return -1;
        }
    }

    /// <summary>
    /// Function to get the starting position of a field within the structure as a whole
    /// </summary>
    /// <param name="fieldNumber">The field number to get the starting position of</param>
    /// <returns>The start position of the field within the structure as a whole</returns>
    /// <remarks>
    /// If the field number is out of range a zero value will be returned
    /// </remarks>
    public short tFieldStartPosition(short fieldNumber)
    {
        // Offsets are 0-based, and each one equals the previous start plus the previous length.
        // For example, WorkstationId starts at 53 = 3 + 50 and OfficerId at 308 = 53 + 255. Record
        // parsing does not read this table; it walks tFieldLength in order, so these values have
        // to be kept in step by hand. An out-of-range number returns 0, the same as field 0.
        switch (fieldNumber)
        {
            case 0:
                return 0;

            case 1:
                return 2;

            case 2:
                return 3;

            case 3:
                return 53;

            case 4:
                return 308;

            case 5:
                return 315;

            case 6:
                return 316;

            case 7:
                return 318;

            case 8:
                return 319;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Function to get the length of a field in the structure
    /// </summary>
    /// <param name="fieldNumber">The number of the field to get the length of</param>
    /// <returns>The length of the specified field (zero if the field number is out of range)</returns>
    /// <remarks>
    /// For variable length fields (the "Var Portion" field) a value of -1 will be returned.
    /// For invalid fields a value of 0 will be returned.
    /// </remarks>
    public short tFieldLength(short fieldNumber)
    {
        // These are the same widths each property setter truncates to. tRecBuffer uses them to pad
        // when building the record and to slice when splitting it.
        switch (fieldNumber)
        {
            case 0:
                return 2;

            case 1:
                return 1;

            case 2:
                return 50;

            case 3:
                return 255;

            case 4:
                return 7;

            case 5:
                return 1;

            case 6:
                return 2;

            case 7:
                return 1;

            case 8:
                return 1;

            default:
                return 0;
        }
    }

    /// <summary>
    /// Function to get the value of a field in the structure
    /// </summary>
    /// <param name="fieldNumber">The number of the field to get the value of</param>
    /// <returns>The value of the field (empty string if the fieldnumber is out of range)</returns>
    public string tGetFieldValue(short fieldNumber)
    {
        // Values come back exactly as stored. An input of "5" reads back from PasswordDuration as
        // "5 " while AutoTrimFields is false and as "5" while it is true.
        switch (fieldNumber)
        {
            case 0:
                return PasswordDuration;

            case 1:
                return UseStrongPasswordsYN;

            case 2:
                return NetworkId;

            case 3:
                return WorkstationId;

            case 4:
                return OfficerId;

            case 5:
                return PasswordCaseSensitiveYN;

            case 6:
                return AccountInactiveDuration;

            case 7:
                return MaxConsecutiveFailures;

            case 8:
                return AdvancedEncryption;

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Sets the value of a field in the structure
    /// </summary>
    /// <param name="fieldNumber">The number of the field to set the value of</param>
    /// <param name="fieldValue">The value to set the field to</param>
    /// <remarks>
    /// Any field number that is out of range will be ignored
    /// </remarks>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        // Assignment goes through the properties, so an over-long value is truncated and a null
        // value throws NullReferenceException from the setter's Length check. An unknown field
        // number changes nothing and reports nothing.
        switch (fieldNumber)
        {
            case 0:
                PasswordDuration = fieldValue;
                break;

            case 1:
                UseStrongPasswordsYN = fieldValue;
                break;

            case 2:
                NetworkId = fieldValue;
                break;

            case 3:
                WorkstationId = fieldValue;
                break;

            case 4:
                OfficerId = fieldValue;
                break;

            case 5:
                PasswordCaseSensitiveYN = fieldValue;
                break;

            case 6:
                AccountInactiveDuration = fieldValue;
                break;

            case 7:
                MaxConsecutiveFailures = fieldValue;
                break;

            case 8:
                AdvancedEncryption = fieldValue;
                break;
        }
    }

    /// <summary>
    /// Property to allow for retrieval or setting of the entire record as a string
    /// </summary>
    /// <value>
    /// String containing the entire record
    /// </value>
    /// <remarks>
    /// The get function will return the entire record as a string, padding the record if required to meet the length of the fixed portion of the structure
    /// The set function will break the string down into the individual structure fields setting each appropriately
    /// </remarks>
    public string tRecBuffer
    {
        // The setters cap every stored value at its field width, so padding each value to that
        // width makes the built record exactly 320 characters. GetRecord then returns it
        // unchanged.
        get
        {
            // prepare to build the record
            PrepAddToRecord();

            // loop through the fields and add the fixed portion fields
            for (short iFieldCounter = 0; iFieldCounter <= (tFieldCount - 1); iFieldCounter++)
            {
                if (tFieldName(iFieldCounter) != "VarPortion")
                {
                    // fixed portion field so pad it to its proper length when adding it to the record
                    AddToRecord(tGetFieldValue(iFieldCounter).PadRight(tFieldLength(iFieldCounter)), -1);
                }
                else if (tFieldName(iFieldCounter) == "VarPortion")
                {
                    // var portion field so don't pad it when adding it to the record
                    AddToRecord(tGetFieldValue(iFieldCounter), -1);
                }
            }

            // return the built record
            // NOTE: always return a string with the specified minimum length
            return GetRecord(tFixedRecLen);
        }
        // Fields are read left to right by width. A record shorter than 320 fills only the fields
        // it fully covers. The field cut off by the end, and every field after it, is set to an
        // empty string. Characters past position 320 are ignored. A null or empty string clears
        // every field, and tClone relies on this.
        set
        {
            // Prepare to split the recordString into the individual fields and set each field in turn

            // stage the record to split
            PrepGetField(value);

            // get the individual fields and set each in turn
            for (short iFieldCounter = 0; iFieldCounter <= (tFieldCount - 1); iFieldCounter++)
            {
                // NOTE: the legacy code didn't pad the record with spaces to make it the proper length so the legacy code didn't grab the proper characters
                // so we need to check for a var portion and handle it differently
                if (tFieldName(iFieldCounter) != "VarPortion")
                {
                    // its not a var portion so get the field
                    tSetFieldValue(iFieldCounter, GetField(tFieldLength(iFieldCounter)));
                }
                else if (tFieldName(iFieldCounter) == "VarPortion")
                {
                    // it is a var portion, use start field position of var portion to end of record to get field
                    tSetFieldValue(iFieldCounter, GetField(-1));
                }
            }
        }
    }

    /// <summary>
    /// Each field is set to an empty string. It holds spaces of its full width while AutoTrimFields
    /// is false and an empty string while it is true; tRecBuffer is 320 spaces either way.
    /// </summary>
    public void tClearRec()
    {
        for (Int16 iCounter = 0; iCounter <= (tFieldCount - 1); iCounter++)
        {
            tSetFieldValue(iCounter, string.Empty);
        }
    }

    /// <summary>
    /// Function to clone a structure
    /// </summary>
    /// <param name="sourceRecObj">The source structure to clone</param>
    /// <remarks>
    /// If the source object passed in is nothing or is not the same structure the buffer will be cleared
    /// </remarks>
    public void tClone(Object sourceRecObj)
    {
        // Only the simple type name is compared. The copy goes through the source's tRecBuffer
        // getter and this instance's setter, so values are trimmed or padded under this instance's
        // AutoTrimFields, not the source's. Any exception, such as reading the property from an
        // object of another type that shares the name, lands in the catch and clears this record.
        try
        {
            // verify that we have a valid object
            if (sourceRecObj is not null)
            {
                // verify that we are in fact cloning the correct structure
                if (sourceRecObj.GetType().Name == GetType().Name)
                {
                    // clone the structure
                    tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                }
                else
                {
                    // was not the same as us so clear our buffer
                    tRecBuffer = string.Empty;
                }
            }
            else
            {
                // object was null so clear our rec buffer
                tRecBuffer = string.Empty;
            }
        }
        catch
        {
            // object is not the same, so clear our rec buffer
            tRecBuffer = string.Empty;
        }

    }

    /// <summary>
    /// Helper function to trim a field during assignment
    /// </summary>
    /// <param name="fieldValue">The value to be assigned to the field</param>
    /// <param name="fieldLength">The length of the field</param>
    /// <returns></returns>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        // Only values no longer than the field reach this point. Trim removes leading spaces too,
        // so a right-aligned " 5" in PasswordDuration is stored as "5" and written back to the
        // record as "5 ".
        if (_autoTrimFields == true)
        {
            return fieldValue.Trim();
        }
        else
        {
            return fieldValue.PadRight(fieldLength);
        }
    }

    #region " Structure specific functions and properties "

    /// <summary>
    /// Property to get/set the value of PasswordDuration which is Field #0 in the structure
    /// </summary>
    public string PasswordDuration
    {
        set
        {
            // An over-long value is cut to 2 characters without trimming, even when AutoTrimFields
            // is true, so "7 days" is stored as "7 ". A null value throws NullReferenceException
            // here.
            if (value.Length > 2)
            {
                _passwordDuration = value.Substring(0, 2);
            }
            else
            {
                _passwordDuration = GetAutoTrimmedField(value, 2);
            }
        }
        get => _passwordDuration;
    }

    /// <summary>
    /// Property to get/set the value of UseStrongPasswordsYN which is Field #1 in the structure
    /// </summary>
    public string UseStrongPasswordsYN
    {
        set
        {
            if (value.Length > 1)
            {
                _useStrongPasswordsYN = value.Substring(0, 1);
            }
            else
            {
                _useStrongPasswordsYN = GetAutoTrimmedField(value, 1);
            }
        }
        get => _useStrongPasswordsYN;
    }

    /// <summary>
    /// Property to get/set the value of NetworkId which is Field #2 in the structure
    /// </summary>
    public string NetworkId
    {
        set
        {
            if (value.Length > 50)
            {
                _networkId = value.Substring(0, 50);
            }
            else
            {
                _networkId = GetAutoTrimmedField(value, 50);
            }
        }
        get => _networkId;
    }

    /// <summary>
    /// Property to get/set the value of WorkstationId which is Field #3 in the structure
    /// </summary>
    public string WorkstationId
    {
        set
        {
            if (value.Length > 255)
            {
                _workstationId = value.Substring(0, 255);
            }
            else
            {
                _workstationId = GetAutoTrimmedField(value, 255);
            }
        }
        get => _workstationId;
    }

    /// <summary>
    /// Property to get/set the value of OfficerId which is Field #4 in the structure
    /// </summary>
    public string OfficerId
    {
        set
        {
            // With AutoTrimFields false, an empty value is stored as seven spaces, so a length
            // test on OfficerId sees 7 rather than 0 unless the value is trimmed first.
            if (value.Length > 7)
            {
                _officerId = value.Substring(0, 7);
            }
            else
            {
                _officerId = GetAutoTrimmedField(value, 7);
            }
        }
        get => _officerId;
    }

    /// <summary>
    /// Property to get/set the value of PasswordCaseSensitiveYN which is Field #5 in the structure
    /// </summary>
    public string PasswordCaseSensitiveYN
    {
        set
        {
            if (value.Length > 1)
            {
                _passwordCaseSensitiveYN = value.Substring(0, 1);
            }
            else
            {
                _passwordCaseSensitiveYN = GetAutoTrimmedField(value, 1);
            }
        }
        get => _passwordCaseSensitiveYN;
    }

    /// <summary>
    /// Property to get/set the value of AccountInactiveDuration which is Field #6 in the structure
    /// </summary>
    public string AccountInactiveDuration
    {
        set
        {
            if (value.Length > 2)
            {
                _accountInactiveDuration = value.Substring(0, 2);
            }
            else
            {
                _accountInactiveDuration = GetAutoTrimmedField(value, 2);
            }
        }
        get => _accountInactiveDuration;
    }

    /// <summary>
    /// Property to get/set the value of MaxConsecutiveFailures which is Field #7 in the structure
    /// </summary>
    public string MaxConsecutiveFailures
    {
        set
        {
            if (value.Length > 1)
            {
                _maxConsecutiveFailures = value.Substring(0, 1);
            }
            else
            {
                _maxConsecutiveFailures = GetAutoTrimmedField(value, 1);
            }
        }
        get => _maxConsecutiveFailures;
    }

    /// <summary>
    /// Property to get/set the value of AdvancedEncryption which is Field #8 in the structure
    /// </summary>
    public string AdvancedEncryption
    {
        set
        {
            if (value.Length > 1)
            {
                _advancedEncryption = value.Substring(0, 1);
            }
            else
            {
                _advancedEncryption = GetAutoTrimmedField(value, 1);
            }
        }
        get => _advancedEncryption;
    }

    #endregion

    #region " Record Builder Helper Functions "

    /// <summary>
    /// Variable to hold string as is is built by other routines
    /// </summary>
    private string _recordToBuild;

    /// <summary>
    /// Function to prepare to build the record string
    /// </summary>
    private void PrepAddToRecord() => _recordToBuild = string.Empty;

    /// <summary>
    /// Function to add to the record as it is built by other routines
    /// </summary>
    /// <param name="fieldLength">The length of the field</param>
    private void AddToRecord(string field, short fieldLength)
    {
        // if there is a length provided then pad on the end of the field to make it the proper length
        if (fieldLength > 0)
        {
            _recordToBuild += field.PadRight(fieldLength);
        }
        else
        {
            // tRecBuffer pads each field itself and passes -1, so the text is appended here
            // unchanged.
            _recordToBuild += field;
        }
    }

    #endregion

    #region " Record Splitter Helper Functions "

    /// <summary>
    /// Variable to hold string to split into the individual fields as staged by other routines
    /// </summary>
    private string _recordToSplit;

    /// <summary>
    /// Variable to hold the starting position of the next field to get
    /// </summary>
    private short _nextStartField;

    /// <summary>
    /// Function to prepare to split the record into the individual fields
    /// </summary>
    /// <param name="entireRecord">The entire string to be split into its individual fields</param>
    private void PrepGetField(string entireRecord)
    {
        // store the record to split
        _recordToSplit = entireRecord;

        // reset the start field position (1 based index)
        _nextStartField = 1;
    }

    /// <summary>
    /// Function to get the next field in the line
    /// </summary>
    /// <param name="fieldLength">The length of the field in question</param>
    /// <returns>the next field from the record</returns>
    private string GetField(short fieldLength)
    {
        string returnStr = string.Empty;

        // Substring throws when a field runs past the end of the record or the record is null; the
        // catch then ends the split, so every later field also comes back empty. For "12YAB",
        // PasswordDuration gets "12" and UseStrongPasswordsYN gets "Y". NetworkId gets "" rather
        // than "AB" because its 50 characters are not there.
        try
        {
            // if the next start field is not invalid, then go get the field,
            // otherwise just return an empty string
            if (_nextStartField > 0)
            {
                // special handling for -1 field length
                if (fieldLength > 0)
                {
                    // get the required field from the staged record string
                    returnStr = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

                    // set the next start position for the next field to get
                    _nextStartField += fieldLength;

                    // make sure we didn't just run off the deep end
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        // Landing exactly one past the end, as at 321 after a full 320-character
                        // record, also ends the split. Any further call then returns an empty
                        // string without throwing.
                        _nextStartField = -1;
                    }
                }
                else
                {
                    // we are supposed to get everything that is left in the record

                    // get the required field from the staged record string
                    returnStr = _recordToSplit.Substring((_nextStartField - 1));

                    // set the next start position for the next field to get to be invalid
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            _nextStartField = -1;
            return string.Empty;
        }
        return returnStr;
    }

    #endregion

    /// <summary>
    /// Returns a version of record string based on the minimum length and the stuff that has already been put into it
    /// </summary>
    /// <param name="smallestLength">smallest length the return record must be</param>
    /// <returns>a version of record string that meets the required size</returns>
    private string GetRecord(short smallestLength)
    {
        string returnStr = string.Empty;

        // check to see if the incoming string is smaller than the smallest allowable record length
        if (_recordToBuild.Length < smallestLength)
        {
            // if it is smaller, then pad it up to the smallest allowable record length
            // NOTE: normally records that I pass to this method will never be under an allocated minimum length but in this case we may have a var lengh portion at the end
            // which would make this a "potential" shorter record so I do the padding and truncation safety.
            if (smallestLength > 0)
            {
                // Here PadRight makes the string exactly smallestLength long, so the Substring
                // never removes anything. A record already at or above the minimum is returned as
                // is and never truncated.
                returnStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                returnStr = _recordToBuild;
            }
        }
        else
        {
            returnStr = _recordToBuild;
        }
        return returnStr;
    }
}
