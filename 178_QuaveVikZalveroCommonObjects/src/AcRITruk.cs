/*
 * Holds one fixed-width record of 36 text fields, 359 characters long, and converts between the
 * whole record string and the separate field values. Each field is stored through its property
 * setter. The setter cuts an overlong value to the field width; otherwise it pads the value with
 * spaces to that width or trims it, depending on AutoTrimFields. Reading tRecBuffer walks the
 * fields in index order, pads each one to its width and joins them. Assigning tRecBuffer walks the
 * same order with a one-based cursor, slicing consecutive widths off the string and passing each
 * slice back through the setters. The index-keyed lookups let callers handle fields generically,
 * and tClone copies another record by round-tripping its buffer string.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
		/// <summary>
		/// Field index order in the lookup methods is the record layout: field n begins where field
		/// n-1 ends. The index tables, the property widths and _fixedRecordLength must therefore be
		/// changed together.
		/// </summary>
		[Serializable]
		public class AcRITruk: IDisposable, IZalveroCommonObject
		{

			#region Local Objects...
				/// <summary>
				/// Set by the first Dispose call; later calls leave it unchanged.
				/// </summary>
				private bool _disposed;
				/// <summary>
				/// When true, setters store values that fit the field width with leading and
				/// trailing whitespace removed. When false, they store them right-padded to exactly
				/// the width.
				/// </summary>
				private bool _autoTrimFields;
				/// <summary>
				/// Record being parsed by the tRecBuffer setter; GetField slices it starting at
				/// _nextStartField.
				/// </summary>
				private String _recordToSplit;
				/// <summary>
				/// One-based position in _recordToSplit of the next field to read. A value of -1
				/// means the record is exhausted or a slice failed, and from then on GetField
				/// returns empty strings.
				/// </summary>
				private Int16 _nextStartField;
				/// <summary>
				/// Record being assembled by the tRecBuffer getter. PrepAddToRecord empties it and
				/// AddToRecord appends to it, so they must run in that order before GetRecord.
				/// </summary>
				private String _recordToBuild;

				public Boolean AutoTrimFields {
					get {
						return _autoTrimFields;
					}
					set {
						_autoTrimFields = value;
						// Reading tRecBuffer rebuilds the record from the current values, and
						// assigning it back re-parses that string through every setter under the
						// new flag. Turning the flag on therefore strips stored padding, and
						// turning it off pads trimmed values back to full width. Example: with the
						// flag off UnitNum holds "7  "; setting the flag true makes it "7".
						this.tRecBuffer = this.tRecBuffer; /* flip flops the fields to be the same as the record to reset the fields and remove/add any padded data */	
					}
				} 	
				/// <summary>
				/// Always 36; the build and parse loops run indexes 0 through 35.
				/// </summary>
				public Int32 tFieldCount {
					get	{
							return _fieldCount;
						}
				}	
				/// <summary>
				/// Always 359, the last field's start 257 plus its length 102.
				/// </summary>
				public Int16 tFixedRecLen {
					get	{
							return _fixedRecordLength;
						}
				}		
				public String tRecBuffer {
					get {
							// Empties the shared build buffer so the text from a previous read is
							// not prefixed to this one.
							this.PrepAddToRecord();
							for (Int16 b = 0; b <= this.tFieldCount - 1; b += 1) {
								// No name in tFieldName equals "VarPortion", so in this class
								// every field takes this fixed-width branch. Setters keep each
								// value no longer than its width, so the padded segment is exactly
								// that width.
								if (this.tFieldName(b).ToString() != "VarPortion") {
									// The -1 tells AddToRecord to append without padding again,
									// since the padding was just applied.
									this.AddToRecord(this.tGetFieldValue(b).ToString().PadRight(this.tFieldLength(b)), -1);				
								}
								else if(this.tFieldName(b).ToString()== "VarPortion"){
									// The variable-length branch appends the value as it is, with
									// no padding.
									this.AddToRecord(this.tGetFieldValue(b).ToString(), -1);		
								}
							}
							// The joined fields already total 359 characters, so GetRecord
							// normally returns them unchanged and pads only a shorter result.
							return this.GetRecord(this.tFixedRecLen);
						}
					set {
							// Resets the cursor to position 1 so parsing starts at the beginning
							// of the given string.
							this.PrepGetField(value);					
							for (Int16 b = 0; b <= tFieldCount - 1; b += 1) {
								if(this.tFieldName(b).ToString() !="VarPortion"){
									// Each fixed field takes the next tFieldLength characters.
									// Example with a 25-character string: fields 0 to 3 use
									// 20+3+1+1 = 25 characters, the cursor passes the end, and
									// fields 4 to 35 receive empty strings. A string too short to
									// supply a whole field also gives that field and every later
									// one an empty string, which the setters then pad or leave
									// empty.
									this.tSetFieldValue(b, this.GetField(this.tFieldLength(b))) ;	
								}
								else if(this.tFieldName(b).ToString()== "VarPortion"){
									// A length of -1 makes GetField return everything from the
									// cursor to the end of the string.
									this.tSetFieldValue(b, this.GetField(-1)) ;	
								}								
							}
						}
				}	
			#endregion

			#region set/get methods
				public String AccidentNum {
					get {
						return _accidentNum;
					}
					// A value longer than 20 characters is cut to its first 20, without trimming
					// even when AutoTrimFields is on; shorter ones go through GetAutoTrimmedField.
					// Example: "12345" becomes "12345" plus 15 spaces with trimming off, or stays
					// "12345" with it on. A null value throws on value.Length.
					set	{
							if(value.Length > 20){
								_accidentNum = value.Substring(0,20);
							}
							else{
								_accidentNum = this.GetAutoTrimmedField(value, 20);
							}
						}
				}	
				public String UnitNum {
					get {
						return _unitNum;
					}
					// Same pattern with width 3, matching tFieldLength(1). Example: " 7 " is
					// exactly 3 characters, so it is kept as " 7 " with trimming off and becomes
					// "7" with trimming on.
					set	{
							if(value.Length > 3){
								_unitNum = value.Substring(0,3);
							}
							else{
								_unitNum = this.GetAutoTrimmedField(value, 3);
							}
						}
				}	
				public String AtTimeOfCrashVehicleWas {
					get {
						return _atTimeOfCrashVehicleWas;
					}
					// One-character field: "  X" is longer than 1, so only its first character, a
					// space, is kept and the trim step is never reached.
					set	{
							if(value.Length > 1){
								_atTimeOfCrashVehicleWas = value.Substring(0,1);
							}
							else{
								_atTimeOfCrashVehicleWas = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String BusUse {
					get {
						return _busUse;
					}
					set	{
							if(value.Length > 1){
								_busUse = value.Substring(0,1);
							}
							else{
								_busUse = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String CargoBodyType {
					get {
						return _cargoBodyType;
					}
					set	{
							if(value.Length > 2){
								_cargoBodyType = value.Substring(0,2);
							}
							else{
								_cargoBodyType = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String CarrierCityorTown {
					get {
						return _carrierCityorTown;
					}
					set	{
							if(value.Length > 25){
								_carrierCityorTown = value.Substring(0,25);
							}
							else{
								_carrierCityorTown = this.GetAutoTrimmedField(value, 25);
							}
						}
				}	
				public String CarrierName {
					get {
						return _carrierName;
					}
					set	{
							if(value.Length > 40){
								_carrierName = value.Substring(0,40);
							}
							else{
								_carrierName = this.GetAutoTrimmedField(value, 40);
							}
						}
				}	
				public String CarrierPhone {
					get {
						return _carrierPhone;
					}
					set	{
							if(value.Length > 14){
								_carrierPhone = value.Substring(0,14);
							}
							else{
								_carrierPhone = this.GetAutoTrimmedField(value, 14);
							}
						}
				}	
				public String CarrierState {
					get {
						return _carrierState;
					}
					set	{
							if(value.Length > 2){
								_carrierState = value.Substring(0,2);
							}
							else{
								_carrierState = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String CarrierStreetAddress {
					get {
						return _carrierStreetAddress;
					}
					set	{
							if(value.Length > 40){
								_carrierStreetAddress = value.Substring(0,40);
							}
							else{
								_carrierStreetAddress = this.GetAutoTrimmedField(value, 40);
							}
						}
				}	
				public String CarrierZipCode {
					get {
						return _carrierZipCode;
					}
					set	{
							if(value.Length > 10){
								_carrierZipCode = value.Substring(0,10);
							}
							else{
								_carrierZipCode = this.GetAutoTrimmedField(value, 10);
							}
						}
				}	
				public String CitationIssued {
					get {
						return _citationIssued;
					}
					set	{
							if(value.Length > 1){
								_citationIssued = value.Substring(0,1);
							}
							else{
								_citationIssued = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String GVWRorGCWR {
					get {
						return _gVWRorGCWR;
					}
					set	{
							if(value.Length > 1){
								_gVWRorGCWR = value.Substring(0,1);
							}
							else{
								_gVWRorGCWR = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String HM4DigitNumberOrNameFromDiamondOrBox {
					get {
						return _hM4DigitNumberOrNameFromDiamondOrBox;
					}
					set	{
							if(value.Length > 4){
								_hM4DigitNumberOrNameFromDiamondOrBox = value.Substring(0,4);
							}
							else{
								_hM4DigitNumberOrNameFromDiamondOrBox = this.GetAutoTrimmedField(value, 4);
							}
						}
				}	
				public String HMClassNumber {
					get {
						return _hMClassNumber;
					}
					set	{
							if(value.Length > 4){
								_hMClassNumber = value.Substring(0,4);
							}
							else{
								_hMClassNumber = this.GetAutoTrimmedField(value, 4);
							}
						}
				}	
				public String LicenseClass {
					get {
						return _licenseClass;
					}
					set	{
							if(value.Length > 1){
								_licenseClass = value.Substring(0,1);
							}
							else{
								_licenseClass = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String MCMXNumber {
					get {
						return _mCMXNumber;
					}
					set	{
							if(value.Length > 7){
								_mCMXNumber = value.Substring(0,7);
							}
							else{
								_mCMXNumber = this.GetAutoTrimmedField(value, 7);
							}
						}
				}	
				public String MCSAPNumber {
					get {
						return _mCSAPNumber;
					}
					set	{
							if(value.Length > 15){
								_mCSAPNumber = value.Substring(0,15);
							}
							else{
								_mCSAPNumber = this.GetAutoTrimmedField(value, 15);
							}
						}
				}	
				public String MotorCarrierType {
					get {
						return _motorCarrierType;
					}
					set	{
							if(value.Length > 1){
								_motorCarrierType = value.Substring(0,1);
							}
							else{
								_motorCarrierType = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String NoCarrierIdentificationNumbers {
					get {
						return _noCarrierIdentificationNumbers;
					}
					set	{
							if(value.Length > 1){
								_noCarrierIdentificationNumbers = value.Substring(0,1);
							}
							else{
								_noCarrierIdentificationNumbers = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String ReasonForCompletingForm {
					get {
						return _reasonForCompletingForm;
					}
					set	{
							if(value.Length > 1){
								_reasonForCompletingForm = value.Substring(0,1);
							}
							else{
								_reasonForCompletingForm = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				public String SequenceOfEvents1 {
					get {
						return _sequenceOfEvents1;
					}
					set	{
							if(value.Length > 2){
								_sequenceOfEvents1 = value.Substring(0,2);
							}
							else{
								_sequenceOfEvents1 = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String SequenceOfEvents2 {
					get {
						return _sequenceOfEvents2;
					}
					set	{
							if(value.Length > 2){
								_sequenceOfEvents2 = value.Substring(0,2);
							}
							else{
								_sequenceOfEvents2 = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String SequenceOfEvents3 {
					get {
						return _sequenceOfEvents3;
					}
					set	{
							if(value.Length > 2){
								_sequenceOfEvents3 = value.Substring(0,2);
							}
							else{
								_sequenceOfEvents3 = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String SequenceOfEvents4 {
					get {
						return _sequenceOfEvents4;
					}
					set	{
							if(value.Length > 2){
								_sequenceOfEvents4 = value.Substring(0,2);
							}
							else{
								_sequenceOfEvents4 = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String StateNumber {
					get {
						return _stateNumber;
					}
					set	{
							if(value.Length > 7){
								_stateNumber = value.Substring(0,7);
							}
							else{
								_stateNumber = this.GetAutoTrimmedField(value, 7);
							}
						}
				}	
				public String USDOTNumber {
					get {
						return _uSDOTNumber;
					}
					set	{
							if(value.Length > 7){
								_uSDOTNumber = value.Substring(0,7);
							}
							else{
								_uSDOTNumber = this.GetAutoTrimmedField(value, 7);
							}
						}
				}	
				public String VehicleConfiguration {
					get {
						return _vehicleConfiguration;
					}
					set	{
							if(value.Length > 2){
								_vehicleConfiguration = value.Substring(0,2);
							}
							else{
								_vehicleConfiguration = this.GetAutoTrimmedField(value, 2);
							}
						}
				}	
				public String WasHazardousMaterialsReleased {
					get {
						return _wasHazardousMaterialsReleased;
					}
					set	{
							if(value.Length > 1){
								_wasHazardousMaterialsReleased = value.Substring(0,1);
							}
							else{
								_wasHazardousMaterialsReleased = this.GetAutoTrimmedField(value, 1);
							}
						}
				}	
				/// <summary>
				/// The widths from here to Filler (8, 4, 7, 8, 4, 7, 102) must equal tFieldLength
				/// for indexes 29 to 35, or building and parsing tRecBuffer would shift every later
				/// field.
				/// </summary>
				public String CreatedDate {
					get {
						return _createdDate;
					}
					set	{
							if(value.Length > 8){
								_createdDate = value.Substring(0,8);
							}
							else{
								_createdDate = this.GetAutoTrimmedField(value, 8);
							}
						}
				}	
				public String CreatedTime {
					get {
						return _createdTime;
					}
					set	{
							if(value.Length > 4){
								_createdTime = value.Substring(0,4);
							}
							else{
								_createdTime = this.GetAutoTrimmedField(value, 4);
							}
						}
				}	
				public String CreatedID {
					get {
						return _createdID;
					}
					set	{
							if(value.Length > 7){
								_createdID = value.Substring(0,7);
							}
							else{
								_createdID = this.GetAutoTrimmedField(value, 7);
							}
						}
				}	
				public String ModifiedDate {
					get {
						return _modifiedDate;
					}
					set	{
							if(value.Length > 8){
								_modifiedDate = value.Substring(0,8);
							}
							else{
								_modifiedDate = this.GetAutoTrimmedField(value, 8);
							}
						}
				}	
				public String ModifiedTime {
					get {
						return _modifiedTime;
					}
					set	{
							if(value.Length > 4){
								_modifiedTime = value.Substring(0,4);
							}
							else{
								_modifiedTime = this.GetAutoTrimmedField(value, 4);
							}
						}
				}	
				public String ModifiedID {
					get {
						return _modifiedID;
					}
					set	{
							if(value.Length > 7){
								_modifiedID = value.Substring(0,7);
							}
							else{
								_modifiedID = this.GetAutoTrimmedField(value, 7);
							}
						}
				}	
				/// <summary>
				/// Widest field, 102 characters, filling offsets 257 to 358 at the end of the
				/// record.
				/// </summary>
				public String Filler {
					get {
						return _filler;
					}
					set	{
							if(value.Length > 102){
								_filler = value.Substring(0,102);
							}
							else{
								_filler = this.GetAutoTrimmedField(value, 102);
							}
						}
				}	


			#endregion

			#region local variables...

				/// <summary>
				/// Sum of all 36 field widths; the tRecBuffer getter passes it to GetRecord as the
				/// minimum output length.
				/// </summary>
				private Int16 _fixedRecordLength = 359;
				/// <summary>
				/// Number of entries in each index table; the loops stop at index 35.
				/// </summary>
				private Int32 _fieldCount = 36;

				/// <summary>
				/// Fields start empty rather than padded. A new instance still reads back as 359
				/// spaces because the tRecBuffer getter pads each value.
				/// </summary>
				private String _accidentNum = String.Empty;
				private String _unitNum = String.Empty;
				private String _atTimeOfCrashVehicleWas = String.Empty;
				private String _busUse = String.Empty;
				private String _cargoBodyType = String.Empty;
				private String _carrierCityorTown = String.Empty;
				private String _carrierName = String.Empty;
				private String _carrierPhone = String.Empty;
				private String _carrierState = String.Empty;
				private String _carrierStreetAddress = String.Empty;
				private String _carrierZipCode = String.Empty;
				private String _citationIssued = String.Empty;
				private String _gVWRorGCWR = String.Empty;
				private String _hM4DigitNumberOrNameFromDiamondOrBox = String.Empty;
				private String _hMClassNumber = String.Empty;
				private String _licenseClass = String.Empty;
				private String _mCMXNumber = String.Empty;
				private String _mCSAPNumber = String.Empty;
				private String _motorCarrierType = String.Empty;
				private String _noCarrierIdentificationNumbers = String.Empty;
				private String _reasonForCompletingForm = String.Empty;
				private String _sequenceOfEvents1 = String.Empty;
				private String _sequenceOfEvents2 = String.Empty;
				private String _sequenceOfEvents3 = String.Empty;
				private String _sequenceOfEvents4 = String.Empty;
				private String _stateNumber = String.Empty;
				private String _uSDOTNumber = String.Empty;
				private String _vehicleConfiguration = String.Empty;
				private String _wasHazardousMaterialsReleased = String.Empty;
				private String _createdDate = String.Empty;
				private String _createdTime = String.Empty;
				private String _createdID = String.Empty;
				private String _modifiedDate = String.Empty;
				private String _modifiedTime = String.Empty;
				private String _modifiedID = String.Empty;
				private String _filler = String.Empty;
			#endregion

			#region constructors

			/// <summary>
			/// Fields keep their empty initial values and AutoTrimFields starts false.
			/// </summary>
			public AcRITruk(){
			}//end AcRITruk()
			#endregion
				#region Implements IDisposable

				/// <summary>
				/// Runs the private overload and tells the garbage collector not to call a
				/// finalizer for this instance.
				/// </summary>
				public void Dispose() {
					Dispose(true);
					GC.SuppressFinalize(this);
				}

				/// <summary>
				/// Only sets _disposed, and only on the first call.
				/// </summary>
				private void Dispose(bool disposing) {
					if (!_disposed) {
						_disposed = true;
					}
				}//end Dispose()

				#endregion

				#region Methods...
				
				/// <summary>
				/// Maps a field index to the name of the property that holds it; any index outside
				/// 0 to 35 gives an empty string. The tRecBuffer getter and setter compare these
				/// names to choose how each field is sliced.
				/// </summary>
				public String tFieldName(Int16 fieldNumber) {
						switch (fieldNumber) {
							case 0:
								return "AccidentNum";
							case 1:
								return "UnitNum";
							case 2:
								return "AtTimeOfCrashVehicleWas";
							case 3:
								return "BusUse";
							case 4:
								return "CargoBodyType";
							case 5:
								return "CarrierCityorTown";
							case 6:
								return "CarrierName";
							case 7:
								return "CarrierPhone";
							case 8:
								return "CarrierState";
							case 9:
								return "CarrierStreetAddress";
							case 10:
								return "CarrierZipCode";
							case 11:
								return "CitationIssued";
							case 12:
								return "GVWRorGCWR";
							case 13:
								return "HM4DigitNumberOrNameFromDiamondOrBox";
							case 14:
								return "HMClassNumber";
							case 15:
								return "LicenseClass";
							case 16:
								return "MCMXNumber";
							case 17:
								return "MCSAPNumber";
							case 18:
								return "MotorCarrierType";
							case 19:
								return "NoCarrierIdentificationNumbers";
							case 20:
								return "ReasonForCompletingForm";
							case 21:
								return "SequenceOfEvents1";
							case 22:
								return "SequenceOfEvents2";
							case 23:
								return "SequenceOfEvents3";
							case 24:
								return "SequenceOfEvents4";
							case 25:
								return "StateNumber";
							case 26:
								return "USDOTNumber";
							case 27:
								return "VehicleConfiguration";
							case 28:
								return "WasHazardousMaterialsReleased";
							case 29:
								return "CreatedDate";
							case 30:
								return "CreatedTime";
							case 31:
								return "CreatedID";
							case 32:
								return "ModifiedDate";
							case 33:
								return "ModifiedTime";
							case 34:
								return "ModifiedID";
							case 35:
								return "Filler";
							default: 
								return String.Empty;
						}
					}//end tFieldName(Int16 fieldNumber)
				
				/// <summary>
				/// Reverse of tFieldName, with exact, case-sensitive matching. An unknown or null
				/// name gives -1, which the other index methods treat as out of range: empty name
				/// and value, start and length 0, and no change on set.
				/// </summary>
				public Int16 tFieldByName(string fieldName) {
						switch (fieldName) {
							case "AccidentNum":
								return 0;
							case "UnitNum":
								return 1;
							case "AtTimeOfCrashVehicleWas":
								return 2;
							case "BusUse":
								return 3;
							case "CargoBodyType":
								return 4;
							case "CarrierCityorTown":
								return 5;
							case "CarrierName":
								return 6;
							case "CarrierPhone":
								return 7;
							case "CarrierState":
								return 8;
							case "CarrierStreetAddress":
								return 9;
							case "CarrierZipCode":
								return 10;
							case "CitationIssued":
								return 11;
							case "GVWRorGCWR":
								return 12;
							case "HM4DigitNumberOrNameFromDiamondOrBox":
								return 13;
							case "HMClassNumber":
								return 14;
							case "LicenseClass":
								return 15;
							case "MCMXNumber":
								return 16;
							case "MCSAPNumber":
								return 17;
							case "MotorCarrierType":
								return 18;
							case "NoCarrierIdentificationNumbers":
								return 19;
							case "ReasonForCompletingForm":
								return 20;
							case "SequenceOfEvents1":
								return 21;
							case "SequenceOfEvents2":
								return 22;
							case "SequenceOfEvents3":
								return 23;
							case "SequenceOfEvents4":
								return 24;
							case "StateNumber":
								return 25;
							case "USDOTNumber":
								return 26;
							case "VehicleConfiguration":
								return 27;
							case "WasHazardousMaterialsReleased":
								return 28;
							case "CreatedDate":
								return 29;
							case "CreatedTime":
								return 30;
							case "CreatedID":
								return 31;
							case "ModifiedDate":
								return 32;
							case "ModifiedTime":
								return 33;
							case "ModifiedID":
								return 34;
							case "Filler":
								return 35;
							default: 
								return -1;
						}
					}//end tFieldByName(string fieldName)

				/// <summary>
				/// Zero-based offset of each field; each equals the previous start plus the
				/// previous length, e.g. field 6 starts at 52 = 27 + 25. Building and parsing do
				/// not read this table; they walk widths in order. An unknown index returns 0, the
				/// same as field 0.
				/// </summary>
				public Int16 tFieldStartPosition(Int16 fieldNumber) {
						switch (fieldNumber) {
							case 0:
								return 0;
							case 1:
								return 20;
							case 2:
								return 23;
							case 3:
								return 24;
							case 4:
								return 25;
							case 5:
								return 27;
							case 6:
								return 52;
							case 7:
								return 92;
							case 8:
								return 106;
							case 9:
								return 108;
							case 10:
								return 148;
							case 11:
								return 158;
							case 12:
								return 159;
							case 13:
								return 160;
							case 14:
								return 164;
							case 15:
								return 168;
							case 16:
								return 169;
							case 17:
								return 176;
							case 18:
								return 191;
							case 19:
								return 192;
							case 20:
								return 193;
							case 21:
								return 194;
							case 22:
								return 196;
							case 23:
								return 198;
							case 24:
								return 200;
							case 25:
								return 202;
							case 26:
								return 209;
							case 27:
								return 216;
							case 28:
								return 218;
							case 29:
								return 219;
							case 30:
								return 227;
							case 31:
								return 231;
							case 32:
								return 238;
							case 33:
								return 246;
							case 34:
								return 250;
							case 35:
								return 257;
							default: 
								return 0;
						}
					}//end tFieldStartPosition(Int16 fieldNumber)

				/// <summary>
				/// Width of each field in characters. These must equal the widths the property
				/// setters enforce and sum to 359. An unknown index returns 0.
				/// </summary>
				public Int16 tFieldLength(Int16 fieldNumber) {
						switch (fieldNumber) {
							case 0:
								return 20;
							case 1:
								return 3;
							case 2:
								return 1;
							case 3:
								return 1;
							case 4:
								return 2;
							case 5:
								return 25;
							case 6:
								return 40;
							case 7:
								return 14;
							case 8:
								return 2;
							case 9:
								return 40;
							case 10:
								return 10;
							case 11:
								return 1;
							case 12:
								return 1;
							case 13:
								return 4;
							case 14:
								return 4;
							case 15:
								return 1;
							case 16:
								return 7;
							case 17:
								return 15;
							case 18:
								return 1;
							case 19:
								return 1;
							case 20:
								return 1;
							case 21:
								return 2;
							case 22:
								return 2;
							case 23:
								return 2;
							case 24:
								return 2;
							case 25:
								return 7;
							case 26:
								return 7;
							case 27:
								return 2;
							case 28:
								return 1;
							case 29:
								return 8;
							case 30:
								return 4;
							case 31:
								return 7;
							case 32:
								return 8;
							case 33:
								return 4;
							case 34:
								return 7;
							case 35:
								return 102;
							default: 
								return 0;
						}
					}//end tFieldLength(Int16 fieldNumber)

				/// <summary>
				/// Returns the value as stored, padded or trimmed according to AutoTrimFields at
				/// the time it was set; an unknown index gives an empty string.
				/// </summary>
				public String tGetFieldValue(Int16 fieldNumber) {
						switch (fieldNumber) {
							case 0:
								return this.AccidentNum;
							case 1:
								return this.UnitNum;
							case 2:
								return this.AtTimeOfCrashVehicleWas;
							case 3:
								return this.BusUse;
							case 4:
								return this.CargoBodyType;
							case 5:
								return this.CarrierCityorTown;
							case 6:
								return this.CarrierName;
							case 7:
								return this.CarrierPhone;
							case 8:
								return this.CarrierState;
							case 9:
								return this.CarrierStreetAddress;
							case 10:
								return this.CarrierZipCode;
							case 11:
								return this.CitationIssued;
							case 12:
								return this.GVWRorGCWR;
							case 13:
								return this.HM4DigitNumberOrNameFromDiamondOrBox;
							case 14:
								return this.HMClassNumber;
							case 15:
								return this.LicenseClass;
							case 16:
								return this.MCMXNumber;
							case 17:
								return this.MCSAPNumber;
							case 18:
								return this.MotorCarrierType;
							case 19:
								return this.NoCarrierIdentificationNumbers;
							case 20:
								return this.ReasonForCompletingForm;
							case 21:
								return this.SequenceOfEvents1;
							case 22:
								return this.SequenceOfEvents2;
							case 23:
								return this.SequenceOfEvents3;
							case 24:
								return this.SequenceOfEvents4;
							case 25:
								return this.StateNumber;
							case 26:
								return this.USDOTNumber;
							case 27:
								return this.VehicleConfiguration;
							case 28:
								return this.WasHazardousMaterialsReleased;
							case 29:
								return this.CreatedDate;
							case 30:
								return this.CreatedTime;
							case 31:
								return this.CreatedID;
							case 32:
								return this.ModifiedDate;
							case 33:
								return this.ModifiedTime;
							case 34:
								return this.ModifiedID;
							case 35:
								return this.Filler;
							default: 
								return String.Empty;
						}
					}//end tGetFieldValue(Int16 fieldNumber)

				/// <summary>
				/// Assigns through the property setter, so the value is cut, padded or trimmed
				/// exactly as a direct assignment would be. An index outside 0 to 35 matches no
				/// case and changes nothing; a null value throws from the setter's length check.
				/// </summary>
				public void tSetFieldValue(Int16 fieldNumber, String fieldValue) {
						switch (fieldNumber) {
							case 0:
								this.AccidentNum = fieldValue;
								break;
							case 1:
								this.UnitNum = fieldValue;
								break;
							case 2:
								this.AtTimeOfCrashVehicleWas = fieldValue;
								break;
							case 3:
								this.BusUse = fieldValue;
								break;
							case 4:
								this.CargoBodyType = fieldValue;
								break;
							case 5:
								this.CarrierCityorTown = fieldValue;
								break;
							case 6:
								this.CarrierName = fieldValue;
								break;
							case 7:
								this.CarrierPhone = fieldValue;
								break;
							case 8:
								this.CarrierState = fieldValue;
								break;
							case 9:
								this.CarrierStreetAddress = fieldValue;
								break;
							case 10:
								this.CarrierZipCode = fieldValue;
								break;
							case 11:
								this.CitationIssued = fieldValue;
								break;
							case 12:
								this.GVWRorGCWR = fieldValue;
								break;
							case 13:
								this.HM4DigitNumberOrNameFromDiamondOrBox = fieldValue;
								break;
							case 14:
								this.HMClassNumber = fieldValue;
								break;
							case 15:
								this.LicenseClass = fieldValue;
								break;
							case 16:
								this.MCMXNumber = fieldValue;
								break;
							case 17:
								this.MCSAPNumber = fieldValue;
								break;
							case 18:
								this.MotorCarrierType = fieldValue;
								break;
							case 19:
								this.NoCarrierIdentificationNumbers = fieldValue;
								break;
							case 20:
								this.ReasonForCompletingForm = fieldValue;
								break;
							case 21:
								this.SequenceOfEvents1 = fieldValue;
								break;
							case 22:
								this.SequenceOfEvents2 = fieldValue;
								break;
							case 23:
								this.SequenceOfEvents3 = fieldValue;
								break;
							case 24:
								this.SequenceOfEvents4 = fieldValue;
								break;
							case 25:
								this.StateNumber = fieldValue;
								break;
							case 26:
								this.USDOTNumber = fieldValue;
								break;
							case 27:
								this.VehicleConfiguration = fieldValue;
								break;
							case 28:
								this.WasHazardousMaterialsReleased = fieldValue;
								break;
							case 29:
								this.CreatedDate = fieldValue;
								break;
							case 30:
								this.CreatedTime = fieldValue;
								break;
							case 31:
								this.CreatedID = fieldValue;
								break;
							case 32:
								this.ModifiedDate = fieldValue;
								break;
							case 33:
								this.ModifiedTime = fieldValue;
								break;
							case 34:
								this.ModifiedID = fieldValue;
								break;
							case 35:
								this.Filler = fieldValue;
								break;
						}
					}//end tSetFieldValue(Int16 fieldNumber, String fieldValue)

				/// <summary>
				/// Leaves each field as spaces of its full width when AutoTrimFields is off and
				/// empty when it is on; either way tRecBuffer then reads back as 359 spaces.
				/// </summary>
				public void tClearRec() {
						for (Int16 b = 0; b <= this.tFieldCount - 1; b += 1) {
							this.tSetFieldValue(b, String.Empty);
						}
					}//end tClearRec()

				/// <summary>
				/// Copies values by reading the source's tRecBuffer and assigning it here. They are
				/// re-parsed and pass through this object's AutoTrimFields setting, not the
				/// source's.
				/// </summary>
				public void tClone(object sourceRecObj) {
						try {
							if (sourceRecObj != null) {
								// Types are compared by simple name only. If an object of a
								// same-named type from another namespace reaches the reflective
								// GetValue call, the call throws and the catch below clears this
								// record.
								if(sourceRecObj.GetType().Name == this.GetType().Name){   
									this.tRecBuffer = (String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
								}//end if
								else{
									// A type mismatch or null source assigns an empty buffer,
									// which gives every field an empty string through the
									// tRecBuffer setter.
									this.tRecBuffer = String.Empty;
								}//end if
							}//end if
							else{
								this.tRecBuffer =String.Empty;
							}//end if
						}
						catch  {
							// Any exception leaves this record cleared rather than partly copied,
							// because the buffer assignment is what changes the fields.
							this.tRecBuffer = String.Empty;
						}
					}//end tClone(object sourceRecObj)
				#endregion

				#region internal methods... 

				/// <summary>
				/// Called only for values no longer than fieldLength. Trim removes whitespace at
				/// both ends, so leading spaces are lost too; PadRight adds spaces on the right
				/// only, giving exactly fieldLength characters.
				/// </summary>
				private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength) {
						if(this._autoTrimFields){
							return fieldValue.Trim();
						}
						return fieldValue.PadRight(fieldLength);
					}

				private void PrepAddToRecord(){
						_recordToBuild = String.Empty;
					}//end PrepAddToRecord()

				/// <summary>
				/// A positive fieldLength pads the piece to that width; zero or negative appends it
				/// unchanged. PadRight never shortens, so a longer piece would still be appended in
				/// full.
				/// </summary>
				private void AddToRecord(String field, Int16 fieldLength){
						if(fieldLength > 0){
							this._recordToBuild += field.PadRight(fieldLength);
						}
						else{
							this._recordToBuild += field;
						}
					}//end AddToRecord(String field, Int16 fieldLength)
				
				/// <summary>
				/// Must run before the first GetField call; restarting at 1 lets the same instance
				/// parse a new record.
				/// </summary>
				private void PrepGetField(String entireRecord){
						this._recordToSplit = entireRecord;
						this._nextStartField = 1;
					}//end PrepGetField(String entireRecord)

				/// <summary>
				/// Returns the next fieldLength characters and advances the cursor by that many.
				/// Once the cursor is -1, every call returns an empty string.
				/// </summary>
				private String GetField(Int16 fieldLength ){
						String _fieldToReturn = String.Empty;
						try{
							if(this._nextStartField > 0){
								if(fieldLength > 0){
									// The cursor is one-based, hence the -1 for the zero-based
									// Substring. If fewer than fieldLength characters remain,
									// Substring throws, and the catch returns an empty string and
									// stops the cursor.
									_fieldToReturn = this._recordToSplit.Substring(_nextStartField - 1 ,fieldLength);
									_nextStartField = (Int16)(_nextStartField + fieldLength);
									// Example: with a 359-character record, field 35 starts at
									// cursor 258, and 258 + 102 = 360 is past the end, so the
									// cursor becomes -1.
									if(_nextStartField > this._recordToSplit.Length){
										_nextStartField = -1;
									}
								}
								else{
									// A non-positive length takes the rest of the string and also
									// stops the cursor.
									_fieldToReturn = this._recordToSplit.Substring(_nextStartField - 1);
									_nextStartField = -1;
								}
							}
						}
						catch {
							// Also reached when _recordToSplit is null, since Substring on null
							// throws.
							_nextStartField = -1;
							return String.Empty;
						}
						return _fieldToReturn;
					}//end GetField(Int16 fieldLength)

				
				/// <summary>
				/// Pads a shorter built record with spaces to smallestLength; PadRight gives
				/// exactly that length, so the Substring keeps all of it. A record that is already
				/// at least that long, or a non-positive smallestLength, returns the text unchanged
				/// and never truncated.
				/// </summary>
				private String GetRecord(Int16 smallestLength){
						String _recordToReturn = String.Empty;
						if(_recordToBuild.Length < smallestLength){ 
							if(smallestLength > 0){
								_recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
							}
							else{
								_recordToReturn = _recordToBuild;
							}
						}
						else{
							_recordToReturn = _recordToBuild;
						}
						return _recordToReturn;
					}//end GetRecord(Int16 smallestLength)
				#endregion
		}//end class AcRITruk
}
