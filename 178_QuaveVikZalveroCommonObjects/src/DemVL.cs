/*
 * Holds one fixed-width text record of eleven named fields and converts between a single
 * 198-character string and those fields. Reading tRecBuffer pads each field to its width and joins
 * them in field order. Writing tRecBuffer slices the string with a cursor and passes each slice
 * through the matching property setter. Each setter cuts values longer than the field width;
 * shorter values are trimmed or right-padded depending on AutoTrimFields. The numeric-index
 * methods (names, offsets, widths, get/set by number) let callers and tClone treat the fields
 * generically.
 */
using System;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class DemVL : IDisposable, IZalveroCommonObject
    {
        // vars
          private bool _disposed = false;
          /// <summary>
          /// When true, setters store shorter values trimmed at both ends instead of right-padded
          /// to the field width; values longer than the width are only cut, never trimmed.
          /// </summary>
          private bool _autoTrimFields = false;
        
        // rec spec data
          private short _fixedRecordLength = 198;
          /// <summary>
          /// Upper bound of every index loop in the class; it must match the cases 0 to 10 handled
          /// by the switch methods below.
          /// </summary>
          private int _fieldCount = 11;
        
        // auto-built field data
          private string _agencyCode = string.Empty;
          private string _field = string.Empty;
          private string _subKey = string.Empty;
          private string _value = string.Empty;
          private string _createdDate = string.Empty;
          private string _createdTime = string.Empty;
          private string _createdID = string.Empty;
          private string _modifiedDate = string.Empty;
          private string _modifiedTime = string.Empty;
          private string _modifiedID = string.Empty;
          private string _filler = string.Empty;
          
          /// <summary>
          /// Parsing cursor state shared by PrepGetField and GetField: _recordToSplit is the source
          /// text and _nextStartField is a 1-based position, or -1 once parsing is finished or has
          /// failed.
          /// </summary>
          private string _recordToSplit = string.Empty;
          private short _nextStartField = 0;
          /// <summary>
          /// Accumulator filled by AddToRecord between PrepAddToRecord and GetRecord.
          /// </summary>
          private string _recordToBuild = string.Empty;
        
        public DemVL()
        {
          // default constructor  
        }
        
        // public class interface
          public bool AutoTrimFields
          {
            get { return _autoTrimFields; }
            // After the flag changes, the record is read and written back so every stored field is
            // re-run through its setter under the new rule. Example: AgencyCode "AB" stored as
            // "AB" plus 8 spaces with trimming off; switching it on rebuilds the record, slices
            // that 10-character value again, and the setter now stores "AB".
            set 
            {
              _autoTrimFields = value;
              
              string thisRec = this.tRecBuffer;
              
              this.tRecBuffer = thisRec;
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
        
          /// <summary>
          /// Rebuilding uses the shared _recordToBuild buffer and parsing uses the shared cursor
          /// fields, so one instance should not build and parse at the same time.
          /// </summary>
          public string tRecBuffer
          {
            get
            {
              string _res = string.Empty;
              this.PrepAddToRecord();
        
              for (short i = 0; i <= (this.tFieldCount - 1); i++)
              {
                // A field named "VarPortion" would be appended unpadded and, when parsing, take
                // the rest of the string; each of the eleven names here takes the fixed-width
                // branch.
                if (this.tFieldName(i) != "VarPortion")
                {
                  // Padding here keeps offsets right even when auto-trim has stored a shorter
                  // value, so the built string always follows tFieldStartPosition.
                  this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), 0);
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                  this.AddToRecord(this.tGetFieldValue(i), -1);
                }
              }
        
              // Pads the result to 198 if the joined fields come out shorter; a longer result is
              // returned unchanged.
              return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
              // Resets the cursor to position 1 before slicing; slices are taken strictly in field
              // order, each starting where the previous one ended.
              this.PrepGetField(value);
        
              for (short i = 0; i <= (this.tFieldCount - 1); i++)
              {
                if (this.tFieldName(i) != "VarPortion")
                {
                  // Example: with a 25-character input, AgencyCode gets characters 1 to 10 and
                  // Field gets 11 to 20. The SubKey slice would run past the end, so it and every
                  // later field receive an empty string, which the setter pads or leaves empty.
                  this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                  this.tSetFieldValue(i, this.GetField(-1));
                }
              }
            }
          }
        
          public string AgencyCode
          {
            get { return _agencyCode; }
            set 
            { 
              // A null value throws NullReferenceException at value.Length. A value of exactly the
              // width goes through GetAutoTrimmedField, so it can still be trimmed.
              if (value.Length > 10) { _agencyCode = value.Substring(0, 10); }
              else { _agencyCode = this.GetAutoTrimmedField(value, 10); }
            }
          }
        
          public string Field
          {
            get { return _field; }
            set 
            { 
              if (value.Length > 10) { _field = value.Substring(0, 10); }
              else { _field = this.GetAutoTrimmedField(value, 10); }
            }
          }
        
          public string SubKey
          {
            get { return _subKey; }
            set 
            { 
              if (value.Length > 10) { _subKey = value.Substring(0, 10); }
              else { _subKey = this.GetAutoTrimmedField(value, 10); }
            }
          }
        
          public string Value
          {
            get { return _value; }
            set 
            { 
              // Value is the widest field after Filler; longer input is cut to its first 30
              // characters.
              if (value.Length > 30) { _value = value.Substring(0, 30); }
              else { _value = this.GetAutoTrimmedField(value, 30); }
            }
          }
        
          public string CreatedDate
          {
            get { return _createdDate; }
            set 
            { 
              // Date and time fields are kept as plain text with no format check: any 8 characters
              // are accepted for a date and any 4 for a time.
              if (value.Length > 8) { _createdDate = value.Substring(0, 8); }
              else { _createdDate = this.GetAutoTrimmedField(value, 8); }
            }
          }
        
          public string CreatedTime
          {
            get { return _createdTime; }
            set 
            { 
              if (value.Length > 4) { _createdTime = value.Substring(0, 4); }
              else { _createdTime = this.GetAutoTrimmedField(value, 4); }
            }
          }
        
          public string CreatedID
          {
            get { return _createdID; }
            set 
            { 
              if (value.Length > 7) { _createdID = value.Substring(0, 7); }
              else { _createdID = this.GetAutoTrimmedField(value, 7); }
            }
          }
        
          public string ModifiedDate
          {
            get { return _modifiedDate; }
            set 
            { 
              if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); }
              else { _modifiedDate = this.GetAutoTrimmedField(value, 8); }
            }
          }
        
          public string ModifiedTime
          {
            get { return _modifiedTime; }
            set 
            { 
              if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); }
              else { _modifiedTime = this.GetAutoTrimmedField(value, 4); }
            }
          }
        
          public string ModifiedID
          {
            get { return _modifiedID; }
            set 
            { 
              if (value.Length > 7) { _modifiedID = value.Substring(0, 7); }
              else { _modifiedID = this.GetAutoTrimmedField(value, 7); }
            }
          }
        
          public string Filler
          {
            get { return _filler; }
            set 
            { 
              // Filler occupies the last 100 characters, positions 98 to 197.
              if (value.Length > 100) { _filler = value.Substring(0, 100); }
              else { _filler = this.GetAutoTrimmedField(value, 100); }
            }
          }
        
        #region IZalveroCommonObject Members

          /// <summary>
          /// SuppressFinalize is called even though the class declares no finalizer; disposal only
          /// records the flag.
          /// </summary>
          public void Dispose() { this.Dispose(true); GC.SuppressFinalize(this); }
          /// <summary>
          /// Sets _disposed once; no other state is released and the other members do not check the
          /// flag.
          /// </summary>
          private void Dispose(bool disposing)
          {
              if(!this._disposed)
              {
                 _disposed = true;
              }
          }
        
          /// <summary>
          /// Maps indices 0 to 10 to property names; any other index gives an empty string.
          /// tFieldByName is its inverse.
          /// </summary>
          public string tFieldName(short fieldNumber)
          {
            switch (fieldNumber)
            {
              case 0: // AgencyCode
              return "AgencyCode";
              case 1: // Field
              return "Field";
              case 2: // SubKey
              return "SubKey";
              case 3: // Value
              return "Value";
              case 4: // CreatedDate
              return "CreatedDate";
              case 5: // CreatedTime
              return "CreatedTime";
              case 6: // CreatedID
              return "CreatedID";
              case 7: // ModifiedDate
              return "ModifiedDate";
              case 8: // ModifiedTime
              return "ModifiedTime";
              case 9: // ModifiedID
              return "ModifiedID";
              case 10: // Filler
              return "Filler";
              default:
              return string.Empty;
            } // switch
          } // tFieldName

          /// <summary>
          /// Matching is exact and case-sensitive; an unknown name returns -1, which no other
          /// method here accepts as a valid index.
          /// </summary>
          public short tFieldByName(string fieldName)
          {
            switch (fieldName)
            {
              case "AgencyCode":
              return 0;
              case "Field":
              return 1;
              case "SubKey":
              return 2;
              case "Value":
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
            } // switch
          } // tFieldByName

          /// <summary>
          /// Offsets are 0-based, and each equals the previous offset plus the previous width.
          /// Unknown indices return 0, the same as AgencyCode, so callers must check the index
          /// themselves.
          /// </summary>
          public short tFieldStartPosition(short fieldNumber)
          {
            switch (fieldNumber)
            {
              case 0: // AgencyCode
              return 0;
              case 1: // Field
              return 10;
              case 2: // SubKey
              return 20;
              case 3: // Value
              return 30;
              case 4: // CreatedDate
              return 60;
              case 5: // CreatedTime
              return 68;
              case 6: // CreatedID
              return 72;
              case 7: // ModifiedDate
              return 79;
              case 8: // ModifiedTime
              return 87;
              case 9: // ModifiedID
              return 91;
              case 10: // Filler
              return 98;
              default:
              return 0;
            } // switch
          } // tFieldStartPosition

          /// <summary>
          /// Unknown indices return 0; passing 0 to GetField would make it take the rest of the
          /// string.
          /// </summary>
          public short tFieldLength(short fieldNumber)
          {
            switch (fieldNumber)
            {
              case 0: // AgencyCode
              return 10;
              case 1: // Field
              return 10;
              case 2: // SubKey
              return 10;
              case 3: // Value
              return 30;
              case 4: // CreatedDate
              return 8;
              case 5: // CreatedTime
              return 4;
              case 6: // CreatedID
              return 7;
              case 7: // ModifiedDate
              return 8;
              case 8: // ModifiedTime
              return 4;
              case 9: // ModifiedID
              return 7;
              case 10: // Filler
              return 100;
              default:
              return 0;
            } // switch
          } // tFieldLength

          /// <summary>
          /// Returns the stored value as it is: padded or trimmed depending on AutoTrimFields when
          /// it was set.
          /// </summary>
          public string tGetFieldValue(short fieldNumber)
          {
            switch (fieldNumber)
            {
              case 0: // AgencyCode
              return AgencyCode;
              case 1: // Field
              return Field;
              case 2: // SubKey
              return SubKey;
              case 3: // Value
              return Value;
              case 4: // CreatedDate
              return CreatedDate;
              case 5: // CreatedTime
              return CreatedTime;
              case 6: // CreatedID
              return CreatedID;
              case 7: // ModifiedDate
              return ModifiedDate;
              case 8: // ModifiedTime
              return ModifiedTime;
              case 9: // ModifiedID
              return ModifiedID;
              case 10: // Filler
              return Filler;
              default:
              return string.Empty;
            } // switch
          } // tGetFieldValue

          /// <summary>
          /// Assigning through the properties applies truncation and auto-trim rules; indices
          /// outside 0 to 10 are ignored silently.
          /// </summary>
          public void tSetFieldValue(short fieldNumber, string fieldValue)
          {
            switch (fieldNumber)
            {
              case 0: // AgencyCode
              AgencyCode = fieldValue;
              break;
              case 1: // Field
              Field = fieldValue;
              break;
              case 2: // SubKey
              SubKey = fieldValue;
              break;
              case 3: // Value
              Value = fieldValue;
              break;
              case 4: // CreatedDate
              CreatedDate = fieldValue;
              break;
              case 5: // CreatedTime
              CreatedTime = fieldValue;
              break;
              case 6: // CreatedID
              CreatedID = fieldValue;
              break;
              case 7: // ModifiedDate
              ModifiedDate = fieldValue;
              break;
              case 8: // ModifiedTime
              ModifiedTime = fieldValue;
              break;
              case 9: // ModifiedID
              ModifiedID = fieldValue;
              break;
              case 10: // Filler
              Filler = fieldValue;
              break;
            } // switch
            
          } // tSetFieldValue

          public void tClearRec()
          {
            // loops through all fields and sets value to blank/empty string
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
              // An empty value becomes a run of spaces as wide as the field when auto-trim is off,
              // or stays empty when it is on.
              this.tSetFieldValue(i, string.Empty);
            } // for
          } // tClearRec

          /// <summary>
          /// Copies field values by serializing the source to its record string and parsing it into
          /// this instance, so this instance's own AutoTrimFields setting decides trimming.
          /// </summary>
          public void tClone(object sourceRecObj)
          {
            // The types are compared by simple Name only. A null source, a different name, or any
            // exception raised while reading the property clears this record instead of throwing.
            try 
            {
              // clone
              if (sourceRecObj != null) 
              {
                // check to see that object type is same as this
                if (sourceRecObj.GetType().Name == this.GetType().Name ) 
                {
                  // set this objects record buffer to source object's record buffer property via reflection
                  this.tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                } // if
                else { this.tRecBuffer = string.Empty; }
              } // if
              else { this.tRecBuffer = string.Empty; }
            } // try
            catch { this.tRecBuffer = string.Empty; }
          } // tClone

        #endregion

          /// <summary>
          /// fieldValue is already a string, so ToString returns that same string; Trim also
          /// removes leading spaces, which changes the value's position within its slot.
          /// </summary>
          private string GetAutoTrimmedField(string fieldValue, short fieldLength)
          {
            if (_autoTrimFields) { return fieldValue.ToString().Trim(); }
            else { return fieldValue.ToString().PadRight(fieldLength); }
          }
        
        #region Record Building and Splitting Methods

          /// <summary>
          /// Must be called before each build, because AddToRecord only appends.
          /// </summary>
          private void PrepAddToRecord()
          {
            _recordToBuild = string.Empty;
          } // PrepAddToRecord
        
          /// <summary>
          /// A positive fieldLength pads the text to that width; zero or a negative value appends
          /// it exactly as given.
          /// </summary>
          private void AddToRecord(string field, short fieldLength)
          {
            if (fieldLength > 0)
            {
              _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
              _recordToBuild += field;
            }
          } // AddToRecord
        
          /// <summary>
          /// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
          /// </summary>
          private void PrepGetField(string entireRecord)
          {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
          } // PrepGetField
        
          /// <summary>
          /// A positive length takes exactly that many characters and advances the cursor. Zero or
          /// a negative length takes everything left. Once the cursor is -1, every call returns an
          /// empty string.
          /// </summary>
          private string GetField(short fieldLength)
          {
            string _res = string.Empty;
        
            try
            {
              if (_nextStartField > 0)
              {
                if (fieldLength > 0)
                {
                  // Example: with the cursor at 31 and a length of 30 (Value), this takes 0-based
                  // characters 30 to 59 and moves the cursor to 61.
                  _res = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                  _nextStartField += fieldLength;
                  // After the last 100-character Filler slice of a 198-character record, the
                  // cursor reaches 199, which is past the end, so parsing stops.
                  if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                } // if
                else
                {
                  // A slice that runs past the end, or a null record, lands in the catch; there,
                  // parsing stops and an empty string is returned.
                  _res = _recordToSplit.Substring((_nextStartField - 1));
                  _nextStartField = -1;
                } // else
              } // if
            } // try
            catch
            {
              _nextStartField = -1;
              return string.Empty;
            } // catch
        
            return _res;
          } // GetField
        
          /// <summary>
          /// smallestLength is a minimum, not a maximum: a shorter buffer is padded up to it, and a
          /// longer one is never cut.
          /// </summary>
          private string GetRecord(short smallestLength)
          {
            string _res = string.Empty;
        
            if (_recordToBuild.Length < smallestLength)
            {
              if (smallestLength > 0)
              {
                // After PadRight the string is exactly smallestLength long, so the Substring
                // returns it unchanged.
                _res = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
              }
              else
              {
                _res = _recordToBuild;
              }
            }
            else
            {
              _res = _recordToBuild;
            }
        
            return _res;
          } // GetRecord
        
        #endregion
        
    } // DemVL
} // QuaveVik.Zalvero.Common.Objects
