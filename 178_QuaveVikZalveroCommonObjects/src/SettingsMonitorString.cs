/*
 * Holds a settings record of 47 text fields and converts it to and from one fixed-width line of
 * 423 characters. Each property setter cuts its value to the field's width and then either pads it
 * with spaces or trims it, as AutoTrimFields decides, so stored values never exceed their width.
 * Reading tRecBuffer walks field numbers 0 to 46 through the switch tables for name, width and
 * value, and joins the padded values with PrepAddToRecord, AddToRecord and GetRecord. Assigning
 * tRecBuffer resets a shared cursor with PrepGetField and slices the line back into the properties
 * with GetField. Positions come only from adding up widths in field order, so the tables, the
 * field count and the fixed length must stay in step.
 */
namespace QuaveVik.Zalvero.Common.Objects {
    //string version of SettingsMonitorRec.
    [System.Serializable]
    public class SettingsMonitorString : System.IDisposable, IZalveroCommonObject {
        private bool _disposed; // track whether we've been disposed to handle multiple calls
        //string wrapper and substring splitter.
        //tRec() version...
        private bool _autoTrimFields = false;
        /// <summary>
        /// When true, setters store values trimmed of surrounding spaces; when false, padded to the
        /// field width. tRecBuffer pads again on output, so trailing spaces make no difference to
        /// the record, but leading spaces removed by trimming do: " 12" is written as " 12  " with
        /// trimming off and "12   " with it on.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }

