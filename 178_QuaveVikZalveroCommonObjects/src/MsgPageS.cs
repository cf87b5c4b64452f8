/*
 * Maps a paging status record to named fields and back: sixteen fixed-width fields fill the first
 * 811 characters, followed by a free-length tail. Reading tRecBuffer pads each fixed value to its
 * width from tFieldLength, concatenates them in index order and appends VarPortion. Assigning
 * tRecBuffer slices the text in the same order with a 1-based cursor and hands each slice to
 * tSetFieldValue. Each property setter caps its value at the field width and then pads or trims
 * according to AutoTrimFields, so the same handling applies whether values come from a record or
 * from callers. Field order, widths and the name checks against "VarPortion" must stay in step for
 * a record to round-trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MsgPageS : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		#region Private Fields

		/// <summary>
		/// Record text being parsed; set only by PrepGetField and read by GetField.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Record text being built by the tRecBuffer getter; PrepAddToRecord empties it before each
		/// build.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Sum of the sixteen fixed widths, 36+10+1+20+8+4+2+50+50+10+3+10+50+5+50+502 = 811;
		/// VarPortion's listed 15573 brings the total to 16384.
		/// </summary>
		private short _fixedRecordLength = 811;
		private int _fieldCount = 17;
		private string _messageID = string.Empty;
		private string _contactID = string.Empty;
		private string _contactSendMode = string.Empty;
		private string _severityLevel = string.Empty;
		private string _statusDate = string.Empty;
		private string _statusTime = string.Empty;
		private string _statusSeconds = string.Empty;
		private string _source = string.Empty;
		private string _statusCode = string.Empty;
		private string _serviceID = string.Empty;
		private string _serviceSeqNumber = string.Empty;
		private string _serviceProtocol = string.Empty;
		private string _serviceAddress = string.Empty;
		private string _servicePort = string.Empty;
		private string _serviceReturnAddress = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Setting the flag before the self-assignment matters, because the reparse then
				// applies the new mode to every fixed field. Turning trimming on shortens a stored
				// "HIGH" SeverityLevel, padded to 20, back to "HIGH".
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{ get { return _fieldCount; } }

		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					if (tFieldName(I) != "VarPortion")
						AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
					else if (tFieldName(I) == "VarPortion")
						AddToRecord(tGetFieldValue(I), -1);
				}

				// GetRecord only pads when the text is shorter than 811, so whatever VarPortion
				// holds is returned in full.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					// The tail is picked out by the name "VarPortion". Renaming it in tFieldName
					// would make the parse read it as a 15573-character fixed slice and the build
					// pad it to that width.
					if (tFieldName(I) != "VarPortion")
						tSetFieldValue(I, GetField(tFieldLength(I)));
					else if (tFieldName(I) == "VarPortion")
						tSetFieldValue(I, GetField(-1));
				}
			}
		}

		public string MessageID
		{
			get { return _messageID; }
			set
			{
				// Values over 36 characters are cut to 36 without trimming, even when
				// AutoTrimFields is on.
				if (value.Length > 36)
					_messageID = value.Substring(0, 36);
				else
					_messageID = GetAutoTrimmedField(value, 36);
			}
		}
		public string ContactID
		{
			get { return _contactID; }
			set
			{
				if (value.Length > 10)
					_contactID = value.Substring(0, 10);
				else
					_contactID = GetAutoTrimmedField(value, 10);
			}
		}
		public string ContactSendMode
		{
			get { return _contactSendMode; }
			set
			{
				if (value.Length > 1)
					_contactSendMode = value.Substring(0, 1);
				else
					_contactSendMode = GetAutoTrimmedField(value, 1);
			}
		}
		public string SeverityLevel
		{
			get { return _severityLevel; }
			set
			{
				if (value.Length > 20)
					_severityLevel = value.Substring(0, 20);
				else
					_severityLevel = GetAutoTrimmedField(value, 20);
			}
		}
		public string StatusDate
		{
			get { return _statusDate; }
			set
			{
				if (value.Length > 8)
					_statusDate = value.Substring(0, 8);
				else
					_statusDate = GetAutoTrimmedField(value, 8);
			}
		}
		public string StatusTime
		{
			get { return _statusTime; }
			set
			{
				if (value.Length > 4)
					_statusTime = value.Substring(0, 4);
				else
					_statusTime = GetAutoTrimmedField(value, 4);
			}
		}
		public string StatusSeconds
		{
			get { return _statusSeconds; }
			set
			{
				if (value.Length > 2)
					_statusSeconds = value.Substring(0, 2);
				else
					_statusSeconds = GetAutoTrimmedField(value, 2);
			}
		}
		public string Source
		{
			get { return _source; }
			set
			{
				if (value.Length > 50)
					_source = value.Substring(0, 50);
				else
					_source = GetAutoTrimmedField(value, 50);
			}
		}
		public string StatusCode
		{
			get { return _statusCode; }
			set
			{
				if (value.Length > 50)
					_statusCode = value.Substring(0, 50);
				else
					_statusCode = GetAutoTrimmedField(value, 50);
			}
		}
		public string ServiceID
		{
			get { return _serviceID; }
			set
			{
				if (value.Length > 10)
					_serviceID = value.Substring(0, 10);
				else
					_serviceID = GetAutoTrimmedField(value, 10);
			}
		}
		public string ServiceSeqNumber
		{
			get { return _serviceSeqNumber; }
			set
			{
				// A one-character "7" is stored as "7  " without trimming, or "7" with it; "1234"
				// keeps "123".
				if (value.Length > 3)
					_serviceSeqNumber = value.Substring(0, 3);
				else
					_serviceSeqNumber = GetAutoTrimmedField(value, 3);
			}
		}
		public string ServiceProtocol
		{
			get { return _serviceProtocol; }
			set
			{
				if (value.Length > 10)
					_serviceProtocol = value.Substring(0, 10);
				else
					_serviceProtocol = GetAutoTrimmedField(value, 10);
			}
		}
		public string ServiceAddress
		{
			get { return _serviceAddress; }
			set
			{
				if (value.Length > 50)
					_serviceAddress = value.Substring(0, 50);
				else
					_serviceAddress = GetAutoTrimmedField(value, 50);
			}
		}
		public string ServicePort
		{
			get { return _servicePort; }
			set
			{
				// Five characters wide: "123456" keeps "12345", while "80" becomes "80   " unless
				// trimming is on.
				if (value.Length > 5)
					_servicePort = value.Substring(0, 5);
				else
					_servicePort= GetAutoTrimmedField(value, 5);
			}
		}
		public string ServiceReturnAddress
		{
			get { return _serviceReturnAddress; }
			set
			{
				if (value.Length > 50)
					_serviceReturnAddress = value.Substring(0, 50);
				else
					_serviceReturnAddress = GetAutoTrimmedField(value, 50);
			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Without trimming, an empty Filler becomes 502 spaces, filling offsets 309 to 810
				// of the built record.
				if (value.Length > 502)
					_filler = value.Substring(0, 502);
				else
					_filler = GetAutoTrimmedField(value, 502);
			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			// No width, padding or trimming applies; the value is stored and written out exactly
			// as given.
			set { _varPortion = value; }
		}
		#endregion

		#region Constructor/Destructor

		public MsgPageS() { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				// Only records the disposal; calling Dispose again does nothing further.
				this._disposed = true;
			}
		}
		#endregion

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "MessageID";
				case 1:
					return "ContactID";
				case 2:
					return "ContactSendMode";
				case 3:
					return "SeverityLevel";
				case 4:
					return "StatusDate";
				case 5:
					return "StatusTime";
				case 6:
					return "StatusSeconds";
				case 7:
					return "Source";
				case 8:
					return "StatusCode";
				case 9:
					return "ServiceID";
				case 10:
					return "ServiceSeqNumber";
				case 11:
					return "ServiceProtocol";
				case 12:
					return "ServiceAddress";
				case 13:
					return "ServicePort";
				case 14:
					return "ServiceReturnAddress";
				case 15:
					return "Filler";
				case 16:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Unknown names give -1, which tGetFieldValue answers with an empty string and
		/// tSetFieldValue ignores.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "MessageID":
					return 0;
				case "ContactID":
					return 1;
				case "ContactSendMode":
					return 2;
				case "SeverityLevel":
					return 3;
				case "StatusDate":
					return 4;
				case "StatusTime":
					return 5;
				case "StatusSeconds":
					return 6;
				case "Source":
					return 7;
				case "StatusCode":
					return 8;
				case "ServiceID":
					return 9;
				case "ServiceSeqNumber":
					return 10;
				case "ServiceProtocol":
					return 11;
				case "ServiceAddress":
					return 12;
				case "ServicePort":
					return 13;
				case "ServiceReturnAddress":
					return 14;
				case "Filler":
					return 15;
				case "VarPortion":
					return 16;
				default:
					return -1;
			}
		}

		/// <summary>
		/// These are 0-based offsets, each the previous start plus the previous width. ServicePort
		/// at 254 = ServiceAddress's 204 + 50, and VarPortion at 811 follows Filler directly.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 36;
				case 2:
					return 46;
				case 3:
					return 47;
				case 4:
					return 67;
				case 5:
					return 75;
				case 6:
					return 79;
				case 7:
					return 81;
				case 8:
					return 131;
				case 9:
					return 181;
				case 10:
					return 191;
				case 11:
					return 194;
				case 12:
					return 204;
				case 13:
					return 254;
				case 14:
					return 259;
				case 15:
					return 309;
				case 16:
					return 811;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths alone drive both the padding when building and the slicing when parsing, so
		/// changing one moves every later field.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 36;
				case 1:
					return 10;
				case 2:
					return 1;
				case 3:
					return 20;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 2;
				case 7:
					return 50;
				case 8:
					return 50;
				case 9:
					return 10;
				case 10:
					return 3;
				case 11:
					return 10;
				case 12:
					return 50;
				case 13:
					return 5;
				case 14:
					return 50;
				case 15:
					return 502;
				case 16:
					return 15573;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return MessageID;
				case 1:
					return ContactID;
				case 2:
					return ContactSendMode;
				case 3:
					return SeverityLevel;
				case 4:
					return StatusDate;
				case 5:
					return StatusTime;
				case 6:
					return StatusSeconds;
				case 7:
					return Source;
				case 8:
					return StatusCode;
				case 9:
					return ServiceID;
				case 10:
					return ServiceSeqNumber;
				case 11:
					return ServiceProtocol;
				case 12:
					return ServiceAddress;
				case 13:
					return ServicePort;
				case 14:
					return ServiceReturnAddress;
				case 15:
					return Filler;
				case 16:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					MessageID = fieldValue;
					break;

				case 1:
					ContactID = fieldValue;
					break;

				case 2:
					ContactSendMode = fieldValue;
					break;

				case 3:
					SeverityLevel = fieldValue;
					break;

				case 4:
					StatusDate = fieldValue;
					break;

				case 5:
					StatusTime = fieldValue;
					break;

				case 6:
					StatusSeconds = fieldValue;
					break;

				case 7:
					Source = fieldValue;
					break;

				case 8:
					StatusCode = fieldValue;
					break;

				case 9:
					ServiceID = fieldValue;
					break;

				case 10:
					ServiceSeqNumber = fieldValue;
					break;

				case 11:
					ServiceProtocol = fieldValue;
					break;

				case 12:
					ServiceAddress = fieldValue;
					break;

				case 13:
					ServicePort = fieldValue;
					break;

				case 14:
					ServiceReturnAddress = fieldValue;
					break;

				case 15:
					Filler = fieldValue;
					break;

				case 16:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each setter receives an empty string, so without trimming the fixed fields hold
			// spaces of their full widths, and VarPortion is empty.
			for (short I = 0; I <= tFieldCount; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// The match is on the short type name only, and a null source, a different
					// name or any failure clears the fields through an empty record. The copied
					// text is reparsed under this instance's AutoTrimFields, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch (Exception)
			{
				tRecBuffer = string.Empty;
			}
		}

		#region Helpers

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trimming removes whitespace at both ends, leaving the value shorter than its width;
			// padding is applied again when the record is built.
			if (_autoTrimFields)
				return fieldValue.Trim();

			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor starts at 1 because GetField subtracts one before calling Substring.
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// For StatusDate the cursor is 68 after the first four fields (36+10+1+20,
						// plus 1), so this takes the 8 characters at offset 67 and moves the
						// cursor to 76.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Compares the next 1-based position with the length. A record of exactly
						// 811 characters therefore stops after Filler (812 > 811), and VarPortion
						// comes back empty.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						// Takes everything from the cursor on, so on an 820-character record
						// VarPortion receives the last 9 characters.
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				// A record too short for the requested width ends up here. That field is returned
				// empty even if partly present, and later fields are empty too.
				_nextStartField = -1;
				return string.Empty;
			}

			return tempField;
		}
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;

			// Pads only when the text is shorter than smallestLength and never truncates; a zero
			// or negative length leaves the text unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					tempRecord = _recordToBuild;
			}
			else
				tempRecord = _recordToBuild;

			return tempRecord;
		}
		#endregion
	}
}
