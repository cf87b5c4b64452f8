/*
 * Maps a 197-character fixed-width text record of fourteen fields onto string properties and back.
 * Each property setter cuts a value to its field width, then either trims it or right-pads it to
 * that width, depending on the auto-trim flag. Reading tRecBuffer walks the fields in index order,
 * pads each one to its width and joins them. Writing tRecBuffer walks the same order with a moving
 * cursor, cuts each width off the record and hands it to the matching setter through
 * tSetFieldValue. tClone and the AutoTrimFields setter both work by round-tripping through
 * tRecBuffer, and the build buffer and parse cursor are shared instance state used by every build
 * and parse.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
		/// <summary>
		/// Serialization takes every private field, so the parse cursor, the build buffer and the
		/// trim flag travel with the record values.
		/// </summary>
		[Serializable]
		public class RankHist : IDisposable, IZalveroCommonObject
		{ 
			/// <summary>
			/// Only Dispose(bool) reads or sets this flag.
			/// </summary>
			private bool _disposed = false;
			/// <summary>
			/// Off by default, so every stored value is padded to exactly its field width unless a
			/// caller turns trimming on.
			/// </summary>
			private bool _autoTrimFields = false;
			/// <summary>
			/// Holds the record being parsed by the tRecBuffer setter. GetField reads from it.
			/// </summary>
			private string _recordToSplit;
			/// <summary>
			/// This is a 1-based read position into _recordToSplit. The value -1 means the record
			/// is used up or a read failed, and every later GetField call then returns an empty
			/// string.
			/// </summary>
			private Int16 _nextStartField;
			/// <summary>
			/// Holds the text being built by the tRecBuffer getter, field by field.
			/// </summary>
			private string _recordToBuild;
			/// <summary>
			/// Equals the sum of all fourteen widths in tFieldLength:
			/// 1+7+10+25+8+8+1+8+4+7+8+4+7+99 = 197. A change to any width must be matched here.
			/// </summary>
			private Int16 _fixedRecordLength = 197;
			/// <summary>
			/// Matches the cases 0 to 13 in every switch below. The build, parse and clear loops
			/// run from 0 to this count minus one.
			/// </summary>
			private Int32 _fieldCount = 14;
			private string _policeOrFire = string.Empty;
			private string _iD = string.Empty;
			private string _rankCode = string.Empty;
			private string _rankDesc = string.Empty;
			private string _startDate = string.Empty;
			private string _endDate = string.Empty;
			private string _current = string.Empty;
			private string _createdDate = string.Empty;
			private string _createdTime = string.Empty;
			private string _createdID = string.Empty;
			private string _modifiedDate = string.Empty;
			private string _modifiedTime = string.Empty;
			private string _modifiedID = string.Empty;
			private string _filler = string.Empty;
		

			public RankHist()
			{}
			
			public bool AutoTrimFields
			{
				get{return _autoTrimFields;}
				set
				{
					// Assigning tRecBuffer to itself re-parses the current values under the new
					// mode. For example, RankCode stored as "SGT" padded to 10 with trimming off
					// becomes "SGT" once trimming is turned on, and turning it back off pads it
					// again.
					_autoTrimFields = value;
					this.tRecBuffer = tRecBuffer;
				}
			}

			public void Dispose()
			{
				// Disposal only flips the flag. No field is cleared, so the object stays usable
				// afterwards.
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			private void Dispose(bool disposing)
			{
				// Repeated calls find the flag already set and do nothing.
				if (_disposed == false)
				{
					_disposed = true;
				}
			}

			public Int32 tFieldCount { get {return _fieldCount; } }
			public Int16 tFixedRecLen { get {return _fixedRecordLength; } }
		
			/// <summary>
			/// Translates a field index into its name. Any index outside 0 to 13 returns an empty
			/// string.
			/// </summary>
			public string tFieldName(Int16 fieldNumber)
			{
				switch(fieldNumber)
				{
					case 0:	//PoliceOrFire
						return "PoliceOrFire";
					case 1:	//ID
						return "ID";
					case 2:	//RankCode
						return "RankCode";
					case 3:	//RankDesc
						return "RankDesc";
					case 4:	//StartDate
						return "StartDate";
					case 5:	//EndDate
						return "EndDate";
					case 6:	//Current
						return "Current";
					case 7:	//CreatedDate
						return "CreatedDate";
					case 8:	//CreatedTime
						return "CreatedTime";
					case 9:	//CreatedID
						return "CreatedID";
					case 10:	//ModifiedDate
						return "ModifiedDate";
					case 11:	//ModifiedTime
						return "ModifiedTime";
					case 12:	//ModifiedID
						return "ModifiedID";
					case 13:	//Filler
						return "Filler";
					default: /* should not ever happen */
						return string.Empty;
				}
			}
			
			/// <summary>
			/// Reverse of tFieldName. The match is exact and case-sensitive, and any other text
			/// returns -1.
			/// </summary>
			public Int16 tFieldByName(string fieldName)
			{
				switch(fieldName)
				{
					case "PoliceOrFire":
						return 0;
					case "ID":
						return 1;
					case "RankCode":
						return 2;
					case "RankDesc":
						return 3;
					case "StartDate":
						return 4;
					case "EndDate":
						return 5;
					case "Current":
						return 6;
					case "CreatedDate":
						return 7;
					case "CreatedTime":
						return 8;
					case "CreatedID":
						return 9;
					case "ModifiedDate":
						return 10;
					case "ModifiedTime":
						return 11;
					case "ModifiedID":
						return 12;
					case "Filler":
						return 13;
					default:
						return -1;
				}
			}
					
			/// <summary>
			/// Returns 0-based offsets that equal the running sum of the earlier widths; for
			/// example, RankDesc at 18 = 1+7+10. An unknown index also returns 0, the same as field
			/// 0. Build and parse never read these offsets; they depend only on field order and
			/// tFieldLength.
			/// </summary>
			public Int16 tFieldStartPosition(Int16 fieldNumber)
			{
				switch(fieldNumber)
				{
					case 0: return 0; //PoliceOrFire
					case 1: return 1; //ID
					case 2: return 8; //RankCode
					case 3: return 18; //RankDesc
					case 4: return 43; //StartDate
					case 5: return 51; //EndDate
					case 6: return 59; //Current
					case 7: return 60; //CreatedDate
					case 8: return 68; //CreatedTime
					case 9: return 72; //CreatedID
					case 10: return 79; //ModifiedDate
					case 11: return 87; //ModifiedTime
					case 12: return 91; //ModifiedID
					case 13: return 98; //Filler
					default: return 0;
				}
			}

			/// <summary>
			/// Each width here must agree with the cut-off in the matching property setter and with
			/// _fixedRecordLength. An unknown index returns 0.
			/// </summary>
			public Int16 tFieldLength(Int16 fieldNumber)
			{
				switch(fieldNumber)
				{
					case 0: return 1; //PoliceOrFire
					case 1: return 7; //ID
					case 2: return 10; //RankCode
					case 3: return 25; //RankDesc
					case 4: return 8; //StartDate
					case 5: return 8; //EndDate
					case 6: return 1; //Current
					case 7: return 8; //CreatedDate
					case 8: return 4; //CreatedTime
					case 9: return 7; //CreatedID
					case 10: return 8; //ModifiedDate
					case 11: return 4; //ModifiedTime
					case 12: return 7; //ModifiedID
					case 13: return 99; //Filler
					default: return 0;
				}
			}

			public string tRecBuffer
			{
				get
				{
					string buildRecord = string.Empty;
					// Resets the build buffer first, so each read starts from an empty string.
					this.PrepAddToRecord();
					for (System.Int16 i = 0; i <= tFieldCount - 1; i++)
					{
						if (this.tFieldName(i) != "VarPortion")
						{
							// Setters never store more than a field's width, so padding makes each
							// piece exactly that width. With the current widths the joined text is
							// exactly 197 characters.
							this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
						}
						else if (this.tFieldName(i) == "VarPortion")
						{
							this.AddToRecord(this.tGetFieldValue(i), -1);
						}
					}
					// Pads a shorter result out to 197. A longer one is returned unchanged.
					return this.GetRecord(tFixedRecLen);
				}
				set
				{
					// Sets the cursor to 1 before any field is read. Fields must be read in index
					// order because each GetField call moves the cursor on.
					this.PrepGetField(value);
					for (System.Int16 i = 0; i <= tFieldCount - 1; i++)
					{
						if (this.tFieldName(i) != "VarPortion")
						{
							// Each piece passes through its property setter, so it is trimmed or
							// padded according to AutoTrimFields.
							this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
						}
						else if (this.tFieldName(i) == "VarPortion")
						{
							this.tSetFieldValue(i, this.GetField(-1));
						}
					}
				}
			}
			
			/// <summary>
			/// Dispatches by index to the property getters. An unknown index returns an empty
			/// string.
			/// </summary>
			public String tGetFieldValue(Int16 fieldNumber)
			{
				switch(fieldNumber)
				{
					case 0:	//PoliceOrFire
						return this.PoliceOrFire;
					case 1:	//ID
						return this.ID;
					case 2:	//RankCode
						return this.RankCode;
					case 3:	//RankDesc
						return this.RankDesc;
					case 4:	//StartDate
						return this.StartDate;
					case 5:	//EndDate
						return this.EndDate;
					case 6:	//Current
						return this.Current;
					case 7:	//CreatedDate
						return this.CreatedDate;
					case 8:	//CreatedTime
						return this.CreatedTime;
					case 9:	//CreatedID
						return this.CreatedID;
					case 10:	//ModifiedDate
						return this.ModifiedDate;
					case 11:	//ModifiedTime
						return this.ModifiedTime;
					case 12:	//ModifiedID
						return this.ModifiedID;
					case 13:	//Filler
						return this.Filler;
					default: /* should not ever happen */
						return string.Empty;
				}
			}
		
			/// <summary>
			/// Dispatches by index to the property setters, and an unknown index changes nothing. A
			/// null value throws inside the setter when it reads value.Length.
			/// </summary>
			public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
			{
				switch(fieldNumber)
				{
					case 0:	//PoliceOrFire
						this.PoliceOrFire = fieldValue;
						break;
					case 1:	//ID
						this.ID = fieldValue;
						break;
					case 2:	//RankCode
						this.RankCode = fieldValue;
						break;
					case 3:	//RankDesc
						this.RankDesc = fieldValue;
						break;
					case 4:	//StartDate
						this.StartDate = fieldValue;
						break;
					case 5:	//EndDate
						this.EndDate = fieldValue;
						break;
					case 6:	//Current
						this.Current = fieldValue;
						break;
					case 7:	//CreatedDate
						this.CreatedDate = fieldValue;
						break;
					case 8:	//CreatedTime
						this.CreatedTime = fieldValue;
						break;
					case 9:	//CreatedID
						this.CreatedID = fieldValue;
						break;
					case 10:	//ModifiedDate
						this.ModifiedDate = fieldValue;
						break;
					case 11:	//ModifiedTime
						this.ModifiedTime = fieldValue;
						break;
					case 12:	//ModifiedID
						this.ModifiedID = fieldValue;
						break;
					case 13:	//Filler
						this.Filler = fieldValue;
						break;
				}
			}
		
			/// <summary>
			/// Clearing stores empty strings through the setters. With trimming off, each field
			/// ends up as spaces of its full width; with trimming on, each stays empty.
			/// </summary>
			public void tClearRec()
			{
				for (System.Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					tSetFieldValue(i, string.Empty);
				}
			}
		
			/// <summary>
			/// Copies another record's fields by reading its tRecBuffer and parsing it into this
			/// instance. In every failure case this record is reset instead.
			/// </summary>
			public void tClone(object sourceRecObj)
			{
				try
				{
					if (sourceRecObj != null)
					{
						// Only the simple type names are compared. A same-named type from another
						// namespace passes this check, but GetValue then throws, because the
						// property belongs to this type; that lands in the catch below.
						if (sourceRecObj.GetType().Name == this.GetType().Name)
						{
							this.tRecBuffer = (System.String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						}
						else
						{
							// Parsing an empty string fails on the first Substring call, so every
							// field is set to empty. That clears the record the same way tClearRec
							// does.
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
					// Any exception during the copy, including a failing source getter, leaves
					// this record cleared rather than half-copied.
					this.tRecBuffer = string.Empty;
				}
			}
				
			/// <summary>
			/// Trim strips whitespace from both ends. Padding instead right-fills the value with
			/// spaces to fieldLength, and a value already at that width is left as it is.
			/// </summary>
			private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
			{
				if (_autoTrimFields == true)
				{
					return fieldValue.Trim();
				}
				else
				{
					return fieldValue.PadRight(fieldLength);
				}
			}

			
			private void PrepAddToRecord()
			{
				this._recordToBuild = string.Empty;
			}
			/// <summary>
			/// Every caller passes -1 and pads the field itself, so the piece is appended
			/// unchanged.
			/// </summary>
			private void AddToRecord(string field, Int16 fieldLength)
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

			/// <summary>
			/// Must run before the first GetField call. A null record is stored as is and makes the
			/// first read fail into the catch.
			/// </summary>
			private void PrepGetField(string entireRecord)
			{
                this._recordToSplit = entireRecord; 
				this._nextStartField = 1;
			}


			/// <summary>
			/// Cuts the next fieldLength characters at the cursor, or the whole rest of the record
			/// when fieldLength is zero or less.
			/// </summary>
			private string GetField(Int16 fieldLength)
			{
				string fldBuffer = string.Empty;
				
				try
				{
                    if (_nextStartField > 0)
                    {
                        if (fieldLength > 0)
                        {
                            // A record too short for the whole field throws here. For example,
                            // with a 50-character record the first four fields fill 43 characters,
                            // and StartDate needs 51.
                            fldBuffer = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                            this._nextStartField += fieldLength;
                            // With exactly 197 characters, the cursor reaches 198 after Filler and
                            // is marked used up. Characters past 197 are never read.
                            if (this._nextStartField > this._recordToSplit.Length)
                            {
                                this._nextStartField = -1;
                            }
                        }
                        else
                        {
                            fldBuffer = this._recordToSplit.Substring(this._nextStartField - 1);
                            this._nextStartField = -1;
                        }
                    }
				}
				catch
				{
					// After a failed read, this field and all later ones come back empty instead
					// of partial.
					this._nextStartField = -1;
					return string.Empty;
				}
				return fldBuffer;
			}

			/// <summary>
			/// Only ever pads; it never shortens. A length of zero or less returns the buffer
			/// unchanged.
			/// </summary>
			private string GetRecord(Int16 smallestLength)
			{
				string recordBuffer = string.Empty;

				if (this._recordToBuild.Length < smallestLength)
				{
					if (smallestLength > 0)
					{
						// After PadRight the text already has smallestLength characters, so the
						// Substring keeps all of it.
						recordBuffer = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					}
					else
					{
						recordBuffer = this._recordToBuild;
					}
				}
				else
				{
					recordBuffer = this._recordToBuild;
				}       
					 
				return recordBuffer;
			}
			

                public string PoliceOrFire
                {
                    get
                    {
                        return  _policeOrFire;
                    }
                    set
                    {
                        // Values longer than the width are cut off and never trimmed, even with
                        // AutoTrimFields on. Every setter below follows this same pattern with its
                        // own width.
                        if (value.Length > 1)
                        {
                            _policeOrFire = value.Substring(0, 1);
                        }
                        else
                        {
                            _policeOrFire = this.GetAutoTrimmedField(value, 1);
                        }
                    }
                }

                /// <summary>OFFICER ID</summary>
                public string ID
                {
                    get
                    {
                        return  _iD;
                    }
                    set
                    {
                        // With trimming on, "  12345678" becomes "  12345", keeping its leading
                        // spaces, because the cut-off path skips GetAutoTrimmedField.
                        if (value.Length > 7)
                        {
                            _iD = value.Substring(0, 7);
                        }
                        else
                        {
                            _iD = this.GetAutoTrimmedField(value, 7);
                        }
                    }
                }

                public string RankCode
                {
                    get
                    {
                        return  _rankCode;
                    }
                    set
                    {
                        if (value.Length > 10)
                        {
                            _rankCode = value.Substring(0, 10);
                        }
                        else
                        {
                            _rankCode = this.GetAutoTrimmedField(value, 10);
                        }
                    }
                }

                public string RankDesc
                {
                    get
                    {
                        return  _rankDesc;
                    }
                    set
                    {
                        if (value.Length > 25)
                        {
                            _rankDesc = value.Substring(0, 25);
                        }
                        else
                        {
                            _rankDesc = this.GetAutoTrimmedField(value, 25);
                        }
                    }
                }

                /// <summary>YYYYMMDD</summary>
                public string StartDate
                {
                    get
                    {
                        return  _startDate;
                    }
                    set
                    {
                        // For example, a 14-character value such as date plus time keeps only its
                        // first 8 characters.
                        if (value.Length > 8)
                        {
                            _startDate = value.Substring(0, 8);
                        }
                        else
                        {
                            _startDate = this.GetAutoTrimmedField(value, 8);
                        }
                    }
                }

                /// <summary>YYYYMMDD</summary>
                public string EndDate
                {
                    get
                    {
                        return  _endDate;
                    }
                    set
                    {
                        if (value.Length > 8)
                        {
                            _endDate = value.Substring(0, 8);
                        }
                        else
                        {
                            _endDate = this.GetAutoTrimmedField(value, 8);
                        }
                    }
                }

                public string Current
                {
                    get
                    {
                        return  _current;
                    }
                    set
                    {
                        // A one-character field, so with trimming off an empty value is stored as
                        // a single space.
                        if (value.Length > 1)
                        {
                            _current = value.Substring(0, 1);
                        }
                        else
                        {
                            _current = this.GetAutoTrimmedField(value, 1);
                        }
                    }
                }

                public string CreatedDate
                {
                    get
                    {
                        return  _createdDate;
                    }
                    set
                    {
                        if (value.Length > 8)
                        {
                            _createdDate = value.Substring(0, 8);
                        }
                        else
                        {
                            _createdDate = this.GetAutoTrimmedField(value, 8);
                        }
                    }
                }

                public string CreatedTime
                {
                    get
                    {
                        return  _createdTime;
                    }
                    set
                    {
                        // The four-character width here must match case 8 in tFieldLength for
                        // parsing to stay aligned.
                        if (value.Length > 4)
                        {
                            _createdTime = value.Substring(0, 4);
                        }
                        else
                        {
                            _createdTime = this.GetAutoTrimmedField(value, 4);
                        }
                    }
                }

                public string CreatedID
                {
                    get
                    {
                        return  _createdID;
                    }
                    set
                    {
                        if (value.Length > 7)
                        {
                            _createdID = value.Substring(0, 7);
                        }
                        else
                        {
                            _createdID = this.GetAutoTrimmedField(value, 7);
                        }
                    }
                }

                public string ModifiedDate
                {
                    get
                    {
                        return  _modifiedDate;
                    }
                    set
                    {
                        if (value.Length > 8)
                        {
                            _modifiedDate = value.Substring(0, 8);
                        }
                        else
                        {
                            _modifiedDate = this.GetAutoTrimmedField(value, 8);
                        }
                    }
                }

                public string ModifiedTime
                {
                    get
                    {
                        return  _modifiedTime;
                    }
                    set
                    {
                        if (value.Length > 4)
                        {
                            _modifiedTime = value.Substring(0, 4);
                        }
                        else
                        {
                            _modifiedTime = this.GetAutoTrimmedField(value, 4);
                        }
                    }
                }

                public string ModifiedID
                {
                    get
                    {
                        return  _modifiedID;
                    }
                    set
                    {
                        if (value.Length > 7)
                        {
                            _modifiedID = value.Substring(0, 7);
                        }
                        else
                        {
                            _modifiedID = this.GetAutoTrimmedField(value, 7);
                        }
                    }
                }

                public string Filler
                {
                    get
                    {
                        return  _filler;
                    }
                    set
                    {
                        // At 99 characters this is the last and widest field. A record ending
                        // early leaves it empty through the failed read in GetField.
                        if (value.Length > 99)
                        {
                            _filler = value.Substring(0, 99);
                        }
                        else
                        {
                            _filler = this.GetAutoTrimmedField(value, 99);
                        }
                    }
                }

		}
}
