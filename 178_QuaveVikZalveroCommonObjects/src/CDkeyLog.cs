using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// A fixed-width record of six fields totalling 124 characters, read or set by property, by
	/// field number, or all at once through tRecBuffer.
	/// </summary>
	[Serializable()]
	public class CDkeyLog : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;

		private bool _AutoTrimFields = false;
		#region Public Properties
		public bool AutoTrimFields
		{
			get
			{
				return _AutoTrimFields;
			}
			set
			{
				// The flag is stored before the round trip below because every setter reads it.
				// Turning it on trims each stored value, and turning it off pads each back to full
				// width.
				_AutoTrimFields = value;
				//need to reset the record properties to force length checking
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Get the number of properties in the record
		/// </summary>
		public int tFieldCount
		{
			get { return _FieldCount; }
		}

		/// <summary>
		/// Get the length of the fixed portion of the record
		/// </summary>
		public short tFixedRecLen
		{
			get { return _FixedRecordLength; }
		}

		/// <summary>
		/// Get or Set the fixed length record
		/// </summary>
		public string tRecBuffer
		{
			// The result is always exactly 124 characters. Each field is padded to its length
			// before joining, even when AutoTrimFields has left it shorter. A new object yields
			// 124 blanks.
			get
			{
				string wrkRecord = string.Empty;

				PrepAddToRecord();
				for (short j = 0; j <= tFieldCount - 1; j++)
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
				// Fields are cut in order using tFieldLength alone, and characters past 124 are
				// ignored. Null or short input does not throw: the field that would run past the
				// end and all later fields become empty. A 20-character value fills ActionDate and
				// ActionTime only.
				PrepGetField(value);
				for (short j = 0; j <= tFieldCount - 1; j++)
				{
					if (tFieldName(j) != "VarPortion")
					{
						tSetFieldValue(j, GetField(tFieldLength(j)));
					}
					else if (tFieldName(j) == "VarPortion")
					{
						tSetFieldValue(j, GetField(-1));
					}
				}
			}
		}

		public string ActionDate
		{
			get { return _ActionDate; }
			set
			{
				if (value.Length > 8)
				{
					_ActionDate = value.Substring(0, 8);
				}
				else
				{
					_ActionDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ActionTime
		{
			get { return _ActionTime; }
			set
			{
				if (value.Length > 6)
				{
					_ActionTime = value.Substring(0, 6);
				}
				else
				{
					_ActionTime = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string ActionDesc
		{
			get { return _ActionDesc; }
			set
			{
				if (value.Length > 26)
				{
					_ActionDesc = value.Substring(0, 26);
				}
				else
				{
					_ActionDesc = GetAutoTrimmedField(value, 26);
				}
			}
		}

		/// <summary>
		/// A value longer than the field is cut without trimming, even when AutoTrimFields is on,
		/// so "  ABCDE" is stored as "  AB". A null value throws NullReferenceException.
		/// </summary>
		public string CustomerID
		{
			get { return _CustomerID; }
			set
			{
				if (value.Length > 4)
				{
					_CustomerID = value.Substring(0, 4);
				}
				else
				{
					_CustomerID = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CDKey
		{
			get { return _CDKey; }
			set
			{
				if (value.Length > 40)
				{
					_CDKey = value.Substring(0, 40);
				}
				else
				{
					_CDKey = GetAutoTrimmedField(value, 40);
				}
			}
		}

		public string FILLER
		{
			get { return _FILLER; }
			set
			{
				if (value.Length > 40)
				{
					_FILLER = value.Substring(0, 40);
				}
				else
				{
					_FILLER = GetAutoTrimmedField(value, 40);
				}
			}
		}

		#endregion

		#region Private Fields
		/// <summary>
		/// Must equal 8+6+26+4+40+40 = 124.
		/// </summary>
		private short _FixedRecordLength = 124;
		/// <summary>
		/// Field loops run from 0 to this count minus one, so it must match the cases in each
		/// switch.
		/// </summary>
		private int _FieldCount = 6;
		#endregion

		#region Private Record Fields
		private string _ActionDate = string.Empty;
		private string _ActionTime = string.Empty;
		private string _ActionDesc = string.Empty;
		private string _CustomerID = string.Empty;
		private string _CDKey = string.Empty;
		private string _FILLER = string.Empty;
		#endregion

		public CDkeyLog()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Return the name of the field
		/// </summary>
		/// <param name="fieldNumber">the sequence of the field in the record</param>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ActionDate";
				case 1:
					return "ActionTime";
				case 2:
					return "ActionDesc";
				case 3:
					return "CustomerID";
				case 4:
					return "CDKey";
				case 5:
					return "FILLER";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Get the sequence number of a record field by its field name
		/// </summary>
		/// <param name="fieldName">the field name to get the sequence for</param>
		/// <returns>0 based sequence number</returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is case-sensitive. An unknown name gives -1, which every number-based
			// lookup treats as out of range.
			switch (fieldName)
			{
				case "ActionDate":
					return 0;
				case "ActionTime":
					return 1;
				case "ActionDesc":
					return 2;
				case "CustomerID":
					return 3;
				case "CDKey":
					return 4;
				case "FILLER":
					return 5;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Get the starting place of the field in the fixed portion of the record
		/// </summary>
		/// <param name="fieldNumber">the sequence number of the field to be processed</param>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each the sum of the earlier lengths, e.g. CDKey at 44 =
			// 8+6+26+4. An out-of-range number also returns 0. Building and splitting never read
			// these values, so they must be kept in step with tFieldLength by hand.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 14;
				case 3:
					return 40;
				case 4:
					return 44;
				case 5:
					return 84;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Get the length of a field in the record
		/// </summary>
		/// <param name="fieldNumber">the sequence number of the field to be processed</param>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 6;
				case 2:
					return 26;
				case 3:
					return 4;
				case 4:
					return 40;
				case 5:
					return 40;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Return the field value as a string
		/// </summary>
		/// <param name="fieldNumber">the sequence number of the field to be processed</param>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ActionDate;
				case 1:
					return ActionTime;
				case 2:
					return ActionDesc;
				case 3:
					return CustomerID;
				case 4:
					return CDKey;
				case 5:
					return FILLER;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Set the field value
		/// </summary>
		/// <param name="fieldNumber">the sequence number of the field to be processed</param>
		/// <param name="fieldValue">the field value to set to</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ActionDate = fieldValue;
					break;
				case 1:
					ActionTime = fieldValue;
					break;
				case 2:
					ActionDesc = fieldValue;
					break;
				case 3:
					CustomerID = fieldValue;
					break;
				case 4:
					CDKey = fieldValue;
					break;
				case 5:
					FILLER = fieldValue;
					break;
			}
		}

		/// <summary>
		/// sets all the fields of the record to empty string
		/// </summary>
		public void tClearRec()
		{
			// Each field passes through its setter, so with AutoTrimFields off it becomes
			// full-width blanks rather than an empty string.
			for (short I = 0; I <= tFieldCount - 1; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		/// <summary>
		/// loads the field values from the sourceRecObj object
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj)
		{
			// Only the simple type name is compared. A null source, another type, or any exception
			// while reading leaves this record cleared.
			try
			{
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		/// trims the field when auto trimming is on; otherwise pads it with trailing blanks to the field length
		/// </summary>
		/// <param name="fieldValue"></param>
		/// <param name="fieldLength"></param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim also strips leading white space and does not pad back to fieldLength.
			if (_AutoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region Building a Provisional Record from its Fields

		private string _recordToBuild = string.Empty;

		/// <summary>
		/// Call before starting to add fields to the current record
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds the specified field to the record under development
		/// </summary>
		/// <param name="field">A field to be added to the current record</param>
		/// <param name="fieldLength">-1=use the existing length; 
		/// Other than -1 this becomes the length of the added field</param>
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
		#endregion

		#region Extracting Fields from a Provisional Record

		private string _recordToSplit = string.Empty;

		private short _nextStartField;

		/// <summary>
		/// Call this first to supply a record to be split into its fields; then make a sequence
		/// of calls to GetField to extract those fields.
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, unlike tFieldStartPosition. A value of -1 means nothing is
			// left to read.
			_nextStartField = 1;
		}

		/// <summary>
		/// This should be called repeatedly to extract the next field in the record. Begin
		/// with a call to PrepGetField to identify the string containing all the fields.
		/// Return the field as a string. Set nextStartField to the next available start
		/// position in the string.
		/// </summary>
		/// <param name="fieldLength"></param>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws on a null or too-short record. Each such failure yields an
				// empty field and stops further extraction.
				_nextStartField = -1;
				return string.Empty;
			}

			return returnValue;
		}
		#endregion

		/// <summary>
		/// Returns the record. Pad out to the smallest length if necessary.
		/// </summary>
		/// <param name="smallestLength">if 0, then return record as is</param>
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;

			// A longer record is returned whole, never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}

			return returnValue;
		}
	}
}
