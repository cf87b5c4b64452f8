/*
 * Holds one 300-character fixed-width record of twelve text fields and converts between the field
 * values and a single flat string. Each field property cuts an over-long value to its width and
 * otherwise either trims it or pads it with spaces, depending on AutoTrimFields. Reading
 * tRecBuffer walks the fields by index, pads each one to its width and joins them. Writing
 * tRecBuffer slices the input with a cursor and feeds each slice back through the same setters.
 * The index tables for name, width and value are separate switches, so an index must name the same
 * field in all of them, and the widths must add up to 300.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class N5_MST_T:IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When false (the default), values no longer than their width are stored padded with
        /// spaces to full width; when true, surrounding whitespace is stripped instead.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read in _recordToSplit. It is -1 once the
        /// input is used up or a read has failed, and after that GetField returns empty strings
        /// until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output being assembled by tRecBuffer's getter; PrepAddToRecord empties it at the start
        /// of each build.
        /// </summary>
        private string _recordToBuild;
        public bool AutoTrimFields
        { 
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself sends every field back through its setter under
                // the new flag. The getter pads each value to full width, so the parse sees whole
                // slices. Switching trimming on turns a DeptState of "A " into "A"; switching it
                // off turns it back into "A ". The flag is set first so that the round trip uses
                // it.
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

                for (short index = 0; index <= (tFieldCount - 1); index++)
                {
                    // No field here is named VarPortion, so every field takes this branch and is
                    // padded to its width. The unpadded branch would matter only for a final
                    // variable-length field with that name.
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
                // Setters keep each value within its width and each value is padded above, so the
                // joined string is exactly 300 characters and GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Each field takes tFieldLength characters in index order. If the input runs out
                // partway through a field, that field and all later ones are left empty. For a
                // 40-character string, DeptState through Exposure (30 characters) are filled, then
                // Description's 100-character read fails, and Description through Filler come back
                // empty. Null or empty input blanks every field, and anything beyond 300
                // characters is ignored.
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
              // A value longer than 2 is cut to its first 2 characters as they stand, with no
              // trimming even when AutoTrimFields is on. Shorter values go through
              // GetAutoTrimmedField. Every field property follows this pattern with its own width,
              // and a null value throws on value.Length.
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
        public string Exposure
        {
          get { return _exposure; }
          set { 
              if (value.Length > 3)
                  {_exposure = value.Substring(0, 3);}
              else
                  {_exposure = GetAutoTrimmedField(value, 3);}
                }
        }
        public string Description
        {
          get { return _description; }
          set { 
              // A 120-character text keeps only its first 100 characters. With trimming off, a
              // 10-character text is padded with 90 spaces.
              if (value.Length > 100)
                  {_description = value.Substring(0, 100);}
              else
                  {_description = GetAutoTrimmedField(value, 100);}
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
        public string Filler
        {
          get { return _filler; }
          set { 
              // The 132-character tail at offsets 168 to 299 that completes the 300-character
              // record.
              if (value.Length > 132)
                  {_filler = value.Substring(0, 132);}
              else
                  {_filler = GetAutoTrimmedField(value, 132);}
                }
        }
        /// <summary>
        /// Sum of the twelve widths in tFieldLength: 2+5+20+3+100+7+8+4+7+8+4+132 = 300.
        /// </summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Every field loop stops at tFieldCount - 1, so this must equal the number of cases (0 to
        /// 11) in the index switches.
        /// </summary>
        private int _fieldCount = 12;
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _description = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;

        public N5_MST_T ()
        {
        }

        /// <summary>
        /// Only sets _disposed; no member checks that flag, so the record can still be read and
        /// written afterward.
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
        /// Indexes 0 to 11 map to property names, and any other index gives an empty string. The
        /// buffer loops use the name only to detect VarPortion.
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
                    return "Exposure";
                case 4:
                    return "Description";
                case 5:
                    return "CreatedID";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is case-sensitive, and an unknown or null name returns
        /// -1.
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
                case "Exposure":
                    return 3;
                case "Description":
                    return 4;
                case "CreatedID":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running total of the widths before it (Exposure: 2+5+20 =
        /// 27). Building and parsing advance by width alone, so these values must be kept in step
        /// with tFieldLength by hand. An unknown index returns 0, the same as DeptState.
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
                    return 30;
                case 5:
                    return 130;
                case 6:
                    return 137;
                case 7:
                    return 145;
                case 8:
                    return 149;
                case 9:
                    return 156;
                case 10:
                    return 164;
                case 11:
                    return 168;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// An unknown index returns 0, and GetField treats a width of 0 as a request for the rest
        /// of the input.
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
                    return 3;
                case 4:
                    return 100;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 132;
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
                    return this.Exposure;
                case 4:
                    return this.Description;
                case 5:
                    return this.CreatedID;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the properties so that width limits and trimming apply; an index outside
        /// 0 to 11 matches no case and is ignored.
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
                    this.Exposure = fieldValue;
                    break;
                case 4:
                    this.Description = fieldValue;
                    break;
                case 5:
                    this.CreatedID = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With trimming off, each field becomes a run of spaces of its width; with trimming on, it
        /// becomes an empty string. Either way, tRecBuffer then reads as 300 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short index = 0; index <= (tFieldCount - 1); index++)
            {
                tSetFieldValue(index, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here, so the
        /// copy follows this object's AutoTrimFields. Any exception during the copy is caught and
        /// leaves every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj !=  null)
                {
                    // Types are compared by simple name only, without namespace; a null source or
                    // a different name clears this record.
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
        /// Callers pass only values no longer than fieldLength, so padding yields exactly that
        /// width. Trim strips leading whitespace as well as trailing.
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
        /// The buffer getter pads each value itself and passes -1, so the text is appended
        /// unchanged.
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
        /// Must run before the first GetField of a parse; it stores the input and puts the cursor
        /// on its first character.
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
                  // The cursor is one-based, hence the -1. For example, Exposure is read with the
                  // cursor at 28, so it takes zero-based characters 27 to 29 and leaves the cursor
                  // at 31.
                  Field = _recordToSplit.Substring(_nextStartField-1, fieldLength);

                  _nextStartField = ((short)(_nextStartField + fieldLength));
                  // For an input of exactly 300 characters, Filler moves the cursor to 301, which
                  // ends the parse.
                  if (_nextStartField > _recordToSplit.Length)
                  {
                    _nextStartField = -1;
                  }
                }
                else
                {
                  Field = _recordToSplit.Substring(_nextStartField-1);

                  _nextStartField = -1;
                }
              }
          }
          catch
          {
            // Substring throws when fewer characters remain than requested, or when the input is
            // null. The cursor is parked at -1 so that later fields also come back empty.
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
              // PadRight makes the string exactly smallestLength long, so the Substring cuts
              // nothing. A longer build is returned whole, and a non-positive length turns padding
              // off.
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
