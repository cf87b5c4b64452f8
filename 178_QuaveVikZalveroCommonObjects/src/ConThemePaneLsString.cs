/*
 * Holds eight settings and converts them to and from a 708-character fixed-width record. The
 * settings are three one-character flags, two 50-character tab lists, 100-character column
 * positions, 500-character column widths and a five-character GroupBy. Switch methods map each
 * field number from 0 to 7 to its name, width, offset and property. Reading tRecBuffer
 * concatenates the padded values through PrepAddToRecord, AddToRecord and GetRecord. Assigning
 * tRecBuffer slices the input with PrepGetField and successive GetField calls on one shared
 * cursor, so a field is read correctly only if every field before it was complete.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
    #region Disable Code Analysis
    #pragma warning disable 1591, 1573, 162
    #endregion

	#region ConThemePaneLsString
	[Serializable]
	public class ConThemePaneLsString : IDisposable, IZalveroCommonObject {
		#region Declarations
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// 1-based cursor into _recordToSplit that GetField advances field by field; -1 marks the
		/// record as used up.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Sum of the widths 1+50+50+100+500+1+5+1 = 708. Each property is capped at its width and
		/// padded when built, so a built record is exactly this long.
		/// </summary>
		private readonly short _fixedRecordLength = 708;
		/// <summary>
		/// Bounds the loops in tRecBuffer and tClearRec, which run from 0 to tFieldCount-1, so it
		/// has to agree with the cases in the switch methods.
		/// </summary>
		private readonly int _fieldCount = 8;

		private string _showTitleYN = string.Empty;
		private string _serviceTabs = string.Empty;
		private string _statusTabs = string.Empty;
		private string _columnPositions = string.Empty;
		private string _columnWidths = string.Empty;
		private string _groupItemsYN = string.Empty;
		private string _groupBy = string.Empty;
		private string _showEmptyGroupsYN = string.Empty;

		public ConThemePaneLsString() {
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

		#region ConThemePaneLsString - Properties 1/2 - Public Only
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// Assigning the buffer its own value runs every field through its setter again
				// under the new mode. With trimming turned on, padded values such as "Y" followed
				// by spaces come back trimmed.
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
						// No field here is named VarPortion, so every value is padded to its
						// width. The value is also appended in field-number order, which fixes its
						// offset.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if(tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// A full build is already 708 characters, so the padding here only matters if the
				// field widths change.
				returnRetVal = GetRecord(tFixedRecLen);
				return returnRetVal;
			}
			set {
				PrepGetField(value);
				for(Int16 i = 0; i <= (tFieldCount - 1); i++) {
					if(tFieldName(i) != "VarPortion") {
						// Fields are cut one after another from the cursor. A 600-character input
						// fails at ColumnWidths, because Substring(201, 500) needs at least 701
						// characters. ColumnWidths and all later fields are then read as empty.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if(tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string ShowTitleYN {
			get { return _showTitleYN; }
			// The three flags keep only their first character; an empty value becomes one space
			// unless trimming is on.
			set { _showTitleYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		public string ServiceTabs {
			get { return _serviceTabs; }
			set { _serviceTabs = value.Length > 50 ? value.Substring(0, 50) : GetAutoTrimmedField(value, 50); }
		}
		public string StatusTabs {
			get { return _statusTabs; }
			set { _statusTabs = value.Length > 50 ? value.Substring(0, 50) : GetAutoTrimmedField(value, 50); }
		}
		public string ColumnPositions {
			get { return _columnPositions; }
			set { _columnPositions = value.Length > 100 ? value.Substring(0, 100) : GetAutoTrimmedField(value, 100); }
		}
		public string ColumnWidths {
			get { return _columnWidths; }
			// A 600-character value keeps its first 500 characters. A shorter one is padded to
			// 500, or trimmed when AutoTrimFields is on.
			set { _columnWidths = value.Length > 500 ? value.Substring(0, 500) : GetAutoTrimmedField(value, 500); }
		}
		public string GroupItemsYN {
			get { return _groupItemsYN; }
			set { _groupItemsYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		public string GroupBy {
			get { return _groupBy; }
			set { _groupBy = value.Length > 5 ? value.Substring(0, 5) : GetAutoTrimmedField(value, 5); }
		}
		public string ShowEmptyGroupsYN {
			get { return _showEmptyGroupsYN; }
			set { _showEmptyGroupsYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
		}
		#endregion			//ConThemePaneLsString - Properties 1/2 - Public Only

		#region ConThemePaneLsString - Methods 1/3 - Public Only
        #region tFieldName
        /// <summary>
        /// Numbers outside 0 to 7 return empty.
        /// </summary>
        public string tFieldName(short fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return "ShowTitleYN";
				case 1:
					return "ServiceTabs";
				case 2:
					return "StatusTabs";
				case 3:
					return "ColumnPositions";
				case 4:
					return "ColumnWidths";
				case 5:
					return "GroupItemsYN";
				case 6:
					return "GroupBy";
				case 7:
					return "ShowEmptyGroupsYN";
				default:
					return string.Empty;
			}
		}
        #endregion         //tFieldName

        #region tFieldByName
        /// <summary>
        /// Unknown names return -1, which no other method here accepts as a valid field number.
        /// </summary>
        public short tFieldByName(string fieldName) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldName) {
					case "ShowTitleYN":
					 return 0;
					case "ServiceTabs":
					 return 1;
					case "StatusTabs":
					 return 2;
					case "ColumnPositions":
					 return 3;
					case "ColumnWidths":
					 return 4;
					case "GroupItemsYN":
					 return 5;
					case "GroupBy":
					 return 6;
					case "ShowEmptyGroupsYN":
					 return 7;
				default:
					return -1;
			}
		}
        #endregion         //tFieldByName

        #region tFieldStartPosition
        /// <summary>
        /// 0-based offsets, each equal to the previous offset plus the previous width. For example,
        /// ColumnWidths starts at 101+100 = 201 and GroupItemsYN at 201+500 = 701.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 51;
				case 3:
					return 101;
				case 4:
					return 201;
				case 5:
					return 701;
				case 6:
					return 702;
				case 7:
					return 707;
				default:
					return 0;
			}
		}
        #endregion         //tFieldStartPosition

        #region tFieldLength
        /// <summary>
        /// These widths match the caps in the property setters, and tRecBuffer uses them both to
        /// pad and to slice.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					return 1;
				case 1:
					return 50;
				case 2:
					return 50;
				case 3:
					return 100;
				case 4:
					return 500;
				case 5:
					return 1;
				case 6:
					return 5;
				case 7:
					return 1;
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
					return ShowTitleYN;
					case 1:
					return ServiceTabs;
					case 2:
					return StatusTabs;
					case 3:
					return ColumnPositions;
					case 4:
					return ColumnWidths;
					case 5:
					return GroupItemsYN;
					case 6:
					return GroupBy;
					case 7:
					return ShowEmptyGroupsYN;
				default:
					return string.Empty;
			}
		}
        #endregion         //tGetFieldValue

        #region tSetFieldValue
        /// <summary>
        /// Field numbers outside 0 to 7 are ignored without error.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
			//DO NOT REMOVE THIS METHOD
			switch(fieldNumber) {
				case 0:
					ShowTitleYN = fieldValue;
					break;
				case 1:
					ServiceTabs = fieldValue;
					break;
				case 2:
					StatusTabs = fieldValue;
					break;
				case 3:
					ColumnPositions = fieldValue;
					break;
				case 4:
					ColumnWidths = fieldValue;
					break;
				case 5:
					GroupItemsYN = fieldValue;
					break;
				case 6:
					GroupBy = fieldValue;
					break;
				case 7:
					ShowEmptyGroupsYN = fieldValue;
					break;
			}
		}
        #endregion         //tSetFieldValue

        #region tClearRec
        public void tClearRec() {
			//DO NOT REMOVE THIS METHOD
			for(short i = 0; i <= (tFieldCount - 1); i++) {
				// Each setter pads an empty string to its width, so with trimming off the fields
				// become spaces rather than empty strings.
				tSetFieldValue(i, string.Empty);
			}
		}
        #endregion         //tClearRec

        #region tClone
        public void tClone(object sourceRecObj) {
			//DO NOT REMOVE THIS METHOD
			try {
				if(sourceRecObj != null) {
					// Compares only short type names and reads the source's tRecBuffer by
					// reflection. A null source, a different name or any exception instead assigns
					// an empty buffer, which blanks every field.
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
		#endregion			//ConThemePaneLsString - Methods 1/3 - Public Only

		#region ConThemePaneLsString - Methods 2/3 - Private Only
        #region Methods 2-A/3 - Private, not IZalveroCommonObject

        #region GetAutoTrimmedField
        /// <summary>
        /// Either trims both ends or pads on the right to fieldLength, never both; capping longer
        /// values is left to the caller.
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
				// This branch is never taken here, since tRecBuffer always passes -1.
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
        /// After a failure the cursor stays -1, so every later field in the same pass gets an empty
        /// string.
        /// </summary>
        private string GetField(Int16 fieldLength) {
			//DO NOT REMOVE THIS METHOD
			string returnRetVal = string.Empty;
			try {
				if(_nextStartField > 0) {
					if(fieldLength > 0) {
						returnRetVal	= _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField	+= fieldLength;
						// After the last field of a full record the cursor is 709, past length
						// 708, so it becomes -1.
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
			// Pads a short record up to smallestLength but returns a longer one unchanged.
			if(_recordToBuild.Length < smallestLength) {
				returnRetVal = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
			}
			else {
				returnRetVal = _recordToBuild;
			}
			return returnRetVal;
		}
        #endregion         //GetRecord

        #endregion			//ConThemePaneLsString - Methods 2/3 - Private Only
		#endregion			//Region Methods, Disable, Enable
    }
    #endregion

    #region Enable Code Analysis
    #pragma warning restore 1591, 1573, 162
    #endregion
}
