/*
 * Maps one fixed-width text record onto twenty string properties and back: nineteen fixed fields
 * fill the first 1331 characters, and VarPortion takes whatever follows. Reading tRecBuffer walks
 * the field tables by index, pads each stored value to its width and joins the pieces. Writing
 * tRecBuffer cuts the string from left to right with a cursor and sends each piece through the
 * matching property setter, which caps it at the field width. The tables tFieldName, tFieldLength
 * and tFieldStartPosition must stay in step with tGetFieldValue, tSetFieldValue and each setter's
 * width. AutoTrimFields decides whether setters store values trimmed or padded, and changing it
 * reparses the current record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{

    [Serializable()]
    public class eFCtrl : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only the Dispose path reads and sets this flag; no property or record method checks it.
        /// </summary>
        private bool _disposed;

        #region Auto Trim Fields Properties
        /// <summary>
        /// GetAutoTrimmedField reads this on every setter call. False stores short values
        /// right-padded to full width, and true stores them with the spaces at both ends removed.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                // The flag must be stored before the self-assignment, because that setter sends
                // every field back through its property, where the new flag decides the stored
                // form. Example: AgencyCode held as AB plus eight spaces becomes AB when the flag
                // turns on, and it returns to ten characters when the flag turns off. Leading
                // spaces are lost as well, since Trim works on both ends.
                _autoTrimFields = value;
                // forces the record to be rebuilt with the necessary padding/trimming based on the AutoTrimFields setting
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion  

        #region Table's Metadata Properties
        /// <summary>
        /// This is the width of the fixed part. The nineteen non-VarPortion widths in tFieldLength
        /// add up to 1331, which is also the start that tFieldStartPosition gives VarPortion.
        /// GetRecord uses it as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 1331;
        public int tFieldCount => _fieldCount;
        /// <summary>
        /// Field indexes run from 0 to 19, and the record loops stop at tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 20;

        public short tFixedRecLen => _fixedRecordLength;
        #endregion  

#region Record Properties
        #region Entire Record Property
        /// <summary>
        /// The getter always yields exactly 1331 characters followed by VarPortion. Each setter
        /// caps its value at the field width, and the getter pads it back up to that width, so no
        /// fixed field can shift a later one.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRow = string.Empty;

                // This resets the shared build buffer; without it, a second read would append to
                // the previous record.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // Fixed fields are padded here because, with AutoTrimFields on, they are
                    // stored trimmed. VarPortion is appended unpadded; padding it to the 15053
                    // that tFieldLength reports would add that many characters to every record.
                    if ((tFieldName(i) != "VarPortion"))
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)));
                    else if ((tFieldName(i) == "VarPortion"))
                        AddToRecord(tGetFieldValue(i));
                }
                // The built string is already at least 1331 long, so GetRecord only acts as a
                // floor here and never cuts off VarPortion text.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // This puts the cursor on the first character. GetField depends on the reset, so
                // the loop must come after it.
                PrepGetField(value);
                // Fields are cut in index order. If the input ends inside a field, that field and
                // every later one become empty rather than partial. Example: a 40-character input
                // fills eFileID (1-32) and eFileModule (33-35), but AgencyCode needs 36-45, so it
                // and all following fields get an empty cut. With AutoTrimFields off, the setters
                // then pad these to spaces. An empty or null input clears every field this way.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if ((tFieldName(i) == "VarPortion"))
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        #endregion        
        #region Field Properties

        private string _eFileID = string.Empty;
        public string eFileID { 
            get
            {
                return _eFileID;
            }
            set
            {
                // A value longer than 32 is cut to its first 32 characters and is not trimmed,
                // even with AutoTrimFields on; shorter values go through GetAutoTrimmedField. The
                // value must not be null, because value.Length is read first.
                _eFileID = (value.Length > 32) ? value.Substring(0, 32) : GetAutoTrimmedField(value, 32);
        } }
        private string _eFileModule = string.Empty;
        public string eFileModule { 
            get
            {
                return _eFileModule;
            }
            set
            {
                // This uses the same cut-or-trim rule as eFileID, with width 3. Every fixed
                // property below follows it with its own width, which must not exceed that field's
                // tFieldLength entry, or the getter's output would push later fields to the right.
                _eFileModule = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3);
            }
        }
        private string _agencyCode = string.Empty;
        public string AgencyCode { 
            get
            {
                return _agencyCode;
            }
            set
            {
                _agencyCode = (value.Length > 10) ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10);
        } }
        private string _unused = string.Empty;
        public string Unused { 
            get
            {
                return _unused;
            }
            set
            {
                _unused = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1);
        } }
        private string _generatedDate = string.Empty;
        public string GeneratedDate { 
            get
            {
                return _generatedDate;
            }
            set
            {
                _generatedDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _generatedTime = string.Empty;
        public string GeneratedTime { 
            get
            {
                return _generatedTime;
            }
            set
            {
                _generatedTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
        } }
        private string _generatedBy = string.Empty;
        public string GeneratedBy { 
            get
            {
                return _generatedBy;
            }
            set
            {
                _generatedBy = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _fileName = string.Empty;
        public string FileName { 
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = (value.Length > 500) ? value.Substring(0, 500) : GetAutoTrimmedField(value, 500);
        } }
        private string _totalCases = string.Empty;
        public string TotalCases { 
            get
            {
                return _totalCases;
            }
            set
            {
                _totalCases = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _createdDate = string.Empty;
        public string CreatedDate { 
            get
            {
                return _createdDate;
            }
            set
            {
                _createdDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _createdTime = string.Empty;
        public string CreatedTime { 
            get
            {
                return _createdTime;
            }
            set
            {
                _createdTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
        } }
        private string _createdID = string.Empty;
        public string CreatedID { 
            get
            {
                return _createdID;
            }
            set
            {
                _createdID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate { 
            get
            {
                return _modifiedDate;
            }
            set
            {
                _modifiedDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _modifiedTime = string.Empty;
        public string ModifiedTime { 
            get
            {
                return _modifiedTime;
            }
            set
            {
                _modifiedTime = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4);
        } }
        private string _modifiedID = string.Empty;
        public string ModifiedID { 
            get
            {
                return _modifiedID;
            }
            set
            {
                _modifiedID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7);
        } }
        private string _generatedThroughDate = string.Empty;
        public string GeneratedThroughDate { 
            get
            {
                return _generatedThroughDate;
            }
            set
            {
                _generatedThroughDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8);
        } }
        private string _individualCaseNum = string.Empty;
        public string IndividualCaseNum { 
            get
            {
                return _individualCaseNum;
            }
            set
            {
                _individualCaseNum = (value.Length > 20) ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20);
        } }
        private string _workstationName = string.Empty;
        public string WorkstationName { 
            get
            {
                return _workstationName;
            }
            set
            {
                _workstationName = (value.Length > 50) ? value.Substring(0, 50) : GetAutoTrimmedField(value, 50);
        } }
        private string _filler = string.Empty;
        public string Filler { 
            get
            {
                return _filler;
            }
            set
            {
                // Filler is stored like any other field, so whatever the source record carries in
                // characters 689 to 1331 survives a round trip.
                _filler = (value.Length > 643) ? value.Substring(0, 643) : GetAutoTrimmedField(value, 643);
        } }
        private string _varPortion = string.Empty;
        /// <summary>
        /// VarPortion is stored exactly as given, with no width cap, padding or trimming, even when
        /// AutoTrimFields is on. It is the only field whose length is unbounded.
        /// </summary>
        public string VarPortion { get => _varPortion; set => _varPortion = value; }
        #endregion

#endregion

        #region Contructors / Destructors
        /// <summary>
        /// Fields start as unpadded empty strings until a value passes through a setter. tRecBuffer
        /// still returns 1331 characters, because the getter pads each one.
        /// </summary>
        public eFCtrl()
        {
        } 
        
        /// <summary>
        /// This only marks the instance as disposed. The class holds only strings and value fields,
        /// and it behaves the same after Dispose as before.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
           
#region Record Procedures
        #region Field Information
        /// <summary>
        /// Maps indexes to names in record order, and numbers outside 0 to 19 give an empty string.
        /// tRecBuffer relies on index 19 returning VarPortion to switch to remainder handling; if
        /// that entry were renamed, VarPortion would be cut and padded at a fixed width of 15053.
        /// </summary>
        public string tFieldName(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "eFileID";
                case 1:
                    return "eFileModule";
                case 2:
                    return "AgencyCode";
                case 3:
                    return "Unused";
                case 4:
                    return "GeneratedDate";
                case 5:
                    return "GeneratedTime";
                case 6:
                    return "GeneratedBy";
                case 7:
                    return "FileName";
                case 8:
                    return "TotalCases";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "GeneratedThroughDate";
                case 16:
                    return "IndividualCaseNum";
                case 17:
                    return "WorkstationName";
                case 18:
                    return "Filler";
                case 19:
                    return "VarPortion";
                    default:
                    return string.Empty;
            }
        } // end function tFieldName
        
        /// <summary>
        /// This is the inverse of tFieldName. The switch matches names case-sensitively, and an
        /// unknown name gives -1.
        /// </summary>
        public short tFieldByName(
        string fieldName)
        {
            switch (fieldName) {
                case "eFileID":
                    return 0;
                case "eFileModule":
                    return 1;
                case "AgencyCode":
                    return 2;
                case "Unused":
                    return 3;
                case "GeneratedDate":
                    return 4;
                case "GeneratedTime":
                    return 5;
                case "GeneratedBy":
                    return 6;
                case "FileName":
                    return 7;
                case "TotalCases":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "GeneratedThroughDate":
                    return 15;
                case "IndividualCaseNum":
                    return 16;
                case "WorkstationName":
                    return 17;
                case "Filler":
                    return 18;
                case "VarPortion":
                    return 19;
                    default:
                    return -1;
            }
        } // end function tFieldByName
        
        /// <summary>
        /// Returns zero-based offsets, where each start equals the previous start plus its length:
        /// FileName at 65 plus 500 gives TotalCases at 565. The record code does not use this table
        /// and walks by lengths alone. An unknown index returns 0, the same as field 0, so check
        /// the number against tFieldCount first.
        /// </summary>
        public short tFieldStartPosition(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 35;
                case 3:
                    return 45;
                case 4:
                    return 46;
                case 5:
                    return 54;
                case 6:
                    return 58;
                case 7:
                    return 65;
                case 8:
                    return 565;
                case 9:
                    return 572;
                case 10:
                    return 580;
                case 11:
                    return 584;
                case 12:
                    return 591;
                case 13:
                    return 599;
                case 14:
                    return 603;
                case 15:
                    return 610;
                case 16:
                    return 618;
                case 17:
                    return 638;
                case 18:
                    return 688;
                case 19:
                    return 1331;
                    default:
                    return 0;
            }
        } // end function tFieldStartPosition
        
        /// <summary>
        /// These widths are used both to pad in the getter and to cut in the setter. Index 19
        /// reports 15053, but tRecBuffer never uses it for VarPortion; unknown indexes give 0.
        /// </summary>
        public short tFieldLength(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 32;
                case 1:
                    return 3;
                case 2:
                    return 10;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 500;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 20;
                case 17:
                    return 50;
                case 18:
                    return 643;
                case 19:
                    return 15053;
                    default:
                    return 0;
            }
        } // end function tFieldLength
        #endregion
        #region Get Field Data
        /// <summary>
        /// Returns the stored form, so with AutoTrimFields off, fixed values come back padded to
        /// width. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(
        short fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return eFileID;
                case 1:
                    return eFileModule;
                case 2:
                    return AgencyCode;
                case 3:
                    return Unused;
                case 4:
                    return GeneratedDate;
                case 5:
                    return GeneratedTime;
                case 6:
                    return GeneratedBy;
                case 7:
                    return FileName;
                case 8:
                    return TotalCases;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return GeneratedThroughDate;
                case 16:
                    return IndividualCaseNum;
                case 17:
                    return WorkstationName;
                case 18:
                    return Filler;
                case 19:
                    return VarPortion;
                    default:
                    return string.Empty;
            }
        }
        #endregion
        #region Set Field Data
        /// <summary>
        /// Routes each value through its property setter so that the width cap and trimming apply.
        /// A number with no case is ignored without error.
        /// </summary>
        public void tSetFieldValue(
        short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    eFileID = fieldValue;
                    break;
                case 1:
                    eFileModule = fieldValue;
                    break;
                case 2:
                    AgencyCode = fieldValue;
                    break;
                case 3:
                    Unused = fieldValue;
                    break;
                case 4:
                    GeneratedDate = fieldValue;
                    break;
                case 5:
                    GeneratedTime = fieldValue;
                    break;
                case 6:
                    GeneratedBy = fieldValue;
                    break;
                case 7:
                    FileName = fieldValue;
                    break;
                case 8:
                    TotalCases = fieldValue;
                    break;
                case 9:
                    CreatedDate = fieldValue;
                    break;
                case 10:
                    CreatedTime = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    ModifiedDate = fieldValue;
                    break;
                case 13:
                    ModifiedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    GeneratedThroughDate = fieldValue;
                    break;
                case 16:
                    IndividualCaseNum = fieldValue;
                    break;
                case 17:
                    WorkstationName = fieldValue;
                    break;
                case 18:
                    Filler = fieldValue;
                    break;
                case 19:
                    VarPortion = fieldValue;
                    break;
            }
        } // end sub tSetFieldValue
        #endregion
            
        /// <summary>
        /// Every index from 0 through tFieldCount is passed to tSetFieldValue, and the last one has
        /// no case there, so it is ignored. With AutoTrimFields off, each fixed field ends up as
        /// spaces of its width; with it on, each becomes empty. VarPortion is emptied either way.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Types are compared by simple name only, and the buffer is read through this class's own
        /// tRecBuffer property info. A different class with the same name makes that read throw,
        /// and the catch then clears this record. The copied text is reparsed under this object's
        /// AutoTrimFields, so a padded source becomes trimmed here when the flag is on.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        // if object types match then simply set string buffer contents and let property do the work
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer")
                            .GetValue(sourceRecObj, null);
                    else
                        tRecBuffer = string.Empty; // object types do not match - clear properties of object
                }
                else
                    tRecBuffer = string.Empty; // clear properties of object if source object is null
            }
            catch (Exception)
            {
                // clear if the buffer of the source object cannot be read
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This is only reached for values no longer than the width. With the flag on, a value with
        /// one leading space before 12 is stored as just 12. With it off, the value is
        /// right-padded, and an empty value becomes as many spaces as the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// This is a per-instance build buffer used by PrepAddToRecord, AddToRecord and GetRecord,
        /// and the getter calls them in that order.
        /// </summary>
        private string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
            
        /// <summary>
        /// tRecBuffer always calls this with the default length of 0, so the text is appended as
        /// given and the caller does the padding.
        /// </summary>
        private void AddToRecord(string field, short fieldLength = 0)
        {
            if (fieldLength > 0)
                _recordToBuild = $"{_recordToBuild}{field.PadRight(fieldLength)}";
            else
                _recordToBuild = $"{_recordToBuild}{field}";
        }
            
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// This is a one-based cursor into _recordToSplit. A value of -1 means the record is used
        /// up, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 1;
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
            
        /// <summary>
        /// A positive length cuts that many characters and moves the cursor; zero or a negative
        /// length takes the rest and ends the cursor. Example: with a 1331-character record,
        /// Filler's cut moves the cursor to 1332, which is past the end, so VarPortion gets an
        /// empty string. With 1400 characters, the cursor stays at 1332 and VarPortion receives the
        /// last 69.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField +=  fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a cut past the end or a null record, ends the cursor, so
                // the current field and all later ones come back empty instead of shifted.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }
            
        /// <summary>
        /// Pads a short build up to smallestLength but never shortens a longer one, so VarPortion
        /// text is kept in full.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    record = _recordToBuild;
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
        #endregion
    }
}
