namespace QuaveVik.Zalvero.Common.Objects
{
#region Namespace Import Statements

using System;
using System.Data;
#endregion

#region IbrRwCtl

/// <summary>
/// This class represents the IntegratedBRRecord.IbrRwCtl database table and its related field schema.
/// This object is used internally by the Visual Studio application for database activities.
///
/// SubmissionID - Sequential integer value for each NIBR Submission by vendor. 
/// ORINumber - A unique number assigned to the agency by the state police. 
/// SubmissionDate - The date the agency performed the submission. 
/// SubmissionTime - The time the agency performed the submission. 
/// VendorID - A unique number assigned to the CAD vendor by the state police. 
/// IBRProcessDate - The date the agency performed the download. 
/// IBRProcessTime - The time the agency performed the download. 
/// FileSize - The number of bytes in the used in the file. 
/// SubmissionSource - The name or path where submitted or downloaded file exist. 
/// CreatedDate - The date the row version was created in this table. 
/// CreatedTime - The Time the Row version was created in this table. 
/// Filler - Space Filler 
/// </summary> 

#endregion IbrRwCtl

[Serializable()]
public class IbrRwCtl : System.IDisposable, IZalveroCommonObject
{
    #region Private Properties

    /// <summary>
    /// Sum of the widths in tFieldLength: 4+9+8+4+4+8+4+12+75+8+4+100 = 240. The buffer getter pads
    /// a shorter build to this length but never cuts a longer one, so it must equal that sum.
    /// </summary>
    private short _fixedRecordLength = 240;
    /// <summary>
    /// Must match the field numbers handled by tFieldName, tGetFieldValue and tSetFieldValue,
    /// because the buffer loops walk 0 through tFieldCount - 1 in order.
    /// </summary>
    private int _fieldCount = 12;

    private string _submissionID = String.Empty;
    private string _oRINumber = String.Empty;
    private string _submissionDate = String.Empty;
    private string _submissionTime = String.Empty;
    private string _vendorID = String.Empty;
    private string _iBRProcessDate = String.Empty;
    private string _iBRProcessTime = String.Empty;
    private string _fileSize = String.Empty;
    private string _submissionSource = String.Empty;
    private string _createdDate = String.Empty;
    private string _createdTime = String.Empty;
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

            // Each value is padded to its width before it is added, so trimmed values still sit in
            // fixed columns. The setters cut longer values, so none can shift the fields after it.
            PrepAddToRecord();

            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                // No field here is named VarPortion, so each field takes the padded branch.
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

