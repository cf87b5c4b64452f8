using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class to manage and manipulate data for ZALVERO MSGGangListReply.
	/// </summary>
	[Serializable()]
	public class MSGGangListReplyString : IDisposable, IZalveroCommonObject
	{
		#region MSGGangListReply Field Declarations
		// Declare all the fields for this MSGGangListReply.
		private bool _disposed = false;
		/// <summary>
		/// The four fixed fields fill exactly the 50 characters of _fixedRecordLength (7 + 8 + 8 +
		/// 27 = 50), and VarPortion is everything after them. Changing one field length means
		/// changing the later start positions and this total with it.
		/// </summary>
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character while parsing; -1 means the record is
		/// used up and every later GetField returns an empty string.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		private short _fixedRecordLength = 50;
		private int _fieldCount = 5;
		private string _officerID = string.Empty;
		private string _listDate = string.Empty;
		private string _listTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region MSGGangListReply Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public MSGGangListReplyString()
			:base()
		{
		}
		#endregion

		#region MSGGangListReply Disposal Methods
		/// <summary>
		/// The garbage collector will implicitly clean up objects.  If an
		/// object needs to be cleaned up explicitly, call the Dispose method.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		// The Dispose Pattern - a more explicit way to dispose.
		private void Dispose(bool disposing)
		{
			if( !this._disposed )
			{
				this._disposed = true;
			}
		}
		#endregion

		#region Instance Properties
		/// <summary>
		/// Whether or not to automatically trim white space.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set 
			{
				this._autoTrimFields = value;
				// Round-trips the record through the new setting: the getter re-pads every fixed
				// field to full width and the setter stores each one again, trimmed or padded. The
				// flag has to be set first. Example: OfficerID "AB" stored with five trailing
				// spaces becomes "AB" once trimming is turned on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Number of fields in MSGGangListReply message.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		/// <summary>
		/// Fixed length of entire MSGGangListReply message.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		/// <summary>
		/// Record buffer related to this MSGGangListReply message.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recordBuffer = string.Empty;
				this.PrepAddToRecord();
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					// VarPortion is recognised only by this name; if the name in tFieldName
					// changed, the list would be padded to its nominal length like a fixed field.
					if(this.tFieldName(i) != "VarPortion")
					{
						// Setters cap every value at field width, so PadRight yields exactly that
						// width, and later fields stay at their start positions even when trimming
						// stored a shorter value.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// A record with an empty VarPortion is padded to 50 characters; a longer one,
				// carrying the list, is returned whole and never cut.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// A record that ends part-way through a field makes Substring throw inside
						// GetField, so that field and all later ones come back empty. A plain
						// 50-character record leaves VarPortion empty.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Property for OfficerID.
		/// Field 0, start position 0, length: 7.
		/// Officer ID initiating transaction
		/// </summary>
		public string OfficerID
		{
			get
			{
				return this._officerID;
			}
			set
			{
				// Over-long input is cut to 7 characters without trimming; null input throws on
				// Length.
				if(value.Length > 7)
				{
					this._officerID = value.Substring(0, 7);
				}
				else
				{
					this._officerID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}
		/// <summary>
		/// Property for ListDate.
		/// Field 1, start position 7, length: 8.
		/// YYYYMMDD
		/// </summary>
		public string ListDate
		{
			get
			{
				return this._listDate;
			}
			set
			{
				if(value.Length > 8)
				{
					this._listDate = value.Substring(0, 8);
				}
				else
				{
					this._listDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Property for ListTime.
		/// Field 2, start position 15, length: 8.
		/// HHMMSSSS
		/// </summary>
		public string ListTime
		{
			get
			{
				return this._listTime;
			}
			set
			{
				if(value.Length > 8)
				{
					this._listTime = value.Substring(0, 8);
				}
				else
				{
					this._listTime = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Property for Filler.
		/// Field 3, start position 23, length: 27.
		/// NOT USED
		/// </summary>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				if(value.Length > 27)
				{
					this._filler = value.Substring(0, 27);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 27);
				}
			}
		}
		/// <summary>
		/// Property for VarPortion.
		/// Field 4, start position 50, variable length.
		/// List of Gangs.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return this._varPortion;
			}
			set
			{
				this._varPortion = value;
			}
		}
		#endregion

		#region MSGGangListReply Helper Methods
		/// <summary>
		/// Trimmed name of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID
					return "OfficerID";
				case 1: // ListDate
					return "ListDate";
				case 2: // ListTime
					return "ListTime";
				case 3: // Filler
					return "Filler";
				case 4: // VarPortion
					return "VarPortion";
				default:
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Field number of a specific field where fieldName is the field being referenced.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "OfficerID": // OfficerID
					return 0;
				case "ListDate": // ListDate
					return 1;
				case "ListTime": // ListTime
					return 2;
				case "Filler": // Filler
					return 3;
				case "VarPortion": // VarPortion
					return 4;
				default:
				return -1;
			}
		}
		
		/// <summary>
		/// Starting position of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID - Officer ID initiating transaction
					return 0;
				case 1: // ListDate - YYYYMMDD
					return 7;
				case 2: // ListTime - HHMMSSSS
					return 15;
				case 3: // Filler - NOT USED
					return 23;
				case 4: // VarPortion - List of Gangs
					return this._fixedRecordLength; // = 50
				default:
				return 0;
			}
		}
		
		/// <summary>
		/// Length in characters of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID - Officer ID initiating transaction
					return 7;
				case 1: // ListDate - YYYYMMDD
					return 8;
				case 2: // ListTime - HHMMSSSS
					return 8;
				case 3: // Filler - NOT USED
					return 27;
				case 4: // VarPortion - List of Gangs
					return 16334; // Variable length
				default:
				return 0;
			}
		}
		
		/// <summary>
		/// Get field value of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID - Officer ID initiating transaction
					return this.OfficerID;
				case 1: // ListDate - YYYYMMDD
					return this.ListDate;
				case 2: // ListTime - HHMMSSSS
					return this.ListTime;
				case 3: // Filler - NOT USED
					return this.Filler;
				case 4: // VarPortion - List of Gangs
					return this.VarPortion;
				default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Set field value of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID - Officer ID initiating transaction
					this.OfficerID = fieldValue; // Length: 7
					break;
				case 1: // ListDate - YYYYMMDD
					this.ListDate = fieldValue; // Length: 8
					break;
				case 2: // ListTime - HHMMSSSS
					this.ListTime = fieldValue; // Length: 8
					break;
				case 3: // Filler - NOT USED
					this.Filler = fieldValue; // Length: 27
					break;
				case 4: // VarPortion - List of Gangs
					this.VarPortion = fieldValue; // Variable length
					break;
			}
		}
		
		/// <summary>
		/// Clear out internal field variables (sets all values to blanks).
		/// </summary>
		public void tClearRec()
		{
			for(Int32 i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue((Int16)i, string.Empty);
			}
		}

		/// <summary>
		/// Clones an incoming message of MSGGangListReplyString.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type name is compared. A same-named type from another
					// namespace passes here, then the reflected read throws and the catch clears
					// this record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty buffer leaves every field empty, padded to width unless
						// AutoTrimFields is on.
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
		#endregion

		#region MSGGangListReply Field Handling Methods
		/// <summary>
		/// Pads or truncates as necessary, depending on this.AutoTrimFields. 
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			// With trimming on, the stored value can be shorter than the field, and all-blank
			// input becomes an empty string; width is restored only when the record is built.
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region MSGGangListReply Record Building Methods
		/// <summary>
		/// Begin building record.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// Add field to record.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if(fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// Begin splitting record.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord; // Save record.
			this._nextStartField = 1; // Reset to start.
		}
		
		/// <summary>
		/// Get field from record.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string rtnVal = string.Empty;
			try
			{
				if(this._nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain; the
						// catch turns that into an empty field.
						rtnVal = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Consuming the record exactly also ends it: after 50 characters the
						// cursor is 51 and becomes -1.
						if(this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the rest of the record, which is how
						// VarPortion is read.
						rtnVal = this._recordToSplit.Substring(_nextStartField - 1);
						this._nextStartField = -1;
					}
				}
				// No else.
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}
			return rtnVal;
		}

		/// <summary>
		/// Get entire record.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string rtnVal = string.Empty;
			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					rtnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					rtnVal = this._recordToBuild;
				}
			}
			else
			{
				rtnVal = this._recordToBuild;
			}
			return rtnVal;
		}
		#endregion
	}
}
