/*
 * Maps one 115-character fixed-width text record onto 23 string properties and back. Setting
 * tRecBuffer walks the record with a 1-based cursor (PrepGetField, then GetField), cuts each field
 * at the width from tFieldLength, and passes it through the matching property setter. Reading
 * tRecBuffer pads every property to its width, joins them in field-number order with AddToRecord,
 * and pads the result to tFixedRecLen with GetRecord. tFieldName, tFieldByName, tFieldLength,
 * tFieldStartPosition, tGetFieldValue and tSetFieldValue all use the same field numbers 0 to 22
 * and must change together. AutoTrimFields decides whether setters store values trimmed or
 * space-padded, and changing it re-parses the current record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Mpsd03 : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;

		#region Record Buffer Variables

		// Record Fields
		private short _fixedRecordLength = 115;
		/// <summary>
		/// tRecBuffer and tClearRec loop over field numbers 0 through _fieldCount - 1, so this
		/// count must match the number of cases in the field tables.
		/// </summary>
		private int _fieldCount = 23;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _forYear = string.Empty;
		private string _forMonth = string.Empty;
		private string _reason = string.Empty;
		private string _hours = string.Empty;
		private string _minutes = string.Empty;
		private string _jur = string.Empty;
		private string _service = string.Empty;
		private string _receivedToDispatched = string.Empty;
		private string _receivedToArrival = string.Empty;
		private string _receivedToCleared = string.Empty;
		private string _dispatchedToArrival = string.Empty;
		private string _dispatchedToCleared = string.Empty;
		private string _arrivedToCleared = string.Empty;
		private string _arrivedToInService = string.Empty;
		private string _clearedToHospital = string.Empty;
		private string _hospitaltoClearHospital = string.Empty;
		private string _dispatchedToHospital = string.Empty;
		private string _dispatchedToInService = string.Empty;
		private string _receivedToEnroute = string.Empty;
		private string _dispatchedToEnroute = string.Empty;
		private string _filler = string.Empty;

		#endregion Record Buffer Variables

		#region Private Processing Variables

		/// <summary>
		/// When false, setters right-pad short values with spaces to the field width; when true,
		/// they trim both ends instead, so " 7 " given to Troop is kept as "7".
		/// </summary>
		private bool _autoTrimFields = false;

		// Buffer Manipulation
		private string _recordToSplit = null;				//object of record to split into fields
		/// <summary>
		/// 1-based read position into _recordToSplit. It is 0 before any parse and -1 once the
		/// record is used up or a read failed; GetField returns empty strings in both states.
		/// </summary>
		private short _nextStartField = 0;					//start of next field to retrieve
		/// <summary>
		/// Reset by PrepAddToRecord and rebuilt from the properties on every read of tRecBuffer.
		/// </summary>
		private string _recordToBuild = string.Empty;		//record being built from fields

		#endregion Private Processing Variables

		#region Public Properties

		public bool AutoTrimFields
		{
			set
			{
				// The flag has to be stored before the round trip below. The getter pads every
				// field back to full width, and the setter then re-runs each property setter,
				// which applies the new flag. For example, Troop stored trimmed as "AB" comes back
				// as "AB " once the flag is turned off.
				_autoTrimFields = value;

				// re-populate the record buffer so the field values will be new values with or without trailing spaces
				this.tRecBuffer = this.tRecBuffer;
			}
			get { return _autoTrimFields; }
		}

		#region IZalveroCommonObject Properties

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Setting parses and getting serializes. With AutoTrimFields false, a full 115-character
		/// record survives a round trip unchanged. With it true, leading spaces are lost, because "
		/// A " is stored as "A" and written back as "A  ".
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// prepare to parse the record
				this.PrepGetField(value);

				// get each fields from the record
				for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
				{
					// if not variable fields
					if (tFieldName(currentField) != "VarPortion")
					{
						// GetField advances the cursor by this field's width, so fields are read
						// strictly in number order. Example: a 10-character record fills Troop,
						// Barracks and ForYear; the cursor then reaches 11 > 10 and is set to -1.
						// ForMonth and every later field receive empty values, which their setters
						// pad or trim.
						tSetFieldValue(currentField, this.GetField(tFieldLength(currentField)));
					}
					else if (tFieldName(currentField) == "VarPortion")
					{
						// get the rest of the record as the variable portion
						tSetFieldValue(currentField, this.GetField(-1));
					}
				}
			}
			get
			{
				// prepare to create a record
				this.PrepAddToRecord();

				// Each value is padded here to its width, and the setters cap length at that
				// width. Every piece is therefore exactly tFieldLength characters, and AddToRecord
				// is called with -1 to skip its own padding.
				for (short currentField = 0; currentField <= this.tFieldCount - 1; currentField++)
				{
					if (tFieldName(currentField) != "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(currentField).PadRight(tFieldLength(currentField)), -1);
					}
					else if (tFieldName(currentField) == "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(currentField), -1);		// Add Variable Length Portion
					}
				}

				// GetRecord only pads a short result up to 115 and never truncates, so the widths
				// in the layout are what keep the output at 115 characters.
				return GetRecord(this.tFixedRecLen);
			}
		}

		#endregion IZalveroCommonObject Properties

		public string Troop
		{
			get { return _troop; }
			// Values wider than the field are cut to the first 3 characters without trimming, even
			// when AutoTrimFields is on: "ABCD" stores "ABC" and " ABC" stores " AB". Shorter
			// values go through GetAutoTrimmedField. Every setter below repeats this pattern with
			// its own width, and a null value throws at value.Length.
			set
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Barracks
		{
			get { return _barracks; }
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string ForYear
		{
			get { return _forYear; }
			set
			{
				if (value.Length > 4)
				{
					_forYear = value.Substring(0, 4);
				}
				else
				{
					_forYear = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ForMonth
		{
			get { return _forMonth; }
			set
			{
				if (value.Length > 2)
				{
					_forMonth = value.Substring(0, 2);
				}
				else
				{
					_forMonth = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Reason
		{
			get { return _reason; }
			set
			{
				if (value.Length > 4)
				{
					_reason = value.Substring(0, 4);
				}
				else
				{
					_reason = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Hours is 3 characters wide and Minutes 2, matching tFieldLength cases 5 and 6 and start
		/// positions 16 and 19.
		/// </summary>
		public string Hours
		{
			get { return _hours; }
			set
			{
				if (value.Length > 3)
				{
					_hours = value.Substring(0, 3);
				}
				else
				{
					_hours = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Minutes
		{
			get { return _minutes; }
			set
			{
				if (value.Length > 2)
				{
					_minutes = value.Substring(0, 2);
				}
				else
				{
					_minutes = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Service
		{
			get { return _service; }
			set
			{
				if (value.Length > 1)
				{
					_service = value.Substring(0, 1);
				}
				else
				{
					_service = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ReceivedToDispatched
		{
			get { return _receivedToDispatched; }
			set
			{
				if (value.Length > 6)
				{
					_receivedToDispatched = value.Substring(0, 6);
				}
				else
				{
					_receivedToDispatched = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ReceivedToArrival
		{
			get { return _receivedToArrival; }
			set
			{
				if (value.Length > 6)
				{
					_receivedToArrival = value.Substring(0, 6);
				}
				else
				{
					_receivedToArrival = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ReceivedToCleared
		{
			get { return _receivedToCleared; }
			set
			{
				if (value.Length > 6)
				{
					_receivedToCleared = value.Substring(0, 6);
				}
				else
				{
					_receivedToCleared = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DispatchedToArrival
		{
			get { return _dispatchedToArrival; }
			set
			{
				if (value.Length > 6)
				{
					_dispatchedToArrival = value.Substring(0, 6);
				}
				else
				{
					_dispatchedToArrival = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DispatchedToCleared
		{
			get { return _dispatchedToCleared; }
			set
			{
				if (value.Length > 6)
				{
					_dispatchedToCleared = value.Substring(0, 6);
				}
				else
				{
					_dispatchedToCleared = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ArrivedToCleared
		{
			get { return _arrivedToCleared; }
			set
			{
				if (value.Length > 6)
				{
					_arrivedToCleared = value.Substring(0, 6);
				}
				else
				{
					_arrivedToCleared = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ArrivedToInService
		{
			get { return _arrivedToInService; }
			set
			{
				if (value.Length > 6)
				{
					_arrivedToInService = value.Substring(0, 6);
				}
				else
				{
					_arrivedToInService = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ClearedToHospital
		{
			get { return _clearedToHospital; }
			set
			{
				if (value.Length > 6)
				{
					_clearedToHospital = value.Substring(0, 6);
				}
				else
				{
					_clearedToHospital = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string HospitaltoClearHospital
		{
			get { return _hospitaltoClearHospital; }
			set
			{
				if (value.Length > 6)
				{
					_hospitaltoClearHospital = value.Substring(0, 6);
				}
				else
				{
					_hospitaltoClearHospital = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DispatchedToHospital
		{
			get { return _dispatchedToHospital; }
			set
			{
				if (value.Length > 6)
				{
					_dispatchedToHospital = value.Substring(0, 6);
				}
				else
				{
					_dispatchedToHospital = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DispatchedToInService
		{
			get { return _dispatchedToInService; }
			set
			{
				if (value.Length > 6)
				{
					_dispatchedToInService = value.Substring(0, 6);
				}
				else
				{
					_dispatchedToInService = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string ReceivedToEnroute
		{
			get { return _receivedToEnroute; }
			set
			{
				if (value.Length > 6)
				{
					_receivedToEnroute = value.Substring(0, 6);
				}
				else
				{
					_receivedToEnroute = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string DispatchedToEnroute
		{
			get { return _dispatchedToEnroute; }
			set
			{
				if (value.Length > 6)
				{
					_dispatchedToEnroute = value.Substring(0, 6);
				}
				else
				{
					_dispatchedToEnroute = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// Widest field at 12 characters, occupying zero-based positions 103 to 114, the tail of
		/// the 115-character record.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 12)
				{
					_filler = value.Substring(0, 12);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 12);
				}
			}
		}

		#endregion Public Properties

		#region Constructors

		public Mpsd03()
		{
		}

		#endregion Constructors

		#region IDisposable Implementation

		/// <summary>
		/// Only sets _disposed; the class holds no other resources to release.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion IDisposable Implementation

		#region IZalveroCommonObject Methods

		/// <summary>
		/// Out-of-range numbers return an empty string rather than throwing.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Troop";
				case 1:
					return "Barracks";
				case 2:
					return "ForYear";
				case 3:
					return "ForMonth";
				case 4:
					return "Reason";
				case 5:
					return "Hours";
				case 6:
					return "Minutes";
				case 7:
					return "Jur";
				case 8:
					return "Service";
				case 9:
					return "ReceivedToDispatched";
				case 10:
					return "ReceivedToArrival";
				case 11:
					return "ReceivedToCleared";
				case 12:
					return "DispatchedToArrival";
				case 13:
					return "DispatchedToCleared";
				case 14:
					return "ArrivedToCleared";
				case 15:
					return "ArrivedToInService";
				case 16:
					return "ClearedToHospital";
				case 17:
					return "HospitaltoClearHospital";
				case 18:
					return "DispatchedToHospital";
				case 19:
					return "DispatchedToInService";
				case 20:
					return "ReceivedToEnroute";
				case 21:
					return "DispatchedToEnroute";
				case 22:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. The string switch matches names exactly and case-sensitively, so
		/// "troop" returns -1 like any unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Troop":
					return 0;
				case "Barracks":
					return 1;
				case "ForYear":
					return 2;
				case "ForMonth":
					return 3;
				case "Reason":
					return 4;
				case "Hours":
					return 5;
				case "Minutes":
					return 6;
				case "Jur":
					return 7;
				case "Service":
					return 8;
				case "ReceivedToDispatched":
					return 9;
				case "ReceivedToArrival":
					return 10;
				case "ReceivedToCleared":
					return 11;
				case "DispatchedToArrival":
					return 12;
				case "DispatchedToCleared":
					return 13;
				case "ArrivedToCleared":
					return 14;
				case "ArrivedToInService":
					return 15;
				case "ClearedToHospital":
					return 16;
				case "HospitaltoClearHospital":
					return 17;
				case "DispatchedToHospital":
					return 18;
				case "DispatchedToInService":
					return 19;
				case "ReceivedToEnroute":
					return 20;
				case "DispatchedToEnroute":
					return 21;
				case "Filler":
					return 22;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the running sum of the widths before it; field 9 starts at 25 =
		/// 3+3+4+2+4+3+2+3+1. Parsing advances its own cursor by tFieldLength rather than reading
		/// these offsets, so both tables must agree for these offsets to describe the record
		/// tRecBuffer produces. Unknown numbers return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 6;
				case 3:
					return 10;
				case 4:
					return 12;
				case 5:
					return 16;
				case 6:
					return 19;
				case 7:
					return 21;
				case 8:
					return 24;
				case 9:
					return 25;
				case 10:
					return 31;
				case 11:
					return 37;
				case 12:
					return 43;
				case 13:
					return 49;
				case 14:
					return 55;
				case 15:
					return 61;
				case 16:
					return 67;
				case 17:
					return 73;
				case 18:
					return 79;
				case 19:
					return 85;
				case 20:
					return 91;
				case 21:
					return 97;
				case 22:
					return 103;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Unknown numbers return 0. Each width must equal the cap in the matching property setter;
		/// otherwise parsed values would be cut or padded differently from the record layout.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 2;
				case 4:
					return 4;
				case 5:
					return 3;
				case 6:
					return 2;
				case 7:
					return 3;
				case 8:
					return 1;
				case 9:
					return 6;
				case 10:
					return 6;
				case 11:
					return 6;
				case 12:
					return 6;
				case 13:
					return 6;
				case 14:
					return 6;
				case 15:
					return 6;
				case 16:
					return 6;
				case 17:
					return 6;
				case 18:
					return 6;
				case 19:
					return 6;
				case 20:
					return 6;
				case 21:
					return 6;
				case 22:
					return 12;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the value as stored, padded to full width or trimmed depending on AutoTrimFields
		/// when it was set. Unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Troop;
				case 1:
					return Barracks;
				case 2:
					return ForYear;
				case 3:
					return ForMonth;
				case 4:
					return Reason;
				case 5:
					return Hours;
				case 6:
					return Minutes;
				case 7:
					return Jur;
				case 8:
					return Service;
				case 9:
					return ReceivedToDispatched;
				case 10:
					return ReceivedToArrival;
				case 11:
					return ReceivedToCleared;
				case 12:
					return DispatchedToArrival;
				case 13:
					return DispatchedToCleared;
				case 14:
					return ArrivedToCleared;
				case 15:
					return ArrivedToInService;
				case 16:
					return ClearedToHospital;
				case 17:
					return HospitaltoClearHospital;
				case 18:
					return DispatchedToHospital;
				case 19:
					return DispatchedToInService;
				case 20:
					return ReceivedToEnroute;
				case 21:
					return DispatchedToEnroute;
				case 22:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Assigns through the property setters so truncation and trimming apply. Unknown field
		/// numbers match no case and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Troop = fieldValue;
					break;
				case 1:
					Barracks = fieldValue;
					break;
				case 2:
					ForYear = fieldValue;
					break;
				case 3:
					ForMonth = fieldValue;
					break;
				case 4:
					Reason = fieldValue;
					break;
				case 5:
					Hours = fieldValue;
					break;
				case 6:
					Minutes = fieldValue;
					break;
				case 7:
					Jur = fieldValue;
					break;
				case 8:
					Service = fieldValue;
					break;
				case 9:
					ReceivedToDispatched = fieldValue;
					break;
				case 10:
					ReceivedToArrival = fieldValue;
					break;
				case 11:
					ReceivedToCleared = fieldValue;
					break;
				case 12:
					DispatchedToArrival = fieldValue;
					break;
				case 13:
					DispatchedToCleared = fieldValue;
					break;
				case 14:
					ArrivedToCleared = fieldValue;
					break;
				case 15:
					ArrivedToInService = fieldValue;
					break;
				case 16:
					ClearedToHospital = fieldValue;
					break;
				case 17:
					HospitaltoClearHospital = fieldValue;
					break;
				case 18:
					DispatchedToHospital = fieldValue;
					break;
				case 19:
					DispatchedToInService = fieldValue;
					break;
				case 20:
					ReceivedToEnroute = fieldValue;
					break;
				case 21:
					DispatchedToEnroute = fieldValue;
					break;
				case 22:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears through the setters, so with AutoTrimFields false each field becomes blanks of
		/// its full width, and with it true an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short I = 0; I <= this.tFieldCount - 1; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		/// <summary>
		/// Copies by turning the source into its record string and parsing that here, so the result
		/// follows this instance's AutoTrimFields, not the source's. Types are compared by simple
		/// Name only. A same-named type from another namespace makes the reflective GetValue throw,
		/// and the catch then clears the record just as a null or different source does.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
			catch
			{
				// Parsing an empty string fails on the first Substring inside GetField, so all 23
				// fields get empty values and no exception leaves the method.
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion IZalveroCommonObject Methods

		#region Private Methods

		/// <summary>
		/// Only reached with values no wider than fieldLength. Trim removes whitespace at both
		/// ends, while PadRight adds spaces on the right only; with width 3, "7" becomes "7  ".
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

		/// <summary>
		/// set the record to build to an empty string
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// add the passed string to the record to build
		/// if the field length is greater than 0, pad the field to the field length with blanks
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// A fieldLength of zero or less appends the text unchanged; tRecBuffer always passes
			// -1 because it pads each value first.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// start field one in the record to split
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Position 1 is the first character; GetField subtracts 1 when calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// return the field as the specified length from the record being split
		/// </summary>
		/// <returns></returns>
		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;

			try
			{
				// A cursor of 0 (never prepared) or -1 (used up or failed) skips the read and
				// returns an empty string without touching _recordToSplit.
				if (_nextStartField > 0)
				{
					// if the field length is greater than 0
					if (fieldLength > 0)
					{
						// get the next field using the fieldLength
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						// set the next start field point
						_nextStartField += fieldLength;

						// if end of record then set next start field to -1 so no more fields can be returned
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// get the rest of the record as the field			
						returnField = _recordToSplit.Substring(_nextStartField - 1);

						// set the next start field to -1 so no more fields can be returned
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// error encountered so set the next start field to -1 so no more fields can be returned
				_nextStartField = -1;
				// Reached when the remaining text is shorter than fieldLength or the record is
				// null. The part of the failing field that was available is discarded, not
				// returned.
				return string.Empty;
			}

			// return the spliced field
			return returnField;
		}

		/// <summary>
		/// ensure the record built is at least the passed smallestLength
		/// </summary>
		/// <param name="smallestLength"></param>
		/// <returns></returns>
		private string GetRecord(short smallestLength)
		{
			// Example: a 100-character build is padded to 115, a 120-character build is returned
			// unchanged, and a smallestLength of 0 or less returns the build as is.
			string returnRecord = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// return the record built padded to the smallest length
					returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// return the record built
					returnRecord = this._recordToBuild;
				}
			}
			else
			{
				// return the record built
				returnRecord = this._recordToBuild;
			}

			return returnRecord;
		}

		#endregion Private Methods
	}
}
