/*
 * Maps one fixed-width text record of 340 characters, split into 51 columns, to and from string
 * properties. The tFieldLength and tFieldStartPosition switch tables hold each column's width and
 * offset. The tFieldName, tFieldByName, tGetFieldValue and tSetFieldValue methods translate
 * between a column number and a name or property, so generic code can walk any column by index.
 * Reading tRecBuffer walks the columns in order, pads each value to its width and concatenates
 * them; assigning tRecBuffer walks the same order and slices the string back into the properties.
 * The build and split helpers keep their progress in instance fields between calls, so each pass
 * must begin with its Prep method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so every instance field is serialized along with the column values,
    /// including the scratch strings used while building or splitting a record.
    /// </summary>
    [Serializable()]
    public class CodesJMS : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose and read only by Dispose(bool); no property or record method checks it,
        /// so the object keeps working after disposal.
        /// </summary>
        private bool _disposed;

        #region Private Constants

        /// <summary>
        /// Total width of one record. It equals the sum of the 51 widths in tFieldLength: Filler
        /// starts at zero-based offset 337 and is 3 wide, ending at 340.
        /// </summary>
        private short _fixedRecordLength = 340;
        /// <summary>
        /// Loop bound for tClearRec and both halves of tRecBuffer. It must match the 0 to 50 cases
        /// in every switch table below, or columns will be skipped or mapped to empty names and
        /// zero widths.
        /// </summary>
        private int _fieldCount = 51;

        #endregion

        #region Private Fields

        /// <summary>
        /// Each backing field starts as an empty string, not a blank-padded one. A new object
        /// therefore returns empty strings from its properties until they are assigned, while
        /// tRecBuffer still emits spaces of the right width for them.
        /// </summary>
        private string _agencyCode = string.Empty;
        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _aorI = string.Empty;
        private string _riskLevel = string.Empty;
        private string _checkInterval = string.Empty;
        private string _cellType = string.Empty;
        private string _floor = string.Empty;
        private string _wing = string.Empty;
        private string _block = string.Empty;
        private string _securityLevel = string.Empty;
        private string _numOccupants = string.Empty;
        private string _comments = string.Empty;
        private string _lockStart = string.Empty;
        private string _lockEnd = string.Empty;
        private string _isALocker = string.Empty;
        private string _chargeType = string.Empty;
        private string _medUseJailYN = string.Empty;
        private string _consumableYN = string.Empty;
        private string _medUseArrestYN = string.Empty;
        private string _explainPositiveYN = string.Empty;
        private string _explainNegativeYN = string.Empty;
        private string _resultedFromInjuryYN = string.Empty;
        private string _defStart = string.Empty;
        private string _defDest = string.Empty;
        private string _infractionLevel = string.Empty;
        private string _pod = string.Empty;
        private string _amount = string.Empty;
        private string _inCustodyYN = string.Empty;
        private string _attendCat = string.Empty;
        private string _effectTime = string.Empty;
        private string _setTimeYN = string.Empty;
        private string _timeCode = string.Empty;
        private string _timeValue = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _complex = string.Empty;
        private string _canBeMedYN = string.Empty;
        private string _canBeMinYN = string.Empty;
        private string _canBeMaxYN = string.Empty;
        private string _canBeSpecialYN = string.Empty;
        private string _prtYesNoYN = string.Empty;
        private string _prtInOutYN = string.Empty;
        private string _prtRecRetYN = string.Empty;
        private string _prtBagFootYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Defaults to false, so values assigned through properties are stored right-padded to
        /// their full column width unless a caller turns trimming on.
        /// </summary>
        private bool _autoTrimFields = false;

        #endregion

        /// <summary>
        /// Leaves every column empty; fill it by assigning tRecBuffer, calling tClone, or setting
        /// properties one by one.
        /// </summary>
        public CodesJMS()
        {
        }

        #region IDisposable Methods

        public void Dispose()
        {
            // The true argument only marks the object disposed; the shown fields are strings, a
            // short, an int and bools, so there is nothing else to release.
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls to Dispose fall through here without effect.
            if (!_disposed) // Don't dispose more than once...
            {
                _disposed = true;

            }

            return;
        }

        #endregion

        /// <summary>
        /// Controls how values no longer than their column are stored: when true, setters trim both
        /// ends; when false, they pad with trailing spaces to the column width.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reads the current record, which pads every column to its width, then assigns it
                // back so each setter reapplies the new mode. This must come after the flag is
                // set. Example: with Block holding "B3" and trimming turned off, Block becomes
                // "B3" plus eight spaces; turning trimming on again returns it to "B3".
                this.tRecBuffer = tRecBuffer;   // Just trim the fields by calling the rec buffer accessors...
            }
        }

        #region IZalveroCommonObject Members

        #region Methods

        /// <summary>
        /// Maps a zero-based column number to its property name. The numbering must agree with
        /// tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue, since callers combine
        /// them by index.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "Table";
                case 2:
                    return "KeyCode";
                case 3:
                    return "Desc";
                case 4:
                    return "AorI";
                case 5:
                    return "RiskLevel";
                case 6:
                    return "CheckInterval";
                case 7:
                    return "CellType";
                case 8:
                    return "Floor";
                case 9:
                    return "Wing";
                case 10:
                    return "Block";
                case 11:
                    return "SecurityLevel";
                case 12:
                    return "NumOccupants";
                case 13:
                    return "Comments";
                case 14:
                    return "LockStart";
                case 15:
                    return "LockEnd";
                case 16:
                    return "IsALocker";
                case 17:
                    return "ChargeType";
                case 18:
                    return "MedUseJailYN";
                case 19:
                    return "ConsumableYN";
                case 20:
                    return "MedUseArrestYN";
                case 21:
                    return "ExplainPositiveYN";
                case 22:
                    return "ExplainNegativeYN";
                case 23:
                    return "ResultedFromInjuryYN";
                case 24:
                    return "DefStart";
                case 25:
                    return "DefDest";
                case 26:
                    return "InfractionLevel";
                case 27:
                    return "Pod";
                case 28:
                    return "Amount";
                case 29:
                    return "InCustodyYN";
                case 30:
                    return "AttendCat";
                case 31:
                    return "EffectTime";
                case 32:
                    return "SetTimeYN";
                case 33:
                    return "TimeCode";
                case 34:
                    return "TimeValue";
                case 35:
                    return "ModifiedDate";
                case 36:
                    return "ModifiedTime";
                case 37:
                    return "ModifiedID";
                case 38:
                    return "Complex";
                case 39:
                    return "CanBeMedYN";
                case 40:
                    return "CanBeMinYN";
                case 41:
                    return "CanBeMaxYN";
                case 42:
                    return "CanBeSpecialYN";
                case 43:
                    return "PrtYesNoYN";
                case 44:
                    return "PrtInOutYN";
                case 45:
                    return "PrtRecRetYN";
                case 46:
                    return "PrtBagFootYN";
                case 47:
                    return "CreatedDate";
                case 48:
                    return "CreatedTime";
                case 49:
                    return "CreatedID";
                case 50:
                    return "Filler";
                // Numbers outside 0 to 50, including negatives, get an empty name instead of an
                // exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The match is exact and case-sensitive, so "agencycode" or a name
        /// with stray spaces returns -1, as does a null name, because a switch on a null string
        /// falls to default.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "Table":
                    return 1;
                case "KeyCode":
                    return 2;
                case "Desc":
                    return 3;
                case "AorI":
                    return 4;
                case "RiskLevel":
                    return 5;
                case "CheckInterval":
                    return 6;
                case "CellType":
                    return 7;
                case "Floor":
                    return 8;
                case "Wing":
                    return 9;
                case "Block":
                    return 10;
                case "SecurityLevel":
                    return 11;
                case "NumOccupants":
                    return 12;
                case "Comments":
                    return 13;
                case "LockStart":
                    return 14;
                case "LockEnd":
                    return 15;
                case "IsALocker":
                    return 16;
                case "ChargeType":
                    return 17;
                case "MedUseJailYN":
                    return 18;
                case "ConsumableYN":
                    return 19;
                case "MedUseArrestYN":
                    return 20;
                case "ExplainPositiveYN":
                    return 21;
                case "ExplainNegativeYN":
                    return 22;
                case "ResultedFromInjuryYN":
                    return 23;
                case "DefStart":
                    return 24;
                case "DefDest":
                    return 25;
                case "InfractionLevel":
                    return 26;
                case "Pod":
                    return 27;
                case "Amount":
                    return 28;
                case "InCustodyYN":
                    return 29;
                case "AttendCat":
                    return 30;
                case "EffectTime":
                    return 31;
                case "SetTimeYN":
                    return 32;
                case "TimeCode":
                    return 33;
                case "TimeValue":
                    return 34;
                case "ModifiedDate":
                    return 35;
                case "ModifiedTime":
                    return 36;
                case "ModifiedID":
                    return 37;
                case "Complex":
                    return 38;
                case "CanBeMedYN":
                    return 39;
                case "CanBeMinYN":
                    return 40;
                case "CanBeMaxYN":
                    return 41;
                case "CanBeSpecialYN":
                    return 42;
                case "PrtYesNoYN":
                    return 43;
                case "PrtInOutYN":
                    return 44;
                case "PrtRecRetYN":
                    return 45;
                case "PrtBagFootYN":
                    return 46;
                case "CreatedDate":
                    return 47;
                case "CreatedTime":
                    return 48;
                case "CreatedID":
                    return 49;
                case "Filler":
                    return 50;
                // Passing this -1 on to the index-based methods gives an empty name, a zero width,
                // offset 0, an empty value, and a set that does nothing.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of a column within the record. Each value is the previous offset plus
        /// the previous width: KeyCode at 12 plus width 10 gives Desc at 22, and Desc's 100 gives
        /// AorI at 122. tRecBuffer does not read this table; it walks columns in order, so these
        /// offsets only stay true while they agree with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 12;
                case 3:
                    return 22;
                case 4:
                    return 122;
                case 5:
                    return 123;
                case 6:
                    return 124;
                case 7:
                    return 127;
                case 8:
                    return 128;
                case 9:
                    return 138;
                case 10:
                    return 148;
                case 11:
                    return 158;
                case 12:
                    return 159;
                case 13:
                    return 162;
                case 14:
                    return 222;
                case 15:
                    return 232;
                case 16:
                    return 242;
                case 17:
                    return 243;
                case 18:
                    return 244;
                case 19:
                    return 245;
                case 20:
                    return 246;
                case 21:
                    return 247;
                case 22:
                    return 248;
                case 23:
                    return 249;
                case 24:
                    return 250;
                case 25:
                    return 252;
                case 26:
                    return 254;
                case 27:
                    return 255;
                case 28:
                    return 265;
                case 29:
                    return 275;
                case 30:
                    return 276;
                case 31:
                    return 278;
                case 32:
                    return 279;
                case 33:
                    return 280;
                case 34:
                    return 282;
                case 35:
                    return 289;
                case 36:
                    return 297;
                case 37:
                    return 301;
                case 38:
                    return 308;
                case 39:
                    return 310;
                case 40:
                    return 311;
                case 41:
                    return 312;
                case 42:
                    return 313;
                case 43:
                    return 314;
                case 44:
                    return 315;
                case 45:
                    return 316;
                case 46:
                    return 317;
                case 47:
                    return 318;
                case 48:
                    return 326;
                case 49:
                    return 330;
                case 50:
                    return 337;
                // Out-of-range numbers report offset 0, the same as AgencyCode, so this value
                // alone cannot tell an invalid number from the first column.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width in characters of each column. The tRecBuffer getter pads to these widths and its
        /// setter slices by them, while each property setter repeats the same width as a literal,
        /// so changing a width means changing both places.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 2;
                case 2:
                    return 10;
                case 3:
                    return 100;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 3;
                case 7:
                    return 1;
                case 8:
                    return 10;
                case 9:
                    return 10;
                case 10:
                    return 10;
                case 11:
                    return 1;
                case 12:
                    return 3;
                case 13:
                    return 60;
                case 14:
                    return 10;
                case 15:
                    return 10;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 1;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 1;
                case 27:
                    return 10;
                case 28:
                    return 10;
                case 29:
                    return 1;
                case 30:
                    return 2;
                case 31:
                    return 1;
                case 32:
                    return 1;
                case 33:
                    return 2;
                case 34:
                    return 7;
                case 35:
                    return 8;
                case 36:
                    return 4;
                case 37:
                    return 7;
                case 38:
                    return 2;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 1;
                case 43:
                    return 1;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 1;
                case 47:
                    return 8;
                case 48:
                    return 4;
                case 49:
                    return 7;
                case 50:
                    return 3;
                // Unknown numbers get width 0. If tFieldCount ever exceeded this table, the
                // tRecBuffer setter would pass 0 to GetField, which treats a non-positive width as
                // a request for the whole remaining record.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as it was kept, which is either padded to full width or
        /// trimmed, depending on AutoTrimFields when it was set. Unknown numbers give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AgencyCode;
                case 1:
                    return this.Table;
                case 2:
                    return this.KeyCode;
                case 3:
                    return this.Desc;
                case 4:
                    return this.AorI;
                case 5:
                    return this.RiskLevel;
                case 6:
                    return this.CheckInterval;
                case 7:
                    return this.CellType;
                case 8:
                    return this.Floor;
                case 9:
                    return this.Wing;
                case 10:
                    return this.Block;
                case 11:
                    return this.SecurityLevel;
                case 12:
                    return this.NumOccupants;
                case 13:
                    return this.Comments;
                case 14:
                    return this.LockStart;
                case 15:
                    return this.LockEnd;
                case 16:
                    return this.IsALocker;
                case 17:
                    return this.ChargeType;
                case 18:
                    return this.MedUseJailYN;
                case 19:
                    return this.ConsumableYN;
                case 20:
                    return this.MedUseArrestYN;
                case 21:
                    return this.ExplainPositiveYN;
                case 22:
                    return this.ExplainNegativeYN;
                case 23:
                    return this.ResultedFromInjuryYN;
                case 24:
                    return this.DefStart;
                case 25:
                    return this.DefDest;
                case 26:
                    return this.InfractionLevel;
                case 27:
                    return this.Pod;
                case 28:
                    return this.Amount;
                case 29:
                    return this.InCustodyYN;
                case 30:
                    return this.AttendCat;
                case 31:
                    return this.EffectTime;
                case 32:
                    return this.SetTimeYN;
                case 33:
                    return this.TimeCode;
                case 34:
                    return this.TimeValue;
                case 35:
                    return this.ModifiedDate;
                case 36:
                    return this.ModifiedTime;
                case 37:
                    return this.ModifiedID;
                case 38:
                    return this.Complex;
                case 39:
                    return this.CanBeMedYN;
                case 40:
                    return this.CanBeMinYN;
                case 41:
                    return this.CanBeMaxYN;
                case 42:
                    return this.CanBeSpecialYN;
                case 43:
                    return this.PrtYesNoYN;
                case 44:
                    return this.PrtInOutYN;
                case 45:
                    return this.PrtRecRetYN;
                case 46:
                    return this.PrtBagFootYN;
                case 47:
                    return this.CreatedDate;
                case 48:
                    return this.CreatedTime;
                case 49:
                    return this.CreatedID;
                case 50:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes the value through the matching property setter, so truncation, padding and
        /// trimming all apply. An unknown number is ignored without error, and a null value throws
        /// because each setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AgencyCode = fieldValue;
                    break;
                case 1:
                    this.Table = fieldValue;
                    break;
                case 2:
                    this.KeyCode = fieldValue;
                    break;
                case 3:
                    this.Desc = fieldValue;
                    break;
                case 4:
                    this.AorI = fieldValue;
                    break;
                case 5:
                    this.RiskLevel = fieldValue;
                    break;
                case 6:
                    this.CheckInterval = fieldValue;
                    break;
                case 7:
                    this.CellType = fieldValue;
                    break;
                case 8:
                    this.Floor = fieldValue;
                    break;
                case 9:
                    this.Wing = fieldValue;
                    break;
                case 10:
                    this.Block = fieldValue;
                    break;
                case 11:
                    this.SecurityLevel = fieldValue;
                    break;
                case 12:
                    this.NumOccupants = fieldValue;
                    break;
                case 13:
                    this.Comments = fieldValue;
                    break;
                case 14:
                    this.LockStart = fieldValue;
                    break;
                case 15:
                    this.LockEnd = fieldValue;
                    break;
                case 16:
                    this.IsALocker = fieldValue;
                    break;
                case 17:
                    this.ChargeType = fieldValue;
                    break;
                case 18:
                    this.MedUseJailYN = fieldValue;
                    break;
                case 19:
                    this.ConsumableYN = fieldValue;
                    break;
                case 20:
                    this.MedUseArrestYN = fieldValue;
                    break;
                case 21:
                    this.ExplainPositiveYN = fieldValue;
                    break;
                case 22:
                    this.ExplainNegativeYN = fieldValue;
                    break;
                case 23:
                    this.ResultedFromInjuryYN = fieldValue;
                    break;
                case 24:
                    this.DefStart = fieldValue;
                    break;
                case 25:
                    this.DefDest = fieldValue;
                    break;
                case 26:
                    this.InfractionLevel = fieldValue;
                    break;
                case 27:
                    this.Pod = fieldValue;
                    break;
                case 28:
                    this.Amount = fieldValue;
                    break;
                case 29:
                    this.InCustodyYN = fieldValue;
                    break;
                case 30:
                    this.AttendCat = fieldValue;
                    break;
                case 31:
                    this.EffectTime = fieldValue;
                    break;
                case 32:
                    this.SetTimeYN = fieldValue;
                    break;
                case 33:
                    this.TimeCode = fieldValue;
                    break;
                case 34:
                    this.TimeValue = fieldValue;
                    break;
                case 35:
                    this.ModifiedDate = fieldValue;
                    break;
                case 36:
                    this.ModifiedTime = fieldValue;
                    break;
                case 37:
                    this.ModifiedID = fieldValue;
                    break;
                case 38:
                    this.Complex = fieldValue;
                    break;
                case 39:
                    this.CanBeMedYN = fieldValue;
                    break;
                case 40:
                    this.CanBeMinYN = fieldValue;
                    break;
                case 41:
                    this.CanBeMaxYN = fieldValue;
                    break;
                case 42:
                    this.CanBeSpecialYN = fieldValue;
                    break;
                case 43:
                    this.PrtYesNoYN = fieldValue;
                    break;
                case 44:
                    this.PrtInOutYN = fieldValue;
                    break;
                case 45:
                    this.PrtRecRetYN = fieldValue;
                    break;
                case 46:
                    this.PrtBagFootYN = fieldValue;
                    break;
                case 47:
                    this.CreatedDate = fieldValue;
                    break;
                case 48:
                    this.CreatedTime = fieldValue;
                    break;
                case 49:
                    this.CreatedID = fieldValue;
                    break;
                case 50:
                    this.Filler = fieldValue;
                    break;
            }

            return;
        }

        /// <summary>
        /// Empties every column by sending an empty string through each setter. With AutoTrimFields
        /// off, each column ends up as spaces of its full width (Desc becomes 100 spaces); with it
        /// on, each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            // Call the set field method to clear all fields...
            for (short fn = 0; fn <= this.tFieldCount - 1; fn++)
            {
                this.tSetFieldValue(fn, string.Empty);
            }

            return;
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and assigning that
        /// string here. The copy passes through this object's setters, so it takes this object's
        /// AutoTrimFields mode rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Any failure while reading the source lands in the catch and clears this record
            // instead of throwing. That includes a source whose type shares only the short name,
            // since invoking this type's property accessor on it throws.
            try
            {
                // The comparison uses only the short type name, not the namespace or assembly.
                if (sourceRecObj != null)
                {
                    // Doesn't work to clone another object with a foreign reference...
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Can just set the trecbuffer property because the source is of the same type...
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A source of any other type name is not copied. Assigning an empty buffer
                        // makes the first slice fail, so every column is cleared exactly as
                        // tClearRec would clear it.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears this record the same way rather than raising an
                    // exception.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // The source's TRECBUFFER property could not be read...
                this.tRecBuffer = string.Empty;
            }

            return;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes _fieldCount with no setter; loops over columns run from 0 through tFieldCount -
        /// 1.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Exposes _fixedRecordLength; the tRecBuffer getter uses it as the minimum length of the
        /// string it returns.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string in column order: reading builds it from the properties,
        /// and writing splits it back into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the shared build buffer. Without this, a second read would append to the
                // previous record and return 680 characters, since GetRecord never shortens its
                // input.
                PrepAddToRecord();
                // Walks columns 0 to 50 in number order, so the order in the record follows column
                // numbering, not the offsets in tFieldStartPosition.
                for (var fn = 0; fn <= this.tFieldCount - 1; fn++)
                {
                    // None of the names returned by tFieldName is VarPortion, so every column here
                    // takes this first branch. Its value is padded to its width and appended, and
                    // the -1 passed to AddToRecord stops a second padding step.
                    if (this.tFieldName(((short)(fn))) != "VarPortion")
                    {
                        // if not a varportion, add the field value padded with trailing blanks to the specified length...
                        this.AddToRecord(this.tGetFieldValue(((short)(fn))).PadRight(this.tFieldLength(((short)(fn)))), -1);
                    }
                    else if (this.tFieldName(((short)(fn))) == "VarPortion")
                    {
                        // if a varportion, add the field to the record...
                        this.AddToRecord(this.tGetFieldValue(((short)(fn))), -1);// var portion...
                    }
                }
                // Pads the result to at least 340 characters. Each value was already padded to its
                // width, and setters never store more than that width, so the built string is
                // normally exactly 340 characters and comes back unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            // Splits the assigned string left to right by column widths, using GetField's
            // one-based cursor. A short input fills only the columns it fully covers. For a
            // 20-character string, AgencyCode takes characters 1 to 10 and Table takes 11 to 12;
            // KeyCode's slice would run past the end, so it and every later column get an empty
            // value.
            set
            {
                // Stores the input and sets the cursor to 1. A null input makes the first slice
                // throw inside GetField, which then yields empty values for every column.
                PrepGetField(value);
                for (var fn = 0; fn <= this.tFieldCount - 1; fn++)
                {
                    if (this.tFieldName(((short)(fn))) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is trimmed or kept
                        // padded according to AutoTrimFields. Characters beyond position 340 are
                        // ignored because no column reads them.
                        this.tSetFieldValue(((short)(fn)), GetField(this.tFieldLength(((short)(fn)))));
                    }
                    else if (this.tFieldName(((short)(fn))) == "VarPortion")
                    {
                        this.tSetFieldValue(((short)(fn)), GetField(-1));
                    }
                }
            }
        }

        #endregion

        #endregion

        #region "Auto-generated/Custom Property Accessors"

        /// <summary>
        /// Column 0, ten characters at zero-based offsets 0 to 9.
        /// </summary>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Input longer than the column keeps only its first ten characters, untrimmed even
                // when AutoTrimFields is on: "ABCDEFGH  XY" becomes "ABCDEFGH  " with both spaces
                // kept. Shorter input goes to GetAutoTrimmedField. A null value throws here
                // because Length is read first.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    // With trimming off, "AB" is stored as "AB" plus eight spaces; with trimming
                    // on it stays "AB".
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 1, two characters at offsets 10 and 11; the tRecBuffer setter reads it from
        /// one-based positions 11 and 12.
        /// </summary>
        public string Table
        {
            get { return _table; }
            set
            {
                if (value.Length > 2)
                {
                    _table = value.Substring(0, 2);
                }
                else
                {
                    _table = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 2, ten characters at offsets 12 to 21, truncated or padded the same way as
        /// AgencyCode.
        /// </summary>
        public string KeyCode
        {
            get { return _keyCode; }
            set
            {
                if (value.Length > 10)
                {
                    _keyCode = value.Substring(0, 10);
                }
                else
                {
                    _keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 3 and the widest, 100 characters at offsets 22 to 121. With trimming off, a
        /// one-word value is stored with trailing spaces up to 100 characters.
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set
            {
                if (value.Length > 100)
                {
                    _desc = value.Substring(0, 100);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Column 4, a single character at offset 122. Longer input keeps only its first character,
        /// and with trimming on a lone space becomes an empty string.
        /// </summary>
        public string AorI
        {
            get { return _aorI; }
            set
            {
                if (value.Length > 1)
                {
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 5, one character at offset 123.
        /// </summary>
        public string RiskLevel
        {
            get { return _riskLevel; }
            set
            {
                if (value.Length > 1)
                {
                    _riskLevel = value.Substring(0, 1);
                }
                else
                {
                    _riskLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 6, three characters at offsets 124 to 126; "7" is stored as "7" plus two spaces
        /// when trimming is off.
        /// </summary>
        public string CheckInterval
        {
            get { return _checkInterval; }
            set
            {
                if (value.Length > 3)
                {
                    _checkInterval = value.Substring(0, 3);
                }
                else
                {
                    _checkInterval = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Column 7, one character at offset 127.
        /// </summary>
        public string CellType
        {
            get { return _cellType; }
            set
            {
                if (value.Length > 1)
                {
                    _cellType = value.Substring(0, 1);
                }
                else
                {
                    _cellType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 8, ten characters at offsets 128 to 137.
        /// </summary>
        public string Floor
        {
            get { return _floor; }
            set
            {
                if (value.Length > 10)
                {
                    _floor = value.Substring(0, 10);
                }
                else
                {
                    _floor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 9, ten characters at offsets 138 to 147.
        /// </summary>
        public string Wing
        {
            get { return _wing; }
            set
            {
                if (value.Length > 10)
                {
                    _wing = value.Substring(0, 10);
                }
                else
                {
                    _wing = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 10, ten characters at offsets 148 to 157.
        /// </summary>
        public string Block
        {
            get { return _block; }
            set
            {
                if (value.Length > 10)
                {
                    _block = value.Substring(0, 10);
                }
                else
                {
                    _block = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 11, one character at offset 158.
        /// </summary>
        public string SecurityLevel
        {
            get { return _securityLevel; }
            set
            {
                if (value.Length > 1)
                {
                    _securityLevel = value.Substring(0, 1);
                }
                else
                {
                    _securityLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 12, three characters at offsets 159 to 161; it is stored as text, so no numeric
        /// check is made.
        /// </summary>
        public string NumOccupants
        {
            get { return _numOccupants; }
            set
            {
                if (value.Length > 3)
                {
                    _numOccupants = value.Substring(0, 3);
                }
                else
                {
                    _numOccupants = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Column 13, sixty characters at offsets 162 to 221. Text past sixty characters is dropped
        /// without notice.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (value.Length > 60)
                {
                    _comments = value.Substring(0, 60);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Column 14, ten characters at offsets 222 to 231.
        /// </summary>
        public string LockStart
        {
            get { return _lockStart; }
            set
            {
                if (value.Length > 10)
                {
                    _lockStart = value.Substring(0, 10);
                }
                else
                {
                    _lockStart = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 15, ten characters at offsets 232 to 241.
        /// </summary>
        public string LockEnd
        {
            get { return _lockEnd; }
            set
            {
                if (value.Length > 10)
                {
                    _lockEnd = value.Substring(0, 10);
                }
                else
                {
                    _lockEnd = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 16, one character at offset 242, the first of eight adjacent one-character
        /// columns ending at 249.
        /// </summary>
        public string IsALocker
        {
            get { return _isALocker; }
            set
            {
                if (value.Length > 1)
                {
                    _isALocker = value.Substring(0, 1);
                }
                else
                {
                    _isALocker = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 17, one character at offset 243.
        /// </summary>
        public string ChargeType
        {
            get { return _chargeType; }
            set
            {
                if (value.Length > 1)
                {
                    _chargeType = value.Substring(0, 1);
                }
                else
                {
                    _chargeType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 18, one character at offset 244.
        /// </summary>
        public string MedUseJailYN
        {
            get { return _medUseJailYN; }
            set
            {
                if (value.Length > 1)
                {
                    _medUseJailYN = value.Substring(0, 1);
                }
                else
                {
                    _medUseJailYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 19, one character at offset 245.
        /// </summary>
        public string ConsumableYN
        {
            get { return _consumableYN; }
            set
            {
                if (value.Length > 1)
                {
                    _consumableYN = value.Substring(0, 1);
                }
                else
                {
                    _consumableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 20, one character at offset 246.
        /// </summary>
        public string MedUseArrestYN
        {
            get { return _medUseArrestYN; }
            set
            {
                if (value.Length > 1)
                {
                    _medUseArrestYN = value.Substring(0, 1);
                }
                else
                {
                    _medUseArrestYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 21, one character at offset 247.
        /// </summary>
        public string ExplainPositiveYN
        {
            get { return _explainPositiveYN; }
            set
            {
                if (value.Length > 1)
                {
                    _explainPositiveYN = value.Substring(0, 1);
                }
                else
                {
                    _explainPositiveYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 22, one character at offset 248.
        /// </summary>
        public string ExplainNegativeYN
        {
            get { return _explainNegativeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _explainNegativeYN = value.Substring(0, 1);
                }
                else
                {
                    _explainNegativeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 23, one character at offset 249.
        /// </summary>
        public string ResultedFromInjuryYN
        {
            get { return _resultedFromInjuryYN; }
            set
            {
                if (value.Length > 1)
                {
                    _resultedFromInjuryYN = value.Substring(0, 1);
                }
                else
                {
                    _resultedFromInjuryYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 24, two characters at offsets 250 and 251.
        /// </summary>
        public string DefStart
        {
            get { return _defStart; }
            set
            {
                if (value.Length > 2)
                {
                    _defStart = value.Substring(0, 2);
                }
                else
                {
                    _defStart = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 25, two characters at offsets 252 and 253.
        /// </summary>
        public string DefDest
        {
            get { return _defDest; }
            set
            {
                if (value.Length > 2)
                {
                    _defDest = value.Substring(0, 2);
                }
                else
                {
                    _defDest = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 26, one character at offset 254.
        /// </summary>
        public string InfractionLevel
        {
            get { return _infractionLevel; }
            set
            {
                if (value.Length > 1)
                {
                    _infractionLevel = value.Substring(0, 1);
                }
                else
                {
                    _infractionLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 27, ten characters at offsets 255 to 264.
        /// </summary>
        public string Pod
        {
            get { return _pod; }
            set
            {
                if (value.Length > 10)
                {
                    _pod = value.Substring(0, 10);
                }
                else
                {
                    _pod = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 28, ten characters at offsets 265 to 274, kept as text with no numeric parsing or
        /// validation.
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set
            {
                if (value.Length > 10)
                {
                    _amount = value.Substring(0, 10);
                }
                else
                {
                    _amount = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Column 29, one character at offset 275.
        /// </summary>
        public string InCustodyYN
        {
            get { return _inCustodyYN; }
            set
            {
                if (value.Length > 1)
                {
                    _inCustodyYN = value.Substring(0, 1);
                }
                else
                {
                    _inCustodyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 30, two characters at offsets 276 and 277.
        /// </summary>
        public string AttendCat
        {
            get { return _attendCat; }
            set
            {
                if (value.Length > 2)
                {
                    _attendCat = value.Substring(0, 2);
                }
                else
                {
                    _attendCat = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 31, one character at offset 278; only the first character of longer input is
        /// kept.
        /// </summary>
        public string EffectTime
        {
            get { return _effectTime; }
            set
            {
                if (value.Length > 1)
                {
                    _effectTime = value.Substring(0, 1);
                }
                else
                {
                    _effectTime = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 32, one character at offset 279.
        /// </summary>
        public string SetTimeYN
        {
            get { return _setTimeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _setTimeYN = value.Substring(0, 1);
                }
                else
                {
                    _setTimeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 33, two characters at offsets 280 and 281.
        /// </summary>
        public string TimeCode
        {
            get { return _timeCode; }
            set
            {
                if (value.Length > 2)
                {
                    _timeCode = value.Substring(0, 2);
                }
                else
                {
                    _timeCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 34, seven characters at offsets 282 to 288.
        /// </summary>
        public string TimeValue
        {
            get { return _timeValue; }
            set
            {
                if (value.Length > 7)
                {
                    _timeValue = value.Substring(0, 7);
                }
                else
                {
                    _timeValue = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Column 35, eight characters at offsets 289 to 296, stored as plain text without any
        /// parsing.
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

        /// <summary>
        /// Column 36, four characters at offsets 297 to 300.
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

        /// <summary>
        /// Column 37, seven characters at offsets 301 to 307.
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

        /// <summary>
        /// Column 38, two characters at offsets 308 and 309.
        /// </summary>
        public string Complex
        {
            get { return _complex; }
            set
            {
                if (value.Length > 2)
                {
                    _complex = value.Substring(0, 2);
                }
                else
                {
                    _complex = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Column 39, one character at offset 310, the first of eight adjacent one-character
        /// columns ending at 317.
        /// </summary>
        public string CanBeMedYN
        {
            get { return _canBeMedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _canBeMedYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 40, one character at offset 311.
        /// </summary>
        public string CanBeMinYN
        {
            get { return _canBeMinYN; }
            set
            {
                if (value.Length > 1)
                {
                    _canBeMinYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMinYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 41, one character at offset 312.
        /// </summary>
        public string CanBeMaxYN
        {
            get { return _canBeMaxYN; }
            set
            {
                if (value.Length > 1)
                {
                    _canBeMaxYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMaxYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 42, one character at offset 313.
        /// </summary>
        public string CanBeSpecialYN
        {
            get { return _canBeSpecialYN; }
            set
            {
                if (value.Length > 1)
                {
                    _canBeSpecialYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeSpecialYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 43, one character at offset 314.
        /// </summary>
        public string PrtYesNoYN
        {
            get { return _prtYesNoYN; }
            set
            {
                if (value.Length > 1)
                {
                    _prtYesNoYN = value.Substring(0, 1);
                }
                else
                {
                    _prtYesNoYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 44, one character at offset 315.
        /// </summary>
        public string PrtInOutYN
        {
            get { return _prtInOutYN; }
            set
            {
                if (value.Length > 1)
                {
                    _prtInOutYN = value.Substring(0, 1);
                }
                else
                {
                    _prtInOutYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 45, one character at offset 316.
        /// </summary>
        public string PrtRecRetYN
        {
            get { return _prtRecRetYN; }
            set
            {
                if (value.Length > 1)
                {
                    _prtRecRetYN = value.Substring(0, 1);
                }
                else
                {
                    _prtRecRetYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 46, one character at offset 317.
        /// </summary>
        public string PrtBagFootYN
        {
            get { return _prtBagFootYN; }
            set
            {
                if (value.Length > 1)
                {
                    _prtBagFootYN = value.Substring(0, 1);
                }
                else
                {
                    _prtBagFootYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Column 47, eight characters at offsets 318 to 325, stored as plain text like
        /// ModifiedDate.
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

        /// <summary>
        /// Column 48, four characters at offsets 326 to 329.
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

        /// <summary>
        /// Column 49, seven characters at offsets 330 to 336.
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

        /// <summary>
        /// Column 50 and the last, three characters at offsets 337 to 339; it closes the record at
        /// exactly 340 characters.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 3)
                {
                    _filler = value.Substring(0, 3);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 3);
                }
            }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Only reached for values no longer than the column width. With AutoTrimFields on, it
        /// strips leading and trailing white space, so "  7 " becomes "7". With it off, it pads
        /// with trailing spaces to fieldLength, so "7" in a three-wide column becomes "7  " and any
        /// leading spaces are kept.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((this.AutoTrimFields))
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion

        #region "Record Building Methods"

        /// <summary>
        /// Accumulates the record during a tRecBuffer read. It lives on the instance between calls,
        /// so PrepAddToRecord must run before each build.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
            return;
        }

        /// <summary>
        /// Appends one column. A positive fieldLength pads the piece to that width first; zero or
        /// negative appends it as is. Padding never truncates, so a piece longer than fieldLength
        /// would shift every later column.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
            return;
        }

        #endregion

        #region "Record Breakdown Methods"

        /// <summary>
        /// Holds the input being split during a tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character, or -1 once the record is exhausted or a
        /// slice has failed. GetField subtracts 1 before calling Substring.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Must run before the first GetField of a pass, because it restarts the cursor at the
        /// first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
            return;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a non-positive
        /// fieldLength returns everything that is left. Once the cursor is -1, every later call
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            // Returns a string of the next field in the field-delimited record and how long it is defined to be, and repositions the next start pointer for you...
            string field = string.Empty;
            try
            {
                // A cursor of -1 skips slicing, so field keeps its empty initial value.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // return specified fixed length field
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: Table starts at cursor 11 with width 2, so the cursor moves to
                        // 13, the one-based start of KeyCode.
                        _nextStartField = (short)(_nextStartField + fieldLength);// reposition next start field pointer
                        // Going past the end marks the record finished. In a 340-character record,
                        // Filler starts at 338, and 338 + 3 = 341 exceeds 340, so the cursor
                        // becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;// reset next start position to signify that the record is complete
                        }
                    }
                    else
                    {
                        // return entire remaining record
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        // The remainder uses up the rest of the string, so no later column can
                        // read anything.
                        _nextStartField = -1;// reset next start position to signify that the record is complete
                    }
                }
            }
            catch
            {
                // error encountered, so reset next start field pointer to signal the end of the record...
                _nextStartField = -1;
                // Substring throws when a slice would run past the end or the input is null. The
                // partly covered column then gets an empty string, not the characters that were
                // available, and the -1 cursor empties every later column.
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Right-pads the built record with spaces up to smallestLength. A record that is already
        /// that long or longer is returned whole and never cut down.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string rec = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rec = _recordToBuild;
                }
            }
            else
            {
                // Builds that are equal or longer pass through unchanged, for example 340
                // characters against the minimum of 340.
                rec = _recordToBuild;
            }
            return rec;
        }

        #endregion

    }

}
