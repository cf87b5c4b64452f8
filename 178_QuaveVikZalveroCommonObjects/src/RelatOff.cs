using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  ///  This object can be serialized and represents an ZALVERO RMS RelatOff Object.
  ///</summary>
  [Serializable]
  public class RelatOff : IDisposable, IZalveroCommonObject
  {
	#region Instance Variables
	private bool _disposed = false;
	private bool _autoTrimFields = false;
	/// <summary>
	/// The record is exactly 792 characters, the sum of the 23 widths in tFieldLength:
	/// 20+3+2+32+1+25+10+20+3+32+75+3+1+1+1+1+8+4+7+8+4+7 = 268 for the data fields, plus 524 for
	/// Filler. Any width change must be made here, in tFieldLength, in tFieldStartPosition and in
	/// the matching setter.
	/// </summary>
	private short _fixedRecordLength = 792;
	/// <summary>
	/// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
	/// tSetFieldValue, since the record loops run from 0 to this count minus one.
	/// </summary>
	private int _fieldCount = 23;
	private string _casenum = String.Empty;
	private string _seq = String.Empty;
	private string _caseType = String.Empty;
	private string _offenseGUID = String.Empty;
	private string _relatedLawType = String.Empty;
	private string _courtComplaintCode = String.Empty;
	private string _chapter = String.Empty;
	private string _section = String.Empty;
	private string _chapSecSeq = String.Empty;
	private string _smartCode = String.Empty;
	private string _desc = String.Empty;
	private string _iBRCode = String.Empty;
	private string _felonyMisdomenor = String.Empty;
	private string _offenseClass = String.Empty;
	private string _offenseDegree = String.Empty;
	private string _attemptedCompleted = String.Empty;
	/// <summary>
	/// In this record the modified date, time and ID (fields 16-18) come before the created ones
	/// (fields 19-21), the reverse of the order in Relation.
	/// </summary>
	private string _modifedDate = String.Empty;
	private string _modifiedTime = String.Empty;
	private string _modifiedID = String.Empty;
	private string _createdDate = String.Empty;
	private string _createdTime = String.Empty;
	private string _createdID = String.Empty;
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
            // every field and turning it off pads each back to its width, Filler included at 524
            // characters.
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
                    // is padded here to keep later fields in place. For example, Desc stored as
                    // "THEFT" still takes 75 characters, so IBRCode stays at offset 223.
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
            // 792 characters. GetRecord only pads a shorter string and never cuts a longer one.
            return (GetRecord(this.tFixedRecLen));
        }

        set
        {
            short ifield = 0;
            string rec = value;
            // Fields are read strictly in field-number order, each taking the next tFieldLength
            // characters. Start positions are not consulted, and any characters past 792 are
            // ignored.
            PrepGetField(rec);
            for (ifield = 0; ifield <= (this.tFieldCount - 1); ifield++)
            {
                if (this.tFieldName(ifield) != "VarPortion")
                {
                    // If the input ends inside a field, that field and every later one get empty
                    // strings rather than partial text. For example, a 100-character line fills
                    // Casenum through Chapter, but Section (93-112) and everything after come back
                    // empty. A 268-character line fills every data field and leaves Filler empty.
                    // An empty or null line empties every field, and the setters then pad or trim
                    // those empty values as AutoTrimFields decides.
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
	///  This property represents the Casenum Object Field.
	///</summary>
	public string Casenum
	{
	    get 
	    {
	    	return _casenum;
	    }
        set 
        {
            // A longer value is cut to 20 characters without trimming, even with AutoTrimFields
            // on. A value of 20 or fewer is trimmed or padded to 20 depending on that flag. A null
            // value throws on the Length check. Every other field setter follows the same rule
            // with its own width.
            if (value.Length > 20) { _casenum = value.Substring(0, 20); }
            else { _casenum = GetAutoTrimmedField(value, 20);}
        }
	}
	/// <summary>
	///  This property represents the Seq Object Field.
	///</summary>
	public string Seq
	{
	    get 
	    {
	    	return _seq;
	    }
        set 
        {
            if (value.Length > 3) { _seq = value.Substring(0, 3); }
            else { _seq = GetAutoTrimmedField(value, 3);}
        }
	}
	/// <summary>
	///  This property represents the CaseType Object Field.
	///</summary>
	public string CaseType
	{
	    get 
	    {
	    	return _caseType;
	    }
        set 
        {
            if (value.Length > 2) { _caseType = value.Substring(0, 2); }
            else { _caseType = GetAutoTrimmedField(value, 2);}
        }
	}
	/// <summary>
	///  This property represents the OffenseGUID Object Field.
	///</summary>
	public string OffenseGUID
	{
	    get 
	    {
	    	return _offenseGUID;
	    }
        set 
        {
            if (value.Length > 32) { _offenseGUID = value.Substring(0, 32); }
            else { _offenseGUID = GetAutoTrimmedField(value, 32);}
        }
	}
	/// <summary>
	///  This property represents the RelatedLawType Object Field.
	///</summary>
	public string RelatedLawType
	{
	    get 
	    {
	    	return _relatedLawType;
	    }
        set 
        {
            if (value.Length > 1) { _relatedLawType = value.Substring(0, 1); }
            else { _relatedLawType = GetAutoTrimmedField(value, 1);}
        }
	}
	/// <summary>
	///  This property represents the CourtComplaintCode Object Field.
	///</summary>
	public string CourtComplaintCode
	{
	    get 
	    {
	    	return _courtComplaintCode;
	    }
        set 
        {
            if (value.Length > 25) { _courtComplaintCode = value.Substring(0, 25); }
            else { _courtComplaintCode = GetAutoTrimmedField(value, 25);}
        }
	}
	/// <summary>
	///  This property represents the Chapter Object Field.
	///</summary>
	public string Chapter
	{
	    get 
	    {
	    	return _chapter;
	    }
        set 
        {
            if (value.Length > 10) { _chapter = value.Substring(0, 10); }
            else { _chapter = GetAutoTrimmedField(value, 10);}
        }
	}
	/// <summary>
	///  This property represents the Section Object Field.
	///</summary>
	public string Section
	{
	    get 
	    {
	    	return _section;
	    }
        set 
        {
            if (value.Length > 20) { _section = value.Substring(0, 20); }
            else { _section = GetAutoTrimmedField(value, 20);}
        }
	}
	/// <summary>
	///  This property represents the ChapSecSeq Object Field.
	///</summary>
	public string ChapSecSeq
	{
	    get 
	    {
	    	return _chapSecSeq;
	    }
        set 
        {
            if (value.Length > 3) { _chapSecSeq = value.Substring(0, 3); }
            else { _chapSecSeq = GetAutoTrimmedField(value, 3);}
        }
	}
	/// <summary>
	///  This property represents the SmartCode Object Field.
	///</summary>
	public string SmartCode
	{
	    get 
	    {
	    	return _smartCode;
	    }
        set 
        {
            if (value.Length > 32) { _smartCode = value.Substring(0, 32); }
            else { _smartCode = GetAutoTrimmedField(value, 32);}
        }
	}
	/// <summary>
	///  This property represents the Desc Object Field.
	///</summary>
	public string Desc
	{
	    get 
	    {
	    	return _desc;
	    }
        set 
        {
            // For example, an 80-character description keeps only its first 75 characters, with no
            // trimming applied.
            if (value.Length > 75) { _desc = value.Substring(0, 75); }
            else { _desc = GetAutoTrimmedField(value, 75);}
        }
	}
	/// <summary>
	///  This property represents the IBRCode Object Field.
	///</summary>
	public string IBRCode
	{
	    get 
	    {
	    	return _iBRCode;
	    }
        set 
        {
            if (value.Length > 3) { _iBRCode = value.Substring(0, 3); }
            else { _iBRCode = GetAutoTrimmedField(value, 3);}
        }
	}
	/// <summary>
	///  This property represents the FelonyMisdomenor Object Field.
	///</summary>
	public string FelonyMisdomenor
	{
	    get 
	    {
	    	return _felonyMisdomenor;
	    }
        set 
        {
            if (value.Length > 1) { _felonyMisdomenor = value.Substring(0, 1); }
            else { _felonyMisdomenor = GetAutoTrimmedField(value, 1);}
        }
	}
	/// <summary>
	///  This property represents the OffenseClass Object Field.
	///</summary>
	public string OffenseClass
	{
	    get 
	    {
	    	return _offenseClass;
	    }
        set 
        {
            if (value.Length > 1) { _offenseClass = value.Substring(0, 1); }
            else { _offenseClass = GetAutoTrimmedField(value, 1);}
        }
	}
	/// <summary>
	///  This property represents the OffenseDegree Object Field.
	///</summary>
	public string OffenseDegree
	{
	    get 
	    {
	    	return _offenseDegree;
	    }
        set 
        {
            if (value.Length > 1) { _offenseDegree = value.Substring(0, 1); }
            else { _offenseDegree = GetAutoTrimmedField(value, 1);}
        }
	}
	/// <summary>
	///  This property represents the AttemptedCompleted Object Field.
	///</summary>
	public string AttemptedCompleted
	{
	    get 
	    {
	    	return _attemptedCompleted;
	    }
        set 
        {
            if (value.Length > 1) { _attemptedCompleted = value.Substring(0, 1); }
            else { _attemptedCompleted = GetAutoTrimmedField(value, 1);}
        }
	}
	/// <summary>
	///  This property represents the ModifedDate Object Field.
	///</summary>
	public string ModifedDate
	{
	    get 
	    {
	    	return _modifedDate;
	    }
        set 
        {
            if (value.Length > 8) { _modifedDate = value.Substring(0, 8); }
            else { _modifedDate = GetAutoTrimmedField(value, 8);}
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
            // Filler fills the record from offset 268 to 791, making up the 792-character total.
            if (value.Length > 524) { _filler = value.Substring(0, 524); }
            else { _filler = GetAutoTrimmedField(value, 524);}
        }
	}
	#endregion Properties
	#region Contructors
    /// <summary>
    ///  This constructor instantiates the RELATOFF object.
    ///</summary>
	public RelatOff()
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
                return "Casenum";
            case 1:
                return "Seq";
            case 2:
                return "CaseType";
            case 3:
                return "OffenseGUID";
            case 4:
                return "RelatedLawType";
            case 5:
                return "CourtComplaintCode";
            case 6:
                return "Chapter";
            case 7:
                return "Section";
            case 8:
                return "ChapSecSeq";
            case 9:
                return "SmartCode";
            case 10:
                return "Desc";
            case 11:
                return "IBRCode";
            case 12:
                return "FelonyMisdomenor";
            case 13:
                return "OffenseClass";
            case 14:
                return "OffenseDegree";
            case 15:
                return "AttemptedCompleted";
            case 16:
                return "ModifedDate";
            case 17:
                return "ModifiedTime";
            case 18:
                return "ModifiedID";
            case 19:
                return "CreatedDate";
            case 20:
                return "CreatedTime";
            case 21:
                return "CreatedID";
            case 22:
                return "Filler";
        }
        return string.Empty;
    }

    /// <summary>
    ///  This method returns the Field Number for the provided Field Name.
    ///</summary>
    public short tFieldByName(string fieldName)
    {
        // Names match exactly and case-sensitively, so ModifedDate must be spelled as it is here.
        // An unknown name gives -1.
        switch (fieldName)
        {
            case "Casenum":
                return 0;
            case "Seq":
                return 1;
            case "CaseType":
                return 2;
            case "OffenseGUID":
                return 3;
            case "RelatedLawType":
                return 4;
            case "CourtComplaintCode":
                return 5;
            case "Chapter":
                return 6;
            case "Section":
                return 7;
            case "ChapSecSeq":
                return 8;
            case "SmartCode":
                return 9;
            case "Desc":
                return 10;
            case "IBRCode":
                return 11;
            case "FelonyMisdomenor":
                return 12;
            case "OffenseClass":
                return 13;
            case "OffenseDegree":
                return 14;
            case "AttemptedCompleted":
                return 15;
            case "ModifedDate":
                return 16;
            case "ModifiedTime":
                return 17;
            case "ModifiedID":
                return 18;
            case "CreatedDate":
                return 19;
            case "CreatedTime":
                return 20;
            case "CreatedID":
                return 21;
            case "Filler":
                return 22;
        }

        return -1;
    }


    /// <summary>
    ///  This method returns the Field Start Position on the record provided.
    ///</summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        // Offsets are zero-based, each being the previous start plus the previous width; for
        // example, Desc at 148 = SmartCode's 116 + 32, and Filler at 268 = 261 + 7. An unknown
        // field number also returns 0, the same as Casenum. Neither the builder nor the parser
        // reads these values.
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 20;
            case 2:
                return 23;
            case 3:
                return 25;
            case 4:
                return 57;
            case 5:
                return 58;
            case 6:
                return 83;
            case 7:
                return 93;
            case 8:
                return 113;
            case 9:
                return 116;
            case 10:
                return 148;
            case 11:
                return 223;
            case 12:
                return 226;
            case 13:
                return 227;
            case 14:
                return 228;
            case 15:
                return 229;
            case 16:
                return 230;
            case 17:
                return 238;
            case 18:
                return 242;
            case 19:
                return 249;
            case 20:
                return 257;
            case 21:
                return 261;
            case 22:
                return 268;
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
                return 2;
            case 3:
                return 32;
            case 4:
                return 1;
            case 5:
                return 25;
            case 6:
                return 10;
            case 7:
                return 20;
            case 8:
                return 3;
            case 9:
                return 32;
            case 10:
                return 75;
            case 11:
                return 3;
            case 12:
                return 1;
            case 13:
                return 1;
            case 14:
                return 1;
            case 15:
                return 1;
            case 16:
                return 8;
            case 17:
                return 4;
            case 18:
                return 7;
            case 19:
                return 8;
            case 20:
                return 4;
            case 21:
                return 7;
            case 22:
                return 524;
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
                return this.Casenum;
            case 1:
                return this.Seq;
            case 2:
                return this.CaseType;
            case 3:
                return this.OffenseGUID;
            case 4:
                return this.RelatedLawType;
            case 5:
                return this.CourtComplaintCode;
            case 6:
                return this.Chapter;
            case 7:
                return this.Section;
            case 8:
                return this.ChapSecSeq;
            case 9:
                return this.SmartCode;
            case 10:
                return this.Desc;
            case 11:
                return this.IBRCode;
            case 12:
                return this.FelonyMisdomenor;
            case 13:
                return this.OffenseClass;
            case 14:
                return this.OffenseDegree;
            case 15:
                return this.AttemptedCompleted;
            case 16:
                return this.ModifedDate;
            case 17:
                return this.ModifiedTime;
            case 18:
                return this.ModifiedID;
            case 19:
                return this.CreatedDate;
            case 20:
                return this.CreatedTime;
            case 21:
                return this.CreatedID;
            case 22:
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
                this.Casenum = fieldValue;
                break;
            case 1:
                this.Seq = fieldValue;
                break;
            case 2:
                this.CaseType = fieldValue;
                break;
            case 3:
                this.OffenseGUID = fieldValue;
                break;
            case 4:
                this.RelatedLawType = fieldValue;
                break;
            case 5:
                this.CourtComplaintCode = fieldValue;
                break;
            case 6:
                this.Chapter = fieldValue;
                break;
            case 7:
                this.Section = fieldValue;
                break;
            case 8:
                this.ChapSecSeq = fieldValue;
                break;
            case 9:
                this.SmartCode = fieldValue;
                break;
            case 10:
                this.Desc = fieldValue;
                break;
            case 11:
                this.IBRCode = fieldValue;
                break;
            case 12:
                this.FelonyMisdomenor = fieldValue;
                break;
            case 13:
                this.OffenseClass = fieldValue;
                break;
            case 14:
                this.OffenseDegree = fieldValue;
                break;
            case 15:
                this.AttemptedCompleted = fieldValue;
                break;
            case 16:
                this.ModifedDate = fieldValue;
                break;
            case 17:
                this.ModifiedTime = fieldValue;
                break;
            case 18:
                this.ModifiedID = fieldValue;
                break;
            case 19:
                this.CreatedDate = fieldValue;
                break;
            case 20:
                this.CreatedTime = fieldValue;
                break;
            case 21:
                this.CreatedID = fieldValue;
                break;
            case 22:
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
        // empty string; for example, Filler becomes 524 spaces.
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
        // further call returns an empty string. The position is a short, which comfortably holds
        // 792.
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
                    // For example, after Filler the position becomes 793, past a 792-character
                    // record, so it is set to -1.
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
