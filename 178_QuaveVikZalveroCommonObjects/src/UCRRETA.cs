/*
 * Holds one 31-character fixed-width record of seven text fields and converts it to and from a
 * flat string. Each property setter cuts a value to its field width and then pads it or, when
 * AutoTrimFields is on, trims it. Reading tRecBuffer joins the fields, padded to their widths, in
 * index order. Assigning it slices the incoming string in the same order with a shared cursor and
 * stores each slice through the setters. All index methods share the 0 to 6 numbering that the
 * loops rely on.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
	public class UCRRETA : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// 4 + 2 + five 5-wide fields = 31. The getter pads every field to its width, so the built
		/// record already has this length.
		/// </summary>
		private short _fixedRecordLength = 31;
		private int _fieldCount = 7;

		private string _submissionID = string.Empty;
		private string _offenseClass = string.Empty;
		private string _reported = string.Empty;
		private string _unfounded = string.Empty;
		private string _actual = string.Empty;
		private string _cleared = string.Empty;
		private string _under18 = string.Empty;

		private bool _autoTrimFields = false;
        public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Re-parses the current record so existing values are re-trimmed or re-padded
				// under the new setting.
				tRecBuffer = tRecBuffer;
			}
		}

		public UCRRETA()
        {
        }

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
		/// Getting fills _recordToBuild; setting walks _recordToSplit with _nextStartField. Each is
		/// reset by its Prep call first.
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
				PrepGetField(value);
				for (short k=0; k<= tFieldCount-1; k++) 
				{
					if (tFieldName(k) != "VarPortion") 
					{
						// A string that ends early leaves the overrunning field and every later
						// one empty. Example: 8 characters fill SubmissionID and OffenseClass, but
						// Reported needs characters 7 to 11, so Reported through Under18 come out
						// empty (spaces when not trimming).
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
					return "OffenseClass";
				case 2:
					return "Reported";
				case 3:
					return "Unfounded";
				case 4:
					return "Actual";
				case 5:
					return "Cleared";
				case 6:
					return "Under18";
				default:
					return string.Empty;
            }
        }

		/// <summary>
		/// Unknown or differently cased names give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) 
			{
				case "SubmissionID":
					return 0;
				case "OffenseClass":
					return 1;
				case "Reported":
					return 2;
				case "Unfounded":
					return 3;
				case "Actual":
					return 4;
				case "Cleared":
					return 5;
				case "Under18":
					return 6;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the sum of earlier widths; e.g. Cleared starts at 4 + 2 + 5 + 5
		/// + 5 = 21. Out-of-range numbers give 0.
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
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths are used for both building and parsing; each setter repeats its own width.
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
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return SubmissionID;
				case 1:
					return OffenseClass;
				case 2:
					return Reported;
				case 3:
					return Unfounded;
				case 4:
					return Actual;
				case 5:
					return Cleared;
				case 6:
					return Under18;
				default:
					return string.Empty;
			}
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) 
			{
				case 0:
					SubmissionID = fieldValue;
					break;
				case 1:
					OffenseClass = fieldValue;
					break;
				case 2:
					Reported = fieldValue;
					break;
				case 3:
					Unfounded = fieldValue;
					break;
				case 4:
					Actual = fieldValue;
					break;
				case 5:
					Cleared = fieldValue;
					break;
				case 6:
					Under18 = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (short i=0; i<=tFieldCount-1; i++) 
			{
				tSetFieldValue(i, string.Empty);
            }
        }

		/// <summary>
		/// On a null source, a type mismatch or any failure, the record is reparsed from an empty
		/// string, which empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try 
			{
				if (sourceRecObj != null) 
				{
					// Only simple type names are compared. The PropertyInfo comes from this type,
					// so a same-named type from elsewhere makes GetValue throw and the catch
					// clears the record.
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
        /// Called only for values within the width: trims both ends when AutoTrimFields is on,
        /// otherwise right-pads to the width.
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
		

		public string SubmissionID
		{
			get 
			{
				return _submissionID;
			}
			set 
			{
				// Input longer than the width is cut as is, without trimming or padding; e.g.
				// "123456" for SubmissionID gives "1234".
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
		public string OffenseClass
		{
			get 
			{
				return _offenseClass;
			}
			set 
			{
				if(value.Length > 2)
				{
					_offenseClass = value.Substring(0, 2);
				}
				else
				{
					_offenseClass = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Reported
		{
			get 
			{
				return _reported;
			}
			set 
			{
				if(value.Length > 5)
				{
					_reported = value.Substring(0, 5);
				}
				else
				{
					_reported = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Unfounded
		{
			get 
			{
				return _unfounded;
			}
			set 
			{
				if(value.Length > 5)
				{
					_unfounded = value.Substring(0, 5);
				}
				else
				{
					_unfounded = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Actual
		{
			get 
			{
				return _actual;
			}
			set 
			{
				if(value.Length > 5)
				{
					_actual = value.Substring(0, 5);
				}
				else
				{
					_actual = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Cleared
		{
			get 
			{
				return _cleared;
			}
			set 
			{
				if(value.Length > 5)
				{
					_cleared = value.Substring(0, 5);
				}
				else
				{
					_cleared = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string Under18
		{
			get 
			{
				return _under18;
			}
			set 
			{
				if(value.Length > 5)
				{
					_under18 = value.Substring(0, 5);
				}
				else
				{
					_under18 = GetAutoTrimmedField(value, 5);
				}
			}
		}
		#region Buffer Manipulation Routines

		private string _recordToSplit;
		/// <summary>
		/// Cursor into _recordToSplit, 1-based; -1 means parsing has ended, and later GetField
		/// calls return empty strings.
		/// </summary>
		private short _nextStartField;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private string _recordToBuild;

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
		/// Reads fieldLength characters at the cursor and advances it. A width of 0 or less takes
		/// the rest of the string and ends parsing.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try {
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain; the catch drops that
						// partial field and stops parsing.
						returnString = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;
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
		/// Only pads a record shorter than smallestLength; longer ones are returned uncut.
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
