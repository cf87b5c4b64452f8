using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Transaction message for sending Pcr Immunization data from Agent to Caduceus.
	/// Object is NOT meant to hold all possible Immunization data.
	/// </summary>
	[Serializable]
	public class PcrImmun : IDisposable, IZalveroCommonObject
	{
		#region Private fields

			bool _disposed;
			bool _autoTrimFields;

			// String based record variables
			short _fixedRecordLength = 572;
			/// <summary>
			/// Must equal the number of cases in the field switches below (0 through 10). The build
			/// and parse loops stop at tFieldCount - 1, so an uncounted field is left out of
			/// tRecBuffer.
			/// </summary>
			int _fieldCount = 11;
			string _recordToSplit;
			/// <summary>
			/// One-based read position into _recordToSplit used by GetField. -1 means the record is
			/// used up or a read failed, and later fields then read as empty.
			/// </summary>
			short _nextStartField;
			string _recordToBuild;

			// Field definition variables
			string _pcrNum = String.Empty;
			string _seq = String.Empty;
			string _immunization = String.Empty;
			string _year = String.Empty;
			string _createdDate = String.Empty;
			string _createdTime = String.Empty;
			string _createdID = String.Empty;
			string _modifiedDate = String.Empty;
			string _modifiedTime = String.Empty;
			string _modifiedID = String.Empty;
			string _filler = String.Empty;
		#endregion Private fields

		#region Constructor(s) / Destructor

			/// <summary>
			/// Default constructor
			/// </summary>
			public PcrImmun()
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
					// The flag must be set before the round trip below. Reparsing tRecBuffer
					// re-runs every field setter, so existing values are trimmed when the flag
					// turns on and padded back to field length when it turns off.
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
				// Sum of the 11 field lengths: 20+5+5+4+8+4+7+8+4+7+500 = 572. There is no
				// variable portion, so this is the whole record.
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
							// No field here is named VarPortion, so every field takes this branch
							// and is padded to its length. The setters cap each value, so the
							// built record is exactly 572 characters.
							AddToRecord(this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter)),-1);
						}
						else if(this.tFieldName(counter) == "VarPortion") // Variable length portion must have entire remaining record passed.
						{
							AddToRecord(this.tGetFieldValue(counter),-1);
						}
					}
					return GetRecord(this.tFixedRecLen);
				}
				set
				{
					// Fields are read in field-number order at their fixed widths. Characters past
					// 572 are ignored. A null or short record does not throw; the field that would
					// run past the end and all later ones are set to empty.
					PrepGetField(value);

					for (short counter = 0; counter <= (this.tFieldCount-1); counter++)
					{
						// Field length > -1 = fixed length field.  Field length = -1 = variable length field.
						if (this.tFieldName(counter) != "VarPortion")// Fixed length field
						{
							// Example: a 40-character record fills PcrNum (0-19), Seq (20-24),
							// Immunization (25-29) and Year (30-33). CreatedDate would need 34-41,
							// so it and all later fields read as empty.
							tSetFieldValue(counter, GetField(this.tFieldLength(counter)));
						}
						else if(this.tFieldName(counter) == "VarPortion") // Variable length portion must have entire remaining record passed.
						{
							tSetFieldValue(counter, GetField(-1));
						}
					}
				}
			}

			public string PcrNum
			{
				get {return this._pcrNum;}
				set
				{
					// Longer values are cut to 20 without trimming, even when AutoTrimFields is
					// on. Shorter ones are trimmed or padded to 20. value must not be null. The
					// other setters follow the same rule with their own lengths.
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

			public string Seq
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

			public string Immunization
			{
				get {return this._immunization;}
				set
				{
					if (value.Length > 5)
					{
						this._immunization = value.Substring(0, 5);
					}
					else
					{
						this._immunization = GetAutoTrimmedField(value, 5);
					}
				}
			}

			public string Year
			{
				get {return this._year;}
				set
				{
					if (value.Length > 4)
					{
						this._year = value.Substring(0, 4);
					}
					else
					{
						this._year = GetAutoTrimmedField(value, 4);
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

			public string ModifiedDate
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

			public string ModifiedTime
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

			public string ModifiedID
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

			public string Filler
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
			/// Get function when one needs to know what field name is associated w/ a certain field number.
			/// </summary>
			/// <param name="fieldNumber">Field # (zero based) to be examined for name.</param>
			/// <returns>String value of the field name associated w/ given field number in RecBuffer.</returns>
			public string tFieldName(short fieldNumber) 
			{
				switch(fieldNumber)
				{
				case 0: 
					return "PcrNum";
				case 1: 
					return "Seq";
				case 2: 
					return "Immunization";
				case 3: 
					return "Year";
				case 4: 
					return "CreatedDate";
				case 5: 
					return "CreatedTime";
				case 6: 
					return "CreatedID";
				case 7: 
					return "ModifiedDate";
				case 8: 
					return "ModifiedTime";
				case 9: 
					return "ModifiedID";
				case 10: 
					return "Filler";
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
				// Case-sensitive, and must mirror tFieldName exactly. This class capitalises the
				// names (PcrNum), unlike PcrEmt (pcrNum). Unknown names return -1.
				switch (fieldName)
				{
				case "PcrNum": 
					return 0;
				case "Seq": 
					return 1;
				case "Immunization": 
					return 2;
				case "Year": 
					return 3;
				case "CreatedDate": 
					return 4;
				case "CreatedTime": 
					return 5;
				case "CreatedID": 
					return 6;
				case "ModifiedDate": 
					return 7;
				case "ModifiedTime": 
					return 8;
				case "ModifiedID": 
					return 9;
				case "Filler": 
					return 10;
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
				// Zero-based offsets, each the previous start plus the previous length (30 = 25 +
				// 5). tRecBuffer does not read these, so they must be kept in step with
				// tFieldLength by hand. An unknown number returns 0, the same as field 0.
				switch (fieldNumber)
				{
				case 0: 
					return 0;
				case 1: 
					return 20;
				case 2: 
					return 25;
				case 3: 
					return 30;
				case 4: 
					return 34;
				case 5: 
					return 42;
				case 6: 
					return 46;
				case 7: 
					return 53;
				case 8: 
					return 61;
				case 9: 
					return 65;
				case 10: 
					return 72;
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
					return 5;
				case 3: 
					return 4;
				case 4: 
					return 8;
				case 5: 
					return 4;
				case 6: 
					return 7;
				case 7: 
					return 8;
				case 8: 
					return 4;
				case 9: 
					return 7;
				case 10: 
					return 500;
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
					return this.PcrNum;
				case 1: 
					return this.Seq;
				case 2: 
					return this.Immunization;
				case 3: 
					return this.Year;
				case 4: 
					return this.CreatedDate;
				case 5: 
					return this.CreatedTime;
				case 6: 
					return this.CreatedID;
				case 7: 
					return this.ModifiedDate;
				case 8: 
					return this.ModifiedTime;
				case 9: 
					return this.ModifiedID;
				case 10: 
					return this.Filler;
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
					this.PcrNum = fieldValue;
					break;
				case 1: 
					this.Seq = fieldValue;
					break;
				case 2: 
					this.Immunization = fieldValue;
					break;
				case 3: 
					this.Year = fieldValue;
					break;
				case 4: 
					this.CreatedDate = fieldValue;
					break;
				case 5: 
					this.CreatedTime = fieldValue;
					break;
				case 6: 
					this.CreatedID = fieldValue;
					break;
				case 7: 
					this.ModifiedDate = fieldValue;
					break;
				case 8: 
					this.ModifiedTime = fieldValue;
					break;
				case 9: 
					this.ModifiedID = fieldValue;
					break;
				case 10: 
					this.Filler = fieldValue;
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
				// Cleared fields hold spaces of their full length unless AutoTrimFields is on.
				for (short i = 0; i < this.tFieldCount; i++)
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
						// name fails in GetValue and ends in the catch, which clears this record.
						if (sourceRecObj.GetType().Name == this.GetType().Name) 
						{
							// Values pass through this object's setters and take on its
							// AutoTrimFields setting.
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
				/// Trim removes whitespace at both ends, leading blanks included. Without trimming,
				/// the value is padded to exactly fieldLength.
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
				/// Reads the next field at the cursor and moves it on. Example: cursor 21 and
				/// length 5 read characters 20-24 and leave the cursor at 26. A read past the end
				/// or on a null record is caught, returns empty and ends the parse.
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
				/// tRecBuffer pads every field, so the build already has 572 characters and is
				/// returned as is. The padding branch only applies to a shorter build.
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
