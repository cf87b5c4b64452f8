/*
 * Converts between one fixed-width 1000-character text record and 22 string properties. The
 * tRecBuffer getter pads each property to its width from tFieldLength and joins them in
 * field-number order. Its setter walks the incoming string with a shared cursor, cutting one slice
 * per field and passing it through the matching property setter. Each property setter truncates
 * overlong input to the field width; otherwise it pads or trims the value, depending on
 * AutoTrimFields. The index-based accessors let callers walk the layout generically by field
 * number 0 to 21.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Runtime serialization of this type includes every instance field, including the parse and
	/// build buffers declared near the end.
	/// </summary>
	[Serializable()]
	public class TruckBusNJ : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// The widths in tFieldLength add up to exactly 1000 (2+20+2+…+4+844), so a fully built
		/// record fills this length with nothing left over.
		/// </summary>
		private readonly Int16 _fixedRecordLength = 1000;
		/// <summary>
		/// Must equal the number of cases (0 to 21) in each switch below, because tRecBuffer and
		/// tClearRec loop from 0 to tFieldCount - 1.
		/// </summary>
		private readonly int _fieldCount = 22;

		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			// Assigning tRecBuffer to itself builds the record from the current values and parses
			// it back, so every stored field is re-normalized under the new flag. With the flag
			// set, a 40-wide "AB" plus 38 spaces becomes "AB"; with it cleared, "AB" gets padded
			// back out. The flag must be stored before this round trip.
			get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Each backing field holds the value as its property setter normalized it; the initial
		/// empty strings stay unpadded until first assignment.
		/// </summary>
		private string _dataVersion = string.Empty;
		private string _accidentNum = string.Empty;
		private string _vehNum = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;
		private string _cargoBodyType = string.Empty;
		private string _numberOfAxles = string.Empty;
		private string _oversizeOverweight = string.Empty;
		private string _carrierUS_DOT = string.Empty;
		private string _carrierICC = string.Empty;
		private string _carrierName = string.Empty;
		private string _vehicleGVWR = string.Empty;
		private string _hazmatPlacard = string.Empty;
		private string _placardFourDigit = string.Empty;
		private string _placardOneDigit = string.Empty;
		private string _hazmatReleased = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _createdTime = string.Empty;
		private string _filler1 = string.Empty;

		public string tRecBuffer
		{
			get
			{
				// Resets the build buffer so each read starts from an empty record.
				PrepAddToRecord();
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					// None of the names returned by tFieldName is "VarPortion", so every field
					// takes this fixed-width branch.
					if (tFieldName(i) != "VarPortion")
					{
						// Padding here restores full width even when AutoTrimFields has stored
						// trimmed values, so each value lands at the offset given by
						// tFieldStartPosition.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Passes 1000 as the minimum length; GetRecord pads a shorter build up to it.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Puts the cursor back at position 1 before the fields are sliced in order.
				PrepGetField(value);
				for (Int16 i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Slices in the same order and widths the getter writes, so building and
						// then parsing returns the same values.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public TruckBusNJ()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the _disposed flag changes; a second call finds it set and does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		public String tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DataVersion";
				case 1:
					return "AccidentNum";
				case 2:
					return "VehNum";
				case 3:
					return "ModifiedDate";
				case 4:
					return "ModifiedID";
				case 5:
					return "CreatedDate";
				case 6:
					return "CreatedID";
				case 7:
					return "Filler";
				case 8:
					return "CargoBodyType";
				case 9:
					return "NumberOfAxles";
				case 10:
					return "OversizeOverweight";
				case 11:
					return "CarrierUS_DOT";
				case 12:
					return "CarrierICC";
				case 13:
					return "CarrierName";
				case 14:
					return "VehicleGVWR";
				case 15:
					return "HazmatPlacard";
				case 16:
					return "PlacardFourDigit";
				case 17:
					return "PlacardOneDigit";
				case 18:
					return "HazmatReleased";
				case 19:
					return "ModifiedTime";
				case 20:
					return "CreatedTime";
				case 21:
					return "Filler1";
				// Field numbers outside 0 to 21 give an empty name.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive; any other string returns -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DataVersion":
					return 0;
				case "AccidentNum":
					return 1;
				case "VehNum":
					return 2;
				case "ModifiedDate":
					return 3;
				case "ModifiedID":
					return 4;
				case "CreatedDate":
					return 5;
				case "CreatedID":
					return 6;
				case "Filler":
					return 7;
				case "CargoBodyType":
					return 8;
				case "NumberOfAxles":
					return 9;
				case "OversizeOverweight":
					return 10;
				case "CarrierUS_DOT":
					return 11;
				case "CarrierICC":
					return 12;
				case "CarrierName":
					return 13;
				case "VehicleGVWR":
					return 14;
				case "HazmatPlacard":
					return 15;
				case "PlacardFourDigit":
					return 16;
				case "PlacardOneDigit":
					return 17;
				case "HazmatReleased":
					return 18;
				case "ModifiedTime":
					return 19;
				case "CreatedTime":
					return 20;
				case "Filler1":
					return 21;
				default:
					return -1;

			}

		}

		/// <summary>
		/// Offsets are zero-based, and each equals the previous start plus the previous length:
		/// field 13 starts at 95 = 87 + 8.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			{
				switch (fieldNumber)
				{
					case 0:
						return 0;
					case 1:
						return 2;
					case 2:
						return 22;
					case 3:
						return 24;
					case 4:
						return 32;
					case 5:
						return 39;
					case 6:
						return 47;
					case 7:
						return 54;
					case 8:
						return 75;
					case 9:
						return 76;
					case 10:
						return 78;
					case 11:
						return 79;
					case 12:
						return 87;
					case 13:
						return 95;
					case 14:
						return 135;
					case 15:
						return 141;
					case 16:
						return 142;
					case 17:
						return 146;
					case 18:
						return 147;
					case 19:
						return 148;
					case 20:
						return 152;
					case 21:
						return 156;
					// Unknown numbers return 0, the same as field 0.
					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// Unknown field numbers return 0; tRecBuffer then pads the empty value to nothing.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 20;
				case 2:
					return 2;
				case 3:
					return 8;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 7;
				case 7:
					return 21;
				case 8:
					return 1;
				case 9:
					return 2;
				case 10:
					return 1;
				case 11:
					return 8;
				case 12:
					return 8;
				case 13:
					return 40;
				case 14:
					return 6;
				case 15:
					return 1;
				case 16:
					return 4;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 4;
				case 20:
					return 4;
				case 21:
					return 844;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Reads through the public properties, so the value comes back as stored, either padded or
		/// trimmed.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.DataVersion;
				case 1:
					return this.AccidentNum;
				case 2:
					return this.VehNum;
				case 3:
					return this.ModifiedDate;
				case 4:
					return this.ModifiedID;
				case 5:
					return this.CreatedDate;
				case 6:
					return this.CreatedID;
				case 7:
					return this.Filler;
				case 8:
					return this.CargoBodyType;
				case 9:
					return this.NumberOfAxles;
				case 10:
					return this.OversizeOverweight;
				case 11:
					return this.CarrierUS_DOT;
				case 12:
					return this.CarrierICC;
				case 13:
					return this.CarrierName;
				case 14:
					return this.VehicleGVWR;
				case 15:
					return this.HazmatPlacard;
				case 16:
					return this.PlacardFourDigit;
				case 17:
					return this.PlacardOneDigit;
				case 18:
					return this.HazmatReleased;
				case 19:
					return this.ModifiedTime;
				case 20:
					return this.CreatedTime;
				case 21:
					return this.Filler1;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Field numbers outside 0 to 21 are silently ignored. A null value throws in the property
		/// setter when it reads value.Length.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.DataVersion = fieldValue;
					break;
				case 1:
					this.AccidentNum = fieldValue;
					break;
				case 2:
					this.VehNum = fieldValue;
					break;
				case 3:
					this.ModifiedDate = fieldValue;
					break;
				case 4:
					this.ModifiedID = fieldValue;
					break;
				case 5:
					this.CreatedDate = fieldValue;
					break;
				case 6:
					this.CreatedID = fieldValue;
					break;
				case 7:
					this.Filler = fieldValue;
					break;
				case 8:
					this.CargoBodyType = fieldValue;
					break;
				case 9:
					this.NumberOfAxles = fieldValue;
					break;
				case 10:
					this.OversizeOverweight = fieldValue;
					break;
				case 11:
					this.CarrierUS_DOT = fieldValue;
					break;
				case 12:
					this.CarrierICC = fieldValue;
					break;
				case 13:
					this.CarrierName = fieldValue;
					break;
				case 14:
					this.VehicleGVWR = fieldValue;
					break;
				case 15:
					this.HazmatPlacard = fieldValue;
					break;
				case 16:
					this.PlacardFourDigit = fieldValue;
					break;
				case 17:
					this.PlacardOneDigit = fieldValue;
					break;
				case 18:
					this.HazmatReleased = fieldValue;
					break;
				case 19:
					this.ModifiedTime = fieldValue;
					break;
				case 20:
					this.CreatedTime = fieldValue;
					break;
				case 21:
					this.Filler1 = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (Int16 i = 0; i <= tFieldCount - 1; i++)
			{
				// Each field becomes spaces of its full width, or "" when AutoTrimFields is set,
				// because "" goes through GetAutoTrimmedField.
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies a record through its 1000-character text form rather than field by field, so the
		/// target's own AutoTrimFields setting applies to the copied values.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short Type.Name is compared; the namespace is not checked.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer through reflection and parses it into this
						// instance, so the two objects end up with equal but separately stored
						// field values.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// An empty buffer makes the first GetField throw inside its own catch, so
						// every field receives "" and is cleared as in tClearRec.
						this.tRecBuffer = string.Empty;
					}

				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch (Exception)
			{
				// Any failure, including one thrown by reflection, leaves this record cleared and
				// does not reach the caller.
				tRecBuffer = string.Empty;
			}
		}

		public string DataVersion
		{
			get { return _dataVersion; }
			set
			{
				// An overlong value keeps its first 2 characters as-is and is never trimmed, even
				// with AutoTrimFields set: " 7X" becomes " 7". All 22 setters follow this pattern
				// with their own width.
				if (value.Length > 2)
				{
					_dataVersion = value.Substring(0, 2);
				}
				else
				{
					_dataVersion = GetAutoTrimmedField(value, 2);
				}

			}
		}
		public string AccidentNum
		{
			get { return _accidentNum; }
			set
			{
				if (value.Length > 20)
				{
					_accidentNum = value.Substring(0, 20);
				}
				else
				{
					_accidentNum = GetAutoTrimmedField(value, 20);
				}

			}
		}
		public string VehNum
		{
			get { return _vehNum; }
			set
			{
				if (value.Length > 2)
				{
					_vehNum = value.Substring(0, 2);
				}
				else
				{
					_vehNum = GetAutoTrimmedField(value, 2);
				}

			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}

			}
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}

			}
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}

			}
		}
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}

			}
		}
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 21)
				{
					_filler = value.Substring(0, 21);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 21);
				}

			}
		}
		public string CargoBodyType
		{
			get { return _cargoBodyType; }
			set
			{
				if (value.Length > 1)
				{
					_cargoBodyType = value.Substring(0, 1);
				}
				else
				{
					_cargoBodyType = GetAutoTrimmedField(value, 1);
				}

			}
		}
		public string NumberOfAxles
		{
			get { return _numberOfAxles; }
			set
			{
				if (value.Length > 2)
				{
					_numberOfAxles = value.Substring(0, 2);
				}
				else
				{
					_numberOfAxles = GetAutoTrimmedField(value, 2);
				}

			}
		}
		public string OversizeOverweight
		{
			get { return _oversizeOverweight; }
			set
			{
				if (value.Length > 1)
				{
					_oversizeOverweight = value.Substring(0, 1);
				}
				else
				{
					_oversizeOverweight = GetAutoTrimmedField(value, 1);
				}

			}
		}
		public string CarrierUS_DOT
		{
			get { return _carrierUS_DOT; }
			set
			{
				if (value.Length > 8)
				{
					_carrierUS_DOT = value.Substring(0, 8);
				}
				else
				{
					_carrierUS_DOT = GetAutoTrimmedField(value, 8);
				}

			}
		}
		public string CarrierICC
		{
			get { return _carrierICC; }
			set
			{
				if (value.Length > 8)
				{
					_carrierICC = value.Substring(0, 8);
				}
				else
				{
					_carrierICC = GetAutoTrimmedField(value, 8);
				}

			}
		}
		public string CarrierName
		{
			get { return _carrierName; }
			set
			{
				if (value.Length > 40)
				{
					_carrierName = value.Substring(0, 40);
				}
				else
				{
					_carrierName = GetAutoTrimmedField(value, 40);
				}

			}
		}
		public string VehicleGVWR
		{
			get { return _vehicleGVWR; }
			set
			{
				if (value.Length > 6)
				{
					_vehicleGVWR = value.Substring(0, 6);
				}
				else
				{
					_vehicleGVWR = GetAutoTrimmedField(value, 6);
				}

			}
		}
		public string HazmatPlacard
		{
			get { return _hazmatPlacard; }
			set
			{
				if (value.Length > 1)
				{
					_hazmatPlacard = value.Substring(0, 1);
				}
				else
				{
					_hazmatPlacard = GetAutoTrimmedField(value, 1);
				}

			}
		}
		public string PlacardFourDigit
		{
			get { return _placardFourDigit; }
			set
			{
				if (value.Length > 4)
				{
					_placardFourDigit = value.Substring(0, 4);
				}
				else
				{
					_placardFourDigit = GetAutoTrimmedField(value, 4);
				}

			}
		}
		public string PlacardOneDigit
		{
			get { return _placardOneDigit; }
			set
			{
				if (value.Length > 1)
				{
					_placardOneDigit = value.Substring(0, 1);
				}
				else
				{
					_placardOneDigit = GetAutoTrimmedField(value, 1);
				}

			}
		}
		public string HazmatReleased
		{
			get { return _hazmatReleased; }
			set
			{
				if (value.Length > 1)
				{
					_hazmatReleased = value.Substring(0, 1);
				}
				else
				{
					_hazmatReleased = GetAutoTrimmedField(value, 1);
				}

			}
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}

			}
		}
		public string Filler1
		{
			get { return _filler1; }
			set
			{
				// Filler1 is the last and widest field, covering offsets 156 to 999, so a record
				// that ends early mostly shortens this value.
				if (value.Length > 844)
				{
					_filler1 = value.Substring(0, 844);
				}
				else
				{
					_filler1 = GetAutoTrimmedField(value, 844);
				}

			}
		}

		/// <summary>
		/// Only reached when the value already fits in fieldLength. Trim strips both ends, so
		/// leading blanks are lost too: "  5" becomes "5", while padding turns it into "  5" plus
		/// trailing spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Cursor and buffers shared by the parse pair (PrepGetField/GetField) and the build trio
		/// (PrepAddToRecord/AddToRecord/GetRecord). The cursor is 1-based, and -1 means the input
		/// is exhausted or a slice failed.
		/// </summary>
		Int16 _nextStartField;
		string _recordToSplit;
		string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
		}
		/// <summary>
		/// A positive length pads here; tRecBuffer always passes -1 and does its padding before
		/// calling.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The position is 1-based, which is why GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		private string GetField(Int16 fieldLength)
		{
			string tempReturnValue = string.Empty;
			try
			{
				// Once the cursor is -1, every remaining field comes back as an empty string
				// without touching the input.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// With a 30-character input, fields 0 to 2 read offsets 0, 2 and 22 and
						// leave the cursor at 25. Field 3 then asks for Substring(24, 8), which
						// runs past the end and throws, so fields 3 to 21 all come back empty.
						tempReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						// For a full 1000-character record, the cursor reaches 1001 after field 21
						// and is marked done. A 24-character input stops cleanly the same way
						// after field 2, without throwing.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes the rest of the string and ends parsing.
						tempReturnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				// The empty string returned here is then padded to spaces by the property setter,
				// unless AutoTrimFields is set.
				_nextStartField = -1;
				return string.Empty;
			}
			return tempReturnValue;
		}

		/// <summary>
		/// Guarantees a minimum length only. A build shorter than smallestLength is padded with
		/// spaces up to it.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string tmpRec = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					tmpRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					tmpRec = _recordToBuild;
			}
			else
			{
				// A build at or over the minimum is returned unchanged, not cut. Because the
				// setters cap every value at its width, tRecBuffer builds exactly 1000 characters.
				tmpRec = _recordToBuild;
			}
			return tmpRec;
		}

	}
}
