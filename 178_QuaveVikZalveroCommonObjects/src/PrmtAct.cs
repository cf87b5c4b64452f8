using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// an object representation of the PrmtActT struct from XdPrmtAct.h
	/// </summary>
	[Serializable]
	public class PrmtAct : IDisposable , IZalveroCommonObject
	{
		//indicates whether the object has been disposed
		private bool _disposed = false;

		private bool _autoTrimFields;

		/// <summary>
		/// if True then field values are trimmed instead of padded to their field lengths;
		/// setting it reapplies the current record
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Reassigning the buffer to itself rebuilds the record and feeds every field back
				// through its setter, so the new flag takes effect on values already stored. The
				// flag must be assigned before this line or the old setting is reapplied.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		//dynamic record-to-field processing variables
		private short _fixedRecordLength = 310;
		/// <summary>
		/// Fields 0 to 16 are fixed width and add up to the 310-character fixed length
		/// (20+5+8+4+5+8+4+7+7+8+4+7+8+4+7+4+200 = 310). VarPortion, field 17, follows at 310. This
		/// count must match the number of cases in the field switches.
		/// </summary>
		private int _fieldCount = 18;
		private string _permitNum = string.Empty;
		private string _seq = string.Empty;
		private string _activityDate = string.Empty;
		private string _activityTime = string.Empty;
		private string _activityType = string.Empty;
		private string _enteredDate = string.Empty;
		private string _enteredTime = string.Empty;
		private string _enteredByID = string.Empty;
		private string _witnessID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _activityEndTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		//entire record split at this location
		private string _recordToSplit;
		//location of next start field
		private short _nextStartField;
		//entire record built at this record
		private string _recordToBuild;

		/// <summary>
		/// All fields start empty, so a new object's tRecBuffer is 310 spaces.
		/// </summary>
		public PrmtAct()
		{
		}

		/// <summary>
		/// this object's field count
		/// </summary>
		public int tFieldCount { get { return this._fieldCount; } }
		/// <summary>
		/// this object's length
		/// </summary>
		public short tFixedRecLen { get { return this._fixedRecordLength; } }
		/// <summary>
		/// property allows getting from or setting to own data as string
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string outString = string.Empty;
				this.PrepAddToRecord();

				// Fields are written in number order 0 to 17. That order, not tFieldStartPosition,
				// decides where each one lands, so all the field switches must stay in step with
				// each other.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// VarPortion is appended as is, so its own length decides how far the record
					// runs past 310.
					if (this.tFieldName(i) != "VarPortion")

						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					else if (this.tFieldName(i) == "VarPortion")

						this.AddToRecord(this.tGetFieldValue(i), -1);
				}

				// The result is at least 310 characters and is never cut, so a non-empty
				// VarPortion makes it longer.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Splitting is positional and fails soft: when the record ends inside a field,
				// that field and every later one become empty, padded to spaces unless
				// AutoTrimFields is set. For example, a 100-character record keeps fields up to
				// ModifiedTime, which ends at 99, and empties ModifiedID onward. A null or empty
				// value empties every field.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")

						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")

						this.tSetFieldValue(i, this.GetField(-1));
				}
			}
		}


        /// <summary>
		/// Gets or sets the permit number
		/// </summary>
		public string PermitNum
		{
			get { return this._permitNum; }
			set
			{
				// This is the rule for every fixed-width setter. Longer values are cut to the
				// field length without trimming, even when AutoTrimFields is set, while shorter
				// ones are trimmed or padded. A null value throws NullReferenceException. For
				// example, "12" given to Seq is stored as "12   ", or as "12" when trimming.
				if (value.Length > 20)
					this._permitNum = value.Substring(0, 20);
				else
					this._permitNum = this.GetAutoTrimmedField(value, 20);
			}
		}
		/// <summary>
		/// Gets or sets the sequence number
		/// </summary>
		public string Seq
		{
			get { return this._seq; }
			set
			{
				if (value.Length > 5)
					this._seq = value.Substring(0, 5);
				else
					this._seq = this.GetAutoTrimmedField(value, 5);
			}
		}
		/// <summary>
		/// Gets or sets the Permitted Activity Date, CCYYMMDD
		/// </summary>
		public string ActivityDate
		{
			get { return this._activityDate; }
			set
			{
				if (value.Length > 8)
					this._activityDate = value.Substring(0, 8);
				else
					this._activityDate = this.GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Gets or sets the Permitted Activity Time, HHMM
		/// </summary>
		public string ActivityTime
		{
			get { return this._activityTime; }
			set
			{
				if (value.Length > 4)
					this._activityTime = value.Substring(0, 4);
				else
					this._activityTime = this.GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Gets or sets the Permitted Activity type
		/// </summary>
		public string ActivityType
		{
			get { return this._activityType; }
			set
			{
				if (value.Length > 5)
					this._activityType = value.Substring(0, 5);
				else
					this._activityType = this.GetAutoTrimmedField(value, 5);
			}
		}
		/// <summary>
		/// Gets or sets the date the Permitted Activity was entered, CCYYMMDD
		/// </summary>
		public string EnteredDate
		{
			get { return this._enteredDate; }
			set
			{
				if (value.Length > 8)
					this._enteredDate = value.Substring(0, 8);
				else
					this._enteredDate = this.GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Gets or sets the time the Permitted Activity was entered, HHMM
		/// </summary>
		public string EnteredTime
		{
			get { return this._enteredTime; }
			set
			{
				if (value.Length > 4)
					this._enteredTime = value.Substring(0, 4);
				else
					this._enteredTime = this.GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Gets or sets the user id of the user who entered the Permitted Activity
		/// </summary>
		public string EnteredByID
		{
			get { return this._enteredByID; }
			set
			{
				if (value.Length > 7)
					this._enteredByID = value.Substring(0, 7);
				else
					this._enteredByID = this.GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Gets or sets the witness id
		/// </summary>
		public string WitnessID
		{
			get { return this._witnessID; }
			set
			{
				if (value.Length > 7)
					this._witnessID = value.Substring(0, 7);
				else
					this._witnessID = this.GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Gets or sets the date the Permitted Activity was create, CCYYMMDD
		/// </summary>
		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
					this._createdDate = value.Substring(0, 8);
				else
					this._createdDate = this.GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Gets or sets the time the Permitted Activity was created, HHMM
		/// </summary>
		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
					this._createdTime = value.Substring(0, 4);
				else
					this._createdTime = this.GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Gets or sets the user id of the user who created the Permitted Activity
		/// </summary>
		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
					this._createdID = value.Substring(0, 7);
				else
					this._createdID = this.GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Gets or sets the date the Permitted Activity was modified, CCYYMMDD
		/// </summary>
		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
					this._modifiedDate = value.Substring(0, 8);
				else
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// Gets or sets the time the Permitted Activity was modified, HHMM
		/// </summary>
		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
					this._modifiedTime = value.Substring(0, 4);
				else
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Gets or sets the user id of the user who modified the Permitted Activity
		/// </summary>
		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
					this._modifiedID = value.Substring(0, 7);
				else
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Gets or sets the Permitted Activity end time, HHMM
		/// </summary>
		public string ActivityEndTime
		{
			get { return this._activityEndTime; }
			set
			{
				if (value.Length > 4)
					this._activityEndTime = value.Substring(0, 4);
				else
					this._activityEndTime = this.GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// Gets or sets the filler
		/// </summary>
		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 200)
					this._filler = value.Substring(0, 200);
				else
					this._filler = this.GetAutoTrimmedField(value, 200);
			}
		}
		/// <summary>
		/// Gets or sets the variable portion of the record
		/// </summary>
		public string VarPortion
		{
			get { return this._varPortion; }
			// Unlike the fixed fields, this value is stored as given, with no length cap, padding
			// or trimming.
			set { this._varPortion = value; }
		}

		#region IDispoable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		#endregion

		/// <summary>
		/// return the name of a field
		/// </summary>
		/// <param name="fieldNumber">the field number</param>
		/// <returns>the name of a field</returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "PermitNum";
				case 1:
					return "Seq";
				case 2:
					return "ActivityDate";
				case 3:
					return "ActivityTime";
				case 4:
					return "ActivityType";
				case 5:
					return "EnteredDate";
				case 6:
					return "EnteredTime";
				case 7:
					return "EnteredByID";
				case 8:
					return "WitnessID";
				case 9:
					return "CreatedDate";
				case 10:
					return "CreatedTime";
				case 11:
					return "CreatedID";
				case 12:
					return "ModifiedDate";
				case 13:
					return "ModifiedTime";
				case 14:
					return "ModifiedID";
				case 15:
					return "ActivityEndTime";
				case 16:
					return "Filler";
				case 17:
					return "VarPortion";
			}
			return string.Empty;
		}

		/// <summary>
		/// return the field number from the name
		/// </summary>
		/// <param name="fieldName">the name of the field</param>
		/// <returns>the field number</returns>
		public short tFieldByName(string fieldName)
		{
			// Names are matched case-sensitively, and unknown names return -1.
			switch (fieldName)
			{
				case "PermitNum":
					return 0;
				case "Seq":
					return 1;
				case "ActivityDate":
					return 2;
				case "ActivityTime":
					return 3;
				case "ActivityType":
					return 4;
				case "EnteredDate":
					return 5;
				case "EnteredTime":
					return 6;
				case "EnteredByID":
					return 7;
				case "WitnessID":
					return 8;
				case "CreatedDate":
					return 9;
				case "CreatedTime":
					return 10;
				case "CreatedID":
					return 11;
				case "ModifiedDate":
					return 12;
				case "ModifiedTime":
					return 13;
				case "ModifiedID":
					return 14;
				case "ActivityEndTime":
					return 15;
				case "Filler":
					return 16;
				case "VarPortion":
					return 17;
			}
			return -1;
		}

		/// <summary>
		/// return the start position of a field
		/// </summary>
		/// <param name="fieldNumber">the field number</param>
		/// <returns>the start position of a field</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 25;
				case 3:
					return 33;
				case 4:
					return 37;
				case 5:
					return 42;
				case 6:
					return 50;
				case 7:
					return 54;
				case 8:
					return 61;
				case 9:
					return 68;
				case 10:
					return 76;
				case 11:
					return 80;
				case 12:
					return 87;
				case 13:
					return 95;
				case 14:
					return 99;
				case 15:
					return 106;
				case 16:
					return 110;
				case 17:
					return 310;
			}
			// Unknown field numbers return 0, the same as PermitNum, and tFieldLength likewise
			// returns 0 for them.
			return 0;
		}

		/// <summary>
		/// return the length of a field
		/// </summary>
		/// <param name="fieldNumber">the field number</param>
		/// <returns>the length of a field</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 5;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 5;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 7;
				case 12:
					return 8;
				case 13:
					return 4;
				case 14:
					return 7;
				case 15:
					return 4;
				case 16:
					return 200;
				case 17:
					// This length is not applied when building or splitting, because VarPortion is
					// always the whole remainder of the record.
					return 16074;
			}
			return 0;
		}

		/// <summary>
		/// return the string value of a field
		/// </summary>
		/// <param name="fieldNumber">the field number</param>
		/// <returns>the string value of a field</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.PermitNum;
				case 1:
					return this.Seq;
				case 2:
					return this.ActivityDate;
				case 3:
					return this.ActivityTime;
				case 4:
					return this.ActivityType;
				case 5:
					return this.EnteredDate;
				case 6:
					return this.EnteredTime;
				case 7:
					return this.EnteredByID;
				case 8:
					return this.WitnessID;
				case 9:
					return this.CreatedDate;
				case 10:
					return this.CreatedTime;
				case 11:
					return this.CreatedID;
				case 12:
					return this.ModifiedDate;
				case 13:
					return this.ModifiedTime;
				case 14:
					return this.ModifiedID;
				case 15:
					return this.ActivityEndTime;
				case 16:
					return this.Filler;
				case 17:
					return this.VarPortion;
			}
			return string.Empty;
		}

		/// <summary>
		/// set the value of a field
		/// </summary>
		/// <param name="fieldNumber">the field number</param>
		/// <param name="fieldValue">the value to assign to a field</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Field numbers outside 0 to 17 are ignored.
			switch (fieldNumber)
			{
				case 0:
					this.PermitNum = fieldValue;
					break;
				case 1:
					this.Seq = fieldValue;
					break;
				case 2:
					this.ActivityDate = fieldValue;
					break;
				case 3:
					this.ActivityTime = fieldValue;
					break;
				case 4:
					this.ActivityType = fieldValue;
					break;
				case 5:
					this.EnteredDate = fieldValue;
					break;
				case 6:
					this.EnteredTime = fieldValue;
					break;
				case 7:
					this.EnteredByID = fieldValue;
					break;
				case 8:
					this.WitnessID = fieldValue;
					break;
				case 9:
					this.CreatedDate = fieldValue;
					break;
				case 10:
					this.CreatedTime = fieldValue;
					break;
				case 11:
					this.CreatedID = fieldValue;
					break;
				case 12:
					this.ModifiedDate = fieldValue;
					break;
				case 13:
					this.ModifiedTime = fieldValue;
					break;
				case 14:
					this.ModifiedID = fieldValue;
					break;
				case 15:
					this.ActivityEndTime = fieldValue;
					break;
				case 16:
					this.Filler = fieldValue;
					break;
				case 17:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// clear the record
		/// </summary>
		public void tClearRec()
		{
			// With AutoTrimFields off, cleared fixed fields hold spaces to their full length
			// rather than empty strings.
			for (short i = 0; i <= this.tFieldCount; i++)
				this.tSetFieldValue(i, string.Empty);
		}

		/// <summary>
		/// clone another like-type object to this one
		/// </summary>
		/// <param name="sourceRecObj">the object to copy from</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by their simple Name only. The source is read through its
					// tRecBuffer, so this object's own AutoTrimFields setting applies to the
					// copied values. A null source, another type, or any failure clears the
					// record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						#region source the record value
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						#endregion
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#region record processing

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes leading as well as trailing whitespace, so a value padded on the left
			// loses that padding too.
			if (this._autoTrimFields == true)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				this._recordToBuild += field.PadRight(fieldLength);
			else
				this._recordToBuild += field;
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor is 1-based, unlike tFieldStartPosition, and -1 means nothing is left to
			// read.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string outField = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						outField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reaching the end exactly also exhausts the cursor, so a record of
						// exactly 310 characters yields an empty VarPortion.
						if (this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else
					{
						outField = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any Substring failure, such as a null record or one too short for the requested
				// length, marks the cursor exhausted, so this call and every later one return an
				// empty string.
				this._nextStartField = -1;
				return string.Empty;
			}
			return outField;
		}
		private string GetRecord(short smallestLength)
		{
			string outRecord = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					outRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					outRecord = this._recordToBuild;
			}
			else
				outRecord = this._recordToBuild;
			return outRecord;
		}
		#endregion
	}
}
