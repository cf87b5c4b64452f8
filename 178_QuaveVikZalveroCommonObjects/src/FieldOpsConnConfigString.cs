/*
 * Holds eleven connection settings as one fixed-width record of 396 characters and converts
 * between that record and separate string properties. Each property setter cuts its value to the
 * field's width, then either pads it with spaces or trims it, depending on AutoTrimFields. The
 * tRecBuffer getter pads the values to their widths and joins them in index order. Its setter
 * splits a record in the same order with a 1-based cursor kept in instance fields, which
 * PrepGetField must reset before any GetField call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The six switches for name, index, offset, width, get and set must agree with each other,
	/// with _fieldCount and with _fixedRecordLength.
	/// </summary>
	[Serializable]
	public class FieldOpsConnConfigString : IDisposable, IZalveroCommonObject
	{
		#region Private Fields

		private bool _disposed;
		/// <summary>
		/// Sum of the widths: 1 + 5 + 5 + 3 × 25 + 10 + 50 + 150 + 50 + 50 = 396. Longer output is
		/// not cut to this length.
		/// </summary>
		private short _fixedRecordLength = 396;
		/// <summary>
		/// Bound for every per-field loop, covering indexes 0 to 10.
		/// </summary>
		private int _fieldCount = 11;
		private bool _autoTrimFields;
		private string _enableGeoCodeYN = string.Empty;
		private string _pollInterval = string.Empty;
		private string _existenceCheckInterval = string.Empty;
		private string _policeAgencyID = string.Empty;
		private string _fireAgencyID = string.Empty;
		private string _eMSAgencyID = string.Empty;
		private string _logLevel = string.Empty;
		private string _certName = string.Empty;
		private string _uRL = string.Empty;
		private string _certPassword = string.Empty;
		private string _googleAPIKey = string.Empty;
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position; -1 after the end or after a failed read, which makes all later
		/// fields empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region Public Properties - Auto-trim

		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// Rebuilds and reparses the record so each stored value is re-run through its
				// setter under the new trimming mode; the flag must be set first.
				tRecBuffer = tRecBuffer;
			}
			get { return _autoTrimFields; }
		}

		#endregion

		#region Public Properties - Layout

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		#endregion

		#region Public Properties - Buffered Fields

		public string tRecBuffer
		{
			set
			{
				PrepGetField(value);
				// ReSharper disable RedundantBaseQualifier
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Fields are read back to back. Example: a 100-character record fills
						// fields 0 to 6, which end at character 96; the 50-character read for
						// field 7 fails, and fields 7 to 10 come back empty.
						tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
				// ReSharper restore RedundantBaseQualifier
			}
			get
			{
				// ReSharper disable RedundantBaseQualifier
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Each value is padded to its width, so every field fills its slot and the
						// result is 396 characters.
						AddToRecord(tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// ReSharper restore RedundantBaseQualifier
				return GetRecord(tFixedRecLen);
			}
		}

		#endregion

		#region Public Properties - Header Fields

		/// <summary>
		/// Same pattern for every field: a value over the width is cut without trimming, and
		/// anything else is padded or trimmed by GetAutoTrimmedField. A null value throws.
		/// </summary>
		public string EnableGeoCodeYN
		{
			set
			{
				if (value.Length > 1)
				{
					_enableGeoCodeYN = value.Substring(0, 1);
				}
				else
				{
					_enableGeoCodeYN = GetAutoTrimmedField(value, 1);
				}
			}
			get { return _enableGeoCodeYN; }
		}

		/// <summary>
		/// Kept as text of up to 5 characters; no numeric check is made here.
		/// </summary>
		public string PollInterval
		{
			set
			{
				if (value.Length > 5)
				{
					_pollInterval = value.Substring(0, 5);
				}
				else
				{
					_pollInterval = GetAutoTrimmedField(value, 5);
				}
			}
			get { return _pollInterval; }
		}

		public string ExistenceCheckInterval
		{
			set
			{
				if (value.Length > 5)
				{
					_existenceCheckInterval = value.Substring(0, 5);
				}
				else
				{
					_existenceCheckInterval = GetAutoTrimmedField(value, 5);
				}
			}
			get { return _existenceCheckInterval; }
		}

		public string PoliceAgencyID
		{
			set
			{
				if (value.Length > 25)
				{
					_policeAgencyID = value.Substring(0, 25);
				}
				else
				{
					_policeAgencyID = GetAutoTrimmedField(value, 25);
				}
			}
			get { return _policeAgencyID; }
		}

		public string FireAgencyID
		{
			set
			{
				if (value.Length > 25)
				{
					_fireAgencyID = value.Substring(0, 25);
				}
				else
				{
					_fireAgencyID = GetAutoTrimmedField(value, 25);
				}
			}
			get { return _fireAgencyID; }
		}

		public string EMSAgencyID
		{
			set
			{
				if (value.Length > 25)
				{
					_eMSAgencyID = value.Substring(0, 25);
				}
				else
				{
					_eMSAgencyID = GetAutoTrimmedField(value, 25);
				}
			}
			get { return _eMSAgencyID; }
		}

		public string LogLevel
		{
			set
			{
				if (value.Length > 10)
				{
					_logLevel = value.Substring(0, 10);
				}
				else
				{
					_logLevel = GetAutoTrimmedField(value, 10);
				}
			}
			get { return _logLevel; }
		}

		public string CertName
		{
			set
			{
				if (value.Length > 50)
				{
					_certName = value.Substring(0, 50);
				}
				else
				{
					_certName = GetAutoTrimmedField(value, 50);
				}
			}
			get { return _certName; }
		}

		public string URL
		{
			set
			{
				// The widest field: a longer value is cut at 150 characters without any signal,
				// and the cut value is what the record carries.
				if (value.Length > 150)
				{
					_uRL = value.Substring(0, 150);
				}
				else
				{
					_uRL = GetAutoTrimmedField(value, 150);
				}
			}
			get { return _uRL; }
		}

		public string CertPassword
		{
			set
			{
				if (value.Length > 50)
				{
					_certPassword = value.Substring(0, 50);
				}
				else
				{
					_certPassword = GetAutoTrimmedField(value, 50);
				}
			}
			get { return _certPassword; }
		}

		public string GoogleAPIKey
		{
			set
			{
				if (value.Length > 50)
				{
					_googleAPIKey = value.Substring(0, 50);
				}
				else
				{
					_googleAPIKey = GetAutoTrimmedField(value, 50);
				}
			}
			get { return _googleAPIKey; }
		}

		#endregion

		#region Constructor / Destructor / Dispose(s)

		public FieldOpsConnConfigString()
		{

		}

		public void Dispose()
		{
			// Only marks the instance as disposed; a second call changes nothing.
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

		#endregion

		#region Public Methods - Layout

		public string tFieldName(short fieldNumber)
		{
			string tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = "EnableGeoCodeYN";
					break;
				case 1:
					tReturn = "PollInterval";
					break;
				case 2:
					tReturn = "ExistenceCheckInterval";
					break;
				case 3:
					tReturn = "PoliceAgencyID";
					break;
				case 4:
					tReturn = "FireAgencyID";
					break;
				case 5:
					tReturn = "EMSAgencyID";
					break;
				case 6:
					tReturn = "LogLevel";
					break;
				case 7:
					tReturn = "CertName";
					break;
				case 8:
					tReturn = "URL";
					break;
				case 9:
					tReturn = "CertPassword";
					break;
				case 10:
					tReturn = "GoogleAPIKey";
					break;
				default:
					tReturn = string.Empty;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Exact, case-sensitive match; an unknown or null name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short tReturn;
			switch (fieldName)
			{
				case "EnableGeoCodeYN":
					tReturn = 0;
					break;
				case "PollInterval":
					tReturn = 1;
					break;
				case "ExistenceCheckInterval":
					tReturn = 2;
					break;
				case "PoliceAgencyID":
					tReturn = 3;
					break;
				case "FireAgencyID":
					tReturn = 4;
					break;
				case "EMSAgencyID":
					tReturn = 5;
					break;
				case "LogLevel":
					tReturn = 6;
					break;
				case "CertName":
					tReturn = 7;
					break;
				case "URL":
					tReturn = 8;
					break;
				case "CertPassword":
					tReturn = 9;
					break;
				case "GoogleAPIKey":
					tReturn = 10;
					break;
				default:
					tReturn = -1;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Zero-based offsets, each being the previous offset plus the previous width; for example,
		/// field 8 starts at 96 + 50 = 146. Unknown indexes also return 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = 0;
					break;
				case 1:
					tReturn = 1;
					break;
				case 2:
					tReturn = 6;
					break;
				case 3:
					tReturn = 11;
					break;
				case 4:
					tReturn = 36;
					break;
				case 5:
					tReturn = 61;
					break;
				case 6:
					tReturn = 86;
					break;
				case 7:
					tReturn = 96;
					break;
				case 8:
					tReturn = 146;
					break;
				case 9:
					tReturn = 296;
					break;
				case 10:
					tReturn = 346;
					break;
				default:
					tReturn = 0;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Widths used for both parsing and building; each must equal the cut width in the matching
		/// setter. Unknown indexes return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = 1;
					break;
				case 1:
					tReturn = 5;
					break;
				case 2:
					tReturn = 5;
					break;
				case 3:
					tReturn = 25;
					break;
				case 4:
					tReturn = 25;
					break;
				case 5:
					tReturn = 25;
					break;
				case 6:
					tReturn = 10;
					break;
				case 7:
					tReturn = 50;
					break;
				case 8:
					tReturn = 150;
					break;
				case 9:
					tReturn = 50;
					break;
				case 10:
					tReturn = 50;
					break;
				default:
					tReturn = 0;
					break;
			}
			return tReturn;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			string tReturn;
			switch (fieldNumber)
			{
				case 0:
					tReturn = EnableGeoCodeYN;
					break;
				case 1:
					tReturn = PollInterval;
					break;
				case 2:
					tReturn = ExistenceCheckInterval;
					break;
				case 3:
					tReturn = PoliceAgencyID;
					break;
				case 4:
					tReturn = FireAgencyID;
					break;
				case 5:
					tReturn = EMSAgencyID;
					break;
				case 6:
					tReturn = LogLevel;
					break;
				case 7:
					tReturn = CertName;
					break;
				case 8:
					tReturn = URL;
					break;
				case 9:
					tReturn = CertPassword;
					break;
				case 10:
					tReturn = GoogleAPIKey;
					break;
				default:
					tReturn = string.Empty;
					break;
			}
			return tReturn;
		}

		/// <summary>
		/// Assigns through the properties so the width rules apply; indexes outside 0 to 10 are
		/// ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					EnableGeoCodeYN = fieldValue;
					break;
				case 1:
					PollInterval = fieldValue;
					break;
				case 2:
					ExistenceCheckInterval = fieldValue;
					break;
				case 3:
					PoliceAgencyID = fieldValue;
					break;
				case 4:
					FireAgencyID = fieldValue;
					break;
				case 5:
					EMSAgencyID = fieldValue;
					break;
				case 6:
					LogLevel = fieldValue;
					break;
				case 7:
					CertName = fieldValue;
					break;
				case 8:
					URL = fieldValue;
					break;
				case 9:
					CertPassword = fieldValue;
					break;
				case 10:
					GoogleAPIKey = fieldValue;
					break;
			}
		}

		#endregion

		#region Public Methods - Actions

		/// <summary>
		/// With trimming off, cleared fields hold spaces of their width (field 8 holds 150); with
		/// trimming on, they hold empty strings.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies only the source's record string, not its trimming flag. A null source, a
		/// differently named type or any failure leaves every field cleared.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						var tFieldVal = GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						tRecBuffer = (string)tFieldVal;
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

		#endregion

		#region Private Methods - Formatting

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Example with width 5: "30" becomes "30   " when trimming is off and stays "30" when
			// it is on.
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		#endregion

		#region Private Methods - Parsing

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

		private string GetField(short fieldLength)
		{
			var tField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when fewer than fieldLength characters remain, so the catch drops
						// a partial last field rather than returning a fragment.
						tField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reading up to exactly the last character also ends parsing; after field
						// 10 of a 396-character record, the cursor is 397.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tField;
		}

		private string GetRecord(short smallestLength)
		{
			string tReturn;
			// Pads only a record shorter than smallestLength; longer ones are returned unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tReturn = _recordToBuild;
				}
			}
			else
			{
				tReturn = _recordToBuild;
			}
			return tReturn;
		}

		#endregion
	}
}
