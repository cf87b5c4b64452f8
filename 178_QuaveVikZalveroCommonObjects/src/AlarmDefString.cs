/*
 * Holds one 512-character fixed-width record as 60 separate string fields and converts between the
 * two forms. Writing tRecBuffer cuts the incoming string into fields in index order, using the
 * widths from tFieldLength. Reading it pads each field back to its width and joins them, so the
 * widths and the index order of every lookup switch must agree with the record layout. The
 * index-based lookups let callers, tClearRec and tClone walk all fields generically. Reading and
 * writing tRecBuffer share the scratch fields _recordToBuild, _recordToSplit and _nextStartField,
 * so each begins with its Prep step before any field is added or taken; changing AutoTrimFields
 * reassigns tRecBuffer to itself, which pushes every stored field back through its setter under
 * the new trim mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    // <summary>
    // This class contains all of the information that makes up a fixed length AlarmDef record.
    // Each field of the record is refered to using property syntax. The overall length of this
    // record is available through tFixedRecLen, and the length of a particular field through tFieldLength.
    // </summary>
    // <remarks>
    // This class contains fields to enable operations with the following files: AlarmDef.
    // </remarks>

    [Serializable()]
	public class AlarmDefString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set to true by the first Dispose call and checked only inside Dispose(bool).
		/// </summary>
		bool _disposed;

		// ZALVEROCommonObject
		public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
		/// <summary>
		/// Number of fields, 60; the loops in tRecBuffer and tClearRec run from index 0 to
		/// tFieldCount - 1, and each lookup switch handles exactly the indexes 0 through 59, so
		/// adding a field means changing this count and every switch together.
		/// </summary>
		public int tFieldCount { get { return _fieldCount; } }
		/// <summary>
		/// Width of the whole record, 512, which equals the sum of all widths from tFieldLength:
		/// the last field, FILLER, starts at 398 and is 114 wide, and 398 + 114 = 512. GetRecord
		/// pads a shorter built record up to this length.
		/// </summary>
		public short tFixedRecLen { get { return _fixedRecordLength; } }

		/// <summary>
		/// The whole record as one string; the getter rebuilds it from the current field values on
		/// every read, and the setter overwrites every field from the string passed in.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string returnValue = string.Empty;
				// Clears the shared build buffer first; without this reset a second read would
				// append onto the record built by the previous read.
				PrepAddToRecord();
				// Fields are appended strictly by index, so the index order must match the
				// character layout given by tFieldStartPosition.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Pads to the field width here and passes -1 so AddToRecord appends the
						// piece unchanged. PadRight never shortens, so each piece is exactly its
						// width only because every property setter caps its value at that width.
						// For NumInch (width 5) stored trimmed as 12, this appends 12 followed by
						// three spaces.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
                        // A field named VarPortion goes in without padding, so its length is
                        // whatever it holds; the setter below gives such a field everything left
                        // in the input.
                        AddToRecord(tGetFieldValue(i), -1);
					} 
				} 
				// Pads the joined fields to at least 512 characters; a longer result is returned
				// as it is.
				return GetRecord(tFixedRecLen);
			} 

			// Overwrites all 60 fields, so nothing from earlier values survives, even in fields
			// the input is too short to reach.
			set
			{
				// Stores the input and resets the read cursor to 1, the first character, before
				// any field is taken.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Each value passes through its property setter, which trims it when
						// AutoTrimFields is on and otherwise keeps its width. An input shorter
						// than 512 fills fields until one would run past its end, and that field
						// and every later one get an empty value. With a 10-character input,
						// fields 0 to 3 (widths 1, 1, 5 and 2, nine characters) are filled, the
						// tenth character is dropped, and field 4 onward is empty.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
                        // Takes everything from the cursor to the end of the input.
                        tSetFieldValue(i, GetField(-1));
					} 
				} 
			} 
		} 

		// public properties with lengths

		// BalanceOrItemize
        public string BalanceOrItemize { get { return _balanceOrItemize; } set { if ( value.Length > 1 )_balanceOrItemize = value.Substring(0,1); else _balanceOrItemize = GetAutoTrimmedField(value, 1); } }

		// UseLetterheadYN
        public string UseLetterheadYN { get { return _useLetterheadYN; } set { if ( value.Length > 1 )_useLetterheadYN = value.Substring(0,1); else _useLetterheadYN = GetAutoTrimmedField(value, 1); } }

		// NumInch
        public string NumInch { get { return _numInch; } set { if ( value.Length > 5 )_numInch = value.Substring(0,5); else _numInch = GetAutoTrimmedField(value, 5); } }

		// NumFalseCalls
        public string NumFalseCalls { get { return _numFalseCalls; } set { if ( value.Length > 2 )_numFalseCalls = value.Substring(0,2); else _numFalseCalls = GetAutoTrimmedField(value, 2); } }

		// FalseCallsFrom1
        public string FalseCallsFrom1 { get { return _falseCallsFrom1; } set { if ( value.Length > 3 )_falseCallsFrom1 = value.Substring(0,3); else _falseCallsFrom1 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru1
        public string FalseCallsThru1 { get { return _falseCallsThru1; } set { if ( value.Length > 3 )_falseCallsThru1 = value.Substring(0,3); else _falseCallsThru1 = GetAutoTrimmedField(value, 3); } }

		// BillAt1
        public string BillAt1 { get { return _billAt1; } set { if ( value.Length > 8 )_billAt1 = value.Substring(0,8); else _billAt1 = GetAutoTrimmedField(value, 8); } }

		// FalseCallsFrom2
        public string FalseCallsFrom2 { get { return _falseCallsFrom2; } set { if ( value.Length > 3 )_falseCallsFrom2 = value.Substring(0,3); else _falseCallsFrom2 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru2
        public string FalseCallsThru2 { get { return _falseCallsThru2; } set { if ( value.Length > 3 )_falseCallsThru2 = value.Substring(0,3); else _falseCallsThru2 = GetAutoTrimmedField(value, 3); } }

		// BillAt2
        public string BillAt2 { get { return _billAt2; } set { if ( value.Length > 8 )_billAt2 = value.Substring(0,8); else _billAt2 = GetAutoTrimmedField(value, 8); } }

		// FalseCallsFrom3
        public string FalseCallsFrom3 { get { return _falseCallsFrom3; } set { if ( value.Length > 3 )_falseCallsFrom3 = value.Substring(0,3); else _falseCallsFrom3 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru3
        public string FalseCallsThru3 { get { return _falseCallsThru3; } set { if ( value.Length > 3 )_falseCallsThru3 = value.Substring(0,3); else _falseCallsThru3 = GetAutoTrimmedField(value, 3); } }

		// BillAt3
        public string BillAt3 { get { return _billAt3; } set { if ( value.Length > 8 )_billAt3 = value.Substring(0,8); else _billAt3 = GetAutoTrimmedField(value, 8); } }

		// FalseCallsFrom4
        public string FalseCallsFrom4 { get { return _falseCallsFrom4; } set { if ( value.Length > 3 )_falseCallsFrom4 = value.Substring(0,3); else _falseCallsFrom4 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru4
        public string FalseCallsThru4 { get { return _falseCallsThru4; } set { if ( value.Length > 3 )_falseCallsThru4 = value.Substring(0,3); else _falseCallsThru4 = GetAutoTrimmedField(value, 3); } }

		// BillAt4
        public string BillAt4 { get { return _billAt4; } set { if ( value.Length > 8 )_billAt4 = value.Substring(0,8); else _billAt4 = GetAutoTrimmedField(value, 8); } }

		// FalseCallsFrom5
        public string FalseCallsFrom5 { get { return _falseCallsFrom5; } set { if ( value.Length > 3 )_falseCallsFrom5 = value.Substring(0,3); else _falseCallsFrom5 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru5
        public string FalseCallsThru5 { get { return _falseCallsThru5; } set { if ( value.Length > 3 )_falseCallsThru5 = value.Substring(0,3); else _falseCallsThru5 = GetAutoTrimmedField(value, 3); } }

		// BillAt5
        public string BillAt5 { get { return _billAt5; } set { if ( value.Length > 8 )_billAt5 = value.Substring(0,8); else _billAt5 = GetAutoTrimmedField(value, 8); } }

		// LastPreBill
        public string LastPreBill { get { return _lastPreBill; } set { if ( value.Length > 8 )_lastPreBill = value.Substring(0,8); else _lastPreBill = GetAutoTrimmedField(value, 8); } }

		// LastBilled
        public string LastBilled { get { return _lastBilled; } set { if ( value.Length > 8 )_lastBilled = value.Substring(0,8); else _lastBilled = GetAutoTrimmedField(value, 8); } }

		// PrinterSTR
        public string PrinterSTR { get { return _printerSTR; } set { if ( value.Length > 120 )_printerSTR = value.Substring(0,120); else _printerSTR = GetAutoTrimmedField(value, 120); } }

		// ChargeCode1
        public string ChargeCode1 { get { return _chargeCode1; } set { if ( value.Length > 6 )_chargeCode1 = value.Substring(0,6); else _chargeCode1 = GetAutoTrimmedField(value, 6); } }

		// ChargeCode2
        public string ChargeCode2 { get { return _chargeCode2; } set { if ( value.Length > 6 )_chargeCode2 = value.Substring(0,6); else _chargeCode2 = GetAutoTrimmedField(value, 6); } }

		// ChargeCode3
        public string ChargeCode3 { get { return _chargeCode3; } set { if ( value.Length > 6 )_chargeCode3 = value.Substring(0,6); else _chargeCode3 = GetAutoTrimmedField(value, 6); } }

		// ChargeCode4
        public string ChargeCode4 { get { return _chargeCode4; } set { if ( value.Length > 6 )_chargeCode4 = value.Substring(0,6); else _chargeCode4 = GetAutoTrimmedField(value, 6); } }

		// ChargeCode5
        public string ChargeCode5 { get { return _chargeCode5; } set { if ( value.Length > 6 )_chargeCode5 = value.Substring(0,6); else _chargeCode5 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom6
        public string FalseCallsFrom6 { get { return _falseCallsFrom6; } set { if ( value.Length > 3 )_falseCallsFrom6 = value.Substring(0,3); else _falseCallsFrom6 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru6
        public string FalseCallsThru6 { get { return _falseCallsThru6; } set { if ( value.Length > 3 )_falseCallsThru6 = value.Substring(0,3); else _falseCallsThru6 = GetAutoTrimmedField(value, 3); } }

		// BillAt6
        public string BillAt6 { get { return _billAt6; } set { if ( value.Length > 8 )_billAt6 = value.Substring(0,8); else _billAt6 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode6
        public string ChargeCode6 { get { return _chargeCode6; } set { if ( value.Length > 6 )_chargeCode6 = value.Substring(0,6); else _chargeCode6 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom7
        public string FalseCallsFrom7 { get { return _falseCallsFrom7; } set { if ( value.Length > 3 )_falseCallsFrom7 = value.Substring(0,3); else _falseCallsFrom7 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru7
        public string FalseCallsThru7 { get { return _falseCallsThru7; } set { if ( value.Length > 3 )_falseCallsThru7 = value.Substring(0,3); else _falseCallsThru7 = GetAutoTrimmedField(value, 3); } }

		// BillAt7
        public string BillAt7 { get { return _billAt7; } set { if ( value.Length > 8 )_billAt7 = value.Substring(0,8); else _billAt7 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode7
        public string ChargeCode7 { get { return _chargeCode7; } set { if ( value.Length > 6 )_chargeCode7 = value.Substring(0,6); else _chargeCode7 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom8
        public string FalseCallsFrom8 { get { return _falseCallsFrom8; } set { if ( value.Length > 3 )_falseCallsFrom8 = value.Substring(0,3); else _falseCallsFrom8 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru8
        public string FalseCallsThru8 { get { return _falseCallsThru8; } set { if ( value.Length > 3 )_falseCallsThru8 = value.Substring(0,3); else _falseCallsThru8 = GetAutoTrimmedField(value, 3); } }

		// BillAt8
        public string BillAt8 { get { return _billAt8; } set { if ( value.Length > 8 )_billAt8 = value.Substring(0,8); else _billAt8 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode8
        public string ChargeCode8 { get { return _chargeCode8; } set { if ( value.Length > 6 )_chargeCode8 = value.Substring(0,6); else _chargeCode8 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom9
        public string FalseCallsFrom9 { get { return _falseCallsFrom9; } set { if ( value.Length > 3 )_falseCallsFrom9 = value.Substring(0,3); else _falseCallsFrom9 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru9
        public string FalseCallsThru9 { get { return _falseCallsThru9; } set { if ( value.Length > 3 )_falseCallsThru9 = value.Substring(0,3); else _falseCallsThru9 = GetAutoTrimmedField(value, 3); } }

		// BillAt9
        public string BillAt9 { get { return _billAt9; } set { if ( value.Length > 8 )_billAt9 = value.Substring(0,8); else _billAt9 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode9
        public string ChargeCode9 { get { return _chargeCode9; } set { if ( value.Length > 6 )_chargeCode9 = value.Substring(0,6); else _chargeCode9 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom10
        public string FalseCallsFrom10 { get { return _falseCallsFrom10; } set { if ( value.Length > 3 )_falseCallsFrom10 = value.Substring(0,3); else _falseCallsFrom10 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru10
        public string FalseCallsThru10 { get { return _falseCallsThru10; } set { if ( value.Length > 3 )_falseCallsThru10 = value.Substring(0,3); else _falseCallsThru10 = GetAutoTrimmedField(value, 3); } }

		// BillAt10
        public string BillAt10 { get { return _billAt10; } set { if ( value.Length > 8 )_billAt10 = value.Substring(0,8); else _billAt10 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode10
        public string ChargeCode10 { get { return _chargeCode10; } set { if ( value.Length > 6 )_chargeCode10 = value.Substring(0,6); else _chargeCode10 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom11
        public string FalseCallsFrom11 { get { return _falseCallsFrom11; } set { if ( value.Length > 3 )_falseCallsFrom11 = value.Substring(0,3); else _falseCallsFrom11 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru11
        public string FalseCallsThru11 { get { return _falseCallsThru11; } set { if ( value.Length > 3 )_falseCallsThru11 = value.Substring(0,3); else _falseCallsThru11 = GetAutoTrimmedField(value, 3); } }

		// BillAt11
        public string BillAt11 { get { return _billAt11; } set { if ( value.Length > 8 )_billAt11 = value.Substring(0,8); else _billAt11 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode11
        public string ChargeCode11 { get { return _chargeCode11; } set { if ( value.Length > 6 )_chargeCode11 = value.Substring(0,6); else _chargeCode11 = GetAutoTrimmedField(value, 6); } }

		// FalseCallsFrom12
        public string FalseCallsFrom12 { get { return _falseCallsFrom12; } set { if ( value.Length > 3 )_falseCallsFrom12 = value.Substring(0,3); else _falseCallsFrom12 = GetAutoTrimmedField(value, 3); } }

		// FalseCallsThru12
        public string FalseCallsThru12 { get { return _falseCallsThru12; } set { if ( value.Length > 3 )_falseCallsThru12 = value.Substring(0,3); else _falseCallsThru12 = GetAutoTrimmedField(value, 3); } }

		// BillAt12
        public string BillAt12 { get { return _billAt12; } set { if ( value.Length > 8 )_billAt12 = value.Substring(0,8); else _billAt12 = GetAutoTrimmedField(value, 8); } }

		// ChargeCode12
        public string ChargeCode12 { get { return _chargeCode12; } set { if ( value.Length > 6 )_chargeCode12 = value.Substring(0,6); else _chargeCode12 = GetAutoTrimmedField(value, 6); } }

		// BillPeriod
        public string BillPeriod { get { return _billPeriod; } set { if ( value.Length > 1 )_billPeriod = value.Substring(0,1); else _billPeriod = GetAutoTrimmedField(value, 1); } }

		// BillStartDate
        public string BillStartDate { get { return _billStartDate; } set { if ( value.Length > 8 )_billStartDate = value.Substring(0,8); else _billStartDate = GetAutoTrimmedField(value, 8); } }

		// AlarmType
        public string AlarmType { get { return _alarmType; } set { if ( value.Length > 1 )_alarmType = value.Substring(0,1); else _alarmType = GetAutoTrimmedField(value, 1); } }

		// Jur
        public string Jur { get { return _jur; } set { if ( value.Length > 3 )_jur = value.Substring(0,3); else _jur = GetAutoTrimmedField(value, 3); } }

		// FILLER
        public string FILLER { get { return _fILLER; } set { if ( value.Length > 114 )_fILLER = value.Substring(0,114); else _fILLER = GetAutoTrimmedField(value, 114); } }

        // private members

        // ZALVEROCommonObject
        private short _fixedRecordLength = 512;
        private int _fieldCount = 60;
		private bool _autoTrimFields = false;

		// field values
		private string _balanceOrItemize = string.Empty;
		private string _useLetterheadYN = string.Empty;
		private string _numInch = string.Empty;
		private string _numFalseCalls = string.Empty;
		private string _falseCallsFrom1 = string.Empty;
		private string _falseCallsThru1 = string.Empty;
		private string _billAt1 = string.Empty;
		private string _falseCallsFrom2 = string.Empty;
		private string _falseCallsThru2 = string.Empty;
		private string _billAt2 = string.Empty;
		private string _falseCallsFrom3 = string.Empty;
		private string _falseCallsThru3 = string.Empty;
		private string _billAt3 = string.Empty;
		private string _falseCallsFrom4 = string.Empty;
		private string _falseCallsThru4 = string.Empty;
		private string _billAt4 = string.Empty;
		private string _falseCallsFrom5 = string.Empty;
		private string _falseCallsThru5 = string.Empty;
		private string _billAt5 = string.Empty;
		private string _lastPreBill = string.Empty;
		private string _lastBilled = string.Empty;
		private string _printerSTR = string.Empty;
		private string _chargeCode1 = string.Empty;
		private string _chargeCode2 = string.Empty;
		private string _chargeCode3 = string.Empty;
		private string _chargeCode4 = string.Empty;
		private string _chargeCode5 = string.Empty;
		private string _falseCallsFrom6 = string.Empty;
		private string _falseCallsThru6 = string.Empty;
		private string _billAt6 = string.Empty;
		private string _chargeCode6 = string.Empty;
		private string _falseCallsFrom7 = string.Empty;
		private string _falseCallsThru7 = string.Empty;
		private string _billAt7 = string.Empty;
		private string _chargeCode7 = string.Empty;
		private string _falseCallsFrom8 = string.Empty;
		private string _falseCallsThru8 = string.Empty;
		private string _billAt8 = string.Empty;
		private string _chargeCode8 = string.Empty;
		private string _falseCallsFrom9 = string.Empty;
		private string _falseCallsThru9 = string.Empty;
		private string _billAt9 = string.Empty;
		private string _chargeCode9 = string.Empty;
		private string _falseCallsFrom10 = string.Empty;
		private string _falseCallsThru10 = string.Empty;
		private string _billAt10 = string.Empty;
		private string _chargeCode10 = string.Empty;
		private string _falseCallsFrom11 = string.Empty;
		private string _falseCallsThru11 = string.Empty;
		private string _billAt11 = string.Empty;
		private string _chargeCode11 = string.Empty;
		private string _falseCallsFrom12 = string.Empty;
		private string _falseCallsThru12 = string.Empty;
		private string _billAt12 = string.Empty;
		private string _chargeCode12 = string.Empty;
		private string _billPeriod = string.Empty;
		private string _billStartDate = string.Empty;
		private string _alarmType = string.Empty;
		private string _jur = string.Empty;
		private string _fILLER = string.Empty;
		/// <summary>
		/// All 60 values start as empty strings rather than padded ones, so a property read on a
		/// new instance returns an empty string, while tRecBuffer still yields 512 spaces because
		/// its getter pads each field.
		/// </summary>
		public AlarmDefString()
		{
		} 


        // Dispose
		public void Dispose()
		{
			// Runs the shared cleanup path, then tells the garbage collector it need not finalize
			// this instance.
			Dispose(true);
			GC.SuppressFinalize(this);
		} 
		/// <summary>
		/// Marks the instance disposed; a repeated call only sets the flag again.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
			} 
			_disposed = true;
		} 

		// GetFieldName
        public string tFieldName(short fieldNumber)
        {
            // Maps an index from 0 to 59 to its field name, which is the same text as the matching
            // property name and as the label tFieldByName accepts. The tRecBuffer loops compare
            // these names against VarPortion to decide how each field is padded or split.
            switch ( fieldNumber )
            {
                case 0:
                    return "BalanceOrItemize";
                case 1:
                    return "UseLetterheadYN";
                case 2:
                    return "NumInch";
                case 3:
                    return "NumFalseCalls";
                // Indexes 4 to 18 are five From, Thru, BillAt groups of widths 3, 3 and 8, 14
                // characters per group.
                case 4:
                    return "FalseCallsFrom1";
                case 5:
                    return "FalseCallsThru1";
                case 6:
                    return "BillAt1";
                case 7:
                    return "FalseCallsFrom2";
                case 8:
                    return "FalseCallsThru2";
                case 9:
                    return "BillAt2";
                case 10:
                    return "FalseCallsFrom3";
                case 11:
                    return "FalseCallsThru3";
                case 12:
                    return "BillAt3";
                case 13:
                    return "FalseCallsFrom4";
                case 14:
                    return "FalseCallsThru4";
                case 15:
                    return "BillAt4";
                case 16:
                    return "FalseCallsFrom5";
                case 17:
                    return "FalseCallsThru5";
                case 18:
                    return "BillAt5";
                case 19:
                    return "LastPreBill";
                case 20:
                    return "LastBilled";
                case 21:
                    return "PrinterSTR";
                // Indexes 22 to 26 are ChargeCode1 to ChargeCode5, each 6 wide, placed after
                // PrinterSTR rather than beside their From, Thru, BillAt groups.
                case 22:
                    return "ChargeCode1";
                case 23:
                    return "ChargeCode2";
                case 24:
                    return "ChargeCode3";
                case 25:
                    return "ChargeCode4";
                case 26:
                    return "ChargeCode5";
                // From index 27 each group has four fields, From, Thru, BillAt and ChargeCode, 20
                // characters in all, repeated for groups 6 to 12 through index 54.
                case 27:
                    return "FalseCallsFrom6";
                case 28:
                    return "FalseCallsThru6";
                case 29:
                    return "BillAt6";
                case 30:
                    return "ChargeCode6";
                case 31:
                    return "FalseCallsFrom7";
                case 32:
                    return "FalseCallsThru7";
                case 33:
                    return "BillAt7";
                case 34:
                    return "ChargeCode7";
                case 35:
                    return "FalseCallsFrom8";
                case 36:
                    return "FalseCallsThru8";
                case 37:
                    return "BillAt8";
                case 38:
                    return "ChargeCode8";
                case 39:
                    return "FalseCallsFrom9";
                case 40:
                    return "FalseCallsThru9";
                case 41:
                    return "BillAt9";
                case 42:
                    return "ChargeCode9";
                case 43:
                    return "FalseCallsFrom10";
                case 44:
                    return "FalseCallsThru10";
                case 45:
                    return "BillAt10";
                case 46:
                    return "ChargeCode10";
                case 47:
                    return "FalseCallsFrom11";
                case 48:
                    return "FalseCallsThru11";
                case 49:
                    return "BillAt11";
                case 50:
                    return "ChargeCode11";
                case 51:
                    return "FalseCallsFrom12";
                case 52:
                    return "FalseCallsThru12";
                case 53:
                    return "BillAt12";
                case 54:
                    return "ChargeCode12";
                case 55:
                    return "BillPeriod";
                case 56:
                    return "BillStartDate";
                case 57:
                    return "AlarmType";
                case 58:
                    return "Jur";
                case 59:
                    // Index 59 is the last, matching a tFieldCount of 60.
                    return "FILLER";
            };
            // Any index outside 0 to 59 gives an empty name; the tRecBuffer loops stay within
            // tFieldCount and so never reach this.
            return string.Empty;
        } 

		// GetFieldByName
        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName. The match is exact and case-sensitive, so billat1, or a name
            // with surrounding spaces, is not found.
            switch ( fieldName )
            {
                case "BalanceOrItemize":
                    return 0;
                case "UseLetterheadYN":
                    return 1;
                case "NumInch":
                    return 2;
                case "NumFalseCalls":
                    return 3;
                case "FalseCallsFrom1":
                    return 4;
                case "FalseCallsThru1":
                    return 5;
                case "BillAt1":
                    return 6;
                case "FalseCallsFrom2":
                    return 7;
                case "FalseCallsThru2":
                    return 8;
                case "BillAt2":
                    return 9;
                case "FalseCallsFrom3":
                    return 10;
                case "FalseCallsThru3":
                    return 11;
                case "BillAt3":
                    return 12;
                case "FalseCallsFrom4":
                    return 13;
                case "FalseCallsThru4":
                    return 14;
                case "BillAt4":
                    return 15;
                case "FalseCallsFrom5":
                    return 16;
                case "FalseCallsThru5":
                    return 17;
                case "BillAt5":
                    return 18;
                case "LastPreBill":
                    return 19;
                case "LastBilled":
                    return 20;
                case "PrinterSTR":
                    return 21;
                case "ChargeCode1":
                    return 22;
                case "ChargeCode2":
                    return 23;
                case "ChargeCode3":
                    return 24;
                case "ChargeCode4":
                    return 25;
                case "ChargeCode5":
                    return 26;
                case "FalseCallsFrom6":
                    return 27;
                case "FalseCallsThru6":
                    return 28;
                case "BillAt6":
                    return 29;
                case "ChargeCode6":
                    return 30;
                case "FalseCallsFrom7":
                    return 31;
                case "FalseCallsThru7":
                    return 32;
                case "BillAt7":
                    return 33;
                case "ChargeCode7":
                    return 34;
                case "FalseCallsFrom8":
                    return 35;
                case "FalseCallsThru8":
                    return 36;
                case "BillAt8":
                    return 37;
                case "ChargeCode8":
                    return 38;
                case "FalseCallsFrom9":
                    return 39;
                case "FalseCallsThru9":
                    return 40;
                case "BillAt9":
                    return 41;
                case "ChargeCode9":
                    return 42;
                case "FalseCallsFrom10":
                    return 43;
                case "FalseCallsThru10":
                    return 44;
                case "BillAt10":
                    return 45;
                case "ChargeCode10":
                    return 46;
                case "FalseCallsFrom11":
                    return 47;
                case "FalseCallsThru11":
                    return 48;
                case "BillAt11":
                    return 49;
                case "ChargeCode11":
                    return 50;
                case "FalseCallsFrom12":
                    return 51;
                case "FalseCallsThru12":
                    return 52;
                case "BillAt12":
                    return 53;
                case "ChargeCode12":
                    return 54;
                case "BillPeriod":
                    return 55;
                case "BillStartDate":
                    return 56;
                case "AlarmType":
                    return 57;
                case "Jur":
                    return 58;
                case "FILLER":
                    return 59;
            };
            // Unknown names give -1; passed on to the other lookups, that index yields an empty
            // name or value, a start and a length of 0, and a set that does nothing.
            return -1;
        } 

		// GetFieldStartPosition
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ( fieldNumber )
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 7;
                case 4:
                    return 9;
                case 5:
                    return 12;
                case 6:
                    return 15;
                case 7:
                    return 23;
                case 8:
                    return 26;
                case 9:
                    return 29;
                case 10:
                    return 37;
                case 11:
                    return 40;
                case 12:
                    return 43;
                case 13:
                    return 51;
                case 14:
                    return 54;
                case 15:
                    return 57;
                case 16:
                    return 65;
                case 17:
                    return 68;
                case 18:
                    return 71;
                case 19:
                    return 79;
                case 20:
                    return 87;
                case 21:
                    // PrinterSTR starts at 95 and spans 120 characters, so ChargeCode1 starts at
                    // 215.
                    return 95;
                case 22:
                    return 215;
                case 23:
                    return 221;
                case 24:
                    return 227;
                case 25:
                    return 233;
                case 26:
                    return 239;
                case 27:
                    return 245;
                case 28:
                    return 248;
                case 29:
                    return 251;
                case 30:
                    return 259;
                case 31:
                    return 265;
                case 32:
                    return 268;
                case 33:
                    return 271;
                case 34:
                    return 279;
                case 35:
                    return 285;
                case 36:
                    return 288;
                case 37:
                    return 291;
                case 38:
                    return 299;
                case 39:
                    return 305;
                case 40:
                    return 308;
                case 41:
                    return 311;
                case 42:
                    return 319;
                case 43:
                    return 325;
                case 44:
                    return 328;
                case 45:
                    return 331;
                case 46:
                    return 339;
                case 47:
                    return 345;
                case 48:
                    return 348;
                case 49:
                    return 351;
                case 50:
                    return 359;
                case 51:
                    return 365;
                case 52:
                    return 368;
                case 53:
                    return 371;
                case 54:
                    return 379;
                case 55:
                    return 385;
                case 56:
                    return 386;
                case 57:
                    return 394;
                case 58:
                    return 395;
                case 59:
                    // FILLER at 398 with width 114 ends exactly at 512, the fixed record length.
                    return 398;
            };
            // An unknown index returns 0, the same as field 0, so this result alone cannot tell an
            // unknown index from BalanceOrItemize.
            return 0;
        } 

		// GetFieldLength
        public short tFieldLength(short fieldNumber)
        {
            // Width in characters of each field. These widths drive both the splitting in the
            // tRecBuffer setter and the padding in its getter, and each must equal the cap written
            // into the matching property setter, or a value would be cut at one width and laid out
            // at another.
            switch ( fieldNumber )
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 5;
                case 3:
                    return 2;
                case 4:
                    return 3;
                case 5:
                    return 3;
                case 6:
                    return 8;
                case 7:
                    return 3;
                case 8:
                    return 3;
                case 9:
                    return 8;
                case 10:
                    return 3;
                case 11:
                    return 3;
                case 12:
                    return 8;
                case 13:
                    return 3;
                case 14:
                    return 3;
                case 15:
                    return 8;
                case 16:
                    return 3;
                case 17:
                    return 3;
                case 18:
                    return 8;
                case 19:
                    return 8;
                case 20:
                    return 8;
                case 21:
                    // PrinterSTR is the widest field, at 120 characters.
                    return 120;
                case 22:
                    return 6;
                case 23:
                    return 6;
                case 24:
                    return 6;
                case 25:
                    return 6;
                case 26:
                    return 6;
                case 27:
                    return 3;
                case 28:
                    return 3;
                case 29:
                    return 8;
                case 30:
                    return 6;
                case 31:
                    return 3;
                case 32:
                    return 3;
                case 33:
                    return 8;
                case 34:
                    return 6;
                case 35:
                    return 3;
                case 36:
                    return 3;
                case 37:
                    return 8;
                case 38:
                    return 6;
                case 39:
                    return 3;
                case 40:
                    return 3;
                case 41:
                    return 8;
                case 42:
                    return 6;
                case 43:
                    return 3;
                case 44:
                    return 3;
                case 45:
                    return 8;
                case 46:
                    return 6;
                case 47:
                    return 3;
                case 48:
                    return 3;
                case 49:
                    return 8;
                case 50:
                    return 6;
                case 51:
                    return 3;
                case 52:
                    return 3;
                case 53:
                    return 8;
                case 54:
                    return 6;
                case 55:
                    return 1;
                case 56:
                    return 8;
                case 57:
                    return 1;
                case 58:
                    return 3;
                case 59:
                    // FILLER takes the remaining 114 characters up to 512.
                    return 114;
            };
            // Zero for an unknown index; GetField treats a width of zero or less as take the rest
            // of the input.
            return 0;
        } 

		// GetFieldValue
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value for an index through its property getter, trimmed or padded
            // according to the mode that was in force when it was set.
            switch ( fieldNumber )
            {
                case 0:
                    return BalanceOrItemize;
                case 1:
                    return UseLetterheadYN;
                case 2:
                    return NumInch;
                case 3:
                    return NumFalseCalls;
                case 4:
                    return FalseCallsFrom1;
                case 5:
                    return FalseCallsThru1;
                case 6:
                    return BillAt1;
                case 7:
                    return FalseCallsFrom2;
                case 8:
                    return FalseCallsThru2;
                case 9:
                    return BillAt2;
                case 10:
                    return FalseCallsFrom3;
                case 11:
                    return FalseCallsThru3;
                case 12:
                    return BillAt3;
                case 13:
                    return FalseCallsFrom4;
                case 14:
                    return FalseCallsThru4;
                case 15:
                    return BillAt4;
                case 16:
                    return FalseCallsFrom5;
                case 17:
                    return FalseCallsThru5;
                case 18:
                    return BillAt5;
                case 19:
                    return LastPreBill;
                case 20:
                    return LastBilled;
                case 21:
                    return PrinterSTR;
                case 22:
                    return ChargeCode1;
                case 23:
                    return ChargeCode2;
                case 24:
                    return ChargeCode3;
                case 25:
                    return ChargeCode4;
                case 26:
                    return ChargeCode5;
                case 27:
                    return FalseCallsFrom6;
                case 28:
                    return FalseCallsThru6;
                case 29:
                    return BillAt6;
                case 30:
                    return ChargeCode6;
                case 31:
                    return FalseCallsFrom7;
                case 32:
                    return FalseCallsThru7;
                case 33:
                    return BillAt7;
                case 34:
                    return ChargeCode7;
                case 35:
                    return FalseCallsFrom8;
                case 36:
                    return FalseCallsThru8;
                case 37:
                    return BillAt8;
                case 38:
                    return ChargeCode8;
                case 39:
                    return FalseCallsFrom9;
                case 40:
                    return FalseCallsThru9;
                case 41:
                    return BillAt9;
                case 42:
                    return ChargeCode9;
                case 43:
                    return FalseCallsFrom10;
                case 44:
                    return FalseCallsThru10;
                case 45:
                    return BillAt10;
                case 46:
                    return ChargeCode10;
                case 47:
                    return FalseCallsFrom11;
                case 48:
                    return FalseCallsThru11;
                case 49:
                    return BillAt11;
                case 50:
                    return ChargeCode11;
                case 51:
                    return FalseCallsFrom12;
                case 52:
                    return FalseCallsThru12;
                case 53:
                    return BillAt12;
                case 54:
                    return ChargeCode12;
                case 55:
                    return BillPeriod;
                case 56:
                    return BillStartDate;
                case 57:
                    return AlarmType;
                case 58:
                    return Jur;
                case 59:
                    return FILLER;
            };
            // Unknown indexes give an empty string.
            return string.Empty;
        } 

		// SetFieldValue
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setter, so the value is cut to the field width or, when
            // it fits, trimmed or padded. A null value makes the setter throw a
            // NullReferenceException when it reads the length. Unknown indexes are ignored without
            // error.
            switch ( fieldNumber )
            {
                case 0:
                    BalanceOrItemize = fieldValue;
                    break;
                case 1:
                    UseLetterheadYN = fieldValue;
                    break;
                case 2:
                    NumInch = fieldValue;
                    break;
                case 3:
                    NumFalseCalls = fieldValue;
                    break;
                case 4:
                    FalseCallsFrom1 = fieldValue;
                    break;
                case 5:
                    FalseCallsThru1 = fieldValue;
                    break;
                case 6:
                    BillAt1 = fieldValue;
                    break;
                case 7:
                    FalseCallsFrom2 = fieldValue;
                    break;
                case 8:
                    FalseCallsThru2 = fieldValue;
                    break;
                case 9:
                    BillAt2 = fieldValue;
                    break;
                case 10:
                    FalseCallsFrom3 = fieldValue;
                    break;
                case 11:
                    FalseCallsThru3 = fieldValue;
                    break;
                case 12:
                    BillAt3 = fieldValue;
                    break;
                case 13:
                    FalseCallsFrom4 = fieldValue;
                    break;
                case 14:
                    FalseCallsThru4 = fieldValue;
                    break;
                case 15:
                    BillAt4 = fieldValue;
                    break;
                case 16:
                    FalseCallsFrom5 = fieldValue;
                    break;
                case 17:
                    FalseCallsThru5 = fieldValue;
                    break;
                case 18:
                    BillAt5 = fieldValue;
                    break;
                case 19:
                    LastPreBill = fieldValue;
                    break;
                case 20:
                    LastBilled = fieldValue;
                    break;
                case 21:
                    PrinterSTR = fieldValue;
                    break;
                case 22:
                    ChargeCode1 = fieldValue;
                    break;
                case 23:
                    ChargeCode2 = fieldValue;
                    break;
                case 24:
                    ChargeCode3 = fieldValue;
                    break;
                case 25:
                    ChargeCode4 = fieldValue;
                    break;
                case 26:
                    ChargeCode5 = fieldValue;
                    break;
                case 27:
                    FalseCallsFrom6 = fieldValue;
                    break;
                case 28:
                    FalseCallsThru6 = fieldValue;
                    break;
                case 29:
                    BillAt6 = fieldValue;
                    break;
                case 30:
                    ChargeCode6 = fieldValue;
                    break;
                case 31:
                    FalseCallsFrom7 = fieldValue;
                    break;
                case 32:
                    FalseCallsThru7 = fieldValue;
                    break;
                case 33:
                    BillAt7 = fieldValue;
                    break;
                case 34:
                    ChargeCode7 = fieldValue;
                    break;
                case 35:
                    FalseCallsFrom8 = fieldValue;
                    break;
                case 36:
                    FalseCallsThru8 = fieldValue;
                    break;
                case 37:
                    BillAt8 = fieldValue;
                    break;
                case 38:
                    ChargeCode8 = fieldValue;
                    break;
                case 39:
                    FalseCallsFrom9 = fieldValue;
                    break;
                case 40:
                    FalseCallsThru9 = fieldValue;
                    break;
                case 41:
                    BillAt9 = fieldValue;
                    break;
                case 42:
                    ChargeCode9 = fieldValue;
                    break;
                case 43:
                    FalseCallsFrom10 = fieldValue;
                    break;
                case 44:
                    FalseCallsThru10 = fieldValue;
                    break;
                case 45:
                    BillAt10 = fieldValue;
                    break;
                case 46:
                    ChargeCode10 = fieldValue;
                    break;
                case 47:
                    FalseCallsFrom11 = fieldValue;
                    break;
                case 48:
                    FalseCallsThru11 = fieldValue;
                    break;
                case 49:
                    BillAt11 = fieldValue;
                    break;
                case 50:
                    ChargeCode11 = fieldValue;
                    break;
                case 51:
                    FalseCallsFrom12 = fieldValue;
                    break;
                case 52:
                    FalseCallsThru12 = fieldValue;
                    break;
                case 53:
                    BillAt12 = fieldValue;
                    break;
                case 54:
                    ChargeCode12 = fieldValue;
                    break;
                case 55:
                    BillPeriod = fieldValue;
                    break;
                case 56:
                    BillStartDate = fieldValue;
                    break;
                case 57:
                    AlarmType = fieldValue;
                    break;
                case 58:
                    Jur = fieldValue;
                    break;
                case 59:
                    FILLER = fieldValue;
                    break;
            };
        } // ClearRec
        /// <summary>
        /// Empties every field, so each ends as spaces of its width when AutoTrimFields is off, or
        /// as an empty string when it is on; tRecBuffer reads as 512 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            // Walks every index from 0 to tFieldCount - 1, so all 60 fields are reset.
            for (short index = 0; index <= tFieldCount - 1; index++)
            {
                // Goes through the setters rather than the backing fields, so the current trim
                // mode decides what each empty field holds.
                tSetFieldValue(index, string.Empty);
            } 
        } 

		// Clone
		public void tClone(object sourceRecObj)
		{
			// Copies another record of this kind by reading its buffer and writing that into this
			// one; any failure leaves this record cleared instead.
			try
			{
				if (sourceRecObj != null)
				{
					// Types are compared by simple name only, without namespace.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// The source's values pass through this instance's setters, so they take
						// this instance's AutoTrimFields mode; the source's flag itself is not
						// copied. The PropertyInfo comes from this type, so a different class that
						// only shares the name makes GetValue throw, and the catch below clears
						// the record.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Setting an empty buffer makes the first GetField fail, so every field is
						// set to an empty value, the same result as tClearRec.
						tRecBuffer = string.Empty;
					} 
				}
				else
				{
					// A null source clears the record the same way.
					tRecBuffer = string.Empty;
				} 
			}
			catch
			{
				// Any exception during the copy ends with a cleared record rather than propagating
				// to the caller.
				tRecBuffer = string.Empty;
			} 
		} 

        // private methods

        // GetAutoTrimmedField
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Used by every property setter after it has cut an over-long value to the field
            // width, so only values at or under the width arrive here and the cut values are never
            // trimmed. For NumInch, width 5: 1234567 becomes 12345; a space, 12 and a space
            // becomes just 12 when AutoTrimFields is on, and a space, 12 and two spaces when it is
            // off.
            if ( AutoTrimFields )
            {
                // Trim removes spaces on both sides, so with this mode on, leading spaces in a
                // field are lost on a round trip through tRecBuffer.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only adds spaces; values longer than the width never reach here because
                // the caller cuts them first.
                return fieldValue.PadRight(fieldLength);
            } 
        } 

		// PrepAddToRecord
        private void PrepAddToRecord()
        {
            // Starts a new build; because the buffer is an instance field, every tRecBuffer read
            // relies on this reset.
            _recordToBuild = string.Empty;
        } 

		// AddToRecord
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece to that width; zero or a negative width appends it
            // unchanged, which is how the tRecBuffer getter calls it.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            } 
        } 

		// PrepGetField
        private void PrepGetField(string entireRecord)
        {
            // Keeps the whole input for the GetField calls that follow.
            _recordToSplit = entireRecord;
            // The cursor is one-based; -1 means the input is used up, and later calls return empty
            // strings.
            _nextStartField = 1;
        } 

		// GetField
        private string GetField(short fieldLength)
        {
            // Stays empty when the cursor is already -1, so every field after the end of the input
            // reads as empty.
            string returnValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    // A positive width takes exactly that many characters; otherwise the rest of
                    // the input is taken.
                    if (fieldLength > 0)
                    {
                        // Converts the one-based cursor to a zero-based Substring start; if fewer
                        // than fieldLength characters remain, Substring throws and the catch below
                        // ends the read.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
                        // Advances by the width taken: after NumInch, read at cursor 3 with width
                        // 5, the cursor is 8, the one-based start of NumFalseCalls (zero-based 7).
                        _nextStartField += fieldLength;
                        // Past the last character the cursor becomes -1; for a 512-character input
                        // this happens after FILLER, when the cursor reaches 513.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes all remaining characters and ends the
                        // read.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    } 
                } 
            }
            catch
            {
                // Covers a short or null input: the field that would run past the end, and every
                // field after it, come back empty rather than raising.
                _nextStartField = -1;
                return string.Empty;
            }            return returnValue;
        } 

		// GetRecord
        private string GetRecord(short smallestLength)
        {
            // Pads the built record up to smallestLength. It never shortens a longer record, and a
            // smallestLength of zero or less returns the record as built.
            string returnValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // For example, a 500-character build becomes 512 characters, with twelve
                    // spaces added.
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                } 
            }
            else
            {
                // Records already at least smallestLength long, as the getter produces when every
                // field holds its full width, come back unchanged.
                returnValue = _recordToBuild;
            } 
            return returnValue;
        } 
        /// <summary>
        /// Input string being split by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Next one-based read position in _recordToSplit, or -1 once the input is used up or a
        /// read failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record text built up by AddToRecord during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;
	} // class
} // namespace
