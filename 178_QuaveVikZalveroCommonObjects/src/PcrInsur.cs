/*
 * Holds one 860-character fixed-width record as 32 string fields and converts between the record
 * string and those fields. Each field has an index, and parallel switch tables map that index to
 * the field's name, start offset, width and property. tRecBuffer walks the indexes 0 to 31 in
 * order, so the order of the fields alone decides where each value sits in the string. Reading
 * tRecBuffer pads every value to its width and joins them. Writing it cuts the string back into
 * widths through a 1-based cursor shared by PrepGetField and GetField. Property setters truncate
 * values that are too long and then pad or trim them, depending on AutoTrimFields.
 */
using System;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed length (860 characters), value type class primarily for use in database structure.
    /// </summary>
    [Serializable]
    public class PcrInsur : IDisposable, IZalveroCommonObject
    {
        #region private Members

        /// <summary>
        /// Dispose(bool) sets this the first time it runs, so later calls do nothing more.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When false, stored values are space-padded to their field width; when true, they are
        /// trimmed. GetAutoTrimmedField reads it on every property set.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Equals the last field's start plus its width, 365 + 495 = 860. GetRecord pads a built
        /// record to this width.
        /// </summary>
        private short _fixedRecordLength = 860;        
        /// <summary>
        /// Source string being cut apart by GetField. Only PrepGetField assigns it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField read starts. The value -1
        /// means the string is used up or a read failed, and every later read then yields an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the padded field values while tRecBuffer is read. PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Must match the number of cases in the index switch tables below, because the loops run
        /// from 0 to this value minus 1.
        /// </summary>
        private int _fieldCount = 32;
        /// <summary>
        /// Backing fields start empty, so a new instance renders as 860 spaces until values are
        /// set.
        /// </summary>
        private string _pcrNum = string.Empty;
        private string _seq = string.Empty;
        private string _billingPriority = string.Empty;
        private string _companyID = string.Empty;
        private string _name = string.Empty;
        private string _jur = string.Empty;
        private string _site = string.Empty;
        private string _location = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuffix = string.Empty;
        private string _streetApt = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _group = string.Empty;
        private string _policyNum = string.Empty;
        private string _insuredFirst = string.Empty;
        private string _insuredMiddle = string.Empty;
        private string _insuredLast = string.Empty;
        private string _insuredNameQual = string.Empty;
        private string _relationToInsured = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _insuranceType = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _filler = string.Empty;
        
        #endregion Private Members

        #region Public Methods and Properties

        /// <summary>Default constructor.</summary>
        public PcrInsur()
        {
        }

        /// <summary>
        /// Chooses whether stored values are trimmed or padded to their width, and converts the
        /// values already held when it changes.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must change before the round trip below so that the setters apply the
                // new mode.
                _autoTrimFields = value;
                // Reading tRecBuffer renders every field padded to its width, and writing it back
                // runs each value through its property setter again, so stored values switch to
                // the new mode at once. For example, "A " in the 2-character state field becomes
                // "A" when trimming is turned on, and goes back to "A " when trimming is turned
                // off.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>The number of fields in the structure.</summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary> The minimum length of the database record when converted to a string (fixed length portion)</summary>
        public short tFixedRecLen
        {
            // Fixed at 860; GetRecord uses it as the minimum width of a built record.
            get { return _fixedRecordLength; }
        }

        /// <summary> The database record (fixed length portion) as one string</summary>
        public string tRecBuffer
        {
            get
            {
                string s = string.Empty;
                // Clears the shared build buffer so that text from an earlier read does not carry
                // over.
                PrepAddToRecord();
                // Walks the fields in index order. Each value is padded to its own width, so field
                // n lands at tFieldStartPosition(n); for example, seq starts at 20, right after
                // the 20-character pcrNum.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // None of the 32 names returned by tFieldName is "VarPortion", so here every
                    // field takes the padded branch.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The padding happens in this call, so AddToRecord gets -1 and appends the
                        // text unchanged. The setters truncate every value to its width, so the
                        // padded pieces add up to exactly 860 characters.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads to 860 only if the built text is shorter; with the widths above it already
                // totals 860.
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Resets the read cursor to position 1 of the new string before any field is
                // taken.
                PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each GetField call takes the next slice of the field's width, so the
                        // slices must come in the same index order the getter writes them. A
                        // string shorter than 860 fills only what fits; a 30-character string, for
                        // instance, fills pcrNum, seq and billingPriority and gives "" to
                        // companyID onward. A null string makes the first read fail, so every
                        // field gets "", which the setters then pad or keep empty.
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }

            }
        }

        public string pcrNum
        {
            get { return _pcrNum; }
            // All 32 properties share this setter pattern. A value longer than the width is cut to
            // the width and stored as it is, with no trimming. A shorter value goes through
            // GetAutoTrimmedField, so with width 20, "ABC" is stored as "ABC" plus 17 spaces when
            // AutoTrimFields is false and as "ABC" when it is true. A null value throws
            // NullReferenceException at Length.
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

        public string seq
        {
            get { return _seq; }
            set
            {
                // Width 5 at offset 20. "  ABCDEF" is longer than 5, so it becomes "  ABC" with
                // its leading spaces kept even when trimming is on, while " AB" becomes "AB" under
                // trimming.
                if (value.Length > 5)
                {
                    _seq = value.Substring(0, 5);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string billingPriority
        {
            get { return _billingPriority; }
            set
            {
                if (value.Length > 5)
                {
                    // Width 5 at offset 25, the third slice of the record.
                    _billingPriority = value.Substring(0, 5);
                }
                else
                {
                    _billingPriority = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string companyID
        {
            get { return _companyID; }
            set
            {
                if (value.Length > 10)
                {
                    // Width 10 at offset 30.
                    _companyID = value.Substring(0, 10);
                }
                else
                {
                    _companyID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                if (value.Length > 30)
                {
                    // Width 30 at offset 40.
                    _name = value.Substring(0, 30);
                }
                else
                {
                    _name = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string jur
        {
            get { return _jur; }
            set
            {
                // Width 3 at offset 70. A value of exactly 3 characters takes the else branch,
                // where padding adds nothing but trimming may still shorten it.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string site
        {
            get { return _site; }
            set
            {
                if (value.Length > 10)
                {
                    _site = value.Substring(0, 10);
                }
                else
                {
                    _site = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string location
        {
            get { return _location; }
            set
            {
                if (value.Length > 45)
                {
                    // Width 45 at offset 83, the widest field before filler.
                    _location = value.Substring(0, 45);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string streetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                {
                    // Width 6 at offset 128.
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string streetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string streetSuffix
        {
            get { return _streetSuffix; }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuffix = value.Substring(0, 4);
                }
                else
                {
                    _streetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string streetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string city
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string state
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    // Width 2 at offset 193, so "ABCD" is stored as "AB".
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string group
        {
            get { return _group; }
            set
            {
                if (value.Length > 30)
                {
                    _group = value.Substring(0, 30);
                }
                else
                {
                    _group = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string policyNum
        {
            get { return _policyNum; }
            set
            {
                if (value.Length > 30)
                {
                    _policyNum = value.Substring(0, 30);
                }
                else
                {
                    _policyNum = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string insuredFirst
        {
            get { return _insuredFirst; }
            set
            {
                if (value.Length > 14)
                {
                    // Width 14 at offset 265; the next field, insuredMiddle, has the same width
                    // and starts at 279.
                    _insuredFirst = value.Substring(0, 14);
                }
                else
                {
                    _insuredFirst = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string insuredMiddle
        {
            get { return _insuredMiddle; }
            set
            {
                if (value.Length > 14)
                {
                    _insuredMiddle = value.Substring(0, 14);
                }
                else
                {
                    _insuredMiddle = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string insuredLast
        {
            get { return _insuredLast; }
            set
            {
                if (value.Length > 20)
                {
                    _insuredLast = value.Substring(0, 20);
                }
                else
                {
                    _insuredLast = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string insuredNameQual
        {
            get { return _insuredNameQual; }
            set
            {
                if (value.Length > 4)
                {
                    _insuredNameQual = value.Substring(0, 4);
                }
                else
                {
                    _insuredNameQual = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string relationToInsured
        {
            get { return _relationToInsured; }
            set
            {
                if (value.Length > 5)
                {
                    _relationToInsured = value.Substring(0, 5);
                }
                else
                {
                    _relationToInsured = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    // Width 8 at offset 322. The text is stored as given, with no check of its
                    // format.
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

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

        public string modifiedDate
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

        public string modifiedTime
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

        public string modifiedID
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

        public string InsuranceType
        {
            get { return _insuranceType; }
            set
            {
                if (value.Length > 1)
                {
                    // Width 1 at offset 360, so only the first character of longer input is kept.
                    _insuranceType = value.Substring(0, 1);
                }
                else
                {
                    _insuranceType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 495)
                {
                    // Widest field, 495 characters at offset 365, ending exactly at 860. As the
                    // last slice it takes whatever remains of a full record.
                    _filler = value.Substring(0, 495);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 495);
                }
            }
        }

        /// <summary>Gets the field name of the field in the structure specified by index.</summary>
        /// <param name="fieldNumber">The index of the field to retrieve the name of.</param>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "pcrNum"; }
                case 1: { return "seq"; }
                case 2: { return "billingPriority"; }
                case 3: { return "companyID"; }
                case 4: { return "name"; }
                case 5: { return "jur"; }
                case 6: { return "site"; }
                case 7: { return "location"; }
                case 8: { return "streetNum"; }
                case 9: { return "streetName"; }
                case 10: { return "streetSuffix"; }
                case 11: { return "streetApt"; }
                case 12: { return "city"; }
                case 13: { return "state"; }
                case 14: { return "zip"; }
                case 15: { return "group"; }
                case 16: { return "policyNum"; }
                case 17: { return "insuredFirst"; }
                case 18: { return "insuredMiddle"; }
                case 19: { return "insuredLast"; }
                case 20: { return "insuredNameQual"; }
                case 21: { return "relationToInsured"; }
                case 22: { return "CreatedDate"; }
                case 23: { return "CreatedTime"; }
                case 24: { return "CreatedID"; }
                case 25: { return "modifiedDate"; }
                case 26: { return "modifiedTime"; }
                case 27: { return "modifiedID"; }
                case 28: { return "InsuranceType"; }
                case 29: { return "StreetPreDir"; }
                case 30: { return "StreetPostDir"; }
                case 31: { return "filler"; }
            }
            // Any index outside 0 to 31 returns "", and tFieldByName maps "" to -1.
            return string.Empty;
        }

        /// <summary>Gets the index of the field in the structure specified by name.</summary>
        /// <param name="fieldName">The name of the field to retrieve index of.</param>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive and uses the property names exactly as written, mixed
            // casing included, so "createdDate" returns -1 while "CreatedDate" returns 22.
            switch (fieldName)
            {
                case "pcrNum": { return 0; }
                case "seq": { return 1; }
                case "billingPriority": { return 2; }
                case "companyID": { return 3; }
                case "name": { return 4; }
                case "jur": { return 5; }
                case "site": { return 6; }
                case "location": { return 7; }
                case "streetNum": { return 8; }
                case "streetName": { return 9; }
                case "streetSuffix": { return 10; }
                case "streetApt": { return 11; }
                case "city": { return 12; }
                case "state": { return 13; }
                case "zip": { return 14; }
                case "group": { return 15; }
                case "policyNum": { return 16; }
                case "insuredFirst": { return 17; }
                case "insuredMiddle": { return 18; }
                case "insuredLast": { return 19; }
                case "insuredNameQual": { return 20; }
                case "relationToInsured": { return 21; }
                case "CreatedDate": { return 22; }
                case "CreatedTime": { return 23; }
                case "CreatedID": { return 24; }
                case "modifiedDate": { return 25; }
                case "modifiedTime": { return 26; }
                case "modifiedID": { return 27; }
                case "InsuranceType": { return 28; }
                case "StreetPreDir": { return 29; }
                case "StreetPostDir": { return 30; }
                case "filler": { return 31; }
            }
            // -1 means there is no such field; passing it to the other tables gives "", 0 or no
            // change.
            return -1;
        }

        /// <summary>Gets start position of field in the structure.</summary>
        /// <param name="fieldNumber">The index of the field in the structure to get the start position of.</param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start equals the previous start plus the previous width: seq at 0 + 20 = 20,
            // billingPriority at 20 + 5 = 25. tRecBuffer never reads these offsets and relies on
            // field order, so any change to a width must also be made here.
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 20; }
                case 2: { return 25; }
                case 3: { return 30; }
                case 4: { return 40; }
                case 5: { return 70; }
                case 6: { return 73; }
                case 7: { return 83; }
                case 8: { return 128; }
                case 9: { return 134; }
                case 10: { return 159; }
                case 11: { return 163; }
                case 12: { return 168; }
                case 13: { return 193; }
                case 14: { return 195; }
                case 15: { return 205; }
                case 16: { return 235; }
                case 17: { return 265; }
                case 18: { return 279; }
                case 19: { return 293; }
                case 20: { return 313; }
                case 21: { return 317; }
                case 22: { return 322; }
                case 23: { return 330; }
                case 24: { return 334; }
                case 25: { return 341; }
                case 26: { return 349; }
                case 27: { return 353; }
                case 28: { return 360; }
                case 29: { return 361; }
                case 30: { return 363; }
                case 31: { return 365; }
            }
            // An unknown index returns 0, the same start as pcrNum, so callers must check the
            // index themselves.
            return 0;
        }

        /// <summary>Gets the length of the field in the structure.</summary>
        /// <param name="fieldNumber">The index of the field in the structure to get the length of.</param>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must agree with the truncation limits in the property setters and with
            // tFieldStartPosition, and together they sum to 860.
            switch (fieldNumber)
            {
                case 0: { return 20; }
                case 1: { return 5; }
                case 2: { return 5; }
                case 3: { return 10; }
                case 4: { return 30; }
                case 5: { return 3; }
                case 6: { return 10; }
                case 7: { return 45; }
                case 8: { return 6; }
                case 9: { return 25; }
                case 10: { return 4; }
                case 11: { return 5; }
                case 12: { return 25; }
                case 13: { return 2; }
                case 14: { return 10; }
                case 15: { return 30; }
                case 16: { return 30; }
                case 17: { return 14; }
                case 18: { return 14; }
                case 19: { return 20; }
                case 20: { return 4; }
                case 21: { return 5; }
                case 22: { return 8; }
                case 23: { return 4; }
                case 24: { return 7; }
                case 25: { return 8; }
                case 26: { return 4; }
                case 27: { return 7; }
                case 28: { return 1; }
                case 29: { return 2; }
                case 30: { return 2; }
                case 31: { return 495; }
            }
            // An unknown index returns a width of 0.
            return 0;
        }
        
        /// <summary>Gets the value of the field in the structure.</summary>
        /// <param name="fieldNumber">The index of the field to retrieve the value of.</param>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is already padded when AutoTrimFields is false and
            // may be shorter than its width when it is true.
            switch (fieldNumber)
            {
                case 0: { return pcrNum; }
                case 1: { return seq; }
                case 2: { return billingPriority; }
                case 3: { return companyID; }
                case 4: { return name; }
                case 5: { return jur; }
                case 6: { return site; }
                case 7: { return location; }
                case 8: { return streetNum; }
                case 9: { return streetName; }
                case 10: { return streetSuffix; }
                case 11: { return streetApt; }
                case 12: { return city; }
                case 13: { return state; }
                case 14: { return zip; }
                case 15: { return group; }
                case 16: { return policyNum; }
                case 17: { return insuredFirst; }
                case 18: { return insuredMiddle; }
                case 19: { return insuredLast; }
                case 20: { return insuredNameQual; }
                case 21: { return relationToInsured; }
                case 22: { return CreatedDate; }
                case 23: { return CreatedTime; }
                case 24: { return CreatedID; }
                case 25: { return modifiedDate; }
                case 26: { return modifiedTime; }
                case 27: { return modifiedID; }
                case 28: { return InsuranceType; }
                case 29: { return StreetPreDir; }
                case 30: { return StreetPostDir; }
                case 31: { return filler; }
            }
            return string.Empty;
        }

        /// <summary>Sets the value of the field in the structure.</summary>
        /// <param name="fieldNumber">The index of the field in the structure to set the value of.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so truncation and padding or trimming apply.
            // An unknown index is ignored, and a null value throws in the setter.
            switch (fieldNumber)
            {
                case 0: { pcrNum = fieldValue; break; }
                case 1: { seq = fieldValue; break; }
                case 2: { billingPriority = fieldValue; break; }
                case 3: { companyID = fieldValue; break; }
                case 4: { name = fieldValue; break; }
                case 5: { jur = fieldValue; break; }
                case 6: { site = fieldValue; break; }
                case 7: { location = fieldValue; break; }
                case 8: { streetNum = fieldValue; break; }
                case 9: { streetName = fieldValue; break; }
                case 10: { streetSuffix = fieldValue; break; }
                case 11: { streetApt = fieldValue; break; }
                case 12: { city = fieldValue; break; }
                case 13: { state = fieldValue; break; }
                case 14: { zip = fieldValue; break; }
                case 15: { group = fieldValue; break; }
                case 16: { policyNum = fieldValue; break; }
                case 17: { insuredFirst = fieldValue; break; }
                case 18: { insuredMiddle = fieldValue; break; }
                case 19: { insuredLast = fieldValue; break; }
                case 20: { insuredNameQual = fieldValue; break; }
                case 21: { relationToInsured = fieldValue; break; }
                case 22: { CreatedDate = fieldValue; break; }
                case 23: { CreatedTime = fieldValue; break; }
                case 24: { CreatedID = fieldValue; break; }
                case 25: { modifiedDate = fieldValue; break; }
                case 26: { modifiedTime = fieldValue; break; }
                case 27: { modifiedID = fieldValue; break; }
                case 28: { InsuranceType = fieldValue; break; }
                case 29: { StreetPreDir = fieldValue; break; }
                case 30: { StreetPostDir = fieldValue; break; }
                case 31: { filler = fieldValue; break; }
            }
        }

        /// <summary>Sets all the fields in the structure to blank.</summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i ++ )
            {
                // With AutoTrimFields false each field becomes spaces of its width, for example 20
                // spaces for pcrNum; with it true each becomes "".
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>Sets the record buffer of this instance equal to the record buffer of the object specified.</summary>
        /// <remarks>Type safe since it uses reflection to get the record buffer of the instance specified.  If the object instance does not have
        /// a record buffer property, exception is swallowed and internal record buffer is set equal to an empty string.</remarks>
        /// <param name="sourceRecObj">The object instance to get the record buffer from.</param>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                // A null source leaves all fields blank.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer through this type's property. If the
                        // source only shares the short name and is a different type, GetValue
                        // throws and the catch below blanks the record.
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
                // Any failure blanks the record instead of passing the exception on. Setting
                // tRecBuffer to "" leaves every field empty or all spaces, depending on
                // AutoTrimFields.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion Public Methods and Properties

        #region IDisposable Implementation

        /// <summary>Disposes this instance.</summary>
        public void Dispose()
        {
            // Standard pattern: the dispose work runs through Dispose(bool), and finalization is
            // suppressed afterward.
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>Disposes this instance.</summary>        
        private void Dispose(bool disposing)
        {
            // Only the flag changes, and repeated calls do nothing more.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion IDisposable Implementation

        #region Private Methods

        /// <summary>
        /// Called only with values no longer than fieldLength, so PadRight yields exactly
        /// fieldLength characters. Trim removes leading and trailing whitespace, so "  AB " becomes
        /// "AB" rather than "  AB ".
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
        /// Must run before a series of AddToRecord calls, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the text to at least that width; zero or a negative width appends
        /// the text as given. PadRight never shortens text, so a longer field would push later
        /// fields to the right.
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
        /// The cursor starts at 1 because GetField treats it as 1-based and subtracts 1 for
        /// Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads fieldLength characters at the cursor and moves the cursor past them; a width of 0
        /// or less returns the rest of the string. Once the cursor is -1, every call returns "".
        /// </summary>
        private string GetField(short fieldLength)
        {
            string s = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, cursor 21 with width 5 reads characters 20 to 24 of the
                        // string and moves the cursor to 26.
                        s = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // When the cursor passes the end it becomes -1, so an 860-character string
                        // ends here right after filler.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        s = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end throws, and so does a null string. The partial
                // slice is dropped: a 22-character string gives seq "" instead of its 2
                // characters, and every later field is "" too.
                _nextStartField = -1;
                return string.Empty;
            }
            return s;
        }

        /// <summary>
        /// Pads the built record up to smallestLength when it is shorter; a longer record is
        /// returned unchanged and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string s = string.Empty;
            if(_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Substring after PadRight keeps exactly smallestLength characters, so a
                    // 10-character build comes back as 860 characters.
                    s = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    s = _recordToBuild;
                }
            }
            else
            {
                s = _recordToBuild;
            }
            return s;
        }

        #endregion Private Methods
    }
}
