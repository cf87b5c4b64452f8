namespace QuaveVik.Zalvero.Common.Objects {
	using System;
	
	/// <summary>
	/// Accident Conditions Verticle Table
	/// </summary>
	[Serializable()]
	public class AcCondVT : IDisposable, IZalveroCommonObject {
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		#region 
		/// <summary>
		/// Equals the sum of the lengths of fields 0 to 39 and the start position of VarPortion
		/// (397 + 93 = 490). Changing any fixed field length means this value and the later start
		/// positions must change to match.
		/// </summary>
		private short _fixedRecordLength = 490;
		#endregion
		#region 
		/// <summary>
		/// Indices run from 0 to 40. tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
		/// tGetFieldValue and tSetFieldValue must all use this same numbering.
		/// </summary>
		private int _fieldCount = 41;
		#endregion
		#region 
		private string _accidentNum = string.Empty;
		#endregion
		#region 
		private string _collisionWith = string.Empty;
		#endregion
		#region 
		private string _trafficControls = string.Empty;
		#endregion
		#region 
		private string _postedSpeed = string.Empty;
		#endregion
		#region 
		private string _rRTrafficControl = string.Empty;
		#endregion
		#region 
		private string _roadSurface = string.Empty;
		#endregion
		#region 
		private string _roadConditions = string.Empty;
		#endregion
		#region 
		private string _roadCharacter = string.Empty;
		#endregion
		#region 
		private string _roadAlignment = string.Empty;
		#endregion
		#region 
		private string _roadDesign = string.Empty;
		#endregion
		#region 
		private string _roadType = string.Empty;
		#endregion
		#region 
		private string _lightConditions = string.Empty;
		#endregion
		#region 
		private string _weatherConditions = string.Empty;
		#endregion
		#region 
		private string _urbanorRural = string.Empty;
		#endregion
		#region 
		private string _dateNotified = string.Empty;
		#endregion
		#region 
		private string _timeNotified = string.Empty;
		#endregion
		#region 
		private string _dateArrived = string.Empty;
		#endregion
		#region 
		private string _timeArrived = string.Empty;
		#endregion
		#region 
		private string _mileMarker1 = string.Empty;
		#endregion
		#region 
		private string _mileMarker2 = string.Empty;
		#endregion
		#region 
		private string _mileMarker3 = string.Empty;
		#endregion
		#region 
		private string _primaryCause1 = string.Empty;
		#endregion
		#region 
		private string _primaryCause2 = string.Empty;
		#endregion
		#region 
		private string _otherCauses1 = string.Empty;
		#endregion
		#region 
		private string _otherCauses2 = string.Empty;
		#endregion
		#region 
		private string _propDamage = string.Empty;
		#endregion
		#region 
		private string _propDamageEst = string.Empty;
		#endregion
		#region 
		private string _propOwnerName = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetNum = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetName = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetSuf = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetApt = string.Empty;
		#endregion
		#region 
		private string _propOwnerJur = string.Empty;
		#endregion
		#region 
		private string _propOwnerCity = string.Empty;
		#endregion
		#region 
		private string _propOwnerState = string.Empty;
		#endregion
		#region 
		private string _propOwnerZip = string.Empty;
		#endregion
		#region 
		private string _propOwnerTel = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetPreDir = string.Empty;
		#endregion
		#region 
		private string _propOwnerStreetPostDir = string.Empty;
		#endregion
		#region 
		private string _fillerl = string.Empty;
		#endregion
		#region 
		private string _varPortion = string.Empty;
		#endregion
		#region
		private string _recordToSplit;
		/// <summary>
		/// The 1-based read cursor into _recordToSplit; it becomes -1 once the record is exhausted.
		/// </summary>
		private short _nextStartField;
		#endregion
		#region
		/// <summary>
		/// The working string for the tRecBuffer getter; it is rebuilt on every read.
		/// </summary>
		private string _recordToBuild;
		#endregion
		
		/// <summary>
		/// Gets or sets a value indicating whether if all "character field" are always automatically trimmed. For input fields, it means trimmed when reading the value from control. For output fields, it means trimmed when writing the record to table.
		/// </summary>
		public bool AutoTrimFields {
			get {
				return this._autoTrimFields;
			}
			set {
				this._autoTrimFields = value;
				// Reassigning the buffer to itself sends every stored fixed field back through its
				// setter under the new setting. Turning trimming on, a stored "A1" padded to 20
				// characters becomes "A1". Turning it off pads it back to 20. Trim also strips
				// leading spaces, so " 5" in PostedSpeed is written to the buffer later as "5  ".
				// VarPortion comes back unchanged because its setter neither trims nor pads.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		/// <summary>
		/// Gets total number of fields in this Accident Conditions Verticle Table
		/// </summary>
		public int tFieldCount {
			get {
				return this._fieldCount;
			}
		}
		
		/// <summary>
		/// Gets the fixed length of this Accident Conditions Verticle Table's buffer
		/// </summary>
		public short tFixedRecLen {
			get {
				return this._fixedRecordLength;
			}
		}
		
		/// <summary>
		/// Gets or sets the buffer of this Accident Conditions Verticle Table. Setting to this property will spread value into individual field properties, and getting from this property will combine all field properties into one buffer
		/// </summary>
		public string tRecBuffer {
			get {
				string tFieldDestValue = string.Empty;
				// Starts a fresh build. The loop appends fields in index order, so that order is
				// the record layout.
				PrepAddToRecord();
				for(short tLoopIndex = 0; (tLoopIndex <= (this.tFieldCount - 1)); tLoopIndex = (short)((tLoopIndex + 1))) {
					if((this.tFieldName(tLoopIndex) != "VarPortion")) {
						// Every fixed-field setter caps its value at the field length. Padding
						// here therefore makes each field exactly its length, so the fixed part is
						// always 490 characters and VarPortion starts at position 490.
						this.AddToRecord(this.tGetFieldValue(tLoopIndex).PadRight(this.tFieldLength(tLoopIndex)), -1);
					}
					else 
						if((this.tFieldName(tLoopIndex) == "VarPortion")) {
							// Concatenating string.Empty turns a null VarPortion into an empty
							// tail. The tail is appended at whatever length it has; the 15894 in
							// tFieldLength is not applied here.
							this.AddToRecord((this.tGetFieldValue(tLoopIndex) + string.Empty), -1);
						}
				}
				// The fixed part is already 490 characters, so GetRecord returns the built string
				// whole. A 12-character VarPortion gives a 502-character buffer.
				return GetRecord(this.tFixedRecLen);
			}
			set {
				// The cursor starts at 1, and each fixed field consumes exactly its length in
				// index order. Positions therefore come only from tFieldLength, not from
				// tFieldStartPosition. A null or empty input empties every field, and tClone uses
				// that to reset the record.
				PrepGetField(value);
				// Every field, VarPortion included, is assigned, so setting the buffer replaces
				// the whole state of the record.
				for(short tLoopIndex = 0; (tLoopIndex <= (this.tFieldCount - 1)); tLoopIndex = (short)((tLoopIndex + 1))) {
					if((this.tFieldName(tLoopIndex) != "VarPortion")) {
						// On a short input, the first field that does not fit completely gets an
						// empty value, and so does every field after it. The setter then pads that
						// empty value when AutoTrimFields is off. For example, a 25-character
						// input fills AccidentNum, CollisionWith and TrafficControls. PostedSpeed
						// at 24 needs 27 characters, so it and all later fields are empty.
						this.tSetFieldValue(tLoopIndex, this.GetField(this.tFieldLength(tLoopIndex)));
					}
					else 
						if((this.tFieldName(tLoopIndex) == "VarPortion")) {
							// Takes everything from position 490 on. An input of exactly 490
							// characters has already moved the cursor past the end, so VarPortion
							// becomes empty.
							this.tSetFieldValue(tLoopIndex, this.GetField(-1));
						}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 20 bytes fixed array. Primary key of table. Not null, Default : '' (Empty String)
		/// </summary>
		public string AccidentNum {
			get {
				return _accidentNum;
			}
			set {
				// This is the pattern for every fixed field. A value longer than the field is cut
				// to its length as it is, while shorter or equal values go through
				// GetAutoTrimmedField. A null value throws here on value.Length, so clear a field
				// with string.Empty.
				if((value.Length > this.tFieldLength(0))) {
					this._accidentNum = value.Substring(0, this.tFieldLength(0));
				}
				else {
					this._accidentNum = this.GetAutoTrimmedField(value, this.tFieldLength(0));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string CollisionWith {
			get {
				return _collisionWith;
			}
			set {
				if((value.Length > this.tFieldLength(1))) {
					this._collisionWith = value.Substring(0, this.tFieldLength(1));
				}
				else {
					this._collisionWith = this.GetAutoTrimmedField(value, this.tFieldLength(1));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string TrafficControls {
			get {
				return _trafficControls;
			}
			set {
				if((value.Length > this.tFieldLength(2))) {
					this._trafficControls = value.Substring(0, this.tFieldLength(2));
				}
				else {
					this._trafficControls = this.GetAutoTrimmedField(value, this.tFieldLength(2));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 3 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PostedSpeed {
			get {
				return _postedSpeed;
			}
			set {
				if((value.Length > this.tFieldLength(3))) {
					this._postedSpeed = value.Substring(0, this.tFieldLength(3));
				}
				else {
					this._postedSpeed = this.GetAutoTrimmedField(value, this.tFieldLength(3));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RRTrafficControl {
			get {
				return _rRTrafficControl;
			}
			set {
				if((value.Length > this.tFieldLength(4))) {
					this._rRTrafficControl = value.Substring(0, this.tFieldLength(4));
				}
				else {
					this._rRTrafficControl = this.GetAutoTrimmedField(value, this.tFieldLength(4));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadSurface {
			get {
				return _roadSurface;
			}
			set {
				if((value.Length > this.tFieldLength(5))) {
					this._roadSurface = value.Substring(0, this.tFieldLength(5));
				}
				else {
					this._roadSurface = this.GetAutoTrimmedField(value, this.tFieldLength(5));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadConditions {
			get {
				return _roadConditions;
			}
			set {
				if((value.Length > this.tFieldLength(6))) {
					this._roadConditions = value.Substring(0, this.tFieldLength(6));
				}
				else {
					this._roadConditions = this.GetAutoTrimmedField(value, this.tFieldLength(6));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadCharacter {
			get {
				return _roadCharacter;
			}
			set {
				if((value.Length > this.tFieldLength(7))) {
					this._roadCharacter = value.Substring(0, this.tFieldLength(7));
				}
				else {
					this._roadCharacter = this.GetAutoTrimmedField(value, this.tFieldLength(7));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadAlignment {
			get {
				return _roadAlignment;
			}
			set {
				if((value.Length > this.tFieldLength(8))) {
					this._roadAlignment = value.Substring(0, this.tFieldLength(8));
				}
				else {
					this._roadAlignment = this.GetAutoTrimmedField(value, this.tFieldLength(8));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadDesign {
			get {
				return _roadDesign;
			}
			set {
				if((value.Length > this.tFieldLength(9))) {
					this._roadDesign = value.Substring(0, this.tFieldLength(9));
				}
				else {
					this._roadDesign = this.GetAutoTrimmedField(value, this.tFieldLength(9));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string RoadType {
			get {
				return _roadType;
			}
			set {
				if((value.Length > this.tFieldLength(10))) {
					this._roadType = value.Substring(0, this.tFieldLength(10));
				}
				else {
					this._roadType = this.GetAutoTrimmedField(value, this.tFieldLength(10));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string LightConditions {
			get {
				return _lightConditions;
			}
			set {
				if((value.Length > this.tFieldLength(11))) {
					this._lightConditions = value.Substring(0, this.tFieldLength(11));
				}
				else {
					this._lightConditions = this.GetAutoTrimmedField(value, this.tFieldLength(11));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string WeatherConditions {
			get {
				return _weatherConditions;
			}
			set {
				if((value.Length > this.tFieldLength(12))) {
					this._weatherConditions = value.Substring(0, this.tFieldLength(12));
				}
				else {
					this._weatherConditions = this.GetAutoTrimmedField(value, this.tFieldLength(12));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 1 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string UrbanorRural {
			get {
				return _urbanorRural;
			}
			set {
				if((value.Length > this.tFieldLength(13))) {
					this._urbanorRural = value.Substring(0, this.tFieldLength(13));
				}
				else {
					this._urbanorRural = this.GetAutoTrimmedField(value, this.tFieldLength(13));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 8 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string DateNotified {
			get {
				return _dateNotified;
			}
			set {
				if((value.Length > this.tFieldLength(14))) {
					this._dateNotified = value.Substring(0, this.tFieldLength(14));
				}
				else {
					this._dateNotified = this.GetAutoTrimmedField(value, this.tFieldLength(14));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string TimeNotified {
			get {
				return _timeNotified;
			}
			set {
				if((value.Length > this.tFieldLength(15))) {
					this._timeNotified = value.Substring(0, this.tFieldLength(15));
				}
				else {
					this._timeNotified = this.GetAutoTrimmedField(value, this.tFieldLength(15));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 8 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string DateArrived {
			get {
				return _dateArrived;
			}
			set {
				if((value.Length > this.tFieldLength(16))) {
					this._dateArrived = value.Substring(0, this.tFieldLength(16));
				}
				else {
					this._dateArrived = this.GetAutoTrimmedField(value, this.tFieldLength(16));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string TimeArrived {
			get {
				return _timeArrived;
			}
			set {
				if((value.Length > this.tFieldLength(17))) {
					this._timeArrived = value.Substring(0, this.tFieldLength(17));
				}
				else {
					this._timeArrived = this.GetAutoTrimmedField(value, this.tFieldLength(17));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string MileMarker1 {
			get {
				return _mileMarker1;
			}
			set {
				if((value.Length > this.tFieldLength(18))) {
					this._mileMarker1 = value.Substring(0, this.tFieldLength(18));
				}
				else {
					this._mileMarker1 = this.GetAutoTrimmedField(value, this.tFieldLength(18));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string MileMarker2 {
			get {
				return _mileMarker2;
			}
			set {
				if((value.Length > this.tFieldLength(19))) {
					this._mileMarker2 = value.Substring(0, this.tFieldLength(19));
				}
				else {
					this._mileMarker2 = this.GetAutoTrimmedField(value, this.tFieldLength(19));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string MileMarker3 {
			get {
				return _mileMarker3;
			}
			set {
				if((value.Length > this.tFieldLength(20))) {
					this._mileMarker3 = value.Substring(0, this.tFieldLength(20));
				}
				else {
					this._mileMarker3 = this.GetAutoTrimmedField(value, this.tFieldLength(20));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 10 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PrimaryCause1 {
			get {
				return _primaryCause1;
			}
			set {
				if((value.Length > this.tFieldLength(21))) {
					this._primaryCause1 = value.Substring(0, this.tFieldLength(21));
				}
				else {
					this._primaryCause1 = this.GetAutoTrimmedField(value, this.tFieldLength(21));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 40 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PrimaryCause2 {
			get {
				return _primaryCause2;
			}
			set {
				if((value.Length > this.tFieldLength(22))) {
					this._primaryCause2 = value.Substring(0, this.tFieldLength(22));
				}
				else {
					this._primaryCause2 = this.GetAutoTrimmedField(value, this.tFieldLength(22));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 10 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string OtherCauses1 {
			get {
				return _otherCauses1;
			}
			set {
				if((value.Length > this.tFieldLength(23))) {
					this._otherCauses1 = value.Substring(0, this.tFieldLength(23));
				}
				else {
					this._otherCauses1 = this.GetAutoTrimmedField(value, this.tFieldLength(23));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 40 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string OtherCauses2 {
			get {
				return _otherCauses2;
			}
			set {
				if((value.Length > this.tFieldLength(24))) {
					this._otherCauses2 = value.Substring(0, this.tFieldLength(24));
				}
				else {
					this._otherCauses2 = this.GetAutoTrimmedField(value, this.tFieldLength(24));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 60 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropDamage {
			get {
				return _propDamage;
			}
			set {
				if((value.Length > this.tFieldLength(25))) {
					this._propDamage = value.Substring(0, this.tFieldLength(25));
				}
				else {
					this._propDamage = this.GetAutoTrimmedField(value, this.tFieldLength(25));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 9 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropDamageEst {
			get {
				return _propDamageEst;
			}
			set {
				if((value.Length > this.tFieldLength(26))) {
					this._propDamageEst = value.Substring(0, this.tFieldLength(26));
				}
				else {
					this._propDamageEst = this.GetAutoTrimmedField(value, this.tFieldLength(26));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 48 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerName {
			get {
				return _propOwnerName;
			}
			set {
				if((value.Length > this.tFieldLength(27))) {
					this._propOwnerName = value.Substring(0, this.tFieldLength(27));
				}
				else {
					this._propOwnerName = this.GetAutoTrimmedField(value, this.tFieldLength(27));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 6 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetNum {
			get {
				return _propOwnerStreetNum;
			}
			set {
				if((value.Length > this.tFieldLength(28))) {
					this._propOwnerStreetNum = value.Substring(0, this.tFieldLength(28));
				}
				else {
					this._propOwnerStreetNum = this.GetAutoTrimmedField(value, this.tFieldLength(28));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 25 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetName {
			get {
				return _propOwnerStreetName;
			}
			set {
				if((value.Length > this.tFieldLength(29))) {
					this._propOwnerStreetName = value.Substring(0, this.tFieldLength(29));
				}
				else {
					this._propOwnerStreetName = this.GetAutoTrimmedField(value, this.tFieldLength(29));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 4 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetSuf {
			get {
				return _propOwnerStreetSuf;
			}
			set {
				if((value.Length > this.tFieldLength(30))) {
					this._propOwnerStreetSuf = value.Substring(0, this.tFieldLength(30));
				}
				else {
					this._propOwnerStreetSuf = this.GetAutoTrimmedField(value, this.tFieldLength(30));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 5 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetApt {
			get {
				return _propOwnerStreetApt;
			}
			set {
				if((value.Length > this.tFieldLength(31))) {
					this._propOwnerStreetApt = value.Substring(0, this.tFieldLength(31));
				}
				else {
					this._propOwnerStreetApt = this.GetAutoTrimmedField(value, this.tFieldLength(31));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 3 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerJur {
			get {
				return _propOwnerJur;
			}
			set {
				if((value.Length > this.tFieldLength(32))) {
					this._propOwnerJur = value.Substring(0, this.tFieldLength(32));
				}
				else {
					this._propOwnerJur = this.GetAutoTrimmedField(value, this.tFieldLength(32));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 25 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerCity {
			get {
				return _propOwnerCity;
			}
			set {
				if((value.Length > this.tFieldLength(33))) {
					this._propOwnerCity = value.Substring(0, this.tFieldLength(33));
				}
				else {
					this._propOwnerCity = this.GetAutoTrimmedField(value, this.tFieldLength(33));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerState {
			get {
				return _propOwnerState;
			}
			set {
				if((value.Length > this.tFieldLength(34))) {
					this._propOwnerState = value.Substring(0, this.tFieldLength(34));
				}
				else {
					this._propOwnerState = this.GetAutoTrimmedField(value, this.tFieldLength(34));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 10 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerZip {
			get {
				return _propOwnerZip;
			}
			set {
				if((value.Length > this.tFieldLength(35))) {
					this._propOwnerZip = value.Substring(0, this.tFieldLength(35));
				}
				else {
					this._propOwnerZip = this.GetAutoTrimmedField(value, this.tFieldLength(35));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 14 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerTel {
			get {
				return _propOwnerTel;
			}
			set {
				if((value.Length > this.tFieldLength(36))) {
					this._propOwnerTel = value.Substring(0, this.tFieldLength(36));
				}
				else {
					this._propOwnerTel = this.GetAutoTrimmedField(value, this.tFieldLength(36));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetPreDir {
			get {
				return _propOwnerStreetPreDir;
			}
			set {
				if((value.Length > this.tFieldLength(37))) {
					this._propOwnerStreetPreDir = value.Substring(0, this.tFieldLength(37));
				}
				else {
					this._propOwnerStreetPreDir = this.GetAutoTrimmedField(value, this.tFieldLength(37));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 2 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string PropOwnerStreetPostDir {
			get {
				return _propOwnerStreetPostDir;
			}
			set {
				if((value.Length > this.tFieldLength(38))) {
					this._propOwnerStreetPostDir = value.Substring(0, this.tFieldLength(38));
				}
				else {
					this._propOwnerStreetPostDir = this.GetAutoTrimmedField(value, this.tFieldLength(38));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, 93 bytes fixed array. Not null, Default : '' (Empty String)
		/// </summary>
		public string Fillerl {
			get {
				return _fillerl;
			}
			set {
				if((value.Length > this.tFieldLength(39))) {
					this._fillerl = value.Substring(0, this.tFieldLength(39));
				}
				else {
					this._fillerl = this.GetAutoTrimmedField(value, this.tFieldLength(39));
				}
			}
		}
		
		/// <summary>
		/// Gets or sets alphanumeric, maximum 15894 bytes fixed array. Default : '' (Empty String)
		/// </summary>
		public string VarPortion {
			get {
				return _varPortion;
			}
			set {
				// No length cap, trimming or padding is applied here, and null is accepted;
				// tRecBuffer writes a null tail as empty.
				this._varPortion = value;
			}
		}
		
		/// <summary>
		/// Fields start as string.Empty without padding, whatever AutoTrimFields says. The buffer
		/// getter pads them, so a new record still builds a 490-character buffer of spaces.
		/// </summary>
		public AcCondVT() {
			
		}
		
		/// <summary>
		/// Automatically called when this AcCondVT's instance is destroyed
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Marks this instance as disposed.
		/// </summary>
		/// <param name="disposing">if true to release managed resources</param>
		private void Dispose(bool disposing) {
			// Only records the state; no resources are freed, and a second call does nothing.
			if(!this._disposed) {
				this._disposed = true;
			}
		}
		
		/// <summary>
		/// Retrieves text equivalent of numeric field index
		/// </summary>
		/// <param name="fieldNumber">Index of field whose text equivalent to be retrieved</param>
		/// <returns>Text equivalent of numeric field index</returns>
		public string tFieldName(short fieldNumber) {
			// An unknown index returns an empty string. tRecBuffer relies on the name "VarPortion"
			// from here to choose the open-ended read and write.
			switch(fieldNumber) {
				case 0: {
					return "AccidentNum";
				}
				case 1: {
					return "CollisionWith";
				}
				case 2: {
					return "TrafficControls";
				}
				case 3: {
					return "PostedSpeed";
				}
				case 4: {
					return "RRTrafficControl";
				}
				case 5: {
					return "RoadSurface";
				}
				case 6: {
					return "RoadConditions";
				}
				case 7: {
					return "RoadCharacter";
				}
				case 8: {
					return "RoadAlignment";
				}
				case 9: {
					return "RoadDesign";
				}
				case 10: {
					return "RoadType";
				}
				case 11: {
					return "LightConditions";
				}
				case 12: {
					return "WeatherConditions";
				}
				case 13: {
					return "UrbanorRural";
				}
				case 14: {
					return "DateNotified";
				}
				case 15: {
					return "TimeNotified";
				}
				case 16: {
					return "DateArrived";
				}
				case 17: {
					return "TimeArrived";
				}
				case 18: {
					return "MileMarker1";
				}
				case 19: {
					return "MileMarker2";
				}
				case 20: {
					return "MileMarker3";
				}
				case 21: {
					return "PrimaryCause1";
				}
				case 22: {
					return "PrimaryCause2";
				}
				case 23: {
					return "OtherCauses1";
				}
				case 24: {
					return "OtherCauses2";
				}
				case 25: {
					return "PropDamage";
				}
				case 26: {
					return "PropDamageEst";
				}
				case 27: {
					return "PropOwnerName";
				}
				case 28: {
					return "PropOwnerStreetNum";
				}
				case 29: {
					return "PropOwnerStreetName";
				}
				case 30: {
					return "PropOwnerStreetSuf";
				}
				case 31: {
					return "PropOwnerStreetApt";
				}
				case 32: {
					return "PropOwnerJur";
				}
				case 33: {
					return "PropOwnerCity";
				}
				case 34: {
					return "PropOwnerState";
				}
				case 35: {
					return "PropOwnerZip";
				}
				case 36: {
					return "PropOwnerTel";
				}
				case 37: {
					return "PropOwnerStreetPreDir";
				}
				case 38: {
					return "PropOwnerStreetPostDir";
				}
				case 39: {
					return "Fillerl";
				}
				case 40: {
					return "VarPortion";
				}			}
			return string.Empty;
		}
		
		/// <summary>
		/// Retrieves numeric index of field text name
		/// </summary>
		/// <param name="fieldName">Name of field whose numeric index to be extracted</param>
		/// <returns>Numeric index of field text name</returns>
		public short tFieldByName(string fieldName) {
			// The match on the property name is case-sensitive. An unknown name returns -1, which
			// no other lookup here accepts as a field index.
			switch(fieldName) {
				case "AccidentNum": {
					return 0;
				}
				case "CollisionWith": {
					return 1;
				}
				case "TrafficControls": {
					return 2;
				}
				case "PostedSpeed": {
					return 3;
				}
				case "RRTrafficControl": {
					return 4;
				}
				case "RoadSurface": {
					return 5;
				}
				case "RoadConditions": {
					return 6;
				}
				case "RoadCharacter": {
					return 7;
				}
				case "RoadAlignment": {
					return 8;
				}
				case "RoadDesign": {
					return 9;
				}
				case "RoadType": {
					return 10;
				}
				case "LightConditions": {
					return 11;
				}
				case "WeatherConditions": {
					return 12;
				}
				case "UrbanorRural": {
					return 13;
				}
				case "DateNotified": {
					return 14;
				}
				case "TimeNotified": {
					return 15;
				}
				case "DateArrived": {
					return 16;
				}
				case "TimeArrived": {
					return 17;
				}
				case "MileMarker1": {
					return 18;
				}
				case "MileMarker2": {
					return 19;
				}
				case "MileMarker3": {
					return 20;
				}
				case "PrimaryCause1": {
					return 21;
				}
				case "PrimaryCause2": {
					return 22;
				}
				case "OtherCauses1": {
					return 23;
				}
				case "OtherCauses2": {
					return 24;
				}
				case "PropDamage": {
					return 25;
				}
				case "PropDamageEst": {
					return 26;
				}
				case "PropOwnerName": {
					return 27;
				}
				case "PropOwnerStreetNum": {
					return 28;
				}
				case "PropOwnerStreetName": {
					return 29;
				}
				case "PropOwnerStreetSuf": {
					return 30;
				}
				case "PropOwnerStreetApt": {
					return 31;
				}
				case "PropOwnerJur": {
					return 32;
				}
				case "PropOwnerCity": {
					return 33;
				}
				case "PropOwnerState": {
					return 34;
				}
				case "PropOwnerZip": {
					return 35;
				}
				case "PropOwnerTel": {
					return 36;
				}
				case "PropOwnerStreetPreDir": {
					return 37;
				}
				case "PropOwnerStreetPostDir": {
					return 38;
				}
				case "Fillerl": {
					return 39;
				}
				case "VarPortion": {
					return 40;
				}			}
			return -1;
		}
		
		/// <summary>
		/// Retrieves start byte position of a field in tRecBuffer on 0-based count
		/// </summary>
		/// <param name="fieldNumber">Index of field whose start position to be retrieved</param>
		/// <returns>Start byte position of a field in tRecBuffer on 0-based count</returns>
		public short tFieldStartPosition(short fieldNumber) {
			// Each start is the previous start plus the previous length; for example,
			// PrimaryCause2 starts at 92 = 82 + 10. An unknown index returns 0, the same as field
			// 0.
			switch(fieldNumber) {
				case 0: {
					return 0;
				}
				case 1: {
					return 20;
				}
				case 2: {
					return 22;
				}
				case 3: {
					return 24;
				}
				case 4: {
					return 27;
				}
				case 5: {
					return 29;
				}
				case 6: {
					return 31;
				}
				case 7: {
					return 33;
				}
				case 8: {
					return 35;
				}
				case 9: {
					return 37;
				}
				case 10: {
					return 39;
				}
				case 11: {
					return 41;
				}
				case 12: {
					return 43;
				}
				case 13: {
					return 45;
				}
				case 14: {
					return 46;
				}
				case 15: {
					return 54;
				}
				case 16: {
					return 58;
				}
				case 17: {
					return 66;
				}
				case 18: {
					return 70;
				}
				case 19: {
					return 74;
				}
				case 20: {
					return 78;
				}
				case 21: {
					return 82;
				}
				case 22: {
					return 92;
				}
				case 23: {
					return 132;
				}
				case 24: {
					return 142;
				}
				case 25: {
					return 182;
				}
				case 26: {
					return 242;
				}
				case 27: {
					return 251;
				}
				case 28: {
					return 299;
				}
				case 29: {
					return 305;
				}
				case 30: {
					return 330;
				}
				case 31: {
					return 334;
				}
				case 32: {
					return 339;
				}
				case 33: {
					return 342;
				}
				case 34: {
					return 367;
				}
				case 35: {
					return 369;
				}
				case 36: {
					return 379;
				}
				case 37: {
					return 393;
				}
				case 38: {
					return 395;
				}
				case 39: {
					return 397;
				}
				case 40: {
					return 490;
				}			}
			return 0;
		}
		
		/// <summary>
		/// Retrieves byte length of a field in tRecBuffer
		/// </summary>
		/// <param name="fieldNumber">Index of field whose length to be retrieved</param>
		/// <returns>Byte length of a field in tRecBuffer</returns>
		public short tFieldLength(short fieldNumber) {
			// An unknown index returns 0. The lengths of fields 0 to 39 must still add up to 490,
			// because the buffer is sliced by these lengths in order.
			switch(fieldNumber) {
				case 0: {
					return 20;
				}
				case 1: {
					return 2;
				}
				case 2: {
					return 2;
				}
				case 3: {
					return 3;
				}
				case 4: {
					return 2;
				}
				case 5: {
					return 2;
				}
				case 6: {
					return 2;
				}
				case 7: {
					return 2;
				}
				case 8: {
					return 2;
				}
				case 9: {
					return 2;
				}
				case 10: {
					return 2;
				}
				case 11: {
					return 2;
				}
				case 12: {
					return 2;
				}
				case 13: {
					return 1;
				}
				case 14: {
					return 8;
				}
				case 15: {
					return 4;
				}
				case 16: {
					return 8;
				}
				case 17: {
					return 4;
				}
				case 18: {
					return 4;
				}
				case 19: {
					return 4;
				}
				case 20: {
					return 4;
				}
				case 21: {
					return 10;
				}
				case 22: {
					return 40;
				}
				case 23: {
					return 10;
				}
				case 24: {
					return 40;
				}
				case 25: {
					return 60;
				}
				case 26: {
					return 9;
				}
				case 27: {
					return 48;
				}
				case 28: {
					return 6;
				}
				case 29: {
					return 25;
				}
				case 30: {
					return 4;
				}
				case 31: {
					return 5;
				}
				case 32: {
					return 3;
				}
				case 33: {
					return 25;
				}
				case 34: {
					return 2;
				}
				case 35: {
					return 10;
				}
				case 36: {
					return 14;
				}
				case 37: {
					return 2;
				}
				case 38: {
					return 2;
				}
				case 39: {
					return 93;
				}
				case 40: {
					// 490 fixed characters plus this length give 16384 in all.
					return 15894;
				}			}
			return 0;
		}
		
		/// <summary>
		/// Gets value of a specific field
		/// </summary>
		/// <param name="fieldNumber">Index of field whose value to be retrieved</param>
		/// <returns>Value of a specific field</returns>
		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: {
					return this.AccidentNum;
				}
				case 1: {
					return this.CollisionWith;
				}
				case 2: {
					return this.TrafficControls;
				}
				case 3: {
					return this.PostedSpeed;
				}
				case 4: {
					return this.RRTrafficControl;
				}
				case 5: {
					return this.RoadSurface;
				}
				case 6: {
					return this.RoadConditions;
				}
				case 7: {
					return this.RoadCharacter;
				}
				case 8: {
					return this.RoadAlignment;
				}
				case 9: {
					return this.RoadDesign;
				}
				case 10: {
					return this.RoadType;
				}
				case 11: {
					return this.LightConditions;
				}
				case 12: {
					return this.WeatherConditions;
				}
				case 13: {
					return this.UrbanorRural;
				}
				case 14: {
					return this.DateNotified;
				}
				case 15: {
					return this.TimeNotified;
				}
				case 16: {
					return this.DateArrived;
				}
				case 17: {
					return this.TimeArrived;
				}
				case 18: {
					return this.MileMarker1;
				}
				case 19: {
					return this.MileMarker2;
				}
				case 20: {
					return this.MileMarker3;
				}
				case 21: {
					return this.PrimaryCause1;
				}
				case 22: {
					return this.PrimaryCause2;
				}
				case 23: {
					return this.OtherCauses1;
				}
				case 24: {
					return this.OtherCauses2;
				}
				case 25: {
					return this.PropDamage;
				}
				case 26: {
					return this.PropDamageEst;
				}
				case 27: {
					return this.PropOwnerName;
				}
				case 28: {
					return this.PropOwnerStreetNum;
				}
				case 29: {
					return this.PropOwnerStreetName;
				}
				case 30: {
					return this.PropOwnerStreetSuf;
				}
				case 31: {
					return this.PropOwnerStreetApt;
				}
				case 32: {
					return this.PropOwnerJur;
				}
				case 33: {
					return this.PropOwnerCity;
				}
				case 34: {
					return this.PropOwnerState;
				}
				case 35: {
					return this.PropOwnerZip;
				}
				case 36: {
					return this.PropOwnerTel;
				}
				case 37: {
					return this.PropOwnerStreetPreDir;
				}
				case 38: {
					return this.PropOwnerStreetPostDir;
				}
				case 39: {
					return this.Fillerl;
				}
				case 40: {
					return this.VarPortion;
				}			}
			// An unknown index returns an empty string.
			return string.Empty;
		}
		
		/// <summary>
		/// Sets value of a specific field
		/// </summary>
		/// <param name="fieldNumber">Index of field whose value to be assigned</param>
		/// <param name="fieldValue">Value to be set</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			// An unknown index sets nothing. Values go through the property setters, so they are
			// capped, trimmed or padded exactly as there.
			switch(fieldNumber) {
				case 0: {
					this.AccidentNum = fieldValue;
					break;
				}
				case 1: {
					this.CollisionWith = fieldValue;
					break;
				}
				case 2: {
					this.TrafficControls = fieldValue;
					break;
				}
				case 3: {
					this.PostedSpeed = fieldValue;
					break;
				}
				case 4: {
					this.RRTrafficControl = fieldValue;
					break;
				}
				case 5: {
					this.RoadSurface = fieldValue;
					break;
				}
				case 6: {
					this.RoadConditions = fieldValue;
					break;
				}
				case 7: {
					this.RoadCharacter = fieldValue;
					break;
				}
				case 8: {
					this.RoadAlignment = fieldValue;
					break;
				}
				case 9: {
					this.RoadDesign = fieldValue;
					break;
				}
				case 10: {
					this.RoadType = fieldValue;
					break;
				}
				case 11: {
					this.LightConditions = fieldValue;
					break;
				}
				case 12: {
					this.WeatherConditions = fieldValue;
					break;
				}
				case 13: {
					this.UrbanorRural = fieldValue;
					break;
				}
				case 14: {
					this.DateNotified = fieldValue;
					break;
				}
				case 15: {
					this.TimeNotified = fieldValue;
					break;
				}
				case 16: {
					this.DateArrived = fieldValue;
					break;
				}
				case 17: {
					this.TimeArrived = fieldValue;
					break;
				}
				case 18: {
					this.MileMarker1 = fieldValue;
					break;
				}
				case 19: {
					this.MileMarker2 = fieldValue;
					break;
				}
				case 20: {
					this.MileMarker3 = fieldValue;
					break;
				}
				case 21: {
					this.PrimaryCause1 = fieldValue;
					break;
				}
				case 22: {
					this.PrimaryCause2 = fieldValue;
					break;
				}
				case 23: {
					this.OtherCauses1 = fieldValue;
					break;
				}
				case 24: {
					this.OtherCauses2 = fieldValue;
					break;
				}
				case 25: {
					this.PropDamage = fieldValue;
					break;
				}
				case 26: {
					this.PropDamageEst = fieldValue;
					break;
				}
				case 27: {
					this.PropOwnerName = fieldValue;
					break;
				}
				case 28: {
					this.PropOwnerStreetNum = fieldValue;
					break;
				}
				case 29: {
					this.PropOwnerStreetName = fieldValue;
					break;
				}
				case 30: {
					this.PropOwnerStreetSuf = fieldValue;
					break;
				}
				case 31: {
					this.PropOwnerStreetApt = fieldValue;
					break;
				}
				case 32: {
					this.PropOwnerJur = fieldValue;
					break;
				}
				case 33: {
					this.PropOwnerCity = fieldValue;
					break;
				}
				case 34: {
					this.PropOwnerState = fieldValue;
					break;
				}
				case 35: {
					this.PropOwnerZip = fieldValue;
					break;
				}
				case 36: {
					this.PropOwnerTel = fieldValue;
					break;
				}
				case 37: {
					this.PropOwnerStreetPreDir = fieldValue;
					break;
				}
				case 38: {
					this.PropOwnerStreetPostDir = fieldValue;
					break;
				}
				case 39: {
					this.Fillerl = fieldValue;
					break;
				}
				case 40: {
					this.VarPortion = fieldValue;
					break;
				}			}
		}
		
		/// <summary>
		/// Initialize the field properties without inserting the whole record
		/// </summary>
		public void tClearRec() {
			// Each field goes through its setter. With AutoTrimFields off, the fixed fields become
			// spaces of their own length; with it on, they become empty. VarPortion becomes empty
			// either way.
			for(short tLoopIndex = 0; (tLoopIndex <= this.tFieldCount); tLoopIndex = (short)((tLoopIndex + 1))) {
				this.tSetFieldValue(tLoopIndex, string.Empty);
			}
		}
		
		/// <summary>
		/// Copies all property values of a specified object that has same name as this object
		/// </summary>
		/// <param name="sourceRecObj">Source object whose property values to be copied to this object</param>
		public void tClone(object sourceRecObj) {
			try {
				if((sourceRecObj != null)) {
					// Only the simple type name is compared, and the value is read through this
					// type's tRecBuffer property. The copy goes through the buffer, so the
					// source's fields are reformatted by this instance's AutoTrimFields setting.
					if((sourceRecObj.GetType().Name == this.GetType().Name)) {
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					}
					else {
						this.tRecBuffer = string.Empty;
					}
				}
				else {
					// A null source, like a type with another name, resets every field through an
					// empty buffer rather than keeping the old values.
					this.tRecBuffer = string.Empty;
				}
			}
			catch {
				// Any exception while reading the source empties this record instead of
				// propagating. One example is a same-named type from another namespace, which is
				// not the declaring type of the property.
				this.tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Extracts the field by using determined autotrim setting to remove leading and trailing whitespaces
		/// </summary>
		/// <param name="fieldValue">Current field value to be checked and extracted</param>
		/// <param name="fieldLength">Length of current field value</param>
		/// <returns>An extracted field considering autotrim setting</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// With trimming on, Trim removes leading and trailing whitespace, so the stored value
			// may be shorter than the field. With it off, the value is padded to exactly
			// fieldLength. Callers pass only values no longer than the field, so PadRight never
			// has to shorten anything.
			if(this._autoTrimFields) {
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}
		
		/// <summary>
		/// Initializes a working area for creating from individual fields
		/// </summary>
		private void PrepAddToRecord() {
			// Clears the previous build; without it each read of tRecBuffer would append to the
			// last result.
			this._recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// Appends a field to the working area for preparing buffer from individual fields
		/// </summary>
		/// <param name="field">Field value to be added at the end of preparing buffer</param>
		/// <param name="fieldLength">Length of pre-defined field value to limit its length</param>
		private void AddToRecord(string field, short fieldLength) {
			// A positive length pads the field to that length; zero or a negative length appends
			// the field unchanged, which is how the open-ended VarPortion is added.
			if((fieldLength > 0)) {
				this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
			}
			else {
				this._recordToBuild = (this._recordToBuild + field);
			}
		}
		
		/// <summary>
		/// Initializes field extraction to search for splitting buffer into individual fields
		/// </summary>
		/// <param name="entireRecord">Entire buffer record to be splitted into individual fields</param>
		private void PrepGetField(string entireRecord) {
			this._recordToSplit = entireRecord;
			// The cursor is 1-based: 1 points at the first character, and -1 marks the record as
			// exhausted.
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Extracts a field from the initialized buffer
		/// </summary>
		/// <param name="fieldLength">Length of field needed to be extracted on the buffer. so cursor for searching next field will be positioned accordingly</param>
		/// <returns>An extracted field value from the initialized buffer</returns>
		private string GetField(short fieldLength) {
			string tResult = string.Empty;
			try {
				// A cursor of 0 or less means the record is used up; nothing is read and the
				// result stays empty.
				if((this._nextStartField > 0)) {
					// If length is zero or less, return rest of the line
					if((fieldLength > 0)) {
						// Substring throws when fewer than fieldLength characters remain. The
						// catch below turns that into an empty result and ends extraction.
						tResult = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						// Advances the 1-based cursor; after AccidentNum it is 21, the first
						// character of CollisionWith.
						this._nextStartField = (short)((this._nextStartField + fieldLength));
						// A cursor past the last character is set to -1, the exhausted marker
						// checked above. A 490-character record leaves the cursor at 491 after
						// Fillerl, so the open-ended read that follows returns empty.
						if((this._nextStartField > this._recordToSplit.Length)) {
							this._nextStartField = -1;
						}
					}
					else {
						// The rest of the record from the cursor; for VarPortion that is
						// everything from position 490 on.
						tResult = this._recordToSplit.Substring((this._nextStartField - 1));
						this._nextStartField = -1;
					}
				}
			}
			catch {
				// Any failure, including a null record, leaves the cursor at -1. This field and
				// every later GetField call then return an empty string.
				this._nextStartField = -1;
				return string.Empty;
			}
			return tResult;
		}
		
		/// <summary>
		/// Extracts the built buffer on the prepared working area with specified minimum length by trimming rest if specified minimum length is smaller than actual length, or adding spaces char until reaching specified minimum length
		/// </summary>
		/// <param name="smallestLength">Minimum length of a string to be extracted</param>
		/// <returns>An extracted buffer with specified minimum length from the prepared buffer</returns>
		private string GetRecord(short smallestLength) {
			string tResult = string.Empty;
			// Only a shorter working string is padded up to smallestLength. One at or above it is
			// returned whole and never cut, so the variable tail is kept. A 100-character build
			// with smallestLength 490 gets 390 trailing spaces.
			if((this._recordToBuild.Length < smallestLength)) {
				if((smallestLength > 0)) {
					tResult = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else {
					tResult = this._recordToBuild;
				}
			}
			else {
				tResult = this._recordToBuild;
			}
			return tResult;
		}
	}
}
