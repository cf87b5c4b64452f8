using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class to manage and manipulate data for ZALVERO MSGGangReportRequest.
	/// </summary>
	[Serializable()]
	public class MSGGangReportRequestString : IDisposable, IZalveroCommonObject
	{
		#region MSGGangReportRequest Field Declarations
		// Declare all the fields for this MSGGangReportRequest.
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character while parsing; -1 means the record is
		/// used up and later fields read as empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// The four fixed fields fill the 80 characters exactly (7 + 32 + 2 + 39 = 80). With no
		/// VarPortion, a built record is always exactly 80 characters.
		/// </summary>
		private short _fixedRecordLength = 80;
		private int _fieldCount = 4;
		private string _officerID = string.Empty;
		private string _gangGUID = string.Empty;
		private string _reportType = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region MSGGangReportRequest Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public MSGGangReportRequestString()
			:base()
		{
		}
		#endregion

		#region MSGGangReportRequest Disposal Methods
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
				// Round-trips the record so stored fields are trimmed or padded under the new
				// setting. The flag must be assigned before the round trip. Example: ReportType
				// "A" padded to "A " becomes "A" with trimming on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Number of fields in MSGGangReportRequest message.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		/// <summary>
		/// Fixed length of entire MSGGangReportRequest message.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		/// <summary>
		/// Record buffer related to this MSGGangReportRequest message.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recordBuffer = string.Empty;
				this.PrepAddToRecord();
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// Every field takes this branch, since none is named VarPortion; setters
						// cap values at field width, so PadRight restores the exact width.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The padded fields already total 80 characters, so GetRecord returns the record
				// unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// Characters past position 80 are ignored. A record ending inside a field
						// empties that field and all later ones. Example: a 39-character record
						// fills OfficerID and GangGUID, then the cursor reaches 40 > 39 and
						// ReportType and Filler read as empty.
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
		/// Officer ID
		/// </summary>
		public string OfficerID
		{
			get
			{
				return this._officerID;
			}
			set
			{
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
		/// Property for GangGUID.
		/// Field 1, start position 7, length: 32.
		/// GUID of the Gang.
		/// </summary>
		public string GangGUID
		{
			get
			{
				return this._gangGUID;
			}
			set
			{
				// Values over 32 characters are cut, not reformatted: a 36-character hyphenated
				// GUID string keeps only its first 32 characters. Null input throws on Length.
				if(value.Length > 32)
				{
					this._gangGUID = value.Substring(0, 32);
				}
				else
				{
					this._gangGUID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}
		/// <summary>
		/// Property for ReportType.
		/// Field 2, start position 39, length: 2.
		/// Report type requested
		/// </summary>
		public string ReportType
		{
			get
			{
				return this._reportType;
			}
			set
			{
				if(value.Length > 2)
				{
					this._reportType = value.Substring(0, 2);
				}
				else
				{
					this._reportType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Property for Filler.
		/// Field 3, start position 41, length: 39.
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
				if(value.Length > 39)
				{
					this._filler = value.Substring(0, 39);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 39);
				}
			}
		}
		#endregion

		#region MSGGangReportRequest Helper Methods
		/// <summary>
		/// Trimmed name of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID
					return "OfficerID";
				case 1: // GangGUID
					return "GangGUID";
				case 2: // ReportType
					return "ReportType";
				case 3: // Filler
					return "Filler";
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
				case "GangGUID": // GangGUID
					return 1;
				case "ReportType": // ReportType
					return 2;
				case "Filler": // Filler
					return 3;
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
				case 0: // OfficerID - Officer ID
					return 0;
				case 1: // GangGUID - GUID of the Gang.
					return 7;
				case 2: // ReportType - Report type requested
					return 39;
				case 3: // Filler - NOT USED
					return 41;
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
				case 0: // OfficerID - Officer ID
					return 7;
				case 1: // GangGUID - GUID of the Gang.
					return 32;
				case 2: // ReportType - Report type requested
					return 2;
				case 3: // Filler - NOT USED
					return 39;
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
				case 0: // OfficerID - Officer ID
					return this.OfficerID;
				case 1: // GangGUID - GUID of the Gang.
					return this.GangGUID;
				case 2: // ReportType - Report type requested
					return this.ReportType;
				case 3: // Filler - NOT USED
					return this.Filler;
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
				case 0: // OfficerID - Officer ID
					this.OfficerID = fieldValue; // Length: 7
					break;
				case 1: // GangGUID - GUID of the Gang.
					this.GangGUID = fieldValue; // Length: 32
					break;
				case 2: // ReportType - Report type requested
					this.ReportType = fieldValue; // Length: 2
					break;
				case 3: // Filler - NOT USED
					this.Filler = fieldValue; // Length: 39
					break;
			}
		}
		
		/// <summary>
		/// Clear out internal field variables (sets all values to blanks).
		/// </summary>
		public void tClearRec()
		{
			// Each setter pads the empty string to width unless trimming is on; either way, a
			// cleared record builds as 80 spaces.
			for(Int32 i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue((Int16)i, string.Empty);
			}
		}

		/// <summary>
		/// Clones an incoming message of MSGGangReportRequestString.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type name is compared; a same-named type from elsewhere
					// passes, then the reflected GetValue throws and the catch clears this record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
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
		#endregion

		#region MSGGangReportRequest Field Handling Methods
		/// <summary>
		/// Pads or truncates as necessary, depending on this.AutoTrimFields. 
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			// With trimming on, stored values may be shorter than their fields; the getter of
			// tRecBuffer pads them back when building.
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region MSGGangReportRequest Record Building Methods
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
						// Throws when fewer than fieldLength characters remain; the catch returns
						// an empty field and sets the cursor to -1.
						rtnVal = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Ending exactly at the record's end also stops reading: after 80
						// characters the cursor is 81 and becomes -1.
						if(this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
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
