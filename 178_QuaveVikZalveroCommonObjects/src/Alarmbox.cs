/*
 * Holds one fixed-width record of 253 characters, split into 30 text fields, and converts between
 * that text and one property per field. Each field has a number from 0 to 29. The switch tables
 * map that number to a name, a start offset, a width and a property, so callers can loop over
 * fields by number. Reading tRecBuffer joins every field, each padded to its width. Assigning
 * tRecBuffer walks the text left to right with a 1-based cursor and passes each slice through the
 * property setters, which cut or pad it to the field width. AutoTrimFields decides whether stored
 * values keep that padding or are trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Alarmbox : IDisposable, IZalveroCommonObject
	{
        #region Private Data Members

        /// <summary>
        /// Set by Dispose(bool), which also tests it so the flag is only ever set once.
        /// </summary>
        private bool _disposed;
		
		/// <summary>
		/// When true, setters store short values trimmed of surrounding whitespace instead of
		/// right-padded to the field width. tRecBuffer pads them again on output either way.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Text being split by GetField. It is set only by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based position in _recordToSplit where the next GetField read begins. A value of -1
		/// means the cursor has passed the end or a read failed, and every later read then returns
		/// an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects the record as AddToRecord appends fields. PrepAddToRecord must reset it first,
		/// or the text from the previous build would be left at the front.
		/// </summary>
		private string _recordToBuild;

        /// <summary>
        /// Equals the sum of all 30 field widths: the last field starts at 248 and is 5 wide, so it
        /// ends at 253.
        /// </summary>
        private short    _fixedRecordLength    =   253;
        /// <summary>
        /// Matches the field numbers 0 to 29 that every switch below handles. The loops use it as
        /// their upper bound.
        /// </summary>
        private int      _fieldCount          =   30;

        /// <summary>
        /// The backing fields start empty rather than padded, so a new object yields 253 spaces
        /// from tRecBuffer until fields are set.
        /// </summary>
        private string _boxNum = String.Empty; 
        private string _jur = String.Empty; 
        private string _sitenum = String.Empty; 
        private string _streetNum = String.Empty; 
        private string _streetName = String.Empty; 
        private string _streetSuf = String.Empty; 
        private string _streetApt = String.Empty; 
        private string _latitude = String.Empty; 
        private string _longitude = String.Empty; 
        private string _mileMarker = String.Empty; 
        private string _boxType = String.Empty; 
        private string _fILLER1 = String.Empty; 
        private string _aorI = String.Empty; 
        private string _iStreetNum = String.Empty; 
        private string _iStreetName = String.Empty; 
        private string _iStreetSuf = String.Empty; 
        private string _iStreetApt = String.Empty; 
        private string _district = String.Empty; 
        private string _createdDate = String.Empty; 
        private string _createdTime = String.Empty; 
        private string _createdID = String.Empty; 
        private string _modifiedDate = String.Empty; 
        private string _modifiedTime = String.Empty; 
        private string _modifiedID = String.Empty; 
        private string _currentStatusGUID = String.Empty; 
        private string _iStreetPreDir = String.Empty; 
        private string _iStreetPostDir = String.Empty; 
        private string _streetPreDir = String.Empty; 
        private string _streetPostDir = String.Empty; 
        private string _filler2 = String.Empty; 
		
        #endregion

        #region IDisposable Members

        public Alarmbox()
		{
		}

		/// <summary>
		/// Marks the object as disposed through Dispose(bool). The fields shown are strings,
		/// shorts, ints and bools only.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Repeated calls leave the same state, and the disposing argument does not change the
		/// outcome.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

        #endregion

        #region Public Routines

        /// <summary>
        /// Returns an empty string for any number outside 0 to 29. The names for 14 and 15 start
        /// with a lowercase i, matching their property names and the strings that tFieldByName
        /// accepts.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch(fieldNumber)
			{
				case 0: return "BoxNum";
				case 1: return "Jur";
				case 2: return "Sitenum";
				case 3: return "StreetNum";
				case 4: return "StreetName";
				case 5: return "StreetSuf";
				case 6: return "StreetApt";
				case 7: return "Latitude";
				case 8: return "Longitude";
				case 9: return "MileMarker";
				case 10: return "BoxType";
				case 11: return "FILLER1";
				case 12: return "AorI";
				case 13: return "IStreetNum";
				case 14: return "iStreetName";
				case 15: return "iStreetSuf";
				case 16: return "IStreetApt";
				case 17: return "District";
				case 18: return "CreatedDate";
				case 19: return "CreatedTime";
				case 20: return "CreatedID";
				case 21: return "ModifiedDate";
				case 22: return "ModifiedTime";
				case 23: return "ModifiedID";
				case 24: return "CurrentStatusGUID";
				case 25: return "IStreetPreDir";
				case 26: return "IStreetPostDir";
				case 27: return "StreetPreDir";
				case 28: return "StreetPostDir";
				case 29: return "Filler2";
				default: return string.Empty;
			}
        }
        /// <summary>
        /// Inverse of tFieldName. The match is case-sensitive, so "IStreetName" returns -1 while
        /// "iStreetName" returns 14. Unknown names return -1, which the number-based lookups treat
        /// as out of range.
        /// </summary>
        public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
                case "BoxNum": return 0;
                case "Jur": return 1;
                case "Sitenum": return 2;
                case "StreetNum": return 3;
                case "StreetName": return 4;
                case "StreetSuf": return 5;
                case "StreetApt": return 6;
                case "Latitude": return 7;
                case "Longitude": return 8;
                case "MileMarker": return 9;
                case "BoxType": return 10;
                case "FILLER1": return 11;
                case "AorI": return 12;
                case "IStreetNum": return 13;
                case "iStreetName": return 14;
                case "iStreetSuf": return 15;
                case "IStreetApt": return 16;
                case "District": return 17;
                case "CreatedDate": return 18;
                case "CreatedTime": return 19;
                case "CreatedID": return 20;
                case "ModifiedDate": return 21;
                case "ModifiedTime": return 22;
                case "ModifiedID": return 23;
                case "CurrentStatusGUID": return 24;
                case "IStreetPreDir": return 25;
                case "IStreetPostDir": return 26;
                case "StreetPreDir": return 27;
                case "StreetPostDir": return 28;
                case "Filler2": return 29;
                default: return -1;
			}
		}
        /// <summary>
        /// Zero-based offset of each field. Each offset is the previous offset plus the previous
        /// field's width; for example, StreetName at 29 is StreetNum at 23 plus 6. tRecBuffer does
        /// not call this method and relies on the fields lying in number order. An out-of-range
        /// number returns 0, the same as BoxNum.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch(fieldNumber)
			{
                case 0: return 0; // "BoxNum"
                case 1: return 10; // "Jur"
                case 2: return 13; // "Sitenum"
                case 3: return 23; // "StreetNum"
                case 4: return 29; // "StreetName"
                case 5: return 54; // "StreetSuf"
                case 6: return 58; // "StreetApt"
                case 7: return 63; // "Latitude"
                case 8: return 83; // "Longitude"
                case 9: return 103; // "MileMarker"
                case 10: return 115; // "BoxType"
                case 11: return 116; // "FILLER1"
                case 12: return 123; // "AorI"
                case 13: return 124; // "IStreetNum"
                case 14: return 130; // "iStreetName"
                case 15: return 155; // "iStreetSuf"
                case 16: return 159; // "IStreetApt"
                case 17: return 164; // "District"
                case 18: return 170; // "CreatedDate"
                case 19: return 178; // "CreatedTime"
                case 20: return 182; // "CreatedID"
                case 21: return 189; // "ModifiedDate"
                case 22: return 197; // "ModifiedTime"
                case 23: return 201; // "ModifiedID"
                case 24: return 208; // "CurrentStatusGUID"
                case 25: return 240; // "IStreetPreDir"
                case 26: return 242; // "IStreetPostDir"
                case 27: return 244; // "StreetPreDir"
                case 28: return 246; // "StreetPostDir"
                case 29: return 248; // "Filler2"
                default: return 0;
			}
        }
        /// <summary>
        /// Each width here is the same limit that the matching property setter cuts to.
        /// Out-of-range numbers return 0, and GetField treats 0 as "read the rest of the record",
        /// not as an empty field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
			switch(fieldNumber)
			{
                case 0: return 10; // "BoxNum"
                case 1: return 3; // "Jur"
                case 2: return 10; // "Sitenum"
                case 3: return 6; // "StreetNum"
                case 4: return 25; // "StreetName"
                case 5: return 4; // "StreetSuf"
                case 6: return 5; // "StreetApt"
                case 7: return 20; // "Latitude"
                case 8: return 20; // "Longitude"
                case 9: return 12; // "MileMarker"
                case 10: return 1; // "BoxType"
                case 11: return 7; // "FILLER1"
                case 12: return 1; // "AorI"
                case 13: return 6; // "IStreetNum"
                case 14: return 25; // "iStreetName"
                case 15: return 4; // "iStreetSuf"
                case 16: return 5; // "IStreetApt"
                case 17: return 6; // "District"
                case 18: return 8; // "CreatedDate"
                case 19: return 4; // "CreatedTime"
                case 20: return 7; // "CreatedID"
                case 21: return 8; // "ModifiedDate"
                case 22: return 4; // "ModifiedTime"
                case 23: return 7; // "ModifiedID"
                case 24: return 32; // "CurrentStatusGUID"
                case 25: return 2; // "IStreetPreDir"
                case 26: return 2; // "IStreetPostDir"
                case 27: return 2; // "StreetPreDir"
                case 28: return 2; // "StreetPostDir"
                case 29: return 5; // "Filler2"
                default: return 0;
			}
        }
        /// <summary>
        /// Returns the value as its setter stored it: padded to the field width if it was set while
        /// AutoTrimFields was false, trimmed if it was set while it was true.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
			switch(fieldNumber)
			{
                case 0: return BoxNum;
                case 1: return Jur;
                case 2: return Sitenum;
                case 3: return StreetNum;
                case 4: return StreetName;
                case 5: return StreetSuf;
                case 6: return StreetApt;
                case 7: return Latitude;
                case 8: return Longitude;
                case 9: return MileMarker;
                case 10: return BoxType;
                case 11: return FILLER1;
                case 12: return AorI;
                case 13: return IStreetNum;
                case 14: return iStreetName;
                case 15: return iStreetSuf;
                case 16: return IStreetApt;
                case 17: return District;
                case 18: return CreatedDate;
                case 19: return CreatedTime;
                case 20: return CreatedID;
                case 21: return ModifiedDate;
                case 22: return ModifiedTime;
                case 23: return ModifiedID;
                case 24: return CurrentStatusGUID;
                case 25: return IStreetPreDir;
                case 26: return IStreetPostDir;
                case 27: return StreetPreDir;
                case 28: return StreetPostDir;
                case 29: return Filler2;
                default: return string.Empty;
			}
        }
        /// <summary>
        /// Goes through the property setters, so values are cut or padded exactly as a direct
        /// property assignment would do. Numbers outside 0 to 29 are ignored. A null value throws
        /// from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
			switch(fieldNumber)
			{
				case 0: BoxNum = fieldValue; break;
				case 1: Jur = fieldValue; break;
				case 2: Sitenum = fieldValue; break;
				case 3: StreetNum = fieldValue; break;
				case 4: StreetName = fieldValue; break;
				case 5: StreetSuf = fieldValue; break;
				case 6: StreetApt = fieldValue; break;
				case 7: Latitude = fieldValue; break;
				case 8: Longitude = fieldValue; break;
				case 9: MileMarker = fieldValue; break;
				case 10: BoxType = fieldValue; break;
				case 11: FILLER1 = fieldValue; break;
				case 12: AorI = fieldValue; break;
				case 13: IStreetNum = fieldValue; break;
				case 14: iStreetName = fieldValue; break;
				case 15: iStreetSuf = fieldValue; break;
				case 16: IStreetApt = fieldValue; break;
				case 17: District = fieldValue; break;
				case 18: CreatedDate = fieldValue; break;
				case 19: CreatedTime = fieldValue; break;
				case 20: CreatedID = fieldValue; break;
				case 21: ModifiedDate = fieldValue; break;
				case 22: ModifiedTime = fieldValue; break;
				case 23: ModifiedID = fieldValue; break;
				case 24: CurrentStatusGUID = fieldValue; break;
				case 25: IStreetPreDir = fieldValue; break;
				case 26: IStreetPostDir = fieldValue; break;
				case 27: StreetPreDir = fieldValue; break;
				case 28: StreetPostDir = fieldValue; break;
				case 29: Filler2 = fieldValue; break;
			}
        }
        public void tClearRec()
        {
            // Assigns an empty string to each field. With AutoTrimFields false that stores spaces
            // of the full width; with it true, an empty string.
            for (short i = 0; i <= tFieldCount-1; ++i)
                 tSetFieldValue(i, string.Empty);
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer text and splitting it again here. The
        /// fields are therefore re-cut under this object's AutoTrimFields setting, not the
        /// source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    Type sourceType = sourceRecObj.GetType();
                    // Types are compared by simple name only. Any other source, or null, empties
                    // this record instead of copying.
                    if (sourceType.Name == GetType().Name)
                    {
                        // The property is looked up on this object's type and then read from the
                        // source. If the source is a different type that only shares the name, the
                        // read throws and the catch below empties the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);  
                    }
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Assigning an empty buffer makes the first GetField throw, so every field is set
                // from an empty string, as in tClearRec.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Routines

		/// <summary>
		/// Only reached for values no longer than fieldLength. With a width of 6, "12 " becomes
		/// "12" when trimming and "12    " otherwise.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		
		/// <summary>
		/// Must run before any AddToRecord call so that a build starts from an empty buffer.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A fieldLength of 0 or less appends the text unchanged. tRecBuffer passes -1 because it
		/// pads each value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		/// <summary>
		/// Starts the cursor at 1 so the first GetField reads from the first character.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;	
		}
		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it by that amount. A width of 0
		/// or less takes everything that is left and ends the cursor. For a 253-character record,
		/// the cursor reaches 254 after the last 5-character field; that exceeds the length, so it
		/// becomes -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retField = string.Empty;
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						// Substring throws when fewer than fieldLength characters remain, or when
						// the record is null, which sends control to the catch.
						retField = _recordToSplit.Substring(_nextStartField-1, fieldLength); 
						_nextStartField += fieldLength;
						if(_nextStartField > _recordToSplit.Length) _nextStartField = -1;
					}
					else
					{
						retField = _recordToSplit.Substring((_nextStartField - 1));
						_nextStartField = -1;
					}
				}	
			}
			catch
			{
				// A short record loses the field that runs off its end as well as every later
				// field. With a 100-character buffer, fields 0 to 7 fill (ending at offset 83).
				// Longitude needs offsets 83 to 102, so Longitude and all fields after it come
				// back empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return retField;
		}

		/// <summary>
		/// Pads a shorter build with spaces up to smallestLength. A build of that length or longer
		/// is returned unchanged and is never cut.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retRec = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
					retRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					retRec = _recordToBuild;
			}
			else
				retRec = _recordToBuild;

			return retRec;
		}
		
        #endregion

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                //NOTE: Re-assigning "tRecBuffer" forces all fields to trim, or not trim, properly.

                _autoTrimFields = value;  
                // The getter builds the record from the current values and the setter splits it
                // again, so stored values switch between padded and trimmed. Turning trimming on
                // changes a BoxNum of "A12" plus seven spaces into "A12".
                this.tRecBuffer = this.tRecBuffer;  
            }
        }
        public int tFieldCount {get{ return this._fieldCount;}}
	    public short tFixedRecLen {get{ return this._fixedRecordLength;}}
	    /// <summary>
	    /// Each get rebuilds the text from the fields and each set overwrites all 30 fields, so no
	    /// cached buffer has to be kept in sync.
	    /// </summary>
	    public string tRecBuffer
	    {
		    get
		    {
			    PrepAddToRecord();
			    for (short i = 0; i <= tFieldCount-1; ++i)
			    {
				    // Padding here restores trimmed values to their full width, so the built text
				    // has the same layout whether or not AutoTrimFields is on.
				    if (this.tFieldName(i) != "VarPortion")
					    AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
				    else if (this.tFieldName(i) == "VarPortion")
					    AddToRecord(tGetFieldValue(i), -1); 
			    }
                // The build is already 253 long, because each setter caps its value at the field
                // width and each value is padded back to that width here.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Fields are read in number order, so the text must hold them at the offsets
                // listed in tFieldStartPosition.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i,GetField(-1));
                }
            }
        }

        public string BoxNum
        {
            get { return this._boxNum; }
			set 
            {
                // A value longer than 10 is cut to its first 10 characters without trimming, even
                // when AutoTrimFields is on: "  ABCDEFGHIJ" (12 characters) is stored as "
                // ABCDEFGH". Shorter values go through GetAutoTrimmedField. A null value throws at
                // value.Length.
                this._boxNum = (value.Length > 10) ? value.Substring(0,10) : GetAutoTrimmedField(value, 10); 
            }
        }
        public string Jur
        {
            get { return this._jur; }
			set 
            {
                // Same rule as BoxNum with a width of 3: "ABCD" is stored as "ABC".
                this._jur = (value.Length > 3) ? value.Substring(0,3) : GetAutoTrimmedField(value, 3); 
            }
        }
        public string Sitenum
        {
            get { return this._sitenum; }
			set 
            {
                this._sitenum = (value.Length > 10) ? value.Substring(0,10) : GetAutoTrimmedField(value, 10); 
            }
        }
        public string StreetNum
        {
            get { return this._streetNum; }
			set 
            {
                this._streetNum = (value.Length > 6) ? value.Substring(0,6) : GetAutoTrimmedField(value, 6); 
            }
        }
        public string StreetName
        {
            get { return this._streetName; }
			set 
            {
                this._streetName = (value.Length > 25) ? value.Substring(0,25) : GetAutoTrimmedField(value, 25); 
            }
        }
        public string StreetSuf
        {
            get { return this._streetSuf; }
			set 
            {
                this._streetSuf = (value.Length > 4) ? value.Substring(0,4) : GetAutoTrimmedField(value, 4); 
            }
        }
        public string StreetApt
        {
            get { return this._streetApt; }
			set 
            {
                this._streetApt = (value.Length > 5) ? value.Substring(0,5) : GetAutoTrimmedField(value, 5); 
            }
        }
        public string Latitude
        {
            get { return this._latitude; }
			set 
            {
                // Stored as text of up to 20 characters. The setter does no numeric parsing or
                // range checks.
                this._latitude = (value.Length > 20) ? value.Substring(0,20) : GetAutoTrimmedField(value, 20); 
            }
        }
        public string Longitude
        {
            get { return this._longitude; }
			set 
            {
                this._longitude = (value.Length > 20) ? value.Substring(0,20) : GetAutoTrimmedField(value, 20); 
            }
        }
        public string MileMarker
        {
            get { return this._mileMarker; }
			set 
            {
                this._mileMarker = (value.Length > 12) ? value.Substring(0,12) : GetAutoTrimmedField(value, 12); 
            }
        }
        public string BoxType
        {
            get { return this._boxType; }
			set 
            {
                // One-character field: "XY" is stored as "X". An empty string becomes a single
                // space unless trimming is on.
                this._boxType = (value.Length > 1) ? value.Substring(0,1) : GetAutoTrimmedField(value, 1); 
            }
        }
        public string FILLER1
        {
            get { return this._fILLER1; }
			set 
            {
                // Offsets 116 to 122. Values are cut and padded like any other field.
                this._fILLER1 = (value.Length > 7) ? value.Substring(0,7) : GetAutoTrimmedField(value, 7); 
            }
        }
        public string AorI
        {
            get { return this._aorI; }
			set 
            {
                this._aorI = (value.Length > 1) ? value.Substring(0,1) : GetAutoTrimmedField(value, 1); 
            }
        }
        public string IStreetNum
        {
            get { return this._iStreetNum; }
			set 
            {
                this._iStreetNum = (value.Length > 6) ? value.Substring(0,6) : GetAutoTrimmedField(value, 6); 
            }
        }
        public string iStreetName
        {
            get { return this._iStreetName; }
			set 
            {
                // Width 25, the same as StreetName. The property name starts with a lowercase i,
                // as in the name tables.
                this._iStreetName = (value.Length > 25) ? value.Substring(0,25) : GetAutoTrimmedField(value, 25); 
            }
        }
        public string iStreetSuf
        {
            get { return this._iStreetSuf; }
			set 
            {
                this._iStreetSuf = (value.Length > 4) ? value.Substring(0,4) : GetAutoTrimmedField(value, 4); 
            }
        }
        public string IStreetApt
        {
            get { return this._iStreetApt; }
			set 
            {
                this._iStreetApt = (value.Length > 5) ? value.Substring(0,5) : GetAutoTrimmedField(value, 5); 
            }
        }
        public string District
        {
            get { return this._district; }
			set 
            {
                this._district = (value.Length > 6) ? value.Substring(0,6) : GetAutoTrimmedField(value, 6); 
            }
        }
        public string CreatedDate
        {
            get { return this._createdDate; }
			set 
            {
                // Eight characters of text. The setter does not parse or check the date.
                this._createdDate = (value.Length > 8) ? value.Substring(0,8) : GetAutoTrimmedField(value, 8); 
            }
        }
        public string CreatedTime
        {
            get { return this._createdTime; }
			set 
            {
                // Four characters of text. The setter does not parse or check the time.
                this._createdTime = (value.Length > 4) ? value.Substring(0,4) : GetAutoTrimmedField(value, 4); 
            }
        }
        public string CreatedID
        {
            get { return this._createdID; }
			set 
            {
                this._createdID = (value.Length > 7) ? value.Substring(0,7) : GetAutoTrimmedField(value, 7); 
            }
        }
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
			set 
            {
                this._modifiedDate = (value.Length > 8) ? value.Substring(0,8) : GetAutoTrimmedField(value, 8); 
            }
        }
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
			set 
            {
                this._modifiedTime = (value.Length > 4) ? value.Substring(0,4) : GetAutoTrimmedField(value, 4); 
            }
        }
        public string ModifiedID
        {
            get { return this._modifiedID; }
			set 
            {
                this._modifiedID = (value.Length > 7) ? value.Substring(0,7) : GetAutoTrimmedField(value, 7); 
            }
        }
        public string CurrentStatusGUID
        {
            get { return this._currentStatusGUID; }
			set 
            {
                // At 32 characters this is the widest field, taking offsets 208 to 239.
                this._currentStatusGUID = (value.Length > 32) ? value.Substring(0,32) : GetAutoTrimmedField(value, 32); 
            }
        }
        public string IStreetPreDir
        {
            get { return this._iStreetPreDir; }
			set 
            {
                // Two-character field at offset 240. "ABC" is stored as "AB".
                this._iStreetPreDir = (value.Length > 2) ? value.Substring(0,2) : GetAutoTrimmedField(value, 2); 
            }
        }
        public string IStreetPostDir
        {
            get { return this._iStreetPostDir; }
			set 
            {
                this._iStreetPostDir = (value.Length > 2) ? value.Substring(0,2) : GetAutoTrimmedField(value, 2); 
            }
        }
        public string StreetPreDir
        {
            get { return this._streetPreDir; }
			set 
            {
                this._streetPreDir = (value.Length > 2) ? value.Substring(0,2) : GetAutoTrimmedField(value, 2); 
            }
        }
        public string StreetPostDir
        {
            get { return this._streetPostDir; }
			set 
            {
                this._streetPostDir = (value.Length > 2) ? value.Substring(0,2) : GetAutoTrimmedField(value, 2); 
            }
        }
        public string Filler2
        {
            get { return this._filler2; }
			set 
            {
                // Last field, taking offsets 248 to 252 and ending the 253-character record.
                this._filler2 = (value.Length > 5) ? value.Substring(0,5) : GetAutoTrimmedField(value, 5); 
            }
        }
		
        #endregion
    }
}
