/*
 * Converts one unit-dispatch row to and from a 310-character fixed-width text record of 54 fields
 * laid end to end in a fixed order. Each field is a string property whose setter cuts input to the
 * field's width and then trims it or pads it with spaces, depending on AutoTrimFields. The
 * numbered table functions tie field numbers 0 to 53 to names, offsets, widths and properties.
 * tRecBuffer walks those numbers in order: its getter pads and joins every value, and its setter
 * cuts a record string back into the fields. Building and splitting share private buffers and a
 * read cursor that each pass resets first, so one pass must finish before another starts on the
 * same instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// The Unit Dispatch Table holds information about the disposition of units assigned to incidents in Police/Fire/EMS 
	/// environments.  Each unit's activity during the incident assignment is logged here in unit status fields and 
	/// associated by the Call Number and Sequence Number to the incident file.
	/// 
	/// This file contains a record of the dispatch information associated to the incident.
	/// Each time a unit is added as part of the dispatch.
	/// </summary>
	[Serializable()]
	public class Poudisp : IDisposable, IZalveroCommonObject {
		/// <summary>
		/// Total width of a record: the last field, Filler, starts at offset 262 and is 48 wide, so
		/// 262 + 48 = 310. The tRecBuffer getter pads a shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 310;
		/// <summary>
		/// Matches cases 0 to 53 in the table functions. The tRecBuffer and tClearRec loops run
		/// from 0 to this value minus 1, so adding a field means raising this and extending every
		/// switch below.
		/// </summary>
		private int _fieldCount = 54;

		/// <summary>
		/// Backing values in record order. They start as empty strings, not space-padded, until a
		/// setter runs; the tRecBuffer getter pads them anyway, so a fresh instance yields 310
		/// spaces.
		/// </summary>
		private string _callNum = string.Empty;
		private string _seq = string.Empty;
		private string _dispatchedBy = string.Empty;
		private string _unit = string.Empty;
		private string _unitType = string.Empty;
		private string _shift = string.Empty;
		private string _post = string.Empty;
		private string _officer1 = string.Empty;
		private string _officer2 = string.Empty;
		private string _dateDispatched = string.Empty;
		private string _dispatched = string.Empty;
		private string _dispatchedSec = string.Empty;
		private string _onAir = string.Empty;
		private string _onAirSec = string.Empty;
		private string _enroute = string.Empty;
		private string _enrouteSec = string.Empty;
		private string _arrived = string.Empty;
		private string _arrivedSec = string.Empty;
		private string _dateCleared = string.Empty;
		private string _cleared = string.Empty;
		private string _clearedSec = string.Empty;
		private string _arrivedAtHospital = string.Empty;
		private string _arrivedAtHospitalSec = string.Empty;
		private string _clearedHospital = string.Empty;
		private string _clearedHospitalSec = string.Empty;
		private string _dateInQuarters = string.Empty;
		private string _inQuarters = string.Empty;
		private string _inQuartersSec = string.Empty;
		private string _backInService = string.Empty;
		private string _backInServiceSec = string.Empty;
		private string _iD3 = string.Empty;
		private string _iD4 = string.Empty;
		private string _iD5 = string.Empty;
		private string _iD6 = string.Empty;
		private string _apparatusType = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _enrouteBy = string.Empty;
		private string _onAirBy = string.Empty;
		private string _arrivedBy = string.Empty;
		private string _clearedBy = string.Empty;
		private string _atHospitalBy = string.Empty;
		private string _clearHospitalBy = string.Empty;
		private string _inQuartersBy = string.Empty;
		private string _backInServiceBy = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _lockedByID = string.Empty;
		private string _doNotToneYN = string.Empty;
		private string _originalStatus = string.Empty;
		private string _filler = string.Empty;


		#region Constructor

		/// <summary>
		/// Leaves every field empty; nothing is parsed until tRecBuffer is set or tClone is called.
		/// </summary>
		public Poudisp() {
		}
		#endregion

		#region IDisposable Implementation

		/// <summary>
		/// Dispose(bool) only sets this flag; no field of the class holds a disposable object.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// Suppresses finalization ( <see cref="GC.SuppressFinalize"/> ) of the given object.
		/// Call Dispose() when you are finished using the <see cref="Poudisp"/>. The Dispose() method leaves the 
		/// <see cref="Poudisp"/> in an unusable state. After calling Dispose(), 
		/// you must release all references to the <see cref="Poudisp"/> so the memory they occupy can be reclaimed by Garbage Collection.
		/// </summary>
		public void Dispose() {
			// Marks the instance disposed; repeat calls leave the flag set and change nothing
			// else.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		/// <param name="disposing"><see cref="Boolean"/> </param>
		private void Dispose(bool disposing) {
			// Only the first call changes state; later calls find the flag already set, whatever
			// disposing is.
			if ( !_disposed ) {
				_disposed = true;
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// When true, setters given a value no longer than the field width store it trimmed instead
		/// of space-padded. Values over the width are cut to the width but not trimmed.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Whether the fields are auto-trimmed (defaults to false).
		/// </summary>
		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			set {
				_autoTrimFields = value;

				// Reassigning the record to itself builds it from the current values and parses it
				// back, so every field passes through its setter again under the new mode. Turning
				// trimming on strips padding from values already stored, and turning it off pads
				// them: Unit stored as "E12" plus four spaces becomes "E12" once trimming is
				// switched on. Without this line, stored values would keep the form of the old
				// mode.
				tRecBuffer = tRecBuffer;
			}
		}

		#region Standard Table Items
		public int tFieldCount {
			get {
				return _fieldCount;
			}
		}
		public short tFixedRecLen {
			get {
				return _fixedRecordLength;
			}
		}
		public string tRecBuffer {
			get {
				// Builds the record from field values in field-number order, not from
				// tFieldStartPosition, so the layout is right only while the start offsets equal
				// the running sum of widths.
				string buffer = string.Empty;
				// Empties the shared build buffer so text from an earlier read does not lead the
				// new record.
				PrepAddToRecord();
				for ( short @field = 0; @field <= ( this.tFieldCount - 1 ); @field++ ) {
					// Fields are split by name: one named VarPortion would be an open-ended tail,
					// all others are fixed width.
					if ( this.tFieldName(@field) != "VarPortion" ) {
						// PadRight restores the width of trimmed or short values, and the -1 tells
						// AddToRecord to append the text as is. Setters cap each value at its
						// width, so each field adds exactly its width; Seq "1" becomes "1 ".
						AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)),-1);
					} else {
						if ( this.tFieldName(@field) == "VarPortion" ) {
							AddToRecord(this.tGetFieldValue(@field),-1);
						}
					}
				}
				// With all 54 fields the build is 310 characters. GetRecord pads anything shorter
				// to 310 and returns anything longer unchanged.
				return GetRecord(tFixedRecLen);
			}
			set {
				short @field;
				// Resets the read cursor to the first character of the new record before fields
				// are pulled off in order.
				PrepGetField(value);
				for ( @field = 0; @field <= ( this.tFieldCount - 1 ); @field++ ) {
					if ( this.tFieldName(@field) != "VarPortion" ) {
						// Each field takes the next tFieldLength characters and goes through its
						// property setter, so the stored form follows AutoTrimFields. If the
						// record runs out, GetField returns empty for the field it could not fill
						// and for all later ones, and each setter then stores an empty or padded
						// value. Setting an empty string therefore blanks every field, which
						// tClone relies on to clear the record.
						this.tSetFieldValue(@field,GetField(this.tFieldLength(@field)));
					} else {
						if ( this.tFieldName(@field) == "VarPortion" ) {
							// An open-ended field takes everything left after the cursor.
							this.tSetFieldValue(@field,GetField(-1));
						}
					}
				}
			}
		}

		#endregion

		#region Public DataLayer Properties

		/// <summary>
		/// Each field property follows this pattern: a value longer than the width is cut to the
		/// width and stored at once, skipping the trim, while shorter ones go through
		/// GetAutoTrimmedField. CallNum given 20 characters keeps the first 15; given "123" it
		/// stores "123" plus 12 spaces, or just "123" with trimming on. A null value throws at
		/// value.Length, so callers pass empty strings, as tClearRec does.
		/// </summary>
		public string CallNum {
			get {
				return _callNum;
			}
			set {
				if ( value.Length > 15 ) {
					_callNum = value.Substring(0,15);
					return;
				}
				_callNum = this.GetAutoTrimmedField(value,15);
			}
		}

		/// <summary>
		/// Two characters wide, matching width 2 at offset 15 in the table functions.
		/// </summary>
		public string Seq {
			get {
				return _seq;
			}
			set {
				if ( value.Length > 2 ) {
					_seq = value.Substring(0,2);
					return;
				}
				_seq = this.GetAutoTrimmedField(value,2);
			}
		}

		public string DispatchedBy {
			get {
				return _dispatchedBy;
			}
			set {
				if ( value.Length > 7 ) {
					_dispatchedBy = value.Substring(0,7);
					return;
				}
				_dispatchedBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string Unit {
			get {
				return _unit;
			}
			set {
				if ( value.Length > 7 ) {
					_unit = value.Substring(0,7);
					return;
				}
				_unit = this.GetAutoTrimmedField(value,7);
			}
		}

		public string UnitType {
			get {
				return _unitType;
			}
			set {
				if ( value.Length > 1 ) {
					_unitType = value.Substring(0,1);
					return;
				}
				_unitType = this.GetAutoTrimmedField(value,1);
			}
		}

		public string Shift {
			get {
				return _shift;
			}
			set {
				if ( value.Length > 1 ) {
					_shift = value.Substring(0,1);
					return;
				}
				_shift = this.GetAutoTrimmedField(value,1);
			}
		}

		public string Post {
			get {
				return _post;
			}
			set {
				if ( value.Length > 6 ) {
					_post = value.Substring(0,6);
					return;
				}
				_post = this.GetAutoTrimmedField(value,6);
			}
		}

		public string Officer1 {
			get {
				return _officer1;
			}
			set {
				if ( value.Length > 7 ) {
					_officer1 = value.Substring(0,7);
					return;
				}
				_officer1 = this.GetAutoTrimmedField(value,7);
			}
		}

		public string Officer2 {
			get {
				return _officer2;
			}
			set {
				if ( value.Length > 7 ) {
					_officer2 = value.Substring(0,7);
					return;
				}
				_officer2 = this.GetAutoTrimmedField(value,7);
			}
		}

		/// <summary>
		/// Width 8, matching tFieldLength case 9; the same width is used for the other date fields.
		/// </summary>
		public string DateDispatched {
			get {
				return _dateDispatched;
			}
			set {
				if ( value.Length > 8 ) {
					_dateDispatched = value.Substring(0,8);
					return;
				}
				_dateDispatched = this.GetAutoTrimmedField(value,8);
			}
		}

		public string Dispatched {
			get {
				return _dispatched;
			}
			set {
				if ( value.Length > 4 ) {
					_dispatched = value.Substring(0,4);
					return;
				}
				_dispatched = this.GetAutoTrimmedField(value,4);
			}
		}

		public string DispatchedSec {
			get {
				return _dispatchedSec;
			}
			set {
				if ( value.Length > 2 ) {
					_dispatchedSec = value.Substring(0,2);
					return;
				}
				_dispatchedSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string OnAir {
			get {
				return _onAir;
			}
			set {
				if ( value.Length > 4 ) {
					_onAir = value.Substring(0,4);
					return;
				}
				_onAir = this.GetAutoTrimmedField(value,4);
			}
		}

		public string OnAirSec {
			get {
				return _onAirSec;
			}
			set {
				if ( value.Length > 2 ) {
					_onAirSec = value.Substring(0,2);
					return;
				}
				_onAirSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string Enroute {
			get {
				return _enroute;
			}
			set {
				if ( value.Length > 4 ) {
					_enroute = value.Substring(0,4);
					return;
				}
				_enroute = this.GetAutoTrimmedField(value,4);
			}
		}

		public string EnrouteSec {
			get {
				return _enrouteSec;
			}
			set {
				if ( value.Length > 2 ) {
					_enrouteSec = value.Substring(0,2);
					return;
				}
				_enrouteSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string Arrived {
			get {
				return _arrived;
			}
			set {
				if ( value.Length > 4 ) {
					_arrived = value.Substring(0,4);
					return;
				}
				_arrived = this.GetAutoTrimmedField(value,4);
			}
		}

		public string ArrivedSec {
			get {
				return _arrivedSec;
			}
			set {
				if ( value.Length > 2 ) {
					_arrivedSec = value.Substring(0,2);
					return;
				}
				_arrivedSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string DateCleared {
			get {
				return _dateCleared;
			}
			set {
				if ( value.Length > 8 ) {
					_dateCleared = value.Substring(0,8);
					return;
				}
				_dateCleared = this.GetAutoTrimmedField(value,8);
			}
		}

		public string Cleared {
			get {
				return _cleared;
			}
			set {
				if ( value.Length > 4 ) {
					_cleared = value.Substring(0,4);
					return;
				}
				_cleared = this.GetAutoTrimmedField(value,4);
			}
		}

		public string ClearedSec {
			get {
				return _clearedSec;
			}
			set {
				if ( value.Length > 2 ) {
					_clearedSec = value.Substring(0,2);
					return;
				}
				_clearedSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string ArrivedAtHospital {
			get {
				return _arrivedAtHospital;
			}
			set {
				if ( value.Length > 4 ) {
					_arrivedAtHospital = value.Substring(0,4);
					return;
				}
				_arrivedAtHospital = this.GetAutoTrimmedField(value,4);
			}
		}

		public string ArrivedAtHospitalSec {
			get {
				return _arrivedAtHospitalSec;
			}
			set {
				if ( value.Length > 2 ) {
					_arrivedAtHospitalSec = value.Substring(0,2);
					return;
				}
				_arrivedAtHospitalSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string ClearedHospital {
			get {
				return _clearedHospital;
			}
			set {
				if ( value.Length > 4 ) {
					_clearedHospital = value.Substring(0,4);
					return;
				}
				_clearedHospital = this.GetAutoTrimmedField(value,4);
			}
		}

		public string ClearedHospitalSec {
			get {
				return _clearedHospitalSec;
			}
			set {
				if ( value.Length > 2 ) {
					_clearedHospitalSec = value.Substring(0,2);
					return;
				}
				_clearedHospitalSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string DateInQuarters {
			get {
				return _dateInQuarters;
			}
			set {
				if ( value.Length > 8 ) {
					_dateInQuarters = value.Substring(0,8);
					return;
				}
				_dateInQuarters = this.GetAutoTrimmedField(value,8);
			}
		}

		public string InQuarters {
			get {
				return _inQuarters;
			}
			set {
				if ( value.Length > 4 ) {
					_inQuarters = value.Substring(0,4);
					return;
				}
				_inQuarters = this.GetAutoTrimmedField(value,4);
			}
		}

		public string InQuartersSec {
			get {
				return _inQuartersSec;
			}
			set {
				if ( value.Length > 2 ) {
					_inQuartersSec = value.Substring(0,2);
					return;
				}
				_inQuartersSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string BackInService {
			get {
				return _backInService;
			}
			set {
				if ( value.Length > 4 ) {
					_backInService = value.Substring(0,4);
					return;
				}
				_backInService = this.GetAutoTrimmedField(value,4);
			}
		}

		public string BackInServiceSec {
			get {
				return _backInServiceSec;
			}
			set {
				if ( value.Length > 2 ) {
					_backInServiceSec = value.Substring(0,2);
					return;
				}
				_backInServiceSec = this.GetAutoTrimmedField(value,2);
			}
		}

		public string ID3 {
			get {
				return _iD3;
			}
			set {
				if ( value.Length > 7 ) {
					_iD3 = value.Substring(0,7);
					return;
				}
				_iD3 = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ID4 {
			get {
				return _iD4;
			}
			set {
				if ( value.Length > 7 ) {
					_iD4 = value.Substring(0,7);
					return;
				}
				_iD4 = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ID5 {
			get {
				return _iD5;
			}
			set {
				if ( value.Length > 7 ) {
					_iD5 = value.Substring(0,7);
					return;
				}
				_iD5 = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ID6 {
			get {
				return _iD6;
			}
			set {
				if ( value.Length > 7 ) {
					_iD6 = value.Substring(0,7);
					return;
				}
				_iD6 = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ApparatusType {
			get {
				return _apparatusType;
			}
			set {
				if ( value.Length > 1 ) {
					_apparatusType = value.Substring(0,1);
					return;
				}
				_apparatusType = this.GetAutoTrimmedField(value,1);
			}
		}

		public string Troop {
			get {
				return _troop;
			}
			set {
				if ( value.Length > 3 ) {
					_troop = value.Substring(0,3);
					return;
				}
				_troop = this.GetAutoTrimmedField(value,3);
			}
		}

		public string Barracks {
			get {
				return _barracks;
			}
			set {
				if ( value.Length > 3 ) {
					_barracks = value.Substring(0,3);
					return;
				}
				_barracks = this.GetAutoTrimmedField(value,3);
			}
		}

		public string EnrouteBy {
			get {
				return _enrouteBy;
			}
			set {
				if ( value.Length > 7 ) {
					_enrouteBy = value.Substring(0,7);
					return;
				}
				_enrouteBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string OnAirBy {
			get {
				return _onAirBy;
			}
			set {
				if ( value.Length > 7 ) {
					_onAirBy = value.Substring(0,7);
					return;
				}
				_onAirBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ArrivedBy {
			get {
				return _arrivedBy;
			}
			set {
				if ( value.Length > 7 ) {
					_arrivedBy = value.Substring(0,7);
					return;
				}
				_arrivedBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ClearedBy {
			get {
				return _clearedBy;
			}
			set {
				if ( value.Length > 7 ) {
					_clearedBy = value.Substring(0,7);
					return;
				}
				_clearedBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string AtHospitalBy {
			get {
				return _atHospitalBy;
			}
			set {
				if ( value.Length > 7 ) {
					_atHospitalBy = value.Substring(0,7);
					return;
				}
				_atHospitalBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ClearHospitalBy {
			get {
				return _clearHospitalBy;
			}
			set {
				if ( value.Length > 7 ) {
					_clearHospitalBy = value.Substring(0,7);
					return;
				}
				_clearHospitalBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string InQuartersBy {
			get {
				return _inQuartersBy;
			}
			set {
				if ( value.Length > 7 ) {
					_inQuartersBy = value.Substring(0,7);
					return;
				}
				_inQuartersBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string BackInServiceBy {
			get {
				return _backInServiceBy;
			}
			set {
				if ( value.Length > 7 ) {
					_backInServiceBy = value.Substring(0,7);
					return;
				}
				_backInServiceBy = this.GetAutoTrimmedField(value,7);
			}
		}

		public string ModifiedDate {
			get {
				return _modifiedDate;
			}
			set {
				if ( value.Length > 8 ) {
					_modifiedDate = value.Substring(0,8);
					return;
				}
				_modifiedDate = this.GetAutoTrimmedField(value,8);
			}
		}

		public string ModifiedTime {
			get {
				return _modifiedTime;
			}
			set {
				if ( value.Length > 4 ) {
					_modifiedTime = value.Substring(0,4);
					return;
				}
				_modifiedTime = this.GetAutoTrimmedField(value,4);
			}
		}

		public string ModifiedID {
			get {
				return _modifiedID;
			}
			set {
				if ( value.Length > 7 ) {
					_modifiedID = value.Substring(0,7);
					return;
				}
				_modifiedID = this.GetAutoTrimmedField(value,7);
			}
		}

		public string CreatedDate {
			get {
				return _createdDate;
			}
			set {
				if ( value.Length > 8 ) {
					_createdDate = value.Substring(0,8);
					return;
				}
				_createdDate = this.GetAutoTrimmedField(value,8);
			}
		}

		public string CreatedTime {
			get {
				return _createdTime;
			}
			set {
				if ( value.Length > 4 ) {
					_createdTime = value.Substring(0,4);
					return;
				}
				_createdTime = this.GetAutoTrimmedField(value,4);
			}
		}

		public string LockedByID {
			get {
				return _lockedByID;
			}
			set {
				if ( value.Length > 7 ) {
					_lockedByID = value.Substring(0,7);
					return;
				}
				_lockedByID = this.GetAutoTrimmedField(value,7);
			}
		}

		public string DoNotToneYN {
			get {
				return _doNotToneYN;
			}
			set {
				if ( value.Length > 1 ) {
					_doNotToneYN = value.Substring(0,1);
					return;
				}
				_doNotToneYN = this.GetAutoTrimmedField(value,1);
			}
		}

		public string OriginalStatus {
			get {
				return _originalStatus;
			}
			set {
				if ( value.Length > 1 ) {
					_originalStatus = value.Substring(0,1);
					return;
				}
				_originalStatus = this.GetAutoTrimmedField(value,1);
			}
		}

		/// <summary>
		/// Widest field at 48 characters, running from offset 262 to the end of the 310-character
		/// record.
		/// </summary>
		public string Filler {
			get {
				return _filler;
			}
			set {
				if ( value.Length > 48 ) {
					_filler = value.Substring(0,48);
					return;
				}
				_filler = this.GetAutoTrimmedField(value,48);
			}
		}

		#endregion
		#endregion

		#region Standard Table Functions

		/// <summary>
		/// Gives the property name for a field number. Numbers outside 0 to 53 give an empty
		/// string; the tRecBuffer and tClearRec loops pass only 0 to 53.
		/// </summary>
		public string tFieldName(short fieldNumber) {
			switch ( fieldNumber ) {
				case 0:
					return "CallNum";
				case 1:
					return "Seq";
				case 2:
					return "DispatchedBy";
				case 3:
					return "Unit";
				case 4:
					return "UnitType";
				case 5:
					return "Shift";
				case 6:
					return "Post";
				case 7:
					return "Officer1";
				case 8:
					return "Officer2";
				case 9:
					return "DateDispatched";
				case 10:
					return "Dispatched";
				case 11:
					return "DispatchedSec";
				case 12:
					return "OnAir";
				case 13:
					return "OnAirSec";
				case 14:
					return "Enroute";
				case 15:
					return "EnrouteSec";
				case 16:
					return "Arrived";
				case 17:
					return "ArrivedSec";
				case 18:
					return "DateCleared";
				case 19:
					return "Cleared";
				case 20:
					return "ClearedSec";
				case 21:
					return "ArrivedAtHospital";
				case 22:
					return "ArrivedAtHospitalSec";
				case 23:
					return "ClearedHospital";
				case 24:
					return "ClearedHospitalSec";
				case 25:
					return "DateInQuarters";
				case 26:
					return "InQuarters";
				case 27:
					return "InQuartersSec";
				case 28:
					return "BackInService";
				case 29:
					return "BackInServiceSec";
				case 30:
					return "ID3";
				case 31:
					return "ID4";
				case 32:
					return "ID5";
				case 33:
					return "ID6";
				case 34:
					return "ApparatusType";
				case 35:
					return "Troop";
				case 36:
					return "Barracks";
				case 37:
					return "EnrouteBy";
				case 38:
					return "OnAirBy";
				case 39:
					return "ArrivedBy";
				case 40:
					return "ClearedBy";
				case 41:
					return "AtHospitalBy";
				case 42:
					return "ClearHospitalBy";
				case 43:
					return "InQuartersBy";
				case 44:
					return "BackInServiceBy";
				case 45:
					return "ModifiedDate";
				case 46:
					return "ModifiedTime";
				case 47:
					return "ModifiedID";
				case 48:
					return "CreatedDate";
				case 49:
					return "CreatedTime";
				case 50:
					return "LockedByID";
				case 51:
					return "DoNotToneYN";
				case 52:
					return "OriginalStatus";
				case 53:
					return "Filler";
				default:
					return String.Empty;
			} // switch
		}

		/// <summary>
		/// Inverse of tFieldName. The match is exact and case-sensitive. An unknown name gives -1,
		/// and -1 fed to the other table functions falls to their default cases: empty name, offset
		/// 0, width 0, empty value, and a set that is dropped.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch ( fieldName ) {
				case "CallNum":
					return 0;
				case "Seq":
					return 1;
				case "DispatchedBy":
					return 2;
				case "Unit":
					return 3;
				case "UnitType":
					return 4;
				case "Shift":
					return 5;
				case "Post":
					return 6;
				case "Officer1":
					return 7;
				case "Officer2":
					return 8;
				case "DateDispatched":
					return 9;
				case "Dispatched":
					return 10;
				case "DispatchedSec":
					return 11;
				case "OnAir":
					return 12;
				case "OnAirSec":
					return 13;
				case "Enroute":
					return 14;
				case "EnrouteSec":
					return 15;
				case "Arrived":
					return 16;
				case "ArrivedSec":
					return 17;
				case "DateCleared":
					return 18;
				case "Cleared":
					return 19;
				case "ClearedSec":
					return 20;
				case "ArrivedAtHospital":
					return 21;
				case "ArrivedAtHospitalSec":
					return 22;
				case "ClearedHospital":
					return 23;
				case "ClearedHospitalSec":
					return 24;
				case "DateInQuarters":
					return 25;
				case "InQuarters":
					return 26;
				case "InQuartersSec":
					return 27;
				case "BackInService":
					return 28;
				case "BackInServiceSec":
					return 29;
				case "ID3":
					return 30;
				case "ID4":
					return 31;
				case "ID5":
					return 32;
				case "ID6":
					return 33;
				case "ApparatusType":
					return 34;
				case "Troop":
					return 35;
				case "Barracks":
					return 36;
				case "EnrouteBy":
					return 37;
				case "OnAirBy":
					return 38;
				case "ArrivedBy":
					return 39;
				case "ClearedBy":
					return 40;
				case "AtHospitalBy":
					return 41;
				case "ClearHospitalBy":
					return 42;
				case "InQuartersBy":
					return 43;
				case "BackInServiceBy":
					return 44;
				case "ModifiedDate":
					return 45;
				case "ModifiedTime":
					return 46;
				case "ModifiedID":
					return 47;
				case "CreatedDate":
					return 48;
				case "CreatedTime":
					return 49;
				case "LockedByID":
					return 50;
				case "DoNotToneYN":
					return 51;
				case "OriginalStatus":
					return 52;
				case "Filler":
					return 53;
				default:
					return -1;
			} // switch
		}

		/// <summary>
		/// Zero-based offset of each field, each one equal to the previous offset plus the previous
		/// width: Unit starts at 17 + 7 = 24, just after DispatchedBy. tRecBuffer does not read
		/// these, so they must be kept in step with tFieldLength by hand. The default 0 equals
		/// field 0's offset, so a 0 result alone does not show whether the number was valid.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch ( fieldNumber ) {
				case 0:
					return 0;
				case 1:
					return 15;
				case 2:
					return 17;
				case 3:
					return 24;
				case 4:
					return 31;
				case 5:
					return 32;
				case 6:
					return 33;
				case 7:
					return 39;
				case 8:
					return 46;
				case 9:
					return 53;
				case 10:
					return 61;
				case 11:
					return 65;
				case 12:
					return 67;
				case 13:
					return 71;
				case 14:
					return 73;
				case 15:
					return 77;
				case 16:
					return 79;
				case 17:
					return 83;
				case 18:
					return 85;
				case 19:
					return 93;
				case 20:
					return 97;
				case 21:
					return 99;
				case 22:
					return 103;
				case 23:
					return 105;
				case 24:
					return 109;
				case 25:
					return 111;
				case 26:
					return 119;
				case 27:
					return 123;
				case 28:
					return 125;
				case 29:
					return 129;
				case 30:
					return 131;
				case 31:
					return 138;
				case 32:
					return 145;
				case 33:
					return 152;
				case 34:
					return 159;
				case 35:
					return 160;
				case 36:
					return 163;
				case 37:
					return 166;
				case 38:
					return 173;
				case 39:
					return 180;
				case 40:
					return 187;
				case 41:
					return 194;
				case 42:
					return 201;
				case 43:
					return 208;
				case 44:
					return 215;
				case 45:
					return 222;
				case 46:
					return 230;
				case 47:
					return 234;
				case 48:
					return 241;
				case 49:
					return 249;
				case 50:
					return 253;
				case 51:
					return 260;
				case 52:
					return 261;
				case 53:
					return 262;
				default:
					return 0;
			} // switch
		}

		/// <summary>
		/// Width of each field; these equal the cut-off lengths in the property setters and sum to
		/// 310. An unknown number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch ( fieldNumber ) {
				case 0:
					return 15;
				case 1:
					return 2;
				case 2:
					return 7;
				case 3:
					return 7;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 6;
				case 7:
					return 7;
				case 8:
					return 7;
				case 9:
					return 8;
				case 10:
					return 4;
				case 11:
					return 2;
				case 12:
					return 4;
				case 13:
					return 2;
				case 14:
					return 4;
				case 15:
					return 2;
				case 16:
					return 4;
				case 17:
					return 2;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 2;
				case 21:
					return 4;
				case 22:
					return 2;
				case 23:
					return 4;
				case 24:
					return 2;
				case 25:
					return 8;
				case 26:
					return 4;
				case 27:
					return 2;
				case 28:
					return 4;
				case 29:
					return 2;
				case 30:
					return 7;
				case 31:
					return 7;
				case 32:
					return 7;
				case 33:
					return 7;
				case 34:
					return 1;
				case 35:
					return 3;
				case 36:
					return 3;
				case 37:
					return 7;
				case 38:
					return 7;
				case 39:
					return 7;
				case 40:
					return 7;
				case 41:
					return 7;
				case 42:
					return 7;
				case 43:
					return 7;
				case 44:
					return 7;
				case 45:
					return 8;
				case 46:
					return 4;
				case 47:
					return 7;
				case 48:
					return 8;
				case 49:
					return 4;
				case 50:
					return 7;
				case 51:
					return 1;
				case 52:
					return 1;
				case 53:
					return 48;
				default:
					return 0;
			} // switch
		}

		/// <summary>
		/// Reads through the property, so the value comes back padded or trimmed exactly as its
		/// setter left it; unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber) {
			switch ( fieldNumber ) {
				case 0:
					return this.CallNum;
				case 1:
					return this.Seq;
				case 2:
					return this.DispatchedBy;
				case 3:
					return this.Unit;
				case 4:
					return this.UnitType;
				case 5:
					return this.Shift;
				case 6:
					return this.Post;
				case 7:
					return this.Officer1;
				case 8:
					return this.Officer2;
				case 9:
					return this.DateDispatched;
				case 10:
					return this.Dispatched;
				case 11:
					return this.DispatchedSec;
				case 12:
					return this.OnAir;
				case 13:
					return this.OnAirSec;
				case 14:
					return this.Enroute;
				case 15:
					return this.EnrouteSec;
				case 16:
					return this.Arrived;
				case 17:
					return this.ArrivedSec;
				case 18:
					return this.DateCleared;
				case 19:
					return this.Cleared;
				case 20:
					return this.ClearedSec;
				case 21:
					return this.ArrivedAtHospital;
				case 22:
					return this.ArrivedAtHospitalSec;
				case 23:
					return this.ClearedHospital;
				case 24:
					return this.ClearedHospitalSec;
				case 25:
					return this.DateInQuarters;
				case 26:
					return this.InQuarters;
				case 27:
					return this.InQuartersSec;
				case 28:
					return this.BackInService;
				case 29:
					return this.BackInServiceSec;
				case 30:
					return this.ID3;
				case 31:
					return this.ID4;
				case 32:
					return this.ID5;
				case 33:
					return this.ID6;
				case 34:
					return this.ApparatusType;
				case 35:
					return this.Troop;
				case 36:
					return this.Barracks;
				case 37:
					return this.EnrouteBy;
				case 38:
					return this.OnAirBy;
				case 39:
					return this.ArrivedBy;
				case 40:
					return this.ClearedBy;
				case 41:
					return this.AtHospitalBy;
				case 42:
					return this.ClearHospitalBy;
				case 43:
					return this.InQuartersBy;
				case 44:
					return this.BackInServiceBy;
				case 45:
					return this.ModifiedDate;
				case 46:
					return this.ModifiedTime;
				case 47:
					return this.ModifiedID;
				case 48:
					return this.CreatedDate;
				case 49:
					return this.CreatedTime;
				case 50:
					return this.LockedByID;
				case 51:
					return this.DoNotToneYN;
				case 52:
					return this.OriginalStatus;
				case 53:
					return this.Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the matching property setter so the same cutting and trimming
		/// rules apply. An unknown number matches no case, and the value is dropped without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch ( fieldNumber ) {
				case 0:
					this.CallNum = fieldValue;
					break;
				case 1:
					this.Seq = fieldValue;
					break;
				case 2:
					this.DispatchedBy = fieldValue;
					break;
				case 3:
					this.Unit = fieldValue;
					break;
				case 4:
					this.UnitType = fieldValue;
					break;
				case 5:
					this.Shift = fieldValue;
					break;
				case 6:
					this.Post = fieldValue;
					break;
				case 7:
					this.Officer1 = fieldValue;
					break;
				case 8:
					this.Officer2 = fieldValue;
					break;
				case 9:
					this.DateDispatched = fieldValue;
					break;
				case 10:
					this.Dispatched = fieldValue;
					break;
				case 11:
					this.DispatchedSec = fieldValue;
					break;
				case 12:
					this.OnAir = fieldValue;
					break;
				case 13:
					this.OnAirSec = fieldValue;
					break;
				case 14:
					this.Enroute = fieldValue;
					break;
				case 15:
					this.EnrouteSec = fieldValue;
					break;
				case 16:
					this.Arrived = fieldValue;
					break;
				case 17:
					this.ArrivedSec = fieldValue;
					break;
				case 18:
					this.DateCleared = fieldValue;
					break;
				case 19:
					this.Cleared = fieldValue;
					break;
				case 20:
					this.ClearedSec = fieldValue;
					break;
				case 21:
					this.ArrivedAtHospital = fieldValue;
					break;
				case 22:
					this.ArrivedAtHospitalSec = fieldValue;
					break;
				case 23:
					this.ClearedHospital = fieldValue;
					break;
				case 24:
					this.ClearedHospitalSec = fieldValue;
					break;
				case 25:
					this.DateInQuarters = fieldValue;
					break;
				case 26:
					this.InQuarters = fieldValue;
					break;
				case 27:
					this.InQuartersSec = fieldValue;
					break;
				case 28:
					this.BackInService = fieldValue;
					break;
				case 29:
					this.BackInServiceSec = fieldValue;
					break;
				case 30:
					this.ID3 = fieldValue;
					break;
				case 31:
					this.ID4 = fieldValue;
					break;
				case 32:
					this.ID5 = fieldValue;
					break;
				case 33:
					this.ID6 = fieldValue;
					break;
				case 34:
					this.ApparatusType = fieldValue;
					break;
				case 35:
					this.Troop = fieldValue;
					break;
				case 36:
					this.Barracks = fieldValue;
					break;
				case 37:
					this.EnrouteBy = fieldValue;
					break;
				case 38:
					this.OnAirBy = fieldValue;
					break;
				case 39:
					this.ArrivedBy = fieldValue;
					break;
				case 40:
					this.ClearedBy = fieldValue;
					break;
				case 41:
					this.AtHospitalBy = fieldValue;
					break;
				case 42:
					this.ClearHospitalBy = fieldValue;
					break;
				case 43:
					this.InQuartersBy = fieldValue;
					break;
				case 44:
					this.BackInServiceBy = fieldValue;
					break;
				case 45:
					this.ModifiedDate = fieldValue;
					break;
				case 46:
					this.ModifiedTime = fieldValue;
					break;
				case 47:
					this.ModifiedID = fieldValue;
					break;
				case 48:
					this.CreatedDate = fieldValue;
					break;
				case 49:
					this.CreatedTime = fieldValue;
					break;
				case 50:
					this.LockedByID = fieldValue;
					break;
				case 51:
					this.DoNotToneYN = fieldValue;
					break;
				case 52:
					this.OriginalStatus = fieldValue;
					break;
				case 53:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sets each field to an empty string through its setter, so with trimming off each becomes
		/// a run of spaces as wide as the field, and with trimming on it stays empty. The build and
		/// split buffers are not touched.
		/// </summary>
		public void tClearRec() {
			for ( short field = 0; field <= ( this.tFieldCount - 1 ); field++ ) {
				this.tSetFieldValue(field,string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer string and parsing it into this
		/// instance. The copy goes through this instance's own setters and AutoTrimFields mode
		/// rather than copying fields one by one.
		/// </summary>
		public void tClone(object sourceRecObj) {
			string record;

			try {
				if ( sourceRecObj != null ) {
					// Only the simple type name is compared, without namespace; a null or any
					// other object clears this record.
					if ( sourceRecObj.GetType().Name == this.GetType().Name ) {

						// Reads the source's record through reflection using this type's property.
						// Any exception here ends in the catch below, which clears the record.
						record = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);

						this.tRecBuffer = record;
					} else {
						// An empty record makes the first GetField fail, so every field is set
						// from an empty string and all are cleared.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				// Any exception clears the record through the same empty-string path.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion


		#region Private Methods - Utility

		/// <summary>
		/// This method returns the specified 'untrimmed' <paramref name="fieldValue"/> as padded-right to the given <paramref name="fieldLength"/>.
		/// If the <see cref="AutoTrimFields"/> is set to <see langword="true"/>, then <paramref name="fieldValue"/> is trimmed.
		/// </summary>
		/// <param name="fieldValue"><see cref="String"/> being processed.</param>
		/// <param name="fieldLength"><see cref="Int16"/> length of the target field in the data access layer..</param>
		/// <returns></returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// Trimmed values are stored short; the tRecBuffer getter pads them back to width when
			// the record is built.
			if ( _autoTrimFields ) {
				return fieldValue.Trim();
			}

			// PadRight does not shorten, but the setters only call this with values no longer than
			// the width, so the result is exactly fieldLength characters: "E5" with width 7
			// becomes "E5" plus five spaces.
			return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region Private Record Methods - Utility

		/// <summary>
		/// Record text being assembled by the tRecBuffer getter; PrepAddToRecord must run first or
		/// new fields are appended after the last build.
		/// </summary>
		private string _recordToBuild = string.Empty;
		private void PrepAddToRecord() {
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece to that width before appending; zero or negative
		/// appends it unchanged, which is how tRecBuffer calls it after padding the value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {
			if ( fieldLength > 0 ) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// Record text being cut up by the tRecBuffer setter.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next character to read. -1 means the record is used up or a
		/// read failed, and every later GetField returns an empty string until PrepGetField resets
		/// it.
		/// </summary>
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor or, for zero or negative
		/// length, returns all that remains.
		/// </summary>
		private string GetField(short fieldLength) {
			string record = string.Empty;

			try {
				if ( _nextStartField > 0 ) {
					if ( fieldLength > 0 ) {
						// The cursor is one-based, hence the -1. If fewer than fieldLength
						// characters remain, Substring throws and the catch returns empty, so a
						// partly present field is dropped rather than read short. For a
						// 20-character record, CallNum gets characters 1 to 15, Seq gets 16 and
						// 17, and DispatchedBy, needing 7 from position 18, comes back empty.
						record = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Passing the end marks the record as used up; for a full 310-character
						// record this happens right after Filler, when the cursor reaches 311.
						if ( _nextStartField > _recordToSplit.Length ) {
							_nextStartField = - 1;
						}
					} else {
						record = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = - 1;
					}
				}
			} catch {
				// Any failure, including a null record, stops all further reads.
				_nextStartField = -1;
				return string.Empty;
			}
			return record;
		}

		/// <summary>
		/// Returns the built record, padded with spaces when shorter than smallestLength. A build
		/// at or over that length is returned whole and never cut. An empty build with 310 gives
		/// 310 spaces.
		/// </summary>
		private string GetRecord(short smallestLength) {
			string record = string.Empty;

			if ( _recordToBuild.Length < smallestLength ) {
				if ( smallestLength > 0 ) {
					record = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				} else {
					record = _recordToBuild;
				}
			} else {
				record = _recordToBuild;
			}
			return record;
		}
		#endregion
	}
}
