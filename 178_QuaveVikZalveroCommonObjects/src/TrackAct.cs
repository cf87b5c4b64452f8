/*
 * Holds one fixed-width text record of 15 fields, 101 characters in all, and converts between that
 * record string and a string property for each field. Reading tRecBuffer pads each field value to
 * its width and joins the values in field-number order. Assigning tRecBuffer walks the string with
 * a one-based cursor, cuts each width in turn and passes each piece to the matching property
 * setter. The name, width, get and set lookups by field number drive both loops, so their cases
 * must stay in the same order. Setters cap values at their width and trim or pad shorter ones
 * according to AutoTrimFields, and setting that flag re-runs a build and parse.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	// THIS FILE IS AUTO-GENERATED. DO NOT MODIFY.
	// MODIFYING THIS FILE CAN (AND LIKELY WILL) CAUSE HARD-TO-FIND BUGS. YOU HAVE BEEN WARNED.

	[Serializable]
	public class TrackAct : IDisposable, IZalveroCommonObject
	{
		// Disposed Pattern

		private bool _disposed;

		// Record Building Variables

		private bool _autoTrimFields;
		/// <summary>
		/// Record being parsed by the tRecBuffer setter; PrepGetField replaces it at the start of
		/// each parse.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit; -1 means the record is used up or a read
		/// failed, after which GetField returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Holds the record built during a tRecBuffer read; PrepAddToRecord empties it first.
		/// </summary>
		private string _recordToBuild;

		// Record Layout

		private short _fixedRecordLength = 101;
		/// <summary>
		/// Must match the number of cases in the field-number switches, since the loops run over
		/// numbers 0 to 14; the 101-character length above is the sum of those 15 widths.
		/// </summary>
		private int _fieldCount = 15;

		// Field Values

		private string _activityDate = string.Empty;
		private string _trackingCode = string.Empty;
		private string _iD = string.Empty;
		private string _activityType = string.Empty;
		private string _numUnits = string.Empty;
		private string _payEndDate = string.Empty;
		private string _payCode = string.Empty;
		private string _dateCountFrom = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		// Constructor

		public TrackAct() { }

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
				// Reading then reassigning the buffer re-parses every field through its setter
				// under the new flag. Turning trimming on turns an ID stored as "AB" plus five
				// spaces into "AB", and turning it off pads it back. The flag must be set before
				// this line.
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

				// Joins fields in number order; tFieldStartPosition is not consulted, so each
				// field's offset comes only from the widths that precede it.
				for (short fld = 0; fld <= (this.tFieldCount - 1); fld++)
				{
					if (this.tFieldName(fld) != "VarPortion")
					{
						// Pads each value to its width so the next field starts at its offset;
						// only values shortened by auto-trim change here.
						this.AddToRecord(this.tGetFieldValue(fld).PadRight(this.tFieldLength(fld)), -1);
					}
					else if (this.tFieldName(fld) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fld), -1);
					}
				}

				// Setters cap every value at its width and each value is padded to that width, so
				// the build is already 101 characters and GetRecord returns it unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// A null record is accepted here; every GetField call then fails and returns an
				// empty string.
				this.PrepGetField(value);

				for (short fld = 0; fld <= (this.tFieldCount - 1); fld++)
				{
					if (this.tFieldName(fld) != "VarPortion")
					{
						// With a 30-character record, fields 0 to 4 fill offsets 0 to 27 and
						// PayEndDate would need offsets 28 to 35, so the read fails. PayEndDate
						// and every later field then get an empty string, not a partial value.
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

		public string ActivityDate
		{
			get
			{
				return this._activityDate;
			}
			set
			{
				// Input over the 8-character width is cut to its first 8 characters without
				// trimming. Shorter input goes through GetAutoTrimmedField, so "ABC" is stored as
				// "ABC" plus five spaces, or as "ABC" with auto-trim on. Here and in every setter
				// below, the value must not be null, since its Length is read first.
				if (value.Length > 8)
				{
					this._activityDate = value.Substring(0, 8);
				}
				else
				{
					this._activityDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string TrackingCode
		{
			get
			{
				return this._trackingCode;
			}
			set
			{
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

		public string ID
		{
			get
			{
				return this._iD;
			}
			set
			{
				if (value.Length > 7)
				{
					this._iD = value.Substring(0, 7);
				}
				else
				{
					this._iD = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ActivityType
		{
			get
			{
				return this._activityType;
			}
			set
			{
				if (value.Length > 1)
				{
					this._activityType = value.Substring(0, 1);
				}
				else
				{
					this._activityType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string NumUnits
		{
			get
			{
				return this._numUnits;
			}
			set
			{
				// Stored as text like every field; nothing checks that it is numeric, and
				// "12345678901" is cut to "1234567890".
				if (value.Length > 10)
				{
					this._numUnits = value.Substring(0, 10);
				}
				else
				{
					this._numUnits = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string PayEndDate
		{
			get
			{
				return this._payEndDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._payEndDate = value.Substring(0, 8);
				}
				else
				{
					this._payEndDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string PayCode
		{
			get
			{
				return this._payCode;
			}
			set
			{
				if (value.Length > 2)
				{
					this._payCode = value.Substring(0, 2);
				}
				else
				{
					this._payCode = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string DateCountFrom
		{
			get
			{
				return this._dateCountFrom;
			}
			set
			{
				if (value.Length > 8)
				{
					this._dateCountFrom = value.Substring(0, 8);
				}
				else
				{
					this._dateCountFrom = this.GetAutoTrimmedField(value, 8);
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
				// Last field, at offset 84; its 17 characters bring the record to 101.
				if (value.Length > 17)
				{
					this._filler = value.Substring(0, 17);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 17);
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
			// Only sets the flag; a repeated Dispose finds it set and does nothing else.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		// Various Standard Methods

		public string tFieldName(short fieldNumber)
		{
			// Any number outside 0 to 14 gives an empty string.
			switch(fieldNumber)
			{
				case 0 :
				{
					return "ActivityDate";
				}
				case 1 :
				{
					return "TrackingCode";
				}
				case 2 :
				{
					return "ID";
				}
				case 3 :
				{
					return "ActivityType";
				}
				case 4 :
				{
					return "NumUnits";
				}
				case 5 :
				{
					return "PayEndDate";
				}
				case 6 :
				{
					return "PayCode";
				}
				case 7 :
				{
					return "DateCountFrom";
				}
				case 8 :
				{
					return "CreatedDate";
				}
				case 9 :
				{
					return "CreatedTime";
				}
				case 10 :
				{
					return "CreatedID";
				}
				case 11 :
				{
					return "ModifiedDate";
				}
				case 12 :
				{
					return "ModifiedTime";
				}
				case 13 :
				{
					return "ModifiedID";
				}
				case 14 :
				{
					return "Filler";
				}
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive match; an unknown name gives -1.
			switch (fieldName)
			{
				case "ActivityDate":
				{
					return 0;
				}
				case "TrackingCode":
				{
					return 1;
				}
				case "ID":
				{
					return 2;
				}
				case "ActivityType":
				{
					return 3;
				}
				case "NumUnits":
				{
					return 4;
				}
				case "PayEndDate":
				{
					return 5;
				}
				case "PayCode":
				{
					return 6;
				}
				case "DateCountFrom":
				{
					return 7;
				}
				case "CreatedDate":
				{
					return 8;
				}
				case "CreatedTime":
				{
					return 9;
				}
				case "CreatedID":
				{
					return 10;
				}
				case "ModifiedDate":
				{
					return 11;
				}
				case "ModifiedTime":
				{
					return 12;
				}
				case "ModifiedID":
				{
					return 13;
				}
				case "Filler":
				{
					return 14;
				}
			}
			return -1;
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the sum of the widths before it: PayEndDate starts at 28 =
			// 8 + 2 + 7 + 1 + 10. An unknown number gives 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0 :
				{
					return 0;
				}
				case 1 :
				{
					return 8;
				}
				case 2 :
				{
					return 10;
				}
				case 3 :
				{
					return 17;
				}
				case 4 :
				{
					return 18;
				}
				case 5 :
				{
					return 28;
				}
				case 6 :
				{
					return 36;
				}
				case 7 :
				{
					return 38;
				}
				case 8 :
				{
					return 46;
				}
				case 9 :
				{
					return 54;
				}
				case 10 :
				{
					return 58;
				}
				case 11 :
				{
					return 65;
				}
				case 12 :
				{
					return 73;
				}
				case 13 :
				{
					return 77;
				}
				case 14 :
				{
					return 84;
				}
			}
			return 0;
		}

		public short tFieldLength(short fieldNumber)
		{
			// These widths must agree with each property setter's cap, with the offsets above and
			// with the 101-character length; an unknown number gives 0.
			switch (fieldNumber)
			{
				case 0 :
				{
					return 8;
				}
				case 1 :
				{
					return 2;
				}
				case 2 :
				{
					return 7;
				}
				case 3 :
				{
					return 1;
				}
				case 4 :
				{
					return 10;
				}
				case 5 :
				{
					return 8;
				}
				case 6 :
				{
					return 2;
				}
				case 7 :
				{
					return 8;
				}
				case 8 :
				{
					return 8;
				}
				case 9 :
				{
					return 4;
				}
				case 10 :
				{
					return 7;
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
					return 17;
				}
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
				{
					return this.ActivityDate;
				}
				case 1 :
				{
					return this.TrackingCode;
				}
				case 2 :
				{
					return this.ID;
				}
				case 3 :
				{
					return this.ActivityType;
				}
				case 4 :
				{
					return this.NumUnits;
				}
				case 5 :
				{
					return this.PayEndDate;
				}
				case 6 :
				{
					return this.PayCode;
				}
				case 7 :
				{
					return this.DateCountFrom;
				}
				case 8 :
				{
					return this.CreatedDate;
				}
				case 9 :
				{
					return this.CreatedTime;
				}
				case 10 :
				{
					return this.CreatedID;
				}
				case 11 :
				{
					return this.ModifiedDate;
				}
				case 12 :
				{
					return this.ModifiedTime;
				}
				case 13 :
				{
					return this.ModifiedID;
				}
				case 14 :
				{
					return this.Filler;
				}
			}
			return string.Empty;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Goes through the property setters so the width cap and auto-trim apply; an unknown
			// number is ignored.
			switch (fieldNumber)
			{
				case 0 :
				{
					this.ActivityDate = fieldValue;
					return ;
				}
				case 1 :
				{
					this.TrackingCode = fieldValue;
					return ;
				}
				case 2 :
				{
					this.ID = fieldValue;
					return ;
				}
				case 3 :
				{
					this.ActivityType = fieldValue;
					return ;
				}
				case 4 :
				{
					this.NumUnits = fieldValue;
					return ;
				}
				case 5 :
				{
					this.PayEndDate = fieldValue;
					return ;
				}
				case 6 :
				{
					this.PayCode = fieldValue;
					return ;
				}
				case 7 :
				{
					this.DateCountFrom = fieldValue;
					return ;
				}
				case 8 :
				{
					this.CreatedDate = fieldValue;
					return ;
				}
				case 9 :
				{
					this.CreatedTime = fieldValue;
					return ;
				}
				case 10 :
				{
					this.CreatedID = fieldValue;
					return ;
				}
				case 11 :
				{
					this.ModifiedDate = fieldValue;
					return ;
				}
				case 12 :
				{
					this.ModifiedTime = fieldValue;
					return ;
				}
				case 13 :
				{
					this.ModifiedID = fieldValue;
					return ;
				}
				case 14 :
				{
					this.Filler = fieldValue;
					return ;
				}
			}
		}

		public void tClearRec()
		{
			// With auto-trim off each field becomes spaces of its width; with it on, each becomes
			// an empty string.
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
					// Compares simple type names only; a same-named class from another namespace
					// passes this test, the reflective read below then throws, and the catch
					// clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Copies by text, so values are re-padded or trimmed under this instance's
						// AutoTrimFields rather than the source's.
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
				// Parsing an empty string fails at the first field, so every field is set to
				// empty, as for a null or mismatched source.
				this.tRecBuffer = string.Empty;
			}
		}

		// Code to manage creation/consumption of the entire record.

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				// Trim strips leading spaces as well as padding.
				return fieldValue.Trim();
			}
			else
			{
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
				// tRecBuffer pads each value itself and passes -1, so its appends take this
				// branch.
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
						// Converts the one-based cursor to an index: for ID the cursor is 11 and
						// the read covers indexes 10 to 16. A record too short for the full width
						// throws here.
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

						this._nextStartField = (short)(this._nextStartField + fieldLength);

						// On a 101-character record the cursor is 102 after Filler, past the
						// length, so it becomes -1.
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
				// The first failed field and every later one come back empty.
				this._nextStartField = -1;
				return string.Empty;
			}

			return result;
		}
		private string GetRecord(short smallestLength)
		{
			// Returns the record that we were building, padded or cut to the given minimum length when it is shorter.

			string result = string.Empty;

			// Only pads; a build at or over smallestLength is returned whole, not cut.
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
