/*
 * Maps a 556-character fixed-width record onto 25 string properties and back. Each property setter
 * cuts its value to the field's width, then either trims it or right-pads it, depending on
 * AutoTrimFields. Reading tRecBuffer goes through the fields by index, pads each one to its width
 * and joins them. Writing tRecBuffer goes through the same indexes and cuts the text into
 * consecutive slices of those widths. The index tables (name, width, start position, get and set)
 * must list the fields in the same order. The buffer methods share per-instance scratch fields, so
 * only one build or parse can run on an instance at a time.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsCellPopRptString: IDisposable, IZalveroCommonObject
	{
	#region Private Variables
		private bool _disposed;
		/// <summary>
		/// Decides how a value no longer than its width is stored: trimmed when true, right-padded
		/// with spaces to full width when false. It starts false, so new values are padded.
		/// </summary>
		private bool _autoTrimFields;
	#endregion

	#region Public Properties
		/// <summary>
		/// Changing the flag re-stores every field under the new rule. For example, Complex holding
		/// "Main" trimmed becomes "Main" plus 96 spaces when the flag is switched off, and
		/// switching it back on trims it to "Main" again.
		/// </summary>
		public bool AutoTrimFields
		{ 
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;

				// Inorder to re-assign the values of <This Instance> in the oppsite trimming setting;
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>Get the total FieldCount in <This Instance></summary>
		public int tFieldCount { get { return _fieldCount; } }
		/// <summary>Get the total Fixed Length of <This Instance> </summary>
		public short tFixedRecLen { get { return _fixedRecordLength;  } }
		/// <summary>
		/// Reading builds the whole record from the current property values; writing parses a
		/// record into them. Both use field indexes 0 to 24 in order.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				// Each value is padded to its width, so the slices keep fixed positions even when
				// values are stored trimmed.
				for (short fc = 0;  fc <= (tFieldCount - 1); fc += 1)
				{
					if (tFieldName(fc) != "VarPortion")
					{
						// The value is already padded here, so AddToRecord is passed -1 and
						// appends it unchanged.
						AddToRecord(this.tGetFieldValue(fc).PadRight(tFieldLength(fc)), -1);
					}
					else if (tFieldName(fc) == "VarPortion")
					{ 
						AddToRecord(this.tGetFieldValue(fc), -1);
					}
				}

				// The widths add up to 556 (4×10 + 7×1 + 5×100 + 9×1), and the setters never store
				// more than a field's width. The built text is therefore exactly 556 characters,
				// and GetRecord only pads when it is shorter.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				short fc;

				// Resets the read cursor to 1. Without this, the -1 left by the previous parse
				// would make every field come back empty.
				PrepGetField(value);

				for (fc = 0;  fc <= tFieldCount-1; fc += 1)
				{
					if (tFieldName(fc) != "VarPortion")
					{
						// Short input is handled field by field. A 45-character buffer fills
						// fields 0–8, after which the cursor passes the end and fields 9–24 get
						// "". A 35-character buffer fills fields 0–2; Sort4 needs 10 characters
						// but only 5 remain, so it also gets "", as does every field after it.
						this.tSetFieldValue(fc, GetField(tFieldLength(fc)));
					}
					else if (tFieldName(fc) == "VarPortion")
					{
						this.tSetFieldValue(fc, GetField(-1));
					}
				}
			}
		}
		private string _sort1 = String.Empty;
		/// <summary>
		/// All the properties follow this rule. Text longer than the width is cut to its first
		/// characters and is not trimmed, even with AutoTrimFields on. Shorter text goes through
		/// GetAutoTrimmedField. A null value throws at value.Length.
		/// </summary>
		public string Sort1 
		{ 
			get { return _sort1; }	
			set 
			{
				// Example with AutoTrimFields on: "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ", while
				// "  AB " is stored as "AB". With the flag off, "AB" is stored as "AB" followed by
				// 8 spaces.
				if (value.Length > 10) {
					_sort1 = value.Substring(0, 10); }
				else {
					_sort1 = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _sort2 = String.Empty;
		public string Sort2 
		{ 
			get { return _sort2; }	
			set 
			{
				if (value.Length > 10) {
					_sort2 = value.Substring(0, 10); }
				else {
					_sort2 = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _sort3 = String.Empty;
		public string Sort3 
		{ 
			get { return _sort3; }	
			set 
			{
				if (value.Length > 10) {
					_sort3 = value.Substring(0, 10); }
				else {
					_sort3 = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _sort4 = String.Empty;
		public string Sort4 
		{ 
			get { return _sort4; }	
			set 
			{
				if (value.Length > 10) {
					_sort4 = value.Substring(0, 10); }
				else {
					_sort4 = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// One-character field: "YES" is stored as "Y", and "" is stored as "" or as one space,
		/// depending on AutoTrimFields.
		/// </summary>
		private string _includeSentencedYN = String.Empty;
		public string IncludeSentencedYN 
		{ 
			get { return _includeSentencedYN; }	
			set 
			{
				if (value.Length > 1) {
					_includeSentencedYN = value.Substring(0, 1); }
				else {
					_includeSentencedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _includeUnSentencedYN = String.Empty;
		public string IncludeUnSentencedYN 
		{ 
			get { return _includeUnSentencedYN; }	
			set 
			{
				if (value.Length > 1) {
					_includeUnSentencedYN = value.Substring(0, 1); }
				else {
					_includeUnSentencedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _printPresentYN = String.Empty;
		public string PrintPresentYN 
		{ 
			get { return _printPresentYN; }	
			set 
			{
				if (value.Length > 1) {
					_printPresentYN = value.Substring(0, 1); }
				else {
					_printPresentYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _printActiveRisksYN = String.Empty;
		public string PrintActiveRisksYN 
		{ 
			get { return _printActiveRisksYN; }	
			set 
			{
				if (value.Length > 1) {
					_printActiveRisksYN = value.Substring(0, 1); }
				else {
					_printActiveRisksYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _printSegregationsYN = String.Empty;
		public string PrintSegregationsYN 
		{ 
			get { return _printSegregationsYN; }	
			set 
			{
				if (value.Length > 1) {
					_printSegregationsYN = value.Substring(0, 1); }
				else {
					_printSegregationsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _printCharges = String.Empty;
		public string PrintCharges 
		{ 
			get { return _printCharges; }	
			set 
			{
				if (value.Length > 1) {
					_printCharges = value.Substring(0, 1); }
				else {
					_printCharges = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _printDeliveringAgency = String.Empty;
		public string PrintDeliveringAgency 
		{ 
			get { return _printDeliveringAgency; }	
			set 
			{
				if (value.Length > 1) {
					_printDeliveringAgency = value.Substring(0, 1); }
				else {
					_printDeliveringAgency = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// 100-character field, the widest in the record. It starts at offset 47 in the buffer.
		/// </summary>
		private string _complex = String.Empty;
		public string Complex 
		{ 
			get { return _complex; }	
			set 
			{
				if (value.Length > 100) {
					_complex = value.Substring(0, 100); }
				else {
					_complex = GetAutoTrimmedField(value, 100);
				}
			}
		}
		private string _floor = String.Empty;
		public string Floor 
		{ 
			get { return _floor; }	
			set 
			{
				if (value.Length > 100) {
					_floor = value.Substring(0, 100); }
				else {
					_floor = GetAutoTrimmedField(value, 100);
				}
			}
		}
		private string _wing = String.Empty;
		public string Wing 
		{ 
			get { return _wing; }	
			set 
			{
				if (value.Length > 100) {
					_wing = value.Substring(0, 100); }
				else {
					_wing = GetAutoTrimmedField(value, 100);
				}
			}
		}
		private string _block = String.Empty;
		public string Block 
		{ 
			get { return _block; }	
			set 
			{
				if (value.Length > 100) {
					_block = value.Substring(0, 100); }
				else {
					_block = GetAutoTrimmedField(value, 100);
				}
			}
		}
		private string _pod = String.Empty;
		public string Pod 
		{ 
			get { return _pod; }	
			set 
			{
				if (value.Length > 100) {
					_pod = value.Substring(0, 100); }
				else {
					_pod = GetAutoTrimmedField(value, 100);
				}
			}
		}
		/// <summary>
		/// The nine one-character fields from here to PrtDOB fill offsets 547 to 555, the last nine
		/// characters of the record.
		/// </summary>
		private string _prtDateOfArrest = String.Empty;
		public string PrtDateOfArrest 
		{ 
			get { return _prtDateOfArrest; }	
			set 
			{
				if (value.Length > 1) {
					_prtDateOfArrest = value.Substring(0, 1); }
				else {
					_prtDateOfArrest = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtSSN = String.Empty;
		public string PrtSSN 
		{ 
			get { return _prtSSN; }	
			set 
			{
				if (value.Length > 1) {
					_prtSSN = value.Substring(0, 1); }
				else {
					_prtSSN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtDateOfRelease = String.Empty;
		public string PrtDateOfRelease 
		{ 
			get { return _prtDateOfRelease; }	
			set 
			{
				if (value.Length > 1) {
					_prtDateOfRelease = value.Substring(0, 1); }
				else {
					_prtDateOfRelease = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtBailAmount = String.Empty;
		public string PrtBailAmount 
		{ 
			get { return _prtBailAmount; }	
			set 
			{
				if (value.Length > 1) {
					_prtBailAmount = value.Substring(0, 1); }
				else {
					_prtBailAmount = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtLengthOfSentence = String.Empty;
		public string PrtLengthOfSentence 
		{ 
			get { return _prtLengthOfSentence; }	
			set 
			{
				if (value.Length > 1) {
					_prtLengthOfSentence = value.Substring(0, 1); }
				else {
					_prtLengthOfSentence = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtControlNum = String.Empty;
		public string PrtControlNum 
		{ 
			get { return _prtControlNum; }	
			set 
			{
				if (value.Length > 1) {
					_prtControlNum = value.Substring(0, 1); }
				else {
					_prtControlNum = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtDocketNum = String.Empty;
		public string PrtDocketNum 
		{ 
			get { return _prtDocketNum; }	
			set 
			{
				if (value.Length > 1) {
					_prtDocketNum = value.Substring(0, 1); }
				else {
					_prtDocketNum = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtArrivalDate = String.Empty;
		public string PrtArrivalDate 
		{ 
			get { return _prtArrivalDate; }	
			set 
			{
				if (value.Length > 1) {
					_prtArrivalDate = value.Substring(0, 1); }
				else {
					_prtArrivalDate = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _prtDOB = String.Empty;
		public string PrtDOB 
		{ 
			get { return _prtDOB; }	
			set 
			{
				if (value.Length > 1) {
					_prtDOB = value.Substring(0, 1); }
				else {
					_prtDOB = GetAutoTrimmedField(value, 1);
				}
			}
		}
	#endregion

	#region Private Constant-like Variables
	/// <summary>
	/// Must equal the sum of the widths in tFieldLength. It is used only as the minimum length that
	/// GetRecord pads to.
	/// </summary>
	private short _fixedRecordLength = 556;
	/// <summary>
	/// Bound for the buffer and clear loops. It must match the number of cases in the index
	/// switches, 0 to 24.
	/// </summary>
	private int _fieldCount = 25;
	#endregion

	#region Constructors/Destructors
		public SettingsCellPopRptString() { }

		/// <summary>
		/// Only sets the disposed flag; the instance holds nothing but strings and flags.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
	#endregion

	#region Public Methods
		/// <summary> Get the Field Name from the given index </summary>
		public string tFieldName(short fieldNumber)
		{
			// The index order here is the order of fields in the record. An unknown index gives
			// "".
			switch (fieldNumber)
			{
				case 0: return "Sort1";
				case 1: return "Sort2";
				case 2: return "Sort3";
				case 3: return "Sort4";
				case 4: return "IncludeSentencedYN";
				case 5: return "IncludeUnSentencedYN";
				case 6: return "PrintPresentYN";
				case 7: return "PrintActiveRisksYN";
				case 8: return "PrintSegregationsYN";
				case 9: return "PrintCharges";
				case 10: return "PrintDeliveringAgency";
				case 11: return "Complex";
				case 12: return "Floor";
				case 13: return "Wing";
				case 14: return "Block";
				case 15: return "Pod";
				case 16: return "PrtDateOfArrest";
				case 17: return "PrtSSN";
				case 18: return "PrtDateOfRelease";
				case 19: return "PrtBailAmount";
				case 20: return "PrtLengthOfSentence";
				case 21: return "PrtControlNum";
				case 22: return "PrtDocketNum";
				case 23: return "PrtArrivalDate";
				case 24: return "PrtDOB";
				default: return String.Empty;
			}
		}
		/// <summary>Get the Index of the Field by its Name </summary>
		public short tFieldByName(string fieldName)
		{
			// Matches names exactly and case-sensitively. An unknown name gives -1, which
			// tGetFieldValue answers with "" and tSetFieldValue ignores.
			switch (fieldName)
			{
				case "Sort1": return 0;
				case "Sort2": return 1;
				case "Sort3": return 2;
				case "Sort4": return 3;
				case "IncludeSentencedYN": return 4;
				case "IncludeUnSentencedYN": return 5;
				case "PrintPresentYN": return 6;
				case "PrintActiveRisksYN": return 7;
				case "PrintSegregationsYN": return 8;
				case "PrintCharges": return 9;
				case "PrintDeliveringAgency": return 10;
				case "Complex": return 11;
				case "Floor": return 12;
				case "Wing": return 13;
				case "Block": return 14;
				case "Pod": return 15;
				case "PrtDateOfArrest": return 16;
				case "PrtSSN": return 17;
				case "PrtDateOfRelease": return 18;
				case "PrtBailAmount": return 19;
				case "PrtLengthOfSentence": return 20;
				case "PrtControlNum": return 21;
				case "PrtDocketNum": return 22;
				case "PrtArrivalDate": return 23;
				case "PrtDOB": return 24;
				default: return -1;
			}
		}
		
		/// <summary> Get the Start position of a Field from its Index</summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based running sums of the widths; for example, Floor starts at 147 = 47 + 100.
			// An unknown index returns 0, the same as field 0. The buffer parser does not read
			// this table; it advances by the widths instead.
			switch(fieldNumber)
			{
				case 0: return 0;
				case 1: return 10;
				case 2: return 20;
				case 3: return 30;
				case 4: return 40;
				case 5: return 41;
				case 6: return 42;
				case 7: return 43;
				case 8: return 44;
				case 9: return 45;
				case 10: return 46;
				case 11: return 47;
				case 12: return 147;
				case 13: return 247;
				case 14: return 347;
				case 15: return 447;
				case 16: return 547;
				case 17: return 548;
				case 18: return 549;
				case 19: return 550;
				case 20: return 551;
				case 21: return 552;
				case 22: return 553;
				case 23: return 554;
				case 24: return 555;
				default: return 0;
			}
		}
		
		/// <summary> Get the Field Length from its Index</summary>
		public short tFieldLength(short fieldNumber)
		{
			// Widths that drive both building and parsing the buffer. An unknown index gives 0.
			switch (fieldNumber)
			{
				case 0: return 10;
				case 1: return 10;
				case 2: return 10;
				case 3: return 10;
				case 4: return 1;
				case 5: return 1;
				case 6: return 1;
				case 7: return 1;
				case 8: return 1;
				case 9: return 1;
				case 10: return 1;
				case 11: return 100;
				case 12: return 100;
				case 13: return 100;
				case 14: return 100;
				case 15: return 100;
				case 16: return 1;
				case 17: return 1;
				case 18: return 1;
				case 19: return 1;
				case 20: return 1;
				case 21: return 1;
				case 22: return 1;
				case 23: return 1;
				case 24: return 1;
				default: return 0;
			}
		}
		
		/// <summary> Get the Field value by providing its Index</summary>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored form, trimmed or padded according to AutoTrimFields at the time
			// the value was set.
			switch(fieldNumber)
			{
				case 0: return Sort1;
				case 1: return Sort2;
				case 2: return Sort3;
				case 3: return Sort4;
				case 4: return IncludeSentencedYN;
				case 5: return IncludeUnSentencedYN;
				case 6: return PrintPresentYN;
				case 7: return PrintActiveRisksYN;
				case 8: return PrintSegregationsYN;
				case 9: return PrintCharges;
				case 10: return PrintDeliveringAgency;
				case 11: return Complex;
				case 12: return Floor;
				case 13: return Wing;
				case 14: return Block;
				case 15: return Pod;
				case 16: return PrtDateOfArrest;
				case 17: return PrtSSN;
				case 18: return PrtDateOfRelease;
				case 19: return PrtBailAmount;
				case 20: return PrtLengthOfSentence;
				case 21: return PrtControlNum;
				case 22: return PrtDocketNum;
				case 23: return PrtArrivalDate;
				case 24: return PrtDOB;
				default: return String.Empty;
			}
		}
		/// <summary> Set the Field value of a Field by providing its Index </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			// Assigns through the property setters, so cutting, trimming and padding apply. An
			// index outside 0–24 changes nothing.
			switch(fieldNumber)
			{
				case 0: Sort1 = fieldValue;
					break;
				case 1: Sort2 = fieldValue;
					break;
				case 2: Sort3 = fieldValue;
					break;
				case 3: Sort4 = fieldValue;
					break;
				case 4: IncludeSentencedYN = fieldValue;
					break;
				case 5: IncludeUnSentencedYN = fieldValue;
					break;
				case 6: PrintPresentYN = fieldValue;
					break;
				case 7: PrintActiveRisksYN = fieldValue;
					break;
				case 8: PrintSegregationsYN = fieldValue;
					break;
				case 9: PrintCharges = fieldValue;
					break;
				case 10: PrintDeliveringAgency = fieldValue;
					break;
				case 11: Complex = fieldValue;
					break;
				case 12: Floor = fieldValue;
					break;
				case 13: Wing = fieldValue;
					break;
				case 14: Block = fieldValue;
					break;
				case 15: Pod = fieldValue;
					break;
				case 16: PrtDateOfArrest = fieldValue;
					break;
				case 17: PrtSSN = fieldValue;
					break;
				case 18: PrtDateOfRelease = fieldValue;
					break;
				case 19: PrtBailAmount = fieldValue;
					break;
				case 20: PrtLengthOfSentence = fieldValue;
					break;
				case 21: PrtControlNum = fieldValue;
					break;
				case 22: PrtDocketNum = fieldValue;
					break;
				case 23: PrtArrivalDate = fieldValue;
					break;
				case 24: PrtDOB = fieldValue;
					break;
			}
		}
		/// <summary>Clear all the values of <This Instance> </summary>
		public void tClearRec()
		{
			// Each field receives "", which is stored as "" or as spaces of full width. Either
			// way, tRecBuffer then reads as 556 spaces.
			for (short fc = 0;  fc <= (tFieldCount - 1); fc += 1)
			{
				this.tSetFieldValue(fc, String.Empty);
			}
		}
		/// <summary> Clones the fields by deserializing the incoming object</summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the short type name is compared. An object of a different type with the
					// same name makes GetValue throw, which the catch turns into a cleared record.
					// Only field contents are copied; this instance keeps its own AutoTrimFields
					// and stores the values under it.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// if the passed object is of the same type of this instance, clone it
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing "" makes the first GetField call fail and stop the cursor, so
						// every field is set from "".
						this.tRecBuffer = String.Empty; // just clear the record
					}
				}
				else
				{
					// if the passed object is null, just clear the record
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{ 
				// if anything wrong happened, just clear the record
				this.tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Called only for values no longer than fieldLength. Trim removes both leading and
		/// trailing whitespace.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Scratch state shared by the buffer getter and setter and reset at the start of each one:
		/// the text being parsed, a one-based read cursor (-1 once the text is used up) and the
		/// text being built.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		private void PrepAddToRecord() {
			_recordToBuild = String.Empty;
		}
		private void AddToRecord(string field, Int16 fieldLength)  {
			if (fieldLength > 0) {
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			} else {
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// A positive fieldLength takes the next slice of that length and advances the cursor; a
		/// fieldLength of zero or less takes the rest of the text.
		/// </summary>
		private string GetField(Int16 fieldLength) {
			string temp = String.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// Throws when fewer than fieldLength characters remain, or when the record
						// is null. The catch then gives "" for that field and stops the cursor.
						temp = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// For a full 556-character record, the cursor reaches 557 after PrtDOB and
						// is set to -1, so nothing past the end is read.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						temp = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return String.Empty;
			}
			return temp;
		}
		/// <summary>
		/// Pads the built text up to smallestLength when it is shorter; longer text is returned
		/// without cutting.
		/// </summary>
		private string GetRecord(Int16 smallestLength) {
			string temp = String.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// After PadRight the text is exactly smallestLength characters long, so the
					// Substring keeps all of it.
					temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					temp = _recordToBuild;
				}
			} else {
				temp = _recordToBuild;
			}
			return temp;
	#endregion
		}
	}
}
