/*
 * Holds a reply record made of an 8-character field, a 1-character field and a trailing VarPortion
 * of any length, and converts between that text and per-field properties. Assigning tRecBuffer
 * slices the two fixed fields with the GetField cursor and gives VarPortion everything after
 * character 9. Reading tRecBuffer appends the padded fixed fields and VarPortion unchanged, then
 * pads the result to at least 9 characters. Fields are addressed by index 0–2 through tFieldName,
 * tGetFieldValue and tSetFieldValue, which the parse and build loops use.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <remarks/>
	[SerializableAttribute()]
	public class MSGTableSyncMPSReplyString: IDisposable, IZalveroCommonObject
	{

		#region private variables
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Width of the fixed part only (8 + 1); a record carrying VarPortion text is longer and is
		/// returned without being shortened.
		/// </summary>
		private short _fixedRecordLength = 9;
		private int _fieldCount = 3;
		private string _trMDFName = string.Empty;
		private string _trMDUpdateFinished = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		public MSGTableSyncMPSReplyString()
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



		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Re-parses the built record so the fixed fields are padded or trimmed under the
				// new mode; VarPortion passes through unchanged.
				tRecBuffer = tRecBuffer;
			}
		}

		#region private utility routines
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion



		/// <remarks/>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "trMDFName";
				case 1:
					return "trMDUpdateFinished";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "trMDFName":
					return 0;
				case "trMDUpdateFinished":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}

		/// <remarks/>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 9;
				default:
					return 0;
			}
		}

		/// <remarks/>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 1;
				case 2:
					// tRecBuffer handles VarPortion by name with no width, so this length is only
					// reported and never applied when building or parsing.
					return 16375;
				default:
					return 0;
			}
		}

		/// <remarks/>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <remarks/>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <remarks/>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return trMDFName;
				case 1:
					return trMDUpdateFinished;
				case 2:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <remarks/>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					trMDFName = fieldValue;
					break;
				case 1:
					trMDUpdateFinished = fieldValue;
					break;
				case 2:
					VarPortion = fieldValue;
					break;
			}
		}

		/// <remarks/>
		public string tRecBuffer
		{
			get
			{
				string entireRecord = string.Empty;
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); ++i)
				{
					// Only VarPortion takes the second branch; it is appended without padding, so
					// its own length is kept.
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); ++i)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// GetField(-1) takes the remainder. For "ABCDEFGHYrest", the fixed fields
						// get "ABCDEFGH" and "Y", and VarPortion gets "rest". For exactly 9
						// characters, the cursor is already -1 (1 + 8 + 1 = 10 > 9), so VarPortion
						// becomes empty.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <remarks/>
		public void tClearRec()
		{
			// Fixed fields become spaces of their width, or empty under auto-trim; VarPortion
			// becomes empty.
			for (short i = 0; i <= (tFieldCount - 0); ++i)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <remarks/>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type Name is compared; the value is read through this type's
					// tRecBuffer property by reflection, and any exception is caught below, which
					// clears the record.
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

		/// <remarks/>
		public string trMDFName
		{
			get
			{
				return _trMDFName;
			}
			set
			{
				// A value over 8 characters is cut to its first 8 as-is; otherwise it is padded to
				// 8, or trimmed under auto-trim. A null value throws, because Length is read
				// first.
				if (value.Length > 8)
				{
					_trMDFName = value.Substring(0, 8);
				}
				else
				{
					_trMDFName = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <remarks/>
		public string trMDUpdateFinished
		{
			get
			{
				return _trMDUpdateFinished;
			}
			set
			{
				// Width 1: "YES" stores "Y", and an empty string stores a single space unless
				// auto-trim is on.
				if (value.Length > 1)
				{
					_trMDUpdateFinished = value.Substring(0, 1);
				}
				else
				{
					_trMDUpdateFinished = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks/>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored exactly as given, with no capping, padding or trimming.
				_varPortion = value;
			}
		}


		#region private fixed length routines
		/// <summary>
		/// Trimmed values may be shorter than fieldLength, but the tRecBuffer getter pads them back
		/// to full width when building.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string newField;
			if (_autoTrimFields)
			{
				newField = fieldValue.Trim();
			}
			else
			{
				newField = fieldValue.PadRight(fieldLength);
			}
			return newField;
		}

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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string pField = string.Empty;
			try
			{
				// A cursor of -1 means an earlier slice reached or overran the end; later fields,
				// including VarPortion, then read as empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						pField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						pField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return pField;
		}

		private string GetRecord(short smallestLength)
		{
			string pRecord = string.Empty;
			// return a record the greater of it's actual length, or the number.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// depad out to that fixed length if we can.
					pRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					pRecord = _recordToBuild;
				}
			}
			else
			{
				pRecord = _recordToBuild;
			}
			return pRecord;
		}






		#endregion
	}
}
