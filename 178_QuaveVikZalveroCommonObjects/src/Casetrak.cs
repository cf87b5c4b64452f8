/*
 * Converts a 252-character fixed-width text record to and from twelve string properties, with no
 * variable-length tail. The tRecBuffer getter pads each value to its table width in field-number
 * order and joins them. Its setter slices an incoming string in the same order and hands each
 * slice to the matching property setter, which truncates, trims or pads it. The numbered switch
 * methods form parallel lookup tables keyed by field position. The private cursor and scratch
 * strings are reset at the start of each build or split pass.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class Casetrak : IDisposable , IZalveroCommonObject 
    {
		/// <summary>
		/// With this on, values that fit their width are stored trimmed; with it off, they are
		/// right-padded to the field width.
		/// </summary>
		public bool AutoTrimFields {
			get {return _autoTrimFields;}
			// Assigning tRecBuffer to itself rebuilds the record and re-parses it, so every stored
			// value is reprocessed under the new mode. For example, turning it on changes a Seq of
			// "7  " to "7".
			set {_autoTrimFields = value; tRecBuffer = tRecBuffer;}
		}

        #region Private fields

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice for GetField. It is -1 once the record is used up,
        /// after which reads yield empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// Sum of all twelve widths (20+7+3+2+1+7+8+4+15+1+20+164 = 252), so a fully built record
        /// is exactly this long.
        /// </summary>
        private short _fixedRecordLength = 252;
        /// <summary>
        /// How many field numbers, 0 through 11, the buffer and clear loops visit.
        /// </summary>
        private int _fieldCount = 12;
        private string _controlNum = string.Empty;
        private string _iD = string.Empty;
        private string _seq = string.Empty;
        private string _caseSuffix = string.Empty;
        private string _action = string.Empty;
        private string _actionID = string.Empty;
        private string _actionDate = string.Empty;
        private string _actionTime = string.Empty;
        private string _deviceId = string.Empty;
        private string _partOfGroup = string.Empty;
        private string _groupControlNumber = string.Empty;
        private string _filler = string.Empty;
        
        #endregion


        public Casetrak()
        {
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">True if disposing</param>
        private void Dispose(bool disposing)
        {
            // Only flips a flag; nothing is released.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #region Properties

        /// <summary>
        /// FixedRecordLength
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }
	
		/// <summary>
        /// RecordBuffer
        /// </summary>
        public string tRecBuffer
        {
            get
            {
		PrepAddToRecord();
		for (short FieldNumber = 0; FieldNumber <= tFieldCount - 1; FieldNumber++) {
			// Each value is padded to its width before appending, and the setters keep values no
			// wider than that. So ControlNum always fills characters 0–19, ID fills 20–26 and so
			// on, regardless of AutoTrimFields.
			if (tFieldName(FieldNumber) != "VarPortion")				AddToRecord(tGetFieldValue(FieldNumber).PadRight(tFieldLength(FieldNumber)), -1);
			else if (tFieldName(FieldNumber) == "VarPortion")				AddToRecord(tGetFieldValue(FieldNumber), -1);
		}
		// Pads short output to 252 characters; never shortens it.
		return GetRecord(tFixedRecLen);
            }
            set
            {
               // Starts the split at the first character. Each GetField call below continues from
               // where the previous one ended, so the field-number order is what maps slices to
               // fields.
               PrepGetField(value);
	
		for (short FieldNumber = 0; FieldNumber <= tFieldCount - 1; FieldNumber++) {
			// Example: a 100-character input fills ControlNum through GroupControlNumber, which
			// ends at 88. Filler needs 164 characters from position 88, so Substring throws inside
			// GetField and Filler is set from an empty string.
			if (tFieldName(FieldNumber) != "VarPortion")
	tSetFieldValue(FieldNumber, GetField(tFieldLength(FieldNumber)));
			else if (tFieldName(FieldNumber) == "VarPortion")
	tSetFieldValue(FieldNumber, GetField(-1));
	 
		}
            }
        }
    

		/// <summary>
        /// FieldCount
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// ControlNum
        /// </summary>
        public string ControlNum
        {
            get { return this._controlNum; }
            // Input over 20 characters keeps its first 20, untrimmed; otherwise it is trimmed or
            // padded through GetAutoTrimmedField. Every setter below repeats this with its own
            // width, and all of them throw on a null value.
            set { if (value.Length > 20) {_controlNum = value.Substring(0, 20);}
		else {_controlNum = GetAutoTrimmedField(value,20);}}
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return this._iD; }
            set { if (value.Length > 7) {_iD = value.Substring(0, 7);}
		else {_iD = GetAutoTrimmedField(value,7);}}
        }

        /// <summary>
        /// Seq
        /// </summary>
        public string Seq
        {
            get { return this._seq; }
            set { if (value.Length > 3) {_seq = value.Substring(0, 3);}
		else {_seq = GetAutoTrimmedField(value,3);}}
        }

        /// <summary>
        /// CaseSuffix
        /// </summary>
        public string CaseSuffix
        {
            get { return this._caseSuffix; }
            set { if (value.Length > 2) {_caseSuffix = value.Substring(0, 2);}
		else {_caseSuffix = GetAutoTrimmedField(value,2);}}
        }

        /// <summary>
        /// Action
        /// </summary>
        public string Action
        {
            get { return this._action; }
            // With a width of 1, any longer input keeps just its first character, e.g. "ADD"
            // becomes "A".
            set { if (value.Length > 1) {_action = value.Substring(0, 1);}
		else {_action = GetAutoTrimmedField(value,1);}}
        }

        /// <summary>
        /// ActionID
        /// </summary>
        public string ActionID
        {
            get { return this._actionID; }
            set { if (value.Length > 7) {_actionID = value.Substring(0, 7);}
		else {_actionID = GetAutoTrimmedField(value,7);}}
        }

        /// <summary>
        /// ActionDate
        /// </summary>
        public string ActionDate
        {
            get { return this._actionDate; }
            set { if (value.Length > 8) {_actionDate = value.Substring(0, 8);}
		else {_actionDate = GetAutoTrimmedField(value,8);}}
        }

        /// <summary>
        /// ActionTime
        /// </summary>
        public string ActionTime
        {
            get { return this._actionTime; }
            set { if (value.Length > 4) {_actionTime = value.Substring(0, 4);}
		else {_actionTime = GetAutoTrimmedField(value,4);}}
        }

        /// <summary>
        /// DeviceId
        /// </summary>
        public string DeviceId
        {
            get { return this._deviceId; }
            set { if (value.Length > 15) {_deviceId = value.Substring(0, 15);}
		else {_deviceId = GetAutoTrimmedField(value,15);}}
        }

        /// <summary>
        /// PartOfGroup
        /// </summary>
        public string PartOfGroup
        {
            get { return this._partOfGroup; }
            set { if (value.Length > 1) {_partOfGroup = value.Substring(0, 1);}
		else {_partOfGroup = GetAutoTrimmedField(value,1);}}
        }

        /// <summary>
        /// GroupControlNumber
        /// </summary>
        public string GroupControlNumber
        {
            get { return this._groupControlNumber; }
            set { if (value.Length > 20) {_groupControlNumber = value.Substring(0, 20);}
		else {_groupControlNumber = GetAutoTrimmedField(value,20);}}
        }

        /// <summary>
        /// Filler
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set { if (value.Length > 164) {_filler = value.Substring(0, 164);}
		else {_filler = GetAutoTrimmedField(value,164);}}
        }

		#endregion
	
	
		/// <summary>
        /// GetFieldName
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
		// Field numbers follow record order. They must agree across this table, tFieldByName,
		// tFieldStartPosition, tFieldLength and the get/set switches. Unknown numbers give an
		// empty name.
		switch (fieldNumber) {
			case 0:				return "ControlNum";
			case 1:				return "ID";
			case 2:				return "Seq";
			case 3:				return "CaseSuffix";
			case 4:				return "Action";
			case 5:				return "ActionID";
			case 6:				return "ActionDate";
			case 7:				return "ActionTime";
			case 8:				return "DeviceId";
			case 9:				return "PartOfGroup";
			case 10:				return "GroupControlNumber";
			case 11:				return "Filler";
			default :                return string.Empty;
		}
        }
		
		/// <summary>
        /// GetFieldByName
        /// </summary>
        public short tFieldByName(string fieldName)
        {
		// Exact, case-sensitive match; anything else, including null, returns -1.
		switch (fieldName) {
			case "ControlNum":				return 0;
			case "ID":				return 1;
			case "Seq":				return 2;
			case "CaseSuffix":				return 3;
			case "Action":				return 4;
			case "ActionID":				return 5;
			case "ActionDate":				return 6;
			case "ActionTime":				return 7;
			case "DeviceId":				return 8;
			case "PartOfGroup":				return 9;
			case "GroupControlNumber":				return 10;
			case "Filler":				return 11;
			default :                   return -1;
		}
        }
		
		/// <summary>
        /// GetFieldStartPosition
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
		// Zero-based offsets equal to the running sum of earlier widths, e.g. Filler at 68+20 =
		// 88. The buffer code never reads this table, so width changes need a matching edit here.
		switch (fieldNumber) {
			case 0:				return 0;
			case 1:				return 20;
			case 2:				return 27;
			case 3:				return 30;
			case 4:				return 32;
			case 5:				return 33;
			case 6:				return 40;
			case 7:				return 48;
			case 8:				return 52;
			case 9:				return 67;
			case 10:				return 68;
			case 11:				return 88;
			default :                return 0;
		}
        }
		
		/// <summary>
        /// GetFieldLength
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
		// Widths used for padding and slicing in tRecBuffer. They must match the limits coded into
		// each property setter.
		switch (fieldNumber) {
			case 0:				return 20;
			case 1:				return 7;
			case 2:				return 3;
			case 3:				return 2;
			case 4:				return 1;
			case 5:				return 7;
			case 6:				return 8;
			case 7:				return 4;
			case 8:				return 15;
			case 9:				return 1;
			case 10:				return 20;
			case 11:				return 164;
			default :                return 0;
		}
        }

		/// <summary>
        /// GetFieldValue
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
		switch (fieldNumber) {
			case 0:				return ControlNum;
			case 1:				return ID;
			case 2:				return Seq;
			case 3:				return CaseSuffix;
			case 4:				return Action;
			case 5:				return ActionID;
			case 6:				return ActionDate;
			case 7:				return ActionTime;
			case 8:				return DeviceId;
			case 9:				return PartOfGroup;
			case 10:				return GroupControlNumber;
			case 11:				return Filler;
			default :                   return string.Empty;
		}
        }
		
		/// <summary>
        /// SetFieldValue
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
		// Assignment goes through the properties, so width limits and trim rules apply. Numbers
		// outside 0–11 are ignored.
		switch (fieldNumber) {
			case 0:				
				ControlNum = fieldValue;
				break;
			case 1:				
				ID = fieldValue;
				break;
			case 2:				
				Seq = fieldValue;
				break;
			case 3:				
				CaseSuffix = fieldValue;
				break;
			case 4:				
				Action = fieldValue;
				break;
			case 5:				
				ActionID = fieldValue;
				break;
			case 6:				
				ActionDate = fieldValue;
				break;
			case 7:				
				ActionTime = fieldValue;
				break;
			case 8:				
				DeviceId = fieldValue;
				break;
			case 9:				
				PartOfGroup = fieldValue;
				break;
			case 10:				
				GroupControlNumber = fieldValue;
				break;
			case 11:				
				Filler = fieldValue;
				break;
		}
        }
		
		/// <summary>
        /// ClearRec
        /// </summary>
        public void tClearRec()
        {
		// Uses the setters, so with trimming off each field becomes blanks of its full width, e.g.
		// 164 spaces for Filler.
		for (short FieldNum = 0; FieldNum <= tFieldCount - 1; FieldNum++) {
			tSetFieldValue(FieldNum, string.Empty);
		}
        }

		/// <summary>
        /// CloneRec
        /// </summary>
        public void tClone(object sourceRecObj)
        {
		// Copies by reading the source's buffer text and parsing it here, so trimming follows this
		// instance's setting.
		try {
			if (! (sourceRecObj == null)) {
				// Compares short type names only. Calling GetValue with this type's property on a
				// differently typed source throws and is caught.
				if (sourceRecObj.GetType().Name == this.GetType().Name) {
					this.tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
				} else {
					this.tRecBuffer = string.Empty;
				}
			} else {
				this.tRecBuffer = string.Empty;
			}
		} catch {
			// A null source, a mismatched type or any exception all end with every field cleared
			// through an empty buffer.
			this.tRecBuffer = string.Empty;
		}
        }
		
		#region Private methods
		
		/// <summary>
		/// Only reached for values that already fit the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
			
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
			
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
			
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
			
		/// <summary>
		/// Returns a slice of fieldLength characters at the cursor or, for a non-positive length,
		/// the remainder. It then moves the cursor forward or sets it to -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string RetVal = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						RetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once past the end, the cursor is marked finished rather than left to
						// overrun.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}    
					}
					else
					{
						RetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A Substring failure, including one on a null record, makes this field and all
				// later ones read as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return RetVal;
		}
			
		private string GetRecord(short smallestLength)
		{
			string record = string.Empty;
				
			// Pads to exactly smallestLength only when shorter; longer text is returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = _recordToBuild;
				}
			}
			else
			{
				record = _recordToBuild;
			}
			
			return record;
		}
		
		#endregion
    }
}
