/*
 * Packs and unpacks one text record made of eight fixed-width fields followed by a variable-length
 * tail. Reading tRecBuffer pads each fixed value to its width, joins the values in field-number
 * order and appends VarPortion. Assigning tRecBuffer moves a one-based cursor through the string,
 * cutting the same widths in the same order and handing the rest to VarPortion. The numbered
 * lookups tie each field number to a name, offset, width and property, and both directions loop
 * over them, so those tables and the setters' length limits must agree. AutoTrimFields decides
 * whether stored values keep their padding.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class MSGRecCheckMatchListString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Parse state shared by PrepGetField and GetField: the string being split, which only
		/// matters while a tRecBuffer assignment runs.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit; -1 means the string is used up, and after
		/// that every GetField call returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Output built up by the tRecBuffer getter; PrepAddToRecord empties it first so a previous
		/// build does not carry over.
		/// </summary>
		private string _recordToBuild;
		
		/// <summary>
		/// The fixed widths 11+8+20+14+14+4+20+1 add up to 92, which is also VarPortion's offset.
		/// GetRecord pads a shorter build up to this length, and zero would skip that padding.
		/// </summary>
		private short _fixedRecordLength = 92; // Set to zero for variable length records
		private int _fieldCount = 9;
		
		private string _rcSSN = string.Empty;
		private string _rcDOB = string.Empty;
		private string _rcLastName = string.Empty;
		private string _rcFirstName = string.Empty;
		private string _rcMiddleName = string.Empty;
		private string _rcNameQual = string.Empty;
		private string _rcSource = string.Empty;
		private string _rcPrintAllChargesYN = string.Empty;
		/// <summary>
		/// The variable-length tail, stored exactly as given: no width limit, trimming or padding
		/// applies to it.
		/// </summary>
		private string _varPortion = string.Empty;

		//******************************************************************************************
		// Constructor
		//******************************************************************************************
		public MSGRecCheckMatchListString() : base() {}
		
		//******************************************************************************************
		// Dispose interfaces
		//******************************************************************************************
		#region " IDisposable Support "
		public void Dispose()
		{
            Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion
		
		//******************************************************************************************
		// Interfaces/Functions
		//******************************************************************************************
		#region " Common Interface Functions "
        //******************************************************************************************
        // Public Shared Function tFieldName(ByVal fieldNumber As Integer) As String
        //        ' Returns field name
        //        ' Returns "" if match can not be found
        //******************************************************************************************
        public string tFieldName(short fieldNumber)
        {
            // Numbers follow record order. tRecBuffer looks for the name "VarPortion" to pick the
            // read-to-end branch, so that string must match the checks there.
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
                    return "rcNameQual";
                case 6:
                    return "rcSource";
                case 7:
                    return "rcPrintAllChargesYN";
                case 8:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
		
		//******************************************************************************************
		// Public Shared Function tFieldByName(ByVal fieldName As String) As Integer
		//        ' Returns field number
		//        ' Returns -1 if match can not be found
		//******************************************************************************************
		public short tFieldByName(string fieldName)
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
				case "rcNameQual":
					return 5;
				case "rcSource":
					return 6;
				case "rcPrintAllChargesYN":
					return 7;
				case "VarPortion":
					return 8;
				default:
					return -1;
			}
		}
		
		//******************************************************************************************
		// Public Shared Function tFieldStartPosition(ByVal fieldNumber As Integer) As Integer
		//        ' Returns staring position of field in the record
		//        ' Returns 0 for an invalid field number
		//******************************************************************************************
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are zero-based, and each is the previous offset plus the previous width,
			// e.g. rcFirstName at 39 = 19 + 20. The fallback 0 equals field 0's offset, so the
			// result alone cannot flag an unknown number.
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
					return 71;
				case 7:
					return 91;
				case 8:
					return 92;
				default:
					return 0;
			}
		}
		
		//******************************************************************************************
		// Public Shared Function tFieldLength(ByVal fieldNumber As Integer) As Integer
		//******************************************************************************************
		public short tFieldLength(short fieldNumber)
		{
			// These widths drive both the padding in the tRecBuffer getter and the slicing in its
			// setter, and they match the truncation limits of the property setters. VarPortion's
			// 16292 is not used for slicing, since the setter reads the tail to the end; 92 +
			// 16292 gives 16384.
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
					return 4;
				case 6:
					return 20;
				case 7:
					return 1;
				case 8:
					return 16292;
				default:
					return 0;
			}
		}
		
		//******************************************************************************************
		// Public Function tGetFieldValue(ByVal fieldNumber As Integer) As String
		//******************************************************************************************
		public string tGetFieldValue(short fieldNumber)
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
					return this.rcNameQual;
				case 6:
					return this.rcSource;
                case 7:
                    return this.rcPrintAllChargesYN;
				case 8:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}
		
		//******************************************************************************************
		// Public Sub tSetFieldValue(ByVal fieldNumber As Integer, ByVal fieldValue As String)
		//******************************************************************************************
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assignment goes through the property setters, so fixed fields are truncated or
			// padded. An unknown number changes nothing, and a null value throws on the fixed
			// fields' Length check.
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
					this.rcNameQual = fieldValue;
					break;
				case 6:
					this.rcSource = fieldValue;
					break;
				case 7:
					this.rcPrintAllChargesYN = fieldValue;
					break;
				case 8:
					this.VarPortion = fieldValue;
					break;
			}
		}
		
		//******************************************************************************************
		// Public Sub tClearRec()
		//******************************************************************************************
		public void tClearRec()
		{
			// The loop includes tFieldCount itself; number 9 matches no case in tSetFieldValue and
			// has no effect. Fixed fields end up as blanks of their width, or empty when
			// AutoTrimFields is on, and VarPortion ends up empty.
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		
		//******************************************************************************************
		// Public Sub tClone(ByVal sourceRecObj As Object)
		//******************************************************************************************
		public void tClone(object sourceRecObj)
		{
			try
			{
				// The copy travels through the packed string, so this instance's own
				// AutoTrimFields is applied to the source's values. A null source, a different
				// type name or any exception leaves this record parsed from an empty string, which
				// clears it.
				if ((sourceRecObj != null))
				{
					// Only the short type name is compared. If a same-named type from another
					// namespace gets through, GetValue throws on the mismatched target and the
					// catch clears the record.
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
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
		
		//******************************************************************************************
		// Public Property AutoTrimFields
		//******************************************************************************************
		public bool AutoTrimFields
		{
			get {return _autoTrimFields;}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so each fixed field is set again under the new mode.
				// Switching on turns "SMITH" plus 15 blanks into "SMITH", and switching off pads
				// it back to 20. VarPortion comes back unchanged.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		//******************************************************************************************
		// Public Property tFieldCount
		//******************************************************************************************
		public int tFieldCount
		{
			get {return _fieldCount;}
		}
		
		//******************************************************************************************
		// Public Property tFixedRecLen
		//******************************************************************************************
		public short tFixedRecLen
		{
			get {return _fixedRecordLength;}
		}
		
		//******************************************************************************************
		// Public Property tRecBuffer
		//******************************************************************************************
		public string tRecBuffer
		{
			get
			{
				// Each fixed value is padded here, so -1 tells AddToRecord to append it as is.
				// Stored fixed values never exceed their width, so the fixed part comes out
				// exactly 92 characters long, with VarPortion after it.
				this.PrepAddToRecord();
				for (short i = 0; (i <= this.tFieldCount - 1); i++)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if ((this.tFieldName(i) == "VarPortion"))
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Fields are cut in number order, and each GetField call advances the cursor by
				// the width taken. An exactly 92-character string leaves the cursor at 93, past
				// its end, so VarPortion comes out empty; with 93 characters, the last one becomes
				// VarPortion. A null string fails in the first Substring and clears every field.
				this.PrepGetField(value);
				for (short i = 0; (i <= this.tFieldCount - 1); i++)
				{
					if ((this.tFieldName(i) != "VarPortion"))
					{
						// If the string ends inside this field, GetField returns empty and stops
						// the parse, so this field and all later ones are set empty. For example,
						// a 50-character string keeps fields 0 to 2 and drops the partial
						// rcFirstName.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if ((this.tFieldName(i) == "VarPortion"))
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}
		#endregion

		#region " Auto-Generated Public Properties "
		//******************************************************************************************
		// Public Property rcSSN
		//******************************************************************************************
		public string rcSSN
		{
			get {return _rcSSN;}
			set
			{
				// Over-long values are cut to 11 and stored without trimming or padding, even with
				// AutoTrimFields on, so " 12345678901" becomes " 1234567890" with its leading
				// blank. A null value throws here.
				if ((value.Length > 11))
				{
					this._rcSSN = value.Substring(0, 11);
					return;
				}
				
				// Values of 11 characters or fewer are trimmed or padded to 11 according to
				// AutoTrimFields, so no stored value is longer than the field.
				this._rcSSN = this.GetAutoTrimmedField(value, 11);
			}
		}
		//******************************************************************************************
		// Public Property rcDOB
		//******************************************************************************************
		public string rcDOB
		{
			get {return _rcDOB;}
			set
			{
				if ((value.Length > 8))
				{
					this._rcDOB = value.Substring(0, 8);
					return;
				}
				
				this._rcDOB = this.GetAutoTrimmedField(value, 8);
			}
		}
		//******************************************************************************************
		// Public Property rcLastName
		//******************************************************************************************
		public string rcLastName
		{
			get {return _rcLastName;}
			set
			{
				if ((value.Length > 20))
				{
					this._rcLastName = value.Substring(0, 20);
					return;
				}
				
				this._rcLastName = this.GetAutoTrimmedField(value, 20);
			}
		}
		//******************************************************************************************
		// Public Property rcFirstName
		//******************************************************************************************
		public string rcFirstName
		{
			get {return _rcFirstName;}
			set
			{
				if ((value.Length > 14))
				{
					this._rcFirstName = value.Substring(0, 14);
					return;
				}
				
				this._rcFirstName = this.GetAutoTrimmedField(value, 14);
			}
		}
		//******************************************************************************************
		// Public Property rcMiddleName
		//******************************************************************************************
		public string rcMiddleName
		{
			get {return _rcMiddleName;}
			set
			{
				if ((value.Length > 14))
				{
					this._rcMiddleName = value.Substring(0, 14);
					return;
				}
				
				this._rcMiddleName = this.GetAutoTrimmedField(value, 14);
			}
		}
		//******************************************************************************************
		// Public Property rcNameQual
		//******************************************************************************************
		public string rcNameQual
		{
			get {return _rcNameQual;}
			set
			{
				if ((value.Length > 4))
				{
					this._rcNameQual = value.Substring(0, 4);
					return;
				}
				
				this._rcNameQual = this.GetAutoTrimmedField(value, 4);
			}
		}
		//******************************************************************************************
		// Public Property rcSource
		//******************************************************************************************
		public string rcSource
		{
			get {return _rcSource;}
			set
			{
				if ((value.Length > 20))
				{
					this._rcSource = value.Substring(0, 20);
					return;
				}
				
				this._rcSource = this.GetAutoTrimmedField(value, 20);
			}
		}
		//******************************************************************************************
		// Public Property rcPrintAllChargesYN
		//******************************************************************************************
		public string rcPrintAllChargesYN
		{
			get {return _rcPrintAllChargesYN;}
			set
			{
				if ((value.Length > 1))
				{
					this._rcPrintAllChargesYN = value.Substring(0, 1);
					return;
				}
				
				this._rcPrintAllChargesYN = this.GetAutoTrimmedField(value, 1);
			}
		}
		//******************************************************************************************
		// Public Property VarPortion
		//******************************************************************************************
		public string VarPortion
		{
			get {return _varPortion;}
			set
			{
				// A null is accepted here. The tRecBuffer getter then appends nothing for it, and
				// the next parse stores an empty string instead.
				this._varPortion = value;
			}
		}
		#endregion

		#region " Helper Functions "
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim strips whitespace at both ends, so with AutoTrimFields on a stored value can be
			// shorter than its width; the tRecBuffer getter pads it back when building.
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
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
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor starts at 1 because it is one-based, hence the -1 in GetField's Substring
			// calls.
			this._nextStartField = 1;
		}
		
		private string GetField(short fieldLength)
		{
			string ret = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						ret = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes everything from the cursor on, which is
						// how VarPortion collects the tail.
						ret = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any exception, such as a string too short for the requested width, halts the
				// parse: this call and all later ones return empty.
				this._nextStartField = -1;
				return string.Empty;
			}
			return ret;
		}
		
		private string GetRecord(short smallestLength)
		{
			string ret = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already yields exactly smallestLength characters, so the Substring
					// leaves the result as is; longer builds are returned whole rather than cut.
					ret = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					ret = this._recordToBuild;
				}
			}
			else
			{
				ret = this._recordToBuild;
			}
			return ret;
		}
		#endregion
	}
}
