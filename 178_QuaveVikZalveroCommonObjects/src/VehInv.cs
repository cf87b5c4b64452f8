/*
 * Holds one vehicle or boat inventory entry as 41 string fields and converts it to and from one
 * fixed-width text record of 426 characters. Field names, widths and offsets are kept in parallel
 * switch tables indexed 0 to 40, and tGetFieldValue and tSetFieldValue link those indexes to the
 * properties. Reading tRecBuffer pads each field to its width and joins the fields in index order.
 * Writing tRecBuffer cuts the text into consecutive slices of those widths and assigns each slice
 * through its property setter, which truncates the value and then pads or trims it. The builder
 * and splitter helpers keep their cursor state in instance fields, so concurrent reads or writes
 * of tRecBuffer on one object would share that state.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class VehInv : IDisposable, IZalveroCommonObject
    {
        #region "class variables"

        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed instead of padded to their width. It defaults to
        /// false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The text being split and the 1-based position of its next unread character. A position
        /// of -1 means the end was reached or a slice failed.
        /// </summary>
        private string _recordToSplit;
	private short _nextStartField;
	/// <summary>
	/// Accumulates the record while the tRecBuffer getter builds it. PrepAddToRecord resets it.
	/// </summary>
	private string _recordToBuild;

	/// <summary>
	/// Equals the sum of the 41 widths in tFieldLength (20 + 5 + ... + 48 = 426). GetRecord pads a
	/// built record up to this length.
	/// </summary>
	private short _fixedRecordLength = 426;
	/// <summary>
	/// Matches the cases 0 to 40 in each lookup table. Loops run x from 0 to tFieldCount - 1.
	/// </summary>
	private int _fieldCount = 41;

        /// <summary>
        /// Backing values in record order. Each starts empty, not padded. After a setter call it
        /// holds either exactly its width or, with trimming, a trimmed string no longer than that
        /// width.
        /// </summary>
        private string _investigativeNum = string.Empty;
	private string _seq = string.Empty;
	private string _entryDate = string.Empty;
	private string _entryTime = string.Empty;
	private string _year = string.Empty;
	private string _make = string.Empty;
	private string _style = string.Empty;
	private string _model = string.Empty;
	private string _color1 = string.Empty;
	private string _color2 = string.Empty;
	private string _vIN = string.Empty;
	private string _regState = string.Empty;
	private string _regNum = string.Empty;
	private string _plateType = string.Empty;
	private string _regExpDate = string.Empty;
	private string _regRevokedDate = string.Empty;
	private string _nIBRSPropertyCode = string.Empty;
	private string _vehComments = string.Empty;
	private string _otherComments = string.Empty;
	private string _hullSN = string.Empty;
	private string _coastGuardDocNum = string.Empty;
	private string _ownerAppliedNum = string.Empty;
	private string _boatBrand = string.Empty;
	private string _boatType = string.Empty;
	private string _hullMaterial = string.Empty;
	private string _hullShape = string.Empty;
	private string _ePD = string.Empty;
	private string _propulsion = string.Empty;
	private string _boatCategory = string.Empty;
	private string _boatMake = string.Empty;
	private string _boatLength = string.Empty;
	private string _ePDAmount = string.Empty;
	private string _createdDate = string.Empty;
	private string _createdTime = string.Empty;
	private string _createdID = string.Empty;
	private string _modifiedDate = string.Empty;
	private string _modifiedTime = string.Empty;
	private string _modifiedID = string.Empty;
	private string _vehID = string.Empty;
	private string _propertyNumIfUsed = string.Empty;
	private string _filler = string.Empty;

	#endregion

	#region constructors

	/// <summary>
	/// A new object has only empty fields, but the tRecBuffer getter pads them, so it returns 426
	/// spaces.
	/// </summary>
	public VehInv()
	{
		return;
	}

	#endregion

	#region destructor

	/// <summary>
	/// Disposal only sets a flag. No member checks that flag, so the object stays usable
	/// afterwards.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing)
	{
		if (!_disposed)
		{
			_disposed = true;
		}
	}

	#endregion

	#region base methods

	/// <summary>
	/// Changing the mode also re-runs every stored value through its setter under the new mode.
	/// </summary>
	public bool AutoTrimFields
		{
		     get { return _autoTrimFields; }
		     set
	             {
                     _autoTrimFields = value;
                     // The getter packs the current fields into a padded record, and the setter
                     // splits it again. Turning trimming on strips existing padding, and turning
                     // it off pads trimmed values. This line must follow the flag assignment, or
                     // the re-parse would use the old mode.
                     tRecBuffer = tRecBuffer;
	             }
		}

	public int tFieldCount
        {
		get { return _fieldCount;}
	}

	public short tFixedRecLen
	{
		get { return _fixedRecordLength; }
	}

	/// <summary>
	/// Both accessors walk the fields by index and take widths from tFieldLength. Offsets follow
	/// from order alone, so tFieldStartPosition is never consulted.
	/// </summary>
	public string tRecBuffer
	{
	  get
	   {
		// Clears the builder so a previous build does not prefix this one.
		PrepAddToRecord();
		for (short x = 0; x <= (tFieldCount - 1); x++)
		{
		    // Each name tFieldName returns takes this branch, so each value is padded to its table
		    // width. Setters already cap values at that width, so every slice comes out exactly
		    // that wide. Example: Seq "12" becomes "12" plus three spaces.
		    if (tFieldName(x) != "VarPortion")
		    {
		        // Passing -1 makes AddToRecord append the already padded text as given.
		        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
		    }
		    else if (tFieldName(x) == "VarPortion")
		    {
		        AddToRecord(tGetFieldValue(x), -1);
		    }
		}
		// With exact widths the built string is already 426 characters, so GetRecord returns it
		// unchanged.
		return GetRecord(tFixedRecLen);
	   }
	   set
	    {
			// Resets the cursor to position 1 of the new text. A null value makes the first slice
			// throw inside GetField, so every field is set empty. Characters past position 426 are
			// ignored.
			PrepGetField(value);
			for (short x = 0; x <= (tFieldCount - 1); x++)
			{
				if (tFieldName(x) != "VarPortion")
				{
				    // Each call consumes the next tFieldLength characters. If the text ends inside
				    // a field, that field and all later ones get an empty string, which the setter
				    // pads, or leaves empty when trimming. Example: a 30-character text fills
				    // InvestigativeNum (1-20) and Seq (21-25); EntryDate needs 26-33, fails, and
				    // fields 2 to 40 are empty.
				    tSetFieldValue(x, GetField(tFieldLength(x)));
				}
				else if (tFieldName(x) == "VarPortion")
				{
				    tSetFieldValue(x, GetField(-1));
				}
			}
		}

	}

	/// <summary>
	/// Maps indexes to the 41 field names, which equal the property names and the strings
	/// tFieldByName accepts. Any other index returns an empty string.
	/// </summary>
	public string tFieldName(short fieldNumber)
        {
		switch (fieldNumber)
		{
			case 0 :
				return "InvestigativeNum";
			case 1 :
				return "Seq";
			case 2 :
				return "EntryDate";
			case 3 :
				return "EntryTime";
			case 4 :
				return "Year";
			case 5 :
				return "Make";
			case 6 :
				return "Style";
			case 7 :
				return "Model";
			case 8 :
				return "Color1";
			case 9 :
				return "Color2";
			case 10 :
				return "VIN";
			case 11 :
				return "RegState";
			case 12 :
				return "RegNum";
			case 13 :
				return "PlateType";
			case 14 :
				return "RegExpDate";
			case 15 :
				return "RegRevokedDate";
			case 16 :
				return "NIBRSPropertyCode";
			case 17 :
				return "VehComments";
			case 18 :
				return "OtherComments";
			case 19 :
				return "HullSN";
			case 20 :
				return "CoastGuardDocNum";
			case 21 :
				return "OwnerAppliedNum";
			case 22 :
				return "BoatBrand";
			case 23 :
				return "BoatType";
			case 24 :
				return "HullMaterial";
			case 25 :
				return "HullShape";
			case 26 :
				return "EPD";
			case 27 :
				return "Propulsion";
			case 28 :
				return "BoatCategory";
			case 29 :
				return "BoatMake";
			case 30 :
				return "BoatLength";
			case 31 :
				return "EPDAmount";
			case 32 :
				return "CreatedDate";
			case 33 :
				return "CreatedTime";
			case 34 :
				return "CreatedID";
			case 35 :
				return "ModifiedDate";
			case 36 :
				return "ModifiedTime";
			case 37 :
				return "ModifiedID";
			case 38 :
				return "VehID";
			case 39 :
				return "PropertyNumIfUsed";
			case 40 :
				return "Filler";
			default :
				return string.Empty;
		}
	}

	/// <summary>
	/// Reverse of tFieldName. Matching is exact and case-sensitive. An unknown name returns -1,
	/// which the other tables map to their default case.
	/// </summary>
	public short tFieldByName(string fieldName)
        {
		switch (fieldName)
		{
			case "InvestigativeNum" :
	                    return 0;
			case "Seq" :
	                    return 1;
			case "EntryDate" :
	                    return 2;
			case "EntryTime" :
	                    return 3;
			case "Year" :
	                    return 4;
			case "Make" :
	                    return 5;
			case "Style" :
	                    return 6;
			case "Model" :
	                    return 7;
			case "Color1" :
	                    return 8;
			case "Color2" :
	                    return 9;
			case "VIN" :
	                    return 10;
			case "RegState" :
	                    return 11;
			case "RegNum" :
	                    return 12;
			case "PlateType" :
	                    return 13;
			case "RegExpDate" :
	                    return 14;
			case "RegRevokedDate" :
	                    return 15;
			case "NIBRSPropertyCode" :
	                    return 16;
			case "VehComments" :
	                    return 17;
			case "OtherComments" :
	                    return 18;
			case "HullSN" :
	                    return 19;
			case "CoastGuardDocNum" :
	                    return 20;
			case "OwnerAppliedNum" :
	                    return 21;
			case "BoatBrand" :
	                    return 22;
			case "BoatType" :
	                    return 23;
			case "HullMaterial" :
	                    return 24;
			case "HullShape" :
	                    return 25;
			case "EPD" :
	                    return 26;
			case "Propulsion" :
	                    return 27;
			case "BoatCategory" :
	                    return 28;
			case "BoatMake" :
	                    return 29;
			case "BoatLength" :
	                    return 30;
			case "EPDAmount" :
	                    return 31;
			case "CreatedDate" :
	                    return 32;
			case "CreatedTime" :
	                    return 33;
			case "CreatedID" :
	                    return 34;
			case "ModifiedDate" :
	                    return 35;
			case "ModifiedTime" :
	                    return 36;
			case "ModifiedID" :
	                    return 37;
			case "VehID" :
	                    return 38;
			case "PropertyNumIfUsed" :
	                    return 39;
			case "Filler" :
	                    return 40;
			default :
				return -1;
		}
        }

	/// <summary>
	/// Zero-based offsets. Each is the previous start plus the previous width, e.g. Model starts at
	/// 47 = 45 + 2 for Style. Parsing and building do not read this table, so a width change in
	/// tFieldLength also needs every later start shifted here. Out-of-range indexes return 0, the
	/// same value as field 0.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
        {
		switch (fieldNumber)
		{
			case 0 :
	                    return 0;
			case 1 :
	                    return 20;
			case 2 :
	                    return 25;
			case 3 :
	                    return 33;
			case 4 :
	                    return 37;
			case 5 :
	                    return 41;
			case 6 :
	                    return 45;
			case 7 :
	                    return 47;
			case 8 :
	                    return 77;
			case 9 :
	                    return 80;
			case 10 :
	                    return 83;
			case 11 :
	                    return 100;
			case 12 :
	                    return 102;
			case 13 :
	                    return 114;
			case 14 :
	                    return 124;
			case 15 :
	                    return 132;
			case 16 :
	                    return 140;
			case 17 :
	                    return 144;
			case 18 :
	                    return 184;
			case 19 :
	                    return 214;
			case 20 :
	                    return 234;
			case 21 :
	                    return 240;
			case 22 :
	                    return 260;
			case 23 :
	                    return 264;
			case 24 :
	                    return 267;
			case 25 :
	                    return 269;
			case 26 :
	                    return 271;
			case 27 :
	                    return 272;
			case 28 :
	                    return 274;
			case 29 :
	                    return 276;
			case 30 :
	                    return 280;
			case 31 :
	                    return 284;
			case 32 :
	                    return 288;
			case 33 :
	                    return 296;
			case 34 :
	                    return 300;
			case 35 :
	                    return 307;
			case 36 :
	                    return 315;
			case 37 :
	                    return 319;
			case 38 :
	                    return 326;
			case 39 :
	                    return 358;
			case 40 :
	                    return 378;
			default :
				return 0;
		}
        }

	/// <summary>
	/// Field widths in characters. Their sum must stay equal to _fixedRecordLength, because
	/// building pads to these widths and parsing slices by them. The same numbers are repeated in
	/// each property setter and must change together. Out-of-range indexes return 0.
	/// </summary>
	public short tFieldLength(short fieldNumber)
        {
		switch (fieldNumber)
		{
			case 0 :
	                    return 20;
			case 1 :
	                    return 5;
			case 2 :
	                    return 8;
			case 3 :
	                    return 4;
			case 4 :
	                    return 4;
			case 5 :
	                    return 4;
			case 6 :
	                    return 2;
			case 7 :
	                    return 30;
			case 8 :
	                    return 3;
			case 9 :
	                    return 3;
			case 10 :
	                    return 17;
			case 11 :
	                    return 2;
			case 12 :
	                    return 12;
			case 13 :
	                    return 10;
			case 14 :
	                    return 8;
			case 15 :
	                    return 8;
			case 16 :
	                    return 4;
			case 17 :
	                    return 40;
			case 18 :
	                    return 30;
			case 19 :
	                    return 20;
			case 20 :
	                    return 6;
			case 21 :
	                    return 20;
			case 22 :
	                    return 4;
			case 23 :
	                    return 3;
			case 24 :
	                    return 2;
			case 25 :
	                    return 2;
			case 26 :
	                    return 1;
			case 27 :
	                    return 2;
			case 28 :
	                    return 2;
			case 29 :
	                    return 4;
			case 30 :
	                    return 4;
			case 31 :
	                    return 4;
			case 32 :
	                    return 8;
			case 33 :
	                    return 4;
			case 34 :
	                    return 7;
			case 35 :
	                    return 8;
			case 36 :
	                    return 4;
			case 37 :
	                    return 7;
			case 38 :
	                    return 32;
			case 39 :
	                    return 20;
			case 40 :
	                    return 48;
			default :
				return 0;
		}
        }

        /// <summary>
        /// Returns the stored value as kept by its setter: padded, or trimmed when AutoTrimFields
        /// was on. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
		switch (fieldNumber)
		{
			case 0 :
				return InvestigativeNum;
			case 1 :
				return Seq;
			case 2 :
				return EntryDate;
			case 3 :
				return EntryTime;
			case 4 :
				return Year;
			case 5 :
				return Make;
			case 6 :
				return Style;
			case 7 :
				return Model;
			case 8 :
				return Color1;
			case 9 :
				return Color2;
			case 10 :
				return VIN;
			case 11 :
				return RegState;
			case 12 :
				return RegNum;
			case 13 :
				return PlateType;
			case 14 :
				return RegExpDate;
			case 15 :
				return RegRevokedDate;
			case 16 :
				return NIBRSPropertyCode;
			case 17 :
				return VehComments;
			case 18 :
				return OtherComments;
			case 19 :
				return HullSN;
			case 20 :
				return CoastGuardDocNum;
			case 21 :
				return OwnerAppliedNum;
			case 22 :
				return BoatBrand;
			case 23 :
				return BoatType;
			case 24 :
				return HullMaterial;
			case 25 :
				return HullShape;
			case 26 :
				return EPD;
			case 27 :
				return Propulsion;
			case 28 :
				return BoatCategory;
			case 29 :
				return BoatMake;
			case 30 :
				return BoatLength;
			case 31 :
				return EPDAmount;
			case 32 :
				return CreatedDate;
			case 33 :
				return CreatedTime;
			case 34 :
				return CreatedID;
			case 35 :
				return ModifiedDate;
			case 36 :
				return ModifiedTime;
			case 37 :
				return ModifiedID;
			case 38 :
				return VehID;
			case 39 :
				return PropertyNumIfUsed;
			case 40 :
				return Filler;
			default :
				return string.Empty;
		}
        }

    	/// <summary>
    	/// Assigns through the property setter, so truncation and padding or trimming apply. An
    	/// unknown index is ignored. fieldValue must not be null, because each setter reads its
    	/// Length first.
    	/// </summary>
    	public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
		switch (fieldNumber)
		{
			case 0 :
				InvestigativeNum = fieldValue;
				break;
			case 1 :
				Seq = fieldValue;
				break;
			case 2 :
				EntryDate = fieldValue;
				break;
			case 3 :
				EntryTime = fieldValue;
				break;
			case 4 :
				Year = fieldValue;
				break;
			case 5 :
				Make = fieldValue;
				break;
			case 6 :
				Style = fieldValue;
				break;
			case 7 :
				Model = fieldValue;
				break;
			case 8 :
				Color1 = fieldValue;
				break;
			case 9 :
				Color2 = fieldValue;
				break;
			case 10 :
				VIN = fieldValue;
				break;
			case 11 :
				RegState = fieldValue;
				break;
			case 12 :
				RegNum = fieldValue;
				break;
			case 13 :
				PlateType = fieldValue;
				break;
			case 14 :
				RegExpDate = fieldValue;
				break;
			case 15 :
				RegRevokedDate = fieldValue;
				break;
			case 16 :
				NIBRSPropertyCode = fieldValue;
				break;
			case 17 :
				VehComments = fieldValue;
				break;
			case 18 :
				OtherComments = fieldValue;
				break;
			case 19 :
				HullSN = fieldValue;
				break;
			case 20 :
				CoastGuardDocNum = fieldValue;
				break;
			case 21 :
				OwnerAppliedNum = fieldValue;
				break;
			case 22 :
				BoatBrand = fieldValue;
				break;
			case 23 :
				BoatType = fieldValue;
				break;
			case 24 :
				HullMaterial = fieldValue;
				break;
			case 25 :
				HullShape = fieldValue;
				break;
			case 26 :
				EPD = fieldValue;
				break;
			case 27 :
				Propulsion = fieldValue;
				break;
			case 28 :
				BoatCategory = fieldValue;
				break;
			case 29 :
				BoatMake = fieldValue;
				break;
			case 30 :
				BoatLength = fieldValue;
				break;
			case 31 :
				EPDAmount = fieldValue;
				break;
			case 32 :
				CreatedDate = fieldValue;
				break;
			case 33 :
				CreatedTime = fieldValue;
				break;
			case 34 :
				CreatedID = fieldValue;
				break;
			case 35 :
				ModifiedDate = fieldValue;
				break;
			case 36 :
				ModifiedTime = fieldValue;
				break;
			case 37 :
				ModifiedID = fieldValue;
				break;
			case 38 :
				VehID = fieldValue;
				break;
			case 39 :
				PropertyNumIfUsed = fieldValue;
				break;
			case 40 :
				Filler = fieldValue;
				break;
		}
        }

	/// <summary>
	/// Each field goes through its setter with an empty string. It ends as spaces of its width, or
	/// empty when AutoTrimFields is on.
	/// </summary>
	public void tClearRec()
        {
		for (short x = 0; x <= (tFieldCount - 1); x++)
		{
		     tSetFieldValue(x, string.Empty);
		}
        }

    	/// <summary>
    	/// Copies another record by passing its built tRecBuffer text through this object's parser.
    	/// A null source or a type with another name clears this record with an empty buffer.
    	/// </summary>
    	public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A different type with the same name
                    // passes this check, but GetValue then throws because the property belongs to
                    // this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The parse applies this object's AutoTrimFields setting, so the copy's
                        // padding can differ from the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any exception from the lookup or the copy resets every field from an empty
                // buffer.
                tRecBuffer = string.Empty;
            }
        }

	#endregion

	#region properties

	/// <summary>
	/// Every setter follows this pattern with its own width. A longer value is cut to its first N
	/// characters without trimming, even when AutoTrimFields is on; otherwise GetAutoTrimmedField
	/// pads or trims it. Example with width 20 and trimming off: "AB" is stored as "AB" plus 18
	/// spaces, and a 25-character value keeps characters 1-20. A null value throws at the Length
	/// check.
	/// </summary>
	public string InvestigativeNum
	{
		get { return _investigativeNum; }
		set
		{
			if (value.Length > 20)
			{
				_investigativeNum = value.Substring(0, 20);
			}
			else
			{
				_investigativeNum = GetAutoTrimmedField(value, 20);
			}
		}
	}

	public string Seq
	{
		get { return _seq; }
		set
		{
			if (value.Length > 5)
			{
				_seq = value.Substring(0, 5);
			}
			else
			{
				_seq = GetAutoTrimmedField(value, 5);
			}
		}
	}

	public string EntryDate
	{
		get { return _entryDate; }
		set
		{
			if (value.Length > 8)
			{
				_entryDate = value.Substring(0, 8);
			}
			else
			{
				_entryDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string EntryTime
	{
		get { return _entryTime; }
		set
		{
			if (value.Length > 4)
			{
				_entryTime = value.Substring(0, 4);
			}
			else
			{
				_entryTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string Year
	{
		get { return _year; }
		set
		{
			if (value.Length > 4)
			{
				_year = value.Substring(0, 4);
			}
			else
			{
				_year = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string Make
	{
		get { return _make; }
		set
		{
			if (value.Length > 4)
			{
				_make = value.Substring(0, 4);
			}
			else
			{
				_make = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string Style
	{
		get { return _style; }
		set
		{
			if (value.Length > 2)
			{
				_style = value.Substring(0, 2);
			}
			else
			{
				_style = GetAutoTrimmedField(value, 2);
			}
		}
	}

	/// <summary>
	/// Width 30, the widest vehicle field before the comment fields.
	/// </summary>
	public string Model
	{
		get { return _model; }
		set
		{
			if (value.Length > 30)
			{
				_model = value.Substring(0, 30);
			}
			else
			{
				_model = GetAutoTrimmedField(value, 30);
			}
		}
	}

	public string Color1
	{
		get { return _color1; }
		set
		{
			if (value.Length > 3)
			{
				_color1 = value.Substring(0, 3);
			}
			else
			{
				_color1 = GetAutoTrimmedField(value, 3);
			}
		}
	}

	public string Color2
	{
		get { return _color2; }
		set
		{
			if (value.Length > 3)
			{
				_color2 = value.Substring(0, 3);
			}
			else
			{
				_color2 = GetAutoTrimmedField(value, 3);
			}
		}
	}

	/// <summary>
	/// Width 17 at offset 83; longer input keeps only its first 17 characters.
	/// </summary>
	public string VIN
	{
		get { return _vIN; }
		set
		{
			if (value.Length > 17)
			{
				_vIN = value.Substring(0, 17);
			}
			else
			{
				_vIN = GetAutoTrimmedField(value, 17);
			}
		}
	}

	public string RegState
	{
		get { return _regState; }
		set
		{
			if (value.Length > 2)
			{
				_regState = value.Substring(0, 2);
			}
			else
			{
				_regState = GetAutoTrimmedField(value, 2);
			}
		}
	}

	public string RegNum
	{
		get { return _regNum; }
		set
		{
			if (value.Length > 12)
			{
				_regNum = value.Substring(0, 12);
			}
			else
			{
				_regNum = GetAutoTrimmedField(value, 12);
			}
		}
	}

	public string PlateType
	{
		get { return _plateType; }
		set
		{
			if (value.Length > 10)
			{
				_plateType = value.Substring(0, 10);
			}
			else
			{
				_plateType = GetAutoTrimmedField(value, 10);
			}
		}
	}

	public string RegExpDate
	{
		get { return _regExpDate; }
		set
		{
			if (value.Length > 8)
			{
				_regExpDate = value.Substring(0, 8);
			}
			else
			{
				_regExpDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string RegRevokedDate
	{
		get { return _regRevokedDate; }
		set
		{
			if (value.Length > 8)
			{
				_regRevokedDate = value.Substring(0, 8);
			}
			else
			{
				_regRevokedDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string NIBRSPropertyCode
	{
		get { return _nIBRSPropertyCode; }
		set
		{
			if (value.Length > 4)
			{
				_nIBRSPropertyCode = value.Substring(0, 4);
			}
			else
			{
				_nIBRSPropertyCode = GetAutoTrimmedField(value, 4);
			}
		}
	}

	/// <summary>
	/// Width 40, the widest field except VehID and Filler.
	/// </summary>
	public string VehComments
	{
		get { return _vehComments; }
		set
		{
			if (value.Length > 40)
			{
				_vehComments = value.Substring(0, 40);
			}
			else
			{
				_vehComments = GetAutoTrimmedField(value, 40);
			}
		}
	}

	public string OtherComments
	{
		get { return _otherComments; }
		set
		{
			if (value.Length > 30)
			{
				_otherComments = value.Substring(0, 30);
			}
			else
			{
				_otherComments = GetAutoTrimmedField(value, 30);
			}
		}
	}

	public string HullSN
	{
		get { return _hullSN; }
		set
		{
			if (value.Length > 20)
			{
				_hullSN = value.Substring(0, 20);
			}
			else
			{
				_hullSN = GetAutoTrimmedField(value, 20);
			}
		}
	}

	public string CoastGuardDocNum
	{
		get { return _coastGuardDocNum; }
		set
		{
			if (value.Length > 6)
			{
				_coastGuardDocNum = value.Substring(0, 6);
			}
			else
			{
				_coastGuardDocNum = GetAutoTrimmedField(value, 6);
			}
		}
	}

	public string OwnerAppliedNum
	{
		get { return _ownerAppliedNum; }
		set
		{
			if (value.Length > 20)
			{
				_ownerAppliedNum = value.Substring(0, 20);
			}
			else
			{
				_ownerAppliedNum = GetAutoTrimmedField(value, 20);
			}
		}
	}

	public string BoatBrand
	{
		get { return _boatBrand; }
		set
		{
			if (value.Length > 4)
			{
				_boatBrand = value.Substring(0, 4);
			}
			else
			{
				_boatBrand = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string BoatType
	{
		get { return _boatType; }
		set
		{
			if (value.Length > 3)
			{
				_boatType = value.Substring(0, 3);
			}
			else
			{
				_boatType = GetAutoTrimmedField(value, 3);
			}
		}
	}

	public string HullMaterial
	{
		get { return _hullMaterial; }
		set
		{
			if (value.Length > 2)
			{
				_hullMaterial = value.Substring(0, 2);
			}
			else
			{
				_hullMaterial = GetAutoTrimmedField(value, 2);
			}
		}
	}

	public string HullShape
	{
		get { return _hullShape; }
		set
		{
			if (value.Length > 2)
			{
				_hullShape = value.Substring(0, 2);
			}
			else
			{
				_hullShape = GetAutoTrimmedField(value, 2);
			}
		}
	}

	/// <summary>
	/// Width 1: a value of two or more characters keeps only its first character. An empty value
	/// becomes one space unless trimming is on.
	/// </summary>
	public string EPD
	{
		get { return _ePD; }
		set
		{
			if (value.Length > 1)
			{
				_ePD = value.Substring(0, 1);
			}
			else
			{
				_ePD = GetAutoTrimmedField(value, 1);
			}
		}
	}

	public string Propulsion
	{
		get { return _propulsion; }
		set
		{
			if (value.Length > 2)
			{
				_propulsion = value.Substring(0, 2);
			}
			else
			{
				_propulsion = GetAutoTrimmedField(value, 2);
			}
		}
	}

	public string BoatCategory
	{
		get { return _boatCategory; }
		set
		{
			if (value.Length > 2)
			{
				_boatCategory = value.Substring(0, 2);
			}
			else
			{
				_boatCategory = GetAutoTrimmedField(value, 2);
			}
		}
	}

	public string BoatMake
	{
		get { return _boatMake; }
		set
		{
			if (value.Length > 4)
			{
				_boatMake = value.Substring(0, 4);
			}
			else
			{
				_boatMake = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string BoatLength
	{
		get { return _boatLength; }
		set
		{
			if (value.Length > 4)
			{
				_boatLength = value.Substring(0, 4);
			}
			else
			{
				_boatLength = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string EPDAmount
	{
		get { return _ePDAmount; }
		set
		{
			if (value.Length > 4)
			{
				_ePDAmount = value.Substring(0, 4);
			}
			else
			{
				_ePDAmount = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string CreatedDate
	{
		get { return _createdDate; }
		set
		{
			if (value.Length > 8)
			{
				_createdDate = value.Substring(0, 8);
			}
			else
			{
				_createdDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string CreatedTime
	{
		get { return _createdTime; }
		set
		{
			if (value.Length > 4)
			{
				_createdTime = value.Substring(0, 4);
			}
			else
			{
				_createdTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string CreatedID
	{
		get { return _createdID; }
		set
		{
			if (value.Length > 7)
			{
				_createdID = value.Substring(0, 7);
			}
			else
			{
				_createdID = GetAutoTrimmedField(value, 7);
			}
		}
	}

	public string ModifiedDate
	{
		get { return _modifiedDate; }
		set
		{
			if (value.Length > 8)
			{
				_modifiedDate = value.Substring(0, 8);
			}
			else
			{
				_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string ModifiedTime
	{
		get { return _modifiedTime; }
		set
		{
			if (value.Length > 4)
			{
				_modifiedTime = value.Substring(0, 4);
			}
			else
			{
				_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

	public string ModifiedID
	{
		get { return _modifiedID; }
		set
		{
			if (value.Length > 7)
			{
				_modifiedID = value.Substring(0, 7);
			}
			else
			{
				_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}
	}

	/// <summary>
	/// Width 32 at offset 326, the widest field except Filler.
	/// </summary>
	public string VehID
	{
		get { return _vehID; }
		set
		{
			if (value.Length > 32)
			{
				_vehID = value.Substring(0, 32);
			}
			else
			{
				_vehID = GetAutoTrimmedField(value, 32);
			}
		}
	}

	public string PropertyNumIfUsed
	{
		get { return _propertyNumIfUsed; }
		set
		{
			if (value.Length > 20)
			{
				_propertyNumIfUsed = value.Substring(0, 20);
			}
			else
			{
				_propertyNumIfUsed = GetAutoTrimmedField(value, 20);
			}
		}
	}

	/// <summary>
	/// Last field: width 48 at offset 378, ending the record at 426.
	/// </summary>
	public string Filler
	{
		get { return _filler; }
		set
		{
			if (value.Length > 48)
			{
				_filler = value.Substring(0, 48);
			}
			else
			{
				_filler = GetAutoTrimmedField(value, 48);
			}
		}
	}

	#endregion

	#region private functions

	/// <summary>
	/// Called only with values no longer than fieldLength. With trimming on, it strips leading and
	/// trailing whitespace and ignores the width, so " AB " becomes "AB". With trimming off, it
	/// pads on the right, so "AB" with width 4 becomes "AB" plus two spaces.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		if(_autoTrimFields)
		{
			return fieldValue.Trim();
		}
		return fieldValue.PadRight(fieldLength);
	}

	private void PrepAddToRecord()
	{
		_recordToBuild = string.Empty;
	}

	/// <summary>
	/// A positive fieldLength pads the text before appending it. Zero or a negative length appends
	/// the text unchanged. Padding never truncates, so a field longer than fieldLength would shift
	/// every later field right.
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
	/// Starts a parse. The cursor is 1-based, so GetField subtracts 1 before calling Substring.
	/// </summary>
	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}

	/// <summary>
	/// Returns the next fieldLength characters and advances the cursor. With fieldLength zero or
	/// less, it returns everything left and ends the parse. Once the cursor is -1, every call
	/// returns an empty string.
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
                    // Example: on a 426-character record the cursor stands at 427 after Filler,
                    // which is past the length, so the parse ends cleanly.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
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
            // Substring throws when the slice runs past the text or the text is null. The failing
            // field becomes empty, and every remaining field reads empty too.
            _nextStartField = -1;
            return string.Empty;
        }
		return retVal;
	}

	/// <summary>
	/// Pads a short record up to smallestLength. A record that is already that long or longer is
	/// returned unchanged, never cut. Example: a 400-character build with smallestLength 426 gains
	/// 26 trailing spaces.
	/// </summary>
	private string GetRecord(short smallestLength)
	{
		string retVal = string.Empty;
		if (_recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else
			{
				retVal = _recordToBuild;
			}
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
