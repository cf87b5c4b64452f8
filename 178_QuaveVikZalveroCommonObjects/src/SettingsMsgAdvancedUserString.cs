/*
 * Holds one settings record of 44 string fields and converts it to and from a single fixed-width
 * 119-character string. Each field has a public property whose setter cuts input to the field's
 * width and then either pads it with spaces or trims it, depending on AutoTrimFields. The switch
 * tables tFieldName, tFieldByName, tFieldStartPosition and tFieldLength describe the layout by
 * field number, and tGetFieldValue and tSetFieldValue reach the properties by that same number.
 * The tRecBuffer getter walks fields 0 to 43 and builds the string through PrepAddToRecord,
 * AddToRecord and GetRecord. Its setter walks them again and slices the string through
 * PrepGetField and GetField, so both directions depend on those helpers sharing the buffer and
 * cursor fields; tClone, tClearRec and AutoTrimFields are built on this round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so runtime serialization copies every instance field, including the
    /// AutoTrimFields flag and the working buffers used by tRecBuffer, along with the field values.
    /// </summary>
    [Serializable()]
    public class SettingsMsgAdvancedUserString : IDisposable, IZalveroCommonObject
    {
        #region Member Variables
        /// <summary>
        /// Total record width, equal to the sum of all field widths: 13 one-character fields
        /// (0–12), then 4 + 4 + 10, 16 one-character fields (16–31), 20, five ones, 4, three ones,
        /// 3 and 37, which gives 119. It also equals field 43's start of 82 plus its 37 characters.
        /// GetRecord pads the built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 119;
        /// <summary>
        /// Field numbers run from 0 to 43 in every switch, and the loops in tClearRec and
        /// tRecBuffer run from 0 to this value minus one. Adding a field means raising this count
        /// and adding a case to every switch table and to both value accessors.
        /// </summary>
        private int _fieldCount = 44;
        /// <summary>
        /// Set once by Dispose(bool); no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed; when false, they store them space-padded to
        /// full width. Output is unaffected either way, because AddToRecord pads each value again
        /// while the record is built.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string that the tRecBuffer setter is slicing. PrepGetField sets it and GetField
        /// reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField starts. It is 1 after
        /// PrepGetField and -1 once the record is used up or a slice has failed; from then on
        /// GetField returns only empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord resets it, AddToRecord appends to
        /// it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Every backing field starts as an empty string, not a padded one, so a new object's
        /// properties read "" until they are set. tRecBuffer still turns these into spaces on
        /// output.
        /// </summary>
        private string _autoDeleteCaseYN = string.Empty;
        private string _requireDownloadFirstYN = string.Empty;
        private string _overwriteCaseYN = string.Empty;
        private string _displayViewOnlyPromptYN = string.Empty;
        private string _dispatcherClosesCallsYN = string.Empty;
        private string _lastUnitGivesDispositionYN = string.Empty;
        private string _allowUnitAssignmentsYN = string.Empty;
        private string _allowOfficerInitYN = string.Empty;
        private string _allowMobileDispatchToDifferentCallYN = string.Empty;
        private string _allowTimeSyncYN = string.Empty;
        private string _logChatMsgYN = string.Empty;
        private string _allowMVStopNoLocYN = string.Empty;
        private string _createCallLogAON = string.Empty;
        private string _mVCallReason = string.Empty;
        private string _offInitCallReason = string.Empty;
        private string _mVPlateType = string.Empty;
        private string _includeCaseMgmtonReports = string.Empty;
        private string _autoMNLookup = string.Empty;
        private string _logMailMsgYN = string.Empty;
        private string _logSystemMsgYN = string.Empty;
        private string _logModuleMsgYN = string.Empty;
        private string _logNCICMsgYN = string.Empty;
        private string _displayNoHitMessage = string.Empty;
        private string _recCheckNoData = string.Empty;
        private string _soundForChatInit = string.Empty;
        private string _soundForNewChatData = string.Empty;
        private string _imagesForRecCheck = string.Empty;
        private string _logXAMsgYN = string.Empty;
        private string _openDMVTabYN = string.Empty;
        private string _onlyOneResponseSoundYN = string.Empty;
        private string _mobileResponseSetFocusYN = string.Empty;
        private string _lanResponseSetFocusYN = string.Empty;
        private string _defaultXARegion = string.Empty;
        private string _displayUnviewedTabMsgYN = string.Empty;
        private string _fMSDefaultGrouping = string.Empty;
        private string _callScreenMaximizedYN = string.Empty;
        private string _displayProcMsgForQueryYN = string.Empty;
        private string _autoExportCitationYN = string.Empty;
        private string _autoStateLogoutTime = string.Empty;
        private string _autoLogoutLANMobYN = string.Empty;
        private string _defaultAutoRunStateQueryYN = string.Empty;
        private string _localCheckFromXAQryYN = string.Empty;
        private string _mobileDispatchLog = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Constructors/Disposers
        /// <summary>
        /// Leaves every field empty and AutoTrimFields false; nothing needs to be called before the
        /// properties or tRecBuffer are used.
        /// </summary>
        public SettingsMsgAdvancedUserString()
        {

        }

        /// <summary>
        /// Only marks the object disposed through the private overload. The class holds no handles
        /// or streams, and no other member checks the flag, so the object keeps working after this
        /// call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The guard makes repeated calls do nothing. The disposing argument is not consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Public Structure Methods
        /// <summary>
        /// Maps a field number to its property name in layout order. Numbers 0 to 43 give a name
        /// and any other number gives an empty string. The width notes beside each case must agree
        /// with tFieldLength and with the limits in the property setters.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:  // 1 bytes
                    return "AutoDeleteCaseYN";
                case 1:  // 1 bytes
                    return "RequireDownloadFirstYN";
                case 2:  // 1 bytes
                    return "OverwriteCaseYN";
                case 3:  // 1 bytes
                    return "DisplayViewOnlyPromptYN";
                case 4:  // 1 bytes
                    return "DispatcherClosesCallsYN";
                case 5:  // 1 bytes
                    return "LastUnitGivesDispositionYN";
                case 6:  // 1 bytes
                    return "AllowUnitAssignmentsYN";
                case 7:  // 1 bytes
                    return "AllowOfficerInitYN";
                case 8:  // 1 bytes
                    return "AllowMobileDispatchToDifferentCallYN";
                case 9:  // 1 bytes
                    return "AllowTimeSyncYN";
                case 10:  // 1 bytes
                    return "LogChatMsgYN";
                case 11:  // 1 bytes
                    return "AllowMVStopNoLocYN";
                case 12:  // 1 bytes
                    return "CreateCallLogAON";
                case 13:  // 4 bytes
                    return "MVCallReason";
                case 14:  // 4 bytes
                    return "OffInitCallReason";
                case 15:  // 10 bytes
                    return "MVPlateType";
                case 16:  // 1 bytes
                    return "IncludeCaseMgmtonReports";
                case 17:  // 1 bytes
                    return "AutoMNLookup";
                case 18:  // 1 bytes
                    return "LogMailMsgYN";
                case 19:  // 1 bytes
                    return "LogSystemMsgYN";
                case 20:  // 1 bytes
                    return "LogModuleMsgYN";
                case 21:  // 1 bytes
                    return "LogNCICMsgYN";
                case 22:  // 1 bytes
                    return "DisplayNoHitMessage";
                case 23:  // 1 bytes
                    return "RecCheckNoData";
                case 24:  // 1 bytes
                    return "SoundForChatInit";
                case 25:  // 1 bytes
                    return "SoundForNewChatData";
                case 26:  // 1 bytes
                    return "ImagesForRecCheck";
                case 27:  // 1 bytes
                    return "LogXAMsgYN";
                case 28:  // 1 bytes
                    return "OpenDMVTabYN";
                case 29:  // 1 bytes
                    return "OnlyOneResponseSoundYN";
                case 30:  // 1 bytes
                    return "MobileResponseSetFocusYN";
                case 31:  // 1 bytes
                    return "LanResponseSetFocusYN";
                case 32:  // 20 bytes
                    return "DefaultXARegion";
                case 33:  // 1 bytes
                    return "DisplayUnviewedTabMsgYN";
                case 34:  // 1 bytes
                    return "FMSDefaultGrouping";
                case 35:  // 1 bytes
                    return "CallScreenMaximizedYN";
                case 36:  // 1 bytes
                    return "DisplayProcMsgForQueryYN";
                case 37:  // 1 bytes
                    return "AutoExportCitationYN";
                case 38:  // 4 bytes
                    return "AutoStateLogoutTime";
                case 39:  // 1 bytes
                    return "AutoLogoutLANMobYN";
                case 40:  // 1 bytes
                    return "DefaultAutoRunStateQueryYN";
                case 41:  // 1 bytes
                    return "LocalCheckFromXAQryYN";
                case 42:  // 3 bytes
                    return "MobileDispatchLog";
                case 43:  // 37 bytes
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. An exact, case-sensitive match on a property name gives its field
        /// number; any other string, including a differently cased name or null, falls to the
        /// default case and gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoDeleteCaseYN":
                    return 0;
                case "RequireDownloadFirstYN":
                    return 1;
                case "OverwriteCaseYN":
                    return 2;
                case "DisplayViewOnlyPromptYN":
                    return 3;
                case "DispatcherClosesCallsYN":
                    return 4;
                case "LastUnitGivesDispositionYN":
                    return 5;
                case "AllowUnitAssignmentsYN":
                    return 6;
                case "AllowOfficerInitYN":
                    return 7;
                case "AllowMobileDispatchToDifferentCallYN":
                    return 8;
                case "AllowTimeSyncYN":
                    return 9;
                case "LogChatMsgYN":
                    return 10;
                case "AllowMVStopNoLocYN":
                    return 11;
                case "CreateCallLogAON":
                    return 12;
                case "MVCallReason":
                    return 13;
                case "OffInitCallReason":
                    return 14;
                case "MVPlateType":
                    return 15;
                case "IncludeCaseMgmtonReports":
                    return 16;
                case "AutoMNLookup":
                    return 17;
                case "LogMailMsgYN":
                    return 18;
                case "LogSystemMsgYN":
                    return 19;
                case "LogModuleMsgYN":
                    return 20;
                case "LogNCICMsgYN":
                    return 21;
                case "DisplayNoHitMessage":
                    return 22;
                case "RecCheckNoData":
                    return 23;
                case "SoundForChatInit":
                    return 24;
                case "SoundForNewChatData":
                    return 25;
                case "ImagesForRecCheck":
                    return 26;
                case "LogXAMsgYN":
                    return 27;
                case "OpenDMVTabYN":
                    return 28;
                case "OnlyOneResponseSoundYN":
                    return 29;
                case "MobileResponseSetFocusYN":
                    return 30;
                case "LanResponseSetFocusYN":
                    return 31;
                case "DefaultXARegion":
                    return 32;
                case "DisplayUnviewedTabMsgYN":
                    return 33;
                case "FMSDefaultGrouping":
                    return 34;
                case "CallScreenMaximizedYN":
                    return 35;
                case "DisplayProcMsgForQueryYN":
                    return 36;
                case "AutoExportCitationYN":
                    return 37;
                case "AutoStateLogoutTime":
                    return 38;
                case "AutoLogoutLANMobYN":
                    return 39;
                case "DefaultAutoRunStateQueryYN":
                    return 40;
                case "LocalCheckFromXAQryYN":
                    return 41;
                case "MobileDispatchLog":
                    return 42;
                case "Filler":
                    return 43;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the 119-character record, where each entry is the
        /// previous start plus the previous width. For example, field 15 starts at 21 because
        /// fields 13 and 14 start at 13 and 17 and are 4 wide each. Unknown numbers return 0, the
        /// same as field 0, so callers must check the range themselves. tRecBuffer does not use
        /// these offsets; it walks the record in order using only tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:  // 1 bytes
                    return 0;
                case 1:  // 1 bytes
                    return 1;
                case 2:  // 1 bytes
                    return 2;
                case 3:  // 1 bytes
                    return 3;
                case 4:  // 1 bytes
                    return 4;
                case 5:  // 1 bytes
                    return 5;
                case 6:  // 1 bytes
                    return 6;
                case 7:  // 1 bytes
                    return 7;
                case 8:  // 1 bytes
                    return 8;
                case 9:  // 1 bytes
                    return 9;
                case 10:  // 1 bytes
                    return 10;
                case 11:  // 1 bytes
                    return 11;
                case 12:  // 1 bytes
                    return 12;
                case 13:  // 4 bytes
                    return 13;
                case 14:  // 4 bytes
                    return 17;
                case 15:  // 10 bytes
                    return 21;
                case 16:  // 1 bytes
                    return 31;
                case 17:  // 1 bytes
                    return 32;
                case 18:  // 1 bytes
                    return 33;
                case 19:  // 1 bytes
                    return 34;
                case 20:  // 1 bytes
                    return 35;
                case 21:  // 1 bytes
                    return 36;
                case 22:  // 1 bytes
                    return 37;
                case 23:  // 1 bytes
                    return 38;
                case 24:  // 1 bytes
                    return 39;
                case 25:  // 1 bytes
                    return 40;
                case 26:  // 1 bytes
                    return 41;
                case 27:  // 1 bytes
                    return 42;
                case 28:  // 1 bytes
                    return 43;
                case 29:  // 1 bytes
                    return 44;
                case 30:  // 1 bytes
                    return 45;
                case 31:  // 1 bytes
                    return 46;
                case 32:  // 20 bytes
                    return 47;
                case 33:  // 1 bytes
                    return 67;
                case 34:  // 1 bytes
                    return 68;
                case 35:  // 1 bytes
                    return 69;
                case 36:  // 1 bytes
                    return 70;
                case 37:  // 1 bytes
                    return 71;
                case 38:  // 4 bytes
                    return 72;
                case 39:  // 1 bytes
                    return 76;
                case 40:  // 1 bytes
                    return 77;
                case 41:  // 1 bytes
                    return 78;
                case 42:  // 3 bytes
                    return 79;
                case 43:  // 37 bytes
                    return 82;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths of the fields. These drive both the padding in AddToRecord and the slicing in
        /// GetField, so each must match its property setter's limit and the table of start
        /// positions. Unknown numbers return 0, which GetField would treat as "take the rest of the
        /// record"; the loops in this class only ask for 0 to 43.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 4;
                case 14:
                    return 4;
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
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 1;
                case 28:
                    return 1;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 20;
                case 33:
                    return 1;
                case 34:
                    return 1;
                case 35:
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 1;
                case 38:
                    return 4;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 3;
                case 43:
                    return 37;
                default:
                    return 0;
            }
        }
        #endregion

        #region Public Get/Set Methods
        /// <summary>
        /// Returns a stored value as it was saved by its setter, padded or trimmed according to
        /// AutoTrimFields at that moment. Numbers outside 0 to 43 return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AutoDeleteCaseYN;
                case 1:
                    return RequireDownloadFirstYN;
                case 2:
                    return OverwriteCaseYN;
                case 3:
                    return DisplayViewOnlyPromptYN;
                case 4:
                    return DispatcherClosesCallsYN;
                case 5:
                    return LastUnitGivesDispositionYN;
                case 6:
                    return AllowUnitAssignmentsYN;
                case 7:
                    return AllowOfficerInitYN;
                case 8:
                    return AllowMobileDispatchToDifferentCallYN;
                case 9:
                    return AllowTimeSyncYN;
                case 10:
                    return LogChatMsgYN;
                case 11:
                    return AllowMVStopNoLocYN;
                case 12:
                    return CreateCallLogAON;
                case 13:
                    return MVCallReason;
                case 14:
                    return OffInitCallReason;
                case 15:
                    return MVPlateType;
                case 16:
                    return IncludeCaseMgmtonReports;
                case 17:
                    return AutoMNLookup;
                case 18:
                    return LogMailMsgYN;
                case 19:
                    return LogSystemMsgYN;
                case 20:
                    return LogModuleMsgYN;
                case 21:
                    return LogNCICMsgYN;
                case 22:
                    return DisplayNoHitMessage;
                case 23:
                    return RecCheckNoData;
                case 24:
                    return SoundForChatInit;
                case 25:
                    return SoundForNewChatData;
                case 26:
                    return ImagesForRecCheck;
                case 27:
                    return LogXAMsgYN;
                case 28:
                    return OpenDMVTabYN;
                case 29:
                    return OnlyOneResponseSoundYN;
                case 30:
                    return MobileResponseSetFocusYN;
                case 31:
                    return LanResponseSetFocusYN;
                case 32:
                    return DefaultXARegion;
                case 33:
                    return DisplayUnviewedTabMsgYN;
                case 34:
                    return FMSDefaultGrouping;
                case 35:
                    return CallScreenMaximizedYN;
                case 36:
                    return DisplayProcMsgForQueryYN;
                case 37:
                    return AutoExportCitationYN;
                case 38:
                    return AutoStateLogoutTime;
                case 39:
                    return AutoLogoutLANMobYN;
                case 40:
                    return DefaultAutoRunStateQueryYN;
                case 41:
                    return LocalCheckFromXAQryYN;
                case 42:
                    return MobileDispatchLog;
                case 43:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so width cutting and padding still apply when
        /// fields are set by number. Numbers outside 0 to 43 are ignored without error. A null
        /// fieldValue throws NullReferenceException in the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AutoDeleteCaseYN = fieldValue;
                    break;
                case 1:
                    this.RequireDownloadFirstYN = fieldValue;
                    break;
                case 2:
                    this.OverwriteCaseYN = fieldValue;
                    break;
                case 3:
                    this.DisplayViewOnlyPromptYN = fieldValue;
                    break;
                case 4:
                    this.DispatcherClosesCallsYN = fieldValue;
                    break;
                case 5:
                    this.LastUnitGivesDispositionYN = fieldValue;
                    break;
                case 6:
                    this.AllowUnitAssignmentsYN = fieldValue;
                    break;
                case 7:
                    this.AllowOfficerInitYN = fieldValue;
                    break;
                case 8:
                    this.AllowMobileDispatchToDifferentCallYN = fieldValue;
                    break;
                case 9:
                    this.AllowTimeSyncYN = fieldValue;
                    break;
                case 10:
                    this.LogChatMsgYN = fieldValue;
                    break;
                case 11:
                    this.AllowMVStopNoLocYN = fieldValue;
                    break;
                case 12:
                    this.CreateCallLogAON = fieldValue;
                    break;
                case 13:
                    this.MVCallReason = fieldValue;
                    break;
                case 14:
                    this.OffInitCallReason = fieldValue;
                    break;
                case 15:
                    this.MVPlateType = fieldValue;
                    break;
                case 16:
                    this.IncludeCaseMgmtonReports = fieldValue;
                    break;
                case 17:
                    this.AutoMNLookup = fieldValue;
                    break;
                case 18:
                    this.LogMailMsgYN = fieldValue;
                    break;
                case 19:
                    this.LogSystemMsgYN = fieldValue;
                    break;
                case 20:
                    this.LogModuleMsgYN = fieldValue;
                    break;
                case 21:
                    this.LogNCICMsgYN = fieldValue;
                    break;
                case 22:
                    this.DisplayNoHitMessage = fieldValue;
                    break;
                case 23:
                    this.RecCheckNoData = fieldValue;
                    break;
                case 24:
                    this.SoundForChatInit = fieldValue;
                    break;
                case 25:
                    this.SoundForNewChatData = fieldValue;
                    break;
                case 26:
                    this.ImagesForRecCheck = fieldValue;
                    break;
                case 27:
                    this.LogXAMsgYN = fieldValue;
                    break;
                case 28:
                    this.OpenDMVTabYN = fieldValue;
                    break;
                case 29:
                    this.OnlyOneResponseSoundYN = fieldValue;
                    break;
                case 30:
                    this.MobileResponseSetFocusYN = fieldValue;
                    break;
                case 31:
                    this.LanResponseSetFocusYN = fieldValue;
                    break;
                case 32:
                    this.DefaultXARegion = fieldValue;
                    break;
                case 33:
                    this.DisplayUnviewedTabMsgYN = fieldValue;
                    break;
                case 34:
                    this.FMSDefaultGrouping = fieldValue;
                    break;
                case 35:
                    this.CallScreenMaximizedYN = fieldValue;
                    break;
                case 36:
                    this.DisplayProcMsgForQueryYN = fieldValue;
                    break;
                case 37:
                    this.AutoExportCitationYN = fieldValue;
                    break;
                case 38:
                    this.AutoStateLogoutTime = fieldValue;
                    break;
                case 39:
                    this.AutoLogoutLANMobYN = fieldValue;
                    break;
                case 40:
                    this.DefaultAutoRunStateQueryYN = fieldValue;
                    break;
                case 41:
                    this.LocalCheckFromXAQryYN = fieldValue;
                    break;
                case 42:
                    this.MobileDispatchLog = fieldValue;
                    break;
                case 43:
                    this.Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields false, each
        /// field becomes spaces of its full width, for example MVPlateType becomes 10 spaces. With
        /// it true, each field becomes "". tRecBuffer then returns 119 spaces in both cases.
        /// </summary>
        public void tClearRec()
        {
            for (short b = 0; b <= (short)(this.tFieldCount - 1); b++)
                this.tSetFieldValue(b, string.Empty);
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and assigning it to this one's,
        /// which re-splits it into fields. The target's own AutoTrimFields therefore decides
        /// whether the copied values are trimmed or padded. A null source, a source of another
        /// type, or any exception leaves this record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj == null)
                {
                    // Assigning an empty string clears every field: GetField fails on the first
                    // slice, so every field is set from "" and ends up like after tClearRec.
                    this.tRecBuffer = string.Empty;
                    return;
                }

                // Only the simple type names are compared. A type with the same name in another
                // namespace passes this test; GetValue then throws TargetException on it, and the
                // catch below clears the record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Reflection calls the source's tRecBuffer getter, which produces its full
                    // 119-character record.
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure during the copy leaves the fields in the cleared state described for
                // an empty record.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Setters call this only for values no longer than the field's width. Trim removes spaces
        /// on both sides, so " A " in a 4-wide field is stored as "A" with trimming on and as " A
        /// " with it off. A null value throws here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return this._autoTrimFields ? fieldValue.Trim()
                                        : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of each build; otherwise the new record would be
        /// appended to the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the value to that width. PadRight never shortens a string, so the
        /// record keeps its layout only because the setters have already cut values to width. A
        /// zero or negative length appends the value unpadded.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        /// <summary>
        /// The cursor is one-based, so GetField subtracts 1 when it calls Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Reads the next slice and moves the cursor forward. On a 119-character record, field 0
        /// reads Substring(0, 1) and moves the cursor to 2. The last field reads Substring(82, 37),
        /// which moves the cursor to 120; that is past the length, so the cursor is set to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnVal = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If the record is too short for this slice, Substring throws and the
                        // catch marks the record used up. A short record therefore loses the
                        // partly present field and every later one instead of yielding a short
                        // value. With 50 characters, field 31 at index 46 still reads, but field
                        // 32 needs indexes 47 to 66, so fields 32 to 43 all come back empty.
                        returnVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything left in the record and ends
                        // the walk.
                        returnVal = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also ends up here, through the NullReferenceException from
                // Substring, so every field of a null record reads as empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnVal;
        }

        /// <summary>
        /// Pads a record that is too short up to smallestLength and returns longer or equal records
        /// as they are. A zero or negative smallestLength returns the record unchanged. Because
        /// AddToRecord pads every field to its width, the record built here is normally exactly 119
        /// characters already.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnVal = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // When the record is shorter, PadRight yields exactly smallestLength
                    // characters, so the Substring leaves that length as it is.
                    returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = this._recordToBuild;
                }
            }
            else
            {
                returnVal = this._recordToBuild;
            }

            return returnVal;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Changing this re-applies the new mode to every value already stored, not just to values
        /// set later.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = (value);
                // The self-assignment makes the getter build the record from the current values
                // and the setter re-parse it, so every field passes through its setter again under
                // the new flag. For example, MVPlateType stored as "AB" with trimming on becomes
                // "AB        " when trimming is switched off, and switching it back on stores "AB"
                // again.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only count used as the upper bound of every field loop.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Read-only width passed to GetRecord as the minimum record length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Whole record as one string: reading it serializes all fields and assigning it parses
        /// them back, replacing every field.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnVal = string.Empty;

                this.PrepAddToRecord();

                // Fields are written in field-number order, so the loop order together with
                // tFieldLength defines the layout. The start positions in tFieldStartPosition must
                // stay consistent with that order.
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) == "VarPortion")
                    {
                        // A field named "VarPortion" would be appended unpadded and, when parsing,
                        // would take the rest of the record.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                    else
                    {
                        this.AddToRecord(this.tGetFieldValue(i), this.tFieldLength(i));
                    }
                }

                // Pads the result to 119 characters in case the built record is shorter.
                returnVal = this.GetRecord(this.tFixedRecLen);
                return returnVal;
            }
            set
            {
                // Resets the cursor to the start of the new record. If the string is longer than
                // 119 characters, everything after field 43 is ignored, because the loop ends
                // before the extra text is read.
                this.PrepGetField(value);

                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                    else
                    {
                        // Each slice is exactly the field's width, so the setter always takes its
                        // short-value branch, and AutoTrimFields decides whether the slice is
                        // trimmed or kept padded.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                }
            }
        }


        /// <summary>
        /// Field 0, offset 0, one character wide.
        /// </summary>
        public string AutoDeleteCaseYN
        {
            get
            {
                return _autoDeleteCaseYN;
            }
            set
            {
                // Values up to the width go through GetAutoTrimmedField; longer ones keep only
                // their first characters. "Yes" is stored as "Y", and "" is stored as " " or ""
                // depending on AutoTrimFields. Cutting does not trim, so "  Y" is stored as a
                // single space even with trimming on. A null value throws NullReferenceException.
                // Every property below follows this pattern with its own width.
                if (value.Length <= 1)
                    _autoDeleteCaseYN = GetAutoTrimmedField(value, 1);
                else
                    _autoDeleteCaseYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 1, offset 1, one character; only the first character of a longer value is kept.
        /// </summary>
        public string RequireDownloadFirstYN
        {
            get
            {
                return _requireDownloadFirstYN;
            }
            set
            {
                if (value.Length <= 1)
                    _requireDownloadFirstYN = GetAutoTrimmedField(value, 1);
                else
                    _requireDownloadFirstYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 2, offset 2, one character wide.
        /// </summary>
        public string OverwriteCaseYN
        {
            get
            {
                return _overwriteCaseYN;
            }
            set
            {
                if (value.Length <= 1)
                    _overwriteCaseYN = GetAutoTrimmedField(value, 1);
                else
                    _overwriteCaseYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 3, offset 3, one character wide.
        /// </summary>
        public string DisplayViewOnlyPromptYN
        {
            get
            {
                return _displayViewOnlyPromptYN;
            }
            set
            {
                if (value.Length <= 1)
                    _displayViewOnlyPromptYN = GetAutoTrimmedField(value, 1);
                else
                    _displayViewOnlyPromptYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 4, offset 4, one character wide.
        /// </summary>
        public string DispatcherClosesCallsYN
        {
            get
            {
                return _dispatcherClosesCallsYN;
            }
            set
            {
                if (value.Length <= 1)
                    _dispatcherClosesCallsYN = GetAutoTrimmedField(value, 1);
                else
                    _dispatcherClosesCallsYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 5, offset 5, one character wide.
        /// </summary>
        public string LastUnitGivesDispositionYN
        {
            get
            {
                return _lastUnitGivesDispositionYN;
            }
            set
            {
                if (value.Length <= 1)
                    _lastUnitGivesDispositionYN = GetAutoTrimmedField(value, 1);
                else
                    _lastUnitGivesDispositionYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 6, offset 6, one character wide.
        /// </summary>
        public string AllowUnitAssignmentsYN
        {
            get
            {
                return _allowUnitAssignmentsYN;
            }
            set
            {
                if (value.Length <= 1)
                    _allowUnitAssignmentsYN = GetAutoTrimmedField(value, 1);
                else
                    _allowUnitAssignmentsYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 7, offset 7, one character wide.
        /// </summary>
        public string AllowOfficerInitYN
        {
            get
            {
                return _allowOfficerInitYN;
            }
            set
            {
                if (value.Length <= 1)
                    _allowOfficerInitYN = GetAutoTrimmedField(value, 1);
                else
                    _allowOfficerInitYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 8, offset 8, one character wide.
        /// </summary>
        public string AllowMobileDispatchToDifferentCallYN
        {
            get
            {
                return _allowMobileDispatchToDifferentCallYN;
            }
            set
            {
                if (value.Length <= 1)
                    _allowMobileDispatchToDifferentCallYN = GetAutoTrimmedField(value, 1);
                else
                    _allowMobileDispatchToDifferentCallYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 9, offset 9, one character wide.
        /// </summary>
        public string AllowTimeSyncYN
        {
            get
            {
                return _allowTimeSyncYN;
            }
            set
            {
                if (value.Length <= 1)
                    _allowTimeSyncYN = GetAutoTrimmedField(value, 1);
                else
                    _allowTimeSyncYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 10, offset 10, one character wide.
        /// </summary>
        public string LogChatMsgYN
        {
            get
            {
                return _logChatMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logChatMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logChatMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 11, offset 11, one character wide.
        /// </summary>
        public string AllowMVStopNoLocYN
        {
            get
            {
                return _allowMVStopNoLocYN;
            }
            set
            {
                if (value.Length <= 1)
                    _allowMVStopNoLocYN = GetAutoTrimmedField(value, 1);
                else
                    _allowMVStopNoLocYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 12, offset 12, one character wide; the last of the 13 leading one-character
        /// fields.
        /// </summary>
        public string CreateCallLogAON
        {
            get
            {
                return _createCallLogAON;
            }
            set
            {
                if (value.Length <= 1)
                    _createCallLogAON = GetAutoTrimmedField(value, 1);
                else
                    _createCallLogAON = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 13, offset 13, four characters wide. "ABCDE" is stored as "ABCD". "AB" is stored
        /// as "AB  " with trimming off and as "AB" with it on.
        /// </summary>
        public string MVCallReason
        {
            get
            {
                return _mVCallReason;
            }
            set
            {
                if (value.Length <= 4)
                    _mVCallReason = GetAutoTrimmedField(value, 4);
                else
                    _mVCallReason = value.Substring(0, 4);
            }
        }
        /// <summary>
        /// Field 14, offset 17 (13 + 4), four characters wide, with the same cutting and padding as
        /// MVCallReason.
        /// </summary>
        public string OffInitCallReason
        {
            get
            {
                return _offInitCallReason;
            }
            set
            {
                if (value.Length <= 4)
                    _offInitCallReason = GetAutoTrimmedField(value, 4);
                else
                    _offInitCallReason = value.Substring(0, 4);
            }
        }
        /// <summary>
        /// Field 15, offset 21 (17 + 4), ten characters wide. A 12-character value keeps its first
        /// 10 characters; a 3-character value is padded with 7 spaces unless AutoTrimFields is on.
        /// </summary>
        public string MVPlateType
        {
            get
            {
                return _mVPlateType;
            }
            set
            {
                if (value.Length <= 10)
                    _mVPlateType = GetAutoTrimmedField(value, 10);
                else
                    _mVPlateType = value.Substring(0, 10);
            }
        }
        /// <summary>
        /// Field 16, offset 31 (21 + 10), one character wide.
        /// </summary>
        public string IncludeCaseMgmtonReports
        {
            get
            {
                return _includeCaseMgmtonReports;
            }
            set
            {
                if (value.Length <= 1)
                    _includeCaseMgmtonReports = GetAutoTrimmedField(value, 1);
                else
                    _includeCaseMgmtonReports = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 17, offset 32, one character wide.
        /// </summary>
        public string AutoMNLookup
        {
            get
            {
                return _autoMNLookup;
            }
            set
            {
                if (value.Length <= 1)
                    _autoMNLookup = GetAutoTrimmedField(value, 1);
                else
                    _autoMNLookup = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 18, offset 33, one character wide.
        /// </summary>
        public string LogMailMsgYN
        {
            get
            {
                return _logMailMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logMailMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logMailMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 19, offset 34, one character wide.
        /// </summary>
        public string LogSystemMsgYN
        {
            get
            {
                return _logSystemMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logSystemMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logSystemMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 20, offset 35, one character wide.
        /// </summary>
        public string LogModuleMsgYN
        {
            get
            {
                return _logModuleMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logModuleMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logModuleMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 21, offset 36, one character wide.
        /// </summary>
        public string LogNCICMsgYN
        {
            get
            {
                return _logNCICMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logNCICMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logNCICMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 22, offset 37, one character wide.
        /// </summary>
        public string DisplayNoHitMessage
        {
            get
            {
                return _displayNoHitMessage;
            }
            set
            {
                if (value.Length <= 1)
                    _displayNoHitMessage = GetAutoTrimmedField(value, 1);
                else
                    _displayNoHitMessage = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 23, offset 38, one character wide.
        /// </summary>
        public string RecCheckNoData
        {
            get
            {
                return _recCheckNoData;
            }
            set
            {
                if (value.Length <= 1)
                    _recCheckNoData = GetAutoTrimmedField(value, 1);
                else
                    _recCheckNoData = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 24, offset 39, one character wide.
        /// </summary>
        public string SoundForChatInit
        {
            get
            {
                return _soundForChatInit;
            }
            set
            {
                if (value.Length <= 1)
                    _soundForChatInit = GetAutoTrimmedField(value, 1);
                else
                    _soundForChatInit = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 25, offset 40, one character wide.
        /// </summary>
        public string SoundForNewChatData
        {
            get
            {
                return _soundForNewChatData;
            }
            set
            {
                if (value.Length <= 1)
                    _soundForNewChatData = GetAutoTrimmedField(value, 1);
                else
                    _soundForNewChatData = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 26, offset 41, one character wide.
        /// </summary>
        public string ImagesForRecCheck
        {
            get
            {
                return _imagesForRecCheck;
            }
            set
            {
                if (value.Length <= 1)
                    _imagesForRecCheck = GetAutoTrimmedField(value, 1);
                else
                    _imagesForRecCheck = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 27, offset 42, one character wide.
        /// </summary>
        public string LogXAMsgYN
        {
            get
            {
                return _logXAMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _logXAMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _logXAMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 28, offset 43, one character wide.
        /// </summary>
        public string OpenDMVTabYN
        {
            get
            {
                return _openDMVTabYN;
            }
            set
            {
                if (value.Length <= 1)
                    _openDMVTabYN = GetAutoTrimmedField(value, 1);
                else
                    _openDMVTabYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 29, offset 44, one character wide.
        /// </summary>
        public string OnlyOneResponseSoundYN
        {
            get
            {
                return _onlyOneResponseSoundYN;
            }
            set
            {
                if (value.Length <= 1)
                    _onlyOneResponseSoundYN = GetAutoTrimmedField(value, 1);
                else
                    _onlyOneResponseSoundYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 30, offset 45, one character wide.
        /// </summary>
        public string MobileResponseSetFocusYN
        {
            get
            {
                return _mobileResponseSetFocusYN;
            }
            set
            {
                if (value.Length <= 1)
                    _mobileResponseSetFocusYN = GetAutoTrimmedField(value, 1);
                else
                    _mobileResponseSetFocusYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 31, offset 46, one character wide; the last of the one-character run that starts
        /// at field 16.
        /// </summary>
        public string LanResponseSetFocusYN
        {
            get
            {
                return _lanResponseSetFocusYN;
            }
            set
            {
                if (value.Length <= 1)
                    _lanResponseSetFocusYN = GetAutoTrimmedField(value, 1);
                else
                    _lanResponseSetFocusYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 32, offset 47, twenty characters wide, so the next field starts at 67. Longer
        /// values are cut to 20 characters; shorter ones are padded to 20 unless AutoTrimFields is
        /// on.
        /// </summary>
        public string DefaultXARegion
        {
            get
            {
                return _defaultXARegion;
            }
            set
            {
                if (value.Length <= 20)
                    _defaultXARegion = GetAutoTrimmedField(value, 20);
                else
                    _defaultXARegion = value.Substring(0, 20);
            }
        }
        /// <summary>
        /// Field 33, offset 67 (47 + 20), one character wide.
        /// </summary>
        public string DisplayUnviewedTabMsgYN
        {
            get
            {
                return _displayUnviewedTabMsgYN;
            }
            set
            {
                if (value.Length <= 1)
                    _displayUnviewedTabMsgYN = GetAutoTrimmedField(value, 1);
                else
                    _displayUnviewedTabMsgYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 34, offset 68, one character wide.
        /// </summary>
        public string FMSDefaultGrouping
        {
            get
            {
                return _fMSDefaultGrouping;
            }
            set
            {
                if (value.Length <= 1)
                    _fMSDefaultGrouping = GetAutoTrimmedField(value, 1);
                else
                    _fMSDefaultGrouping = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 35, offset 69, one character wide.
        /// </summary>
        public string CallScreenMaximizedYN
        {
            get
            {
                return _callScreenMaximizedYN;
            }
            set
            {
                if (value.Length <= 1)
                    _callScreenMaximizedYN = GetAutoTrimmedField(value, 1);
                else
                    _callScreenMaximizedYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 36, offset 70, one character wide.
        /// </summary>
        public string DisplayProcMsgForQueryYN
        {
            get
            {
                return _displayProcMsgForQueryYN;
            }
            set
            {
                if (value.Length <= 1)
                    _displayProcMsgForQueryYN = GetAutoTrimmedField(value, 1);
                else
                    _displayProcMsgForQueryYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 37, offset 71, one character wide.
        /// </summary>
        public string AutoExportCitationYN
        {
            get
            {
                return _autoExportCitationYN;
            }
            set
            {
                if (value.Length <= 1)
                    _autoExportCitationYN = GetAutoTrimmedField(value, 1);
                else
                    _autoExportCitationYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 38, offset 72, four characters wide, so the next field starts at 76. The value is
        /// handled as text: "12345" is stored as "1234", and nothing here checks that it is
        /// numeric.
        /// </summary>
        public string AutoStateLogoutTime
        {
            get
            {
                return _autoStateLogoutTime;
            }
            set
            {
                if (value.Length <= 4)
                    _autoStateLogoutTime = GetAutoTrimmedField(value, 4);
                else
                    _autoStateLogoutTime = value.Substring(0, 4);
            }
        }
        /// <summary>
        /// Field 39, offset 76, one character wide.
        /// </summary>
        public string AutoLogoutLANMobYN
        {
            get
            {
                return _autoLogoutLANMobYN;
            }
            set
            {
                if (value.Length <= 1)
                    _autoLogoutLANMobYN = GetAutoTrimmedField(value, 1);
                else
                    _autoLogoutLANMobYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 40, offset 77, one character wide.
        /// </summary>
        public string DefaultAutoRunStateQueryYN
        {
            get
            {
                return _defaultAutoRunStateQueryYN;
            }
            set
            {
                if (value.Length <= 1)
                    _defaultAutoRunStateQueryYN = GetAutoTrimmedField(value, 1);
                else
                    _defaultAutoRunStateQueryYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 41, offset 78, one character wide.
        /// </summary>
        public string LocalCheckFromXAQryYN
        {
            get
            {
                return _localCheckFromXAQryYN;
            }
            set
            {
                if (value.Length <= 1)
                    _localCheckFromXAQryYN = GetAutoTrimmedField(value, 1);
                else
                    _localCheckFromXAQryYN = value.Substring(0, 1);
            }
        }
        /// <summary>
        /// Field 42, offset 79, three characters wide. "ABCD" is stored as "ABC" and "A" as "A  "
        /// unless trimming is on.
        /// </summary>
        public string MobileDispatchLog
        {
            get
            {
                return _mobileDispatchLog;
            }
            set
            {
                if (value.Length <= 3)
                    _mobileDispatchLog = GetAutoTrimmedField(value, 3);
                else
                    _mobileDispatchLog = value.Substring(0, 3);
            }
        }
        /// <summary>
        /// Field 43, offset 82, thirty-seven characters wide. It ends exactly at the 119-character
        /// record length, so any text it holds is carried through tRecBuffer like any other field.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length <= 37)
                    _filler = GetAutoTrimmedField(value, 37);
                else
                    _filler = value.Substring(0, 37);
            }
        }
        #endregion
    }
}
