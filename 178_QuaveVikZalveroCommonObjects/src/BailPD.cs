using System;
namespace QuaveVik.Zalvero.Common.Objects
{

    /// <summary>
    ///
    /// Description: BailPD Property Description
    ///
    ///              The Bail Property Description sets out the fields for the BailPD record.
    ///              This record holds the Associated Court, Date and time stamps for a bailed arrestee.
    ///              An arrestee can have zero or many bail records.
    ///
    /// </summary>
    [Serializable]
    public class BailPD : IDisposable, IZalveroCommonObject
    {
        #region      private constants... record size
        /// <summary>
        /// Equals the start of Filler (534) plus its width (50), and also the sum of all
        /// tFieldLength values. The packed record is padded to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 584;
        /// <summary>
        /// Must equal the number of indexes handled by the switch tables below. tClearRec and both
        /// halves of tRecBuffer loop from 0 to this value minus one.
        /// </summary>
        private Int32 _fieldCount = 24;
        #endregion


        #region      private member data
        bool _disposed;
        #endregion
        #region      private member data... backing store for the public properties
        //
        //private member data... backing store for the public properties
        //
        // Bail IDs: Court Case No : C20
        private string _arrestNum = string.Empty;
        // Court: Court : C10
        private string _courtCode = string.Empty;
        // Orig agency: To identify the Bail R/S : C10
        private string _origAgencyCode = string.Empty;
        // Bail Hdr: Set Date : C8
        private string _bailSetDate = string.Empty;
        // Bail Hdr: Set Time : C4
        private string _bailSetTime = string.Empty;
        // Bail Hdr: Personnel ID : C7
        private string _bailSetByID = string.Empty;
        // Bail Hdr: Set by Name (Fname Lname or Description) : C40
        private string _bailSetByDesc = string.Empty;
        // Bail Hdr: Set by method (V, W or L = Voice, Written or Lodged) : C4
        private string _bailSetMethod = string.Empty;
        // Bail Hdr: Admin Fee - n6.2 $nnnn.cc -- stored without decimal place $0000.$$ : C8
        private string _adminFee = string.Empty;
        // Bail Hdr: Total Bail Paid - n6.4 $nnnnnn.nnnn - stored without decimal place nnnnnnnnnnnn : C12
        private string _totalBailPaid = string.Empty;
        // Bail HdrAcknowledged on: Set by description, freeform -- we suggest you break up into 10 20 30 length fields for maximum display formatability : C200
        private string _bailDescription = string.Empty;
        // Bail HdrComment: Any comments associated with setting the hearing or hearing by %60 Phases - each Phase is 20 chars each in real world example above : C120
        private string _bailComment = string.Empty;
        // Prosecutor First Name : C14
        private string _prosecutorFirstName = string.Empty;
        // Prosecutor Middle Name : C14
        private string _prosecutorMiddleName = string.Empty;
        // Prosecutor Last Name : C20
        private string _prosecutorLastName = string.Empty;
        // Bail Paid Y/N/Partial : C1
        private string _bailPaidYN = string.Empty;
        // Modified Date : C8
        private string _modifiedDate = string.Empty;
        // Modified Time : C4
        private string _modifiedTime = string.Empty;
        // Modified by Personnel ID : C7
        private string _modifiedID = string.Empty;
        // created Date : C8
        private string _createdDate = string.Empty;
        // Created Time : C4
        private string _createdTime = string.Empty;
        // created by Personnel ID : C7
        private string _createdID = string.Empty;
        // create by Sequence #, uniquely identify an entry for within the Court Ref. : C4
        private string _courtRefBailDocketSeq = string.Empty;
        // Reserved .... filler to round out rec to 584 : C50
        private string _filler = string.Empty;
        #endregion
        #region      ctor/dtor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BailPD()
        {
        }


        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        /// <param name="disposing">
        /// If true, managed and unmanaged resources are disposed.
        /// If false, only unmanaged resources are released.
        /// </param>
        private void Dispose(bool disposing)
        {
            // Only the flag is set and the class holds nothing to release, so repeated calls have
            // no further effect.
            if (!(_disposed))
                _disposed = true;
        }

        #endregion


        #region      public:  tFieldName(), tFieldByName()

