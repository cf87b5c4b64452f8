/*
 * Holds the eight fields of a saved view setting and converts them to and from one fixed-width
 * string of 262 characters. Each property setter cuts its value to the field's width and then
 * either trims it or right-pads it, depending on AutoTrimFields. The tRecBuffer getter walks the
 * fields in index order through tGetFieldValue and tFieldLength, padding each one into a shared
 * build buffer. The tRecBuffer setter walks the same order, slicing the string with GetField and
 * handing each slice to tSetFieldValue. tClearRec, tClone and the AutoTrimFields setter all route
 * values back through these property setters, so the same width and trim rules apply on every
 * path.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SettingsViewString : IDisposable, IZalveroCommonObject
    {
        #region Internal Members

        /// <summary>
        /// When true, setters store values trimmed; when false, values shorter than their width are
        /// right-padded to it. Changing it reformats the values already stored, through the
        /// AutoTrimFields setter.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of the eight field widths (2+5+5+5+5+30+150+60 = 262) and also the last
        /// start position plus its width (202+60). The tRecBuffer getter pads a shorter record to
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 262;
        /// <summary>
        /// Loop bound for building, parsing and clearing; it must match the number of cases handled
        /// by the index switches below.
        /// </summary>
        private int _fieldCount = 8;

        private string _viewType = String.Empty;
        private string _top = String.Empty;
        private string _left = String.Empty;
        private string _height = String.Empty;
        private string _width = String.Empty;
        private string _listsVisible = String.Empty;
        private string _columnWidths = String.Empty;
        private string _columnPositions = String.Empty;

        #endregion

        #region IDisposable Support

        private bool _disposed; //Flag to detect redundant calls to Dispose
        /// <summary>
        /// Calls the private overload, which only sets _disposed; no field or buffer is cleared, so
        /// the values stay readable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion IDisposable Support
        #region Public Members

        #region public properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so every stored value passes through its setter again
                // under the new flag. For example, Top stored as "12   " with trimming off becomes
                // "12" when trimming is turned on, and it is padded back to "12   " when trimming
                // is turned off again.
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

        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;

                this.PrepAddToRecord();
                // No field is named VarPortion, so every field takes the fixed-width branch. Each
                // value is padded to its width here and appended with -1, so AddToRecord does not
                // pad it a second time.
                for (short X = 0; X <= this.tFieldCount - 1; X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X).PadRight(this.tFieldLength(X)), -1);
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(X), -1);
                    }
                }

                // The setters never store a value longer than its width, so the built string is
                // already 262 characters long. GetRecord pads a shorter string to 262 and returns
                // a longer one unchanged.
                entireRecord = this.GetRecord(this.tFixedRecLen);
                return entireRecord;
            }
            set
            {
                // Parsing is purely sequential from position 1: each field takes the next
                // tFieldLength characters. The field order in tFieldName and the widths in
                // tFieldLength therefore define the layout; tFieldStartPosition is not consulted.
                this.PrepGetField(value);
                for (short X = 0; X <= this.tFieldCount - 1; X++)
                {
                    if (this.tFieldName(X) != "VarPortion")
                    {
                        // A short input leaves the fields past its end empty. For example, a
                        // 100-character string fills fields 0 to 5 (52 characters). ColumnWidths
                        // then needs characters 52 to 201, so the Substring fails, and both
                        // remaining fields are set from String.Empty.
                        this.tSetFieldValue(X, this.GetField(this.tFieldLength(X)));
                    }
                    else if (this.tFieldName(X) == "VarPortion")
                    {
                        this.tSetFieldValue(X, this.GetField(-1));
                    }
                }
            }
        }

        public string ViewType
        {
            get { return _viewType; }
            set
            {
                // A longer value is cut to the width without being trimmed, even when
                // AutoTrimFields is on; a shorter one goes to GetAutoTrimmedField. A null value
                // throws when Length is read.
                if (value.Length > 2)
                {
                    _viewType = value.Substring(0, 2);
                }
                else
                {
                    _viewType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Top
        {
            get { return _top; }
            set
            {
                if (value.Length > 5)
                {
                    _top = value.Substring(0, 5);
                }
                else
                {
                    _top = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string Left
        {
            get { return _left; }
            set
            {
                if (value.Length > 5)
                {
                    _left = value.Substring(0, 5);
                }
                else
                {
                    _left = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string Height
        {
            get { return _height; }
            set
            {
                if (value.Length > 5)
                {
                    _height = value.Substring(0, 5);
                }
                else
                {
                    _height = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string Width
        {
            get { return _width; }
            set
            {
                if (value.Length > 5)
                {
                    _width = value.Substring(0, 5);
                }
                else
                {
                    _width = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string ListsVisible
        {
            get { return _listsVisible; }
            set
            {
                if (value.Length > 30)
                {
                    _listsVisible = value.Substring(0, 30);
                }
                else
                {
                    _listsVisible = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public string ColumnWidths
        {
            get { return _columnWidths; }
            set
            {
                // Uses the same cut-then-trim-or-pad rule as the other setters, applied to the
                // widest field at 150 characters, which tRecBuffer places at characters 52 to 201.
                if (value.Length > 150)
                {
                    _columnWidths = value.Substring(0, 150);
                }
                else
                {
                    _columnWidths = GetAutoTrimmedField(value, 150);
                }
            }
        }

        public string ColumnPositions
        {
            get { return _columnPositions; }
            set
            {
                if (value.Length > 60)
                {
                    _columnPositions = value.Substring(0, 60);
                }
                else
                {
                    _columnPositions = GetAutoTrimmedField(value, 60);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Maps indexes 0 to 7 to names in record order. Any other index returns String.Empty,
        /// which never equals "VarPortion" in the tRecBuffer checks.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "ViewType";
                    }
                case 1:
                    {
                        return "Top";
                    }
                case 2:
                    {
                        return "Left";
                    }
                case 3:
                    {
                        return "Height";
                    }
                case 4:
                    {
                        return "Width";
                    }
                case 5:
                    {
                        return "ListsVisible";
                    }
                case 6:
                    {
                        return "ColumnWidths";
                    }
                case 7:
                    {
                        return "ColumnPositions";
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ViewType":
                    {
                        return 0;
                    }
                case "Top":
                    {
                        return 1;
                    }
                case "Left":
                    {
                        return 2;
                    }
                case "Height":
                    {
                        return 3;
                    }
                case "Width":
                    {
                        return 4;
                    }
                case "ListsVisible":
                    {
                        return 5;
                    }
                case "ColumnWidths":
                    {
                        return 6;
                    }
                case "ColumnPositions":
                    {
                        return 7;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Gives zero-based offsets, each being the previous offset plus the previous width (for
        /// example, Left starts at 2+5 = 7). The build and parse code do not read these, so a width
        /// change in tFieldLength must also be made here by hand. An unknown index returns 0, the
        /// same value as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 2;
                    }
                case 2:
                    {
                        return 7;
                    }
                case 3:
                    {
                        return 12;
                    }
                case 4:
                    {
                        return 17;
                    }
                case 5:
                    {
                        return 22;
                    }
                case 6:
                    {
                        return 52;
                    }
                case 7:
                    {
                        return 202;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// These widths are used by tRecBuffer to pad and slice, and the property setters repeat
        /// the same numbers as literals, so both places must agree. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 2;
                    }
                case 1:
                    {
                        return 5;
                    }
                case 2:
                    {
                        return 5;
                    }
                case 3:
                    {
                        return 5;
                    }
                case 4:
                    {
                        return 5;
                    }
                case 5:
                    {
                        return 30;
                    }
                case 6:
                    {
                        return 150;
                    }
                case 7:
                    {
                        return 60;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns the stored value, which may be shorter than its width when trimming is on.
        /// Callers that need the fixed width pad it themselves, as tRecBuffer does.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.ViewType;
                    }
                case 1:
                    {
                        return this.Top;
                    }
                case 2:
                    {
                        return this.Left;
                    }
                case 3:
                    {
                        return this.Height;
                    }
                case 4:
                    {
                        return this.Width;
                    }
                case 5:
                    {
                        return this.ListsVisible;
                    }
                case 6:
                    {
                        return this.ColumnWidths;
                    }
                case 7:
                    {
                        return this.ColumnPositions;
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        /// <summary>
        /// Goes through the property setters so the width and trim rules apply; an unknown index is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.ViewType = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.Top = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.Left = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.Height = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.Width = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.ListsVisible = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.ColumnWidths = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.ColumnPositions = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Afterwards each field holds spaces to its width when trimming is off, or an empty string
        /// when trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (short X = 0; X <= this.tFieldCount - 1; X++)
            {
                this.tSetFieldValue(X, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != (null)))
                {
                    // Matches on the short type name only. The property is read by reflection
                    // through this type's PropertyInfo, and the source's whole record is then
                    // parsed into this instance.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, (null)));
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (Exception)
            {
                // A null source, a different type name or any exception during the read all end
                // with the fields reset, as in tClearRec.
                this.tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Only receives values no longer than fieldLength, because the setters truncate longer
        /// ones first. Trim removes whitespace at both ends, so " 12" is stored as "12".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string autoTrimmedField;

            if (_autoTrimFields)
            {
                autoTrimmedField = fieldValue.Trim();
            }
            else
            {
                autoTrimmedField = fieldValue.PadRight(fieldLength);
            }

            return autoTrimmedField;
        }

        #endregion

        #endregion
        #region Private Members

        #region WorkArea for Functions

        /// <summary>
        /// Shared state of the build and parse helpers: the string being parsed, the one-based next
        /// read position (-1 once the input is used up or a read fails) and the string being built.
        /// Only the Prep methods reset these, so each build or parse must begin with its Prep call.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        string _recordToBuild;

        #endregion

        #region Private Functions

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A fieldLength of zero or less appends the text as given; tRecBuffer always passes -1
        /// after padding the value itself.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads at the one-based cursor and advances the cursor by the width. For example, at
        /// cursor 53 a width of 150 reads characters 52 to 201 and moves the cursor to 203. Once
        /// the cursor passes the end, or Substring throws, the cursor becomes -1 and later calls
        /// return String.Empty. A fieldLength of zero or less reads the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return field;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces to exactly that length. A record
        /// of that length or longer, or a smallestLength of zero or less, comes back as built. The
        /// Substring after PadRight leaves the padded string unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordConstructed = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordConstructed = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    recordConstructed = _recordToBuild;
                }
            }
            else
            {
                recordConstructed = _recordToBuild;
            }

            return recordConstructed;
        }

        #endregion

        #endregion
    }
}
