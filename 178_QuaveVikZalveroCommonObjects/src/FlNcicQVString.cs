/*
 * Keeps twelve text fields and converts them to and from one fixed-width record of 131 characters.
 * The tRecBuffer getter walks indexes 0 to 11, pads each value to its width from tFieldLength and
 * concatenates the results. The tRecBuffer setter slices an incoming string with a cursor and
 * hands each slice to the matching property setter through tSetFieldValue. The setters cap each
 * value at its width and then trim or pad it depending on AutoTrimFields. Reading the record must
 * go through PrepAddToRecord before AddToRecord, and parsing must go through PrepGetField before
 * GetField, because both paths work on shared scratch fields.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class FlNcicQVString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// 131 = 4+9+10+10+10+2+20+24+20+20+1+1, the widths in tFieldLength; a built record has
		/// this length whenever each value fits its width.
		/// </summary>
		private short _fixedRecordLength = 131;
		private bool _disposed;
		/// <summary>
		/// Loop bound for the index-based members, which handle indexes 0 to 11.
		/// </summary>
		private int _fieldCount = 12;
		private string _msgKey = String.Empty;
		private string _senderOri = String.Empty;
		private string _ncicNumber = String.Empty;
		private string _fcicProcessNumber = String.Empty;
		private string _licPlateNumber = String.Empty;
		private string _licPlateState = String.Empty;
		private string _vin = String.Empty;
		private string _vehMake = String.Empty;
		private string _ownerAppliedNumber = String.Empty;
		private string _serialNumber = String.Empty;
		private string _imageIndicator = String.Empty;
		private string _relatedSearchHit = String.Empty;
		private bool _autoTrimFields;
		/// <summary>
		/// Cursor state for parsing: the source string and the 1-based start of the next field,
		/// with -1 marking that nothing is left to read.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so that every value is stored again under the new
				// setting; for example, a Vin of ABC becomes ABC plus 17 spaces once trimming is
				// switched off.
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
					// tFieldName never returns VarPortion, so every field is padded to its width
					// and appended as is.
					if (this.tFieldName(lfIdx) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(lfIdx).PadRight(Convert.ToInt32(this.tFieldLength(lfIdx))), -1);
					}
					else if (this.tFieldName(lfIdx) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(lfIdx), -1);
					}
				}
				// Short builds are padded to 131 characters; longer ones are left as they are.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// A 40-character string fills MsgKey, SenderOri, NcicNumber and FcicProcessNumber,
				// which end at 33. LicPlateNumber needs characters 34 to 43, so it and all later
				// fields come back empty.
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
				// A value longer than 4 keeps its first 4 characters without trimming; shorter or
				// equal values go to GetAutoTrimmedField. A null value throws at the Length check.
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

		public string NcicNumber
		{
			get { return _ncicNumber; }
			set
			{
				if (value.Length > 10)
				{
					_ncicNumber = value.Substring(0, 10);
				}
				else
				{
					_ncicNumber = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string FcicProcessNumber
		{
			get { return _fcicProcessNumber; }
			set
			{
				if (value.Length > 10)
				{
					_fcicProcessNumber = value.Substring(0, 10);
				}
				else
				{
					_fcicProcessNumber = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string LicPlateNumber
		{
			get { return _licPlateNumber; }
			set
			{
				if (value.Length > 10)
				{
					_licPlateNumber = value.Substring(0, 10);
				}
				else
				{
					_licPlateNumber = this.GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string LicPlateState
		{
			get { return _licPlateState; }
			set
			{
				if (value.Length > 2)
				{
					_licPlateState = value.Substring(0, 2);
				}
				else
				{
					_licPlateState = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Vin
		{
			get { return _vin; }
			set
			{
				if (value.Length > 20)
				{
					_vin = value.Substring(0, 20);
				}
				else
				{
					_vin = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string VehMake
		{
			get { return _vehMake; }
			set
			{
				if (value.Length > 24)
				{
					_vehMake = value.Substring(0, 24);
				}
				else
				{
					_vehMake = this.GetAutoTrimmedField(value, 24);
				}
			}
		}

		public string OwnerAppliedNumber
		{
			get { return _ownerAppliedNumber; }
			set
			{
				if (value.Length > 20)
				{
					_ownerAppliedNumber = value.Substring(0, 20);
				}
				else
				{
					_ownerAppliedNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string SerialNumber
		{
			get { return _serialNumber; }
			set
			{
				if (value.Length > 20)
				{
					_serialNumber = value.Substring(0, 20);
				}
				else
				{
					_serialNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string ImageIndicator
		{
			get { return _imageIndicator; }
			set
			{
				// Single-character field: a longer value keeps only its first character, and an
				// empty value becomes one space unless trimming is on.
				if (value.Length > 1)
				{
					_imageIndicator = value.Substring(0, 1);
				}
				else
				{
					_imageIndicator = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RelatedSearchHit
		{
			get { return _relatedSearchHit; }
			set
			{
				if (value.Length > 1)
				{
					_relatedSearchHit = value.Substring(0, 1);
				}
				else
				{
					_relatedSearchHit = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public FlNcicQVString()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Records that disposal ran; there is nothing to release.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Index-to-name lookup; an unknown index gives an empty string.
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
						return "NcicNumber";

					}
				case 3:
					{
						return "FcicProcessNumber";

					}
				case 4:
					{
						return "LicPlateNumber";

					}
				case 5:
					{
						return "LicPlateState";

					}
				case 6:
					{
						return "Vin";

					}
				case 7:
					{
						return "VehMake";

					}
				case 8:
					{
						return "OwnerAppliedNumber";

					}
				case 9:
					{
						return "SerialNumber";

					}
				case 10:
					{
						return "ImageIndicator";

					}
				case 11:
					{
						return "RelatedSearchHit";

					}
				default:
					{
						return String.Empty;

					}
			}
		}

		/// <summary>
		/// Name-to-index lookup, case-sensitive; an unknown name gives -1.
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
				case "NcicNumber":
					{
						return 2;

					}
				case "FcicProcessNumber":
					{
						return 3;

					}
				case "LicPlateNumber":
					{
						return 4;

					}
				case "LicPlateState":
					{
						return 5;

					}
				case "Vin":
					{
						return 6;

					}
				case "VehMake":
					{
						return 7;

					}
				case "OwnerAppliedNumber":
					{
						return 8;

					}
				case "SerialNumber":
					{
						return 9;

					}
				case "ImageIndicator":
					{
						return 10;

					}
				case "RelatedSearchHit":
					{
						return 11;

					}
				default:
					{
						return -1;

					}
			}
		}

		/// <summary>
		/// Offsets are 0-based running sums of the widths; for example, VehMake starts at 65, which
		/// is Vin's start of 45 plus its width of 20. An unknown index gives 0.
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
						return 23;

					}
				case 4:
					{
						return 33;

					}
				case 5:
					{
						return 43;

					}
				case 6:
					{
						return 45;

					}
				case 7:
					{
						return 65;

					}
				case 8:
					{
						return 89;

					}
				case 9:
					{
						return 109;

					}
				case 10:
					{
						return 129;

					}
				case 11:
					{
						return 130;

					}
				default:
					{
						return 0;

					}
			}
		}

		/// <summary>
		/// These widths set both the padding when building and the slice sizes when parsing; an
		/// unknown index gives 0.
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
						return 10;

					}
				case 3:
					{
						return 10;

					}
				case 4:
					{
						return 10;

					}
				case 5:
					{
						return 2;

					}
				case 6:
					{
						return 20;

					}
				case 7:
					{
						return 24;

					}
				case 8:
					{
						return 20;

					}
				case 9:
					{
						return 20;

					}
				case 10:
					{
						return 1;

					}
				case 11:
					{
						return 1;

					}
				default:
					{
						return 0;

					}
			}
		}

		/// <summary>
		/// Returns the stored value, which is already padded unless trimming is on; an unknown
		/// index gives an empty string.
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
						return this.NcicNumber;

					}
				case 3:
					{
						return this.FcicProcessNumber;

					}
				case 4:
					{
						return this.LicPlateNumber;

					}
				case 5:
					{
						return this.LicPlateState;

					}
				case 6:
					{
						return this.Vin;

					}
				case 7:
					{
						return this.VehMake;

					}
				case 8:
					{
						return this.OwnerAppliedNumber;

					}
				case 9:
					{
						return this.SerialNumber;

					}
				case 10:
					{
						return this.ImageIndicator;

					}
				case 11:
					{
						return this.RelatedSearchHit;

					}
				default:
					{
						return String.Empty;

					}
			}
		}

		/// <summary>
		/// Routes through the setters so each value is capped and then trimmed or padded; an index
		/// outside 0 to 11 does nothing.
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
						this.NcicNumber = fieldValue;
						break;

					}
				case 3:
					{
						this.FcicProcessNumber = fieldValue;
						break;

					}
				case 4:
					{
						this.LicPlateNumber = fieldValue;
						break;

					}
				case 5:
					{
						this.LicPlateState = fieldValue;
						break;

					}
				case 6:
					{
						this.Vin = fieldValue;
						break;

					}
				case 7:
					{
						this.VehMake = fieldValue;
						break;

					}
				case 8:
					{
						this.OwnerAppliedNumber = fieldValue;
						break;

					}
				case 9:
					{
						this.SerialNumber = fieldValue;
						break;

					}
				case 10:
					{
						this.ImageIndicator = fieldValue;
						break;

					}
				case 11:
					{
						this.RelatedSearchHit = fieldValue;
						break;

					}
			}
		}

		/// <summary>
		/// Sets every field to empty through its setter, so each field becomes spaces of its width,
		/// or an empty string when trimming is on.
		/// </summary>
		public void tClearRec()
		{
			for (short lfIdx = 0; lfIdx <= this.tFieldCount - 1; lfIdx++)
			{
				this.tSetFieldValue(lfIdx, String.Empty);
			}
		}

		/// <summary>
		/// Parses the record of another instance whose type has the same simple name; in every
		/// other case, including a null source or any exception, all fields end up cleared.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, so a type with this name in another
					// namespace passes here, then GetValue rejects it and the catch clears the
					// record.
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
		/// Applies only to values that fit their width: trim when AutoTrimFields is on, otherwise
		/// pad with spaces to the width.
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
		/// Pads when given a positive length; otherwise appends the piece unchanged.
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

		private void PrepGetField(string entireRecord)
		{
			// Resets the cursor to position 1, which GetField turns into the 0-based start index
			// 0.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Cuts fieldLength characters at the cursor, or the whole remainder when fieldLength is
		/// not positive, then advances the cursor or stops it at -1.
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
						// Consuming the last character stops the cursor: after RelatedSearchHit in
						// a 131-character record, the cursor is 132.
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
				// Too few characters left, or a null record: return an empty field and stop, so
				// every later field is empty as well.
				_nextStartField = -1;
				return String.Empty;
			}

			return returnedField;
		}

		/// <summary>
		/// Never shortens the built record; it only pads it up to smallestLength when that value is
		/// positive and larger than the current length.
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
