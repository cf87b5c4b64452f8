/*
 * Holds seven configuration values as a 658-character fixed-width record, each in its own column.
 * Values come in either through the properties, which cap them at their width and pad or trim them
 * according to AutoTrimFields, or in bulk through the tRecBuffer setter, which slices an incoming
 * string column by column. The tRecBuffer getter joins them again in the same order. Field numbers
 * 0 to 6 tie together the switch tables for name, width, start, get and set, and these must stay
 * consistent with each other and with _fixedRecordLength.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[ Serializable ]
	public class FieldOpsRenewCertConfigString : IDisposable , IZalveroCommonObject
	{
		bool _disposed = false;
		bool _autoTrimFields;
		String _recordToSplit;
		/// <summary>
		/// This is a 1-based read cursor into _recordToSplit. A value of -1 means the record is
		/// used up or a cut failed, and every later field then reads as empty.
		/// </summary>
		Int16 _nextStartField;
		String _recordToBuild;

		public bool AutoTrimFields { 
			get { return _autoTrimFields; }
			set { 
				// The flag is assigned before the round trip through tRecBuffer, so the re-parse
				// applies the new mode to the values already stored.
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
				// None of the seven names is VarPortion, so each value is padded to its width
				// before it is appended.
				for(Int16 fieldNum=0; fieldNum<=this.tFieldCount-1; fieldNum++){
					if (this.tFieldName(fieldNum) != "VarPortion") {
						AddToRecord(tGetFieldValue(fieldNum).PadRight(this.tFieldLength(fieldNum)),-1);
					} else if (this.tFieldName(fieldNum) == "VarPortion") { 
						AddToRecord(tGetFieldValue(fieldNum),-1);
					}					
				}
				return GetRecord(this.tFixedRecLen);
			} set { 
				// If the input runs short, a cut throws and all remaining fields become empty. For
				// example, a 100-character input fills CustomerName (50 characters), but the
				// 175-character OpenSSLPath cut at index 50 fails, so OpenSSLPath and the five
				// fields after it come back empty.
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
		Int16 _fixedRecordLength = 658;
		/// <summary>
		/// The 658 above is 50+175+175+40+40+175+3, and the loops cover fields 0 to 6.
		/// </summary>
		int _fieldCount = 7;
		private string _customerName = string.Empty;
		private string _openSSLPath = string.Empty;
		private string _renewCertURI = string.Empty;
		private string _customerAgencyID = string.Empty;
		private string _customerInterfaceID = string.Empty;
		private string _apiKey = string.Empty;
		private string _intervalForRecert = string.Empty;
		
		public string CustomerName
		{
			get
			{
				return _customerName;
			}
			
			set
			{
			    // Values over 50 characters lose their tail and are not trimmed, even with
			    // AutoTrimFields on. A null value throws on Length. The other setters work the
			    // same way with their own widths.
			    if (value.Length > 50)
					_customerName = value.Substring(0,50);
				else
					_customerName = GetAutoTrimmedField(value,50);
			}
		}
		public string OpenSSLPath
		{
			get
			{
				return _openSSLPath;
			}
			
			set
			{
			    if (value.Length > 175)
					_openSSLPath = value.Substring(0,175);
				else
					_openSSLPath = GetAutoTrimmedField(value,175);
			}
		}
		public string RenewCertURI
		{
			get
			{
				return _renewCertURI;
			}
			
			set
			{
			    if (value.Length > 175)
					_renewCertURI = value.Substring(0,175);
				else
					_renewCertURI = GetAutoTrimmedField(value,175);
			}
		}
		public string CustomerAgencyID
		{
			get
			{
				return _customerAgencyID;
			}
			
			set
			{
			    if (value.Length > 40)
					_customerAgencyID = value.Substring(0,40);
				else
					_customerAgencyID = GetAutoTrimmedField(value,40);
			}
		}
		public string CustomerInterfaceID
		{
			get
			{
				return _customerInterfaceID;
			}
			
			set
			{
			    if (value.Length > 40)
					_customerInterfaceID = value.Substring(0,40);
				else
					_customerInterfaceID = GetAutoTrimmedField(value,40);
			}
		}
		public string ApiKey
		{
			get
			{
				return _apiKey;
			}
			
			set
			{
			    if (value.Length > 175)
					_apiKey = value.Substring(0,175);
				else
					_apiKey = GetAutoTrimmedField(value,175);
			}
		}
		public string IntervalForRecert
		{
			get
			{
				return _intervalForRecert;
			}
			
			set
			{
			    // This stays a 3-character string; nothing here parses it as a number.
			    if (value.Length > 3)
					_intervalForRecert = value.Substring(0,3);
				else
					_intervalForRecert = GetAutoTrimmedField(value,3);
			}
		}
		
		// Constructor
		public FieldOpsRenewCertConfigString(){
		}

		// Operation Methods
		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose (Boolean disposing)
		{
			// This only sets the flag; repeat calls do nothing.
			if (! _disposed) {
			_disposed = true;
			} //if disposed
		}//Dispose
		
		
		// Support Methods
		public string tFieldName(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return "CustomerName";
				case 1:
					return "OpenSSLPath";
				case 2:
					return "RenewCertURI";
				case 3:
					return "CustomerAgencyID";
				case 4:
					return "CustomerInterfaceID";
				case 5:
					return "ApiKey";
				case 6:
					return "IntervalForRecert";
				default:
					return String.Empty;
			}
		}

		public Int16 tFieldByName(string fieldName){
			switch (fieldName) {
				case "CustomerName":
					return 0;
				case "OpenSSLPath":
					return 1;
				case "RenewCertURI":
					return 2;
				case "CustomerAgencyID":
					return 3;
				case "CustomerInterfaceID":
					return 4;
				case "ApiKey":
					return 5;
				case "IntervalForRecert":
					return 6;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Each start is the previous start plus the previous width. For example, ApiKey is at
		/// 440+40 = 480 and IntervalForRecert at 480+175 = 655, which makes it the last three
		/// characters. Out-of-range numbers return 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 50;
				case 2:
					return 225;
				case 3:
					return 400;
				case 4:
					return 440;
				case 5:
					return 480;
				case 6:
					return 655;
				default:
					return 0;
			}
		}

		public Int16 tFieldLength(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return 50;
				case 1:
					return 175;
				case 2:
					return 175;
				case 3:
					return 40;
				case 4:
					return 40;
				case 5:
					return 175;
				case 6:
					return 3;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(Int16 fieldNumber){
			switch (fieldNumber) {
				case 0:
					return this.CustomerName;
				case 1:
					return this.OpenSSLPath;
				case 2:
					return this.RenewCertURI;
				case 3:
					return this.CustomerAgencyID;
				case 4:
					return this.CustomerInterfaceID;
				case 5:
					return this.ApiKey;
				case 6:
					return this.IntervalForRecert;
				default:
					return String.Empty;
			}
		}
		
		public void tSetFieldValue(Int16 fieldNumber,string fieldValue){
			switch (fieldNumber) {
				case 0:
					this.CustomerName = fieldValue;
					break;
				case 1:
					this.OpenSSLPath = fieldValue;
					break;
				case 2:
					this.RenewCertURI = fieldValue;
					break;
				case 3:
					this.CustomerAgencyID = fieldValue;
					break;
				case 4:
					this.CustomerInterfaceID = fieldValue;
					break;
				case 5:
					this.ApiKey = fieldValue;
					break;
				case 6:
					this.IntervalForRecert = fieldValue;
					break;
				default:
					break;
			}
		}

		public void tClearRec(){
			// Clearing stores spaces of full width or empty strings, depending on AutoTrimFields.
			for(Int16 fieldNum=0; fieldNum<=this.tFieldCount-1; fieldNum++){
				this.tSetFieldValue(fieldNum,String.Empty);
			}
		}
		
		public void tClone(object sourceRecObj){
			try{
				// Only the short type Name is compared. A mismatch, a null source or any exception
				// leaves this record cleared by parsing an empty buffer.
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
		/// A trimmed value may be shorter than its column; the tRecBuffer getter pads it back to
		/// width.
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
		/// Example: for IntervalForRecert on a 658-character record the cursor is 656. The cut
		/// takes indexes 655 to 657, and the cursor moves to 659, which is greater than 658, so it
		/// becomes -1.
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
			// A shorter build is padded with spaces to 658 characters; a longer one passes through
			// uncut.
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
