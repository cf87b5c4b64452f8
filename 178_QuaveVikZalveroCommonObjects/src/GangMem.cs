using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// One gang-membership row held as fifteen fixed-width text fields. tRecBuffer joins them into
	/// one 222-character record and splits such a record back, walking the widths from tFieldLength
	/// in field order.
	/// </summary>
	[Serializable]
	public class GangMem : IZalveroCommonObject, IDisposable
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
		/// <summary>
		/// Text built up field by field by the tRecBuffer getter.
		/// </summary>
		private string _recordToBuild;

		//*** Code Tag - START - variable declarations *** 
		private readonly short _fixedRecordLength = 222;
		/// <summary>
		/// Must match the number of cases in the field switches below; every loop runs from 0 to
		/// tFieldCount - 1.
		/// </summary>
		private readonly int _fieldCount = 15;

		private string _gangMemberGUID = string.Empty;
		private string _gangGUID = string.Empty;
		private string _currentMemberYN = string.Empty;
		private string _roleType = string.Empty;
		private string _joinedGangDate = string.Empty;
		private string _leftGangDate = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _assessmentThreshold = string.Empty;
		private string _currentMemberStatusDate = string.Empty;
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
		/// Equals the sum of all widths: 32+32+1+3+8+8+8+4+7+8+4+7+3+8+89 = 222. Changing any width
		/// means changing this, that property's setter limit and the start positions as well.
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
								// Rebuild and re-split the record so every stored value passes its
								// setter again under the new mode. This must come after the flag
								// is set. Turning trimming on strips the current values; turning
								// it off pads them back to their widths.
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
								// Padding here keeps each field at its fixed offset even when
								// AutoTrimFields stored it trimmed. For example, RoleType "AB"
								// becomes "AB " so JoinedGangDate still starts at 68. The -1
								// length makes AddToRecord append the text unchanged.
								this.AddToRecord(this.tGetFieldValue(_i).PadRight(this.tFieldLength(_i)), -1); 
				} else if (this.tFieldName(_i) == "VarPortion") { 
								this.AddToRecord(this.tGetFieldValue(_i), -1); 
		} 
		}
				// Every value is at most its width and was padded to it, so the build is already
				// 222 characters. GetRecord only pads a shorter build and never cuts a longer one.
				return this.GetRecord(this.tFixedRecLen); 
		}
			set 
			{
				// Fields are read in order by width, not by tFieldStartPosition. Null or short
				// input does not throw. The field that runs past the end and every field after it
				// come back empty, and each empty value then goes through its setter, giving
				// spaces when AutoTrimFields is off. Characters past 222 are ignored.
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

		public string GangMemberGUID
		{
			get 
			{
					return this._gangMemberGUID; 
			}
			set 
			{
				// A value longer than the width is cut without trimming, even with AutoTrimFields
				// on. A null value throws here; the tRecBuffer setter never passes null because
				// GetField returns empty on failure.
				if (value.Length > 32)
				{    //--> too long for the field, truncate it
						this._gangMemberGUID = value.Substring(0, 32);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._gangMemberGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string GangGUID
		{
			get 
			{
					return this._gangGUID; 
			}
			set 
			{
				if (value.Length > 32)
				{    //--> too long for the field, truncate it
						this._gangGUID = value.Substring(0, 32);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._gangGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string CurrentMemberYN
		{
			get 
			{
					return this._currentMemberYN; 
			}
			set 
			{
				if (value.Length > 1)
				{    //--> too long for the field, truncate it
						this._currentMemberYN = value.Substring(0, 1);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._currentMemberYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RoleType
		{
			get 
			{
					return this._roleType; 
			}
			set 
			{
				if (value.Length > 3)
				{    //--> too long for the field, truncate it
						this._roleType = value.Substring(0, 3);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._roleType = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string JoinedGangDate
		{
			get 
			{
					return this._joinedGangDate; 
			}
			set 
			{
				if (value.Length > 8)
				{    //--> too long for the field, truncate it
						this._joinedGangDate = value.Substring(0, 8);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._joinedGangDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string LeftGangDate
		{
			get 
			{
					return this._leftGangDate; 
			}
			set 
			{
				if (value.Length > 8)
				{    //--> too long for the field, truncate it
						this._leftGangDate = value.Substring(0, 8);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._leftGangDate = GetAutoTrimmedField(value, 8);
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

		public string AssessmentThreshold
		{
			get 
			{
					return this._assessmentThreshold; 
			}
			set 
			{
				if (value.Length > 3)
				{    //--> too long for the field, truncate it
						this._assessmentThreshold = value.Substring(0, 3);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._assessmentThreshold = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CurrentMemberStatusDate
		{
			get 
			{
					return this._currentMemberStatusDate; 
			}
			set 
			{
				if (value.Length > 8)
				{    //--> too long for the field, truncate it
						this._currentMemberStatusDate = value.Substring(0, 8);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._currentMemberStatusDate = GetAutoTrimmedField(value, 8);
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
				if (value.Length > 89)
				{    //--> too long for the field, truncate it
						this._filler = value.Substring(0, 89);
				}
				else
				{    //--> pad or trim the value to fit the field
						this._filler = GetAutoTrimmedField(value, 89);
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
			// An out-of-range number gives an empty name, not an exception.
			switch (fieldNumber)
			{
				case 0: //Field #1 of 15: GangMemberGUID
						return "GangMemberGUID";
				case 1: //Field #2 of 15: GangGUID
						return "GangGUID";
				case 2: //Field #3 of 15: CurrentMemberYN
						return "CurrentMemberYN";
				case 3: //Field #4 of 15: RoleType
						return "RoleType";
				case 4: //Field #5 of 15: JoinedGangDate
						return "JoinedGangDate";
				case 5: //Field #6 of 15: LeftGangDate
						return "LeftGangDate";
				case 6: //Field #7 of 15: CreatedDate
						return "CreatedDate";
				case 7: //Field #8 of 15: CreatedTime
						return "CreatedTime";
				case 8: //Field #9 of 15: CreatedID
						return "CreatedID";
				case 9: //Field #10 of 15: ModifiedDate
						return "ModifiedDate";
				case 10: //Field #11 of 15: ModifiedTime
						return "ModifiedTime";
				case 11: //Field #12 of 15: ModifiedID
						return "ModifiedID";
				case 12: //Field #13 of 15: AssessmentThreshold
						return "AssessmentThreshold";
				case 13: //Field #14 of 15: CurrentMemberStatusDate
						return "CurrentMemberStatusDate";
				case 14: //Field #15 of 15: Filler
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
				case "GangMemberGUID":
						return 0; //--> Field #1 of 15: GangMemberGUID
				case "GangGUID":
						return 1; //--> Field #2 of 15: GangGUID
				case "CurrentMemberYN":
						return 2; //--> Field #3 of 15: CurrentMemberYN
				case "RoleType":
						return 3; //--> Field #4 of 15: RoleType
				case "JoinedGangDate":
						return 4; //--> Field #5 of 15: JoinedGangDate
				case "LeftGangDate":
						return 5; //--> Field #6 of 15: LeftGangDate
				case "CreatedDate":
						return 6; //--> Field #7 of 15: CreatedDate
				case "CreatedTime":
						return 7; //--> Field #8 of 15: CreatedTime
				case "CreatedID":
						return 8; //--> Field #9 of 15: CreatedID
				case "ModifiedDate":
						return 9; //--> Field #10 of 15: ModifiedDate
				case "ModifiedTime":
						return 10; //--> Field #11 of 15: ModifiedTime
				case "ModifiedID":
						return 11; //--> Field #12 of 15: ModifiedID
				case "AssessmentThreshold":
						return 12; //--> Field #13 of 15: AssessmentThreshold
				case "CurrentMemberStatusDate":
						return 13; //--> Field #14 of 15: CurrentMemberStatusDate
				case "Filler":
						return 14; //--> Field #15 of 15: Filler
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
			// Zero-based offsets, each one the previous start plus the previous width: CreatedTime
			// starts at 84 + 8 = 92. The tRecBuffer split walks the widths instead, so both tables
			// must agree. An out-of-range number also returns 0, the same as field 0.
			switch (fieldNumber)
			{ 
				case 0: //Field #1 of 15: GangMemberGUID
						return 0;
				case 1: //Field #2 of 15: GangGUID
						return 32;
				case 2: //Field #3 of 15: CurrentMemberYN
						return 64;
				case 3: //Field #4 of 15: RoleType
						return 65;
				case 4: //Field #5 of 15: JoinedGangDate
						return 68;
				case 5: //Field #6 of 15: LeftGangDate
						return 76;
				case 6: //Field #7 of 15: CreatedDate
						return 84;
				case 7: //Field #8 of 15: CreatedTime
						return 92;
				case 8: //Field #9 of 15: CreatedID
						return 96;
				case 9: //Field #10 of 15: ModifiedDate
						return 103;
				case 10: //Field #11 of 15: ModifiedTime
						return 111;
				case 11: //Field #12 of 15: ModifiedID
						return 115;
				case 12: //Field #13 of 15: AssessmentThreshold
						return 122;
				case 13: //Field #14 of 15: CurrentMemberStatusDate
						return 125;
				case 14: //Field #15 of 15: Filler
						return 133;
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
				case 0: //Field #1 of 15: GangMemberGUID
						return 32;
				case 1: //Field #2 of 15: GangGUID
						return 32;
				case 2: //Field #3 of 15: CurrentMemberYN
						return 1;
				case 3: //Field #4 of 15: RoleType
						return 3;
				case 4: //Field #5 of 15: JoinedGangDate
						return 8;
				case 5: //Field #6 of 15: LeftGangDate
						return 8;
				case 6: //Field #7 of 15: CreatedDate
						return 8;
				case 7: //Field #8 of 15: CreatedTime
						return 4;
				case 8: //Field #9 of 15: CreatedID
						return 7;
				case 9: //Field #10 of 15: ModifiedDate
						return 8;
				case 10: //Field #11 of 15: ModifiedTime
						return 4;
				case 11: //Field #12 of 15: ModifiedID
						return 7;
				case 12: //Field #13 of 15: AssessmentThreshold
						return 3;
				case 13: //Field #14 of 15: CurrentMemberStatusDate
						return 8;
				case 14: //Field #15 of 15: Filler
						return 89;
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
				case 0: //Field #1 of 15: GangMemberGUID
						return GangMemberGUID;
				case 1: //Field #2 of 15: GangGUID
						return GangGUID;
				case 2: //Field #3 of 15: CurrentMemberYN
						return CurrentMemberYN;
				case 3: //Field #4 of 15: RoleType
						return RoleType;
				case 4: //Field #5 of 15: JoinedGangDate
						return JoinedGangDate;
				case 5: //Field #6 of 15: LeftGangDate
						return LeftGangDate;
				case 6: //Field #7 of 15: CreatedDate
						return CreatedDate;
				case 7: //Field #8 of 15: CreatedTime
						return CreatedTime;
				case 8: //Field #9 of 15: CreatedID
						return CreatedID;
				case 9: //Field #10 of 15: ModifiedDate
						return ModifiedDate;
				case 10: //Field #11 of 15: ModifiedTime
						return ModifiedTime;
				case 11: //Field #12 of 15: ModifiedID
						return ModifiedID;
				case 12: //Field #13 of 15: AssessmentThreshold
						return AssessmentThreshold;
				case 13: //Field #14 of 15: CurrentMemberStatusDate
						return CurrentMemberStatusDate;
				case 14: //Field #15 of 15: Filler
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
			// An out-of-range number is ignored. Values pass through the property setters, so they
			// are cut or padded to the width, and a null value throws.
			switch (fieldNumber)
			{
				case 0: //Field #1 of 15: GangMemberGUID
						GangMemberGUID = fieldValue;
						break;
				case 1: //Field #2 of 15: GangGUID
						GangGUID = fieldValue;
						break;
				case 2: //Field #3 of 15: CurrentMemberYN
						CurrentMemberYN = fieldValue;
						break;
				case 3: //Field #4 of 15: RoleType
						RoleType = fieldValue;
						break;
				case 4: //Field #5 of 15: JoinedGangDate
						JoinedGangDate = fieldValue;
						break;
				case 5: //Field #6 of 15: LeftGangDate
						LeftGangDate = fieldValue;
						break;
				case 6: //Field #7 of 15: CreatedDate
						CreatedDate = fieldValue;
						break;
				case 7: //Field #8 of 15: CreatedTime
						CreatedTime = fieldValue;
						break;
				case 8: //Field #9 of 15: CreatedID
						CreatedID = fieldValue;
						break;
				case 9: //Field #10 of 15: ModifiedDate
						ModifiedDate = fieldValue;
						break;
				case 10: //Field #11 of 15: ModifiedTime
						ModifiedTime = fieldValue;
						break;
				case 11: //Field #12 of 15: ModifiedID
						ModifiedID = fieldValue;
						break;
				case 12: //Field #13 of 15: AssessmentThreshold
						AssessmentThreshold = fieldValue;
						break;
				case 13: //Field #14 of 15: CurrentMemberStatusDate
						CurrentMemberStatusDate = fieldValue;
						break;
				case 14: //Field #15 of 15: Filler
						Filler = fieldValue;
						break;
			} //-* end of select case
		} //* tSetFieldValue

		/// <summary>
		/// blanks out all fields.
		/// </summary>
		public void tClearRec()
		{
			// Each field goes through its setter with an empty value. It ends up as spaces of its
			// width when AutoTrimFields is off and as an empty string when it is on; the built
			// record is 222 spaces either way.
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
					// namespace passes this test, but reading this type's tRecBuffer from it
					// throws and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the built text, so values come across padded to
						// width and are re-split under this object's AutoTrimFields mode, not the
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

			// Trim mode strips both ends and does not pad. Otherwise the value is padded on the
			// right and its leading spaces are kept. Callers pass only values no longer than
			// fieldLength.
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
		/// A positive length pads but never cuts; zero or less appends the text unchanged.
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
									// GangMemberGUID is read from 1, which moves the cursor to 33,
									// so GangGUID starts at index 32, matching
									// tFieldStartPosition(1).
									_fieldToReturn = _recordToSplit.Substring(_nextStartField-1, fieldLength);
									_nextStartField += fieldLength;
									
									// After the last field of a 222-character record the cursor is
									// 223.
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
					// A null record or a field that runs past the end lands here. That field is
					// dropped, not returned in part. For a 70-character record, RoleType (65-67)
					// is read, but JoinedGangDate at 68 comes back empty, as do all later fields.
					_nextStartField = -1;
					return string.Empty;
			}  
			return _fieldToReturn;
		} //* GetField

		private string GetRecord(short smallestLength)
		{
      string _returnRecord = string.Empty;
			
			// A build of smallestLength or longer is returned whole; only a shorter one is padded
			// with spaces.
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
	} //* end of class GangMem
} //* end of namespace