        //
        //public:  tFieldName, tFieldByName, tFieldStartPosition, tFieldLength
        //


        /// <summary>
        /// Returns the name of a field given its specified position or index.
        /// </summary>
        /// <param name="fieldNumber">The fields position or index.</param>
        /// <returns>The corresponding fields name.</returns>
        /// <remarks>
        /// <para>parameter : fieldNumber (Int16)</para>
        /// </remarks>
        public string tFieldName(Int16 fieldNumber)
        {
            // Indexes here must stay in step with tFieldByName, tFieldStartPosition, tFieldLength,
            // tGetFieldValue and tSetFieldValue. An index outside 0 to 23 gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "ArrestNum";
                case 1:
                    return "CourtCode";
                case 2:
                    return "OrigAgencyCode";
                case 3:
                    return "BailSetDate";
                case 4:
                    return "BailSetTime";
                case 5:
                    return "BailSetByID";
                case 6:
                    return "BailSetByDesc";
                case 7:
                    return "BailSetMethod";
                case 8:
                    return "AdminFee";
                case 9:
                    return "TotalBailPaid";
                case 10:
                    return "BailDescription";
                case 11:
                    return "BailComment";
                case 12:
                    return "ProsecutorFirstName";
                case 13:
                    return "ProsecutorMiddleName";
                case 14:
                    return "ProsecutorLastName";
                case 15:
                    return "BailPaidYN";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "ModifiedID";
                case 19:
                    return "CreatedDate";
                case 20:
                    return "CreatedTime";
                case 21:
                    return "CreatedID";
                case 22:
                    return "CourtRefBailDocketSeq";
                case 23:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Returns the position or index of a field given it's unique name.
        /// </summary>
        /// <param name="fieldName">The fields name.</param>
        /// <returns>The corresponding fields position or index, or -1 if unknown.</returns>
        /// <remarks>
        /// <para>parameter : fieldName (System.String)</para>
        /// </remarks>
        public Int16 tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. A null or unknown name falls to the default
            // and gives -1.
            switch (fieldName)
            {
                case "ArrestNum":
                    return 0;
                case "CourtCode":
                    return 1;
                case "OrigAgencyCode":
                    return 2;
                case "BailSetDate":
                    return 3;
                case "BailSetTime":
                    return 4;
                case "BailSetByID":
                    return 5;
                case "BailSetByDesc":
                    return 6;
                case "BailSetMethod":
                    return 7;
                case "AdminFee":
                    return 8;
                case "TotalBailPaid":
                    return 9;
                case "BailDescription":
                    return 10;
                case "BailComment":
                    return 11;
                case "ProsecutorFirstName":
                    return 12;
                case "ProsecutorMiddleName":
                    return 13;
                case "ProsecutorLastName":
                    return 14;
                case "BailPaidYN":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "ModifiedID":
                    return 18;
                case "CreatedDate":
                    return 19;
                case "CreatedTime":
                    return 20;
                case "CreatedID":
                    return 21;
                case "CourtRefBailDocketSeq":
                    return 22;
                case "Filler":
                    return 23;
                default:
                    return -1;
            }
        }

