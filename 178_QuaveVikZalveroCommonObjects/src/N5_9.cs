/*
 * Holds one fixed-width text record of 32 fields totalling 337 characters and converts between
 * that single string and one string property per field. Reading tRecBuffer walks field indexes 0
 * through 31, pads each stored value to its width and joins them. Writing tRecBuffer resets a
 * 1-based cursor, cuts consecutive slices of each field's width and hands each slice to the
 * matching property setter. Every property setter cuts over-long input to its width and either
 * right-pads or trims shorter input, depending on AutoTrimFields. tClone and AutoTrimFields both
 * work by sending the record through that buffer in both directions.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;

/// <summary>
/// Besides the field values, each instance keeps scratch state (_recordToBuild, _recordToSplit,
/// _nextStartField) used while tRecBuffer is read or written, so overlapping buffer operations on
/// one instance share that state.
/// </summary>
[Serializable]
public class N5_9 : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// Equals the sum of the 32 widths in tFieldLength, and also the last start offset plus its
    /// width (175 + 162). GetRecord pads the built record up to this length.
    /// </summary>
    private short _fixedRecordLength = 337;
    /// <summary>
    /// Bounds every index loop to 0 through 31. It must match the cases in the switch methods,
    /// because indexes outside them fall to the defaults.
    /// </summary>
    private int _fieldCount = 32;
    private bool _disposed;
    /// <summary>
    /// Every property setter reads this flag, so its value at the time of an assignment decides
    /// whether that value is padded or trimmed.
    /// </summary>
    private bool _autoTrimFields;
    private string _recordToSplit;
    /// <summary>
    /// 1-based position of the next unread character in _recordToSplit. A value of -1 means the
    /// split has ended, and every later GetField returns an empty string.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;

	public bool AutoTrimFields
	{
		get { return _autoTrimFields; }
		set
		{
			// The flag must change before the round trip below, because the property setters read
			// it when the buffer is split again. For example, turning it on turns a stored
			// DeptFDID of "123  " into "123".
			_autoTrimFields = value;
			//force the fields in the record to be reevaluated to apply trimming.
			tRecBuffer = tRecBuffer;
		}
	}
	public int tFieldCount
	{
		get { return _fieldCount; }
	}

	public short tFixedRecLen
	{
		get { return _fixedRecordLength; }
	}

	public string tRecBuffer
	{
		get
		{
			// Clears the shared build buffer; without this, each read would append to the previous
			// result.
			PrepAddToRecord();
			for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
			{
				if (tFieldName(fieldNum) != "VarPortion")
				{
					// The setters already cap stored values at the field width, so PadRight gives
					// exactly tFieldLength characters, and -1 tells AddToRecord to append without
					// more padding. For example, a trimmed "7" for the 3-wide Exposure becomes "7
					// ".
					AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
				}
				else
				{
					AddToRecord(tGetFieldValue(fieldNum), -1);
				}
			}
			// Passing tFixedRecLen makes the result at least 337 characters long.
			return GetRecord(tFixedRecLen);
		}
		set
		{
			// Starts the cursor at the first character. A null value is stored as it is, makes the
			// first GetField fail internally, and so gives every field empty input.
			PrepGetField(value);
			for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
			{
				if (tFieldName(fieldNum) != "VarPortion")
				{
					// Slices are taken in index order without tFieldStartPosition, so field order
					// and widths alone decide where each value is read. With a 100-character
					// input, fields 0 to 14 are filled, but InQuartersTime (offsets 98 to 101)
					// crosses the end and it and all later fields get an empty string.
					tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
				}
				else
				{
					tSetFieldValue(fieldNum, GetField(-1));
				}
			}
		}
	}

    private string _deptState = string.Empty;
	public string DeptState
	{
		get { return _deptState; }
		set
		{
			// Over-long input is cut to its first 2 characters without trimming, even when
			// AutoTrimFields is on, so "A   " is stored as "A ". A null value throws on Length.
			// Each property setter below follows this pattern with its own width.
			if (value.Length > 2)
			{
				_deptState = value.Substring(0, 2);
			}
			else
			{
				// Input of 2 characters or fewer is right-padded to 2 ("A" becomes "A "), or
				// trimmed at both ends when AutoTrimFields is on.
				_deptState = GetAutoTrimmedField(value, 2);
			}
		}
	}

    private string _deptFDID = string.Empty;
	public string DeptFDID
	{
		get { return _deptFDID; }
		set
		{
			if (value.Length > 5)
			{
				_deptFDID = value.Substring(0, 5);
			}
			else
			{
				_deptFDID = GetAutoTrimmedField(value, 5);
			}
		}
	}

    private string _incidentNum = string.Empty;
	public string IncidentNum
	{
		get { return _incidentNum; }
		set
		{
			// This 20-character field occupies offsets 7 through 26, so its cap must stay in step
			// with tFieldLength and tFieldStartPosition.
			if (value.Length > 20)
			{
				_incidentNum = value.Substring(0, 20);
			}
			else
			{
				_incidentNum = GetAutoTrimmedField(value, 20);
			}
		}
	}

    private string _exposure = string.Empty;
	public string Exposure
	{
		get { return _exposure; }
		set
		{
			if (value.Length > 3)
			{
				_exposure = value.Substring(0, 3);
			}
			else
			{
				_exposure = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _iD = string.Empty;
	public string ID
	{
		get { return _iD; }
		set
		{
			if (value.Length > 7)
			{
				_iD = value.Substring(0, 7);
			}
			else
			{
				_iD = GetAutoTrimmedField(value, 7);
			}
		}
	}

    private string _seqDate = string.Empty;
	public string SeqDate
	{
		get { return _seqDate; }
		set
		{
			if (value.Length > 8)
			{
				_seqDate = value.Substring(0, 8);
			}
			else
			{
				_seqDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _seqTime = string.Empty;
	public string SeqTime
	{
		get { return _seqTime; }
		set
		{
			if (value.Length > 6)
			{
				_seqTime = value.Substring(0, 6);
			}
			else
			{
				_seqTime = GetAutoTrimmedField(value, 6);
			}
		}
	}

    private string _appType = string.Empty;
	public string AppType
	{
		get { return _appType; }
		set
		{
			if (value.Length > 3)
			{
				_appType = value.Substring(0, 3);
			}
			else
			{
				_appType = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _dispatchDate = string.Empty;
	public string DispatchDate
	{
		get { return _dispatchDate; }
		set
		{
			if (value.Length > 8)
			{
				_dispatchDate = value.Substring(0, 8);
			}
			else
			{
				_dispatchDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _dispatchTime = string.Empty;
	public string DispatchTime
	{
		get { return _dispatchTime; }
		set
		{
			if (value.Length > 4)
			{
				_dispatchTime = value.Substring(0, 4);
			}
			else
			{
				_dispatchTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _arrivalDate = string.Empty;
	public string ArrivalDate
	{
		get { return _arrivalDate; }
		set
		{
			if (value.Length > 8)
			{
				_arrivalDate = value.Substring(0, 8);
			}
			else
			{
				_arrivalDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _arrivalTime = string.Empty;
	public string ArrivalTime
	{
		get { return _arrivalTime; }
		set
		{
			if (value.Length > 4)
			{
				_arrivalTime = value.Substring(0, 4);
			}
			else
			{
				_arrivalTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _clearDate = string.Empty;
	public string ClearDate
	{
		get { return _clearDate; }
		set
		{
			if (value.Length > 8)
			{
				_clearDate = value.Substring(0, 8);
			}
			else
			{
				_clearDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _clearTime = string.Empty;
	public string ClearTime
	{
		get { return _clearTime; }
		set
		{
			if (value.Length > 4)
			{
				_clearTime = value.Substring(0, 4);
			}
			else
			{
				_clearTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _inQuartersDate = string.Empty;
	public string InQuartersDate
	{
		get { return _inQuartersDate; }
		set
		{
			if (value.Length > 8)
			{
				_inQuartersDate = value.Substring(0, 8);
			}
			else
			{
				_inQuartersDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _inQuartersTime = string.Empty;
	public string InQuartersTime
	{
		get { return _inQuartersTime; }
		set
		{
			if (value.Length > 4)
			{
				_inQuartersTime = value.Substring(0, 4);
			}
			else
			{
				_inQuartersTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _serviceDate = string.Empty;
	public string ServiceDate
	{
		get { return _serviceDate; }
		set
		{
			if (value.Length > 8)
			{
				_serviceDate = value.Substring(0, 8);
			}
			else
			{
				_serviceDate = GetAutoTrimmedField(value, 8);
			}
		}
	}

    private string _serviceTime = string.Empty;
	public string ServiceTime
	{
		get { return _serviceTime; }
		set
		{
			if (value.Length > 4)
			{
				_serviceTime = value.Substring(0, 4);
			}
			else
			{
				_serviceTime = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _numOfPeople = string.Empty;
	public string NumOfPeople
	{
		get { return _numOfPeople; }
		set
		{
			if (value.Length > 3)
			{
				_numOfPeople = value.Substring(0, 3);
			}
			else
			{
				_numOfPeople = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _station = string.Empty;
	public string Station
	{
		get { return _station; }
		set
		{
			if (value.Length > 6)
			{
				_station = value.Substring(0, 6);
			}
			else
			{
				_station = GetAutoTrimmedField(value, 6);
			}
		}
	}

    private string _use = string.Empty;
	public string Use
	{
		get { return _use; }
		set
		{
			if (value.Length > 2)
			{
				_use = value.Substring(0, 2);
			}
			else
			{
				_use = GetAutoTrimmedField(value, 2);
			}
		}
	}

    private string _action1 = string.Empty;
	public string Action1
	{
		get { return _action1; }
		set
		{
			if (value.Length > 3)
			{
				_action1 = value.Substring(0, 3);
			}
			else
			{
				_action1 = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _action2 = string.Empty;
	public string Action2
	{
		get { return _action2; }
		set
		{
			if (value.Length > 3)
			{
				_action2 = value.Substring(0, 3);
			}
			else
			{
				_action2 = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _action3 = string.Empty;
	public string Action3
	{
		get { return _action3; }
		set
		{
			if (value.Length > 3)
			{
				_action3 = value.Substring(0, 3);
			}
			else
			{
				_action3 = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _action4 = string.Empty;
	public string Action4
	{
		get { return _action4; }
		set
		{
			if (value.Length > 3)
			{
				_action4 = value.Substring(0, 3);
			}
			else
			{
				_action4 = GetAutoTrimmedField(value, 3);
			}
		}
	}

    private string _createdDate = string.Empty;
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

    private string _createdTime = string.Empty;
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

    private string _createdID = string.Empty;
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

    private string _modifiedDate = string.Empty;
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

    private string _modifiedTime = string.Empty;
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

    private string _modifiedID = string.Empty;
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

    private string _filler = string.Empty;
	public string Filler
	{
		get { return _filler; }
		set
		{
			// At 162 characters this field fills offsets 175 through 336 and ends the record.
			if (value.Length > 162)
			{
				_filler = value.Substring(0, 162);
			}
			else
			{
				_filler = GetAutoTrimmedField(value, 162);
			}
		}
	}

    /// <summary>
    /// Fields start as unpadded empty strings, so until a setter runs, tGetFieldValue returns ""
    /// for them while tRecBuffer still writes spaces in their place.
    /// </summary>
    public N5_9()
    {
    }

    public void Dispose()
    {
        // Only sets _disposed; no member of the class reads that flag.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        // The guard means repeated calls do nothing more.
        if (!_disposed)
        {
            _disposed = true;          
        }
    }

	/// <summary>
	/// Maps an index to a name. An index must mean the same field here and in tFieldByName,
	/// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue, because tRecBuffer
	/// combines them by index. Indexes outside 0 to 31 return an empty string.
	/// </summary>
	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return "DeptState";
			case 1:
				return "DeptFDID";
			case 2:
				return "IncidentNum";
			case 3:
				return "Exposure";
			case 4:
				return "ID";
			case 5:
				return "SeqDate";
			case 6:
				return "SeqTime";
			case 7:
				return "AppType";
			case 8:
				return "DispatchDate";
			case 9:
				return "DispatchTime";
			case 10:
				return "ArrivalDate";
			case 11:
				return "ArrivalTime";
			case 12:
				return "ClearDate";
			case 13:
				return "ClearTime";
			case 14:
				return "InQuartersDate";
			case 15:
				return "InQuartersTime";
			case 16:
				return "ServiceDate";
			case 17:
				return "ServiceTime";
			case 18:
				return "NumOfPeople";
			case 19:
				return "Station";
			case 20:
				return "Use";
			case 21:
				return "Action1";
			case 22:
				return "Action2";
			case 23:
				return "Action3";
			case 24:
				return "Action4";
			case 25:
				return "CreatedDate";
			case 26:
				return "CreatedTime";
			case 27:
				return "CreatedID";
			case 28:
				return "ModifiedDate";
			case 29:
				return "ModifiedTime";
			case 30:
				return "ModifiedID";
			case 31:
				return "Filler";
			default:
				return string.Empty;

		}
	}

	/// <summary>
	/// Does the reverse of tFieldName. Matching is case-sensitive, since a C# string switch
	/// compares ordinally, and an unknown name returns -1.
	/// </summary>
	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case "DeptState":
				return 0;
			case "DeptFDID":
				return 1;
			case "IncidentNum":
				return 2;
			case "Exposure":
				return 3;
			case "ID":
				return 4;
			case "SeqDate":
				return 5;
			case "SeqTime":
				return 6;
			case "AppType":
				return 7;
			case "DispatchDate":
				return 8;
			case "DispatchTime":
				return 9;
			case "ArrivalDate":
				return 10;
			case "ArrivalTime":
				return 11;
			case "ClearDate":
				return 12;
			case "ClearTime":
				return 13;
			case "InQuartersDate":
				return 14;
			case "InQuartersTime":
				return 15;
			case "ServiceDate":
				return 16;
			case "ServiceTime":
				return 17;
			case "NumOfPeople":
				return 18;
			case "Station":
				return 19;
			case "Use":
				return 20;
			case "Action1":
				return 21;
			case "Action2":
				return 22;
			case "Action3":
				return 23;
			case "Action4":
				return 24;
			case "CreatedDate":
				return 25;
			case "CreatedTime":
				return 26;
			case "CreatedID":
				return 27;
			case "ModifiedDate":
				return 28;
			case "ModifiedTime":
				return 29;
			case "ModifiedID":
				return 30;
			case "Filler":
				return 31;
			default:
				return -1;

		}
	}

		/// <summary>
		/// Returns 0-based offsets, each equal to the previous offset plus the previous width:
		/// IncidentNum is at 7 = 2 + 5 and Exposure at 27 = 7 + 20. An unknown index also returns
		/// 0, the same as field 0, so this value alone cannot tell them apart.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 0;
			case 1:
				return 2;
			case 2:
				return 7;
			case 3:
				return 27;
			case 4:
				return 30;
			case 5:
				return 37;
			case 6:
				return 45;
			case 7:
				return 51;
			case 8:
				return 54;
			case 9:
				return 62;
			case 10:
				return 66;
			case 11:
				return 74;
			case 12:
				return 78;
			case 13:
				return 86;
			case 14:
				return 90;
			case 15:
				return 98;
			case 16:
				return 102;
			case 17:
				return 110;
			case 18:
				return 114;
			case 19:
				return 117;
			case 20:
				return 123;
			case 21:
				return 125;
			case 22:
				return 128;
			case 23:
				return 131;
			case 24:
				return 134;
			case 25:
				return 137;
			case 26:
				return 145;
			case 27:
				return 149;
			case 28:
				return 156;
			case 29:
				return 164;
			case 30:
				return 168;
			case 31:
				return 175;
			default:
				return 0;

		}
	}

	/// <summary>
	/// These widths drive both building and splitting tRecBuffer and must equal the caps in the
	/// property setters. An unknown index returns 0.
	/// </summary>
	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 2;
			case 1:
				return 5;
			case 2:
				return 20;
			case 3:
				return 3;
			case 4:
				return 7;
			case 5:
				return 8;
			case 6:
				return 6;
			case 7:
				return 3;
			case 8:
				return 8;
			case 9:
				return 4;
			case 10:
				return 8;
			case 11:
				return 4;
			case 12:
				return 8;
			case 13:
				return 4;
			case 14:
				return 8;
			case 15:
				return 4;
			case 16:
				return 8;
			case 17:
				return 4;
			case 18:
				return 3;
			case 19:
				return 6;
			case 20:
				return 2;
			case 21:
				return 3;
			case 22:
				return 3;
			case 23:
				return 3;
			case 24:
				return 3;
			case 25:
				return 8;
			case 26:
				return 4;
			case 27:
				return 7;
			case 28:
				return 8;
			case 29:
				return 4;
			case 30:
				return 7;
			case 31:
				return 162;
			default:
				return 0;
		}
	}		
	
	/// <summary>
	/// Returns the stored value as it is: padded to full width, unless AutoTrimFields was on when
	/// it was set.
	/// </summary>
	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.DeptState;
			case 1:
				return this.DeptFDID;
			case 2:
				return this.IncidentNum;
			case 3:
				return this.Exposure;
			case 4:
				return this.ID;
			case 5:
				return this.SeqDate;
			case 6:
				return this.SeqTime;
			case 7:
				return this.AppType;
			case 8:
				return this.DispatchDate;
			case 9:
				return this.DispatchTime;
			case 10:
				return this.ArrivalDate;
			case 11:
				return this.ArrivalTime;
			case 12:
				return this.ClearDate;
			case 13:
				return this.ClearTime;
			case 14:
				return this.InQuartersDate;
			case 15:
				return this.InQuartersTime;
			case 16:
				return this.ServiceDate;
			case 17:
				return this.ServiceTime;
			case 18:
				return this.NumOfPeople;
			case 19:
				return this.Station;
			case 20:
				return this.Use;
			case 21:
				return this.Action1;
			case 22:
				return this.Action2;
			case 23:
				return this.Action3;
			case 24:
				return this.Action4;
			case 25:
				return this.CreatedDate;
			case 26:
				return this.CreatedTime;
			case 27:
				return this.CreatedID;
			case 28:
				return this.ModifiedDate;
			case 29:
				return this.ModifiedTime;
			case 30:
				return this.ModifiedID;
			case 31:
				return this.Filler;
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// Goes through the property setters, so the value is cut, padded or trimmed exactly as in a
	/// direct assignment. An unknown index is ignored, and a null value throws inside the setter.
	/// </summary>
	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				this.DeptState = fieldValue;
				break;
			case 1:
				this.DeptFDID = fieldValue;
				break;
			case 2:
				this.IncidentNum = fieldValue;
				break;
			case 3:
				this.Exposure = fieldValue;
				break;
			case 4:
				this.ID = fieldValue;
				break;
			case 5:
				this.SeqDate = fieldValue;
				break;
			case 6:
				this.SeqTime = fieldValue;
				break;
			case 7:
				this.AppType = fieldValue;
				break;
			case 8:
				this.DispatchDate = fieldValue;
				break;
			case 9:
				this.DispatchTime = fieldValue;
				break;
			case 10:
				this.ArrivalDate = fieldValue;
				break;
			case 11:
				this.ArrivalTime = fieldValue;
				break;
			case 12:
				this.ClearDate = fieldValue;
				break;
			case 13:
				this.ClearTime = fieldValue;
				break;
			case 14:
				this.InQuartersDate = fieldValue;
				break;
			case 15:
				this.InQuartersTime = fieldValue;
				break;
			case 16:
				this.ServiceDate = fieldValue;
				break;
			case 17:
				this.ServiceTime = fieldValue;
				break;
			case 18:
				this.NumOfPeople = fieldValue;
				break;
			case 19:
				this.Station = fieldValue;
				break;
			case 20:
				this.Use = fieldValue;
				break;
			case 21:
				this.Action1 = fieldValue;
				break;
			case 22:
				this.Action2 = fieldValue;
				break;
			case 23:
				this.Action3 = fieldValue;
				break;
			case 24:
				this.Action4 = fieldValue;
				break;
			case 25:
				this.CreatedDate = fieldValue;
				break;
			case 26:
				this.CreatedTime = fieldValue;
				break;
			case 27:
				this.CreatedID = fieldValue;
				break;
			case 28:
				this.ModifiedDate = fieldValue;
				break;
			case 29:
				this.ModifiedTime = fieldValue;
				break;
			case 30:
				this.ModifiedID = fieldValue;
				break;
			case 31:
				this.Filler = fieldValue;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Set all fields in record to empty strings
	/// </summary>
	public void tClearRec()
	{
		for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
		{
			// Empty input becomes spaces of the field width, or "" when AutoTrimFields is on, so
			// afterwards tRecBuffer is 337 spaces either way.
			tSetFieldValue(fieldNum, string.Empty);
		}
	}

	/// <summary>
	/// Set values of all fields in this record to the same as those in the passed record object.
	/// Passed object must be exact same construct as prior to calling this method.
	/// </summary>
	public void tClone(object sourceRecObj)
	{
		// Only the short type name is compared, not the namespace. For a source that passes, this
		// type's tRecBuffer property is read from it, and any exception from that read lands in
		// the catch. Each failure path assigns an empty buffer, whose first GetField fails and
		// ends the split, so every field gets empty input.
		try
		{
			//if we were successful getting a Type then this object was of some type.
			if (sourceRecObj != null)
			{
				//if what we were passed is the same type as us then go on to clone the object.
				if (sourceRecObj.GetType().Name == this.GetType().Name)
				{
					//rather than have the source record object tell us all of its values, let it tell us in a single string,
                    //so we need only get the entire record buffer from the source and set our record buffer to it.
					tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					//make the record contain no meaningful data.
					tRecBuffer = string.Empty;
				}
			}
			else
			{
				//make the record contain no meaningful data.
				tRecBuffer = string.Empty;
			}
		}
		catch
		{
			//make the record contain no meaningful data.
			tRecBuffer = string.Empty;
		}
	}


	/// <summary>
	/// Returns a string of the passed fieldValue padded to the passed length
    ///  when _autoTrimFields is false, otherwise always returns a string with the field value 
    ///  trimmed prior to return.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		// For Exposure (width 3), "7" becomes "7  " with the flag off and stays "7" with it on.
		if (!_autoTrimFields)
		{
			return fieldValue.PadRight(fieldLength);
		}
		else
		{
			// Trim also removes leading whitespace, so " A" is stored as "A" and later rebuilt as
			// "A ", which moves the character within the field.
			return fieldValue.Trim();
		}
	}//end GetAutoTrimmedField function


	private void PrepAddToRecord()
	{
		// Must run before any AddToRecord, because the builder is instance state kept between
		// reads.
		this._recordToBuild = string.Empty;
	}

	private void AddToRecord(string field, short fieldLength)
	{
		// A positive length pads the piece before appending it. Zero or a negative length appends
		// it unchanged, and tRecBuffer always passes -1.
		if (fieldLength > 0)
		{

			// Each call builds a new string by concatenation, so building the record costs one
			// copy per field.
			this._recordToBuild = this._recordToBuild + (field.PadRight(fieldLength));
		}
		else
		{
			this._recordToBuild = this._recordToBuild + field;
		}
	}

	private void PrepGetField(string entireRecord)
	{
		this._recordToSplit = entireRecord;
		// The cursor is 1-based, hence the -1 in GetField's Substring calls.
		this._nextStartField = 1;
	}

	private string GetField(short fieldLength)
	{
		string returnString = string.Empty;
		try
		{
			// Once the cursor is -1, every call returns the empty string without reading the
			// input.
			if (this._nextStartField > 0)
			{
				if (fieldLength > 0)
				{
					// Substring throws when fewer than fieldLength characters remain. The catch
					// turns that into an empty result that also ends the split.
					returnString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
					this._nextStartField = (short)(this._nextStartField + fieldLength);
					// Landing one past the end also ends the split: after Filler on a
					// 337-character input the cursor is 176 + 162 = 338 > 337, so it becomes -1.
					// With a longer input the cursor stays positive, and characters past the last
					// field are ignored.
					if (this._nextStartField > this._recordToSplit.Length)
					{
						this._nextStartField = -1;
					}
				}
				else
				{
					// A length of zero or below takes the whole rest of the input and ends the
					// split.
					returnString = this._recordToSplit.Substring(this._nextStartField - 1);
					this._nextStartField = -1;
				}//end if fieldLength
			}//end if _nextStartField
		}
		catch
		{
			// This is also reached for a null input, through the null reference on Substring.
			this._nextStartField = -1;
			return string.Empty;
		}//end try/catch

		return returnString;

	}

	private string GetRecord(short smallestLength)
	{
		string returnVal = string.Empty;
		// A shorter buffer is right-padded to smallestLength, and the Substring then changes
		// nothing because the padded length is exact. A buffer that is already long enough is
		// returned whole and never cut.
		if (this._recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else
			{
				returnVal = this._recordToBuild;
			}
		}
		else
		{
			returnVal = this._recordToBuild;
		}

		return returnVal;

	}
}
}
