using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// An NMSCallInfoString record.
	/// </summary>
	[Serializable]
	public class NMSCallInfoString : IDisposable, IZalveroCommonObject
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NMSCallInfoString"/> class.
		/// </summary>
		public NMSCallInfoString()
		{
		}

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, 
		/// or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implementation of Dispose pattern.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Repeat calls return here. Nothing else is released.
			if (_disposed) return;
			_disposed = true;
		}

		#endregion

		#region Private Variables

		private bool _disposed;
		/// <summary>
		/// The widths add up to the record length: 30 + 30 + 100 = 160. This constant,
		/// tFieldStartPosition, tFieldLength and the setter limits must change together.
		/// </summary>
		private const short _fixedRecordLength = 160;
		private const int _fieldCount = 3;
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private string _callReasonText = string.Empty;
		private string _callDispositionText = string.Empty;
		private string _callLocationText = string.Empty;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets a value indicating whether to automatically trim the fields.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// The flag is written first, then the record is read out and written back so all three
			// texts are stored again under the new mode. Reversing the two statements would keep
			// the old mode.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Gets the number of fields.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the fixed length of the record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Get or set the entire record.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
				{
					if (tFieldName(cnt) != "VarPortion")
					{
						// Each value is padded to its width here, so the three texts land at
						// offsets 0, 30 and 60.
						AddToRecord(tGetFieldValue(cnt).PadRight(tFieldLength(cnt)), -1);
					}
					else if (tFieldName(cnt) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(cnt), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
				{
					if (tFieldName(cnt) != "VarPortion")
					{
						tSetFieldValue(cnt, GetField(tFieldLength(cnt)));
					}
					else if (tFieldName(cnt) == "VarPortion")
					{
						tSetFieldValue(cnt, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the call reason text.
		/// </summary>
		public string CallReasonText
		{
			get { return _callReasonText; }
			// This rule holds for all three setters. A longer value is cut to the width and is
			// never trimmed, whatever AutoTrimFields says. A value that fits is trimmed when
			// AutoTrimFields is on and right-padded to the width when it is off. A null value
			// throws on value.Length.
			set { if (value.Length > 30) _callReasonText = value.Substring(0, 30); else _callReasonText = GetAutoTrimmedField(value, 30); }
		}

		/// <summary>
		/// Gets or sets the call disposition text.
		/// </summary>
		public string CallDispositionText
		{
			get { return _callDispositionText; }
			set { if (value.Length > 30) _callDispositionText = value.Substring(0, 30); else _callDispositionText = GetAutoTrimmedField(value, 30); }
		}

		/// <summary>
		/// Gets or sets the call location text.
		/// </summary>
		public string CallLocationText
		{
			get { return _callLocationText; }
			set { if (value.Length > 100) _callLocationText = value.Substring(0, 100); else _callLocationText = GetAutoTrimmedField(value, 100); }
		}

		#endregion

		#region Interface Implementation

		/// <summary>
		/// Returns the name of the specified field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			string tempName = "";
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempName = "CallReasonText";
					break;
				}
			case 1:
				{
					tempName = "CallDispositionText";
					break;
				}
			case 2:
				{
					tempName = "CallLocationText";
					break;
				}
			}
			return tempName;
		}

		/// <summary>
		/// Returns the corresponding field number for the given field name.
		/// </summary>
		/// <param name="fieldName">The name of the field.</param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive. An unknown or null name returns -1.
			short returnNum = -1;
			switch (fieldName)
			{
			case "CallReasonText":
				{
					returnNum = 0;
					break;
				}
			case "CallDispositionText":
				{
					returnNum = 1;
					break;
				}
			case "CallLocationText":
				{
					returnNum = 2;
					break;
				}
			}
			return returnNum;
		}

		/// <summary>
		/// Returns the starting position of a given field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// An unknown number returns 0, the same as CallReasonText.
			short tempLen = 0;
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempLen = 0;
					break;
				}
			case 1:
				{
					tempLen = 30;
					break;
				}
			case 2:
				{
					tempLen = 60;
					break;
				}
			}
			return tempLen;
		}

		/// <summary>
		/// Returns the length of a given field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			short tempLen = 0;
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempLen = 30;
					break;
				}
			case 1:
				{
					tempLen = 30;
					break;
				}
			case 2:
				{
					tempLen = 100;
					break;
				}
			}
			return tempLen;
		}

		/// <summary>
		/// Returns a field as a string data type.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			string tempVal = "";
			switch ((int) fieldNumber)
			{
			case 0:
				{
					tempVal = CallReasonText;
					break;
				}
			case 1:
				{
					tempVal = CallDispositionText;
					break;
				}
			case 2:
				{
					tempVal = CallLocationText;
					break;
				}
			}
			return tempVal;
		}

		/// <summary>
		/// Sets a field using a string value.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch ((int) fieldNumber)
			{
			case 0:
				{
					CallReasonText = fieldValue;
					break;
				}
			case 1:
				{
					CallDispositionText = fieldValue;
					break;
				}
			case 2:
				{
					CallLocationText = fieldValue;
					break;
				}
			}
		}

		/// <summary>
		/// Clears the data of this record
		/// </summary>
		public void tClearRec()
		{
			// With AutoTrimFields off, each text becomes spaces of its width, and with it on, an
			// empty string. Either way tRecBuffer reads back as 160 spaces.
			for (short cnt = 0; cnt <= (tFieldCount - 1); cnt++)
			{
				tSetFieldValue(cnt, string.Empty);
			}
		}

		/// <summary>
		/// Clone the specified record object.
		/// </summary>
		/// <param name="sourceRecObj">The source rec obj.</param>
		public void tClone(object sourceRecObj)
		{
			// Only the simple type name is compared, so any other type blanks this record. The
			// copied string is stored under this record's own AutoTrimFields, and any exception
			// also blanks the record.
			try
			{
				//  See if we have something to clone.
				//  ----------------------------------
				if (sourceRecObj != null)
				{
					//  Ensure that this is the same object type.
					//  -----------------------------------------
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						//  Clone this object.
						//  -------------------
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//  Un-expected object type, so blank out this object.
						//  --------------------------------------------------
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					//  Nothing to clone, so blank out this object.
					//  -------------------------------------------
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				//  Error, so blank out this object.
				//  --------------------------------
				tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the auto trimmed field.
		/// </summary>
		/// <param name="fieldValue">The field value.</param>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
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
		/// Preps the add to record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// Adds to record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">Length of the field.</param>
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

		/// <summary>
		/// Preps the get field.
		/// </summary>
		/// <param name="entireRecord">The entire record.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets the field.
		/// </summary>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			string returnField = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based against 0-based offsets. CallLocationText is read
						// with the cursor at 61 as Substring(60, 100). The cursor then reaches
						// 161, which is past a 160-character record, so it becomes -1.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// If the input is too short for a field, or is null, Substring throws, and that
				// field and the rest come back empty. For example, a 100-character input fills
				// both 30-character texts, but CallLocationText needs 100 characters from offset
				// 60, so it gets none.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			string tempRecord = String.Empty;
			// A shorter build is space-padded to 160. A longer one is returned uncut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}
			return tempRecord;
		}
		#endregion
	}
}
