/*
 * Holds one fixed-width record of 87 text fields, 290 characters long, and converts it to and from
 * separate string properties. Each property setter cuts its value to the field's width, then trims
 * it or pads it with spaces, depending on AutoTrimFields. The tRecBuffer getter walks field
 * numbers 0 to 86 through tFieldName, tGetFieldValue and tFieldLength and joins the padded values.
 * Its setter walks the same numbers, slices the input from left to right with GetField, and writes
 * each slice back through tSetFieldValue. The build buffer and the parse cursor are instance
 * fields shared by those steps, so one instance should not build or parse two records at the same
 * time.
 */
using System;
using System.Data;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
namespace QuaveVik.Zalvero.Common.Objects {
/// <summary>
/// Marked serializable, so every private field, including the parse cursor, the build buffer and
/// the last parsed input, is part of the serialized state.
/// </summary>
[Serializable]
public class Breath1 : IDisposable, IZalveroCommonObject{
#region Private Attributes
			/// <summary>
			/// Set by Dispose. No other member of the class reads it, so property access and record
			/// building behave the same after disposal.
			/// </summary>
			private bool _disposed;
			/// <summary>
			/// Defaults to false, so fields are padded with spaces to full width until
			/// AutoTrimFields is turned on.
			/// </summary>
			private bool _autoTrimFields;
			/// <summary>
			/// Holds the input given to PrepGetField for the GetField calls that follow, and keeps
			/// referring to that string after parsing ends.
			/// </summary>
			private string _recordToSplit;
			/// <summary>
			/// One-based position of the next character GetField will read. The value -1 means the
			/// input is used up or a slice failed; after that, every GetField call returns an empty
			/// string.
			/// </summary>
			private short _nextStartField;
			/// <summary>
			/// Output built up by AddToRecord between a PrepAddToRecord call and the GetRecord call
			/// that returns it.
			/// </summary>
			private string _recordToBuild;
			/// <summary>
			/// Must equal the sum of all 87 widths in tFieldLength. The last field starts at 280
			/// and is 10 wide, giving 290. GetRecord pads a shorter build up to this length.
			/// </summary>
			private short _fixedRecordLength = 290;
			/// <summary>
			/// Number of entries in each field-number switch, 0 through 86. The build, parse and
			/// clear loops run from 0 to tFieldCount - 1, so this must match the switches exactly.
			/// </summary>
			private int _fieldCount = 87;
			/// <summary>
			/// Backing fields start as empty strings, not padded ones. A new instance's properties
			/// therefore return empty strings even with AutoTrimFields false, while tRecBuffer
			/// still pads them to width when it builds a record.
			/// </summary>
			private string	_arrestNum		=string.Empty;
			private string	_oUIrights		=string.Empty;
			private string	_oUIrightsDate		=string.Empty;
			private string	_oUIrightsTime		=string.Empty;
			private string	_oUIrightsBy		=string.Empty;
			private string	_observedForTestDate		=string.Empty;
			private string	_observedForTestTime		=string.Empty;
			private string	_testDate		=string.Empty;
			private string	_testTime		=string.Empty;
			private string	_cDL		=string.Empty;
			private string	_comercialVehicle		=string.Empty;
			private string	_statusRCGN		=string.Empty;
			private string	_detoxNotified		=string.Empty;
			private string	_takenToDetox		=string.Empty;
			private string	_witnessedBy		=string.Empty;
			private string	_administredBy		=string.Empty;
			private string	_administredByName		=string.Empty;
			private string	_solutionLotNum		=string.Empty;
			private string	_labReference		=string.Empty;
			private string	_checklist1		=string.Empty;
			private string	_checklist2		=string.Empty;
			private string	_checklist3		=string.Empty;
			private string	_checklist4		=string.Empty;
			private string	_checklist5		=string.Empty;
			private string	_checklist6		=string.Empty;
			private string	_checklist7		=string.Empty;
			private string	_checklist8		=string.Empty;
			private string	_checklist9		=string.Empty;
			private string	_checklist10		=string.Empty;
			private string	_checklist11		=string.Empty;
			private string	_checklist12		=string.Empty;
			private string	_checklist13		=string.Empty;
			private string	_checklist14		=string.Empty;
			private string	_checklist15		=string.Empty;
			private string	_checklist16		=string.Empty;
			private string	_checklist17		=string.Empty;
			private string	_checklist18		=string.Empty;
			private string	_checklist19		=string.Empty;
			private string	_checklist20		=string.Empty;
			private string	_checklist21		=string.Empty;
			private string	_checklist22		=string.Empty;
			private string	_checklist23		=string.Empty;
			private string	_checklist24		=string.Empty;
			private string	_checklist25		=string.Empty;
			private string	_checklist26		=string.Empty;
			private string	_checklist27		=string.Empty;
			private string	_checklist28		=string.Empty;
			private string	_checklist29		=string.Empty;
			private string	_checklist30		=string.Empty;
			private string	_checklist31		=string.Empty;
			private string	_checklist32		=string.Empty;
			private string	_checklist33		=string.Empty;
			private string	_checklist34		=string.Empty;
			private string	_checklist35		=string.Empty;
			private string	_checklist36		=string.Empty;
			private string	_checklist37		=string.Empty;
			private string	_checklist38		=string.Empty;
			private string	_checklist39		=string.Empty;
			private string	_checklist40		=string.Empty;
			private string	_checklist41		=string.Empty;
			private string	_checklist42		=string.Empty;
			private string	_checklist43		=string.Empty;
			private string	_checklist44		=string.Empty;
			private string	_checklist45		=string.Empty;
			private string	_checklist46		=string.Empty;
			private string	_checklist47		=string.Empty;
			private string	_checklist48		=string.Empty;
			private string	_checklist49		=string.Empty;
			private string	_checklist50		=string.Empty;
			private string	_checklist51		=string.Empty;
			private string	_checklist52		=string.Empty;
			private string	_checklist53		=string.Empty;
			private string	_checklist54		=string.Empty;
			private string	_checklist55		=string.Empty;
			private string	_checklist56		=string.Empty;
			private string	_checklist57		=string.Empty;
			private string	_checklist58		=string.Empty;
			private string	_createdDate		=string.Empty;
			private string	_createdTime		=string.Empty;
			private string	_createdID		=string.Empty;
			private string	_modifiedDate		=string.Empty;
			private string	_modifiedTime		=string.Empty;
			private string	_modifiedID		=string.Empty;
			private string	_priorObservationDate		=string.Empty;
			private string	_priorObservationTime		=string.Empty;
			private string	_formVersion		=string.Empty;
			private string	_filler		=string.Empty;
#endregion
#region Public Properties
			/// <summary>
			/// Switching this value re-runs every field through its setter, so the values already
			/// stored are converted to the new mode, not just values set later.
			/// </summary>
			public bool AutoTrimFields { 
				get {
					return _autoTrimFields;
				}
				set { 
					// The flag is stored before the rebuild below so that the reparse uses the new
					// mode. The self-assignment reads a fresh 290-character record from the
					// current values and parses it straight back. Example: turning trimming on
					// makes ArrestNum "A1" plus 18 spaces come back as "A1"; turning it off pads
					// it back to 20 characters.
					_autoTrimFields = value;
					//' reset the rec buffer
					tRecBuffer = tRecBuffer;
				}
			}
			/// <summary>
			/// Used as the loop bound by the tRecBuffer getter and setter and by tClearRec.
			/// </summary>
			public int tFieldCount { 
			get {
				return _fieldCount;
			} 
			}
			/// <summary>
			/// Passed to GetRecord as the smallest length a built record may have.
			/// </summary>
			public short tFixedRecLen { 
				get {
					return _fixedRecordLength;
				}
			}
			/// <summary>
			/// Reading builds a new string from the current property values, and writing parses a
			/// string into them. The string itself is not kept. So reading after writing returns
			/// the parsed values padded again, with any characters past position 290 dropped.
			/// </summary>
			public string tRecBuffer	{  
				get {
					//' pull values from each field property and build an output record
					
					 string				recordToReturn	= string.Empty;
			
					// Empties the shared build buffer; without this, each read would append to the
					// record built by the previous read.
					PrepAddToRecord();
					// Field numbers are visited in ascending order, and that order alone sets each
					// field's place in the output; tFieldStartPosition is not consulted.
					for (short i = 0; i <= (tFieldCount - 1); i++) {
						if (tFieldName(i) != "VarPortion") {	//' fixed/flexible version of rec
							// The padding happens here because AddToRecord, given length 0,
							// appends its input unchanged. Setters already cap each value at its
							// width, and PadRight never shortens a string, so each piece is
							// exactly its field width and the pieces add up to 290.
							AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), 0);
						}
						else if (tFieldName(i) == "VarPortion") {	//' fixed/flexible version of rec
							AddToRecord(tGetFieldValue(i), 0);
						}
					}
					// If the joined fields ever came to fewer than tFixedRecLen characters,
					// GetRecord would add trailing spaces to reach it.
					return GetRecord(tFixedRecLen);
				}
				// Parsing goes only through the property setters, so a value parsed here obeys the
				// same width and trim rules as a value assigned directly.
				set {
					//' populate the property fields found in the input by parsing the input string according type

					PrepGetField(value);
					// Fields are read strictly in number order because GetField slices from a
					// moving cursor. Example: with a 25-character input, field 0 gets characters 0
					// to 19 and field 1 gets character 20. Field 2 needs characters 21 to 28 and
					// fails, so it and every later field are set from an empty string.
					for (short i = 0; i <= (tFieldCount - 1); i++) {
						if (tFieldName(i) != "VarPortion") {	//' fixed/flexible version of rec
							// With AutoTrimFields true, the setter trims the slice's padding away.
							// With it false, a full-width slice is kept as read, and an empty
							// slice from a short input becomes spaces of the field's width.
							tSetFieldValue(i, GetField(tFieldLength(i)));
						}
						else if (tFieldName(i) == "VarPortion") {	//' fixed/flexible version of rec
							tSetFieldValue(i, GetField(-1));
						}
					}
				}
			}
			/// <summary>
			/// Field 0: 20 wide at offset 0. Every property setter follows this pattern. A value
			/// longer than the width is cut to its first characters and stored untrimmed, even when
			/// AutoTrimFields is on. A shorter value goes to GetAutoTrimmedField. A null value
			/// throws on value.Length.
			/// </summary>
			public string	ArrestNum		{
				get{
					return _arrestNum;
				}
				set{
					// Example: a 23-character value keeps its first 20 characters. "A1" becomes
					// "A1" plus 18 spaces, or just "A1" when trimming is on.
					if (value.Length > 20){
						_arrestNum =value.Substring(0,20); 
					}
					else{
						_arrestNum= GetAutoTrimmedField(value, 20); 
					}
				}
			}	
			/// <summary>
			/// Field 1: one character at offset 20, so "YES" is stored as "Y".
			/// </summary>
			public string	OUIrights		{
				get{
					return _oUIrights;
				}
				set{
					if (value.Length > 1){
						_oUIrights =value.Substring(0,1); 
					}
					else{
						_oUIrights= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 2: 8 wide at offset 21, ending just before offset 29.
			/// </summary>
			public string	OUIrightsDate		{
				get{
					return _oUIrightsDate;
				}
				set{
					if (value.Length > 8){
						_oUIrightsDate =value.Substring(0,8); 
					}
					else{
						_oUIrightsDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 3: 4 wide at offset 29. For example, "13455" is cut to "1345" by the length
			/// check below.
			/// </summary>
			public string	OUIrightsTime		{
				get{
					return _oUIrightsTime;
				}
				set{
					if (value.Length > 4){
						_oUIrightsTime =value.Substring(0,4); 
					}
					else{
						_oUIrightsTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 4: 7 wide at offset 33.
			/// </summary>
			public string	OUIrightsBy		{
				get{
					return _oUIrightsBy;
				}
				set{
					if (value.Length > 7){
						_oUIrightsBy =value.Substring(0,7); 
					}
					else{
						_oUIrightsBy= GetAutoTrimmedField(value, 7); 
					}
				}
			}	
			/// <summary>
			/// Field 5: 8 wide at offset 40.
			/// </summary>
			public string	ObservedForTestDate		{
				get{
					return _observedForTestDate;
				}
				set{
					if (value.Length > 8){
						_observedForTestDate =value.Substring(0,8); 
					}
					else{
						_observedForTestDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 6: 4 wide at offset 48.
			/// </summary>
			public string	ObservedForTestTime		{
				get{
					return _observedForTestTime;
				}
				set{
					if (value.Length > 4){
						_observedForTestTime =value.Substring(0,4); 
					}
					else{
						_observedForTestTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 7: 8 wide at offset 52.
			/// </summary>
			public string	TestDate		{
				get{
					return _testDate;
				}
				set{
					if (value.Length > 8){
						_testDate =value.Substring(0,8); 
					}
					else{
						_testDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 8: 4 wide at offset 60.
			/// </summary>
			public string	TestTime		{
				get{
					return _testTime;
				}
				set{
					if (value.Length > 4){
						_testTime =value.Substring(0,4); 
					}
					else{
						_testTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 9: one character at offset 64, the first of five one-character fields that
			/// fill offsets 64 to 68.
			/// </summary>
			public string	CDL		{
				get{
					return _cDL;
				}
				set{
					if (value.Length > 1){
						_cDL =value.Substring(0,1); 
					}
					else{
						_cDL= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 10: one character at offset 65.
			/// </summary>
			public string	ComercialVehicle		{
				get{
					return _comercialVehicle;
				}
				set{
					if (value.Length > 1){
						_comercialVehicle =value.Substring(0,1); 
					}
					else{
						_comercialVehicle= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 11: one character at offset 66.
			/// </summary>
			public string	StatusRCGN		{
				get{
					return _statusRCGN;
				}
				set{
					if (value.Length > 1){
						_statusRCGN =value.Substring(0,1); 
					}
					else{
						_statusRCGN= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 12: one character at offset 67.
			/// </summary>
			public string	DetoxNotified		{
				get{
					return _detoxNotified;
				}
				set{
					if (value.Length > 1){
						_detoxNotified =value.Substring(0,1); 
					}
					else{
						_detoxNotified= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 13: one character at offset 68.
			/// </summary>
			public string	TakenToDetox		{
				get{
					return _takenToDetox;
				}
				set{
					if (value.Length > 1){
						_takenToDetox =value.Substring(0,1); 
					}
					else{
						_takenToDetox= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 14: 7 wide at offset 69.
			/// </summary>
			public string	WitnessedBy		{
				get{
					return _witnessedBy;
				}
				set{
					if (value.Length > 7){
						_witnessedBy =value.Substring(0,7); 
					}
					else{
						_witnessedBy= GetAutoTrimmedField(value, 7); 
					}
				}
			}	
			/// <summary>
			/// Field 15: 7 wide at offset 76.
			/// </summary>
			public string	AdministredBy		{
				get{
					return _administredBy;
				}
				set{
					if (value.Length > 7){
						_administredBy =value.Substring(0,7); 
					}
					else{
						_administredBy= GetAutoTrimmedField(value, 7); 
					}
				}
			}	
			/// <summary>
			/// Field 16: the widest field at 50 characters, covering offsets 83 to 132.
			/// </summary>
			public string	AdministredByName		{
				get{
					return _administredByName;
				}
				set{
					if (value.Length > 50){
						_administredByName =value.Substring(0,50); 
					}
					else{
						_administredByName= GetAutoTrimmedField(value, 50); 
					}
				}
			}	
			/// <summary>
			/// Field 17: 18 wide at offset 133.
			/// </summary>
			public string	SolutionLotNum		{
				get{
					return _solutionLotNum;
				}
				set{
					if (value.Length > 18){
						_solutionLotNum =value.Substring(0,18); 
					}
					else{
						_solutionLotNum= GetAutoTrimmedField(value, 18); 
					}
				}
			}	
			/// <summary>
			/// Field 18: 20 wide at offset 151; the checklist block starts right after it at 171.
			/// </summary>
			public string	LabReference		{
				get{
					return _labReference;
				}
				set{
					if (value.Length > 20){
						_labReference =value.Substring(0,20); 
					}
					else{
						_labReference= GetAutoTrimmedField(value, 20); 
					}
				}
			}	
			/// <summary>
			/// Checklist1 through Checklist58 are fields 19 to 76. Each is one character wide, and
			/// their offsets run from 171 to 228, so Checklist n sits at offset 170 + n. A value
			/// such as "YES" is stored as "Y".
			/// </summary>
			public string	Checklist1		{
				get{
					return _checklist1;
				}
				set{
					if (value.Length > 1){
						_checklist1 =value.Substring(0,1); 
					}
					else{
						_checklist1= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 20 at offset 172, one character like every checklist entry.
			/// </summary>
			public string	Checklist2		{
				get{
					return _checklist2;
				}
				set{
					if (value.Length > 1){
						_checklist2 =value.Substring(0,1); 
					}
					else{
						_checklist2= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist3		{
				get{
					return _checklist3;
				}
				set{
					if (value.Length > 1){
						_checklist3 =value.Substring(0,1); 
					}
					else{
						_checklist3= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist4		{
				get{
					return _checklist4;
				}
				set{
					if (value.Length > 1){
						_checklist4 =value.Substring(0,1); 
					}
					else{
						_checklist4= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist5		{
				get{
					return _checklist5;
				}
				set{
					if (value.Length > 1){
						_checklist5 =value.Substring(0,1); 
					}
					else{
						_checklist5= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist6		{
				get{
					return _checklist6;
				}
				set{
					if (value.Length > 1){
						_checklist6 =value.Substring(0,1); 
					}
					else{
						_checklist6= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist7		{
				get{
					return _checklist7;
				}
				set{
					if (value.Length > 1){
						_checklist7 =value.Substring(0,1); 
					}
					else{
						_checklist7= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist8		{
				get{
					return _checklist8;
				}
				set{
					if (value.Length > 1){
						_checklist8 =value.Substring(0,1); 
					}
					else{
						_checklist8= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist9		{
				get{
					return _checklist9;
				}
				set{
					if (value.Length > 1){
						_checklist9 =value.Substring(0,1); 
					}
					else{
						_checklist9= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist10		{
				get{
					return _checklist10;
				}
				set{
					if (value.Length > 1){
						_checklist10 =value.Substring(0,1); 
					}
					else{
						_checklist10= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist11		{
				get{
					return _checklist11;
				}
				set{
					if (value.Length > 1){
						_checklist11 =value.Substring(0,1); 
					}
					else{
						_checklist11= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist12		{
				// Field 29 at offset 181; a value of "" becomes one space unless AutoTrimFields is
				// on.
				get{
					return _checklist12;
				}
				set{
					if (value.Length > 1){
						_checklist12 =value.Substring(0,1); 
					}
					else{
						_checklist12= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist13		{
				get{
					return _checklist13;
				}
				set{
					if (value.Length > 1){
						_checklist13 =value.Substring(0,1); 
					}
					else{
						_checklist13= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist14		{
				get{
					return _checklist14;
				}
				set{
					if (value.Length > 1){
						_checklist14 =value.Substring(0,1); 
					}
					else{
						_checklist14= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist15		{
				get{
					return _checklist15;
				}
				set{
					if (value.Length > 1){
						_checklist15 =value.Substring(0,1); 
					}
					else{
						_checklist15= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist16		{
				get{
					return _checklist16;
				}
				set{
					if (value.Length > 1){
						_checklist16 =value.Substring(0,1); 
					}
					else{
						_checklist16= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist17		{
				get{
					return _checklist17;
				}
				set{
					if (value.Length > 1){
						_checklist17 =value.Substring(0,1); 
					}
					else{
						_checklist17= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist18		{
				get{
					return _checklist18;
				}
				set{
					if (value.Length > 1){
						_checklist18 =value.Substring(0,1); 
					}
					else{
						_checklist18= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist19		{
				get{
					return _checklist19;
				}
				set{
					if (value.Length > 1){
						_checklist19 =value.Substring(0,1); 
					}
					else{
						_checklist19= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist20		{
				get{
					return _checklist20;
				}
				set{
					if (value.Length > 1){
						_checklist20 =value.Substring(0,1); 
					}
					else{
						_checklist20= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist21		{
				get{
					return _checklist21;
				}
				set{
					if (value.Length > 1){
						_checklist21 =value.Substring(0,1); 
					}
					else{
						_checklist21= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 40 at offset 192.
			/// </summary>
			public string	Checklist22		{
				get{
					return _checklist22;
				}
				set{
					if (value.Length > 1){
						_checklist22 =value.Substring(0,1); 
					}
					else{
						_checklist22= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist23		{
				get{
					return _checklist23;
				}
				set{
					if (value.Length > 1){
						_checklist23 =value.Substring(0,1); 
					}
					else{
						_checklist23= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist24		{
				get{
					return _checklist24;
				}
				set{
					if (value.Length > 1){
						_checklist24 =value.Substring(0,1); 
					}
					else{
						_checklist24= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist25		{
				get{
					return _checklist25;
				}
				set{
					if (value.Length > 1){
						_checklist25 =value.Substring(0,1); 
					}
					else{
						_checklist25= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist26		{
				get{
					return _checklist26;
				}
				set{
					if (value.Length > 1){
						_checklist26 =value.Substring(0,1); 
					}
					else{
						_checklist26= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist27		{
				get{
					return _checklist27;
				}
				set{
					if (value.Length > 1){
						_checklist27 =value.Substring(0,1); 
					}
					else{
						_checklist27= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist28		{
				get{
					return _checklist28;
				}
				set{
					if (value.Length > 1){
						_checklist28 =value.Substring(0,1); 
					}
					else{
						_checklist28= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist29		{
				get{
					return _checklist29;
				}
				set{
					if (value.Length > 1){
						_checklist29 =value.Substring(0,1); 
					}
					else{
						_checklist29= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist30		{
				get{
					return _checklist30;
				}
				set{
					if (value.Length > 1){
						_checklist30 =value.Substring(0,1); 
					}
					else{
						_checklist30= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist31		{
				get{
					return _checklist31;
				}
				set{
					if (value.Length > 1){
						_checklist31 =value.Substring(0,1); 
					}
					else{
						_checklist31= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 50 at offset 202.
			/// </summary>
			public string	Checklist32		{
				get{
					return _checklist32;
				}
				set{
					if (value.Length > 1){
						_checklist32 =value.Substring(0,1); 
					}
					else{
						_checklist32= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist33		{
				get{
					return _checklist33;
				}
				set{
					if (value.Length > 1){
						_checklist33 =value.Substring(0,1); 
					}
					else{
						_checklist33= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist34		{
				get{
					return _checklist34;
				}
				set{
					if (value.Length > 1){
						_checklist34 =value.Substring(0,1); 
					}
					else{
						_checklist34= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist35		{
				get{
					return _checklist35;
				}
				set{
					if (value.Length > 1){
						_checklist35 =value.Substring(0,1); 
					}
					else{
						_checklist35= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist36		{
				get{
					return _checklist36;
				}
				set{
					if (value.Length > 1){
						_checklist36 =value.Substring(0,1); 
					}
					else{
						_checklist36= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist37		{
				get{
					return _checklist37;
				}
				set{
					if (value.Length > 1){
						_checklist37 =value.Substring(0,1); 
					}
					else{
						_checklist37= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist38		{
				get{
					return _checklist38;
				}
				set{
					if (value.Length > 1){
						_checklist38 =value.Substring(0,1); 
					}
					else{
						_checklist38= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist39		{
				get{
					return _checklist39;
				}
				set{
					if (value.Length > 1){
						_checklist39 =value.Substring(0,1); 
					}
					else{
						_checklist39= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist40		{
				get{
					return _checklist40;
				}
				set{
					if (value.Length > 1){
						_checklist40 =value.Substring(0,1); 
					}
					else{
						_checklist40= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist41		{
				get{
					return _checklist41;
				}
				set{
					if (value.Length > 1){
						_checklist41 =value.Substring(0,1); 
					}
					else{
						_checklist41= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 60 at offset 212.
			/// </summary>
			public string	Checklist42		{
				get{
					return _checklist42;
				}
				set{
					if (value.Length > 1){
						_checklist42 =value.Substring(0,1); 
					}
					else{
						_checklist42= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist43		{
				get{
					return _checklist43;
				}
				set{
					if (value.Length > 1){
						_checklist43 =value.Substring(0,1); 
					}
					else{
						_checklist43= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist44		{
				get{
					return _checklist44;
				}
				set{
					if (value.Length > 1){
						_checklist44 =value.Substring(0,1); 
					}
					else{
						_checklist44= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist45		{
				get{
					return _checklist45;
				}
				set{
					if (value.Length > 1){
						_checklist45 =value.Substring(0,1); 
					}
					else{
						_checklist45= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist46		{
				get{
					return _checklist46;
				}
				set{
					if (value.Length > 1){
						_checklist46 =value.Substring(0,1); 
					}
					else{
						_checklist46= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist47		{
				get{
					return _checklist47;
				}
				set{
					if (value.Length > 1){
						_checklist47 =value.Substring(0,1); 
					}
					else{
						_checklist47= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist48		{
				get{
					return _checklist48;
				}
				set{
					if (value.Length > 1){
						_checklist48 =value.Substring(0,1); 
					}
					else{
						_checklist48= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist49		{
				get{
					return _checklist49;
				}
				set{
					if (value.Length > 1){
						_checklist49 =value.Substring(0,1); 
					}
					else{
						_checklist49= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist50		{
				get{
					return _checklist50;
				}
				set{
					if (value.Length > 1){
						_checklist50 =value.Substring(0,1); 
					}
					else{
						_checklist50= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist51		{
				get{
					return _checklist51;
				}
				set{
					if (value.Length > 1){
						_checklist51 =value.Substring(0,1); 
					}
					else{
						_checklist51= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 70 at offset 222.
			/// </summary>
			public string	Checklist52		{
				get{
					return _checklist52;
				}
				set{
					if (value.Length > 1){
						_checklist52 =value.Substring(0,1); 
					}
					else{
						_checklist52= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist53		{
				get{
					return _checklist53;
				}
				set{
					if (value.Length > 1){
						_checklist53 =value.Substring(0,1); 
					}
					else{
						_checklist53= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist54		{
				get{
					return _checklist54;
				}
				set{
					if (value.Length > 1){
						_checklist54 =value.Substring(0,1); 
					}
					else{
						_checklist54= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist55		{
				get{
					return _checklist55;
				}
				set{
					if (value.Length > 1){
						_checklist55 =value.Substring(0,1); 
					}
					else{
						_checklist55= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist56		{
				get{
					return _checklist56;
				}
				set{
					if (value.Length > 1){
						_checklist56 =value.Substring(0,1); 
					}
					else{
						_checklist56= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			public string	Checklist57		{
				get{
					return _checklist57;
				}
				set{
					if (value.Length > 1){
						_checklist57 =value.Substring(0,1); 
					}
					else{
						_checklist57= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 76, the last checklist entry, at offset 228; CreatedDate follows at 229.
			/// </summary>
			public string	Checklist58		{
				get{
					return _checklist58;
				}
				set{
					if (value.Length > 1){
						_checklist58 =value.Substring(0,1); 
					}
					else{
						_checklist58= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 77: 8 wide at offset 229.
			/// </summary>
			public string	CreatedDate		{
				get{
					return _createdDate;
				}
				set{
					if (value.Length > 8){
						_createdDate =value.Substring(0,8); 
					}
					else{
						_createdDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 78: 4 wide at offset 237.
			/// </summary>
			public string	CreatedTime		{
				get{
					return _createdTime;
				}
				set{
					if (value.Length > 4){
						_createdTime =value.Substring(0,4); 
					}
					else{
						_createdTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 79: 7 wide at offset 241.
			/// </summary>
			public string	CreatedID		{
				get{
					return _createdID;
				}
				set{
					if (value.Length > 7){
						_createdID =value.Substring(0,7); 
					}
					else{
						_createdID= GetAutoTrimmedField(value, 7); 
					}
				}
			}	
			/// <summary>
			/// Field 80: 8 wide at offset 248.
			/// </summary>
			public string	ModifiedDate		{
				get{
					return _modifiedDate;
				}
				set{
					if (value.Length > 8){
						_modifiedDate =value.Substring(0,8); 
					}
					else{
						_modifiedDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 81: 4 wide at offset 256.
			/// </summary>
			public string	ModifiedTime		{
				get{
					return _modifiedTime;
				}
				set{
					if (value.Length > 4){
						_modifiedTime =value.Substring(0,4); 
					}
					else{
						_modifiedTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 82: 7 wide at offset 260.
			/// </summary>
			public string	ModifiedID		{
				get{
					return _modifiedID;
				}
				set{
					if (value.Length > 7){
						_modifiedID =value.Substring(0,7); 
					}
					else{
						_modifiedID= GetAutoTrimmedField(value, 7); 
					}
				}
			}	
			/// <summary>
			/// Field 83: 8 wide at offset 267.
			/// </summary>
			public string	PriorObservationDate		{
				get{
					return _priorObservationDate;
				}
				set{
					if (value.Length > 8){
						_priorObservationDate =value.Substring(0,8); 
					}
					else{
						_priorObservationDate= GetAutoTrimmedField(value, 8); 
					}
				}
			}	
			/// <summary>
			/// Field 84: 4 wide at offset 275.
			/// </summary>
			public string	PriorObservationTime		{
				get{
					return _priorObservationTime;
				}
				set{
					if (value.Length > 4){
						_priorObservationTime =value.Substring(0,4); 
					}
					else{
						_priorObservationTime= GetAutoTrimmedField(value, 4); 
					}
				}
			}	
			/// <summary>
			/// Field 85: one character at offset 279.
			/// </summary>
			public string	FormVersion		{
				get{
					return _formVersion;
				}
				set{
					if (value.Length > 1){
						_formVersion =value.Substring(0,1); 
					}
					else{
						_formVersion= GetAutoTrimmedField(value, 1); 
					}
				}
			}	
			/// <summary>
			/// Field 86: 10 wide at offset 280, so the record ends at 280 + 10 = 290, which is
			/// _fixedRecordLength.
			/// </summary>
			public string	Filler		{
				get{
					return _filler;
				}
				set{
					if (value.Length > 10){
						_filler =value.Substring(0,10); 
					}
					else{
						_filler= GetAutoTrimmedField(value, 10); 
					}
				}
			}	
#endregion
#region Constructors

			/// <summary>
			/// Every field keeps its initial value, so a new instance has empty properties and
			/// untrimmed mode until tRecBuffer or a property is set.
			/// </summary>
			public Breath1(	) {
				//' do nothing for now
			}
#region IDisposable Implementation

			/// <summary>
			/// Only marks the instance as disposed; the class holds nothing besides strings and
			/// numbers that would need releasing.
			/// </summary>
			public void Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// The disposing argument is not read; both paths only set the flag once.
			/// </summary>
			private void Dispose(bool disposing) {
				if (!_disposed) {
					_disposed = true;
				}
			}
#endregion
#endregion
#region Public Methods

			/// <summary>
			/// Maps a field number to the name of the property it reads and writes. Numbers outside
			/// 0 to 86 give an empty string. The tRecBuffer loops compare this name to choose how
			/// each field is added or read.
			/// </summary>
			public string tFieldName(short fieldNumber) {
				switch (fieldNumber) {
					// The numbering here must stay in step with tGetFieldValue and tSetFieldValue,
					// since the parse and build loops rely on all of them agreeing.
					case 0:
						return "ArrestNum";
					case 1:
						return "OUIrights";
					case 2:
						return "OUIrightsDate";
					case 3:
						return "OUIrightsTime";
					case 4:
						return "OUIrightsBy";
					case 5:
						return "ObservedForTestDate";
					case 6:
						return "ObservedForTestTime";
					case 7:
						return "TestDate";
					case 8:
						return "TestTime";
					case 9:
						return "CDL";
					case 10:
						return "ComercialVehicle";
					case 11:
						return "StatusRCGN";
					case 12:
						return "DetoxNotified";
					case 13:
						return "TakenToDetox";
					case 14:
						return "WitnessedBy";
					case 15:
						return "AdministredBy";
					case 16:
						return "AdministredByName";
					case 17:
						return "SolutionLotNum";
					case 18:
						return "LabReference";
					case 19:
						return "Checklist1";
					case 20:
						return "Checklist2";
					case 21:
						return "Checklist3";
					case 22:
						return "Checklist4";
					case 23:
						return "Checklist5";
					case 24:
						return "Checklist6";
					case 25:
						return "Checklist7";
					case 26:
						return "Checklist8";
					case 27:
						return "Checklist9";
					case 28:
						return "Checklist10";
					case 29:
						return "Checklist11";
					case 30:
						return "Checklist12";
					case 31:
						return "Checklist13";
					case 32:
						return "Checklist14";
					case 33:
						return "Checklist15";
					case 34:
						return "Checklist16";
					case 35:
						return "Checklist17";
					case 36:
						return "Checklist18";
					case 37:
						return "Checklist19";
					case 38:
						return "Checklist20";
					case 39:
						return "Checklist21";
					case 40:
						return "Checklist22";
					case 41:
						return "Checklist23";
					case 42:
						return "Checklist24";
					case 43:
						return "Checklist25";
					case 44:
						return "Checklist26";
					case 45:
						return "Checklist27";
					case 46:
						return "Checklist28";
					case 47:
						return "Checklist29";
					case 48:
						return "Checklist30";
					case 49:
						return "Checklist31";
					case 50:
						return "Checklist32";
					case 51:
						return "Checklist33";
					case 52:
						return "Checklist34";
					case 53:
						return "Checklist35";
					case 54:
						return "Checklist36";
					case 55:
						return "Checklist37";
					case 56:
						return "Checklist38";
					case 57:
						return "Checklist39";
					case 58:
						return "Checklist40";
					case 59:
						return "Checklist41";
					case 60:
						return "Checklist42";
					case 61:
						return "Checklist43";
					case 62:
						return "Checklist44";
					case 63:
						return "Checklist45";
					case 64:
						return "Checklist46";
					case 65:
						return "Checklist47";
					case 66:
						return "Checklist48";
					case 67:
						return "Checklist49";
					case 68:
						return "Checklist50";
					case 69:
						return "Checklist51";
					case 70:
						return "Checklist52";
					case 71:
						return "Checklist53";
					case 72:
						return "Checklist54";
					case 73:
						return "Checklist55";
					case 74:
						return "Checklist56";
					case 75:
						return "Checklist57";
					case 76:
						return "Checklist58";
					case 77:
						return "CreatedDate";
					case 78:
						return "CreatedTime";
					case 79:
						return "CreatedID";
					case 80:
						return "ModifiedDate";
					case 81:
						return "ModifiedTime";
					case 82:
						return "ModifiedID";
					case 83:
						return "PriorObservationDate";
					case 84:
						return "PriorObservationTime";
					case 85:
						return "FormVersion";
					case 86:
						return "Filler";
					// Covers negative numbers and numbers from 87 up.
					default:
						return string.Empty;
				}
			}
			/// <summary>
			/// Inverse of tFieldName. The match is exact and case-sensitive, so "CDL" gives 9 but
			/// "cdl", or a name with surrounding spaces, gives -1. A null name also reaches the
			/// default and gives -1.
			/// </summary>
			public short tFieldByName(string fieldName) {
				switch (fieldName) {
				case "ArrestNum":
					return 0;
				case "OUIrights":
					return 1;
				case "OUIrightsDate":
					return 2;
				case "OUIrightsTime":
					return 3;
				case "OUIrightsBy":
					return 4;
				case "ObservedForTestDate":
					return 5;
				case "ObservedForTestTime":
					return 6;
				case "TestDate":
					return 7;
				case "TestTime":
					return 8;
				case "CDL":
					return 9;
				case "ComercialVehicle":
					return 10;
				case "StatusRCGN":
					return 11;
				case "DetoxNotified":
					return 12;
				case "TakenToDetox":
					return 13;
				case "WitnessedBy":
					return 14;
				case "AdministredBy":
					return 15;
				case "AdministredByName":
					return 16;
				case "SolutionLotNum":
					return 17;
				case "LabReference":
					return 18;
				case "Checklist1":
					return 19;
				case "Checklist2":
					return 20;
				case "Checklist3":
					return 21;
				case "Checklist4":
					return 22;
				case "Checklist5":
					return 23;
				case "Checklist6":
					return 24;
				case "Checklist7":
					return 25;
				case "Checklist8":
					return 26;
				case "Checklist9":
					return 27;
				case "Checklist10":
					return 28;
				case "Checklist11":
					return 29;
				case "Checklist12":
					return 30;
				case "Checklist13":
					return 31;
				case "Checklist14":
					return 32;
				case "Checklist15":
					return 33;
				case "Checklist16":
					return 34;
				case "Checklist17":
					return 35;
				case "Checklist18":
					return 36;
				case "Checklist19":
					return 37;
				case "Checklist20":
					return 38;
				case "Checklist21":
					return 39;
				case "Checklist22":
					return 40;
				case "Checklist23":
					return 41;
				case "Checklist24":
					return 42;
				case "Checklist25":
					return 43;
				case "Checklist26":
					return 44;
				case "Checklist27":
					return 45;
				case "Checklist28":
					return 46;
				case "Checklist29":
					return 47;
				case "Checklist30":
					return 48;
				case "Checklist31":
					return 49;
				case "Checklist32":
					return 50;
				case "Checklist33":
					return 51;
				case "Checklist34":
					return 52;
				case "Checklist35":
					return 53;
				case "Checklist36":
					return 54;
				case "Checklist37":
					return 55;
				case "Checklist38":
					return 56;
				case "Checklist39":
					return 57;
				case "Checklist40":
					return 58;
				case "Checklist41":
					return 59;
				case "Checklist42":
					return 60;
				case "Checklist43":
					return 61;
				case "Checklist44":
					return 62;
				case "Checklist45":
					return 63;
				case "Checklist46":
					return 64;
				case "Checklist47":
					return 65;
				case "Checklist48":
					return 66;
				case "Checklist49":
					return 67;
				case "Checklist50":
					return 68;
				case "Checklist51":
					return 69;
				case "Checklist52":
					return 70;
				case "Checklist53":
					return 71;
				case "Checklist54":
					return 72;
				case "Checklist55":
					return 73;
				case "Checklist56":
					return 74;
				case "Checklist57":
					return 75;
				case "Checklist58":
					return 76;
				case "CreatedDate":
					return 77;
				case "CreatedTime":
					return 78;
				case "CreatedID":
					return 79;
				case "ModifiedDate":
					return 80;
				case "ModifiedTime":
					return 81;
				case "ModifiedID":
					return 82;
				case "PriorObservationDate":
					return 83;
				case "PriorObservationTime":
					return 84;
				case "FormVersion":
					return 85;
				case "Filler":
					return 86;
				// The value -1 is outside the range used by tFieldName and the other lookups, so
				// passing it on returns their defaults.
				default:
					return -1;
				}
			}
			/// <summary>
			/// Zero-based offset of each field in the record. Each offset is the previous offset
			/// plus the previous width: field 2 starts at 20 + 1 = 21, and field 17 at 83 + 50 =
			/// 133. Parsing does not use this table, because it walks the fields in order, so the
			/// table must be kept in line with tFieldLength by hand.
			/// </summary>
			public short tFieldStartPosition(short fieldNumber) {
				switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 21;
				case 3:
					return 29;
				case 4:
					return 33;
				case 5:
					return 40;
				case 6:
					return 48;
				case 7:
					return 52;
				case 8:
					return 60;
				case 9:
					return 64;
				case 10:
					return 65;
				case 11:
					return 66;
				case 12:
					return 67;
				case 13:
					return 68;
				case 14:
					return 69;
				case 15:
					return 76;
				case 16:
					return 83;
				case 17:
					return 133;
				case 18:
					return 151;
				// Fields 19 to 76 are the one-character checklist entries, so their offsets rise
				// by one from 171 to 228.
				case 19:
					return 171;
				case 20:
					return 172;
				case 21:
					return 173;
				case 22:
					return 174;
				case 23:
					return 175;
				case 24:
					return 176;
				case 25:
					return 177;
				case 26:
					return 178;
				case 27:
					return 179;
				case 28:
					return 180;
				case 29:
					return 181;
				case 30:
					return 182;
				case 31:
					return 183;
				case 32:
					return 184;
				case 33:
					return 185;
				case 34:
					return 186;
				case 35:
					return 187;
				case 36:
					return 188;
				case 37:
					return 189;
				case 38:
					return 190;
				case 39:
					return 191;
				case 40:
					return 192;
				case 41:
					return 193;
				case 42:
					return 194;
				case 43:
					return 195;
				case 44:
					return 196;
				case 45:
					return 197;
				case 46:
					return 198;
				case 47:
					return 199;
				case 48:
					return 200;
				case 49:
					return 201;
				case 50:
					return 202;
				case 51:
					return 203;
				case 52:
					return 204;
				case 53:
					return 205;
				case 54:
					return 206;
				case 55:
					return 207;
				case 56:
					return 208;
				case 57:
					return 209;
				case 58:
					return 210;
				case 59:
					return 211;
				case 60:
					return 212;
				case 61:
					return 213;
				case 62:
					return 214;
				case 63:
					return 215;
				case 64:
					return 216;
				case 65:
					return 217;
				case 66:
					return 218;
				case 67:
					return 219;
				case 68:
					return 220;
				case 69:
					return 221;
				case 70:
					return 222;
				case 71:
					return 223;
				case 72:
					return 224;
				case 73:
					return 225;
				case 74:
					return 226;
				case 75:
					return 227;
				case 76:
					return 228;
				case 77:
					return 229;
				case 78:
					return 237;
				case 79:
					return 241;
				case 80:
					return 248;
				case 81:
					return 256;
				case 82:
					return 260;
				case 83:
					return 267;
				case 84:
					return 275;
				case 85:
					return 279;
				// The last field starts at 280 and, with its width of 10, ends exactly at the
				// 290-character record length.
				case 86:
					return 280;

				// Any number outside 0 to 86 returns 0, the same as field 0, so a caller cannot
				// tell an unknown field from the first one by this value alone.
				default:
					return 0;
				}
			}
			/// <summary>
			/// Width of each field. It sets the padding in the tRecBuffer getter and the slice
			/// length in its setter, and each value must match the number in the corresponding
			/// property setter's length check.
			/// </summary>
			public short tFieldLength(short fieldNumber) {
				switch (fieldNumber) {
				case 0:
					return 20;
				case 1:
					return 1;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 4;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 7;
				case 15:
					return 7;
				case 16:
					return 50;
				case 17:
					return 18;
				case 18:
					return 20;
				// Fields 19 through 76 are the 58 one-character checklist entries.
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 1;
				case 31:
					return 1;
				case 32:
					return 1;
				case 33:
					return 1;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 1;
				case 38:
					return 1;
				case 39:
					return 1;
				case 40:
					return 1;
				case 41:
					return 1;
				case 42:
					return 1;
				case 43:
					return 1;
				case 44:
					return 1;
				case 45:
					return 1;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 1;
				case 49:
					return 1;
				case 50:
					return 1;
				case 51:
					return 1;
				case 52:
					return 1;
				case 53:
					return 1;
				case 54:
					return 1;
				case 55:
					return 1;
				case 56:
					return 1;
				case 57:
					return 1;
				case 58:
					return 1;
				case 59:
					return 1;
				case 60:
					return 1;
				case 61:
					return 1;
				case 62:
					return 1;
				case 63:
					return 1;
				case 64:
					return 1;
				case 65:
					return 1;
				case 66:
					return 1;
				case 67:
					return 1;
				case 68:
					return 1;
				case 69:
					return 1;
				case 70:
					return 1;
				case 71:
					return 1;
				case 72:
					return 1;
				case 73:
					return 1;
				case 74:
					return 1;
				case 75:
					return 1;
				case 76:
					return 1;
				case 77:
					return 8;
				case 78:
					return 4;
				case 79:
					return 7;
				case 80:
					return 8;
				case 81:
					return 4;
				case 82:
					return 7;
				case 83:
					return 8;
				case 84:
					return 4;
				case 85:
					return 1;
				case 86:
					return 10;

				// Width 0 for an unknown number means no padding when building. If passed to
				// GetField, it would take the whole rest of the record.
				default:
					return 0;
				}
			}
			/// <summary>
			/// Returns the stored value. With AutoTrimFields false this is already padded to width;
			/// with it true it may be shorter or empty. Out-of-range numbers give an empty string.
			/// </summary>
			public string tGetFieldValue(short fieldNumber) {
				switch(fieldNumber) {
					// The case numbers here, in tSetFieldValue and in tFieldName must name the
					// same property, or a built record would put a value in another field's slot.
					case 0:
						return this.ArrestNum;
					case 1:
						return this.OUIrights;
					case 2:
						return this.OUIrightsDate;
					case 3:
						return this.OUIrightsTime;
					case 4:
						return this.OUIrightsBy;
					case 5:
						return this.ObservedForTestDate;
					case 6:
						return this.ObservedForTestTime;
					case 7:
						return this.TestDate;
					case 8:
						return this.TestTime;
					case 9:
						return this.CDL;
					case 10:
						return this.ComercialVehicle;
					case 11:
						return this.StatusRCGN;
					case 12:
						return this.DetoxNotified;
					case 13:
						return this.TakenToDetox;
					case 14:
						return this.WitnessedBy;
					case 15:
						return this.AdministredBy;
					case 16:
						return this.AdministredByName;
					case 17:
						return this.SolutionLotNum;
					case 18:
						return this.LabReference;
					case 19:
						return this.Checklist1;
					case 20:
						return this.Checklist2;
					case 21:
						return this.Checklist3;
					case 22:
						return this.Checklist4;
					case 23:
						return this.Checklist5;
					case 24:
						return this.Checklist6;
					case 25:
						return this.Checklist7;
					case 26:
						return this.Checklist8;
					case 27:
						return this.Checklist9;
					case 28:
						return this.Checklist10;
					case 29:
						return this.Checklist11;
					case 30:
						return this.Checklist12;
					case 31:
						return this.Checklist13;
					case 32:
						return this.Checklist14;
					case 33:
						return this.Checklist15;
					case 34:
						return this.Checklist16;
					case 35:
						return this.Checklist17;
					case 36:
						return this.Checklist18;
					case 37:
						return this.Checklist19;
					case 38:
						return this.Checklist20;
					case 39:
						return this.Checklist21;
					case 40:
						return this.Checklist22;
					case 41:
						return this.Checklist23;
					case 42:
						return this.Checklist24;
					case 43:
						return this.Checklist25;
					case 44:
						return this.Checklist26;
					case 45:
						return this.Checklist27;
					case 46:
						return this.Checklist28;
					case 47:
						return this.Checklist29;
					case 48:
						return this.Checklist30;
					case 49:
						return this.Checklist31;
					case 50:
						return this.Checklist32;
					case 51:
						return this.Checklist33;
					case 52:
						return this.Checklist34;
					case 53:
						return this.Checklist35;
					case 54:
						return this.Checklist36;
					case 55:
						return this.Checklist37;
					case 56:
						return this.Checklist38;
					case 57:
						return this.Checklist39;
					case 58:
						return this.Checklist40;
					case 59:
						return this.Checklist41;
					case 60:
						return this.Checklist42;
					case 61:
						return this.Checklist43;
					case 62:
						return this.Checklist44;
					case 63:
						return this.Checklist45;
					case 64:
						return this.Checklist46;
					case 65:
						return this.Checklist47;
					case 66:
						return this.Checklist48;
					case 67:
						return this.Checklist49;
					case 68:
						return this.Checklist50;
					case 69:
						return this.Checklist51;
					case 70:
						return this.Checklist52;
					case 71:
						return this.Checklist53;
					case 72:
						return this.Checklist54;
					case 73:
						return this.Checklist55;
					case 74:
						return this.Checklist56;
					case 75:
						return this.Checklist57;
					case 76:
						return this.Checklist58;
					case 77:
						return this.CreatedDate;
					case 78:
						return this.CreatedTime;
					case 79:
						return this.CreatedID;
					case 80:
						return this.ModifiedDate;
					case 81:
						return this.ModifiedTime;
					case 82:
						return this.ModifiedID;
					case 83:
						return this.PriorObservationDate;
					case 84:
						return this.PriorObservationTime;
					case 85:
						return this.FormVersion;
					case 86:
						return this.Filler;

				default:
					return string.Empty;
				}
			}
			/// <summary>
			/// Assigns through the property setter, so the width cap and the trim-or-pad rule
			/// apply. There is no default branch: an out-of-range number changes nothing and raises
			/// no error. A null fieldValue throws inside the setter.
			/// </summary>
			public void tSetFieldValue(short fieldNumber, string fieldValue) {
				switch(fieldNumber) {
					// A wrong case number here would store a parsed slice in the wrong property
					// without any error, so keep it matched with tFieldName.
					case 0:
						this.ArrestNum=fieldValue;
						break;
					case 1:
						this.OUIrights=fieldValue;
						break;
					case 2:
						this.OUIrightsDate=fieldValue;
						break;
					case 3:
						this.OUIrightsTime=fieldValue;
						break;
					case 4:
						this.OUIrightsBy=fieldValue;
						break;
					case 5:
						this.ObservedForTestDate=fieldValue;
						break;
					case 6:
						this.ObservedForTestTime=fieldValue;
						break;
					case 7:
						this.TestDate=fieldValue;
						break;
					case 8:
						this.TestTime=fieldValue;
						break;
					case 9:
						this.CDL=fieldValue;
						break;
					case 10:
						this.ComercialVehicle=fieldValue;
						break;
					case 11:
						this.StatusRCGN=fieldValue;
						break;
					case 12:
						this.DetoxNotified=fieldValue;
						break;
					case 13:
						this.TakenToDetox=fieldValue;
						break;
					case 14:
						this.WitnessedBy=fieldValue;
						break;
					case 15:
						this.AdministredBy=fieldValue;
						break;
					case 16:
						this.AdministredByName=fieldValue;
						break;
					case 17:
						this.SolutionLotNum=fieldValue;
						break;
					case 18:
						this.LabReference=fieldValue;
						break;
					case 19:
						this.Checklist1=fieldValue;
						break;
					case 20:
						this.Checklist2=fieldValue;
						break;
					case 21:
						this.Checklist3=fieldValue;
						break;
					case 22:
						this.Checklist4=fieldValue;
						break;
					case 23:
						this.Checklist5=fieldValue;
						break;
					case 24:
						this.Checklist6=fieldValue;
						break;
					case 25:
						this.Checklist7=fieldValue;
						break;
					case 26:
						this.Checklist8=fieldValue;
						break;
					case 27:
						this.Checklist9=fieldValue;
						break;
					case 28:
						this.Checklist10=fieldValue;
						break;
					case 29:
						this.Checklist11=fieldValue;
						break;
					case 30:
						this.Checklist12=fieldValue;
						break;
					case 31:
						this.Checklist13=fieldValue;
						break;
					case 32:
						this.Checklist14=fieldValue;
						break;
					case 33:
						this.Checklist15=fieldValue;
						break;
					case 34:
						this.Checklist16=fieldValue;
						break;
					case 35:
						this.Checklist17=fieldValue;
						break;
					case 36:
						this.Checklist18=fieldValue;
						break;
					case 37:
						this.Checklist19=fieldValue;
						break;
					case 38:
						this.Checklist20=fieldValue;
						break;
					case 39:
						this.Checklist21=fieldValue;
						break;
					case 40:
						this.Checklist22=fieldValue;
						break;
					case 41:
						this.Checklist23=fieldValue;
						break;
					case 42:
						this.Checklist24=fieldValue;
						break;
					case 43:
						this.Checklist25=fieldValue;
						break;
					case 44:
						this.Checklist26=fieldValue;
						break;
					case 45:
						this.Checklist27=fieldValue;
						break;
					case 46:
						this.Checklist28=fieldValue;
						break;
					case 47:
						this.Checklist29=fieldValue;
						break;
					case 48:
						this.Checklist30=fieldValue;
						break;
					case 49:
						this.Checklist31=fieldValue;
						break;
					case 50:
						this.Checklist32=fieldValue;
						break;
					case 51:
						this.Checklist33=fieldValue;
						break;
					case 52:
						this.Checklist34=fieldValue;
						break;
					case 53:
						this.Checklist35=fieldValue;
						break;
					case 54:
						this.Checklist36=fieldValue;
						break;
					case 55:
						this.Checklist37=fieldValue;
						break;
					case 56:
						this.Checklist38=fieldValue;
						break;
					case 57:
						this.Checklist39=fieldValue;
						break;
					case 58:
						this.Checklist40=fieldValue;
						break;
					case 59:
						this.Checklist41=fieldValue;
						break;
					case 60:
						this.Checklist42=fieldValue;
						break;
					case 61:
						this.Checklist43=fieldValue;
						break;
					case 62:
						this.Checklist44=fieldValue;
						break;
					case 63:
						this.Checklist45=fieldValue;
						break;
					case 64:
						this.Checklist46=fieldValue;
						break;
					case 65:
						this.Checklist47=fieldValue;
						break;
					case 66:
						this.Checklist48=fieldValue;
						break;
					case 67:
						this.Checklist49=fieldValue;
						break;
					case 68:
						this.Checklist50=fieldValue;
						break;
					case 69:
						this.Checklist51=fieldValue;
						break;
					case 70:
						this.Checklist52=fieldValue;
						break;
					case 71:
						this.Checklist53=fieldValue;
						break;
					case 72:
						this.Checklist54=fieldValue;
						break;
					case 73:
						this.Checklist55=fieldValue;
						break;
					case 74:
						this.Checklist56=fieldValue;
						break;
					case 75:
						this.Checklist57=fieldValue;
						break;
					case 76:
						this.Checklist58=fieldValue;
						break;
					case 77:
						this.CreatedDate=fieldValue;
						break;
					case 78:
						this.CreatedTime=fieldValue;
						break;
					case 79:
						this.CreatedID=fieldValue;
						break;
					case 80:
						this.ModifiedDate=fieldValue;
						break;
					case 81:
						this.ModifiedTime=fieldValue;
						break;
					case 82:
						this.ModifiedID=fieldValue;
						break;
					case 83:
						this.PriorObservationDate=fieldValue;
						break;
					case 84:
						this.PriorObservationTime=fieldValue;
						break;
					case 85:
						this.FormVersion=fieldValue;
						break;
					case 86:
						this.Filler=fieldValue;
						break;

				}
			}
			/// <summary>
			/// Each field gets an empty string through its setter. The fields end up as spaces of
			/// full width when AutoTrimFields is false, and as empty strings when it is true.
			/// </summary>
			public void tClearRec() {
				//' clear out all the fields
				for (short i = 0; i <= (tFieldCount - 1); i++) {
					// The setter turns the empty string into the field's width in spaces unless
					// trimming is on.
					tSetFieldValue(i, string.Empty);
				}
			}
			/// <summary>
			/// Copies another instance's values by reading its tRecBuffer and parsing that string
			/// here. The copy follows this instance's AutoTrimFields setting, not the source's.
			/// </summary>
			public void tClone(object sourceRecObj) {
				//' populate the fields from the input object
				try {
					if(sourceRecObj != null) {
						// Types are compared by simple name only, without their namespace. The
						// property is looked up on this instance's type, so for a same-named
						// object of another type GetValue throws, which lands in the catch below.
						if(sourceRecObj.GetType().Name == this.GetType().Name) {
							// The source's getter rebuilds its full record, so fields the source
							// stored trimmed are padded again before being parsed here.
							tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
						}
						else{
							// Assigning an empty string clears every field: the first GetField
							// slice fails on the empty input, and each later call returns empty.
							tRecBuffer = string.Empty;
						}
					}
					else {
						// A null source clears this instance the same way a mismatched one does.
						tRecBuffer = string.Empty;
					}
				}
				catch ( System.Exception) {
					// Any failure while reading or parsing the source ends with every field
					// cleared, so this instance is never left half copied.
					tRecBuffer = string.Empty;
				}
			}
#endregion
#region Private Methods
			
			/// <summary>
			/// Called only for values no longer than fieldLength. Trim removes whitespace from both
			/// ends, so " 12 " becomes "12". Padding keeps leading spaces, so " 12" in a 4-wide
			/// field becomes " 12" followed by one space.
			/// </summary>
			private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
				//' if auto-trim setting indicates that the individual field components should be
				//' automatically trimmed then do that. if not, pad the length of the input field 
				//' (fieldValue) out to the length of the individual field component (fieldLength) 
				//' before returning.
				if (_autoTrimFields) { 
					return fieldValue.Trim();
				}
				else {
					return fieldValue.PadRight(fieldLength);
				}
			}
			/// <summary>
			/// Must run before the first AddToRecord of each record.
			/// </summary>
			private void PrepAddToRecord() {
				_recordToBuild = string.Empty;
			}
			/// <summary>
			/// A positive fieldLength pads the value but never shortens it. With 0, which the
			/// tRecBuffer getter always passes, the value is appended unchanged and the caller does
			/// the padding.
			/// </summary>
			private void AddToRecord(string field, short fieldLength) {
				if (fieldLength > 0) {
					_recordToBuild += field.PadRight(fieldLength);
				}
				else {
					_recordToBuild += field;
				}
			}
			/// <summary>
			/// The cursor starts at 1 because GetField treats it as one-based and subtracts 1
			/// before slicing. A null record is accepted here; the first GetField then fails, so
			/// every field parses as empty.
			/// </summary>
			private void PrepGetField(string entireRecord) {
				_recordToSplit = entireRecord;
				_nextStartField = 1;
			}
			/// <summary>
			/// Returns the next fieldLength characters and moves the cursor forward by that amount.
			/// A fieldLength of 0 or less takes everything that remains. Once the cursor is -1,
			/// every later call returns an empty string without reading the input.
			/// </summary>
			private string GetField(short fieldLength) {
				//' get a single field from the record which is being
				//' parsed at the current position
				 
				string field = string.Empty;

			
				try {
					if (_nextStartField > 0) {
						if (fieldLength > 0) { 
							// Substring throws when fewer than fieldLength characters remain, so a
							// short final field is never returned in part. Example: an 8-wide
							// field with 5 characters left comes back empty through the catch.
							field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
							_nextStartField += fieldLength;
							// Reaching the end exactly also stops the cursor. Example: a
							// 20-character input leaves the cursor at 21 after field 0, which is
							// past the length, so it becomes -1 and the remaining fields come back
							// empty without an exception.
							if (_nextStartField > _recordToSplit.Length) {
								_nextStartField = -1;
							}
						}
						else {
							// Used when the caller passes a length of 0 or less; the cursor is
							// then closed, because nothing is left to read.
							field = _recordToSplit.Substring(_nextStartField - 1);
							_nextStartField = -1;
						}
					}
				}
				catch (System.Exception) {
					// A failed slice also ends parsing, so later fields come back empty instead of
					// being read from a shifted position.
					_nextStartField = -1;
					return string.Empty;
				}
				return field;
			}
			/// <summary>
			/// Pads the built record with trailing spaces up to smallestLength; a longer record is
			/// returned whole, not cut. Example: a 285-character build with smallestLength 290
			/// gains 5 spaces, while a 300-character build stays at 300.
			/// </summary>
			private string GetRecord(short smallestLength) {
				//' if the record is smaller than the smallest length then add trailing spaces to make up the difference.
				string recordToReturn = string.Empty;
				// A zero or negative smallestLength can never exceed the build's length, so such a
				// value always leads to the branch that returns the build unchanged.
				if (_recordToBuild.Length < smallestLength) {
					if (smallestLength > 0) {
						recordToReturn = (_recordToBuild.PadRight(smallestLength).Substring(0, smallestLength));
					}
					else {
						recordToReturn = _recordToBuild;
					}
				}
				else {
					recordToReturn = _recordToBuild;
				}
				return recordToReturn;
			}
#endregion
		}
}
