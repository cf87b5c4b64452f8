namespace QuaveVik.Zalvero.Common.Objects
{
#region Namespace Import Statements

using System;
using System.Data;
#endregion

#region IbrRwFil

/// <summary>
/// This class represents the IntegratedBRRecord.IbrRwFil database table and its related field schema.
/// This object is used internally by the Visual Studio application for database activities.
///
/// SubmissionID - Sequential integer value for each NIBR Submission by vendor. 
/// Sequence - The key that specifies which record file section transaction is being referenced.(XXXXXX where X = alpha character A through Z or 0 through 9)The first character will be a Section Code identifier, (U for User, M for Message Summary, P for Person, V for Vehicles, and W for Weapons.) The next four (4) characters represent the number of records in the Section, and the final character specifies the corresponding value of the record in this section.This layout can exist to represent the organization of the file contents. 
/// VarPortion - The variable length record length. 
/// </summary> 

#endregion IbrRwFil

[Serializable()]
public class IbrRwFil : System.IDisposable, IZalveroCommonObject
{
    #region Private Properties

    /// <summary>
    /// Only SubmissionID and Sequence count here: 4 + 6 = 10. VarPortion follows at offset 10 and
    /// makes the record longer. The getter pads only up to 10 and never cuts.
    /// </summary>
    private short _fixedRecordLength = 10;
    /// <summary>
    /// Includes VarPortion as field number 2. The buffer loops walk 0 through 2 in order, so
    /// VarPortion must stay last to take the rest of the record.
    /// </summary>
    private int _fieldCount = 3;

    private string _submissionID = String.Empty;
    private string _sequence = String.Empty;
    private string _varPortion = String.Empty;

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
            // Rebuilds and re-parses the record, so SubmissionID and Sequence are redone under the
            // new mode. VarPortion comes back as it was, since its setter neither pads nor trims.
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

            PrepAddToRecord();

            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                // The fixed fields are padded to their widths, while VarPortion is added as it is.
                // The record is therefore 10 characters plus however long VarPortion is.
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

            PrepGetField(value);

            for (varCounter = 0; varCounter <= tFieldCount - 1; varCounter++)
            {
                // VarPortion takes everything after character 10. A buffer of exactly 10
                // characters leaves VarPortion empty. One shorter than 10 also blanks Sequence,
                // and one shorter than 4, or a null buffer, blanks all three.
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
           if (value.Length > 4)
               _submissionID = value.Substring(0,4);
           else
               _submissionID = GetAutoTrimmedField(value, 4);
        }
    }
    public string Sequence
    {
        get { return _sequence; }
        set
        {
           if (value.Length > 6)
               _sequence = value.Substring(0,6);
           else
               _sequence = GetAutoTrimmedField(value, 6);
        }
    }
    public string VarPortion
    {
        get { return _varPortion; }
        set
        {
            // Stored as given, with no cut, padding or trimming, so its length is whatever the
            // caller sets.
            _varPortion = value;
        }
    }

    #endregion Properties

    #region Class Methods (Including Construction, Finalization)

    /// <summary>
    /// Default contructor.
    /// </summary> 
    public IbrRwFil()
    {
    }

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
                return "Sequence";
            case 2:
                return "VarPortion";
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
            case "SubmissionID":
                return 0;
            case "Sequence":
                return 1;
            case "VarPortion":
                return 2;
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
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 4;
            case 2:
                return 10;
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
                return 6;
            case 2:
                // The buffer code reads VarPortion to the end of the record instead of using this
                // width, and the setter does not cut to it.
                return 16374;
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
                return Sequence;
            case 2:
                return VarPortion;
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
                Sequence = fieldValue;
                break;
            case 2:
                VarPortion = fieldValue;
                break;
        }

    }

    /// <summary>
    /// Set all of the fields in this model to empty string values.
    /// </summary> 
    public void tClearRec()
    {
        // Clearing passes an empty string through each setter. With AutoTrimFields false the fixed
        // fields become spaces of their widths, while VarPortion becomes an empty string.
        for (short varCounter = 0; varCounter <= tFieldCount; varCounter++)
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
                    // VarPortion is copied with the fixed fields, since it is part of the source's
                    // buffer.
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
            // A null source, another type and any failure all parse an empty buffer, which clears
            // every field.
            tRecBuffer = String.Empty;
        }
    }

    //Check to see if this string property must be size limited and/or padded with spaces to meet full record buffer size.
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (this._autoTrimFields)
        {
            return fieldValue.Trim();
        }
        else
        {
            return fieldValue.PadRight(fieldLength);
        }
    }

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

    /// <summary>
    /// The builder and the cursor are instance fields, so one instance must not build or parse
    /// records on two threads at once.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    //Starter function to map from the full blown record buffer to the individual models properties.
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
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
                    returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                    _nextStartField += fieldLength;

                    // A buffer of exactly 10 characters stops the cursor here at 11, so the
                    // rest-of-record read returns empty without reading.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    // Takes everything from the cursor to the end. With the cursor at 11 on a
                    // 25-character buffer, that is 25 - 11 + 1 = 15 characters, which become
                    // VarPortion.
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

        // The fixed fields always total 10, so this never pads. The record is returned whole,
        // however long VarPortion is.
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
// The end of the IbrRwFil class.
//----------------------------------------------------------------------------*

#endregion End Of Class

}
