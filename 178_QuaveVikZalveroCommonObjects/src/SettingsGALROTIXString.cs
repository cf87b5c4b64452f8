/*
 * Holds fourteen settings as strings and converts them to and from one fixed-width 972-character
 * record. Each property setter caps its value at the field width, then trims it or pads it to that
 * width depending on AutoTrimFields. The tRecBuffer getter walks fields 0 to 13 through
 * tGetFieldValue, pads each one and joins them. Its setter walks the same order, slicing the
 * record with the cursor in _nextStartField and passing each slice to tSetFieldValue. Both
 * directions rely on the numbered lookup methods, so their cases, tFieldCount and tFixedRecLen
 * must agree.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SettingsGALROTIXString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// When true, setters store trimmed values instead of values padded to the field width.
		/// Values longer than the width are cut but never trimmed.
		/// </summary>
		private bool _autoTrimFields;

		private string _recordToSplit;

		/// <summary>
		/// One-based read position into _recordToSplit. It is set to -1 once the record is used up
		/// or a slice fails, and from then on GetField returns empty strings.
		/// </summary>
		private short _nextStartField;

		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so every stored value passes through its setter again
				// under the new mode. Turning trimming on trims each field, and turning it off
				// pads each back to full width.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Equals the sum of the field lengths: 5×150 + 8 + 70 + 40 + 40 + 10 + 2 + 1 + 1 + 50 =
		/// 972.
		/// </summary>
		private short _fixedRecordLength = 972;

		/// <summary>
		/// Must match the cases in the lookup switches, because both tRecBuffer loops and tClearRec
		/// visit fields 0 to this value minus one.
		/// </summary>
		private int _fieldCount = 14;

		public int tFieldCount => _fieldCount;

		public short tFixedRecLen => _fixedRecordLength;

		public string tRecBuffer
		{
			get
			{
				_ = string.Empty;
				PrepAddToRecord();
				// Each field listed in tFieldName is fixed-width, so each takes the padded branch.
				// Setters already cap values at the width, so each piece is exactly tFieldLength
				// long.
				for (short num = 0; num < tFieldCount; num++)
				{
					if (tFieldName(num) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
					}
					else if (tFieldName(num) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(num), -1);
					}
				}
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// A record shorter than 972 leaves empty the field that would run past its end and
				// every later field. For example, a 760-character record fills fields 0–5 and
				// clears 6–13. A null record clears all fields the same way.
				PrepGetField(value);
				for (short num = 0; num < tFieldCount; num++)
				{
					if (tFieldName(num) != "VarPortion")
					{
						tSetFieldValue(num, GetField(tFieldLength(num)));
					}
					else if (tFieldName(num) == "VarPortion")
					{
						tSetFieldValue(num, GetField(-1));
					}
				}
			}
		}

		private string _nYMiscellaneousDomainWSServiceURL = string.Empty;

		private string _nYPersonDomainWSServiceURL = string.Empty;

		private string _nYPropertyDomainWSServiceURL = string.Empty;

		private string _nYRegistrationDomainWSServiceURL = string.Empty;

		private string _nYResponseWSServiceURL = string.Empty;

		private string _nYResponseWSServicePort = string.Empty;

		private string _networkCredentialName = string.Empty;

		private string _networkCredentialPassword = string.Empty;

		private string _certificateID = string.Empty;

		private string _nextCorrelationId = string.Empty;

		private string _delayTime = string.Empty;

		private string _autoDriverLookup = string.Empty;

		private string _autoImageLookup = string.Empty;

		private string _filler = string.Empty;

		public string NYMiscellaneousDomainWSServiceURL
		{
			get
			{
				return _nYMiscellaneousDomainWSServiceURL;
			}
			set
			{
				// A value longer than 150 is cut to its first 150 characters without trimming;
				// shorter ones go through GetAutoTrimmedField. A null value throws because Length
				// is read first. The setters below follow this rule with their own widths.
				if (value.Length > 150)
				{
					_nYMiscellaneousDomainWSServiceURL = value.Substring(0, 150);
				}
				else
				{
					_nYMiscellaneousDomainWSServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}

		public string NYPersonDomainWSServiceURL
		{
			get
			{
				return _nYPersonDomainWSServiceURL;
			}
			set
			{
				if (value.Length > 150)
				{
					_nYPersonDomainWSServiceURL = value.Substring(0, 150);
				}
				else
				{
					_nYPersonDomainWSServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}

		public string NYPropertyDomainWSServiceURL
		{
			get
			{
				return _nYPropertyDomainWSServiceURL;
			}
			set
			{
				if (value.Length > 150)
				{
					_nYPropertyDomainWSServiceURL = value.Substring(0, 150);
				}
				else
				{
					_nYPropertyDomainWSServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}

		public string NYRegistrationDomainWSServiceURL
		{
			get
			{
				return _nYRegistrationDomainWSServiceURL;
			}
			set
			{
				if (value.Length > 150)
				{
					_nYRegistrationDomainWSServiceURL = value.Substring(0, 150);
				}
				else
				{
					_nYRegistrationDomainWSServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}

		public string NYResponseWSServiceURL
		{
			get
			{
				return _nYResponseWSServiceURL;
			}
			set
			{
				if (value.Length > 150)
				{
					_nYResponseWSServiceURL = value.Substring(0, 150);
				}
				else
				{
					_nYResponseWSServiceURL = GetAutoTrimmedField(value, 150);
				}
			}
		}

		public string NYResponseWSServicePort
		{
			get
			{
				return _nYResponseWSServicePort;
			}
			set
			{
				if (value.Length > 8)
				{
					_nYResponseWSServicePort = value.Substring(0, 8);
				}
				else
				{
					_nYResponseWSServicePort = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string NetworkCredentialName
		{
			get
			{
				return _networkCredentialName;
			}
			set
			{
				if (value.Length > 70)
				{
					_networkCredentialName = value.Substring(0, 70);
				}
				else
				{
					_networkCredentialName = GetAutoTrimmedField(value, 70);
				}
			}
		}

		public string NetworkCredentialPassword
		{
			get
			{
				return _networkCredentialPassword;
			}
			set
			{
				if (value.Length > 40)
				{
					_networkCredentialPassword = value.Substring(0, 40);
				}
				else
				{
					_networkCredentialPassword = GetAutoTrimmedField(value, 40);
				}
			}
		}

		public string CertificateID
		{
			get
			{
				return _certificateID;
			}
			set
			{
				if (value.Length > 40)
				{
					_certificateID = value.Substring(0, 40);
				}
				else
				{
					_certificateID = GetAutoTrimmedField(value, 40);
				}
			}
		}

		public string NextCorrelationId
		{
			get
			{
				return _nextCorrelationId;
			}
			set
			{
				if (value.Length > 10)
				{
					_nextCorrelationId = value.Substring(0, 10);
				}
				else
				{
					_nextCorrelationId = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string DelayTime
		{
			get
			{
				return _delayTime;
			}
			set
			{
				// With AutoTrimFields on, "5 " is trimmed to "5", but "5 x" is cut to "5 " and
				// keeps its space because the long branch skips trimming.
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

		public string AutoDriverLookup
		{
			get
			{
				return _autoDriverLookup;
			}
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

		public string AutoImageLookup
		{
			get
			{
				return _autoImageLookup;
			}
			set
			{
				if (value.Length > 1)
				{
					_autoImageLookup = value.Substring(0, 1);
				}
				else
				{
					_autoImageLookup = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 50)
				{
					_filler = value.Substring(0, 50);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public SettingsGALROTIXString()
		{
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Returns the property name for fields 0–13 and an empty string otherwise. tFieldByName is
		/// the case-sensitive inverse and returns -1 for unknown names.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => "NYMiscellaneousDomainWSServiceURL", 
				1 => "NYPersonDomainWSServiceURL", 
				2 => "NYPropertyDomainWSServiceURL", 
				3 => "NYRegistrationDomainWSServiceURL", 
				4 => "NYResponseWSServiceURL", 
				5 => "NYResponseWSServicePort", 
				6 => "NetworkCredentialName", 
				7 => "NetworkCredentialPassword", 
				8 => "CertificateID", 
				9 => "NextCorrelationId", 
				10 => "DelayTime", 
				11 => "AutoDriverLookup", 
				12 => "AutoImageLookup", 
				13 => "Filler", 
				_ => string.Empty, 
			};
		}

		public short tFieldByName(string fieldName)
		{
			return fieldName switch
			{
				"NYMiscellaneousDomainWSServiceURL" => 0, 
				"NYPersonDomainWSServiceURL" => 1, 
				"NYPropertyDomainWSServiceURL" => 2, 
				"NYRegistrationDomainWSServiceURL" => 3, 
				"NYResponseWSServiceURL" => 4, 
				"NYResponseWSServicePort" => 5, 
				"NetworkCredentialName" => 6, 
				"NetworkCredentialPassword" => 7, 
				"CertificateID" => 8, 
				"NextCorrelationId" => 9, 
				"DelayTime" => 10, 
				"AutoDriverLookup" => 11, 
				"AutoImageLookup" => 12, 
				"Filler" => 13, 
				_ => -1, 
			};
		}

		/// <summary>
		/// Zero-based offset of each field, equal to the previous start plus the previous length;
		/// for example, field 6 starts at 750 + 8 = 758. Unknown numbers return 0, the same as
		/// field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => 0, 
				1 => 150, 
				2 => 300, 
				3 => 450, 
				4 => 600, 
				5 => 750, 
				6 => 758, 
				7 => 828, 
				8 => 868, 
				9 => 908, 
				10 => 918, 
				11 => 920, 
				12 => 921, 
				13 => 922, 
				_ => 0, 
			};
		}

		public short tFieldLength(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => 150, 
				1 => 150, 
				2 => 150, 
				3 => 150, 
				4 => 150, 
				5 => 8, 
				6 => 70, 
				7 => 40, 
				8 => 40, 
				9 => 10, 
				10 => 2, 
				11 => 1, 
				12 => 1, 
				13 => 50, 
				_ => 0, 
			};
		}

		public string tGetFieldValue(short fieldNumber)
		{
			return fieldNumber switch
			{
				0 => NYMiscellaneousDomainWSServiceURL, 
				1 => NYPersonDomainWSServiceURL, 
				2 => NYPropertyDomainWSServiceURL, 
				3 => NYRegistrationDomainWSServiceURL, 
				4 => NYResponseWSServiceURL, 
				5 => NYResponseWSServicePort, 
				6 => NetworkCredentialName, 
				7 => NetworkCredentialPassword, 
				8 => CertificateID, 
				9 => NextCorrelationId, 
				10 => DelayTime, 
				11 => AutoDriverLookup, 
				12 => AutoImageLookup, 
				13 => Filler, 
				_ => string.Empty, 
			};
		}

		/// <summary>
		/// Goes through the property setters, so values are capped and trimmed or padded. Unknown
		/// numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
			case 0:
				NYMiscellaneousDomainWSServiceURL = fieldValue;
				break;
			case 1:
				NYPersonDomainWSServiceURL = fieldValue;
				break;
			case 2:
				NYPropertyDomainWSServiceURL = fieldValue;
				break;
			case 3:
				NYRegistrationDomainWSServiceURL = fieldValue;
				break;
			case 4:
				NYResponseWSServiceURL = fieldValue;
				break;
			case 5:
				NYResponseWSServicePort = fieldValue;
				break;
			case 6:
				NetworkCredentialName = fieldValue;
				break;
			case 7:
				NetworkCredentialPassword = fieldValue;
				break;
			case 8:
				CertificateID = fieldValue;
				break;
			case 9:
				NextCorrelationId = fieldValue;
				break;
			case 10:
				DelayTime = fieldValue;
				break;
			case 11:
				AutoDriverLookup = fieldValue;
				break;
			case 12:
				AutoImageLookup = fieldValue;
				break;
			case 13:
				Filler = fieldValue;
				break;
			}
		}

		/// <summary>
		/// With AutoTrimFields off, each field ends up as spaces padded to its width; with it on,
		/// each becomes an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (short num = 0; num < tFieldCount; num++)
			{
				tSetFieldValue(num, string.Empty);
			}
		}

		/// <summary>
		/// Compares types by simple name only. A null source, a different name, or any exception
		/// from the reflection call leaves every field empty, as parsing an empty record does.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Called only for values no longer than fieldLength. Trim removes leading as well as
		/// trailing whitespace.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Reads fieldLength characters at the cursor and advances it; a length of zero or less
		/// takes the rest of the record. For example, on a 972-character record, field 13 reads 50
		/// characters from cursor 923, which then becomes 973 and so -1. A slice that overruns
		/// throws inside Substring and is caught, so the field comes back empty rather than
		/// partial.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string text = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						text = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						text = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return text;
		}

		/// <summary>
		/// Pads the built record to smallestLength only when it is shorter. A record that is
		/// already that long is returned unchanged and is never truncated here.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}
			return result;
		}
	}
}
