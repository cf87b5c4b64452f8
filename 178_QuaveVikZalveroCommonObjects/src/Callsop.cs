/*
 * Converts a call record between one fixed-width text string and sixteen named string properties.
 * Fifteen fields sit in fixed columns that total 997 characters, and VarPortion takes whatever
 * text follows them. Reading tRecBuffer walks the fields in index order through tFieldName,
 * tGetFieldValue and tFieldLength, and appends each value to _recordToBuild. Writing tRecBuffer
 * does the reverse: it cuts the string with a moving cursor over _recordToSplit and passes each
 * slice through tSetFieldValue into the property setters, which enforce the field lengths.
 * AutoTrimFields decides whether stored values are trimmed or space-padded, and the index-based
 * lookup methods must stay in step with one another.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Summary description for Callsop.
	/// </summary>
	[Serializable()]
	public class Callsop : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		#region Private Members
		private	bool	_disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Parse state set by PrepGetField and advanced by GetField. _nextStartField is a 1-based
		/// position into _recordToSplit, and -1 means no input is left.
		/// </summary>
		private string _recordToSplit = string.Empty;
		private short _nextStartField = -1;
		/// <summary>
		/// Holds the output of AddToRecord between PrepAddToRecord and GetRecord.
		/// </summary>
		private string _recordToBuild = string.Empty;
		#endregion
		
		#region Constructors
		public Callsop()
		{
		}

		#region IDisposable Members
		public
			void Dispose()
		{
			Dispose( true );
			// Suppress finalization of this disposed instance.
			GC.SuppressFinalize( this );
		}

		private
			void Dispose( bool disposing )
		{
			// Check to see if Dispose has already been called.
			if ( !_disposed )
			{
			}
			// Indicate that the instance has been disposed.
			_disposed = true;
		}
		#endregion
		#endregion Constructors

		#region Public Members
		public bool AutoTrimFields
		{
			set
			{
				// Changing the flag does not alter values already stored. Reassigning tRecBuffer
				// rebuilds the record and sets every field again, so the setters re-apply the new
				// rule. For example, a Jur of "AB " becomes "AB" once trimming is turned on.
				_autoTrimFields = value;
				// This makes sure the buffer is the correct size to start with and the fields
				// have the correct length.
				this.tRecBuffer = this.tRecBuffer;
			}
			get{return _autoTrimFields;}
		}
		public int tFieldCount{get{return _fieldCount;}}
		public short tFixedRecLen{get{return _fixedRecordLength;}}
		public string tRecBuffer
		{
			get
			{
				string retVal = string.Empty;
				PrepAddToRecord();
				// Fields must be appended in index order, because the setter reads them back by
				// position and not by name.
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
          if (this.tFieldName(i) != "VarPortion")
					{
						// Setters never store more than the field length, so PadRight only fills
						// out trimmed or short values. This keeps every later column aligned.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            // VarPortion is appended as is, with no padding or cut.
            AddToRecord(this.tGetFieldValue(i), -1);
          }
				}
				// The fixed fields always add up to 997 characters, so the result is those 997
				// characters plus the VarPortion text.
				retVal = GetRecord(tFixedRecLen);
				return retVal;
			}
			set
			{
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
          if (this.tFieldName(i) != "VarPortion")
					{
						// A short input ends early. With 100 characters, fields 0 to 12 use
						// characters 1 to 97. The 300-character PageToPass slice then runs past
						// the end, so it and every later field receive an empty string.
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
          else if (this.tFieldName(i) == "VarPortion")
          {
            // VarPortion takes the rest of the string. For an input of exactly 997 characters, the
            // cursor is already -1 after TextLine, so VarPortion becomes empty.
            this.tSetFieldValue(i, GetField(-1));
          }

				}
			}
		}
		#endregion Public Members

		#region Private Field Members
		/// <summary>
		/// Bounds every index loop, so it must match the number of cases in the lookup methods
		/// below.
		/// </summary>
		private int _fieldCount = 16;
		/// <summary>
		/// Equals the sum of the fifteen fixed field lengths, which is also VarPortion's start
		/// position.
		/// </summary>
		private short _fixedRecordLength = 997;
		// MAX FIXED RECORD LENGTH

		private string _callReason = string.Empty;
		private string _jur = string.Empty;
		private string _seq = string.Empty;
		private string _action = string.Empty;
		private string _phoneNum = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedInSystem = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;
		private string _pageToPass = string.Empty;
		private string _textLine = string.Empty;
		private string _varPortion = string.Empty;
		#endregion Private Field Members

		#region Public Field Members
		public string CallReason
		{
			get{return _callReason;}
			set
			{
				// Values up to the limit are trimmed or padded by GetAutoTrimmedField, and longer
				// values are cut without trimming. A null value throws on .Length. Every
				// fixed-length setter below follows the same pattern with its own length.
				if (value.Length <= 4){_callReason = GetAutoTrimmedField(value, 4);}
				else{_callReason = value.Substring(0, 4);}
			}
		}
		public string Jur
		{
			get{return _jur;}
			set
			{
				if (value.Length <= 3){_jur = GetAutoTrimmedField(value, 3);}
				else{_jur = value.Substring(0, 3);}
			}
		}
		public string Seq
		{
			get{return _seq;}
			set
			{
				if (value.Length <= 3){_seq = GetAutoTrimmedField(value, 3);}
				else{_seq = value.Substring(0, 3);}
			}
		}
		public string Action
		{
			get{return _action;}
			set
			{
				if (value.Length <= 1){_action = GetAutoTrimmedField(value, 1);}
				else{_action = value.Substring(0, 1);}
			}
		}
		public string PhoneNum
		{
			get{return _phoneNum;}
			set
			{
				if (value.Length <= 14){_phoneNum = GetAutoTrimmedField(value, 14);}
				else{_phoneNum = value.Substring(0, 14);}
			}
		}
		public string ModifiedDate
		{
			get{return _modifiedDate;}
			set
			{
				if (value.Length <= 8){_modifiedDate = GetAutoTrimmedField(value, 8);}
				else{_modifiedDate = value.Substring(0, 8);}
			}
		}
		public string ModifiedTime
		{
			get{return _modifiedTime;}
			set
			{
				if (value.Length <= 4){_modifiedTime = GetAutoTrimmedField(value, 4);}
				else{_modifiedTime = value.Substring(0, 4);}
			}
		}
		public string ModifiedID
		{
			get{return _modifiedID;}
			set
			{
				if (value.Length <= 7){_modifiedID = GetAutoTrimmedField(value, 7);}
				else{_modifiedID = value.Substring(0, 7);}
			}
		}
		public string ModifiedInSystem
		{
			get{return _modifiedInSystem;}
			set
			{
				if (value.Length <= 3){_modifiedInSystem = GetAutoTrimmedField(value, 3);}
				else{_modifiedInSystem = value.Substring(0, 3);}
			}
		}
		public string CreatedDate
		{
			get{return _createdDate;}
			set
			{
				if (value.Length <= 8){_createdDate = GetAutoTrimmedField(value, 8);}
				else{_createdDate = value.Substring(0, 8);}
			}
		}
		public string CreatedTime
		{
			get{return _createdTime;}
			set
			{
				if (value.Length <= 4){_createdTime = GetAutoTrimmedField(value, 4);}
				else{_createdTime = value.Substring(0, 4);}
			}
		}
		public string CreatedID
		{
			get{return _createdID;}
			set
			{
				if (value.Length <= 7){_createdID = GetAutoTrimmedField(value, 7);}
				else{_createdID = value.Substring(0, 7);}
			}
		}
		public string Filler
		{
			get{return _filler;}
			set
			{
				if (value.Length <= 31){_filler = GetAutoTrimmedField(value, 31);}
				else{_filler = value.Substring(0, 31);}
			}
		}
		public string PageToPass
		{
			get{return _pageToPass;}
			set
			{
				if (value.Length <= 300){_pageToPass = GetAutoTrimmedField(value, 300);}
				else{_pageToPass = value.Substring(0, 300);}
			}
		}
		public string TextLine
		{
			get{return _textLine;}
			set
			{
				if (value.Length <= 600){_textLine = GetAutoTrimmedField(value, 600);}
				else{_textLine = value.Substring(0, 600);}
			}
		}
    /// <summary>
    /// Has no length limit and is never trimmed or padded.
    /// </summary>
    public string VarPortion
    {
      get { return _varPortion; }
      set { _varPortion = value; }
    }
		#endregion Public Field Members

		#region Public Methods
		/// <summary>
		/// Returns an empty string for an index outside 0 to 15.
		/// </summary>
		public	string	tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "CallReason";
				case 1: return "Jur";
				case 2: return "Seq";
				case 3: return "Action";
				case 4: return "PhoneNum";
				case 5: return "ModifiedDate";
				case 6: return "ModifiedTime";
				case 7: return "ModifiedID";
				case 8: return "ModifiedInSystem";
				case 9: return "CreatedDate";
				case 10: return "CreatedTime";
				case 11: return "CreatedID";
				case 12: return "Filler";
        case 13: return "PageToPass";
				case 14: return "TextLine";
        case 15: return "VarPortion";
				default: return string.Empty;
			}
		}
		/// <summary>
		/// The name match is exact and case-sensitive, and an unknown name returns -1.
		/// </summary>
		public	short	tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "CallReason": return 0;
				case "Jur": return 1;
				case "Seq": return 2;
				case "Action": return 3;
				case "PhoneNum": return 4;
				case "ModifiedDate": return 5;
				case "ModifiedTime": return 6;
				case "ModifiedID": return 7;
				case "ModifiedInSystem": return 8;
				case "CreatedDate": return 9;
				case "CreatedTime": return 10;
				case "CreatedID": return 11;
				case "Filler": return 12;
        case "PageToPass": return 13;
				case "TextLine": return 14;
        case "VarPortion": return 15;
        default: return -1;
			}
		}
		/// <summary>
		/// Each start position is the previous start plus the previous length, for example PhoneNum
		/// at 11 plus 14 gives 25. tRecBuffer does not call this method; it relies on field order
		/// alone.
		/// </summary>
		public	short	tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 4;
				case 2: return 7;
				case 3: return 10;
				case 4: return 11;
				case 5: return 25;
				case 6: return 33;
				case 7: return 37;
				case 8: return 44;
				case 9: return 47;
				case 10: return 55;
				case 11: return 59;
				case 12: return 66;
        case 13: return 97;
				case 14: return 397;
        case 15: return 997;
				default: return 0;
			}
		}
		/// <summary>
		/// tRecBuffer uses these lengths for the fixed fields only. VarPortion's entry is not read
		/// there.
		/// </summary>
		public	short	tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 4;
				case 1: return 3;
				case 2: return 3;
				case 3: return 1;
				case 4: return 14;
				case 5: return 8;
				case 6: return 4;
				case 7: return 7;
				case 8: return 3;
				case 9: return 8;
				case 10: return 4;
				case 11: return 7;
				case 12: return 31;
        case 13: return 300;
				case 14: return 600;	
        case 15: return 15387;
				default: return 0;
			}
		}
		public	string	tGetFieldValue(short fieldNumber) 
		{
			switch (fieldNumber)
			{
				case 0: return CallReason;
				case 1: return Jur;
				case 2: return Seq;
				case 3: return Action;
				case 4: return PhoneNum;
				case 5: return ModifiedDate;
				case 6: return ModifiedTime;
				case 7: return ModifiedID;
				case 8: return ModifiedInSystem;
				case 9: return CreatedDate;
				case 10: return CreatedTime;
				case 11: return CreatedID;
				case 12: return Filler;
        case 13: return PageToPass;
				case 14: return TextLine;
        case 15: return VarPortion;
				default: return string.Empty;
			}
		}
		/// <summary>
		/// An index with no matching case is ignored.
		/// </summary>
		public	void	tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			switch (fieldNumber)
			{
				case 0: CallReason = fieldValue; break;
				case 1: Jur = fieldValue; break;
				case 2: Seq = fieldValue; break;
				case 3: Action = fieldValue; break;
				case 4: PhoneNum = fieldValue; break;
				case 5: ModifiedDate = fieldValue; break;
				case 6: ModifiedTime = fieldValue; break;
				case 7: ModifiedID = fieldValue; break;
				case 8: ModifiedInSystem = fieldValue; break;
				case 9: CreatedDate = fieldValue; break;
				case 10: CreatedTime = fieldValue; break;
				case 11: CreatedID = fieldValue; break;
				case 12: Filler = fieldValue; break;
        case 13: PageToPass = fieldValue; break;
				case 14: TextLine = fieldValue; break;
        case 15: VarPortion = fieldValue; break;
			}
		} 

		/// <summary>
		/// Each field goes through its setter, so with AutoTrimFields off a cleared field holds
		/// spaces of its full length, not an empty string. The final pass uses index 16, which
		/// matches no case and changes nothing.
		/// </summary>
		public	void	tClearRec()
		{
			for (short i = 0 ; i <= this.tFieldCount ; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
    public void tClone(object sourceRecObj)
		{
			// Check to make sure the object has a good name and is not a null reference. 
			try
			{
				if(sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The source's buffer is read through reflection and parsed into this
						// instance's fields.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer makes every GetField call return an empty string, so
						// this clears the record in the same way as tClearRec.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{this.tRecBuffer = string.Empty;}

		}
		#endregion Public Methods

		#region Private Methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming on, the stored value may be shorter than the field. tRecBuffer pads it
			// again when the record is built.
			if(_autoTrimFields){return fieldValue.Trim();}
			else{return fieldValue.PadRight(fieldLength);}
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A length of zero or less appends the field unpadded. tRecBuffer always passes -1.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{_recordToBuild += field.PadRight(fieldLength);}
			else
			{_recordToBuild += field;}
		}
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// A positive length returns that many characters and moves the cursor forward. A
		/// non-positive length returns the rest of the string. Once the cursor is -1, every later
		/// call returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// A cursor past the end marks the input as used up. With 997 characters,
						// the cursor reaches 998 after TextLine.
						if(_nextStartField > _recordToSplit.Length)
						{_nextStartField = -1;}
					}
					else
					{
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A slice that runs past the end of the string throws here. It returns an empty
				// string and stops all further reads, instead of returning a partial field.
				_nextStartField = -1;
				return string.Empty;
			}
			return retVal;
		}
		/// <summary>
		/// Pads the record to smallestLength when it is shorter. A record that is equal or longer
		/// is returned unchanged and is never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);}
				else
				{retVal = _recordToBuild;}
			}
			else
			{retVal = _recordToBuild;}
			return retVal;
		}
		#endregion Private Methods
	}
}
