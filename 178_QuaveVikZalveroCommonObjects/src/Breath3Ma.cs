/*
 * Holds one 37-field record as string properties and converts it to and from a single fixed-layout
 * text line through tRecBuffer. Reading tRecBuffer visits field numbers 0 to 36 in order, pads
 * each fixed field to its width from Breath3MaFieldLengths, appends VarPortion unpadded, and pads
 * the result to at least 1650 characters. Writing tRecBuffer visits the same numbers with a
 * 1-based cursor, cuts each fixed field by width, gives VarPortion the remainder, and routes every
 * piece through the property setters. Setters truncate over-long values and then pad or trim them
 * according to AutoTrimFields. The tField methods map field numbers to names, widths, positions
 * and values, so callers can handle any field by number.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marks the type for runtime serializers that copy instance fields. Here that includes the
    /// private working buffer and cursor as well as the field values and the auto-trim flag.
    /// </summary>
    [Serializable()]
    public class Breath3Ma : IDisposable, IZalveroCommonObject

    {

        #region [Class Specific Code]

        /// <summary>
        /// Only Dispose(bool) reads or writes this flag. The buffer and property members behave the
        /// same after disposal.
        /// </summary>
        private bool _disposed = false;

        // Defaults
        private short _fixedRecordLength = 1650;
        /// <summary>
        /// Loop bound for both directions of tRecBuffer: the getter and the setter each visit field
        /// numbers 0 through 36. Nothing in the class assigns this value or the 1650-character
        /// minimum above after initialization.
        /// </summary>
        private int _fieldCount = 37;
        /// <summary>
        /// Off by default. While it is off, setters store values right-padded to their field width;
        /// while it is on, they store values trimmed. Changing it through AutoTrimFields runs every
        /// setter again.
        /// </summary>
        private bool _autoTrimFields = false;

        // Field Variable Declarations
        private string _arrestNum = string.Empty;
        /// <summary>
        /// Like _arrestNum above, each field value starts as an empty string rather than a padded
        /// one. The tRecBuffer getter pads on output, so a new object still yields full-width
        /// fields.
        /// </summary>
        private string _commonLength = string.Empty;
        private string _licenseExpDate = string.Empty;
        private string _licenseClass = string.Empty;
        private string _tempLicenseIssued = string.Empty;
        private string _licenseClass2 = string.Empty;
        private string _permitClass = string.Empty;
        private string _issueDate = string.Empty;
        private string _issueTime = string.Empty;
        private string _restrictions = string.Empty;
        private string _endorsements = string.Empty;
        private string _reasonNotIssued = string.Empty;
        private string _ifOtherSpecify = string.Empty;
        private string _test08if21is02 = string.Empty;
        private string _testRefused = string.Empty;
        private string _suspendedRevokedExpired = string.Empty;
        private string _licenseForgedAltered = string.Empty;
        private string _explanation1 = string.Empty;
        private string _otherReason = string.Empty;
        private string _explanation2 = string.Empty;
        private string _seizedOnDate = string.Empty;
        private string _destroyedOrMailed = string.Empty;
        private string _testDate = string.Empty;
        private string _testTime = string.Empty;
        private string _breathTest = string.Empty;
        private string _results1 = string.Empty;
        private string _calibration = string.Empty;
        private string _results2 = string.Empty;
        private string _under21 = string.Empty;
        private string _hazardousMat = string.Empty;
        private string _outOfService = string.Empty;
        private string _bloodTestedYN = string.Empty;
        private string _breathTestedYN = string.Empty;
        private string _urineTestedYN = string.Empty;
        private string _vehRegExp = string.Empty;
        /// <summary>
        /// _variable is a fixed-width field like the others. Its setter cuts values to
        /// Breath3MaFieldLengths.Variable, unlike _varPortion below.
        /// </summary>
        private string _variable = string.Empty;
        /// <summary>
        /// Holds the open-ended tail of the record. It is appended without padding when a record is
        /// built, and it receives everything left after the cursor when a record is parsed. Its
        /// setter stores a value of any length unchanged.
        /// </summary>
        private string _varPortion = string.Empty;

        // Other Working Internal Variables
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit (declared above), which holds the record being
        /// parsed. PrepGetField resets it to 1. A value of zero or below means the record is
        /// exhausted, and every later GetField call then returns an empty string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter, cleared by PrepAddToRecord and extended by
        /// AddToRecord. These working fields belong to the instance, so two buffer reads or writes
        /// running at the same time on one object would share them.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Leaves every field at its empty-string initializer with auto-trim off. Values arrive
        /// either through the properties or by assigning tRecBuffer.
        /// </summary>
        public Breath3Ma()
        {
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Calls the private overload, then tells the garbage collector not to finalize this
        /// object. The only state it changes is the disposed flag.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the disposed flag on the first call. Later calls find the flag already set and
        /// change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #endregion

        #region [Class Methods and Properties]

        #region RecBuffer Property and Methods

        /// <summary>
        /// When auto trim fields is turned on, this triggers the logic during the next rec buffer reset.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be stored before the re-set below. The re-parse calls every
                // setter, and each setter reads this flag to choose between trimming and padding.
                this._autoTrimFields = value;
                // Reading tRecBuffer builds a record from the current values, and writing it back
                // re-parses that record, so every fixed field passes through its setter again
                // under the new mode. For a 6-wide field holding "AB    ", turning trim on stores
                // "AB"; turning it off later stores "AB    " again. VarPortion, whose setter
                // neither trims nor pads, takes whatever its read covers, including any padding
                // GetRecord added to reach 1650.
                this.tRecBuffer = this.tRecBuffer; // Purposeful re-set to consider auto trim fields logic.
            }
        }

        /// <summary>
        /// Number of field numbers the buffer loops visit, counting from 0. Read-only; returns
        /// _fieldCount.
        /// </summary>
        public int tFieldCount
        {
            get
            {

                return this._fieldCount;

            }
        }

        /// <summary>
        /// Minimum length of the record built by the tRecBuffer getter. GetRecord pads shorter
        /// output to this many characters but leaves longer output whole, so a long VarPortion
        /// yields a record of more than 1650 characters.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {

                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one string. Getting it serializes the current field values; setting
        /// it parses a string into the fields. Both directions take field order from the numbering
        /// used by tFieldName and widths from tFieldLength, so the layout is defined in one place.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string thisBuffer = String.Empty;
                // Clears the accumulator, so each read starts from an empty record instead of
                // appending to the previous build.
                this.PrepAddToRecord();

                // Visits field numbers 0 to 36; this order is the left-to-right order of fields in
                // the record. A number with no case in the lookup methods has an empty name, an
                // empty value and width 0, so it appends nothing.
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {

                    // The name test singles out VarPortion as the one field without a fixed width.
                    // If the name string returned by tFieldName changed without this comparison
                    // changing, VarPortion would be padded like a fixed field.
                    if (this.tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // The value is padded to its field width here, then passed with length 0,
                        // which makes AddToRecord append it unchanged. Setters already cut values
                        // to the field width and PadRight never shortens, so each fixed field
                        // fills exactly its width. With auto-trim on, a stored "AB" in a 6-wide
                        // field is written as "AB    ".
                        this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(i)).PadRight(this.tFieldLength(Convert.ToInt16(i))), 0);
                    }
                    else if (this.tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        // VarPortion is appended as stored, with -1 marking it as having no fixed
                        // width. A null VarPortion adds nothing, because string concatenation
                        // treats null as empty.
                        this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(i)), Convert.ToInt16(-1));
                    }
                }

                // Pads the built record on the right to at least 1650 characters. A record already
                // at or beyond that length is returned as built.
                return this.GetRecord(this.tFixedRecLen);

            }
            set
            {
                // Stores the incoming string and resets the read cursor to 1, so each parse starts
                // at the first character regardless of any earlier parse.
                this.PrepGetField(value);

                // Uses the same 0-to-36 order as the getter, so fields are cut from the string in
                // the sequence they were written.
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // Uses the same name test as the getter, so the open-ended field is parsed the
                    // same way it is built.
                    if (this.tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // Reads exactly the field's width from the cursor and passes it to the
                        // property setter, which pads or trims it according to AutoTrimFields. If
                        // the string ends before this field does, GetField returns empty and stops
                        // the cursor, so this field and all later ones become blank rather than
                        // partial. A width lookup of 0 would take the rest of the string, because
                        // GetField treats 0 like -1.
                        this.tSetFieldValue(Convert.ToInt16(i), this.GetField(this.tFieldLength(Convert.ToInt16(i))));

                    }
                    else if (this.tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        // Takes everything from the cursor to the end of the string. After this
                        // the cursor is exhausted, so any field read later in the loop gets an
                        // empty value.
                        this.tSetFieldValue(Convert.ToInt16(i), this.GetField(Convert.ToInt16(-1)));
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// All the fixed-field setters below follow this pattern. A value longer than the field is
        /// cut to its first N characters; a shorter or equal value goes through
        /// GetAutoTrimmedField. A null value throws NullReferenceException at value.Length.
        /// </summary>
        public string ArrestNum
        {
            get
            {
                return this._arrestNum;
            }
            set
            {
                // For an 8-wide field, "1234567890" becomes "12345678". "123" becomes "123     "
                // with auto-trim off, or "123" with it on.
                if (value.Length > (int)Breath3MaFieldLengths.ArrestNum)
                {
                    // Truncation happens instead of trimming, so an over-long value keeps its
                    // leading spaces even with auto-trim on. "  ABCDEFGH" cut to 8 is stored as "
                    // ABCDEF".
                    this._arrestNum = value.Substring(0, (int)Breath3MaFieldLengths.ArrestNum);
                }
                else
                {
                    // An exact-length value is not truncated but can still be trimmed when
                    // auto-trim is on, so "AB  " in a 4-wide field is stored as "AB".
                    this._arrestNum = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.ArrestNum);
                }
            }
        }

        public string CommonLength
        {
            get
            {
                return this._commonLength;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.CommonLength)
                {
                    this._commonLength = value.Substring(0, (int)Breath3MaFieldLengths.CommonLength);
                }
                else
                {
                    this._commonLength = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.CommonLength);
                }
            }
        }

        public string LicenseExpDate
        {
            get
            {
                return this._licenseExpDate;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.LicenseExpDate)
                {
                    this._licenseExpDate = value.Substring(0, (int)Breath3MaFieldLengths.LicenseExpDate);
                }
                else
                {
                    this._licenseExpDate = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.LicenseExpDate);
                }
            }
        }

        public string LicenseClass
        {
            get
            {
                return this._licenseClass;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.LicenseClass)
                {
                    this._licenseClass = value.Substring(0, (int)Breath3MaFieldLengths.LicenseClass);
                }
                else
                {
                    this._licenseClass = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.LicenseClass);
                }
            }
        }

        public string TempLicenseIssued
        {
            get
            {
                return this._tempLicenseIssued;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.TempLicenseIssued)
                {
                    this._tempLicenseIssued = value.Substring(0, (int)Breath3MaFieldLengths.TempLicenseIssued);
                }
                else
                {
                    this._tempLicenseIssued = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.TempLicenseIssued);
                }
            }
        }

        public string LicenseClass2
        {
            get
            {
                return this._licenseClass2;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.LicenseClass2)
                {
                    this._licenseClass2 = value.Substring(0, (int)Breath3MaFieldLengths.LicenseClass2);
                }
                else
                {
                    this._licenseClass2 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.LicenseClass2);
                }
            }
        }

        public string PermitClass
        {
            get
            {
                return this._permitClass;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.PermitClass)
                {
                    this._permitClass = value.Substring(0, (int)Breath3MaFieldLengths.PermitClass);
                }
                else
                {
                    this._permitClass = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.PermitClass);
                }
            }
        }

        public string IssueDate
        {
            get
            {
                return this._issueDate;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.IssueDate)
                {
                    this._issueDate = value.Substring(0, (int)Breath3MaFieldLengths.IssueDate);
                }
                else
                {
                    this._issueDate = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.IssueDate);
                }
            }
        }

        public string IssueTime
        {
            get
            {
                return this._issueTime;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.IssueTime)
                {
                    this._issueTime = value.Substring(0, (int)Breath3MaFieldLengths.IssueTime);
                }
                else
                {
                    this._issueTime = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.IssueTime);
                }
            }
        }

        public string Restrictions
        {
            get
            {
                return this._restrictions;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Restrictions)
                {
                    this._restrictions = value.Substring(0, (int)Breath3MaFieldLengths.Restrictions);
                }
                else
                {
                    this._restrictions = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Restrictions);
                }
            }
        }

        public string Endorsements
        {
            get
            {
                return this._endorsements;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Endorsements)
                {
                    this._endorsements = value.Substring(0, (int)Breath3MaFieldLengths.Endorsements);
                }
                else
                {
                    this._endorsements = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Endorsements);
                }
            }
        }

        public string ReasonNotIssued
        {
            get
            {
                return this._reasonNotIssued;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.ReasonNotIssued)
                {
                    this._reasonNotIssued = value.Substring(0, (int)Breath3MaFieldLengths.ReasonNotIssued);
                }
                else
                {
                    this._reasonNotIssued = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.ReasonNotIssued);
                }
            }
        }

        public string IfOtherSpecify
        {
            get
            {
                return this._ifOtherSpecify;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.IfOtherSpecify)
                {
                    this._ifOtherSpecify = value.Substring(0, (int)Breath3MaFieldLengths.IfOtherSpecify);
                }
                else
                {
                    this._ifOtherSpecify = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.IfOtherSpecify);
                }
            }
        }

        /// <summary>
        /// The name is used as it stands; this field follows the same truncate-then-pad-or-trim
        /// rule, with its own entry in Breath3MaFieldLengths as the limit.
        /// </summary>
        public string Test08if21is02
        {
            get
            {
                return this._test08if21is02;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Test08if21is02)
                {
                    this._test08if21is02 = value.Substring(0, (int)Breath3MaFieldLengths.Test08if21is02);
                }
                else
                {
                    this._test08if21is02 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Test08if21is02);
                }
            }
        }

        public string TestRefused
        {
            get
            {
                return this._testRefused;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.TestRefused)
                {
                    this._testRefused = value.Substring(0, (int)Breath3MaFieldLengths.TestRefused);
                }
                else
                {
                    this._testRefused = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.TestRefused);
                }
            }
        }

        public string SuspendedRevokedExpired
        {
            get
            {
                return this._suspendedRevokedExpired;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.SuspendedRevokedExpired)
                {
                    this._suspendedRevokedExpired = value.Substring(0, (int)Breath3MaFieldLengths.SuspendedRevokedExpired);
                }
                else
                {
                    this._suspendedRevokedExpired = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.SuspendedRevokedExpired);
                }
            }
        }

        public string LicenseForgedAltered
        {
            get
            {
                return this._licenseForgedAltered;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.LicenseForgedAltered)
                {
                    this._licenseForgedAltered = value.Substring(0, (int)Breath3MaFieldLengths.LicenseForgedAltered);
                }
                else
                {
                    this._licenseForgedAltered = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.LicenseForgedAltered);
                }
            }
        }

        public string Explanation1
        {
            get
            {
                return this._explanation1;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Explanation1)
                {
                    this._explanation1 = value.Substring(0, (int)Breath3MaFieldLengths.Explanation1);
                }
                else
                {
                    this._explanation1 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Explanation1);
                }
            }
        }

        public string OtherReason
        {
            get
            {
                return this._otherReason;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.OtherReason)
                {
                    this._otherReason = value.Substring(0, (int)Breath3MaFieldLengths.OtherReason);
                }
                else
                {
                    this._otherReason = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.OtherReason);
                }
            }
        }

        public string Explanation2
        {
            get
            {
                return this._explanation2;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Explanation2)
                {
                    this._explanation2 = value.Substring(0, (int)Breath3MaFieldLengths.Explanation2);
                }
                else
                {
                    this._explanation2 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Explanation2);
                }
            }
        }

        public string SeizedOnDate
        {
            get
            {
                return this._seizedOnDate;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.SeizedOnDate)
                {
                    this._seizedOnDate = value.Substring(0, (int)Breath3MaFieldLengths.SeizedOnDate);
                }
                else
                {
                    this._seizedOnDate = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.SeizedOnDate);
                }
            }
        }

        public string DestroyedOrMailed
        {
            get
            {
                return this._destroyedOrMailed;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.DestroyedOrMailed)
                {
                    this._destroyedOrMailed = value.Substring(0, (int)Breath3MaFieldLengths.DestroyedOrMailed);
                }
                else
                {
                    this._destroyedOrMailed = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.DestroyedOrMailed);
                }
            }
        }

        public string TestDate
        {
            get
            {
                return this._testDate;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.TestDate)
                {
                    this._testDate = value.Substring(0, (int)Breath3MaFieldLengths.TestDate);
                }
                else
                {
                    this._testDate = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.TestDate);
                }
            }
        }

        public string TestTime
        {
            get
            {
                return this._testTime;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.TestTime)
                {
                    this._testTime = value.Substring(0, (int)Breath3MaFieldLengths.TestTime);
                }
                else
                {
                    this._testTime = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.TestTime);
                }
            }
        }

        public string BreathTest
        {
            get
            {
                return this._breathTest;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.BreathTest)
                {
                    this._breathTest = value.Substring(0, (int)Breath3MaFieldLengths.BreathTest);
                }
                else
                {
                    this._breathTest = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.BreathTest);
                }
            }
        }

        public string Results1
        {
            get
            {
                return this._results1;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Results1)
                {
                    this._results1 = value.Substring(0, (int)Breath3MaFieldLengths.Results1);
                }
                else
                {
                    this._results1 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Results1);
                }
            }
        }

        public string Calibration
        {
            get
            {
                return this._calibration;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Calibration)
                {
                    this._calibration = value.Substring(0, (int)Breath3MaFieldLengths.Calibration);
                }
                else
                {
                    this._calibration = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Calibration);
                }
            }
        }

        public string Results2
        {
            get
            {
                return this._results2;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Results2)
                {
                    this._results2 = value.Substring(0, (int)Breath3MaFieldLengths.Results2);
                }
                else
                {
                    this._results2 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Results2);
                }
            }
        }

        public string Under21
        {
            get
            {
                return this._under21;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Under21)
                {
                    this._under21 = value.Substring(0, (int)Breath3MaFieldLengths.Under21);
                }
                else
                {
                    this._under21 = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Under21);
                }
            }
        }

        public string HazardousMat
        {
            get
            {
                return this._hazardousMat;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.HazardousMat)
                {
                    this._hazardousMat = value.Substring(0, (int)Breath3MaFieldLengths.HazardousMat);
                }
                else
                {
                    this._hazardousMat = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.HazardousMat);
                }
            }
        }

        public string OutOfService
        {
            get
            {
                return this._outOfService;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.OutOfService)
                {
                    this._outOfService = value.Substring(0, (int)Breath3MaFieldLengths.OutOfService);
                }
                else
                {
                    this._outOfService = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.OutOfService);
                }
            }
        }

        public string BloodTestedYN
        {
            get
            {
                return this._bloodTestedYN;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.BloodTestedYN)
                {
                    this._bloodTestedYN = value.Substring(0, (int)Breath3MaFieldLengths.BloodTestedYN);
                }
                else
                {
                    this._bloodTestedYN = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.BloodTestedYN);
                }
            }
        }

        public string BreathTestedYN
        {
            get
            {
                return this._breathTestedYN;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.BreathTestedYN)
                {
                    this._breathTestedYN = value.Substring(0, (int)Breath3MaFieldLengths.BreathTestedYN);
                }
                else
                {
                    this._breathTestedYN = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.BreathTestedYN);
                }
            }
        }

        public string UrineTestedYN
        {
            get
            {
                return this._urineTestedYN;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.UrineTestedYN)
                {
                    this._urineTestedYN = value.Substring(0, (int)Breath3MaFieldLengths.UrineTestedYN);
                }
                else
                {
                    this._urineTestedYN = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.UrineTestedYN);
                }
            }
        }

        public string VehRegExp
        {
            get
            {
                return this._vehRegExp;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.VehRegExp)
                {
                    this._vehRegExp = value.Substring(0, (int)Breath3MaFieldLengths.VehRegExp);
                }
                else
                {
                    this._vehRegExp = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.VehRegExp);
                }
            }
        }

        /// <summary>
        /// This is a fixed-width field: values longer than Breath3MaFieldLengths.Variable
        /// characters are cut. tRecBuffer reads and writes it by width, like every other field
        /// except VarPortion.
        /// </summary>
        public string Variable
        {
            get
            {
                return this._variable;
            }
            set
            {
                if (value.Length > (int)Breath3MaFieldLengths.Variable)
                {
                    this._variable = value.Substring(0, (int)Breath3MaFieldLengths.Variable);
                }
                else
                {
                    this._variable = this.GetAutoTrimmedField(value, (int)Breath3MaFieldLengths.Variable);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Stores the value as given, with no truncation, padding, trimming or null check.
                // The record getter appends it verbatim, which is how a built record can exceed
                // 1650 characters.
                this._varPortion = value;
            }
        }

        #endregion

        #region Methods

        #region tField Functions (Field Level Get\Set)

        /// <summary>
        /// Maps a field number to the property name string that tRecBuffer uses to single out
        /// VarPortion; tFieldByName maps in the reverse direction. Numbers come from
        /// Breath3MaFieldNumber, so changing the enum's values changes both the record layout and
        /// these mappings.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case (int)Breath3MaFieldNumber.ArrestNum:
                    return "ArrestNum";
                case (int)Breath3MaFieldNumber.CommonLength:
                    return "CommonLength";
                case (int)Breath3MaFieldNumber.LicenseExpDate:
                    return "LicenseExpDate";
                case (int)Breath3MaFieldNumber.LicenseClass:
                    return "LicenseClass";
                case (int)Breath3MaFieldNumber.TempLicenseIssued:
                    return "TempLicenseIssued";
                case (int)Breath3MaFieldNumber.LicenseClass2:
                    return "LicenseClass2";
                case (int)Breath3MaFieldNumber.PermitClass:
                    return "PermitClass";
                case (int)Breath3MaFieldNumber.IssueDate:
                    return "IssueDate";
                case (int)Breath3MaFieldNumber.IssueTime:
                    return "IssueTime";
                case (int)Breath3MaFieldNumber.Restrictions:
                    return "Restrictions";
                case (int)Breath3MaFieldNumber.Endorsements:
                    return "Endorsements";
                case (int)Breath3MaFieldNumber.ReasonNotIssued:
                    return "ReasonNotIssued";
                case (int)Breath3MaFieldNumber.IfOtherSpecify:
                    return "IfOtherSpecify";
                case (int)Breath3MaFieldNumber.Test08if21is02:
                    return "Test08if21is02";
                case (int)Breath3MaFieldNumber.TestRefused:
                    return "TestRefused";
                case (int)Breath3MaFieldNumber.SuspendedRevokedExpired:
                    return "SuspendedRevokedExpired";
                case (int)Breath3MaFieldNumber.LicenseForgedAltered:
                    return "LicenseForgedAltered";
                case (int)Breath3MaFieldNumber.Explanation1:
                    return "Explanation1";
                case (int)Breath3MaFieldNumber.OtherReason:
                    return "OtherReason";
                case (int)Breath3MaFieldNumber.Explanation2:
                    return "Explanation2";
                case (int)Breath3MaFieldNumber.SeizedOnDate:
                    return "SeizedOnDate";
                case (int)Breath3MaFieldNumber.DestroyedOrMailed:
                    return "DestroyedOrMailed";
                case (int)Breath3MaFieldNumber.TestDate:
                    return "TestDate";
                case (int)Breath3MaFieldNumber.TestTime:
                    return "TestTime";
                case (int)Breath3MaFieldNumber.BreathTest:
                    return "BreathTest";
                case (int)Breath3MaFieldNumber.Results1:
                    return "Results1";
                case (int)Breath3MaFieldNumber.Calibration:
                    return "Calibration";
                case (int)Breath3MaFieldNumber.Results2:
                    return "Results2";
                case (int)Breath3MaFieldNumber.Under21:
                    return "Under21";
                case (int)Breath3MaFieldNumber.HazardousMat:
                    return "HazardousMat";
                case (int)Breath3MaFieldNumber.OutOfService:
                    return "OutOfService";
                case (int)Breath3MaFieldNumber.BloodTestedYN:
                    return "BloodTestedYN";
                case (int)Breath3MaFieldNumber.BreathTestedYN:
                    return "BreathTestedYN";
                case (int)Breath3MaFieldNumber.UrineTestedYN:
                    return "UrineTestedYN";
                case (int)Breath3MaFieldNumber.VehRegExp:
                    return "VehRegExp";
                case (int)Breath3MaFieldNumber.Variable:
                    return "Variable";
                case (int)Breath3MaFieldNumber.VarPortion:
                    return "VarPortion";
                // Unknown numbers, including negatives and anything past the enum, give an empty
                // name. tRecBuffer treats an empty name as a fixed-width field.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, for callers that address fields by name. Matching is exact and
        /// case-sensitive, so "arrestnum" does not match.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ArrestNum":
                    return (int)Breath3MaFieldNumber.ArrestNum;
                case "CommonLength":
                    return (int)Breath3MaFieldNumber.CommonLength;
                case "LicenseExpDate":
                    return (int)Breath3MaFieldNumber.LicenseExpDate;
                case "LicenseClass":
                    return (int)Breath3MaFieldNumber.LicenseClass;
                case "TempLicenseIssued":
                    return (int)Breath3MaFieldNumber.TempLicenseIssued;
                case "LicenseClass2":
                    return (int)Breath3MaFieldNumber.LicenseClass2;
                case "PermitClass":
                    return (int)Breath3MaFieldNumber.PermitClass;
                case "IssueDate":
                    return (int)Breath3MaFieldNumber.IssueDate;
                case "IssueTime":
                    return (int)Breath3MaFieldNumber.IssueTime;
                case "Restrictions":
                    return (int)Breath3MaFieldNumber.Restrictions;
                case "Endorsements":
                    return (int)Breath3MaFieldNumber.Endorsements;
                case "ReasonNotIssued":
                    return (int)Breath3MaFieldNumber.ReasonNotIssued;
                case "IfOtherSpecify":
                    return (int)Breath3MaFieldNumber.IfOtherSpecify;
                case "Test08if21is02":
                    return (int)Breath3MaFieldNumber.Test08if21is02;
                case "TestRefused":
                    return (int)Breath3MaFieldNumber.TestRefused;
                case "SuspendedRevokedExpired":
                    return (int)Breath3MaFieldNumber.SuspendedRevokedExpired;
                case "LicenseForgedAltered":
                    return (int)Breath3MaFieldNumber.LicenseForgedAltered;
                case "Explanation1":
                    return (int)Breath3MaFieldNumber.Explanation1;
                case "OtherReason":
                    return (int)Breath3MaFieldNumber.OtherReason;
                case "Explanation2":
                    return (int)Breath3MaFieldNumber.Explanation2;
                case "SeizedOnDate":
                    return (int)Breath3MaFieldNumber.SeizedOnDate;
                case "DestroyedOrMailed":
                    return (int)Breath3MaFieldNumber.DestroyedOrMailed;
                case "TestDate":
                    return (int)Breath3MaFieldNumber.TestDate;
                case "TestTime":
                    return (int)Breath3MaFieldNumber.TestTime;
                case "BreathTest":
                    return (int)Breath3MaFieldNumber.BreathTest;
                case "Results1":
                    return (int)Breath3MaFieldNumber.Results1;
                case "Calibration":
                    return (int)Breath3MaFieldNumber.Calibration;
                case "Results2":
                    return (int)Breath3MaFieldNumber.Results2;
                case "Under21":
                    return (int)Breath3MaFieldNumber.Under21;
                case "HazardousMat":
                    return (int)Breath3MaFieldNumber.HazardousMat;
                case "OutOfService":
                    return (int)Breath3MaFieldNumber.OutOfService;
                case "BloodTestedYN":
                    return (int)Breath3MaFieldNumber.BloodTestedYN;
                case "BreathTestedYN":
                    return (int)Breath3MaFieldNumber.BreathTestedYN;
                case "UrineTestedYN":
                    return (int)Breath3MaFieldNumber.UrineTestedYN;
                case "VehRegExp":
                    return (int)Breath3MaFieldNumber.VehRegExp;
                case "Variable":
                    return (int)Breath3MaFieldNumber.Variable;
                case "VarPortion":
                    return (int)Breath3MaFieldNumber.VarPortion;
                // Returns -1 for unknown names, including null, which matches no case. Passing -1
                // on to the other tField methods reaches their defaults: empty name or value, zero
                // position or width, and no change from tSetFieldValue.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the start position recorded in Breath3MaFieldPositions. tRecBuffer does not call
        /// this; it locates fields by adding up widths as it goes. For a caller that reads by
        /// position to see the same fields, these positions have to line up with the running sum of
        /// earlier widths.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case (int)Breath3MaFieldNumber.ArrestNum:
                    return (int)Breath3MaFieldPositions.ArrestNum;
                case (int)Breath3MaFieldNumber.CommonLength:
                    return (int)Breath3MaFieldPositions.CommonLength;
                case (int)Breath3MaFieldNumber.LicenseExpDate:
                    return (int)Breath3MaFieldPositions.LicenseExpDate;
                case (int)Breath3MaFieldNumber.LicenseClass:
                    return (int)Breath3MaFieldPositions.LicenseClass;
                case (int)Breath3MaFieldNumber.TempLicenseIssued:
                    return (int)Breath3MaFieldPositions.TempLicenseIssued;
                case (int)Breath3MaFieldNumber.LicenseClass2:
                    return (int)Breath3MaFieldPositions.LicenseClass2;
                case (int)Breath3MaFieldNumber.PermitClass:
                    return (int)Breath3MaFieldPositions.PermitClass;
                case (int)Breath3MaFieldNumber.IssueDate:
                    return (int)Breath3MaFieldPositions.IssueDate;
                case (int)Breath3MaFieldNumber.IssueTime:
                    return (int)Breath3MaFieldPositions.IssueTime;
                case (int)Breath3MaFieldNumber.Restrictions:
                    return (int)Breath3MaFieldPositions.Restrictions;
                case (int)Breath3MaFieldNumber.Endorsements:
                    return (int)Breath3MaFieldPositions.Endorsements;
                case (int)Breath3MaFieldNumber.ReasonNotIssued:
                    return (int)Breath3MaFieldPositions.ReasonNotIssued;
                case (int)Breath3MaFieldNumber.IfOtherSpecify:
                    return (int)Breath3MaFieldPositions.IfOtherSpecify;
                case (int)Breath3MaFieldNumber.Test08if21is02:
                    return (int)Breath3MaFieldPositions.Test08if21is02;
                case (int)Breath3MaFieldNumber.TestRefused:
                    return (int)Breath3MaFieldPositions.TestRefused;
                case (int)Breath3MaFieldNumber.SuspendedRevokedExpired:
                    return (int)Breath3MaFieldPositions.SuspendedRevokedExpired;
                case (int)Breath3MaFieldNumber.LicenseForgedAltered:
                    return (int)Breath3MaFieldPositions.LicenseForgedAltered;
                case (int)Breath3MaFieldNumber.Explanation1:
                    return (int)Breath3MaFieldPositions.Explanation1;
                case (int)Breath3MaFieldNumber.OtherReason:
                    return (int)Breath3MaFieldPositions.OtherReason;
                case (int)Breath3MaFieldNumber.Explanation2:
                    return (int)Breath3MaFieldPositions.Explanation2;
                case (int)Breath3MaFieldNumber.SeizedOnDate:
                    return (int)Breath3MaFieldPositions.SeizedOnDate;
                case (int)Breath3MaFieldNumber.DestroyedOrMailed:
                    return (int)Breath3MaFieldPositions.DestroyedOrMailed;
                case (int)Breath3MaFieldNumber.TestDate:
                    return (int)Breath3MaFieldPositions.TestDate;
                case (int)Breath3MaFieldNumber.TestTime:
                    return (int)Breath3MaFieldPositions.TestTime;
                case (int)Breath3MaFieldNumber.BreathTest:
                    return (int)Breath3MaFieldPositions.BreathTest;
                case (int)Breath3MaFieldNumber.Results1:
                    return (int)Breath3MaFieldPositions.Results1;
                case (int)Breath3MaFieldNumber.Calibration:
                    return (int)Breath3MaFieldPositions.Calibration;
                case (int)Breath3MaFieldNumber.Results2:
                    return (int)Breath3MaFieldPositions.Results2;
                case (int)Breath3MaFieldNumber.Under21:
                    return (int)Breath3MaFieldPositions.Under21;
                case (int)Breath3MaFieldNumber.HazardousMat:
                    return (int)Breath3MaFieldPositions.HazardousMat;
                case (int)Breath3MaFieldNumber.OutOfService:
                    return (int)Breath3MaFieldPositions.OutOfService;
                case (int)Breath3MaFieldNumber.BloodTestedYN:
                    return (int)Breath3MaFieldPositions.BloodTestedYN;
                case (int)Breath3MaFieldNumber.BreathTestedYN:
                    return (int)Breath3MaFieldPositions.BreathTestedYN;
                case (int)Breath3MaFieldNumber.UrineTestedYN:
                    return (int)Breath3MaFieldPositions.UrineTestedYN;
                case (int)Breath3MaFieldNumber.VehRegExp:
                    return (int)Breath3MaFieldPositions.VehRegExp;
                case (int)Breath3MaFieldNumber.Variable:
                    return (int)Breath3MaFieldPositions.Variable;
                case (int)Breath3MaFieldNumber.VarPortion:
                    return (int)Breath3MaFieldPositions.VarPortion;
                // Unknown numbers give position 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field from Breath3MaFieldLengths; the getter pads to it and the parser
        /// cuts by it. The VarPortion entry is returned as well, but tRecBuffer handles VarPortion
        /// by name with length -1 in both directions.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case (int)Breath3MaFieldNumber.ArrestNum:
                    return (int)Breath3MaFieldLengths.ArrestNum;
                case (int)Breath3MaFieldNumber.CommonLength:
                    return (int)Breath3MaFieldLengths.CommonLength;
                case (int)Breath3MaFieldNumber.LicenseExpDate:
                    return (int)Breath3MaFieldLengths.LicenseExpDate;
                case (int)Breath3MaFieldNumber.LicenseClass:
                    return (int)Breath3MaFieldLengths.LicenseClass;
                case (int)Breath3MaFieldNumber.TempLicenseIssued:
                    return (int)Breath3MaFieldLengths.TempLicenseIssued;
                case (int)Breath3MaFieldNumber.LicenseClass2:
                    return (int)Breath3MaFieldLengths.LicenseClass2;
                case (int)Breath3MaFieldNumber.PermitClass:
                    return (int)Breath3MaFieldLengths.PermitClass;
                case (int)Breath3MaFieldNumber.IssueDate:
                    return (int)Breath3MaFieldLengths.IssueDate;
                case (int)Breath3MaFieldNumber.IssueTime:
                    return (int)Breath3MaFieldLengths.IssueTime;
                case (int)Breath3MaFieldNumber.Restrictions:
                    return (int)Breath3MaFieldLengths.Restrictions;
                case (int)Breath3MaFieldNumber.Endorsements:
                    return (int)Breath3MaFieldLengths.Endorsements;
                case (int)Breath3MaFieldNumber.ReasonNotIssued:
                    return (int)Breath3MaFieldLengths.ReasonNotIssued;
                case (int)Breath3MaFieldNumber.IfOtherSpecify:
                    return (int)Breath3MaFieldLengths.IfOtherSpecify;
                case (int)Breath3MaFieldNumber.Test08if21is02:
                    return (int)Breath3MaFieldLengths.Test08if21is02;
                case (int)Breath3MaFieldNumber.TestRefused:
                    return (int)Breath3MaFieldLengths.TestRefused;
                case (int)Breath3MaFieldNumber.SuspendedRevokedExpired:
                    return (int)Breath3MaFieldLengths.SuspendedRevokedExpired;
                case (int)Breath3MaFieldNumber.LicenseForgedAltered:
                    return (int)Breath3MaFieldLengths.LicenseForgedAltered;
                case (int)Breath3MaFieldNumber.Explanation1:
                    return (int)Breath3MaFieldLengths.Explanation1;
                case (int)Breath3MaFieldNumber.OtherReason:
                    return (int)Breath3MaFieldLengths.OtherReason;
                case (int)Breath3MaFieldNumber.Explanation2:
                    return (int)Breath3MaFieldLengths.Explanation2;
                case (int)Breath3MaFieldNumber.SeizedOnDate:
                    return (int)Breath3MaFieldLengths.SeizedOnDate;
                case (int)Breath3MaFieldNumber.DestroyedOrMailed:
                    return (int)Breath3MaFieldLengths.DestroyedOrMailed;
                case (int)Breath3MaFieldNumber.TestDate:
                    return (int)Breath3MaFieldLengths.TestDate;
                case (int)Breath3MaFieldNumber.TestTime:
                    return (int)Breath3MaFieldLengths.TestTime;
                case (int)Breath3MaFieldNumber.BreathTest:
                    return (int)Breath3MaFieldLengths.BreathTest;
                case (int)Breath3MaFieldNumber.Results1:
                    return (int)Breath3MaFieldLengths.Results1;
                case (int)Breath3MaFieldNumber.Calibration:
                    return (int)Breath3MaFieldLengths.Calibration;
                case (int)Breath3MaFieldNumber.Results2:
                    return (int)Breath3MaFieldLengths.Results2;
                case (int)Breath3MaFieldNumber.Under21:
                    return (int)Breath3MaFieldLengths.Under21;
                case (int)Breath3MaFieldNumber.HazardousMat:
                    return (int)Breath3MaFieldLengths.HazardousMat;
                case (int)Breath3MaFieldNumber.OutOfService:
                    return (int)Breath3MaFieldLengths.OutOfService;
                case (int)Breath3MaFieldNumber.BloodTestedYN:
                    return (int)Breath3MaFieldLengths.BloodTestedYN;
                case (int)Breath3MaFieldNumber.BreathTestedYN:
                    return (int)Breath3MaFieldLengths.BreathTestedYN;
                case (int)Breath3MaFieldNumber.UrineTestedYN:
                    return (int)Breath3MaFieldLengths.UrineTestedYN;
                case (int)Breath3MaFieldNumber.VehRegExp:
                    return (int)Breath3MaFieldLengths.VehRegExp;
                case (int)Breath3MaFieldNumber.Variable:
                    return (int)Breath3MaFieldLengths.Variable;
                case (int)Breath3MaFieldNumber.VarPortion:
                    return (int)Breath3MaFieldLengths.VarPortion;
                // Unknown numbers give width 0. In the parser, a width of 0 makes GetField take
                // the rest of the string; in the builder, it pads by nothing.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field through its property getter and returns the stored form: padded if
        /// auto-trim was off when the value was set, trimmed if it was on.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {

            switch (fieldNumber)
            {
                case (int)Breath3MaFieldNumber.ArrestNum:
                    return this.ArrestNum;
                case (int)Breath3MaFieldNumber.CommonLength:
                    return this.CommonLength;
                case (int)Breath3MaFieldNumber.LicenseExpDate:
                    return this.LicenseExpDate;
                case (int)Breath3MaFieldNumber.LicenseClass:
                    return this.LicenseClass;
                case (int)Breath3MaFieldNumber.TempLicenseIssued:
                    return this.TempLicenseIssued;
                case (int)Breath3MaFieldNumber.LicenseClass2:
                    return this.LicenseClass2;
                case (int)Breath3MaFieldNumber.PermitClass:
                    return this.PermitClass;
                case (int)Breath3MaFieldNumber.IssueDate:
                    return this.IssueDate;
                case (int)Breath3MaFieldNumber.IssueTime:
                    return this.IssueTime;
                case (int)Breath3MaFieldNumber.Restrictions:
                    return this.Restrictions;
                case (int)Breath3MaFieldNumber.Endorsements:
                    return this.Endorsements;
                case (int)Breath3MaFieldNumber.ReasonNotIssued:
                    return this.ReasonNotIssued;
                case (int)Breath3MaFieldNumber.IfOtherSpecify:
                    return this.IfOtherSpecify;
                case (int)Breath3MaFieldNumber.Test08if21is02:
                    return this.Test08if21is02;
                case (int)Breath3MaFieldNumber.TestRefused:
                    return this.TestRefused;
                case (int)Breath3MaFieldNumber.SuspendedRevokedExpired:
                    return this.SuspendedRevokedExpired;
                case (int)Breath3MaFieldNumber.LicenseForgedAltered:
                    return this.LicenseForgedAltered;
                case (int)Breath3MaFieldNumber.Explanation1:
                    return this.Explanation1;
                case (int)Breath3MaFieldNumber.OtherReason:
                    return this.OtherReason;
                case (int)Breath3MaFieldNumber.Explanation2:
                    return this.Explanation2;
                case (int)Breath3MaFieldNumber.SeizedOnDate:
                    return this.SeizedOnDate;
                case (int)Breath3MaFieldNumber.DestroyedOrMailed:
                    return this.DestroyedOrMailed;
                case (int)Breath3MaFieldNumber.TestDate:
                    return this.TestDate;
                case (int)Breath3MaFieldNumber.TestTime:
                    return this.TestTime;
                case (int)Breath3MaFieldNumber.BreathTest:
                    return this.BreathTest;
                case (int)Breath3MaFieldNumber.Results1:
                    return this.Results1;
                case (int)Breath3MaFieldNumber.Calibration:
                    return this.Calibration;
                case (int)Breath3MaFieldNumber.Results2:
                    return this.Results2;
                case (int)Breath3MaFieldNumber.Under21:
                    return this.Under21;
                case (int)Breath3MaFieldNumber.HazardousMat:
                    return this.HazardousMat;
                case (int)Breath3MaFieldNumber.OutOfService:
                    return this.OutOfService;
                case (int)Breath3MaFieldNumber.BloodTestedYN:
                    return this.BloodTestedYN;
                case (int)Breath3MaFieldNumber.BreathTestedYN:
                    return this.BreathTestedYN;
                case (int)Breath3MaFieldNumber.UrineTestedYN:
                    return this.UrineTestedYN;
                case (int)Breath3MaFieldNumber.VehRegExp:
                    return this.VehRegExp;
                case (int)Breath3MaFieldNumber.Variable:
                    return this.Variable;
                case (int)Breath3MaFieldNumber.VarPortion:
                    return this.VarPortion;
                // Unknown numbers give an empty string, which the builder pads to that number's
                // width of 0, adding nothing.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field through its property setter, so truncation and pad-or-trim apply exactly
        /// as for direct property assignment. A null value throws for every field except
        /// VarPortion.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // There is no default case, so an unknown field number changes nothing and raises no
            // error.
            switch (fieldNumber)
            {
                case (int)Breath3MaFieldNumber.ArrestNum:
                    this.ArrestNum = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.CommonLength:
                    this.CommonLength = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.LicenseExpDate:
                    this.LicenseExpDate = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.LicenseClass:
                    this.LicenseClass = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.TempLicenseIssued:
                    this.TempLicenseIssued = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.LicenseClass2:
                    this.LicenseClass2 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.PermitClass:
                    this.PermitClass = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.IssueDate:
                    this.IssueDate = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.IssueTime:
                    this.IssueTime = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Restrictions:
                    this.Restrictions = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Endorsements:
                    this.Endorsements = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.ReasonNotIssued:
                    this.ReasonNotIssued = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.IfOtherSpecify:
                    this.IfOtherSpecify = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Test08if21is02:
                    this.Test08if21is02 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.TestRefused:
                    this.TestRefused = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.SuspendedRevokedExpired:
                    this.SuspendedRevokedExpired = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.LicenseForgedAltered:
                    this.LicenseForgedAltered = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Explanation1:
                    this.Explanation1 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.OtherReason:
                    this.OtherReason = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Explanation2:
                    this.Explanation2 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.SeizedOnDate:
                    this.SeizedOnDate = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.DestroyedOrMailed:
                    this.DestroyedOrMailed = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.TestDate:
                    this.TestDate = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.TestTime:
                    this.TestTime = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.BreathTest:
                    this.BreathTest = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Results1:
                    this.Results1 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Calibration:
                    this.Calibration = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Results2:
                    this.Results2 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Under21:
                    this.Under21 = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.HazardousMat:
                    this.HazardousMat = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.OutOfService:
                    this.OutOfService = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.BloodTestedYN:
                    this.BloodTestedYN = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.BreathTestedYN:
                    this.BreathTestedYN = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.UrineTestedYN:
                    this.UrineTestedYN = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.VehRegExp:
                    this.VehRegExp = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.Variable:
                    this.Variable = fieldValue;
                    break;
                case (int)Breath3MaFieldNumber.VarPortion:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        #endregion

        #region tClearRec Method

        /// <summary>
        /// Wipes clean the field values with empty string
        /// </summary>
        public void tClearRec()
        {
            // Runs from 0 to tFieldCount inclusive. Any number with no matching case passes
            // through tSetFieldValue without effect.
            for (Int16 i = 0; i <= this.tFieldCount; i++)
            {
                // Goes through the setters, so with auto-trim off each fixed field becomes spaces
                // of its full width rather than an empty string. VarPortion becomes empty in
                // either mode.
                this.tSetFieldValue(Convert.ToInt16(i), string.Empty);
            }
        }

        #endregion

        #region tClone Method

        /// <summary>
        /// Replaces with values from another object of the same record type
        /// </summary>
        /// <param name="sourceRecObj">The populated source record</param>
        public void tClone(object sourceRecObj)
        {
            // Any failure while reading the source, such as an exception from its tRecBuffer
            // getter, lands in the catch below and blanks this record.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names, so a class with the same name in another
                    // namespace passes this test. Reading its property through this type's
                    // PropertyInfo then throws, and the catch clears the record. A subclass has a
                    // different name and is rejected.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)

                    {
                        // Copies by passing the source's full record string through this object's
                        // parser. The copy therefore takes this object's AutoTrimFields setting,
                        // not the source's: a source with trim on copied into a target with trim
                        // off gets padded values.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type leaves this object blank. Parsing an empty
                        // string fails on the first read, so every field is set to empty, then
                        // padded or trimmed by its setter.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source blanks the record the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Exceptions are swallowed; the caller gets a blank record and no error.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// When auto trim is turned on, returns the string trimmed, otherwise pads the string to the specified length.
        /// </summary>
        /// <param name="fieldValue">The string to pad or trim.</param>
        /// <param name="fieldLength">The length  to pad to, or the length to check to trim.</param>
        /// <returns>Returns the manipulated string.</returns>
        private string GetAutoTrimmedField(string fieldValue, int fieldLength)
        {
            // Reads the flag at the time of each assignment, so values set before a change keep
            // their old form until AutoTrimFields runs the setters again.
            if (this._autoTrimFields == true)
            {
                // Trims both ends, so leading spaces are lost too. The getter pads only on the
                // right, so " AB" in a 4-wide field is written back as "AB  ".
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens, so a value already at fieldLength comes back unchanged.
                // Setters call this only after handling longer values.
                return fieldValue.PadRight(fieldLength);
            }

        }

        // RecBufferGet Methods
        private void PrepAddToRecord()
        {
            // Must run before AddToRecord and GetRecord in each build. On a new object the
            // accumulator starts null, and GetRecord reads its Length.
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends one field to the accumulator. A positive length pads the field on the right to
        /// that width but never cuts it; zero or a negative length appends it unchanged. Both calls
        /// in tRecBuffer use the unchanged form.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                // With length 5, "AB" adds "AB   " and "ABCDEFG" adds all 7 characters.
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                // Appending a null field leaves the accumulator unchanged.
                this._recordToBuild += field;
            }
        }

        // RecBufferSet Methods
        private void PrepGetField(string entireRecord)
        {
            // Keeps the string to be parsed. A null record makes GetField's first Substring call
            // throw; that exception is caught and treated as the end of the record, so all fields
            // come out blank.
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, which is why GetField subtracts one before each Substring
            // call.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor and advances the cursor; a length
        /// of zero or less returns the rest of the record. Once the cursor is exhausted, every call
        /// returns an empty string. With "ABCDEFG", widths 3 then 4 return "ABC" and "DEFG" and
        /// leave the cursor past the end.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String result = String.Empty;

            try
            {
                // A cursor of zero or below means an earlier read reached or passed the end, so
                // the result stays empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the field would run past the end. A 5-wide read at
                        // cursor 4 of "ABCDEFG" therefore yields an empty string, not "DEFG".
                        result = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        // Advances by the width just read: from cursor 1, a width of 3 moves the
                        // next read to position 4.
                        this._nextStartField += fieldLength;
                        // When a read ends exactly at the last character, the cursor becomes
                        // length plus 1. For a 7-character record fully read, the cursor is 8,
                        // which marks exhaustion, so a following remainder read returns empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        //Just get rest of string
                        result = this._recordToSplit.Substring((this._nextStartField - 1));
                        // The cursor is within the record here, so this takes everything from the
                        // cursor to the end. The remainder read always ends the parse, and any
                        // field read after it gets an empty value.
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, whether from a null record or a read past the end, stops the
                // cursor and returns empty for this field. The caller cannot tell a missing field
                // from a blank one.
                this._nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Finishes a build by padding the accumulator on the right to smallestLength, never
        /// cutting it. With smallestLength 1650, a 1600-character build gets 50 spaces and a
        /// 1700-character build is returned as is.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            string result;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = this._recordToBuild;
                }
            }
            else
            {
                // Builds at or above the minimum pass through untouched.
                result = this._recordToBuild;
            }

            return result;
        }

        #endregion

        #endregion

        #endregion
    }
}
