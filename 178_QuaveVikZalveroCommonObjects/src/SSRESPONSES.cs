/*
 * Maps a 250-character fixed-width text record to thirteen string fields and back. Each field has
 * a fixed width and a 0-based start offset, looked up by field number through parallel switch
 * tables for name, start, length, getter and setter, so a field can be addressed by index or by
 * name. Reading tRecBuffer pads each field value to its width and joins them in field order.
 * Assigning tRecBuffer walks the string from the left with a cursor, cuts each width in turn and
 * passes it through that field's property setter, where overlong values are truncated and the rest
 * are trimmed or padded according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SSRESPONSES : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Equals the sum of the thirteen widths (32+2+20+32+32+32+8+4+7+8+4+7+62 = 250); setters
		/// cap each value at its width, so the built buffer comes out at exactly this length.
		/// </summary>
		private const short _fixedRecordLength = 250;

		private const int _fieldCount = 13;

		/// <summary>
		/// False by default, so values set through the properties are stored padded to their full
		/// width.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Source string for the parse done by the tRecBuffer setter; read only through GetField.
		/// </summary>
		private string _recordToSplit;

		/// <summary>
		/// 1-based read cursor into _recordToSplit; -1 means the record is exhausted and later
		/// GetField calls return an empty string.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Accumulator for the tRecBuffer getter; PrepAddToRecord must reset it before each build.
		/// </summary>
		private string _recordToBuild;

		private string _responseID = string.Empty;

		private string _caseType = string.Empty;

		private string _caseNumber = string.Empty;

		private string _codeID = string.Empty;

		private string _questionID = string.Empty;

		private string _answerID = string.Empty;

		private string _createdDate = string.Empty;

		private string _createdTime = string.Empty;

		private string _createdID = string.Empty;

		private string _modifiedDate = string.Empty;

		private string _modifiedTime = string.Empty;

		private string _modifiedID = string.Empty;

		private string _filler = string.Empty;

		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				// The flag is set first so that the buffer round trip on the next line reformats
				// every stored field under the new setting, for example turning "AB" plus 30
				// padding spaces into "AB" when trimming is switched on.
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer;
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

		public string tRecBuffer
		{
			get
			{
				this.PrepAddToRecord();
				for (short num = 0; num <= this.tFieldCount - 1; num = (short)(num + 1))
				{
					if (this.tFieldName(num) != "VarPortion")
					{
						// Padding happens here, so AddToRecord gets -1 and appends the
						// already-padded text unchanged.
						this.AddToRecord(this.tGetFieldValue(num).PadRight(this.tFieldLength(num)), -1);
					}
					else if (this.tFieldName(num) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(num), -1);
					}
				}
				// Pads the result to 250 only if it came out shorter; a longer string would be
				// returned as built.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Must run before the loop: it stores the input and puts the cursor back at
				// position 1.
				this.PrepGetField(value);
				for (short num = 0; num <= this.tFieldCount - 1; num = (short)(num + 1))
				{
					if (this.tFieldName(num) != "VarPortion")
					{
						// With a 40-character input, ResponseID takes 0-31 and CaseType takes
						// 32-33, but CaseNumber would need 34-53, so GetField returns empty and
						// every later field is set empty as well.
						this.tSetFieldValue(num, this.GetField(this.tFieldLength(num)));
					}
					else if (this.tFieldName(num) == "VarPortion")
					{
						this.tSetFieldValue(num, this.GetField(-1));
					}
				}
			}
		}

		public string ResponseID
		{
			get
			{
				return this._responseID;
			}
			set
			{
				// An overlong value is cut to 32 characters and kept as cut, so it is not trimmed
				// even when AutoTrimFields is on; a null value throws on Length.
				if (value.Length > 32)
				{
					this._responseID = value.Substring(0, 32);
				}
				else
				{
					// For "AB": with AutoTrimFields off this stores "AB" plus 30 spaces, and with
					// it on it stores "AB".
					this._responseID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string CaseType
		{
			get
			{
				return this._caseType;
			}
			set
			{
				if (value.Length > 2)
				{
					this._caseType = value.Substring(0, 2);
				}
				else
				{
					this._caseType = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string CaseNumber
		{
			get
			{
				return this._caseNumber;
			}
			set
			{
				if (value.Length > 20)
				{
					this._caseNumber = value.Substring(0, 20);
				}
				else
				{
					this._caseNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string CodeID
		{
			get
			{
				return this._codeID;
			}
			set
			{
				if (value.Length > 32)
				{
					this._codeID = value.Substring(0, 32);
				}
				else
				{
					this._codeID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string QuestionID
		{
			get
			{
				return this._questionID;
			}
			set
			{
				if (value.Length > 32)
				{
					this._questionID = value.Substring(0, 32);
				}
				else
				{
					this._questionID = this.GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string AnswerID
		{
			get
			{
				return this._answerID;
			}
			set
			{
				if (value.Length > 32)
				{
					this._answerID = value.Substring(0, 32);
				}
				else
				{
					this._answerID = this.GetAutoTrimmedField(value, 32);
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
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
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
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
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
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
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
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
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
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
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
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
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
				if (value.Length > 62)
				{
					this._filler = value.Substring(0, 62);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 62);
				}
			}
		}

		public SSRESPONSES()
		{
		}

		public void Dispose()
		{
			// No resources are held; the call only records that disposal happened.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeat calls leave the flag as it is and do nothing else.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			// Field numbers outside 0-12 return an empty string.
			string result = string.Empty;
			switch (fieldNumber)
			{
				case 0:
					result = "ResponseID";
					break;
				case 1:
					result = "CaseType";
					break;
				case 2:
					result = "CaseNumber";
					break;
				case 3:
					result = "CodeID";
					break;
				case 4:
					result = "QuestionID";
					break;
				case 5:
					result = "AnswerID";
					break;
				case 6:
					result = "CreatedDate";
					break;
				case 7:
					result = "CreatedTime";
					break;
				case 8:
					result = "CreatedID";
					break;
				case 9:
					result = "ModifiedDate";
					break;
				case 10:
					result = "ModifiedTime";
					break;
				case 11:
					result = "ModifiedID";
					break;
				case 12:
					result = "Filler";
					break;
			}
			return result;
		}

		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive; null or an unknown name returns -1.
			short result = -1;
			string a = fieldName;
			if (a != null)
			{
				if (!(a == "ResponseID"))
				{
					if (!(a == "CaseType"))
					{
						if (!(a == "CaseNumber"))
						{
							if (!(a == "CodeID"))
							{
								if (!(a == "QuestionID"))
								{
									if (!(a == "AnswerID"))
									{
										if (!(a == "CreatedDate"))
										{
											if (!(a == "CreatedTime"))
											{
												if (!(a == "CreatedID"))
												{
													if (!(a == "ModifiedDate"))
													{
														if (!(a == "ModifiedTime"))
														{
															if (!(a == "ModifiedID"))
															{
																if (a == "Filler")
																{
																	result = 12;
																}
															}
															else
															{
																result = 11;
															}
														}
														else
														{
															result = 10;
														}
													}
													else
													{
														result = 9;
													}
												}
												else
												{
													result = 8;
												}
											}
											else
											{
												result = 7;
											}
										}
										else
										{
											result = 6;
										}
									}
									else
									{
										result = 5;
									}
								}
								else
								{
									result = 4;
								}
							}
							else
							{
								result = 3;
							}
						}
						else
						{
							result = 2;
						}
					}
					else
					{
						result = 1;
					}
				}
				else
				{
					result = 0;
				}
			}
			return result;
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based, and each one is the previous offset plus the previous width,
			// for example CaseNumber at 34 = 32 + 2. An unknown number returns 0, the same as
			// field 0.
			short result = 0;
			switch (fieldNumber)
			{
				case 0:
					result = 0;
					break;
				case 1:
					result = 32;
					break;
				case 2:
					result = 34;
					break;
				case 3:
					result = 54;
					break;
				case 4:
					result = 86;
					break;
				case 5:
					result = 118;
					break;
				case 6:
					result = 150;
					break;
				case 7:
					result = 158;
					break;
				case 8:
					result = 162;
					break;
				case 9:
					result = 169;
					break;
				case 10:
					result = 177;
					break;
				case 11:
					result = 181;
					break;
				case 12:
					result = 188;
					break;
			}
			return result;
		}

		public short tFieldLength(short fieldNumber)
		{
			// An unknown field number returns width 0.
			short result = 0;
			switch (fieldNumber)
			{
				case 0:
					result = 32;
					break;
				case 1:
					result = 2;
					break;
				case 2:
					result = 20;
					break;
				case 3:
					result = 32;
					break;
				case 4:
					result = 32;
					break;
				case 5:
					result = 32;
					break;
				case 6:
					result = 8;
					break;
				case 7:
					result = 4;
					break;
				case 8:
					result = 7;
					break;
				case 9:
					result = 8;
					break;
				case 10:
					result = 4;
					break;
				case 11:
					result = 7;
					break;
				case 12:
					result = 62;
					break;
			}
			return result;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown field number returns an empty string without touching any property.
			string result = string.Empty;
			switch (fieldNumber)
			{
				case 0:
					result = this.ResponseID;
					break;
				case 1:
					result = this.CaseType;
					break;
				case 2:
					result = this.CaseNumber;
					break;
				case 3:
					result = this.CodeID;
					break;
				case 4:
					result = this.QuestionID;
					break;
				case 5:
					result = this.AnswerID;
					break;
				case 6:
					result = this.CreatedDate;
					break;
				case 7:
					result = this.CreatedTime;
					break;
				case 8:
					result = this.CreatedID;
					break;
				case 9:
					result = this.ModifiedDate;
					break;
				case 10:
					result = this.ModifiedTime;
					break;
				case 11:
					result = this.ModifiedID;
					break;
				case 12:
					result = this.Filler;
					break;
			}
			return result;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Values go through the property setters, so truncation and trim or pad rules apply;
			// an unknown number is ignored.
			switch (fieldNumber)
			{
				case 0:
					this.ResponseID = fieldValue;
					break;
				case 1:
					this.CaseType = fieldValue;
					break;
				case 2:
					this.CaseNumber = fieldValue;
					break;
				case 3:
					this.CodeID = fieldValue;
					break;
				case 4:
					this.QuestionID = fieldValue;
					break;
				case 5:
					this.AnswerID = fieldValue;
					break;
				case 6:
					this.CreatedDate = fieldValue;
					break;
				case 7:
					this.CreatedTime = fieldValue;
					break;
				case 8:
					this.CreatedID = fieldValue;
					break;
				case 9:
					this.ModifiedDate = fieldValue;
					break;
				case 10:
					this.ModifiedTime = fieldValue;
					break;
				case 11:
					this.ModifiedID = fieldValue;
					break;
				case 12:
					this.Filler = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each field is set to an empty string, which the setters store as empty when
			// AutoTrimFields is on and as all spaces of the field's width when it is off.
			for (short num = 0; num <= this.tFieldCount - 1; num = (short)(num + 1))
			{
				this.tSetFieldValue(num, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				// Only the short type name is compared. The source's buffer is read by reflection
				// through this class's tRecBuffer property and then parsed into this instance.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == base.GetType().Name)
				{
					this.tRecBuffer = (string)base.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure during the copy clears this record, because parsing an empty buffer
				// leaves every field empty.
				this.tRecBuffer = string.Empty;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			string result;
			// Trimming strips both leading and trailing whitespace; the value stays shorter than
			// the width until tRecBuffer pads it.
			if (this._autoTrimFields)
			{
				result = fieldValue.Trim();
			}
			else
			{
				result = fieldValue.PadRight(fieldLength);
			}
			return result;
		}

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			// A width of zero or less means the text is appended unpadded; tRecBuffer always
			// passes -1.
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// Position 1 is the first character; GetField subtracts 1 before calling Substring.
			this._nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string result = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain, so a
						// partial final field becomes empty in the catch block, not truncated.
						result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// Reaching past the last character marks the record exhausted; for a
						// 250-character record, the cursor reaches 251 after Filler.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes the whole remainder and ends the parse.
						result = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also covers a null record, since Substring on null throws; every field read
				// after this returns empty.
				this._nextStartField = -1;
				result = string.Empty;
			}
			return result;
		}

		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			// A non-positive smallestLength disables padding, and a record at or above the minimum
			// is returned unchanged.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
			}
			else
			{
				result = this._recordToBuild;
			}
			return result;
		}
	}
}
