/*
 * Maps a 154-character fixed-width text record to nine string properties and back, with widths 12,
 * 12, 8, 12, 8, 1, 1, 2 and 98 in field-number order. Reading tRecBuffer pads each property to its
 * width and joins the results. Assigning tRecBuffer cuts the string into consecutive slices of
 * those widths and passes each slice to its property setter. The setters cap each value at its
 * width and either trim or right-pad shorter values depending on AutoTrimFields. The private
 * cursor and buffer fields carry state between the prepare call and the read or append calls that
 * follow it.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region "Using Directives"
	using System;
	#endregion

	[Serializable()]
	public class SettingsStSetupString : IDisposable, IZalveroCommonObject
	{
		#region "Private Class Variables"
		private bool _disposed;
		#endregion
		#region "Properties"
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Rebuilding and re-parsing the record passes every stored value through its
				// setter again, so a Filler of 98 spaces becomes empty when trimming is switched
				// on.
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				string tReturnValue = string.Empty;
				PrepAddToRecord();
				// No field here is named VarPortion, so each value is padded. Because the setter
				// widths match tFieldLength, the joined pieces always total 154.
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make sure we don't PAD the VariableLength portion because this
						//-- wil screw up the parsing of the value extracted when getting each field
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Example: a 56-character record fills ClientType through State
				// (12+12+8+12+8+1+1+2 = 56) and moves the cursor to 57, past the end. Filler is
				// then set from an empty string.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; ++i)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					} else if (this.tFieldName(i) == "VarPortion") {
						//-- Make the "VariableLength" field the length of the entire string
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		public string ClientType
		{
			get { return _clientType; }
			set
			{
				// A value longer than 12 keeps its first 12 characters as they are; trimming
				// applies only to values that fit.
				if (value.Length > 12)
				{
					_clientType = value.Substring(0, 12);
				} else {
					_clientType = GetAutoTrimmedField(value, 12);
				}
			}
		}
		public string ClientFormat
		{
			get { return _clientFormat; }
			set
			{
				if (value.Length > 12)
				{
					_clientFormat = value.Substring(0, 12);
				} else {
					_clientFormat = GetAutoTrimmedField(value, 12);
				}
			}
		}
		public string ClientVersion
		{
			get { return _clientVersion; }
			set
			{
				if (value.Length > 8)
				{
					_clientVersion = value.Substring(0, 8);
				} else {
					_clientVersion = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string StateProtocol
		{
			get { return _stateProtocol; }
			set
			{
				if (value.Length > 12)
				{
					_stateProtocol = value.Substring(0, 12);
				} else {
					_stateProtocol = GetAutoTrimmedField(value, 12);
				}
			}
		}
		public string StateVersion
		{
			get { return _stateVersion; }
			set
			{
				if (value.Length > 8)
				{
					_stateVersion = value.Substring(0, 8);
				} else {
					_stateVersion = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string Tracing
		{
			get { return _tracing; }
			set
			{
				if (value.Length > 1)
				{
					_tracing = value.Substring(0, 1);
				} else {
					_tracing = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string AutoStart
		{
			get { return _autoStart; }
			set
			{
				if (value.Length > 1)
				{
					_autoStart = value.Substring(0, 1);
				} else {
					_autoStart = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string State
		{
			get { return _state; }
			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				} else {
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				// At 98 characters this is the widest field, covering offsets 56 to 153.
				if (value.Length > 98)
				{
					_filler = value.Substring(0, 98);
				} else {
					_filler = GetAutoTrimmedField(value, 98);
				}
			}
		}
		#endregion
		#region "Private Class Fields"
		/// <summary>
		/// This is 12+12+8+12+8+1+1+2+98, the sum of the widths in tFieldLength.
		/// </summary>
		private short _fixedRecordLength = 154;
		/// <summary>
		/// Loops use this as their upper bound, so it must equal the number of cases in each field
		/// lookup.
		/// </summary>
		private int _fieldCount = 9;
		private string _clientType = string.Empty;
		private string _clientFormat = string.Empty;
		private string _clientVersion = string.Empty;
		private string _stateProtocol = string.Empty;
		private string _stateVersion = string.Empty;
		private string _tracing = string.Empty;
		private string _autoStart = string.Empty;
		private string _state = string.Empty;
		private string _filler = string.Empty;
		#endregion

		#region "Public Class Methods"
		public SettingsStSetupString()
		{

		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!(_disposed))
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Numbers outside 0 to 8 give an empty string; tFieldByName returns -1 for names outside
		/// this list.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ClientType";
				case 1:
					return "ClientFormat";
				case 2:
					return "ClientVersion";
				case 3:
					return "StateProtocol";
				case 4:
					return "StateVersion";
				case 5:
					return "Tracing";
				case 6:
					return "AutoStart";
				case 7:
					return "State";
				case 8:
					return "Filler";
			}
			return string.Empty;
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ClientType":
					return 0;
				case "ClientFormat":
					return 1;
				case "ClientVersion":
					return 2;
				case "StateProtocol":
					return 3;
				case "StateVersion":
					return 4;
				case "Tracing":
					return 5;
				case "AutoStart":
					return 6;
				case "State":
					return 7;
				case "Filler":
					return 8;
			}
			return -1;
		}

		/// <summary>
		/// Each offset is the previous start plus the previous width; for example, Tracing starts
		/// at 52 = 44 + 8. An unknown number also returns 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 12;
				case 2:
					return 24;
				case 3:
					return 32;
				case 4:
					return 44;
				case 5:
					return 52;
				case 6:
					return 53;
				case 7:
					return 54;
				case 8:
					return 56;
			}
			return 0;
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 12;
				case 1:
					return 12;
				case 2:
					return 8;
				case 3:
					return 12;
				case 4:
					return 8;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 2;
				case 8:
					return 98;
			}
			return 0;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ClientType;
				case 1:
					return this.ClientFormat;
				case 2:
					return this.ClientVersion;
				case 3:
					return this.StateProtocol;
				case 4:
					return this.StateVersion;
				case 5:
					return this.Tracing;
				case 6:
					return this.AutoStart;
				case 7:
					return this.State;
				case 8:
					return this.Filler;
			}
			return string.Empty;
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ClientType = fieldValue;
					break;
				case 1:
					this.ClientFormat = fieldValue;
					break;
				case 2:
					this.ClientVersion = fieldValue;
					break;
				case 3:
					this.StateProtocol = fieldValue;
					break;
				case 4:
					this.StateVersion = fieldValue;
					break;
				case 5:
					this.Tracing = fieldValue;
					break;
				case 6:
					this.AutoStart = fieldValue;
					break;
				case 7:
					this.State = fieldValue;
					break;
				case 8:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field ends up empty when AutoTrimFields is on, or as spaces of its width when it is
		/// off.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; ++i)
			{
			this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// A source with the same simple type name is copied through its tRecBuffer text. A null
		/// source, a different name, or an exception during the reflection read loads an empty
		/// record, which empties every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						//-- This is for cloning
						this.tRecBuffer = Convert.ToString(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch (Exception ex)
			{
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion
		#region "Private Class Methods"
		/// <summary>
		/// Only called with values that fit the width, so padding always gives exactly fieldLength
		/// characters.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#endregion

		#region "Private Class Fields"
		private bool _autoTrimFields;
		#endregion

		#region "Private Class Variables"
		private string _recordToSplit;
		private short _nextStartField;
		#endregion

		#region "Private Class Variables"
		private string _recordToBuild;
		#endregion

		#region "Private Class Methods"
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
			}
			else
			{
				_recordToBuild = (_recordToBuild + field);
			}
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// A slice that runs past the end throws in Substring. The catch returns an empty string
		/// and sets the cursor to -1, which empties the failing field and every later one.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					// Get the full string from this point on (use at your own risk)
					if (fieldLength > 0)
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception ex)
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		/// <summary>
		/// The getter already produces 154 characters, so this normally returns the buffer
		/// unchanged; a shorter build would be space-padded to 154.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnString = _recordToBuild;
				}
			}
			else
			{
				returnString = _recordToBuild;
			}
			return returnString;
		}
		#endregion
	}
}
