using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Class to manage and manipulate data for ZALVERO MSGGangPersonQuery.
	/// </summary>
	[Serializable()]
	public class MSGGangPersonQueryString : IDisposable, IZalveroCommonObject
	{
		#region MSGGangPersonQuery Field Declarations
		// Declare all the fields for this MSGGangPersonQuery.
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character while parsing; -1 means the record is
		/// used up, and every later field reads as empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Twelve fixed fields fill the 100 characters exactly (7 + 9 + 8 + 20 + 15, six
		/// one-character flags, then 35 = 100). There is no VarPortion, so a built record is always
		/// exactly 100 characters.
		/// </summary>
		private short _fixedRecordLength = 100;
		private int _fieldCount = 12;
		private string _officerID = string.Empty;
		private string _sSN = string.Empty;
		private string _dOB = string.Empty;
		private string _nameLast = string.Empty;
		private string _nameFirst = string.Empty;
		private string _genderMale = string.Empty;
		private string _genderFemale = string.Empty;
		private string _genderUnknown = string.Empty;
		private string _searchAlias = string.Empty;
		private string _searchPastMembers = string.Empty;
		private string _personMatchType = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region MSGGangPersonQuery Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		public MSGGangPersonQueryString()
			:base()
		{
		}
		#endregion

		#region MSGGangPersonQuery Disposal Methods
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
				// Re-parses this record's own buffer so that every stored field is trimmed or
				// padded under the new setting. The flag must be assigned before the round trip.
				// Example: NameFirst "ANA" padded to 15 becomes "ANA" when trimming is turned on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Number of fields in MSGGangPersonQuery message.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}
		/// <summary>
		/// Fixed length of entire MSGGangPersonQuery message.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}
		/// <summary>
		/// Record buffer related to this MSGGangPersonQuery message.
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
						// No field here is named VarPortion, so every field takes this branch.
						// Setters cap values at field width, so PadRight restores the exact width
						// even when trimming stored a shorter value.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				// The padded fields already add up to 100 characters, so GetRecord returns the
				// record unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for(Int16 i = 0; i <= this.tFieldCount - 1; i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// Characters beyond position 100 are ignored. A short record empties the
						// fields it cannot fill: a 24-character record fills OfficerID, SSN and
						// DOB, then the cursor reaches 25 > 24, becomes -1, and NameLast onward
						// read as empty.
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
				// Over-long input is cut to 7 characters and not trimmed, even with AutoTrimFields
				// on; null input throws on Length.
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
		/// Property for SSN.
		/// Field 1, start position 7, length: 9.
		/// SSN
		/// </summary>
		public string SSN
		{
			get
			{
				return this._sSN;
			}
			set
			{
				if(value.Length > 9)
				{
					this._sSN = value.Substring(0, 9);
				}
				else
				{
					this._sSN = this.GetAutoTrimmedField(value, 9);
				}
			}
		}
		/// <summary>
		/// Property for DOB.
		/// Field 2, start position 16, length: 8.
		/// YYYYMMDD
		/// </summary>
		public string DOB
		{
			get
			{
				return this._dOB;
			}
			set
			{
				if(value.Length > 8)
				{
					this._dOB = value.Substring(0, 8);
				}
				else
				{
					this._dOB = this.GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Property for NameLast.
		/// Field 3, start position 24, length: 20.
		/// NAME-LAST
		/// </summary>
		public string NameLast
		{
			get
			{
				return this._nameLast;
			}
			set
			{
				if(value.Length > 20)
				{
					this._nameLast = value.Substring(0, 20);
				}
				else
				{
					this._nameLast = this.GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Property for NameFirst.
		/// Field 4, start position 44, length: 15.
		/// NAME-FIRST
		/// </summary>
		public string NameFirst
		{
			get
			{
				return this._nameFirst;
			}
			set
			{
				if(value.Length > 15)
				{
					this._nameFirst = value.Substring(0, 15);
				}
				else
				{
					this._nameFirst = this.GetAutoTrimmedField(value, 15);
				}
			}
		}
		/// <summary>
		/// Property for GenderMale.
		/// Field 5, start position 59, length: 1.
		/// Male Suspect
		/// </summary>
		public string GenderMale
		{
			get
			{
				return this._genderMale;
			}
			set
			{
				// One-character flag: a longer value keeps only its first character, so "Yes" is
				// stored as "Y". With trimming on, a single space is stored as an empty string and
				// rebuilt as a space.
				if(value.Length > 1)
				{
					this._genderMale = value.Substring(0, 1);
				}
				else
				{
					this._genderMale = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for GenderFemale.
		/// Field 6, start position 60, length: 1.
		/// FemaleSuspect
		/// </summary>
		public string GenderFemale
		{
			get
			{
				return this._genderFemale;
			}
			set
			{
				if(value.Length > 1)
				{
					this._genderFemale = value.Substring(0, 1);
				}
				else
				{
					this._genderFemale = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for GenderUnknown.
		/// Field 7, start position 61, length: 1.
		/// UnknownGenderSuspect
		/// </summary>
		public string GenderUnknown
		{
			get
			{
				return this._genderUnknown;
			}
			set
			{
				if(value.Length > 1)
				{
					this._genderUnknown = value.Substring(0, 1);
				}
				else
				{
					this._genderUnknown = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for SearchAlias.
		/// Field 8, start position 62, length: 1.
		/// SEARCHFORALIAS
		/// </summary>
		public string SearchAlias
		{
			get
			{
				return this._searchAlias;
			}
			set
			{
				if(value.Length > 1)
				{
					this._searchAlias = value.Substring(0, 1);
				}
				else
				{
					this._searchAlias = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for SearchPastMembers.
		/// Field 9, start position 63, length: 1.
		/// SEARCHPASTMEMBERS
		/// </summary>
		public string SearchPastMembers
		{
			get
			{
				return this._searchPastMembers;
			}
			set
			{
				if(value.Length > 1)
				{
					this._searchPastMembers = value.Substring(0, 1);
				}
				else
				{
					this._searchPastMembers = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for PersonMatchType.
		/// Field 10, start position 64, length: 1.
		/// PersonMatchType
		/// </summary>
		public string PersonMatchType
		{
			get
			{
				return this._personMatchType;
			}
			set
			{
				if(value.Length > 1)
				{
					this._personMatchType = value.Substring(0, 1);
				}
				else
				{
					this._personMatchType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Property for Filler.
		/// Field 11, start position 65, length: 35.
		/// FILLER
		/// </summary>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				if(value.Length > 35)
				{
					this._filler = value.Substring(0, 35);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 35);
				}
			}
		}
		#endregion

		#region MSGGangPersonQuery Helper Methods
		/// <summary>
		/// Trimmed name of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0: // OfficerID
					return "OfficerID";
				case 1: // SSN
					return "SSN";
				case 2: // DOB
					return "DOB";
				case 3: // NameLast
					return "NameLast";
				case 4: // NameFirst
					return "NameFirst";
				case 5: // GenderMale
					return "GenderMale";
				case 6: // GenderFemale
					return "GenderFemale";
				case 7: // GenderUnknown
					return "GenderUnknown";
				case 8: // SearchAlias
					return "SearchAlias";
				case 9: // SearchPastMembers
					return "SearchPastMembers";
				case 10: // PersonMatchType
					return "PersonMatchType";
				case 11: // Filler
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
				case "SSN": // SSN
					return 1;
				case "DOB": // DOB
					return 2;
				case "NameLast": // NameLast
					return 3;
				case "NameFirst": // NameFirst
					return 4;
				case "GenderMale": // GenderMale
					return 5;
				case "GenderFemale": // GenderFemale
					return 6;
				case "GenderUnknown": // GenderUnknown
					return 7;
				case "SearchAlias": // SearchAlias
					return 8;
				case "SearchPastMembers": // SearchPastMembers
					return 9;
				case "PersonMatchType": // PersonMatchType
					return 10;
				case "Filler": // Filler
					return 11;
				default:
				return -1;
			}
		}
		
		/// <summary>
		/// Starting position of a specific field where fieldNumber is the field being referenced.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Positions here are zero-based, and each equals the sum of the lengths before it; for
			// example, NameFirst at 44 = 7 + 9 + 8 + 20. GetField counts from one instead.
			switch(fieldNumber)
			{
				case 0: // OfficerID - Officer ID
					return 0;
				case 1: // SSN - SSN
					return 7;
				case 2: // DOB - YYYYMMDD
					return 16;
				case 3: // NameLast - NAME-LAST
					return 24;
				case 4: // NameFirst - NAME-FIRST
					return 44;
				case 5: // GenderMale - Male Suspect
					return 59;
				case 6: // GenderFemale - FemaleSuspect
					return 60;
				case 7: // GenderUnknown - UnknownGenderSuspect
					return 61;
				case 8: // SearchAlias - SEARCHFORALIAS
					return 62;
				case 9: // SearchPastMembers - SEARCHPASTMEMBERS
					return 63;
				case 10: // PersonMatchType - PersonMatchType
					return 64;
				case 11: // Filler - FILLER
					return 65;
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
				case 1: // SSN - SSN
					return 9;
				case 2: // DOB - YYYYMMDD
					return 8;
				case 3: // NameLast - NAME-LAST
					return 20;
				case 4: // NameFirst - NAME-FIRST
					return 15;
				case 5: // GenderMale - Male Suspect
					return 1;
				case 6: // GenderFemale - FemaleSuspect
					return 1;
				case 7: // GenderUnknown - UnknownGenderSuspect
					return 1;
				case 8: // SearchAlias - SEARCHFORALIAS
					return 1;
				case 9: // SearchPastMembers - SEARCHPASTMEMBERS
					return 1;
				case 10: // PersonMatchType - PersonMatchType
					return 1;
				case 11: // Filler - FILLER
					return 35;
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
				case 1: // SSN - SSN
					return this.SSN;
				case 2: // DOB - YYYYMMDD
					return this.DOB;
				case 3: // NameLast - NAME-LAST
					return this.NameLast;
				case 4: // NameFirst - NAME-FIRST
					return this.NameFirst;
				case 5: // GenderMale - Male Suspect
					return this.GenderMale;
				case 6: // GenderFemale - FemaleSuspect
					return this.GenderFemale;
				case 7: // GenderUnknown - UnknownGenderSuspect
					return this.GenderUnknown;
				case 8: // SearchAlias - SEARCHFORALIAS
					return this.SearchAlias;
				case 9: // SearchPastMembers - SEARCHPASTMEMBERS
					return this.SearchPastMembers;
				case 10: // PersonMatchType - PersonMatchType
					return this.PersonMatchType;
				case 11: // Filler - FILLER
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
				case 1: // SSN - SSN
					this.SSN = fieldValue; // Length: 9
					break;
				case 2: // DOB - YYYYMMDD
					this.DOB = fieldValue; // Length: 8
					break;
				case 3: // NameLast - NAME-LAST
					this.NameLast = fieldValue; // Length: 20
					break;
				case 4: // NameFirst - NAME-FIRST
					this.NameFirst = fieldValue; // Length: 15
					break;
				case 5: // GenderMale - Male Suspect
					this.GenderMale = fieldValue; // Length: 1
					break;
				case 6: // GenderFemale - FemaleSuspect
					this.GenderFemale = fieldValue; // Length: 1
					break;
				case 7: // GenderUnknown - UnknownGenderSuspect
					this.GenderUnknown = fieldValue; // Length: 1
					break;
				case 8: // SearchAlias - SEARCHFORALIAS
					this.SearchAlias = fieldValue; // Length: 1
					break;
				case 9: // SearchPastMembers - SEARCHPASTMEMBERS
					this.SearchPastMembers = fieldValue; // Length: 1
					break;
				case 10: // PersonMatchType - PersonMatchType
					this.PersonMatchType = fieldValue; // Length: 1
					break;
				case 11: // Filler - FILLER
					this.Filler = fieldValue; // Length: 35
					break;
			}
		}
		
		/// <summary>
		/// Clear out internal field variables (sets all values to blanks).
		/// </summary>
		public void tClearRec()
		{
			// Each setter pads the empty string to its width unless trimming is on. Either way, a
			// cleared record builds as 100 spaces.
			for(Int32 i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue((Int16)i, string.Empty);
			}
		}

		/// <summary>
		/// Clones an incoming message of MSGGangPersonQueryString.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type name is compared. A same-named type from another
					// namespace passes, the reflected GetValue then throws, and the catch clears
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

		#region MSGGangPersonQuery Field Handling Methods
		/// <summary>
		/// Pads or truncates as necessary, depending on this.AutoTrimFields. 
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			// With trimming on, the stored value may be shorter than its field; width is restored
			// only when tRecBuffer is built.
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region MSGGangPersonQuery Record Building Methods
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
						// Throws when fewer than fieldLength characters remain; the catch turns
						// that into an empty field and stops further reading.
						rtnVal = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// An exactly consumed record also ends reading: after 100 characters the
						// cursor is 101 and becomes -1.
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
