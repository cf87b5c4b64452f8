/*
 * Maps a 158-character fixed-width text record onto twelve string properties and back. Each
 * property setter cuts its value to its column width, or else pads or trims it according to
 * AutoTrimFields. The tRecBuffer getter joins the fields in field-number order, and its setter
 * walks a cursor through an incoming string to cut them out again. The name, length, start, get
 * and set methods are parallel switch tables keyed by the same field number, so their order and
 * widths must agree with the property setters and with _fixedRecordLength. _recordToBuild,
 * _recordToSplit and _nextStartField are scratch state used by one build or parse at a time.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[ Serializable ]
	public class FINALRMS : IDisposable , IZalveroCommonObject
	{
		bool _disposed = false;
		/// <summary>
		/// Defaults to false, so values are stored padded to their full column width until trimming
		/// is switched on.
		/// </summary>
		bool _autoTrimFields;
		String _recordToSplit;
		/// <summary>
		/// This is the 1-based position of the next unread character in _recordToSplit. It becomes
		/// -1 once the record is used up or a cut fails, and from then on GetField returns empty
		/// for every later field.
		/// </summary>
		Int16 _nextStartField;
		String _recordToBuild;

		public bool AutoTrimFields { 
			get { return _autoTrimFields; }
			set { 
				// The flag is set first so that reading and writing back tRecBuffer re-parses the
				// current values under the new mode. For example, with trimming off a stored Troop
				// of "7" comes back as "7  ", and turning trimming on strips that padding again.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		#region "IZalveroCommonObject Support"
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public String tRecBuffer{
			get{
				PrepAddToRecord();
				// No field in this class is named VarPortion, so every field takes the padded
				// branch. The setters already cap each value at its width, so the build is the
				// twelve columns placed side by side.
				for(Int16 fieldNum=0; fieldNum<=this.tFieldCount-1; fieldNum++){
					if (this.tFieldName(fieldNum) != "VarPortion") {
						AddToRecord(tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)),-1);
					} else if (this.tFieldName(fieldNum) == "VarPortion") { 
						AddToRecord(tGetFieldValue(fieldNum),-1);
					}					
				}
				// GetRecord pads a short build up to 158 characters but never shortens a longer
				// one.
				return GetRecord(this.tFixedRecLen);
			} set { 
				// If the record is shorter than the columns it needs, the first out-of-range cut
				// throws inside GetField, and that field and every later one get empty. For
				// example, a 10-character input fills CaseType, Troop and Barracks and leaves
				// DateSealed onward empty, padded to width unless trimming is on. A null value is
				// treated the same way from the first field.
				PrepGetField(value);
				for(Int16 fieldNum=0; fieldNum<=this.tFieldCount-1; fieldNum++){
					if (this.tFieldName(fieldNum) != "VarPortion") {
						tSetFieldValue(fieldNum,(GetField(this.tFieldLength(fieldNum))));
					} else if (this.tFieldName(fieldNum) == "VarPortion") { 
						tSetFieldValue(fieldNum,(GetField(-1)));
					}
				}
			}
		}
		#endregion							// IZalveroCommonObject Support
		
											// Fields:
		Int16 _fixedRecordLength = 158;
		/// <summary>
		/// Loops run from 0 to _fieldCount-1, so this must equal the number of cases in the switch
		/// tables. The 158 above is 2+3+3+8+4+8+4+7+8+4+7+100, the sum of tFieldLength.
		/// </summary>
		int _fieldCount = 12;
		private string _caseType = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _dateSealed = string.Empty;
		private string _timeSealed = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		
		public string CaseType
		{
			get
			{
				return _caseType;
			}
			
			set
			{
			    // Over-long input is cut to width and kept as is, even with AutoTrimFields on, so
			    // " AB" becomes " A". Shorter input goes through GetAutoTrimmedField. A null value
			    // throws on Length. Every setter below follows this pattern with its own width.
			    if (value.Length > 2)
					_caseType = value.Substring(0,2);
				else
					_caseType = GetAutoTrimmedField(value,2);
			}
		}
		public string Troop
		{
			get
			{
				return _troop;
			}
			
			set
			{
			    if (value.Length > 3)
					_troop = value.Substring(0,3);
				else
					_troop = GetAutoTrimmedField(value,3);
			}
		}
		public string Barracks
		{
			get
			{
				return _barracks;
			}
			
			set
			{
			    if (value.Length > 3)
					_barracks = value.Substring(0,3);
				else
					_barracks = GetAutoTrimmedField(value,3);
			}
		}
		public string DateSealed
		{
			get
			{
				return _dateSealed;
			}
			
			set
			{
			    if (value.Length > 8)
					_dateSealed = value.Substring(0,8);
				else
					_dateSealed = GetAutoTrimmedField(value,8);
			}
		}
		public string TimeSealed
		{
			get
			{
				return _timeSealed;
			}
			
			set
			{
			    if (value.Length > 4)
					_timeSealed = value.Substring(0,4);
				else
					_timeSealed = GetAutoTrimmedField(value,4);
			}
		}
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			
			set
			{
			    if (value.Length > 8)
					_createdDate = value.Substring(0,8);
				else
					_createdDate = GetAutoTrimmedField(value,8);
			}
		}
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			
			set
			{
			    if (value.Length > 4)
					_createdTime = value.Substring(0,4);
				else
					_createdTime = GetAutoTrimmedField(value,4);
			}
		}
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			
			set
			{
			    if (value.Length > 7)
					_createdID = value.Substring(0,7);
				else
					_createdID = GetAutoTrimmedField(value,7);
			}
		}
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			
			set
			{
			    if (value.Length > 8)
					_modifiedDate = value.Substring(0,8);
				else
					_modifiedDate = GetAutoTrimmedField(value,8);
			}
		}
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			
			set
			{
			    if (value.Length > 4)
					_modifiedTime = value.Substring(0,4);
				else
					_modifiedTime = GetAutoTrimmedField(value,4);
			}
		}
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			
			set
			{
			    if (value.Length > 7)
					_modifiedID = value.Substring(0,7);
				else
					_modifiedID = GetAutoTrimmedField(value,7);
			}
		}
		public string Filler
		{
			get
			{
				return _filler;
			}
			
			set
			{
			    if (value.Length > 100)
					_filler = value.Substring(0,100);
				else
					_filler = GetAutoTrimmedField(value,100);
			}
		}
		
		// Constructor
		public FINALRMS(){
		}

		// Operation Methods
		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose (Boolean disposing)
		{
			// This only records that disposal happened; there is nothing to release, and later
			// calls do nothing.
			if (! _disposed) {
			_disposed = true;
			} //if disposed
		}//Dispose
		
		
		// Support Methods
		public string tFieldName(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return "CaseType";
				case 1:
					return "Troop";
				case 2:
					return "Barracks";
				case 3:
					return "DateSealed";
				case 4:
					return "TimeSealed";
				case 5:
					return "CreatedDate";
				case 6:
					return "CreatedTime";
				case 7:
					return "CreatedID";
				case 8:
					return "ModifiedDate";
				case 9:
					return "ModifiedTime";
				case 10:
					return "ModifiedID";
				case 11:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// This is the inverse of tFieldName. Names are case-sensitive, and unknown ones give -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName){
			switch (fieldName) {
				case "CaseType":
					return 0;
				case "Troop":
					return 1;
				case "Barracks":
					return 2;
				case "DateSealed":
					return 3;
				case "TimeSealed":
					return 4;
				case "CreatedDate":
					return 5;
				case "CreatedTime":
					return 6;
				case "CreatedID":
					return 7;
				case "ModifiedDate":
					return 8;
				case "ModifiedTime":
					return 9;
				case "ModifiedID":
					return 10;
				case "Filler":
					return 11;
				default:
					return -1;
			}
		}
		/// <summary>
		/// These are zero-based offsets, each the previous start plus the previous length; for
		/// example, DateSealed starts at 2+3+3 = 8. tRecBuffer does not read this table and relies
		/// on field order instead. Out-of-range numbers give 0, the same as field 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 5;
				case 3:
					return 8;
				case 4:
					return 16;
				case 5:
					return 20;
				case 6:
					return 28;
				case 7:
					return 32;
				case 8:
					return 39;
				case 9:
					return 47;
				case 10:
					return 51;
				case 11:
					return 58;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Out-of-range numbers give 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return 2;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 7;
				case 8:
					return 8;
				case 9:
					return 4;
				case 10:
					return 7;
				case 11:
					return 100;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return this.CaseType;
				case 1:
					return this.Troop;
				case 2:
					return this.Barracks;
				case 3:
					return this.DateSealed;
				case 4:
					return this.TimeSealed;
				case 5:
					return this.CreatedDate;
				case 6:
					return this.CreatedTime;
				case 7:
					return this.CreatedID;
				case 8:
					return this.ModifiedDate;
				case 9:
					return this.ModifiedTime;
				case 10:
					return this.ModifiedID;
				case 11:
					return this.Filler;
				default:
					return String.Empty;
			}
		}
		
		public void tSetFieldValue(Int16 fieldNumber,string fieldValue){
			switch (fieldNumber) {
				case 0:
					this.CaseType = fieldValue;
					break;
				case 1:
					this.Troop = fieldValue;
					break;
				case 2:
					this.Barracks = fieldValue;
					break;
				case 3:
					this.DateSealed = fieldValue;
					break;
				case 4:
					this.TimeSealed = fieldValue;
					break;
				case 5:
					this.CreatedDate = fieldValue;
					break;
				case 6:
					this.CreatedTime = fieldValue;
					break;
				case 7:
					this.CreatedID = fieldValue;
					break;
				case 8:
					this.ModifiedDate = fieldValue;
					break;
				case 9:
					this.ModifiedTime = fieldValue;
					break;
				case 10:
					this.ModifiedID = fieldValue;
					break;
				case 11:
					this.Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		public void tClearRec(){
			// Clearing stores full-width blanks when trimming is off and empty strings when it is
			// on.
			for(Int16 fieldNum=0; fieldNum<=this.tFieldCount-1; fieldNum++){
				this.tSetFieldValue(fieldNum,String.Empty);
			}
		}
		
		public void tClone(object sourceRecObj){
			try{
				// Types are compared by short Name only. A null source, a different name, or any
				// failure while reading the source's buffer leaves this record cleared through an
				// empty buffer. The PropertyInfo comes from this type, so a source of another type
				// with the same Name makes GetValue throw and ends in the catch.
				if(sourceRecObj != null  &&  sourceRecObj.GetType().Name == this.GetType().Name){
					this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null));
				} else { 
					this.tRecBuffer = String.Empty;
				}
			}
			catch{
				this.tRecBuffer = String.Empty;
			}
		}
		/// <summary>
		/// Callers pass only values no longer than fieldLength, so the padded result is exactly
		/// that width. Trimmed values are padded back when the record is built.
		/// </summary>
		private String GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
			if (_autoTrimFields) 
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord() {
			_recordToBuild = String.Empty;
		}
		private void AddToRecord(String field, Int16 fieldLength) {
			// A fieldLength of 0 or less appends the text unchanged; tRecBuffer always passes -1
			// after padding the value itself.
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		private void PrepGetField(String entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Cuts the next fieldLength characters, or the rest of the record when the length is not
		/// positive, and moves the cursor on. For example, on a 158-character record the Filler cut
		/// starts at cursor 59 (index 58) and moves the cursor to 159. That is past the end, so the
		/// cursor becomes -1.
		/// </summary>
		private String GetField(Int16 fieldLength) {
			String response = String.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						response = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					} else {
						response = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} 
			catch {
				_nextStartField = -1;
				return String.Empty;
			}
			return response;
		}
		private String GetRecord(Int16 smallestLength) {
			string response;
			// A non-positive smallestLength, or a build that is already long enough, is returned
			// unchanged.
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0)
					response = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				else
					response = _recordToBuild;
			} else {
				response = _recordToBuild;
			}
			return response;
		}
	}
}
