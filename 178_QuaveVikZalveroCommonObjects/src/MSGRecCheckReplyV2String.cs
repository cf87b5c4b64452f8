/*
 * Converts a six-field record between string properties and one text line made of 30 fixed-width
 * characters and a free-length tail. The getter of tRecBuffer asks tFieldName, tGetFieldValue and
 * tFieldLength for each index in turn. It pads every fixed field to its width and joins them in
 * _recordToBuild, then GetRecord enforces the 30-character minimum. The setter keeps the incoming
 * line in _recordToSplit and has GetField slice it left to right with a 1-based cursor. Each slice
 * goes through the matching property setter, so widths are capped the same way as for direct
 * assignment. AutoTrimFields changes how those setters treat short values.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGRecCheckReplyV2String : IDisposable , IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// 11+1+1+1+16 = 30, the width of all fields before VarPortion.
		/// </summary>
		private short _fixedRecordLength = 30;
		private int _fieldCount = 6;
		private bool _autoTrimFields = false;
		private string _rcSSN = string.Empty;
		private string _rcPrintAllChargesYN = string.Empty;
		private string _rcTypeRequest = string.Empty;
		private string _rcContactInfoYN = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Self-assignment round-trips the line through the parser, so every stored field is
			// re-padded or re-trimmed under the new setting.
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				System.Int16 propertyValue;

				// Resets the shared build buffer; skipping it would prepend the previous output.
				PrepAddToRecord();
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// Fields are padded before the call, so AddToRecord always appends as-is
						// with -1.
						AddToRecord(this.tGetFieldValue(propertyValue).PadRight(this.tFieldLength(propertyValue)), -1);
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
						// The tail is appended unpadded after offset 30.
						AddToRecord(this.tGetFieldValue(propertyValue), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				System.Int16 propertyValue;

				// Starts the cursor at 1; GetField must then be called in field order, which this
				// loop guarantees.
				PrepGetField(value);
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// Example with a 20-character line: rcSSN and the three one-character
						// flags are read and the cursor reaches 15. Filler needs Substring(14,16),
						// 30 characters in all, so it throws and GetField returns empty. Filler is
						// then stored as 16 spaces unless trimming is on, and VarPortion is empty.
						this.tSetFieldValue(propertyValue, GetField(this.tFieldLength(propertyValue)));
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
						// Takes everything from the cursor to the end. When the line is exactly 30
						// characters the cursor is already -1 and the tail is empty.
						this.tSetFieldValue(propertyValue, GetField(-1));
					}
				}
			}
		}

		public string rcSSN
		{
			get { return _rcSSN; }
			set 
			{
				// Over-length input is cut to 11 characters, with no trimming; a null value throws
				// on Length.
				if (value.Length > 11)
				{
					_rcSSN = value.Substring(0, 11);
				}
				else
				{
					_rcSSN = GetAutoTrimmedField(value,11);
				}
			}
		}

		public string rcPrintAllChargesYN
		{
			get { return _rcPrintAllChargesYN; }
			set 
			{
				if (value.Length > 1)
				{
					_rcPrintAllChargesYN = value.Substring(0, 1);
				}
				else
				{
					_rcPrintAllChargesYN = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcTypeRequest
		{
			get { return _rcTypeRequest; }
			set 
			{
				if (value.Length > 1)
				{
					_rcTypeRequest = value.Substring(0, 1);
				}
				else
				{
					_rcTypeRequest = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcContactInfoYN
		{
			get { return _rcContactInfoYN; }
			set 
			{
				if (value.Length > 1)
				{
					_rcContactInfoYN = value.Substring(0, 1);
				}
				else
				{
					_rcContactInfoYN = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string Filler
		{
			get { return _filler; }
			set 
			{
				// Filler accepts any text up to 16 characters and is stored like the other fixed
				// fields.
				if (value.Length > 16)
				{
					_filler = value.Substring(0, 16);
				}
				else
				{
					_filler = GetAutoTrimmedField(value,16);
				}
			}
		}
		
		public string VarPortion
		{
			get { return _varPortion; }
			// No cap or padding; the whole string becomes the tail of the line.
			set { _varPortion = value; }
		}
		
		public MSGRecCheckReplyV2String()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Flag only; no resources are released.
			if (!_disposed)
			{
				_disposed = true;
			}
		}
	
		public string tFieldName(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "rcSSN";
				case 1:
					return "rcPrintAllChargesYN";
				case 2:
					return "rcTypeRequest";
				case 3:
					return "rcContactInfoYN";
				case 4:
					return "Filler";
				case 5:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public System.Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "rcSSN":
					return 0;
				case "rcPrintAllChargesYN":
					return 1;
				case "rcTypeRequest":
					return 2;
				case "rcContactInfoYN":
					return 3;
				case "Filler":
					return 4;
				case "VarPortion":
					return 5;
				default:
					return -1;
			}
		}
	
		/// <summary>
		/// Zero-based offsets, each the sum of earlier widths; VarPortion begins at 30, the fixed
		/// record length.
		/// </summary>
		public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 11;
				case 2:
					return 12;
				case 3:
					return 13;
				case 4:
					return 14;
				case 5:
					return 30;
				default:
					return 0;
			}
		}

		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 11;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 16;
				case 5:
					return 16354; // To the end of the file... 16384 - fixedRecordLength;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.rcSSN;
				case 1:
					return this.rcPrintAllChargesYN;
				case 2:
					return this.rcTypeRequest;
				case 3:
					return this.rcContactInfoYN;
				case 4:
					return this.Filler;
				case 5:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
			
		public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.rcSSN = fieldValue;
					break;
				case 1:
					this.rcPrintAllChargesYN = fieldValue;
					break;
				case 2:
					this.rcTypeRequest = fieldValue;
					break;
				case 3:
					this.rcContactInfoYN = fieldValue;
					break;
				case 4:
					this.Filler = fieldValue;
					break;
				case 5:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Index 6 falls to no case in tSetFieldValue and is ignored. Fixed fields become
			// spaces of their width unless AutoTrimFields is on.
			for (System.Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount; fieldNumber++)
			{
				this.tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Matching uses the short type name only. The source's line is read through
					// reflection and reparsed. Any mismatch, null source or exception parses an
					// empty string instead, which blanks every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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

		#region "Internal Methods"
		private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
		{
			// Trimming strips both ends and can leave the value shorter than its width; otherwise
			// spaces are added on the right up to the width.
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
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, System.Int16 fieldLength)
		{
			//Fixed Length, Force to Pad
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + (field.PadRight(fieldLength));
			}
			//Variable Length, No Fill Required
			else
			{
				_recordToBuild = _recordToBuild + (field);
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(System.Int16 fieldLength)
		{
			string tempField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					//Fixed Length, Start From Next
					if (fieldLength > 0)
					{
						// Substring with a 1-based cursor; a field that runs past the end throws
						// and the catch below returns empty.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Once past the end, the cursor is parked at -1 so later fields come back
						// empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					//Variable Length, Start From Next, Equals End Of Line
					else
					{
						// No fixed length here: the rest of the line is taken and the cursor ends.
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}

		private string GetRecord(System.Int16 smallestLength)
		{
			string returnString = string.Empty;

			// Pads short builds to 30; a build with a tail is longer and is returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnString = _recordToBuild;
				}
			}
			else
			{
				returnString = _recordToBuild;
			}
			return returnString;
		}
		#endregion
	}
}
