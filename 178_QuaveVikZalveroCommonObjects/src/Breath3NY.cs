/*
 * Maps a fixed-width text record of 56 fields to string properties and back. The tRecBuffer getter
 * pads each of fields 0 to 54 to its width from tFieldLength and joins them into a 1673-character
 * fixed part, then appends VarPortion as is. The tRecBuffer setter walks an incoming string with a
 * 1-based cursor, cuts each field in index order and assigns it through its property; whatever
 * follows the fixed part goes to VarPortion. Every fixed-width property setter cuts values to the
 * field's width and, below that width, either pads them with spaces or trims them, depending on
 * AutoTrimFields. The index-based t* members share one numbering from 0 to 55, which the buffer
 * loops, tClearRec and tClone all rely on.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the type is serializable, the private parsing state (_recordToSplit, _recordToBuild,
    /// _nextStartField) is serialized along with the field values, even though that state only
    /// matters during a single tRecBuffer get or set.
    /// </summary>
    [Serializable]
    public class Breath3NY : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) reads this flag, where it makes a second Dispose call do nothing
        /// more. No other member checks it, so a disposed instance still reads, writes and parses
        /// records as before.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// This is the width of the fixed part of the record: the sum of the widths of fields 0 to
        /// 54. It is also the start offset that tFieldStartPosition gives for VarPortion (801 + 872
        /// = 1673). The tRecBuffer getter pads its output to at least this length.
        /// </summary>
        private short _fixedRecordLength = 1673;
        /// <summary>
        /// Fields use indices 0 to 55, and the tRecBuffer loops run from 0 to tFieldCount - 1.
        /// Adding a field therefore means updating this count and every switch table together.
        /// </summary>
        private int _fieldCount = 56;
        /// <summary>
        /// When true, the property setters trim values that fit their width instead of padding
        /// them. Changing it through AutoTrimFields re-parses the whole record, so all stored
        /// values switch to the new form at once.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Backing fields start as empty strings, not space-padded ones, so a new record's
        /// properties return empty until they are set. The tRecBuffer getter still pads them to
        /// full width when it builds the record.
        /// </summary>
        private string _arrestNum = string.Empty;
        private string _commonLength = string.Empty;
        private string _scConvDate = string.Empty;
        private string _scConvTime = string.Empty;
        private string _scConvWhom = string.Empty;
        private string _scConvDrinking = string.Empty;
        private string _scConvHowMany = string.Empty;
        private string _scConvType = string.Empty;
        private string _scConvWhere = string.Empty;
        private string _scConvOperated = string.Empty;
        private string _scConvDidNotDrink = string.Empty;
        private string _scConvDrivingTo = string.Empty;
        private string _scConvDrivingToD = string.Empty;
        private string _scConvDrivingFrom = string.Empty;
        private string _scConvDrivingFromD = string.Empty;
        private string _scConvPriorConvictions = string.Empty;
        private string _scConvSuspRevoc = string.Empty;
        private string _scConvRefusedScreen = string.Empty;
        private string _scConvRefusedChem = string.Empty;
        private string _scConvAttachment = string.Empty;
        private string _scConvOther = string.Empty;
        private string _scConvOtherD = string.Empty;
        private string _othConvLocation = string.Empty;
        private string _othConvDate = string.Empty;
        private string _othConvTime = string.Empty;
        private string _othConvWhom = string.Empty;
        private string _othConvDrinking = string.Empty;
        private string _othConvHowMany = string.Empty;
        private string _othConvType = string.Empty;
        private string _othConvWhere = string.Empty;
        private string _othConvOperated = string.Empty;
        private string _othConvDidNotDrink = string.Empty;
        private string _othConvDrivingTo = string.Empty;
        private string _othConvDrivingToD = string.Empty;
        private string _othConvDrivingFrom = string.Empty;
        private string _othConvDrivingFromD = string.Empty;
        private string _othConvPriorConvictions = string.Empty;
        private string _othConvSuspRevoc = string.Empty;
        private string _othConvRefusedScreen = string.Empty;
        private string _othConvRefusedChem = string.Empty;
        private string _othConvAttachment = string.Empty;
        private string _othConvOther = string.Empty;
        private string _othConvOtherD = string.Empty;
        private string _identConfirmation = string.Empty;
        private string _identObserv = string.Empty;
        private string _video = string.Empty;
        private string _warningRefusal = string.Empty;
        private string _refusalTime = string.Empty;
        private string _refusalGivenBy = string.Empty;
        private string _refusalLocation = string.Empty;
        private string _warningMiranda = string.Empty;
        private string _mirandaTime = string.Empty;
        private string _mirandaGivenBy = string.Empty;
        private string _mirandaLocation = string.Empty;
        private string _variable = string.Empty;
        /// <summary>
        /// Holds whatever follows the fixed 1673-character part. It has no width limit and is
        /// neither trimmed nor padded.
        /// </summary>
        private string _varPortion = string.Empty;
        #region Constructors and Dispose

        /// <summary>
        /// Leaves every field empty. Calling tClearRec, or assigning tRecBuffer, puts the fixed
        /// fields into their padded or trimmed form.
        /// </summary>
        public Breath3NY()
        {
        }

        /// <summary>
        /// Only marks the instance as disposed through Dispose(bool); no field is cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed guard makes repeated calls harmless; the disposing argument is never
        /// consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Maps an index from 0 to 55 to its property name; any other index gives an empty string.
        /// tRecBuffer compares this name with "VarPortion" to find the one field that is read and
        /// written without a fixed width, so renaming that entry changes how records are built and
        /// parsed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ArrestNum";
                case 1: return "CommonLength";
                case 2: return "ScConvDate";
                case 3: return "ScConvTime";
                case 4: return "ScConvWhom";
                case 5: return "ScConvDrinking";
                case 6: return "ScConvHowMany";
                case 7: return "ScConvType";
                case 8: return "ScConvWhere";
                case 9: return "ScConvOperated";
                case 10: return "ScConvDidNotDrink";
                case 11: return "ScConvDrivingTo";
                case 12: return "ScConvDrivingToD";
                case 13: return "ScConvDrivingFrom";
                case 14: return "ScConvDrivingFromD";
                case 15: return "ScConvPriorConvictions";
                case 16: return "ScConvSuspRevoc";
                case 17: return "ScConvRefusedScreen";
                case 18: return "ScConvRefusedChem";
                case 19: return "ScConvAttachment";
                case 20: return "ScConvOther";
                case 21: return "ScConvOtherD";
                case 22: return "OthConvLocation";
                case 23: return "OthConvDate";
                case 24: return "OthConvTime";
                case 25: return "OthConvWhom";
                case 26: return "OthConvDrinking";
                case 27: return "OthConvHowMany";
                case 28: return "OthConvType";
                case 29: return "OthConvWhere";
                case 30: return "OthConvOperated";
                case 31: return "OthConvDidNotDrink";
                case 32: return "OthConvDrivingTo";
                case 33: return "OthConvDrivingToD";
                case 34: return "OthConvDrivingFrom";
                case 35: return "OthConvDrivingFromD";
                case 36: return "OthConvPriorConvictions";
                case 37: return "OthConvSuspRevoc";
                case 38: return "OthConvRefusedScreen";
                case 39: return "OthConvRefusedChem";
                case 40: return "OthConvAttachment";
                case 41: return "OthConvOther";
                case 42: return "OthConvOtherD";
                case 43: return "IdentConfirmation";
                case 44: return "IdentObserv";
                case 45: return "Video";
                case 46: return "WarningRefusal";
                case 47: return "RefusalTime";
                case 48: return "RefusalGivenBy";
                case 49: return "RefusalLocation";
                case 50: return "WarningMiranda";
                case 51: return "MirandaTime";
                case 52: return "MirandaGivenBy";
                case 53: return "MirandaLocation";
                case 54: return "Variable";
                case 55: return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match. An unknown name returns -1,
        /// which tGetFieldValue treats as no field (empty result) and tSetFieldValue ignores.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "ArrestNum": return 0;
                case "CommonLength": return 1;
                case "ScConvDate": return 2;
                case "ScConvTime": return 3;
                case "ScConvWhom": return 4;
                case "ScConvDrinking": return 5;
                case "ScConvHowMany": return 6;
                case "ScConvType": return 7;
                case "ScConvWhere": return 8;
                case "ScConvOperated": return 9;
                case "ScConvDidNotDrink": return 10;
                case "ScConvDrivingTo": return 11;
                case "ScConvDrivingToD": return 12;
                case "ScConvDrivingFrom": return 13;
                case "ScConvDrivingFromD": return 14;
                case "ScConvPriorConvictions": return 15;
                case "ScConvSuspRevoc": return 16;
                case "ScConvRefusedScreen": return 17;
                case "ScConvRefusedChem": return 18;
                case "ScConvAttachment": return 19;
                case "ScConvOther": return 20;
                case "ScConvOtherD": return 21;
                case "OthConvLocation": return 22;
                case "OthConvDate": return 23;
                case "OthConvTime": return 24;
                case "OthConvWhom": return 25;
                case "OthConvDrinking": return 26;
                case "OthConvHowMany": return 27;
                case "OthConvType": return 28;
                case "OthConvWhere": return 29;
                case "OthConvOperated": return 30;
                case "OthConvDidNotDrink": return 31;
                case "OthConvDrivingTo": return 32;
                case "OthConvDrivingToD": return 33;
                case "OthConvDrivingFrom": return 34;
                case "OthConvDrivingFromD": return 35;
                case "OthConvPriorConvictions": return 36;
                case "OthConvSuspRevoc": return 37;
                case "OthConvRefusedScreen": return 38;
                case "OthConvRefusedChem": return 39;
                case "OthConvAttachment": return 40;
                case "OthConvOther": return 41;
                case "OthConvOtherD": return 42;
                case "IdentConfirmation": return 43;
                case "IdentObserv": return 44;
                case "Video": return 45;
                case "WarningRefusal": return 46;
                case "RefusalTime": return 47;
                case "RefusalGivenBy": return 48;
                case "RefusalLocation": return 49;
                case "WarningMiranda": return 50;
                case "MirandaTime": return 51;
                case "MirandaGivenBy": return 52;
                case "MirandaLocation": return 53;
                case "Variable": return 54;
                case "VarPortion": return 55;

            }
            return -1;
        }

        /// <summary>
        /// Gives each field's zero-based offset in the record. Each entry equals the previous start
        /// plus the previous width from tFieldLength; for example, ScConvOtherD starts at 191 with
        /// width 150, which puts OthConvLocation at 341. Unknown indices return 0, the same as
        /// ArrestNum. tRecBuffer does not read these offsets: it advances a cursor by tFieldLength,
        /// so the two tables must stay in step for these offsets to describe the real layout.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 31;
                case 4: return 35;
                case 5: return 42;
                case 6: return 43;
                case 7: return 46;
                case 8: return 71;
                case 9: return 111;
                case 10: return 112;
                case 11: return 113;
                case 12: return 114;
                case 13: return 149;
                case 14: return 150;
                case 15: return 185;
                case 16: return 186;
                case 17: return 187;
                case 18: return 188;
                case 19: return 189;
                case 20: return 190;
                case 21: return 191;
                case 22: return 341;
                case 23: return 376;
                case 24: return 384;
                case 25: return 388;
                case 26: return 395;
                case 27: return 396;
                case 28: return 399;
                case 29: return 424;
                case 30: return 464;
                case 31: return 465;
                case 32: return 466;
                case 33: return 467;
                case 34: return 502;
                case 35: return 503;
                case 36: return 538;
                case 37: return 539;
                case 38: return 540;
                case 39: return 541;
                case 40: return 542;
                case 41: return 543;
                case 42: return 544;
                case 43: return 694;
                case 44: return 695;
                case 45: return 696;
                case 46: return 697;
                case 47: return 698;
                case 48: return 702;
                case 49: return 709;
                case 50: return 749;
                case 51: return 750;
                case 52: return 754;
                case 53: return 761;
                case 54: return 801;
                // VarPortion starts right after the fixed part, at tFixedRecLen.
                case 55: return 1673;
            }
            return 0;
        }

        /// <summary>
        /// Gives each field's width in characters. tRecBuffer uses it to pad when building and to
        /// cut when parsing, so each entry must equal the limit hard-coded in the matching property
        /// setter. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // Widths 0 to 54 add up to 1673, the fixed record length. For example, 20 + 3 + 8
                // + 4 + 7 brings the cursor to offset 42, where ScConvDrinking starts.
                case 0: return 20;
                case 1: return 3;
                case 2: return 8;
                case 3: return 4;
                case 4: return 7;
                case 5: return 1;
                case 6: return 3;
                case 7: return 25;
                case 8: return 40;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 35;
                case 13: return 1;
                case 14: return 35;
                case 15: return 1;
                case 16: return 1;
                case 17: return 1;
                case 18: return 1;
                case 19: return 1;
                case 20: return 1;
                case 21: return 150;
                case 22: return 35;
                case 23: return 8;
                case 24: return 4;
                case 25: return 7;
                case 26: return 1;
                case 27: return 3;
                case 28: return 25;
                case 29: return 40;
                case 30: return 1;
                case 31: return 1;
                case 32: return 1;
                case 33: return 35;
                case 34: return 1;
                case 35: return 35;
                case 36: return 1;
                case 37: return 1;
                case 38: return 1;
                case 39: return 1;
                case 40: return 1;
                case 41: return 1;
                case 42: return 150;
                case 43: return 1;
                case 44: return 1;
                case 45: return 1;
                case 46: return 1;
                case 47: return 4;
                case 48: return 7;
                case 49: return 40;
                case 50: return 1;
                case 51: return 4;
                case 52: return 7;
                case 53: return 40;
                case 54: return 872;
                // tRecBuffer does not use this entry: it writes VarPortion unpadded and reads it
                // with GetField(-1), which takes the whole remainder.
                case 55: return 14711;

            }
            return 0;
        }
        /// <summary>
        /// Reads a field by index through its property, so the value comes back as stored: padded
        /// or trimmed according to AutoTrimFields. Indices outside 0 to 55 give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ArrestNum;
                case 1: return this.CommonLength;
                case 2: return this.ScConvDate;
                case 3: return this.ScConvTime;
                case 4: return this.ScConvWhom;
                case 5: return this.ScConvDrinking;
                case 6: return this.ScConvHowMany;
                case 7: return this.ScConvType;
                case 8: return this.ScConvWhere;
                case 9: return this.ScConvOperated;
                case 10: return this.ScConvDidNotDrink;
                case 11: return this.ScConvDrivingTo;
                case 12: return this.ScConvDrivingToD;
                case 13: return this.ScConvDrivingFrom;
                case 14: return this.ScConvDrivingFromD;
                case 15: return this.ScConvPriorConvictions;
                case 16: return this.ScConvSuspRevoc;
                case 17: return this.ScConvRefusedScreen;
                case 18: return this.ScConvRefusedChem;
                case 19: return this.ScConvAttachment;
                case 20: return this.ScConvOther;
                case 21: return this.ScConvOtherD;
                case 22: return this.OthConvLocation;
                case 23: return this.OthConvDate;
                case 24: return this.OthConvTime;
                case 25: return this.OthConvWhom;
                case 26: return this.OthConvDrinking;
                case 27: return this.OthConvHowMany;
                case 28: return this.OthConvType;
                case 29: return this.OthConvWhere;
                case 30: return this.OthConvOperated;
                case 31: return this.OthConvDidNotDrink;
                case 32: return this.OthConvDrivingTo;
                case 33: return this.OthConvDrivingToD;
                case 34: return this.OthConvDrivingFrom;
                case 35: return this.OthConvDrivingFromD;
                case 36: return this.OthConvPriorConvictions;
                case 37: return this.OthConvSuspRevoc;
                case 38: return this.OthConvRefusedScreen;
                case 39: return this.OthConvRefusedChem;
                case 40: return this.OthConvAttachment;
                case 41: return this.OthConvOther;
                case 42: return this.OthConvOtherD;
                case 43: return this.IdentConfirmation;
                case 44: return this.IdentObserv;
                case 45: return this.Video;
                case 46: return this.WarningRefusal;
                case 47: return this.RefusalTime;
                case 48: return this.RefusalGivenBy;
                case 49: return this.RefusalLocation;
                case 50: return this.WarningMiranda;
                case 51: return this.MirandaTime;
                case 52: return this.MirandaGivenBy;
                case 53: return this.MirandaLocation;
                case 54: return this.Variable;
                case 55: return this.VarPortion;

            }
            return string.Empty;
        }

        /// <summary>
        /// Assigns a field by index through its property setter, so truncation to the field width
        /// and padding or trimming apply just as for a direct assignment. For fields 0 to 54, a
        /// null fieldValue throws at the setter's Length check. An unknown index assigns nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ArrestNum = fieldValue;
                    break;
                case 1: this.CommonLength = fieldValue;
                    break;
                case 2: this.ScConvDate = fieldValue;
                    break;
                case 3: this.ScConvTime = fieldValue;
                    break;
                case 4: this.ScConvWhom = fieldValue;
                    break;
                case 5: this.ScConvDrinking = fieldValue;
                    break;
                case 6: this.ScConvHowMany = fieldValue;
                    break;
                case 7: this.ScConvType = fieldValue;
                    break;
                case 8: this.ScConvWhere = fieldValue;
                    break;
                case 9: this.ScConvOperated = fieldValue;
                    break;
                case 10: this.ScConvDidNotDrink = fieldValue;
                    break;
                case 11: this.ScConvDrivingTo = fieldValue;
                    break;
                case 12: this.ScConvDrivingToD = fieldValue;
                    break;
                case 13: this.ScConvDrivingFrom = fieldValue;
                    break;
                case 14: this.ScConvDrivingFromD = fieldValue;
                    break;
                case 15: this.ScConvPriorConvictions = fieldValue;
                    break;
                case 16: this.ScConvSuspRevoc = fieldValue;
                    break;
                case 17: this.ScConvRefusedScreen = fieldValue;
                    break;
                case 18: this.ScConvRefusedChem = fieldValue;
                    break;
                case 19: this.ScConvAttachment = fieldValue;
                    break;
                case 20: this.ScConvOther = fieldValue;
                    break;
                case 21: this.ScConvOtherD = fieldValue;
                    break;
                case 22: this.OthConvLocation = fieldValue;
                    break;
                case 23: this.OthConvDate = fieldValue;
                    break;
                case 24: this.OthConvTime = fieldValue;
                    break;
                case 25: this.OthConvWhom = fieldValue;
                    break;
                case 26: this.OthConvDrinking = fieldValue;
                    break;
                case 27: this.OthConvHowMany = fieldValue;
                    break;
                case 28: this.OthConvType = fieldValue;
                    break;
                case 29: this.OthConvWhere = fieldValue;
                    break;
                case 30: this.OthConvOperated = fieldValue;
                    break;
                case 31: this.OthConvDidNotDrink = fieldValue;
                    break;
                case 32: this.OthConvDrivingTo = fieldValue;
                    break;
                case 33: this.OthConvDrivingToD = fieldValue;
                    break;
                case 34: this.OthConvDrivingFrom = fieldValue;
                    break;
                case 35: this.OthConvDrivingFromD = fieldValue;
                    break;
                case 36: this.OthConvPriorConvictions = fieldValue;
                    break;
                case 37: this.OthConvSuspRevoc = fieldValue;
                    break;
                case 38: this.OthConvRefusedScreen = fieldValue;
                    break;
                case 39: this.OthConvRefusedChem = fieldValue;
                    break;
                case 40: this.OthConvAttachment = fieldValue;
                    break;
                case 41: this.OthConvOther = fieldValue;
                    break;
                case 42: this.OthConvOtherD = fieldValue;
                    break;
                case 43: this.IdentConfirmation = fieldValue;
                    break;
                case 44: this.IdentObserv = fieldValue;
                    break;
                case 45: this.Video = fieldValue;
                    break;
                case 46: this.WarningRefusal = fieldValue;
                    break;
                case 47: this.RefusalTime = fieldValue;
                    break;
                case 48: this.RefusalGivenBy = fieldValue;
                    break;
                case 49: this.RefusalLocation = fieldValue;
                    break;
                case 50: this.WarningMiranda = fieldValue;
                    break;
                case 51: this.MirandaTime = fieldValue;
                    break;
                case 52: this.MirandaGivenBy = fieldValue;
                    break;
                case 53: this.MirandaLocation = fieldValue;
                    break;
                case 54: this.Variable = fieldValue;
                    break;
                case 55: this.VarPortion = fieldValue;
                    break;

            }
        }

        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off, each
        /// fixed field becomes spaces of its full width; with it on, each becomes empty. VarPortion
        /// becomes empty either way.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs up to tFieldCount inclusive; that final index matches no case in
            // tSetFieldValue and changes nothing.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing that
        /// string into this instance. The data therefore passes through this record's own setters
        /// and its AutoTrimFields mode. A null source, a type whose simple name differs, or any
        /// exception leaves this record parsed from an empty string, which gives the same result as
        /// tClearRec.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not namespaces. If the source type
                    // has no tRecBuffer property, GetProperty returns null, and the resulting
                    // exception ends up in the catch below.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch (Exception)
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Switching the trim mode rewrites every stored fixed field under the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The self-assignment round-trips the record. The getter builds the buffer with
                // every field padded to full width, and the setter parses it back, so each value
                // passes through its setter again. For example, ArrestNum "AB12" padded to 20
                // becomes "AB12" when trimming is turned on. Trimming removes leading spaces too,
                // so turning it on and then off again leaves "  X" as "X" followed by padding.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The getter builds the fixed-width record from the current field values. The setter
        /// splits a given record back into them; each call to either one starts from scratch.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string rtnValue = string.Empty;

                // Resets the build buffer. Without this, each get would append to the previously
                // built record.
                this.PrepAddToRecord();

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Fixed fields are padded here, so a value trimmed under AutoTrimFields still
                    // takes up its full width. AddToRecord receives -1 and appends the text
                    // unchanged. For example, ScConvTime "93" is written as "93" followed by two
                    // spaces.
                    if (this.tFieldName(i) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if (this.tFieldName(i) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                }

                // Every fixed field has already been padded, so the fixed part is exactly 1673
                // characters; this call pads only when the build is shorter than that. A non-empty
                // VarPortion makes the result longer, and nothing is ever cut.
                return this.GetRecord(this.tFixedRecLen);
            }

            // A null value makes the first Substring call throw inside GetField. That failure is
            // caught, so every field ends up empty, as with an empty string.
            set
            {
                // Puts the 1-based cursor at the first character of the new string.
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Fields are read strictly in index order, each cut by its width. If the
                    // string runs out partway through a field, that field and every later one come
                    // back empty, then get padded or trimmed by their setters. For example, a
                    // 30-character input fills ArrestNum (characters 1 to 20) and CommonLength (21
                    // to 23). ScConvDate would need characters 24 to 31, so it and all later
                    // fields are empty.
                    if (this.tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    else if (this.tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, this.GetField(-1));
                }
            }
        }
        #region Fields

        /// <summary>
        /// Longer values are cut to 20 characters without trimming; shorter ones go through
        /// GetAutoTrimmedField. For example, a 25-character value keeps its first 20 characters
        /// even with trimming on, so its leading spaces survive. "  A1" becomes "A1" when trimming,
        /// or "  A1" plus 16 spaces when padding. A null value throws at the Length check. Every
        /// fixed-width property below follows this pattern with its own width.
        /// </summary>
        public string ArrestNum
        {
            get { return _arrestNum; }
            set
            {
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    _arrestNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Three characters at offsets 20 to 22, directly after ArrestNum.
        /// </summary>
        public string CommonLength
        {
            get { return _commonLength; }
            set
            {
                if (value.Length > 3)
                {
                    _commonLength = value.Substring(0, 3);
                }
                else
                {
                    _commonLength = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Eight characters at offsets 23 to 30. The setter checks only the length, so any text up
        /// to eight characters is kept as given.
        /// </summary>
        public string ScConvDate
        {
            get { return _scConvDate; }
            set
            {
                if (value.Length > 8)
                {
                    _scConvDate = value.Substring(0, 8);
                }
                else
                {
                    _scConvDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Four characters at offsets 31 to 34; for example, "093015" is cut to "0930".
        /// </summary>
        public string ScConvTime
        {
            get { return _scConvTime; }
            set
            {
                if (value.Length > 4)
                {
                    _scConvTime = value.Substring(0, 4);
                }
                else
                {
                    _scConvTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ScConvWhom
        {
            get { return _scConvWhom; }
            set
            {
                if (value.Length > 7)
                {
                    _scConvWhom = value.Substring(0, 7);
                }
                else
                {
                    _scConvWhom = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// A single-character field at offset 42. Any longer value keeps only its first character,
        /// so "YES" is stored as "Y".
        /// </summary>
        public string ScConvDrinking
        {
            get { return _scConvDrinking; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvDrinking = value.Substring(0, 1);
                }
                else
                {
                    _scConvDrinking = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Three characters at offsets 43 to 45. The value is stored as text, so "12" is kept as
        /// "12 " when padding and as "12" when trimming.
        /// </summary>
        public string ScConvHowMany
        {
            get { return _scConvHowMany; }
            set
            {
                if (value.Length > 3)
                {
                    _scConvHowMany = value.Substring(0, 3);
                }
                else
                {
                    _scConvHowMany = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Twenty-five characters at offsets 46 to 70.
        /// </summary>
        public string ScConvType
        {
            get { return _scConvType; }
            set
            {
                if (value.Length > 25)
                {
                    _scConvType = value.Substring(0, 25);
                }
                else
                {
                    _scConvType = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// Forty characters at offsets 71 to 110, followed by three one-character fields at 111,
        /// 112 and 113.
        /// </summary>
        public string ScConvWhere
        {
            get { return _scConvWhere; }
            set
            {
                if (value.Length > 40)
                {
                    _scConvWhere = value.Substring(0, 40);
                }
                else
                {
                    _scConvWhere = this.GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string ScConvOperated
        {
            get { return _scConvOperated; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvOperated = value.Substring(0, 1);
                }
                else
                {
                    _scConvOperated = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvDidNotDrink
        {
            get { return _scConvDidNotDrink; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvDidNotDrink = value.Substring(0, 1);
                }
                else
                {
                    _scConvDidNotDrink = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvDrivingTo
        {
            get { return _scConvDrivingTo; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvDrivingTo = value.Substring(0, 1);
                }
                else
                {
                    _scConvDrivingTo = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Thirty-five characters at offsets 114 to 148. ScConvDrivingFromD below uses the same
        /// width at 150 to 184.
        /// </summary>
        public string ScConvDrivingToD
        {
            get { return _scConvDrivingToD; }
            set
            {
                if (value.Length > 35)
                {
                    _scConvDrivingToD = value.Substring(0, 35);
                }
                else
                {
                    _scConvDrivingToD = this.GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string ScConvDrivingFrom
        {
            get { return _scConvDrivingFrom; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvDrivingFrom = value.Substring(0, 1);
                }
                else
                {
                    _scConvDrivingFrom = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvDrivingFromD
        {
            get { return _scConvDrivingFromD; }
            set
            {
                if (value.Length > 35)
                {
                    _scConvDrivingFromD = value.Substring(0, 35);
                }
                else
                {
                    _scConvDrivingFromD = this.GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string ScConvPriorConvictions
        {
            get { return _scConvPriorConvictions; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvPriorConvictions = value.Substring(0, 1);
                }
                else
                {
                    _scConvPriorConvictions = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvSuspRevoc
        {
            get { return _scConvSuspRevoc; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvSuspRevoc = value.Substring(0, 1);
                }
                else
                {
                    _scConvSuspRevoc = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvRefusedScreen
        {
            get { return _scConvRefusedScreen; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvRefusedScreen = value.Substring(0, 1);
                }
                else
                {
                    _scConvRefusedScreen = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvRefusedChem
        {
            get { return _scConvRefusedChem; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvRefusedChem = value.Substring(0, 1);
                }
                else
                {
                    _scConvRefusedChem = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvAttachment
        {
            get { return _scConvAttachment; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvAttachment = value.Substring(0, 1);
                }
                else
                {
                    _scConvAttachment = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ScConvOther
        {
            get { return _scConvOther; }
            set
            {
                if (value.Length > 1)
                {
                    _scConvOther = value.Substring(0, 1);
                }
                else
                {
                    _scConvOther = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The widest field in the ScConv group: 150 characters at offsets 191 to 340.
        /// OthConvOtherD uses the same width at 544 to 693.
        /// </summary>
        public string ScConvOtherD
        {
            get { return _scConvOtherD; }
            set
            {
                if (value.Length > 150)
                {
                    _scConvOtherD = value.Substring(0, 150);
                }
                else
                {
                    _scConvOtherD = this.GetAutoTrimmedField(value, 150);
                }
            }
        }

        /// <summary>
        /// Thirty-five characters at offsets 341 to 375. The OthConv group (indices 22 to 42) has
        /// one more field than the ScConv group (indices 2 to 21). After this field, its widths
        /// follow the ScConv widths in the same order, from 8 for the date through 150 for the
        /// OtherD field.
        /// </summary>
        public string OthConvLocation
        {
            get { return _othConvLocation; }
            set
            {
                if (value.Length > 35)
                {
                    _othConvLocation = value.Substring(0, 35);
                }
                else
                {
                    _othConvLocation = this.GetAutoTrimmedField(value, 35);
                }
            }
        }

        /// <summary>
        /// Eight characters at offsets 376 to 383, the same width as ScConvDate.
        /// </summary>
        public string OthConvDate
        {
            get { return _othConvDate; }
            set
            {
                if (value.Length > 8)
                {
                    _othConvDate = value.Substring(0, 8);
                }
                else
                {
                    _othConvDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string OthConvTime
        {
            get { return _othConvTime; }
            set
            {
                if (value.Length > 4)
                {
                    _othConvTime = value.Substring(0, 4);
                }
                else
                {
                    _othConvTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string OthConvWhom
        {
            get { return _othConvWhom; }
            set
            {
                if (value.Length > 7)
                {
                    _othConvWhom = value.Substring(0, 7);
                }
                else
                {
                    _othConvWhom = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string OthConvDrinking
        {
            get { return _othConvDrinking; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvDrinking = value.Substring(0, 1);
                }
                else
                {
                    _othConvDrinking = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvHowMany
        {
            get { return _othConvHowMany; }
            set
            {
                if (value.Length > 3)
                {
                    _othConvHowMany = value.Substring(0, 3);
                }
                else
                {
                    _othConvHowMany = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string OthConvType
        {
            get { return _othConvType; }
            set
            {
                if (value.Length > 25)
                {
                    _othConvType = value.Substring(0, 25);
                }
                else
                {
                    _othConvType = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string OthConvWhere
        {
            get { return _othConvWhere; }
            set
            {
                if (value.Length > 40)
                {
                    _othConvWhere = value.Substring(0, 40);
                }
                else
                {
                    _othConvWhere = this.GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string OthConvOperated
        {
            get { return _othConvOperated; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvOperated = value.Substring(0, 1);
                }
                else
                {
                    _othConvOperated = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvDidNotDrink
        {
            get { return _othConvDidNotDrink; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvDidNotDrink = value.Substring(0, 1);
                }
                else
                {
                    _othConvDidNotDrink = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvDrivingTo
        {
            get { return _othConvDrivingTo; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvDrivingTo = value.Substring(0, 1);
                }
                else
                {
                    _othConvDrivingTo = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvDrivingToD
        {
            get { return _othConvDrivingToD; }
            set
            {
                if (value.Length > 35)
                {
                    _othConvDrivingToD = value.Substring(0, 35);
                }
                else
                {
                    _othConvDrivingToD = this.GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string OthConvDrivingFrom
        {
            get { return _othConvDrivingFrom; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvDrivingFrom = value.Substring(0, 1);
                }
                else
                {
                    _othConvDrivingFrom = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvDrivingFromD
        {
            get { return _othConvDrivingFromD; }
            set
            {
                if (value.Length > 35)
                {
                    _othConvDrivingFromD = value.Substring(0, 35);
                }
                else
                {
                    _othConvDrivingFromD = this.GetAutoTrimmedField(value, 35);
                }
            }
        }

        public string OthConvPriorConvictions
        {
            get { return _othConvPriorConvictions; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvPriorConvictions = value.Substring(0, 1);
                }
                else
                {
                    _othConvPriorConvictions = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvSuspRevoc
        {
            get { return _othConvSuspRevoc; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvSuspRevoc = value.Substring(0, 1);
                }
                else
                {
                    _othConvSuspRevoc = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvRefusedScreen
        {
            get { return _othConvRefusedScreen; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvRefusedScreen = value.Substring(0, 1);
                }
                else
                {
                    _othConvRefusedScreen = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvRefusedChem
        {
            get { return _othConvRefusedChem; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvRefusedChem = value.Substring(0, 1);
                }
                else
                {
                    _othConvRefusedChem = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvAttachment
        {
            get { return _othConvAttachment; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvAttachment = value.Substring(0, 1);
                }
                else
                {
                    _othConvAttachment = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvOther
        {
            get { return _othConvOther; }
            set
            {
                if (value.Length > 1)
                {
                    _othConvOther = value.Substring(0, 1);
                }
                else
                {
                    _othConvOther = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OthConvOtherD
        {
            get { return _othConvOtherD; }
            set
            {
                if (value.Length > 150)
                {
                    _othConvOtherD = value.Substring(0, 150);
                }
                else
                {
                    _othConvOtherD = this.GetAutoTrimmedField(value, 150);
                }
            }
        }

        /// <summary>
        /// First of four one-character fields at offsets 694 to 697, which run up to
        /// WarningRefusal.
        /// </summary>
        public string IdentConfirmation
        {
            get { return _identConfirmation; }
            set
            {
                if (value.Length > 1)
                {
                    _identConfirmation = value.Substring(0, 1);
                }
                else
                {
                    _identConfirmation = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string IdentObserv
        {
            get { return _identObserv; }
            set
            {
                if (value.Length > 1)
                {
                    _identObserv = value.Substring(0, 1);
                }
                else
                {
                    _identObserv = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Video
        {
            get { return _video; }
            set
            {
                if (value.Length > 1)
                {
                    _video = value.Substring(0, 1);
                }
                else
                {
                    _video = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string WarningRefusal
        {
            get { return _warningRefusal; }
            set
            {
                if (value.Length > 1)
                {
                    _warningRefusal = value.Substring(0, 1);
                }
                else
                {
                    _warningRefusal = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Four characters at offsets 698 to 701, followed by RefusalGivenBy (7 characters at 702)
        /// and RefusalLocation (40 characters at 709).
        /// </summary>
        public string RefusalTime
        {
            get { return _refusalTime; }
            set
            {
                if (value.Length > 4)
                {
                    _refusalTime = value.Substring(0, 4);
                }
                else
                {
                    _refusalTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string RefusalGivenBy
        {
            get { return _refusalGivenBy; }
            set
            {
                if (value.Length > 7)
                {
                    _refusalGivenBy = value.Substring(0, 7);
                }
                else
                {
                    _refusalGivenBy = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string RefusalLocation
        {
            get { return _refusalLocation; }
            set
            {
                if (value.Length > 40)
                {
                    _refusalLocation = value.Substring(0, 40);
                }
                else
                {
                    _refusalLocation = this.GetAutoTrimmedField(value, 40);
                }
            }
        }

        public string WarningMiranda
        {
            get { return _warningMiranda; }
            set
            {
                if (value.Length > 1)
                {
                    _warningMiranda = value.Substring(0, 1);
                }
                else
                {
                    _warningMiranda = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Four characters at offsets 750 to 753. MirandaGivenBy and MirandaLocation follow at 754
        /// and 761, matching the widths of the Refusal group.
        /// </summary>
        public string MirandaTime
        {
            get { return _mirandaTime; }
            set
            {
                if (value.Length > 4)
                {
                    _mirandaTime = value.Substring(0, 4);
                }
                else
                {
                    _mirandaTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string MirandaGivenBy
        {
            get { return _mirandaGivenBy; }
            set
            {
                if (value.Length > 7)
                {
                    _mirandaGivenBy = value.Substring(0, 7);
                }
                else
                {
                    _mirandaGivenBy = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string MirandaLocation
        {
            get { return _mirandaLocation; }
            set
            {
                if (value.Length > 40)
                {
                    _mirandaLocation = value.Substring(0, 40);
                }
                else
                {
                    _mirandaLocation = this.GetAutoTrimmedField(value, 40);
                }
            }
        }

        /// <summary>
        /// The last fixed field: 872 characters at offsets 801 to 1672. It ends exactly at
        /// tFixedRecLen, so anything after it in a parsed buffer goes to VarPortion.
        /// </summary>
        public string Variable
        {
            get { return _variable; }
            set
            {
                if (value.Length > 872)
                {
                    _variable = value.Substring(0, 872);
                }
                else
                {
                    _variable = this.GetAutoTrimmedField(value, 872);
                }
            }
        }

        /// <summary>
        /// Unlike the fixed fields, stores the value exactly as given: no truncation, padding or
        /// trimming. Null is accepted here and adds nothing when the record is built.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                _varPortion = value;
            }
        }
        #endregion

        #region BufferBuilders

        #region Fields
        /// <summary>
        /// _recordToBuild collects output during a tRecBuffer get, and _recordToSplit holds the
        /// input during a set. Both keep their contents between calls; PrepAddToRecord and
        /// PrepGetField reset them before each use.
        /// </summary>
        private string _recordToSplit, _recordToBuild;
        /// <summary>
        /// The 1-based read position in _recordToSplit. It becomes -1 once the input is used up or
        /// a read fails, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Applies only to values that fit the field width. With trimming on, both ends are
        /// trimmed; with it off, the value is padded on the right with spaces to the width. For
        /// example, " 7" in a 3-character field gives "7" or " 7 ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Must run before each sequence of AddToRecord calls, or the new record is appended to the
        /// last one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length only pads and never cuts, so a longer field would push later fields
        /// out of place. tRecBuffer always passes -1 and pads the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // -1 means it's variable length so take the whole thing without padding
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Must run before the GetField sequence. The cursor is 1-based, which is why GetField
        /// subtracts 1 in its Substring calls.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. With a fieldLength of
        /// zero or less, it returns everything left and ends the walk. If a field runs past the end
        /// of the input, Substring throws; the catch turns that into an empty result and stops
        /// further reads, so a partial field is never returned. For example, with 25 characters of
        /// input, cursor 24 and length 8, Substring(23, 8) fails and the field is empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string rtnValue = string.Empty;
            try
            {
                // Once the cursor is -1, every later call returns an empty string without touching
                // the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Passing the end marks the input as used up. For example, with 1673
                        // characters the cursor reaches 1674 after Variable and becomes -1; with
                        // 1674 characters it stays at 1674 and VarPortion gets the last character.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, then closes the walk so any
                        // later read is empty.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure ends the walk: every field after this one is also read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return rtnValue;
        }

        /// <summary>
        /// Pads the built record on the right to smallestLength when it is shorter; a longer record
        /// is returned whole. For example, a 10-character build with a smallestLength of 12 gets
        /// two trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string rtnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    rtnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    rtnValue = _recordToBuild;
            }
            else
                rtnValue = _recordToBuild;

            return rtnValue;
        }

        #endregion
        #endregion
    }
}
