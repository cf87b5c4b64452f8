/*
 * Converts a 100-character fixed-width record to and from seven string fields, using the same
 * build-and-split steps as CmplType. The tRecBuffer getter joins the fields padded to their
 * widths. Assigning tRecBuffer slices the input in field order with a 1-based cursor and feeds
 * each slice through a truncating property setter. AutoTrimFields decides whether stored values
 * keep their space padding.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Code : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// 100 is the sum of the widths in tFieldLength: 4 + 1 + 50 + 1 + 4 + 1 + 39.
		/// </summary>
		private short _fixedRecordLength = 100;
		private int _fieldCount = 7;

		private string _codeCode = string.Empty;
		private string _kindOfCode = string.Empty;
		private string _description = string.Empty;
		private string _closedCodeYN = string.Empty;
		private string _textCode = string.Empty;
		private string _aorI = string.Empty;
		private string _filler = string.Empty;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the current fields through the record so each is stored again,
				// trimmed or padded under the new flag. The flag has to be set before this line.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				// Each value is at most its width, so padding makes every piece exact and the
				// total is 100. GetRecord pads a shorter total but never shortens a longer one.
				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// A 60-character input fills CodeCode, KindOfCode and Description (55 characters),
				// then ClosedCodeYN at index 55 and TextCode at 56–59. The cursor then passes the
				// end, so AorI and Filler are set empty. A field only partly present throws inside
				// GetField and comes back empty.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		public string CodeCode
		{
			get { return _codeCode; }
			set
			{
				if (value.Length > 4)
				{
					_codeCode = value.Substring(0, 4);
				}
				else
				{
					_codeCode = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string KindOfCode
		{
			get { return _kindOfCode; }
			set
			{
				if (value.Length > 1)
				{
					_kindOfCode = value.Substring(0, 1);
				}
				else
				{
					_kindOfCode = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Description
		{
			get { return _description; }
			set
			{
				// Input longer than 50 is cut without trimming. Shorter input is padded to 50 or
				// trimmed, according to AutoTrimFields. A null value throws on Length.
				if (value.Length > 50)
				{
					_description = value.Substring(0, 50);
				}
				else
				{
					_description = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string ClosedCodeYN
		{
			get { return _closedCodeYN; }
			set
			{
				if (value.Length > 1)
				{
					_closedCodeYN = value.Substring(0, 1);
				}
				else
				{
					_closedCodeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string TextCode
		{
			get { return _textCode; }
			set
			{
				if (value.Length > 4)
				{
					_textCode = value.Substring(0, 4);
				}
				else
				{
					_textCode = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string AorI
		{
			get { return _aorI; }
			set
			{
				if (value.Length > 1)
				{
					_aorI = value.Substring(0, 1);
				}
				else
				{
					_aorI = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 39)
				{
					_filler = value.Substring(0, 39);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 39);
				}
			}
		}

		/// <summary>
		/// A new instance's tRecBuffer is 100 spaces, because the empty starting fields are padded
		/// when the record is built.
		/// </summary>
		public Code()
		{
		}

		/// <summary>
		/// Only sets _disposed, and nothing in the class reads it.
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

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CodeCode";
				case 1:
					return "KindOfCode";
				case 2:
					return "Description";
				case 3:
					return "ClosedCodeYN";
				case 4:
					return "TextCode";
				case 5:
					return "AorI";
				case 6:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Matching is exact and case-sensitive, and an unknown name returns -1. By contrast,
		/// tFieldName returns an empty string for an unknown number.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CodeCode":
					return 0;
				case "KindOfCode":
					return 1;
				case "Description":
					return 2;
				case "ClosedCodeYN":
					return 3;
				case "TextCode":
					return 4;
				case "AorI":
					return 5;
				case "Filler":
					return 6;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Offsets are 0-based; Description spans 5–54, so ClosedCodeYN starts at 55. tRecBuffer
		/// works from widths alone, so this table and tFieldLength must be changed together.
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
					return 5;
				case 3:
					return 55;
				case 4:
					return 56;
				case 5:
					return 60;
				case 6:
					return 61;

				default:
					return 0;
			}
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 1;
				case 2:
					return 50;
				case 3:
					return 1;
				case 4:
					return 4;
				case 5:
					return 1;
				case 6:
					return 39;

				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.CodeCode;
				case 1:
					return this.KindOfCode;
				case 2:
					return this.Description;
				case 3:
					return this.ClosedCodeYN;
				case 4:
					return this.TextCode;
				case 5:
					return this.AorI;
				case 6:
					return this.Filler;
			}
			return string.Empty;
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.CodeCode = fieldValue;
					break;
				case 1:
					this.KindOfCode = fieldValue;
					break;
				case 2:
					this.Description = fieldValue;
					break;
				case 3:
					this.ClosedCodeYN = fieldValue;
					break;
				case 4:
					this.TextCode = fieldValue;
					break;
				case 5:
					this.AorI = fieldValue;
					break;
				case 6:
					this.Filler = fieldValue;
					break;
			}
		}
		public void tClearRec()
		{
			for (short index = 0; index <= (tFieldCount - 1); ++index)
			{
				this.tSetFieldValue(index, string.Empty);
			}
		}
		/// <summary>
		/// Only the simple type name is compared. For null, a different name or any exception, the
		/// record is blanked by parsing an empty buffer, which fails at the first Substring and
		/// empties every field.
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

		/// <summary>
		/// Trimmed values can be shorter than the width; the tRecBuffer getter restores full width
		/// when building.
		/// </summary>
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
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Once the cursor is -1 this returns empty, so after the first failure every later field
		/// is blank.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldToReturn = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						fieldToReturn = _recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						if (this._nextStartField > _recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						fieldToReturn = _recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return fieldToReturn;
		}
		/// <summary>
		/// Only pads when the built string is shorter than smallestLength; otherwise the string is
		/// returned as built.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				recordToReturn = _recordToBuild;
			}
			return recordToReturn;
		}
	}
}
