/*
 * Maps a 506-character fixed-width text record onto 18 string properties, one per field, with
 * widths from 1 to 200 characters. The tRecBuffer getter builds the record by padding each value
 * to its width and joining the values in field-number order. Its setter reads the string back with
 * a one-based cursor that advances by each width and hands every piece to the field's property
 * setter. tClone copies another instance by reading its record text and parsing it here. Setters
 * cut values to their width and, under AutoTrimFields, trim shorter ones or otherwise pad them, so
 * the field-number tables and the setters must agree on every width.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	// THIS FILE IS AUTO-GENERATED. DO NOT MODIFY.
	// MODIFYING THIS FILE CAN (AND LIKELY WILL) CAUSE HARD-TO-FIND BUGS. YOU HAVE BEEN WARNED.

	[Serializable]
	public class TrackDef : IDisposable, IZalveroCommonObject
	{
		// Disposed Pattern

		private bool _disposed;

		// Record Building Variables

		private bool _autoTrimFields;
		/// <summary>
		/// Text being split by the tRecBuffer setter; PrepGetField replaces it each time.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based cursor into _recordToSplit that GetField advances by each width. It is set to
		/// -1 once the text is exhausted or a read fails, and stays there until the next
		/// PrepGetField.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Receives the joined fields during a tRecBuffer read; PrepAddToRecord empties it before
		/// each build.
		/// </summary>
		private string _recordToBuild;

		// Record Layout

		private short _fixedRecordLength = 506;
		/// <summary>
		/// The loops in tRecBuffer and tClearRec run over numbers 0 to 17, so this must match the
		/// switch cases. The widths 2+30+8+8+10+1+100+10+1+1+200+8+4+7+8+4+7+97 add up to the 506
		/// above.
		/// </summary>
		private int _fieldCount = 18;

		// Field Values

		private string _trackingCode = string.Empty;
		private string _trackingDesc = string.Empty;
		private string _dateInstituted = string.Empty;
		private string _dateSuspended = string.Empty;
		private string _awardPenalize = string.Empty;
		private string _hoursDollars = string.Empty;
		private string _usagePaycodes = string.Empty;
		private string _awardPeriod = string.Empty;
		private string _awardTypes = string.Empty;
		private string _countDown = string.Empty;
		private string _restrictedPaycodes = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		// Constructor

		public TrackDef() { }

		// Record Properties

		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				this._autoTrimFields = value;
				// Round-trips the record so existing values follow the new flag at once. With
				// trimming switched on, a TrackingDesc stored as "MAIN" plus 26 spaces becomes
				// "MAIN"; switched off, it is padded back to 30. The flag is assigned first so the
				// setters see it.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}

		public string tRecBuffer
		{
			get
			{
				this.PrepAddToRecord();

				// Joins fields in field-number order; the offsets in tFieldStartPosition are not
				// read, so each field's position follows only from the widths before it.
				for (short fld = 0; fld <= (this.tFieldCount - 1); fld++)
				{
					if (this.tFieldName(fld) != "VarPortion")
					{
						// PadRight restores the full width for values that auto-trim shortened;
						// values already at their width pass through unchanged.
						this.AddToRecord(this.tGetFieldValue(fld).PadRight(this.tFieldLength(fld)), -1);
					}
					else if (this.tFieldName(fld) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fld), -1);
					}
				}

				// All 18 pieces are at their widths, so the build is exactly 506 characters and
				// GetRecord adds nothing.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Points the cursor at the first character of the new text; with a null value,
				// every GetField call fails and returns an empty string.
				this.PrepGetField(value);

				for (short fld = 0; fld <= (this.tFieldCount - 1); fld++)
				{
					if (this.tFieldName(fld) != "VarPortion")
					{
						// Reads widths in sequence: a 160-character record fills fields 0 to 6
						// through offset 158, and AwardPeriod would need offsets 159 to 168. That
						// read fails, so AwardPeriod and every later field are set from an empty
						// string.
						this.tSetFieldValue(fld, this.GetField(this.tFieldLength(fld)));
					}
					else if (this.tFieldName(fld) == "VarPortion")
					{
						this.tSetFieldValue(fld, this.GetField(-1));
					}
				}
			}
		}

		// Field Properties

		public string TrackingCode
		{
			get
			{
				return this._trackingCode;
			}
			set
			{
				// Longer input keeps its first 2 characters as they are, so "ABC" becomes "AB"
				// even with auto-trim on, and "  AB" becomes two spaces. Shorter input is trimmed
				// or padded by GetAutoTrimmedField. Every setter here reads value.Length first, so
				// null must not be passed.
				if (value.Length > 2)
				{
					this._trackingCode = value.Substring(0, 2);
				}
				else
				{
					this._trackingCode = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string TrackingDesc
		{
			get
			{
				return this._trackingDesc;
			}
			set
			{
				// 30-character field at offset 2; a 31-character description loses its last
				// character.
				if (value.Length > 30)
				{
					this._trackingDesc = value.Substring(0, 30);
				}
				else
				{
					this._trackingDesc = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string DateInstituted
		{
			get
			{
				return this._dateInstituted;
			}
			set
			{
				if (value.Length > 8)
				{
					this._dateInstituted = value.Substring(0, 8);
				}
				else
				{
					this._dateInstituted = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string DateSuspended
		{
			get
			{
				return this._dateSuspended;
			}
			set
			{
				if (value.Length > 8)
				{
					this._dateSuspended = value.Substring(0, 8);
				}
				else
				{
					this._dateSuspended = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string AwardPenalize
		{
			get
			{
				return this._awardPenalize;
			}
			set
			{
				if (value.Length > 10)
				{
					this._awardPenalize = value.Substring(0, 10);
				}
				else
				{
					this._awardPenalize = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string HoursDollars
		{
			get
			{
				return this._hoursDollars;
			}
			set
			{
				// One-character field: "XY" is stored as "X", and an empty value becomes one space
				// unless auto-trim is on.
				if (value.Length > 1)
				{
					this._hoursDollars = value.Substring(0, 1);
				}
				else
				{
					this._hoursDollars = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string UsagePaycodes
		{
			get
			{
				return this._usagePaycodes;
			}
			set
			{
				// 100-character field at offset 59; a longer value is cut at 100 characters, and
				// nothing here splits or checks the codes it contains.
				if (value.Length > 100)
				{
					this._usagePaycodes = value.Substring(0, 100);
				}
				else
				{
					this._usagePaycodes = this.GetAutoTrimmedField(value, 100);
				}
			}
		}

		public string AwardPeriod
		{
			get
			{
				return this._awardPeriod;
			}
			set
			{
				if (value.Length > 10)
				{
					this._awardPeriod = value.Substring(0, 10);
				}
				else
				{
					this._awardPeriod = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string AwardTypes
		{
			get
			{
				return this._awardTypes;
			}
			set
			{
				if (value.Length > 1)
				{
					this._awardTypes = value.Substring(0, 1);
				}
				else
				{
					this._awardTypes = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string CountDown
		{
			get
			{
				return this._countDown;
			}
			set
			{
				if (value.Length > 1)
				{
					this._countDown = value.Substring(0, 1);
				}
				else
				{
					this._countDown = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RestrictedPaycodes
		{
			get
			{
				return this._restrictedPaycodes;
			}
			set
			{
				// Widest field, 200 characters at offsets 171 to 370; a longer value is cut at
				// 200.
				if (value.Length > 200)
				{
					this._restrictedPaycodes = value.Substring(0, 200);
				}
				else
				{
					this._restrictedPaycodes = this.GetAutoTrimmedField(value, 200);
				}
			}
		}

		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				// Last field, 97 characters at offset 409, ending the record at 506.
				if (value.Length > 97)
				{
					this._filler = value.Substring(0, 97);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 97);
				}
			}
		}

		// Disposed Pattern

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			// Sets the flag once; a later Dispose call does nothing more.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		// Various Standard Methods

		public string tFieldName(short fieldNumber)
		{
			// Field numbers 0 to 17 map to property names in record order; any other number gives
			// an empty string.
			switch(fieldNumber)
			{
				case 0 :
				{
					return "TrackingCode";
				}
				case 1 :
				{
					return "TrackingDesc";
				}
				case 2 :
				{
					return "DateInstituted";
				}
				case 3 :
				{
					return "DateSuspended";
				}
				case 4 :
				{
					return "AwardPenalize";
				}
				case 5 :
				{
					return "HoursDollars";
				}
				case 6 :
				{
					return "UsagePaycodes";
				}
				case 7 :
				{
					return "AwardPeriod";
				}
				case 8 :
				{
					return "AwardTypes";
				}
				case 9 :
				{
					return "CountDown";
				}
				case 10 :
				{
					return "RestrictedPaycodes";
				}
				case 11 :
				{
					return "CreatedDate";
				}
				case 12 :
				{
					return "CreatedTime";
				}
				case 13 :
				{
					return "CreatedID";
				}
				case 14 :
				{
					return "ModifiedDate";
				}
				case 15 :
				{
					return "ModifiedTime";
				}
				case 16 :
				{
					return "ModifiedID";
				}
				case 17 :
				{
					return "Filler";
				}
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive match on the names above; anything else gives -1.
			switch (fieldName)
			{
				case "TrackingCode":
				{
					return 0;
				}
				case "TrackingDesc":
				{
					return 1;
				}
				case "DateInstituted":
				{
					return 2;
				}
				case "DateSuspended":
				{
					return 3;
				}
				case "AwardPenalize":
				{
					return 4;
				}
				case "HoursDollars":
				{
					return 5;
				}
				case "UsagePaycodes":
				{
					return 6;
				}
				case "AwardPeriod":
				{
					return 7;
				}
				case "AwardTypes":
				{
					return 8;
				}
				case "CountDown":
				{
					return 9;
				}
				case "RestrictedPaycodes":
				{
					return 10;
				}
				case "CreatedDate":
				{
					return 11;
				}
				case "CreatedTime":
				{
					return 12;
				}
				case "CreatedID":
				{
					return 13;
				}
				case "ModifiedDate":
				{
					return 14;
				}
				case "ModifiedTime":
				{
					return 15;
				}
				case "ModifiedID":
				{
					return 16;
				}
				case "Filler":
				{
					return 17;
				}
			}
			return -1;
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the running sum of earlier widths: RestrictedPaycodes
			// starts at 171 = 159 + 10 + 1 + 1, after AwardPeriod, AwardTypes and CountDown. An
			// unknown number gives 0, which is the same as field 0.
			switch (fieldNumber)
			{
				case 0 :
				{
					return 0;
				}
				case 1 :
				{
					return 2;
				}
				case 2 :
				{
					return 32;
				}
				case 3 :
				{
					return 40;
				}
				case 4 :
				{
					return 48;
				}
				case 5 :
				{
					return 58;
				}
				case 6 :
				{
					return 59;
				}
				case 7 :
				{
					return 159;
				}
				case 8 :
				{
					return 169;
				}
				case 9 :
				{
					return 170;
				}
				case 10 :
				{
					return 171;
				}
				case 11 :
				{
					return 371;
				}
				case 12 :
				{
					return 379;
				}
				case 13 :
				{
					return 383;
				}
				case 14 :
				{
					return 390;
				}
				case 15 :
				{
					return 398;
				}
				case 16 :
				{
					return 402;
				}
				case 17 :
				{
					return 409;
				}
			}
			return 0;
		}

		public short tFieldLength(short fieldNumber)
		{
			// Each width must equal the cap in the matching property setter and the gap between
			// consecutive offsets; an unknown number gives 0.
			switch (fieldNumber)
			{
				case 0 :
				{
					return 2;
				}
				case 1 :
				{
					return 30;
				}
				case 2 :
				{
					return 8;
				}
				case 3 :
				{
					return 8;
				}
				case 4 :
				{
					return 10;
				}
				case 5 :
				{
					return 1;
				}
				case 6 :
				{
					return 100;
				}
				case 7 :
				{
					return 10;
				}
				case 8 :
				{
					return 1;
				}
				case 9 :
				{
					return 1;
				}
				case 10 :
				{
					return 200;
				}
				case 11 :
				{
					return 8;
				}
				case 12 :
				{
					return 4;
				}
				case 13 :
				{
					return 7;
				}
				case 14 :
				{
					return 8;
				}
				case 15 :
				{
					return 4;
				}
				case 16 :
				{
					return 7;
				}
				case 17 :
				{
					return 97;
				}
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// Returns what the property holds, trimmed or padded as the setter left it; an unknown
			// number gives an empty string.
			switch(fieldNumber)
			{
				case 0 :
				{
					return this.TrackingCode;
				}
				case 1 :
				{
					return this.TrackingDesc;
				}
				case 2 :
				{
					return this.DateInstituted;
				}
				case 3 :
				{
					return this.DateSuspended;
				}
				case 4 :
				{
					return this.AwardPenalize;
				}
				case 5 :
				{
					return this.HoursDollars;
				}
				case 6 :
				{
					return this.UsagePaycodes;
				}
				case 7 :
				{
					return this.AwardPeriod;
				}
				case 8 :
				{
					return this.AwardTypes;
				}
				case 9 :
				{
					return this.CountDown;
				}
				case 10 :
				{
					return this.RestrictedPaycodes;
				}
				case 11 :
				{
					return this.CreatedDate;
				}
				case 12 :
				{
					return this.CreatedTime;
				}
				case 13 :
				{
					return this.CreatedID;
				}
				case 14 :
				{
					return this.ModifiedDate;
				}
				case 15 :
				{
					return this.ModifiedTime;
				}
				case 16 :
				{
					return this.ModifiedID;
				}
				case 17 :
				{
					return this.Filler;
				}
			}
			return string.Empty;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the properties so width caps and auto-trim apply; a number outside 0
			// to 17 changes nothing.
			switch (fieldNumber)
			{
				case 0 :
				{
					this.TrackingCode = fieldValue;
					return ;
				}
				case 1 :
				{
					this.TrackingDesc = fieldValue;
					return ;
				}
				case 2 :
				{
					this.DateInstituted = fieldValue;
					return ;
				}
				case 3 :
				{
					this.DateSuspended = fieldValue;
					return ;
				}
				case 4 :
				{
					this.AwardPenalize = fieldValue;
					return ;
				}
				case 5 :
				{
					this.HoursDollars = fieldValue;
					return ;
				}
				case 6 :
				{
					this.UsagePaycodes = fieldValue;
					return ;
				}
				case 7 :
				{
					this.AwardPeriod = fieldValue;
					return ;
				}
				case 8 :
				{
					this.AwardTypes = fieldValue;
					return ;
				}
				case 9 :
				{
					this.CountDown = fieldValue;
					return ;
				}
				case 10 :
				{
					this.RestrictedPaycodes = fieldValue;
					return ;
				}
				case 11 :
				{
					this.CreatedDate = fieldValue;
					return ;
				}
				case 12 :
				{
					this.CreatedTime = fieldValue;
					return ;
				}
				case 13 :
				{
					this.CreatedID = fieldValue;
					return ;
				}
				case 14 :
				{
					this.ModifiedDate = fieldValue;
					return ;
				}
				case 15 :
				{
					this.ModifiedTime = fieldValue;
					return ;
				}
				case 16 :
				{
					this.ModifiedID = fieldValue;
					return ;
				}
				case 17 :
				{
					this.Filler = fieldValue;
					return ;
				}
			}
		}

		public void tClearRec()
		{
			// Leaves each field as spaces of its width when auto-trim is off, or as an empty
			// string when it is on; tRecBuffer then yields 506 spaces either way.
			for (short fld = 0; fld <= (this.tFieldCount - 1); fld++)
			{
				this.tSetFieldValue(fld, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared; if a same-named type from another
					// namespace gets through, the reflective read below throws and the catch
					// clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's record text and parses it here, so values are
						// reshaped by this instance's AutoTrimFields, not the source's.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception ends as for a null source: the empty string fails at the first
				// field read, so all 18 fields are set from empty.
				this.tRecBuffer = string.Empty;
			}
		}

		// Code to manage creation/consumption of the entire record.

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				// Trim removes leading as well as trailing spaces, so a TrackingDesc of " MAIN "
				// is stored as "MAIN".
				return fieldValue.Trim();
			}
			else
			{
				// Callers pass only values no longer than fieldLength, so this pads and never
				// cuts.
				return fieldValue.PadRight(fieldLength);
			}
		}

		// This code is here primarily to minimize the amount of internal code changes, as the concept originates in some other non-C# code.

		private void PrepAddToRecord()
		{
			// Prepares a string to build a record, and clears all involved variables.

			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// Adds a field to a record that is being built, and pads the field out to its known length, if supplied with a known length.

			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				// tRecBuffer pads every value before calling and passes -1, so this branch does
				// all its appends.
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			// Prepares variables so that we can start breaking down a record to fields.

			this._recordToSplit = entireRecord;
			this._nextStartField = 1; // In this case we are using a 1 base start instead of the normal 0 base.
		}
		private string GetField(short fieldLength)
		{
			// Returns a typed field from the current record, and advances the start point for the next step.  Pass -1 for a fieldLength, and the remainder of the record is returned.

			string result = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based, hence the -1: for UsagePaycodes the cursor is
						// 60 and the read covers indexes 59 to 158. If fewer than fieldLength
						// characters remain, Substring throws and the catch takes over.
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

						this._nextStartField = (short)(this._nextStartField + fieldLength);

						// Reading the last width exactly also ends the walk: after Filler on a
						// 506-character record the cursor is 507, so it becomes -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Stops the walk, so this field and all later ones are empty, with no partial
				// value taken from the short tail.
				this._nextStartField = -1;
				return string.Empty;
			}

			return result;
		}
		private string GetRecord(short smallestLength)
		{
			// Returns the record that we were building, padded or cut to the given minimum length when it is shorter.

			string result = string.Empty;

			// Pads a short build up to smallestLength but returns a longer one whole.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
			}
			else
			{
				result = this._recordToBuild;
			}

			return result;
		}

	}
}
