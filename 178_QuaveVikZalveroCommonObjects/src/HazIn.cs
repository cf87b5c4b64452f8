/*
 * Holds one fixed-width text record of 48 indexed fields and converts it to and from a single
 * string. Fields 0 to 46 have fixed widths that add up to 1167 characters, and field 47,
 * VarPortion, takes whatever follows them. Each property setter cuts its value to the field's
 * width and then pads it with spaces or trims it, depending on AutoTrimFields. The tRecBuffer
 * getter joins the fields in index order into one string, and its setter moves a cursor across an
 * incoming string to fill them back in. The index-based t* methods map field numbers to names,
 * widths, start offsets and properties, so callers can walk the record generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every field is part of the serialized state, including the build and split scratch strings
    /// and the cursor that tRecBuffer uses. The layout is held in the switch tables below (names,
    /// offsets, widths, properties), which must agree with the widths hard-coded in each property
    /// setter.
    /// </summary>
    [Serializable]
    public class HazIn : IDisposable, IZalveroCommonObject
    {
        #region Non-Data Field Member Variables
        private bool _disposed;
        /// <summary>
        /// When true, setters store values that fit the field with surrounding whitespace removed;
        /// when false, they pad them with spaces to the full width. It starts false.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string that the tRecBuffer setter is currently cutting into fields. PrepGetField
        /// sets it and GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// The 1-based position of the next character GetField will read. A value of -1 means the
        /// input is used up or a read failed, and every later GetField call returns an empty
        /// string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter appends fields. PrepAddToRecord
        /// empties it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Data Field Member Variables
        /// <summary>
        /// Equals the sum of the widths of fields 0 to 46 (TextLine starts at 527 and is 640 wide,
        /// and 527 + 640 = 1167). It also matches VarPortion's start offset.
        /// </summary>
        private Int16 _fixedRecordLength = 1167;
        /// <summary>
        /// Covers indexes 0 to 47 in every switch table. The tRecBuffer loops run from 0 to
        /// tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 48;
        /// <summary>
        /// These initial empty strings bypass the setters. Until a value is assigned or tRecBuffer
        /// is loaded, each getter returns "" rather than a space-padded value. The tRecBuffer
        /// getter still pads them on output.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _exposureNum = string.Empty;
        private string _action1 = string.Empty;
        private string _action1D = string.Empty;
        private string _action2 = string.Empty;
        private string _action2D = string.Empty;
        private string _action3 = string.Empty;
        private string _action3D = string.Empty;
        private string _action4 = string.Empty;
        private string _action4D = string.Empty;
        private string _generalUse = string.Empty;
        private string _generalUseD = string.Empty;
        private string _areaofRelease = string.Empty;
        private string _areaOfReleaseD = string.Empty;
        private string _levelofRelease = string.Empty;
        private string _levelOfReleaseD = string.Empty;
        private string _releaseFactor1 = string.Empty;
        private string _releaseFactor1D = string.Empty;
        private string _releaseFactor2 = string.Empty;
        private string _releaseFactor2D = string.Empty;
        private string _releaseFactor3 = string.Empty;
        private string _releaseFactor3D = string.Empty;
        private string _equipmentInvolved = string.Empty;
        private string _equipmentInvolvedD = string.Empty;
        private string _disposition = string.Empty;
        private string _dispositionD = string.Empty;
        private string _numberOfChem = string.Empty;
        private string _weather = string.Empty;
        private string _weatherD = string.Empty;
        private string _temperature = string.Empty;
        private string _numFSInjuries = string.Empty;
        private string _numCivInjuries = string.Empty;
        private string _numFSFatal = string.Empty;
        private string _numCivFatal = string.Empty;
        private string _refPerson1 = string.Empty;
        private string _refPerson1D = string.Empty;
        private string _ref1 = string.Empty;
        private string _ref1D = string.Empty;
        private string _refPerson2 = string.Empty;
        private string _refPerson2D = string.Empty;
        private string _ref2 = string.Empty;
        private string _ref2D = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// The widest fixed field, 640 characters, and the last one before VarPortion.
        /// </summary>
        private string _textLine = string.Empty;
        /// <summary>
        /// The only field with no width limit. Its setter stores the value exactly as given, with
        /// no truncation, padding or trimming.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion

        #region Non-Data Field Constructor
        /// <summary>
        /// Does nothing. The layout and defaults come entirely from the field initialisers above.
        /// </summary>
        public HazIn()
        {
        }
		#endregion

        #region IDisposable Implementation
		/// <summary>
		/// Runs Dispose(true) and then tells the garbage collector not to finalize the object.
		/// Calling it more than once has the same effect as calling it once.
		/// </summary>
		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		
		/// <summary>
		/// Marks the object as disposed. The disposing argument does not change what happens, and
		/// the shown fields hold only strings and numbers.
		/// </summary>
		private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }
            this._disposed = true;
        }
        #endregion

        #region Non-Data Field Properties
        /// <summary>
        /// Changing the mode re-normalises every field that is already stored, not only values set
        /// later.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
		    set
            {
                _autoTrimFields = value;
                // Reassigning the buffer to itself pushes every field back through its setter
                // under the new mode. The getter pads each field to its width, and the setter
                // re-parses the result. For example, Action1D stored as "AB" plus 23 spaces
                // becomes "AB" when trimming is turned on, and becomes padded again when it is
                // turned off. The flag must be assigned before this line so the re-parse uses the
                // new mode.
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region Data Field Properties
        /// <summary>
        /// Width 20 at offset 0. This setter pattern repeats in every fixed field below.
        /// </summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            set
            {
                // The value must not be null, because its Length is read first. A value longer
                // than the width is cut to the width and stored as is, without trimming even when
                // AutoTrimFields is on. A shorter or equal value goes through GetAutoTrimmedField.
                // For example, "12345" becomes "12345" plus 15 spaces, or just "12345" in trim
                // mode.
                if (value.Length > 20)
                    _incidentNum = value.Substring(0, 20);
                else
                    _incidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Width 2 at offset 20, straight after IncidentNum.
        /// </summary>
        public string ExposureNum
        {
            get { return _exposureNum; }
            set
            {
                if (value.Length > 2)
                    _exposureNum = value.Substring(0, 2);
                else
                    _exposureNum = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Action1 to Action4 each pair a 2-character field with a 25-character field. The pairs
        /// start at offsets 22, 49, 76 and 103, each 27 characters after the one before.
        /// </summary>
        public string Action1
        {
            get { return _action1; }
            set
            {
                if (value.Length > 2)
                    _action1 = value.Substring(0, 2);
                else
                    _action1 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Width 25 at offset 24. The wider "D" fields follow their 2-character partners throughout
        /// the record.
        /// </summary>
        public string Action1D
        {
            get { return _action1D; }
            set
            {
                if (value.Length > 25)
                    _action1D = value.Substring(0, 25);
                else
                    _action1D = GetAutoTrimmedField(value, 25);
            }
        }

        public string Action2
        {
            get { return _action2; }
            set
            {
                if (value.Length > 2)
                    _action2 = value.Substring(0, 2);
                else
                    _action2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string Action2D
        {
            get { return _action2D; }
            set
            {
                if (value.Length > 25)
                    _action2D = value.Substring(0, 25);
                else
                    _action2D = GetAutoTrimmedField(value, 25);
            }
        }

        public string Action3
        {
            get { return _action3; }
            set
            {
                if (value.Length > 2)
                    _action3 = value.Substring(0, 2);
                else
                    _action3 = GetAutoTrimmedField(value, 2);
            }
        }

        public string Action3D
        {
            get { return _action3D; }
            set
            {
                if (value.Length > 25)
                    _action3D = value.Substring(0, 25);
                else
                    _action3D = GetAutoTrimmedField(value, 25);
            }
        }

        public string Action4
        {
            get { return _action4; }
            set
            {
                if (value.Length > 2)
                    _action4 = value.Substring(0, 2);
                else
                    _action4 = GetAutoTrimmedField(value, 2);
            }
        }

        public string Action4D
        {
            get { return _action4D; }
            set
            {
                if (value.Length > 25)
                    _action4D = value.Substring(0, 25);
                else
                    _action4D = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// GeneralUse is 2 characters at offset 130, and GeneralUseD is 25 characters at offset
        /// 132.
        /// </summary>
        public string GeneralUse
        {
            get { return _generalUse; }
            set
            {
                if (value.Length > 2)
                    _generalUse = value.Substring(0, 2);
                else
                    _generalUse = GetAutoTrimmedField(value, 2);
            }
        }

        public string GeneralUseD
        {
            get { return _generalUseD; }
            set
            {
                if (value.Length > 25)
                    _generalUseD = value.Substring(0, 25);
                else
                    _generalUseD = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// The property name is spelled "AreaofRelease" (lower-case "of"), unlike AreaOfReleaseD.
        /// tFieldName and tFieldByName use these exact spellings, so lookups by name must match
        /// them. The field is 2 characters at offset 157.
        /// </summary>
        public string AreaofRelease
        {
            get { return _areaofRelease; }
            set
            {
                if (value.Length > 2)
                    _areaofRelease = value.Substring(0, 2);
                else
                    _areaofRelease = GetAutoTrimmedField(value, 2);
            }
        }

        public string AreaOfReleaseD
        {
            get { return _areaOfReleaseD; }
            set
            {
                if (value.Length > 25)
                    _areaOfReleaseD = value.Substring(0, 25);
                else
                    _areaOfReleaseD = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// LevelofRelease is 2 characters at offset 184, with LevelOfReleaseD following at 186. The
        /// name also uses a lower-case "of".
        /// </summary>
        public string LevelofRelease
        {
            get { return _levelofRelease; }
            set
            {
                if (value.Length > 2)
                    _levelofRelease = value.Substring(0, 2);
                else
                    _levelofRelease = GetAutoTrimmedField(value, 2);
            }
        }

        public string LevelOfReleaseD
        {
            get { return _levelOfReleaseD; }
            set
            {
                if (value.Length > 25)
                    _levelOfReleaseD = value.Substring(0, 25);
                else
                    _levelOfReleaseD = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// ReleaseFactor1 to ReleaseFactor3 repeat the 2 + 25 pattern at offsets 211, 238 and 265.
        /// </summary>
        public string ReleaseFactor1
        {
            get { return _releaseFactor1; }
            set
            {
                if (value.Length > 2)
                    _releaseFactor1 = value.Substring(0, 2);
                else
                    _releaseFactor1 = GetAutoTrimmedField(value, 2);
            }
        }

        public string ReleaseFactor1D
        {
            get { return _releaseFactor1D; }
            set
            {
                if (value.Length > 25)
                    _releaseFactor1D = value.Substring(0, 25);
                else
                    _releaseFactor1D = GetAutoTrimmedField(value, 25);
            }
        }

        public string ReleaseFactor2
        {
            get { return _releaseFactor2; }
            set
            {
                if (value.Length > 2)
                    _releaseFactor2 = value.Substring(0, 2);
                else
                    _releaseFactor2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string ReleaseFactor2D
        {
            get { return _releaseFactor2D; }
            set
            {
                if (value.Length > 25)
                    _releaseFactor2D = value.Substring(0, 25);
                else
                    _releaseFactor2D = GetAutoTrimmedField(value, 25);
            }
        }

        public string ReleaseFactor3
        {
            get { return _releaseFactor3; }
            set
            {
                if (value.Length > 2)
                    _releaseFactor3 = value.Substring(0, 2);
                else
                    _releaseFactor3 = GetAutoTrimmedField(value, 2);
            }
        }

        public string ReleaseFactor3D
        {
            get { return _releaseFactor3D; }
            set
            {
                if (value.Length > 25)
                    _releaseFactor3D = value.Substring(0, 25);
                else
                    _releaseFactor3D = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// EquipmentInvolved is 2 characters at offset 292, and EquipmentInvolvedD is 25 characters
        /// at offset 294.
        /// </summary>
        public string EquipmentInvolved
        {
            get { return _equipmentInvolved; }
            set
            {
                if (value.Length > 2)
                    _equipmentInvolved = value.Substring(0, 2);
                else
                    _equipmentInvolved = GetAutoTrimmedField(value, 2);
            }
        }

        public string EquipmentInvolvedD
        {
            get { return _equipmentInvolvedD; }
            set
            {
                if (value.Length > 25)
                    _equipmentInvolvedD = value.Substring(0, 25);
                else
                    _equipmentInvolvedD = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Only 1 character wide, at offset 319. Any value of two or more characters keeps just its
        /// first character. DispositionD therefore starts at 320, not 321.
        /// </summary>
        public string Disposition
        {
            get { return _disposition; }
            set
            {
                if (value.Length > 1)
                    _disposition = value.Substring(0, 1);
                else
                    _disposition = GetAutoTrimmedField(value, 1);
            }
        }

        public string DispositionD
        {
            get { return _dispositionD; }
            set
            {
                if (value.Length > 25)
                    _dispositionD = value.Substring(0, 25);
                else
                    _dispositionD = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// A 3-character field at offset 345. It is stored as text: digits are not checked, and a
        /// count such as "1234" is cut to "123".
        /// </summary>
        public string NumberOfChem
        {
            get { return _numberOfChem; }
            set
            {
                if (value.Length > 3)
                    _numberOfChem = value.Substring(0, 3);
                else
                    _numberOfChem = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Weather is 1 character at offset 348, and WeatherD is 20 characters (not 25) at offset
        /// 349.
        /// </summary>
        public string Weather
        {
            get { return _weather; }
            set
            {
                if (value.Length > 1)
                    _weather = value.Substring(0, 1);
                else
                    _weather = GetAutoTrimmedField(value, 1);
            }
        }

        public string WeatherD
        {
            get { return _weatherD; }
            set
            {
                if (value.Length > 20)
                    _weatherD = value.Substring(0, 20);
                else
                    _weatherD = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// A 4-character text field at offset 369. For example, "-12.5" is cut to "-12.".
        /// </summary>
        public string Temperature
        {
            get { return _temperature; }
            set
            {
                if (value.Length > 4)
                    _temperature = value.Substring(0, 4);
                else
                    _temperature = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// NumFSInjuries, NumCivInjuries, NumFSFatal and NumCivFatal are four consecutive
        /// 3-character text fields at offsets 373, 376, 379 and 382.
        /// </summary>
        public string NumFSInjuries
        {
            get { return _numFSInjuries; }
            set
            {
                if (value.Length > 3)
                    _numFSInjuries = value.Substring(0, 3);
                else
                    _numFSInjuries = GetAutoTrimmedField(value, 3);
            }
        }

        public string NumCivInjuries
        {
            get { return _numCivInjuries; }
            set
            {
                if (value.Length > 3)
                    _numCivInjuries = value.Substring(0, 3);
                else
                    _numCivInjuries = GetAutoTrimmedField(value, 3);
            }
        }

        public string NumFSFatal
        {
            get { return _numFSFatal; }
            set
            {
                if (value.Length > 3)
                    _numFSFatal = value.Substring(0, 3);
                else
                    _numFSFatal = GetAutoTrimmedField(value, 3);
            }
        }

        public string NumCivFatal
        {
            get { return _numCivFatal; }
            set
            {
                if (value.Length > 3)
                    _numCivFatal = value.Substring(0, 3);
                else
                    _numCivFatal = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// RefPerson1, Ref1, RefPerson2 and Ref2 each pair a 2-character field with a 25-character
        /// field. They start at offsets 385, 412, 439 and 466.
        /// </summary>
        public string RefPerson1
        {
            get { return _refPerson1; }
            set
            {
                if (value.Length > 2)
                    _refPerson1 = value.Substring(0, 2);
                else
                    _refPerson1 = GetAutoTrimmedField(value, 2);
            }
        }

        public string RefPerson1D
        {
            get { return _refPerson1D; }
            set
            {
                if (value.Length > 25)
                    _refPerson1D = value.Substring(0, 25);
                else
                    _refPerson1D = GetAutoTrimmedField(value, 25);
            }
        }

        public string Ref1
        {
            get { return _ref1; }
            set
            {
                if (value.Length > 2)
                    _ref1 = value.Substring(0, 2);
                else
                    _ref1 = GetAutoTrimmedField(value, 2);
            }
        }

        public string Ref1D
        {
            get { return _ref1D; }
            set
            {
                if (value.Length > 25)
                    _ref1D = value.Substring(0, 25);
                else
                    _ref1D = GetAutoTrimmedField(value, 25);
            }
        }

        public string RefPerson2
        {
            get { return _refPerson2; }
            set
            {
                if (value.Length > 2)
                    _refPerson2 = value.Substring(0, 2);
                else
                    _refPerson2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string RefPerson2D
        {
            get { return _refPerson2D; }
            set
            {
                if (value.Length > 25)
                    _refPerson2D = value.Substring(0, 25);
                else
                    _refPerson2D = GetAutoTrimmedField(value, 25);
            }
        }

        public string Ref2
        {
            get { return _ref2; }
            set
            {
                if (value.Length > 2)
                    _ref2 = value.Substring(0, 2);
                else
                    _ref2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string Ref2D
        {
            get { return _ref2D; }
            set
            {
                if (value.Length > 25)
                    _ref2D = value.Substring(0, 25);
                else
                    _ref2D = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// 8 characters at offset 493. The content is not validated, and a longer string keeps only
        /// its first 8 characters.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// 4 characters at offset 501.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// 7 characters at offset 505.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// 15 characters at offset 512. It is handled like any other field and is copied through
        /// the buffer unchanged.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 15)
                    _filler = value.Substring(0, 15);
                else
                    _filler = GetAutoTrimmedField(value, 15);
            }
        }

        /// <summary>
        /// 640 characters at offset 527, ending exactly at tFixedRecLen (527 + 640 = 1167).
        /// </summary>
        public string TextLine
        {
            get { return _textLine; }
            set
            {
                if (value.Length > 640)
                    _textLine = value.Substring(0, 640);
                else
                    _textLine = GetAutoTrimmedField(value, 640);
            }
        }

        /// <summary>
        /// Holds everything in the record after position 1167. Unlike the other setters, null is
        /// accepted here.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        #region IZalveroCommonObject Implementation
        /// <summary>
        /// Fixed at 48. The loops in tRecBuffer and tClearRec rely on it to bound the indexes they
        /// pass to the switch tables.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The minimum length of any string the tRecBuffer getter returns.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

		/// <summary>
		/// The getter serialises the fields into one string, and the setter parses a string back
		/// into them. Both walk the fields in index order and take each position from the running
		/// total of widths, not from tFieldStartPosition.
		/// </summary>
		public string tRecBuffer
        {
            get
            {
                string Result = string.Empty;

                // Clears the previous build. Without this step, every read of tRecBuffer would
                // append to the last result.
                PrepAddToRecord();
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
					// VarPortion is detected by its name string. If tFieldName ever returned a
					// different name for index 47, the field would be padded to tFieldLength(47)
					// here and read with that width in the setter.
					if (tFieldName(i) != "VarPortion")
                    {
                        // The setters cap each value at its width, so PadRight makes each fixed
                        // field contribute exactly its width, including trimmed or empty values.
                        // Passing -1 tells AddToRecord not to pad again. For example, Weather
                        // stored as "" adds 1 space.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)),-1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Appended unpadded, so the result is 1167 characters plus VarPortion's
                        // length.
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads the result up to 1167 characters only if it is shorter. A longer result,
                // which includes VarPortion, is returned uncut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and resets the cursor to position 1. This must come before the
                // first GetField call.
                PrepGetField(value);
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // GetField returns the raw slice, and tSetFieldValue then applies the
                        // property's width and trim rules. For example, for a 30-character input,
                        // fields 0 to 2 read positions 0 to 23. Action1D needs 24 to 48, so that
                        // read fails and the fragment at 24 to 29 is dropped. It and all later
                        // fields get "", which is stored as spaces, or as "" in trim mode.
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes the rest of the input from the cursor. For an input of exactly
                        // 1167 characters, the cursor is already -1 after TextLine, so VarPortion
                        // becomes "". For 1200 characters, it receives the last 33.
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maps a field index to its property name. Any index outside 0 to 47 gives an empty
        /// string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                    case 0:
                    return "IncidentNum";

                    case 1:
                    return "ExposureNum";

                    case 2:
                    return "Action1";

                    case 3:
                    return "Action1D";

                    case 4:
                    return "Action2";

                    case 5:
                    return "Action2D";

                    case 6:
                    return "Action3";

                    case 7:
                    return "Action3D";

                    case 8:
                    return "Action4";

                    case 9:
                    return "Action4D";

                    case 10:
                    return "GeneralUse";

                    case 11:
                    return "GeneralUseD";

                    case 12:
                    return "AreaofRelease";

                    case 13:
                    return "AreaOfReleaseD";

                    case 14:
                    return "LevelofRelease";

                    case 15:
                    return "LevelOfReleaseD";

                    case 16:
                    return "ReleaseFactor1";

                    case 17:
                    return "ReleaseFactor1D";

                    case 18:
                    return "ReleaseFactor2";

                    case 19:
                    return "ReleaseFactor2D";

                    case 20:
                    return "ReleaseFactor3";

                    case 21:
                    return "ReleaseFactor3D";

                    case 22:
                    return "EquipmentInvolved";

                    case 23:
                    return "EquipmentInvolvedD";

                    case 24:
                    return "Disposition";

                    case 25:
                    return "DispositionD";

                    case 26:
                    return "NumberOfChem";

                    case 27:
                    return "Weather";

                    case 28:
                    return "WeatherD";

                    case 29:
                    return "Temperature";

                    case 30:
                    return "NumFSInjuries";

                    case 31:
                    return "NumCivInjuries";

                    case 32:
                    return "NumFSFatal";

                    case 33:
                    return "NumCivFatal";

                    case 34:
                    return "RefPerson1";

                    case 35:
                    return "RefPerson1D";

                    case 36:
                    return "Ref1";

                    case 37:
                    return "Ref1D";

                    case 38:
                    return "RefPerson2";

                    case 39:
                    return "RefPerson2D";

                    case 40:
                    return "Ref2";

                    case 41:
                    return "Ref2D";

                    case 42:
                    return "ModifiedDate";

                    case 43:
                    return "ModifiedTime";

                    case 44:
                    return "ModifiedID";

                    case 45:
                    return "Filler";

                    case 46:
                    return "TextLine";

                    case 47:
                    return "VarPortion";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The reverse of tFieldName. Matching is exact and case-sensitive, so "areaofrelease" or
        /// "AreaOfRelease" returns -1, as does any unknown name.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                    case "IncidentNum":
                    return 0;

                    case "ExposureNum":
                    return 1;

                    case "Action1":
                    return 2;

                    case "Action1D":
                    return 3;

                    case "Action2":
                    return 4;

                    case "Action2D":
                    return 5;

                    case "Action3":
                    return 6;

                    case "Action3D":
                    return 7;

                    case "Action4":
                    return 8;

                    case "Action4D":
                    return 9;

                    case "GeneralUse":
                    return 10;

                    case "GeneralUseD":
                    return 11;

                    case "AreaofRelease":
                    return 12;

                    case "AreaOfReleaseD":
                    return 13;

                    case "LevelofRelease":
                    return 14;

                    case "LevelOfReleaseD":
                    return 15;

                    case "ReleaseFactor1":
                    return 16;

                    case "ReleaseFactor1D":
                    return 17;

                    case "ReleaseFactor2":
                    return 18;

                    case "ReleaseFactor2D":
                    return 19;

                    case "ReleaseFactor3":
                    return 20;

                    case "ReleaseFactor3D":
                    return 21;

                    case "EquipmentInvolved":
                    return 22;

                    case "EquipmentInvolvedD":
                    return 23;

                    case "Disposition":
                    return 24;

                    case "DispositionD":
                    return 25;

                    case "NumberOfChem":
                    return 26;

                    case "Weather":
                    return 27;

                    case "WeatherD":
                    return 28;

                    case "Temperature":
                    return 29;

                    case "NumFSInjuries":
                    return 30;

                    case "NumCivInjuries":
                    return 31;

                    case "NumFSFatal":
                    return 32;

                    case "NumCivFatal":
                    return 33;

                    case "RefPerson1":
                    return 34;

                    case "RefPerson1D":
                    return 35;

                    case "Ref1":
                    return 36;

                    case "Ref1D":
                    return 37;

                    case "RefPerson2":
                    return 38;

                    case "RefPerson2D":
                    return 39;

                    case "Ref2":
                    return 40;

                    case "Ref2D":
                    return 41;

                    case "ModifiedDate":
                    return 42;

                    case "ModifiedTime":
                    return 43;

                    case "ModifiedID":
                    return 44;

                    case "Filler":
                    return 45;

                    case "TextLine":
                    return 46;

                    case "VarPortion":
                    return 47;

            }
            return -1;
        }

        /// <summary>
        /// Returns the 0-based offset of each field in the record. Each value equals the previous
        /// offset plus the previous width; for example, Action1D starts at 24 = 22 + 2. tRecBuffer
        /// does not read this table, so any change to a width here must also be made in
        /// tFieldLength and in the property setter. An unknown index returns 0, the same as field
        /// 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
			switch (fieldNumber)
            {
                    case 0:
                    return 0;

                    case 1:
                    return 20;

                    case 2:
                    return 22;

                    case 3:
                    return 24;

                    case 4:
                    return 49;

                    case 5:
                    return 51;

                    case 6:
                    return 76;

                    case 7:
                    return 78;

                    case 8:
                    return 103;

                    case 9:
                    return 105;

                    case 10:
                    return 130;

                    case 11:
                    return 132;

                    case 12:
                    return 157;

                    case 13:
                    return 159;

                    case 14:
                    return 184;

                    case 15:
                    return 186;

                    case 16:
                    return 211;

                    case 17:
                    return 213;

                    case 18:
                    return 238;

                    case 19:
                    return 240;

                    case 20:
                    return 265;

                    case 21:
                    return 267;

                    case 22:
                    return 292;

                    case 23:
                    return 294;

                    // Disposition is 1 character wide, so the step from here to the next offset is
                    // 1 rather than 25.
                    case 24:
                    return 319;

                    case 25:
                    return 320;

                    case 26:
                    return 345;

                    case 27:
                    return 348;

                    case 28:
                    return 349;

                    case 29:
                    return 369;

                    case 30:
                    return 373;

                    case 31:
                    return 376;

                    case 32:
                    return 379;

                    case 33:
                    return 382;

                    case 34:
                    return 385;

                    case 35:
                    return 387;

                    case 36:
                    return 412;

                    case 37:
                    return 414;

                    case 38:
                    return 439;

                    case 39:
                    return 441;

                    case 40:
                    return 466;

                    case 41:
                    return 468;

                    case 42:
                    return 493;

                    case 43:
                    return 501;

                    case 44:
                    return 505;

                    case 45:
                    return 512;

                    case 46:
                    return 527;

                    // VarPortion begins where the fixed part ends, at tFixedRecLen.
                    case 47:
                    return 1167;

			}
            return 0;
        }
        
        /// <summary>
        /// Returns the width of each field, matching the limits in the property setters. An unknown
        /// index returns 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                    case 0:
                    return 20;

                    case 1:
                    return 2;

                    case 2:
                    return 2;

                    case 3:
                    return 25;

                    case 4:
                    return 2;

                    case 5:
                    return 25;

                    case 6:
                    return 2;

                    case 7:
                    return 25;

                    case 8:
                    return 2;

                    case 9:
                    return 25;

                    case 10:
                    return 2;

                    case 11:
                    return 25;

                    case 12:
                    return 2;

                    case 13:
                    return 25;

                    case 14:
                    return 2;

                    case 15:
                    return 25;

                    case 16:
                    return 2;

                    case 17:
                    return 25;

                    case 18:
                    return 2;

                    case 19:
                    return 25;

                    case 20:
                    return 2;

                    case 21:
                    return 25;

                    case 22:
                    return 2;

                    case 23:
                    return 25;

                    case 24:
                    return 1;

                    case 25:
                    return 25;

                    case 26:
                    return 3;

                    case 27:
                    return 1;

                    case 28:
                    return 20;

                    case 29:
                    return 4;

                    case 30:
                    return 3;

                    case 31:
                    return 3;

                    case 32:
                    return 3;

                    case 33:
                    return 3;

                    case 34:
                    return 2;

                    case 35:
                    return 25;

                    case 36:
                    return 2;

                    case 37:
                    return 25;

                    case 38:
                    return 2;

                    case 39:
                    return 25;

                    case 40:
                    return 2;

                    case 41:
                    return 25;

                    case 42:
                    return 8;

                    case 43:
                    return 4;

                    case 44:
                    return 7;

                    case 45:
                    return 15;

                    case 46:
                    return 640;

                    // tRecBuffer does not use this value. It appends VarPortion and reads it
                    // without any width, so no length limit is enforced on that field.
                    case 47:
                    return 15217;

            }
            return 0;
        }

        /// <summary>
        /// Returns the value as currently stored. In trim mode this can be shorter than the width,
        /// and before any assignment it is "". Callers that need the padded form must pad it
        /// themselves, as tRecBuffer does. An unknown index returns "".
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                    case 0:
                    return this.IncidentNum;

                    case 1:
                    return this.ExposureNum;

                    case 2:
                    return this.Action1;

                    case 3:
                    return this.Action1D;

                    case 4:
                    return this.Action2;

                    case 5:
                    return this.Action2D;

                    case 6:
                    return this.Action3;

                    case 7:
                    return this.Action3D;

                    case 8:
                    return this.Action4;

                    case 9:
                    return this.Action4D;

                    case 10:
                    return this.GeneralUse;

                    case 11:
                    return this.GeneralUseD;

                    case 12:
                    return this.AreaofRelease;

                    case 13:
                    return this.AreaOfReleaseD;

                    case 14:
                    return this.LevelofRelease;

                    case 15:
                    return this.LevelOfReleaseD;

                    case 16:
                    return this.ReleaseFactor1;

                    case 17:
                    return this.ReleaseFactor1D;

                    case 18:
                    return this.ReleaseFactor2;

                    case 19:
                    return this.ReleaseFactor2D;

                    case 20:
                    return this.ReleaseFactor3;

                    case 21:
                    return this.ReleaseFactor3D;

                    case 22:
                    return this.EquipmentInvolved;

                    case 23:
                    return this.EquipmentInvolvedD;

                    case 24:
                    return this.Disposition;

                    case 25:
                    return this.DispositionD;

                    case 26:
                    return this.NumberOfChem;

                    case 27:
                    return this.Weather;

                    case 28:
                    return this.WeatherD;

                    case 29:
                    return this.Temperature;

                    case 30:
                    return this.NumFSInjuries;

                    case 31:
                    return this.NumCivInjuries;

                    case 32:
                    return this.NumFSFatal;

                    case 33:
                    return this.NumCivFatal;

                    case 34:
                    return this.RefPerson1;

                    case 35:
                    return this.RefPerson1D;

                    case 36:
                    return this.Ref1;

                    case 37:
                    return this.Ref1D;

                    case 38:
                    return this.RefPerson2;

                    case 39:
                    return this.RefPerson2D;

                    case 40:
                    return this.Ref2;

                    case 41:
                    return this.Ref2D;

                    case 42:
                    return this.ModifiedDate;

                    case 43:
                    return this.ModifiedTime;

                    case 44:
                    return this.ModifiedID;

                    case 45:
                    return this.Filler;

                    case 46:
                    return this.TextLine;

                    case 47:
                    return this.VarPortion;

            }
            return string.Empty;
        }

        /// <summary>
        /// Assigns through the properties, so truncation, padding and trimming apply exactly as for
        /// direct assignment. A null value throws for fields 0 to 46 because the setters read its
        /// Length. An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                    case 0:
                    this.IncidentNum = fieldValue;
                    return;

                    case 1:
                    this.ExposureNum = fieldValue;
                    return;

                    case 2:
                    this.Action1 = fieldValue;
                    return;

                    case 3:
                    this.Action1D = fieldValue;
                    return;

                    case 4:
                    this.Action2 = fieldValue;
                    return;

                    case 5:
                    this.Action2D = fieldValue;
                    return;

                    case 6:
                    this.Action3 = fieldValue;
                    return;

                    case 7:
                    this.Action3D = fieldValue;
                    return;

                    case 8:
                    this.Action4 = fieldValue;
                    return;

                    case 9:
                    this.Action4D = fieldValue;
                    return;

                    case 10:
                    this.GeneralUse = fieldValue;
                    return;

                    case 11:
                    this.GeneralUseD = fieldValue;
                    return;

                    case 12:
                    this.AreaofRelease = fieldValue;
                    return;

                    case 13:
                    this.AreaOfReleaseD = fieldValue;
                    return;

                    case 14:
                    this.LevelofRelease = fieldValue;
                    return;

                    case 15:
                    this.LevelOfReleaseD = fieldValue;
                    return;

                    case 16:
                    this.ReleaseFactor1 = fieldValue;
                    return;

                    case 17:
                    this.ReleaseFactor1D = fieldValue;
                    return;

                    case 18:
                    this.ReleaseFactor2 = fieldValue;
                    return;

                    case 19:
                    this.ReleaseFactor2D = fieldValue;
                    return;

                    case 20:
                    this.ReleaseFactor3 = fieldValue;
                    return;

                    case 21:
                    this.ReleaseFactor3D = fieldValue;
                    return;

                    case 22:
                    this.EquipmentInvolved = fieldValue;
                    return;

                    case 23:
                    this.EquipmentInvolvedD = fieldValue;
                    return;

                    case 24:
                    this.Disposition = fieldValue;
                    return;

                    case 25:
                    this.DispositionD = fieldValue;
                    return;

                    case 26:
                    this.NumberOfChem = fieldValue;
                    return;

                    case 27:
                    this.Weather = fieldValue;
                    return;

                    case 28:
                    this.WeatherD = fieldValue;
                    return;

                    case 29:
                    this.Temperature = fieldValue;
                    return;

                    case 30:
                    this.NumFSInjuries = fieldValue;
                    return;

                    case 31:
                    this.NumCivInjuries = fieldValue;
                    return;

                    case 32:
                    this.NumFSFatal = fieldValue;
                    return;

                    case 33:
                    this.NumCivFatal = fieldValue;
                    return;

                    case 34:
                    this.RefPerson1 = fieldValue;
                    return;

                    case 35:
                    this.RefPerson1D = fieldValue;
                    return;

                    case 36:
                    this.Ref1 = fieldValue;
                    return;

                    case 37:
                    this.Ref1D = fieldValue;
                    return;

                    case 38:
                    this.RefPerson2 = fieldValue;
                    return;

                    case 39:
                    this.RefPerson2D = fieldValue;
                    return;

                    case 40:
                    this.Ref2 = fieldValue;
                    return;

                    case 41:
                    this.Ref2D = fieldValue;
                    return;

                    case 42:
                    this.ModifiedDate = fieldValue;
                    return;

                    case 43:
                    this.ModifiedTime = fieldValue;
                    return;

                    case 44:
                    this.ModifiedID = fieldValue;
                    return;

                    case 45:
                    this.Filler = fieldValue;
                    return;

                    case 46:
                    this.TextLine = fieldValue;
                    return;

                    case 47:
                    this.VarPortion = fieldValue;
                    return;

            }
        }

        /// <summary>
        /// Empties every field through its setter. Fixed fields become runs of spaces as wide as
        /// the field, or "" when AutoTrimFields is on, and VarPortion becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record's contents into this one by passing its serialised buffer through
        /// this object's tRecBuffer setter. The copy therefore takes this object's AutoTrimFields
        /// mode, not the source's. A null source, a source of another type, or any exception leaves
        /// this record emptied instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares short type names only, without the namespace.
                    string objType = sourceRecObj.GetType().Name;
                    if (objType == this.GetType().Name)
                    {
						// Reads the source's tRecBuffer through this type's property. If an object
						// of a different type happens to share the name, GetValue throws and the
						// catch below empties this record.
						this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first GetField read fail, so every
                        // field is set from "".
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
                // Any failure during the copy, whether reading the source or parsing its buffer,
                // ends with this record emptied rather than half-copied.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Non-Data Field Methods

        /// <summary>
        /// Used only for values that already fit the width. In trim mode, Trim removes both leading
        /// and trailing whitespace, so " A" in a 2-character field is stored as "A". Otherwise the
        /// value is padded on the right, so "A" becomes "A ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion
        #region Buffer Maintenance Methods

        /// <summary>
        /// Must run before a series of AddToRecord calls, which only ever append.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width but never shortens a longer string. Zero
        /// or a negative length appends the text as is. For example, ("AB", 5) adds "AB   ", and
        /// ("AB", -1) adds "AB".
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it. A length of
        /// zero or less returns everything that is left. Once the cursor is -1, every call returns
        /// "".
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, with the cursor at 21, a width-2 read returns characters 20
                        // and 21 (0-based) and moves the cursor to 23.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A read that ends exactly at the last character also marks the input as
                        // used up. For a 1167-character record, TextLine moves the cursor to 1168,
                        // which is greater than 1167, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // Takes the remainder and marks the input as used up.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the input is null or too short for the requested width. The partial
                // field is discarded, and this call and every later one return "".
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the built record, padded with spaces to at least smallestLength. For example, a
        /// 1100-character build with smallestLength 1167 gets 67 spaces. A build that is already
        /// long enough, or a smallestLength of zero or less, returns the build unchanged and never
        /// cut.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
        #endregion
    }
}
