/*
 * Holds a three-character PaneType followed by a free-length VarPortion and converts them to and
 * from one text record. tRecBuffer walks field numbers 0 and 1 through the switch methods.
 * PaneType is padded or sliced at width 3, while VarPortion, chosen by its name, is appended whole
 * or taken as the entire remainder. Building uses PrepAddToRecord, AddToRecord and GetRecord on
 * _recordToBuild. Splitting uses PrepGetField and GetField on a shared cursor, so PaneType has to
 * be read before VarPortion.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
    #region Disable Code Analysis
    #pragma warning disable 1591, 1573, 162
    #endregion

	#region ConThemePaneString
	[Serializable]
	public class ConThemePaneString : IDisposable, IZalveroCommonObject {
		#region Declarations
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position in _recordToSplit; it becomes -1 once the rest of the record has
		/// been taken.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Covers only the PaneType width. GetRecord pads a shorter record to 3, and VarPortion
		/// adds any length beyond that.
		/// </summary>
		private readonly short _fixedRecordLength = 3;
		private readonly int _fieldCount = 2;

		private string _paneType = string.Empty;
		private string _varPortion = string.Empty;

		public ConThemePaneString() {
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {
			if(!_disposed) {
				_disposed = true;
			}
		}
		#endregion			//Declarations, Disables, Constructors/Deconstructors

		#region ConThemePaneString - Properties 1/2 - Public Only
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// Assigning the buffer its own value runs PaneType through its setter again under
				// the new trim mode. VarPortion comes back unchanged, since its setter neither
				// pads nor trims.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount {
			get { return _fieldCount; }
		}

		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer {
			get {
				string returnRetVal = string.Empty;
				PrepAddToRecord();
				for(Int16 i = 0; i <= (tFieldCount - 1); i++) {
					if(tFieldName(i) != "VarPortion") {
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if(tFieldName(i) == "VarPortion") {
						// VarPortion goes in as given, with no padding, so the record length is 3
						// plus its length.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// A record is always at least three characters, because PaneType is padded to 3
				// even when empty.
				returnRetVal = GetRecord(tFixedRecLen);
				return returnRetVal;
			}
			set {
				PrepGetField(value);
				for(Int16 i = 0; i <= (tFieldCount - 1); i++) {
					if(tFieldName(i) != "VarPortion") {
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if(tFieldName(i) == "VarPortion") {
						// For "ABCrest", PaneType gets "ABC" and the cursor moves to 4, so
						// VarPortion gets "rest". For exactly "ABC", the cursor is already -1 and
						// VarPortion becomes empty. For "AB", Substring fails and both fields
						// become empty.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string PaneType {
			get { return _paneType; }
			// Longer values keep their first three characters; shorter ones are padded to 3, or
			// trimmed when AutoTrimFields is on.
			set { _paneType = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		public string VarPortion {
			get { return _varPortion; }
			// Stored exactly as given, with no cap, trim or padding.
			set { _varPortion = value; }
		}
		#endregion			//ConThemePaneString - Properties 1/2 - Public Only

		#region ConThemePaneString - Methods 1/3 - Public Only
        #region tFieldName
        public string tFieldName(short fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return "PaneType";
				case 1:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}
        #endregion         //tFieldName

        #region tFieldByName
        public short tFieldByName(string fieldName) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldName) {
					case "PaneType":
					return 0;
					case "VarPortion":
					return 1;
				default:
					return -1;
			}
		}
        #endregion         //tFieldByName

        #region tFieldStartPosition
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return 0;
				case 1:
					// VarPortion starts right after the three PaneType characters.
					return 3;
				default:
					return 0;
			}
		}
        #endregion         //tFieldStartPosition

        #region tFieldLength
        public Int16 tFieldLength(Int16 fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return 3;
				case 1:
					// Only reported as a width. tRecBuffer passes -1 for VarPortion and reads the
					// whole remainder instead of 16381 characters.
					return 16381;
				default:
					return 0;
			}
		}
        #endregion         //tFieldLength

        #region tGetFieldValue
        public string tGetFieldValue(short fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
					case 0:
					return PaneType;
					case 1:
					return VarPortion;
				default:
					return string.Empty;
			}
		}
        #endregion         //tGetFieldValue

        #region tSetFieldValue
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					PaneType = fieldValue;
					break;
				case 1:
					VarPortion = fieldValue;
					break;
			}
		}
        #endregion         //tSetFieldValue

        #region tClearRec
        public void tClearRec() {
			//DO NOT REMOVE THIS METHOD
			for(short i = 0; i <= tFieldCount; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}
        #endregion         //tClearRec

        #region tClone
        public void tClone(object sourceRecObj) {
			//DO NOT REMOVE THIS METHOD
			try {
				if(sourceRecObj != null) {
					// Only short type names are compared, and the source's buffer is read by
					// reflection. Any other case or an exception assigns an empty buffer, leaving
					// PaneType blank and VarPortion empty.
					if(sourceRecObj.GetType().Name == GetType().Name) {
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else {
						tRecBuffer = string.Empty;
					}
				}
				else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}
        #endregion         //tClone
		#endregion			//ConThemePaneString - Methods 1/3 - Public Only

		#region ConThemePaneString - Methods 2/3 - Private Only
        #region Methods 2-A/3 - Private, not IZalveroCommonObject

        #region GetAutoTrimmedField
        /// <summary>
        /// Trims when trimming is on, otherwise pads to fieldLength. It is used only for PaneType,
        /// since VarPortion bypasses it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
			//DO NOT REMOVE THIS METHOD
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}
        #endregion         //GetAutoTrimmedField

        #region PrepAddToRecord
        private void PrepAddToRecord() {
			//DO NOT REMOVE THIS METHOD
			_recordToBuild = string.Empty;
		}
        #endregion         //PrepAddToRecord

        #region AddToRecord
        private void AddToRecord(string field, Int16 fieldLength) {
			//DO NOT REMOVE THIS METHOD
			if(fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			}
			else {
				_recordToBuild += field;
			}
		}
        #endregion         //AddToRecord

        #region PrepGetField
        private void PrepGetField(string entireRecord ) {
			//DO NOT REMOVE THIS METHOD
			_recordToSplit	= entireRecord;
			_nextStartField	= 1;
		}
        #endregion         //PrepGetField

        #region GetField
        /// <summary>
        /// With fieldLength -1, the call takes everything after the cursor and ends the split. With
        /// a positive length, it takes exactly that many characters and returns empty if too few
        /// remain.
        /// </summary>
        private string GetField(Int16 fieldLength) {
			//DO NOT REMOVE THIS METHOD
			string returnRetVal = string.Empty;
			try {
				if(_nextStartField > 0) {
					if(fieldLength > 0) {
						returnRetVal	= _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField	+= fieldLength;
						if(_nextStartField > _recordToSplit.Length) {
							_nextStartField	= -1;
						}
					}
					else {
						returnRetVal	= _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField	= -1;
					}
				}
			}
			catch {
				_nextStartField	= -1;
				return string.Empty;
			}
			return returnRetVal;
		}
        #endregion         //GetField

        #region GetRecord
        private string GetRecord(Int16 smallestLength) {
			//DO NOT REMOVE THIS METHOD
			string returnRetVal = string.Empty;
			// Pads only records shorter than smallestLength; a record that includes a VarPortion
			// is returned whole.
			if(_recordToBuild.Length < smallestLength) {
				returnRetVal = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
			}
			else {
				returnRetVal = _recordToBuild;
			}
			return returnRetVal;
		}
        #endregion         //GetRecord

        #endregion			//ConThemePaneString - Methods 2/3 - Private Only
		#endregion			//Region Methods, Disable, Enable
    }
    #endregion

    #region Enable Code Analysis
    #pragma warning restore 1591, 1573, 162
    #endregion
}