        #endregion
        #region      public tFieldStartPosition, tFieldLength
        /// <summary>
        /// Returns the starting position in bytes for the start of a field given it's index or position.
        /// </summary>
        /// <param name="fieldNumber">The fields position or index.</param>
        /// <returns>The starting position or start index for the given field.</returns>
        /// <remarks>
        /// <para>parameter : fieldNumber (System.Int16)</para>
        /// </remarks>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Offsets are zero-based, each the previous start plus the previous width;
            // BailSetByDesc starts at 59 = 52 + 7. An unknown index gives 0, the same as
            // ArrestNum.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 30;
                case 3:
                    return 40;
                case 4:
                    return 48;
                case 5:
                    return 52;
                case 6:
                    return 59;
                case 7:
                    return 99;
                case 8:
                    return 103;
                case 9:
                    return 111;
                case 10:
                    return 123;
                case 11:
                    return 323;
                case 12:
                    return 443;
                case 13:
                    return 457;
                case 14:
                    return 471;
                case 15:
                    return 491;
                case 16:
                    return 492;
                case 17:
                    return 500;
                case 18:
                    return 504;
                case 19:
                    return 511;
                case 20:
                    return 519;
                case 21:
                    return 523;
                case 22:
                    return 530;
                case 23:
                    return 534;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the length of a field in a fixed length record given it's index or position.
        /// </summary>
        /// <param name="fieldNumber">The fields position or index.</param>
        /// <returns>The fields length.</returns>
        /// <remarks>
        /// <para>parameter : fieldNumber (System.Int16)</para>
        /// </remarks>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // An unknown index gives 0. These widths add up to 584 and match the limits in the
            // property setters, so change both together.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 10;
                case 2:
                    return 10;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 40;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 12;
                case 10:
                    return 200;
                case 11:
                    return 120;
                case 12:
                    return 14;
                case 13:
                    return 14;
                case 14:
                    return 20;
                case 15:
                    return 1;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 7;
                case 22:
                    return 4;
                case 23:
                    return 50;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Gets the number of total fields this object contains.
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets this fixed length objects length.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        #endregion
        #region      public tGetFieldValue:  Get a fields value, based on the field position passed in.
        /// <summary>
        /// Returns a field value given an index or position for that particular field.
        /// </summary>
        /// <param name="fieldNumber">The fields position or index.</param>
        /// <returns>The fields value.</returns>
        /// <remarks>
        /// <para>parameter : fieldNumber (System.Int16)</para>
        /// </remarks>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ArrestNum;
                case 1:
                    return CourtCode;
                case 2:
                    return OrigAgencyCode;
                case 3:
                    return BailSetDate;
                case 4:
                    return BailSetTime;
                case 5:
                    return BailSetByID;
                case 6:
                    return BailSetByDesc;
                case 7:
                    return BailSetMethod;
                case 8:
                    return AdminFee;
                case 9:
                    return TotalBailPaid;
                case 10:
                    return BailDescription;
                case 11:
                    return BailComment;
                case 12:
                    return ProsecutorFirstName;
                case 13:
                    return ProsecutorMiddleName;
                case 14:
                    return ProsecutorLastName;
                case 15:
                    return BailPaidYN;
                case 16:
                    return ModifiedDate;
                case 17:
                    return ModifiedTime;
                case 18:
                    return ModifiedID;
                case 19:
                    return CreatedDate;
                case 20:
                    return CreatedTime;
                case 21:
                    return CreatedID;
                case 22:
                    return CourtRefBailDocketSeq;
                case 23:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        #endregion
        #region      public tSetFieldValue:  Set a fields value, based on the field position and value passed in.
        /// <summary>
        /// Sets a field value at a given index or position for that particular field.
        /// </summary>
        /// <param name="fieldNumber">The fields position or index.</param>
        /// <param name="fieldValue">The fields value.</param>
        /// <remarks>
        /// <para>parameter : fieldNumber (System.Int16)</para>
        /// <para>parameter : fieldValue (System.String)</para>
        /// </remarks>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // An unknown index is ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    ArrestNum = fieldValue;
                    break;
                case 1:
                    CourtCode = fieldValue;
                    break;
                case 2:
                    OrigAgencyCode = fieldValue;
                    break;
                case 3:
                    BailSetDate = fieldValue;
                    break;
                case 4:
                    BailSetTime = fieldValue;
                    break;
                case 5:
                    BailSetByID = fieldValue;
                    break;
                case 6:
                    BailSetByDesc = fieldValue;
                    break;
                case 7:
                    BailSetMethod = fieldValue;
                    break;
                case 8:
                    AdminFee = fieldValue;
                    break;
                case 9:
                    TotalBailPaid = fieldValue;
                    break;
                case 10:
                    BailDescription = fieldValue;
                    break;
                case 11:
                    BailComment = fieldValue;
                    break;
                case 12:
                    ProsecutorFirstName = fieldValue;
                    break;
                case 13:
                    ProsecutorMiddleName = fieldValue;
                    break;
                case 14:
                    ProsecutorLastName = fieldValue;
                    break;
                case 15:
                    BailPaidYN = fieldValue;
                    break;
                case 16:
                    ModifiedDate = fieldValue;
                    break;
                case 17:
                    ModifiedTime = fieldValue;
                    break;
                case 18:
                    ModifiedID = fieldValue;
                    break;
                case 19:
                    CreatedDate = fieldValue;
                    break;
                case 20:
                    CreatedTime = fieldValue;
                    break;
                case 21:
                    CreatedID = fieldValue;
                    break;
                case 22:
                    CourtRefBailDocketSeq = fieldValue;
                    break;
                case 23:
                    Filler = fieldValue;
                    break;
            }
        }
        #endregion
        #region      public tClearRec:  Clears out any field values.
        /// <summary>
        /// Clears out any field values.
        /// </summary>
        /// <remarks>
        /// <para>Assigns the empty string to each field.</para>
        /// </remarks>
        public void tClearRec()
        {
            // Goes through the setters rather than the backing fields. With AutoTrimFields off, a
            // cleared field therefore holds spaces to its full width, for example twenty spaces in
            // ArrestNum, not an empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        #endregion
        #region      public tClone

        /// <summary>
        /// Clones an object which has the same structure as this object.
        /// </summary>
        /// <param name="sourceRecObj">The object to clone from.</param>
        /// <remarks>
        /// <para>parameter: sourceRecObj (System.Object)</para>
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            // call sets/gets to apply the appropriate any autotrimming
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared. The copy goes through the source's
                    // packed buffer and this object's tRecBuffer setter. Truncation and trimming
                    // therefore follow this object's AutoTrimFields, not the source's.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's tRecBuffer is read by name through reflection, using the
                        // property looked up on this object's type.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type name clears the record the same way a null
                        // source does.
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
                // On any failure the record is reset from an empty buffer, which sets every field
                // to empty through its setter.
                tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region      private generic methods
        /// <summary>
        /// Only reached with values no longer than fieldLength, because each setter cuts longer
        /// values first. With trimming off the value is padded to full width, so "AB" for CourtCode
        /// becomes "AB" plus eight spaces. With it on, spaces are stripped from both ends.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// A length of zero or less appends the text as given. tRecBuffer uses this after padding
        /// each field itself.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }


        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, and GetField subtracts 1 before calling Substring. A value
            // of 0 or -1 means nothing more is to be read.
            _nextStartField = 1;
        }


        /// <summary>
        /// Reads the next fieldLength characters from a single left-to-right cursor.
        /// tFieldStartPosition is never consulted here, so field positions come only from reading
        /// the lengths in index order. Once the cursor passes the end it becomes -1, and every
        /// later call returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string tempStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // A record shorter than its fields makes Substring throw. The catch then
                        // returns empty for that field and, with the cursor at -1, for every field
                        // after it. For a 500 character record, ModifiedDate (start 492, width 8)
                        // still fits and the cursor lands on 501. ModifiedTime through Filler then
                        // all come back empty.
                        tempStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // For a full 584 character record the cursor ends at 585 after Filler. It
                        // is set to -1 here even when nothing is missing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record and ends the read.
                        tempStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return tempStr;
        }


        /// <summary>
        /// Pads to smallestLength when the built record is shorter; a longer record is returned
        /// whole.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string tempStr = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    tempStr = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tempStr = _recordToBuild;
            }
            else
            {
                tempStr = _recordToBuild;
            }
            return tempStr;
        }
        #endregion
        #region      private member data... for GetField, AddToRecord/PrepAddToRecord
        /// <summary>
        /// Working state shared by the pack and unpack helpers. Reading tRecBuffer writes
        /// _recordToBuild, and setting it moves _nextStartField. One instance should therefore not
        /// be packed or unpacked from two threads at once.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;
        private string _recordToBuild;
        #endregion


        #region      public AutoTrimFields
        /// <summary>
        /// Gets and sets whether or not individual fields are automatically trimmed.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the buffer to itself packs every field and parses it back through
                // the setters under the new mode, so the flag must be set first. Turning trimming
                // on makes CourtCode "AB" plus eight spaces into "AB"; turning it off pads it back
                // to ten characters. Leading spaces are trimmed too and do not come back.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Off by default, so fields are stored padded to their full width.
        /// </summary>
        private bool _autoTrimFields = false;

        #endregion
        #region      public tRecBuffer
        /// <summary>
        /// Gets and sets the entire fixed length record as a composite of all fields with the given types lengths.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRecord = string.Empty;
                PrepAddToRecord();
                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    // No field in this record is named "VarPortion", so every field takes this
                    // branch.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width here and appended with -1, so
                        // AddToRecord adds no more padding. PadRight never shortens, so offsets
                        // stay aligned only because the setters cap each value at its width.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With every field at its width the built string is already 584 long. GetRecord
                // pads a shorter string and never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are taken in index order from one cursor, so the order in tFieldName and
                // tFieldLength must match the byte layout in tFieldStartPosition. A null or empty
                // value makes the first read fail. Every field is then set to empty through its
                // setter.
                PrepGetField(value);
                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value goes through its property setter, so truncation and the
                        // AutoTrimFields rule apply to text parsed from a record as well.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        #endregion


        #region      public ArrestNum
        /// <summary>
        /// Gets and sets the field named ArrestNum.
        /// </summary>
        public string ArrestNum
        {
            get { return _arrestNum; }
            set
            {
                // Every setter follows the same rule. A value over the field width is cut to that
                // width and is not trimmed, even when AutoTrimFields is on; any other value is
                // trimmed or padded by GetAutoTrimmedField. A null value throws here, when Length
                // is read.
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    _arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        #endregion
        #region      public CourtCode
        /// <summary>
        /// Gets and sets the field named CourtCode.
        /// </summary>
        public string CourtCode
        {
            get { return _courtCode; }
            set
            {
                if (value.Length > 10)
                {
                    _courtCode = value.Substring(0, 10);
                }
                else
                {
                    _courtCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        #endregion


        #region      public OrigAgencyCode
        /// <summary>
        /// Gets and sets the field named OrigAgencyCode.
        /// </summary>
        public string OrigAgencyCode
        {
            get { return _origAgencyCode; }
            set
            {
                if (value.Length > 10)
                {
                    _origAgencyCode = value.Substring(0, 10);
                }
                else
                {
                    _origAgencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        #endregion
        #region      public BailSetDate
        /// <summary>
        /// Gets and sets the field named BailSetDate.
        /// </summary>
        public string BailSetDate
        {
            get { return _bailSetDate; }
            set
            {
                if (value.Length > 8)
                {
                    _bailSetDate = value.Substring(0, 8);
                }
                else
                {
                    _bailSetDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion


        #region      public BailSetTime
        /// <summary>
        /// Gets and sets the field named BailSetTime.
        /// </summary>
        public string BailSetTime
        {
            get { return _bailSetTime; }
            set
            {
                if (value.Length > 4)
                {
                    _bailSetTime = value.Substring(0, 4);
                }
                else
                {
                    _bailSetTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion
        #region      public BailSetByID
        /// <summary>
        /// Gets and sets the field named BailSetByID.
        /// </summary>
        public string BailSetByID
        {
            get { return _bailSetByID; }
            set
            {
                if (value.Length > 7)
                {
                    _bailSetByID = value.Substring(0, 7);
                }
                else
                {
                    _bailSetByID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        #endregion


        #region      public BailSetByDesc
        /// <summary>
        /// Gets and sets the field named BailSetByDesc.
        /// </summary>
        public string BailSetByDesc
        {
            get { return _bailSetByDesc; }
            set
            {
                if (value.Length > 40)
                {
                    _bailSetByDesc = value.Substring(0, 40);
                }
                else
                {
                    _bailSetByDesc = GetAutoTrimmedField(value, 40);
                }
            }
        }
        #endregion
        #region      public BailSetMethod
        /// <summary>
        /// Gets and sets the field named BailSetMethod.
        /// </summary>
        public string BailSetMethod
        {
            get { return _bailSetMethod; }
            set
            {
                if (value.Length > 4)
                {
                    _bailSetMethod = value.Substring(0, 4);
                }
                else
                {
                    _bailSetMethod = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion


        #region      public AdminFee
        /// <summary>
        /// Gets and sets the field named AdminFee.
        /// </summary>
        public string AdminFee
        {
            get { return _adminFee; }
            set
            {
                if (value.Length > 8)
                {
                    _adminFee = value.Substring(0, 8);
                }
                else
                {
                    _adminFee = GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion
        #region      public TotalBailPaid
        /// <summary>
        /// Gets and sets the field named TotalBailPaid.
        /// </summary>
        public string TotalBailPaid
        {
            get { return _totalBailPaid; }
            set
            {
                if (value.Length > 12)
                {
                    _totalBailPaid = value.Substring(0, 12);
                }
                else
                {
                    _totalBailPaid = GetAutoTrimmedField(value, 12);
                }
            }
        }
        #endregion


        #region      public BailDescription
        /// <summary>
        /// Gets and sets the field named BailDescription.
        /// </summary>
        public string BailDescription
        {
            get { return _bailDescription; }
            set
            {
                if (value.Length > 200)
                {
                    _bailDescription = value.Substring(0, 200);
                }
                else
                {
                    _bailDescription = GetAutoTrimmedField(value, 200);
                }
            }
        }
        #endregion
        #region      public BailComment
        /// <summary>
        /// Gets and sets the field named BailComment.
        /// </summary>
        public string BailComment
        {
            get { return _bailComment; }
            set
            {
                if (value.Length > 120)
                {
                    _bailComment = value.Substring(0, 120);
                }
                else
                {
                    _bailComment = GetAutoTrimmedField(value, 120);
                }
            }
        }
        #endregion


        #region      public ProsecutorFirstName
        /// <summary>
        /// Gets and sets the field named ProsecutorFirstName.
        /// </summary>
        public string ProsecutorFirstName
        {
            get { return _prosecutorFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    _prosecutorFirstName = value.Substring(0, 14);
                }
                else
                {
                    _prosecutorFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        #endregion
        #region      public ProsecutorMiddleName
        /// <summary>
        /// Gets and sets the field named ProsecutorMiddleName.
        /// </summary>
        public string ProsecutorMiddleName
        {
            get { return _prosecutorMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    _prosecutorMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _prosecutorMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        #endregion


        #region      public ProsecutorLastName
        /// <summary>
        /// Gets and sets the field named ProsecutorLastName.
        /// </summary>
        public string ProsecutorLastName
        {
            get { return _prosecutorLastName; }
            set
            {
                if (value.Length > 20)
                {
                    _prosecutorLastName = value.Substring(0, 20);
                }
                else
                {
                    _prosecutorLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        #endregion
        #region      public BailPaidYN
        /// <summary>
        /// Gets and sets the field named BailPaidYN.
        /// </summary>
        public string BailPaidYN
        {
            get { return _bailPaidYN; }
            set
            {
                // With a width of one only the first character is kept, so "Partial" is stored as
                // "P".
                if (value.Length > 1)
                {
                    _bailPaidYN = value.Substring(0, 1);
                }
                else
                {
                    _bailPaidYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region      public ModifiedDate
        /// <summary>
        /// Gets and sets the field named ModifiedDate.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion
        #region      public ModifiedTime
        /// <summary>
        /// Gets and sets the field named ModifiedTime.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion


        #region      public ModifiedID
        /// <summary>
        /// Gets and sets the field named ModifiedID.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        #endregion
        #region      public CreatedDate
        /// <summary>
        /// Gets and sets the field named CreatedDate.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion


        #region      public CreatedTime
        /// <summary>
        /// Gets and sets the field named CreatedTime.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion
        #region      public CreatedID
        /// <summary>
        /// Gets and sets the field named CreatedID.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        #endregion


        #region      public CourtRefBailDocketSeq
        /// <summary>
        /// Gets and sets the field named CourtRefBailDocketSeq.
        /// </summary>
        public string CourtRefBailDocketSeq
        {
            get { return _courtRefBailDocketSeq; }
            set
            {
                if (value.Length > 4)
                {
                    _courtRefBailDocketSeq = value.Substring(0, 4);
                }
                else
                {
                    _courtRefBailDocketSeq = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion
        #region      public Filler
        /// <summary>
        /// Gets and sets the field named Filler.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Fifty characters of filler bring the record from 534 to 584.
                if (value.Length > 50)
                {
                    _filler = value.Substring(0, 50);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 50);
                }
            }
        }
        #endregion


    }// class
}// namespace
