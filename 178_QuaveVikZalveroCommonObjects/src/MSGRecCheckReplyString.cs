/*
 * Converts a four-field record between string properties and one text line: 13 fixed-width
 * characters followed by a free-length tail. Reading tRecBuffer walks the field-table methods in
 * index order, pads each fixed field and joins the pieces in _recordToBuild. Writing tRecBuffer
 * stores the line in _recordToSplit and cuts it apart with a 1-based cursor kept in
 * _nextStartField. Parsed fields pass through the same capping setters as hand-set ones, so the
 * widths hold either way. The build and split helpers share these instance fields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGRecCheckReplyString : IDisposable , IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// Sum of the fixed widths, 11+1+1; GetRecord pads any shorter build up to this.
		/// </summary>
		private short _fixedRecordLength = 13;
		private int _fieldCount = 4;
		private bool _autoTrimFields = false;
		private string _rcSSN = string.Empty;
		private string _rcPrintAllChargesYN = string.Empty;
		private string _rcTypeRequest = string.Empty;
		private string _varPortion = string.Empty;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Rebuilds the line and parses it back, so each field passes its setter again under
			// the new mode. With trimming off, "123" in rcSSN is stored as "123" plus eight
			// spaces; turning trimming on reads it back as "123".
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

				// Empties the shared buffer; otherwise the new line would be appended to the last
				// one.
				PrepAddToRecord();
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// Padding is done here, and AddToRecord gets -1, so it only appends.
						AddToRecord(this.tGetFieldValue(propertyValue).PadRight(this.tFieldLength(propertyValue)), -1);
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
						// The tail goes in unpadded, so the result is 13 characters plus its
						// length.
						AddToRecord(this.tGetFieldValue(propertyValue), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				System.Int16 propertyValue;

				// Puts the cursor back at position 1. Fields are then taken strictly in index
				// order, so the loop order must match the layout.
				PrepGetField(value);
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// On a 12-character line, rcSSN and rcPrintAllChargesYN are read and the
						// cursor reaches 13. That is past the end, so it becomes -1 and
						// rcTypeRequest and VarPortion come back empty.
						this.tSetFieldValue(propertyValue, GetField(this.tFieldLength(propertyValue)));
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
						// -1 takes the rest of the line from the cursor. On a line of exactly 13
						// characters the cursor is already -1, so VarPortion is empty.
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
				// Values longer than 11 are cut to 11 and not trimmed. Shorter ones go through
				// GetAutoTrimmedField. A null value throws on Length.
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
		
		public string VarPortion
		{
			get { return _varPortion; }
			// No width cap or padding here, unlike the fixed fields.
			set { _varPortion = value; }
		}
		
		public MSGRecCheckReplyString()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Only sets the flag; the instance holds nothing but strings and scalars.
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
				case "VarPortion":
					return 3;
				default:
					return -1;
			}
		}
	
		/// <summary>
		/// Zero-based offsets, each the sum of the earlier widths; unknown numbers give 0.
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
					return 16371; // To the end of the file... 16384 - fixedRecordLength;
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
					this.VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Index 4 matches no case in tSetFieldValue, so that pass changes nothing. Cleared
			// fixed fields come back as spaces unless AutoTrimFields is on.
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
					// Only the short type name is compared. On a match the source's rebuilt line
					// is parsed. In every other case, including an exception, an empty line is
					// parsed, which blanks every field.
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
			// With trimming on, both ends are stripped and the value may be shorter than its
			// width. With it off, the value is padded on the right.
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
						// The cursor is 1-based, hence the -1. Substring throws if the field runs
						// past the end, and the catch turns that into an empty value.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// -1 means the line is used up, so every later call returns empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					//Variable Length, Start From Next, Equals End Of Line
					else
					{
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

			// Shorter builds are padded to smallestLength. Longer ones, such as those with a tail,
			// are returned whole and never cut.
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
