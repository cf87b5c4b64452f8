using System;
using System.Reflection;
using System.Collections;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Object supporting PD Haz-Mat Chem.
	/// </summary>
	[Serializable]
	public class Chem : IDisposable,QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject {
		#region Class Constructor(s)
		/// <summary>
		/// Class Constructor.
		/// </summary>
		public Chem() {
		}
		#endregion

		#region Manages this object's purging (dumping it's own references) functionality. 
		private bool _disposed = false;
		/// <summary>
		/// Implement Dispose.
		/// </summary>
		public void Dispose() {
			// Nothing here needs releasing, so Dispose only sets the flag, and calling it again
			// changes nothing.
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
				// The flag must be stored before the round trip below, because the setter
				// re-parses every field through GetAutoTrimmedField using the new value. Turning
				// it on also strips leading blanks, so a right-aligned CAS of "  71-43-2" becomes
				// "71-43-2". Turning it off again pads on the right, giving "71-43-2  ".
				_autoTrimFields = value;
				// Force the re-assessment of the field lengths by setting the 'setter' = to the 'getter'!
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		// Make available the number of fields in this record.
		private int _fieldCount = 32;
		/// <summary>
		/// Get the number of fields contained in this object.
		/// </summary>
		public int tFieldCount {
			get { 
				// This must equal the number of cases (0 to 31) in the field switches. Every field
				// loop runs from 0 to tFieldCount - 1.
				return _fieldCount;
			}
		}

		// Make available the two possible record lengths.
		private short _fixedRecordLength = 390;
		/// <summary>
		/// Get the fixed record length as defined in documentation.
		/// </summary>
		public short tFixedRecLen {
			get { 
				// 390 is the sum of all 32 widths, Filler's start 317 plus its width 73. It must
				// change together with tFieldLength and tFieldStartPosition.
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
				// Every setter caps its field at its width and every field is padded to that width
				// here, so the built string is always exactly 390 characters.
				for (short x = 0; x <= (tFieldCount - 1); x ++){
					// Check to ensure that trailing blanks are not added on the 'VarPortion' field.
					if (tFieldName(x) != "VarPortion"){
						// Each field is padded here rather than in AddToRecord, which is passed -1
						// and adds nothing. This keeps later offsets fixed even when
						// AutoTrimFields has stored values trimmed: IncidentNum "123" is written
						// as "123" plus 17 blanks, so ExposureNum still starts at 20.
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)),-1);
					}else if (tFieldName(x) == "VarPortion"){
						AddToRecord(tGetFieldValue(x),-1);
					}
				}
				// Make sure that if a fix length is passed, the resulting buffer will be that length or more.
				return GetRecord(this.tFixedRecLen);
			}
			set {
				// Fields are read in index order from a 1-based cursor. Each slice is exactly the
				// field width, so it takes the setter's padding or trimming branch, never its
				// truncation. Characters past position 390 are not read.
				PrepGetField(value);
				for (short x = 0; x <= (tFieldCount - 1); x ++){
					 // Check to ensure that trailing blanks are not added on the 'VarPortion' field.
					if (tFieldName(x) != "VarPortion") {
						// If the input ends inside this field, GetField returns an empty string
						// for it and for every later field, not a partial value. With a
						// 90-character record, Stored (offset 81, width 1) is read, but StoredD
						// (offset 82, width 20, needing 102 characters) and everything after it
						// come back empty. A null record empties every field the same way.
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
		/// The D.R. Number
		/// </summary>
		private string _incidentNum = string.Empty;
		/// <summary>
		/// The D.R. Number
		/// </summary>
		public string IncidentNum {
			get { 
				return _incidentNum;
			}
			set {
				// A null value throws here. Input longer than 20 is cut to 20 characters and kept
				// as cut, even when AutoTrimFields is on. Input of 20 or fewer goes through
				// GetAutoTrimmedField: with trimming off "123" is stored as "123" plus 17 blanks,
				// and with it on "  123 " becomes "123".
				if (value.Length > 20){
					 _incidentNum = value.Substring(0,20);
				}else{
					 _incidentNum = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Exposure Number
		/// </summary>
		private string _exposureNum = string.Empty;
		/// <summary>
		/// The Exposure Number
		/// </summary>
		public string ExposureNum {
			get { 
				return _exposureNum;
			}
			set {
				if (value.Length > 2){
					 _exposureNum = value.Substring(0,2);
				}else{
					 _exposureNum = GetAutoTrimmedField(value,2);
				}
			}
		}
		/// <summary>
		/// Sequence Number
		/// </summary>
		private string _seq = string.Empty;
		/// <summary>
		/// Sequence Number
		/// </summary>
		public string Seq {
			get { 
				return _seq;
			}
			set {
				if (value.Length > 3){
					 _seq = value.Substring(0,3);
				}else{
					 _seq = GetAutoTrimmedField(value,3);
				}
			}
		}
		/// <summary>
		/// Trade Name of the Hazardous Material
		/// </summary>
		private string _hazmatTradeName = string.Empty;
		/// <summary>
		/// Trade Name of the Hazardous Material
		/// </summary>
		public string HazmatTradeName {
			get { 
				return _hazmatTradeName;
			}
			set {
				if (value.Length > 22){
					 _hazmatTradeName = value.Substring(0,22);
				}else{
					 _hazmatTradeName = GetAutoTrimmedField(value,22);
				}
			}
		}
		/// <summary>
		/// Department of Transportation Hazard Number or Hazmat ID, e.g. "A206", "N/I3Y"
		/// </summary>
		private string _dOT = string.Empty;
		/// <summary>
		/// Department of Transportation Hazard Number or Hazmat ID, e.g. "A206", "N/I3Y"
		/// </summary>
		public string DOT {
			get { 
				return _dOT;
			}
			set {
				if (value.Length > 4){
					 _dOT = value.Substring(0,4);
				}else{
					 _dOT = GetAutoTrimmedField(value,4);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = '7', Keycode = a letter indicating DOT Hazard Class
		/// </summary>
		private string _dOTHazardClass = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = '7', Keycode = a letter indicating DOT Hazard Class
		/// </summary>
		public string DOTHazardClass {
			get { 
				return _dOTHazardClass;
			}
			set {
				if (value.Length > 1){
					 _dOTHazardClass = value.Substring(0,1);
				}else{
					 _dOTHazardClass = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description on the DOT Hazard Class, e.g. "BLEVE", "Evac", "Flammable"
		/// </summary>
		private string _dOTHazardClassD = string.Empty;
		/// <summary>
		/// The corresponding description on the DOT Hazard Class, e.g. "BLEVE", "Evac", "Flammable"
		/// </summary>
		public string DOTHazardClassD {
			get { 
				return _dOTHazardClassD;
			}
			set {
				if (value.Length > 20){
					 _dOTHazardClassD = value.Substring(0,20);
				}else{
					 _dOTHazardClassD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// CAS Number, e.g. "  71-43-2"
		/// </summary>
		private string _cAS = string.Empty;
		/// <summary>
		/// CAS Number, e.g. "  71-43-2"
		/// </summary>
		public string CAS {
			get { 
				return _cAS;
			}
			set {
				// Trimming also strips the leading blanks of right-aligned values such as "
				// 71-43-2". These then come back left-aligned in tRecBuffer.
				if (value.Length > 9){
					 _cAS = value.Substring(0,9);
				}else{
					 _cAS = GetAutoTrimmedField(value,9);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = '8', Keycode = an indicator of the Location in which the chemical was stored, e.g. "1"
		/// </summary>
		private string _stored = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = '8', Keycode = an indicator of the Location in which the chemical was stored, e.g. "1"
		/// </summary>
		public string Stored {
			get { 
				return _stored;
			}
			set {
				if (value.Length > 1){
					 _stored = value.Substring(0,1);
				}else{
					 _stored = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the location code, e.g. "Above Ground"
		/// </summary>
		private string _storedD = string.Empty;
		/// <summary>
		/// The corresponding description of the location code, e.g. "Above Ground"
		/// </summary>
		public string StoredD {
			get { 
				return _storedD;
			}
			set {
				if (value.Length > 20){
					 _storedD = value.Substring(0,20);
				}else{
					 _storedD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = '9', Keycode = an indicator of the Amount of spillage, e.g. "3"
		/// </summary>
		private string _extent = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = '9', Keycode = an indicator of the Amount of spillage, e.g. "3"
		/// </summary>
		public string Extent {
			get { 
				return _extent;
			}
			set {
				if (value.Length > 1){
					 _extent = value.Substring(0,1);
				}else{
					 _extent = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Amount code, e.g. "Small/Minor Leak"
		/// </summary>
		private string _extentD = string.Empty;
		/// <summary>
		/// The corresponding description of the Amount code, e.g. "Small/Minor Leak"
		/// </summary>
		public string ExtentD {
			get { 
				return _extentD;
			}
			set {
				if (value.Length > 20){
					 _extentD = value.Substring(0,20);
				}else{
					 _extentD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'A', Keycode = an indicator of the type of spillage, e.g. "1"
		/// </summary>
		private string _state = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'A', Keycode = an indicator of the type of spillage, e.g. "1"
		/// </summary>
		public string State {
			get { 
				return _state;
			}
			set {
				if (value.Length > 1){
					 _state = value.Substring(0,1);
				}else{
					 _state = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Type code, e.g. "Solid"
		/// </summary>
		private string _stateD = string.Empty;
		/// <summary>
		/// The corresponding description of the Type code, e.g. "Solid"
		/// </summary>
		public string StateD {
			get { 
				return _stateD;
			}
			set {
				if (value.Length > 20){
					 _stateD = value.Substring(0,20);
				}else{
					 _stateD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'B', Keycode = total quantity on hand, e.g. "175"
		/// </summary>
		private string _quantity = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'B', Keycode = total quantity on hand, e.g. "175"
		/// </summary>
		public string Quantity {
			get { 
				return _quantity;
			}
			set {
				if (value.Length > 9){
					 _quantity = value.Substring(0,9);
				}else{
					 _quantity = GetAutoTrimmedField(value,9);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'C', Keycode = an indicator of the Unit of measurement, e.g. "5"
		/// </summary>
		private string _measure1 = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'C', Keycode = an indicator of the Unit of measurement, e.g. "5"
		/// </summary>
		public string Measure1 {
			get { 
				return _measure1;
			}
			set {
				if (value.Length > 2){
					 _measure1 = value.Substring(0,2);
				}else{
					 _measure1 = GetAutoTrimmedField(value,2);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the UOM code, e.g. "Pounds"
		/// </summary>
		private string _measure1D = string.Empty;
		/// <summary>
		/// The corresponding description of the UOM code, e.g. "Pounds"
		/// </summary>
		public string Measure1D {
			get { 
				return _measure1D;
			}
			set {
				if (value.Length > 20){
					 _measure1D = value.Substring(0,20);
				}else{
					 _measure1D = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'E', Keycode = an indicator of the location of damaged area of tank, e.g. "2"
		/// </summary>
		private string _damage = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'E', Keycode = an indicator of the location of damaged area of tank, e.g. "2"
		/// </summary>
		public string Damage {
			get { 
				return _damage;
			}
			set {
				if (value.Length > 1){
					 _damage = value.Substring(0,1);
				}else{
					 _damage = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Area Damaged code, e.g. "Top Attached w/ Missing Pieces"
		/// </summary>
		private string _damageD = string.Empty;
		/// <summary>
		/// The corresponding description of the Area Damaged code, e.g. "Top Attached w/ Missing Pieces"
		/// </summary>
		public string DamageD {
			get { 
				return _damageD;
			}
			set {
				if (value.Length > 20){
					 _damageD = value.Substring(0,20);
				}else{
					 _damageD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'F', Keycode = an indicator of the area used at the time of incident, e.g. "1"
		/// </summary>
		private string _use = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'F', Keycode = an indicator of the area used at the time of incident, e.g. "1"
		/// </summary>
		public string Use {
			get { 
				return _use;
			}
			set {
				if (value.Length > 1){
					 _use = value.Substring(0,1);
				}else{
					 _use = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Area Used code, e.g. "On Material Used Daily Around Tanks"
		/// </summary>
		private string _useD = string.Empty;
		/// <summary>
		/// The corresponding description of the Area Used code, e.g. "On Material Used Daily Around Tanks"
		/// </summary>
		public string UseD {
			get { 
				return _useD;
			}
			set {
				if (value.Length > 20){
					 _useD = value.Substring(0,20);
				}else{
					 _useD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = '9', Keycode = an indicator of the Container Class, e.g. "3"
		/// </summary>
		private string _chemType = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = '9', Keycode = an indicator of the Container Class, e.g. "3"
		/// </summary>
		public string ChemType {
			get { 
				return _chemType;
			}
			set {
				if (value.Length > 2){
					 _chemType = value.Substring(0,2);
				}else{
					 _chemType = GetAutoTrimmedField(value,2);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Container Class code, e.g. "Liquid Storage Vessel - Cylinder"
		/// </summary>
		private string _chemTypeD = string.Empty;
		/// <summary>
		/// The corresponding description of the Container Class code, e.g. "Liquid Storage Vessel - Cylinder"
		/// </summary>
		public string ChemTypeD {
			get { 
				return _chemTypeD;
			}
			set {
				if (value.Length > 20){
					 _chemTypeD = value.Substring(0,20);
				}else{
					 _chemTypeD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'H', Keycode = an indicator of the Constructed of Material, e.g. "1"
		/// </summary>
		private string _material = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'H', Keycode = an indicator of the Constructed of Material, e.g. "1"
		/// </summary>
		public string Material {
			get { 
				return _material;
			}
			set {
				if (value.Length > 1){
					 _material = value.Substring(0,1);
				}else{
					 _material = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Construction Material code, e.g. "Cast Iron/Steel"
		/// </summary>
		private string _materialD = string.Empty;
		/// <summary>
		/// The corresponding description of the Construction Material code, e.g. "Cast Iron/Steel"
		/// </summary>
		public string MaterialD {
			get { 
				return _materialD;
			}
			set {
				if (value.Length > 20){
					 _materialD = value.Substring(0,20);
				}else{
					 _materialD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// Container Size or Amount, e.g. "350", "250"
		/// </summary>
		private string _capacity = string.Empty;
		/// <summary>
		/// Container Size or Amount, e.g. "350", "250"
		/// </summary>
		public string Capacity {
			get { 
				return _capacity;
			}
			set {
				if (value.Length > 7){
					 _capacity = value.Substring(0,7);
				}else{
					 _capacity = GetAutoTrimmedField(value,7);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'K', Keycode = an indicator of the Unit of Measure for the capacity, e.g. "G"
		/// </summary>
		private string _measure2 = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'K', Keycode = an indicator of the Unit of Measure for the capacity, e.g. "G"
		/// </summary>
		public string Measure2 {
			get { 
				return _measure2;
			}
			set {
				if (value.Length > 2){
					 _measure2 = value.Substring(0,2);
				}else{
					 _measure2 = GetAutoTrimmedField(value,2);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the capacity UOM code, e.g. "Gallons"
		/// </summary>
		private string _measure2D = string.Empty;
		/// <summary>
		/// The corresponding description of the capacity UOM code, e.g. "Gallons"
		/// </summary>
		public string Measure2D {
			get { 
				return _measure2D;
			}
			set {
				if (value.Length > 20){
					 _measure2D = value.Substring(0,20);
				}else{
					 _measure2D = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// The Chemcode.dbf: Table = 'L', Keycode = an indicator of any special features, e.g. "6"
		/// </summary>
		private string _features = string.Empty;
		/// <summary>
		/// The Chemcode.dbf: Table = 'L', Keycode = an indicator of any special features, e.g. "6"
		/// </summary>
		public string Features {
			get { 
				return _features;
			}
			set {
				if (value.Length > 1){
					 _features = value.Substring(0,1);
				}else{
					 _features = GetAutoTrimmedField(value,1);
				}
			}
		}
		/// <summary>
		/// The corresponding description of the Features, e.g. "Vehicle in Contact w/ Tank"
		/// </summary>
		private string _featuresD = string.Empty;
		/// <summary>
		/// The corresponding description of the Features, e.g. "Vehicle in Contact w/ Tank"
		/// </summary>
		public string FeaturesD {
			get { 
				return _featuresD;
			}
			set {
				if (value.Length > 20){
					 _featuresD = value.Substring(0,20);
				}else{
					 _featuresD = GetAutoTrimmedField(value,20);
				}
			}
		}
		/// <summary>
		/// NOAA Number, e.g. "  1053"
		/// </summary>
		private string _nOAA = string.Empty;
		/// <summary>
		/// NOAA Number, e.g. "  1053"
		/// </summary>
		public string NOAA {
			get { 
				return _nOAA;
			}
			set {
				if (value.Length > 7){
					 _nOAA = value.Substring(0,7);
				}else{
					 _nOAA = GetAutoTrimmedField(value,7);
				}
			}
		}
		/// <summary>
		/// Additional Information, e.g. "Propane, Tank, Store, Small"
		/// </summary>
		private string _filler = string.Empty;
		/// <summary>
		/// Additional Information, e.g. "Propane, Tank, Store, Small"
		/// </summary>
		public string Filler {
			get { 
				return _filler;
			}
			set {
				if (value.Length > 73){
					 _filler = value.Substring(0,73);
				}else{
					 _filler = GetAutoTrimmedField(value,73);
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
			// This index order is the record's physical order. tFieldByName, tFieldStartPosition,
			// tFieldLength, tGetFieldValue and tSetFieldValue must all use the same numbering. An
			// out-of-range number gives an empty name.
			switch (fieldNumber) {
				case 0: return "IncidentNum";
				case 1: return "ExposureNum";
				case 2: return "Seq";
				case 3: return "HazmatTradeName";
				case 4: return "DOT";
				case 5: return "DOTHazardClass";
				case 6: return "DOTHazardClassD";
				case 7: return "CAS";
				case 8: return "Stored";
				case 9: return "StoredD";
				case 10: return "Extent";
				case 11: return "ExtentD";
				case 12: return "State";
				case 13: return "StateD";
				case 14: return "Quantity";
				case 15: return "Measure1";
				case 16: return "Measure1D";
				case 17: return "Damage";
				case 18: return "DamageD";
				case 19: return "Use";
				case 20: return "UseD";
				case 21: return "ChemType";
				case 22: return "ChemTypeD";
				case 23: return "Material";
				case 24: return "MaterialD";
				case 25: return "Capacity";
				case 26: return "Measure2";
				case 27: return "Measure2D";
				case 28: return "Features";
				case 29: return "FeaturesD";
				case 30: return "NOAA";
				case 31: return "Filler";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Given a known name, return the corresponding field's offset number.
		/// </summary>
		/// <param name="fieldName">The Name of the field for which the ordinal position is to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldByName(string fieldName) {
			// Names are matched case-sensitively. An unknown, differently cased or null name
			// returns -1.
			switch (fieldName) {
				case "IncidentNum": return 0;
				case "ExposureNum": return 1;
				case "Seq": return 2;
				case "HazmatTradeName": return 3;
				case "DOT": return 4;
				case "DOTHazardClass": return 5;
				case "DOTHazardClassD": return 6;
				case "CAS": return 7;
				case "Stored": return 8;
				case "StoredD": return 9;
				case "Extent": return 10;
				case "ExtentD": return 11;
				case "State": return 12;
				case "StateD": return 13;
				case "Quantity": return 14;
				case "Measure1": return 15;
				case "Measure1D": return 16;
				case "Damage": return 17;
				case "DamageD": return 18;
				case "Use": return 19;
				case "UseD": return 20;
				case "ChemType": return 21;
				case "ChemTypeD": return 22;
				case "Material": return 23;
				case "MaterialD": return 24;
				case "Capacity": return 25;
				case "Measure2": return 26;
				case "Measure2D": return 27;
				case "Features": return 28;
				case "FeaturesD": return 29;
				case "NOAA": return 30;
				case "Filler": return 31;
				default: return -1;
			}
		}

		/// <summary>
		/// Given a known field number, return the corresponding field's starting location.
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldStartPosition(short fieldNumber) {
			// Each start is the previous start plus the previous width; for example
			// HazmatTradeName at 25 is Seq's 22 plus 3. An unknown number also returns 0, the same
			// as field 0, so check tFieldLength, which is 0 for unknown numbers, to detect an
			// invalid index.
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 20;
				case 2: return 22;
				case 3: return 25;
				case 4: return 47;
				case 5: return 51;
				case 6: return 52;
				case 7: return 72;
				case 8: return 81;
				case 9: return 82;
				case 10: return 102;
				case 11: return 103;
				case 12: return 123;
				case 13: return 124;
				case 14: return 144;
				case 15: return 153;
				case 16: return 155;
				case 17: return 175;
				case 18: return 176;
				case 19: return 196;
				case 20: return 197;
				case 21: return 217;
				case 22: return 219;
				case 23: return 239;
				case 24: return 240;
				case 25: return 260;
				case 26: return 267;
				case 27: return 269;
				case 28: return 289;
				case 29: return 290;
				case 30: return 310;
				case 31: return 317;
				default: return 0;
			}
		}

		/// <summary>
		/// Given a known field number, return the corresponding field's starting location.
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>The 0 Based Index (Type Short) value of the field name supplied.</returns>
		public short tFieldLength(short fieldNumber) {
			// These widths must match the truncation limits in the property setters and sum to
			// tFixedRecLen (390). A mismatch shifts every later field when a record is parsed.
			switch (fieldNumber) {
				case 0: return 20;
				case 1: return 2;
				case 2: return 3;
				case 3: return 22;
				case 4: return 4;
				case 5: return 1;
				case 6: return 20;
				case 7: return 9;
				case 8: return 1;
				case 9: return 20;
				case 10: return 1;
				case 11: return 20;
				case 12: return 1;
				case 13: return 20;
				case 14: return 9;
				case 15: return 2;
				case 16: return 20;
				case 17: return 1;
				case 18: return 20;
				case 19: return 1;
				case 20: return 20;
				case 21: return 2;
				case 22: return 20;
				case 23: return 1;
				case 24: return 20;
				case 25: return 7;
				case 26: return 2;
				case 27: return 20;
				case 28: return 1;
				case 29: return 20;
				case 30: return 7;
				case 31: return 73;
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the value of any field based upon its number (index).
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be returned.</param>
		/// <returns>A short type number value indicating the index position in the memberArray, a "0 Index based ArrayList".</returns>
		public string tGetFieldValue(short fieldNumber) {
			// A field never assigned holds an empty string, not blanks. Once set, it is padded to
			// its width unless AutoTrimFields was on at the time.
			switch (fieldNumber) {
				case 0: return IncidentNum;
				case 1: return ExposureNum;
				case 2: return Seq;
				case 3: return HazmatTradeName;
				case 4: return DOT;
				case 5: return DOTHazardClass;
				case 6: return DOTHazardClassD;
				case 7: return CAS;
				case 8: return Stored;
				case 9: return StoredD;
				case 10: return Extent;
				case 11: return ExtentD;
				case 12: return State;
				case 13: return StateD;
				case 14: return Quantity;
				case 15: return Measure1;
				case 16: return Measure1D;
				case 17: return Damage;
				case 18: return DamageD;
				case 19: return Use;
				case 20: return UseD;
				case 21: return ChemType;
				case 22: return ChemTypeD;
				case 23: return Material;
				case 24: return MaterialD;
				case 25: return Capacity;
				case 26: return Measure2;
				case 27: return Measure2D;
				case 28: return Features;
				case 29: return FeaturesD;
				case 30: return NOAA;
				case 31: return Filler;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of any given field by its position number (0 Index Based).
		/// </summary>
		/// <param name="fieldNumber">0 Index Based: The field's name (not value) to be set.</param>
		/// <param name="fieldValue">The new value with which the field should be set.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			// Values pass through the property setters, so they are cut, padded or trimmed exactly
			// as a direct assignment would be. An unknown number is ignored.
			switch (fieldNumber) {
				case 0: IncidentNum = fieldValue; break;
				case 1: ExposureNum = fieldValue; break;
				case 2: Seq = fieldValue; break;
				case 3: HazmatTradeName = fieldValue; break;
				case 4: DOT = fieldValue; break;
				case 5: DOTHazardClass = fieldValue; break;
				case 6: DOTHazardClassD = fieldValue; break;
				case 7: CAS = fieldValue; break;
				case 8: Stored = fieldValue; break;
				case 9: StoredD = fieldValue; break;
				case 10: Extent = fieldValue; break;
				case 11: ExtentD = fieldValue; break;
				case 12: State = fieldValue; break;
				case 13: StateD = fieldValue; break;
				case 14: Quantity = fieldValue; break;
				case 15: Measure1 = fieldValue; break;
				case 16: Measure1D = fieldValue; break;
				case 17: Damage = fieldValue; break;
				case 18: DamageD = fieldValue; break;
				case 19: Use = fieldValue; break;
				case 20: UseD = fieldValue; break;
				case 21: ChemType = fieldValue; break;
				case 22: ChemTypeD = fieldValue; break;
				case 23: Material = fieldValue; break;
				case 24: MaterialD = fieldValue; break;
				case 25: Capacity = fieldValue; break;
				case 26: Measure2 = fieldValue; break;
				case 27: Measure2D = fieldValue; break;
				case 28: Features = fieldValue; break;
				case 29: FeaturesD = fieldValue; break;
				case 30: NOAA = fieldValue; break;
				case 31: Filler = fieldValue; break;
				default: break;
			}
		}

		/// <summary>
		/// Sets all Public Properties (Fields) in the object to an empty string value.
		/// </summary>
		public void tClearRec() {
			// With AutoTrimFields off each field becomes blanks of its own width; with it on each
			// becomes an empty string. tRecBuffer is 390 blanks either way.
			for (short x = 0; x <= (tFieldCount - 1); x++) {
				tSetFieldValue(x,string.Empty);
			}
		}

		/// <summary>
		/// Clone the source object passed in by assigning the contents of its 'tRecBuffer' to its 'tRecBuffer' property.
		/// </summary>
		/// <param name="sourceRecObj">The referenced instance of an object from which calling object's properties are set to corresponding values from the source object.</param>
		public void tClone(object sourceRecObj) {    // Only set tRecBuffer if source object is of same type as this object!
			// Any failure, including a null or a different-typed source, leaves every field blank
			// instead of throwing. Assigning an empty string makes GetField fail on the first
			// field, and that empties all 32.
			try{
				if (sourceRecObj != null){
					// Only the simple type name is compared, so a same-named type from another
					// namespace passes this test. Reading its tRecBuffer then fails, because the
					// property is taken from this type, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name){
						// Copying through the fixed-length string re-applies this object's
						// AutoTrimFields setting to every field rather than copying the source's
						// stored forms.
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
			// Trim removes blanks on both sides. PadRight only lengthens a value shorter than
			// fieldLength and never cuts one.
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
		/// <summary>
		/// A fieldLength of 0 or less appends the text unchanged. tRecBuffer always passes -1
		/// because it pads each field itself.
		/// </summary>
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
		/// <summary>
		/// The cursor is 1-based. A value of 0 or less marks the end of input, after which GetField
		/// returns empty strings.
		/// </summary>
		private void PrepGetField(string entireRecord){
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(short fieldLength){
			string returnValue = string.Empty;
			try{
				if (_nextStartField > 0){
					if (fieldLength > 0){
						// Substring throws when the slice runs past the end. The catch turns that
						// into an empty field and ends parsing, so a partial trailing field is
						// dropped.
						returnValue = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
						// A short is wide enough here, since the cursor never goes past 391.
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Check to detect whether fixed length when passed less than remaining.
						if (_nextStartField > _recordToSplit.Length){
							// Once the last character is consumed (for example cursor 391 on a
							// 390-character record), later reads return empty without touching the
							// string.
							_nextStartField = -1;
						}
					}else{
						// A width of 0 or less takes everything that remains.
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
					// PadRight already yields exactly smallestLength characters, so the Substring
					// cuts nothing. A longer build is returned whole, never truncated.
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
	} // End of the Record Object Class "Chem"
}
