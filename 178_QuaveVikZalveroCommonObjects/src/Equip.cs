/*
 * Holds one fixed-width text record of 20 named string fields and converts it to and from a single
 * 149-character line. Each field has an index shared by the lookup tables (name, start, length,
 * value) and a property whose setter cuts values to the field length and then pads or trims them.
 * Reading tRecBuffer joins the padded fields in index order. Writing it splits the line back using
 * a cursor kept in private fields, so each build or parse resets that state before it starts.
 * AutoTrimFields changes the storage mode and re-stores every existing field through that same
 * round trip.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Most public members address fields by number, so the six switch tables below must list the
	/// same 20 fields in the same order.
	/// </summary>
	[System.Serializable]
    public class Equip : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// When true, setters store values trimmed of surrounding spaces; when false, they store
		/// them right-padded to the field width.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Re-stores existing values in the new mode. The getter builds the padded line and
				// the setter re-parses it through each property setter, so the flag must be
				// assigned first. Example: turning trimming on turns NumPersons "3 " into "3", and
				// turning it off turns it back into "3 ".
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		private bool _autoTrimFields = false;

		/// <summary>
		/// Loop bound for building, parsing and clearing; it must match the 20 cases, indexes 0 to
		/// 19, in each field table.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// Both directions reset and then use the shared build and split fields declared near the
		/// end of the class.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Empties the buffer from any earlier read; without this each read would append to
				// the previous line.
				PrepAddToRecord();

				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Pads each value to its width so later fields land on their columns.
						// Setters never store more than that width, so padding alone keeps the
						// width exact.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The 20 widths add up to 149, so the built line normally equals tFixedRecLen
				// already and GetRecord returns it unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Puts the cursor on the first character. A null line makes the first read throw
				// inside GetField, so every field is cleared.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Reads fields in index order by width. Example: a 40-character line fills
						// IncidentNum, ExposureNum, UnitID and OnAirDate (cursor 38). OnAirTime
						// needs characters 38 to 41, so that read fails, and it and all later
						// fields become blank.
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Filler starts at 123 and is 26 wide: 123 + 26 = 149. Keep this in step with the length
		/// table.
		/// </summary>
		private short _fixedRecordLength = 149;
		private int _fieldCount = 20;

		private string _incidentNum = string.Empty;
		/// <summary>
		/// Keeps at most 20 characters. Longer input is cut to its first 20 without trimming, even
		/// in trim mode; shorter input goes through GetAutoTrimmedField. A null value throws on
		/// value.Length. Each field property below uses the same pattern with its own width.
		/// </summary>
		public string IncidentNum
		{
			get { return this._incidentNum; }
			set
			{
				if (value.Length > 20)
				{
					this._incidentNum = value.Substring(0, 20);
				}
				else
				{
					this._incidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		private string _exposureNum = string.Empty;
		public string ExposureNum
		{
			get { return this._exposureNum; }
			set
			{
				if (value.Length > 2)
				{
					this._exposureNum = value.Substring(0, 2);
				}
				else
				{
					this._exposureNum = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _unitID = string.Empty;
		public string UnitID
		{
			get { return this._unitID; }
			set
			{
				if (value.Length > 7)
				{
					this._unitID = value.Substring(0, 7);
				}
				else
				{
					this._unitID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _onAirDate = string.Empty;
		public string OnAirDate
		{
			get { return this._onAirDate; }
			set
			{
				if (value.Length > 8)
				{
					this._onAirDate = value.Substring(0, 8);
				}
				else
				{
					this._onAirDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _onAirTime = string.Empty;
		public string OnAirTime
		{
			get { return this._onAirTime; }
			set
			{
				if (value.Length > 4)
				{
					this._onAirTime = value.Substring(0, 4);
				}
				else
				{
					this._onAirTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _arrivedDate = string.Empty;
		public string ArrivedDate
		{
			get { return this._arrivedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._arrivedDate = value.Substring(0, 8);
				}
				else
				{
					this._arrivedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _arrivedTime = string.Empty;
		public string ArrivedTime
		{
			get { return this._arrivedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._arrivedTime = value.Substring(0, 4);
				}
				else
				{
					this._arrivedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _clearedDate = string.Empty;
		public string ClearedDate
		{
			get { return this._clearedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._clearedDate = value.Substring(0, 8);
				}
				else
				{
					this._clearedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _clearedTime = string.Empty;
		public string ClearedTime
		{
			get { return this._clearedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._clearedTime = value.Substring(0, 4);
				}
				else
				{
					this._clearedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _inQtrsDate = string.Empty;
		public string InQtrsDate
		{
			get { return this._inQtrsDate; }
			set
			{
				if (value.Length > 8)
				{
					this._inQtrsDate = value.Substring(0, 8);
				}
				else
				{
					this._inQtrsDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _inQtrsTime = string.Empty;
		public string InQtrsTime
		{
			get { return this._inQtrsTime; }
			set
			{
				if (value.Length > 4)
				{
					this._inQtrsTime = value.Substring(0, 4);
				}
				else
				{
					this._inQtrsTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _numPersons = string.Empty;
		/// <summary>
		/// Two characters wide: "123" is stored as "12", and "5" as "5 " unless trimming is on.
		/// </summary>
		public string NumPersons
		{
			get { return this._numPersons; }
			set
			{
				if (value.Length > 2)
				{
					this._numPersons = value.Substring(0, 2);
				}
				else
				{
					this._numPersons = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _station = string.Empty;
		public string Station
		{
			get { return this._station; }
			set
			{
				if (value.Length > 6)
				{
					this._station = value.Substring(0, 6);
				}
				else
				{
					this._station = GetAutoTrimmedField(value, 6);
				}
			}
		}

		private string _createdDate = string.Empty;
		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _createdTime = string.Empty;
		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _createdID = string.Empty;
		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _modifiedID = string.Empty;
		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _filler = string.Empty;
		/// <summary>
		/// Last field, 26 wide. Text parsed from a line passes through this setter too, so the same
		/// cut and padding apply.
		/// </summary>
		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 26)
				{
					this._filler = value.Substring(0, 26);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 26);
				}
			}
		}


		/// <summary>
		/// Fields start as unpadded empty strings; the tRecBuffer getter still pads them, so a new
		/// record reads as 149 spaces.
		/// </summary>
		public Equip()
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Marks the instance once; a second call takes the no-op path.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		/// <summary>
		/// Indexes outside 0 to 19 return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "IncidentNum";
				case 1:
					return "ExposureNum";
				case 2:
					return "UnitID";
				case 3:
					return "OnAirDate";
				case 4:
					return "OnAirTime";
				case 5:
					return "ArrivedDate";
				case 6:
					return "ArrivedTime";
				case 7:
					return "ClearedDate";
				case 8:
					return "ClearedTime";
				case 9:
					return "InQtrsDate";
				case 10:
					return "InQtrsTime";
				case 11:
					return "NumPersons";
				case 12:
					return "Station";
				case 13:
					return "CreatedDate";
				case 14:
					return "CreatedTime";
				case 15:
					return "CreatedID";
				case 16:
					return "ModifiedDate";
				case 17:
					return "ModifiedTime";
				case 18:
					return "ModifiedID";
				case 19:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Exact, case-sensitive reverse lookup of tFieldName; unknown names return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "IncidentNum":
					return 0;
				case "ExposureNum":
					return 1;
				case "UnitID":
					return 2;
				case "OnAirDate":
					return 3;
				case "OnAirTime":
					return 4;
				case "ArrivedDate":
					return 5;
				case "ArrivedTime":
					return 6;
				case "ClearedDate":
					return 7;
				case "ClearedTime":
					return 8;
				case "InQtrsDate":
					return 9;
				case "InQtrsTime":
					return 10;
				case "NumPersons":
					return 11;
				case "Station":
					return 12;
				case "CreatedDate":
					return 13;
				case "CreatedTime":
					return 14;
				case "CreatedID":
					return 15;
				case "ModifiedDate":
					return 16;
				case "ModifiedTime":
					return 17;
				case "ModifiedID":
					return 18;
				case "Filler":
					return 19;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based column of each field: the previous start plus the previous width, e.g.
		/// OnAirDate 29 = UnitID 22 + 7. Build and parse rely only on widths, so these offsets must
		/// be kept consistent by hand. Unknown indexes return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 22;
				case 3:
					return 29;
				case 4:
					return 37;
				case 5:
					return 41;
				case 6:
					return 49;
				case 7:
					return 53;
				case 8:
					return 61;
				case 9:
					return 65;
				case 10:
					return 73;
				case 11:
					return 77;
				case 12:
					return 79;
				case 13:
					return 85;
				case 14:
					return 93;
				case 15:
					return 97;
				case 16:
					return 104;
				case 17:
					return 112;
				case 18:
					return 116;
				case 19:
					return 123;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Unknown indexes return 0; the loops never ask for one.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 2;
				case 2:
					return 7;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 2;
				case 12:
					return 6;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 8;
				case 17:
					return 4;
				case 18:
					return 7;
				case 19:
					return 26;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the value as stored, padded or trimmed according to the mode in force when it
		/// was set; unknown indexes return empty.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.IncidentNum;
				case 1:
					return this.ExposureNum;
				case 2:
					return this.UnitID;
				case 3:
					return this.OnAirDate;
				case 4:
					return this.OnAirTime;
				case 5:
					return this.ArrivedDate;
				case 6:
					return this.ArrivedTime;
				case 7:
					return this.ClearedDate;
				case 8:
					return this.ClearedTime;
				case 9:
					return this.InQtrsDate;
				case 10:
					return this.InQtrsTime;
				case 11:
					return this.NumPersons;
				case 12:
					return this.Station;
				case 13:
					return this.CreatedDate;
				case 14:
					return this.CreatedTime;
				case 15:
					return this.CreatedID;
				case 16:
					return this.ModifiedDate;
				case 17:
					return this.ModifiedTime;
				case 18:
					return this.ModifiedID;
				case 19:
					return this.Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Assigns through the properties, so cutting and padding still apply. Unknown indexes are
		/// ignored silently.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.IncidentNum = fieldValue;
					break;
				case 1:
					this.ExposureNum = fieldValue;
					break;
				case 2:
					this.UnitID = fieldValue;
					break;
				case 3:
					this.OnAirDate = fieldValue;
					break;
				case 4:
					this.OnAirTime = fieldValue;
					break;
				case 5:
					this.ArrivedDate = fieldValue;
					break;
				case 6:
					this.ArrivedTime = fieldValue;
					break;
				case 7:
					this.ClearedDate = fieldValue;
					break;
				case 8:
					this.ClearedTime = fieldValue;
					break;
				case 9:
					this.InQtrsDate = fieldValue;
					break;
				case 10:
					this.InQtrsTime = fieldValue;
					break;
				case 11:
					this.NumPersons = fieldValue;
					break;
				case 12:
					this.Station = fieldValue;
					break;
				case 13:
					this.CreatedDate = fieldValue;
					break;
				case 14:
					this.CreatedTime = fieldValue;
					break;
				case 15:
					this.CreatedID = fieldValue;
					break;
				case 16:
					this.ModifiedDate = fieldValue;
					break;
				case 17:
					this.ModifiedTime = fieldValue;
					break;
				case 18:
					this.ModifiedID = fieldValue;
					break;
				case 19:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// An empty value is stored as spaces of each field's width, or as an empty string in trim
		/// mode.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by passing its whole line through tRecBuffer. A null source, a
		/// differently named type or any exception leaves this record cleared.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares simple type names only, so namespaces are not checked.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Uses this type's property to read the source's line, then parses it into
						// this record's fields.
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
				// Any failure, for example from reflection, clears the record instead of
				// propagating.
				this.tRecBuffer = string.Empty;
			}
		}
		/// <summary>
		/// Used only for values that already fit. Example with width 4: "9 " is stored as "9" when
		/// trimming, or as "9   " when padding.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields == true)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private string _recordToSplit;
		/// <summary>
		/// One-based read position in _recordToSplit. A value of -1 means the line is used up or a
		/// read failed, and every later read returns empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		/// <summary>
		/// Pads only when given a positive length; tRecBuffer passes -1 because it pads before
		/// calling.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters from the cursor, or the rest of the line when
		/// fieldLength is not positive.
		/// </summary>
		private string GetField(short fieldLength)
		{
			var s = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Turns the one-based cursor into a zero-based index. Substring throws
						// when fewer than fieldLength characters remain, and the catch takes over.
						s = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Stops reading once the cursor passes the end, e.g. a 37-character line
						// after OnAirDate leaves the cursor at 38.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Takes everything that remains and ends reading.
						s = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A failed read ends the parse, so all later fields also receive empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return s;
		}
		/// <summary>
		/// Pads a shorter line with spaces to smallestLength. A longer line is returned whole and
		/// never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			var s = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					s = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					s = this._recordToBuild;
				}
			}
			else
			{
				s = this._recordToBuild;
			}

			return s;
		}
	}
}
