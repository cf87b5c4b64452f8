/*
 * Holds fifteen text fields that together make up a fixed-width record of 273 characters, and
 * converts between those fields and the record string. Reading tRecBuffer pads each field to its
 * width and joins the fields in index order. Assigning tRecBuffer cuts the string into consecutive
 * slices of those widths and passes each slice through the matching property setter, which caps
 * its length and then trims or pads it according to AutoTrimFields. The index-based lookups
 * (tFieldName, tFieldLength, tGetFieldValue, tSetFieldValue) drive both loops, so an index must
 * name the same slot in every one of them. Building uses _recordToBuild and parsing uses
 * _recordToSplit with the cursor _nextStartField, and each is reset by its Prep method before use.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class FlNcicQrString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Total record width, equal to the sum of the widths in tFieldLength
		/// (4+9+20+20+30+10+10+9+1+30+30+30+30+10+30 = 273), so reading tRecBuffer yields exactly
		/// this many characters when every stored value fits its width.
		/// </summary>
		private short _fixedRecordLength = 273;
		private bool _disposed;
		/// <summary>
		/// Loop bound for the index-based members, which cover indexes 0 to 14; it has to stay in
		/// step with their switch cases.
		/// </summary>
		private int _fieldCount = 15;
		private string _msgKey = String.Empty;
		private string _senderOri = String.Empty;
		private string _firstName = String.Empty;
		private string _middleName = String.Empty;
		private string _lastName = String.Empty;
		private string _suffixName = String.Empty;
		private string _stateIdNumber = String.Empty;
		private string _fBINumber = String.Empty;
		private string _purpose = String.Empty;
		private string _attention = String.Empty;
		private string _address = String.Empty;
		private string _cityState = String.Empty;
		private string _agencyName = String.Empty;
		private string _zipCode = String.Empty;
		private string _building = String.Empty;
		private bool _autoTrimFields;
		/// <summary>
		/// Parsing state: the string being cut, plus the 1-based position where the next field
		/// starts, which is set to -1 once the string is used up or a cut fails.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Text built up while the tRecBuffer getter runs; PrepAddToRecord clears it on every read.
		/// </summary>
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Assigning the record to itself builds it from the old values and parses it back,
				// so every field passes through its setter again under the new mode. With trimming
				// switched on, a LastName stored as SMITH plus 25 spaces comes back as SMITH; with
				// it switched off, the value comes back padded to 30.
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
				this.PrepAddToRecord();
				for (short lfIdx = 0; lfIdx <= this.tFieldCount - 1; lfIdx++)
				{
					// No index maps to the name VarPortion, so every field takes this branch: it
					// is padded to its width here and appended with -1, so AddToRecord adds no
					// further padding.
					if (this.tFieldName(lfIdx) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(lfIdx).PadRight(Convert.ToInt32(this.tFieldLength(lfIdx))), -1);
					}
					else if (this.tFieldName(lfIdx) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(lfIdx), -1);
					}
				}
				// A build shorter than 273 is padded out; a longer one is returned unchanged.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Fields are cut in index order starting at position 1. For a 100-character
				// string, fields 0 to 5 fit (ending at 93), but StateIdNumber needs characters 94
				// to 103, so it and every later field come back empty and are then trimmed or
				// padded by their setters.
				this.PrepGetField(value);
				for (short lfIdx = 0; lfIdx <= this.tFieldCount - 1; lfIdx++)
				{
					if (this.tFieldName(lfIdx) != "VarPortion")
					{
						this.tSetFieldValue(lfIdx, this.GetField(this.tFieldLength(lfIdx)));
					}
					else if (this.tFieldName(lfIdx) == "VarPortion")
					{
						this.tSetFieldValue(lfIdx, this.GetField(-1));
					}
				}
			}
		}

		public string MsgKey
		{
			get { return _msgKey; }
			set
			{
				// A value longer than 4 keeps its first 4 characters, untrimmed even when
				// AutoTrimFields is on; any other value is trimmed or padded to 4. A null value
				// throws at the Length check.
				if (value.Length > 4)
				{
					_msgKey = value.Substring(0, 4);
				}
				else
				{
					_msgKey = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string SenderOri
		{
			get { return _senderOri; }
			set
			{
				if (value.Length > 9)
				{
					_senderOri = value.Substring(0, 9);
				}
				else
				{
					_senderOri = this.GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string FirstName
		{
			get { return _firstName; }
			set
			{
				// The same cap rule applies with width 20. With trimming on, JOHN followed by 21
				// spaces is cut to 20 characters and keeps 16 of those trailing spaces, because
				// the cut branch skips trimming.
				if (value.Length > 20)
				{
					_firstName = value.Substring(0, 20);
				}
				else
				{
					_firstName = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 20)
				{
					_middleName = value.Substring(0, 20);
				}
				else
				{
					_middleName = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string LastName
		{
			get { return _lastName; }
			set
			{
				if (value.Length > 30)
				{
					_lastName = value.Substring(0, 30);
				}
				else
				{
					_lastName = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string SuffixName
		{
			get { return _suffixName; }
			set
			{
				if (value.Length > 10)
				{
					_suffixName = value.Substring(0, 10);
				}
				else
				{
					_suffixName = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string StateIdNumber
		{
			get { return _stateIdNumber; }
			set
			{
				if (value.Length > 10)
				{
					_stateIdNumber = value.Substring(0, 10);
				}
				else
				{
					_stateIdNumber = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string FBINumber
		{
			get { return _fBINumber; }
			set
			{
				if (value.Length > 9)
				{
					_fBINumber = value.Substring(0, 9);
				}
				else
				{
					_fBINumber = this.GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string Purpose
		{
			get { return _purpose; }
			set
			{
				// Width 1: an empty value becomes a single space, unless trimming is on, in which
				// case it stays empty.
				if (value.Length > 1)
				{
					_purpose = value.Substring(0, 1);
				}
				else
				{
					_purpose = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Attention
		{
			get { return _attention; }
			set
			{
				if (value.Length > 30)
				{
					_attention = value.Substring(0, 30);
				}
				else
				{
					_attention = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string Address
		{
			get { return _address; }
			set
			{
				if (value.Length > 30)
				{
					_address = value.Substring(0, 30);
				}
				else
				{
					_address = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string CityState
		{
			get { return _cityState; }
			set
			{
				if (value.Length > 30)
				{
					_cityState = value.Substring(0, 30);
				}
				else
				{
					_cityState = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string AgencyName
		{
			get { return _agencyName; }
			set
			{
				if (value.Length > 30)
				{
					_agencyName = value.Substring(0, 30);
				}
				else
				{
					_agencyName = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string ZipCode
		{
			get { return _zipCode; }
			set
			{
				if (value.Length > 10)
				{
					_zipCode = value.Substring(0, 10);
				}
				else
				{
					_zipCode = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Building
		{
			get { return _building; }
			set
			{
				if (value.Length > 30)
				{
					_building = value.Substring(0, 30);
				}
				else
				{
					_building = this.GetAutoTrimmedField(value, 30);
				}
			}
		}

		public FlNcicQrString()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the flag; the instance holds just strings and numbers, so nothing is released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps an index to its property name; an index outside 0 to 14 gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return "MsgKey";

					}
				case 1:
					{
						return "SenderOri";

					}
				case 2:
					{
						return "FirstName";

					}
				case 3:
					{
						return "MiddleName";

					}
				case 4:
					{
						return "LastName";

					}
				case 5:
					{
						return "SuffixName";

					}
				case 6:
					{
						return "StateIdNumber";

					}
				case 7:
					{
						return "FBINumber";

					}
				case 8:
					{
						return "Purpose";

					}
				case 9:
					{
						return "Attention";

					}
				case 10:
					{
						return "Address";

					}
				case 11:
					{
						return "CityState";

					}
				case 12:
					{
						return "AgencyName";

					}
				case 13:
					{
						return "ZipCode";

					}
				case 14:
					{
						return "Building";

					}
				default:
					{
						return String.Empty;

					}
			}
		}

		/// <summary>
		/// Reverse of tFieldName. Matching is case-sensitive, and an unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "MsgKey":
					{
						return 0;

					}
				case "SenderOri":
					{
						return 1;

					}
				case "FirstName":
					{
						return 2;

					}
				case "MiddleName":
					{
						return 3;

					}
				case "LastName":
					{
						return 4;

					}
				case "SuffixName":
					{
						return 5;

					}
				case "StateIdNumber":
					{
						return 6;

					}
				case "FBINumber":
					{
						return 7;

					}
				case "Purpose":
					{
						return 8;

					}
				case "Attention":
					{
						return 9;

					}
				case "Address":
					{
						return 10;

					}
				case "CityState":
					{
						return 11;

					}
				case "AgencyName":
					{
						return 12;

					}
				case "ZipCode":
					{
						return 13;

					}
				case "Building":
					{
						return 14;

					}
				default:
					{
						return -1;

					}
			}
		}

		/// <summary>
		/// Zero-based offset of each field, equal to the running sum of the widths before it:
		/// LastName starts at 53 = 4+9+20+20. An unknown index gives 0, the same value as MsgKey.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return 0;

					}
				case 1:
					{
						return 4;

					}
				case 2:
					{
						return 13;

					}
				case 3:
					{
						return 33;

					}
				case 4:
					{
						return 53;

					}
				case 5:
					{
						return 83;

					}
				case 6:
					{
						return 93;

					}
				case 7:
					{
						return 103;

					}
				case 8:
					{
						return 112;

					}
				case 9:
					{
						return 113;

					}
				case 10:
					{
						return 143;

					}
				case 11:
					{
						return 173;

					}
				case 12:
					{
						return 203;

					}
				case 13:
					{
						return 233;

					}
				case 14:
					{
						return 243;

					}
				default:
					{
						return 0;

					}
			}
		}

		/// <summary>
		/// Width of each field, used both to pad when building and as the slice length when
		/// parsing; an unknown index gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return 4;

					}
				case 1:
					{
						return 9;

					}
				case 2:
					{
						return 20;

					}
				case 3:
					{
						return 20;

					}
				case 4:
					{
						return 30;

					}
				case 5:
					{
						return 10;

					}
				case 6:
					{
						return 10;

					}
				case 7:
					{
						return 9;

					}
				case 8:
					{
						return 1;

					}
				case 9:
					{
						return 30;

					}
				case 10:
					{
						return 30;

					}
				case 11:
					{
						return 30;

					}
				case 12:
					{
						return 30;

					}
				case 13:
					{
						return 10;

					}
				case 14:
					{
						return 30;

					}
				default:
					{
						return 0;

					}
			}
		}

		/// <summary>
		/// Returns the stored value, which is shorter than its width when trimming is on; an
		/// unknown index gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						return this.MsgKey;

					}
				case 1:
					{
						return this.SenderOri;

					}
				case 2:
					{
						return this.FirstName;

					}
				case 3:
					{
						return this.MiddleName;

					}
				case 4:
					{
						return this.LastName;

					}
				case 5:
					{
						return this.SuffixName;

					}
				case 6:
					{
						return this.StateIdNumber;

					}
				case 7:
					{
						return this.FBINumber;

					}
				case 8:
					{
						return this.Purpose;

					}
				case 9:
					{
						return this.Attention;

					}
				case 10:
					{
						return this.Address;

					}
				case 11:
					{
						return this.CityState;

					}
				case 12:
					{
						return this.AgencyName;

					}
				case 13:
					{
						return this.ZipCode;

					}
				case 14:
					{
						return this.Building;

					}
				default:
					{
						return String.Empty;

					}
			}
		}

		/// <summary>
		/// Assigns through the property setters so that the cap and the trim-or-pad rule apply; an
		/// index outside 0 to 14 matches no case and is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					{
						this.MsgKey = fieldValue;
						break;

					}
				case 1:
					{
						this.SenderOri = fieldValue;
						break;

					}
				case 2:
					{
						this.FirstName = fieldValue;
						break;

					}
				case 3:
					{
						this.MiddleName = fieldValue;
						break;

					}
				case 4:
					{
						this.LastName = fieldValue;
						break;

					}
				case 5:
					{
						this.SuffixName = fieldValue;
						break;

					}
				case 6:
					{
						this.StateIdNumber = fieldValue;
						break;

					}
				case 7:
					{
						this.FBINumber = fieldValue;
						break;

					}
				case 8:
					{
						this.Purpose = fieldValue;
						break;

					}
				case 9:
					{
						this.Attention = fieldValue;
						break;

					}
				case 10:
					{
						this.Address = fieldValue;
						break;

					}
				case 11:
					{
						this.CityState = fieldValue;
						break;

					}
				case 12:
					{
						this.AgencyName = fieldValue;
						break;

					}
				case 13:
					{
						this.ZipCode = fieldValue;
						break;

					}
				case 14:
					{
						this.Building = fieldValue;
						break;

					}
			}
		}

		/// <summary>
		/// Sends an empty string to every setter, which leaves each field as spaces of its width,
		/// or empty when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short lfIdx = 0; lfIdx <= this.tFieldCount - 1; lfIdx++)
			{
				this.tSetFieldValue(lfIdx, String.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and parsing that
		/// string into this instance. A null source, a type with a different simple name, or any
		/// exception while reading or parsing leaves every field cleared, exactly as parsing an
		/// empty record would.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
						return;
					}
					else
					{
						this.tRecBuffer = String.Empty;
						return;
					}
				}
			}
			catch
			{
			}
			this.tRecBuffer = String.Empty;
		}

		/// <summary>
		/// Used by the setters only for values no longer than the width: trimming strips
		/// surrounding whitespace, and otherwise the value is padded with spaces to the width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();

			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive length pads the piece before appending it; zero or a negative length appends
		/// it as given.
		/// </summary>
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

		/// <summary>
		/// Must run before any GetField call. Positions are 1-based, so the cursor starts at 1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of the given width and moves the cursor past it; a non-positive
		/// width returns the rest of the string. Once the cursor is -1, every call returns an empty
		/// string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnedField = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Ending exactly on the last character also stops the cursor: for a
						// 273-character record, the cursor reaches 274 after Building.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnedField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				// A record that is too short, or a null one, ends up here: this field comes back
				// empty and the cursor stops, so later fields are empty too.
				_nextStartField = -1;
				return String.Empty;
			}

			return returnedField;
		}

		/// <summary>
		/// Pads the built record to smallestLength when it is shorter. It never truncates, and a
		/// non-positive smallestLength leaves the record untouched.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnedRecord = String.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnedRecord = _recordToBuild;
				}
			}
			else
			{
				returnedRecord = _recordToBuild;
			}

			return returnedRecord;
		}
	}
} // End;
