/*
 * Converts a permit record between 92 string properties and one flat text record. The first 1867
 * characters of that record hold 91 fixed-width fields back to back, and a variable-length tail
 * follows them. Reading tRecBuffer walks the field numbers in order, pads each fixed field to its
 * table width and appends the tail. Assigning tRecBuffer walks the same order, slices the text
 * with a moving cursor and passes each slice through the matching property setter. The lookup
 * methods tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
 * tSetFieldValue all key on the same field numbers 0 to 91, so they must stay in step. Every
 * fixed-field setter cuts a value to its width and then trims or pads it according to
 * AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Besides the field values, each instance carries three working fields: _recordToSplit,
    /// _nextStartField and _recordToBuild. Every pack or parse on the instance overwrites them, so
    /// two such calls on one object must not overlap.
    /// </summary>
    [Serializable]
    public class PrmtCtrl : System.IDisposable, IZalveroCommonObject
    {
        // The file's key numbers, in key order, under the names 146's Melvato delegate reads them by.
        public enum KeyIndex : short { Permit_Num, Applied_Date }
        /// <summary>
        /// False by default, so a fresh object pads short values with trailing spaces up to their
        /// field width. When true, short values are stored with leading and trailing whitespace
        /// removed.
        /// </summary>
        private bool _autoTrimFields;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the record to itself packs every current value and parses it back,
                // so each field passes through its setter again under the new flag. The flag must
                // be stored first, or the reparse would still use the old mode. Example:
                // PermitType holding "A " with trimming off becomes "A" once trimming is turned
                // on, and turning it off again pads it back to "A ". VarPortion comes through this
                // round trip unchanged.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Equals the sum of the widths of fields 0 to 90, which is also the start offset of
        /// VarPortion: Filler starts at 1577 and spans 290, ending at 1867. GetRecord uses it as
        /// the minimum length of a packed record.
        /// </summary>
        private short _fixedRecordLength = 1867;

        /// <summary>
        /// Valid field numbers run from 0 to tFieldCount - 1, that is 0 to 91, and the packing and
        /// parsing loops stop at that bound.
        /// </summary>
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
                // Empties the shared build buffer first; without this, a second read would append
                // onto the text left by the first.
                PrepAddToRecord();

                // Fields are appended strictly by field number, so the layout comes from the order
                // and widths in tFieldLength. This loop never consults tFieldStartPosition.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens a string, so each field comes out at exactly its
                        // width only because the setters never store a value longer than that
                        // width. Example: a trimmed "AB" in the 5-character StreetApt goes out as
                        // "AB   ". AddToRecord is passed -1, which makes it append without padding
                        // of its own.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // The tail is appended at its own length with no padding, so a packed
                        // record is 1867 characters plus the length of VarPortion. A null
                        // VarPortion adds nothing, because string concatenation treats null as
                        // empty.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The fixed fields alone fill 1867 characters, so the text built above is never
                // shorter than tFixedRecLen, and GetRecord returns it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character (counted from 1) of the new text;
                // every later GetField call advances from there. A null record makes the first
                // slice fail inside GetField's catch, so every field ends up blank.
                this.PrepGetField(value);

                // Reads the fields in the same order the getter writes them, so packing and
                // parsing stay mirror images as long as both follow tFieldLength.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the matching property setter, which reapplies
                        // truncation and the trim-or-pad rule. A field loads only when its full
                        // width is present. Example: a 25-character input fills PermitNum from its
                        // first 20 characters. LocalRefNum's 50-character slice then fails, the
                        // last 5 characters are dropped, and every later fixed field is set from
                        // an empty string: it ends up empty, or all spaces when trimming is off.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes everything from the cursor to the end of the text. With
                        // an input of exactly 1867 characters the cursor is already marked
                        // exhausted, so VarPortion becomes empty; with 1870 characters it receives
                        // the last 3.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Counts fields 0 to 91, including VarPortion; it must match the number of cases in each
        /// lookup method below.
        /// </summary>
        private int _fieldCount = 92;

        /// <summary>
        /// Every backing field starts as an unpadded empty string and stays that way until its
        /// setter runs; only the packed record pads it to width.
        /// </summary>
        private string _permitNum = string.Empty;

        public string PermitNum
        {
            get { return _permitNum; }
            set
            {
                // A value longer than 20 characters is cut to its first 20 without trimming, even
                // when AutoTrimFields is on. Shorter values go through GetAutoTrimmedField.
                // Because the setter reads value.Length, assigning null throws a
                // NullReferenceException; the same holds for every fixed-width setter below.
                if (value.Length > 20) _permitNum = value.Substring(0, 20);
                else _permitNum = GetAutoTrimmedField(value, 20);
            }
        }

        private string _localRefNum = string.Empty;

        public string LocalRefNum
        {
            get { return _localRefNum; }
            set
            {
                // Occupies record offsets 20 to 69, right after PermitNum. A value of exactly 50
                // characters is not cut, but it still passes through GetAutoTrimmedField, where
                // trimming may shorten it.
                if (value.Length > 50) _localRefNum = value.Substring(0, 50);
                else _localRefNum = GetAutoTrimmedField(value, 50);
            }
        }

        private string _stateRefNum = string.Empty;

        public string StateRefNum
        {
            get { return _stateRefNum; }
            set
            {
                // Occupies offsets 70 to 119, using the same 50-character cut-then-trim-or-pad
                // rule as LocalRefNum.
                if (value.Length > 50) _stateRefNum = value.Substring(0, 50);
                else _stateRefNum = GetAutoTrimmedField(value, 50);
            }
        }

        private string _otherRefNum = string.Empty;

        public string OtherRefNum
        {
            get { return _otherRefNum; }
            set
            {
                // Occupies offsets 120 to 169. Example: "  X" is stored as "X" with trimming on,
                // and as "  X" followed by 47 spaces with trimming off.
                if (value.Length > 50) _otherRefNum = value.Substring(0, 50);
                else _otherRefNum = GetAutoTrimmedField(value, 50);
            }
        }

        private string _renewPermitNum = string.Empty;

        public string RenewPermitNum
        {
            get { return _renewPermitNum; }
            set
            {
                // Occupies offsets 170 to 189, the same 20-character width as PermitNum.
                if (value.Length > 20) _renewPermitNum = value.Substring(0, 20);
                else _renewPermitNum = GetAutoTrimmedField(value, 20);
            }
        }

        private string _permitType = string.Empty;

        public string PermitType
        {
            get { return _permitType; }
            set
            {
                // Occupies offsets 190 and 191. Example: "ABC" is stored as "AB" whatever the trim
                // setting, and "A" is stored as "A " with trimming off.
                if (value.Length > 2) _permitType = value.Substring(0, 2);
                else _permitType = GetAutoTrimmedField(value, 2);
            }
        }

        private string _permitTypeDesc = string.Empty;

        public string PermitTypeDesc
        {
            get { return _permitTypeDesc; }
            set
            {
                // Occupies offsets 192 to 266; a 75-character cap applies before any trimming.
                if (value.Length > 75) _permitTypeDesc = value.Substring(0, 75);
                else _permitTypeDesc = GetAutoTrimmedField(value, 75);
            }
        }

        private string _filler2 = string.Empty;

        public string Filler2
        {
            get { return _filler2; }
            set
            {
                // Occupies offsets 267 to 291. Despite its name it is an ordinary settable field
                // that is packed and parsed like the others.
                if (value.Length > 25) _filler2 = value.Substring(0, 25);
                else _filler2 = GetAutoTrimmedField(value, 25);
            }
        }

        private string _callNum = string.Empty;

        public string CallNum
        {
            get { return _callNum; }
            set
            {
                // Occupies offsets 292 to 306, 15 characters.
                if (value.Length > 15) _callNum = value.Substring(0, 15);
                else _callNum = GetAutoTrimmedField(value, 15);
            }
        }

        private string _appliedDate = string.Empty;

        public string AppliedDate
        {
            get { return _appliedDate; }
            set
            {
                // Field number 9, at offsets 307 to 314. KeyIndex values are a separate numbering:
                // passing (short)KeyIndex.Applied_Date, which is 1, to tGetFieldValue returns
                // LocalRefNum, not this field.
                if (value.Length > 8) _appliedDate = value.Substring(0, 8);
                else _appliedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _approvedByDate = string.Empty;

        public string ApprovedByDate
        {
            get { return _approvedByDate; }
            set
            {
                // Occupies offsets 315 to 322. Like the other 8-character fields, its content is
                // not checked; "ABCDEFGHIJ" is stored as "ABCDEFGH".
                if (value.Length > 8) _approvedByDate = value.Substring(0, 8);
                else _approvedByDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _approvedByID = string.Empty;

        public string ApprovedByID
        {
            get { return _approvedByID; }
            set
            {
                // Occupies offsets 323 to 329, 7 characters.
                if (value.Length > 7) _approvedByID = value.Substring(0, 7);
                else _approvedByID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _rejectedDate = string.Empty;

        public string RejectedDate
        {
            get { return _rejectedDate; }
            set
            {
                // Occupies offsets 330 to 337.
                if (value.Length > 8) _rejectedDate = value.Substring(0, 8);
                else _rejectedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _rejectedBy = string.Empty;

        public string RejectedBy
        {
            get { return _rejectedBy; }
            set
            {
                // Occupies offsets 338 to 344, 7 characters.
                if (value.Length > 7) _rejectedBy = value.Substring(0, 7);
                else _rejectedBy = GetAutoTrimmedField(value, 7);
            }
        }

        private string _rejectedReason = string.Empty;

        public string RejectedReason
        {
            get { return _rejectedReason; }
            set
            {
                // Occupies offsets 345 to 544, one of the two 200-character fields; a
                // 250-character value keeps only its first 200 characters, untrimmed.
                if (value.Length > 200) _rejectedReason = value.Substring(0, 200);
                else _rejectedReason = GetAutoTrimmedField(value, 200);
            }
        }

        private string _issuedDate = string.Empty;

        public string IssuedDate
        {
            get { return _issuedDate; }
            set
            {
                // Occupies offsets 545 to 552, directly after RejectedReason.
                if (value.Length > 8) _issuedDate = value.Substring(0, 8);
                else _issuedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _issuedByID = string.Empty;

        public string IssuedByID
        {
            get { return _issuedByID; }
            set
            {
                // Occupies offsets 553 to 559.
                if (value.Length > 7) _issuedByID = value.Substring(0, 7);
                else _issuedByID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _effectiveDate = string.Empty;

        public string EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // Occupies offsets 560 to 567.
                if (value.Length > 8) _effectiveDate = value.Substring(0, 8);
                else _effectiveDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _expirationDate = string.Empty;

        public string ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                // Occupies offsets 568 to 575.
                if (value.Length > 8) _expirationDate = value.Substring(0, 8);
                else _expirationDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _revokedDate = string.Empty;

        public string RevokedDate
        {
            get { return _revokedDate; }
            set
            {
                // Occupies offsets 576 to 583.
                if (value.Length > 8) _revokedDate = value.Substring(0, 8);
                else _revokedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _revokedBy = string.Empty;

        public string RevokedBy
        {
            get { return _revokedBy; }
            set
            {
                // Occupies offsets 584 to 590.
                if (value.Length > 7) _revokedBy = value.Substring(0, 7);
                else _revokedBy = GetAutoTrimmedField(value, 7);
            }
        }

        private string _revokedReason = string.Empty;

        public string RevokedReason
        {
            get { return _revokedReason; }
            set
            {
                // Occupies offsets 591 to 790, the second 200-character field.
                if (value.Length > 200) _revokedReason = value.Substring(0, 200);
                else _revokedReason = GetAutoTrimmedField(value, 200);
            }
        }

        private string _vendorID = string.Empty;

        public string VendorID
        {
            get { return _vendorID; }
            set
            {
                // Occupies offsets 791 to 810.
                if (value.Length > 20) _vendorID = value.Substring(0, 20);
                else _vendorID = GetAutoTrimmedField(value, 20);
            }
        }

        private string _vendorEmSeq = string.Empty;

        public string VendorEmSeq
        {
            get { return _vendorEmSeq; }
            set
            {
                // Occupies offsets 811 to 815, 5 characters.
                if (value.Length > 5) _vendorEmSeq = value.Substring(0, 5);
                else _vendorEmSeq = GetAutoTrimmedField(value, 5);
            }
        }

        private string _licenseType = string.Empty;

        public string LicenseType
        {
            get { return _licenseType; }
            set
            {
                // Occupies offsets 816 to 820.
                if (value.Length > 5) _licenseType = value.Substring(0, 5);
                else _licenseType = GetAutoTrimmedField(value, 5);
            }
        }

        private string _licenseNum = string.Empty;

        public string LicenseNum
        {
            get { return _licenseNum; }
            set
            {
                // Occupies offsets 821 to 870.
                if (value.Length > 50) _licenseNum = value.Substring(0, 50);
                else _licenseNum = GetAutoTrimmedField(value, 50);
            }
        }

        private string _jur = string.Empty;

        public string Jur
        {
            get { return _jur; }
            set
            {
                // Occupies offsets 871 to 873, 3 characters.
                if (value.Length > 3) _jur = value.Substring(0, 3);
                else _jur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _siteNum = string.Empty;

        public string SiteNum
        {
            get { return _siteNum; }
            set
            {
                // Occupies offsets 874 to 883.
                if (value.Length > 10) _siteNum = value.Substring(0, 10);
                else _siteNum = GetAutoTrimmedField(value, 10);
            }
        }

        private string _location = string.Empty;

        public string Location
        {
            get { return _location; }
            set
            {
                // Occupies offsets 884 to 928, 45 characters.
                if (value.Length > 45) _location = value.Substring(0, 45);
                else _location = GetAutoTrimmedField(value, 45);
            }
        }

        private string _streetNum = string.Empty;

        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                // Occupies offsets 929 to 934, 6 characters.
                if (value.Length > 6) _streetNum = value.Substring(0, 6);
                else _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        private string _streetName = string.Empty;

        public string StreetName
        {
            get { return _streetName; }
            set
            {
                // Occupies offsets 935 to 959.
                if (value.Length > 25) _streetName = value.Substring(0, 25);
                else _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        private string _streetSuf = string.Empty;

        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4) _streetSuf = value.Substring(0, 4);
                else _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _streetApt = string.Empty;

        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                // Occupies offsets 964 to 968.
                if (value.Length > 5) _streetApt = value.Substring(0, 5);
                else _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        private string _city = string.Empty;

        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25) _city = value.Substring(0, 25);
                else _city = GetAutoTrimmedField(value, 25);
            }
        }

        private string _state = string.Empty;

        public string State
        {
            get { return _state; }
            set
            {
                // Occupies offsets 994 and 995.
                if (value.Length > 2) _state = value.Substring(0, 2);
                else _state = GetAutoTrimmedField(value, 2);
            }
        }

        private string _zip = string.Empty;

        public string Zip
        {
            get { return _zip; }
            set
            {
                // Occupies offsets 996 to 1005, 10 characters.
                if (value.Length > 10) _zip = value.Substring(0, 10);
                else _zip = GetAutoTrimmedField(value, 10);
            }
        }

        private string _occFirstName = string.Empty;

        public string OccFirstName
        {
            get { return _occFirstName; }
            set
            {
                // Occupies offsets 1006 to 1019, 14 characters; the middle name that follows has
                // the same width.
                if (value.Length > 14) _occFirstName = value.Substring(0, 14);
                else _occFirstName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _occMiddleName = string.Empty;

        public string OccMiddleName
        {
            get { return _occMiddleName; }
            set
            {
                if (value.Length > 14) _occMiddleName = value.Substring(0, 14);
                else _occMiddleName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _occLastName = string.Empty;

        public string OccLastName
        {
            get { return _occLastName; }
            set
            {
                // Occupies offsets 1034 to 1053, 20 characters.
                if (value.Length > 20) _occLastName = value.Substring(0, 20);
                else _occLastName = GetAutoTrimmedField(value, 20);
            }
        }

        private string _occNameSuf = string.Empty;

        public string OccNameSuf
        {
            get { return _occNameSuf; }
            set
            {
                if (value.Length > 4) _occNameSuf = value.Substring(0, 4);
                else _occNameSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _ownerJur = string.Empty;

        public string OwnerJur
        {
            get { return _ownerJur; }
            set
            {
                // Occupies offsets 1058 to 1060, the start of the second address block, whose
                // widths repeat the first block's.
                if (value.Length > 3) _ownerJur = value.Substring(0, 3);
                else _ownerJur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _ownerStreetNum = string.Empty;

        public string OwnerStreetNum
        {
            get { return _ownerStreetNum; }
            set
            {
                if (value.Length > 6) _ownerStreetNum = value.Substring(0, 6);
                else _ownerStreetNum = GetAutoTrimmedField(value, 6);
            }
        }

        private string _ownerStreetName = string.Empty;

        public string OwnerStreetName
        {
            get { return _ownerStreetName; }
            set
            {
                // Occupies offsets 1067 to 1091.
                if (value.Length > 25) _ownerStreetName = value.Substring(0, 25);
                else _ownerStreetName = GetAutoTrimmedField(value, 25);
            }
        }

        private string _ownerStreetSuf = string.Empty;

        public string OwnerStreetSuf
        {
            get { return _ownerStreetSuf; }
            set
            {
                if (value.Length > 4) _ownerStreetSuf = value.Substring(0, 4);
                else _ownerStreetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _ownerStreetApt = string.Empty;

        public string OwnerStreetApt
        {
            get { return _ownerStreetApt; }
            set
            {
                if (value.Length > 5) _ownerStreetApt = value.Substring(0, 5);
                else _ownerStreetApt = GetAutoTrimmedField(value, 5);
            }
        }

        private string _ownerCity = string.Empty;

        public string OwnerCity
        {
            get { return _ownerCity; }
            set
            {
                // Occupies offsets 1101 to 1125.
                if (value.Length > 25) _ownerCity = value.Substring(0, 25);
                else _ownerCity = GetAutoTrimmedField(value, 25);
            }
        }

        private string _ownerState = string.Empty;

        public string OwnerState
        {
            get { return _ownerState; }
            set
            {
                if (value.Length > 2) _ownerState = value.Substring(0, 2);
                else _ownerState = GetAutoTrimmedField(value, 2);
            }
        }

        private string _ownerZip = string.Empty;

        public string OwnerZip
        {
            get { return _ownerZip; }
            set
            {
                if (value.Length > 10) _ownerZip = value.Substring(0, 10);
                else _ownerZip = GetAutoTrimmedField(value, 10);
            }
        }

        private string _ownerFirstName = string.Empty;

        public string OwnerFirstName
        {
            get { return _ownerFirstName; }
            set
            {
                // Occupies offsets 1138 to 1151.
                if (value.Length > 14) _ownerFirstName = value.Substring(0, 14);
                else _ownerFirstName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _ownerMiddleName = string.Empty;

        public string OwnerMiddleName
        {
            get { return _ownerMiddleName; }
            set
            {
                if (value.Length > 14) _ownerMiddleName = value.Substring(0, 14);
                else _ownerMiddleName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _ownerLastName = string.Empty;

        public string OwnerLastName
        {
            get { return _ownerLastName; }
            set
            {
                if (value.Length > 20) _ownerLastName = value.Substring(0, 20);
                else _ownerLastName = GetAutoTrimmedField(value, 20);
            }
        }

        private string _ownerNameSuf = string.Empty;

        public string OwnerNameSuf
        {
            get { return _ownerNameSuf; }
            set
            {
                // Occupies offsets 1186 to 1189.
                if (value.Length > 4) _ownerNameSuf = value.Substring(0, 4);
                else _ownerNameSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _paidYN = string.Empty;

        public string PaidYN
        {
            get { return _paidYN; }
            set
            {
                // Occupies the single character at offset 1190. Example: "Yes" is stored as "Y",
                // and an empty value is stored as one space with trimming off.
                if (value.Length > 1) _paidYN = value.Substring(0, 1);
                else _paidYN = GetAutoTrimmedField(value, 1);
            }
        }

        private string _checkNumber = string.Empty;

        public string CheckNumber
        {
            get { return _checkNumber; }
            set
            {
                // Occupies offsets 1191 to 1240, 50 characters.
                if (value.Length > 50) _checkNumber = value.Substring(0, 50);
                else _checkNumber = GetAutoTrimmedField(value, 50);
            }
        }

        private string _fee = string.Empty;

        public string Fee
        {
            get { return _fee; }
            set
            {
                // Occupies offsets 1241 to 1247. Like every field here it is text: "1234.567" is
                // cut to "1234.56", with no numeric check.
                if (value.Length > 7) _fee = value.Substring(0, 7);
                else _fee = GetAutoTrimmedField(value, 7);
            }
        }

        private string _createdDate = string.Empty;

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8) _createdDate = value.Substring(0, 8);
                else _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // Occupies offsets 1256 to 1259, 4 characters.
                if (value.Length > 4) _createdTime = value.Substring(0, 4);
                else _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdID = string.Empty;

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7) _createdID = value.Substring(0, 7);
                else _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _modifiedDate = string.Empty;

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) _modifiedDate = value.Substring(0, 8);
                else _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        private string _modifiedTime = string.Empty;

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                // Occupies offsets 1275 to 1278.
                if (value.Length > 4) _modifiedTime = value.Substring(0, 4);
                else _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        private string _modifiedID = string.Empty;

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7) _modifiedID = value.Substring(0, 7);
                else _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _modifiedInSystem = string.Empty;

        public string ModifiedInSystem
        {
            get { return _modifiedInSystem; }
            set
            {
                // Occupies offsets 1286 to 1288.
                if (value.Length > 3) _modifiedInSystem = value.Substring(0, 3);
                else _modifiedInSystem = GetAutoTrimmedField(value, 3);
            }
        }

        private string _fireDistrict = string.Empty;

        public string FireDistrict
        {
            get { return _fireDistrict; }
            set
            {
                // Occupies offsets 1289 to 1294.
                if (value.Length > 6) _fireDistrict = value.Substring(0, 6);
                else _fireDistrict = GetAutoTrimmedField(value, 6);
            }
        }

        private string _ownerSiteNum = string.Empty;

        public string OwnerSiteNum
        {
            get { return _ownerSiteNum; }
            set
            {
                if (value.Length > 10) _ownerSiteNum = value.Substring(0, 10);
                else _ownerSiteNum = GetAutoTrimmedField(value, 10);
            }
        }

        private string _ownerLocation = string.Empty;

        public string OwnerLocation
        {
            get { return _ownerLocation; }
            set
            {
                // Occupies offsets 1305 to 1349, 45 characters.
                if (value.Length > 45) _ownerLocation = value.Substring(0, 45);
                else _ownerLocation = GetAutoTrimmedField(value, 45);
            }
        }

        private string _enteredByID = string.Empty;

        public string EnteredByID
        {
            get { return _enteredByID; }
            set
            {
                if (value.Length > 7) _enteredByID = value.Substring(0, 7);
                else _enteredByID = GetAutoTrimmedField(value, 7);
            }
        }

        private string _agencyCode = string.Empty;

        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Occupies offsets 1357 to 1366.
                if (value.Length > 10) _agencyCode = value.Substring(0, 10);
                else _agencyCode = GetAutoTrimmedField(value, 10);
            }
        }

        private string _applicantJur = string.Empty;

        public string ApplicantJur
        {
            get { return _applicantJur; }
            set
            {
                // Occupies offsets 1367 to 1369, the start of the third address block.
                if (value.Length > 3) _applicantJur = value.Substring(0, 3);
                else _applicantJur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _applicantStreetNum = string.Empty;

        public string ApplicantStreetNum
        {
            get { return _applicantStreetNum; }
            set
            {
                if (value.Length > 6) _applicantStreetNum = value.Substring(0, 6);
                else _applicantStreetNum = GetAutoTrimmedField(value, 6);
            }
        }

        private string _applicantStreetName = string.Empty;

        public string ApplicantStreetName
        {
            get { return _applicantStreetName; }
            set
            {
                if (value.Length > 25) _applicantStreetName = value.Substring(0, 25);
                else _applicantStreetName = GetAutoTrimmedField(value, 25);
            }
        }

        private string _applicantStreetSuf = string.Empty;

        public string ApplicantStreetSuf
        {
            get { return _applicantStreetSuf; }
            set
            {
                if (value.Length > 4) _applicantStreetSuf = value.Substring(0, 4);
                else _applicantStreetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _applicantStreetApt = string.Empty;

        public string ApplicantStreetApt
        {
            get { return _applicantStreetApt; }
            set
            {
                if (value.Length > 5) _applicantStreetApt = value.Substring(0, 5);
                else _applicantStreetApt = GetAutoTrimmedField(value, 5);
            }
        }

        private string _applicantCity = string.Empty;

        public string ApplicantCity
        {
            get { return _applicantCity; }
            set
            {
                // Occupies offsets 1410 to 1434.
                if (value.Length > 25) _applicantCity = value.Substring(0, 25);
                else _applicantCity = GetAutoTrimmedField(value, 25);
            }
        }

        private string _applicantState = string.Empty;

        public string ApplicantState
        {
            get { return _applicantState; }
            set
            {
                if (value.Length > 2) _applicantState = value.Substring(0, 2);
                else _applicantState = GetAutoTrimmedField(value, 2);
            }
        }

        private string _applicantZip = string.Empty;

        public string ApplicantZip
        {
            get { return _applicantZip; }
            set
            {
                if (value.Length > 10) _applicantZip = value.Substring(0, 10);
                else _applicantZip = GetAutoTrimmedField(value, 10);
            }
        }

        private string _applicantFirstName = string.Empty;

        public string ApplicantFirstName
        {
            get { return _applicantFirstName; }
            set
            {
                if (value.Length > 14) _applicantFirstName = value.Substring(0, 14);
                else _applicantFirstName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _applicantMiddleName = string.Empty;

        public string ApplicantMiddleName
        {
            get { return _applicantMiddleName; }
            set
            {
                if (value.Length > 14) _applicantMiddleName = value.Substring(0, 14);
                else _applicantMiddleName = GetAutoTrimmedField(value, 14);
            }
        }

        private string _applicantLastName = string.Empty;

        public string ApplicantLastName
        {
            get { return _applicantLastName; }
            set
            {
                // Occupies offsets 1475 to 1494.
                if (value.Length > 20) _applicantLastName = value.Substring(0, 20);
                else _applicantLastName = GetAutoTrimmedField(value, 20);
            }
        }

        private string _applicantNameSuf = string.Empty;

        public string ApplicantNameSuf
        {
            get { return _applicantNameSuf; }
            set
            {
                if (value.Length > 4) _applicantNameSuf = value.Substring(0, 4);
                else _applicantNameSuf = GetAutoTrimmedField(value, 4);
            }
        }

        private string _applicantSiteNum = string.Empty;

        public string ApplicantSiteNum
        {
            get { return _applicantSiteNum; }
            set
            {
                if (value.Length > 10) _applicantSiteNum = value.Substring(0, 10);
                else _applicantSiteNum = GetAutoTrimmedField(value, 10);
            }
        }

        private string _applicantLocation = string.Empty;

        public string ApplicantLocation
        {
            get { return _applicantLocation; }
            set
            {
                // Occupies offsets 1509 to 1553.
                if (value.Length > 45) _applicantLocation = value.Substring(0, 45);
                else _applicantLocation = GetAutoTrimmedField(value, 45);
            }
        }

        private string _applicantStreetPreDir = string.Empty;

        public string ApplicantStreetPreDir
        {
            get { return _applicantStreetPreDir; }
            set
            {
                // Occupies offsets 1554 and 1555, the first of six 2-character direction fields
                // that run back to back up to offset 1565.
                if (value.Length > 2) _applicantStreetPreDir = value.Substring(0, 2);
                else _applicantStreetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _applicantStreetPostDir = string.Empty;

        public string ApplicantStreetPostDir
        {
            get { return _applicantStreetPostDir; }
            set
            {
                if (value.Length > 2) _applicantStreetPostDir = value.Substring(0, 2);
                else _applicantStreetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _ownerStreetPreDir = string.Empty;

        public string OwnerStreetPreDir
        {
            get { return _ownerStreetPreDir; }
            set
            {
                if (value.Length > 2) _ownerStreetPreDir = value.Substring(0, 2);
                else _ownerStreetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _ownerStreetPostDir = string.Empty;

        public string OwnerStreetPostDir
        {
            get { return _ownerStreetPostDir; }
            set
            {
                if (value.Length > 2) _ownerStreetPostDir = value.Substring(0, 2);
                else _ownerStreetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _streetPreDir = string.Empty;

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2) _streetPreDir = value.Substring(0, 2);
                else _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _streetPostDir = string.Empty;

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                // Occupies offsets 1564 and 1565, the last of the direction fields.
                if (value.Length > 2) _streetPostDir = value.Substring(0, 2);
                else _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        private string _fee2 = string.Empty;

        public string Fee2
        {
            get { return _fee2; }
            set
            {
                // Occupies offsets 1566 to 1570, 5 characters, narrower than Fee's 7.
                if (value.Length > 5) _fee2 = value.Substring(0, 5);
                else _fee2 = GetAutoTrimmedField(value, 5);
            }
        }

        private string _ownerSiteJur = string.Empty;

        public string OwnerSiteJur
        {
            get { return _ownerSiteJur; }
            set
            {
                if (value.Length > 3) _ownerSiteJur = value.Substring(0, 3);
                else _ownerSiteJur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _applicantSiteJur = string.Empty;

        public string ApplicantSiteJur
        {
            get { return _applicantSiteJur; }
            set
            {
                // Occupies offsets 1574 to 1576.
                if (value.Length > 3) _applicantSiteJur = value.Substring(0, 3);
                else _applicantSiteJur = GetAutoTrimmedField(value, 3);
            }
        }

        private string _filler = string.Empty;

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Occupies offsets 1577 to 1866, the last fixed field; its end is what makes the
                // fixed part exactly 1867 characters.
                if (value.Length > 290) _filler = value.Substring(0, 290);
                else _filler = GetAutoTrimmedField(value, 290);
            }
        }

        private string _varPortion = string.Empty;

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Unlike the fixed fields, this setter does no cutting, trimming or padding. The
                // value is stored as given, including null, and tFieldLength's 14517 is not
                // applied by this setter or by the packer.
                _varPortion = value;
            }
        }
        /// <summary>
        /// Text being parsed by the tRecBuffer setter; GetField takes its slices from here.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// Position, counted from 1, of the next character GetField will read. The value -1 marks
        /// the text as exhausted or failed, after which every GetField call returns empty.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Text being assembled by the tRecBuffer getter; PrepAddToRecord empties it and
        /// AddToRecord appends to it.
        /// </summary>
        private string _recordToBuild;

        #region IDisposable Region


        /// <summary>
        /// Set by Dispose; nothing else in this class reads it, so a disposed object still packs
        /// and parses normally.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Leaves every field empty and AutoTrimFields off; a record is loaded by assigning
        /// tRecBuffer or the individual properties.
        /// </summary>
        public PrmtCtrl()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // The class holds only strings, so disposal just sets the flag; SuppressFinalize asks
            // the runtime not to run finalization for this object.
            System.GC.SuppressFinalize(this);
        }

        // Dispose() calls Dispose(true).
        private void Dispose(bool disposing)
        {
            // Calls after the first find the flag already set and change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion


        /// <summary>
        /// Maps field numbers to property names; any number outside 0 to 91, including negatives,
        /// returns an empty string. The tRecBuffer getter and setter compare names from this method
        /// with "VarPortion". If that entry were renamed, field 91 would be padded to 14517
        /// characters when packed and read as a fixed slice when parsed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PermitNum";
                case 1:
                    return "LocalRefNum";
                case 2:
                    return "StateRefNum";
                case 3:
                    return "OtherRefNum";
                case 4:
                    return "RenewPermitNum";
                case 5:
                    return "PermitType";
                case 6:
                    return "PermitTypeDesc";
                case 7:
                    return "Filler2";
                case 8:
                    return "CallNum";
                case 9:
                    return "AppliedDate";
                case 10:
                    return "ApprovedByDate";
                case 11:
                    return "ApprovedByID";
                case 12:
                    return "RejectedDate";
                case 13:
                    return "RejectedBy";
                case 14:
                    return "RejectedReason";
                case 15:
                    return "IssuedDate";
                case 16:
                    return "IssuedByID";
                case 17:
                    return "EffectiveDate";
                case 18:
                    return "ExpirationDate";
                case 19:
                    return "RevokedDate";
                case 20:
                    return "RevokedBy";
                case 21:
                    return "RevokedReason";
                case 22:
                    return "VendorID";
                case 23:
                    return "VendorEmSeq";
                case 24:
                    return "LicenseType";
                case 25:
                    return "LicenseNum";
                case 26:
                    return "Jur";
                case 27:
                    return "SiteNum";
                case 28:
                    return "Location";
                case 29:
                    return "StreetNum";
                case 30:
                    return "StreetName";
                case 31:
                    return "StreetSuf";
                case 32:
                    return "StreetApt";
                case 33:
                    return "City";
                case 34:
                    return "State";
                case 35:
                    return "Zip";
                case 36:
                    return "OccFirstName";
                case 37:
                    return "OccMiddleName";
                case 38:
                    return "OccLastName";
                case 39:
                    return "OccNameSuf";
                case 40:
                    return "OwnerJur";
                case 41:
                    return "OwnerStreetNum";
                case 42:
                    return "OwnerStreetName";
                case 43:
                    return "OwnerStreetSuf";
                case 44:
                    return "OwnerStreetApt";
                case 45:
                    return "OwnerCity";
                case 46:
                    return "OwnerState";
                case 47:
                    return "OwnerZip";
                case 48:
                    return "OwnerFirstName";
                case 49:
                    return "OwnerMiddleName";
                case 50:
                    return "OwnerLastName";
                case 51:
                    return "OwnerNameSuf";
                case 52:
                    return "PaidYN";
                case 53:
                    return "CheckNumber";
                case 54:
                    return "Fee";
                case 55:
                    return "CreatedDate";
                case 56:
                    return "CreatedTime";
                case 57:
                    return "CreatedID";
                case 58:
                    return "ModifiedDate";
                case 59:
                    return "ModifiedTime";
                case 60:
                    return "ModifiedID";
                case 61:
                    return "ModifiedInSystem";
                case 62:
                    return "FireDistrict";
                case 63:
                    return "OwnerSiteNum";
                case 64:
                    return "OwnerLocation";
                case 65:
                    return "EnteredByID";
                case 66:
                    return "AgencyCode";
                case 67:
                    return "ApplicantJur";
                case 68:
                    return "ApplicantStreetNum";
                case 69:
                    return "ApplicantStreetName";
                case 70:
                    return "ApplicantStreetSuf";
                case 71:
                    return "ApplicantStreetApt";
                case 72:
                    return "ApplicantCity";
                case 73:
                    return "ApplicantState";
                case 74:
                    return "ApplicantZip";
                case 75:
                    return "ApplicantFirstName";
                case 76:
                    return "ApplicantMiddleName";
                case 77:
                    return "ApplicantLastName";
                case 78:
                    return "ApplicantNameSuf";
                case 79:
                    return "ApplicantSiteNum";
                case 80:
                    return "ApplicantLocation";
                case 81:
                    return "ApplicantStreetPreDir";
                case 82:
                    return "ApplicantStreetPostDir";
                case 83:
                    return "OwnerStreetPreDir";
                case 84:
                    return "OwnerStreetPostDir";
                case 85:
                    return "StreetPreDir";
                case 86:
                    return "StreetPostDir";
                case 87:
                    return "Fee2";
                case 88:
                    return "OwnerSiteJur";
                case 89:
                    return "ApplicantSiteJur";
                case 90:
                    return "Filler";
                case 91:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown or null name
        /// returns -1. The other lookup methods treat -1 as out of range: empty name, start and
        /// length 0, empty value, and a set that does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PermitNum":
                    return 0;
                case "LocalRefNum":
                    return 1;
                case "StateRefNum":
                    return 2;
                case "OtherRefNum":
                    return 3;
                case "RenewPermitNum":
                    return 4;
                case "PermitType":
                    return 5;
                case "PermitTypeDesc":
                    return 6;
                case "Filler2":
                    return 7;
                case "CallNum":
                    return 8;
                case "AppliedDate":
                    return 9;
                case "ApprovedByDate":
                    return 10;
                case "ApprovedByID":
                    return 11;
                case "RejectedDate":
                    return 12;
                case "RejectedBy":
                    return 13;
                case "RejectedReason":
                    return 14;
                case "IssuedDate":
                    return 15;
                case "IssuedByID":
                    return 16;
                case "EffectiveDate":
                    return 17;
                case "ExpirationDate":
                    return 18;
                case "RevokedDate":
                    return 19;
                case "RevokedBy":
                    return 20;
                case "RevokedReason":
                    return 21;
                case "VendorID":
                    return 22;
                case "VendorEmSeq":
                    return 23;
                case "LicenseType":
                    return 24;
                case "LicenseNum":
                    return 25;
                case "Jur":
                    return 26;
                case "SiteNum":
                    return 27;
                case "Location":
                    return 28;
                case "StreetNum":
                    return 29;
                case "StreetName":
                    return 30;
                case "StreetSuf":
                    return 31;
                case "StreetApt":
                    return 32;
                case "City":
                    return 33;
                case "State":
                    return 34;
                case "Zip":
                    return 35;
                case "OccFirstName":
                    return 36;
                case "OccMiddleName":
                    return 37;
                case "OccLastName":
                    return 38;
                case "OccNameSuf":
                    return 39;
                case "OwnerJur":
                    return 40;
                case "OwnerStreetNum":
                    return 41;
                case "OwnerStreetName":
                    return 42;
                case "OwnerStreetSuf":
                    return 43;
                case "OwnerStreetApt":
                    return 44;
                case "OwnerCity":
                    return 45;
                case "OwnerState":
                    return 46;
                case "OwnerZip":
                    return 47;
                case "OwnerFirstName":
                    return 48;
                case "OwnerMiddleName":
                    return 49;
                case "OwnerLastName":
                    return 50;
                case "OwnerNameSuf":
                    return 51;
                case "PaidYN":
                    return 52;
                case "CheckNumber":
                    return 53;
                case "Fee":
                    return 54;
                case "CreatedDate":
                    return 55;
                case "CreatedTime":
                    return 56;
                case "CreatedID":
                    return 57;
                case "ModifiedDate":
                    return 58;
                case "ModifiedTime":
                    return 59;
                case "ModifiedID":
                    return 60;
                case "ModifiedInSystem":
                    return 61;
                case "FireDistrict":
                    return 62;
                case "OwnerSiteNum":
                    return 63;
                case "OwnerLocation":
                    return 64;
                case "EnteredByID":
                    return 65;
                case "AgencyCode":
                    return 66;
                case "ApplicantJur":
                    return 67;
                case "ApplicantStreetNum":
                    return 68;
                case "ApplicantStreetName":
                    return 69;
                case "ApplicantStreetSuf":
                    return 70;
                case "ApplicantStreetApt":
                    return 71;
                case "ApplicantCity":
                    return 72;
                case "ApplicantState":
                    return 73;
                case "ApplicantZip":
                    return 74;
                case "ApplicantFirstName":
                    return 75;
                case "ApplicantMiddleName":
                    return 76;
                case "ApplicantLastName":
                    return 77;
                case "ApplicantNameSuf":
                    return 78;
                case "ApplicantSiteNum":
                    return 79;
                case "ApplicantLocation":
                    return 80;
                case "ApplicantStreetPreDir":
                    return 81;
                case "ApplicantStreetPostDir":
                    return 82;
                case "OwnerStreetPreDir":
                    return 83;
                case "OwnerStreetPostDir":
                    return 84;
                case "StreetPreDir":
                    return 85;
                case "StreetPostDir":
                    return 86;
                case "Fee2":
                    return 87;
                case "OwnerSiteJur":
                    return 88;
                case "ApplicantSiteJur":
                    return 89;
                case "Filler":
                    return 90;
                case "VarPortion":
                    return 91;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns offsets counted from 0 in the packed record; each equals the previous start plus
        /// the previous width, for example PermitNum's 0 plus 20 gives LocalRefNum's 20. The
        /// parser's cursor counts from 1, so offset n here is cursor position n + 1. An unknown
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
                    return 70;
                case 3:
                    return 120;
                case 4:
                    return 170;
                case 5:
                    return 190;
                case 6:
                    return 192;
                case 7:
                    return 267;
                case 8:
                    return 292;
                case 9:
                    return 307;
                case 10:
                    return 315;
                case 11:
                    return 323;
                case 12:
                    return 330;
                case 13:
                    return 338;
                case 14:
                    return 345;
                case 15:
                    return 545;
                case 16:
                    return 553;
                case 17:
                    return 560;
                case 18:
                    return 568;
                case 19:
                    return 576;
                case 20:
                    return 584;
                case 21:
                    return 591;
                case 22:
                    return 791;
                case 23:
                    return 811;
                case 24:
                    return 816;
                case 25:
                    return 821;
                case 26:
                    return 871;
                case 27:
                    return 874;
                case 28:
                    return 884;
                case 29:
                    return 929;
                case 30:
                    return 935;
                case 31:
                    return 960;
                case 32:
                    return 964;
                case 33:
                    return 969;
                case 34:
                    return 994;
                case 35:
                    return 996;
                case 36:
                    return 1006;
                case 37:
                    return 1020;
                case 38:
                    return 1034;
                case 39:
                    return 1054;
                case 40:
                    return 1058;
                case 41:
                    return 1061;
                case 42:
                    return 1067;
                case 43:
                    return 1092;
                case 44:
                    return 1096;
                case 45:
                    return 1101;
                case 46:
                    return 1126;
                case 47:
                    return 1128;
                case 48:
                    return 1138;
                case 49:
                    return 1152;
                case 50:
                    return 1166;
                case 51:
                    return 1186;
                case 52:
                    return 1190;
                case 53:
                    return 1191;
                case 54:
                    return 1241;
                case 55:
                    return 1248;
                case 56:
                    return 1256;
                case 57:
                    return 1260;
                case 58:
                    return 1267;
                case 59:
                    return 1275;
                case 60:
                    return 1279;
                case 61:
                    return 1286;
                case 62:
                    return 1289;
                case 63:
                    return 1295;
                case 64:
                    return 1305;
                case 65:
                    return 1350;
                case 66:
                    return 1357;
                case 67:
                    return 1367;
                case 68:
                    return 1370;
                case 69:
                    return 1376;
                case 70:
                    return 1401;
                case 71:
                    return 1405;
                case 72:
                    return 1410;
                case 73:
                    return 1435;
                case 74:
                    return 1437;
                case 75:
                    return 1447;
                case 76:
                    return 1461;
                case 77:
                    return 1475;
                case 78:
                    return 1495;
                case 79:
                    return 1499;
                case 80:
                    return 1509;
                case 81:
                    return 1554;
                case 82:
                    return 1556;
                case 83:
                    return 1558;
                case 84:
                    return 1560;
                case 85:
                    return 1562;
                case 86:
                    return 1564;
                case 87:
                    return 1566;
                case 88:
                    return 1571;
                case 89:
                    return 1574;
                case 90:
                    return 1577;
                case 91:
                    // The tail starts where the fixed part ends, at tFixedRecLen.
                    return 1867;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths set both the padding when packing and the slice sizes when parsing; an
        /// unknown number returns 0. Each property setter also hard-codes the same width. Changing
        /// a number here without changing its setter would let a longer stored value spill past its
        /// slot and shift every later field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 50;
                case 2:
                    return 50;
                case 3:
                    return 50;
                case 4:
                    return 20;
                case 5:
                    return 2;
                case 6:
                    return 75;
                case 7:
                    return 25;
                case 8:
                    return 15;
                case 9:
                    return 8;
                case 10:
                    return 8;
                case 11:
                    return 7;
                case 12:
                    return 8;
                case 13:
                    return 7;
                case 14:
                    return 200;
                case 15:
                    return 8;
                case 16:
                    return 7;
                case 17:
                    return 8;
                case 18:
                    return 8;
                case 19:
                    return 8;
                case 20:
                    return 7;
                case 21:
                    return 200;
                case 22:
                    return 20;
                case 23:
                    return 5;
                case 24:
                    return 5;
                case 25:
                    return 50;
                case 26:
                    return 3;
                case 27:
                    return 10;
                case 28:
                    return 45;
                case 29:
                    return 6;
                case 30:
                    return 25;
                case 31:
                    return 4;
                case 32:
                    return 5;
                case 33:
                    return 25;
                case 34:
                    return 2;
                case 35:
                    return 10;
                case 36:
                    return 14;
                case 37:
                    return 14;
                case 38:
                    return 20;
                case 39:
                    return 4;
                case 40:
                    return 3;
                case 41:
                    return 6;
                case 42:
                    return 25;
                case 43:
                    return 4;
                case 44:
                    return 5;
                case 45:
                    return 25;
                case 46:
                    return 2;
                case 47:
                    return 10;
                case 48:
                    return 14;
                case 49:
                    return 14;
                case 50:
                    return 20;
                case 51:
                    return 4;
                case 52:
                    return 1;
                case 53:
                    return 50;
                case 54:
                    return 7;
                case 55:
                    return 8;
                case 56:
                    return 4;
                case 57:
                    return 7;
                case 58:
                    return 8;
                case 59:
                    return 4;
                case 60:
                    return 7;
                case 61:
                    return 3;
                case 62:
                    return 6;
                case 63:
                    return 10;
                case 64:
                    return 45;
                case 65:
                    return 7;
                case 66:
                    return 10;
                case 67:
                    return 3;
                case 68:
                    return 6;
                case 69:
                    return 25;
                case 70:
                    return 4;
                case 71:
                    return 5;
                case 72:
                    return 25;
                case 73:
                    return 2;
                case 74:
                    return 10;
                case 75:
                    return 14;
                case 76:
                    return 14;
                case 77:
                    return 20;
                case 78:
                    return 4;
                case 79:
                    return 10;
                case 80:
                    return 45;
                case 81:
                    return 2;
                case 82:
                    return 2;
                case 83:
                    return 2;
                case 84:
                    return 2;
                case 85:
                    return 2;
                case 86:
                    return 2;
                case 87:
                    return 5;
                case 88:
                    return 3;
                case 89:
                    return 3;
                case 90:
                    return 290;
                case 91:
                    return 14517;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// With trimming off the value returned is already padded to its width, and with trimming
        /// on it may be shorter. A field never set since construction returns its initial empty
        /// string, as does an unknown field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PermitNum;
                case 1:
                    return this.LocalRefNum;
                case 2:
                    return this.StateRefNum;
                case 3:
                    return this.OtherRefNum;
                case 4:
                    return this.RenewPermitNum;
                case 5:
                    return this.PermitType;
                case 6:
                    return this.PermitTypeDesc;
                case 7:
                    return this.Filler2;
                case 8:
                    return this.CallNum;
                case 9:
                    return this.AppliedDate;
                case 10:
                    return this.ApprovedByDate;
                case 11:
                    return this.ApprovedByID;
                case 12:
                    return this.RejectedDate;
                case 13:
                    return this.RejectedBy;
                case 14:
                    return this.RejectedReason;
                case 15:
                    return this.IssuedDate;
                case 16:
                    return this.IssuedByID;
                case 17:
                    return this.EffectiveDate;
                case 18:
                    return this.ExpirationDate;
                case 19:
                    return this.RevokedDate;
                case 20:
                    return this.RevokedBy;
                case 21:
                    return this.RevokedReason;
                case 22:
                    return this.VendorID;
                case 23:
                    return this.VendorEmSeq;
                case 24:
                    return this.LicenseType;
                case 25:
                    return this.LicenseNum;
                case 26:
                    return this.Jur;
                case 27:
                    return this.SiteNum;
                case 28:
                    return this.Location;
                case 29:
                    return this.StreetNum;
                case 30:
                    return this.StreetName;
                case 31:
                    return this.StreetSuf;
                case 32:
                    return this.StreetApt;
                case 33:
                    return this.City;
                case 34:
                    return this.State;
                case 35:
                    return this.Zip;
                case 36:
                    return this.OccFirstName;
                case 37:
                    return this.OccMiddleName;
                case 38:
                    return this.OccLastName;
                case 39:
                    return this.OccNameSuf;
                case 40:
                    return this.OwnerJur;
                case 41:
                    return this.OwnerStreetNum;
                case 42:
                    return this.OwnerStreetName;
                case 43:
                    return this.OwnerStreetSuf;
                case 44:
                    return this.OwnerStreetApt;
                case 45:
                    return this.OwnerCity;
                case 46:
                    return this.OwnerState;
                case 47:
                    return this.OwnerZip;
                case 48:
                    return this.OwnerFirstName;
                case 49:
                    return this.OwnerMiddleName;
                case 50:
                    return this.OwnerLastName;
                case 51:
                    return this.OwnerNameSuf;
                case 52:
                    return this.PaidYN;
                case 53:
                    return this.CheckNumber;
                case 54:
                    return this.Fee;
                case 55:
                    return this.CreatedDate;
                case 56:
                    return this.CreatedTime;
                case 57:
                    return this.CreatedID;
                case 58:
                    return this.ModifiedDate;
                case 59:
                    return this.ModifiedTime;
                case 60:
                    return this.ModifiedID;
                case 61:
                    return this.ModifiedInSystem;
                case 62:
                    return this.FireDistrict;
                case 63:
                    return this.OwnerSiteNum;
                case 64:
                    return this.OwnerLocation;
                case 65:
                    return this.EnteredByID;
                case 66:
                    return this.AgencyCode;
                case 67:
                    return this.ApplicantJur;
                case 68:
                    return this.ApplicantStreetNum;
                case 69:
                    return this.ApplicantStreetName;
                case 70:
                    return this.ApplicantStreetSuf;
                case 71:
                    return this.ApplicantStreetApt;
                case 72:
                    return this.ApplicantCity;
                case 73:
                    return this.ApplicantState;
                case 74:
                    return this.ApplicantZip;
                case 75:
                    return this.ApplicantFirstName;
                case 76:
                    return this.ApplicantMiddleName;
                case 77:
                    return this.ApplicantLastName;
                case 78:
                    return this.ApplicantNameSuf;
                case 79:
                    return this.ApplicantSiteNum;
                case 80:
                    return this.ApplicantLocation;
                case 81:
                    return this.ApplicantStreetPreDir;
                case 82:
                    return this.ApplicantStreetPostDir;
                case 83:
                    return this.OwnerStreetPreDir;
                case 84:
                    return this.OwnerStreetPostDir;
                case 85:
                    return this.StreetPreDir;
                case 86:
                    return this.StreetPostDir;
                case 87:
                    return this.Fee2;
                case 88:
                    return this.OwnerSiteJur;
                case 89:
                    return this.ApplicantSiteJur;
                case 90:
                    return this.Filler;
                case 91:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the public setters, so writes by field number get the same truncation and
        /// trim-or-pad handling as direct property writes. An unknown number is ignored, and null
        /// throws inside any fixed-field setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PermitNum = fieldValue;
                    break;
                case 1:
                    this.LocalRefNum = fieldValue;
                    break;
                case 2:
                    this.StateRefNum = fieldValue;
                    break;
                case 3:
                    this.OtherRefNum = fieldValue;
                    break;
                case 4:
                    this.RenewPermitNum = fieldValue;
                    break;
                case 5:
                    this.PermitType = fieldValue;
                    break;
                case 6:
                    this.PermitTypeDesc = fieldValue;
                    break;
                case 7:
                    this.Filler2 = fieldValue;
                    break;
                case 8:
                    this.CallNum = fieldValue;
                    break;
                case 9:
                    this.AppliedDate = fieldValue;
                    break;
                case 10:
                    this.ApprovedByDate = fieldValue;
                    break;
                case 11:
                    this.ApprovedByID = fieldValue;
                    break;
                case 12:
                    this.RejectedDate = fieldValue;
                    break;
                case 13:
                    this.RejectedBy = fieldValue;
                    break;
                case 14:
                    this.RejectedReason = fieldValue;
                    break;
                case 15:
                    this.IssuedDate = fieldValue;
                    break;
                case 16:
                    this.IssuedByID = fieldValue;
                    break;
                case 17:
                    this.EffectiveDate = fieldValue;
                    break;
                case 18:
                    this.ExpirationDate = fieldValue;
                    break;
                case 19:
                    this.RevokedDate = fieldValue;
                    break;
                case 20:
                    this.RevokedBy = fieldValue;
                    break;
                case 21:
                    this.RevokedReason = fieldValue;
                    break;
                case 22:
                    this.VendorID = fieldValue;
                    break;
                case 23:
                    this.VendorEmSeq = fieldValue;
                    break;
                case 24:
                    this.LicenseType = fieldValue;
                    break;
                case 25:
                    this.LicenseNum = fieldValue;
                    break;
                case 26:
                    this.Jur = fieldValue;
                    break;
                case 27:
                    this.SiteNum = fieldValue;
                    break;
                case 28:
                    this.Location = fieldValue;
                    break;
                case 29:
                    this.StreetNum = fieldValue;
                    break;
                case 30:
                    this.StreetName = fieldValue;
                    break;
                case 31:
                    this.StreetSuf = fieldValue;
                    break;
                case 32:
                    this.StreetApt = fieldValue;
                    break;
                case 33:
                    this.City = fieldValue;
                    break;
                case 34:
                    this.State = fieldValue;
                    break;
                case 35:
                    this.Zip = fieldValue;
                    break;
                case 36:
                    this.OccFirstName = fieldValue;
                    break;
                case 37:
                    this.OccMiddleName = fieldValue;
                    break;
                case 38:
                    this.OccLastName = fieldValue;
                    break;
                case 39:
                    this.OccNameSuf = fieldValue;
                    break;
                case 40:
                    this.OwnerJur = fieldValue;
                    break;
                case 41:
                    this.OwnerStreetNum = fieldValue;
                    break;
                case 42:
                    this.OwnerStreetName = fieldValue;
                    break;
                case 43:
                    this.OwnerStreetSuf = fieldValue;
                    break;
                case 44:
                    this.OwnerStreetApt = fieldValue;
                    break;
                case 45:
                    this.OwnerCity = fieldValue;
                    break;
                case 46:
                    this.OwnerState = fieldValue;
                    break;
                case 47:
                    this.OwnerZip = fieldValue;
                    break;
                case 48:
                    this.OwnerFirstName = fieldValue;
                    break;
                case 49:
                    this.OwnerMiddleName = fieldValue;
                    break;
                case 50:
                    this.OwnerLastName = fieldValue;
                    break;
                case 51:
                    this.OwnerNameSuf = fieldValue;
                    break;
                case 52:
                    this.PaidYN = fieldValue;
                    break;
                case 53:
                    this.CheckNumber = fieldValue;
                    break;
                case 54:
                    this.Fee = fieldValue;
                    break;
                case 55:
                    this.CreatedDate = fieldValue;
                    break;
                case 56:
                    this.CreatedTime = fieldValue;
                    break;
                case 57:
                    this.CreatedID = fieldValue;
                    break;
                case 58:
                    this.ModifiedDate = fieldValue;
                    break;
                case 59:
                    this.ModifiedTime = fieldValue;
                    break;
                case 60:
                    this.ModifiedID = fieldValue;
                    break;
                case 61:
                    this.ModifiedInSystem = fieldValue;
                    break;
                case 62:
                    this.FireDistrict = fieldValue;
                    break;
                case 63:
                    this.OwnerSiteNum = fieldValue;
                    break;
                case 64:
                    this.OwnerLocation = fieldValue;
                    break;
                case 65:
                    this.EnteredByID = fieldValue;
                    break;
                case 66:
                    this.AgencyCode = fieldValue;
                    break;
                case 67:
                    this.ApplicantJur = fieldValue;
                    break;
                case 68:
                    this.ApplicantStreetNum = fieldValue;
                    break;
                case 69:
                    this.ApplicantStreetName = fieldValue;
                    break;
                case 70:
                    this.ApplicantStreetSuf = fieldValue;
                    break;
                case 71:
                    this.ApplicantStreetApt = fieldValue;
                    break;
                case 72:
                    this.ApplicantCity = fieldValue;
                    break;
                case 73:
                    this.ApplicantState = fieldValue;
                    break;
                case 74:
                    this.ApplicantZip = fieldValue;
                    break;
                case 75:
                    this.ApplicantFirstName = fieldValue;
                    break;
                case 76:
                    this.ApplicantMiddleName = fieldValue;
                    break;
                case 77:
                    this.ApplicantLastName = fieldValue;
                    break;
                case 78:
                    this.ApplicantNameSuf = fieldValue;
                    break;
                case 79:
                    this.ApplicantSiteNum = fieldValue;
                    break;
                case 80:
                    this.ApplicantLocation = fieldValue;
                    break;
                case 81:
                    this.ApplicantStreetPreDir = fieldValue;
                    break;
                case 82:
                    this.ApplicantStreetPostDir = fieldValue;
                    break;
                case 83:
                    this.OwnerStreetPreDir = fieldValue;
                    break;
                case 84:
                    this.OwnerStreetPostDir = fieldValue;
                    break;
                case 85:
                    this.StreetPreDir = fieldValue;
                    break;
                case 86:
                    this.StreetPostDir = fieldValue;
                    break;
                case 87:
                    this.Fee2 = fieldValue;
                    break;
                case 88:
                    this.OwnerSiteJur = fieldValue;
                    break;
                case 89:
                    this.ApplicantSiteJur = fieldValue;
                    break;
                case 90:
                    this.Filler = fieldValue;
                    break;
                case 91:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to an empty string through its setter. With trimming off every fixed
        /// field becomes spaces of its width; with trimming on every field becomes empty. The loop
        /// also reaches 92, which matches no case in tSetFieldValue and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies another object's values by reading its packed record and parsing it into this
        /// object, so the copy follows this object's AutoTrimFields, not the source's. A null
        /// source, a type with a different name, or any exception during the read leaves this
        /// object blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The types are compared only by Type.Name, without namespace. The property is
                    // looked up on this object's type, and reading it from an object of another
                    // type that shares the name throws, which the catch below turns into a blank
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else this.tRecBuffer = string.Empty;
                }
                else this.tRecBuffer = string.Empty;
            }
            catch
            {
                // An empty record makes the very first GetField fail, so every field is reset to
                // blank rather than keeping its earlier value.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Callers pass only values no longer than fieldLength. With trimming on, whitespace is
        /// removed from both ends, so " AB " becomes "AB". With it off, the value keeps its spaces
        /// and gains trailing ones up to the width, so " AB " in a 6-character field becomes " AB
        /// ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) return fieldValue.Trim();
            else return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each pack, or earlier output would remain
            // at the front.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With a positive length the piece is padded but never cut; the only call in this class
        /// passes -1, so pieces are appended as they are.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts the cursor at 1, not 0, because GetField subtracts 1 before each Substring
            // call.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less returns everything that remains. Example: on a 30-character text with the cursor at
        /// 1, GetField(20) returns characters 1 to 20 and moves the cursor to 21. GetField(15) then
        /// asks for more than remains, Substring throws, and the catch returns empty, so the 10
        /// leftover characters are never read.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;

            try
            {
                // Once the cursor is -1, the text is skipped and the empty result is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring counts from 0, hence the - 1 on the cursor.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Landing one past the last character means the text was fully used;
                        // marking it -1 lets the tail read return empty without calling Substring.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reading to the end always uses up the text, so the cursor is retired and
                        // any later call returns empty.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as asking for more characters than remain or reading a null
                // text, exhausts the reader, so every field after it is also set from an empty
                // string.
                _nextStartField = -1;

                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads a short record with trailing spaces up to smallestLength and returns longer ones
        /// untouched, so the result is at least that long with no upper bound. Example: a
        /// 10-character build with smallestLength 1867 comes back as 1867 characters, while a
        /// 1870-character build comes back as it is. A smallestLength of zero or less returns the
        /// build unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else result = _recordToBuild;
            }
            else result = _recordToBuild;


            return result;
        }
    }
}
