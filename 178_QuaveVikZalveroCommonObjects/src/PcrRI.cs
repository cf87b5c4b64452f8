/*
 * Holds one fixed-width 609-character text record as 27 string properties and converts between
 * that string and the properties. Each property setter cuts its value to the field's width and
 * then either trims it or pads it with spaces, depending on AutoTrimFields. The t-prefixed methods
 * map a field number from 0 to 26 to its name, offset, width and value, so the conversion loops
 * can treat every field the same way. Reading tRecBuffer pads each field to its width and joins
 * them in field-number order. Assigning tRecBuffer walks a cursor through the string and hands
 * each slice to the matching setter. Both directions keep their progress in private instance
 * fields, so a build or split must finish before another starts on the same object.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The widths in tFieldLength (20, 1, 1, 1, 5, 10, ... , 499) add up to the 609 returned by
    /// tFixedRecLen. The offsets in tFieldStartPosition are their running totals starting from
    /// zero.
    /// </summary>
    [Serializable]
    public class PcrRI : IDisposable , IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose(bool) and read only there, so a second Dispose call changes nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so a new object pads every assigned value to its full field width
        /// until AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string currently being split by GetField; PrepGetField replaces it at the start of
        /// each tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read; -1 means the string is used
        /// up, and every later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being composed; PrepAddToRecord empties it and AddToRecord
        /// appends to it in field order.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Changing this flag re-applies the trim or pad rule to every value already stored, not
        /// just to later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag has to be stored before the round trip below, because the property
                // setters read it while the rebuilt record is split again. Example: with trimming
                // off, PcrNum holds "AB" plus 18 spaces; turning trimming on rebuilds the
                // 609-character record, splits it, and PcrNum then holds "AB".
                _autoTrimFields = value;
                // Call the tRecBuffer to repopulate the properties based on the new trim setting
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Equals the sum of all field widths; GetRecord uses it as the minimum length of the
        /// composed record.
        /// </summary>
        private short _fixedRecordLength = 609;
        /// <summary>
        /// Loops run over field numbers 0 to tFieldCount - 1, so this count must match the cases
        /// handled by tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// Declared after its use above, which C# allows for fields; 27 covers field numbers 0 to
        /// 26.
        /// </summary>
        private int _fieldCount = 27;
        /// <summary>
        /// Reading composes the record from the current property values; assigning splits a record
        /// string and routes each slice through the property setters.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the accumulator first, so repeated reads do not append to the previous
                // result.
                PrepAddToRecord();
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // PadRight widens the stored value to the field width, and -1 tells
                        // AddToRecord not to pad again. Setters never keep more than the width, so
                        // each field adds exactly its width and lines up with tFieldStartPosition.
                        // Example: ResearchCode "7" stored with trimming on is written as "7" plus
                        // 4 spaces at offset 23.
                        AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }
                // The widths already total 609, so GetRecord normally returns the built string
                // unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the new string before any field is
                // read.
                PrepGetField(value);
                for (short x = 0; x <= this.tFieldCount - 1; x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // Slices are taken strictly in field-number order, so the incoming string
                        // must use the same layout. A short input leaves the straddling field and
                        // all later fields empty. Example: with 30 characters, fields 0 to 4 take
                        // 28, Substring(28, 10) for field 5 throws, GetField returns an empty
                        // string, and the rest follow. A null input fails on the first slice the
                        // same way and empties every field.
                        this.tSetFieldValue(x, GetField(this.tFieldLength(x)));
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        this.tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        private string _pcrNum = String.Empty;
        /// <summary>
        /// Like every property below, the setter's hard-coded width must match tFieldLength for
        /// this field number, or building and splitting will disagree.
        /// </summary>
        public string PcrNum
        {
            get { return _pcrNum; }
            // A value longer than 20 is cut to its first 20 characters and is not trimmed, even
            // with AutoTrimFields on. Shorter values go through GetAutoTrimmedField. Example with
            // trimming on: " AB" becomes "AB"; with trimming off, it becomes " AB" plus 17 spaces.
            // A null value throws at value.Length.
            set 
            {
                if (value.Length > 20)
                {
                    _pcrNum = value.Substring(0, 20);
                }
                else
                {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _approximateAgeYN = String.Empty;
        /// <summary>
        /// One character wide; any character is accepted, and a value such as "Yes" is stored as
        /// "Y".
        /// </summary>
        public string ApproximateAgeYN
        {
            get { return _approximateAgeYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _approximateAgeYN = value.Substring(0, 1);
                }
                else
                {
                    _approximateAgeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _orderRevokedYN = String.Empty;
        public string OrderRevokedYN
        {
            get { return _orderRevokedYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _orderRevokedYN = value.Substring(0, 1);
                }
                else
                {
                    _orderRevokedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _familyNotificationYN = String.Empty;
        public string FamilyNotificationYN
        {
            get { return _familyNotificationYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _familyNotificationYN = value.Substring(0, 1);
                }
                else
                {
                    _familyNotificationYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _researchCode = String.Empty;
        public string ResearchCode
        {
            get { return _researchCode; }
            set 
            {
                if (value.Length > 5)
                {
                    _researchCode = value.Substring(0, 5);
                }
                else
                {
                    _researchCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _divertingFacilityID = String.Empty;
        /// <summary>
        /// Ten characters wide at offset 28; an 11-character value keeps its first 10 characters.
        /// </summary>
        public string DivertingFacilityID
        {
            get { return _divertingFacilityID; }
            set 
            {
                if (value.Length > 10)
                {
                    _divertingFacilityID = value.Substring(0, 10);
                }
                else
                {
                    _divertingFacilityID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _arrestToCPR = String.Empty;
        public string ArrestToCPR
        {
            get { return _arrestToCPR; }
            set 
            {
                if (value.Length > 1)
                {
                    _arrestToCPR = value.Substring(0, 1);
                }
                else
                {
                    _arrestToCPR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _arrestToDef = String.Empty;
        public string ArrestToDef
        {
            get { return _arrestToDef; }
            set 
            {
                if (value.Length > 1)
                {
                    _arrestToDef = value.Substring(0, 1);
                }
                else
                {
                    _arrestToDef = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _arrestToALS = String.Empty;
        public string ArrestToALS
        {
            get { return _arrestToALS; }
            set 
            {
                if (value.Length > 1)
                {
                    _arrestToALS = value.Substring(0, 1);
                }
                else
                {
                    _arrestToALS = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _reasonForNoVitals = String.Empty;
        public string ReasonForNoVitals
        {
            get { return _reasonForNoVitals; }
            set 
            {
                if (value.Length > 1)
                {
                    _reasonForNoVitals = value.Substring(0, 1);
                }
                else
                {
                    _reasonForNoVitals = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _iVCatheterSize = String.Empty;
        public string IVCatheterSize
        {
            get { return _iVCatheterSize; }
            set 
            {
                if (value.Length > 10)
                {
                    _iVCatheterSize = value.Substring(0, 10);
                }
                else
                {
                    _iVCatheterSize = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _iVNumOfAttempts = String.Empty;
        /// <summary>
        /// Three characters of text; the number is never parsed, so "1234" is stored as "123".
        /// </summary>
        public string IVNumOfAttempts
        {
            get { return _iVNumOfAttempts; }
            set 
            {
                if (value.Length > 3)
                {
                    _iVNumOfAttempts = value.Substring(0, 3);
                }
                else
                {
                    _iVNumOfAttempts = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _iVRate = String.Empty;
        public string IVRate
        {
            get { return _iVRate; }
            set 
            {
                if (value.Length > 10)
                {
                    _iVRate = value.Substring(0, 10);
                }
                else
                {
                    _iVRate = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _telephoneYN = String.Empty;
        public string TelephoneYN
        {
            get { return _telephoneYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _telephoneYN = value.Substring(0, 1);
                }
                else
                {
                    _telephoneYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _telephoneUnYN = String.Empty;
        public string TelephoneUnYN
        {
            get { return _telephoneUnYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _telephoneUnYN = value.Substring(0, 1);
                }
                else
                {
                    _telephoneUnYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _cellularYN = String.Empty;
        public string CellularYN
        {
            get { return _cellularYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _cellularYN = value.Substring(0, 1);
                }
                else
                {
                    _cellularYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _cellularUnYN = String.Empty;
        public string CellularUnYN
        {
            get { return _cellularUnYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _cellularUnYN = value.Substring(0, 1);
                }
                else
                {
                    _cellularUnYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _radioYN = String.Empty;
        public string RadioYN
        {
            get { return _radioYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _radioYN = value.Substring(0, 1);
                }
                else
                {
                    _radioYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _radioUnYN = String.Empty;
        public string RadioUnYN
        {
            get { return _radioUnYN; }
            set 
            {
                if (value.Length > 1)
                {
                    _radioUnYN = value.Substring(0, 1);
                }
                else
                {
                    _radioUnYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _createdDate = String.Empty;
        /// <summary>
        /// Eight characters of plain text at offset 71; nothing parses it as a date, so a longer
        /// string keeps only its first 8 characters.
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

        private string _createdTime = String.Empty;
        /// <summary>
        /// Four characters of plain text at offset 79, directly after CreatedDate.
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

        private string _createdID = String.Empty;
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

        private string _modifiedDate = String.Empty;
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

        private string _modifiedTime = String.Empty;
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

        private string _modifiedID = String.Empty;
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

        private string _reportFiled = String.Empty;
        /// <summary>
        /// One-character field at offset 109, the last one before Filler.
        /// </summary>
        public string ReportFiled
        {
            get { return _reportFiled; }
            set 
            {
                if (value.Length > 1)
                {
                    _reportFiled = value.Substring(0, 1);
                }
                else
                {
                    _reportFiled = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _filler = String.Empty;
        /// <summary>
        /// The last and widest field, covering offsets 110 to 608. With trimming off an empty value
        /// still becomes 499 spaces, which fills the record out to 609.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 499)
                {
                    _filler = value.Substring(0, 499);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 499);
                }
            }
        }

        /// <summary>
        /// Nothing is released here except the disposed flag; the object stays usable afterwards
        /// because no member checks that flag.
        /// </summary>
        public void Dispose()
        {
            // Call our custom dispose method to do what we want to do
            Dispose(true);

            // Tell the garbage collector that we don't need to finalize
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Guards against repeated calls, though setting the flag again would have no other
            // effect.
            if (!this._disposed)
            {
                // Don't dispose of anything we don't new.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns an empty string for any number outside 0 to 26; tRecBuffer compares these names
        /// to decide how each field is written and read.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "ApproximateAgeYN";
                case 2:
                    return "OrderRevokedYN";
                case 3:
                    return "FamilyNotificationYN";
                case 4:
                    return "ResearchCode";
                case 5:
                    return "DivertingFacilityID";
                case 6:
                    return "ArrestToCPR";
                case 7:
                    return "ArrestToDef";
                case 8:
                    return "ArrestToALS";
                case 9:
                    return "ReasonForNoVitals";
                case 10:
                    return "IVCatheterSize";
                case 11:
                    return "IVNumOfAttempts";
                case 12:
                    return "IVRate";
                case 13:
                    return "TelephoneYN";
                case 14:
                    return "TelephoneUnYN";
                case 15:
                    return "CellularYN";
                case 16:
                    return "CellularUnYN";
                case 17:
                    return "RadioYN";
                case 18:
                    return "RadioUnYN";
                case 19:
                    return "CreatedDate";
                case 20:
                    return "CreatedTime";
                case 21:
                    return "CreatedID";
                case 22:
                    return "ModifiedDate";
                case 23:
                    return "ModifiedTime";
                case 24:
                    return "ModifiedID";
                case 25:
                    return "ReportFiled";
                case 26:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name
        /// returns -1, which the other t-methods send to their default branches.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "ApproximateAgeYN":
                    return 1;
                case "OrderRevokedYN":
                    return 2;
                case "FamilyNotificationYN":
                    return 3;
                case "ResearchCode":
                    return 4;
                case "DivertingFacilityID":
                    return 5;
                case "ArrestToCPR":
                    return 6;
                case "ArrestToDef":
                    return 7;
                case "ArrestToALS":
                    return 8;
                case "ReasonForNoVitals":
                    return 9;
                case "IVCatheterSize":
                    return 10;
                case "IVNumOfAttempts":
                    return 11;
                case "IVRate":
                    return 12;
                case "TelephoneYN":
                    return 13;
                case "TelephoneUnYN":
                    return 14;
                case "CellularYN":
                    return 15;
                case "CellularUnYN":
                    return 16;
                case "RadioYN":
                    return 17;
                case "RadioUnYN":
                    return 18;
                case "CreatedDate":
                    return 19;
                case "CreatedTime":
                    return 20;
                case "CreatedID":
                    return 21;
                case "ModifiedDate":
                    return 22;
                case "ModifiedTime":
                    return 23;
                case "ModifiedID":
                    return 24;
                case "ReportFiled":
                    return 25;
                case "Filler":
                    return 26;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each the sum of the earlier widths; for example, field 5 starts at
        /// 28 = 20 + 1 + 1 + 1 + 5. tRecBuffer does not read these values and relies on order and
        /// width instead, so they must be kept in step by hand when a width changes. An unknown
        /// number returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 21;
                case 3:
                    return 22;
                case 4:
                    return 23;
                case 5:
                    return 28;
                case 6:
                    return 38;
                case 7:
                    return 39;
                case 8:
                    return 40;
                case 9:
                    return 41;
                case 10:
                    return 42;
                case 11:
                    return 52;
                case 12:
                    return 55;
                case 13:
                    return 65;
                case 14:
                    return 66;
                case 15:
                    return 67;
                case 16:
                    return 68;
                case 17:
                    return 69;
                case 18:
                    return 70;
                case 19:
                    return 71;
                case 20:
                    return 79;
                case 21:
                    return 83;
                case 22:
                    return 90;
                case 23:
                    return 98;
                case 24:
                    return 102;
                case 25:
                    return 109;
                case 26:
                    return 110;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Both building and splitting take their widths from here. Changing one value also
        /// requires changing the matching setter's limit, the offsets after it and the 609 total.
        /// An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 5;
                case 5:
                    return 10;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 10;
                case 11:
                    return 3;
                case 12:
                    return 10;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 7;
                case 22:
                    return 8;
                case 23:
                    return 4;
                case 24:
                    return 7;
                case 25:
                    return 1;
                case 26:
                    return 499;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// An unknown number returns an empty string, which the build would pad to that field's
        /// width of 0, adding nothing.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PcrNum;
                case 1:
                    return ApproximateAgeYN;
                case 2:
                    return OrderRevokedYN;
                case 3:
                    return FamilyNotificationYN;
                case 4:
                    return ResearchCode;
                case 5:
                    return DivertingFacilityID;
                case 6:
                    return ArrestToCPR;
                case 7:
                    return ArrestToDef;
                case 8:
                    return ArrestToALS;
                case 9:
                    return ReasonForNoVitals;
                case 10:
                    return IVCatheterSize;
                case 11:
                    return IVNumOfAttempts;
                case 12:
                    return IVRate;
                case 13:
                    return TelephoneYN;
                case 14:
                    return TelephoneUnYN;
                case 15:
                    return CellularYN;
                case 16:
                    return CellularUnYN;
                case 17:
                    return RadioYN;
                case 18:
                    return RadioUnYN;
                case 19:
                    return CreatedDate;
                case 20:
                    return CreatedTime;
                case 21:
                    return CreatedID;
                case 22:
                    return ModifiedDate;
                case 23:
                    return ModifiedTime;
                case 24:
                    return ModifiedID;
                case 25:
                    return ReportFiled;
                case 26:
                    return Filler;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Values go through the property setters, so truncation and the trim-or-pad rule apply
        /// here too. An unknown number is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                     PcrNum = fieldValue;
                     break;
                case 1:
                     ApproximateAgeYN = fieldValue;
                     break;
                case 2:
                     OrderRevokedYN = fieldValue;
                     break;
                case 3:
                     FamilyNotificationYN = fieldValue;
                     break;
                case 4:
                     ResearchCode = fieldValue;
                     break;
                case 5:
                     DivertingFacilityID = fieldValue;
                     break;
                case 6:
                     ArrestToCPR = fieldValue;
                     break;
                case 7:
                     ArrestToDef = fieldValue;
                     break;
                case 8:
                     ArrestToALS = fieldValue;
                     break;
                case 9:
                     ReasonForNoVitals = fieldValue;
                     break;
                case 10:
                     IVCatheterSize = fieldValue;
                     break;
                case 11:
                     IVNumOfAttempts = fieldValue;
                     break;
                case 12:
                     IVRate = fieldValue;
                     break;
                case 13:
                     TelephoneYN = fieldValue;
                     break;
                case 14:
                     TelephoneUnYN = fieldValue;
                     break;
                case 15:
                     CellularYN = fieldValue;
                     break;
                case 16:
                     CellularUnYN = fieldValue;
                     break;
                case 17:
                     RadioYN = fieldValue;
                     break;
                case 18:
                     RadioUnYN = fieldValue;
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
                     ModifiedDate = fieldValue;
                     break;
                case 23:
                     ModifiedTime = fieldValue;
                     break;
                case 24:
                     ModifiedID = fieldValue;
                     break;
                case 25:
                     ReportFiled = fieldValue;
                     break;
                case 26:
                     Filler = fieldValue;
                     break;
                default:
                     break;
            }
        }
        /// <summary>
        /// The result depends on AutoTrimFields: with trimming off, each field becomes spaces of
        /// its width; with it on, each becomes an empty string. In either case tRecBuffer then
        /// returns 609 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short x = 0; x <= this.tFieldCount - 1; x++)
            {
                this.tSetFieldValue(x, String.Empty);
            }
        }
        /// <summary>
        /// Copies by way of the record string, so the source's values pass through this object's
        /// setters and this object's AutoTrimFields setting applies to them. A null source, a
        /// source with a different type name, or any exception leaves this object cleared, because
        /// splitting an empty string empties every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace passes this check, but then GetValue with this type's PropertyInfo
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Callers pass only values no longer than fieldLength, so the padded result is exactly the
        /// field width. Trim removes both leading and trailing whitespace, so "  X " stored in a
        /// 5-wide field with trimming on becomes "X".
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
        /// <summary>
        /// Must run before the first AddToRecord of each build; otherwise the new fields are
        /// appended to the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads without cutting, so a longer field would push later fields out of
        /// place. Zero or a negative length appends the text as is, which is the path tRecBuffer
        /// always takes by passing -1.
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
        }
        /// <summary>
        /// The cursor is one-based, so 1 means the first character, and GetField subtracts 1 when
        /// calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Reads consecutive slices from the string set by PrepGetField. A positive length takes
        /// that many characters; any other length takes the whole remainder. Once the cursor is -1,
        /// each call returns an empty string without touching the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch below turns that into an empty field, so a partial trailing field
                        // is dropped rather than returned short.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // The check runs after the cursor advances. Example: on a 609-character
                        // record, the last field moves the cursor from 111 to 610, which is past
                        // 609, so it becomes -1; a cursor equal to the length still has one
                        // character left.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The remainder branch ends the split, because nothing can follow a field
                        // that takes the rest of the string.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record string, stops further reads and yields an
                // empty value for this field.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        /// <summary>
        /// The length is a floor, not a cap. Example: a 600-character build gets 9 spaces appended
        /// to reach 609, while a 650-character build is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The shorter-than-minimum branch already holds here, so PadRight yields
                    // exactly smallestLength characters and the Substring keeps all of them.
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
    }
}
