/*
 * Holds one 500-character fixed-width record as 64 string fields and converts between the two
 * forms. Four lookup switches (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength)
 * describe the layout by field number, and tGetFieldValue and tSetFieldValue route a number to the
 * matching property. Reading tRecBuffer walks the fields in number order, pads each to its width
 * and joins them through PrepAddToRecord, AddToRecord and GetRecord. Writing tRecBuffer slices the
 * text back apart through PrepGetField and a run of GetField calls, which share a read cursor.
 * Every property setter cuts a value to its width and then pads or trims it according to
 * AutoTrimFields, so writes made directly, by number, by record or by clone all follow the same
 * rules.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects;

[Serializable()]
public class FrceSubj : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// Total record width. It equals the sum of all 64 field lengths in tFieldLength (Filler ends
    /// at 229 + 271 = 500), and GetRecord pads shorter output up to it.
    /// </summary>
    Int16 _fixedRecordLength = 500;
    /// <summary>
    /// Number of fields the loops walk, numbered 0 through 63. Each loop runs from 0 to this count
    /// minus one, so it must stay in step with the cases in every per-field switch.
    /// </summary>
    int _fieldCount = 64;

	/// <summary>
	/// Backing stores for the fields, in record order. Each starts empty rather than padded, so a
	/// new instance's properties return empty strings while its tRecBuffer is already 500 spaces,
	/// because the getter pads each field.
	/// </summary>
	string _casenumber = string.Empty;
	string _suspectID = string.Empty;
	string _suspectSSN = string.Empty;
	string _originalCaseNum = string.Empty;
	string _age = string.Empty;
	string _ageFrom = string.Empty;
	string _ageTo = string.Empty;
	string _sex = string.Empty;
	string _race1 = string.Empty;
	string _race2 = string.Empty;
	string _race3 = string.Empty;
	string _race4 = string.Empty;
	string _race5 = string.Empty;
	string _race6 = string.Empty;
	string _height = string.Empty;
	string _weight = string.Empty;
	string _typeInjury1 = string.Empty;
	string _typeInjury2 = string.Empty;
	string _typeInjury3 = string.Empty;
	string _typeInjury4 = string.Empty;
	string _typeInjury5 = string.Empty;
	string _typeInjury6 = string.Empty;
	string _typeInjury7 = string.Empty;
	string _typeInjury8 = string.Empty;
	string _typeInjury9 = string.Empty;
	string _typeInjury10 = string.Empty;
	string _typeInjury11 = string.Empty;
	string _resisted = string.Empty;
	string _threatBy = string.Empty;
	string _impairment = string.Empty;
	string _armed = string.Empty;
	string _levelResistance1 = string.Empty;
	string _levelResistance2 = string.Empty;
	string _levelResistance3 = string.Empty;
	string _levelResistance4 = string.Empty;
	string _levelResistance5 = string.Empty;
	string _levelResistance6 = string.Empty;
	string _levelResistance7 = string.Empty;
	string _levelResistance8 = string.Empty;
	string _levelResistance9 = string.Empty;
	string _levelResistance10 = string.Empty;
	string _levelResistance11 = string.Empty;
	string _levelResistance12 = string.Empty;
	string _levelResistance13 = string.Empty;
	string _levelResistance14 = string.Empty;
	string _levelResistance15 = string.Empty;
	string _levelResistance16 = string.Empty;
	string _levelResistance17 = string.Empty;
	string _levelResistance18 = string.Empty;
	string _levelResistance19 = string.Empty;
	string _levelResistance20 = string.Empty;
	string _levelResistance21 = string.Empty;
	string _levelResistance22 = string.Empty;
	string _levelResistance23 = string.Empty;
	string _levelResistance24 = string.Empty;
	string _levelResistance25 = string.Empty;
	string _levelResistance26 = string.Empty;
	string _createdDate = string.Empty;
	string _createdTime = string.Empty;
	string _createdID = string.Empty;
	string _modifiedDate = string.Empty;
	string _modifiedTime = string.Empty;
	string _modifiedID = string.Empty;
	string _filler = string.Empty;
	bool _disposed = false;
	/// <summary>
	/// When true, setters trim surrounding whitespace from values that fit, instead of padding them
	/// to their width. See GetAutoTrimmedField.
	/// </summary>
	bool _autoTrimFields = false;

	/// <summary>
	/// Parse state shared by PrepGetField and GetField: the text being split, and the 1-based
	/// position of the next field. The position becomes -1 once the text is used up or a slice
	/// fails.
	/// </summary>
	string _recordToSplit;
	Int16 _nextStartField;
	/// <summary>
	/// Output built up by PrepAddToRecord and AddToRecord, and finished by GetRecord.
	/// </summary>
	string _recordToBuild;
	public bool AutoTrimFields
    {
    	get { return _autoTrimFields; }
    	// Reassigning tRecBuffer to itself builds the record and parses it back, which runs every
    	// stored field through its setter under the new flag. For example, an Age stored as "7 "
    	// becomes "7" when trimming is switched on, and goes back to "7 " when it is switched off.
    	set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
    }

    public FrceSubj() {}
    
    /// <summary>
    /// Holds only strings and flags, so disposal just sets _disposed. The other members do not
    /// check that flag, so reading and writing fields keeps working afterwards.
    /// </summary>
    public void Dispose()
    {
   	Dispose(true);
    	GC.SuppressFinalize(this);
    }

    void Dispose(bool disposing)
    {
    	// The flag changes only on the first call; later calls do nothing further.
    	if(!_disposed) _disposed = true;
    }

    /// <summary>
    /// Maps a field number to the same name its property uses. Numbers outside 0-63 give an empty
    /// string.
    /// </summary>
    public string tFieldName(Int16 fieldNumber)
    {
        switch (fieldNumber)
        {
        case 0: return "Casenumber";
        case 1: return "SuspectID";
        case 2: return "SuspectSSN";
        case 3: return "OriginalCaseNum";
        case 4: return "Age";
        case 5: return "AgeFrom";
        case 6: return "AgeTo";
        case 7: return "Sex";
        case 8: return "Race1";
        case 9: return "Race2";
        case 10: return "Race3";
        case 11: return "Race4";
        case 12: return "Race5";
        case 13: return "Race6";
        case 14: return "Height";
        case 15: return "Weight";
        case 16: return "TypeInjury1";
        case 17: return "TypeInjury2";
        case 18: return "TypeInjury3";
        case 19: return "TypeInjury4";
        case 20: return "TypeInjury5";
        case 21: return "TypeInjury6";
        case 22: return "TypeInjury7";
        case 23: return "TypeInjury8";
        case 24: return "TypeInjury9";
        case 25: return "TypeInjury10";
        case 26: return "TypeInjury11";
        case 27: return "Resisted";
        case 28: return "ThreatBy";
        case 29: return "Impairment";
        case 30: return "Armed";
        case 31: return "LevelResistance1";
        case 32: return "LevelResistance2";
        case 33: return "LevelResistance3";
        case 34: return "LevelResistance4";
        case 35: return "LevelResistance5";
        case 36: return "LevelResistance6";
        case 37: return "LevelResistance7";
        case 38: return "LevelResistance8";
        case 39: return "LevelResistance9";
        case 40: return "LevelResistance10";
        case 41: return "LevelResistance11";
        case 42: return "LevelResistance12";
        case 43: return "LevelResistance13";
        case 44: return "LevelResistance14";
        case 45: return "LevelResistance15";
        case 46: return "LevelResistance16";
        case 47: return "LevelResistance17";
        case 48: return "LevelResistance18";
        case 49: return "LevelResistance19";
        case 50: return "LevelResistance20";
        case 51: return "LevelResistance21";
        case 52: return "LevelResistance22";
        case 53: return "LevelResistance23";
        case 54: return "LevelResistance24";
        case 55: return "LevelResistance25";
        case 56: return "LevelResistance26";
        case 57: return "CreatedDate";
        case 58: return "CreatedTime";
        case 59: return "CreatedID";
        case 60: return "ModifiedDate";
        case 61: return "ModifiedTime";
        case 62: return "ModifiedID";
        case 63: return "Filler";
        default: break;
        }
        return string.Empty;
    }

    /// <summary>
    /// Reverse of tFieldName. The match is exact and case-sensitive, so "casenumber" or " Age"
    /// returns -1.
    /// </summary>
    public Int16 tFieldByName(string fieldName)
    {
	switch(fieldName)
	{
	case "Casenumber": return 0;
	case "SuspectID": return 1;
	case "SuspectSSN": return 2;
	case "OriginalCaseNum": return 3;
	case "Age": return 4;
	case "AgeFrom": return 5;
	case "AgeTo": return 6;
	case "Sex": return 7;
	case "Race1": return 8;
	case "Race2": return 9;
	case "Race3": return 10;
	case "Race4": return 11;
	case "Race5": return 12;
	case "Race6": return 13;
	case "Height": return 14;
	case "Weight": return 15;
	case "TypeInjury1": return 16;
	case "TypeInjury2": return 17;
	case "TypeInjury3": return 18;
	case "TypeInjury4": return 19;
	case "TypeInjury5": return 20;
	case "TypeInjury6": return 21;
	case "TypeInjury7": return 22;
	case "TypeInjury8": return 23;
	case "TypeInjury9": return 24;
	case "TypeInjury10": return 25;
	case "TypeInjury11": return 26;
	case "Resisted": return 27;
	case "ThreatBy": return 28;
	case "Impairment": return 29;
	case "Armed": return 30;
	case "LevelResistance1": return 31;
	case "LevelResistance2": return 32;
	case "LevelResistance3": return 33;
	case "LevelResistance4": return 34;
	case "LevelResistance5": return 35;
	case "LevelResistance6": return 36;
	case "LevelResistance7": return 37;
	case "LevelResistance8": return 38;
	case "LevelResistance9": return 39;
	case "LevelResistance10": return 40;
	case "LevelResistance11": return 41;
	case "LevelResistance12": return 42;
	case "LevelResistance13": return 43;
	case "LevelResistance14": return 44;
	case "LevelResistance15": return 45;
	case "LevelResistance16": return 46;
	case "LevelResistance17": return 47;
	case "LevelResistance18": return 48;
	case "LevelResistance19": return 49;
	case "LevelResistance20": return 50;
	case "LevelResistance21": return 51;
	case "LevelResistance22": return 52;
	case "LevelResistance23": return 53;
	case "LevelResistance24": return 54;
	case "LevelResistance25": return 55;
	case "LevelResistance26": return 56;
	case "CreatedDate": return 57;
	case "CreatedTime": return 58;
	case "CreatedID": return 59;
	case "ModifiedDate": return 60;
	case "ModifiedTime": return 61;
	case "ModifiedID": return 62;
	case "Filler": return 63;
        }
	return -1; //invalid position
    }

    /// <summary>
    /// Gives the 0-based offset of a field in the record. Each value is the previous offset plus
    /// the previous field's length; for example, Weight (15) starts at 96 + 7 = 103, right after
    /// Height.
    /// </summary>
    public Int16 tFieldStartPosition(Int16 fieldNumber)
    {
        switch (fieldNumber)
        {
        case 0: return 0;
        case 1: return 20;
        case 2: return 52;
        case 3: return 63;
        case 4: return 83;
        case 5: return 85;
        case 6: return 87;
        case 7: return 89;
        case 8: return 90;
        case 9: return 91;
        case 10: return 92;
        case 11: return 93;
        case 12: return 94;
        case 13: return 95;
        case 14: return 96;
        case 15: return 103;
        case 16: return 110;
        case 17: return 112;
        case 18: return 114;
        case 19: return 116;
        case 20: return 118;
        case 21: return 120;
        case 22: return 122;
        case 23: return 124;
        case 24: return 126;
        case 25: return 128;
        case 26: return 130;
        case 27: return 132;
        case 28: return 133;
        case 29: return 134;
        case 30: return 138;
        case 31: return 139;
        case 32: return 141;
        case 33: return 143;
        case 34: return 145;
        case 35: return 147;
        case 36: return 149;
        case 37: return 151;
        case 38: return 153;
        case 39: return 155;
        case 40: return 157;
        case 41: return 159;
        case 42: return 161;
        case 43: return 163;
        case 44: return 165;
        case 45: return 167;
        case 46: return 169;
        case 47: return 171;
        case 48: return 173;
        case 49: return 175;
        case 50: return 177;
        case 51: return 179;
        case 52: return 181;
        case 53: return 183;
        case 54: return 185;
        case 55: return 187;
        case 56: return 189;
        case 57: return 191;
        case 58: return 199;
        case 59: return 203;
        case 60: return 210;
        case 61: return 218;
        case 62: return 222;
        case 63: return 229;
        default: break;
        }
    	// An unknown number also gives 0, the same as field 0. Callers must range-check the number
    	// itself rather than test the result.
    	return 0; //invalid position
    }

/****************************************/
/*			*/
/*  tFieldLength			*/
/*			*/
/*  Returns the length of the specified	*/
/*  field in the record			*/
/*			*/
/*  Input:				*/
/*    fieldNumber			*/
/*			*/
/*  Returns:				*/
/*    field length			*/
/*			*/
/****************************************/
    public Int16 tFieldLength(Int16 fieldNumber)
    {
        // These widths drive padding in tRecBuffer's getter and slicing in its setter. They also
        // match the limits written into each property setter, so a layout change must keep those,
        // this table and tFieldStartPosition in step.
        switch (fieldNumber)
        {
        case 0: return 20;
        case 1: return 32;
        case 2: return 11;
        case 3: return 20;
        case 4: return 2;
        case 5: return 2;
        case 6: return 2;
        case 7: return 1;
        case 8: return 1;
        case 9: return 1;
        case 10: return 1;
        case 11: return 1;
        case 12: return 1;
        case 13: return 1;
        case 14: return 7;
        case 15: return 7;
        case 16: return 2;
        case 17: return 2;
        case 18: return 2;
        case 19: return 2;
        case 20: return 2;
        case 21: return 2;
        case 22: return 2;
        case 23: return 2;
        case 24: return 2;
        case 25: return 2;
        case 26: return 2;
        case 27: return 1;
        case 28: return 1;
        case 29: return 4;
        case 30: return 1;
        case 31: return 2;
        case 32: return 2;
        case 33: return 2;
        case 34: return 2;
        case 35: return 2;
        case 36: return 2;
        case 37: return 2;
        case 38: return 2;
        case 39: return 2;
        case 40: return 2;
        case 41: return 2;
        case 42: return 2;
        case 43: return 2;
        case 44: return 2;
        case 45: return 2;
        case 46: return 2;
        case 47: return 2;
        case 48: return 2;
        case 49: return 2;
        case 50: return 2;
        case 51: return 2;
        case 52: return 2;
        case 53: return 2;
        case 54: return 2;
        case 55: return 2;
        case 56: return 2;
        case 57: return 8;
        case 58: return 4;
        case 59: return 7;
        case 60: return 8;
        case 61: return 4;
        case 62: return 7;
        // Filler takes the rest of the record: 229 + 271 = 500.
        case 63: return 271;
        default: break;
        }
    	return 0; //invalid length
    }


    /// <summary>
    /// Reads a field through its property, so the value comes back as stored, either padded or
    /// trimmed. Unknown numbers give an empty string.
    /// </summary>
    public string tGetFieldValue(Int16 fieldNumber)
    {
        switch (fieldNumber)
        {
        case 0: return Casenumber;
        case 1: return SuspectID;
        case 2: return SuspectSSN;
        case 3: return OriginalCaseNum;
        case 4: return Age;
        case 5: return AgeFrom;
        case 6: return AgeTo;
        case 7: return Sex;
        case 8: return Race1;
        case 9: return Race2;
        case 10: return Race3;
        case 11: return Race4;
        case 12: return Race5;
        case 13: return Race6;
        case 14: return Height;
        case 15: return Weight;
        case 16: return TypeInjury1;
        case 17: return TypeInjury2;
        case 18: return TypeInjury3;
        case 19: return TypeInjury4;
        case 20: return TypeInjury5;
        case 21: return TypeInjury6;
        case 22: return TypeInjury7;
        case 23: return TypeInjury8;
        case 24: return TypeInjury9;
        case 25: return TypeInjury10;
        case 26: return TypeInjury11;
        case 27: return Resisted;
        case 28: return ThreatBy;
        case 29: return Impairment;
        case 30: return Armed;
        case 31: return LevelResistance1;
        case 32: return LevelResistance2;
        case 33: return LevelResistance3;
        case 34: return LevelResistance4;
        case 35: return LevelResistance5;
        case 36: return LevelResistance6;
        case 37: return LevelResistance7;
        case 38: return LevelResistance8;
        case 39: return LevelResistance9;
        case 40: return LevelResistance10;
        case 41: return LevelResistance11;
        case 42: return LevelResistance12;
        case 43: return LevelResistance13;
        case 44: return LevelResistance14;
        case 45: return LevelResistance15;
        case 46: return LevelResistance16;
        case 47: return LevelResistance17;
        case 48: return LevelResistance18;
        case 49: return LevelResistance19;
        case 50: return LevelResistance20;
        case 51: return LevelResistance21;
        case 52: return LevelResistance22;
        case 53: return LevelResistance23;
        case 54: return LevelResistance24;
        case 55: return LevelResistance25;
        case 56: return LevelResistance26;
        case 57: return CreatedDate;
        case 58: return CreatedTime;
        case 59: return CreatedID;
        case 60: return ModifiedDate;
        case 61: return ModifiedTime;
        case 62: return ModifiedID;
        case 63: return Filler;
        default: break;
        }
    	return string.Empty;
    }

    /// <summary>
    /// Writes through the property setter, so the value is cut, padded or trimmed just as a direct
    /// assignment would be. Unknown numbers are ignored, and a null value throws from the setter's
    /// Length check.
    /// </summary>
    public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
        case 0: Casenumber = fieldValue; break;
        case 1: SuspectID = fieldValue; break;
        case 2: SuspectSSN = fieldValue; break;
        case 3: OriginalCaseNum = fieldValue; break;
        case 4: Age = fieldValue; break;
        case 5: AgeFrom = fieldValue; break;
        case 6: AgeTo = fieldValue; break;
        case 7: Sex = fieldValue; break;
        case 8: Race1 = fieldValue; break;
        case 9: Race2 = fieldValue; break;
        case 10: Race3 = fieldValue; break;
        case 11: Race4 = fieldValue; break;
        case 12: Race5 = fieldValue; break;
        case 13: Race6 = fieldValue; break;
        case 14: Height = fieldValue; break;
        case 15: Weight = fieldValue; break;
        case 16: TypeInjury1 = fieldValue; break;
        case 17: TypeInjury2 = fieldValue; break;
        case 18: TypeInjury3 = fieldValue; break;
        case 19: TypeInjury4 = fieldValue; break;
        case 20: TypeInjury5 = fieldValue; break;
        case 21: TypeInjury6 = fieldValue; break;
        case 22: TypeInjury7 = fieldValue; break;
        case 23: TypeInjury8 = fieldValue; break;
        case 24: TypeInjury9 = fieldValue; break;
        case 25: TypeInjury10 = fieldValue; break;
        case 26: TypeInjury11 = fieldValue; break;
        case 27: Resisted = fieldValue; break;
        case 28: ThreatBy = fieldValue; break;
        case 29: Impairment = fieldValue; break;
        case 30: Armed = fieldValue; break;
        case 31: LevelResistance1 = fieldValue; break;
        case 32: LevelResistance2 = fieldValue; break;
        case 33: LevelResistance3 = fieldValue; break;
        case 34: LevelResistance4 = fieldValue; break;
        case 35: LevelResistance5 = fieldValue; break;
        case 36: LevelResistance6 = fieldValue; break;
        case 37: LevelResistance7 = fieldValue; break;
        case 38: LevelResistance8 = fieldValue; break;
        case 39: LevelResistance9 = fieldValue; break;
        case 40: LevelResistance10 = fieldValue; break;
        case 41: LevelResistance11 = fieldValue; break;
        case 42: LevelResistance12 = fieldValue; break;
        case 43: LevelResistance13 = fieldValue; break;
        case 44: LevelResistance14 = fieldValue; break;
        case 45: LevelResistance15 = fieldValue; break;
        case 46: LevelResistance16 = fieldValue; break;
        case 47: LevelResistance17 = fieldValue; break;
        case 48: LevelResistance18 = fieldValue; break;
        case 49: LevelResistance19 = fieldValue; break;
        case 50: LevelResistance20 = fieldValue; break;
        case 51: LevelResistance21 = fieldValue; break;
        case 52: LevelResistance22 = fieldValue; break;
        case 53: LevelResistance23 = fieldValue; break;
        case 54: LevelResistance24 = fieldValue; break;
        case 55: LevelResistance25 = fieldValue; break;
        case 56: LevelResistance26 = fieldValue; break;
        case 57: CreatedDate = fieldValue; break;
        case 58: CreatedTime = fieldValue; break;
        case 59: CreatedID = fieldValue; break;
        case 60: ModifiedDate = fieldValue; break;
        case 61: ModifiedTime = fieldValue; break;
        case 62: ModifiedID = fieldValue; break;
        case 63: Filler = fieldValue; break;
        }
    }

    /// <summary>
    /// Sets every field to an empty value through its setter. This leaves blank-padded fields when
    /// AutoTrimFields is off and empty strings when it is on; the record reads back as 500 spaces
    /// either way.
    /// </summary>
    public void tClearRec()
    {
	// ctr is Int16 to match the parameter type of the per-field methods; the loop covers 0 through
	// 63.
	for(Int16 ctr = 0;ctr <= tFieldCount-1;ctr++)
	{
	    tSetFieldValue(ctr,string.Empty);
        }
    }

    /// <summary>
    /// Copies another instance's field values by reading its tRecBuffer through reflection and
    /// parsing that record into this one. Only the fields move: this instance keeps its own
    /// AutoTrimFields, which then decides how the copied values are trimmed or padded.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
    	try
    	{
		if(sourceRecObj != null)
		{
		    // Compares short type names only, so an instance of a derived type does not match and
		    // falls to the blank branch.
		    if(sourceRecObj.GetType().Name == this.GetType().Name)
		    {
		        // The PropertyInfo comes from this type. If the source is a different type that
		        // shares the short name, GetValue throws and the catch below clears the record.
		        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
		    }
		    else
		    {
		        // Parsing an empty record fails on the very first slice, so every field is set
		        // empty.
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
	    // Any failure while copying leaves this record blank rather than partly copied.
	    tRecBuffer = string.Empty;
	}
    }

    public int tFieldCount
    {
	    get{return _fieldCount;}
    }

    public Int16 tFixedRecLen
    {
	    get { return _fixedRecordLength;}
    }

    /// <summary>
    /// The whole record as one fixed-width string. It is not stored; it is built from the fields on
    /// each read and parsed into them on each write.
    /// </summary>
    public string tRecBuffer
    {
        get
        {
     		string recordToReturn = string.Empty;
		// Clears the shared build buffer; without this, each read would append onto the previous
		// record.
		PrepAddToRecord();
		for(Int16 ctr = 0;ctr <= tFieldCount-1;ctr++)
		{
			if(tFieldName(ctr)!="VarPortion")
			{
				// Each value is padded to its width in field-number order, so its text lands at
				// the offset tFieldStartPosition gives. Setters already cap values at their width,
				// so PadRight never needs to shorten one; -1 tells AddToRecord to append without
				// padding again.
				AddToRecord(tGetFieldValue(ctr).PadRight(tFieldLength(ctr)),-1);
			}
			else
			{
				// A field named VarPortion is appended at its own length, without padding.
				if(tFieldName(ctr)== "VarPortion")
				{
					AddToRecord(tGetFieldValue(ctr),-1);
				}
			}
		}
		// Pads the joined text to at least 500 characters. Because the widths add up to exactly
		// 500, the result is always 500 characters.
		recordToReturn = GetRecord(tFixedRecLen);
        	return recordToReturn;
	}
        // Each slice is written through tSetFieldValue, so incoming text gets the usual cut, pad
        // or trim rules.
        set
        {
     		// Resets the cursor to the record's first character before any slicing.
     		PrepGetField(value);
		for(Int16 ctr = 0;ctr <= tFieldCount-1;ctr++)
		{
			if(tFieldName(ctr)!="VarPortion")
			{
				// Takes the next slice of this field's width and advances the cursor. A short
				// record fills only the fields that fit completely; the field that runs past the
				// end and every later field become empty. For a 100-character record, Race6
				// (offset 95) is the last field read, Height (offset 96, width 7) fails, and every
				// field from Height on is empty.
				tSetFieldValue(ctr, GetField(tFieldLength(ctr)));
			}
			else
			{
				if(tFieldName(ctr)== "VarPortion")
				{
					// GetField(-1) gives a VarPortion field everything left in the record and ends
					// parsing.
					tSetFieldValue(ctr , GetField(-1));
				}
			}
		}
	}
    }
    /// <summary>
    /// Width 20, matching tFieldLength(0).
    /// </summary>
    public string Casenumber
    {
        get { return _casenumber; }
        // Like every property setter, this cuts a value longer than the width without trimming or
        // padding it, and passes a value that fits to GetAutoTrimmedField. A null value throws on
        // the Length check.
        set { if(value.Length>20) {_casenumber = value.Substring(0,20);} else {_casenumber = GetAutoTrimmedField(value,20);}}
    }

    public string SuspectID
    {
        get { return _suspectID; }
        set { if(value.Length>32) {_suspectID = value.Substring(0,32);} else {_suspectID = GetAutoTrimmedField(value,32);}}
    }

    public string SuspectSSN
    {
        get { return _suspectSSN; }
        set { if(value.Length>11) {_suspectSSN = value.Substring(0,11);} else {_suspectSSN = GetAutoTrimmedField(value,11);}}
    }

    public string OriginalCaseNum
    {
        get { return _originalCaseNum; }
        set { if(value.Length>20) {_originalCaseNum = value.Substring(0,20);} else {_originalCaseNum = GetAutoTrimmedField(value,20);}}
    }

    public string Age
    {
        get { return _age; }
        // With trimming off, "7" is stored as "7 ". In either mode, "123" is cut to "12".
        set { if(value.Length>2) {_age = value.Substring(0,2);} else {_age = GetAutoTrimmedField(value,2);}}
    }

    public string AgeFrom
    {
        get { return _ageFrom; }
        set { if(value.Length>2) {_ageFrom = value.Substring(0,2);} else {_ageFrom = GetAutoTrimmedField(value,2);}}
    }

    public string AgeTo
    {
        get { return _ageTo; }
        set { if(value.Length>2) {_ageTo = value.Substring(0,2);} else {_ageTo = GetAutoTrimmedField(value,2);}}
    }

    public string Sex
    {
        get { return _sex; }
        set { if(value.Length>1) {_sex = value.Substring(0,1);} else {_sex = GetAutoTrimmedField(value,1);}}
    }

    public string Race1
    {
        get { return _race1; }
        set { if(value.Length>1) {_race1 = value.Substring(0,1);} else {_race1 = GetAutoTrimmedField(value,1);}}
    }

    public string Race2
    {
        get { return _race2; }
        set { if(value.Length>1) {_race2 = value.Substring(0,1);} else {_race2 = GetAutoTrimmedField(value,1);}}
    }

    public string Race3
    {
        get { return _race3; }
        set { if(value.Length>1) {_race3 = value.Substring(0,1);} else {_race3 = GetAutoTrimmedField(value,1);}}
    }

    public string Race4
    {
        get { return _race4; }
        set { if(value.Length>1) {_race4 = value.Substring(0,1);} else {_race4 = GetAutoTrimmedField(value,1);}}
    }

    public string Race5
    {
        get { return _race5; }
        set { if(value.Length>1) {_race5 = value.Substring(0,1);} else {_race5 = GetAutoTrimmedField(value,1);}}
    }

    public string Race6
    {
        get { return _race6; }
        set { if(value.Length>1) {_race6 = value.Substring(0,1);} else {_race6 = GetAutoTrimmedField(value,1);}}
    }

    public string Height
    {
        get { return _height; }
        set { if(value.Length>7) {_height = value.Substring(0,7);} else {_height = GetAutoTrimmedField(value,7);}}
    }

    public string Weight
    {
        get { return _weight; }
        set { if(value.Length>7) {_weight = value.Substring(0,7);} else {_weight = GetAutoTrimmedField(value,7);}}
    }

    public string TypeInjury1
    {
        get { return _typeInjury1; }
        set { if(value.Length>2) {_typeInjury1 = value.Substring(0,2);} else {_typeInjury1 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury2
    {
        get { return _typeInjury2; }
        set { if(value.Length>2) {_typeInjury2 = value.Substring(0,2);} else {_typeInjury2 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury3
    {
        get { return _typeInjury3; }
        set { if(value.Length>2) {_typeInjury3 = value.Substring(0,2);} else {_typeInjury3 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury4
    {
        get { return _typeInjury4; }
        set { if(value.Length>2) {_typeInjury4 = value.Substring(0,2);} else {_typeInjury4 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury5
    {
        get { return _typeInjury5; }
        set { if(value.Length>2) {_typeInjury5 = value.Substring(0,2);} else {_typeInjury5 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury6
    {
        get { return _typeInjury6; }
        set { if(value.Length>2) {_typeInjury6 = value.Substring(0,2);} else {_typeInjury6 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury7
    {
        get { return _typeInjury7; }
        set { if(value.Length>2) {_typeInjury7 = value.Substring(0,2);} else {_typeInjury7 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury8
    {
        get { return _typeInjury8; }
        set { if(value.Length>2) {_typeInjury8 = value.Substring(0,2);} else {_typeInjury8 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury9
    {
        get { return _typeInjury9; }
        set { if(value.Length>2) {_typeInjury9 = value.Substring(0,2);} else {_typeInjury9 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury10
    {
        get { return _typeInjury10; }
        set { if(value.Length>2) {_typeInjury10 = value.Substring(0,2);} else {_typeInjury10 = GetAutoTrimmedField(value,2);}}
    }

    public string TypeInjury11
    {
        get { return _typeInjury11; }
        set { if(value.Length>2) {_typeInjury11 = value.Substring(0,2);} else {_typeInjury11 = GetAutoTrimmedField(value,2);}}
    }

    public string Resisted
    {
        get { return _resisted; }
        set { if(value.Length>1) {_resisted = value.Substring(0,1);} else {_resisted = GetAutoTrimmedField(value,1);}}
    }

    public string ThreatBy
    {
        get { return _threatBy; }
        set { if(value.Length>1) {_threatBy = value.Substring(0,1);} else {_threatBy = GetAutoTrimmedField(value,1);}}
    }

    public string Impairment
    {
        get { return _impairment; }
        // The width 4 appears in both the check and the Substring, so changing Impairment's size
        // means editing both numbers as well as tFieldLength(29).
        set { if(value.Length>4) {_impairment = value.Substring(0,4);} else {_impairment = GetAutoTrimmedField(value,4);}}
    }

    public string Armed
    {
        get { return _armed; }
        set { if(value.Length>1) {_armed = value.Substring(0,1);} else {_armed = GetAutoTrimmedField(value,1);}}
    }

    public string LevelResistance1
    {
        get { return _levelResistance1; }
        set { if(value.Length>2) {_levelResistance1 = value.Substring(0,2);} else {_levelResistance1 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance2
    {
        get { return _levelResistance2; }
        set { if(value.Length>2) {_levelResistance2 = value.Substring(0,2);} else {_levelResistance2 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance3
    {
        get { return _levelResistance3; }
        set { if(value.Length>2) {_levelResistance3 = value.Substring(0,2);} else {_levelResistance3 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance4
    {
        get { return _levelResistance4; }
        set { if(value.Length>2) {_levelResistance4 = value.Substring(0,2);} else {_levelResistance4 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance5
    {
        get { return _levelResistance5; }
        set { if(value.Length>2) {_levelResistance5 = value.Substring(0,2);} else {_levelResistance5 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance6
    {
        get { return _levelResistance6; }
        set { if(value.Length>2) {_levelResistance6 = value.Substring(0,2);} else {_levelResistance6 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance7
    {
        get { return _levelResistance7; }
        set { if(value.Length>2) {_levelResistance7 = value.Substring(0,2);} else {_levelResistance7 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance8
    {
        get { return _levelResistance8; }
        set { if(value.Length>2) {_levelResistance8 = value.Substring(0,2);} else {_levelResistance8 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance9
    {
        get { return _levelResistance9; }
        set { if(value.Length>2) {_levelResistance9 = value.Substring(0,2);} else {_levelResistance9 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance10
    {
        get { return _levelResistance10; }
        set { if(value.Length>2) {_levelResistance10 = value.Substring(0,2);} else {_levelResistance10 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance11
    {
        get { return _levelResistance11; }
        set { if(value.Length>2) {_levelResistance11 = value.Substring(0,2);} else {_levelResistance11 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance12
    {
        get { return _levelResistance12; }
        set { if(value.Length>2) {_levelResistance12 = value.Substring(0,2);} else {_levelResistance12 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance13
    {
        get { return _levelResistance13; }
        set { if(value.Length>2) {_levelResistance13 = value.Substring(0,2);} else {_levelResistance13 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance14
    {
        get { return _levelResistance14; }
        set { if(value.Length>2) {_levelResistance14 = value.Substring(0,2);} else {_levelResistance14 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance15
    {
        get { return _levelResistance15; }
        set { if(value.Length>2) {_levelResistance15 = value.Substring(0,2);} else {_levelResistance15 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance16
    {
        get { return _levelResistance16; }
        set { if(value.Length>2) {_levelResistance16 = value.Substring(0,2);} else {_levelResistance16 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance17
    {
        get { return _levelResistance17; }
        set { if(value.Length>2) {_levelResistance17 = value.Substring(0,2);} else {_levelResistance17 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance18
    {
        get { return _levelResistance18; }
        set { if(value.Length>2) {_levelResistance18 = value.Substring(0,2);} else {_levelResistance18 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance19
    {
        get { return _levelResistance19; }
        set { if(value.Length>2) {_levelResistance19 = value.Substring(0,2);} else {_levelResistance19 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance20
    {
        get { return _levelResistance20; }
        set { if(value.Length>2) {_levelResistance20 = value.Substring(0,2);} else {_levelResistance20 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance21
    {
        get { return _levelResistance21; }
        set { if(value.Length>2) {_levelResistance21 = value.Substring(0,2);} else {_levelResistance21 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance22
    {
        get { return _levelResistance22; }
        set { if(value.Length>2) {_levelResistance22 = value.Substring(0,2);} else {_levelResistance22 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance23
    {
        get { return _levelResistance23; }
        set { if(value.Length>2) {_levelResistance23 = value.Substring(0,2);} else {_levelResistance23 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance24
    {
        get { return _levelResistance24; }
        set { if(value.Length>2) {_levelResistance24 = value.Substring(0,2);} else {_levelResistance24 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance25
    {
        get { return _levelResistance25; }
        set { if(value.Length>2) {_levelResistance25 = value.Substring(0,2);} else {_levelResistance25 = GetAutoTrimmedField(value,2);}}
    }

    public string LevelResistance26
    {
        get { return _levelResistance26; }
        set { if(value.Length>2) {_levelResistance26 = value.Substring(0,2);} else {_levelResistance26 = GetAutoTrimmedField(value,2);}}
    }

    public string CreatedDate
    {
        get { return _createdDate; }
        // Only length is checked, not date format, so any 8 characters are kept as given.
        set { if(value.Length>8) {_createdDate = value.Substring(0,8);} else {_createdDate = GetAutoTrimmedField(value,8);}}
    }

    public string CreatedTime
    {
        get { return _createdTime; }
        set { if(value.Length>4) {_createdTime = value.Substring(0,4);} else {_createdTime = GetAutoTrimmedField(value,4);}}
    }

    public string CreatedID
    {
        get { return _createdID; }
        set { if(value.Length>7) {_createdID = value.Substring(0,7);} else {_createdID = GetAutoTrimmedField(value,7);}}
    }

    public string ModifiedDate
    {
        get { return _modifiedDate; }
        set { if(value.Length>8) {_modifiedDate = value.Substring(0,8);} else {_modifiedDate = GetAutoTrimmedField(value,8);}}
    }

    public string ModifiedTime
    {
        get { return _modifiedTime; }
        set { if(value.Length>4) {_modifiedTime = value.Substring(0,4);} else {_modifiedTime = GetAutoTrimmedField(value,4);}}
    }

    public string ModifiedID
    {
        get { return _modifiedID; }
        set { if(value.Length>7) {_modifiedID = value.Substring(0,7);} else {_modifiedID = GetAutoTrimmedField(value,7);}}
    }

    public string Filler
    {
        get { return _filler; }
        // Filler is the widest field at 271 characters, covering everything from offset 229 to the
        // end of the 500-character record.
        set { if(value.Length>271) {_filler = value.Substring(0,271);} else {_filler = GetAutoTrimmedField(value,271);}}
    }

	/***************************/
	/*  Private functions      */
	/***************************/
		
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		// Only values that already fit reach this method, because the caller cuts longer ones
		// first. A cut value can therefore keep its spaces even with trimming on: an Age of " 5 "
		// is cut to " 5".
		if(_autoTrimFields)
		{
		    // Trim strips both leading and trailing whitespace, so " 12" becomes "12". The stored
		    // value may then be shorter than its width, and the record getter pads it back.
		    return fieldValue.Trim();
		}
		else
		{
		    // PadRight keeps stored values exactly width-long: "5" becomes "5 " in Age, while "M"
		    // stays "M" in Sex.
		    return fieldValue.PadRight(fieldLength);
		}
	}

    void PrepAddToRecord()
    {
       _recordToBuild= string.Empty;
    }

    /// <summary>
    /// A positive length pads the piece to that width before appending it; zero or a negative
    /// length appends it unchanged. tRecBuffer's getter uses the second form because it pads the
    /// value itself. Padding never shortens a piece that is already longer.
    /// </summary>
    void AddToRecord(string field, Int16 fieldLength)
    {
    	if(fieldLength > 0)
    	{
       		_recordToBuild = _recordToBuild +  field.PadRight(fieldLength);
    	}
    	else
    	{
    		_recordToBuild = _recordToBuild +  field;
    	}
    }

    /// <summary>
    /// Stores the text to be split and sets the 1-based cursor. It must run before the first
    /// GetField.
    /// </summary>
    void PrepGetField(string entireRecord)
    {
        _recordToSplit  = entireRecord;
        _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters, or all remaining text when fieldLength is zero or
    /// less. The cursor is 1-based, so each slice starts at _nextStartField - 1.
    /// </summary>
    string GetField(Int16 fieldLength)
    {
        string recordToReturn = string.Empty;

        try
        {
	        // Once parsing has ended (cursor -1), every later call returns an empty string without
	        // touching the text.
	        if(_nextStartField > 0)
	        {
		        if(fieldLength > 0)
		        {
			        recordToReturn = _recordToSplit.Substring(_nextStartField-1,fieldLength);
			        _nextStartField = (Int16)(_nextStartField + fieldLength);
			        // When the cursor passes the last character, the text is used up. For example,
			        // after the 271-character Filler of a 500-character record the cursor is 501,
			        // so it becomes -1.
			        if(_nextStartField > _recordToSplit.Length)
			        {
				        _nextStartField = -1;
			        }
		        }
		        else
		        {
			        // Takes everything left and ends parsing.
			        recordToReturn = _recordToSplit.Substring(_nextStartField-1);
			        _nextStartField = -1;
		        }
	        }
        }
        catch
        {
	        // A slice past the end, or a null record, lands here: this field and all later ones
	        // read as empty.
	        _nextStartField = -1;
	        return string.Empty;
        }

        return recordToReturn;
    }

    /// <summary>
    /// Pads the built record up to smallestLength but never cuts a longer one. The Substring after
    /// PadRight leaves the length unchanged.
    /// </summary>
    string GetRecord(short smallestLength)
    {
    	string rec = string.Empty;
    	if(_recordToBuild.Length < smallestLength)
	{
		if(smallestLength > 0)
		{
    			rec = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
		}
		else
		{
			rec = _recordToBuild;
		}
	}
	else
	{
		// A record at or above the minimum is returned as built. Since the widths sum to exactly
		// 500, this is the usual path.
		rec = _recordToBuild;
	}
    	return rec;
    }

}
