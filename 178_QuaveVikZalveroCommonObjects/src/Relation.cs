using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  ///  This object can be serialized and represents an ZALVERO RMS Relation Object.
  ///</summary>
  [Serializable]
  public class Relation : IDisposable, IZalveroCommonObject
  {
	#region Instance Variables
	private bool _disposed = false;
	private bool _autoTrimFields = false;
	/// <summary>
	/// The record is exactly 73 characters, the sum of the eleven widths in tFieldLength
	/// (20+3+3+2+8+4+7+8+4+7+7). A width changed in tFieldLength, in a property setter or in
	/// tFieldStartPosition must be changed in all of them and in this total.
	/// </summary>
	private short _fixedRecordLength = 73;
	/// <summary>
	/// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
	/// tSetFieldValue, since the record loops run from 0 to this count minus one.
	/// </summary>
	private int _fieldCount = 11;
	private string _incidentNum = String.Empty;
	private string _suspectSeq = String.Empty;
	private string _victimSeq = String.Empty;
	private string _relationCode = String.Empty;
	private string _createdDate = String.Empty;
	private string _createdTime = String.Empty;
	private string _createdID = String.Empty;
	private string _modifiedDate = String.Empty;
	private string _modifiedTime = String.Empty;
	private string _modifiedID = String.Empty;
	private string _filler = String.Empty;
	#endregion Instance Variables

	#region Properties
    /// <summary>
    ///  This property controls whether field values should be automatically trimmed on read or write.
    ///</summary>
    public bool AutoTrimFields
    {
        set
        {
            // The flag must change before the round trip below. Every field is then written out
            // padded and read back through its setter under the new mode, so turning it on trims
            // every field and turning it off pads each back to its width.
            _autoTrimFields = value;

            //Trim all fields already populated
            this.tRecBuffer = this.tRecBuffer;
        }

        get
        {
            return _autoTrimFields;
        }
    }

    /// <summary>
    ///  This property returns the number of fields in the record.
    ///</summary>
    public int tFieldCount
    {
        get
        {
            return _fieldCount;
        }
    }

    /// <summary>
    ///  This property returns the fixed length of the record.
    ///</summary>
    public short tFixedRecLen
    {
        get
        {
            return _fixedRecordLength;
        }
    }

    /// <summary>
    ///  This property places all of the field values of the record into a single string.
    ///</summary>
    public string tRecBuffer
    {
        get
        {
            short ifield = 0;
            // Building and parsing keep their state in instance fields, so one object should not
            // build or parse two records at the same time.
            PrepAddToRecord();

            for (ifield = 0; ifield <= (this.tFieldCount - 1); ifield++)
            {
                if (this.tFieldName(ifield) != "VarPortion")
                {
                    // With AutoTrimFields on, a stored value can be shorter than its width, so it
                    // is padded here to keep later fields in place. For example, IncidentNum
                    // stored as "A1" still takes 20 characters.
                    AddToRecord(this.tGetFieldValue(ifield).PadRight(this.tFieldLength(ifield)),-1);
                }
                else
                {
                    if (this.tFieldName(ifield) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(ifield),-1);
                    }
                }
            }

            // The setters cap every field at its width, so the joined string is normally exactly
            // 73 characters. GetRecord only pads a shorter string and never cuts a longer one.
            return (GetRecord(this.tFixedRecLen));
        }

        set
        {
            short ifield = 0;
            string rec = value;
            // Fields are read strictly in field-number order, each taking the next tFieldLength
            // characters. Start positions are not consulted, and any characters past 73 are
            // ignored.
            PrepGetField(rec);
            for (ifield = 0; ifield <= (this.tFieldCount - 1); ifield++)
            {
                if (this.tFieldName(ifield) != "VarPortion")
                {
                    // If the input ends inside a field, that field and every later one get empty
                    // strings rather than partial text. For example, a 25-character line fills
                    // IncidentNum (0-19) and SuspectSeq (20-22), but VictimSeq (23-25) and the
                    // rest come back empty. An empty or null line empties every field. The setters
                    // then pad or trim those empty values as AutoTrimFields decides.
                    this.tSetFieldValue(ifield, GetField(this.tFieldLength(ifield)));
                }
                else
                {
                    if (this.tFieldName(ifield) == "VarPortion")
                    {
                        this.tSetFieldValue(ifield, GetField(-1));
                    }
                }
            }
        }
    }
	/// <summary>
	///  This property represents the IncidentNum Object Field.
	///</summary>
	public string IncidentNum
	{
	    get 
	    {
	    	return _incidentNum;
	    }
        set 
        {
            // A longer value is cut to 20 characters without trimming, even with AutoTrimFields
            // on. A value of 20 or fewer is trimmed or padded to 20 depending on that flag. A null
            // value throws on the Length check. The other field setters follow the same rule with
            // their own widths.
            if (value.Length > 20) { _incidentNum = value.Substring(0, 20); }
            else { _incidentNum = GetAutoTrimmedField(value, 20);}
        }
	}
	/// <summary>
	///  This property represents the SuspectSeq Object Field.
	///</summary>
	public string SuspectSeq
	{
	    get 
	    {
	    	return _suspectSeq;
	    }
        set 
        {
            if (value.Length > 3) { _suspectSeq = value.Substring(0, 3); }
            else { _suspectSeq = GetAutoTrimmedField(value, 3);}
        }
	}
	/// <summary>
	///  This property represents the VictimSeq Object Field.
	///</summary>
	public string VictimSeq
	{
	    get 
	    {
	    	return _victimSeq;
	    }
        set 
        {
            if (value.Length > 3) { _victimSeq = value.Substring(0, 3); }
            else { _victimSeq = GetAutoTrimmedField(value, 3);}
        }
	}
	/// <summary>
	///  This property represents the RelationCode Object Field.
	///</summary>
	public string RelationCode
	{
	    get 
	    {
	    	return _relationCode;
	    }
        set 
        {
            if (value.Length > 2) { _relationCode = value.Substring(0, 2); }
            else { _relationCode = GetAutoTrimmedField(value, 2);}
        }
	}
	/// <summary>
	///  This property represents the CreatedDate Object Field.
	///</summary>
	public string CreatedDate
	{
	    get 
	    {
	    	return _createdDate;
	    }
        set 
        {
            if (value.Length > 8) { _createdDate = value.Substring(0, 8); }
            else { _createdDate = GetAutoTrimmedField(value, 8);}
        }
	}
	/// <summary>
	///  This property represents the CreatedTime Object Field.
	///</summary>
	public string CreatedTime
	{
	    get 
	    {
	    	return _createdTime;
	    }
        set 
        {
            if (value.Length > 4) { _createdTime = value.Substring(0, 4); }
            else { _createdTime = GetAutoTrimmedField(value, 4);}
        }
	}
	/// <summary>
	///  This property represents the CreatedID Object Field.
	///</summary>
	public string CreatedID
	{
	    get 
	    {
	    	return _createdID;
	    }
        set 
        {
            if (value.Length > 7) { _createdID = value.Substring(0, 7); }
            else { _createdID = GetAutoTrimmedField(value, 7);}
        }
	}
	/// <summary>
	///  This property represents the ModifiedDate Object Field.
	///</summary>
	public string ModifiedDate
	{
	    get 
	    {
	    	return _modifiedDate;
	    }
        set 
        {
            if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); }
            else { _modifiedDate = GetAutoTrimmedField(value, 8);}
        }
	}
	/// <summary>
	///  This property represents the ModifiedTime Object Field.
	///</summary>
	public string ModifiedTime
	{
	    get 
	    {
	    	return _modifiedTime;
	    }
        set 
        {
            if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); }
            else { _modifiedTime = GetAutoTrimmedField(value, 4);}
        }
	}
	/// <summary>
	///  This property represents the ModifiedID Object Field.
	///</summary>
	public string ModifiedID
	{
	    get 
	    {
	    	return _modifiedID;
	    }
        set 
        {
            if (value.Length > 7) { _modifiedID = value.Substring(0, 7); }
            else { _modifiedID = GetAutoTrimmedField(value, 7);}
        }
	}
	/// <summary>
	///  This property represents the Filler Object Field.
	///</summary>
	public string Filler
	{
	    get 
	    {
	    	return _filler;
	    }
        set 
        {
            // Filler takes the last 7 characters of the record, positions 66 to 72.
            if (value.Length > 7) { _filler = value.Substring(0, 7); }
            else { _filler = GetAutoTrimmedField(value, 7);}
        }
	}
	#endregion Properties
	#region Contructors
    /// <summary>
    ///  This constructor instantiates the RELATION object.
    ///</summary>
	public Relation()
	{
	}
	#endregion Constructors

