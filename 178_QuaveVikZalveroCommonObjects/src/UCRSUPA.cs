/*
 * Holds one 22-character fixed-width record of four text fields and converts it to and from a flat
 * string. Setters cut each value to its width, then pad it or, with AutoTrimFields on, trim it.
 * Reading tRecBuffer joins the padded fields in index order. Assigning it slices the string in the
 * same order and pushes each slice through the setters. The index switches share the 0 to 3
 * numbering the loops use.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
	public class UCRSUPA : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// 4 + 2 + 8 + 8 = 22, matching the widths in tFieldLength, so a built record already has
		/// this length.
		/// </summary>
		private short _fixedRecordLength = 22;
		private int _fieldCount = 4;

		private string _submissionID = string.Empty;
		private string _propertyType = string.Empty;
		private string _stolenValue = string.Empty;
		private string _recoveredValue = string.Empty;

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
				// Rebuilds and re-parses the record so stored values take on the new trim setting;
				// e.g. StolenValue "500     " becomes "500" when trimming is turned on.
				tRecBuffer = tRecBuffer;
			}
		}

		public UCRSUPA()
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
		/// Building and parsing use separate private state, each reset by its Prep call before the
		/// loop.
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
						// Example: a 10-character string fills SubmissionID and PropertyType.
						// StolenValue would need characters 7 to 14, so it and RecoveredValue are
						// set empty.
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
					return "PropertyType";
				case 2:
					return "StolenValue";
				case 3:
					return "RecoveredValue";
				default:
					return string.Empty;
            }
        }

		public short tFieldByName(string fieldName)
		{
			switch (fieldName) 
			{
				case "SubmissionID":
					return 0;
				case "PropertyType":
					return 1;
				case "StolenValue":
					return 2;
				case "RecoveredValue":
					return 3;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets; e.g. RecoveredValue starts at 4 + 2 + 8 = 14. Unknown numbers give
		/// 0.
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
					return 14;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The two value fields are 8 wide; the same numbers appear in their setters.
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
					return 8;
				case 3:
					return 8;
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
					return PropertyType;
				case 2:
					return StolenValue;
				case 3:
					return RecoveredValue;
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
					PropertyType = fieldValue;
					break;
				case 2:
					StolenValue = fieldValue;
					break;
				case 3:
					RecoveredValue = fieldValue;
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
		/// A null source, a different type or any error while copying leaves all four fields empty,
		/// by parsing an empty buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try 
			{
				if (sourceRecObj != null) 
				{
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
        /// Trims both ends when AutoTrimFields is on; otherwise pads on the right to the field
        /// width.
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
		public string PropertyType
		{
			get 
			{
				return _propertyType;
			}
			set 
			{
				if(value.Length > 2)
				{
					_propertyType = value.Substring(0, 2);
				}
				else
				{
					_propertyType = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string StolenValue
		{
			get 
			{
				return _stolenValue;
			}
			set 
			{
				// Over-long values are cut without trimming; e.g. "123456789" becomes "12345678".
				if(value.Length > 8)
				{
					_stolenValue = value.Substring(0, 8);
				}
				else
				{
					_stolenValue = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string RecoveredValue
		{
			get 
			{
				return _recoveredValue;
			}
			set 
			{
				if(value.Length > 8)
				{
					_recoveredValue = value.Substring(0, 8);
				}
				else
				{
					_recoveredValue = GetAutoTrimmedField(value, 8);
				}
			}
		}
		#region Buffer Manipulation Routines

		private string _recordToSplit;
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
			// Positions are 1-based; -1 marks the end of parsing.
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns empty strings once the cursor is -1, whether the string was used up or a read
		/// failed.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try {
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// If fewer than fieldLength characters remain, Substring throws, and the
						// catch returns an empty field instead of a short one.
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
		/// Pads with spaces up to smallestLength but never shortens a longer record.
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
