/*
 * Converts between one text record and five named string fields: four fixed-width fields that fill
 * the first 50 characters, and a tail of any length held in VarPortion. Reading tRecBuffer pads
 * each fixed field to its width and appends the tail. Writing tRecBuffer moves a 1-based cursor
 * through the string and hands each slice to the matching property setter, so the width and trim
 * rules also apply to incoming data. The index members tFieldName, tFieldLength, tGetFieldValue
 * and tSetFieldValue share one numbering, 0 to 4, and both directions of tRecBuffer walk it in
 * that order.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MSGDispLogReplyString : IDisposable, IZalveroCommonObject
	{
		#region Structure

		private bool _disposed;
		/// <summary>
		/// When true, the fixed-field setters store short values trimmed instead of padded to
		/// width. Values longer than the width are cut and left untrimmed either way.
		/// </summary>
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position in _recordToSplit, used by GetField. A value of -1 means the
		/// record is used up or a read failed, and every later GetField then returns an empty
		/// string.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Equals the sum of the fixed widths, 7+8+1+34, so the VarPortion tail starts at offset
		/// 50.
		/// </summary>
		private readonly short _fixedRecordLength = 50;
		private readonly int _fieldCount = 5;

		private string _officerID = String.Empty;
		private string _logDateFrom = String.Empty;
		private string _dPImageYN = String.Empty;
		private string _filler = String.Empty;
		private string _varPortion = String.Empty;

		#endregion

		#region Field Validation

		public MSGDispLogReplyString() { }

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;

				// Sends the record through the getter and then the setter, so every field setter
				// runs again under the new flag. For example, an OfficerID stored as "AB" plus
				// five spaces becomes "AB" when trimming is switched on.
				tRecBuffer = tRecBuffer;
			}
		}
		
		public string OfficerID
		{
			get
			{
				return _officerID;
			}
			set
			{
				// A value longer than 7 is cut to its first 7 characters and stored untrimmed. A
				// shorter value is trimmed or right-padded to 7, depending on AutoTrimFields. A
				// null value throws on Length.
				if (value.Length > 7)
				{
					_officerID = value.Substring(0, 7);
					return;
				}
				else
				{
					_officerID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string LogDateFrom
		{
			get
			{
				return _logDateFrom;
			}
			set
			{
				if (value.Length > 8)
				{
					_logDateFrom = value.Substring(0, 8);
					return;
				}
				else
				{
					_logDateFrom = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string DPImageYN
		{
			get
			{
				return _dPImageYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_dPImageYN = value.Substring(0, 1);
					return;
				}
				else
				{
					_dPImageYN = GetAutoTrimmedField(value, 1);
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
				// Same rule as the other fixed fields, with a width of 34. Cutting ignores
				// AutoTrimFields, so leading spaces in an over-long value survive.
				if (value.Length > 34)
				{
					_filler = value.Substring(0, 34);
					return;
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 34);
				}
			}
		}
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored unchanged, with no width limit and no trimming.
				_varPortion = value;
			}
		}

		#endregion

		#region Metadata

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

		public string tRecBuffer
		{
			get
			{
				string record = String.Empty;

				// Clears the shared build buffer so each read of the record starts empty.
				this.PrepAddToRecord();

				for (Int16 index = 0; index < tFieldCount; index++)
				{
					if(tFieldName(index) != "VarPortion")
					{
						// Padding happens here and AddToRecord receives -1, so it appends the
						// value as is. A field emptied by trimming still takes its full width in
						// the record.
						this.AddToRecord(tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
					}
					else if(tFieldName(index) == "VarPortion")
					{
						// The tail is appended without padding, so the record length is 50 plus
						// the length of VarPortion.
						this.AddToRecord(tGetFieldValue(index), -1);
					}
				}

				// GetRecord pads only when the text is shorter than 50. A longer record, with a
				// tail, comes back whole.
				return this.GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character before any field is read. For a
				// 55-character record, Filler gets offsets 16 to 49 and VarPortion the last 5
				// characters. A record of exactly 50 characters leaves VarPortion empty, because
				// the cursor passes the end after Filler.
				this.PrepGetField(value);

				for(Int16 index = 0; index < tFieldCount; index++)
				{
					if(tFieldName(index) != "VarPortion")
					{
						// If the record is too short for this field, GetField fails, and this
						// field and every later one receive an empty string, which the setters
						// then pad or trim.
						tSetFieldValue(index, this.GetField(tFieldLength(index)));
					}
					else if(tFieldName(index) == "VarPortion")
					{
						tSetFieldValue(index, this.GetField(-1));
					}
				}
			}
		}

		#endregion

		#region Helper Methods

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only records that disposal happened; calling it again changes nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// This index order is the record order that tRecBuffer, tFieldLength, tGetFieldValue and
		/// tSetFieldValue all rely on.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "OfficerID";
				case 1: return "LogDateFrom";
				case 2: return "DPImageYN";
				case 3: return "Filler";
				case 4: return "VarPortion";
				default: return String.Empty;
			}
		}

		/// <summary>
		/// Exact, case-sensitive match; an unknown name gives -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "OfficerID": return 0;
				case "LogDateFrom": return 1;
				case "DPImageYN": return 2;
				case "Filler": return 3;
				case "VarPortion": return 4;
				default: return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets. Each is the previous offset plus the previous length, for example
		/// Filler at 15+1 = 16.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 7;
				case 2: return 15;
				case 3: return 16;
				case 4: return 50;
				default: return 0;
			}
		}

		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 7;
				case 1: return 8;
				case 2: return 1;
				case 3: return 34;
				case 4: return 16334;
				default: return 0;
			}
		}

		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return OfficerID;
				case 1: return LogDateFrom;
				case 2: return DPImageYN;
				case 3: return Filler;
				case 4: return VarPortion;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: OfficerID = fieldValue; break;
				case 1: LogDateFrom = fieldValue; break;
				case 2: DPImageYN = fieldValue; break;
				case 3: Filler = fieldValue; break;
				case 4: VarPortion = fieldValue; break;
			}
		}

		/// <summary>
		/// Each field is set through its setter, so fixed fields become full-width blanks, or empty
		/// strings when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 x = 0; x <= this.tFieldCount; x++)
			{
				this.tSetFieldValue(x, String.Empty);
			}
		}

		/// <summary>
		/// Matches by simple type name only, then reads the source's record through reflection and
		/// parses it into this instance. A null source, a different name, or any exception clears
		/// every field by parsing an empty record. One such exception arises for a same-named type
		/// from another namespace, where GetValue with this type's property fails.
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

		/// <summary>
		/// Called only for values no longer than fieldLength, so PadRight returns exactly
		/// fieldLength characters.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		private void AddToRecord(string field, Int16 fieldLength)
		{
			if(fieldLength > 0)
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
		/// A positive length takes a fixed slice and advances the cursor. Zero or a negative length
		/// takes everything from the cursor to the end and closes the cursor. If Substring throws
		/// on a short or null record, the exception is caught, the cursor is set to -1 and an empty
		/// string is returned.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string field = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

						_nextStartField += fieldLength;

						// Once the cursor passes the last character, the record counts as used up,
						// and any later read returns an empty string at once.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						field = _recordToSplit.Substring((_nextStartField - 1));

						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;

				return String.Empty;
			}
			return field;
		}

		/// <summary>
		/// Pads and cuts to exactly smallestLength only when the built text is shorter. Longer
		/// text, or a smallestLength of zero or less, is returned unchanged.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string record = String.Empty;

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

		#endregion
	}
}