            // A short or null buffer does not throw. The first field that would run past the end,
            // and every field after it, are set from an empty string. A 60-character record fills
            // fields through FileSize, which ends at 53, and blanks SubmissionSource although 7 of
            // its characters are present.
            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                if (tFieldName(varCounter) != "VarPortion")
                    tSetFieldValue(varCounter, GetField(tFieldLength(varCounter)));
                else if (tFieldName(varCounter) == "VarPortion")
                    tSetFieldValue(varCounter, GetField(-1));
            }
        }
    }
    public string SubmissionID
    {
        get { return _submissionID; }
        set
        {
           // SubmissionID is kept as text and cut to 4 characters, so "12345" is stored as "1234".
           // Cut values are not trimmed or padded. The value must not be null, because its Length
           // is read first.
           if (value.Length > 4)
               _submissionID = value.Substring(0,4);
           else
               _submissionID = GetAutoTrimmedField(value, 4);
        }
    }
    public string ORINumber
    {
        get { return _oRINumber; }
        set
        {
           if (value.Length > 9)
               _oRINumber = value.Substring(0,9);
           else
               _oRINumber = GetAutoTrimmedField(value, 9);
        }
    }
    public string SubmissionDate
    {
        get { return _submissionDate; }
        set
        {
           if (value.Length > 8)
               _submissionDate = value.Substring(0,8);
           else
               _submissionDate = GetAutoTrimmedField(value, 8);
        }
    }
    public string SubmissionTime
    {
        get { return _submissionTime; }
        set
        {
           if (value.Length > 4)
               _submissionTime = value.Substring(0,4);
           else
               _submissionTime = GetAutoTrimmedField(value, 4);
        }
    }
    public string VendorID
    {
        get { return _vendorID; }
        set
        {
           if (value.Length > 4)
               _vendorID = value.Substring(0,4);
           else
               _vendorID = GetAutoTrimmedField(value, 4);
        }
    }
    public string IBRProcessDate
    {
        get { return _iBRProcessDate; }
        set
        {
           if (value.Length > 8)
               _iBRProcessDate = value.Substring(0,8);
           else
               _iBRProcessDate = GetAutoTrimmedField(value, 8);
        }
    }
    public string IBRProcessTime
    {
        get { return _iBRProcessTime; }
        set
        {
           if (value.Length > 4)
               _iBRProcessTime = value.Substring(0,4);
           else
               _iBRProcessTime = GetAutoTrimmedField(value, 4);
        }
    }
    public string FileSize
    {
        get { return _fileSize; }
        set
        {
           // A longer count keeps only its first 12 characters, which changes the number it reads
           // as.
           if (value.Length > 12)
               _fileSize = value.Substring(0,12);
           else
               _fileSize = GetAutoTrimmedField(value, 12);
        }
    }
    public string SubmissionSource
    {
        get { return _submissionSource; }
        set
        {
           // A longer name or path is cut to its first 75 characters.
           if (value.Length > 75)
               _submissionSource = value.Substring(0,75);
           else
               _submissionSource = GetAutoTrimmedField(value, 75);
        }
    }
    public string CreatedDate
    {
        get { return _createdDate; }
        set
        {
           if (value.Length > 8)
               _createdDate = value.Substring(0,8);
           else
               _createdDate = GetAutoTrimmedField(value, 8);
        }
    }
    public string CreatedTime
    {
        get { return _createdTime; }
        set
        {
           if (value.Length > 4)
               _createdTime = value.Substring(0,4);
           else
               _createdTime = GetAutoTrimmedField(value, 4);
        }
    }
    public string Filler
    {
        get { return _filler; }
        set
        {
           if (value.Length > 100)
               _filler = value.Substring(0,100);
           else
               _filler = GetAutoTrimmedField(value, 100);
        }
    }

    #endregion Properties

    #region Class Methods (Including Construction, Finalization)

    /// <summary>
    /// Default contructor.
    /// </summary> 
    public IbrRwCtl()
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
                return "SubmissionID";
            case 1:
                return "ORINumber";
            case 2:
                return "SubmissionDate";
            case 3:
                return "SubmissionTime";
            case 4:
                return "VendorID";
            case 5:
                return "IBRProcessDate";
            case 6:
                return "IBRProcessTime";
            case 7:
                return "FileSize";
            case 8:
                return "SubmissionSource";
            case 9:
                return "CreatedDate";
            case 10:
                return "CreatedTime";
            case 11:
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
        // Names must match exactly, including the upper-case ORI and IBR prefixes. Anything else
        // returns -1.
        switch (fieldName)
        {
            case "SubmissionID":
                return 0;
            case "ORINumber":
                return 1;
            case "SubmissionDate":
                return 2;
            case "SubmissionTime":
                return 3;
            case "VendorID":
                return 4;
            case "IBRProcessDate":
                return 5;
            case "IBRProcessTime":
                return 6;
            case "FileSize":
                return 7;
            case "SubmissionSource":
                return 8;
            case "CreatedDate":
                return 9;
            case "CreatedTime":
                return 10;
            case "Filler":
                return 11;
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
        // Zero-based offsets, each the sum of the widths before it, e.g. SubmissionSource 53 = 41
        // + 12. The buffer code derives positions from tFieldLength in order and never reads this
        // table, so both tables must change together.
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 4;
            case 2:
                return 13;
            case 3:
                return 21;
            case 4:
                return 25;
            case 5:
                return 29;
            case 6:
                return 37;
            case 7:
                return 41;
            case 8:
                return 53;
            case 9:
                return 128;
            case 10:
                return 136;
            case 11:
                return 140;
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
        switch (fieldNumber)
        {
            case 0:
                return 4;
            case 1:
                return 9;
            case 2:
                return 8;
            case 3:
                return 4;
            case 4:
                return 4;
            case 5:
                return 8;
            case 6:
                return 4;
            case 7:
                return 12;
            case 8:
                return 75;
            case 9:
                return 8;
            case 10:
                return 4;
            case 11:
                return 100;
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
                return SubmissionID;
            case 1:
                return ORINumber;
            case 2:
                return SubmissionDate;
            case 3:
                return SubmissionTime;
            case 4:
                return VendorID;
            case 5:
                return IBRProcessDate;
            case 6:
                return IBRProcessTime;
            case 7:
                return FileSize;
            case 8:
                return SubmissionSource;
            case 9:
                return CreatedDate;
            case 10:
                return CreatedTime;
            case 11:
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
                SubmissionID = fieldValue;
                break;
            case 1:
                ORINumber = fieldValue;
                break;
            case 2:
                SubmissionDate = fieldValue;
                break;
            case 3:
                SubmissionTime = fieldValue;
                break;
            case 4:
                VendorID = fieldValue;
                break;
            case 5:
                IBRProcessDate = fieldValue;
                break;
            case 6:
                IBRProcessTime = fieldValue;
                break;
            case 7:
                FileSize = fieldValue;
                break;
            case 8:
                SubmissionSource = fieldValue;
                break;
            case 9:
                CreatedDate = fieldValue;
                break;
            case 10:
                CreatedTime = fieldValue;
                break;
            case 11:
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
                // passes this test, but GetValue then throws and the catch clears the record.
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
            // Trim also strips leading spaces, so a right-aligned value such as a padded number
            // comes back left-aligned when the record is rebuilt. Values over the width never
            // reach here, so they are not trimmed.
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

                    // A field that ends exactly at the end also stops the cursor. After Filler in
                    // a 240-character record the cursor is 241, which exceeds 240.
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

        // A shorter build is padded to smallestLength, and a longer one is returned whole. Here
        // the build is always 240, so it passes through unchanged.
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
// The end of the IbrRwCtl class.
//----------------------------------------------------------------------------*

#endregion End Of Class

}
