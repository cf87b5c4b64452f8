/*
 * Holds one 274-character fixed-width text record of seventeen fields and converts between that
 * record string and separate field values. Each field's width and zero-based offset come from
 * parallel switch tables indexed by field number. The property setters cut each value to its
 * width, then pad or trim it according to AutoTrimFields. Reading tRecBuffer joins the padded
 * fields in field-number order, and writing it slices an incoming record back into the fields with
 * a one-based cursor. The number- and name-based accessors let callers handle the record
 * generically, and tClone copies another instance through its record string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class NEXTCIT : IDisposable, IZalveroCommonObject
	{
		private bool disposed = false;
		/// <summary>
		/// Total record width: the sum of every width in tFieldLength, and also the last field's
		/// start (174) plus its width (100). A width change must update this value, both field
		/// tables and the property's literal limit together.
		/// </summary>
		private short fixedRecordLength = 274;
		/// <summary>
		/// Must equal the number of cases in the field tables, because every loop visits field
		/// numbers 0 through fieldCount - 1.
		/// </summary>
		private System.Int32 fieldCount = 17;
		/// <summary>
		/// Empty defaults mean a new instance yields a record of 274 spaces.
		/// </summary>
		private string _year = "";
		private string _agencyCode = "";
		private string _workstationName = "";
		private string _sequenceStart = "";
		private string _sequenceEnd = "";
		private string _nextSequence = "";
		private string _oRI = "";
		private string _activeBlockYN = "";
		private string _forMobilesYN = "";
		private string _allowResetYN = "";
		private string _createdDate = "";
		private string _createdTime = "";
		private string _createdID = "";
		private string _modifiedDate = "";
		private string _modifiedTime = "";
		private string _modifiedID = "";
		private string _filler = "";
		private bool autoTrimFields = false;
		/// <summary>
		/// Working state shared by the build and parse helpers between calls, so one read or write
		/// of tRecBuffer must finish before another starts on the same instance.
		/// </summary>
		private string recordToSplit = null;
		private short nextStartField = 0;
		private	string recordToBuild = null;

		public NEXTCIT()
		{
		}
		/// <summary>
		/// Dispose(bool) only sets the disposed flag, so a second call changes nothing.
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
		/// When false, setters right-pad short values with spaces to the field width; when true,
		/// they trim them instead.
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
				// Round-trips the record through the getter and setter so each stored value is
				// re-run through its setter under the new mode; a Year stored as "12  " becomes
				// "12" once trimming is on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Values longer than 4 characters keep their first 4; others go through
		/// GetAutoTrimmedField, so with trimming off "12" is stored as "12  ". Every field property
		/// below follows this rule with its own width.
		/// </summary>
		public String Year
		{
			set
			{
				// A cut value is not trimmed even in trim mode: "1    " (length 5) becomes "1   ".
				// A null value throws NullReferenceException at this Length check.
				if(value.Length > 4)
				{
					this._year = value.Substring(0,4);
				}
				else
				{
					this._year = GetAutoTrimmedField(value, 4);
				}
			}
			get
			{
				return this._year;
			}
		}
		public String AgencyCode
		{
			set
			{
				if(value.Length > 10)
				{
					this._agencyCode = value.Substring(0,10);
				}
				else
				{
					this._agencyCode = GetAutoTrimmedField(value, 10);
				}
			}
			get
			{
				return this._agencyCode;
			}
		}
		public String WorkstationName
		{
			set
			{
				if(value.Length > 50)
				{
					this._workstationName = value.Substring(0,50);
				}
				else
				{
					this._workstationName = GetAutoTrimmedField(value, 50);
				}
			}
			get
			{
				return this._workstationName;
			}
		}
		public String SequenceStart
		{
			set
			{
				if(value.Length > 20)
				{
					this._sequenceStart = value.Substring(0,20);
				}
				else
				{
					this._sequenceStart = GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._sequenceStart;
			}
		}
		public String SequenceEnd
		{
			set
			{
				if(value.Length > 20)
				{
					this._sequenceEnd = value.Substring(0,20);
				}
				else
				{
					this._sequenceEnd = GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._sequenceEnd;
			}
		}
		public String NextSequence
		{
			set
			{
				if(value.Length > 20)
				{
					this._nextSequence = value.Substring(0,20);
				}
				else
				{
					this._nextSequence = GetAutoTrimmedField(value, 20);
				}
			}
			get
			{
				return this._nextSequence;
			}
		}
		public String ORI
		{
			set
			{
				if(value.Length > 9)
				{
					this._oRI = value.Substring(0,9);
				}
				else
				{
					this._oRI = GetAutoTrimmedField(value, 9);
				}
			}
			get
			{
				return this._oRI;
			}
		}
		/// <summary>
		/// One character wide; an empty value becomes a single space unless trimming is on.
		/// </summary>
		public String ActiveBlockYN
		{
			set
			{
				if(value.Length > 1)
				{
					this._activeBlockYN = value.Substring(0,1);
				}
				else
				{
					this._activeBlockYN = GetAutoTrimmedField(value, 1);
				}
			}
			get
			{
				return this._activeBlockYN;
			}
		}
		public String ForMobilesYN
		{
			set
			{
				if(value.Length > 1)
				{
					this._forMobilesYN = value.Substring(0,1);
				}
				else
				{
					this._forMobilesYN = GetAutoTrimmedField(value, 1);
				}
			}
			get
			{
				return this._forMobilesYN;
			}
		}
		public String AllowResetYN
		{
			set
			{
				if(value.Length > 1)
				{
					this._allowResetYN = value.Substring(0,1);
				}
				else
				{
					this._allowResetYN = GetAutoTrimmedField(value, 1);
				}
			}
			get
			{
				return this._allowResetYN;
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
		public String ModifiedDate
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
		public String ModifiedTime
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
		public String ModifiedID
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
		/// Last and widest field, occupying offsets 174 to 273 of the record.
		/// </summary>
		public String Filler
		{
			set
			{
				if(value.Length > 100)
				{
					this._filler = value.Substring(0,100);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 100);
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
		/// Maps a field number to the matching property name; numbers outside 0 to 16 give an empty
		/// string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "Year";
				case 1:
					return "AgencyCode";
				case 2:
					return "WorkstationName";
				case 3:
					return "SequenceStart";
				case 4:
					return "SequenceEnd";
				case 5:
					return "NextSequence";
				case 6:
					return "ORI";
				case 7:
					return "ActiveBlockYN";
				case 8:
					return "ForMobilesYN";
				case 9:
					return "AllowResetYN";
				case 10:
					return "CreatedDate";
				case 11:
					return "CreatedTime";
				case 12:
					return "CreatedID";
				case 13:
					return "ModifiedDate";
				case 14:
					return "ModifiedTime";
				case 15:
					return "ModifiedID";
				case 16:
					return "Filler";
				default:
					return "";
			}
		}
		/// <summary>
		/// Inverse of tFieldName; the match is exact and case-sensitive, and any other string
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "Year":
					return 0;
				case "AgencyCode":
					return 1;
				case "WorkstationName":
					return 2;
				case "SequenceStart":
					return 3;
				case "SequenceEnd":
					return 4;
				case "NextSequence":
					return 5;
				case "ORI":
					return 6;
				case "ActiveBlockYN":
					return 7;
				case "ForMobilesYN":
					return 8;
				case "AllowResetYN":
					return 9;
				case "CreatedDate":
					return 10;
				case "CreatedTime":
					return 11;
				case "CreatedID":
					return 12;
				case "ModifiedDate":
					return 13;
				case "ModifiedTime":
					return 14;
				case "ModifiedID":
					return 15;
				case "Filler":
					return 16;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based offsets, each being the previous offset plus the previous width: ORI starts
		/// at 104 + 20 = 124. Unknown numbers return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 14;
				case 3:
					return 64;
				case 4:
					return 84;
				case 5:
					return 104;
				case 6:
					return 124;
				case 7:
					return 133;
				case 8:
					return 134;
				case 9:
					return 135;
				case 10:
					return 136;
				case 11:
					return 144;
				case 12:
					return 148;
				case 13:
					return 155;
				case 14:
					return 163;
				case 15:
					return 167;
				case 16:
					return 174;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Widths tRecBuffer uses to pad and slice, matching the literal limits in the setters;
		/// unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 10;
				case 2:
					return 50;
				case 3:
					return 20;
				case 4:
					return 20;
				case 5:
					return 20;
				case 6:
					return 9;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 8;
				case 11:
					return 4;
				case 12:
					return 7;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 100;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the stored form, padded or trimmed according to the trim mode at the time the
		/// value was set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.Year;
				case 1:
					return this.AgencyCode;
				case 2:
					return this.WorkstationName;
				case 3:
					return this.SequenceStart;
				case 4:
					return this.SequenceEnd;
				case 5:
					return this.NextSequence;
				case 6:
					return this.ORI;
				case 7:
					return this.ActiveBlockYN;
				case 8:
					return this.ForMobilesYN;
				case 9:
					return this.AllowResetYN;
				case 10:
					return this.CreatedDate;
				case 11:
					return this.CreatedTime;
				case 12:
					return this.CreatedID;
				case 13:
					return this.ModifiedDate;
				case 14:
					return this.ModifiedTime;
				case 15:
					return this.ModifiedID;
				case 16:
					return this.Filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Assigns through the property so truncation and padding or trimming apply; numbers
		/// outside 0 to 16 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.Year = fieldValue;
					break;
				case 1:
					this.AgencyCode = fieldValue;
					break;
				case 2:
					this.WorkstationName = fieldValue;
					break;
				case 3:
					this.SequenceStart = fieldValue;
					break;
				case 4:
					this.SequenceEnd = fieldValue;
					break;
				case 5:
					this.NextSequence = fieldValue;
					break;
				case 6:
					this.ORI = fieldValue;
					break;
				case 7:
					this.ActiveBlockYN = fieldValue;
					break;
				case 8:
					this.ForMobilesYN = fieldValue;
					break;
				case 9:
					this.AllowResetYN = fieldValue;
					break;
				case 10:
					this.CreatedDate = fieldValue;
					break;
				case 11:
					this.CreatedTime = fieldValue;
					break;
				case 12:
					this.CreatedID = fieldValue;
					break;
				case 13:
					this.ModifiedDate = fieldValue;
					break;
				case 14:
					this.ModifiedTime = fieldValue;
					break;
				case 15:
					this.ModifiedID = fieldValue;
					break;
				case 16:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Leaves each field as spaces of full width, or as an empty string when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for(short intCtr = 0; intCtr <= this.tFieldCount - 1; intCtr++ )
			{
				this.tSetFieldValue(intCtr, "");
			}
		}
		/// <summary>
		/// Parses the source's record string into this instance. A null source, a different type
		/// name or any exception instead parses an empty string, which clears every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this type and read from the source, so a
						// source whose type only shares the short name fails here and lands in the
						// catch.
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
		/// Resets the builder and appends each field padded to its width in field-number order.
		/// Setters never store more than the width, so the result passed to GetRecord is exactly
		/// 274 characters.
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
			// Slices the record into the fields in order; if the record is too short, the affected
			// fields are left empty and no error is raised.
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
		/// Reached only for values within the width: trims when AutoTrimFields is on, otherwise
		/// right-pads with spaces to fieldLength.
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
		/// A positive fieldLength pads the piece first; zero or negative appends it unchanged,
		/// which is how tRecBuffer calls it after padding the value itself.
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
		/// <summary>
		/// The cursor is one-based: 1 points at the first character, and GetField subtracts one
		/// before slicing.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this.recordToSplit = entireRecord;
			this.nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, and once the cursor is
		/// -1 every call returns "". With a 100-character record, the first four fields read
		/// offsets 0 to 83 and leave the cursor at 85. SequenceEnd then needs offsets 84 to 103, so
		/// Substring throws and the catch sets -1. SequenceEnd and every later field get "".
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
						// With a full 274-character record, the last field leaves the cursor at
						// 275, which marks the record as used up.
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
		/// A shorter build is space-padded to exactly smallestLength; a longer or equal one is
		/// returned unchanged.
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
