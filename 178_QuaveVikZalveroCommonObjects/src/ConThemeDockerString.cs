/*
 * Holds one three-character LayoutNum value and converts it to and from a fixed-width text record.
 * Number-indexed switch methods give each field's name, width and value, and tRecBuffer walks
 * field numbers 0 to tFieldCount-1 through them. Reading tRecBuffer builds the record in
 * _recordToBuild through PrepAddToRecord, AddToRecord and GetRecord. Assigning tRecBuffer splits
 * the input with PrepGetField and then GetField, which share a cursor, so each sequence must begin
 * with its Prep call.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
    #region Disable Code Analysis
    #pragma warning disable 1591, 1573, 162
    #endregion

	#region ConThemeDockerString
	[Serializable]
	public class ConThemeDockerString : IDisposable, IZalveroCommonObject {
		#region Declarations
		/// <summary>
		/// Set by the first Dispose call; later calls change nothing, and no other state is
		/// released.
		/// </summary>
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit; -1 means the record is
		/// used up and later GetField calls return empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Equals the width of the single field, and LayoutNum is capped at 3 and padded to 3 when
		/// built, so a built record is always three characters.
		/// </summary>
		private readonly short _fixedRecordLength = 3;
		private readonly int _fieldCount = 1;

		private string _layoutNum = string.Empty;

		public ConThemeDockerString() {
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

		#region ConThemeDockerString - Properties 1/2 - Public Only
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// Assigning the buffer its own value runs every field through its setter again
				// under the new trim mode. With trimming turned on, a stored "AB " is read back
				// and trimmed to "AB".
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
						// Padding to tFieldLength here keeps the layout fixed even when trimming
						// stored a shorter value: a stored "AB" is written as "AB ".
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if(tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// A shorter result is padded to tFixedRecLen; a longer one is never cut.
				returnRetVal = GetRecord(tFixedRecLen);
				return returnRetVal;
			}
			set {
				PrepGetField(value);
				for(Int16 i = 0; i <= (tFieldCount - 1); i++) {
					if(tFieldName(i) != "VarPortion") {
						// "XYZ123" gives LayoutNum "XYZ" and moves the cursor to 4. A
						// two-character input makes GetField fail, so LayoutNum becomes blank.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if(tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string LayoutNum {
			get { return _layoutNum; }
			// Values longer than three characters keep their first three. Shorter ones go through
			// GetAutoTrimmedField, so "7" is stored as "7  " with trimming off and as "7" with it
			// on. A null value throws, because Length is read first.
			set { _layoutNum = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
		}
		#endregion			//ConThemeDockerString - Properties 1/2 - Public Only

		#region ConThemeDockerString - Methods 1/3 - Public Only
        #region tFieldName
        public string tFieldName(short fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return "LayoutNum";
				default:
					return string.Empty;
			}
		}
        #endregion         //tFieldName

        #region tFieldByName
        /// <summary>
        /// Any name other than LayoutNum gives -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldName) {
					case "LayoutNum":
					return 0;
				default:
					return -1;
			}
		}
        #endregion         //tFieldByName

        #region tFieldStartPosition
        /// <summary>
        /// Offsets are 0-based. The tRecBuffer code reads fields in sequence and does not consult
        /// them.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return 0;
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
					return LayoutNum;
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
					LayoutNum = fieldValue;
					break;
			}
		}
        #endregion         //tSetFieldValue

        #region tClearRec
        public void tClearRec() {
			//DO NOT REMOVE THIS METHOD
			for(short i = 0; i <= (tFieldCount - 1); i++) {
				// The setter still pads, so with trimming off LayoutNum ends as three spaces
				// rather than empty.
				tSetFieldValue(i, string.Empty);
			}
		}
        #endregion         //tClearRec

        #region tClone
        public void tClone(object sourceRecObj) {
			//DO NOT REMOVE THIS METHOD
			try {
				if(sourceRecObj != null) {
					// Only the short type name is compared, and the source's buffer is read by
					// reflection. A null source, a name mismatch or any exception clears this
					// record by assigning an empty buffer.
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
		#endregion			//ConThemeDockerString - Methods 1/3 - Public Only

		#region ConThemeDockerString - Methods 2/3 - Private Only
        #region Methods 2-A/3 - Private, not IZalveroCommonObject

        #region GetAutoTrimmedField
        /// <summary>
        /// Trims both ends when trimming is on; otherwise pads on the right to fieldLength. It
        /// never shortens a value, so callers cap the length first.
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
        /// <summary>
        /// Every caller here passes -1, so the text is appended as given and the caller does the
        /// padding.
        /// </summary>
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
        /// Returns fieldLength characters from the cursor and advances it, or returns the whole
        /// remainder when fieldLength is not positive. If the record is too short, Substring
        /// throws, the cursor becomes -1 and empty is returned.
        /// </summary>
        private string GetField(Int16 fieldLength) {
			//DO NOT REMOVE THIS METHOD
			string returnRetVal = string.Empty;
			try {
				if(_nextStartField > 0) {
					if(fieldLength > 0) {
						returnRetVal	= _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField	+= fieldLength;
						// For a three-character record the cursor reaches 4, which exceeds the
						// length of 3, so the record is marked used up.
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
			if(_recordToBuild.Length < smallestLength) {
				returnRetVal = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
			}
			else {
				returnRetVal = _recordToBuild;
			}
			return returnRetVal;
		}
        #endregion         //GetRecord

        #endregion			//ConThemeDockerString - Methods 2/3 - Private Only
		#endregion			//Region Methods, Disable, Enable
    }
    #endregion

    #region Enable Code Analysis
    #pragma warning restore 1591, 1573, 162
    #endregion
}
