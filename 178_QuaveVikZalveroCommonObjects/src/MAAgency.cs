namespace QuaveVik.Zalvero.Common.Objects;

using System;

/// <summary>
/// Object structure as defined in DBMAAgency.txt
/// </summary>
[Serializable()]
public class MAAgency : System.IDisposable, Common.Objects.IZalveroCommonObject
{
    // Note: "FieldN" refers to the field number in the structure and "fieldName" refers to the field name in the structure

    private const short _fixedRecordLength = 200;
    /// <summary>
    /// Fields 0 to 4 have widths 4, 4, 4, 1 and 187, which add up to the fixed length of 200. To
    /// change a width, change tFieldLength, tFieldStartPosition, the matching property setter and
    /// _fixedRecordLength together, or records will no longer round-trip.
    /// </summary>
    private const int _fieldCount = 5;

    /// <summary>
    /// Field #0 - AgencyID
    /// </summary>
    private string _agencyID = string.Empty;

    /// <summary>
    /// Field #1 - AgencyGroupID
    /// </summary>
    private string _agencyGroupID = string.Empty;

    /// <summary>
    /// Field #2 - AgencyCustomerID
    /// </summary>
    private string _agencyCustomerID = string.Empty;

    /// <summary>
    /// Field #3 - AgencyPrimaryContact
    /// </summary>
    private string _agencyPrimaryContact = string.Empty;

    /// <summary>
    /// Field #4 - Filler
    /// </summary>
    private string _filler = string.Empty;

    /// <summary>
    /// Fields start as unpadded empty strings, so each property returns an empty string until it is
    /// first set. tRecBuffer still yields 200 spaces for a new instance because its getter pads
    /// every field.
    /// </summary>
    public MAAgency()
    {
    }

    /// <summary>
    /// Only Dispose reads or writes this flag, so disposal changes no other member's behavior.
    /// </summary>
    private bool _disposed;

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
            // the padded record, and writing it back passes each field through its setter again,
            // so existing values are trimmed or re-padded under the new setting.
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
        if (!_disposed)
        {
            _disposed = true;
        }
    }

    /// <summary>
    /// Property to get the number of fields in the structure (five)
    /// </summary>
    public int tFieldCount => _fieldCount;

    /// <summary>
    /// Property to get the fixed length of the structure (200)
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
        // The number given here is the field's position in the packed record. Every other lookup
        // in this class, and the field order in tRecBuffer, uses the same numbering.
        switch (fieldNumber)
        {
            case 0:
                return "AgencyID";

            case 1:
                return "AgencyGroupID";

            case 2:
                return "AgencyCustomerID";

            case 3:
                return "AgencyPrimaryContact";

            case 4:
                return "Filler";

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
        // case-sensitive.
        switch (fieldName ?? "")
        {
            case "AgencyID":
                return 0;

            case "AgencyGroupID":
                return 1;

            case "AgencyCustomerID":
                return 2;

            case "AgencyPrimaryContact":
                return 3;

            case "Filler":
                return 4;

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
        // For example, AgencyPrimaryContact starts at 12 = 8 + 4 and Filler at 13 = 12 + 1. Record
        // parsing walks tFieldLength instead of this table. An out-of-range number returns 0, the
        // same as field 0.
        switch (fieldNumber)
        {
            case 0:
                return 0;

            case 1:
                return 4;

            case 2:
                return 8;

            case 3:
                return 12;

            case 4:
                return 13;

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
        // These are the same widths each property setter truncates to. tRecBuffer uses them both
        // to pad and to slice.
        switch (fieldNumber)
        {
            case 0:
                return 4;

            case 1:
                return 4;

            case 2:
                return 4;

            case 3:
                return 1;

            case 4:
                return 187;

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
        switch (fieldNumber)
        {
            case 0:
                return AgencyID;

            case 1:
                return AgencyGroupID;

            case 2:
                return AgencyCustomerID;

            case 3:
                return AgencyPrimaryContact;

            case 4:
                return Filler;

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
        // A null value throws NullReferenceException from the setter's Length check. An unknown
        // field number changes nothing and reports nothing.
        switch (fieldNumber)
        {
            case 0:
                AgencyID = fieldValue;
                break;

            case 1:
                AgencyGroupID = fieldValue;
                break;

            case 2:
                AgencyCustomerID = fieldValue;
                break;

            case 3:
                AgencyPrimaryContact = fieldValue;
                break;

            case 4:
                Filler = fieldValue;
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
        // width makes the built record exactly 200 characters.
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
        // A record shorter than 200 fills only the fields it fully covers. The field cut off by
        // the end, and every field after it, is set to an empty string. A null or empty string
        // clears every field, and tClone relies on this.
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
    /// Each field holds spaces of its full width while AutoTrimFields is false and an empty string
    /// while it is true; tRecBuffer is 200 spaces either way.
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
        // Only the simple type name is compared. Values are re-stored under this instance's
        // AutoTrimFields. Any exception, such as reading the property from another type that
        // shares the name, lands in the catch and clears this record.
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
        // Trim removes leading spaces too, so " 42" in AgencyID is stored as "42" and written back
        // to the record as "42  ".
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
    /// Property to get/set the value of AgencyID which is Field #0 in the structure
    /// </summary>
    public string AgencyID
    {
        set
        {
            if (value.Length > 4)
            {
                _agencyID = value.Substring(0, 4);
            }
            else
            {
                _agencyID = GetAutoTrimmedField(value, 4);
            }
        }
        get => _agencyID;
    }

    /// <summary>
    /// Property to get/set the value of AgencyGroupID which is Field #1 in the structure
    /// </summary>
    public string AgencyGroupID
    {
        set
        {
            if (value.Length > 4)
            {
                _agencyGroupID = value.Substring(0, 4);
            }
            else
            {
                _agencyGroupID = GetAutoTrimmedField(value, 4);
            }
        }
        get => _agencyGroupID;
    }

    /// <summary>
    /// Property to get/set the value of AgencyCustomerID which is Field #2 in the structure
    /// </summary>
    public string AgencyCustomerID
    {
        set
        {
            if (value.Length > 4)
            {
                _agencyCustomerID = value.Substring(0, 4);
            }
            else
            {
                _agencyCustomerID = GetAutoTrimmedField(value, 4);
            }
        }
        get => _agencyCustomerID;
    }

    /// <summary>
    /// Property to get/set the value of AgencyPrimaryContact which is Field #3 in the structure
    /// </summary>
    public string AgencyPrimaryContact
    {
        set
        {
            // Only the first character is kept, so "Yes" is stored as "Y".
            if (value.Length > 1)
            {
                _agencyPrimaryContact = value.Substring(0, 1);
            }
            else
            {
                _agencyPrimaryContact = GetAutoTrimmedField(value, 1);
            }
        }
        get => _agencyPrimaryContact;
    }

    /// <summary>
    /// Property to get/set the value of Filler which is Field #4 in the structure
    /// </summary>
    public string Filler
    {
        set
        {
            if (value.Length > 187)
            {
                _filler = value.Substring(0, 187);
            }
            else
            {
                _filler = GetAutoTrimmedField(value, 187);
            }
        }
        get => _filler;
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

        // Substring throws when a field runs past the end of the record or the record is null, and
        // the catch ends the split. For "0001AB", AgencyID gets "0001" and AgencyGroupID gets ""
        // rather than "AB".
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
                        // Landing exactly one past the end, as at 201 after a full 200-character
                        // record, also ends the split.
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
                // PadRight makes the string exactly smallestLength long, so the Substring never
                // removes anything. Longer records are returned untouched.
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
