/*
 * Holds two settings, a one-character field and a 99-character filler, and converts them to and
 * from one fixed-width 100-character record. Setters cap each value and trim or pad it. The
 * tRecBuffer getter joins the padded fields in number order, and its setter slices a record back
 * into them through the _nextStartField cursor.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsPcrReqFldString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		private bool _autoTrimFields;

		private string _recordToSplit;

		private short _nextStartField;

		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Re-parses the current record so both stored values are trimmed or padded again
				// under the new mode.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// 1 + 99 = 100, which must stay equal to the sum of the tFieldLength values.
		/// </summary>
		private short _fixedRecordLength = 100;

		private int _fieldCount = 2;

		public int tFieldCount => _fieldCount;

		public short tFixedRecLen => _fixedRecordLength;

		public string tRecBuffer
		{
			get
			{
				_ = string.Empty;
				PrepAddToRecord();
				for (short num = 0; num < tFieldCount; num++)
				{
					if (tFieldName(num) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
					}
					else if (tFieldName(num) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(num), -1);
					}
				}
				// The two padded fields already total 100 characters, so GetRecord adds no padding
				// in normal use.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Field 0 takes the first character and Filler takes the next 99. A 50-character
				// record fills field 0 but leaves Filler empty, because slicing 99 characters from
				// offset 1 throws and GetField catches it.
				PrepGetField(value);
				for (short num = 0; num < tFieldCount; num++)
				{
					if (tFieldName(num) != "VarPortion")
					{
						tSetFieldValue(num, GetField(tFieldLength(num)));
					}
					else if (tFieldName(num) == "VarPortion")
					{
						tSetFieldValue(num, GetField(-1));
					}
				}
			}
		}

		private string _mATRISJuly2012YN = string.Empty;

		private string _filler = string.Empty;

		public string MATRISJuly2012YN
		{
			get
			{
				return _mATRISJuly2012YN;
			}
			set
			{
				// A value such as "abc" is cut to "a". An empty value goes through
				// GetAutoTrimmedField, so with trimming off it is stored as one space.
				if (value.Length > 1)
				{
					_mATRISJuly2012YN = value.Substring(0, 1);
				}
				else
				{
					_mATRISJuly2012YN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 99)
				{
					_filler = value.Substring(0, 99);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 99);
				}
			}
		}

		public SettingsPcrReqFldString()
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => "MATRISJuly2012YN", 
				1 => "Filler", 
				_ => string.Empty, 
			};
		}

		public short tFieldByName(string fieldName)
		{
			return fieldName switch
			{
				"MATRISJuly2012YN" => 0, 
				"Filler" => 1, 
				_ => -1, 
			};
		}

		/// <summary>
		/// Field 1 starts at offset 1 because field 0 is one character wide; unknown numbers return
		/// 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => 0, 
				1 => 1, 
				_ => 0, 
			};
		}

		public short tFieldLength(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => 1, 
				1 => 99, 
				_ => 0, 
			};
		}

		public string tGetFieldValue(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => MATRISJuly2012YN, 
				1 => Filler, 
				_ => string.Empty, 
			};
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
			case 0:
				MATRISJuly2012YN = fieldValue;
				break;
			case 1:
				Filler = fieldValue;
				break;
			}
		}

		public void tClearRec()
		{
			for (short num = 0; num < tFieldCount; num++)
			{
				tSetFieldValue(num, string.Empty);
			}
		}

		/// <summary>
		/// Copies only when the source's simple type name matches. Otherwise, on null or on any
		/// exception, both fields are cleared by parsing an empty record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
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

		/// <summary>
		/// A slice that overruns the record is caught and returns empty. The cursor then stays at
		/// -1, so any later field also comes back empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string text = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						text = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						text = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return text;
		}

		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
	}
}
