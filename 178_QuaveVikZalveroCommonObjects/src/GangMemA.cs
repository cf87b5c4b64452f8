using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// One gang-assessment criterion answer held as twelve fixed-width text fields. tRecBuffer
	/// joins them into one 215-character record and splits such a record back, walking the widths
	/// from tFieldLength in field order.
	/// </summary>
	[Serializable]
	public class GangMemA : IZalveroCommonObject, IDisposable
	{
		#region Class Variable Declarations
		/// <summary>
		/// Only Dispose reads this flag, so a second Dispose call does nothing.
		/// </summary>
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Split state: the record being read and a one-based cursor into it, where zero or less
		/// means the end has been passed.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		//*** Code Tag - START - variable declarations *** 
		private readonly short _fixedRecordLength = 215;
		/// <summary>
		/// Must match the number of cases in the field switches below; every loop runs from 0 to
		/// tFieldCount - 1.
		/// </summary>
		private readonly int _fieldCount = 12;

		private string _gangMemberAssessmentGUID = string.Empty;
		private string _sSN = string.Empty;
		private string _gangAssessmentCriteriaGUID = string.Empty;
		private string _gangAssessmentCriteriaValue = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _transactionCount = string.Empty;
		private string _filler = string.Empty;
		//*** Code Tag - END - variable declarations *** 

		#endregion

		//*** Code Tag - START - Dispose and GarbageCollector *** 
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		//__ Code Tag - END - Dispose and GarbageCollector

		#region Properties
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// Equals the sum of all widths: 32+11+32+2+8+4+7+8+4+7+2+98 = 215. A width change must be
		/// matched here, in that property's setter and in the start positions.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public bool AutoTrimFields
		{
			get
			{
					return this._autoTrimFields; 
			}
			set 
			{
					this._autoTrimFields = value; 
								// Re-split the rebuilt record so every stored value passes its
								// setter under the new mode. This must follow the flag change.
								// Turning trimming on strips the current values; turning it off
								// pads them back.
								this.tRecBuffer = this.tRecBuffer;
			}
		}

		public string tRecBuffer
		{
			get 
			{
				this.PrepAddToRecord();
		for(short _i =0; _i<=this.tFieldCount-1; _i++)
		{
				if (this.tFieldName(_i) != "VarPortion") 
				{ 
								// Padding keeps each field at its offset even when it was stored
								// trimmed. For example, TransactionCount "7" becomes "7 " so
								// Filler still starts at 117.
								this.AddToRecord(this.tGetFieldValue(_i).PadRight(this.tFieldLength(_i)), -1); 
				} else if (this.tFieldName(_i) == "VarPortion") { 
								this.AddToRecord(this.tGetFieldValue(_i), -1); 
		} 
		}
				// The build is already 215 characters, since each value is at most its width and
				// padded to it.
				return this.GetRecord(this.tFixedRecLen); 
		}
			set 
			{
				// Null or short input does not throw. The field that crosses the end and all later
				// fields come back empty and are set as spaces or empty, depending on
				// AutoTrimFields. Text past 215 characters is ignored.
				this.PrepGetField(value);
		for(short _i =0; _i<=this.tFieldCount-1; _i++)
		{
				if (this.tFieldName(_i) != "VarPortion") 
				{ 
								this.tSetFieldValue(_i, this.GetField(this.tFieldLength(_i)));
				} else if (this.tFieldName(_i) == "VarPortion") { 
								this.tSetFieldValue(_i, this.GetField(-1));
		} 
		}
					return;
			}
		}

		public string GangMemberAssessmentGUID
		{
			get 
			{
					return this._gangMemberAssessmentGUID; 
			}
			set 
			{
				// A value over the width is cut without trimming, even with AutoTrimFields on. A
				// null value throws here.
				if (value.Length > 32)
				{    //--> too long for the field, truncate it
						this._gangMemberAssessmentGUID = value.Substring(0, 32);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._gangMemberAssessmentGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string SSN
		{
			get 
			{
					return this._sSN; 
			}
			set 
			{
				if (value.Length > 11)
				{    //--> too long for the field, truncate it
						this._sSN = value.Substring(0, 11);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}

		public string GangAssessmentCriteriaGUID
		{
			get 
			{
					return this._gangAssessmentCriteriaGUID; 
			}
			set 
			{
				if (value.Length > 32)
				{    //--> too long for the field, truncate it
						this._gangAssessmentCriteriaGUID = value.Substring(0, 32);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._gangAssessmentCriteriaGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string GangAssessmentCriteriaValue
		{
			get 
			{
					return this._gangAssessmentCriteriaValue; 
			}
			set 
			{
				if (value.Length > 2)
				{    //--> too long for the field, truncate it
						this._gangAssessmentCriteriaValue = value.Substring(0, 2);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._gangAssessmentCriteriaValue = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string CreatedDate
		{
			get 
			{
					return this._createdDate; 
			}
			set 
			{
				if (value.Length > 8)
				{    //--> too long for the field, truncate it
						this._createdDate = value.Substring(0, 8);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime
		{
			get 
			{
					return this._createdTime; 
			}
			set 
			{
				if (value.Length > 4)
				{    //--> too long for the field, truncate it
						this._createdTime = value.Substring(0, 4);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID
		{
			get 
			{
					return this._createdID; 
			}
			set 
			{
				if (value.Length > 7)
				{    //--> too long for the field, truncate it
						this._createdID = value.Substring(0, 7);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate
		{
			get 
			{
					return this._modifiedDate; 
			}
			set 
			{
				if (value.Length > 8)
				{    //--> too long for the field, truncate it
						this._modifiedDate = value.Substring(0, 8);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime
		{
			get 
			{
					return this._modifiedTime; 
			}
			set 
			{
				if (value.Length > 4)
				{    //--> too long for the field, truncate it
						this._modifiedTime = value.Substring(0, 4);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID
		{
			get 
			{
					return this._modifiedID; 
			}
			set 
			{
				if (value.Length > 7)
				{    //--> too long for the field, truncate it
						this._modifiedID = value.Substring(0, 7);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string TransactionCount
		{
			get 
			{
					return this._transactionCount; 
			}
			set 
			{
				if (value.Length > 2)
				{    //--> too long for the field, truncate it
						this._transactionCount = value.Substring(0, 2);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._transactionCount = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Filler
		{
			get 
			{
					return this._filler; 
			}
			set 
			{
				if (value.Length > 98)
				{    //--> too long for the field, truncate it
						this._filler = value.Substring(0, 98);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._filler = GetAutoTrimmedField(value, 98);
				}
			}
		}
		#endregion

		#region Funtions and Procedures
		/// <summary>
		/// Returns a string containing name for the specified field (field number is zero-based).
		/// </summary>
		/// <param name="fieldNumber">The field number you want to check (the first field number is zero, and the last is the value returned by tFieldCount minus one).</param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber)
		{
			// An out-of-range number gives an empty name.
			switch (fieldNumber)
			{
				case 0: //Field #1 of 12: GangMemberAssessmentGUID
						return "GangMemberAssessmentGUID";
				case 1: //Field #2 of 12: SSN
						return "SSN";
				case 2: //Field #3 of 12: GangAssessmentCriteriaGUID
						return "GangAssessmentCriteriaGUID";
				case 3: //Field #4 of 12: GangAssessmentCriteriaValue
						return "GangAssessmentCriteriaValue";
				case 4: //Field #5 of 12: CreatedDate
						return "CreatedDate";
				case 5: //Field #6 of 12: CreatedTime
						return "CreatedTime";
				case 6: //Field #7 of 12: CreatedID
						return "CreatedID";
				case 7: //Field #8 of 12: ModifiedDate
						return "ModifiedDate";
				case 8: //Field #9 of 12: ModifiedTime
						return "ModifiedTime";
				case 9: //Field #10 of 12: ModifiedID
						return "ModifiedID";
				case 10: //Field #11 of 12: TransactionCount
						return "TransactionCount";
				case 11: //Field #12 of 12: Filler
						return "Filler";
				default:
						return string.Empty;
			}
		} //* tFieldName

		/// <summary>
		/// Returns the field number (zero-based) of the specified field name.
		/// </summary>
		/// <param name="fieldName">String containing the field name you want the field number for.</param>
		/// <returns></returns>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive; an unknown name gives -1.
			switch (fieldName)
			{
				case "GangMemberAssessmentGUID":
						return 0; //--> Field #1 of 12: GangMemberAssessmentGUID
				case "SSN":
						return 1; //--> Field #2 of 12: SSN
				case "GangAssessmentCriteriaGUID":
						return 2; //--> Field #3 of 12: GangAssessmentCriteriaGUID
				case "GangAssessmentCriteriaValue":
						return 3; //--> Field #4 of 12: GangAssessmentCriteriaValue
				case "CreatedDate":
						return 4; //--> Field #5 of 12: CreatedDate
				case "CreatedTime":
						return 5; //--> Field #6 of 12: CreatedTime
				case "CreatedID":
						return 6; //--> Field #7 of 12: CreatedID
				case "ModifiedDate":
						return 7; //--> Field #8 of 12: ModifiedDate
				case "ModifiedTime":
						return 8; //--> Field #9 of 12: ModifiedTime
				case "ModifiedID":
						return 9; //--> Field #10 of 12: ModifiedID
				case "TransactionCount":
						return 10; //--> Field #11 of 12: TransactionCount
				case "Filler":
						return 11; //--> Field #12 of 12: Filler
				default:
						return -1;
			
			} //-* end of select case
		} //* tFieldByName

		/// <summary>
		/// Returns the starting position of the specified field.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to return the starting position for.</param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each offset is the previous start plus the previous width: CreatedID starts at 85 +
			// 4 = 89. The split uses the widths, so both tables must agree. An out-of-range number
			// returns 0, like field 0.
			switch (fieldNumber)
			{ 
				case 0: //Field #1 of 12: GangMemberAssessmentGUID
						return 0;
				case 1: //Field #2 of 12: SSN
						return 32;
				case 2: //Field #3 of 12: GangAssessmentCriteriaGUID
						return 43;
				case 3: //Field #4 of 12: GangAssessmentCriteriaValue
						return 75;
				case 4: //Field #5 of 12: CreatedDate
						return 77;
				case 5: //Field #6 of 12: CreatedTime
						return 85;
				case 6: //Field #7 of 12: CreatedID
						return 89;
				case 7: //Field #8 of 12: ModifiedDate
						return 96;
				case 8: //Field #9 of 12: ModifiedTime
						return 104;
				case 9: //Field #10 of 12: ModifiedID
						return 108;
				case 10: //Field #11 of 12: TransactionCount
						return 115;
				case 11: //Field #12 of 12: Filler
						return 117;
				default:
						return 0;
			}
		} //* tFieldStartPosition

		/// <summary>
		/// Returns the length of the specified field.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to return the length for.</param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// An out-of-range number gives 0.
			switch (fieldNumber)
			{ 
				case 0: //Field #1 of 12: GangMemberAssessmentGUID
						return 32;
				case 1: //Field #2 of 12: SSN
						return 11;
				case 2: //Field #3 of 12: GangAssessmentCriteriaGUID
						return 32;
				case 3: //Field #4 of 12: GangAssessmentCriteriaValue
						return 2;
				case 4: //Field #5 of 12: CreatedDate
						return 8;
				case 5: //Field #6 of 12: CreatedTime
						return 4;
				case 6: //Field #7 of 12: CreatedID
						return 7;
				case 7: //Field #8 of 12: ModifiedDate
						return 8;
				case 8: //Field #9 of 12: ModifiedTime
						return 4;
				case 9: //Field #10 of 12: ModifiedID
						return 7;
				case 10: //Field #11 of 12: TransactionCount
						return 2;
				case 11: //Field #12 of 12: Filler
						return 98;
				default:
						return 0;
			}
		} //* tFieldLength

		/// <summary>
		/// Returns the value for the specified field (field number is zero-based).
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to return the value for.</param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: //Field #1 of 12: GangMemberAssessmentGUID
						return GangMemberAssessmentGUID;
				case 1: //Field #2 of 12: SSN
						return SSN;
				case 2: //Field #3 of 12: GangAssessmentCriteriaGUID
						return GangAssessmentCriteriaGUID;
				case 3: //Field #4 of 12: GangAssessmentCriteriaValue
						return GangAssessmentCriteriaValue;
				case 4: //Field #5 of 12: CreatedDate
						return CreatedDate;
				case 5: //Field #6 of 12: CreatedTime
						return CreatedTime;
				case 6: //Field #7 of 12: CreatedID
						return CreatedID;
				case 7: //Field #8 of 12: ModifiedDate
						return ModifiedDate;
				case 8: //Field #9 of 12: ModifiedTime
						return ModifiedTime;
				case 9: //Field #10 of 12: ModifiedID
						return ModifiedID;
				case 10: //Field #11 of 12: TransactionCount
						return TransactionCount;
				case 11: //Field #12 of 12: Filler
						return Filler;
				default:
						return string.Empty;
			
			} //-* end of select case
		} //* tGetFieldValue

		/// <summary>
		/// Sets the value for the specified field (field number is zero-based).
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to set the value for.</param>
		/// <param name="fieldValue">A string containing the value to set the field to.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An out-of-range number is ignored. A null value throws in the property setter.
			switch (fieldNumber)
			{
				case 0: //Field #1 of 12: GangMemberAssessmentGUID
						GangMemberAssessmentGUID = fieldValue;
						break;
				case 1: //Field #2 of 12: SSN
						SSN = fieldValue;
						break;
				case 2: //Field #3 of 12: GangAssessmentCriteriaGUID
						GangAssessmentCriteriaGUID = fieldValue;
						break;
				case 3: //Field #4 of 12: GangAssessmentCriteriaValue
						GangAssessmentCriteriaValue = fieldValue;
						break;
				case 4: //Field #5 of 12: CreatedDate
						CreatedDate = fieldValue;
						break;
				case 5: //Field #6 of 12: CreatedTime
						CreatedTime = fieldValue;
						break;
				case 6: //Field #7 of 12: CreatedID
						CreatedID = fieldValue;
						break;
				case 7: //Field #8 of 12: ModifiedDate
						ModifiedDate = fieldValue;
						break;
				case 8: //Field #9 of 12: ModifiedTime
						ModifiedTime = fieldValue;
						break;
				case 9: //Field #10 of 12: ModifiedID
						ModifiedID = fieldValue;
						break;
				case 10: //Field #11 of 12: TransactionCount
						TransactionCount = fieldValue;
						break;
				case 11: //Field #12 of 12: Filler
						Filler = fieldValue;
						break;
			} //-* end of select case
		} //* tSetFieldValue

		/// <summary>
		/// blanks out all fields.
		/// </summary>
		public void tClearRec()
		{
			// Fields become spaces of their width with AutoTrimFields off, or empty strings with
			// it on. The built record is 215 spaces either way.
			for (short _i = 0; _i<=this.tFieldCount-1; _i++)
			{
				this.tSetFieldValue(_i, string.Empty);
			}
		} //* tClearRec

		/// <summary>
		/// Copies the record buffer from the specified record object to this record object
		/// This allows you to have a copy of a record object, with all the changes you have made,
		/// and copy it back, while preserving the original record object as is.
		/// A source of another type clears this record.
		/// </summary>
		/// <param name="sourceRecObj">A record object of the same type.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared. A same-named type from another
					// namespace passes, but the reflected read then throws and the catch clears
					// the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Values are re-split under this object's AutoTrimFields mode, not the
						// source's.
						this.tRecBuffer = 
							(string) 
							(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
				// Any failure leaves this record cleared rather than half-copied.
				this.tRecBuffer = string.Empty;
			}
		} //* tClone
		#endregion

		//*** Code Tag - START - Private Functions and Procedures *** 
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string _pFunReturnValue = null;

			// Trim strips both ends without padding; otherwise leading spaces are kept and the
			// right side is padded.
			if (this._autoTrimFields)
			{
					_pFunReturnValue = fieldValue.Trim();
			}
			else
			{
					_pFunReturnValue = fieldValue.PadRight(fieldLength);
			}
			return _pFunReturnValue;
		} //* GetAutoTrimmedField
		
		private void PrepAddToRecord()
		{
				_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads but never cuts; zero or less appends as is.
		/// </summary>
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
			_recordToSplit = entireRecord;
			// The cursor is one-based; GetField subtracts one for Substring.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string _fieldToReturn = string.Empty;
			
			try
			{
					if (_nextStartField > 0)
					{    //--> we are not past the end of the record
							if (fieldLength > 0)
							{    //--> a fixed-length field
									// After the 32-character GUID the cursor is 33, so SSN is read
									// from index 32. After its 11 characters the cursor is 44,
									// matching tFieldStartPosition(2) = 43.
									_fieldToReturn = _recordToSplit.Substring(_nextStartField-1, fieldLength);
									_nextStartField += fieldLength;
									
									// After the last field of a 215-character record the cursor is
									// 216.
									if (_nextStartField > _recordToSplit.Length)
									{  //--> OK, we're past the end of the record
										_nextStartField = -1;
									}
							}
							else
							{  //--> a variable-length field, so return the remainder of the record
									_fieldToReturn = _recordToSplit.Substring(_nextStartField-1);
									_nextStartField = -1;
							}
					}
			}
			catch
			{
					// That field is dropped, not returned in part. For an 80-character record,
					// GangAssessmentCriteriaValue (75-76) is read, but CreatedDate at 77 and every
					// later field come back empty.
					_nextStartField = -1;
					return string.Empty;
			}  
			return _fieldToReturn;
		} //* GetField

		private string GetRecord(short smallestLength)
		{
      string _returnRecord = string.Empty;
			
			// A build of smallestLength or longer is returned whole; only a shorter one is padded.
			if (_recordToBuild.Length < smallestLength)
			{
					if (smallestLength > 0)
					{
							_returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					}
					else
					{
							_returnRecord = _recordToBuild;
					}
			}
			else
			{
					_returnRecord = _recordToBuild;
			}
			return _returnRecord;
		} //* GetRecord
		//*** Code Tag - END - Private Functions and Procedures *** 
	} //* end of class GangMemA
} //* end of namespace
