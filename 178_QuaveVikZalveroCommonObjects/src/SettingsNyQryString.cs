/*
 * Holds twelve settings, mostly network and timing values, as one 99-character fixed-width text
 * record and converts between the two forms. Field properties cap input at their widths and either
 * pad it or, under AutoTrimFields, trim it. The tRecBuffer getter joins the fields in index order,
 * padded to their widths, and its setter cuts a record back into fields with a 1-based cursor.
 * That cursor, together with the build and split strings, is private state shared by both
 * directions. tClearRec, tClone and the AutoTrimFields toggle all go through field setters or
 * tRecBuffer, so each field's width rule is applied on every path.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Widths live in _fixedRecordLength, tFieldLength, tFieldStartPosition and each property
	/// setter, and these must be kept in step.
	/// </summary>
	[Serializable()]
	public class SettingsNyQryString : IDisposable, IZalveroCommonObject
	{
		#region "Constructor, Destructor, Disposer"

		#region Constructor/Destructor

		/// <summary>
		/// Fields begin as string.Empty rather than padded; the tRecBuffer getter pads them when
		/// the record is built.
		/// </summary>
		public SettingsNyQryString() : base()
		{
		}

		#endregion

		#region IDisposable Support

		private bool _disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the flag; repeat calls have no further effect.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed) {
				_disposed = true;
			}
		}
		#endregion

		#endregion

		#region ' -=< Properties >=-'

		/// <summary>
		/// 99 = 8+15+5+2+5+10+2+1+1+4+9+37, the widths of the twelve fields.
		/// </summary>
		private short _fixedRecordLength = 99;
		/// <summary>
		/// Loops cover indexes 0-11, so this must match the cases in the index switches.
		/// </summary>
		private int _fieldCount = 12;
		private string _nextCorrelationId = string.Empty;
		private string _remoteIp = string.Empty;
		private string _remotePort = string.Empty;
		private string _yearsQueryStored = string.Empty;
		private string _localPort = string.Empty;
		private string _stateIndex = string.Empty;
		private string _delayTime = string.Empty;
		private string _maxMsgSize = string.Empty;
		private string _autoDriverLookup = string.Empty;
		private string _symbolicName = string.Empty;
		private string _interfaceOri = string.Empty;
		private string _filler = string.Empty;

		#region ' -=< Autofields - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		private bool _autoTrimFields;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// The flag must be set before the write-and-read round trip below, which re-runs every
			// setter under the new mode. For example, RemotePort "80" plus three spaces becomes
			// "80" when trimming is turned on.
			set
			{
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		#endregion

		#region RecBufferProperties and Methods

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
				string tempRetVal = string.Empty;
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					// No field is named "VarPortion", so every field takes the padded default
					// branch.
					switch (tFieldName(fieldNumber))
					{
						case "VarPortion":
							AddToRecord(tGetFieldValue(fieldNumber), -1);
							break;
						default:
							AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
							break;
					}
				}
				// Each padded field fills exactly its width, so the result is 99 characters and
				// GetRecord adds nothing.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// For a 99-character input, RemoteIp comes from characters 8-22 and Filler from
				// characters 62-98.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					switch (tFieldName(fieldNumber))
					{
						case "VarPortion":
							tSetFieldValue(fieldNumber, GetField(-1));
							break;
						default:
							// A 30-character input fills fields 0-3 exactly (8+15+5+2). The cursor
							// then becomes 31, which is past the end, so fields 4-11 are set from
							// empty strings.
							tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Index 0-11 maps to a property name; any other index gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return nameof(NextCorrelationId);
				case 1:
					return nameof(RemoteIp);
				case 2:
					return nameof(RemotePort);
				case 3:
					return nameof(YearsQueryStored);
				case 4:
					return nameof(LocalPort);
				case 5:
					return nameof(StateIndex);
				case 6:
					return nameof(DelayTime);
				case 7:
					return nameof(MaxMsgSize);
				case 8:
					return nameof(AutoDriverLookup);
				case 9:
					return nameof(SymbolicName);
				case 10:
					return nameof(InterfaceOri);
				case 11:
					return nameof(Filler);
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Case-sensitive reverse lookup; unknown names give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case nameof(NextCorrelationId):
					return 0;
				case nameof(RemoteIp):
					return 1;
				case nameof(RemotePort):
					return 2;
				case nameof(YearsQueryStored):
					return 3;
				case nameof(LocalPort):
					return 4;
				case nameof(StateIndex):
					return 5;
				case nameof(DelayTime):
					return 6;
				case nameof(MaxMsgSize):
					return 7;
				case nameof(AutoDriverLookup):
					return 8;
				case nameof(SymbolicName):
					return 9;
				case nameof(InterfaceOri):
					return 10;
				case nameof(Filler):
					return 11;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each equal to the previous offset plus the previous width (for
		/// example, 23 + 5 = 28 for YearsQueryStored). An unknown index returns 0, which cannot be
		/// told apart from field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 23;
				case 3:
					return 28;
				case 4:
					return 30;
				case 5:
					return 35;
				case 6:
					return 45;
				case 7:
					return 47;
				case 8:
					return 48;
				case 9:
					return 49;
				case 10:
					return 53;
				case 11:
					return 62;
				default:
					return 0;
			}
		}

		/// <summary>
		/// MaxMsgSize and AutoDriverLookup are one character each; an unknown index gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 15;
				case 2:
					return 5;
				case 3:
					return 2;
				case 4:
					return 5;
				case 5:
					return 10;
				case 6:
					return 2;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 4;
				case 10:
					return 9;
				case 11:
					return 37;
				default:
					return 0;
			}
		}

		/// <summary>
		/// An unknown index returns an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return NextCorrelationId;
				case 1:
					return RemoteIp;
				case 2:
					return RemotePort;
				case 3:
					return YearsQueryStored;
				case 4:
					return LocalPort;
				case 5:
					return StateIndex;
				case 6:
					return DelayTime;
				case 7:
					return MaxMsgSize;
				case 8:
					return AutoDriverLookup;
				case 9:
					return SymbolicName;
				case 10:
					return InterfaceOri;
				case 11:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// An index outside 0-11 is silently ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					NextCorrelationId = fieldValue;
					return;
				case 1:
					RemoteIp = fieldValue;
					return;
				case 2:
					RemotePort = fieldValue;
					return;
				case 3:
					YearsQueryStored = fieldValue;
					return;
				case 4:
					LocalPort = fieldValue;
					return;
				case 5:
					StateIndex = fieldValue;
					return;
				case 6:
					DelayTime = fieldValue;
					return;
				case 7:
					MaxMsgSize = fieldValue;
					return;
				case 8:
					AutoDriverLookup = fieldValue;
					return;
				case 9:
					SymbolicName = fieldValue;
					return;
				case 10:
					InterfaceOri = fieldValue;
					return;
				case 11:
					Filler = fieldValue;
					return;
			}
		}

		#endregion

		#region tClearRec

		/// <summary>
		/// Clearing through the setters leaves each field as spaces of its width, or as "" under
		/// auto-trim.
		/// </summary>
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}

		#endregion

		#region ' -=< Field Properties >=- '

		public string NextCorrelationId
		{
			get { return _nextCorrelationId; }
			set
			{
				// Eight wide here, unlike the 10-wide field of the same name in
				// SettingsNjMqString, so ten-character values are cut to their first eight
				// characters.
				if (value.Length > 8)
				{
					_nextCorrelationId = value.Substring(0, 8);
				}
				else
				{
					_nextCorrelationId = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string RemoteIp
		{
			get { return _remoteIp; }
			set
			{
				if (value.Length > 15)
				{
					_remoteIp = value.Substring(0, 15);
				}
				else
				{
					_remoteIp = GetAutoTrimmedField(value, 15);
				}
			}
		}

		public string RemotePort
		{
			get { return _remotePort; }
			set
			{
				if (value.Length > 5)
				{
					_remotePort = value.Substring(0, 5);
				}
				else
				{
					_remotePort = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string YearsQueryStored
		{
			get { return _yearsQueryStored; }
			set
			{
				if (value.Length > 2)
				{
					_yearsQueryStored = value.Substring(0, 2);
				}
				else
				{
					_yearsQueryStored = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LocalPort
		{
			get { return _localPort; }
			set
			{
				if (value.Length > 5)
				{
					_localPort = value.Substring(0, 5);
				}
				else
				{
					_localPort = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string StateIndex
		{
			get { return _stateIndex; }
			set
			{
				if (value.Length > 10)
				{
					_stateIndex = value.Substring(0, 10);
				}
				else
				{
					_stateIndex = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string DelayTime
		{
			get { return _delayTime; }
			set
			{
				if (value.Length > 2)
				{
					_delayTime = value.Substring(0, 2);
				}
				else
				{
					_delayTime = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string MaxMsgSize
		{
			get { return _maxMsgSize; }
			set
			{
				// Single-character field: "12" is stored as "1", and "" becomes one space unless
				// auto-trim is on.
				if (value.Length > 1)
				{
					_maxMsgSize = value.Substring(0, 1);
				}
				else
				{
					_maxMsgSize = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string AutoDriverLookup
		{
			get { return _autoDriverLookup; }
			set
			{
				if (value.Length > 1)
				{
					_autoDriverLookup = value.Substring(0, 1);
				}
				else
				{
					_autoDriverLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string SymbolicName
		{
			get { return _symbolicName; }
			set
			{
				if (value.Length > 4)
				{
					_symbolicName = value.Substring(0, 4);
				}
				else
				{
					_symbolicName = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string InterfaceOri
		{
			get { return _interfaceOri; }
			set
			{
				if (value.Length > 9)
				{
					_interfaceOri = value.Substring(0, 9);
				}
				else
				{
					_interfaceOri = GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				// The 37-character tail that completes the 99-character record.
				if (value.Length > 37)
				{
					_filler = value.Substring(0, 37);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 37);
				}
			}
		}


		#endregion

		#region ' -=< Auto functions - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		#region GetAutoTrimmedField
		/// <summary>
		/// Trimming strips both ends, so stored values may be shorter than their widths; padding
		/// restores exactly fieldLength characters.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion

		#region tClone
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares simple type names only; passing a SettingsNjMqString has a
					// different name, so it clears this record.
					if (sourceRecObj.GetType().Name == GetType().Name)
						tRecBuffer = (string)GetType().GetProperty(nameof(tRecBuffer)).GetValue(
							sourceRecObj,
							null
						);
					else
						tRecBuffer = string.Empty;
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any reflection or parse failure also clears every field through an empty record.
				tRecBuffer = string.Empty;
			}
		}
		#endregion
		#endregion

		#region ' -=< String record methods - INTERNAL USE ONLY, NOT TO BE IMPLEMENTED BY USER >=- '

		#region StringBuffer

		#region ' -=< Variables >=- '

		/// <summary>
		/// The parse and build helpers share these fields, so a parse or build must complete before
		/// another one starts on the same instance.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region PrepAddToRecord

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		#endregion

		#region AddToRecord

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		#endregion

		#region PrepGetField

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		#endregion

		#region GetField

		/// <summary>
		/// A positive fieldLength reads that many characters and advances the cursor; zero or less
		/// reads the remainder and ends the parse.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempRetVal = string.Empty;
			try
			{
				if (_nextStartField >= 1)
				{
					if (fieldLength > 0)
					{
						tempRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// For a 99-character record, the cursor reaches 100 after Filler and
						// becomes -1.
						if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
					}
					else
					{
						tempRetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws on a short or null record; this field and all later fields then
				// read as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return tempRetVal;
		}
		#endregion

		#region GetRecord

		/// <summary>
		/// Pads a short record up to smallestLength but never truncates a longer one, and returns
		/// it as is when smallestLength is 0 or less.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRetVal = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRetVal = _recordToBuild;
				}
			}
			else
			{
				tempRetVal = _recordToBuild;
			}
			return tempRetVal;
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
