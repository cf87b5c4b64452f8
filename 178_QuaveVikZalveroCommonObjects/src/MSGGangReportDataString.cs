using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class to manage and manipulate data for ZALVERO MSGGangReportData.
	/// </summary>
	[Serializable()]
	public class MSGGangReportDataString : IDisposable, IZalveroCommonObject
	{
		#region MSGGangReportData Field Declarations
		// Declare all the fields for this MSGGangReportData.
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
		/// The three fixed fields fill the 50 characters exactly (7 + 2 + 41 = 50), and VarPortion,
		/// the report data, is everything after them. Changing a field length means changing later
		/// start positions and this total.
		/// </summary>
		private short _fixedRecordLength = 50;
		private int _fieldCount = 4;
		private string _officerID = string.Empty;
		private string _reportType = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region MSGGangReportData Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public MSGGangReportDataString()
			:base()
		{
		}
		#endregion

		#region MSGGangReportData Disposal Methods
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
				// Re-parses this record's own buffer so that stored fields follow the new setting.
				// The flag must be set first. VarPortion is stored as given either way, since its
				// setter neither trims nor pads.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Number of fields in MSGGangReportData message.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		/// <summary>
		/// Fixed length of entire MSGGangReportData message.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		/// <summary>
		/// Record buffer related to this MSGGangReportData message.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recordBuffer = string.Empty;
				this.PrepAddToRecord();
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					// VarPortion is found only by this name; renamed, it would be padded to its
					// nominal length like a fixed field.
					if(this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// An empty VarPortion gives a 50-character record; with report data, the full
				// length is returned and never cut.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// A record that ends inside a fixed field makes GetField's Substring
						// throw, so that field and all later ones are empty. A record of exactly
						// 50 characters leaves VarPortion empty.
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
		/// Property for ReportType.
		/// Field 1, start position 7, length: 2.
		/// Report type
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
		/// Field 2, start position 9, length: 41.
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
				if(value.Length > 41)
				{
					this._filler = value.Substring(0, 41);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 41);
				}
			}
		}
		/// <summary>
		/// Property for VarPortion.
		/// Field 3, start position 50, variable length.
		/// Variable Report Data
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

		#region MSGGangReportData Helper Methods
		/// <summary>
		/// Trimmed name of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID
					return "OfficerID";
				case 1: // ReportType
					return "ReportType";
				case 2: // Filler
					return "Filler";
				case 3: // VarPortion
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
				case "ReportType": // ReportType
					return 1;
				case "Filler": // Filler
					return 2;
				case "VarPortion": // VarPortion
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
				case 0: // OfficerID - Officer ID initiating transaction
					return 0;
				case 1: // ReportType - Report type
					return 7;
				case 2: // Filler - NOT USED
					return 9;
				case 3: // VarPortion - Variable Report Data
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
				case 1: // ReportType - Report type
					return 2;
				case 2: // Filler - NOT USED
					return 41;
				case 3: // VarPortion - Variable Report Data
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
				case 1: // ReportType - Report type
					return this.ReportType;
				case 2: // Filler - NOT USED
					return this.Filler;
				case 3: // VarPortion - Variable Report Data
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
				case 1: // ReportType - Report type
					this.ReportType = fieldValue; // Length: 2
					break;
				case 2: // Filler - NOT USED
					this.Filler = fieldValue; // Length: 41
					break;
				case 3: // VarPortion - Variable Report Data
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
		/// Clones an incoming message of MSGGangReportDataString.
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

		#region MSGGangReportData Field Handling Methods
		/// <summary>
		/// Pads or truncates as necessary, depending on this.AutoTrimFields. 
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			// Trimming can leave a value shorter than its field, or empty for all-blank input; the
			// getter of tRecBuffer pads it back when building.
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region MSGGangReportData Record Building Methods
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
						// Ending exactly at the record's end also stops reading: after 50
						// characters the cursor is 51 and becomes -1.
						if(this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the remainder of the record, which is how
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
