/*
 * Maps one text record to sixteen string fields: a 360-character fixed part made of fifteen
 * space-padded fields laid end to end, then a variable part holding whatever text follows. Reading
 * tRecBuffer walks the fields in index order through tGetFieldValue and the AddToRecord builder.
 * Assigning tRecBuffer walks the same order through the GetField cursor and tSetFieldValue, so
 * each piece passes back through its property setter. The index-based switch methods form the
 * field table that both directions rely on. The build and split state lives in instance fields
 * that every call reuses.
 */
#pragma warning disable 1591

namespace QuaveVik.Zalvero.Common.Objects
{
	[System.Serializable] 
	public class JMSCont:System.IDisposable,IZalveroCommonObject
	{


		/// <summary>
		/// Set by Dispose the first time it runs; no other member of this class reads it.
		/// </summary>
		private bool _disposed = false;

		#region " Fixed Record Length Properties and Methods "

		private bool _autoTrimFields;

		/// <summary>
		/// Decides whether the property setters trim values of both sides or pad them with spaces
		/// to their field width.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself serializes the current fields and parses them
				// back, so every stored value passes through its setter again under the new trim
				// mode.
				tRecBuffer = tRecBuffer;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Only records that disposal happened; the class holds nothing else to release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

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

		/// <summary>
		/// The getter builds the record text from the current field values, and the setter splits
		/// text back into them; both walk field indexes 0 to 15 in order.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				for(short fieldStep=0;fieldStep<=tFieldCount-1;fieldStep++)
				{
					if(tFieldName(fieldStep) != "VarPortion")
					{
						// Padding here keeps each fixed field at its width even while
						// AutoTrimFields is on and the stored value is shorter; values are never
						// longer, because the setters cut them.
						AddToRecord(tGetFieldValue(fieldStep).PadRight(tFieldLength(fieldStep)),-1);
					}
					else
					{
						if(tFieldName(fieldStep) == "VarPortion")
						{
							// The variable part is appended as is, with no padding or length
							// limit.
							AddToRecord(tGetFieldValue(fieldStep),-1);
						}
					}
				}
				// If the joined text is shorter than 360 characters it is padded to 360; a
				// non-empty VarPortion makes the result longer than 360, and then it is returned
				// whole.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read cursor to the start of the new text before any field is taken.
				PrepGetField(value);
				for(short fieldStep=0;fieldStep<=tFieldCount-1;fieldStep++)
				{
					if(tFieldName(fieldStep) != "VarPortion")
					{
						// Each fixed field takes the next tFieldLength characters; if the text
						// ends inside a field, that field and all later ones get an empty string.
						tSetFieldValue(fieldStep,GetField(tFieldLength(fieldStep)));
					}
					else
					{
						if(tFieldName(fieldStep) == "VarPortion")
						{
							// A length of -1 makes GetField return every character after the
							// 360-character fixed part, or an empty string if nothing is left.
							tSetFieldValue(fieldStep,GetField(-1));
						}
					}
				}
			}
		}

		/// <summary>
		/// Equals the summed widths of fields 0 to 14, which is also the start position of
		/// VarPortion.
		/// </summary>
		private short _fixedRecordLength = 360;
		private int _fieldCount = 16;
		#endregion

		public JMSCont()
		{ 
		}	

		/// <summary>
		/// Unknown indexes give an empty string, which the buffer loops treat as a fixed field.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:return "CaseNumber";
				case 1:return "CaseType";
				case 2:return "SSN";
				case 3:return "InfoType";
				case 4:return "ContactInfo";
				case 5:return "PhoneExt";
				case 6:return "ModifiedDate";
				case 7:return "ModifiedTime";
				case 8:return "ModifiedID";
				case 9:return "CreatedDate";
				case 10:return "CreatedTime";
				case 11:return "CreatedID";
				case 12:return "PrimaryIndicator";
				case 13:return "ContactID";
				case 14:return "Filler";
				case 15:return "VarPortion";
				default:return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; the match is case-sensitive, and unknown names give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "CaseNumber":return 0;
				case "CaseType":return 1;
				case "SSN":return 2;
				case "InfoType":return 3;
				case "ContactInfo":return 4;
				case "PhoneExt":return 5;
				case "ModifiedDate":return 6;
				case "ModifiedTime":return 7;
				case "ModifiedID":return 8;
				case "CreatedDate":return 9;
				case "CreatedTime":return 10;
				case "CreatedID":return 11;
				case "PrimaryIndicator":return 12;
				case "ContactID":return 13;
				case "Filler":return 14;
				case "VarPortion":return 15;
				default:return -1;
			}
		}
	
		/// <summary>
		/// Each start is the sum of the widths before it, for example ContactInfo at 38 = 20 + 2 +
		/// 11 + 5. The buffer code does not read these; it lays fields out by length alone.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:return 0;
				case 1:return 20;
				case 2:return 22;
				case 3:return 33;
				case 4:return 38;
				case 5:return 138;
				case 6:return 144;
				case 7:return 152;
				case 8:return 156;
				case 9:return 163;
				case 10:return 171;
				case 11:return 175;
				case 12:return 182;
				case 13:return 183;
				case 14:return 215;
				case 15:return 360;
				default:return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:return 20;
				case 1:return 2;
				case 2:return 11;
				case 3:return 5;
				case 4:return 100;
				case 5:return 6;
				case 6:return 8;
				case 7:return 4;
				case 8:return 7;
				case 9:return 8;
				case 10:return 4;
				case 11:return 7;
				case 12:return 1;
				case 13:return 32;
				case 14:return 145;
				// The buffer code never uses this width, because VarPortion is built and parsed
				// with length -1.
				case 15:return 16024;
				default:return 0;
			}
		}

		/// <summary>
		/// Unknown indexes give an empty string instead of throwing.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:return CaseNumber;
				case 1:return CaseType;
				case 2:return SSN;
				case 3:return InfoType;
				case 4:return ContactInfo;
				case 5:return PhoneExt;
				case 6:return ModifiedDate;
				case 7:return ModifiedTime;
				case 8:return ModifiedID;
				case 9:return CreatedDate;
				case 10:return CreatedTime;
				case 11:return CreatedID;
				case 12:return PrimaryIndicator;
				case 13:return ContactID;
				case 14:return Filler;
				case 15:return VarPortion;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Unknown indexes are ignored, so no field changes.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:CaseNumber=fieldValue;
					break;
				case 1:CaseType=fieldValue;
					break;
				case 2:SSN=fieldValue;
					break;
				case 3:InfoType=fieldValue;
					break;
				case 4:ContactInfo=fieldValue;
					break;
				case 5:PhoneExt=fieldValue;
					break;
				case 6:ModifiedDate=fieldValue;
					break;
				case 7:ModifiedTime=fieldValue;
					break;
				case 8:ModifiedID=fieldValue;
					break;
				case 9:CreatedDate=fieldValue;
					break;
				case 10:CreatedTime=fieldValue;
					break;
				case 11:CreatedID=fieldValue;
					break;
				case 12:PrimaryIndicator=fieldValue;
					break;
				case 13:ContactID=fieldValue;
					break;
				case 14:Filler=fieldValue;
					break;
				case 15:VarPortion=fieldValue;
					break;
			}
		}

		/// <summary>
		/// The loop also passes index 16, which tSetFieldValue ignores. With AutoTrimFields off,
		/// each fixed field ends up as spaces of its full width instead of empty.
		/// </summary>
		public void tClearRec()
		{
			for(short fieldStep=0;fieldStep<=tFieldCount;fieldStep++)
			{
				tSetFieldValue(fieldStep,string.Empty);	
			}
		}

		/// <summary>
		/// Copies another record through its text form, so the copy goes through the same splitting
		/// and setter rules as any assigned buffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the short type name is compared, without namespace.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer through reflection on this class's
						// property; if the source is a different type with the same name, the call
						// throws and the catch below clears this record.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
				// Any failure while reading or parsing leaves the record cleared as if an empty
				// buffer were assigned.
				tRecBuffer = string.Empty;
			}
		}

		#region " Public Property Instance Variables "
		/// <summary>
		/// The fields start empty rather than padded, so a new record still gets its widths from
		/// the tRecBuffer getter.
		/// </summary>
		private string _caseNumber=string.Empty;
		private string _caseType=string.Empty;
		private string _sSN=string.Empty;
		private string _infoType=string.Empty;
		private string _contactInfo=string.Empty;
		private string _phoneExt=string.Empty;
		private string _modifiedDate=string.Empty;
		private string _modifiedTime=string.Empty;
		private string _modifiedID=string.Empty;
		private string _createdDate=string.Empty;
		private string _createdTime=string.Empty;
		private string _createdID=string.Empty;
		private string _primaryIndicator=string.Empty;
		private string _contactID=string.Empty;
		private string _filler=string.Empty;
		private string _varPortion=string.Empty;
		#endregion
		public string CaseNumber
		{
			get
			{
				return _caseNumber;
			}
			set
			{
				// Each fixed-width setter follows this pattern: a too-long value is cut to the
				// width without trimming, for example " ABC" into a width of 2 gives " A".
				// Otherwise it goes through GetAutoTrimmedField. A null value throws at
				// value.Length.
				if(value.Length>20)
				{
					_caseNumber=value.Substring(0,20);
				}
				else
				{
					_caseNumber=GetAutoTrimmedField(value,20);
				}
			}
		}
		public string CaseType
		{
			get
			{
				return _caseType;
			}
			set
			{
				if(value.Length>2)
				{
					_caseType=value.Substring(0,2);
				}
				else
				{
					_caseType=GetAutoTrimmedField(value,2);
				}
			}
		}
		public string SSN
		{
			#region " Get & Set "
			get
			{
				return _sSN;
			}
			set
			{
				if(value.Length>11)
				{
					_sSN=value.Substring(0,11);
				}
				else
				{
					_sSN=GetAutoTrimmedField(value,11);
				}
			}
			#endregion
		}
		public string InfoType
		{
			get
			{
				return _infoType;
			}
			set
			{
				if(value.Length>5)
				{
					_infoType=value.Substring(0,5);
				}
				else
				{
					_infoType=GetAutoTrimmedField(value,5);
				}
			}
		}
		public string ContactInfo
		{
			get
			{
				return _contactInfo;
			}
			set
			{
				if(value.Length>100)
				{
					_contactInfo=value.Substring(0,100);
				}
				else
				{
					_contactInfo=GetAutoTrimmedField(value,100);
				}
			}
		}
		public string PhoneExt
		{
			get
			{
				return _phoneExt;
			}
			set
			{
				if(value.Length>6)
				{
					_phoneExt=value.Substring(0,6);
				}
				else
				{
					_phoneExt=GetAutoTrimmedField(value,6);
				}
			}
		}
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if(value.Length>8)
				{
					_modifiedDate=value.Substring(0,8);
				}
				else
				{
					_modifiedDate=GetAutoTrimmedField(value,8);
				}
			}
		}
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if(value.Length>4)
				{
					_modifiedTime=value.Substring(0,4);
				}
				else
				{
					_modifiedTime=GetAutoTrimmedField(value,4);
				}
			}
		}
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if(value.Length>7)
				{
					_modifiedID=value.Substring(0,7);
				}
				else
				{
					_modifiedID=GetAutoTrimmedField(value,7);
				}
			}
		}
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if(value.Length>8)
				{
					_createdDate=value.Substring(0,8);
				}
				else
				{
					_createdDate=GetAutoTrimmedField(value,8);
				}
			}
		}
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if(value.Length>4)
				{
					_createdTime=value.Substring(0,4);
				}
				else
				{
					_createdTime=GetAutoTrimmedField(value,4);
				}
			}
		}
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if(value.Length>7)
				{
					_createdID=value.Substring(0,7);
				}
				else
				{
					_createdID=GetAutoTrimmedField(value,7);
				}
			}
		}
		public string PrimaryIndicator
		{
			get
			{
				return _primaryIndicator;
			}
			set
			{
				if(value.Length>1)
				{
					_primaryIndicator=value.Substring(0,1);
				}
				else
				{
					_primaryIndicator=GetAutoTrimmedField(value,1);
				}
			}
		}
		public string ContactID
		{
			get
			{
				return _contactID;
			}
			set
			{
				if(value.Length>32)
				{
					_contactID=value.Substring(0,32);
				}
				else
				{
					_contactID=GetAutoTrimmedField(value,32);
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
				if(value.Length>145)
				{
					_filler=value.Substring(0,145);
				}
				else
				{
					_filler=GetAutoTrimmedField(value,145);
				}
			}
		}
		/// <summary>
		/// The variable part has no width limit and is never trimmed or padded.
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				_varPortion=value;
			}
		}

		/// <summary>
		/// With trimming on, "A " becomes "A"; with trimming off, "A" for width 2 becomes "A ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region "Record Building and Extraction Routines
		/// <summary>
		/// Text built by AddToRecord since the last PrepAddToRecord.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// 1-based position of the next character GetField reads; -1 means the text is used up and
		/// every later call returns an empty string.
		/// </summary>
		private short _nextStartField;
		private string _recordToSplit;

		private void PrepAddToRecord()
		{
			//Starts new Record buffer for building.
			//Call this only once before a series
			//of 1 or more calls to AddToRecord.
			_recordToBuild=string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			//Never call this without first having called
			//PrepAddToRecord at least once.
			if(fieldLength>0)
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
			//Starts record extraction on provided record.
			//Call this only once before a series of calls
			//to GetField.
			_recordToSplit = entireRecord;
			// Starts at 1 because GetField subtracts one before calling Substring.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			//Advances and returns the next field from the
			//record received by the most recent call to
			//PrepGetField.  If fieldLength >0, it retrieves
			//the next fieldLength number of characters.  Otherwise
			//it retrieves all remaining characters.
			//It is recommended that you clear the return value
			//of leading and trailing spaces using the Trim()
			//method.
			string result=string.Empty;
			try
			{
				if(_nextStartField>0)
				{
					if(fieldLength>0)
					{
						// Substring throws when fewer than fieldLength characters remain, or when
						// the text is null. The catch then returns an empty string and stops the
						// cursor.
						result=_recordToSplit.Substring((_nextStartField-1),fieldLength);	
						_nextStartField +=  fieldLength;
						// A 360-character record stops the cursor right after Filler, since 361 >
						// 360, so VarPortion then reads as empty.
						if(_nextStartField>_recordToSplit.Length)
						{
							_nextStartField=-1;	
						}
					}
					else
					{
						result=_recordToSplit.Substring((_nextStartField-1));	
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;	
			}
			return result;
		}

		private string GetRecord(short smallestLength)
		{
			//Returns the buffered record.
			//If the buffered record is shorter than
			//smallestLength, it will be padded with
			//spaces up to smallestLength.
			//Conversely, if it is longer than smallest
			//length, the entire buffered record will
			//be returned, though if results are going
			//to be redirected to a byte stream, fixed
			//record length specifications should be
			//observed.
			string result=string.Empty;
			if(_recordToBuild.Length<smallestLength)
			{
				if(smallestLength>0)
				{
					// For example, a 200-character build padded for 360 gets 160 trailing spaces;
					// the Substring keeps the result at exactly 360.
					result=_recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);	
				}
				else
				{
					result=_recordToBuild;	
				}
			}
			else
			{
				result=_recordToBuild;	
			}
			return result;
		}
		#endregion
	}
}

#pragma warning restore 1591
