/*
 * Holds one fixed-width text record of 18 named string fields and converts it to and from a single
 * 131-character line. Each field has an index shared by the lookup tables (name, start, length,
 * value) and a property whose setter cuts values to the field length and then pads or trims them.
 * Reading tRecBuffer joins the padded fields in index order. Writing it slices the line back into
 * fields, using a cursor kept in private fields. AutoTrimFields changes how values are stored and
 * re-stores every existing field through that same round trip.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Most public members address fields by number, so the six switch tables below must list the
	/// same fields in the same order.
	/// </summary>
	[System.Serializable]
    public class EP : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// When true, setters store values trimmed of surrounding spaces; when false, they store
		/// them right-padded to the field length.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Round-trips the record so values already held switch to the new mode. The getter
				// builds the padded line and the setter re-splits it through each property setter.
				// The flag has to be assigned first. Example: turning trimming on turns a stored
				// Seq of "7  " into "7", and turning it off turns it back.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		private bool _autoTrimFields = false;

		/// <summary>
		/// Loop bound for building, parsing and clearing; it must equal the number of cases in the
		/// field tables (18, indexes 0 to 17).
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				// Empties the buffer left by an earlier read; without this the line would keep
				// growing.
				PrepAddToRecord();

				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Pads each value to its table width so the next field starts at its
						// column. Setters never store more than that width, so PadRight alone
						// keeps the width exact.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The padded widths add up to 131, so the built line normally already equals
				// tFixedRecLen and GetRecord returns it unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Puts the cursor on the first character. A null line makes the first read fail,
				// so every field is cleared.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Reads the next tFieldLength(i) characters and passes them to the
						// property setter. If the line ends early, the field that runs past the
						// end and all later fields receive empty strings. Example: a 37-character
						// line fills IncidentNum through StartTime, and StopDate onward become
						// blank.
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
		/// Sum of all 18 widths: Filler starts at 109 and is 22 long, and 109 + 22 = 131. Change it
		/// together with the length table.
		/// </summary>
		private short _fixedRecordLength = 131;
		private int _fieldCount = 18;

		private string _incidentNum = string.Empty;
		/// <summary>
		/// Keeps at most 20 characters. Longer input is cut to its first 20 without trimming, even
		/// when AutoTrimFields is on; shorter input goes through GetAutoTrimmedField. A null value
		/// throws on value.Length. Each field property below follows this pattern with its own
		/// width.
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

		private string _seq = string.Empty;
		public string Seq
		{
			get { return this._seq; }
			set
			{
				if (value.Length > 3)
				{
					this._seq = value.Substring(0, 3);
				}
				else
				{
					this._seq = GetAutoTrimmedField(value, 3);
				}
			}
		}

		private string _startDate = string.Empty;
		public string StartDate
		{
			get { return this._startDate; }
			set
			{
				if (value.Length > 8)
				{
					this._startDate = value.Substring(0, 8);
				}
				else
				{
					this._startDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _startTime = string.Empty;
		public string StartTime
		{
			get { return this._startTime; }
			set
			{
				if (value.Length > 4)
				{
					this._startTime = value.Substring(0, 4);
				}
				else
				{
					this._startTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _stopDate = string.Empty;
		public string StopDate
		{
			get { return this._stopDate; }
			set
			{
				if (value.Length > 8)
				{
					this._stopDate = value.Substring(0, 8);
				}
				else
				{
					this._stopDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _stopTime = string.Empty;
		public string StopTime
		{
			get { return this._stopTime; }
			set
			{
				if (value.Length > 4)
				{
					this._stopTime = value.Substring(0, 4);
				}
				else
				{
					this._stopTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _iD = string.Empty;
		public string ID
		{
			get { return this._iD; }
			set
			{
				if (value.Length > 7)
				{
					this._iD = value.Substring(0, 7);
				}
				else
				{
					this._iD = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _unit = string.Empty;
		public string Unit
		{
			get { return this._unit; }
			set
			{
				if (value.Length > 7)
				{
					this._unit = value.Substring(0, 7);
				}
				else
				{
					this._unit = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _dutyCode = string.Empty;
		public string DutyCode
		{
			get { return this._dutyCode; }
			set
			{
				if (value.Length > 2)
				{
					this._dutyCode = value.Substring(0, 2);
				}
				else
				{
					this._dutyCode = GetAutoTrimmedField(value, 2);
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
		/// Last field, 22 wide. Parsing also goes through this setter, so the same cut and padding
		/// apply to text read from a line.
		/// </summary>
		public string Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 22)
				{
					this._filler = value.Substring(0, 22);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 22);
				}
			}
		}


		/// <summary>
		/// Fields start as empty strings, not padded; the tRecBuffer getter still pads them, so a
		/// new record reads as 131 spaces.
		/// </summary>
		public EP()
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		/// <summary>
		/// Indexes outside 0 to 17 return an empty string.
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
					return "Seq";
				case 3:
					return "StartDate";
				case 4:
					return "StartTime";
				case 5:
					return "StopDate";
				case 6:
					return "StopTime";
				case 7:
					return "ID";
				case 8:
					return "Unit";
				case 9:
					return "DutyCode";
				case 10:
					return "Station";
				case 11:
					return "CreatedDate";
				case 12:
					return "CreatedTime";
				case 13:
					return "CreatedID";
				case 14:
					return "ModifiedDate";
				case 15:
					return "ModifiedTime";
				case 16:
					return "ModifiedID";
				case 17:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName with exact, case-sensitive matching; unknown names return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "IncidentNum":
					return 0;
				case "ExposureNum":
					return 1;
				case "Seq":
					return 2;
				case "StartDate":
					return 3;
				case "StartTime":
					return 4;
				case "StopDate":
					return 5;
				case "StopTime":
					return 6;
				case "ID":
					return 7;
				case "Unit":
					return 8;
				case "DutyCode":
					return 9;
				case "Station":
					return 10;
				case "CreatedDate":
					return 11;
				case "CreatedTime":
					return 12;
				case "CreatedID":
					return 13;
				case "ModifiedDate":
					return 14;
				case "ModifiedTime":
					return 15;
				case "ModifiedID":
					return 16;
				case "Filler":
					return 17;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based column of each field: the previous start plus the previous width, e.g.
		/// Station 65 = DutyCode 63 + 2. Build and parse walk by width only, so these offsets must
		/// be kept in step by hand. Unknown indexes return 0, the same as field 0.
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
					return 25;
				case 4:
					return 33;
				case 5:
					return 37;
				case 6:
					return 45;
				case 7:
					return 49;
				case 8:
					return 56;
				case 9:
					return 63;
				case 10:
					return 65;
				case 11:
					return 71;
				case 12:
					return 79;
				case 13:
					return 83;
				case 14:
					return 90;
				case 15:
					return 98;
				case 16:
					return 102;
				case 17:
					return 109;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Unknown indexes return 0.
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
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 7;
				case 9:
					return 2;
				case 10:
					return 6;
				case 11:
					return 8;
				case 12:
					return 4;
				case 13:
					return 7;
				case 14:
					return 8;
				case 15:
					return 4;
				case 16:
					return 7;
				case 17:
					return 22;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.IncidentNum;
				case 1:
					return this.ExposureNum;
				case 2:
					return this.Seq;
				case 3:
					return this.StartDate;
				case 4:
					return this.StartTime;
				case 5:
					return this.StopDate;
				case 6:
					return this.StopTime;
				case 7:
					return this.ID;
				case 8:
					return this.Unit;
				case 9:
					return this.DutyCode;
				case 10:
					return this.Station;
				case 11:
					return this.CreatedDate;
				case 12:
					return this.CreatedTime;
				case 13:
					return this.CreatedID;
				case 14:
					return this.ModifiedDate;
				case 15:
					return this.ModifiedTime;
				case 16:
					return this.ModifiedID;
				case 17:
					return this.Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Assigns through the properties, so the cut and pad rules apply. Unknown indexes are
		/// ignored without error.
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
					this.Seq = fieldValue;
					break;
				case 3:
					this.StartDate = fieldValue;
					break;
				case 4:
					this.StartTime = fieldValue;
					break;
				case 5:
					this.StopDate = fieldValue;
					break;
				case 6:
					this.StopTime = fieldValue;
					break;
				case 7:
					this.ID = fieldValue;
					break;
				case 8:
					this.Unit = fieldValue;
					break;
				case 9:
					this.DutyCode = fieldValue;
					break;
				case 10:
					this.Station = fieldValue;
					break;
				case 11:
					this.CreatedDate = fieldValue;
					break;
				case 12:
					this.CreatedTime = fieldValue;
					break;
				case 13:
					this.CreatedID = fieldValue;
					break;
				case 14:
					this.ModifiedDate = fieldValue;
					break;
				case 15:
					this.ModifiedTime = fieldValue;
					break;
				case 16:
					this.ModifiedID = fieldValue;
					break;
				case 17:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Each setter stores the empty value as spaces of the field width, or as an empty string
		/// when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by transferring its whole line. A null source, a different type or
		/// any failure clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only simple type names are compared, not namespaces.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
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
				// Any exception, including one from reflection, clears the record instead of
				// propagating.
				this.tRecBuffer = string.Empty;
			}
		}
		/// <summary>
		/// Used only for values that already fit. Example with width 3: " 7" is stored as "7" when
		/// trimming, or as " 7 " when padding.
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
		/// read failed, and later reads return empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		/// <summary>
		/// Pads only when given a positive length; tRecBuffer passes -1 because it pads beforehand.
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
		private string GetField(short fieldLength)
		{
			var s = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the one-based cursor to a zero-based index. If fewer than
						// fieldLength characters remain, Substring throws and the catch handles
						// it.
						s = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// On a 37-character line the cursor reaches 38 after StartTime, so reading
						// stops there.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes the rest of the line and ends reading.
						s = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A failed read ends the parse, so every later field also receives empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return s;
		}
		/// <summary>
		/// Pads a shorter line with spaces up to smallestLength. A longer line is returned whole
		/// and never cut.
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
