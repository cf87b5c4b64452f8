using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Transaction message for sending Pcr EMT data from Agent to Caduceus.
	/// Object is NOT meant to hold all possible EMT data.
	/// </summary>
	[Serializable]
	public class PcrEmt : IDisposable, IZalveroCommonObject
	{
		#region Private fields

			bool _disposed;
			bool _autoTrimFields;

			// String based record variables
			short _fixedRecordLength = 596;
			/// <summary>
			/// Must equal the number of cases in the field switches below (0 through 14). The build
			/// and parse loops run from 0 to tFieldCount - 1, so a field added to the switches but
			/// not counted here is left out of tRecBuffer.
			/// </summary>
			int _fieldCount = 15;
			string _recordToSplit;
			/// <summary>
			/// One-based read position into _recordToSplit used by GetField. -1 means the record is
			/// used up or a read failed, and every later field then reads as empty.
			/// </summary>
			short _nextStartField;
			string _recordToBuild;

			// Field definition variables
			string _pcrNum = String.Empty;
			string _seq = String.Empty;
			string _officerID = String.Empty;
			string _stateID = String.Empty;
			string _role = String.Empty;
			string _level = String.Empty;
			string _unprotectedExposureYN = String.Empty;
			string _createdDate = String.Empty;
			string _createdTime = String.Empty;
			string _createdID = String.Empty;
			string _modifiedDate = String.Empty;
			string _modifiedTime = String.Empty;
			string _modifiedID = String.Empty;
			string _filler = String.Empty;
			string _varPortion = String.Empty;
		#endregion Private fields

		#region Constructor(s) / Destructor

			/// <summary>
			/// Default constructor
			/// </summary>
			public PcrEmt()
			{
                    
			}

			/// <summary>
			/// Dispose method of object
			/// </summary>
			public void Dispose()
			{
                // There are no resources to release. No member checks the flag, so the object can
                // still be used afterwards.
                Dispose(true);
				GC.SuppressFinalize(this);
			}
			
			private void Dispose(bool disposing)
			{
				if (!this._disposed)
				{
					this._disposed = true ;
				}
			}
		#endregion Constructor(s) / destructor

		#region Public properties and methods

			/// <summary>
			/// On Get call to any field property, fields will be auto trimmed if AutoTrimFields=true
			/// </summary>
			public bool AutoTrimFields 
			{
				get {return this._autoTrimFields;}
				set
				{
					// The flag must be set before the round trip below. Rebuilding and reparsing
					// tRecBuffer re-runs every field setter, so existing values are trimmed when
					// the flag turns on and padded back to their field length when it turns off.
					// VarPortion passes through unchanged.
					this._autoTrimFields = value;
					// Call get to trim existing property(ies) of object:
					this.tRecBuffer = this.tRecBuffer;
				}
			}

			/// <summary>
			/// This property returns the number of fields in the very specific data object.
			/// </summary>
			public int tFieldCount 
			{
				get {return this._fieldCount;}
			}

			/// <summary>
			/// This property returns the length of the fixed portion of the very specific data object.
			/// </summary>
			public short tFixedRecLen 
			{
				// Sum of the 14 fixed field lengths: 20+5+7+15+5+5+1+8+4+7+8+4+7+500 = 596, which
				// is also the start of VarPortion. Change it together with tFieldLength and
				// tFieldStartPosition.
				get {return this._fixedRecordLength;}
			}
			
			/// <summary>
			/// Builds all fields into one, long string, or breaks out AND assigns the appropriate 
			/// fields from a long string where all fields are combined.
			/// </summary>
			public string tRecBuffer 
			{ 
				get 
				{
					PrepAddToRecord();

					for(short counter = 0; counter <= (this.tFieldCount-1); counter++)
					{
						// Field length > -1 = fixed length field.  Field length = -1 = variable length field.
						if (this.tFieldName(counter) != "VarPortion")// Fixed length field
						{
							// AddToRecord is passed -1 and appends the text as given, so padding
							// is done here. Setters already cap each value at its field length, so
							// each fixed field takes exactly tFieldLength characters and the fixed
							// part is always 596 long.
							AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)),-1);
						}
						else if(this.tFieldName(counter) == "VarPortion") // Variable length portion must have entire remaining record passed.
						{
							// VarPortion has no length cap and is appended whole. GetRecord
							// returns a build longer than tFixedRecLen uncut.
							AddToRecord(this.tGetFieldValue(counter),-1);
						}
					}
					return GetRecord(this.tFixedRecLen);
				}
				set
				{
					// Fields are read in field-number order at their fixed widths, so the loop
					// order is the record layout. A null or short record does not throw. The field
					// that would run past the end and all fields after it are set to empty, which
					// the setters then pad unless AutoTrimFields is on.
					PrepGetField(value);

					for (short counter = 0; counter <= (this.tFieldCount-1); counter++)
					{
						// Field length > -1 = fixed length field.  Field length = -1 = variable length field.
						if (this.tFieldName(counter) != "VarPortion")// Fixed length field
						{
							// Example: a 30-character record fills pcrNum (characters 0-19) and
							// seq (20-24). officerID would need 25-31, so it and every later field
							// come back empty rather than partly filled.
							tSetFieldValue(counter, GetField(this.tFieldLength(counter)));
						}
						else if(this.tFieldName(counter) == "VarPortion") // Variable length portion must have entire remaining record passed.
						{
							// VarPortion takes everything from column 596 on. A record of exactly
							// 596 characters leaves it empty.
							tSetFieldValue(counter, GetField(-1));
						}
					}
				}
			}

			public string pcrNum
			{
				get {return this._pcrNum;}
				set
				{
					// Longer values are cut to 20 without trimming, even when AutoTrimFields is
					// on. Shorter ones are trimmed or padded to 20. value must not be null, since
					// its Length is read first. The other fixed-field setters follow the same rule
					// with their own lengths.
					if (value.Length > 20)
					{
						this._pcrNum = value.Substring(0, 20);
					}
					else
					{
						this._pcrNum = GetAutoTrimmedField(value, 20);
					}
				}
			}

			public string seq
			{
				get {return this._seq;}
				set
				{
					if (value.Length > 5)
					{
						this._seq = value.Substring(0, 5);
					}
					else
					{
						this._seq = GetAutoTrimmedField(value, 5);
					}
				}
			}

			public string officerID
			{
				get {return this._officerID;}
				set
				{
					if (value.Length > 7)
					{
						this._officerID = value.Substring(0, 7);
					}
					else
					{
						this._officerID = GetAutoTrimmedField(value, 7);
					}
				}
			}

			public string stateID
			{
				get {return this._stateID;}
				set
				{
					if (value.Length > 15)
					{
						this._stateID = value.Substring(0, 15);
					}
					else
					{
						this._stateID = GetAutoTrimmedField(value, 15);
					}
				}
			}

			public string role
			{
				get {return this._role;}
				set
				{
					if (value.Length > 5)
					{
						this._role = value.Substring(0, 5);
					}
					else
					{
						this._role = GetAutoTrimmedField(value, 5);
					}
				}
			}

			public string level
			{
				get {return this._level;}
				set
				{
					if (value.Length > 5)
					{
						this._level = value.Substring(0, 5);
					}
					else
					{
						this._level = GetAutoTrimmedField(value, 5);
					}
				}
			}

			public string unprotectedExposureYN
			{
				get {return this._unprotectedExposureYN;}
				set
				{
					if (value.Length > 1)
					{
						this._unprotectedExposureYN = value.Substring(0, 1);
					}
					else
					{
						this._unprotectedExposureYN = GetAutoTrimmedField(value, 1);
					}
				}
			}

			public string CreatedDate
			{
				get {return this._createdDate;}
				set
				{
					if (value.Length > 8)
					{
						this._createdDate = value.Substring(0, 8);
					}
					else
					{
						this._createdDate = GetAutoTrimmedField(value, 8);
					}
				}
			}

			public string CreatedTime
			{
				get {return this._createdTime;}
				set
				{
					if (value.Length > 4)
					{
						this._createdTime = value.Substring(0, 4);
					}
					else
					{
						this._createdTime = GetAutoTrimmedField(value, 4);
					}
				}
			}

			public string CreatedID
			{
				get {return this._createdID;}
				set
				{
					if (value.Length > 7)
					{
						this._createdID = value.Substring(0, 7);
					}
					else
					{
						this._createdID = GetAutoTrimmedField(value, 7);
					}
				}
			}

			public string modifiedDate
			{
				get {return this._modifiedDate;}
				set
				{
					if (value.Length > 8)
					{
						this._modifiedDate = value.Substring(0, 8);
					}
					else
					{
						this._modifiedDate = GetAutoTrimmedField(value, 8);
					}
				}
			}

			public string modifiedTime
			{
				get {return this._modifiedTime;}
				set
				{
					if (value.Length > 4)
					{
						this._modifiedTime = value.Substring(0, 4);
					}
					else
					{
						this._modifiedTime = GetAutoTrimmedField(value, 4);
					}
				}
			}

			public string modifiedID
			{
				get {return this._modifiedID;}
				set
				{
					if (value.Length > 7)
					{
						this._modifiedID = value.Substring(0, 7);
					}
					else
					{
						this._modifiedID = GetAutoTrimmedField(value, 7);
					}
				}
			}

			public string filler
			{
				get {return this._filler;}
				set
				{
					if (value.Length > 500)
					{
						this._filler = value.Substring(0, 500);
					}
					else
					{
						this._filler = GetAutoTrimmedField(value, 500);
					}
				}
			}

			/// <summary>
			/// Stored as given, with no length cap, trimming or padding, unlike the fixed fields.
			/// </summary>
			public string VarPortion
			{
				get {return this._varPortion;}
				set {this._varPortion = value;}
			}

			/// <summary>
			/// Get function when one needs to know what field name is associated w/ a certain field number.
			/// </summary>
			/// <param name="fieldNumber">Field # (zero based) to be examined for name.</param>
			/// <returns>String value of the field name associated w/ given field number in RecBuffer.</returns>
			public string tFieldName(short fieldNumber) 
			{
				switch(fieldNumber)
				{
				case 0: 
					return "pcrNum";
				case 1: 
					return "seq";
				case 2: 
					return "officerID";
				case 3: 
					return "stateID";
				case 4: 
					return "role";
				case 5: 
					return "level";
				case 6: 
					return "unprotectedExposureYN";
				case 7: 
					return "CreatedDate";
				case 8: 
					return "CreatedTime";
				case 9: 
					return "CreatedID";
				case 10: 
					return "modifiedDate";
				case 11: 
					return "modifiedTime";
				case 12: 
					return "modifiedID";
				case 13: 
					return "filler";
				// tRecBuffer picks out the variable portion by this exact name. Under any other
				// name it would be padded and read as a fixed field of tFieldLength 15788.
				case 14: 
					return "VarPortion";
				default:
					return String.Empty;
				}
			}
			
			/// <summary>
			/// Get function when one needs to know what field number is associated w/ a certain field name.
			/// </summary>
			/// <param name="fieldName">Field name to be examined for field number.</param>
			/// <returns>Short value of the field number associated w/ given field name in RecBuffer.</returns>
			public short tFieldByName(string fieldName) 
			{
				// Case-sensitive, and must mirror tFieldName exactly. Unknown names return -1.
				switch (fieldName)
				{
				case "pcrNum": 
					return 0;
				case "seq": 
					return 1;
				case "officerID": 
					return 2;
				case "stateID": 
					return 3;
				case "role": 
					return 4;
				case "level": 
					return 5;
				case "unprotectedExposureYN": 
					return 6;
				case "CreatedDate": 
					return 7;
				case "CreatedTime": 
					return 8;
				case "CreatedID": 
					return 9;
				case "modifiedDate": 
					return 10;
				case "modifiedTime": 
					return 11;
				case "modifiedID": 
					return 12;
				case "filler": 
					return 13;
				case "VarPortion": 
					return 14;
				default:
					return -1;
				}
			}
	
			/// <summary>
			/// Returns start position of given field.
			/// </summary>
			/// <param name="fieldNumber">Field # (zero based) to examine for its position within the record buffer.</param>
			/// <returns>Integer value of the position in record buffer where given field starts.</returns>
			public short tFieldStartPosition(short fieldNumber) 
			{
				// Zero-based offsets, each the previous start plus the previous length (25 = 20 +
				// 5). tRecBuffer does not read these; it derives positions from field order and
				// tFieldLength, so both must be kept in step by hand. An unknown number returns 0,
				// the same as field 0.
				switch (fieldNumber)
				{
				case 0: 
					return 0;
				case 1: 
					return 20;
				case 2: 
					return 25;
				case 3: 
					return 32;
				case 4: 
					return 47;
				case 5: 
					return 52;
				case 6: 
					return 57;
				case 7: 
					return 58;
				case 8: 
					return 66;
				case 9: 
					return 70;
				case 10: 
					return 77;
				case 11: 
					return 85;
				case 12: 
					return 89;
				case 13: 
					return 96;
				case 14: 
					return 596;
				default:
					return 0;
				}
			}

			/// <summary>
			/// Returns the field length given a field number to apply.
			/// </summary>
			/// <param name="fieldNumber">Field number (zero-based) to evaluate.</param>
			/// <returns>Short value of the length of the field value.  -1 = variable length field.</returns>
			public short tFieldLength(short fieldNumber) 
			{
				switch(fieldNumber)
				{
				case 0: 
					return 20;
				case 1: 
					return 5;
				case 2: 
					return 7;
				case 3: 
					return 15;
				case 4: 
					return 5;
				case 5: 
					return 5;
				case 6: 
					return 1;
				case 7: 
					return 8;
				case 8: 
					return 4;
				case 9: 
					return 7;
				case 10: 
					return 8;
				case 11: 
					return 4;
				case 12: 
					return 7;
				case 13: 
					return 500;
				case 14: 
					// tRecBuffer passes -1 for VarPortion instead of this length, so this value
					// neither caps nor pads it.
					return 15788;
				default:
					return 0;
				}
			}

			/// <summary>
			/// Given a field number, this method will return a field's value.
			/// </summary>
			/// <param name="fieldNumber">Given field number (zero-based) to return as string.</param>
			/// <returns></returns>
			public string tGetFieldValue(short fieldNumber) 
			{
				switch(fieldNumber)
				{
				case 0: 
					return this.pcrNum;
				case 1: 
					return this.seq;
				case 2: 
					return this.officerID;
				case 3: 
					return this.stateID;
				case 4: 
					return this.role;
				case 5: 
					return this.level;
				case 6: 
					return this.unprotectedExposureYN;
				case 7: 
					return this.CreatedDate;
				case 8: 
					return this.CreatedTime;
				case 9: 
					return this.CreatedID;
				case 10: 
					return this.modifiedDate;
				case 11: 
					return this.modifiedTime;
				case 12: 
					return this.modifiedID;
				case 13: 
					return this.filler;
				case 14: 
					return this.VarPortion;
				default:
					return String.Empty;
				}
			}

			/// <summary>
			/// Assigns a given value to given field number (zero-based).
			/// </summary>
			/// <param name="fieldNumber">Field number (zero-based) to set the value of.</param>
			/// <param name="fieldValue">String value to be assignd to the given field number.</param>
			public void tSetFieldValue(short fieldNumber, string fieldValue) 
			{
				switch(fieldNumber)
				{
				case 0: 
					this.pcrNum = fieldValue;
					break;
				case 1: 
					this.seq = fieldValue;
					break;
				case 2: 
					this.officerID = fieldValue;
					break;
				case 3: 
					this.stateID = fieldValue;
					break;
				case 4: 
					this.role = fieldValue;
					break;
				case 5: 
					this.level = fieldValue;
					break;
				case 6: 
					this.unprotectedExposureYN = fieldValue;
					break;
				case 7: 
					this.CreatedDate = fieldValue;
					break;
				case 8: 
					this.CreatedTime = fieldValue;
					break;
				case 9: 
					this.CreatedID = fieldValue;
					break;
				case 10: 
					this.modifiedDate = fieldValue;
					break;
				case 11: 
					this.modifiedTime = fieldValue;
					break;
				case 12: 
					this.modifiedID = fieldValue;
					break;
				case 13: 
					this.filler = fieldValue;
					break;
				case 14: 
					this.VarPortion = fieldValue;
					break;
				default:
					break;
				}
			}
	
			/// <summary>
			/// Clears all named fields.
			/// </summary>
			public void tClearRec() 
			{
				// Index tFieldCount reaches the default case of tSetFieldValue and sets nothing.
				// Cleared fixed fields hold spaces of their full length unless AutoTrimFields is
				// on.
				for (short i = 0; i <= this.tFieldCount; i++)
				{
					this.tSetFieldValue(i, String.Empty);
				}
			}

			/// <summary>
			/// Clones object's field values. Requires public property "tRecBuffer".
			/// </summary>
			/// <param name="sourceRecObj">Source object to clone.</param>
			public void tClone(object sourceRecObj) 
			{
				try 
				{
					// A null, mismatched or failing source clears every field, because parsing an
					// empty record sets them all to empty.
					if (sourceRecObj != null)
					{
						// Types are matched by simple name only. A different type with the same
						// name passes here, fails in GetValue, and ends in the catch, which clears
						// this record.
						if (sourceRecObj.GetType().Name == this.GetType().Name) 
						{
							// Copying goes through the record string, so the values are re-run
							// through this object's setters and take on its AutoTrimFields
							// setting, not the source's.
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

			#region Field get/set methods

				/// <summary>
				/// Trim removes whitespace at both ends, so leading blanks are lost too. Without
				/// trimming, the value is padded to exactly fieldLength. Callers pass only values
				/// no longer than fieldLength.
				/// </summary>
				private string GetAutoTrimmedField(string fieldValue, short fieldLength)
				{
					string returnValue;
					
					if (this._autoTrimFields)
					{
						returnValue = fieldValue.Trim();
					}
					else 
					{
						returnValue = fieldValue.PadRight(fieldLength);
					}
						
					return returnValue;
				}

				private void PrepAddToRecord()
				{
					this._recordToBuild = String.Empty;
				}

				/// <summary>
				/// Only a length above 0 pads. tRecBuffer always passes -1 and pads before the
				/// call.
				/// </summary>
				private void AddToRecord(string field, short fieldLength)
				{
					if (fieldLength > 0)
					{// Fixed length field
						this._recordToBuild += field.PadRight(fieldLength);
					}
					else 
					{// Variable length field
						this._recordToBuild += field;
					}
				}

				private void PrepGetField(string entireRecord)
				{
					this._recordToSplit = entireRecord;
					_nextStartField = 1;
				}

				/// <summary>
				/// Reads the next field at the cursor and moves it on. Example: cursor 1 and length
				/// 20 read characters 0-19 and leave the cursor at 21. A read past the end or on a
				/// null record is caught, returns empty and ends the parse.
				/// </summary>
				private string GetField(short fieldLength)
				{
					string returnValue = String.Empty;
					
					try 
					{
                        if (_nextStartField > 0)
						{
							if (fieldLength > 0)
							{// Fixed length field:
								returnValue = _recordToSplit.Substring(_nextStartField-1,fieldLength);
								_nextStartField += fieldLength;
								// Reaching exactly the end is not an error. A 596-character record
								// sets the cursor to 597 here, so the next read returns empty
								// without an exception.
								if(_nextStartField > _recordToSplit.Length)
								{
									_nextStartField = -1;
								}
							}
							else
							{// Variable length field:
								returnValue = _recordToSplit.Substring(_nextStartField-1);
								_nextStartField = -1;
							}
						}       
					} 
					catch
					{
						this._nextStartField = -1;
						return String.Empty;
					}
					return returnValue;
				}

				/// <summary>
				/// Pads a build shorter than smallestLength with spaces. A longer build is returned
				/// whole, never cut, so the variable portion survives. A smallestLength of 0 or
				/// less returns the build as is.
				/// </summary>
				private string GetRecord(short smallestLength)
				{
					string returnValue = String.Empty;
					
                    // Ensure we return at least the lowest acceptable length.
					if (this._recordToBuild.Length < smallestLength)
					{
						if (smallestLength > 0)
						{// Minimum fixed length
							returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
						}
						else
						{// Every character sent.
							returnValue = this._recordToBuild;
						}
					}
					else
					{// Every character sent.
						returnValue = this._recordToBuild;
					}

					return returnValue;
				}
			#endregion Field get/set methods
		#endregion Public properties and methods
	}
}
