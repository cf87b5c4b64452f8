/*
 * Represents one 288-character fixed-width record of twenty-one text fields and converts it to and
 * from a single string. The field properties hold the values. Each value is cut to its width when
 * too long and otherwise trimmed or space-padded according to AutoTrimFields. Reading tRecBuffer
 * walks the fields by index, pads each to its width and joins them. Writing tRecBuffer runs a
 * one-based cursor over the input and passes consecutive slices to the same setters. Name, width
 * and value lookups are separate switch tables, so an index must denote the same field in all of
 * them, and the widths must total 288.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class N5_PT:IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Chooses how values no longer than their width are stored. False (the default) pads them
        /// with spaces to full width; true strips surrounding whitespace.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit during a parse. It becomes -1 once the input
        /// is used up or a read has failed, and from then on GetField yields empty strings until
        /// PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output string while tRecBuffer's getter runs; PrepAddToRecord empties it
        /// at the start of each build.
        /// </summary>
        private string _recordToBuild;
        public bool AutoTrimFields
        { 
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rewriting the buffer with its own contents pushes every field back through its
                // setter under the new flag. The getter pads each value to width, so the parse
                // sees full-width slices. With trimming switched on, a Duty of "A " becomes "A";
                // switched off, it returns to "A ". The flag is assigned first so that the round
                // trip uses it.
                tRecBuffer = tRecBuffer;
            }
        }
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        public string tRecBuffer
        {
            get
            {
                string myRec = string.Empty;

                PrepAddToRecord();

                // Indexes run from 0 to 20 and tFieldCount bounds the loop. Adding a field
                // therefore means updating the count and every index switch together.
                for (short index = 0; index <= (tFieldCount - 1); index++)
                {
                    // None of the twenty-one fields is named VarPortion, so each one is padded to
                    // its width here. The unpadded branch would apply only to a final
                    // variable-length field of that name.
                    if (tFieldName(index) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
                    }
                    else
                    {
                        if (tFieldName(index) == "VarPortion")
                        {
                            AddToRecord((tGetFieldValue(index)), -1);    //don't pad the variable length portion (last field) of the record
                        }
                    }
                }
                // Setters keep every value within its width and each is padded above, so the
                // joined string is exactly 288 characters and GetRecord hands it back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character, then takes slices in field order, each
                // of tFieldLength characters. A short input loses the field it runs out in and
                // every later one. A 100-character string fills DeptState through CreatedTime,
                // whose widths sum to 100, and leaves CreatedID onward empty. A 103-character
                // string also drops its last three characters, because CreatedID needs seven. Null
                // or empty input blanks every field, and anything beyond 288 characters is
                // ignored.
                PrepGetField(value);

                for (short index = 0; index <= (tFieldCount - 1); index++)
                {
                    if (tFieldName(index) != "VarPortion")
                    {
                        tSetFieldValue(index, GetField(tFieldLength(index)));
                    }
                    else
                    {
                        if (tFieldName(index) == "VarPortion")
                        {
                            tSetFieldValue(index, GetField( - 1));
                        }
                    }
                }
            }
        }
        public string DeptState
        {
          get { return _deptState; }
          set { 
              // A value longer than two characters is cut to its first two as they stand, with no
              // trimming even when AutoTrimFields is on. Shorter values go through
              // GetAutoTrimmedField. Every field property below follows this pattern with its own
              // width, and a null value throws because value.Length is read first.
              if (value.Length > 2)
                  {_deptState = value.Substring(0, 2);}
              else
                  {_deptState = GetAutoTrimmedField(value, 2);}
                }
        }
        public string DeptFDID
        {
          get { return _deptFDID; }
          set { 
              if (value.Length > 5)
                  {_deptFDID = value.Substring(0, 5);}
              else
                  {_deptFDID = GetAutoTrimmedField(value, 5);}
                }
        }
        public string IncidentNum
        {
          get { return _incidentNum; }
          set { 
              if (value.Length > 20)
                  {_incidentNum = value.Substring(0, 20);}
              else
                  {_incidentNum = GetAutoTrimmedField(value, 20);}
                }
        }
        public string SeqDate
        {
          get { return _seqDate; }
          set { 
              if (value.Length > 8)
                  {_seqDate = value.Substring(0, 8);}
              else
                  {_seqDate = GetAutoTrimmedField(value, 8);}
                }
        }
        public string SeqTime
        {
          get { return _seqTime; }
          set { 
              // Six characters wide, while StartTime, EndTime, CreatedTime and ModifiedTime are
              // four wide.
              if (value.Length > 6)
                  {_seqTime = value.Substring(0, 6);}
              else
                  {_seqTime = GetAutoTrimmedField(value, 6);}
                }
        }
        public string OfficerID
        {
          get { return _officerID; }
          set { 
              if (value.Length > 7)
                  {_officerID = value.Substring(0, 7);}
              else
                  {_officerID = GetAutoTrimmedField(value, 7);}
                }
        }
        public string StartDate
        {
          get { return _startDate; }
          set { 
              if (value.Length > 8)
                  {_startDate = value.Substring(0, 8);}
              else
                  {_startDate = GetAutoTrimmedField(value, 8);}
                }
        }
        public string StartTime
        {
          get { return _startTime; }
          set { 
              if (value.Length > 4)
                  {_startTime = value.Substring(0, 4);}
              else
                  {_startTime = GetAutoTrimmedField(value, 4);}
                }
        }
        public string EndDate
        {
          get { return _endDate; }
          set { 
              if (value.Length > 8)
                  {_endDate = value.Substring(0, 8);}
              else
                  {_endDate = GetAutoTrimmedField(value, 8);}
                }
        }
        public string EndTime
        {
          get { return _endTime; }
          set { 
              if (value.Length > 4)
                  {_endTime = value.Substring(0, 4);}
              else
                  {_endTime = GetAutoTrimmedField(value, 4);}
                }
        }
        public string Duty
        {
          get { return _duty; }
          set { 
              // With trimming off, " 7" is kept as it is, "7" becomes "7 ", and "712" is cut to
              // "71". With trimming on, " 7" is stored as "7".
              if (value.Length > 2)
                  {_duty = value.Substring(0, 2);}
              else
                  {_duty = GetAutoTrimmedField(value, 2);}
                }
        }
        public string Station
        {
          get { return _station; }
          set { 
              if (value.Length > 6)
                  {_station = value.Substring(0, 6);}
              else
                  {_station = GetAutoTrimmedField(value, 6);}
                }
        }
        public string Unit
        {
          get { return _unit; }
          set { 
              if (value.Length > 8)
                  {_unit = value.Substring(0, 8);}
              else
                  {_unit = GetAutoTrimmedField(value, 8);}
                }
        }
        public string CreatedDate
        {
          get { return _createdDate; }
          set { 
              if (value.Length > 8)
                  {_createdDate = value.Substring(0, 8);}
              else
                  {_createdDate = GetAutoTrimmedField(value, 8);}
                }
        }
        public string CreatedTime
        {
          get { return _createdTime; }
          set { 
              if (value.Length > 4)
                  {_createdTime = value.Substring(0, 4);}
              else
                  {_createdTime = GetAutoTrimmedField(value, 4);}
                }
        }
        public string CreatedID
        {
          get { return _createdID; }
          set { 
              if (value.Length > 7)
                  {_createdID = value.Substring(0, 7);}
              else
                  {_createdID = GetAutoTrimmedField(value, 7);}
                }
        }
        public string ModifiedDate
        {
          get { return _modifiedDate; }
          set { 
              if (value.Length > 8)
                  {_modifiedDate = value.Substring(0, 8);}
              else
                  {_modifiedDate = GetAutoTrimmedField(value, 8);}
                }
        }
        public string ModifiedTime
        {
          get { return _modifiedTime; }
          set { 
              if (value.Length > 4)
                  {_modifiedTime = value.Substring(0, 4);}
              else
                  {_modifiedTime = GetAutoTrimmedField(value, 4);}
                }
        }
        public string ModifiedID
        {
          get { return _modifiedID; }
          set { 
              if (value.Length > 7)
                  {_modifiedID = value.Substring(0, 7);}
              else
                  {_modifiedID = GetAutoTrimmedField(value, 7);}
                }
        }
        public string AttendanceCode
        {
          get { return _attendanceCode; }
          set { 
              // Occupies offsets 126 to 128, directly before Filler.
              if (value.Length > 3)
                  {_attendanceCode = value.Substring(0, 3);}
              else
                  {_attendanceCode = GetAutoTrimmedField(value, 3);}
                }
        }
        public string Filler
        {
          get { return _filler; }
          set { 
              // The 159-character tail starting at offset 129, which brings the record to 129 +
              // 159 = 288.
              if (value.Length > 159)
                  {_filler = value.Substring(0, 159);}
              else
                  {_filler = GetAutoTrimmedField(value, 159);}
                }
        }
        /// <summary>
        /// Sum of all the widths in tFieldLength; GetRecord pads a built string up to this length.
        /// </summary>
        private short _fixedRecordLength = 288;
        /// <summary>
        /// Every field loop stops at tFieldCount - 1, so this must equal the number of cases (0 to
        /// 20) in the index switches.
        /// </summary>
        private int _fieldCount = 21;
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _officerID = string.Empty;
        private string _startDate = string.Empty;
        private string _startTime = string.Empty;
        private string _endDate = string.Empty;
        private string _endTime = string.Empty;
        private string _duty = string.Empty;
        private string _station = string.Empty;
        private string _unit = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _attendanceCode = string.Empty;
        private string _filler = string.Empty;

        public N5_PT ()
        {
        }

        /// <summary>
        /// Only sets _disposed; nothing in the class checks that flag, so the fields and the buffer
        /// remain usable afterward.
        /// </summary>
        public void Dispose ()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
	            this._disposed = true;
            }
        }

        /// <summary>
        /// Maps indexes 0 to 20 to property names and any other index to an empty string. The
        /// buffer loops use the name only to spot VarPortion.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "SeqDate";
                case 4:
                    return "SeqTime";
                case 5:
                    return "OfficerID";
                case 6:
                    return "StartDate";
                case 7:
                    return "StartTime";
                case 8:
                    return "EndDate";
                case 9:
                    return "EndTime";
                case 10:
                    return "Duty";
                case 11:
                    return "Station";
                case 12:
                    return "Unit";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "ModifiedID";
                case 19:
                    return "AttendanceCode";
                case 20:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is case-sensitive, and an unknown name, including null,
        /// falls to the default and gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "SeqDate":
                    return 3;
                case "SeqTime":
                    return 4;
                case "OfficerID":
                    return 5;
                case "StartDate":
                    return 6;
                case "StartTime":
                    return 7;
                case "EndDate":
                    return 8;
                case "EndTime":
                    return 9;
                case "Duty":
                    return 10;
                case "Station":
                    return 11;
                case "Unit":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "ModifiedID":
                    return 18;
                case "AttendanceCode":
                    return 19;
                case "Filler":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based character offsets, each the running total of the earlier widths (Station:
        /// 2+5+20+8+6+7+8+4+8+4+2 = 74). Building and parsing advance by width only, so these
        /// values must be kept in step with tFieldLength by hand. An unknown index returns 0, the
        /// same as DeptState.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 35;
                case 5:
                    return 41;
                case 6:
                    return 48;
                case 7:
                    return 56;
                case 8:
                    return 60;
                case 9:
                    return 68;
                case 10:
                    return 72;
                case 11:
                    return 74;
                case 12:
                    return 80;
                case 13:
                    return 88;
                case 14:
                    return 96;
                case 15:
                    return 100;
                case 16:
                    return 107;
                case 17:
                    return 115;
                case 18:
                    return 119;
                case 19:
                    return 126;
                case 20:
                    return 129;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths pad values when building and size each slice when parsing. An unknown index
        /// gives 0, which GetField would treat as a request for the rest of the input.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 8;
                case 4:
                    return 6;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 2;
                case 11:
                    return 6;
                case 12:
                    return 8;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 3;
                case 20:
                    return 159;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, already trimmed or padded according to the mode in force when
        /// it was set; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.DeptState;
                case 1:
                    return this.DeptFDID;
                case 2:
                    return this.IncidentNum;
                case 3:
                    return this.SeqDate;
                case 4:
                    return this.SeqTime;
                case 5:
                    return this.OfficerID;
                case 6:
                    return this.StartDate;
                case 7:
                    return this.StartTime;
                case 8:
                    return this.EndDate;
                case 9:
                    return this.EndTime;
                case 10:
                    return this.Duty;
                case 11:
                    return this.Station;
                case 12:
                    return this.Unit;
                case 13:
                    return this.CreatedDate;
                case 14:
                    return this.CreatedTime;
                case 15:
                    return this.CreatedID;
                case 16:
                    return this.ModifiedDate;
                case 17:
                    return this.ModifiedTime;
                case 18:
                    return this.ModifiedID;
                case 19:
                    return this.AttendanceCode;
                case 20:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the properties so that width limits and trimming apply; an index outside
        /// 0 to 20 matches no case and is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.DeptState = fieldValue;
                    break;
                case 1:
                    this.DeptFDID = fieldValue;
                    break;
                case 2:
                    this.IncidentNum = fieldValue;
                    break;
                case 3:
                    this.SeqDate = fieldValue;
                    break;
                case 4:
                    this.SeqTime = fieldValue;
                    break;
                case 5:
                    this.OfficerID = fieldValue;
                    break;
                case 6:
                    this.StartDate = fieldValue;
                    break;
                case 7:
                    this.StartTime = fieldValue;
                    break;
                case 8:
                    this.EndDate = fieldValue;
                    break;
                case 9:
                    this.EndTime = fieldValue;
                    break;
                case 10:
                    this.Duty = fieldValue;
                    break;
                case 11:
                    this.Station = fieldValue;
                    break;
                case 12:
                    this.Unit = fieldValue;
                    break;
                case 13:
                    this.CreatedDate = fieldValue;
                    break;
                case 14:
                    this.CreatedTime = fieldValue;
                    break;
                case 15:
                    this.CreatedID = fieldValue;
                    break;
                case 16:
                    this.ModifiedDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedTime = fieldValue;
                    break;
                case 18:
                    this.ModifiedID = fieldValue;
                    break;
                case 19:
                    this.AttendanceCode = fieldValue;
                    break;
                case 20:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks the fields through their setters. With trimming off, each becomes a run of spaces
        /// of its width; with trimming on, an empty string. Either way the buffer then reads as 288
        /// spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short index = 0; index <= (tFieldCount - 1); index++)
            {
                tSetFieldValue(index, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing it here,
        /// so the copy follows this object's AutoTrimFields rather than the source's. Any exception
        /// along the way is caught and leaves every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj !=  null)
                {
                    // Types are compared by simple name only, without namespace; a null source or
                    // a different name clears this record instead of copying.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
        
        /// <summary>
        /// Callers pass only values no longer than fieldLength, so padding always gives exactly
        /// that width. Trim removes leading spaces as well as trailing ones.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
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
          _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The buffer getter pads each field before calling and passes -1, so this appends the text
        /// unchanged; a positive length would pad it here instead.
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

        /// <summary>
        /// Must run before the first GetField of a parse; it stores the input and puts the
        /// one-based cursor on its first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
          _recordToSplit = entireRecord;
          _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
          string Field = string.Empty;

          try
          {
              if (_nextStartField > 0)
              {
                if (fieldLength > 0)
                {
                  // The cursor is one-based, hence the -1. After DeptState and DeptFDID the cursor
                  // is 8, so IncidentNum takes zero-based characters 7 to 26 and leaves the cursor
                  // at 28.
                  Field = _recordToSplit.Substring(_nextStartField-1, fieldLength);

                  _nextStartField = ((short)(_nextStartField + fieldLength));
                  // Stepping past the last character ends the parse. For an input of exactly 288
                  // characters, Filler moves the cursor to 289, and it is then set to -1.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                    _nextStartField = -1;
                  }
                }
                else
                {
                  // A width of zero or less takes everything that remains and ends the parse.
                  Field = _recordToSplit.Substring(_nextStartField-1);

                  _nextStartField = -1;
                }
              }
          }
          catch
          {
            // Substring throws when fewer characters remain than the width, or when the input is
            // null. The cursor is parked at -1 so that this field and all later ones come back
            // empty.
            _nextStartField = -1;
            return string.Empty;
          }

          return Field;
        }

        private string GetRecord(short smallestLength)
        {
          string myRec = string.Empty;

          if (_recordToBuild.Length < smallestLength)
          {
            if (smallestLength > 0 )
            {
              // PadRight makes the string exactly smallestLength long, so the Substring cannot cut
              // anything. A longer build is returned whole, and a non-positive length turns
              // padding off.
              myRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);    
            }
            else
            {
              myRec = _recordToBuild;
            }
          }
          else
          {
            myRec = _recordToBuild;
          }

          return myRec;
        }
    }
}
