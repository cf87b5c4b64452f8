using System;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <remarks>
	/// Represents a CAD File Maintenances - CAD Codes Record.
	/// <para />
	/// Expanded fixed record length:     244 bytes.
	/// <para />
	/// Expanded fixed record fields:     26 fields.
	/// <para />
	/// </remarks>
	[Serializable]
	public class ClsCodes : IDisposable, IZalveroCommonObject
	{

		#region Constants

		/// <summary>
		/// This must equal the sum of the widths in tFieldLength:
		/// 4+1+1+1+1+4+100+3+1+4+(6×4)+1+1+1+8+4+7+8+4+7+59 = 244. Changing a width means changing
		/// this value, the later start positions and that field's setter cut length together.
		/// </summary>
		private short _fixedRecordLength = 244;
		/// <summary>
		/// This must match the number of cases in the field tables, because the record loops run
		/// from 0 to this count minus one.
		/// </summary>
		private int _fieldCount = 26;

		#endregion

		#region Private Class Fields

		private bool _disposed;
		/// <summary>
		/// Trimming is off by default, so values are stored padded to field width until
		/// AutoTrimFields is set.
		/// </summary>
		private bool _autoTrimFields;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private string _codeNum = string.Empty;
		private string _classType = string.Empty;
		private string _question_Y = string.Empty;
		private string _answer_Y = string.Empty;
		private string _total_Y = string.Empty;
		private string _answerForQuestionNum = string.Empty;
		private string _desc = string.Empty;
		private string _points = string.Empty;
		private string _rootYN = string.Empty;
		private string _parentNum = string.Empty;
		private string _minFrom = string.Empty;
		private string _minThru = string.Empty;
		private string _medFrom = string.Empty;
		private string _medThru = string.Empty;
		private string _maxFrom = string.Empty;
		private string _maxThru = string.Empty;
		private string _aorI = string.Empty;
		private string _initialOnlyYN = string.Empty;
		private string _reClassOnlyYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;

		#endregion

		#region Constructor

		/// <summary>
		/// CTOR
		/// </summary>
		public ClsCodes()
		{
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// DISPOSE
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// DISPOSE (BACKEND)
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Only the flag is set, so repeated calls do nothing more.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		#endregion

		#region Object Record Property Support Methods

		/// <summary>
		/// gets the object's autoTrimFields property value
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
				// Assigning the record back to itself writes every field out padded and then
				// parses it again. This sends each field through its setter under the new trimming
				// mode. The flag has to be stored first, or the round trip would apply the old
				// mode. Turning trimming on strips the stored values, and turning it off pads them
				// back to full width.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// gets the name of the field positioned at the specified field number
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "CodeNum";
				case 1: return "ClassType";
				case 2: return "Question_Y";
				case 3: return "Answer_Y";
				case 4: return "Total_Y";
				case 5: return "AnswerForQuestionNum";
				case 6: return "Desc";
				case 7: return "Points";
				case 8: return "RootYN";
				case 9: return "ParentNum";
				case 10: return "MinFrom";
				case 11: return "MinThru";
				case 12: return "MedFrom";
				case 13: return "MedThru";
				case 14: return "MaxFrom";
				case 15: return "MaxThru";
				case 16: return "AorI";
				case 17: return "InitialOnlyYN";
				case 18: return "ReClassOnlyYN";
				case 19: return "CreatedDate";
				case 20: return "CreatedTime";
				case 21: return "CreatedID";
				case 22: return "ModifiedDate";
				case 23: return "ModifiedTime";
				case 24: return "ModifiedID";
				case 25: return "Filler";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// gets the field number of the field with the specified name
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// The match is case-sensitive and returns -1 for an unknown name. It must stay the
			// inverse of tFieldName, and both must follow the same field numbering as the value
			// tables.
			switch (fieldName)
			{
				case "CodeNum": return 0;
				case "ClassType": return 1;
				case "Question_Y": return 2;
				case "Answer_Y": return 3;
				case "Total_Y": return 4;
				case "AnswerForQuestionNum": return 5;
				case "Desc": return 6;
				case "Points": return 7;
				case "RootYN": return 8;
				case "ParentNum": return 9;
				case "MinFrom": return 10;
				case "MinThru": return 11;
				case "MedFrom": return 12;
				case "MedThru": return 13;
				case "MaxFrom": return 14;
				case "MaxThru": return 15;
				case "AorI": return 16;
				case "InitialOnlyYN": return 17;
				case "ReClassOnlyYN": return 18;
				case "CreatedDate": return 19;
				case "CreatedTime": return 20;
				case "CreatedID": return 21;
				case "ModifiedDate": return 22;
				case "ModifiedTime": return 23;
				case "ModifiedID": return 24;
				case "Filler": return 25;
				default: return -1;
			}
		}

        /// <summary>
		/// gets the start position of the field at the specified field number
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Positions are 0-based, and each equals the previous start plus the previous width.
			// For example, Points starts at 112, which is Desc's 12 + 100. An unknown number
			// returns 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 4;
				case 2: return 5;
				case 3: return 6;
				case 4: return 7;
				case 5: return 8;
				case 6: return 12;
				case 7: return 112;
				case 8: return 115;
				case 9: return 116;
				case 10: return 120;
				case 11: return 124;
				case 12: return 128;
				case 13: return 132;
				case 14: return 136;
				case 15: return 140;
				case 16: return 144;
				case 17: return 145;
				case 18: return 146;
				case 19: return 147;
				case 20: return 155;
				case 21: return 159;
				case 22: return 166;
				case 23: return 174;
				case 24: return 178;
				case 25: return 185;
				default: return 0;
			}
		}

        /// <summary>
		/// gets the length of the field at the specified field number
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number returns a width of 0.
			switch (fieldNumber)
			{
				case 0: return 4;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return 1;
				case 5: return 4;
				case 6: return 100;
				case 7: return 3;
				case 8: return 1;
				case 9: return 4;
				case 10: return 4;
				case 11: return 4;
				case 12: return 4;
				case 13: return 4;
				case 14: return 4;
				case 15: return 4;
				case 16: return 1;
				case 17: return 1;
				case 18: return 1;
				case 19: return 8;
				case 20: return 4;
				case 21: return 7;
				case 22: return 8;
				case 23: return 4;
				case 24: return 7;
				case 25: return 59;
				default: return 0;
			}
		}


		/// <summary>
		/// gets the value of the field positioned at the specified field number
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			// An unknown field number returns an empty string, not an error.
			switch (fieldNumber)
			{
				case 0: return this.CodeNum;
				case 1: return this.ClassType;
				case 2: return this.Question_Y;
				case 3: return this.Answer_Y;
				case 4: return this.Total_Y;
				case 5: return this.AnswerForQuestionNum;
				case 6: return this.Desc;
				case 7: return this.Points;
				case 8: return this.RootYN;
				case 9: return this.ParentNum;
				case 10: return this.MinFrom;
				case 11: return this.MinThru;
				case 12: return this.MedFrom;
				case 13: return this.MedThru;
				case 14: return this.MaxFrom;
				case 15: return this.MaxThru;
				case 16: return this.AorI;
				case 17: return this.InitialOnlyYN;
				case 18: return this.ReClassOnlyYN;
				case 19: return this.CreatedDate;
				case 20: return this.CreatedTime;
				case 21: return this.CreatedID;
				case 22: return this.ModifiedDate;
				case 23: return this.ModifiedTime;
				case 24: return this.ModifiedID;
				case 25: return this.Filler;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// sets the value of the field positioned at the specified field number
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// An unknown field number is ignored and the object is left unchanged.
			switch (fieldNumber)
			{
				case 0: this.CodeNum = fieldValue; break;
				case 1: this.ClassType = fieldValue; break;
				case 2: this.Question_Y = fieldValue; break;
				case 3: this.Answer_Y = fieldValue; break;
				case 4: this.Total_Y = fieldValue; break;
				case 5: this.AnswerForQuestionNum = fieldValue; break;
				case 6: this.Desc = fieldValue; break;
				case 7: this.Points = fieldValue; break;
				case 8: this.RootYN = fieldValue; break;
				case 9: this.ParentNum = fieldValue; break;
				case 10: this.MinFrom = fieldValue; break;
				case 11: this.MinThru = fieldValue; break;
				case 12: this.MedFrom = fieldValue; break;
				case 13: this.MedThru = fieldValue; break;
				case 14: this.MaxFrom = fieldValue; break;
				case 15: this.MaxThru = fieldValue; break;
				case 16: this.AorI = fieldValue; break;
				case 17: this.InitialOnlyYN = fieldValue; break;
				case 18: this.ReClassOnlyYN = fieldValue; break;
				case 19: this.CreatedDate = fieldValue; break;
				case 20: this.CreatedTime = fieldValue; break;
				case 21: this.CreatedID = fieldValue; break;
				case 22: this.ModifiedDate = fieldValue; break;
				case 23: this.ModifiedTime = fieldValue; break;
				case 24: this.ModifiedID = fieldValue; break;
				case 25: this.Filler = fieldValue; break;
			}
		}

		#endregion

		#region Object Record Management Properties

        /// <summary>
		/// gets the count of fields defined for the object
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

        /// <summary>
		/// gets the fixed record length defined for the object
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// gets the CodeNum object record form of the CAD File Maintenances - CAD Codes Record.
		/// sets the values of the CodeNum object properties to the fields of the specified CodeNum object record form
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string recordToExtract = string.Empty;

				this.PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Every value is padded to its field width. Each setter already caps a
						// value at that width, so the pieces add up to exactly 244 characters.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Fields are read back in field-number order, using the widths from tFieldLength.
				// tFieldStartPosition is not consulted, so the layout depends only on order and
				// width. Characters past position 244 are never read.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// sets the object's fields to a zero-length string, functioning as if the object was instantiated
		/// without any values
		/// </summary>
		public void tClearRec()
		{
			// Each field goes through its setter, so fields are zero-length only while
			// AutoTrimFields is on. Otherwise each field becomes spaces of its own width, such as
			// 59 for Filler.
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// populates the object with the values of another object.
		/// makes the object a clone of another object
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared, not namespaces, and a subclass does
					// not match. A null source, a different type or any exception during the
					// reflected read leaves this object cleared, not unchanged. The copied text is
					// parsed under this object's AutoTrimFields, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer =
							(string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
			catch { this.tRecBuffer = string.Empty; }
		}

		#endregion

		#region Object Record Utility Management Methods

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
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

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming on, Trim removes leading as well as trailing whitespace, so "  7"
			// stored in Points becomes "7". With trimming off, values are padded with spaces to
			// the field width, so an empty Desc is stored as 100 spaces.
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

        private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor starts at 1 because GetField subtracts one before each Substring call and
			// treats values of 0 or less as used up.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string fieldValueExtracted = string.Empty;

			try
			{
				// _nextStartField is a 1-based cursor into the record, and -1 marks it as used up.
				// Once it is -1, every later field comes back empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// If the record is too short for the whole field, Substring throws, and
						// the catch returns empty for this field and every field after it. A
						// partial field is dropped, not cut. For a 10-character record, fields 0
						// to 4 fill positions 1 to 8. Field 5 would need 12 characters, so it and
						// all later fields come back empty.
						fieldValueExtracted = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching exactly the end is normal. After the 59-character Filler the
						// cursor is 245, one past a 244-character record, and it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						fieldValueExtracted = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A null or empty record also ends up here on the first field. That is how
				// assigning either one to tRecBuffer hands empty input to every field setter.
				_nextStartField = -1;
				return string.Empty;
			}

			return fieldValueExtracted;
		}

		private string GetRecord(short smallestLength)
		{
			string recordToExtract = string.Empty;

			// Only a record shorter than smallestLength is padded and cut to that length. A longer
			// record is returned whole, and a length of zero or less turns padding off.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToExtract = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToExtract = _recordToBuild;
				}
			}
			else
			{
				recordToExtract = _recordToBuild;
			}
			return recordToExtract;
		}

		#endregion

		#region Object Record Property Code

		/// <remarks>
		/// Code Number.
		/// Code Number is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string CodeNum
		{
			get
			{
				return _codeNum;
			}
			set
			{
				// Values longer than the field are cut to its width and skip trimming. With
				// AutoTrimFields on, "AB  C" is stored in CodeNum as "AB  ", trailing spaces
				// included. A null value throws here because Length is read before any check. The
				// same rules hold for every field setter below.
				if (value.Length > 4)
				{
					_codeNum = value.Substring(0, 4);
				}
				else
				{
					_codeNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Class Type.
		/// Class Type is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ClassType
		{
			get
			{
				return _classType;
			}
			set
			{
				if (value.Length > 1)
				{
					_classType = value.Substring(0, 1);
				}
				else
				{
					_classType = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// Question Flag.
		/// Question Flag is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Question_Y
		{
			get
			{
				return _question_Y;
			}
			set
			{
				if (value.Length > 1)
				{
					_question_Y = value.Substring(0, 1);
				}
				else
				{
					_question_Y = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// Answer Flag.
		/// Answer Flag is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Answer_Y
		{
			get
			{
				return _answer_Y;
			}
			set
			{
				if (value.Length > 1)
				{
					_answer_Y = value.Substring(0, 1);
				}
				else
				{
					_answer_Y = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// Useful for the Symptom/Code Enhancement Tool.
		/// (Points Table Enhancements)
		/// The "total” flag is a new flag. Only used if 
		/// points are used. The flag is stored in the 
		/// points table and indicates that for a 
		/// particular symptom code you wish to 
		/// always show the code - no questions (show the code set as defined 
		/// in parent fallback and don’t display or save any patient 
		/// responses to the questions associated with the code) For example: 
		/// Child who is not acting right is to be sent without 
		/// hesitation to URGENT CARE. Total Flag is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Total_Y
		{
			get
			{
				return _total_Y;
			}
			set
			{
				if (value.Length > 1)
				{
					_total_Y = value.Substring(0, 1);
				}
				else
				{
					_total_Y = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// this field, ANSWERNUM, stores the number to be assigned as a QUESTIONNUM to a question, 
		/// when an answer is defined for it @ the ANSWERNUM field. Answer For Question Num 
		/// is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string AnswerForQuestionNum
		{
			get
			{
				return _answerForQuestionNum;
			}
			set
			{
				if (value.Length > 4)
				{
					_answerForQuestionNum = value.Substring(0, 4);
				}
				else
				{
					_answerForQuestionNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Description.
		/// Description is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Desc
		{
			get
			{
				return _desc;
			}
			set
			{
				if (value.Length > 100)
				{
					_desc = value.Substring(0, 100);
				}
				else
				{
					_desc = this.GetAutoTrimmedField(value, 100);
				}
			}
		}

		/// <remarks>
		/// Points for the Question and Answers of the Code.
		/// Points is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Points
		{
			get
			{
				return _points;
			}
			set
			{
				if (value.Length > 3)
				{
					_points = value.Substring(0, 3);
				}
				else
				{
					_points = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <remarks>
		/// IS this code a root-level code?
		/// Root YN is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string RootYN
		{
			get
			{
				return _rootYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_rootYN = value.Substring(0, 1);
				}
				else
				{
					_rootYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// If not a root-level code, then this is the immediate parent code number.
		/// Parent Number is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ParentNum
		{
			get
			{
				return _parentNum;
			}
			set
			{
				if (value.Length > 4)
				{
					_parentNum = value.Substring(0, 4);
				}
				else
				{
					_parentNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a minimum intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Min From is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MinFrom
		{
			get
			{
				return _minFrom;
			}
			set
			{
				// Four characters hold at most 9999 when written as digits. Longer values lose
				// their trailing characters, so 12000 becomes 1200.
				if (value.Length > 4)
				{
					_minFrom = value.Substring(0, 4);
				}
				else
				{
					_minFrom = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a minimum intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Min Thru is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MinThru
		{
			get
			{
				return _minThru;
			}
			set
			{
				if (value.Length > 4)
				{
					_minThru = value.Substring(0, 4);
				}
				else
				{
					_minThru = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a medium intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Med From is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MedFrom
		{
			get
			{
				return _medFrom;
			}
			set
			{
				if (value.Length > 4)
				{
					_medFrom = value.Substring(0, 4);
				}
				else
				{
					_medFrom = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a medium intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Med Thru is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MedThru
		{
			get
			{
				return _medThru;
			}
			set
			{
				if (value.Length > 4)
				{
					_medThru = value.Substring(0, 4);
				}
				else
				{
					_medThru = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a maximum intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Max From is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MaxFrom
		{
			get
			{
				return _maxFrom;
			}
			set
			{
				if (value.Length > 4)
				{
					_maxFrom = value.Substring(0, 4);
				}
				else
				{
					_maxFrom = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Delta time range of travel for a vehicle responding to a maximum intervention
		/// declared for the Incident's Incident Type in the range of seconds since the 
		/// NEWTIME (minus NEWDATE) for the Incident Record.
		/// Max Thru is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string MaxThru
		{
			get
			{
				return _maxThru;
			}
			set
			{
				if (value.Length > 4)
				{
					_maxThru = value.Substring(0, 4);
				}
				else
				{
					_maxThru = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <remarks>
		/// Is this code programmed for Local Only use or ANI/ALI use?
		/// A or I is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string AorI
		{
			get
			{
				return _aorI;
			}
			set
			{
				if (value.Length > 1)
				{
					_aorI = value.Substring(0, 1);
				}
				else
				{
					_aorI = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// Is this code used only for the initial response and not applicable for reclass?
		/// Initial Only Y/N is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string InitialOnlyYN
		{
			get
			{
				return _initialOnlyYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_initialOnlyYN = value.Substring(0, 1);
				}
				else
				{
					_initialOnlyYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// Is this code used only for the reclass and not applicable for initial responses?
		/// Reclass Only Y/N is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ReClassOnlyYN
		{
			get
			{
				return _reClassOnlyYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_reClassOnlyYN = value.Substring(0, 1);
				}
				else
				{
					_reClassOnlyYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <remarks>
		/// CreatedDate in YYYYMMDD
		/// Created Date is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				// A full YYYYMMDD date fills all eight characters, so it is stored the same way
				// whether trimming is on or off.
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

		/// <remarks>
		/// Created Time in a 24 Hr Protocol, Formatted "HHMM"
		/// Created Time is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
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

		/// <remarks>
		/// Who created this Record?
		/// If created by the CAD System, use this formatted string: SYSTEM
		/// Created ID is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				// "SYSTEM" is six characters, so it fits the seven-character field and gains one
				// trailing space when trimming is off.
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

		/// <remarks>
		/// Last Modified Date in YYYYMMDD
		/// Modified Date is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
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

		/// <remarks>
		/// Last Modified Time in a 24 Hr Protocol, Formatted "HHMM"
		/// Modified Time is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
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

		/// <remarks>
		/// Who modified this Record?
		/// If modified by the CAD System, use this formatted string: SYSTEM
		/// Modified ID is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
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

		/// <remarks>
		/// Record Filler for future expansion
		/// Filler is a free-form field.
		/// Eligible for Auto-trimming.
		/// </remarks>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 59)
				{
					_filler = value.Substring(0, 59);
				}
				else
				{
					_filler = this.GetAutoTrimmedField(value, 59);
				}
			}
		}
		#endregion

	}
}
