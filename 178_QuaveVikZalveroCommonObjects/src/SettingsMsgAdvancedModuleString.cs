/*
 * Holds two six-character text settings and converts them to and from a 12-character fixed-width
 * record. The tRecBuffer getter pads each value to its width and joins them in number order. The
 * setter slices the incoming string with a 1-based cursor and passes each slice back through the
 * property setters. Those setters cut values over six characters and trim or pad shorter ones
 * according to AutoTrimFields. Switch tables map field numbers 0 and 1 to names, offsets, widths
 * and properties, and must agree with the constants.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()] 
	public class SettingsMsgAdvancedModuleString : IDisposable, IZalveroCommonObject
	{
		#region "Private Constants"

		/// <summary>
		/// The widths add up to 6 + 6 = 12, so the built record already has this length and
		/// GetRecord adds no padding.
		/// </summary>
		const Int16 _FixedRecordLength = 12;
		/// <summary>
		/// Bounds the field loops, which visit numbers 0 and 1 only.
		/// </summary>
		const Int32 _FieldCount = 2;

		#endregion

		#region "Private Variables"

		private bool _disposed;

		private string _ConnectionWait = string.Empty;
		private string _ReconnectInterval = string.Empty;

		private bool _AutoTrimFields;

		#endregion

		#region "Private Variables Used by PrepAddToRecord, AddToRecord, and GetRecord"

		private string _RecordToBuild;

		#endregion

		#region "Private Variables Used by PrepGetField and GetField"

		private string _RecordToSplit;
		/// <summary>
		/// 1-based cursor into the record being split; -1 after the last slice or a failed one.
		/// </summary>
		private Int16 _NextStartField;

		#endregion

		#region "Public Properties"

		#region "tRecBuffer Property"

		/// <summary>
		/// With ConnectionWait "30" and ReconnectInterval "5", this reads as "30    5     ".
		/// Writing "30    5" (seven characters) overruns the second slice, so ReconnectInterval
		/// becomes empty, or six spaces when AutoTrimFields is off.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _FieldValue = string.Empty;
				short _FieldLength = 0;
				string _FieldName = string.Empty;

				PrepAddToRecord();
				for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
					_FieldName = tFieldName(_FieldNumber);
					
					if (_FieldName != "VarPortion") {
						_FieldValue = tGetFieldValue(_FieldNumber);
						_FieldLength = tFieldLength(_FieldNumber);
						
						AddToRecord(_FieldValue.PadRight(_FieldLength),-1);
					}
					else if (_FieldName == "VarPortion") {
						_FieldValue = tGetFieldValue(_FieldNumber);
						AddToRecord(_FieldValue,-1);
					}
				}

					return GetRecord(tFixedRecLen)
;
			}
			set
			{
				short _FieldLength = 0;
				string _FieldName = string.Empty;
				string _FieldValue = string.Empty;

				PrepGetField(value);
				for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
					_FieldName = tFieldName(_FieldNumber);
					
					if (_FieldName != "VarPortion") {
						_FieldLength = tFieldLength(_FieldNumber);
						// Slices are taken strictly in number order, each starting where the
						// previous one ended.
						_FieldValue = GetField(_FieldLength);
						
						tSetFieldValue(_FieldNumber, _FieldValue);
					}
					else if (_FieldName == "VarPortion") {
						_FieldValue = GetField(-1);
						tSetFieldValue(_FieldNumber, _FieldValue);
					}
				}

			}
		}
		#endregion
		
		#region "ConnectionWait Field"
		public string ConnectionWait
		{
			get
			{
				return _ConnectionWait;
			}
			set
			{
				// A value over six characters is cut without trimming, so "1234567" is stored as
				// "123456"; shorter values go through GetAutoTrimmedField.
				if (value.Length > 6)
				{
					_ConnectionWait = value.Substring(0, 6)
;
				}
				else
				{
					_ConnectionWait = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "ReconnectInterval Field"
		public string ReconnectInterval
		{
			get
			{
				return _ReconnectInterval;
			}
			set
			{
				if (value.Length > 6)
				{
					_ReconnectInterval = value.Substring(0, 6)
;
				}
				else
				{
					_ReconnectInterval = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "tFieldCount Property"
		public int tFieldCount
		{
			get
			{
				return _FieldCount;
			}
		}
		#endregion

		#region "tFixedRecLen Property"
		public short tFixedRecLen
		{
			get
			{
				return _FixedRecordLength;
			}
		}
		#endregion

		#region "AutoTrimFields Property"
		public bool AutoTrimFields
		{
			get
			{
				return _AutoTrimFields;
			}
			set
			{
				_AutoTrimFields = value;
				// Reads the record and writes it back so both values pass through their setters
				// under the flag just set, e.g. "30    " becomes "30" when trimming is switched
				// on.
				tRecBuffer = tRecBuffer;
			}
		}
		#endregion

		#endregion

		#region "Public Methods"

		#region "tFieldName"
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return "ConnectionWait";
					case 1:
					return "ReconnectInterval";
				}

					return string.Empty;
		}
		#endregion

		#region "tFieldByName"
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
				{
					case "ConnectionWait":
					return 0;
					case "ReconnectInterval":
					return 1;
				}


				return -1;
		}
		#endregion	

		#region "tFieldStartPosition"
		/// <summary>
		/// Offsets 0 and 6; any other number returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return 0;
					case 1:
					return 6;
				}

				return 0;
		}
		#endregion

		#region "tFieldLength"
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return 6;
					case 1:
					return 6;
				}

				return 0;
		}
		#endregion

		#region "tGetFieldValue"
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return ConnectionWait;
					case 1:
					return ReconnectInterval;
				}

					return string.Empty;
		}
		#endregion

		#region "tSetFieldValue"
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
				{
					case 0:
					ConnectionWait = fieldValue;
					break;
					case 1:
					ReconnectInterval = fieldValue;
					break;
				}
		}
		#endregion

		#region "tClearRec"
		public void tClearRec()
		{
			for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
				tSetFieldValue(_FieldNumber, string.Empty);
			}
		}
		#endregion

		#region "tClone"
		/// <summary>
		/// Copies by parsing the source's tRecBuffer when its simple type name matches. A null
		/// source, another name, or an exception clears both fields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else {
						tRecBuffer = string.Empty;
					}
				}
				else {
					tRecBuffer = string.Empty;
				}
			}
			catch {
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region "Dispose"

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

		#endregion

		#region "Private Methods"

		#region "GetAutoTrimmedField"
		/// <summary>
		/// Trims both ends when AutoTrimFields is on and otherwise pads to the width, e.g. "5"
		/// gives "5" or "5     ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_AutoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region "PrepAddToRecord"
		private void PrepAddToRecord()
		{
			_RecordToBuild = string.Empty;
		}
		#endregion

		#region "AddToRecord"
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_RecordToBuild += field.PadRight(fieldLength);
			else
				_RecordToBuild += field;
		}
		#endregion

		#region "PrepGetField"
		private void PrepGetField(string entireRecord)
		{
			_RecordToSplit = entireRecord;
			_NextStartField = 1;
		}
		#endregion

		#region "GetField"
		/// <summary>
		/// After the second six-character slice of a 12-character record, the cursor moves from 7
		/// to 13, which is past the end, so it becomes -1. An overrun Substring or a null record is
		/// caught and gives an empty string.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{

			string _WorkString = string.Empty;

			try {
				if (_NextStartField > 0) {
					if (fieldLength > 0) {
						_WorkString = _RecordToSplit.Substring(_NextStartField - 1, fieldLength);
					
						_NextStartField = (short)(_NextStartField + fieldLength);
						if (_NextStartField > _RecordToSplit.Length) {
							_NextStartField = -1;
						}
					}
					else {
						_WorkString =  _RecordToSplit.Substring(_NextStartField - 1);
						_NextStartField = -1;
					}
				}
			}
			catch {
				_NextStartField = -1;
				return string.Empty;
			}

			return _WorkString;
		}
		#endregion

		#region "GetRecord"
		/// <summary>
		/// Pads a shorter string up to smallestLength and never cuts a longer one.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			
			string _WorkString = string.Empty;

			if (_RecordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					_WorkString = _RecordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else {
					_WorkString = _RecordToBuild;
				}
			}
			else {
				_WorkString = _RecordToBuild;
			}

			return _WorkString;
		}
		#endregion

		#endregion

	}

}
