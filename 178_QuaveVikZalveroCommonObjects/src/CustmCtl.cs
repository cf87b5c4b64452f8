/*
 * Holds one record of 28 fixed-width text fields, among them form and control names, caption,
 * size, position and created and modified stamps, followed by a free-length VarPortion. It
 * converts that record to and from one flat string through tRecBuffer. Reading tRecBuffer pads
 * each fixed field to its width and appends the fields in index order 0 to 28, giving at least
 * 1047 characters. Writing it moves a one-based cursor through the string in the same order and
 * passes each slice to the matching property setter. The switch methods for names, offsets, widths
 * and values, _fieldCount and the tRecBuffer loops all share that ordering, so a field added or
 * moved must change each of them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization covers every instance field, so the AutoTrimFields flag travels with
    /// the values, as do the build buffer and parse cursor from the last tRecBuffer call.
    /// </summary>
    [Serializable]
    public class CustmCtl : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Sum of the 28 fixed widths; the last one, Filler, starts at 547 and is 500 wide, so 547
        /// + 500 = 1047, which is also VarPortion's offset.
        /// </summary>
        private short _fixedRecordLength = 1047;
        /// <summary>
        /// Index count, 0 to 28 with VarPortion last; both tRecBuffer loops run to this value minus
        /// one.
        /// </summary>
        private int _fieldCount = 29;
        private bool _disposed;
        /// <summary>
        /// Chooses what fixed-field setters do with a value no longer than the width: true trims
        /// it, false right-pads it.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Input of the tRecBuffer setter, stored by PrepGetField and sliced by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character in _recordToSplit; -1 marks it used up,
        /// after which GetField returns only empty strings. After the 28 fixed fields of an input
        /// longer than 1047 characters it stands at 1048.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output being built by the tRecBuffer getter; PrepAddToRecord empties it and AddToRecord
        /// appends.
        /// </summary>
        private string _recordToBuild;

        private string _system = string.Empty;

        private string _section = string.Empty;

        private string _subSection = string.Empty;

        private string _frmName = string.Empty;

        private string _ctrlName = string.Empty;

        private string _tabIndex = string.Empty;

        private string _fieldType = string.Empty;

        private string _caption = string.Empty;

        private string _enabled = string.Empty;

        private string _visible = string.Empty;

        private string _height = string.Empty;

        private string _width = string.Empty;

        private string _left = string.Empty;

        private string _top = string.Empty;

        private string _maxLength = string.Empty;

        private string _validation = string.Empty;

        private string _requiredYN = string.Empty;

        private string _defaultValue = string.Empty;

        private string _titleOnReports = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _createdInSystem = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _modifiedInSystem = string.Empty;

        private string _filler = string.Empty;

        private string _varPortion = string.Empty;

        #endregion Private Variables

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Writes the record back to itself so every stored value passes through the
                // setters again under the new flag; setting the flag first is what makes that
                // work. Example: Caption stored as "OK" plus 98 spaces becomes "OK" when trimming
                // is switched on, and is padded back to 100 characters when it is switched off.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return (_fieldCount); }
        }

        public short tFixedRecLen
        {
            get { return (_fixedRecordLength); }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Each fixed-field setter caps its value at the width, so padding makes
                        // each field exactly its width and the fixed part exactly 1047 characters.
                        // Example: Enabled "Y" stays "Y", and an empty Height becomes ten spaces.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // Appended as is, so the string is 1047 characters plus VarPortion's
                        // length.
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // Pads a shorter string to 1047; a longer one, which any non-empty VarPortion
                // produces, comes back whole.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // Sets the cursor to 1; every GetField call below continues from where the
                // previous one stopped.
                PrepGetField(value);
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Slices come strictly in index order. For a 300-character input, fields 0
                        // to 14 are read (MaxLength ends before offset 297). The Validation slice,
                        // offsets 297 to 301, runs past the end and fails. Validation and all
                        // later fields are then set to empty, which the setters pad to full width
                        // when AutoTrimFields is off.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // Takes everything from offset 1047 on; with an input of 1047 characters
                        // or fewer the cursor is already -1 and VarPortion becomes empty. For 1050
                        // characters it gets the last 3.
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Inside this class the simple name System binds to this string property instead of the
        /// System namespace, so namespace-qualified code added here must be written as
        /// global::System.
        /// </summary>
        public string System
        {
            get { return (_system); }
            // A value over 3 characters is cut to its first 3 without trimming, e.g. "ABCD" gives
            // "ABC"; a shorter one goes through GetAutoTrimmedField. A null value throws on
            // value.Length. Every other fixed-field setter follows this shape with its own width.
            set { _system = (value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3)); }
        }

        public string Section
        {
            get { return (_section); }
            set { _section = (value.Length > 20 ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20)); }
        }

        public string SubSection
        {
            get { return (_subSection); }
            set { _subSection = (value.Length > 20 ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20)); }
        }

        public string FrmName
        {
            get { return (_frmName); }
            set { _frmName = (value.Length > 50 ? value.Substring(0, 50) : GetAutoTrimmedField(value, 50)); }
        }

        public string CtrlName
        {
            get { return (_ctrlName); }
            set { _ctrlName = (value.Length > 50 ? value.Substring(0, 50) : GetAutoTrimmedField(value, 50)); }
        }

        public string TabIndex
        {
            get { return (_tabIndex); }
            set { _tabIndex = (value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5)); }
        }

        public string FieldType
        {
            get { return (_fieldType); }
            set { _fieldType = (value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2)); }
        }

        public string Caption
        {
            get { return (_caption); }
            // The cut skips trimming, so a 120-character caption keeps its first 100 characters
            // even if they end in spaces.
            set { _caption = (value.Length > 100 ? value.Substring(0, 100) : GetAutoTrimmedField(value, 100)); }
        }

        public string Enabled
        {
            get { return (_enabled); }
            // With a one-character width, "Yes" becomes "Y", and an empty string becomes one space
            // unless AutoTrimFields is on.
            set { _enabled = (value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        public string Visible
        {
            get { return (_visible); }
            set { _visible = (value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        public string Height
        {
            get { return (_height); }
            set { _height = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string Width
        {
            get { return (_width); }
            set { _width = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string Left
        {
            get { return (_left); }
            set { _left = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string Top
        {
            get { return (_top); }
            set { _top = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string MaxLength
        {
            get { return (_maxLength); }
            set { _maxLength = (value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5)); }
        }

        public string Validation
        {
            get { return (_validation); }
            set { _validation = (value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5)); }
        }

        public string RequiredYN
        {
            get { return (_requiredYN); }
            set { _requiredYN = (value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1)); }
        }

        public string DefaultValue
        {
            get { return (_defaultValue); }
            set { _defaultValue = (value.Length > 100 ? value.Substring(0, 100) : GetAutoTrimmedField(value, 100)); }
        }

        public string TitleOnReports
        {
            get { return (_titleOnReports); }
            set { _titleOnReports = (value.Length > 100 ? value.Substring(0, 100) : GetAutoTrimmedField(value, 100)); }
        }

        public string CreatedDate
        {
            get { return (_createdDate); }
            set { _createdDate = (value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        public string CreatedTime
        {
            get { return (_createdTime); }
            set { _createdTime = (value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4)); }
        }

        public string CreatedID
        {
            get { return (_createdID); }
            set { _createdID = (value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        public string CreatedInSystem
        {
            get { return (_createdInSystem); }
            set { _createdInSystem = (value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3)); }
        }

        public string ModifiedDate
        {
            get { return (_modifiedDate); }
            set { _modifiedDate = (value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        public string ModifiedTime
        {
            get { return (_modifiedTime); }
            set { _modifiedTime = (value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4)); }
        }

        public string ModifiedID
        {
            get { return (_modifiedID); }
            set { _modifiedID = (value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        public string ModifiedInSystem
        {
            get { return (_modifiedInSystem); }
            set { _modifiedInSystem = (value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3)); }
        }

        public string Filler
        {
            get { return (_filler); }
            // Filler is 500 wide and is read and written like the other fixed fields, so its
            // content round-trips through tRecBuffer.
            set { _filler = (value.Length > 500 ? value.Substring(0, 500) : GetAutoTrimmedField(value, 500)); }
        }

        public string VarPortion
        {
            get { return (_varPortion); }
            // Stored as given; no width from tFieldLength is applied.
            set { _varPortion = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public CustmCtl()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets _disposed; later calls have no further effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name map that tRecBuffer uses to single out VarPortion; any index outside 0 to
        /// 28 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ("System");
                case 1:
                    return ("Section");
                case 2:
                    return ("SubSection");
                case 3:
                    return ("FrmName");
                case 4:
                    return ("CtrlName");
                case 5:
                    return ("TabIndex");
                case 6:
                    return ("FieldType");
                case 7:
                    return ("Caption");
                case 8:
                    return ("Enabled");
                case 9:
                    return ("Visible");
                case 10:
                    return ("Height");
                case 11:
                    return ("Width");
                case 12:
                    return ("Left");
                case 13:
                    return ("Top");
                case 14:
                    return ("MaxLength");
                case 15:
                    return ("Validation");
                case 16:
                    return ("RequiredYN");
                case 17:
                    return ("DefaultValue");
                case 18:
                    return ("TitleOnReports");
                case 19:
                    return ("CreatedDate");
                case 20:
                    return ("CreatedTime");
                case 21:
                    return ("CreatedID");
                case 22:
                    return ("CreatedInSystem");
                case 23:
                    return ("ModifiedDate");
                case 24:
                    return ("ModifiedTime");
                case 25:
                    return ("ModifiedID");
                case 26:
                    return ("ModifiedInSystem");
                case 27:
                    return ("Filler");
                case 28:
                    return ("VarPortion");
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Inverse of tFieldName; matching is exact and case-sensitive, so "system" gives -1 like
        /// any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "System":
                    return (0);
                case "Section":
                    return (1);
                case "SubSection":
                    return (2);
                case "FrmName":
                    return (3);
                case "CtrlName":
                    return (4);
                case "TabIndex":
                    return (5);
                case "FieldType":
                    return (6);
                case "Caption":
                    return (7);
                case "Enabled":
                    return (8);
                case "Visible":
                    return (9);
                case "Height":
                    return (10);
                case "Width":
                    return (11);
                case "Left":
                    return (12);
                case "Top":
                    return (13);
                case "MaxLength":
                    return (14);
                case "Validation":
                    return (15);
                case "RequiredYN":
                    return (16);
                case "DefaultValue":
                    return (17);
                case "TitleOnReports":
                    return (18);
                case "CreatedDate":
                    return (19);
                case "CreatedTime":
                    return (20);
                case "CreatedID":
                    return (21);
                case "CreatedInSystem":
                    return (22);
                case "ModifiedDate":
                    return (23);
                case "ModifiedTime":
                    return (24);
                case "ModifiedID":
                    return (25);
                case "ModifiedInSystem":
                    return (26);
                case "Filler":
                    return (27);
                case "VarPortion":
                    return (28);
                default:
                    return (-1);
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the previous offset plus the previous width:
        /// Caption starts at 148 + 2 = 150 and Enabled at 150 + 100 = 250. tRecBuffer never reads
        /// these, so they must be kept in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (0);
                case 1:
                    return (3);
                case 2:
                    return (23);
                case 3:
                    return (43);
                case 4:
                    return (93);
                case 5:
                    return (143);
                case 6:
                    return (148);
                case 7:
                    return (150);
                case 8:
                    return (250);
                case 9:
                    return (251);
                case 10:
                    return (252);
                case 11:
                    return (262);
                case 12:
                    return (272);
                case 13:
                    return (282);
                case 14:
                    return (292);
                case 15:
                    return (297);
                case 16:
                    return (302);
                case 17:
                    return (303);
                case 18:
                    return (403);
                case 19:
                    return (503);
                case 20:
                    return (511);
                case 21:
                    return (515);
                case 22:
                    return (522);
                case 23:
                    return (525);
                case 24:
                    return (533);
                case 25:
                    return (537);
                case 26:
                    return (544);
                case 27:
                    return (547);
                case 28:
                    // Equals _fixedRecordLength, the end of Filler.
                    return (1047);
                default:
                    return (0);
            }
        }

        /// <summary>
        /// Width of each field in characters, which tRecBuffer uses both to pad when building and
        /// to slice when parsing; an unknown index gives 0. These widths and the caps written into
        /// the property setters are separate copies of the same numbers.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (3);
                case 1:
                    return (20);
                case 2:
                    return (20);
                case 3:
                    return (50);
                case 4:
                    return (50);
                case 5:
                    return (5);
                case 6:
                    return (2);
                case 7:
                    return (100);
                case 8:
                    return (1);
                case 9:
                    return (1);
                case 10:
                    return (10);
                case 11:
                    return (10);
                case 12:
                    return (10);
                case 13:
                    return (10);
                case 14:
                    return (5);
                case 15:
                    return (5);
                case 16:
                    return (1);
                case 17:
                    return (100);
                case 18:
                    return (100);
                case 19:
                    return (8);
                case 20:
                    return (4);
                case 21:
                    return (7);
                case 22:
                    return (3);
                case 23:
                    return (8);
                case 24:
                    return (4);
                case 25:
                    return (7);
                case 26:
                    return (3);
                case 27:
                    return (500);
                case 28:
                    // Not applied by tRecBuffer or the VarPortion setter, which take VarPortion at
                    // whatever length it has.
                    return (15337);
                default:
                    return (0);
            }
        }

        /// <summary>
        /// Reads through the properties, so a value comes back exactly as its setter stored it:
        /// cut, padded or trimmed depending on AutoTrimFields at that time.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (System);
                case 1:
                    return (Section);
                case 2:
                    return (SubSection);
                case 3:
                    return (FrmName);
                case 4:
                    return (CtrlName);
                case 5:
                    return (TabIndex);
                case 6:
                    return (FieldType);
                case 7:
                    return (Caption);
                case 8:
                    return (Enabled);
                case 9:
                    return (Visible);
                case 10:
                    return (Height);
                case 11:
                    return (Width);
                case 12:
                    return (Left);
                case 13:
                    return (Top);
                case 14:
                    return (MaxLength);
                case 15:
                    return (Validation);
                case 16:
                    return (RequiredYN);
                case 17:
                    return (DefaultValue);
                case 18:
                    return (TitleOnReports);
                case 19:
                    return (CreatedDate);
                case 20:
                    return (CreatedTime);
                case 21:
                    return (CreatedID);
                case 22:
                    return (CreatedInSystem);
                case 23:
                    return (ModifiedDate);
                case 24:
                    return (ModifiedTime);
                case 25:
                    return (ModifiedID);
                case 26:
                    return (ModifiedInSystem);
                case 27:
                    return (Filler);
                case 28:
                    return (VarPortion);
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the same cut, trim and pad rules apply as for a
        /// direct assignment.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    System = fieldValue;
                    break;
                case 1:
                    Section = fieldValue;
                    break;
                case 2:
                    SubSection = fieldValue;
                    break;
                case 3:
                    FrmName = fieldValue;
                    break;
                case 4:
                    CtrlName = fieldValue;
                    break;
                case 5:
                    TabIndex = fieldValue;
                    break;
                case 6:
                    FieldType = fieldValue;
                    break;
                case 7:
                    Caption = fieldValue;
                    break;
                case 8:
                    Enabled = fieldValue;
                    break;
                case 9:
                    Visible = fieldValue;
                    break;
                case 10:
                    Height = fieldValue;
                    break;
                case 11:
                    Width = fieldValue;
                    break;
                case 12:
                    Left = fieldValue;
                    break;
                case 13:
                    Top = fieldValue;
                    break;
                case 14:
                    MaxLength = fieldValue;
                    break;
                case 15:
                    Validation = fieldValue;
                    break;
                case 16:
                    RequiredYN = fieldValue;
                    break;
                case 17:
                    DefaultValue = fieldValue;
                    break;
                case 18:
                    TitleOnReports = fieldValue;
                    break;
                case 19:
                    CreatedDate = fieldValue;
                    break;
                case 20:
                    CreatedTime = fieldValue;
                    break;
                case 21:
                    CreatedID = fieldValue;
                    break;
                case 22:
                    CreatedInSystem = fieldValue;
                    break;
                case 23:
                    ModifiedDate = fieldValue;
                    break;
                case 24:
                    ModifiedTime = fieldValue;
                    break;
                case 25:
                    ModifiedID = fieldValue;
                    break;
                case 26:
                    ModifiedInSystem = fieldValue;
                    break;
                case 27:
                    Filler = fieldValue;
                    break;
                case 28:
                    VarPortion = fieldValue;
                    break;
                // An unknown index changes nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets through the setters; the built record is then 1047 spaces whatever AutoTrimFields
        /// is, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= (tFieldCount); counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's values by reading its tRecBuffer string through reflection and
        /// writing it here.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only; for a same-named type from another
                    // namespace the reflected GetValue throws because the property belongs to this
                    // type, and the catch clears this record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Values are re-stored under this object's AutoTrimFields, not the
                        // source's: a padded source copied into a trimming target yields trimmed
                        // values.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null or non-matching source, and any failure, clear every field,
                        // because an empty input makes each fixed slice fail.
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
                tRecBuffer = string.Empty;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim removes spaces at both ends, so
        /// at width 5 a TabIndex of " 3" becomes "3" when trimming and " 3   " otherwise.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With fieldLength above 0 the piece is padded first; tRecBuffer always passes -1 after
        /// padding values itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Must run before the first GetField of a parse; it also clears the -1 left by the
        /// previous parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or with fieldLength of 0 or below everything
        /// that is left, and moves the cursor past them.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based while Substring is zero-based; for Caption the
                        // cursor is 151, so the slice is offsets 150 to 249 and the cursor moves
                        // to 251.
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Passing the end marks the input used up; with an input of exactly 1047
                        // characters the cursor reaches 1048 after Filler, so VarPortion is read
                        // as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the input and ends the parse.
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws for a slice past the end, and a null input fails on its first
                // slice; both land here, so a partly present field is dropped whole and every
                // later field reads empty.
                _nextStartField = -1;
                return (string.Empty);
            }

            return (fieldValue);
        }

        /// <summary>
        /// Right-pads a record shorter than smallestLength to exactly that length; a record at or
        /// above it, or any record when smallestLength is 0 or less, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var entireRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }

            return (entireRecord);
        }

        #endregion Private Methods
    }
}
