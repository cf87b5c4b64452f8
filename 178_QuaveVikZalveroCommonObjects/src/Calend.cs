/*
 * Converts between one fixed-width text record of 299 characters and twenty-five string
 * properties, each kept at its own fixed width. Assigning tRecBuffer walks field indexes 0 to 24,
 * cuts the next tFieldLength characters off the record and passes each piece to tSetFieldValue,
 * whose property setters truncate, trim or pad it. Reading tRecBuffer walks the same indexes
 * through tGetFieldValue and joins the padded values. Splitting and building share a cursor and
 * scratch strings on the instance, so PrepGetField must run before GetField and PrepAddToRecord
 * before AddToRecord. AutoTrimFields decides whether stored values keep their padding.
 */
namespace QuaveVik.Zalvero.Common.Objects { using System; using System.Data; using System.Configuration;
	
	/// <summary>
	/// Serialization covers every instance field here, including the scratch strings and the read
	/// cursor, not only the twenty-five values.
	/// </summary>
	[Serializable()]
	public class Calend : System.IDisposable, IZalveroCommonObject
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
				// example, with trimming switched on, a Comments1 of "Call back" padded to 60
				// characters becomes "Call back"; with trimming switched off, it is padded back to
				// 60. The flag is assigned first so that the re-split uses the new mode.
				tRecBuffer = tRecBuffer;
			}
		}
		
		/// <summary>
		/// Text being parsed by the tRecBuffer setter; it stays on the instance after parsing until
		/// the next PrepGetField replaces it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position in _recordToSplit where the next GetField read begins; -1 means the
		/// record is used up and later reads return empty strings.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Text collected by the tRecBuffer getter; PrepAddToRecord empties it at the start of each
		/// build.
		/// </summary>
		private string _recordToBuild;
		
		// Fixed length of the record definition
		private short _fixedRecordLength = 299;
		
		// Number of fields (columns) in the record definition
		private int _fieldCount = 25;
		
		/// <summary>
		/// Backing values for the twenty-five fields in record order; the setters never let one
		/// grow longer than its field width.
		/// </summary>
		private string _schedType = string.Empty;
		
		private string _scheduleID = string.Empty;
		
		private string _forDate = string.Empty;
		
		private string _seq = string.Empty;
		
		private string _enteredByID = string.Empty;
		
		private string _typeOfEvent = string.Empty;
		
		private string _startTime = string.Empty;
		
		private string _stopTime = string.Empty;
		
		private string _followUpDate = string.Empty;
		
		private string _followUpTime = string.Empty;
		
		private string _completeYN = string.Empty;
		
		private string _attentionID = string.Empty;
		
		private string _withDirectory = string.Empty;
		
		private string _withContactNum = string.Empty;
		
		private string _withLocationNum = string.Empty;
		
		private string _comments1 = string.Empty;
		
		private string _comments2 = string.Empty;
		
		private string _comments3 = string.Empty;
		
		private string _createdDate = string.Empty;
		
		private string _createdTime = string.Empty;
		
		private string _createdID = string.Empty;
		
		private string _modifiedID = string.Empty;
		
		private string _modifiedTime = string.Empty;
		
		private string _modifiedDate = string.Empty;
		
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
				// The loop uses a short index because every field-table method takes a short; it
				// runs from 0 to tFieldCount - 1, which is 24.
				for (x = 0; (x <= (tFieldCount - 1)); x++)
				{
					// A field named VarPortion would be appended unpadded; any other name takes
					// the fixed-width path.
					if ((tFieldName(x) != "VarPortion"))
					{
						// Each value is padded to its width before it is appended, and -1 tells
						// AddToRecord not to pad it again. Because the setters cap values at their
						// width, every piece is exactly its width, and the pieces total 299
						// characters.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else
						if ((tFieldName(x) == "VarPortion"))
						{
							AddToRecord(tGetFieldValue(x), -1);
						}
				}
				// GetRecord pads a shorter result out to 299 characters but returns a longer one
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
						// Each field takes the next tFieldLength characters. With a 50-character
						// buffer, fields 0 to 10 read positions 1 through 49. AttentionID would
						// need positions 50 to 56, so Substring fails, and it and every later
						// field are set from an empty string. A 49-character buffer ends cleanly
						// after CompleteYN instead, with the same empty result for the rest.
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
		
		public string SchedType
		{
			
			get
			{
				return _schedType;
			}
			
			set
			{
				// A value longer than the width is cut to its first characters and stored as is,
				// untrimmed even when AutoTrimFields is on; shorter or equal values go through
				// GetAutoTrimmedField. A null value throws at value.Length.
				if ((value.Length > 1))
				{
					_schedType = value.Substring(0, 1);
				}
				else
				{
					_schedType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string ScheduleID
		{
			
			get
			{
				return _scheduleID;
			}
			
			set
			{
				// For example, a 9-character ID keeps its first 7 characters.
				if ((value.Length > 7))
				{
					_scheduleID = value.Substring(0, 7);
				}
				else
				{
					_scheduleID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string ForDate
		{
			
			get
			{
				return _forDate;
			}
			
			set
			{
				// Eight characters are kept; a longer value loses its tail rather than being
				// rejected.
				if ((value.Length > 8))
				{
					_forDate = value.Substring(0, 8);
				}
				else
				{
					_forDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string Seq
		{
			
			get
			{
				return _seq;
			}
			
			set
			{
				// With trimming off, "12" is stored as "12" plus one space; a four-character value
				// keeps only its first three characters.
				if ((value.Length > 3))
				{
					_seq = value.Substring(0, 3);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}
		
		public string EnteredByID
		{
			
			get
			{
				return _enteredByID;
			}
			
			set
			{
				if ((value.Length > 7))
				{
					_enteredByID = value.Substring(0, 7);
				}
				else
				{
					_enteredByID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string TypeOfEvent
		{
			
			get
			{
				return _typeOfEvent;
			}
			
			set
			{
				// Two characters are kept; a three-character code keeps only its first two.
				if ((value.Length > 2))
				{
					_typeOfEvent = value.Substring(0, 2);
				}
				else
				{
					_typeOfEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}
		
		public string StartTime
		{
			
			get
			{
				return _startTime;
			}
			
			set
			{
				// Four characters are kept; a longer value keeps only its first four, and nothing
				// checks what those characters are.
				if ((value.Length > 4))
				{
					_startTime = value.Substring(0, 4);
				}
				else
				{
					_startTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string StopTime
		{
			
			get
			{
				return _stopTime;
			}
			
			set
			{
				if ((value.Length > 4))
				{
					_stopTime = value.Substring(0, 4);
				}
				else
				{
					_stopTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string FollowUpDate
		{
			
			get
			{
				return _followUpDate;
			}
			
			set
			{
				if ((value.Length > 8))
				{
					_followUpDate = value.Substring(0, 8);
				}
				else
				{
					_followUpDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		
		public string FollowUpTime
		{
			
			get
			{
				return _followUpTime;
			}
			
			set
			{
				if ((value.Length > 4))
				{
					_followUpTime = value.Substring(0, 4);
				}
				else
				{
					_followUpTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string CompleteYN
		{
			
			get
			{
				return _completeYN;
			}
			
			set
			{
				// Only the first character of a longer value is kept, so "Yes" becomes "Y"; a
				// single character goes through trimming or padding as usual.
				if ((value.Length > 1))
				{
					_completeYN = value.Substring(0, 1);
				}
				else
				{
					_completeYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		
		public string AttentionID
		{
			
			get
			{
				return _attentionID;
			}
			
			set
			{
				if ((value.Length > 7))
				{
					_attentionID = value.Substring(0, 7);
				}
				else
				{
					_attentionID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string WithDirectory
		{
			
			get
			{
				return _withDirectory;
			}
			
			set
			{
				if ((value.Length > 7))
				{
					_withDirectory = value.Substring(0, 7);
				}
				else
				{
					_withDirectory = GetAutoTrimmedField(value, 7);
				}
			}
		}
		
		public string WithContactNum
		{
			
			get
			{
				return _withContactNum;
			}
			
			set
			{
				if ((value.Length > 4))
				{
					_withContactNum = value.Substring(0, 4);
				}
				else
				{
					_withContactNum = GetAutoTrimmedField(value, 4);
				}
			}
		}
		
		public string WithLocationNum
		{
			
			get
			{
				return _withLocationNum;
			}
			
			set
			{
				if ((value.Length > 2))
				{
					_withLocationNum = value.Substring(0, 2);
				}
				else
				{
					_withLocationNum = GetAutoTrimmedField(value, 2);
				}
			}
		}
		
		public string Comments1
		{
			
			get
			{
				return _comments1;
			}
			
			set
			{
				// A 75-character note keeps its first 60 characters. The other 15 are dropped and
				// are not carried into Comments2.
				if ((value.Length > 60))
				{
					_comments1 = value.Substring(0, 60);
				}
				else
				{
					_comments1 = GetAutoTrimmedField(value, 60);
				}
			}
		}
		
		public string Comments2
		{
			
			get
			{
				return _comments2;
			}
			
			set
			{
				if ((value.Length > 60))
				{
					_comments2 = value.Substring(0, 60);
				}
				else
				{
					_comments2 = GetAutoTrimmedField(value, 60);
				}
			}
		}
		
		public string Comments3
		{
			
			get
			{
				return _comments3;
			}
			
			set
			{
				if ((value.Length > 60))
				{
					_comments3 = value.Substring(0, 60);
				}
				else
				{
					_comments3 = GetAutoTrimmedField(value, 60);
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
		
		public string Filler
		{
			
			get
			{
				return _filler;
			}
			
			set
			{
				// Filler takes the last 12 of the 299 characters, starting at offset 287.
				if ((value.Length > 12))
				{
					_filler = value.Substring(0, 12);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 12);
				}
			}
		}
		public Calend()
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
			
			// Indexes 0 to 24 follow the record's left-to-right layout and match the property
			// names; any other index returns an empty string.
			switch (fieldNumber)
			{
					
					case 0:
						return "SchedType";
						
						case 1:
							return "ScheduleID";
							
							case 2:
								return "ForDate";
								
								case 3:
									return "Seq";
									
									case 4:
										return "EnteredByID";
										
										case 5:
											return "TypeOfEvent";
											
											case 6:
												return "StartTime";
												
												case 7:
													return "StopTime";
													
													case 8:
														return "FollowUpDate";
														
														case 9:
															return "FollowUpTime";
															
															case 10:
																return "CompleteYN";
																
																case 11:
																	return "AttentionID";
																	
																	case 12:
																		return "WithDirectory";
																		
																		case 13:
																			return "WithContactNum";
																			
																			case 14:
																				return "WithLocationNum";
																				
																				case 15:
																					return "Comments1";
																					
																					case 16:
																						return "Comments2";
																						
																						case 17:
																							return "Comments3";
																							
																							case 18:
																								return "CreatedDate";
																								
																								case 19:
																									return "CreatedTime";
																									
																									case 20:
																										return "CreatedID";
																										
																										case 21:
																											return "ModifiedID";
																											
																											case 22:
																												return "ModifiedTime";
																												
																												case 23:
																													return "ModifiedDate";
																													
																													case 24:
																														return "Filler";
																														
																														// if no match is found...
																														default:
																															return string.Empty;
						}
			}
			
			// Get the index of a specific field by specifying its name
			public short tFieldByName(string fieldName)
			{
				
				// Reverse of tFieldName. Matching is exact and case-sensitive, so "seq" is not
				// found, and an unknown name returns -1.
				switch (fieldName)
				{
						
						case "SchedType":
							return 0;
							
							case "ScheduleID":
								return 1;
								
								case "ForDate":
									return 2;
									
									case "Seq":
										return 3;
										
										case "EnteredByID":
											return 4;
											
											case "TypeOfEvent":
												return 5;
												
												case "StartTime":
													return 6;
													
													case "StopTime":
														return 7;
														
														case "FollowUpDate":
															return 8;
															
															case "FollowUpTime":
																return 9;
																
																case "CompleteYN":
																	return 10;
																	
																	case "AttentionID":
																		return 11;
																		
																		case "WithDirectory":
																			return 12;
																			
																			case "WithContactNum":
																				return 13;
																				
																				case "WithLocationNum":
																					return 14;
																					
																					case "Comments1":
																						return 15;
																						
																						case "Comments2":
																							return 16;
																							
																							case "Comments3":
																								return 17;
																								
																								case "CreatedDate":
																									return 18;
																									
																									case "CreatedTime":
																										return 19;
																										
																										case "CreatedID":
																											return 20;
																											
																											case "ModifiedID":
																												return 21;
																												
																												case "ModifiedTime":
																													return 22;
																													
																													case "ModifiedDate":
																														return 23;
																														
																														case "Filler":
																															return 24;
																															
																															// if no match is found...
																															default:
																																return -1;
							}
				}
				
				// Return the absolute starting position (not the index) of a specific field by specifying its index
				public short tFieldStartPosition(short fieldNumber)
				{
					
					// Each value is a zero-based offset equal to the sum of the widths before it.
					// For example, Comments1 starts at 1+7+8+3+7+2+4+4+8+4+1+7+7+4+2 = 69, and
					// Filler starts at 287 and ends at 287 + 12 = 299. GetField instead counts
					// from 1. An unknown index returns 0, the same as field 0.
					switch (fieldNumber)
					{
							
							case 0:
								return 0;
								
								case 1:
									return 1;
									
									case 2:
										return 8;
										
										case 3:
											return 16;
											
											case 4:
												return 19;
												
												case 5:
													return 26;
													
													case 6:
														return 28;
														
														case 7:
															return 32;
															
															case 8:
																return 36;
																
																case 9:
																	return 44;
																	
																	case 10:
																		return 48;
																		
																		case 11:
																			return 49;
																			
																			case 12:
																				return 56;
																				
																				case 13:
																					return 63;
																					
																					case 14:
																						return 67;
																						
																						case 15:
																							return 69;
																							
																							case 16:
																								return 129;
																								
																								case 17:
																									return 189;
																									
																									case 18:
																										return 249;
																										
																										case 19:
																											return 257;
																											
																											case 20:
																												return 261;
																												
																												case 21:
																													return 268;
																													
																													case 22:
																														return 275;
																														
																														case 23:
																															return 279;
																															
																															case 24:
																																return 287;
																																
																																// if no match is found...
																																default:
																																	return 0;
								}
					}
					
					// Return the length of a specific field by specifying its index
					public short tFieldLength(short fieldNumber)
					{
						
						// These widths drive both splitting and padding. They add up to 299, of
						// which the three 60-character comment fields take 180, and they match the
						// limits in the property setters. An unknown index returns 0.
						switch (fieldNumber)
						{
								
								case 0:
									return 1;
									
									case 1:
										return 7;
										
										case 2:
											return 8;
											
											case 3:
												return 3;
												
												case 4:
													return 7;
													
													case 5:
														return 2;
														
														case 6:
															return 4;
															
															case 7:
																return 4;
																
																case 8:
																	return 8;
																	
																	case 9:
																		return 4;
																		
																		case 10:
																			return 1;
																			
																			case 11:
																				return 7;
																				
																				case 12:
																					return 7;
																					
																					case 13:
																						return 4;
																						
																						case 14:
																							return 2;
																							
																							case 15:
																								return 60;
																								
																								case 16:
																									return 60;
																									
																									case 17:
																										return 60;
																										
																										case 18:
																											return 8;
																											
																											case 19:
																												return 4;
																												
																												case 20:
																													return 7;
																													
																													case 21:
																														return 7;
																														
																														case 22:
																															return 4;
																															
																															case 23:
																																return 8;
																																
																																case 24:
																																	return 12;
																																	
																																	// if no match is found...
																																	default:
																																		return 0;
								}
					}
					
					// Return the value of a specific field by specifying its index
					public string tGetFieldValue(short fieldNumber)
					{
						
						// The cases mirror tSetFieldValue index for index; an index outside 0 to
						// 24 returns an empty string.
						switch (fieldNumber)
						{
								
								case 0:
									return this.SchedType;
									
									case 1:
										return this.ScheduleID;
										
										case 2:
											return this.ForDate;
											
											case 3:
												return this.Seq;
												
												case 4:
													return this.EnteredByID;
													
													case 5:
														return this.TypeOfEvent;
														
														case 6:
															return this.StartTime;
															
															case 7:
																return this.StopTime;
																
																case 8:
																	return this.FollowUpDate;
																	
																	case 9:
																		return this.FollowUpTime;
																		
																		case 10:
																			return this.CompleteYN;
																			
																			case 11:
																				return this.AttentionID;
																				
																				case 12:
																					return this.WithDirectory;
																					
																					case 13:
																						return this.WithContactNum;
																						
																						case 14:
																							return this.WithLocationNum;
																							
																							case 15:
																								return this.Comments1;
																								
																								case 16:
																									return this.Comments2;
																									
																									case 17:
																										return this.Comments3;
																										
																										case 18:
																											return this.CreatedDate;
																											
																											case 19:
																												return this.CreatedTime;
																												
																												case 20:
																													return this.CreatedID;
																													
																													case 21:
																														return this.ModifiedID;
																														
																														case 22:
																															return this.ModifiedTime;
																															
																															case 23:
																																return this.ModifiedDate;
																																
																																case 24:
																																	return this.Filler;
																																	
																																	// if no match is found...
																																	default:
																																		return string.Empty;
								}
					}
					
					// Assign a value to a specific field by specifying its index
					public void tSetFieldValue(short fieldNumber, string fieldValue)
					{
						
						// An index outside 0 to 24 matches no case and changes nothing.
						switch (fieldNumber)
						{
								
								case 0:
									this.SchedType = fieldValue;
									break;
									
									case 1:
										this.ScheduleID = fieldValue;
										break;
										
										case 2:
											this.ForDate = fieldValue;
											break;
											
											case 3:
												this.Seq = fieldValue;
												break;
												
												case 4:
													this.EnteredByID = fieldValue;
													break;
													
													case 5:
														this.TypeOfEvent = fieldValue;
														break;
														
														case 6:
															this.StartTime = fieldValue;
															break;
															
															case 7:
																this.StopTime = fieldValue;
																break;
																
																case 8:
																	this.FollowUpDate = fieldValue;
																	break;
																	
																	case 9:
																		this.FollowUpTime = fieldValue;
																		break;
																		
																		case 10:
																			this.CompleteYN = fieldValue;
																			break;
																			
																			case 11:
																				this.AttentionID = fieldValue;
																				break;
																				
																				case 12:
																					this.WithDirectory = fieldValue;
																					break;
																					
																					case 13:
																						this.WithContactNum = fieldValue;
																						break;
																						
																						case 14:
																							this.WithLocationNum = fieldValue;
																							break;
																							
																							case 15:
																								this.Comments1 = fieldValue;
																								break;
																								
																								case 16:
																									this.Comments2 = fieldValue;
																									break;
																									
																									case 17:
																										this.Comments3 = fieldValue;
																										break;
																										
																										case 18:
																											this.CreatedDate = fieldValue;
																											break;
																											
																											case 19:
																												this.CreatedTime = fieldValue;
																												break;
																												
																												case 20:
																													this.CreatedID = fieldValue;
																													break;
																													
																													case 21:
																														this.ModifiedID = fieldValue;
																														break;
																														
																														case 22:
																															this.ModifiedTime = fieldValue;
																															break;
																															
																															case 23:
																																this.ModifiedDate = fieldValue;
																																break;
																																
																																case 24:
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
								// source's.
								if ((sourceRecObj.GetType().Name == this.GetType().Name))
								{
									// If the source has the same Name but is not this type, the
									// reflective read throws, and the catch below clears the
									// record.
									tRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
								}
								else
								{
									tRecBuffer = string.Empty;
								}
							}
							else
							{
								// A null source and a source of another type both end with every
								// field cleared, as an empty buffer would.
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
							// With trimming off, every stored value has exactly its field length;
							// for example, a Seq of "7" is stored as "7" plus two spaces.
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
									// The cursor is one-based, hence the -1: the first read, of
									// SchedType, takes Substring(0, 1) and moves the cursor to 2.
									theReturn = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
									this._nextStartField += fieldLength;
									// Moving past the end marks the record used up. With exactly
									// 299 characters, the Filler read moves the cursor from 288 to
									// 300, which is past 299.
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
