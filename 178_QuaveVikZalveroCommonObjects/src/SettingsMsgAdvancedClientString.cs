/*
 * Holds thirty text settings and converts them to and from one 80-character fixed-width record.
 * Each setting is cut or shaped to its column width by its property setter. tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue map field numbers 0 to 29 onto those properties.
 * Reading tRecBuffer walks the numbers in order, pads each value to its width and joins them.
 * Writing tRecBuffer slices the incoming string left to right with a 1-based cursor and feeds each
 * slice back through the setters. Changing AutoTrimFields reshapes every stored value by reading
 * and rewriting the record, using builder and cursor state held in instance fields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Each public setting keeps a string no longer than its column width. The widths sum to 80 and
	/// agree with the offsets in tFieldStartPosition, so the record layout depends on the setters,
	/// tFieldLength and tFieldStartPosition staying in step.
	/// </summary>
	[Serializable()] 
	public class SettingsMsgAdvancedClientString : IDisposable, IZalveroCommonObject
	{
		#region "Private Constants"

		/// <summary>
		/// Minimum width of the built record; GetRecord pads a shorter result up to it. The column
		/// widths add up to exactly this: 4×6 + 5×1 + 6 + 6 + 4 + 4×1 + 4×5 + 9×1 + 2 = 80.
		/// </summary>
		const Int16 _FixedRecordLength = 80;
		/// <summary>
		/// Bounds every field loop, which visits numbers 0 to 29; each switch table needs a case
		/// for every one of them.
		/// </summary>
		const Int32 _FieldCount = 30;

		#endregion

		#region "Private Variables"

		/// <summary>
		/// Only Dispose reads or sets this flag.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// The backing values start empty, so a new instance's tRecBuffer reads as 80 spaces until
		/// fields are set.
		/// </summary>
		private string _InitConnectionTimeOut = string.Empty;
		private string _ReconnectTimeOut = string.Empty;
		private string _WinsockTimeOut = string.Empty;
		private string _SendMsgTimeOut = string.Empty;
		private string _SyncCMNTablesYN = string.Empty;
		private string _SyncRMSTablesYN = string.Empty;
		private string _SyncMPSTablesYN = string.Empty;
		private string _SyncFMSTablesYN = string.Empty;
		private string _SyncINVTablesYN = string.Empty;
		private string _FilePollInterval = string.Empty;
		private string _BetweenFileInterval = string.Empty;
		private string _HeartBeatInterval = string.Empty;
		private string _EchoHeartBeatYN = string.Empty;
		private string _NumMissedHeartBeat = string.Empty;
		private string _LimitMobilePortsYN = string.Empty;
		private string _LimitLanPortsYN = string.Empty;
		private string _MobileStartPort = string.Empty;
		private string _MobileEndPort = string.Empty;
		private string _LanStartPort = string.Empty;
		private string _LanEndPort = string.Empty;
		private string _SyncXATablesYN = string.Empty;
		private string _SyncEMSTablesYN = string.Empty;
		private string _SyncCIVTablesYN = string.Empty;
		private string _SyncSitesFromMPSYN = string.Empty;
		private string _SyncSitesFromRMSYN = string.Empty;
		private string _SyncPoliciesRMSYN = string.Empty;
		private string _SyncPoliciesFMSYN = string.Empty;
		private string _SyncPoliciesEMSYN = string.Empty;
		private string _SyncMailGroupYN = string.Empty;
		private string _CaseExpireInterval = string.Empty;

		/// <summary>
		/// When true, setters store short values trimmed rather than padded to width; the record
		/// itself comes out padded either way.
		/// </summary>
		private bool _AutoTrimFields;

		#endregion

		#region "Private Variables Used by PrepAddToRecord, AddToRecord, and GetRecord"

		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs; PrepAddToRecord must empty it
		/// first or the previous record would be appended to.
		/// </summary>
		private string _RecordToBuild;

		#endregion

		#region "Private Variables Used by PrepGetField and GetField"

		/// <summary>
		/// The string being split by the tRecBuffer setter; GetField takes successive slices of it.
		/// </summary>
		private string _RecordToSplit;
		/// <summary>
		/// 1-based position of the next unread character, or -1 once the record is used up or a
		/// slice failed; from then on every GetField call returns an empty string.
		/// </summary>
		private Int16 _NextStartField;

		#endregion

		#region "Public Properties"

		#region "tRecBuffer Property"

		/// <summary>
		/// The getter yields all fields in number order, each padded to its width. The setter
		/// parses a record back into the properties, so a get followed by a set reshapes values
		/// under the current AutoTrimFields mode.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _FieldValue = string.Empty;
				short _FieldLength = 0;
				string _FieldName = string.Empty;

				// Empties the builder so this read does not carry over text from an earlier one.
				PrepAddToRecord();
				for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
					_FieldName = tFieldName(_FieldNumber);
					
					if (_FieldName != "VarPortion") {
						_FieldValue = tGetFieldValue(_FieldNumber);
						_FieldLength = tFieldLength(_FieldNumber);
						
						// PadRight widens a trimmed value back to its column, e.g. "30" in a
						// 6-wide field becomes "30" plus four spaces, so offsets stay fixed
						// whatever AutoTrimFields is; values never exceed the width because the
						// setters cut them.
						AddToRecord(_FieldValue.PadRight(_FieldLength),-1);
					}
					else if (_FieldName == "VarPortion") {
						_FieldValue = tGetFieldValue(_FieldNumber);
						AddToRecord(_FieldValue,-1);
					}
				}

					// Pads up to 80 if the fields came out shorter; with the current widths they
					// already total 80, so this returns the built string as is.
					return GetRecord(tFixedRecLen)
;
			}
			set
			{
				short _FieldLength = 0;
				string _FieldName = string.Empty;
				string _FieldValue = string.Empty;

				// Puts the cursor back at position 1; fields must then be read strictly in number
				// order because each slice starts where the last ended.
				PrepGetField(value);
				for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
					_FieldName = tFieldName(_FieldNumber);
					
					if (_FieldName != "VarPortion") {
						_FieldLength = tFieldLength(_FieldNumber);
						// A short record leaves the overrun field and every later one empty. For
						// example, 30 characters fill fields 0 to 8 (positions 1 to 29), but field
						// 9 needs positions 30 to 35, so it and the rest come back empty.
						// Characters past 80 are ignored, and a null record also gives empty
						// fields because the Substring failure is caught.
						_FieldValue = GetField(_FieldLength);
						
						// The slice goes through the property setter, so it is trimmed or left
						// padded according to AutoTrimFields.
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
		
		#region "InitConnectionTimeOut Field"
		/// <summary>
		/// Every setter follows this rule. A value longer than the width is cut to its first
		/// characters without trimming, so " 123456" becomes " 12345" even with AutoTrimFields on.
		/// A value that fits goes to GetAutoTrimmedField, so "45" is kept as "45" or padded to "45
		/// ". A null value throws NullReferenceException at value.Length.
		/// </summary>
		public string InitConnectionTimeOut
		{
			get
			{
				return _InitConnectionTimeOut;
			}
			set
			{
				if (value.Length > 6)
				{
					_InitConnectionTimeOut = value.Substring(0, 6)
;
				}
				else
				{
					_InitConnectionTimeOut = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "ReconnectTimeOut Field"
		public string ReconnectTimeOut
		{
			get
			{
				return _ReconnectTimeOut;
			}
			set
			{
				if (value.Length > 6)
				{
					_ReconnectTimeOut = value.Substring(0, 6)
;
				}
				else
				{
					_ReconnectTimeOut = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "WinsockTimeOut Field"
		public string WinsockTimeOut
		{
			get
			{
				return _WinsockTimeOut;
			}
			set
			{
				if (value.Length > 6)
				{
					_WinsockTimeOut = value.Substring(0, 6)
;
				}
				else
				{
					_WinsockTimeOut = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "SendMsgTimeOut Field"
		public string SendMsgTimeOut
		{
			get
			{
				return _SendMsgTimeOut;
			}
			set
			{
				if (value.Length > 6)
				{
					_SendMsgTimeOut = value.Substring(0, 6)
;
				}
				else
				{
					_SendMsgTimeOut = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "SyncCMNTablesYN Field"
		/// <summary>
		/// One-character flag column: "Yes" is stored as "Y", and an empty value becomes a single
		/// space unless AutoTrimFields is on.
		/// </summary>
		public string SyncCMNTablesYN
		{
			get
			{
				return _SyncCMNTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncCMNTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncCMNTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncRMSTablesYN Field"
		public string SyncRMSTablesYN
		{
			get
			{
				return _SyncRMSTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncRMSTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncRMSTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncMPSTablesYN Field"
		public string SyncMPSTablesYN
		{
			get
			{
				return _SyncMPSTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncMPSTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncMPSTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncFMSTablesYN Field"
		public string SyncFMSTablesYN
		{
			get
			{
				return _SyncFMSTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncFMSTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncFMSTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncINVTablesYN Field"
		public string SyncINVTablesYN
		{
			get
			{
				return _SyncINVTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncINVTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncINVTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "FilePollInterval Field"
		public string FilePollInterval
		{
			get
			{
				return _FilePollInterval;
			}
			set
			{
				if (value.Length > 6)
				{
					_FilePollInterval = value.Substring(0, 6)
;
				}
				else
				{
					_FilePollInterval = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "BetweenFileInterval Field"
		public string BetweenFileInterval
		{
			get
			{
				return _BetweenFileInterval;
			}
			set
			{
				if (value.Length > 6)
				{
					_BetweenFileInterval = value.Substring(0, 6)
;
				}
				else
				{
					_BetweenFileInterval = GetAutoTrimmedField(value, 6)
;
				}
			}
		}
		#endregion

		#region "HeartBeatInterval Field"
		/// <summary>
		/// Four characters wide at offset 41, so "12345" is stored as "1234".
		/// </summary>
		public string HeartBeatInterval
		{
			get
			{
				return _HeartBeatInterval;
			}
			set
			{
				if (value.Length > 4)
				{
					_HeartBeatInterval = value.Substring(0, 4)
;
				}
				else
				{
					_HeartBeatInterval = GetAutoTrimmedField(value, 4)
;
				}
			}
		}
		#endregion

		#region "EchoHeartBeatYN Field"
		public string EchoHeartBeatYN
		{
			get
			{
				return _EchoHeartBeatYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_EchoHeartBeatYN = value.Substring(0, 1)
;
				}
				else
				{
					_EchoHeartBeatYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "NumMissedHeartBeat Field"
		/// <summary>
		/// Only one character wide, so "10" is stored as "1".
		/// </summary>
		public string NumMissedHeartBeat
		{
			get
			{
				return _NumMissedHeartBeat;
			}
			set
			{
				if (value.Length > 1)
				{
					_NumMissedHeartBeat = value.Substring(0, 1)
;
				}
				else
				{
					_NumMissedHeartBeat = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "LimitMobilePortsYN Field"
		public string LimitMobilePortsYN
		{
			get
			{
				return _LimitMobilePortsYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_LimitMobilePortsYN = value.Substring(0, 1)
;
				}
				else
				{
					_LimitMobilePortsYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "LimitLanPortsYN Field"
		public string LimitLanPortsYN
		{
			get
			{
				return _LimitLanPortsYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_LimitLanPortsYN = value.Substring(0, 1)
;
				}
				else
				{
					_LimitLanPortsYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "MobileStartPort Field"
		/// <summary>
		/// The four port columns are five characters wide at offsets 49, 54, 59 and 64; "65535"
		/// fits exactly, while "123456" keeps "12345".
		/// </summary>
		public string MobileStartPort
		{
			get
			{
				return _MobileStartPort;
			}
			set
			{
				if (value.Length > 5)
				{
					_MobileStartPort = value.Substring(0, 5)
;
				}
				else
				{
					_MobileStartPort = GetAutoTrimmedField(value, 5)
;
				}
			}
		}
		#endregion

		#region "MobileEndPort Field"
		public string MobileEndPort
		{
			get
			{
				return _MobileEndPort;
			}
			set
			{
				if (value.Length > 5)
				{
					_MobileEndPort = value.Substring(0, 5)
;
				}
				else
				{
					_MobileEndPort = GetAutoTrimmedField(value, 5)
;
				}
			}
		}
		#endregion

		#region "LanStartPort Field"
		public string LanStartPort
		{
			get
			{
				return _LanStartPort;
			}
			set
			{
				if (value.Length > 5)
				{
					_LanStartPort = value.Substring(0, 5)
;
				}
				else
				{
					_LanStartPort = GetAutoTrimmedField(value, 5)
;
				}
			}
		}
		#endregion

		#region "LanEndPort Field"
		public string LanEndPort
		{
			get
			{
				return _LanEndPort;
			}
			set
			{
				if (value.Length > 5)
				{
					_LanEndPort = value.Substring(0, 5)
;
				}
				else
				{
					_LanEndPort = GetAutoTrimmedField(value, 5)
;
				}
			}
		}
		#endregion

		#region "SyncXATablesYN Field"
		public string SyncXATablesYN
		{
			get
			{
				return _SyncXATablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncXATablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncXATablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncEMSTablesYN Field"
		public string SyncEMSTablesYN
		{
			get
			{
				return _SyncEMSTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncEMSTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncEMSTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncCIVTablesYN Field"
		public string SyncCIVTablesYN
		{
			get
			{
				return _SyncCIVTablesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncCIVTablesYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncCIVTablesYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncSitesFromMPSYN Field"
		public string SyncSitesFromMPSYN
		{
			get
			{
				return _SyncSitesFromMPSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncSitesFromMPSYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncSitesFromMPSYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncSitesFromRMSYN Field"
		public string SyncSitesFromRMSYN
		{
			get
			{
				return _SyncSitesFromRMSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncSitesFromRMSYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncSitesFromRMSYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncPoliciesRMSYN Field"
		public string SyncPoliciesRMSYN
		{
			get
			{
				return _SyncPoliciesRMSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncPoliciesRMSYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncPoliciesRMSYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncPoliciesFMSYN Field"
		public string SyncPoliciesFMSYN
		{
			get
			{
				return _SyncPoliciesFMSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncPoliciesFMSYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncPoliciesFMSYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncPoliciesEMSYN Field"
		public string SyncPoliciesEMSYN
		{
			get
			{
				return _SyncPoliciesEMSYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncPoliciesEMSYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncPoliciesEMSYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "SyncMailGroupYN Field"
		public string SyncMailGroupYN
		{
			get
			{
				return _SyncMailGroupYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_SyncMailGroupYN = value.Substring(0, 1)
;
				}
				else
				{
					_SyncMailGroupYN = GetAutoTrimmedField(value, 1)
;
				}
			}
		}
		#endregion

		#region "CaseExpireInterval Field"
		/// <summary>
		/// Last column: two characters at offset 78, ending the record at 80.
		/// </summary>
		public string CaseExpireInterval
		{
			get
			{
				return _CaseExpireInterval;
			}
			set
			{
				if (value.Length > 2)
				{
					_CaseExpireInterval = value.Substring(0, 2)
;
				}
				else
				{
					_CaseExpireInterval = GetAutoTrimmedField(value, 2)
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
		/// <summary>
		/// Turning it on turns a stored "30    " into "30"; turning it off pads "30" back to six
		/// characters.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _AutoTrimFields;
			}
			set
			{
				_AutoTrimFields = value;
				// The flag must already hold the new value here. The getter builds the record from
				// the current values, and the setter passes each slice through its property again
				// so the new mode applies; doing this before the assignment would reapply the old
				// mode.
				tRecBuffer = tRecBuffer;
			}
		}
		#endregion

		#endregion

		#region "Public Methods"

		#region "tFieldName"
		/// <summary>
		/// Maps field numbers to property names; any number outside 0 to 29 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return "InitConnectionTimeOut";
					case 1:
					return "ReconnectTimeOut";
					case 2:
					return "WinsockTimeOut";
					case 3:
					return "SendMsgTimeOut";
					case 4:
					return "SyncCMNTablesYN";
					case 5:
					return "SyncRMSTablesYN";
					case 6:
					return "SyncMPSTablesYN";
					case 7:
					return "SyncFMSTablesYN";
					case 8:
					return "SyncINVTablesYN";
					case 9:
					return "FilePollInterval";
					case 10:
					return "BetweenFileInterval";
					case 11:
					return "HeartBeatInterval";
					case 12:
					return "EchoHeartBeatYN";
					case 13:
					return "NumMissedHeartBeat";
					case 14:
					return "LimitMobilePortsYN";
					case 15:
					return "LimitLanPortsYN";
					case 16:
					return "MobileStartPort";
					case 17:
					return "MobileEndPort";
					case 18:
					return "LanStartPort";
					case 19:
					return "LanEndPort";
					case 20:
					return "SyncXATablesYN";
					case 21:
					return "SyncEMSTablesYN";
					case 22:
					return "SyncCIVTablesYN";
					case 23:
					return "SyncSitesFromMPSYN";
					case 24:
					return "SyncSitesFromRMSYN";
					case 25:
					return "SyncPoliciesRMSYN";
					case 26:
					return "SyncPoliciesFMSYN";
					case 27:
					return "SyncPoliciesEMSYN";
					case 28:
					return "SyncMailGroupYN";
					case 29:
					return "CaseExpireInterval";
				}

					return string.Empty;
		}
		#endregion

		#region "tFieldByName"
		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name gives
		/// -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
				{
					case "InitConnectionTimeOut":
					return 0;
					case "ReconnectTimeOut":
					return 1;
					case "WinsockTimeOut":
					return 2;
					case "SendMsgTimeOut":
					return 3;
					case "SyncCMNTablesYN":
					return 4;
					case "SyncRMSTablesYN":
					return 5;
					case "SyncMPSTablesYN":
					return 6;
					case "SyncFMSTablesYN":
					return 7;
					case "SyncINVTablesYN":
					return 8;
					case "FilePollInterval":
					return 9;
					case "BetweenFileInterval":
					return 10;
					case "HeartBeatInterval":
					return 11;
					case "EchoHeartBeatYN":
					return 12;
					case "NumMissedHeartBeat":
					return 13;
					case "LimitMobilePortsYN":
					return 14;
					case "LimitLanPortsYN":
					return 15;
					case "MobileStartPort":
					return 16;
					case "MobileEndPort":
					return 17;
					case "LanStartPort":
					return 18;
					case "LanEndPort":
					return 19;
					case "SyncXATablesYN":
					return 20;
					case "SyncEMSTablesYN":
					return 21;
					case "SyncCIVTablesYN":
					return 22;
					case "SyncSitesFromMPSYN":
					return 23;
					case "SyncSitesFromRMSYN":
					return 24;
					case "SyncPoliciesRMSYN":
					return 25;
					case "SyncPoliciesFMSYN":
					return 26;
					case "SyncPoliciesEMSYN":
					return 27;
					case "SyncMailGroupYN":
					return 28;
					case "CaseExpireInterval":
					return 29;
				}


				return -1;
		}
		#endregion	

		#region "tFieldStartPosition"
		/// <summary>
		/// 0-based offsets into the record, each being the sum of the widths before it. For
		/// example, field 11 starts at 41 = 24 + 5 + 6 + 6. An unknown number returns 0, the same
		/// as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return 0;
					case 1:
					return 6;
					case 2:
					return 12;
					case 3:
					return 18;
					case 4:
					return 24;
					case 5:
					return 25;
					case 6:
					return 26;
					case 7:
					return 27;
					case 8:
					return 28;
					case 9:
					return 29;
					case 10:
					return 35;
					case 11:
					return 41;
					case 12:
					return 45;
					case 13:
					return 46;
					case 14:
					return 47;
					case 15:
					return 48;
					case 16:
					return 49;
					case 17:
					return 54;
					case 18:
					return 59;
					case 19:
					return 64;
					case 20:
					return 69;
					case 21:
					return 70;
					case 22:
					return 71;
					case 23:
					return 72;
					case 24:
					return 73;
					case 25:
					return 74;
					case 26:
					return 75;
					case 27:
					return 76;
					case 28:
					return 77;
					case 29:
					return 78;
				}

				return 0;
		}
		#endregion

		#region "tFieldLength"
		/// <summary>
		/// Widths used both to pad on output and to slice on input; each must equal the cut width
		/// in its property setter. An unknown number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return 6;
					case 1:
					return 6;
					case 2:
					return 6;
					case 3:
					return 6;
					case 4:
					return 1;
					case 5:
					return 1;
					case 6:
					return 1;
					case 7:
					return 1;
					case 8:
					return 1;
					case 9:
					return 6;
					case 10:
					return 6;
					case 11:
					return 4;
					case 12:
					return 1;
					case 13:
					return 1;
					case 14:
					return 1;
					case 15:
					return 1;
					case 16:
					return 5;
					case 17:
					return 5;
					case 18:
					return 5;
					case 19:
					return 5;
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
					return 2;
				}

				return 0;
		}
		#endregion

		#region "tGetFieldValue"
		/// <summary>
		/// Returns the value as the property stores it, possibly trimmed; an unknown number gives
		/// an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
				{
					case 0:
					return InitConnectionTimeOut;
					case 1:
					return ReconnectTimeOut;
					case 2:
					return WinsockTimeOut;
					case 3:
					return SendMsgTimeOut;
					case 4:
					return SyncCMNTablesYN;
					case 5:
					return SyncRMSTablesYN;
					case 6:
					return SyncMPSTablesYN;
					case 7:
					return SyncFMSTablesYN;
					case 8:
					return SyncINVTablesYN;
					case 9:
					return FilePollInterval;
					case 10:
					return BetweenFileInterval;
					case 11:
					return HeartBeatInterval;
					case 12:
					return EchoHeartBeatYN;
					case 13:
					return NumMissedHeartBeat;
					case 14:
					return LimitMobilePortsYN;
					case 15:
					return LimitLanPortsYN;
					case 16:
					return MobileStartPort;
					case 17:
					return MobileEndPort;
					case 18:
					return LanStartPort;
					case 19:
					return LanEndPort;
					case 20:
					return SyncXATablesYN;
					case 21:
					return SyncEMSTablesYN;
					case 22:
					return SyncCIVTablesYN;
					case 23:
					return SyncSitesFromMPSYN;
					case 24:
					return SyncSitesFromRMSYN;
					case 25:
					return SyncPoliciesRMSYN;
					case 26:
					return SyncPoliciesFMSYN;
					case 27:
					return SyncPoliciesEMSYN;
					case 28:
					return SyncMailGroupYN;
					case 29:
					return CaseExpireInterval;
				}

					return string.Empty;
		}
		#endregion

		#region "tSetFieldValue"
		/// <summary>
		/// Assigns through the properties so the width and trim rules apply; an unknown number
		/// changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
				{
					case 0:
					InitConnectionTimeOut = fieldValue;
					break;
					case 1:
					ReconnectTimeOut = fieldValue;
					break;
					case 2:
					WinsockTimeOut = fieldValue;
					break;
					case 3:
					SendMsgTimeOut = fieldValue;
					break;
					case 4:
					SyncCMNTablesYN = fieldValue;
					break;
					case 5:
					SyncRMSTablesYN = fieldValue;
					break;
					case 6:
					SyncMPSTablesYN = fieldValue;
					break;
					case 7:
					SyncFMSTablesYN = fieldValue;
					break;
					case 8:
					SyncINVTablesYN = fieldValue;
					break;
					case 9:
					FilePollInterval = fieldValue;
					break;
					case 10:
					BetweenFileInterval = fieldValue;
					break;
					case 11:
					HeartBeatInterval = fieldValue;
					break;
					case 12:
					EchoHeartBeatYN = fieldValue;
					break;
					case 13:
					NumMissedHeartBeat = fieldValue;
					break;
					case 14:
					LimitMobilePortsYN = fieldValue;
					break;
					case 15:
					LimitLanPortsYN = fieldValue;
					break;
					case 16:
					MobileStartPort = fieldValue;
					break;
					case 17:
					MobileEndPort = fieldValue;
					break;
					case 18:
					LanStartPort = fieldValue;
					break;
					case 19:
					LanEndPort = fieldValue;
					break;
					case 20:
					SyncXATablesYN = fieldValue;
					break;
					case 21:
					SyncEMSTablesYN = fieldValue;
					break;
					case 22:
					SyncCIVTablesYN = fieldValue;
					break;
					case 23:
					SyncSitesFromMPSYN = fieldValue;
					break;
					case 24:
					SyncSitesFromRMSYN = fieldValue;
					break;
					case 25:
					SyncPoliciesRMSYN = fieldValue;
					break;
					case 26:
					SyncPoliciesFMSYN = fieldValue;
					break;
					case 27:
					SyncPoliciesEMSYN = fieldValue;
					break;
					case 28:
					SyncMailGroupYN = fieldValue;
					break;
					case 29:
					CaseExpireInterval = fieldValue;
					break;
				}
		}
		#endregion

		#region "tClearRec"
		/// <summary>
		/// With AutoTrimFields on, each field holds an empty string; with it off, each holds spaces
		/// of its width. Either way tRecBuffer then reads as 80 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short _FieldNumber = 0;_FieldNumber <= tFieldCount - 1; _FieldNumber++) {
				tSetFieldValue(_FieldNumber, string.Empty);
			}
		}
		#endregion

		#region "tClone"
		/// <summary>
		/// Copies another record by reading its tRecBuffer and parsing it here. Types are compared
		/// by simple name only. A null source, a different name, or any exception in the reflection
		/// call clears every field by parsing an empty record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						// The PropertyInfo is looked up on this object's type and then invoked on
						// the source instance.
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

		/// <summary>
		/// No resources are released; repeated calls change nothing further.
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

		#endregion

		#region "Private Methods"

		#region "GetAutoTrimmedField"
		/// <summary>
		/// Used by every setter for values that fit their width. It trims both ends when
		/// AutoTrimFields is on and otherwise pads on the right, e.g. " 5" at width 6 gives "5" or
		/// " 5    ".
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
		/// <summary>
		/// Must run before a series of AddToRecord calls.
		/// </summary>
		private void PrepAddToRecord()
		{
			_RecordToBuild = string.Empty;
		}
		#endregion

		#region "AddToRecord"
		/// <summary>
		/// A positive length pads the piece before appending it. Zero or negative, as tRecBuffer
		/// passes, appends it unchanged because the caller has already padded it.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_RecordToBuild += field.PadRight(fieldLength);
			else
				_RecordToBuild += field;
		}
		#endregion

		#region "PrepGetField"
		/// <summary>
		/// Must run before GetField; the cursor is 1-based, so GetField subtracts one when calling
		/// Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_RecordToSplit = entireRecord;
			_NextStartField = 1;
		}
		#endregion

		#region "GetField"
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; a length of zero or
		/// less returns everything from the cursor to the end. Any Substring overrun or null record
		/// is caught, sets the cursor to -1 and yields an empty string.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{

			string _WorkString = string.Empty;

			try {
				if (_NextStartField > 0) {
					if (fieldLength > 0) {
						_WorkString = _RecordToSplit.Substring(_NextStartField - 1, fieldLength);
					
						_NextStartField = (short)(_NextStartField + fieldLength);
						// Marks the record as used up once the cursor passes its end. For example,
						// with 80 characters, reading field 29 moves the cursor from 79 to 81.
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
		/// Pads the built string up to smallestLength when it is shorter and returns it unchanged
		/// otherwise, so the result is never cut; a length of zero or less leaves it as built.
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
