/*
 * Converts a 17-field search record between string properties and one 87-character text line. The
 * tRecBuffer getter visits each field index, pads the value to its width and concatenates the
 * pieces in _recordToBuild. The setter stores the line in _recordToSplit and has GetField cut it
 * left to right with a 1-based cursor. Each piece goes through its property setter, which
 * truncates or pads it. The loops in tRecBuffer still test for "VarPortion", but tFieldName never
 * returns that name here, so every field takes the fixed-width branch. The record has no
 * free-length tail.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGRecCheckRequestString : IDisposable , IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// Equals the sum of all widths in tFieldLength: 11+8+20+14+14, seven one-character flags,
		/// then 7+1+1+3+1.
		/// </summary>
		private short _fixedRecordLength = 87;
		private int _fieldCount = 17;
		private bool _autoTrimFields = false;
		private string _rcSSN = string.Empty;
		private string _rcDOB = string.Empty;
		private string _rcLastName = string.Empty;
		private string _rcFirstName = string.Empty;
		private string _rcMiddleName = string.Empty;
		private string _rcMale = string.Empty;
		private string _rcFemale = string.Empty;
		private string _rcUnknown = string.Empty;
		private string _rcAliasYN = string.Empty;
		private string _rcExactMatchYN = string.Empty;
		private string _rcPrintAllChargesYN = string.Empty;
		private string _rcTypeRequest = string.Empty;
		private string _rcID = string.Empty;
		private string _rcNightModeYN = string.Empty;
		private string _rcContactInfoYN = string.Empty;
		private string _rcCautionType = string.Empty;
		private string _rcNonBinary = string.Empty;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Rebuilds and reparses the line so each field is re-run through its setter with the
			// new trim mode.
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

				// Starts a fresh buffer; without it the output would pile up across calls.
				PrepAddToRecord();
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// Every field is padded here and AddToRecord gets -1, so it only appends.
						// Because setters cap each value at its width, the joined line is always
						// exactly 87 characters.
						AddToRecord(this.tGetFieldValue(propertyValue).PadRight(this.tFieldLength(propertyValue)), -1);
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(propertyValue), -1);
					}
				}
				// The build is already 87 long, so GetRecord returns it unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				System.Int16 propertyValue;

				// Resets the cursor to 1; fields must be read in index order because each read
				// moves the cursor by that field's width.
				PrepGetField(value);
				for (propertyValue = 0; propertyValue <= ((System.Int16)(this.tFieldCount - 1)); propertyValue++)
				{
					if (this.tFieldName(propertyValue) != "VarPortion")
					{
						// Example with an 80-character line: the fields up to rcTypeRequest are
						// read and the cursor sits at 75. rcID needs Substring(74,7), 81
						// characters in all, so it throws. rcID comes back empty, the cursor is
						// set to -1, and rcNightModeYN through rcNonBinary are empty too. With
						// trimming off, each empty value is stored as spaces of its width.
						this.tSetFieldValue(propertyValue, GetField(this.tFieldLength(propertyValue)));
					}
					else if (this.tFieldName(propertyValue) == "VarPortion")
					{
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
				// Over-length input is cut to the width without trimming; a null value throws on
				// Length.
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

		public string rcDOB
		{
			get { return _rcDOB; }
			set 
			{
				// Same rule with width 8: "2001-02-03x" keeps its first 8 characters, "2001-02-".
				if (value.Length > 8)
				{
					_rcDOB = value.Substring(0, 8);
				}
				else
				{
					_rcDOB = GetAutoTrimmedField(value,8);
				}
			}
		}
		
		public string rcLastName
		{
			get { return _rcLastName; }
			set 
			{
				// Last name allows 20 characters; a 25-character name loses its last 5.
				if (value.Length > 20)
				{
					_rcLastName = value.Substring(0, 20);
				}
				else
				{
					_rcLastName = GetAutoTrimmedField(value,20);
				}
			}
		}
		
		public string rcFirstName
		{
			get { return _rcFirstName; }
			set 
			{
				// First and middle names share a width of 14.
				if (value.Length > 14)
				{
					_rcFirstName = value.Substring(0, 14);
				}
				else
				{
					_rcFirstName = GetAutoTrimmedField(value,14);
				}
			}
		}
		
		public string rcMiddleName
		{
			get { return _rcMiddleName; }
			set 
			{
				if (value.Length > 14)
				{
					_rcMiddleName = value.Substring(0, 14);
				}
				else
				{
					_rcMiddleName = GetAutoTrimmedField(value,14);
				}
			}
		}
		
		public string rcMale
		{
			get { return _rcMale; }
			set 
			{
				// One-character fields keep only the first character of longer input, so "Yes"
				// becomes "Y".
				if (value.Length > 1)
				{
					_rcMale = value.Substring(0, 1);
				}
				else
				{
					_rcMale = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcFemale
		{
			get { return _rcFemale; }
			set 
			{
				if (value.Length > 1)
				{
					_rcFemale = value.Substring(0, 1);
				}
				else
				{
					_rcFemale = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcUnknown
		{
			get { return _rcUnknown; }
			set 
			{
				if (value.Length > 1)
				{
					_rcUnknown = value.Substring(0, 1);
				}
				else
				{
					_rcUnknown = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcAliasYN
		{
			get { return _rcAliasYN; }
			set 
			{
				if (value.Length > 1)
				{
					_rcAliasYN = value.Substring(0, 1);
				}
				else
				{
					_rcAliasYN = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public string rcExactMatchYN
		{
			get { return _rcExactMatchYN; }
			set 
			{
				if (value.Length > 1)
				{
					_rcExactMatchYN = value.Substring(0, 1);
				}
				else
				{
					_rcExactMatchYN = GetAutoTrimmedField(value,1);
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
		
		public string rcID
		{
			get { return _rcID; }
			set 
			{
				// Width 7; shorter values are padded to 7 spaces wide unless trimming is on.
				if (value.Length > 7)
				{
					_rcID = value.Substring(0, 7);
				}
				else
				{
					_rcID = GetAutoTrimmedField(value,7);
				}
			}
		}
		
		public string rcNightModeYN
		{
			get { return _rcNightModeYN; }
			set 
			{
				if (value.Length > 1)
				{
					_rcNightModeYN = value.Substring(0, 1);
				}
				else
				{
					_rcNightModeYN = GetAutoTrimmedField(value,1);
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
		
		public string rcCautionType
		{
			get { return _rcCautionType; }
			set 
			{
				// Width 3, the only three-character code field in this layout.
				if (value.Length > 3)
				{
					_rcCautionType = value.Substring(0, 3);
				}
				else
				{
					_rcCautionType = GetAutoTrimmedField(value,3);
				}
			}
		}
		
		public string rcNonBinary
		{
			get { return _rcNonBinary; }
			set 
			{
				if (value.Length > 1)
				{
					_rcNonBinary = value.Substring(0, 1);
				}
				else
				{
					_rcNonBinary = GetAutoTrimmedField(value,1);
				}
			}
		}
		
		public MSGRecCheckRequestString()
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
	
		public string tFieldName(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "rcSSN";
				case 1:
					return "rcDOB";
				case 2:
					return "rcLastName";
				case 3:
					return "rcFirstName";
				case 4:
					return "rcMiddleName";
				case 5:
					return "rcMale";
				case 6:
					return "rcFemale";
				case 7:
					return "rcUnknown";
				case 8:
					return "rcAliasYN";
				case 9:
					return "rcExactMatchYN";
				case 10:
					return "rcPrintAllChargesYN";
				case 11:
					return "rcTypeRequest";
				case 12:
					return "rcID";
				case 13:
					return "rcNightModeYN";
				case 14:
					return "rcContactInfoYN";
				case 15:
					return "rcCautionType";
				case 16:
					return "rcNonBinary";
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
				case "rcDOB":
					return 1;
				case "rcLastName":
					return 2;
				case "rcFirstName":
					return 3;
				case "rcMiddleName":
					return 4;
				case "rcMale":
					return 5;
				case "rcFemale":
					return 6;
				case "rcUnknown":
					return 7;
				case "rcAliasYN":
					return 8;
				case "rcExactMatchYN":
					return 9;
				case "rcPrintAllChargesYN":
					return 10;
				case "rcTypeRequest":
					return 11;
				case "rcID":
					return 12;
				case "rcNightModeYN":
					return 13;
				case "rcContactInfoYN":
					return 14;
				case "rcCautionType":
					return 15;
				case "rcNonBinary":
					return 16;
				default:
					return -1;
			}
		}
	
		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width, for example
		/// rcLastName at 19 = 11+8 and rcNonBinary at 86, ending at 87. Unknown numbers give 0.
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
					return 19;
				case 3:
					return 39;
				case 4:
					return 53;
				case 5:
					return 67;
				case 6:
					return 68;
				case 7:
					return 69;
				case 8:
					return 70;
				case 9:
					return 71;
				case 10:
					return 72;
				case 11:
					return 73;
				case 12:
					return 74;
				case 13:
					return 81;
				case 14:
					return 82;
				case 15:
					return 83;
				case 16:
					return 86;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive both padding and slicing, so changing one shifts every later field.
		/// tFieldStartPosition and _fixedRecordLength must be changed with it.
		/// </summary>
		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 11;
				case 1:
					return 8;
				case 2:
					return 20;
				case 3:
					return 14;
				case 4:
					return 14;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 7;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 3;
				case 16:
					return 1;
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
					return this.rcDOB;
				case 2:
					return this.rcLastName;
				case 3:
					return this.rcFirstName;
				case 4:
					return this.rcMiddleName;
				case 5:
					return this.rcMale;
				case 6:
					return this.rcFemale;
				case 7:
					return this.rcUnknown;
				case 8:
					return this.rcAliasYN;
				case 9:
					return this.rcExactMatchYN;
				case 10:
					return this.rcPrintAllChargesYN;
				case 11:
					return this.rcTypeRequest;
				case 12:
					return this.rcID;
				case 13:
					return this.rcNightModeYN;
				case 14:
					return this.rcContactInfoYN;
				case 15:
					return this.rcCautionType;
				case 16:
					return this.rcNonBinary;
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
					this.rcDOB = fieldValue;
					break;
				case 2:
					this.rcLastName = fieldValue;
					break;
				case 3:
					this.rcFirstName = fieldValue;
					break;
				case 4:
					this.rcMiddleName = fieldValue;
					break;
				case 5:
					this.rcMale = fieldValue;
					break;
				case 6:
					this.rcFemale = fieldValue;
					break;
				case 7:
					this.rcUnknown = fieldValue;
					break;
				case 8:
					this.rcAliasYN = fieldValue;
					break;
				case 9:
					this.rcExactMatchYN = fieldValue;
					break;
				case 10:
					this.rcPrintAllChargesYN = fieldValue;
					break;
				case 11:
					this.rcTypeRequest = fieldValue;
					break;
				case 12:
					this.rcID = fieldValue;
					break;
				case 13:
					this.rcNightModeYN = fieldValue;
					break;
				case 14:
					this.rcContactInfoYN = fieldValue;
					break;
				case 15:
					this.rcCautionType = fieldValue;
					break;
				case 16:
					this.rcNonBinary = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// One call per field, index 0 through 16; each fixed field ends up as spaces of its
			// width unless trimming is on.
			for (System.Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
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
					// Only the short type name is compared. A match copies the source's line
					// through reflection. Otherwise, or on any exception, an empty line is parsed
					// and every field is blanked.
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
			// Trimming strips both ends and may leave fewer characters than the width; without it
			// the value is right-padded to the width.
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
			// Stores the whole line and moves the cursor to its first character.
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
						// The cursor is 1-based, hence the -1. Reading past the end throws, and
						// the catch yields an empty value.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// An 87-character line ends here after rcNonBinary, when the cursor
						// reaches 88.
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

			// Pads short builds to smallestLength and returns longer ones unchanged.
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
