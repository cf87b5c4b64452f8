/*
 * Holds one 71-character fixed-width record of fifteen text fields and converts it to and from a
 * flat string. Each field's property setter cuts a value to the field's width, then pads it with
 * spaces or, when AutoTrimFields is on, trims it. Reading tRecBuffer pads each field to its width
 * and joins them in index order. Assigning tRecBuffer slices the incoming string in the same order
 * with a shared cursor and stores each slice through the setters. The index-based methods (name,
 * width, start, get, set) all use the same 0 to 14 numbering, which both loops rely on.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
	public class UCRLEOKA : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Dispose(bool) only sets this flag and releases nothing.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Minimum length of the built record: 4 + 2 + thirteen 5-wide fields = 71. The getter pads
		/// every field to its width, so a record built from the properties already has exactly this
		/// length.
		/// </summary>
		private short _fixedRecordLength = 71;
		/// <summary>
		/// Loop bound in tRecBuffer and tClearRec; it must equal the number of cases (0 to 14) in
		/// the index switches.
		/// </summary>
		private int _fieldCount = 15;

		private string _submissionID = string.Empty;
		private string _circumstance = string.Empty;
		private string _totalAssaults = string.Empty;
		private string _wTFirearm = string.Empty;
		private string _wTKnife = string.Empty;
		private string _wTOther = string.Empty;
		private string _wTForce = string.Empty;
		private string _multiOfficerUniformPlain = string.Empty;
		private string _officerUniformAlone = string.Empty;
		private string _officerUniformAssisted = string.Empty;
		private string _officerPlainAlone = string.Empty;
		private string _officerPlainAssisted = string.Empty;
		private string _otherAlone = string.Empty;
		private string _otherAssisted = string.Empty;
		private string _policeAssaultsCleared = string.Empty;

		private bool _autoTrimFields = false;
        /// <summary>
        /// When changed, the stored values are rebuilt so they all follow the new mode at once, not
        /// only values set afterwards.
        /// </summary>
        public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reads the current record, with every field padded to its width, and parses it
				// back so each slice passes through its setter. Turning trimming on makes "12   "
				// become "12"; turning it off makes "12" become "12   ". Leading spaces are
				// trimmed too.
				tRecBuffer = tRecBuffer;
			}
		}

		public UCRLEOKA()
        {
        }

		/// <summary>
		/// There is nothing to release: this only marks the instance, and field values stay
		/// readable afterwards.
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

		
		
		
		public int tFieldCount
		{
			get 
			{
				return _fieldCount;
			}
		}
		public short tFixedRecLen
		{
			get 
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Getting builds the string in _recordToBuild. Setting parses with _recordToSplit and
		/// _nextStartField. Each direction starts with its Prep call to reset that state.
		/// </summary>
		public string tRecBuffer
		{
			get 
			{
				PrepAddToRecord();
				for (short j=0; j<= tFieldCount-1; j++) 
				{
					if (tFieldName(j) != "VarPortion") 
					{
						// Padding happens here rather than in AddToRecord, which is given -1. This
						// way a trimmed value still fills its full width and later fields keep
						// their positions; e.g. SubmissionID "7" becomes "7   ".
						AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
                    }
					else if (tFieldName(j) == "VarPortion") 
					{
						AddToRecord(tGetFieldValue(j), -1);
                    }
                }
		
				return GetRecord(tFixedRecLen);
			}
			set 
			{
				// Resets the cursor to position 1 so each assignment parses from the start of the
				// new string.
				PrepGetField(value);
				for (short k=0; k<= tFieldCount-1; k++) 
				{
					if (tFieldName(k) != "VarPortion") 
					{
						// Each field takes the next tFieldLength characters. If the string ends
						// early, the field that runs past the end and every later one get empty
						// strings, which the setters pad to spaces (or keep empty when trimming).
						// Example: a 9-character string fills SubmissionID (4) and Circumstance
						// (2), but TotalAssaults needs characters 7 to 11, so it and the rest are
						// empty. A null or empty string empties every field the same way.
						tSetFieldValue(k, GetField(tFieldLength(k)));
                    }
					else if (tFieldName(k) == "VarPortion") 
					{
						tSetFieldValue(k, GetField(-1));
                    }
                }
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return "SubmissionID";
				case 1:
					return "Circumstance";
				case 2:
					return "TotalAssaults";
				case 3:
					return "WTFirearm";
				case 4:
					return "WTKnife";
				case 5:
					return "WTOther";
				case 6:
					return "WTForce";
				case 7:
					return "MultiOfficerUniformPlain";
				case 8:
					return "OfficerUniformAlone";
				case 9:
					return "OfficerUniformAssisted";
				case 10:
					return "OfficerPlainAlone";
				case 11:
					return "OfficerPlainAssisted";
				case 12:
					return "OtherAlone";
				case 13:
					return "OtherAssisted";
				case 14:
					return "PoliceAssaultsCleared";
				default:
					return string.Empty;
            }
        }

		/// <summary>
		/// Exact, case-sensitive match. Unknown names give -1, which the index methods map to their
		/// defaults (empty name, width 0, start 0, no-op set).
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) 
			{
				case "SubmissionID":
					return 0;
				case "Circumstance":
					return 1;
				case "TotalAssaults":
					return 2;
				case "WTFirearm":
					return 3;
				case "WTKnife":
					return 4;
				case "WTOther":
					return 5;
				case "WTForce":
					return 6;
				case "MultiOfficerUniformPlain":
					return 7;
				case "OfficerUniformAlone":
					return 8;
				case "OfficerUniformAssisted":
					return 9;
				case "OfficerPlainAlone":
					return 10;
				case "OfficerPlainAssisted":
					return 11;
				case "OtherAlone":
					return 12;
				case "OtherAssisted":
					return 13;
				case "PoliceAssaultsCleared":
					return 14;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field, equal to the sum of the widths before it; e.g. field 3
		/// starts at 4 + 2 + 5 = 11. Out-of-range numbers return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 6;
				case 3:
					return 11;
				case 4:
					return 16;
				case 5:
					return 21;
				case 6:
					return 26;
				case 7:
					return 31;
				case 8:
					return 36;
				case 9:
					return 41;
				case 10:
					return 46;
				case 11:
					return 51;
				case 12:
					return 56;
				case 13:
					return 61;
				case 14:
					return 66;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive both building and parsing of tRecBuffer. Each property setter repeats
		/// its own width, so a change here must be matched there and in _fixedRecordLength.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return 4;
				case 1:
					return 2;
				case 2:
					return 5;
				case 3:
					return 5;
				case 4:
					return 5;
				case 5:
					return 5;
				case 6:
					return 5;
				case 7:
					return 5;
				case 8:
					return 5;
				case 9:
					return 5;
				case 10:
					return 5;
				case 11:
					return 5;
				case 12:
					return 5;
				case 13:
					return 5;
				case 14:
					return 5;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which is padded to its width unless AutoTrimFields was on when
		/// it was set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return SubmissionID;
				case 1:
					return Circumstance;
				case 2:
					return TotalAssaults;
				case 3:
					return WTFirearm;
				case 4:
					return WTKnife;
				case 5:
					return WTOther;
				case 6:
					return WTForce;
				case 7:
					return MultiOfficerUniformPlain;
				case 8:
					return OfficerUniformAlone;
				case 9:
					return OfficerUniformAssisted;
				case 10:
					return OfficerPlainAlone;
				case 11:
					return OfficerPlainAssisted;
				case 12:
					return OtherAlone;
				case 13:
					return OtherAssisted;
				case 14:
					return PoliceAssaultsCleared;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Goes through the property setters, so the value is cut and then padded or trimmed;
		/// unknown numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) 
			{
				case 0:
					SubmissionID = fieldValue;
					break;
				case 1:
					Circumstance = fieldValue;
					break;
				case 2:
					TotalAssaults = fieldValue;
					break;
				case 3:
					WTFirearm = fieldValue;
					break;
				case 4:
					WTKnife = fieldValue;
					break;
				case 5:
					WTOther = fieldValue;
					break;
				case 6:
					WTForce = fieldValue;
					break;
				case 7:
					MultiOfficerUniformPlain = fieldValue;
					break;
				case 8:
					OfficerUniformAlone = fieldValue;
					break;
				case 9:
					OfficerUniformAssisted = fieldValue;
					break;
				case 10:
					OfficerPlainAlone = fieldValue;
					break;
				case 11:
					OfficerPlainAssisted = fieldValue;
					break;
				case 12:
					OtherAlone = fieldValue;
					break;
				case 13:
					OtherAssisted = fieldValue;
					break;
				case 14:
					PoliceAssaultsCleared = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Leaves each field as spaces of its width, or as an empty string when AutoTrimFields is
		/// on.
		/// </summary>
		public void tClearRec()
		{
			for (short i=0; i<=tFieldCount-1; i++) 
			{
				tSetFieldValue(i, string.Empty);
            }
        }

		/// <summary>
		/// Copies another record through its text form. A null source, a source of another type, or
		/// any exception while reading leaves this record cleared, because parsing an empty buffer
		/// empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try 
			{
				if (sourceRecObj != null) 
				{
					// Only simple type names are compared. The PropertyInfo is taken from this
					// type, so if the source is a same-named type from elsewhere, GetValue throws
					// and the catch clears this record.
					if (sourceRecObj.GetType().Name == GetType().Name) 
					{
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// Called only for values no longer than their width. With trimming on, it removes spaces
        /// at both ends; otherwise it pads on the right, e.g. "12" at width 5 gives "12   ".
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
		/// Like every property below, the setter keeps at most the field's width. Longer input is
		/// cut to its first characters as is, neither trimmed nor padded; shorter or equal input
		/// goes through GetAutoTrimmedField.
		/// </summary>
		public string SubmissionID
		{
			get 
			{
				return _submissionID;
			}
			set 
			{
				// Example: "ABCDEF" becomes "ABCD"; " AB" becomes " AB " without trimming, or "AB"
				// with it.
				if(value.Length > 4)
				{
					_submissionID = value.Substring(0, 4);
				}
				else
				{
					_submissionID = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string Circumstance
		{
			get 
			{
				return _circumstance;
			}
			set 
			{
				if(value.Length > 2)
				{
					_circumstance = value.Substring(0, 2);
				}
				else
				{
					_circumstance = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// The thirteen fields from here on all use width 5 under the same rule.
		/// </summary>
		public string TotalAssaults
		{
			get 
			{
				return _totalAssaults;
			}
			set 
			{
				if(value.Length > 5)
				{
					_totalAssaults = value.Substring(0, 5);
				}
				else
				{
					_totalAssaults = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string WTFirearm
		{
			get 
			{
				return _wTFirearm;
			}
			set 
			{
				if(value.Length > 5)
				{
					_wTFirearm = value.Substring(0, 5);
				}
				else
				{
					_wTFirearm = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string WTKnife
		{
			get 
			{
				return _wTKnife;
			}
			set 
			{
				if(value.Length > 5)
				{
					_wTKnife = value.Substring(0, 5);
				}
				else
				{
					_wTKnife = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string WTOther
		{
			get 
			{
				return _wTOther;
			}
			set 
			{
				if(value.Length > 5)
				{
					_wTOther = value.Substring(0, 5);
				}
				else
				{
					_wTOther = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string WTForce
		{
			get 
			{
				return _wTForce;
			}
			set 
			{
				if(value.Length > 5)
				{
					_wTForce = value.Substring(0, 5);
				}
				else
				{
					_wTForce = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string MultiOfficerUniformPlain
		{
			get 
			{
				return _multiOfficerUniformPlain;
			}
			set 
			{
				if(value.Length > 5)
				{
					_multiOfficerUniformPlain = value.Substring(0, 5);
				}
				else
				{
					_multiOfficerUniformPlain = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OfficerUniformAlone
		{
			get 
			{
				return _officerUniformAlone;
			}
			set 
			{
				if(value.Length > 5)
				{
					_officerUniformAlone = value.Substring(0, 5);
				}
				else
				{
					_officerUniformAlone = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OfficerUniformAssisted
		{
			get 
			{
				return _officerUniformAssisted;
			}
			set 
			{
				if(value.Length > 5)
				{
					_officerUniformAssisted = value.Substring(0, 5);
				}
				else
				{
					_officerUniformAssisted = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OfficerPlainAlone
		{
			get 
			{
				return _officerPlainAlone;
			}
			set 
			{
				if(value.Length > 5)
				{
					_officerPlainAlone = value.Substring(0, 5);
				}
				else
				{
					_officerPlainAlone = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OfficerPlainAssisted
		{
			get 
			{
				return _officerPlainAssisted;
			}
			set 
			{
				if(value.Length > 5)
				{
					_officerPlainAssisted = value.Substring(0, 5);
				}
				else
				{
					_officerPlainAssisted = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OtherAlone
		{
			get 
			{
				return _otherAlone;
			}
			set 
			{
				if(value.Length > 5)
				{
					_otherAlone = value.Substring(0, 5);
				}
				else
				{
					_otherAlone = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string OtherAssisted
		{
			get 
			{
				return _otherAssisted;
			}
			set 
			{
				if(value.Length > 5)
				{
					_otherAssisted = value.Substring(0, 5);
				}
				else
				{
					_otherAssisted = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string PoliceAssaultsCleared
		{
			get 
			{
				return _policeAssaultsCleared;
			}
			set 
			{
				if(value.Length > 5)
				{
					_policeAssaultsCleared = value.Substring(0, 5);
				}
				else
				{
					_policeAssaultsCleared = GetAutoTrimmedField(value, 5);
				}
			}
		}
		#region Buffer Manipulation Routines

		/// <summary>
		/// Parsing state: the string being split and the 1-based position where the next field
		/// starts; -1 means nothing more is read.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Accumulates the record while tRecBuffer's getter runs; PrepAddToRecord empties it first.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Pads only for a positive width. tRecBuffer passes -1, so fields are appended exactly as
		/// given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them. A width of 0 or
		/// less returns everything left and ends parsing. Once the cursor is -1, it returns empty
		/// strings.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try {
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain. The
						// catch then ends parsing, so a partly present field is dropped rather
						// than returned short.
						returnString = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;
						// Consuming the last character puts the cursor at Length + 1, so parsing
						// stops exactly at the string's end.
						if(_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						returnString = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}		

			return returnString;
		}

		/// <summary>
		/// A shorter record is padded with spaces up to smallestLength. A longer record is returned
		/// whole, and a length of 0 or less returns it unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string sRecord = string.Empty;

			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
					sRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					sRecord = _recordToBuild;
			}
			else
				sRecord = _recordToBuild;

			return sRecord;
		}

		#endregion // Buffer Manipulation Routines
	}
}
