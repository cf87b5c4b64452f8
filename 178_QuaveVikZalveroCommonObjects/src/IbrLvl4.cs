/*
 * Reads and writes a 106-character fixed-width record of seventeen fields describing a victim
 * entry, exposed as width-limited string properties. Index-keyed switch tables supply each field's
 * name, offset, width and accessors, and tRecBuffer drives them in order. Its getter concatenates
 * padded values, and its setter consumes the input from the left, handing each slice to a property
 * setter. The setters decide whether stored text is padded or trimmed by consulting
 * AutoTrimFields, so turning that flag on or off re-parses the record. Builder and splitter state
 * live in instance fields shared by successive calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class IbrLvl4 : IDisposable, IZalveroCommonObject
	{
		#region Declarations
		/// <summary>
		/// Sum of the widths: 9+12+3+1+2+1+9+4+1+1+1+1+1+2+4+4+50 = 106. Adding or resizing a field
		/// means updating this value, tFieldLength and tFieldStartPosition together.
		/// </summary>
		private short _fixedRecordLength = 106;
		/// <summary>
		/// Valid field indexes are 0–16; every loop and table below assumes this count.
		/// </summary>
		private int _fieldCount = 17;
		private string _oRINumber = string.Empty;
		private string _incidentNumber = string.Empty;
		private string _sequenceNumber = string.Empty;
		private string _victimType = string.Empty;
		private string _typeOfActivity = string.Empty;
		private string _assignmentType = string.Empty;
		private string _oRIOtherJur = string.Empty;
		private string _victimAge = string.Empty;
		private string _victimSex = string.Empty;
		private string _victimRace = string.Empty;
		private string _victimEthnicity = string.Empty;
		private string _victimResidency = string.Empty;
		private string _justHomicideCircumstance = string.Empty;
		private string _tapeMonth = string.Empty;
		private string _tapeYear = string.Empty;
		private string _cityIndicator = string.Empty;
		private string _filler = string.Empty;
		/// <summary>
		/// Read by GetAutoTrimmedField on every property assignment, not only when a record is
		/// parsed.
		/// </summary>
		private bool _autoTrimFields = false;

		#endregion Declarations
		#region Properties
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself round-trips every field. VictimAge held as "7"
				// plus three spaces becomes "7" when the flag turns on, and is padded back to four
				// characters when it turns off.
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		public string tRecBuffer
		{
			get
			{
				string @field = string.Empty;
				// Must run before the loop, or text from an earlier read would be prefixed to this
				// one.
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						// Each value is at most its width, so padding gives exactly that width and
						// the seventeen pieces total 106 characters.
						this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
					}
				}
				// The joined text is already 106 characters, so GetRecord returns it unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The cursor restarts at the first character. For a 30-character input, fields 0–5
				// take characters 1–28. ORIOtherJur then needs characters 29–37, so its slice
				// fails and fields 6–16 receive empty strings.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
				{
					if (this.tFieldName(fieldNumber) != "VarPortion")
					{
						this.tSetFieldValue(fieldNumber, GetField(this.tFieldLength(fieldNumber)));
					}
					else if (this.tFieldName(fieldNumber) == "VarPortion")
					{
						this.tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}


		/// <summary>
		/// Text longer than the 9-character width keeps only its first 9 characters, with no
		/// trimming applied; shorter text is padded or trimmed. The same holds for each property
		/// below with its own width.
		/// </summary>
		public string ORINumber { get { return _oRINumber; } set { if (value.Length > 9) { _oRINumber = value.Substring(0, 9); } else { _oRINumber = GetAutoTrimmedField(value, 9); } } }
		public string IncidentNumber { get { return _incidentNumber; } set { if (value.Length > 12) { _incidentNumber = value.Substring(0, 12); } else { _incidentNumber = GetAutoTrimmedField(value, 12); } } }
		/// <summary>
		/// Three characters wide in this record, which shifts every later start position by one
		/// compared with the 88-character layout.
		/// </summary>
		public string SequenceNumber { get { return _sequenceNumber; } set { if (value.Length > 3) { _sequenceNumber = value.Substring(0, 3); } else { _sequenceNumber = GetAutoTrimmedField(value, 3); } } }
		public string VictimType { get { return _victimType; } set { if (value.Length > 1) { _victimType = value.Substring(0, 1); } else { _victimType = GetAutoTrimmedField(value, 1); } } }
		public string TypeOfActivity { get { return _typeOfActivity; } set { if (value.Length > 2) { _typeOfActivity = value.Substring(0, 2); } else { _typeOfActivity = GetAutoTrimmedField(value, 2); } } }
		public string AssignmentType { get { return _assignmentType; } set { if (value.Length > 1) { _assignmentType = value.Substring(0, 1); } else { _assignmentType = GetAutoTrimmedField(value, 1); } } }
		/// <summary>
		/// Nine characters wide, the same width as ORINumber.
		/// </summary>
		public string ORIOtherJur { get { return _oRIOtherJur; } set { if (value.Length > 9) { _oRIOtherJur = value.Substring(0, 9); } else { _oRIOtherJur = GetAutoTrimmedField(value, 9); } } }
		public string VictimAge { get { return _victimAge; } set { if (value.Length > 4) { _victimAge = value.Substring(0, 4); } else { _victimAge = GetAutoTrimmedField(value, 4); } } }
		public string VictimSex { get { return _victimSex; } set { if (value.Length > 1) { _victimSex = value.Substring(0, 1); } else { _victimSex = GetAutoTrimmedField(value, 1); } } }
		public string VictimRace { get { return _victimRace; } set { if (value.Length > 1) { _victimRace = value.Substring(0, 1); } else { _victimRace = GetAutoTrimmedField(value, 1); } } }
		public string VictimEthnicity { get { return _victimEthnicity; } set { if (value.Length > 1) { _victimEthnicity = value.Substring(0, 1); } else { _victimEthnicity = GetAutoTrimmedField(value, 1); } } }
		public string VictimResidency { get { return _victimResidency; } set { if (value.Length > 1) { _victimResidency = value.Substring(0, 1); } else { _victimResidency = GetAutoTrimmedField(value, 1); } } }
		public string JustHomicideCircumstance { get { return _justHomicideCircumstance; } set { if (value.Length > 1) { _justHomicideCircumstance = value.Substring(0, 1); } else { _justHomicideCircumstance = GetAutoTrimmedField(value, 1); } } }
		public string TapeMonth { get { return _tapeMonth; } set { if (value.Length > 2) { _tapeMonth = value.Substring(0, 2); } else { _tapeMonth = GetAutoTrimmedField(value, 2); } } }
		public string TapeYear { get { return _tapeYear; } set { if (value.Length > 4) { _tapeYear = value.Substring(0, 4); } else { _tapeYear = GetAutoTrimmedField(value, 4); } } }
		public string CityIndicator { get { return _cityIndicator; } set { if (value.Length > 4) { _cityIndicator = value.Substring(0, 4); } else { _cityIndicator = GetAutoTrimmedField(value, 4); } } }
		public string Filler { get { return _filler; } set { if (value.Length > 50) { _filler = value.Substring(0, 50); } else { _filler = GetAutoTrimmedField(value, 50); } } }




		#endregion Properties

		#region Public Methods
		public IbrLvl4()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool _disposed = false;
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}



		/// <summary>
		/// Index order here fixes the order of fields in the record text; an unknown index yields
		/// an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ORINumber";
				case 1:
					return "IncidentNumber";
				case 2:
					return "SequenceNumber";
				case 3:
					return "VictimType";
				case 4:
					return "TypeOfActivity";
				case 5:
					return "AssignmentType";
				case 6:
					return "ORIOtherJur";
				case 7:
					return "VictimAge";
				case 8:
					return "VictimSex";
				case 9:
					return "VictimRace";
				case 10:
					return "VictimEthnicity";
				case 11:
					return "VictimResidency";
				case 12:
					return "JustHomicideCircumstance";
				case 13:
					return "TapeMonth";
				case 14:
					return "TapeYear";
				case 15:
					return "CityIndicator";
				case 16:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// String switch cases match exactly and are case-sensitive, so "orinumber" gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ORINumber":
					return 0;
				case "IncidentNumber":
					return 1;
				case "SequenceNumber":
					return 2;
				case "VictimType":
					return 3;
				case "TypeOfActivity":
					return 4;
				case "AssignmentType":
					return 5;
				case "ORIOtherJur":
					return 6;
				case "VictimAge":
					return 7;
				case "VictimSex":
					return 8;
				case "VictimRace":
					return 9;
				case "VictimEthnicity":
					return 10;
				case "VictimResidency":
					return 11;
				case "JustHomicideCircumstance":
					return 12;
				case "TapeMonth":
					return 13;
				case "TapeYear":
					return 14;
				case "CityIndicator":
					return 15;
				case "Filler":
					return 16;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Zero-based, cumulative offsets; for example, VictimAge starts at 37 because ORIOtherJur
		/// starts at 28 and is 9 wide. Parsing ignores this table.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 9;
				case 2:
					return 21;
				case 3:
					return 24;
				case 4:
					return 25;
				case 5:
					return 27;
				case 6:
					return 28;
				case 7:
					return 37;
				case 8:
					return 41;
				case 9:
					return 42;
				case 10:
					return 43;
				case 11:
					return 44;
				case 12:
					return 45;
				case 13:
					return 46;
				case 14:
					return 48;
				case 15:
					return 52;
				case 16:
					return 56;
				default:
					return 0;
			}
		}
		/// <summary>
		/// An index outside 0–16 yields 0, which the tRecBuffer loop never requests.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 9;
				case 1:
					return 12;
				case 2:
					return 3;
				case 3:
					return 1;
				case 4:
					return 2;
				case 5:
					return 1;
				case 6:
					return 9;
				case 7:
					return 4;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 2;
				case 14:
					return 4;
				case 15:
					return 4;
				case 16:
					return 50;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Returns the stored value, which may be shorter than the width when trimming is on; an
		/// unknown index yields an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ORINumber;
				case 1:
					return this.IncidentNumber;
				case 2:
					return this.SequenceNumber;
				case 3:
					return this.VictimType;
				case 4:
					return this.TypeOfActivity;
				case 5:
					return this.AssignmentType;
				case 6:
					return this.ORIOtherJur;
				case 7:
					return this.VictimAge;
				case 8:
					return this.VictimSex;
				case 9:
					return this.VictimRace;
				case 10:
					return this.VictimEthnicity;
				case 11:
					return this.VictimResidency;
				case 12:
					return this.JustHomicideCircumstance;
				case 13:
					return this.TapeMonth;
				case 14:
					return this.TapeYear;
				case 15:
					return this.CityIndicator;
				case 16:
					return this.Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Routes through the properties, so values are cut to width; indexes outside 0–16 change
		/// nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ORINumber = fieldValue;
					break;
				case 1:
					this.IncidentNumber = fieldValue;
					break;
				case 2:
					this.SequenceNumber = fieldValue;
					break;
				case 3:
					this.VictimType = fieldValue;
					break;
				case 4:
					this.TypeOfActivity = fieldValue;
					break;
				case 5:
					this.AssignmentType = fieldValue;
					break;
				case 6:
					this.ORIOtherJur = fieldValue;
					break;
				case 7:
					this.VictimAge = fieldValue;
					break;
				case 8:
					this.VictimSex = fieldValue;
					break;
				case 9:
					this.VictimRace = fieldValue;
					break;
				case 10:
					this.VictimEthnicity = fieldValue;
					break;
				case 11:
					this.VictimResidency = fieldValue;
					break;
				case 12:
					this.JustHomicideCircumstance = fieldValue;
					break;
				case 13:
					this.TapeMonth = fieldValue;
					break;
				case 14:
					this.TapeYear = fieldValue;
					break;
				case 15:
					this.CityIndicator = fieldValue;
					break;
				case 16:
					this.Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Each field is set to empty through its setter: blanks of full width when not trimming,
		/// empty strings when trimming.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}
		/// <summary>
		/// The source's tRecBuffer is read through this type's PropertyInfo. A same-named type from
		/// another namespace makes GetValue throw, and the catch then clears this record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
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
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion Public Methods

		#region Core Methods

		/// <summary>
		/// Pads to fieldLength, or trims both ends, depending on the flag; for "M" with width 1
		/// both results are "M".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Holds the text built so far by AddToRecord; GetRecord reads it after the loop.
		/// </summary>
		private string _recordToBuild;
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		private string _recordToSplit;
		/// <summary>
		/// Starts at 1 in PrepGetField; GetField subtracts 1 to get Substring's zero-based index.
		/// </summary>
		private short _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Slices fields strictly in call order, so the caller must request them in index order for
		/// the offsets to line up.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// Consuming all 106 characters moves the cursor to 107, which is past the
						// end, so later calls return empty strings.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when fewer than fieldLength characters remain; the cursor is
				// closed so later fields are empty too.
				_nextStartField = -1;
				return string.Empty;
			}
			return field;
		}

		/// <summary>
		/// Pads text shorter than smallestLength with trailing spaces; text that is already long
		/// enough, or a non-positive length, returns the built text as it is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			return record;


		}

		#endregion Core Methods
	}
}
