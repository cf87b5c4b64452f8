using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
#pragma warning disable 1591

    /// <summary>
    /// A new instance holds an empty string in every field, but reading tRecBuffer pads each one to
    /// its width, so the buffer of a fresh record is 335 spaces.
    /// </summary>
    [Serializable]
    public class MailHist : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;

        /// <summary>
        /// When false, values passed to the setters are right-padded with spaces to the field
        /// width. When true, they are trimmed at both ends and stored shorter than the width.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The self-assignment builds the record from the current values and parses it back, so
            // every field goes through its setter again under the new mode. The flag must be
            // stored before the round trip, or the old mode would be applied again. Example:
            // switching on turns MailNum "AB  " into "AB", and switching off turns "AB" back into
            // "AB  ".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        #region Field Names

        private string _mailNum = String.Empty;
        private string _sSN = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedID = String.Empty;
        private string _receivedYN = String.Empty;
        private string _sentYN = String.Empty;
        private string _canReceiveYN = String.Empty;
        private string _canSendYN = String.Empty;
        private string _mailBlockYN = String.Empty;
        private string _toName = String.Empty;
        private string _attenToName = String.Empty;
        private string _addr1 = String.Empty;
        private string _addr2 = String.Empty;
        private string _jur = String.Empty;
        private string _city = String.Empty;
        private string _state = String.Empty;
        private string _zip = String.Empty;
        private string _comments = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _filler = String.Empty;
        #endregion

        #region Values

        /// <summary>
        /// The loops in tRecBuffer and tClearRec run over indexes 0 to 22, so this count must match
        /// the cases in every switch table. 335 is the sum of all widths, which is also Filler's
        /// offset of 308 plus its width of 27.
        /// </summary>
        private int _fieldCount = 23;
        private short _fixedRecordLength = 335;
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Fields are laid out in index order with no separators. Each field's slice starts where
        /// the previous field's slice ends, so the layout comes from the widths in tFieldLength and
        /// not from tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Entire record string
                string pEntireRecord = String.Empty;

                // The builder string lives in a field and outlives each call, so it must be
                // emptied first or the new record would be appended to the previous one.
                PrepAddToRecord();
                for (short pX = 0; pX <= tFieldCount - 1; pX++)
                {
                    // None of the names returned by tFieldName is "VarPortion", so every field in
                    // this record goes through the fixed-width branch. The else branch only
                    // matters for a variable-length tail.
                    if (this.tFieldName(pX) != "VarPortion")
                    {
                        // The setters never store more than the field width, so PadRight yields
                        // exactly tFieldLength characters. Passing -1 tells AddToRecord to append
                        // the already padded text without padding it again.
                        AddToRecord(tGetFieldValue(pX).PadRight(tFieldLength(pX)), -1);
                    }
                    else
                    {
                        if (this.tFieldName(pX) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(pX), -1);
                        }
                    }

                    // The record is finished only after the last field is added. GetRecord pads it
                    // to 335 if it is shorter and leaves a longer one unchanged, so an all-empty
                    // record with trimming on still comes out as 335 spaces.
                    if (pX == tFieldCount - 1) { pEntireRecord = GetRecord(this.tFixedRecLen); }
                }

                return pEntireRecord;
            }

            set
            {
                // The input string is stored and the read cursor is set to 1, a one-based
                // position. That is why tFieldStartPosition's offsets are one less than the
                // positions GetField actually reads from.
                PrepGetField(value);
                for (short pX = 0; pX <= tFieldCount - 1; pX++)
                {
                    if (this.tFieldName(pX) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters and advances the
                        // cursor. If the input is too short, parsing stops for good: with a
                        // 20-character input, MailNum takes characters 1 to 4 and SSN takes 5 to
                        // 15, but ModifiedDate's 8 characters from 16 do not fit, so it and every
                        // later field get an empty string. Null input empties every field the same
                        // way. The setters then pad these empty strings to spaces, or keep them
                        // empty when trimming is on.
                        tSetFieldValue(pX, GetField(tFieldLength(pX)));
                    }
                    else
                    {
                        // Only a variable field in the last position takes the rest of the input.
                        // A variable field anywhere else would be skipped and keep its old value.
                        if (pX == tFieldCount - 1)
                        {
                            if (this.tFieldName(pX) == "VarPortion")
                            {
                                tSetFieldValue(pX, GetField(-1));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every property setter follows this pattern. A value longer than the width is cut to its
        /// first characters without trimming or padding. Anything else goes through
        /// GetAutoTrimmedField. Examples for width 4: "123456" becomes "1234", and with trimming
        /// off "7" becomes "7   ". A null value throws at value.Length.
        /// </summary>
        public string MailNum
        {
            get { return _mailNum; }
            set { if (value.Length > 4) { _mailNum = value.Substring(0, 4); } else { _mailNum = GetAutoTrimmedField(value, 4); } }
        }

        /// <summary>
        /// Width 11, occupying offsets 4 to 14 of the record.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set { if (value.Length > 11) { _sSN = value.Substring(0, 11); } else { _sSN = GetAutoTrimmedField(value, 11); } }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); } }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); } }
        }

        public string ReceivedYN
        {
            get { return _receivedYN; }
            set { if (value.Length > 1) { _receivedYN = value.Substring(0, 1); } else { _receivedYN = GetAutoTrimmedField(value, 1); } }
        }

        public string SentYN
        {
            get { return _sentYN; }
            set { if (value.Length > 1) { _sentYN = value.Substring(0, 1); } else { _sentYN = GetAutoTrimmedField(value, 1); } }
        }

        public string CanReceiveYN
        {
            get { return _canReceiveYN; }
            set { if (value.Length > 1) { _canReceiveYN = value.Substring(0, 1); } else { _canReceiveYN = GetAutoTrimmedField(value, 1); } }
        }

        public string CanSendYN
        {
            get { return _canSendYN; }
            set { if (value.Length > 1) { _canSendYN = value.Substring(0, 1); } else { _canSendYN = GetAutoTrimmedField(value, 1); } }
        }

        public string MailBlockYN
        {
            get { return _mailBlockYN; }
            set { if (value.Length > 1) { _mailBlockYN = value.Substring(0, 1); } else { _mailBlockYN = GetAutoTrimmedField(value, 1); } }
        }

        /// <summary>
        /// Width 50 at offset 35. AttenToName follows with the same width at offset 85.
        /// </summary>
        public string ToName
        {
            get { return _toName; }
            set { if (value.Length > 50) { _toName = value.Substring(0, 50); } else { _toName = GetAutoTrimmedField(value, 50); } }
        }

        public string AttenToName
        {
            get { return _attenToName; }
            set { if (value.Length > 50) { _attenToName = value.Substring(0, 50); } else { _attenToName = GetAutoTrimmedField(value, 50); } }
        }

        public string Addr1
        {
            get { return _addr1; }
            set { if (value.Length > 25) { _addr1 = value.Substring(0, 25); } else { _addr1 = GetAutoTrimmedField(value, 25); } }
        }

        public string Addr2
        {
            get { return _addr2; }
            set { if (value.Length > 25) { _addr2 = value.Substring(0, 25); } else { _addr2 = GetAutoTrimmedField(value, 25); } }
        }

        public string Jur
        {
            get { return _jur; }
            set { if (value.Length > 3) { _jur = value.Substring(0, 3); } else { _jur = GetAutoTrimmedField(value, 3); } }
        }

        public string City
        {
            get { return _city; }
            set { if (value.Length > 25) { _city = value.Substring(0, 25); } else { _city = GetAutoTrimmedField(value, 25); } }
        }

        public string State
        {
            get { return _state; }
            set { if (value.Length > 2) { _state = value.Substring(0, 2); } else { _state = GetAutoTrimmedField(value, 2); } }
        }

        public string Zip
        {
            get { return _zip; }
            set { if (value.Length > 10) { _zip = value.Substring(0, 10); } else { _zip = GetAutoTrimmedField(value, 10); } }
        }

        /// <summary>
        /// Comments is the widest field, at 60 characters from offset 225.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set { if (value.Length > 60) { _comments = value.Substring(0, 60); } else { _comments = GetAutoTrimmedField(value, 60); } }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); } }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); } }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); } }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); } }
        }

        /// <summary>
        /// Filler is the last field. It runs from offset 308 to 334, which closes the 335-character
        /// record.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set { if (value.Length > 27) { _filler = value.Substring(0, 27); } else { _filler = GetAutoTrimmedField(value, 27); } }
        }
        #endregion

        /// <summary>
        /// No setup runs here. The field initialisers leave every value as an empty string.
        /// </summary>
        public MailHist()
        {
        }

        /// <summary>
        /// The instance holds no unmanaged handle of its own. Dispose only marks it disposed and
        /// tells the garbage collector to skip finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress the final call to the destructor (C#'s "Finalize").
            System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless. The disposing argument does not change what
            // happens.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// The order of these cases defines the record layout order that every loop and table
        /// follows. An index outside 0 to 22 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string pReturnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = "MailNum";
                    break;
                case 1:
                    pReturnValue = "SSN";
                    break;
                case 2:
                    pReturnValue = "ModifiedDate";
                    break;
                case 3:
                    pReturnValue = "ModifiedID";
                    break;
                case 4:
                    pReturnValue = "ReceivedYN";
                    break;
                case 5:
                    pReturnValue = "SentYN";
                    break;
                case 6:
                    pReturnValue = "CanReceiveYN";
                    break;
                case 7:
                    pReturnValue = "CanSendYN";
                    break;
                case 8:
                    pReturnValue = "MailBlockYN";
                    break;
                case 9:
                    pReturnValue = "ToName";
                    break;
                case 10:
                    pReturnValue = "AttenToName";
                    break;
                case 11:
                    pReturnValue = "Addr1";
                    break;
                case 12:
                    pReturnValue = "Addr2";
                    break;
                case 13:
                    pReturnValue = "Jur";
                    break;
                case 14:
                    pReturnValue = "City";
                    break;
                case 15:
                    pReturnValue = "State";
                    break;
                case 16:
                    pReturnValue = "Zip";
                    break;
                case 17:
                    pReturnValue = "Comments";
                    break;
                case 18:
                    pReturnValue = "ModifiedTime";
                    break;
                case 19:
                    pReturnValue = "CreatedDate";
                    break;
                case 20:
                    pReturnValue = "CreatedTime";
                    break;
                case 21:
                    pReturnValue = "CreatedID";
                    break;
                case 22:
                    pReturnValue = "Filler";
                    break;
            }

            return pReturnValue;
        }
        /// <summary>
        /// This is the inverse of tFieldName. The match is exact and case-sensitive, and any
        /// unknown name, including null, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short pReturnValue = -1;

            switch (fieldName)
            {
                case "MailNum":
                    pReturnValue = 0;
                    break;
                case "SSN":
                    pReturnValue = 1;
                    break;
                case "ModifiedDate":
                    pReturnValue = 2;
                    break;
                case "ModifiedID":
                    pReturnValue = 3;
                    break;
                case "ReceivedYN":
                    pReturnValue = 4;
                    break;
                case "SentYN":
                    pReturnValue = 5;
                    break;
                case "CanReceiveYN":
                    pReturnValue = 6;
                    break;
                case "CanSendYN":
                    pReturnValue = 7;
                    break;
                case "MailBlockYN":
                    pReturnValue = 8;
                    break;
                case "ToName":
                    pReturnValue = 9;
                    break;
                case "AttenToName":
                    pReturnValue = 10;
                    break;
                case "Addr1":
                    pReturnValue = 11;
                    break;
                case "Addr2":
                    pReturnValue = 12;
                    break;
                case "Jur":
                    pReturnValue = 13;
                    break;
                case "City":
                    pReturnValue = 14;
                    break;
                case "State":
                    pReturnValue = 15;
                    break;
                case "Zip":
                    pReturnValue = 16;
                    break;
                case "Comments":
                    pReturnValue = 17;
                    break;
                case "ModifiedTime":
                    pReturnValue = 18;
                    break;
                case "CreatedDate":
                    pReturnValue = 19;
                    break;
                case "CreatedTime":
                    pReturnValue = 20;
                    break;
                case "CreatedID":
                    pReturnValue = 21;
                    break;
                case "Filler":
                    pReturnValue = 22;
                    break;
            }

            return pReturnValue;
        }

        /// <summary>
        /// These are zero-based offsets, each equal to the previous offset plus the previous width.
        /// For example, SSN starts at 4 (0+4), ModifiedDate at 15 (4+11) and ToName at 35 (34+1).
        /// An unknown index also returns 0, the same as MailNum. If a width changes, these offsets
        /// must be recomputed by hand because nothing derives them.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short pReturnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = 0;
                    break;
                case 1:
                    pReturnValue = 4;
                    break;
                case 2:
                    pReturnValue = 15;
                    break;
                case 3:
                    pReturnValue = 23;
                    break;
                case 4:
                    pReturnValue = 30;
                    break;
                case 5:
                    pReturnValue = 31;
                    break;
                case 6:
                    pReturnValue = 32;
                    break;
                case 7:
                    pReturnValue = 33;
                    break;
                case 8:
                    pReturnValue = 34;
                    break;
                case 9:
                    pReturnValue = 35;
                    break;
                case 10:
                    pReturnValue = 85;
                    break;
                case 11:
                    pReturnValue = 135;
                    break;
                case 12:
                    pReturnValue = 160;
                    break;
                case 13:
                    pReturnValue = 185;
                    break;
                case 14:
                    pReturnValue = 188;
                    break;
                case 15:
                    pReturnValue = 213;
                    break;
                case 16:
                    pReturnValue = 215;
                    break;
                case 17:
                    pReturnValue = 225;
                    break;
                case 18:
                    pReturnValue = 285;
                    break;
                case 19:
                    pReturnValue = 289;
                    break;
                case 20:
                    pReturnValue = 297;
                    break;
                case 21:
                    pReturnValue = 301;
                    break;
                case 22:
                    pReturnValue = 308;
                    break;
            }

            return pReturnValue;

        }

        /// <summary>
        /// These widths must equal the limits in the property setters, because building pads to
        /// these numbers and parsing consumes them. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short pReturnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = 4;
                    break;
                case 1:
                    pReturnValue = 11;
                    break;
                case 2:
                    pReturnValue = 8;
                    break;
                case 3:
                    pReturnValue = 7;
                    break;
                case 4:
                    pReturnValue = 1;
                    break;
                case 5:
                    pReturnValue = 1;
                    break;
                case 6:
                    pReturnValue = 1;
                    break;
                case 7:
                    pReturnValue = 1;
                    break;
                case 8:
                    pReturnValue = 1;
                    break;
                case 9:
                    pReturnValue = 50;
                    break;
                case 10:
                    pReturnValue = 50;
                    break;
                case 11:
                    pReturnValue = 25;
                    break;
                case 12:
                    pReturnValue = 25;
                    break;
                case 13:
                    pReturnValue = 3;
                    break;
                case 14:
                    pReturnValue = 25;
                    break;
                case 15:
                    pReturnValue = 2;
                    break;
                case 16:
                    pReturnValue = 10;
                    break;
                case 17:
                    pReturnValue = 60;
                    break;
                case 18:
                    pReturnValue = 4;
                    break;
                case 19:
                    pReturnValue = 8;
                    break;
                case 20:
                    pReturnValue = 4;
                    break;
                case 21:
                    pReturnValue = 7;
                    break;
                case 22:
                    pReturnValue = 27;
                    break;
            }

            return pReturnValue;
        }
        /// <summary>
        /// An index outside 0 to 22 returns an empty string rather than throwing.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string returnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    returnValue = this.MailNum;
                    break;
                case 1:
                    returnValue = this.SSN;
                    break;
                case 2:
                    returnValue = this.ModifiedDate;
                    break;
                case 3:
                    returnValue = this.ModifiedID;
                    break;
                case 4:
                    returnValue = this.ReceivedYN;
                    break;
                case 5:
                    returnValue = this.SentYN;
                    break;
                case 6:
                    returnValue = this.CanReceiveYN;
                    break;
                case 7:
                    returnValue = this.CanSendYN;
                    break;
                case 8:
                    returnValue = this.MailBlockYN;
                    break;
                case 9:
                    returnValue = this.ToName;
                    break;
                case 10:
                    returnValue = this.AttenToName;
                    break;
                case 11:
                    returnValue = this.Addr1;
                    break;
                case 12:
                    returnValue = this.Addr2;
                    break;
                case 13:
                    returnValue = this.Jur;
                    break;
                case 14:
                    returnValue = this.City;
                    break;
                case 15:
                    returnValue = this.State;
                    break;
                case 16:
                    returnValue = this.Zip;
                    break;
                case 17:
                    returnValue = this.Comments;
                    break;
                case 18:
                    returnValue = this.ModifiedTime;
                    break;
                case 19:
                    returnValue = this.CreatedDate;
                    break;
                case 20:
                    returnValue = this.CreatedTime;
                    break;
                case 21:
                    returnValue = this.CreatedID;
                    break;
                case 22:
                    returnValue = this.Filler;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Values go through the property setters, so cutting, padding and trimming apply here as
        /// well. Unknown indexes are ignored, and a null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.MailNum = fieldValue;
                    break;
                case 1:
                    this.SSN = fieldValue;
                    break;
                case 2:
                    this.ModifiedDate = fieldValue;
                    break;
                case 3:
                    this.ModifiedID = fieldValue;
                    break;
                case 4:
                    this.ReceivedYN = fieldValue;
                    break;
                case 5:
                    this.SentYN = fieldValue;
                    break;
                case 6:
                    this.CanReceiveYN = fieldValue;
                    break;
                case 7:
                    this.CanSendYN = fieldValue;
                    break;
                case 8:
                    this.MailBlockYN = fieldValue;
                    break;
                case 9:
                    this.ToName = fieldValue;
                    break;
                case 10:
                    this.AttenToName = fieldValue;
                    break;
                case 11:
                    this.Addr1 = fieldValue;
                    break;
                case 12:
                    this.Addr2 = fieldValue;
                    break;
                case 13:
                    this.Jur = fieldValue;
                    break;
                case 14:
                    this.City = fieldValue;
                    break;
                case 15:
                    this.State = fieldValue;
                    break;
                case 16:
                    this.Zip = fieldValue;
                    break;
                case 17:
                    this.Comments = fieldValue;
                    break;
                case 18:
                    this.ModifiedTime = fieldValue;
                    break;
                case 19:
                    this.CreatedDate = fieldValue;
                    break;
                case 20:
                    this.CreatedTime = fieldValue;
                    break;
                case 21:
                    this.CreatedID = fieldValue;
                    break;
                case 22:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field is cleared through its setter, so the result depends on AutoTrimFields. With
        /// it off, each field becomes spaces as wide as the field. With it on, each field becomes
        /// an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// The copy is made by reading the source's fixed-width buffer and parsing it into this
        /// instance. The source's trimming mode therefore does not carry over, and each value is
        /// reshaped under this object's AutoTrimFields. A null source, a different type or any
        /// exception clears this record by parsing an empty string.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named class from another
                    // namespace passes this test, but then GetValue throws because the property
                    // belongs to this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing whitespace, so "  AB " becomes "AB". With
            // trimming off, leading spaces stay, and "  AB" becomes "  AB" followed by padding to
            // the width.
            if (_autoTrimFields == true) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }


        /// <summary>
        /// This is scratch state shared between a Prep call and the calls that follow it.
        /// _nextStartField is a one-based read position, and -1 means parsing has stopped.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length pads the text before appending it. Zero or a negative value appends
        /// the text as it is.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string pField = String.Empty;

            try
            {
                // Once the cursor is -1, every later call returns an empty string without touching
                // the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch below turns that into an empty field.
                        pField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // If the input ends exactly at a field boundary, the cursor stops without
                        // an exception. With a 15-character input, the cursor reaches 16 after
                        // SSN, and every later field reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end and
                        // ends parsing.
                        pField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null input, stops parsing, so one short read empties
                // this field and all fields after it.
                _nextStartField = -1;
                return String.Empty;
            }

            return pField;
        }

        private string GetRecord(short smallestLength)
        {
            string pEntireRecord = String.Empty;

            // A record shorter than the minimum is padded to exactly that length. A longer or
            // equal record is returned as it is, not cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) { pEntireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); } else { pEntireRecord = _recordToBuild; }
            }
            else
            {
                pEntireRecord = _recordToBuild;
            }

            return pEntireRecord;
        }

    }

#pragma warning restore 1591

}
