using System;
using System.Reflection;
using System.Collections;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Object supporting PD Haz-Mat ChemCode.
	/// </summary>
	[Serializable]
	public class ChemCode : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject {
		#region Class Constructor(s)
		/// <summary>
		/// Class Constructor.
		/// </summary>
		public ChemCode() {
		}
		#endregion

		#region Manages this object's purging (dumping it's own references) functionality. 
		private bool _disposed = false;
		/// <summary>
		/// Implement Dispose.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Manage the Dispose call.
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing) {
			if (!_disposed) {
				// Don't Dispose Anything!
			}
			_disposed = true;
		}
		#endregion

		#region Record-Level Members
		#region Object Members
		private bool _autoTrimFields = false;
		/// <summary>
		/// Indicate whether the object's 'getter' or 'setter' will automatically, constantly change the length of the record contents or tRecBuffer. (Default=False.)
		/// </summary>
		public bool AutoTrimFields {
			get { 
				return _autoTrimFields;
			}
			set {
				// The flag is set before the round trip below so that every field is re-parsed
				// with the new setting. Turning it on trims values such as ModifiedID "SYSTEM " to
				// "SYSTEM".
				_autoTrimFields = value;
				// Force the re-assessment of the field lengths by setting the 'setter' = to the 'getter'!
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		// Make available the number of fields in this record.
		private int _fieldCount = 7;
		/// <summary>
		/// Get the number of fields contained in this object.
		/// </summary>
		public int tFieldCount {
			get { 
				// This must match the seven cases (0 to 6) in the field switches.
				return _fieldCount;
			}
		}

		// Make available the two possible record lengths.
		private short _fixedRecordLength = 102;
		/// <summary>
		/// Get the fixed record length as defined in documentation.
		/// </summary>
		public short tFixedRecLen {
			get { 
				// 102 = 1 + 2 + 30 + 8 + 4 + 7 + 50, the sum of tFieldLength; Filler starts at 52
				// and ends at 102.
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// This property sets/gets the "record string", a continuous stream of fields that are as long as the fields are (i.e., not variable in length).
		/// </summary>
		public string tRecBuffer {
			get { 
				string returnValue = string.Empty;
				PrepAddToRecord();
				for (short x = 0; x <= (tFieldCount - 1); x ++){
					// Check to ensure that trailing blanks are not added on the 'VarPortion' field.
					if (tFieldName(x) != "VarPortion"){
						// Padding each value to its width keeps later offsets fixed when fields
						// are stored trimmed. Since every setter caps its field, the result is
						// always 102 characters.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)),-1);
					}else if (tFieldName(x) == "VarPortion"){
						AddToRecord(tGetFieldValue(x),-1);
					}
				}
				// Make sure that if a fix length is passed, the resulting buffer will be that length or more.
				return GetRecord(this.tFixedRecLen);
			}
			set {
				PrepGetField(value);
				for (short x = 0; x <= (tFieldCount - 1); x ++){
					 // Check to ensure that trailing blanks are not added on the 'VarPortion' field.
					if (tFieldName(x) != "VarPortion") {
						// Reading stops at the first field the input cannot fill. A 40-character
						// record fills Table, Keycode and Desc (ending at 33), but ModifiedDate
						// (offset 33, width 8, needing 41 characters) and everything after it come
						// back empty.
						tSetFieldValue(x,GetField(tFieldLength(x)));
					}else if (tFieldName(x) == "VarPortion") {
						tSetFieldValue(x,GetField(-1));
					}
				}
			}
		}
		#endregion

		#region Individual Field Support
	#region General Members

		// Storage Declarations
		/// <summary>
		/// The first level tag, e.g. "1", "7", "8", "A", "H", "S", "L", "5"
		/// </summary>
		private string _table = string.Empty;
		/// <summary>
		/// The first level tag, e.g. "1", "7", "8", "A", "H", "S", "L", "5"
		/// </summary>
		public string Table {
			get { 
				return _table;
			}
			set {
				// Longer input keeps only its first character. A blank one stays blank with
				// trimming off and becomes empty with it on.
				if (value.Length > 1){
					 _table = value.Substring(0,1);
				}else{
					 _table = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The second level tag, e.g. "0", "SP", "LE", "CI", "3Y", "AE"
		/// </summary>
		private string _keycode = string.Empty;
		/// <summary>
		/// The second level tag, e.g. "0", "SP", "LE", "CI", "3Y", "AE"
		/// </summary>
		public string Keycode {
			get { 
				return _keycode;
			}
			set {
				// A null value throws. A one-character code such as "0" is stored as "0 " unless
				// AutoTrimFields is on, so it must be compared with that padding in mind.
				if (value.Length > 2){
					 _keycode = value.Substring(0,2);
				}else{
					 _keycode = GetAutoTrimmedField(value,2);
				}
			}
		}
		/// <summary>
		/// The description corresponding to the first and second levels, e.g. "Code for Table 1 (Tank Piping)", "Code for Table 8 (Location Stored)", "Code for Table 5 (UOM - Quantity)", " Hospitalization"
		/// </summary>
		private string _desc = string.Empty;
		/// <summary>
		/// The description corresponding to the first and second levels, e.g. "Code for Table 1 (Tank Piping)", "Code for Table 8 (Location Stored)", "Code for Table 5 (UOM - Quantity)", " Hospitalization"
		/// </summary>
		public string Desc {
			get { 
				return _desc;
			}
			set {
				if (value.Length > 30){
					 _desc = value.Substring(0,30);
				}else{
					 _desc = GetAutoTrimmedField(value,30);
				}
			}
		}
		/// <summary>
		/// The date this record was last accessed/updated, e.g. "20010815", "20020513"
		/// </summary>
		private string _modifiedDate = string.Empty;
		/// <summary>
		/// The date this record was last accessed/updated, e.g. "20010815", "20020513"
		/// </summary>
		public string ModifiedDate {
			get { 
				return _modifiedDate;
			}
			set {
				// The date is kept as eight characters of text, such as "20010815". Nothing here
				// checks that it forms a valid date.
				if (value.Length > 8){
					 _modifiedDate = value.Substring(0,8);
				}else{
					 _modifiedDate = GetAutoTrimmedField(value,8);
				}
			}
		}
		/// <summary>
		/// The time this record was last accessed/updated, e.g. "0933", "1711"
		/// </summary>
		private string _modifiedTime = string.Empty;
		/// <summary>
		/// The time this record was last accessed/updated, e.g. "0933", "1711"
		/// </summary>
		public string ModifiedTime {
			get { 
				return _modifiedTime;
			}
			set {
				if (value.Length > 4){
					 _modifiedTime = value.Substring(0,4);
				}else{
					 _modifiedTime = GetAutoTrimmedField(value,4);
				}
			}
		}
		/// <summary>
		/// The ID/Username of the person who accessed/updated this record, e.g. "SYSTEM "
		/// </summary>
		private string _modifiedID = string.Empty;
		/// <summary>
		/// The ID/Username of the person who accessed/updated this record, e.g. "SYSTEM "
		/// </summary>
		public string ModifiedID {
			get { 
				return _modifiedID;
			}
			set {
				if (value.Length > 7){
					 _modifiedID = value.Substring(0,7);
				}else{
					 _modifiedID = GetAutoTrimmedField(value,7);
				}
			}
		}
		/// <summary>
		/// First two lines of the Narrative
		/// </summary>
		private string _filler = string.Empty;
		/// <summary>
		/// First two lines of the Narrative
		/// </summary>
		public string Filler {
			get { 
				return _filler;
			}
			set {
				if (value.Length > 50){
					 _filler = value.Substring(0,50);
				}else{
					 _filler = GetAutoTrimmedField(value,50);
				}
			}
		}
	#endregion
	#endregion
#endregion

		#region Implementation of IZalveroCommonObject.
		/// <summary>
		/// Given a known offset, return the corresponding field's name.
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>The name (String) of the field found at the position supplied.</returns>
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return "Table";
				case 1: return "Keycode";
				case 2: return "Desc";
				case 3: return "ModifiedDate";
				case 4: return "ModifiedTime";
				case 5: return "ModifiedID";
				case 6: return "Filler";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Given a known name, return the corresponding field's offset number.
		/// </summary>
		/// <param name="fieldName">The Name of the field for which the ordinal position is to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "Table": return 0;
				case "Keycode": return 1;
				case "Desc": return 2;
				case "ModifiedDate": return 3;
				case "ModifiedTime": return 4;
				case "ModifiedID": return 5;
				case "Filler": return 6;
				default: return -1;
			}
		}

		/// <summary>
		/// Given a known field number, return the corresponding field's starting location.
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldStartPosition(short fieldNumber) {
			// Starts are 0-based offsets, each the previous start plus the previous width. An
			// unknown number returns 0, the same as field 0.
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 1;
				case 2: return 3;
				case 3: return 33;
				case 4: return 41;
				case 5: return 45;
				case 6: return 52;
				default: return 0;
			}
		}

		/// <summary>
		/// Given a known field number, return the corresponding field's starting location.
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldLength(short fieldNumber) {
			// These widths must match the setter limits and sum to tFixedRecLen (102).
			switch (fieldNumber) {
				case 0: return 1;
				case 1: return 2;
				case 2: return 30;
				case 3: return 8;
				case 4: return 4;
				case 5: return 7;
				case 6: return 50;
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the value of any field based upon its number (index).
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>A short type number value indicating the index position in the memberArray, a "0 Index based ArrayList".</returns>
		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return Table;
				case 1: return Keycode;
				case 2: return Desc;
				case 3: return ModifiedDate;
				case 4: return ModifiedTime;
				case 5: return ModifiedID;
				case 6: return Filler;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of any given field by its position number (0 Index Based).
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be set.</param>
		/// <param name="fieldValue">The new value with which the field should be set.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0: Table = fieldValue; break;
				case 1: Keycode = fieldValue; break;
				case 2: Desc = fieldValue; break;
				case 3: ModifiedDate = fieldValue; break;
				case 4: ModifiedTime = fieldValue; break;
				case 5: ModifiedID = fieldValue; break;
				case 6: Filler = fieldValue; break;
				default: break;
			}
		}

		/// <summary>
		/// Sets all Public Properties (Fields) in the object to an empty string value.
		/// </summary>
		public void tClearRec() {
			for (short x = 0; x <= (tFieldCount - 1); x++) {
				// Fields become blanks of their width with trimming off, or empty strings with it
				// on; tRecBuffer is 102 blanks either way.
				tSetFieldValue(x,string.Empty);
			}
		}

		/// <summary>
		/// Clone the source object passed in by assigning the contents of its 'tRecBuffer' to its 'tRecBuffer' property.
		/// </summary>
		/// <param name="sourceRecObj">The referenced instance of an object from which calling object's properties are set to corresponding values from the source object.</param>
		public void tClone(object sourceRecObj) {    // Only set tRecBuffer if source object is of same type as this object!
			try{
				if (sourceRecObj != null){
					// Only the simple type name is compared, and any failure in the copy leaves
					// every field blank instead of throwing.
					if (sourceRecObj.GetType().Name == this.GetType().Name){
						// Copying through the fixed-length string re-applies this object's
						// AutoTrimFields setting to each field.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
					} else {
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			}catch{
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region String Trim method for report properties.
		private string GetAutoTrimmedField(string fieldValue, short fieldLength){
			if (_autoTrimFields){
				return fieldValue.Trim();
			}else{
				return fieldValue.PadRight(fieldLength);
			}
		}
		#endregion

		// Internal members referenced by private methods that build and parse the 'record string'!
		#region Internal members that help prepare the 'record string'.
		private string _recordToBuild;
		private void PrepAddToRecord(){
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field,short fieldLength){  
			if (fieldLength > 0){
				_recordToBuild += field.PadRight(fieldLength);
			}else{
				_recordToBuild += field;
			}
		}
		#endregion

		#region Internal members that help parse the 'record string'.
		private string _recordToSplit;
		private short _nextStartField;
		private void PrepGetField(string entireRecord){
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(short fieldLength){
			string returnValue = string.Empty;
			try{
				if (_nextStartField > 0){
					if (fieldLength > 0){
						// The 1-based cursor is shifted to Substring's 0-based index. A slice past
						// the end throws and is caught below, ending the parse.
						returnValue = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Check to detect whether fixed length when passed less than remaining.
						if (_nextStartField > _recordToSplit.Length){
							_nextStartField = -1;
						}
					}else{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}catch{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}
		private string GetRecord(short smallestLength){  
			string recordReturned = string.Empty;
			// Build the record to be returned from the _recordToBuild, and padd it if it hasn't met required length.
			if (_recordToBuild.Length < smallestLength){
				// Padd the returned value only if var length type passed in.
				if (smallestLength > 0){
					// Padding yields exactly smallestLength characters, and a longer build is
					// returned uncut.
					recordReturned = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}else{
					recordReturned = _recordToBuild;
				}
			}else{
				recordReturned = _recordToBuild;
			}
			// Return the record constructed.
			return recordReturned;
		}

		#endregion
	} // End of the Record Object Class "ChemCode"
}
