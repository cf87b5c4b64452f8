namespace QuaveVik.Zalvero.Common.Objects
{
#region Namespace Import Statements

using System;
using System.Data;
#endregion

#region IbrRIDB

/// <summary>
/// This class represents the IntegratedBRRecord.IbrRI database table and its related field schema.
/// This object is used internally by the Visual Studio application for database activities.
///
/// OriNumber - A unique number assigned to the agency by the state police. 
/// CaseNumber - A number created by the Agency to uniquely identify this case number within the agency. 
/// TownCode - The Town Code where crime took place.If the Town code is other than 000, it must exist within the Town Table Referential Integrity will also be applied to this field. 
/// StreetNumber - The Street number from Street Master where crime took place. A Street Entry is required when the Street Number is entered. 
/// StreetName - The Street name from Street Master where crime took place. A Street Entry is required when the Street Number is entered. 
/// StreetSuf - The Street Suffix from Street Master where crime took place. A Street Entry is required when the Street Number is entered. 
/// Latitude - Location of Incident Latitude as determined by an automatic position reader.May vary from trilaterated or entered position. 
/// Longitude - Location of Incident Longitude as determined by an automatic position reader.May vary from trilaterated or entered position. 
/// StreetPreDir - The Street Predirection from Street Master where crime took place. A Street Entry is required when the Street Number is entered. 
/// StreetPostDir - The Street Postdirection from Street Master where crime took place. A Street Entry is required when the Street Number is entered. 
/// Filler - Space Filler 
/// </summary> 

#endregion IbrRIDB

[Serializable()]
public class IbrRIDB : System.IDisposable, IZalveroCommonObject
{
    #region Private Properties

    /// <summary>
    /// Sum of the widths in tFieldLength: 9+12+3+6+25+4+20+20+2+2+96 = 199. The buffer getter pads
    /// a shorter build up to this length but never cuts a longer one, so it must equal that sum.
    /// </summary>
    private short _fixedRecordLength = 199;
    /// <summary>
    /// Must match the field numbers handled by tFieldName, tGetFieldValue and tSetFieldValue,
    /// because the buffer loops walk 0 through tFieldCount - 1 in order.
    /// </summary>
    private int _fieldCount = 11;

    private string _oriNumber = String.Empty;
    private string _caseNumber = String.Empty;
    private string _townCode = String.Empty;
    private string _streetNumber = String.Empty;
    private string _streetName = String.Empty;
    private string _streetSuf = String.Empty;
    private string _latitude = String.Empty;
    private string _longitude = String.Empty;
    private string _streetPreDir = String.Empty;
    private string _streetPostDir = String.Empty;
    private string _filler = String.Empty;

    #endregion Private Properties

    #region Properties

    /// <summary>
    /// This determines whether the class should automatically trim the record fields or
    /// set them to the full defined length. Autotrim defaults to false, which results in 
    /// space padding of all of the values.
    /// </summary> 
    public bool AutoTrimFields
    {
        get { return _autoTrimFields; }
        set
        {
            _autoTrimFields = value;
            // Rebuilds the record from the stored values and parses it back, so every value
            // already set is redone under the new mode. Without this line those values keep their
            // old padded or trimmed form.
            tRecBuffer = tRecBuffer;
        }
    }
    private bool _autoTrimFields = false;

    /// <summary>
    /// Number of fields that exist on this object.
    /// </summary>
    public int tFieldCount
    {
        get { return _fieldCount; }
    }

    /// <summary>
    /// Fixed space length of this object without the VarPortion length.
    /// </summary>
    public short tFixedRecLen
    {
        get { return _fixedRecordLength; }
    }

    /// <summary>
    /// Build the complete record string from all of the fields or vice versa.
    /// </summary>
    public string tRecBuffer
    {
        get
        {
            string recordBuffer = string.Empty;
            short varCounter;

            // Each value is padded to its width before it is added, so trimmed values still land
            // in fixed columns. The setters cut any longer value, so no field can push the ones
            // after it out of place.
            PrepAddToRecord();

            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                // No field here is named VarPortion, so every field takes the padded branch.
                if (tFieldName(varCounter) != "VarPortion")
                    AddToRecord(tGetFieldValue(varCounter).PadRight(tFieldLength(varCounter)), -1);
                else if (tFieldName(varCounter) == "VarPortion")
                    AddToRecord(tGetFieldValue(varCounter), -1);
            }

            return GetRecord(tFixedRecLen);
        }
        set
        {
            short varCounter;

            // Fields must be read in field-number order, since GetField advances one cursor by
            // each width.
            PrepGetField(value);

            // A null or short buffer does not throw. Once a field would run past the end, it and
            // every later field are set from an empty string. A 40-character record fills fields
            // through StreetNumber, which ends at 30, and blanks StreetName although 10 of its
            // characters are present.
            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                if (tFieldName(varCounter) != "VarPortion")
                    tSetFieldValue(varCounter, GetField(tFieldLength(varCounter)));
                else if (tFieldName(varCounter) == "VarPortion")
                    tSetFieldValue(varCounter, GetField(-1));
            }
        }
    }
    public string OriNumber
    {
        get { return _oriNumber; }
        set
        {
           // Values over the width are cut to it and kept as cut, with no trimming or padding.
           // Shorter ones go through GetAutoTrimmedField. The value must not be null, because its
           // Length is read first.
           if (value.Length > 9)
               _oriNumber = value.Substring(0,9);
           else
               _oriNumber = GetAutoTrimmedField(value, 9);
        }
    }
    public string CaseNumber
    {
        get { return _caseNumber; }
        set
        {
           if (value.Length > 12)
               _caseNumber = value.Substring(0,12);
           else
               _caseNumber = GetAutoTrimmedField(value, 12);
        }
    }
    public string TownCode
    {
        get { return _townCode; }
        set
        {
           if (value.Length > 3)
               _townCode = value.Substring(0,3);
           else
               _townCode = GetAutoTrimmedField(value, 3);
        }
    }
    public string StreetNumber
    {
        get { return _streetNumber; }
        set
        {
           if (value.Length > 6)
               _streetNumber = value.Substring(0,6);
           else
               _streetNumber = GetAutoTrimmedField(value, 6);
        }
    }
    public string StreetName
    {
        get { return _streetName; }
        set
        {
           if (value.Length > 25)
               _streetName = value.Substring(0,25);
           else
               _streetName = GetAutoTrimmedField(value, 25);
        }
    }
    public string StreetSuf
    {
        get { return _streetSuf; }
        set
        {
           if (value.Length > 4)
               _streetSuf = value.Substring(0,4);
           else
               _streetSuf = GetAutoTrimmedField(value, 4);
        }
    }
    public string Latitude
    {
        get { return _latitude; }
        set
        {
           if (value.Length > 20)
               _latitude = value.Substring(0,20);
           else
               _latitude = GetAutoTrimmedField(value, 20);
        }
    }
    public string Longitude
    {
        get { return _longitude; }
        set
        {
           if (value.Length > 20)
               _longitude = value.Substring(0,20);
           else
               _longitude = GetAutoTrimmedField(value, 20);
        }
    }
    public string StreetPreDir
    {
        get { return _streetPreDir; }
        set
        {
           if (value.Length > 2)
               _streetPreDir = value.Substring(0,2);
           else
               _streetPreDir = GetAutoTrimmedField(value, 2);
        }
    }
    public string StreetPostDir
    {
        get { return _streetPostDir; }
        set
        {
           if (value.Length > 2)
               _streetPostDir = value.Substring(0,2);
           else
               _streetPostDir = GetAutoTrimmedField(value, 2);
        }
    }
    public string Filler
    {
        get { return _filler; }
        set
        {
           if (value.Length > 96)
               _filler = value.Substring(0,96);
           else
               _filler = GetAutoTrimmedField(value, 96);
        }
    }

    #endregion Properties

    #region Class Methods (Including Construction, Finalization)

    /// <summary>
    /// Default contructor.
    /// </summary> 
    public IbrRIDB()
    {
    }

    /// <summary>
    /// Nothing is held to release. No other member reads this flag, so a disposed instance keeps
    /// working.
    /// </summary>
    private bool _disposed = false;

    /// <summary>
    /// Overloaded Dispose. 
    /// </summary> 
    public void Dispose()
    {
        Dispose(true);

        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Cleans up the current instance data. 
    /// </summary>
    /// <param name="disposing"></param> 
    void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            _disposed = true;
        }
    }

    #endregion Class Methods (Including Construction, Finalization)

    #region Class Methods

    /// <summary>
    /// Full property-like single field name mapping.
    /// </summary> 
    /// <param name="fieldNumber"></param> 
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "OriNumber";
            case 1:
                return "CaseNumber";
            case 2:
                return "TownCode";
            case 3:
                return "StreetNumber";
            case 4:
                return "StreetName";
            case 5:
                return "StreetSuf";
            case 6:
                return "Latitude";
            case 7:
                return "Longitude";
            case 8:
                return "StreetPreDir";
            case 9:
                return "StreetPostDir";
            case 10:
                return "Filler";
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// Full property-like single field name mapping.
    /// </summary> 
    /// <param name="fieldName"></param> 
    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "OriNumber":
                return 0;
            case "CaseNumber":
                return 1;
            case "TownCode":
                return 2;
            case "StreetNumber":
                return 3;
            case "StreetName":
                return 4;
            case "StreetSuf":
                return 5;
            case "Latitude":
                return 6;
            case "Longitude":
                return 7;
            case "StreetPreDir":
                return 8;
            case "StreetPostDir":
                return 9;
            case "Filler":
                return 10;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Start position of the field by number.
    /// </summary> 
    /// <param name="fieldNumber"></param> 
    public short tFieldStartPosition(short fieldNumber)
    {
        // Zero-based offsets, each the sum of the widths before it, e.g. StreetName 30 = 9+12+3+6.
        // The buffer code never reads this table and derives positions from tFieldLength in order,
        // so both tables must change together.
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 9;
            case 2:
                return 21;
            case 3:
                return 24;
            case 4:
                return 30;
            case 5:
                return 55;
            case 6:
                return 59;
            case 7:
                return 79;
            case 8:
                return 99;
            case 9:
                return 101;
            case 10:
                return 103;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Length of the field by number.
    /// </summary> 
    /// <param name="fieldNumber"></param> 
    public short tFieldLength(short fieldNumber)
    {
        // Changing a width shifts every later start position and the 199 total. Unknown numbers
        // return 0.
        switch (fieldNumber)
        {
            case 0:
                return 9;
            case 1:
                return 12;
            case 2:
                return 3;
            case 3:
                return 6;
            case 4:
                return 25;
            case 5:
                return 4;
            case 6:
                return 20;
            case 7:
                return 20;
            case 8:
                return 2;
            case 9:
                return 2;
            case 10:
                return 96;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Value of field in the defined field schema.
    /// </summary> 
    /// <param name="fieldNumber"></param> 
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return OriNumber;
            case 1:
                return CaseNumber;
            case 2:
                return TownCode;
            case 3:
                return StreetNumber;
            case 4:
                return StreetName;
            case 5:
                return StreetSuf;
            case 6:
                return Latitude;
            case 7:
                return Longitude;
            case 8:
                return StreetPreDir;
            case 9:
                return StreetPostDir;
            case 10:
                return Filler;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Set the field value in the defined field schema
    /// </summary> 
    /// <param name="fieldNumber"></param> 
    /// <param name="fieldValue"></param> 
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                OriNumber = fieldValue;
                break;
            case 1:
                CaseNumber = fieldValue;
                break;
            case 2:
                TownCode = fieldValue;
                break;
            case 3:
                StreetNumber = fieldValue;
                break;
            case 4:
                StreetName = fieldValue;
                break;
            case 5:
                StreetSuf = fieldValue;
                break;
            case 6:
                Latitude = fieldValue;
                break;
            case 7:
                Longitude = fieldValue;
                break;
            case 8:
                StreetPreDir = fieldValue;
                break;
            case 9:
                StreetPostDir = fieldValue;
                break;
            case 10:
                Filler = fieldValue;
                break;
        }

    }

    /// <summary>
    /// Set all of the fields in this model to empty string values.
    /// </summary> 
    public void tClearRec()
    {
        // Each empty value passes through its setter. With AutoTrimFields false, every field
        // therefore becomes spaces of its full width rather than an empty string.
        for (short varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
        {
            tSetFieldValue(varCounter, String.Empty);
        }
    }

    /// <summary>
    /// Clone the received record onto this record instance.
    /// </summary> 
    /// <param name="sourceRecObj"></param> 
    public void tClone(object sourceRecObj)
    {
        //Try to clone the passed in object if possible.
        try
        {
            //Instead of mapping every field, map the entire record buffer if possible.
            if (!(sourceRecObj == null))
            {
                // Only the simple type name is compared. A same-named type from another namespace
                // passes this test, but GetValue then throws because the property belongs to this
                // type, and the catch clears the record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // The source's buffer is re-parsed under this instance's AutoTrimFields
                    // setting, not the source's.
                    tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                    tRecBuffer = String.Empty;
            }
            else
                tRecBuffer = String.Empty;
        }
        catch
        {
            // A null source, another type and any failure all end alike: an empty buffer is
            // parsed, which clears every field.
            tRecBuffer = String.Empty;
        }
    }

    //Check to see if this string property must be size limited and/or padded with spaces to meet full record buffer size.
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (this._autoTrimFields)
        {
            // Trim also strips leading spaces, so a right-aligned value comes back left-aligned
            // when the record is rebuilt. Values over the width never reach here, so they are not
            // trimmed.
            return fieldValue.Trim();
        }
        else
        {
            return fieldValue.PadRight(fieldLength);
        }
    }

    /// <summary>
    /// The builder and the parse cursor below are instance fields, so one instance must not build
    /// or parse records on two threads at once.
    /// </summary>
    private string _recordToBuild;
    //Starter function to map from the individual models properties to the full blown record buffer.
    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }
    //Second function in the chain to map from the individual models properties to the full blown record buffer.
    //If the fieldLength is set to > 0 then it will pad the property at that fixed column length.
    //If the fieldLength is set to <= 0 it will simply append the field onto the record buffer.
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

    private string _recordToSplit;
    private short _nextStartField;
    //Starter function to map from the full blown record buffer to the individual models properties.
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        // The cursor is one-based, unlike tFieldStartPosition. GetField subtracts 1 before each
        // Substring.
        _nextStartField = 1;
    }

    //Second function in the chain to map from the full blown record buffer to the individual models properties.
    //If the fieldLength is set to > 0 then it will read that many characters from the record buffer.
    //If the fieldLength is set to <= 0 it will read the rest of the record buffer.
    private string GetField(short fieldLength)
    {
        string returnValue = String.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    // Throws when fewer than fieldLength characters remain. The catch then stops
                    // the cursor, so this field and every later one read as empty.
                    returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                    _nextStartField += fieldLength;

                    // A field that ends exactly at the end also stops the cursor. With a
                    // 9-character buffer, OriNumber reads characters 1 to 9 and the cursor becomes
                    // 10, which exceeds 9.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    returnValue = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            _nextStartField = -1;
            return String.Empty;
        }

        return returnValue;
    }

    //Finish function to map from the individual models properties to the full blown record buffer.
    //If the smallesLength is set to > 0 then it will pad the property at that fixed column length specified by the smallestLength.
    //If the smallesLength is set to <= 0 it will determine the length from the current record property.
    private string GetRecord(short smallestLength)
    {
        string returnValue = string.Empty;

        // A shorter build is padded to smallestLength, and a longer one is returned whole, never
        // cut. The Substring after PadRight always takes the whole padded string.
        if ((_recordToBuild.Length < smallestLength))
        {
            if ((smallestLength > 0))
            {
                returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                returnValue = _recordToBuild;
            }
        }
        else
        {
            returnValue = _recordToBuild;
        }
        return returnValue;
    }

    #endregion Class Methods

}

#region End Of Class

//----------------------------------------------------------------------------* 
// The end of the IbrRIDB class.
//----------------------------------------------------------------------------*

#endregion End Of Class

}
