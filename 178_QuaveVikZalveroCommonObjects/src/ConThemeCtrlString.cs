/*
 * Holds one row of 72 text fields and converts it to and from a single fixed-width record string
 * of 6532 characters. Every property setter cuts its value to that field's width. Depending on
 * AutoTrimFields, the setter then either trims the value or pads it with spaces. The index-based
 * helpers describe and reach the same fields by a number from 0 to 71. tRecBuffer's getter
 * concatenates all fields in index order, each padded to its width. Its setter walks an incoming
 * string from the left, cutting one width at a time and passing each slice through the matching
 * setter. tClearRec, tClone and the AutoTrimFields setter all work by pushing values back through
 * those setters or through tRecBuffer, so the widths in tFieldLength, the setter limits and the
 * index order must stay in agreement.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable class that represents the ConThemeCtrlString database table.
    /// </summary>
    [Serializable()]
    public class ConThemeCtrlString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set the first time Dispose(bool) runs and read only there, so no other member changes
        /// its behaviour after disposal and the instance stays usable.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so until it is switched on, setters pad each value with spaces to its
        /// field width instead of trimming it.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Controls how setters store values that fit their width: trimmed when true, space-padded
        /// when false. Record strings built by tRecBuffer look the same either way, because its
        /// getter pads every field again.
        /// </summary>
        public bool AutoTrimFields
        {
            get {return _autoTrimFields;}
            // Changing the flag also rewrites every field already held, so values set earlier
            // follow the new rule and not only values set later.
            set 
            {
               _autoTrimFields = value;
               // Reading tRecBuffer builds the padded 6532-character record, and writing it back
               // parses that record through every setter again under the new flag. For example, a
               // ThemeDesc held as "Night" plus 25 spaces becomes "Night" when the flag is turned
               // on, and "Night" becomes padded again when it is turned off.
               tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Equals the last field's offset 6531 plus its width 1, which is also the sum of all 72
        /// widths in tFieldLength. GetRecord uses it as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 6532;
        /// <summary>
        /// Upper bound of every loop over fields. Each index from 0 to 71 must have a matching case
        /// in tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue, or that loop silently
        /// skips or empties a field.
        /// </summary>
        private int _fieldCount = 72;



        #region Fields
        /// <summary>
        /// Backing values for the 72 fields, declared in index order. They start as empty strings,
        /// so a new instance's getters return "" while tRecBuffer still yields 6532 spaces. Only
        /// the property setters assign them, which keeps each value no longer than its width.
        /// </summary>
        private string _themeDesc = string.Empty;
        private string _totalDockers = string.Empty;
        private string _toolbarYN = string.Empty;
        private string _commandLineYN = string.Empty;
        private string _statusBarYN = string.Empty;
        private string _confirmOnClickYN = string.Empty;
        private string _confirmOnCommandYN = string.Empty;
        private string _policeBGColor = string.Empty;
        private string _fireBGColor = string.Empty;
        private string _emsBGColor = string.Empty;
        private string _towBGColor = string.Empty;
        private string _priority1Color = string.Empty;
        private string _priority2Color = string.Empty;
        private string _priority3Color = string.Empty;
        private string _availableColor = string.Empty;
        private string _unavailableColor = string.Empty;
        private string _dispatchedColor = string.Empty;
        private string _enrouteColor = string.Empty;
        private string _arrivedColor = string.Empty;
        private string _clearedColor = string.Empty;
        private string _atHospitalColor = string.Empty;
        private string _clearedHospitalColor = string.Empty;
        private string _inQuartersColor = string.Empty;
        private string _listFontName = string.Empty;
        private string _listFontSize = string.Empty;
        private string _listFontBoldYN = string.Empty;
        private string _listFontItalicYN = string.Empty;
        private string _tabFontName = string.Empty;
        private string _tabFontSize = string.Empty;
        private string _tabFontBoldYN = string.Empty;
        private string _tabFontItalicYN = string.Empty;
        private string _callColumnsVisible = string.Empty;
        private string _policeColumnsVisible = string.Empty;
        private string _owner = string.Empty;
        private string _displayJurs = string.Empty;
        private string _displayZones = string.Empty;
        private string _displayDistricts = string.Empty;
        private string _defEditTab = string.Empty;
        private string _playNewPendingCallSound = string.Empty;
        private string _playNewMobileInitSound = string.Empty;
        private string _fireColumnsVisible = string.Empty;
        private string _emsColumnsVisible = string.Empty;
        private string _towColumnsVisible = string.Empty;
        private string _mobileToolbarState = string.Empty;
        private string _mobileToolbarImageSize = string.Empty;
        private string _mobileToolbarCaptionsYN = string.Empty;
        private string _displayPatrolAreas = string.Empty;
        private string _activeYN = string.Empty;
        private string _stateHitColor = string.Empty;
        private string _playStateHitSound = string.Empty;
        private string _myselfOnTop = string.Empty;
        private string _callReasonsFilter = string.Empty;
        private string _callReasonsFilterIorE = string.Empty;
        private string _groupColor = string.Empty;
        private string _groupBgColor = string.Empty;
        private string _displayZones2 = string.Empty;
        private string _moveUpBgColor = string.Empty;
        private string _showRecommendedPoliceRespondersYN = string.Empty;
        private string _showRecommendedFireRespondersYN = string.Empty;
        private string _showRecommendedEmsRespondersYN = string.Empty;
        private string _showRecommendedTowRespondersYN = string.Empty;
        private string _showRunCardInfoYN = string.Empty;
        private string _canRemoveResponder = string.Empty;
        private string _silencePoliceCallAlarmsYN = string.Empty;
        private string _slienceFireCallAlarmsYN = string.Empty;
        private string _slienceEMSCallAlarmsYN = string.Empty;
        private string _silencePoliceRespAlarmsYN = string.Empty;
        private string _silenceFireRespAlarmsYN = string.Empty;
        private string _silenceEMSRespAlarmsYN = string.Empty;
        private string _silencePolicePanicAlarmsYN = string.Empty;
        private string _silenceFirePanicAlarmsYN = string.Empty;
        private string _silenceEMSPanicAlarmsYN = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Number of fields walked by tClearRec and both halves of tRecBuffer.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Record length handed to GetRecord when tRecBuffer is read.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Field 0, 30 characters at offset 0. A 40-character value keeps its first 30 characters
        /// untouched even when AutoTrimFields is on, because the truncation branch returns before
        /// GetAutoTrimmedField runs. A null value throws at value.Length, as it does in every
        /// setter here.
        /// </summary>
        public string ThemeDesc
        {
            get
            {
                return _themeDesc;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 30)
                {
                    _themeDesc = value.Substring(0, 30);
                    return;
                }
                _themeDesc = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// Field 1, two characters at offset 30, directly after ThemeDesc. With AutoTrimFields off,
        /// "5" is stored as "5 " and the getter returns it that way; with it on, " 5" is stored as
        /// "5".
        /// </summary>
        public string TotalDockers
        {
            get
            {
                return _totalDockers;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 2)
                {
                    _totalDockers = value.Substring(0, 2);
                    return;
                }
                _totalDockers = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 2, one character at offset 32. An empty value becomes a single space when
        /// AutoTrimFields is off and stays empty when it is on; "Yes" is cut to "Y".
        /// </summary>
        public string ToolbarYN
        {
            get
            {
                return _toolbarYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _toolbarYN = value.Substring(0, 1);
                    return;
                }
                _toolbarYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 3, one character at offset 33. Any longer input keeps only its first character,
        /// with no trimming, so " N" is stored as a space.
        /// </summary>
        public string CommandLineYN
        {
            get
            {
                return _commandLineYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _commandLineYN = value.Substring(0, 1);
                    return;
                }
                _commandLineYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 4, one character at offset 34. Offsets 32 to 36 hold five consecutive
        /// one-character fields, so widening any of them shifts every later offset in
        /// tFieldStartPosition and the parse in tRecBuffer.
        /// </summary>
        public string StatusBarYN
        {
            get
            {
                return _statusBarYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _statusBarYN = value.Substring(0, 1);
                    return;
                }
                _statusBarYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 5, one character at offset 35. A call to tSetFieldValue(5, value) lands here and
        /// follows the same cut-then-trim-or-pad rule.
        /// </summary>
        public string ConfirmOnClickYN
        {
            get
            {
                return _confirmOnClickYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _confirmOnClickYN = value.Substring(0, 1);
                    return;
                }
                _confirmOnClickYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 6, one character at offset 36, the last of the short run that starts at 32. The
        /// next field starts at 37 = 30 + 2 + 5.
        /// </summary>
        public string ConfirmOnCommandYN
        {
            get
            {
                return _confirmOnCommandYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _confirmOnCommandYN = value.Substring(0, 1);
                    return;
                }
                _confirmOnCommandYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 7, ten characters at offset 37. It is the first of sixteen consecutive
        /// ten-character fields, which end at offset 197 = 37 + 16 × 10.
        /// </summary>
        public string PoliceBGColor
        {
            get
            {
                return _policeBGColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _policeBGColor = value.Substring(0, 10);
                    return;
                }
                _policeBGColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 8, ten characters at offset 47 (37 + 10). With AutoTrimFields off, "White" is held
        /// as "White" followed by five spaces, and that padded form is what the getter returns.
        /// </summary>
        public string FireBGColor
        {
            get
            {
                return _fireBGColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _fireBGColor = value.Substring(0, 10);
                    return;
                }
                _fireBGColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 9, ten characters at offset 57. An eleven-character input loses only its last
        /// character, and any spaces inside the kept ten are left as they are.
        /// </summary>
        public string EmsBGColor
        {
            get
            {
                return _emsBGColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _emsBGColor = value.Substring(0, 10);
                    return;
                }
                _emsBGColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 10, ten characters at offset 67. When tRecBuffer is assigned, this setter receives
        /// exactly the slice at 67 to 76, so the value never takes the truncation branch and only
        /// the trim-or-pad step applies.
        /// </summary>
        public string TowBGColor
        {
            get
            {
                return _towBGColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _towBGColor = value.Substring(0, 10);
                    return;
                }
                _towBGColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 11, ten characters at offset 77. Assigning string.Empty stores ten spaces while
        /// AutoTrimFields is off, matching what tClearRec leaves behind.
        /// </summary>
        public string Priority1Color
        {
            get
            {
                return _priority1Color;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _priority1Color = value.Substring(0, 10);
                    return;
                }
                _priority1Color = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 12, ten characters at offset 87. The limit 10 here must equal tFieldLength(12), or
        /// the built record would drift from the offsets in tFieldStartPosition.
        /// </summary>
        public string Priority2Color
        {
            get
            {
                return _priority2Color;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _priority2Color = value.Substring(0, 10);
                    return;
                }
                _priority2Color = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 13, ten characters at offset 97. A value of exactly ten characters passes straight
        /// to GetAutoTrimmedField, where padding changes nothing and trimming removes any outer
        /// spaces.
        /// </summary>
        public string Priority3Color
        {
            get
            {
                return _priority3Color;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _priority3Color = value.Substring(0, 10);
                    return;
                }
                _priority3Color = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 14, ten characters at offset 107. It follows the same cut, trim or pad rule as the
        /// other ten-character fields.
        /// </summary>
        public string AvailableColor
        {
            get
            {
                return _availableColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _availableColor = value.Substring(0, 10);
                    return;
                }
                _availableColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 15, ten characters at offset 117. With AutoTrimFields on, "  Gray" loses its
        /// leading spaces and is later written into the record as "Gray" followed by six spaces, so
        /// the text moves to the start of the field.
        /// </summary>
        public string UnavailableColor
        {
            get
            {
                return _unavailableColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _unavailableColor = value.Substring(0, 10);
                    return;
                }
                _unavailableColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 16, ten characters at offset 127, reached by index 16 in tGetFieldValue and
        /// tSetFieldValue.
        /// </summary>
        public string DispatchedColor
        {
            get
            {
                return _dispatchedColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _dispatchedColor = value.Substring(0, 10);
                    return;
                }
                _dispatchedColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 17, ten characters at offset 137. Only the first ten characters of a longer value
        /// survive, both in the property and in the record.
        /// </summary>
        public string EnrouteColor
        {
            get
            {
                return _enrouteColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _enrouteColor = value.Substring(0, 10);
                    return;
                }
                _enrouteColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 18, ten characters at offset 147. A null assignment throws NullReferenceException
        /// here; tClone catches that case, but a direct tSetFieldValue call does not.
        /// </summary>
        public string ArrivedColor
        {
            get
            {
                return _arrivedColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _arrivedColor = value.Substring(0, 10);
                    return;
                }
                _arrivedColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 19, ten characters at offset 157. It follows the same cut, trim or pad rule as the
        /// other ten-character fields.
        /// </summary>
        public string ClearedColor
        {
            get
            {
                return _clearedColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _clearedColor = value.Substring(0, 10);
                    return;
                }
                _clearedColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 20, ten characters at offset 167. The getter returns the stored form, which is
        /// padded to ten characters only when it was set with AutoTrimFields off.
        /// </summary>
        public string AtHospitalColor
        {
            get
            {
                return _atHospitalColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _atHospitalColor = value.Substring(0, 10);
                    return;
                }
                _atHospitalColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 21, ten characters at offset 177. It follows the same cut, trim or pad rule as the
        /// other ten-character fields.
        /// </summary>
        public string ClearedHospitalColor
        {
            get
            {
                return _clearedHospitalColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _clearedHospitalColor = value.Substring(0, 10);
                    return;
                }
                _clearedHospitalColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 22, ten characters at offset 187, the last of the ten-character run. The next
        /// field begins at 197.
        /// </summary>
        public string InQuartersColor
        {
            get
            {
                return _inQuartersColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _inQuartersColor = value.Substring(0, 10);
                    return;
                }
                _inQuartersColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 23, 50 characters at offset 197. With AutoTrimFields off, a short name is padded
        /// with spaces up to 50, and callers get those spaces back from the getter.
        /// </summary>
        public string ListFontName
        {
            get
            {
                return _listFontName;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _listFontName = value.Substring(0, 50);
                    return;
                }
                _listFontName = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 24, five characters at offset 247 (197 + 50). The value is held as text, so "12"
        /// is stored as "12   " while AutoTrimFields is off.
        /// </summary>
        public string ListFontSize
        {
            get
            {
                return _listFontSize;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 5)
                {
                    _listFontSize = value.Substring(0, 5);
                    return;
                }
                _listFontSize = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 25, one character at offset 252. It follows the same single-character rule as
        /// fields 2 to 6.
        /// </summary>
        public string ListFontBoldYN
        {
            get
            {
                return _listFontBoldYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _listFontBoldYN = value.Substring(0, 1);
                    return;
                }
                _listFontBoldYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 26, one character at offset 253. Empty input becomes one space unless
        /// AutoTrimFields is on.
        /// </summary>
        public string ListFontItalicYN
        {
            get
            {
                return _listFontItalicYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _listFontItalicYN = value.Substring(0, 1);
                    return;
                }
                _listFontItalicYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 27, 50 characters at offset 254, the same width as field 23.
        /// </summary>
        public string TabFontName
        {
            get
            {
                return _tabFontName;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _tabFontName = value.Substring(0, 50);
                    return;
                }
                _tabFontName = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 28, five characters at offset 304 (254 + 50). A six-character input keeps its
        /// first five characters.
        /// </summary>
        public string TabFontSize
        {
            get
            {
                return _tabFontSize;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 5)
                {
                    _tabFontSize = value.Substring(0, 5);
                    return;
                }
                _tabFontSize = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 29, one character at offset 309. It follows the same single-character rule.
        /// </summary>
        public string TabFontBoldYN
        {
            get
            {
                return _tabFontBoldYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _tabFontBoldYN = value.Substring(0, 1);
                    return;
                }
                _tabFontBoldYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 30, one character at offset 310. The next field starts at 311.
        /// </summary>
        public string TabFontItalicYN
        {
            get
            {
                return _tabFontItalicYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _tabFontItalicYN = value.Substring(0, 1);
                    return;
                }
                _tabFontItalicYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 31, 50 characters at offset 311. Text past the 50th character is dropped silently,
        /// both here and when the record is built.
        /// </summary>
        public string CallColumnsVisible
        {
            get
            {
                return _callColumnsVisible;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _callColumnsVisible = value.Substring(0, 50);
                    return;
                }
                _callColumnsVisible = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 32, 50 characters at offset 361 (311 + 50). It follows the same cut, trim or pad
        /// rule.
        /// </summary>
        public string PoliceColumnsVisible
        {
            get
            {
                return _policeColumnsVisible;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _policeColumnsVisible = value.Substring(0, 50);
                    return;
                }
                _policeColumnsVisible = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 33, seven characters at offset 411. tFieldByName("Owner") returns 33, and
        /// tFieldName(33) returns "Owner".
        /// </summary>
        public string Owner
        {
            get
            {
                return _owner;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 7)
                {
                    _owner = value.Substring(0, 7);
                    return;
                }
                _owner = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 34, 300 characters at offset 418. With AutoTrimFields off, even a short value is
        /// held as a full 300-character string.
        /// </summary>
        public string DisplayJurs
        {
            get
            {
                return _displayJurs;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 300)
                {
                    _displayJurs = value.Substring(0, 300);
                    return;
                }
                _displayJurs = GetAutoTrimmedField(value, 300);
            }
        }

        /// <summary>
        /// Field 35, 600 characters at offset 718 = 418 + 300. A value longer than 600 characters
        /// is cut to 600 without trimming.
        /// </summary>
        public string DisplayZones
        {
            get
            {
                return _displayZones;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 600)
                {
                    _displayZones = value.Substring(0, 600);
                    return;
                }
                _displayZones = GetAutoTrimmedField(value, 600);
            }
        }

        /// <summary>
        /// Field 36, 600 characters at offset 1318 = 718 + 600. The next field starts at 1918.
        /// </summary>
        public string DisplayDistricts
        {
            get
            {
                return _displayDistricts;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 600)
                {
                    _displayDistricts = value.Substring(0, 600);
                    return;
                }
                _displayDistricts = GetAutoTrimmedField(value, 600);
            }
        }

        /// <summary>
        /// Field 37, one character at offset 1918. It follows the same single-character rule.
        /// </summary>
        public string DefEditTab
        {
            get
            {
                return _defEditTab;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _defEditTab = value.Substring(0, 1);
                    return;
                }
                _defEditTab = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 38, one character at offset 1919. It follows the same single-character rule.
        /// </summary>
        public string PlayNewPendingCallSound
        {
            get
            {
                return _playNewPendingCallSound;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _playNewPendingCallSound = value.Substring(0, 1);
                    return;
                }
                _playNewPendingCallSound = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 39, one character at offset 1920. It follows the same single-character rule.
        /// </summary>
        public string PlayNewMobileInitSound
        {
            get
            {
                return _playNewMobileInitSound;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _playNewMobileInitSound = value.Substring(0, 1);
                    return;
                }
                _playNewMobileInitSound = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 40, 50 characters at offset 1921, the first of three consecutive 50-character
        /// fields.
        /// </summary>
        public string FireColumnsVisible
        {
            get
            {
                return _fireColumnsVisible;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _fireColumnsVisible = value.Substring(0, 50);
                    return;
                }
                _fireColumnsVisible = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 41, 50 characters at offset 1971. It follows the same cut, trim or pad rule.
        /// </summary>
        public string EmsColumnsVisible
        {
            get
            {
                return _emsColumnsVisible;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _emsColumnsVisible = value.Substring(0, 50);
                    return;
                }
                _emsColumnsVisible = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 42, 50 characters at offset 2021. The next field starts at 2071.
        /// </summary>
        public string TowColumnsVisible
        {
            get
            {
                return _towColumnsVisible;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 50)
                {
                    _towColumnsVisible = value.Substring(0, 50);
                    return;
                }
                _towColumnsVisible = GetAutoTrimmedField(value, 50);
            }
        }

        /// <summary>
        /// Field 43, 400 characters at offset 2071. A longer value is cut at 400, so content beyond
        /// that is lost from both the property and the record.
        /// </summary>
        public string MobileToolbarState
        {
            get
            {
                return _mobileToolbarState;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 400)
                {
                    _mobileToolbarState = value.Substring(0, 400);
                    return;
                }
                _mobileToolbarState = GetAutoTrimmedField(value, 400);
            }
        }

        /// <summary>
        /// Field 44, one character at offset 2471 = 2071 + 400. Any longer input keeps only its
        /// first character.
        /// </summary>
        public string MobileToolbarImageSize
        {
            get
            {
                return _mobileToolbarImageSize;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _mobileToolbarImageSize = value.Substring(0, 1);
                    return;
                }
                _mobileToolbarImageSize = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 45, one character at offset 2472. It follows the same single-character rule.
        /// </summary>
        public string MobileToolbarCaptionsYN
        {
            get
            {
                return _mobileToolbarCaptionsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _mobileToolbarCaptionsYN = value.Substring(0, 1);
                    return;
                }
                _mobileToolbarCaptionsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 46, 600 characters at offset 2473. The next field starts at 3073.
        /// </summary>
        public string DisplayPatrolAreas
        {
            get
            {
                return _displayPatrolAreas;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 600)
                {
                    _displayPatrolAreas = value.Substring(0, 600);
                    return;
                }
                _displayPatrolAreas = GetAutoTrimmedField(value, 600);
            }
        }

        /// <summary>
        /// Field 47, one character at offset 3073. It follows the same single-character rule.
        /// </summary>
        public string ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                    return;
                }
                _activeYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 48, ten characters at offset 3074. It follows the same cut, trim or pad rule as
        /// the earlier ten-character fields.
        /// </summary>
        public string StateHitColor
        {
            get
            {
                return _stateHitColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _stateHitColor = value.Substring(0, 10);
                    return;
                }
                _stateHitColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 49, one character at offset 3084. It follows the same single-character rule.
        /// </summary>
        public string PlayStateHitSound
        {
            get
            {
                return _playStateHitSound;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _playStateHitSound = value.Substring(0, 1);
                    return;
                }
                _playStateHitSound = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 50, one character at offset 3085. It follows the same single-character rule.
        /// </summary>
        public string MyselfOnTop
        {
            get
            {
                return _myselfOnTop;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _myselfOnTop = value.Substring(0, 1);
                    return;
                }
                _myselfOnTop = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 51, 400 characters at offset 3086. The next field starts at 3486.
        /// </summary>
        public string CallReasonsFilter
        {
            get
            {
                return _callReasonsFilter;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 400)
                {
                    _callReasonsFilter = value.Substring(0, 400);
                    return;
                }
                _callReasonsFilter = GetAutoTrimmedField(value, 400);
            }
        }

        /// <summary>
        /// Field 52, one character at offset 3486. Any longer input keeps only its first character.
        /// </summary>
        public string CallReasonsFilterIorE
        {
            get
            {
                return _callReasonsFilterIorE;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _callReasonsFilterIorE = value.Substring(0, 1);
                    return;
                }
                _callReasonsFilterIorE = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 53, ten characters at offset 3487. It follows the same ten-character rule.
        /// </summary>
        public string GroupColor
        {
            get
            {
                return _groupColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _groupColor = value.Substring(0, 10);
                    return;
                }
                _groupColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 54, ten characters at offset 3497. The next field starts at 3507.
        /// </summary>
        public string GroupBgColor
        {
            get
            {
                return _groupBgColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _groupBgColor = value.Substring(0, 10);
                    return;
                }
                _groupBgColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 55, 3000 characters at offset 3507, the widest field; it alone accounts for 3000
        /// of the 6532 record characters. With AutoTrimFields off, every instance holds a
        /// 3000-character string here once the field is set.
        /// </summary>
        public string DisplayZones2
        {
            get
            {
                return _displayZones2;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 3000)
                {
                    _displayZones2 = value.Substring(0, 3000);
                    return;
                }
                _displayZones2 = GetAutoTrimmedField(value, 3000);
            }
        }

        /// <summary>
        /// Field 56, ten characters at offset 6507 = 3507 + 3000. It follows the same ten-character
        /// rule.
        /// </summary>
        public string MoveUpBgColor
        {
            get
            {
                return _moveUpBgColor;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 10)
                {
                    _moveUpBgColor = value.Substring(0, 10);
                    return;
                }
                _moveUpBgColor = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 57, one character at offset 6517. It starts the final run of fifteen one-character
        /// fields, which fills offsets 6517 to 6531.
        /// </summary>
        public string ShowRecommendedPoliceRespondersYN
        {
            get
            {
                return _showRecommendedPoliceRespondersYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _showRecommendedPoliceRespondersYN = value.Substring(0, 1);
                    return;
                }
                _showRecommendedPoliceRespondersYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 58, one character at offset 6518. It follows the same single-character rule.
        /// </summary>
        public string ShowRecommendedFireRespondersYN
        {
            get
            {
                return _showRecommendedFireRespondersYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _showRecommendedFireRespondersYN = value.Substring(0, 1);
                    return;
                }
                _showRecommendedFireRespondersYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 59, one character at offset 6519. It follows the same single-character rule.
        /// </summary>
        public string ShowRecommendedEmsRespondersYN
        {
            get
            {
                return _showRecommendedEmsRespondersYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _showRecommendedEmsRespondersYN = value.Substring(0, 1);
                    return;
                }
                _showRecommendedEmsRespondersYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 60, one character at offset 6520. It follows the same single-character rule.
        /// </summary>
        public string ShowRecommendedTowRespondersYN
        {
            get
            {
                return _showRecommendedTowRespondersYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _showRecommendedTowRespondersYN = value.Substring(0, 1);
                    return;
                }
                _showRecommendedTowRespondersYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 61, one character at offset 6521. It follows the same single-character rule.
        /// </summary>
        public string ShowRunCardInfoYN
        {
            get
            {
                return _showRunCardInfoYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _showRunCardInfoYN = value.Substring(0, 1);
                    return;
                }
                _showRunCardInfoYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 62, one character at offset 6522. It follows the same single-character rule.
        /// </summary>
        public string CanRemoveResponder
        {
            get
            {
                return _canRemoveResponder;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _canRemoveResponder = value.Substring(0, 1);
                    return;
                }
                _canRemoveResponder = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 63, one character at offset 6523. It follows the same single-character rule.
        /// </summary>
        public string SilencePoliceCallAlarmsYN
        {
            get
            {
                return _silencePoliceCallAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silencePoliceCallAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silencePoliceCallAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 64, one character at offset 6524. tFieldByName only finds it under this exact
        /// spelling, "SlienceFireCallAlarmsYN".
        /// </summary>
        public string SlienceFireCallAlarmsYN
        {
            get
            {
                return _slienceFireCallAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _slienceFireCallAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _slienceFireCallAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 65, one character at offset 6525. Name lookups must use this exact spelling as
        /// well.
        /// </summary>
        public string SlienceEMSCallAlarmsYN
        {
            get
            {
                return _slienceEMSCallAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _slienceEMSCallAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _slienceEMSCallAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 66, one character at offset 6526. It follows the same single-character rule.
        /// </summary>
        public string SilencePoliceRespAlarmsYN
        {
            get
            {
                return _silencePoliceRespAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silencePoliceRespAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silencePoliceRespAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 67, one character at offset 6527. It follows the same single-character rule.
        /// </summary>
        public string SilenceFireRespAlarmsYN
        {
            get
            {
                return _silenceFireRespAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silenceFireRespAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silenceFireRespAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 68, one character at offset 6528. It follows the same single-character rule.
        /// </summary>
        public string SilenceEMSRespAlarmsYN
        {
            get
            {
                return _silenceEMSRespAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silenceEMSRespAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silenceEMSRespAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 69, one character at offset 6529. It follows the same single-character rule.
        /// </summary>
        public string SilencePolicePanicAlarmsYN
        {
            get
            {
                return _silencePolicePanicAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silencePolicePanicAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silencePolicePanicAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 70, one character at offset 6530. It follows the same single-character rule.
        /// </summary>
        public string SilenceFirePanicAlarmsYN
        {
            get
            {
                return _silenceFirePanicAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silenceFirePanicAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silenceFirePanicAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 71, one character at offset 6531, the last field. Its end at 6532 is the value of
        /// _fixedRecordLength.
        /// </summary>
        public string SilenceEMSPanicAlarmsYN
        {
            get
            {
                return _silenceEMSPanicAlarmsYN;
            }
            set
            {
                // If the field's length is greater than the desired length, simply truncate it!
                if (value.Length > 1)
                {
                    _silenceEMSPanicAlarmsYN = value.Substring(0, 1);
                    return;
                }
                _silenceEMSPanicAlarmsYN = GetAutoTrimmedField(value, 1);
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Leaves every field as an empty string and AutoTrimFields false. Until a property is
        /// assigned, its getter returns "", not spaces.
        /// </summary>
        public ConThemeCtrlString()
        {
            // default constructor
        }

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        public void Dispose()
        {
            // The call only marks _disposed. No field is released, and since no member checks that
            // flag, the object keeps working after Dispose.
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }
        #endregion

        #region General Methods


        /// <summary>
        /// Maps an index to the exact property name, for example 33 to "Owner". Any index outside 0
        /// to 71, including a negative one, yields an empty string. tRecBuffer calls this for every
        /// field on each build and parse.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ThemeDesc";
                case 1:
                    return "TotalDockers";
                case 2:
                    return "ToolbarYN";
                case 3:
                    return "CommandLineYN";
                case 4:
                    return "StatusBarYN";
                case 5:
                    return "ConfirmOnClickYN";
                case 6:
                    return "ConfirmOnCommandYN";
                case 7:
                    return "PoliceBGColor";
                case 8:
                    return "FireBGColor";
                case 9:
                    return "EmsBGColor";
                case 10:
                    return "TowBGColor";
                case 11:
                    return "Priority1Color";
                case 12:
                    return "Priority2Color";
                case 13:
                    return "Priority3Color";
                case 14:
                    return "AvailableColor";
                case 15:
                    return "UnavailableColor";
                case 16:
                    return "DispatchedColor";
                case 17:
                    return "EnrouteColor";
                case 18:
                    return "ArrivedColor";
                case 19:
                    return "ClearedColor";
                case 20:
                    return "AtHospitalColor";
                case 21:
                    return "ClearedHospitalColor";
                case 22:
                    return "InQuartersColor";
                case 23:
                    return "ListFontName";
                case 24:
                    return "ListFontSize";
                case 25:
                    return "ListFontBoldYN";
                case 26:
                    return "ListFontItalicYN";
                case 27:
                    return "TabFontName";
                case 28:
                    return "TabFontSize";
                case 29:
                    return "TabFontBoldYN";
                case 30:
                    return "TabFontItalicYN";
                case 31:
                    return "CallColumnsVisible";
                case 32:
                    return "PoliceColumnsVisible";
                case 33:
                    return "Owner";
                case 34:
                    return "DisplayJurs";
                case 35:
                    return "DisplayZones";
                case 36:
                    return "DisplayDistricts";
                case 37:
                    return "DefEditTab";
                case 38:
                    return "PlayNewPendingCallSound";
                case 39:
                    return "PlayNewMobileInitSound";
                case 40:
                    return "FireColumnsVisible";
                case 41:
                    return "EmsColumnsVisible";
                case 42:
                    return "TowColumnsVisible";
                case 43:
                    return "MobileToolbarState";
                case 44:
                    return "MobileToolbarImageSize";
                case 45:
                    return "MobileToolbarCaptionsYN";
                case 46:
                    return "DisplayPatrolAreas";
                case 47:
                    return "ActiveYN";
                case 48:
                    return "StateHitColor";
                case 49:
                    return "PlayStateHitSound";
                case 50:
                    return "MyselfOnTop";
                case 51:
                    return "CallReasonsFilter";
                case 52:
                    return "CallReasonsFilterIorE";
                case 53:
                    return "GroupColor";
                case 54:
                    return "GroupBgColor";
                case 55:
                    return "DisplayZones2";
                case 56:
                    return "MoveUpBgColor";
                case 57:
                    return "ShowRecommendedPoliceRespondersYN";
                case 58:
                    return "ShowRecommendedFireRespondersYN";
                case 59:
                    return "ShowRecommendedEmsRespondersYN";
                case 60:
                    return "ShowRecommendedTowRespondersYN";
                case 61:
                    return "ShowRunCardInfoYN";
                case 62:
                    return "CanRemoveResponder";
                case 63:
                    return "SilencePoliceCallAlarmsYN";
                case 64:
                    return "SlienceFireCallAlarmsYN";
                case 65:
                    return "SlienceEMSCallAlarmsYN";
                case 66:
                    return "SilencePoliceRespAlarmsYN";
                case 67:
                    return "SilenceFireRespAlarmsYN";
                case 68:
                    return "SilenceEMSRespAlarmsYN";
                case 69:
                    return "SilencePolicePanicAlarmsYN";
                case 70:
                    return "SilenceFirePanicAlarmsYN";
                case 71:
                    return "SilenceEMSPanicAlarmsYN";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is case-sensitive and exact, so "themedesc" returns -1,
        /// as does any unknown name. A caller that passes -1 on to the other index methods gets
        /// their default results: "" from tGetFieldValue, 0 from tFieldLength, and no change from
        /// tSetFieldValue.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ThemeDesc":
                    return 0;
                case "TotalDockers":
                    return 1;
                case "ToolbarYN":
                    return 2;
                case "CommandLineYN":
                    return 3;
                case "StatusBarYN":
                    return 4;
                case "ConfirmOnClickYN":
                    return 5;
                case "ConfirmOnCommandYN":
                    return 6;
                case "PoliceBGColor":
                    return 7;
                case "FireBGColor":
                    return 8;
                case "EmsBGColor":
                    return 9;
                case "TowBGColor":
                    return 10;
                case "Priority1Color":
                    return 11;
                case "Priority2Color":
                    return 12;
                case "Priority3Color":
                    return 13;
                case "AvailableColor":
                    return 14;
                case "UnavailableColor":
                    return 15;
                case "DispatchedColor":
                    return 16;
                case "EnrouteColor":
                    return 17;
                case "ArrivedColor":
                    return 18;
                case "ClearedColor":
                    return 19;
                case "AtHospitalColor":
                    return 20;
                case "ClearedHospitalColor":
                    return 21;
                case "InQuartersColor":
                    return 22;
                case "ListFontName":
                    return 23;
                case "ListFontSize":
                    return 24;
                case "ListFontBoldYN":
                    return 25;
                case "ListFontItalicYN":
                    return 26;
                case "TabFontName":
                    return 27;
                case "TabFontSize":
                    return 28;
                case "TabFontBoldYN":
                    return 29;
                case "TabFontItalicYN":
                    return 30;
                case "CallColumnsVisible":
                    return 31;
                case "PoliceColumnsVisible":
                    return 32;
                case "Owner":
                    return 33;
                case "DisplayJurs":
                    return 34;
                case "DisplayZones":
                    return 35;
                case "DisplayDistricts":
                    return 36;
                case "DefEditTab":
                    return 37;
                case "PlayNewPendingCallSound":
                    return 38;
                case "PlayNewMobileInitSound":
                    return 39;
                case "FireColumnsVisible":
                    return 40;
                case "EmsColumnsVisible":
                    return 41;
                case "TowColumnsVisible":
                    return 42;
                case "MobileToolbarState":
                    return 43;
                case "MobileToolbarImageSize":
                    return 44;
                case "MobileToolbarCaptionsYN":
                    return 45;
                case "DisplayPatrolAreas":
                    return 46;
                case "ActiveYN":
                    return 47;
                case "StateHitColor":
                    return 48;
                case "PlayStateHitSound":
                    return 49;
                case "MyselfOnTop":
                    return 50;
                case "CallReasonsFilter":
                    return 51;
                case "CallReasonsFilterIorE":
                    return 52;
                case "GroupColor":
                    return 53;
                case "GroupBgColor":
                    return 54;
                case "DisplayZones2":
                    return 55;
                case "MoveUpBgColor":
                    return 56;
                case "ShowRecommendedPoliceRespondersYN":
                    return 57;
                case "ShowRecommendedFireRespondersYN":
                    return 58;
                case "ShowRecommendedEmsRespondersYN":
                    return 59;
                case "ShowRecommendedTowRespondersYN":
                    return 60;
                case "ShowRunCardInfoYN":
                    return 61;
                case "CanRemoveResponder":
                    return 62;
                case "SilencePoliceCallAlarmsYN":
                    return 63;
                case "SlienceFireCallAlarmsYN":
                    return 64;
                case "SlienceEMSCallAlarmsYN":
                    return 65;
                case "SilencePoliceRespAlarmsYN":
                    return 66;
                case "SilenceFireRespAlarmsYN":
                    return 67;
                case "SilenceEMSRespAlarmsYN":
                    return 68;
                case "SilencePolicePanicAlarmsYN":
                    return 69;
                case "SilenceFirePanicAlarmsYN":
                    return 70;
                case "SilenceEMSPanicAlarmsYN":
                    return 71;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field inside the record string, equal to the running sum of
        /// the widths before it. For example, field 35 starts at 718 = 418 + 300, and field 56 at
        /// 6507 = 3507 + 3000. Unknown indices return 0, which cannot be told apart from field 0's
        /// real offset.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 30;
                case 2:
                    return 32;
                case 3:
                    return 33;
                case 4:
                    return 34;
                case 5:
                    return 35;
                case 6:
                    return 36;
                case 7:
                    return 37;
                case 8:
                    return 47;
                case 9:
                    return 57;
                case 10:
                    return 67;
                case 11:
                    return 77;
                case 12:
                    return 87;
                case 13:
                    return 97;
                case 14:
                    return 107;
                case 15:
                    return 117;
                case 16:
                    return 127;
                case 17:
                    return 137;
                case 18:
                    return 147;
                case 19:
                    return 157;
                case 20:
                    return 167;
                case 21:
                    return 177;
                case 22:
                    return 187;
                case 23:
                    return 197;
                case 24:
                    return 247;
                case 25:
                    return 252;
                case 26:
                    return 253;
                case 27:
                    return 254;
                case 28:
                    return 304;
                case 29:
                    return 309;
                case 30:
                    return 310;
                case 31:
                    return 311;
                case 32:
                    return 361;
                case 33:
                    return 411;
                case 34:
                    return 418;
                case 35:
                    return 718;
                case 36:
                    return 1318;
                case 37:
                    return 1918;
                case 38:
                    return 1919;
                case 39:
                    return 1920;
                case 40:
                    return 1921;
                case 41:
                    return 1971;
                case 42:
                    return 2021;
                case 43:
                    return 2071;
                case 44:
                    return 2471;
                case 45:
                    return 2472;
                case 46:
                    return 2473;
                case 47:
                    return 3073;
                case 48:
                    return 3074;
                case 49:
                    return 3084;
                case 50:
                    return 3085;
                case 51:
                    return 3086;
                case 52:
                    return 3486;
                case 53:
                    return 3487;
                case 54:
                    return 3497;
                case 55:
                    return 3507;
                case 56:
                    return 6507;
                case 57:
                    return 6517;
                case 58:
                    return 6518;
                case 59:
                    return 6519;
                case 60:
                    return 6520;
                case 61:
                    return 6521;
                case 62:
                    return 6522;
                case 63:
                    return 6523;
                case 64:
                    return 6524;
                case 65:
                    return 6525;
                case 66:
                    return 6526;
                case 67:
                    return 6527;
                case 68:
                    return 6528;
                case 69:
                    return 6529;
                case 70:
                    return 6530;
                case 71:
                    return 6531;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, matching the limit in the corresponding setter. If a setter allowed
        /// more characters than the width given here, PadRight in tRecBuffer would not cut the
        /// value, the built record would exceed 6532 characters, and every later field would shift.
        /// Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 30;
                case 1:
                    return 2;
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
                    return 10;
                case 8:
                    return 10;
                case 9:
                    return 10;
                case 10:
                    return 10;
                case 11:
                    return 10;
                case 12:
                    return 10;
                case 13:
                    return 10;
                case 14:
                    return 10;
                case 15:
                    return 10;
                case 16:
                    return 10;
                case 17:
                    return 10;
                case 18:
                    return 10;
                case 19:
                    return 10;
                case 20:
                    return 10;
                case 21:
                    return 10;
                case 22:
                    return 10;
                case 23:
                    return 50;
                case 24:
                    return 5;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 50;
                case 28:
                    return 5;
                case 29:
                    return 1;
                case 30:
                    return 1;
                case 31:
                    return 50;
                case 32:
                    return 50;
                case 33:
                    return 7;
                case 34:
                    return 300;
                case 35:
                    return 600;
                case 36:
                    return 600;
                case 37:
                    return 1;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 50;
                case 41:
                    return 50;
                case 42:
                    return 50;
                case 43:
                    return 400;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 600;
                case 47:
                    return 1;
                case 48:
                    return 10;
                case 49:
                    return 1;
                case 50:
                    return 1;
                case 51:
                    return 400;
                case 52:
                    return 1;
                case 53:
                    return 10;
                case 54:
                    return 10;
                case 55:
                    return 3000;
                case 56:
                    return 10;
                case 57:
                    return 1;
                case 58:
                    return 1;
                case 59:
                    return 1;
                case 60:
                    return 1;
                case 61:
                    return 1;
                case 62:
                    return 1;
                case 63:
                    return 1;
                case 64:
                    return 1;
                case 65:
                    return 1;
                case 66:
                    return 1;
                case 67:
                    return 1;
                case 68:
                    return 1;
                case 69:
                    return 1;
                case 70:
                    return 1;
                case 71:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so while AutoTrimFields is off the values come back
        /// padded to their widths. Out-of-range indices return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ThemeDesc;
                case 1:
                    return TotalDockers;
                case 2:
                    return ToolbarYN;
                case 3:
                    return CommandLineYN;
                case 4:
                    return StatusBarYN;
                case 5:
                    return ConfirmOnClickYN;
                case 6:
                    return ConfirmOnCommandYN;
                case 7:
                    return PoliceBGColor;
                case 8:
                    return FireBGColor;
                case 9:
                    return EmsBGColor;
                case 10:
                    return TowBGColor;
                case 11:
                    return Priority1Color;
                case 12:
                    return Priority2Color;
                case 13:
                    return Priority3Color;
                case 14:
                    return AvailableColor;
                case 15:
                    return UnavailableColor;
                case 16:
                    return DispatchedColor;
                case 17:
                    return EnrouteColor;
                case 18:
                    return ArrivedColor;
                case 19:
                    return ClearedColor;
                case 20:
                    return AtHospitalColor;
                case 21:
                    return ClearedHospitalColor;
                case 22:
                    return InQuartersColor;
                case 23:
                    return ListFontName;
                case 24:
                    return ListFontSize;
                case 25:
                    return ListFontBoldYN;
                case 26:
                    return ListFontItalicYN;
                case 27:
                    return TabFontName;
                case 28:
                    return TabFontSize;
                case 29:
                    return TabFontBoldYN;
                case 30:
                    return TabFontItalicYN;
                case 31:
                    return CallColumnsVisible;
                case 32:
                    return PoliceColumnsVisible;
                case 33:
                    return Owner;
                case 34:
                    return DisplayJurs;
                case 35:
                    return DisplayZones;
                case 36:
                    return DisplayDistricts;
                case 37:
                    return DefEditTab;
                case 38:
                    return PlayNewPendingCallSound;
                case 39:
                    return PlayNewMobileInitSound;
                case 40:
                    return FireColumnsVisible;
                case 41:
                    return EmsColumnsVisible;
                case 42:
                    return TowColumnsVisible;
                case 43:
                    return MobileToolbarState;
                case 44:
                    return MobileToolbarImageSize;
                case 45:
                    return MobileToolbarCaptionsYN;
                case 46:
                    return DisplayPatrolAreas;
                case 47:
                    return ActiveYN;
                case 48:
                    return StateHitColor;
                case 49:
                    return PlayStateHitSound;
                case 50:
                    return MyselfOnTop;
                case 51:
                    return CallReasonsFilter;
                case 52:
                    return CallReasonsFilterIorE;
                case 53:
                    return GroupColor;
                case 54:
                    return GroupBgColor;
                case 55:
                    return DisplayZones2;
                case 56:
                    return MoveUpBgColor;
                case 57:
                    return ShowRecommendedPoliceRespondersYN;
                case 58:
                    return ShowRecommendedFireRespondersYN;
                case 59:
                    return ShowRecommendedEmsRespondersYN;
                case 60:
                    return ShowRecommendedTowRespondersYN;
                case 61:
                    return ShowRunCardInfoYN;
                case 62:
                    return CanRemoveResponder;
                case 63:
                    return SilencePoliceCallAlarmsYN;
                case 64:
                    return SlienceFireCallAlarmsYN;
                case 65:
                    return SlienceEMSCallAlarmsYN;
                case 66:
                    return SilencePoliceRespAlarmsYN;
                case 67:
                    return SilenceFireRespAlarmsYN;
                case 68:
                    return SilenceEMSRespAlarmsYN;
                case 69:
                    return SilencePolicePanicAlarmsYN;
                case 70:
                    return SilenceFirePanicAlarmsYN;
                case 71:
                    return SilenceEMSPanicAlarmsYN;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so each value is cut and trimmed or padded exactly
        /// as a direct assignment would be. Indices outside 0 to 71 are ignored without error, and
        /// a null value throws from the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ThemeDesc = fieldValue;
                    return;
                case 1:
                    TotalDockers = fieldValue;
                    return;
                case 2:
                    ToolbarYN = fieldValue;
                    return;
                case 3:
                    CommandLineYN = fieldValue;
                    return;
                case 4:
                    StatusBarYN = fieldValue;
                    return;
                case 5:
                    ConfirmOnClickYN = fieldValue;
                    return;
                case 6:
                    ConfirmOnCommandYN = fieldValue;
                    return;
                case 7:
                    PoliceBGColor = fieldValue;
                    return;
                case 8:
                    FireBGColor = fieldValue;
                    return;
                case 9:
                    EmsBGColor = fieldValue;
                    return;
                case 10:
                    TowBGColor = fieldValue;
                    return;
                case 11:
                    Priority1Color = fieldValue;
                    return;
                case 12:
                    Priority2Color = fieldValue;
                    return;
                case 13:
                    Priority3Color = fieldValue;
                    return;
                case 14:
                    AvailableColor = fieldValue;
                    return;
                case 15:
                    UnavailableColor = fieldValue;
                    return;
                case 16:
                    DispatchedColor = fieldValue;
                    return;
                case 17:
                    EnrouteColor = fieldValue;
                    return;
                case 18:
                    ArrivedColor = fieldValue;
                    return;
                case 19:
                    ClearedColor = fieldValue;
                    return;
                case 20:
                    AtHospitalColor = fieldValue;
                    return;
                case 21:
                    ClearedHospitalColor = fieldValue;
                    return;
                case 22:
                    InQuartersColor = fieldValue;
                    return;
                case 23:
                    ListFontName = fieldValue;
                    return;
                case 24:
                    ListFontSize = fieldValue;
                    return;
                case 25:
                    ListFontBoldYN = fieldValue;
                    return;
                case 26:
                    ListFontItalicYN = fieldValue;
                    return;
                case 27:
                    TabFontName = fieldValue;
                    return;
                case 28:
                    TabFontSize = fieldValue;
                    return;
                case 29:
                    TabFontBoldYN = fieldValue;
                    return;
                case 30:
                    TabFontItalicYN = fieldValue;
                    return;
                case 31:
                    CallColumnsVisible = fieldValue;
                    return;
                case 32:
                    PoliceColumnsVisible = fieldValue;
                    return;
                case 33:
                    Owner = fieldValue;
                    return;
                case 34:
                    DisplayJurs = fieldValue;
                    return;
                case 35:
                    DisplayZones = fieldValue;
                    return;
                case 36:
                    DisplayDistricts = fieldValue;
                    return;
                case 37:
                    DefEditTab = fieldValue;
                    return;
                case 38:
                    PlayNewPendingCallSound = fieldValue;
                    return;
                case 39:
                    PlayNewMobileInitSound = fieldValue;
                    return;
                case 40:
                    FireColumnsVisible = fieldValue;
                    return;
                case 41:
                    EmsColumnsVisible = fieldValue;
                    return;
                case 42:
                    TowColumnsVisible = fieldValue;
                    return;
                case 43:
                    MobileToolbarState = fieldValue;
                    return;
                case 44:
                    MobileToolbarImageSize = fieldValue;
                    return;
                case 45:
                    MobileToolbarCaptionsYN = fieldValue;
                    return;
                case 46:
                    DisplayPatrolAreas = fieldValue;
                    return;
                case 47:
                    ActiveYN = fieldValue;
                    return;
                case 48:
                    StateHitColor = fieldValue;
                    return;
                case 49:
                    PlayStateHitSound = fieldValue;
                    return;
                case 50:
                    MyselfOnTop = fieldValue;
                    return;
                case 51:
                    CallReasonsFilter = fieldValue;
                    return;
                case 52:
                    CallReasonsFilterIorE = fieldValue;
                    return;
                case 53:
                    GroupColor = fieldValue;
                    return;
                case 54:
                    GroupBgColor = fieldValue;
                    return;
                case 55:
                    DisplayZones2 = fieldValue;
                    return;
                case 56:
                    MoveUpBgColor = fieldValue;
                    return;
                case 57:
                    ShowRecommendedPoliceRespondersYN = fieldValue;
                    return;
                case 58:
                    ShowRecommendedFireRespondersYN = fieldValue;
                    return;
                case 59:
                    ShowRecommendedEmsRespondersYN = fieldValue;
                    return;
                case 60:
                    ShowRecommendedTowRespondersYN = fieldValue;
                    return;
                case 61:
                    ShowRunCardInfoYN = fieldValue;
                    return;
                case 62:
                    CanRemoveResponder = fieldValue;
                    return;
                case 63:
                    SilencePoliceCallAlarmsYN = fieldValue;
                    return;
                case 64:
                    SlienceFireCallAlarmsYN = fieldValue;
                    return;
                case 65:
                    SlienceEMSCallAlarmsYN = fieldValue;
                    return;
                case 66:
                    SilencePoliceRespAlarmsYN = fieldValue;
                    return;
                case 67:
                    SilenceFireRespAlarmsYN = fieldValue;
                    return;
                case 68:
                    SilenceEMSRespAlarmsYN = fieldValue;
                    return;
                case 69:
                    SilencePolicePanicAlarmsYN = fieldValue;
                    return;
                case 70:
                    SilenceFirePanicAlarmsYN = fieldValue;
                    return;
                case 71:
                    SilenceEMSPanicAlarmsYN = fieldValue;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Pushes an empty string through every setter. Each field ends up as spaces of its width
        /// when AutoTrimFields is off, or as "" when it is on, and tRecBuffer returns 6532 spaces
        /// in both cases.
        /// </summary>
        public void tClearRec()
        {
            // Runs for indices 0 to 71 inclusive, driven by tFieldCount.
            for (short index = 0; index <= tFieldCount - 1; index++)
            {
                tSetFieldValue(index, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and parsing it into this
        /// instance, so AutoTrimFields on this instance, not on the source, decides whether the
        /// copied values are trimmed or padded. A null source, a source of another type, or any
        /// exception leaves this instance cleared instead of partly copied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type names, without namespaces.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The PropertyInfo comes from this class, so GetValue throws for any other
                        // type that merely shares the name, and the catch below then clears the
                        // record. Assigning the string runs the tRecBuffer setter, which
                        // overwrites all 72 fields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first GetField call fail and every later call
                        // return "", so this has the same effect as tClearRec.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Also reached when reflection or a setter throws. Fields already overwritten
                // before the failure are then reset by this empty-buffer assignment.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// The fixed-width text form of the whole row. Reading it builds a new string each time;
        /// assigning it replaces every field in index order. Both directions use per-instance
        /// scratch fields, so overlapping calls on one instance from different threads would
        /// interfere.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets _recordToBuild, so each read starts from an empty string instead of
                // appending to the previous result.
                PrepAddToRecord();
                // Add the fields
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight restores the full width of a trimmed value, so the record
                        // layout does not depend on AutoTrimFields. Passing 0 as the length makes
                        // AddToRecord append the padded text as it is.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),0);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The concatenation is 6532 characters, since every value is at most its width and
                // is padded to it. GetRecord therefore returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read position to the first character, so each assignment parses from
                // the start of the new string.
                PrepGetField(value);
                // Fields are read strictly in index order, because GetField only moves forward;
                // the offsets in tFieldStartPosition are never consulted here.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice is either exactly the field width or empty, so it never takes
                        // a setter's truncation branch. Only the trim-or-pad step of
                        // GetAutoTrimmedField applies to it.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        //---------------------------------- Utility Methods ---------------------
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so "  ab  " becomes "ab". The result may be
            // shorter than the width; the property then holds the short form while tRecBuffer pads
            // it again.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens a value. The callers here only reach this line with values
            // no longer than fieldLength, so the result is exactly that width; "ab" with width 5
            // becomes "ab" followed by three spaces.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Accumulates the record while tRecBuffer's getter runs; it is reset by PrepAddToRecord
        /// and read by GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Must run before the first AddToRecord of a build, or the new fields would be appended to
        /// the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends one field to _recordToBuild. A positive length pads the text to that width, but
        /// PadRight does not cut longer text, so an oversized value would lengthen the record.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Zero or a negative length skips padding and appends the text exactly as given.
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
        /// The string currently being split by GetField, set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. -1 means the record is used up or a
        /// read failed, and every later GetField call then returns "".
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Must run before the first GetField of a parse, so that reading starts at the first
        /// character of the new string.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 rather than 0, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the position; a non-positive length
        /// takes everything that remains. Any failure, such as a string that is too short or null,
        /// yields "" for this field and all later ones.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;
            try
            {
                // Once the position is -1, this skips all reading and the method returns the
                // initial empty string.
                if (_nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // After ThemeDesc the position is 31, so TotalDockers is read as
                        // Substring(30, 2), which is offset 30 in tFieldStartPosition.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 35-character input: ThemeDesc takes characters 0 to 29 and the
                        // next three one-character reads move the position to 35. StatusBarYN then
                        // takes character 34 and the position becomes 36, which exceeds 35, so it
                        // is set to -1 and the remaining 67 fields come back empty. A full
                        // 6532-character record ends the same way, at position 6533.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string from the current position and marks the
                        // record as used up.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // For a 40-character input, field 7 asks for Substring(37, 10). That throws, so
                // the three characters at 37 to 39 are dropped, and field 7 and every later field
                // become "". A null record string also lands here on its first read.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }

        /// <summary>
        /// Returns the built record, padded with spaces to at least smallestLength; a longer record
        /// is returned whole, not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            
            // Only records shorter than the minimum are changed.
            if(_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads the short record to exactly smallestLength. For example, a
                    // 6500-character build would get 32 trailing spaces to reach 6532; the
                    // Substring keeps exactly that length.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                // Records already at or above the minimum, which includes the normal
                // 6532-character build, pass through untouched.
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
        #endregion
    }
}