#region "Methods"
    /// <summary>
    ///  This method disposes of instantiated objects.
    ///</summary>
    public void Dispose()
    {
        // This only sets the disposed flag; the object holds nothing but strings.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose method for garbage collection.
    /// </summary>
    /// <param name="disposing">
    /// Boolean value indicating whether or not to dispose of Managed and Unmanaged Resources
    /// </param>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        _disposed = true;
      }
    }

    /// <summary>
    ///  This method returns the Field Name for the Field Number provided.
    ///</summary>
    public string tFieldName(short fieldNumber)
    {
        // An unknown field number gives an empty name.
        switch (fieldNumber)
        {
            case 0:
                return "IncidentNum";
            case 1:
                return "SuspectSeq";
            case 2:
                return "VictimSeq";
            case 3:
                return "RelationCode";
            case 4:
                return "CreatedDate";
            case 5:
                return "CreatedTime";
            case 6:
                return "CreatedID";
            case 7:
                return "ModifiedDate";
            case 8:
                return "ModifiedTime";
            case 9:
                return "ModifiedID";
            case 10:
                return "Filler";
        }
        return string.Empty;
    }

    /// <summary>
    ///  This method returns the Field Number for the provided Field Name.
    ///</summary>
    public short tFieldByName(string fieldName)
    {
        // Names match exactly and case-sensitively; an unknown name gives -1.
        switch (fieldName)
        {
            case "IncidentNum":
                return 0;
            case "SuspectSeq":
                return 1;
            case "VictimSeq":
                return 2;
            case "RelationCode":
                return 3;
            case "CreatedDate":
                return 4;
            case "CreatedTime":
                return 5;
            case "CreatedID":
                return 6;
            case "ModifiedDate":
                return 7;
            case "ModifiedTime":
                return 8;
            case "ModifiedID":
                return 9;
            case "Filler":
                return 10;
        }

        return -1;
    }


    /// <summary>
    ///  This method returns the Field Start Position on the record provided.
    ///</summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        // Offsets are zero-based, each being the previous start plus the previous width; for
        // example, CreatedDate at 28 = 26 + 2. An unknown field number also returns 0, the same as
        // IncidentNum. Neither the builder nor the parser reads these values.
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 20;
            case 2:
                return 23;
            case 3:
                return 26;
            case 4:
                return 28;
            case 5:
                return 36;
            case 6:
                return 40;
            case 7:
                return 47;
            case 8:
                return 55;
            case 9:
                return 59;
            case 10:
                return 66;
        };
        return 0;
    }

    /// <summary>
    ///  This method returns the Field Length for the field number provided.
    ///</summary>
    public short tFieldLength(short fieldNumber)
    {
        // An unknown field number gives 0. These widths drive both building and parsing, so they
        // must match the caps in the setters.
        switch (fieldNumber)
        {
            case 0:
                return 20;
            case 1:
                return 3;
            case 2:
                return 3;
            case 3:
                return 2;
            case 4:
                return 8;
            case 5:
                return 4;
            case 6:
                return 7;
            case 7:
                return 8;
            case 8:
                return 4;
            case 9:
                return 7;
            case 10:
                return 7;
        }
        return 0;
    }

    /// <summary>
    ///  This method returns the Field Value for the fieldnumber provided.
    ///</summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return this.IncidentNum;
            case 1:
                return this.SuspectSeq;
            case 2:
                return this.VictimSeq;
            case 3:
                return this.RelationCode;
            case 4:
                return this.CreatedDate;
            case 5:
                return this.CreatedTime;
            case 6:
                return this.CreatedID;
            case 7:
                return this.ModifiedDate;
            case 8:
                return this.ModifiedTime;
            case 9:
                return this.ModifiedID;
            case 10:
                return this.Filler;
        }
        return string.Empty;
    }

    /// <summary>
    ///  This method sets the Field Value on the fieldnumber provided.
    ///</summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        // Values go through the property setters, so they are capped, trimmed or padded. An
        // unknown field number is ignored.
        switch (fieldNumber)
        {
            case 0:
                this.IncidentNum = fieldValue;
                break;
            case 1:
                this.SuspectSeq = fieldValue;
                break;
            case 2:
                this.VictimSeq = fieldValue;
                break;
            case 3:
                this.RelationCode = fieldValue;
                break;
            case 4:
                this.CreatedDate = fieldValue;
                break;
            case 5:
                this.CreatedTime = fieldValue;
                break;
            case 6:
                this.CreatedID = fieldValue;
                break;
            case 7:
                this.ModifiedDate = fieldValue;
                break;
            case 8:
                this.ModifiedTime = fieldValue;
                break;
            case 9:
                this.ModifiedID = fieldValue;
                break;
            case 10:
                this.Filler = fieldValue;
                break;
        }
    }

    /// <summary>
    ///  This method clears the field values in the object.
    ///</summary>
    public void tClearRec()
    {
        // With AutoTrimFields off, each field becomes spaces of its full width rather than an
        // empty string.
        for (short j = 0; j <= (this.tFieldCount - 1); j++)
        {
            this.tSetFieldValue(j, string.Empty);
        }
    }

    /// <summary>
    ///  This method clones a record into the object.
    ///</summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj == null)
            {
                this.tRecBuffer = string.Empty;
            }
            else
            {
                // Types are compared by simple name only. A same-named type from another namespace
                // fails the reflection call and ends in the catch. The source is copied as its
                // tRecBuffer text and re-read under this object's AutoTrimFields setting, not the
                // source's.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    this.tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
        }
        catch
        {
            // Any failure leaves every field empty, the same result as a null or mismatched
            // source.
            this.tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    ///  This method returns a fields trimmed value based on the AutoTrimFields property setting.
    ///</summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        // Trim removes spaces at both ends and adds no padding, so stored values can be shorter
        // than their width; tRecBuffer pads them back.
        if (_autoTrimFields == true)
        {
            return fieldValue.Trim();
        }
        else
        {
            return fieldValue.PadRight(fieldLength);
        }
    }

	#region "Parser"
    private string _recordToSplit;
    private short _nextStartField;

    /// <summary>
    ///  This method prepares the object instance fields for splitting.
    ///</summary>
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        // The position is 1-based. A value of 0 or less means the record is used up, and every
        // further call returns an empty string.
        _nextStartField = 1;
    }

    /// <summary>
    ///  This method removes a field length from a combined field string.
    ///</summary>
    private string GetField(short fieldLength)
    {
        string returnValue = string.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    // Substring throws when fewer than fieldLength characters remain; the catch
                    // turns that into an empty field and ends the parse.
                    returnValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

                    _nextStartField = (short)(_nextStartField + fieldLength);
                    // For example, after the last field the position becomes 74, past a
                    // 73-character record, so it is set to -1.
                    if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                }
                else
                {
                    // A length of zero or less takes the rest of the record.
                    returnValue = _recordToSplit.Substring((_nextStartField - 1));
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
	#endregion "Parser"

	#region "BuildRec"
    private string _recordToBuild;

    /// <summary>
    ///  This method prepares the object instance fields for field string concatenation.
    ///</summary>
    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    /// <summary>
    ///  This method combines a field with a combined field string.
    ///</summary>
    private void AddToRecord(string field, short fieldLength)
    {
        // tRecBuffer passes -1, so fields are appended as given and must already be padded.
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
    ///  This method returns a combined string given a minimum length.
    ///</summary>
    private string GetRecord(short smallestLength)
    {
        string returnValue = string.Empty;

        // A short record is padded up to the length, but a longer one is never shortened. A length
        // of zero or less returns the string as built.
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
            {
                returnValue = _recordToBuild.PadRight(smallestLength).Substring(0,
                    smallestLength);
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
	#endregion "BuildRec"
#endregion
  }
}