            set {
                // The flag must change before the rebuild below, because each property setter
                // reads it while the record is parsed back.
                _autoTrimFields = value;
                // Assigning the record to itself runs every stored value through its setter again
                // under the new mode. The getter pads each field to width and the setter slices it
                // back out. Turning trimming on changes a stored ListFontName of "Arial" plus 45
                // spaces into "Arial"; turning it off pads it back to 50 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// 423 is the sum of all 47 field widths, equal to the last field's start of 422 plus its
        /// width of 1. GetRecord pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 423;
        /// <summary>
        /// Bounds every field loop in this class, which runs over numbers 0 to tFieldCount - 1, so
        /// it must match the cases in the switch tables.
        /// </summary>
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        public string tRecBuffer {
            get {
                // Clears the shared builder first; without this, a second read would append to the
                // record built by the first.
                PrepAddToRecord();
                for (short fieldNum = 0; (fieldNum <= (tFieldCount - 1)); fieldNum++) {
                    // Every field is read in number order, and its position in the line is simply
                    // the running total of the widths before it.
                    if ((tFieldName(fieldNum) != "VarPortion")) {
                        // The value is padded to its width here, and -1 tells AddToRecord to
                        // append it unchanged. Because setters keep values no longer than their
                        // width, each field adds exactly its width: a Top of "120" becomes "120  "
                        // at offsets 3 to 7.
                        AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
                    }
                    else if ((tFieldName(fieldNum) == "VarPortion")) {
                        // A field named VarPortion is appended without padding and, when the line
                        // is parsed, takes everything left in it.
                        AddToRecord(tGetFieldValue(fieldNum), -1);
                    }
                }

                // With the widths adding up to 423, the built line already has that length;
                // GetRecord only adds spaces when it is shorter.
                return GetRecord(tFixedRecLen);
            }

            set {
                // Resets the shared cursor to position 1, the first character. Assigning null or
                // string.Empty leaves every field blank, because the first slice fails and
                // GetField returns empty from then on.
                PrepGetField(value);
                for (short fieldNum = 0; (fieldNum <= (tFieldCount - 1)); fieldNum++) {
                    if ((tFieldName(fieldNum) != "VarPortion")) {
                        // Each field takes the next tFieldLength characters. If the line is too
                        // short, the field that runs past its end and every field after it receive
                        // an empty string, which the setter turns into spaces of full width, or
                        // into an empty value when trimming is on. A 4-character line fills the
                        // first three one-character fields and leaves Top and every later field
                        // empty.
                        tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
                    }
                    else if ((tFieldName(fieldNum) == "VarPortion")) {
                        tSetFieldValue(fieldNum, GetField(-1));
                    }
                }
            }
        }
        //private variables used to back property values
        private string _toolBarYN = string.Empty;
        /// <summary>
        /// Backing fields start as empty strings rather than padded blanks, so a new object reads
        /// as zero-length values until set; tRecBuffer still pads them to width when the record is
        /// built.
        /// </summary>
        private string _statusBarYN = string.Empty;
        private string _titlesYN = string.Empty;
        private string _top = string.Empty;
        private string _left = string.Empty;
        private string _height = string.Empty;
        private string _width = string.Empty;
        private string _maximizedYN = string.Empty;
        private string _cmdLineYN = string.Empty;
        private string _panelLayoutNum = string.Empty;
        private string _listFontName = string.Empty;
        private string _listFontSize = string.Empty;
        private string _tabFontName = string.Empty;
        private string _tabFontSize = string.Empty;
        private string _tabHighlightedYN = string.Empty;
        private string _tabPlacement = string.Empty;
        private string _tabStyle = string.Empty;
        private string _tabMultiRowYN = string.Empty;
        private string _multiWindowYN = string.Empty;
        private string _pOUBackColor = string.Empty;
        private string _pOUPatrolColor = string.Empty;
        private string _pOUDispColor = string.Empty;
        private string _pOUArrivedColor = string.Empty;
        private string _pOUColumnsVisible = string.Empty;
        private string _totalViews = string.Empty;
        private string _appBackColor = string.Empty;
        private string _appReadyColor = string.Empty;
        private string _appDispColor = string.Empty;
        private string _appClrdColor = string.Empty;
        private string _appInQtColor = string.Empty;
        private string _appAtHosColor = string.Empty;
        private string _appClrdHosColor = string.Empty;
        private string _appColumnsVisible = string.Empty;
        private string _callBackColor = string.Empty;
        private string _callPriority1Color = string.Empty;
        private string _callPriority2Color = string.Empty;
        private string _callPriority3Color = string.Empty;
        private string _callColumnsVisible = string.Empty;
        private string _appArvdColor = string.Empty;
        private string _listFontBoldYN = string.Empty;
        private string _tabFontBoldYN = string.Empty;
        private string _pOUUnavailColor = string.Empty;
        private string _listFontItalicYN = string.Empty;
        private string _tabFontItalicYN = string.Empty;
        private string _appUnavailColor = string.Empty;
        private string _confirmOnClickYN = string.Empty;
        private string _confirmOnCmdYN = string.Empty;
        //private counts and holders for strings
        public SettingsMonitorString() {
        }

        /// <summary>
        /// Matches the 47 cases, 0 to 46, in every field table. Numbers beyond them get an empty
        /// name, a zero width and an empty value from the tables, and tSetFieldValue ignores them.
        /// </summary>
        private int _fieldCount = 47;
        /// <summary>
        /// Field 0, one character at offset 0. A longer value keeps only its first character, so
        /// "Yes" becomes "Y". A shorter one goes to GetAutoTrimmedField, so "" becomes " " unless
        /// trimming is on. A null value throws on the Length check.
        /// </summary>
        public string ToolBarYN {
            get {
                return _toolBarYN;
            }

            set {
                // The cut-off branch skips GetAutoTrimmedField, so a long value keeps its leading
                // spaces even when trimming is on: "  Y" stores " ".
                if ((value.Length > 1)) {
                    _toolBarYN = value.Substring(0, 1);
                }
                else {
                    _toolBarYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 1, one character at offset 1; same cut-or-pad rule as ToolBarYN.
        /// </summary>
        public string StatusBarYN {
            get {
                return _statusBarYN;
            }

            set {
                if ((value.Length > 1)) {
                    _statusBarYN = value.Substring(0, 1);
                }
                else {
                    _statusBarYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 2, one character at offset 2.
        /// </summary>
        public string TitlesYN {
            get {
                return _titlesYN;
            }

            set {
                if ((value.Length > 1)) {
                    _titlesYN = value.Substring(0, 1);
                }
                else {
                    _titlesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 3, five characters at offsets 3 to 7. It is stored as text with no numeric check:
        /// "-1200" fits exactly and "12345678" becomes "12345".
        /// </summary>
        public string Top {
            get {
                return _top;
            }

            set {
                if ((value.Length > 5)) {
                    _top = value.Substring(0, 5);
                }
                else {
                    _top = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 4, five characters at offsets 8 to 12.
        /// </summary>
        public string Left {
            get {
                return _left;
            }

            set {
                if ((value.Length > 5)) {
                    _left = value.Substring(0, 5);
                }
                else {
                    _left = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 5, five characters at offsets 13 to 17.
        /// </summary>
        public string Height {
            get {
                return _height;
            }

            set {
                if ((value.Length > 5)) {
                    _height = value.Substring(0, 5);
                }
                else {
                    _height = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 6, five characters at offsets 18 to 22.
        /// </summary>
        public string Width {
            get {
                return _width;
            }

            set {
                if ((value.Length > 5)) {
                    _width = value.Substring(0, 5);
                }
                else {
                    _width = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 7, one character at offset 23.
        /// </summary>
        public string MaximizedYN {
            get {
                return _maximizedYN;
            }

            set {
                if ((value.Length > 1)) {
                    _maximizedYN = value.Substring(0, 1);
                }
                else {
                    _maximizedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 8, one character at offset 24.
        /// </summary>
        public string CmdLineYN {
            get {
                return _cmdLineYN;
            }

            set {
                if ((value.Length > 1)) {
                    _cmdLineYN = value.Substring(0, 1);
                }
                else {
                    _cmdLineYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 9, three characters at offsets 25 to 27; "7" is stored as "7  " unless trimming is
        /// on.
        /// </summary>
        public string PanelLayoutNum {
            get {
                return _panelLayoutNum;
            }

            set {
                if ((value.Length > 3)) {
                    _panelLayoutNum = value.Substring(0, 3);
                }
                else {
                    _panelLayoutNum = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 10, the widest kind of field at fifty characters, offsets 28 to 77. A longer name
        /// is cut at the 50th character.
        /// </summary>
        public string ListFontName {
            get {
                return _listFontName;
            }

            set {
                if ((value.Length > 50)) {
                    _listFontName = value.Substring(0, 50);
                }
                else {
                    _listFontName = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Field 11, five characters at offsets 78 to 82; "10.5" is stored as "10.5 " with trimming
        /// off.
        /// </summary>
        public string ListFontSize {
            get {
                return _listFontSize;
            }

            set {
                if ((value.Length > 5)) {
                    _listFontSize = value.Substring(0, 5);
                }
                else {
                    _listFontSize = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 12, fifty characters at offsets 83 to 132.
        /// </summary>
        public string TabFontName {
            get {
                return _tabFontName;
            }

            set {
                if ((value.Length > 50)) {
                    _tabFontName = value.Substring(0, 50);
                }
                else {
                    _tabFontName = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// Field 13, five characters at offsets 133 to 137.
        /// </summary>
        public string TabFontSize {
            get {
                return _tabFontSize;
            }

            set {
                if ((value.Length > 5)) {
                    _tabFontSize = value.Substring(0, 5);
                }
                else {
                    _tabFontSize = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 14, one character at offset 138.
        /// </summary>
        public string TabHighlightedYN {
            get {
                return _tabHighlightedYN;
            }

            set {
                if ((value.Length > 1)) {
                    _tabHighlightedYN = value.Substring(0, 1);
                }
                else {
                    _tabHighlightedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 15, two characters at offsets 139 to 140.
        /// </summary>
        public string TabPlacement {
            get {
                return _tabPlacement;
            }

            set {
                if ((value.Length > 2)) {
                    _tabPlacement = value.Substring(0, 2);
                }
                else {
                    _tabPlacement = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 16, two characters at offsets 141 to 142.
        /// </summary>
        public string TabStyle {
            get {
                return _tabStyle;
            }

            set {
                if ((value.Length > 2)) {
                    _tabStyle = value.Substring(0, 2);
                }
                else {
                    _tabStyle = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 17, one character at offset 143.
        /// </summary>
        public string TabMultiRowYN {
            get {
                return _tabMultiRowYN;
            }

            set {
                if ((value.Length > 1)) {
                    _tabMultiRowYN = value.Substring(0, 1);
                }
                else {
                    _tabMultiRowYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 18, one character at offset 144.
        /// </summary>
        public string MultiWindowYN {
            get {
                return _multiWindowYN;
            }

            set {
                if ((value.Length > 1)) {
                    _multiWindowYN = value.Substring(0, 1);
                }
                else {
                    _multiWindowYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 19, ten characters at offsets 145 to 154. The value is kept as text, so any string
        /// up to ten characters is accepted as is.
        /// </summary>
        public string POUBackColor {
            get {
                return _pOUBackColor;
            }

            set {
                if ((value.Length > 10)) {
                    _pOUBackColor = value.Substring(0, 10);
                }
                else {
                    _pOUBackColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 20, ten characters at offsets 155 to 164.
        /// </summary>
        public string POUPatrolColor {
            get {
                return _pOUPatrolColor;
            }

            set {
                if ((value.Length > 10)) {
                    _pOUPatrolColor = value.Substring(0, 10);
                }
                else {
                    _pOUPatrolColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 21, ten characters at offsets 165 to 174.
        /// </summary>
        public string POUDispColor {
            get {
                return _pOUDispColor;
            }

            set {
                if ((value.Length > 10)) {
                    _pOUDispColor = value.Substring(0, 10);
                }
                else {
                    _pOUDispColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 22, ten characters at offsets 175 to 184.
        /// </summary>
        public string POUArrivedColor {
            get {
                return _pOUArrivedColor;
            }

            set {
                if ((value.Length > 10)) {
                    _pOUArrivedColor = value.Substring(0, 10);
                }
                else {
                    _pOUArrivedColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 23, thirty characters at offsets 185 to 214; anything past the 30th character is
        /// dropped.
        /// </summary>
        public string POUColumnsVisible {
            get {
                return _pOUColumnsVisible;
            }

            set {
                if ((value.Length > 30)) {
                    _pOUColumnsVisible = value.Substring(0, 30);
                }
                else {
                    _pOUColumnsVisible = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 24, two characters at offsets 215 to 216, so "100" is stored as "10".
        /// </summary>
        public string TotalViews {
            get {
                return _totalViews;
            }

            set {
                if ((value.Length > 2)) {
                    _totalViews = value.Substring(0, 2);
                }
                else {
                    _totalViews = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 25, ten characters at offsets 217 to 226.
        /// </summary>
        public string AppBackColor {
            get {
                return _appBackColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appBackColor = value.Substring(0, 10);
                }
                else {
                    _appBackColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 26, ten characters at offsets 227 to 236.
        /// </summary>
        public string AppReadyColor {
            get {
                return _appReadyColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appReadyColor = value.Substring(0, 10);
                }
                else {
                    _appReadyColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 27, ten characters at offsets 237 to 246.
        /// </summary>
        public string AppDispColor {
            get {
                return _appDispColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appDispColor = value.Substring(0, 10);
                }
                else {
                    _appDispColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 28, ten characters at offsets 247 to 256.
        /// </summary>
        public string AppClrdColor {
            get {
                return _appClrdColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appClrdColor = value.Substring(0, 10);
                }
                else {
                    _appClrdColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 29, ten characters at offsets 257 to 266.
        /// </summary>
        public string AppInQtColor {
            get {
                return _appInQtColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appInQtColor = value.Substring(0, 10);
                }
                else {
                    _appInQtColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 30, ten characters at offsets 267 to 276.
        /// </summary>
        public string AppAtHosColor {
            get {
                return _appAtHosColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appAtHosColor = value.Substring(0, 10);
                }
                else {
                    _appAtHosColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 31, ten characters at offsets 277 to 286.
        /// </summary>
        public string AppClrdHosColor {
            get {
                return _appClrdHosColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appClrdHosColor = value.Substring(0, 10);
                }
                else {
                    _appClrdHosColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 32, thirty characters at offsets 287 to 316.
        /// </summary>
        public string AppColumnsVisible {
            get {
                return _appColumnsVisible;
            }

            set {
                if ((value.Length > 30)) {
                    _appColumnsVisible = value.Substring(0, 30);
                }
                else {
                    _appColumnsVisible = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 33, ten characters at offsets 317 to 326.
        /// </summary>
        public string CallBackColor {
            get {
                return _callBackColor;
            }

            set {
                if ((value.Length > 10)) {
                    _callBackColor = value.Substring(0, 10);
                }
                else {
                    _callBackColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 34, ten characters at offsets 327 to 336.
        /// </summary>
        public string CallPriority1Color {
            get {
                return _callPriority1Color;
            }

            set {
                if ((value.Length > 10)) {
                    _callPriority1Color = value.Substring(0, 10);
                }
                else {
                    _callPriority1Color = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 35, ten characters at offsets 337 to 346.
        /// </summary>
        public string CallPriority2Color {
            get {
                return _callPriority2Color;
            }

            set {
                if ((value.Length > 10)) {
                    _callPriority2Color = value.Substring(0, 10);
                }
                else {
                    _callPriority2Color = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 36, ten characters at offsets 347 to 356.
        /// </summary>
        public string CallPriority3Color {
            get {
                return _callPriority3Color;
            }

            set {
                if ((value.Length > 10)) {
                    _callPriority3Color = value.Substring(0, 10);
                }
                else {
                    _callPriority3Color = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 37, thirty characters at offsets 357 to 386.
        /// </summary>
        public string CallColumnsVisible {
            get {
                return _callColumnsVisible;
            }

            set {
                if ((value.Length > 30)) {
                    _callColumnsVisible = value.Substring(0, 30);
                }
                else {
                    _callColumnsVisible = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Field 38, ten characters at offsets 387 to 396. It sits after the column lists, not
        /// beside the other App colors, so its place in the record follows the field number and not
        /// the name.
        /// </summary>
        public string AppArvdColor {
            get {
                return _appArvdColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appArvdColor = value.Substring(0, 10);
                }
                else {
                    _appArvdColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 39, one character at offset 397.
        /// </summary>
        public string ListFontBoldYN {
            get {
                return _listFontBoldYN;
            }

            set {
                if ((value.Length > 1)) {
                    _listFontBoldYN = value.Substring(0, 1);
                }
                else {
                    _listFontBoldYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 40, one character at offset 398.
        /// </summary>
        public string TabFontBoldYN {
            get {
                return _tabFontBoldYN;
            }

            set {
                if ((value.Length > 1)) {
                    _tabFontBoldYN = value.Substring(0, 1);
                }
                else {
                    _tabFontBoldYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 41, ten characters at offsets 399 to 408.
        /// </summary>
        public string POUUnavailColor {
            get {
                return _pOUUnavailColor;
            }

            set {
                if ((value.Length > 10)) {
                    _pOUUnavailColor = value.Substring(0, 10);
                }
                else {
                    _pOUUnavailColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 42, one character at offset 409.
        /// </summary>
        public string ListFontItalicYN {
            get {
                return _listFontItalicYN;
            }

            set {
                if ((value.Length > 1)) {
                    _listFontItalicYN = value.Substring(0, 1);
                }
                else {
                    _listFontItalicYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 43, one character at offset 410.
        /// </summary>
        public string TabFontItalicYN {
            get {
                return _tabFontItalicYN;
            }

            set {
                if ((value.Length > 1)) {
                    _tabFontItalicYN = value.Substring(0, 1);
                }
                else {
                    _tabFontItalicYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 44, ten characters at offsets 411 to 420.
        /// </summary>
        public string AppUnavailColor {
            get {
                return _appUnavailColor;
            }

            set {
                if ((value.Length > 10)) {
                    _appUnavailColor = value.Substring(0, 10);
                }
                else {
                    _appUnavailColor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 45, one character at offset 421.
        /// </summary>
        public string ConfirmOnClickYN {
            get {
                return _confirmOnClickYN;
            }

            set {
                if ((value.Length > 1)) {
                    _confirmOnClickYN = value.Substring(0, 1);
                }
                else {
                    _confirmOnClickYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 46, the last field, one character at offset 422, which ends the 423-character
        /// record.
        /// </summary>
        public string ConfirmOnCmdYN {
            get {
                return _confirmOnCmdYN;
            }

            set {
                if ((value.Length > 1)) {
                    _confirmOnCmdYN = value.Substring(0, 1);
                }
                else {
                    _confirmOnCmdYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Marks the object disposed and tells the runtime not to finalize it; it releases nothing
        /// else.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing) {
            // Only sets the flag, so a second call finds it already set and does nothing.
            if ((!(_disposed))) {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name, the same names tFieldByName accepts. Numbers
        /// outside 0 to 46 give an empty string. The record loops compare this name with VarPortion
        /// to decide between padding a field and reading to the end of the line.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return "ToolBarYN";

                case 1:
                    return "StatusBarYN";

                case 2:
                    return "TitlesYN";

                case 3:
                    return "Top";

                case 4:
                    return "Left";

                case 5:
                    return "Height";

                case 6:
                    return "Width";

                case 7:
                    return "MaximizedYN";

                case 8:
                    return "CmdLineYN";

                case 9:
                    return "PanelLayoutNum";

                case 10:
                    return "ListFontName";

                case 11:
                    return "ListFontSize";

                case 12:
                    return "TabFontName";

                case 13:
                    return "TabFontSize";

                case 14:
                    return "TabHighlightedYN";

                case 15:
                    return "TabPlacement";

                case 16:
                    return "TabStyle";

                case 17:
                    return "TabMultiRowYN";

                case 18:
                    return "MultiWindowYN";

                case 19:
                    return "POUBackColor";

                case 20:
                    return "POUPatrolColor";

                case 21:
                    return "POUDispColor";

                case 22:
                    return "POUArrivedColor";

                case 23:
                    return "POUColumnsVisible";

                case 24:
                    return "TotalViews";

                case 25:
                    return "AppBackColor";

                case 26:
                    return "AppReadyColor";

                case 27:
                    return "AppDispColor";

                case 28:
                    return "AppClrdColor";

                case 29:
                    return "AppInQtColor";

                case 30:
                    return "AppAtHosColor";

                case 31:
                    return "AppClrdHosColor";

                case 32:
                    return "AppColumnsVisible";

                case 33:
                    return "CallBackColor";

                case 34:
                    return "CallPriority1Color";

                case 35:
                    return "CallPriority2Color";

                case 36:
                    return "CallPriority3Color";

                case 37:
                    return "CallColumnsVisible";

                case 38:
                    return "AppArvdColor";

                case 39:
                    return "ListFontBoldYN";

                case 40:
                    return "TabFontBoldYN";

                case 41:
                    return "POUUnavailColor";

                case 42:
                    return "ListFontItalicYN";

                case 43:
                    return "TabFontItalicYN";

                case 44:
                    return "AppUnavailColor";

                case 45:
                    return "ConfirmOnClickYN";

                case 46:
                    return "ConfirmOnCmdYN";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is exact and case-sensitive, so "toolbaryn", any unknown
        /// name or null returns -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
                case "ToolBarYN":
                    return 0;

                case "StatusBarYN":
                    return 1;

                case "TitlesYN":
                    return 2;

                case "Top":
                    return 3;

                case "Left":
                    return 4;

                case "Height":
                    return 5;

                case "Width":
                    return 6;

                case "MaximizedYN":
                    return 7;

                case "CmdLineYN":
                    return 8;

                case "PanelLayoutNum":
                    return 9;

                case "ListFontName":
                    return 10;

                case "ListFontSize":
                    return 11;

                case "TabFontName":
                    return 12;

                case "TabFontSize":
                    return 13;

                case "TabHighlightedYN":
                    return 14;

                case "TabPlacement":
                    return 15;

                case "TabStyle":
                    return 16;

                case "TabMultiRowYN":
                    return 17;

                case "MultiWindowYN":
                    return 18;

                case "POUBackColor":
                    return 19;

                case "POUPatrolColor":
                    return 20;

                case "POUDispColor":
                    return 21;

                case "POUArrivedColor":
                    return 22;

                case "POUColumnsVisible":
                    return 23;

                case "TotalViews":
                    return 24;

                case "AppBackColor":
                    return 25;

                case "AppReadyColor":
                    return 26;

                case "AppDispColor":
                    return 27;

                case "AppClrdColor":
                    return 28;

                case "AppInQtColor":
                    return 29;

                case "AppAtHosColor":
                    return 30;

                case "AppClrdHosColor":
                    return 31;

                case "AppColumnsVisible":
                    return 32;

                case "CallBackColor":
                    return 33;

                case "CallPriority1Color":
                    return 34;

                case "CallPriority2Color":
                    return 35;

                case "CallPriority3Color":
                    return 36;

                case "CallColumnsVisible":
                    return 37;

                case "AppArvdColor":
                    return 38;

                case "ListFontBoldYN":
                    return 39;

                case "TabFontBoldYN":
                    return 40;

                case "POUUnavailColor":
                    return 41;

                case "ListFontItalicYN":
                    return 42;

                case "TabFontItalicYN":
                    return 43;

                case "AppUnavailColor":
                    return 44;

                case "ConfirmOnClickYN":
                    return 45;

                case "ConfirmOnCmdYN":
                    return 46;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, always the previous start plus the previous width: Left
        /// at 8 is Top's 3 plus 5. tRecBuffer finds positions by adding widths in order, so these
        /// offsets must agree with that running sum. GetField counts from 1, so its cursor for a
        /// field is this value plus one. Unknown numbers return 0, the same as field 0, so check
        /// the range first.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;

                case 1:
                    return 1;

                case 2:
                    return 2;

                case 3:
                    return 3;

                case 4:
                    return 8;

                case 5:
                    return 13;

                case 6:
                    return 18;

                case 7:
                    return 23;

                case 8:
                    return 24;

                case 9:
                    return 25;

                case 10:
                    return 28;

                case 11:
                    return 78;

                case 12:
                    return 83;

                case 13:
                    return 133;

                case 14:
                    return 138;

                case 15:
                    return 139;

                case 16:
                    return 141;

                case 17:
                    return 143;

                case 18:
                    return 144;

                case 19:
                    return 145;

                case 20:
                    return 155;

                case 21:
                    return 165;

                case 22:
                    return 175;

                case 23:
                    return 185;

                case 24:
                    return 215;

                case 25:
                    return 217;

                case 26:
                    return 227;

                case 27:
                    return 237;

                case 28:
                    return 247;

                case 29:
                    return 257;

                case 30:
                    return 267;

                case 31:
                    return 277;

                case 32:
                    return 287;

                case 33:
                    return 317;

                case 34:
                    return 327;

                case 35:
                    return 337;

                case 36:
                    return 347;

                case 37:
                    return 357;

                case 38:
                    return 387;

                case 39:
                    return 397;

                case 40:
                    return 398;

                case 41:
                    return 399;

                case 42:
                    return 409;

                case 43:
                    return 410;

                case 44:
                    return 411;

                case 45:
                    return 421;

                case 46:
                    return 422;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. The property setters repeat the same numbers, so changing a width
        /// means changing the setter, this table, tFieldStartPosition and tFixedRecLen together.
        /// Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 1;

                case 1:
                    return 1;

                case 2:
                    return 1;

                case 3:
                    return 5;

                case 4:
                    return 5;

                case 5:
                    return 5;

                case 6:
                    return 5;

                case 7:
                    return 1;

                case 8:
                    return 1;

                case 9:
                    return 3;

                case 10:
                    return 50;

                case 11:
                    return 5;

                case 12:
                    return 50;

                case 13:
                    return 5;

                case 14:
                    return 1;

                case 15:
                    return 2;

                case 16:
                    return 2;

                case 17:
                    return 1;

                case 18:
                    return 1;

                case 19:
                    return 10;

                case 20:
                    return 10;

                case 21:
                    return 10;

                case 22:
                    return 10;

                case 23:
                    return 30;

                case 24:
                    return 2;

                case 25:
                    return 10;

                case 26:
                    return 10;

                case 27:
                    return 10;

                case 28:
                    return 10;

                case 29:
                    return 10;

                case 30:
                    return 10;

                case 31:
                    return 10;

                case 32:
                    return 30;

                case 33:
                    return 10;

                case 34:
                    return 10;

                case 35:
                    return 10;

                case 36:
                    return 10;

                case 37:
                    return 30;

                case 38:
                    return 10;

                case 39:
                    return 1;

                case 40:
                    return 1;

                case 41:
                    return 10;

                case 42:
                    return 1;

                case 43:
                    return 1;

                case 44:
                    return 10;

                case 45:
                    return 1;

                case 46:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field through its property, so the result is whatever the setter stored: padded
        /// to width, trimmed, or the empty string a new object starts with. Unknown numbers return
        /// an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return this.ToolBarYN;

                case 1:
                    return this.StatusBarYN;

                case 2:
                    return this.TitlesYN;

                case 3:
                    return this.Top;

                case 4:
                    return this.Left;

                case 5:
                    return this.Height;

                case 6:
                    return this.Width;

                case 7:
                    return this.MaximizedYN;

                case 8:
                    return this.CmdLineYN;

                case 9:
                    return this.PanelLayoutNum;

                case 10:
                    return this.ListFontName;

                case 11:
                    return this.ListFontSize;

                case 12:
                    return this.TabFontName;

                case 13:
                    return this.TabFontSize;

                case 14:
                    return this.TabHighlightedYN;

                case 15:
                    return this.TabPlacement;

                case 16:
                    return this.TabStyle;

                case 17:
                    return this.TabMultiRowYN;

                case 18:
                    return this.MultiWindowYN;

                case 19:
                    return this.POUBackColor;

                case 20:
                    return this.POUPatrolColor;

                case 21:
                    return this.POUDispColor;

                case 22:
                    return this.POUArrivedColor;

                case 23:
                    return this.POUColumnsVisible;

                case 24:
                    return this.TotalViews;

                case 25:
                    return this.AppBackColor;

                case 26:
                    return this.AppReadyColor;

                case 27:
                    return this.AppDispColor;

                case 28:
                    return this.AppClrdColor;

                case 29:
                    return this.AppInQtColor;

                case 30:
                    return this.AppAtHosColor;

                case 31:
                    return this.AppClrdHosColor;

                case 32:
                    return this.AppColumnsVisible;

                case 33:
                    return this.CallBackColor;

                case 34:
                    return this.CallPriority1Color;

                case 35:
                    return this.CallPriority2Color;

                case 36:
                    return this.CallPriority3Color;

                case 37:
                    return this.CallColumnsVisible;

                case 38:
                    return this.AppArvdColor;

                case 39:
                    return this.ListFontBoldYN;

                case 40:
                    return this.TabFontBoldYN;

                case 41:
                    return this.POUUnavailColor;

                case 42:
                    return this.ListFontItalicYN;

                case 43:
                    return this.TabFontItalicYN;

                case 44:
                    return this.AppUnavailColor;

                case 45:
                    return this.ConfirmOnClickYN;

                case 46:
                    return this.ConfirmOnCmdYN;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so the same cutting, padding and trimming apply as
        /// for direct assignment. Numbers outside 0 to 46 match no case and change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
                case 0:
                    this.ToolBarYN = fieldValue;
                    break;

                case 1:
                    this.StatusBarYN = fieldValue;
                    break;

                case 2:
                    this.TitlesYN = fieldValue;
                    break;

                case 3:
                    this.Top = fieldValue;
                    break;

                case 4:
                    this.Left = fieldValue;
                    break;

                case 5:
                    this.Height = fieldValue;
                    break;

                case 6:
                    this.Width = fieldValue;
                    break;

                case 7:
                    this.MaximizedYN = fieldValue;
                    break;

                case 8:
                    this.CmdLineYN = fieldValue;
                    break;

                case 9:
                    this.PanelLayoutNum = fieldValue;
                    break;

                case 10:
                    this.ListFontName = fieldValue;
                    break;

                case 11:
                    this.ListFontSize = fieldValue;
                    break;

                case 12:
                    this.TabFontName = fieldValue;
                    break;

                case 13:
                    this.TabFontSize = fieldValue;
                    break;

                case 14:
                    this.TabHighlightedYN = fieldValue;
                    break;

                case 15:
                    this.TabPlacement = fieldValue;
                    break;

                case 16:
                    this.TabStyle = fieldValue;
                    break;

                case 17:
                    this.TabMultiRowYN = fieldValue;
                    break;

                case 18:
                    this.MultiWindowYN = fieldValue;
                    break;

                case 19:
                    this.POUBackColor = fieldValue;
                    break;

                case 20:
                    this.POUPatrolColor = fieldValue;
                    break;

                case 21:
                    this.POUDispColor = fieldValue;
                    break;

                case 22:
                    this.POUArrivedColor = fieldValue;
                    break;

                case 23:
                    this.POUColumnsVisible = fieldValue;
                    break;

                case 24:
                    this.TotalViews = fieldValue;
                    break;

                case 25:
                    this.AppBackColor = fieldValue;
                    break;

                case 26:
                    this.AppReadyColor = fieldValue;
                    break;

                case 27:
                    this.AppDispColor = fieldValue;
                    break;

                case 28:
                    this.AppClrdColor = fieldValue;
                    break;

                case 29:
                    this.AppInQtColor = fieldValue;
                    break;

                case 30:
                    this.AppAtHosColor = fieldValue;
                    break;

                case 31:
                    this.AppClrdHosColor = fieldValue;
                    break;

                case 32:
                    this.AppColumnsVisible = fieldValue;
                    break;

                case 33:
                    this.CallBackColor = fieldValue;
                    break;

                case 34:
                    this.CallPriority1Color = fieldValue;
                    break;

                case 35:
                    this.CallPriority2Color = fieldValue;
                    break;

                case 36:
                    this.CallPriority3Color = fieldValue;
                    break;

                case 37:
                    this.CallColumnsVisible = fieldValue;
                    break;

                case 38:
                    this.AppArvdColor = fieldValue;
                    break;

                case 39:
                    this.ListFontBoldYN = fieldValue;
                    break;

                case 40:
                    this.TabFontBoldYN = fieldValue;
                    break;

                case 41:
                    this.POUUnavailColor = fieldValue;
                    break;

                case 42:
                    this.ListFontItalicYN = fieldValue;
                    break;

                case 43:
                    this.TabFontItalicYN = fieldValue;
                    break;

                case 44:
                    this.AppUnavailColor = fieldValue;
                    break;

                case 45:
                    this.ConfirmOnClickYN = fieldValue;
                    break;

                case 46:
                    this.ConfirmOnCmdYN = fieldValue;
                    break;
            }
        }

        public void tClearRec() {
            for (short fieldNum = 0; (fieldNum <= (tFieldCount - 1)); fieldNum++) {
                // With trimming off, each setter pads the empty string, so fields end up as spaces
                // of full width rather than empty: Top becomes five spaces, ListFontName fifty.
                tSetFieldValue(fieldNum, string.Empty);
            }
        }

        //set the current SettingsMonitorString's variables equal to
        //the value of any SettingsMonitorString.
        public void tClone(object sourceRecObj) {
            // Copies another object's values by reading its whole record and parsing it into this
            // one, so this object's AutoTrimFields decides the padding, not the source's.
            try {
                if ((!((sourceRecObj == null)))) {
                    // Types are compared by simple name only, without namespace. The property is
                    // looked up on this object's type, so if the source is a different type with
                    // the same name, GetValue throws and the catch below clears this object.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        // A source of another type clears this object: the empty record fails on
                        // the first slice, so every field is set from an empty string.
                        tRecBuffer = string.Empty;
                    }
                }
                else {
                    // A null source clears this object in the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch {
                // Any failure while reading or parsing the source also clears this object.
                tRecBuffer = string.Empty;
            }
        }

        //the following proceedures produce (or read) lots of strings.
        //get an auto-trimmed string based on _autoTrimFields...
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Callers pass only values no longer than fieldLength. With trimming on, spaces on
            // both sides are removed, so "  Arial " becomes "Arial". With it off, the value is
            // padded to width, so "12" for width 5 becomes "12   ".
            if ((this._autoTrimFields == true)) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        //tRec() attributes..
        private string _recordToBuild;

        /// <summary>
        /// Must run before a series of AddToRecord calls. _recordToBuild is shared state, so a
        /// build that starts without it appends to the previous one.
        /// </summary>
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to the record being built. A positive length pads the field to that
        /// width but never cuts a longer one; zero or a negative length, as tRecBuffer passes,
        /// appends the field unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        /// <summary>
        /// Line being parsed, set by PrepGetField and read by each GetField call.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based position of the next character GetField will read. A value below 1, set to -1
        /// here, means the line is used up, and later reads return empty.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Starts a parse at position 1, the first character, which matches the minus one in
        /// GetField's Substring calls.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them, or, for a length
        /// of zero or less, the rest of the line. A field that does not fit completely is not
        /// returned in part: Substring throws, the catch sets the cursor to -1 and returns empty.
        /// With "ABCDEF", GetField(2) gives "AB" and the cursor moves to 3; GetField(5) would need
        /// offsets 2 to 6 and fails, so it and every later call give empty.
        /// </summary>
        private string GetField(short fieldLength) {
            string returnValue = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // Moving exactly one past the last character also ends the line: with a
                        // 423-character line, the cursor reaches 424 after field 46 and becomes
                        // -1.
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        // Reading the rest of the line always uses it up, so the cursor is closed
                        // even when the remainder is empty.
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the built line padded with spaces up to smallestLength when it is shorter, and
        /// unchanged when it is as long or longer, so it never cuts. A 420-character build asked
        /// for 423 gets three trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string returnValue = string.Empty;
            if ((_recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    returnValue = _recordToBuild;
                }
            }
            else {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
