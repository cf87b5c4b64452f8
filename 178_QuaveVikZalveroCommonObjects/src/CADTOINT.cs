/*
 * Converts between one fixed-width text record of 623 characters and eleven string properties,
 * each held at its own fixed width. Assigning tRecBuffer walks field indexes 0 to 10, cuts the
 * next tFieldLength characters off the record and hands each piece to tSetFieldValue, whose
 * property setters truncate, trim or pad it. Reading tRecBuffer walks the same indexes through
 * tGetFieldValue and joins the padded values. Splitting and building share a cursor and scratch
 * strings on the instance, so PrepGetField must run before GetField and PrepAddToRecord before
 * AddToRecord. AutoTrimFields decides whether stored values keep their padding.
 */
namespace QuaveVik.Zalvero.Common.Objects { using System; using System.Data; using System.Configuration;
	[Serializable()]
	public class CADTOINT : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		
		/// <summary>
		/// When false, the property setters store each value right-padded to its field width; when
		/// true, they store it with leading and trailing whitespace removed.
		/// </summary>
		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			
			get
			{
				return _autoTrimFields;
			}
			
			set
			{
				_autoTrimFields = value;
				// Reassigning the buffer to itself builds the record from the current values and
				// splits it again, so every stored value is re-stored under the new mode. For
				// example, switching trimming on turns a padded ZalveroRefNumber of "AB" plus 18
				// spaces into "AB". The flag is assigned first so that the re-split uses the new
				// mode.
				tRecBuffer = tRecBuffer;
			}
		}
		
		/// <summary>
		/// _recordToSplit holds the text being parsed by the tRecBuffer setter, and _recordToBuild
		/// collects the text produced by the getter; both persist between calls and are overwritten
		/// by the next Prep call.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position in _recordToSplit where the next GetField read begins; -1 means the
		/// record is used up and later reads return empty strings.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		
		// Fixed length of the record definition
		private short _fixedRecordLength = 623;
		
		// Number of fields (columns) in the record definition
		private int _fieldCount = 11;
		
		/// <summary>
		/// Backing values for the eleven fields in record order; the setters never let one grow
		/// longer than its field width.
		/// </summary>
		private string _typeData = string.Empty;
		
		private string _zalveroRefNumber = string.Empty;
		
		private string _externalRefNumber = string.Empty;
		
		private string _transactionRefNumber = string.Empty;
		
		private string _modifiedDate = string.Empty;
		
		private string _modifiedTime = string.Empty;
		
		private string _modifiedID = string.Empty;
		
		private string _createdDate = string.Empty;
		
		private string _createdTime = string.Empty;
		
		private string _createdID = string.Empty;
		
		private string _filler = string.Empty;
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
		public string tRecBuffer
		{
			
			get
			{
				short x;
				PrepAddToRecord();
				// Each value is padded to its width before it is appended, and -1 tells
				// AddToRecord not to pad it again. Because the setters cap values at their width,
				// every piece is exactly its width, and the pieces total 623 characters.
				for (x = 0; (x <= (tFieldCount - 1)); x++)
				{
					// A field named VarPortion would be appended unpadded; any other name takes
					// the fixed-width path.
					if ((tFieldName(x) != "VarPortion"))
					{
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else
						if ((tFieldName(x) == "VarPortion"))
						{
							AddToRecord(tGetFieldValue(x), -1);
						}
				}
				// GetRecord pads a shorter result out to 623 characters but returns a longer one
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			
			set
			{
				short x;
				// Resets the cursor to position 1 so that splitting starts at the first character.
				PrepGetField(value);
				for (x = 0; (x <= (tFieldCount - 1)); x++)
				{
					if ((tFieldName(x) != "VarPortion"))
					{
						// Each field takes the next tFieldLength characters. With a 100-character
						// buffer, fields 0 to 5 read positions 1 through 97. ModifiedID would need
						// positions 98 to 104, so Substring fails, and it and every later field
						// are set from an empty string. Characters beyond 623 are ignored.
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else
						if ((tFieldName(x) == "VarPortion"))
						{
							tSetFieldValue(x, GetField(-1));
						}
				}
			}
		}
		
		public string TypeData
		{
			
			get
			{
				return _typeData;
			}
			
			set
			{
				// A value longer than the width is cut to its first characters and stored as is,
				// untrimmed even when AutoTrimFields is on; shorter or equal values go through
				// GetAutoTrimmedField. A null value throws at value.Length.
				if ((value.Length > 1))
				{
					_typeData = value.Substring(0, 1);
				}
				else
				{
					_typeData = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ZalveroRefNumber
		{
			
			get
			{
				return _zalveroRefNumber;
			}
			
			set
			{
				// For example, a 25-character reference keeps characters 1 to 20 and drops the
				// last 5.
				if ((value.Length > 20))
				{
					_zalveroRefNumber = value.Substring(0, 20);
				}
				else
				{
					_zalveroRefNumber = GetAutoTrimmedField(value, 20);
				}
			}
		}
		
		public string ExternalRefNumber
		{
			
			get
			{
				return _externalRefNumber;
			}
			
			set
			{
				if ((value.Length > 32))
				{
					_externalRefNumber = value.Substring(0, 32);
				}
				else
				{
					_externalRefNumber = GetAutoTrimmedField(value, 32);
				}
			}
		}
		
		public string TransactionRefNumber
		{
			
			get
			{
				return _transactionRefNumber;
			}
			
			set
			{
				if ((value.Length > 32))
				{
					_transactionRefNumber = value.Substring(0, 32);
				}
				else
				{
					_transactionRefNumber = GetAutoTrimmedField(value, 32);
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
				if ((value.Length > 8))
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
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
				if ((value.Length > 4))
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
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
				if ((value.Length > 7))
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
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
				if ((value.Length > 8))
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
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
				if ((value.Length > 4))
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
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
				if ((value.Length > 7))
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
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
				// Filler takes 500 of the 623 characters, starting at offset 123.
				if ((value.Length > 500))
				{
					_filler = value.Substring(0, 500);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 500);
				}
			}
		}
		public CADTOINT()
		{
		}
		
		public void Dispose()
		{
			// Dispose only sets _disposed; it leaves the field values and the buffer as they are.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		// Clean up resources used by the component.
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				// Dispose of any unmanaged resources.  Currently, this object has none.
				this._disposed = true;
			}
		}
		
		// Return the name of a specific field by specifying its index
		public string tFieldName(short fieldNumber)
		{
			
			// Indexes 0 to 10 follow the record's left-to-right layout and match the property
			// names; any other index returns an empty string.
			switch (fieldNumber)
			{
					
					case 0:
						return "TypeData";
						
						case 1:
							return "ZalveroRefNumber";
							
							case 2:
								return "ExternalRefNumber";
								
								case 3:
									return "TransactionRefNumber";
									
									case 4:
										return "ModifiedDate";
										
										case 5:
											return "ModifiedTime";
											
											case 6:
												return "ModifiedID";
												
												case 7:
													return "CreatedDate";
													
													case 8:
														return "CreatedTime";
														
														case 9:
															return "CreatedID";
															
															case 10:
																return "Filler";
																
																// if no match is found...
																default:
																	return string.Empty;
						}
			}
			
			// Get the index of a specific field by specifying its name
			public short tFieldByName(string fieldName)
			{
				
				// Reverse of tFieldName. Matching is exact and case-sensitive, and an unknown name
				// returns -1.
				switch (fieldName)
				{
						
						case "TypeData":
							return 0;
							
							case "ZalveroRefNumber":
								return 1;
								
								case "ExternalRefNumber":
									return 2;
									
									case "TransactionRefNumber":
										return 3;
										
										case "ModifiedDate":
											return 4;
											
											case "ModifiedTime":
												return 5;
												
												case "ModifiedID":
													return 6;
													
													case "CreatedDate":
														return 7;
														
														case "CreatedTime":
															return 8;
															
															case "CreatedID":
																return 9;
																
																case "Filler":
																	return 10;
																	
																	// if no match is found...
																	default:
																		return -1;
							}
				}
				
				// Return the absolute starting position (not the index) of a specific field by specifying its index
				public short tFieldStartPosition(short fieldNumber)
				{
					
					// Each value is a zero-based offset equal to the sum of the widths before it.
					// For example, ExternalRefNumber starts at 1 + 20 = 21, and Filler starts at
					// 123 and ends at 623. GetField instead counts from 1. An unknown index
					// returns 0, the same as field 0.
					switch (fieldNumber)
					{
							
							case 0:
								return 0;
								
								case 1:
									return 1;
									
									case 2:
										return 21;
										
										case 3:
											return 53;
											
											case 4:
												return 85;
												
												case 5:
													return 93;
													
													case 6:
														return 97;
														
														case 7:
															return 104;
															
															case 8:
																return 112;
																
																case 9:
																	return 116;
																	
																	case 10:
																		return 123;
																		
																		// if no match is found...
																		default:
																			return 0;
								}
					}
					
					// Return the length of a specific field by specifying its index
					public short tFieldLength(short fieldNumber)
					{
						
						// These widths drive both splitting and padding. They add up to
						// 1+20+32+32+8+4+7+8+4+7+500 = 623 and match the limits in the property
						// setters. An unknown index returns 0.
						switch (fieldNumber)
						{
								
								case 0:
									return 1;
									
									case 1:
										return 20;
										
										case 2:
											return 32;
											
											case 3:
												return 32;
												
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
																			
																			// if no match is found...
																			default:
																				return 0;
								}
					}
					
					// Return the value of a specific field by specifying its index
					public string tGetFieldValue(short fieldNumber)
					{
						
						switch (fieldNumber)
						{
								
								case 0:
									return this.TypeData;
									
									case 1:
										return this.ZalveroRefNumber;
										
										case 2:
											return this.ExternalRefNumber;
											
											case 3:
												return this.TransactionRefNumber;
												
												case 4:
													return this.ModifiedDate;
													
													case 5:
														return this.ModifiedTime;
														
														case 6:
															return this.ModifiedID;
															
															case 7:
																return this.CreatedDate;
																
																case 8:
																	return this.CreatedTime;
																	
																	case 9:
																		return this.CreatedID;
																		
																		case 10:
																			return this.Filler;
																			
																			// if no match is found...
																			default:
																				return string.Empty;
								}
					}
					
					// Assign a value to a specific field by specifying its index
					public void tSetFieldValue(short fieldNumber, string fieldValue)
					{
						
						// An index outside 0 to 10 matches no case and changes nothing.
						switch (fieldNumber)
						{
								
								case 0:
									this.TypeData = fieldValue;
									break;
									
									case 1:
										this.ZalveroRefNumber = fieldValue;
										break;
										
										case 2:
											this.ExternalRefNumber = fieldValue;
											break;
											
											case 3:
												this.TransactionRefNumber = fieldValue;
												break;
												
												case 4:
													this.ModifiedDate = fieldValue;
													break;
													
													case 5:
														this.ModifiedTime = fieldValue;
														break;
														
														case 6:
															this.ModifiedID = fieldValue;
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
																			this.Filler = fieldValue;
																			break;
								}
					}
					
					// Blank out all the fields in the Record Definition
					public void tClearRec()
					{
						short x;
						// An empty string is stored as blanks of the field width when trimming is
						// off, or as an empty string when it is on.
						for (x = 0; (x <= (tFieldCount - 1)); x++)
						{
							tSetFieldValue(x, string.Empty);
						}
					}
					
					// Clone the specified Record Definition Object
					public void tClone(object sourceRecObj)
					{
						try
						{
							if ((sourceRecObj != null))
							{
								// Types are compared by simple Name only. The copy reads the
								// source's tRecBuffer through reflection and splits it here, so
								// the values take this object's trim mode rather than the
								// source's. A null source, a type with another name, or any
								// exception in the read clears every field, as an empty buffer
								// would.
								if ((sourceRecObj.GetType().Name == this.GetType().Name))
								{
									tRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
							tRecBuffer = string.Empty;
						}
					}
					
					// Return a value adjusting for the AutoTrimField value (blank stripping)
					private string GetAutoTrimmedField(string fieldValue, short fieldLength)
					{
						// Trimmed values can be shorter than their width; the tRecBuffer getter
						// pads them back when it builds the record.
						if (this._autoTrimFields)
						{
							return fieldValue.Trim();
						}
						else
						{
							// With trimming off, every stored value has exactly its field length,
							// e.g. "AB" for ZalveroRefNumber is stored as "AB" plus 18 spaces.
							return fieldValue.PadRight(fieldLength);
						}
					}
					
					// Prepare variables from record buffer building (used by properties)
					private void PrepAddToRecord()
					{
						this._recordToBuild = string.Empty;
					}
					
					// Add to record buffer (used by properties)
					private void AddToRecord(string field, short fieldLength)
					{
						// A positive length pads the piece to that width; zero or a negative
						// length appends it unchanged, which is how the tRecBuffer getter calls
						// it.
						if ((fieldLength > 0))
						{
							this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
						}
						else
						{
							this._recordToBuild = (this._recordToBuild + field);
						}
					}
					
					// Prepare variables for record buffer splitting (used by properties)
					private void PrepGetField(string entireRecord)
					{
						this._recordToSplit = entireRecord;
						this._nextStartField = 1;
					}
					
					// Get next field from record buffer (used by properties)
					private string GetField(short fieldLength)
					{
						string theReturn = string.Empty;
						try
						{
							// Once the cursor is -1, every call returns an empty string without
							// reading.
							if ((this._nextStartField > 0))
							{
								if ((fieldLength > 0))
								{
									theReturn = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
									this._nextStartField += fieldLength;
									// Moving past the end marks the record used up. With exactly
									// 623 characters, the Filler read moves the cursor from 124 to
									// 624, which is past 623.
									if ((this._nextStartField > this._recordToSplit.Length))
									{
										this._nextStartField = -1;
									}
								}
								else
								{
									// A non-positive length takes everything that remains.
									theReturn = this._recordToSplit.Substring((this._nextStartField - 1));
									this._nextStartField = -1;
								}
							}
						}
						catch
						{
							// A read that runs past the end throws inside Substring, as does a
							// null record. Either way the cursor is closed, so this field and all
							// later ones come back empty.
							this._nextStartField = -1;
							return string.Empty;
						}
						return theReturn;
					}
					
					// Return record buffer of this length (used by properties)
					private string GetRecord(short smallestLength)
					{
						string theReturn = string.Empty;
						// Only a shorter build is padded, and Substring keeps it at exactly
						// smallestLength. A build already at or over that length, or a
						// non-positive length, is returned unchanged.
						if ((this._recordToBuild.Length < smallestLength))
						{
							if ((smallestLength > 0))
							{
								theReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
							}
							else
							{
								theReturn = this._recordToBuild;
							}
						}
						else
						{
							theReturn = this._recordToBuild;
						}
						return theReturn;
					}
				}
			}
