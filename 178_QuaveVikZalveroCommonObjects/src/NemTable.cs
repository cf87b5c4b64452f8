/*
 * Holds one 1089-character fixed-width text record of fifteen fields, two of them 500 characters
 * wide, and converts between that record and its field values. Setters cap each value at its width
 * and pad or trim it according to AutoTrimFields. The tRecBuffer getter concatenates the padded
 * fields in field-number order, and its setter slices an incoming record back into them with a
 * one-based cursor. Lookups by field number or name let callers handle the record generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class NemTable : IDisposable, IZalveroCommonObject
	{
		private bool disposed = false;
		/// <summary>
		/// 5+10+2+500+10+20+1+8+4+7+8+4+7+3+500 = 1089, which is also filler's start 589 plus its
		/// width 500; keep this value in step with the field tables.
		/// </summary>
		private short fixedRecordLength = 1089;
		/// <summary>
		/// Fields are numbered 0 to 14 in every table, and this count bounds each loop over them.
		/// </summary>
		private System.Int32 fieldCount = 15;
		/// <summary>
		/// Empty defaults make a new instance produce 1089 spaces.
		/// </summary>
		private string _table = "";
		private string _code = "";
		private string _state = "";
		private string _desc = "";
		private string _nemsisCode = "";
		private string _stateCode = "";
		private string _activeYN = "";
		private string _createdDate = "";
		private string _createdTime = "";
		private string _createdID = "";
		private string _modifiedDate = "";
		private string _modifiedTime = "";
		private string _modifiedID = "";
		private string _modifiedInSystem = "";
		private string _filler = "";
		private bool autoTrimFields = false;
		/// <summary>
		/// Parse cursor and build buffer, kept between helper calls during one tRecBuffer read or
		/// write on this instance.
		/// </summary>
		private string recordToSplit = null;
		private short nextStartField = 0;
		private	string recordToBuild = null;

		public NemTable()
		{
		}
		/// <summary>
		/// Dispose(bool) only flips the disposed flag once; repeat calls do nothing more.
		/// </summary>
		public void Dispose()
		{
			// Take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if(!this.disposed)
			{
				this.disposed = true;
			}
		}
		/// <summary>
		/// Off by default, so stored values are kept space-padded to their width.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return this.autoTrimFields;
			}
			set
			{
				this.autoTrimFields = value;
				// Reassigning the buffer to itself re-runs every value through its setter under
				// the new mode: code stored as "A1" plus eight spaces becomes "A1" when trimming
				// is switched on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// "TABLE1" keeps its first 5 characters, "TABLE"; shorter values are padded to 5 or
		/// trimmed. The same rule, with each field's own width, applies to every property below,
		/// and a null value throws at the Length check.
		/// </summary>
		public String table
		{
			set
			{
				// The cut value is not trimmed, even in trim mode.
				if(value.Length > 5)
				{
					this._table = value.Substring(0,5);
				}
				else
				{
					this._table = GetAutoTrimmedField(value, 5);
				}
			}
			get
			{
				return this._table;
			}
		}
		public String code
		{
			set
			{
				if(value.Length > 10)
				{
					this._code = value.Substring(0,10);
				}
				else
				{
					this._code = GetAutoTrimmedField(value, 10);
				}
			}
			get
			{
				return this._code;
			}
		}
		public String state
		{
			set
			{
				if(value.Length > 2)
				{
					this._state = value.Substring(0,2);
				}
				else
				{
					this._state = GetAutoTrimmedField(value, 2);
				}
			}
			get
			{
				return this._state;
			}
		}
		/// <summary>
		/// 500 wide at offsets 17 to 516, so it sets where every later field begins.
		/// </summary>
		public String desc
		{
			set
			{
				if(value.Length > 500)
				{
					this._desc = value.Substring(0,500);
				}
				else
				{
					this._desc = GetAutoTrimmedField(value, 500);
				}
			}
			get
			{
				return this._desc;
			}
		}
		public String nemsisCode
		{
			set
			{
				if(value.Length > 10)
				{
					this._nemsisCode = value.Substring(0,10);
				}
				else
				{
					this._nemsisCode = GetAutoTrimmedField(value, 10);
				}
			}
			get
			{
				return this._nemsisCode;
			}
		}
		public String stateCode
		{
			set
			{
				if(value.Length > 20)
				{
					this._stateCode = value.Substring(0,20);
				}
				else
				{
					this._stateCode = GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._stateCode;
			}
		}
		public String activeYN
		{
			set
			{
				if(value.Length > 1)
				{
					this._activeYN = value.Substring(0,1);
				}
				else
				{
					this._activeYN = GetAutoTrimmedField(value, 1);
				}
			}
			get
			{
				return this._activeYN;
			}
		}
		public String CreatedDate
		{
			set
			{
				if(value.Length > 8)
				{
					this._createdDate = value.Substring(0,8);
				}
				else
				{
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._createdDate;
			}
		}
		public String CreatedTime
		{
			set
			{
				if(value.Length > 4)
				{
					this._createdTime = value.Substring(0,4);
				}
				else
				{
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._createdTime;
			}
		}
		public String CreatedID
		{
			set
			{
				if(value.Length > 7)
				{
					this._createdID = value.Substring(0,7);
				}
				else
				{
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._createdID;
			}
		}
		public String modifiedDate
		{
			set
			{
				if(value.Length > 8)
				{
					this._modifiedDate = value.Substring(0,8);
				}
				else
				{
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
			get
			{
				return this._modifiedDate;
			}
		}
		public String modifiedTime
		{
			set
			{
				if(value.Length > 4)
				{
					this._modifiedTime = value.Substring(0,4);
				}
				else
				{
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._modifiedTime;
			}
		}
		public String modifiedID
		{
			set
			{
				if(value.Length > 7)
				{
					this._modifiedID = value.Substring(0,7);
				}
				else
				{
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
			get
			{
				return this._modifiedID;
			}
		}
		/// <summary>
		/// Three characters at offsets 586 to 588, just before filler.
		/// </summary>
		public String modifiedInSystem
		{
			set
			{
				if(value.Length > 3)
				{
					this._modifiedInSystem = value.Substring(0,3);
				}
				else
				{
					this._modifiedInSystem = GetAutoTrimmedField(value, 3);
				}
			}
			get
			{
				return this._modifiedInSystem;
			}
		}
		/// <summary>
		/// Final 500 characters, offsets 589 to 1088.
		/// </summary>
		public String filler
		{
			set
			{
				if(value.Length > 500)
				{
					this._filler = value.Substring(0,500);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 500);
				}
			}
			get
			{
				return this._filler;
			}
		}
		public int tFieldCount
		{
			get
			{
				return this.fieldCount;
			}
		}
		/// <summary>
		/// Returns the exact property name, whose case varies between fields; numbers outside 0 to
		/// 14 give "".
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "table";
				case 1:
					return "code";
				case 2:
					return "state";
				case 3:
					return "desc";
				case 4:
					return "nemsisCode";
				case 5:
					return "stateCode";
				case 6:
					return "activeYN";
				case 7:
					return "CreatedDate";
				case 8:
					return "CreatedTime";
				case 9:
					return "CreatedID";
				case 10:
					return "modifiedDate";
				case 11:
					return "modifiedTime";
				case 12:
					return "modifiedID";
				case 13:
					return "modifiedInSystem";
				case 14:
					return "filler";
				default:
					return "";
			}
		}
		/// <summary>
		/// Case-sensitive: "CreatedDate" returns 7, but "ModifiedDate" returns -1 because the
		/// property here is "modifiedDate".
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "table":
					return 0;
				case "code":
					return 1;
				case "state":
					return 2;
				case "desc":
					return 3;
				case "nemsisCode":
					return 4;
				case "stateCode":
					return 5;
				case "activeYN":
					return 6;
				case "CreatedDate":
					return 7;
				case "CreatedTime":
					return 8;
				case "CreatedID":
					return 9;
				case "modifiedDate":
					return 10;
				case "modifiedTime":
					return 11;
				case "modifiedID":
					return 12;
				case "modifiedInSystem":
					return 13;
				case "filler":
					return 14;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets, each being the previous offset plus the previous width: nemsisCode
		/// starts at 17 + 500 = 517. Unknown numbers return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 5;
				case 2:
					return 15;
				case 3:
					return 17;
				case 4:
					return 517;
				case 5:
					return 527;
				case 6:
					return 547;
				case 7:
					return 548;
				case 8:
					return 556;
				case 9:
					return 560;
				case 10:
					return 567;
				case 11:
					return 575;
				case 12:
					return 579;
				case 13:
					return 586;
				case 14:
					return 589;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Slicing and padding widths for tRecBuffer, matching the setters' literal limits; unknown
		/// numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 5;
				case 1:
					return 10;
				case 2:
					return 2;
				case 3:
					return 500;
				case 4:
					return 10;
				case 5:
					return 20;
				case 6:
					return 1;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 7;
				case 13:
					return 3;
				case 14:
					return 500;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.table;
				case 1:
					return this.code;
				case 2:
					return this.state;
				case 3:
					return this.desc;
				case 4:
					return this.nemsisCode;
				case 5:
					return this.stateCode;
				case 6:
					return this.activeYN;
				case 7:
					return this.CreatedDate;
				case 8:
					return this.CreatedTime;
				case 9:
					return this.CreatedID;
				case 10:
					return this.modifiedDate;
				case 11:
					return this.modifiedTime;
				case 12:
					return this.modifiedID;
				case 13:
					return this.modifiedInSystem;
				case 14:
					return this.filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Routes through the properties so width limits apply; unknown numbers change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.table = fieldValue;
					break;
				case 1:
					this.code = fieldValue;
					break;
				case 2:
					this.state = fieldValue;
					break;
				case 3:
					this.desc = fieldValue;
					break;
				case 4:
					this.nemsisCode = fieldValue;
					break;
				case 5:
					this.stateCode = fieldValue;
					break;
				case 6:
					this.activeYN = fieldValue;
					break;
				case 7:
					this.CreatedDate = fieldValue;
					break;
				case 8:
					this.CreatedTime = fieldValue;
					break;
				case 9:
					this.CreatedID = fieldValue;
					break;
				case 10:
					this.modifiedDate = fieldValue;
					break;
				case 11:
					this.modifiedTime = fieldValue;
					break;
				case 12:
					this.modifiedID = fieldValue;
					break;
				case 13:
					this.modifiedInSystem = fieldValue;
					break;
				case 14:
					this.filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Empty input leaves each field as full-width spaces, or "" when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for(short intCtr = 0; intCtr <= this.tFieldCount - 1; intCtr++ )
			{
				this.tSetFieldValue(intCtr, "");
			}
		}
		/// <summary>
		/// Copies another instance by parsing its record string; a null source, a different short
		/// type name or any thrown exception clears all fields instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = "";
					}
				}
				else
				{
					this.tRecBuffer = "";
				}
			}
			catch
			{
				this.tRecBuffer = "";
			}
		}
		/// <summary>
		/// Each field is padded to its width before appending, so the built string is exactly 1089
		/// characters before GetRecord.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				this.PrepAddToRecord();
				for(short intCtr = 0; intCtr <= this.tFieldCount - 1; intCtr++)
				{
					if(this.tFieldName(intCtr) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(intCtr).PadRight(this.tFieldLength(intCtr)), -1);
					}
					else if(this.tFieldName(intCtr) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(intCtr), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			// Fields are filled in number order from a single cursor, so a field's position comes
			// only from the widths before it.
			set
			{
				this.PrepGetField(value);
				for(short intCtr = 0; intCtr <= this.tFieldCount - 1; intCtr++)
				{
					if(this.tFieldName(intCtr) != "VarPortion")
					{
						this.tSetFieldValue(intCtr, this.GetField(this.tFieldLength(intCtr)));
					}
					else if(this.tFieldName(intCtr) == "VarPortion")
					{
						this.tSetFieldValue(intCtr, this.GetField(-1));
					}
				}
			}
		}
		public short tFixedRecLen
		{
			get
			{
				return this.fixedRecordLength;
			}
		}
		/// <summary>
		/// Only called for values no longer than the width: trims in trim mode, otherwise
		/// right-pads to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(this.autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return (fieldValue.PadRight(fieldLength));
			}
		}
		private void PrepAddToRecord()
		{
			this.recordToBuild = "";
		}
		/// <summary>
		/// tRecBuffer passes -1, so the already-padded value is appended as is.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				this.recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this.recordToBuild += field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this.recordToSplit = entireRecord;
			this.nextStartField = 1;
		}
		/// <summary>
		/// For a 300-character record, table, code and state take offsets 0 to 16 and leave the
		/// cursor at 18. desc then needs offsets 17 to 516, so Substring throws and the catch sets
		/// the cursor to -1. desc and all later fields come back as "".
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnedValue = "";
			try
			{
				if(this.nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						returnedValue = this.recordToSplit.Substring(this.nextStartField - 1, fieldLength);
						this.nextStartField += fieldLength;
						// After the final field of a full record the cursor is 1090, past the 1089
						// length, so it becomes -1.
						if(this.nextStartField > this.recordToSplit.Length)
						{
							this.nextStartField = -1;
						}
					}
					else
					{
						returnedValue = this.recordToSplit.Substring(this.nextStartField - 1);
						this.nextStartField = -1;
					}
				}
			}
			catch
			{
				this.nextStartField = -1;
				return "";
			}
			return returnedValue;
		}
		/// <summary>
		/// Pads a short build up to smallestLength; an equal or longer build is returned untouched.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = "";
			if(this.recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					recordToReturn = this.recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = this.recordToBuild;
				}
			}
			else
			{
				recordToReturn = this.recordToBuild;
			}
			return recordToReturn;
		}
	}
}
