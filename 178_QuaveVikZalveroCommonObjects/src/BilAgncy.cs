/*
 * Holds one BilAgncy record as 21 string fields and moves it to and from one fixed-width line of
 * 358 characters. Property setters cut or pad each value to its width. The number-indexed methods
 * give each field's name, width, start and value, so loops can visit fields 0 to 20 in line order.
 * The tRecBuffer getter concatenates the padded values through a shared build buffer, and its
 * setter splits text left to right with a 1-based cursor, so each Prep call must precede the calls
 * it sets up. AutoTrimFields switches stored values between padded and trimmed form.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    //--- Begin property declarations ---
    [Serializable()]
    public class BilAgncy : IDisposable, IZalveroCommonObject
    {
        //--- Begin internal vars/properties ---

        // IDisposable
        private bool _disposed = false;

        // Formatting
        private bool _autoTrimFields;

        /// <summary>
        /// Selects how setters store input that fits its width: trimmed at both ends when true,
        /// right-padded with spaces when false. Input wider than the field is cut in either mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;

                // Round-trips the record through its 358-character line so that values set earlier
                // are reformatted under the new mode. Setting the flag first is what makes the
                // reparse use it. A Jur stored as "AB " thus becomes "AB" when trimming is turned
                // on.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Line width: the 21 widths in tFieldLength sum to 358, and Filler starts at 319 with
        /// width 39, ending at the last character.
        /// </summary>
        private short _fixedRecordLength = 358;

        /// <summary>
        /// Bound for all loops over field numbers, which run 0 to 20.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, which each list 0 through 20.
        /// </summary>
        private int _fieldCount = 21;

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Get yields the full line from the current values. Set overwrites all 21 values from the
        /// text given, so fields beyond the end of a short text become blank instead of keeping
        /// their earlier values.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRecord = string.Empty;

                // Empties the build buffer first; AddToRecord only appends, so skipping this would
                // grow the line on every read.
                this.PrepAddToRecord();

                // Fields go out in number order, which places each at its tFieldStartPosition
                // offset.
                for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
                {
                    if (this.tFieldName(FieldCounter) != "VarPortion")
                    {
                        // Padding happens here, and AddToRecord gets -1 so it appends the text
                        // unchanged. No setter stores more than its width, so every field
                        // contributes exactly its width and the joined line is 358 characters.
                        this.AddToRecord(this.tGetFieldValue(FieldCounter).PadRight(this.tFieldLength(FieldCounter)), -1);
                    }
                    else if (this.tFieldName(FieldCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(FieldCounter), -1);
                    }
                }

                // GetRecord only pads to 358; it does not shorten a longer buffer.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the cursor at the first character of the text. The loop must visit fields
                // in order, since each GetField call resumes where the last one ended.
                this.PrepGetField(value);

                for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
                {
                    if (this.tFieldName(FieldCounter) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters. When the text runs
                        // out, that field and all later ones come back empty before the setter
                        // pads or trims them. A 110-character text, for instance, fills ID, Desc
                        // and Addr1 (5 + 80 + 25 = 110) and leaves Addr2 onward blank.
                        this.tSetFieldValue(FieldCounter, this.GetField(this.tFieldLength(FieldCounter)));
                    }
                    else if (this.tFieldName(FieldCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(FieldCounter, this.GetField(-1));
                    }
                }
            }
        }

        //--- Begin field properties ---

        //Backing Fields
        private string _iD = string.Empty;
        /// <summary>
        /// As with _iD above, every backing value starts empty rather than as spaces, so getters
        /// return empty strings until a setter or a tRecBuffer write runs.
        /// </summary>
        private string _desc = string.Empty;
        private string _addr1 = string.Empty;
        private string _addr2 = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _phone = string.Empty;
        private string _attention = string.Empty;
        private string _aorI = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _roomChargeCode = string.Empty;
        private string _transportChargeCode = string.Empty;
        private string _billLastDayYN = string.Empty;
        private string _filler = string.Empty;

        //Fields
        public string ID
        {
            get
            {
                return _iD;
            }
            set
            {
                // Reading Length first means a null value throws. Input over 5 characters is cut
                // to the first 5 without trimming, even with AutoTrimFields on. Input of 5 or
                // fewer goes through GetAutoTrimmedField, so "AB" is stored as "AB   ", or as "AB"
                // when trimming.
                if (value.Length > 5)
                {
                    _iD = value.Substring(0, 5);
                }
                else
                {
                    _iD = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                // Width 80, shared with Attention: an 85-character text keeps its first 80, and a
                // shorter one is padded on the right to 80 unless trimming is on.
                if (value.Length > 80)
                {
                    _desc = value.Substring(0, 80);
                }
                else
                {
                    _desc = this.GetAutoTrimmedField(value, 80);
                }
            }
        }

        public string Addr1
        {
            get
            {
                return _addr1;
            }
            set
            {
                // Width 25, the same as Addr2 and City.
                if (value.Length > 25)
                {
                    _addr1 = value.Substring(0, 25);
                }
                else
                {
                    _addr1 = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string Addr2
        {
            get
            {
                return _addr2;
            }
            set
            {
                if (value.Length > 25)
                {
                    _addr2 = value.Substring(0, 25);
                }
                else
                {
                    _addr2 = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                // Width 3; longer input keeps its first 3 characters, and nothing checks the
                // content.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                // Width 2: "ABC" is stored as "AB"; there is no check against a list of codes.
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                // Width 10. Text of exactly 10 characters takes the else branch, so with trimming
                // on, any spaces at its ends are still removed.
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Phone
        {
            get
            {
                return _phone;
            }
            set
            {
                // Width 14, kept as free text with no digit or format check.
                if (value.Length > 14)
                {
                    _phone = value.Substring(0, 14);
                }
                else
                {
                    _phone = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string Attention
        {
            get
            {
                return _attention;
            }
            set
            {
                // Width 80, like Desc.
                if (value.Length > 80)
                {
                    _attention = value.Substring(0, 80);
                }
                else
                {
                    _attention = this.GetAutoTrimmedField(value, 80);
                }
            }
        }

        public string AorI
        {
            get
            {
                return _aorI;
            }
            set
            {
                // Width 1: longer input keeps only its first character, and the character is not
                // checked.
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

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Width 8; the date is plain text, and no format is enforced.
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

        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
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

        public string RoomChargeCode
        {
            get
            {
                return _roomChargeCode;
            }
            set
            {
                // Width 5, the same as TransportChargeCode and ID.
                if (value.Length > 5)
                {
                    _roomChargeCode = value.Substring(0, 5);
                }
                else
                {
                    _roomChargeCode = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string TransportChargeCode
        {
            get
            {
                return _transportChargeCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _transportChargeCode = value.Substring(0, 5);
                }
                else
                {
                    _transportChargeCode = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string BillLastDayYN
        {
            get
            {
                return _billLastDayYN;
            }
            set
            {
                // Width 1: "Yes" would be stored as "Y"; the letter is not checked.
                if (value.Length > 1)
                {
                    _billLastDayYN = value.Substring(0, 1);
                }
                else
                {
                    _billLastDayYN = this.GetAutoTrimmedField(value, 1);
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
                // Width 39. Filler is parsed and emitted like any named field, filling zero-based
                // positions 319 to 357, so its content survives a round trip.
                if (value.Length > 39)
                {
                    _filler = value.Substring(0, 39);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 39);
                }
            }
        }

        //--- Begin Class ---
        public BilAgncy()
        {
            // Init
        }

        //--- Begin Dispose ---

        public void Dispose()
        {
            // Sets the disposed flag and nothing else. The object holds only strings and flags,
            // and nothing outside Dispose reads _disposed, so it keeps working after Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        //--- Begin methods ---

        public string tFieldName(short fieldNumber)
        {
            // Maps numbers 0 to 20 to property names in line order, and anything else to an empty
            // string; tFieldByName holds the reverse mapping and must change with it.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "Desc";
                case 2:
                    return "Addr1";
                case 3:
                    return "Addr2";
                case 4:
                    return "Jur";
                case 5:
                    return "City";
                case 6:
                    return "State";
                case 7:
                    return "Zip";
                case 8:
                    return "Phone";
                case 9:
                    return "Attention";
                case 10:
                    return "AorI";
                case 11:
                    return "CreatedDate";
                case 12:
                    return "CreatedTime";
                case 13:
                    return "CreatedID";
                case 14:
                    return "ModifiedDate";
                case 15:
                    return "ModifiedTime";
                case 16:
                    return "ModifiedID";
                case 17:
                    return "RoomChargeCode";
                case 18:
                    return "TransportChargeCode";
                case 19:
                    return "BillLastDayYN";
                case 20:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive exact match. Unknown names, different casing and null all give -1, which
        /// the number-indexed methods answer with width 0, start 0, an empty value or an ignored
        /// set.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Desc":
                    return 1;
                case "Addr1":
                    return 2;
                case "Addr2":
                    return 3;
                case "Jur":
                    return 4;
                case "City":
                    return 5;
                case "State":
                    return 6;
                case "Zip":
                    return 7;
                case "Phone":
                    return 8;
                case "Attention":
                    return 9;
                case "AorI":
                    return 10;
                case "CreatedDate":
                    return 11;
                case "CreatedTime":
                    return 12;
                case "CreatedID":
                    return 13;
                case "ModifiedDate":
                    return 14;
                case "ModifiedTime":
                    return 15;
                case "ModifiedID":
                    return 16;
                case "RoomChargeCode":
                    return 17;
                case "TransportChargeCode":
                    return 18;
                case "BillLastDayYN":
                    return 19;
                case "Filler":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based start of each field, each equal to the previous start plus the previous
        /// width; for example, City is at 135 + 3 = 138. Nothing in tRecBuffer reads these, since
        /// it walks widths in sequence, so resizing a field means shifting every later start here
        /// by hand. Unknown numbers give 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 85;
                case 3:
                    return 110;
                case 4:
                    return 135;
                case 5:
                    return 138;
                case 6:
                    return 163;
                case 7:
                    return 165;
                case 8:
                    return 175;
                case 9:
                    return 189;
                case 10:
                    return 269;
                case 11:
                    return 270;
                case 12:
                    return 278;
                case 13:
                    return 282;
                case 14:
                    return 289;
                case 15:
                    return 297;
                case 16:
                    return 301;
                case 17:
                    return 308;
                case 18:
                    return 313;
                case 19:
                    return 318;
                case 20:
                    return 319;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // Field widths used by tRecBuffer for padding and splitting. Each must equal the limit
            // written into its property setter, or a value could be cut to one width and padded to
            // another. Unknown numbers give 0.
            switch (fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 80;
                case 2:
                    return 25;
                case 3:
                    return 25;
                case 4:
                    return 3;
                case 5:
                    return 25;
                case 6:
                    return 2;
                case 7:
                    return 10;
                case 8:
                    return 14;
                case 9:
                    return 80;
                case 10:
                    return 1;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 5;
                case 18:
                    return 5;
                case 19:
                    return 1;
                case 20:
                    return 39;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, already padded or trimmed by whatever AutoTrimFields
            // mode applied when it was set; unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.ID;
                case 1:
                    return this.Desc;
                case 2:
                    return this.Addr1;
                case 3:
                    return this.Addr2;
                case 4:
                    return this.Jur;
                case 5:
                    return this.City;
                case 6:
                    return this.State;
                case 7:
                    return this.Zip;
                case 8:
                    return this.Phone;
                case 9:
                    return this.Attention;
                case 10:
                    return this.AorI;
                case 11:
                    return this.CreatedDate;
                case 12:
                    return this.CreatedTime;
                case 13:
                    return this.CreatedID;
                case 14:
                    return this.ModifiedDate;
                case 15:
                    return this.ModifiedTime;
                case 16:
                    return this.ModifiedID;
                case 17:
                    return this.RoomChargeCode;
                case 18:
                    return this.TransportChargeCode;
                case 19:
                    return this.BillLastDayYN;
                case 20:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so width and trimming rules apply. Numbers
            // outside 0 to 20 are ignored without error, and a null value throws in the setter.
            switch (fieldNumber)
            {
                case 0:
                    this.ID = fieldValue;
                    break;
                case 1:
                    this.Desc = fieldValue;
                    break;
                case 2:
                    this.Addr1 = fieldValue;
                    break;
                case 3:
                    this.Addr2 = fieldValue;
                    break;
                case 4:
                    this.Jur = fieldValue;
                    break;
                case 5:
                    this.City = fieldValue;
                    break;
                case 6:
                    this.State = fieldValue;
                    break;
                case 7:
                    this.Zip = fieldValue;
                    break;
                case 8:
                    this.Phone = fieldValue;
                    break;
                case 9:
                    this.Attention = fieldValue;
                    break;
                case 10:
                    this.AorI = fieldValue;
                    break;
                case 11:
                    this.CreatedDate = fieldValue;
                    break;
                case 12:
                    this.CreatedTime = fieldValue;
                    break;
                case 13:
                    this.CreatedID = fieldValue;
                    break;
                case 14:
                    this.ModifiedDate = fieldValue;
                    break;
                case 15:
                    this.ModifiedTime = fieldValue;
                    break;
                case 16:
                    this.ModifiedID = fieldValue;
                    break;
                case 17:
                    this.RoomChargeCode = fieldValue;
                    break;
                case 18:
                    this.TransportChargeCode = fieldValue;
                    break;
                case 19:
                    this.BillLastDayYN = fieldValue;
                    break;
                case 20:
                    this.Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Each field is set to an empty string through its setter, ending as spaces of its
            // width, or empty when trimming is on.
            for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
            {
                this.tSetFieldValue(FieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies by taking the source's tRecBuffer line and parsing it into this object, so the
        /// result follows this object's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. The property comes from this type, so
                    // a different type sharing the name makes GetValue throw, which the catch
                    // handles by blanking this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Any other type, like a null source below, blanks this record rather than
                        // leaving it as it was.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Failures during the lookup or the copy also leave all fields blank.
                this.tRecBuffer = string.Empty;
            }
        }

        //--- Begin internal subs/functions ---

        //Get trimmed or readable version of string
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Every setter cuts wider input before calling this, so fieldValue never exceeds
            // fieldLength here. Trim strips spaces at both ends, turning "  AB " into "AB".
            // PadRight only appends, so in a width-5 field "AB" becomes "AB   ".
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        //Begin record building
        private void PrepAddToRecord()
        {
            // Needed before each build, because AddToRecord only appends to this buffer.
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Build buffer shared by the tRecBuffer getter, AddToRecord and GetRecord; it keeps the
        /// last line built until the next reset.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the piece to that width. Zero or negative appends it
            // unchanged, as tRecBuffer does with values it padded itself. Padding never shortens,
            // so a longer piece goes in whole.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        //Begin record splitting
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor counts from 1, and GetField subtracts 1 when calling Substring; any value
            // of 0 or less means the text is exhausted.
            _nextStartField = 1;
        }
        /// <summary>
        /// Split text, shared across the GetField calls of one tRecBuffer write.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// Starting at 0 makes GetField return empty until PrepGetField runs.
        /// </summary>
        private short _nextStartField = 0;

        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                // With the cursor at 0 or -1, the call returns empty and leaves the text alone.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch returns empty, so a partial field is discarded, not returned
                        // short. For example, 2 characters left against Phone's width of 14 yields
                        // an empty Phone and ends the split.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;

                        // Passing the end marks the text as used up, which also happens on an
                        // exact fit: after Filler in a 358-character line, the cursor is 359.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the text and ends the split.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null text or too few remaining characters end here; setting -1 keeps every
                // later field empty.
                _nextStartField = -1;

                return string.Empty;
            }

            return retVal;
        }

        //Complete record building/split setup
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            // Short buffers are padded with spaces to smallestLength, and the Substring keeps
            // exactly that width. A buffer at or over smallestLength is returned uncut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
    }
}
