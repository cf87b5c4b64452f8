/*
 * Holds one bail-post record as 21 string fields and converts it to and from a single fixed-width
 * line of 164 characters. Each field property cuts or pads its input to a set width, and the
 * number-indexed methods (name, width, start, get, set) let the record code walk fields 0 to 20 in
 * order. Reading tRecBuffer joins the padded values, and writing it splits the text left to right
 * with a 1-based cursor held in private fields. So PrepGetField must come before the GetField
 * calls, and PrepAddToRecord before AddToRecord. AutoTrimFields chooses whether stored values keep
 * their padding or are trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    //--- Begin property declarations ---
    [Serializable()]
    public class BailPost : IDisposable, IZalveroCommonObject
    {
        //--- Begin internal vars/properties ---

        // IDisposable
        private bool _disposed = false;

        // Formatting
        private bool _autoTrimFields;

        /// <summary>
        /// When true, input no longer than a field's width is stored with spaces trimmed from both
        /// ends; when false it is stored right-padded to the width. Longer input is cut to the
        /// width in either mode.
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

                // Assigning the buffer to itself rebuilds the 164-character line and parses it
                // back, so every value already stored passes through its setter again under the
                // new mode. The flag must be set first, or the reparse would reapply the old mode.
                // For example, a PaidTime held as "9   " is stored as "9" after trimming is
                // switched on, and padded back to "9   " after it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Width of the full line. It equals the sum of the 21 widths in tFieldLength, and also
        /// Filler's start 159 plus its width 5.
        /// </summary>
        private short _fixedRecordLength = 164;

        /// <summary>
        /// Upper bound for every loop over field numbers; the valid numbers are 0 to 20.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Must match the cases in tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue,
        /// each of which covers exactly 0 through 20.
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
        /// Reading builds the line from the current values. Writing replaces all 21 values from the
        /// given text, so a short or empty text blanks the later fields rather than keeping their
        /// old contents.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRecord = string.Empty;

                // Clears the shared build buffer; without this, each read would append to the line
                // left by the previous read.
                this.PrepAddToRecord();

                // Fields are written in number order, which puts each one at the offset listed in
                // tFieldStartPosition.
                for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
                {
                    if (this.tFieldName(FieldCounter) != "VarPortion")
                    {
                        // The value is padded to its width here, so AddToRecord receives -1 and
                        // appends it unchanged. Setters never store more than the width, so each
                        // field adds exactly its width and the joined line is 164 characters; a
                        // field not yet set still yields spaces.
                        this.AddToRecord(this.tGetFieldValue(FieldCounter).PadRight(this.tFieldLength(FieldCounter)), -1);
                    }
                    else if (this.tFieldName(FieldCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(FieldCounter), -1);
                    }
                }

                // GetRecord pads a shorter buffer to 164 but does not cut a longer one.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the cursor to the first character of the new text. The loop below must read
                // fields in order 0 to 20, because each GetField call continues where the previous
                // one stopped.
                this.PrepGetField(value);

                for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
                {
                    if (this.tFieldName(FieldCounter) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters. Once the text runs
                        // out, that field and every later one come back empty, and the setter then
                        // pads or trims them. A 30-character text, for example, fills BailRefID
                        // through PaidDate (4 + 10 + 4 + 4 + 8 = 30) and leaves PaidTime onward
                        // blank.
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
        private string _bailRefID = string.Empty;
        /// <summary>
        /// Like _bailRefID above, each backing value starts as an empty string rather than as
        /// spaces of its width. A getter therefore returns empty until a setter or a tRecBuffer
        /// write has run.
        /// </summary>
        private string _origAgencyCode = string.Empty;
        private string _autoBailPostID = string.Empty;
        private string _bailPostMethod = string.Empty;
        private string _paidDate = string.Empty;
        private string _paidTime = string.Empty;
        private string _bailPaidAmount = string.Empty;
        private string _isDefendantPayerYN = string.Empty;
        private string _bailBondsmanID = string.Empty;
        private string _bailPayerFirstName = string.Empty;
        private string _bailPayerMiddleName = string.Empty;
        private string _bailPayerLastName = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _realBailPostID = string.Empty;
        private string _courtBailIDRef = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;

        //Fields
        public string BailRefID
        {
            get
            {
                return _bailRefID;
            }
            set
            {
                // The value must not be null, since its Length is read first. Input longer than 4
                // is cut to its first 4 characters with no trimming, even when AutoTrimFields is
                // on; input of 4 or fewer goes through GetAutoTrimmedField. So "12345" is stored
                // as "1234", and "12" as "12  " or, when trimming, "12".
                if (value.Length > 4)
                {
                    _bailRefID = value.Substring(0, 4);
                }
                else
                {
                    _bailRefID = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string OrigAgencyCode
        {
            get
            {
                return _origAgencyCode;
            }
            set
            {
                // Same rule with width 10: an 11-character code keeps its first 10 characters, and
                // a 6-character one is padded with 4 spaces unless trimming is on.
                if (value.Length > 10)
                {
                    _origAgencyCode = value.Substring(0, 10);
                }
                else
                {
                    _origAgencyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string AutoBailPostID
        {
            get
            {
                return _autoBailPostID;
            }
            set
            {
                if (value.Length > 4)
                {
                    _autoBailPostID = value.Substring(0, 4);
                }
                else
                {
                    _autoBailPostID = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string BailPostMethod
        {
            get
            {
                return _bailPostMethod;
            }
            set
            {
                // Width 4, as for BailRefID; the content is not checked against any list of
                // values.
                if (value.Length > 4)
                {
                    _bailPostMethod = value.Substring(0, 4);
                }
                else
                {
                    _bailPostMethod = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string PaidDate
        {
            get
            {
                return _paidDate;
            }
            set
            {
                // Width 8. The date is plain text with no format check. An input of exactly 8
                // characters still takes the else branch, so with trimming on, any spaces at its
                // ends are removed.
                if (value.Length > 8)
                {
                    _paidDate = value.Substring(0, 8);
                }
                else
                {
                    _paidDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string PaidTime
        {
            get
            {
                return _paidTime;
            }
            set
            {
                // Width 4, with the same rules as the other time fields; nothing checks that the
                // text is a valid time.
                if (value.Length > 4)
                {
                    _paidTime = value.Substring(0, 4);
                }
                else
                {
                    _paidTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string BailPaidAmount
        {
            get
            {
                return _bailPaidAmount;
            }
            set
            {
                // The amount is kept as text in 12 characters. It is not parsed and padding goes
                // on the right, so with trimming off "125.00" becomes "125.00" followed by 6
                // spaces.
                if (value.Length > 12)
                {
                    _bailPaidAmount = value.Substring(0, 12);
                }
                else
                {
                    _bailPaidAmount = this.GetAutoTrimmedField(value, 12);
                }
            }
        }

        public string IsDefendantPayerYN
        {
            get
            {
                return _isDefendantPayerYN;
            }
            set
            {
                // Width 1: longer input keeps only its first character, so "Yes" becomes "Y"; the
                // letter is not checked.
                if (value.Length > 1)
                {
                    _isDefendantPayerYN = value.Substring(0, 1);
                }
                else
                {
                    _isDefendantPayerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string BailBondsmanID
        {
            get
            {
                return _bailBondsmanID;
            }
            set
            {
                // Width 7, shared with ModifiedID and CreatedID.
                if (value.Length > 7)
                {
                    _bailBondsmanID = value.Substring(0, 7);
                }
                else
                {
                    _bailBondsmanID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string BailPayerFirstName
        {
            get
            {
                return _bailPayerFirstName;
            }
            set
            {
                // Width 14, as for the middle name; a 15-letter first name loses its last letter.
                if (value.Length > 14)
                {
                    _bailPayerFirstName = value.Substring(0, 14);
                }
                else
                {
                    _bailPayerFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string BailPayerMiddleName
        {
            get
            {
                return _bailPayerMiddleName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _bailPayerMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _bailPayerMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string BailPayerLastName
        {
            get
            {
                return _bailPayerLastName;
            }
            set
            {
                // Width 20, the widest field in this record.
                if (value.Length > 20)
                {
                    _bailPayerLastName = value.Substring(0, 20);
                }
                else
                {
                    _bailPayerLastName = this.GetAutoTrimmedField(value, 20);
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

        public string RealBailPostID
        {
            get
            {
                return _realBailPostID;
            }
            set
            {
                if (value.Length > 4)
                {
                    _realBailPostID = value.Substring(0, 4);
                }
                else
                {
                    _realBailPostID = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CourtBailIDRef
        {
            get
            {
                return _courtBailIDRef;
            }
            set
            {
                // Width 15; input of 16 or more characters keeps only the first 15.
                if (value.Length > 15)
                {
                    _courtBailIDRef = value.Substring(0, 15);
                }
                else
                {
                    _courtBailIDRef = this.GetAutoTrimmedField(value, 15);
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

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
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

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 5. Filler is emitted and parsed like any other field and takes zero-based
                // positions 159 to 163 of the line, so whatever it holds is kept through a round
                // trip.
                if (value.Length > 5)
                {
                    _filler = value.Substring(0, 5);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        //--- Begin Class ---
        public BailPost()
        {
            // Init
        }

        //--- Begin Dispose ---

        public void Dispose()
        {
            // Only sets the disposed flag. The object holds nothing but strings and flags, and
            // nothing outside Dispose reads _disposed, so fields and tRecBuffer keep working after
            // Dispose.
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
            // Maps field numbers 0 to 20 to property names in line order; any other number gives
            // an empty string. tFieldByName is its inverse, so both lists must change together.
            switch (fieldNumber)
            {
                case 0:
                    return "BailRefID";
                case 1:
                    return "OrigAgencyCode";
                case 2:
                    return "AutoBailPostID";
                case 3:
                    return "BailPostMethod";
                case 4:
                    return "PaidDate";
                case 5:
                    return "PaidTime";
                case 6:
                    return "BailPaidAmount";
                case 7:
                    return "IsDefendantPayerYN";
                case 8:
                    return "BailBondsmanID";
                case 9:
                    return "BailPayerFirstName";
                case 10:
                    return "BailPayerMiddleName";
                case 11:
                    return "BailPayerLastName";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "RealBailPostID";
                case 15:
                    return "CourtBailIDRef";
                case 16:
                    return "ModifiedID";
                case 17:
                    return "CreatedDate";
                case 18:
                    return "CreatedTime";
                case 19:
                    return "CreatedID";
                case 20:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the property name. An unknown name, other casing or null
        /// gives -1, which the number-indexed methods treat as out of range: width 0, start 0, an
        /// empty value, or an ignored set.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "BailRefID":
                    return 0;
                case "OrigAgencyCode":
                    return 1;
                case "AutoBailPostID":
                    return 2;
                case "BailPostMethod":
                    return 3;
                case "PaidDate":
                    return 4;
                case "PaidTime":
                    return 5;
                case "BailPaidAmount":
                    return 6;
                case "IsDefendantPayerYN":
                    return 7;
                case "BailBondsmanID":
                    return 8;
                case "BailPayerFirstName":
                    return 9;
                case "BailPayerMiddleName":
                    return 10;
                case "BailPayerLastName":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "RealBailPostID":
                    return 14;
                case "CourtBailIDRef":
                    return 15;
                case "ModifiedID":
                    return 16;
                case "CreatedDate":
                    return 17;
                case "CreatedTime":
                    return 18;
                case "CreatedID":
                    return 19;
                case "Filler":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the line, each equal to the previous start plus the
        /// previous width; for example, PaidTime is at 22 + 8 = 30. tRecBuffer does not read these
        /// values but walks the widths in order, so a width change needs every later start updated
        /// here by hand. Unknown numbers give 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 14;
                case 3:
                    return 18;
                case 4:
                    return 22;
                case 5:
                    return 30;
                case 6:
                    return 34;
                case 7:
                    return 46;
                case 8:
                    return 47;
                case 9:
                    return 54;
                case 10:
                    return 68;
                case 11:
                    return 82;
                case 12:
                    return 102;
                case 13:
                    return 110;
                case 14:
                    return 114;
                case 15:
                    return 118;
                case 16:
                    return 133;
                case 17:
                    return 140;
                case 18:
                    return 148;
                case 19:
                    return 152;
                case 20:
                    return 159;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. These widths drive padding in tRecBuffer and
        /// splitting when it is set, while the property setters cut by their own written-in limits,
        /// so the two must agree. Unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 10;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 12;
                case 7:
                    return 1;
                case 8:
                    return 7;
                case 9:
                    return 14;
                case 10:
                    return 14;
                case 11:
                    return 20;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 4;
                case 15:
                    return 15;
                case 16:
                    return 7;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 7;
                case 20:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as last set, already padded or trimmed by the AutoTrimFields
        /// mode in force at that time; unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.BailRefID;
                case 1:
                    return this.OrigAgencyCode;
                case 2:
                    return this.AutoBailPostID;
                case 3:
                    return this.BailPostMethod;
                case 4:
                    return this.PaidDate;
                case 5:
                    return this.PaidTime;
                case 6:
                    return this.BailPaidAmount;
                case 7:
                    return this.IsDefendantPayerYN;
                case 8:
                    return this.BailBondsmanID;
                case 9:
                    return this.BailPayerFirstName;
                case 10:
                    return this.BailPayerMiddleName;
                case 11:
                    return this.BailPayerLastName;
                case 12:
                    return this.ModifiedDate;
                case 13:
                    return this.ModifiedTime;
                case 14:
                    return this.RealBailPostID;
                case 15:
                    return this.CourtBailIDRef;
                case 16:
                    return this.ModifiedID;
                case 17:
                    return this.CreatedDate;
                case 18:
                    return this.CreatedTime;
                case 19:
                    return this.CreatedID;
                case 20:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so cutting, padding and trimming apply. Numbers
        /// outside 0 to 20 are ignored without error, and a null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.BailRefID = fieldValue;
                    break;
                case 1:
                    this.OrigAgencyCode = fieldValue;
                    break;
                case 2:
                    this.AutoBailPostID = fieldValue;
                    break;
                case 3:
                    this.BailPostMethod = fieldValue;
                    break;
                case 4:
                    this.PaidDate = fieldValue;
                    break;
                case 5:
                    this.PaidTime = fieldValue;
                    break;
                case 6:
                    this.BailPaidAmount = fieldValue;
                    break;
                case 7:
                    this.IsDefendantPayerYN = fieldValue;
                    break;
                case 8:
                    this.BailBondsmanID = fieldValue;
                    break;
                case 9:
                    this.BailPayerFirstName = fieldValue;
                    break;
                case 10:
                    this.BailPayerMiddleName = fieldValue;
                    break;
                case 11:
                    this.BailPayerLastName = fieldValue;
                    break;
                case 12:
                    this.ModifiedDate = fieldValue;
                    break;
                case 13:
                    this.ModifiedTime = fieldValue;
                    break;
                case 14:
                    this.RealBailPostID = fieldValue;
                    break;
                case 15:
                    this.CourtBailIDRef = fieldValue;
                    break;
                case 16:
                    this.ModifiedID = fieldValue;
                    break;
                case 17:
                    this.CreatedDate = fieldValue;
                    break;
                case 18:
                    this.CreatedTime = fieldValue;
                    break;
                case 19:
                    this.CreatedID = fieldValue;
                    break;
                case 20:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to an empty string through its setter, so each ends as spaces of its
        /// width, or empty when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short FieldCounter = 0; FieldCounter <= this.tFieldCount - 1; FieldCounter++)
            {
                this.tSetFieldValue(FieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer line and parsing it here, so the copy
        /// follows this object's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name only. The property is looked up on this
                    // type, so a differently defined type with the same name makes GetValue throw,
                    // and the catch below leaves this record blank.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type blanks this record rather than leaving it
                        // unchanged; the null case below does the same.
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
                // Any failure in the lookup or the copy also ends with all fields blank.
                this.tRecBuffer = string.Empty;
            }
        }

        //--- Begin internal subs/functions ---

        //Get trimmed or readable version of string
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Called only with input no longer than fieldLength, since every setter cuts longer
            // input first. Trim removes spaces at both ends, so "  AB" becomes "AB". PadRight adds
            // spaces on the right only, so in a width-8 field "  AB" becomes "  AB    ".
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
            // Must run before each build, since AddToRecord only appends.
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Build buffer shared by the tRecBuffer getter, AddToRecord and GetRecord; it holds the
        /// last built line until the next PrepAddToRecord.
        /// </summary>
        private string _recordToBuild = string.Empty;

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the piece to that width. Zero or negative appends it as
            // is, which is how tRecBuffer calls it with values it has already padded. PadRight
            // never shortens, so a longer piece is appended whole.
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
            // The cursor is 1-based: 1 is the first character, and GetField subtracts 1 for
            // Substring. Zero or below means nothing is left to read.
            _nextStartField = 1;
        }
        /// <summary>
        /// Text being split, shared across the GetField calls made by one tRecBuffer write.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// Starts at 0, so GetField returns empty until PrepGetField has run.
        /// </summary>
        private short _nextStartField = 0;

        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                // With the cursor at 0 or -1, every call returns empty without touching the text.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch turns that into an empty result. A partial last field is therefore
                        // dropped, not returned short: with 3 characters left and a width of 4,
                        // the field is empty and the cursor goes to -1.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;

                        // Stepping past the end marks the text as used up. This happens even for
                        // an exact fit: after Filler in a 164-character line, the cursor is 165.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes all remaining text and ends the split.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached for a null text or too few characters left; -1 makes every later field
                // empty too.
                _nextStartField = -1;

                return string.Empty;
            }

            return retVal;
        }

        //Complete record building/split setup
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            // A shorter buffer is padded with spaces to smallestLength, and the Substring then
            // keeps exactly that many characters. A buffer at or over smallestLength is returned
            // as is, not cut.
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
