/*
 * Maps a vehicle record to and from a 95-character fixed-width text line of eleven fields. Each
 * field has a number from 0 to 10, and the lookup switches for name, start, length, get and set
 * all use that numbering, so tRecBuffer can walk the fields in order. Reading tRecBuffer pads each
 * value to its width and joins them. Writing it slices the string left to right with a 1-based
 * cursor and passes each slice through the property setters, which cut or pad each value to its
 * width. AutoTrimFields decides whether stored values keep their space padding or are trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class VehicleString : IDisposable, IZalveroCommonObject
	{
		#region Fields

		private bool _disposed;
		/// <summary>
		/// Sum of the eleven field widths (4+4+2+30+3+3+17+2+12+10+8 = 95); GetRecord pads a
		/// shorter built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 95;
		/// <summary>
		/// Must match the number of cases in the switch lookups, since the loops run from index 0
		/// to this value minus one.
		/// </summary>
		private int _fieldCount = 11;
		private string _year = string.Empty;
		private string _make = string.Empty;
		private string _style = string.Empty;
		private string _model = string.Empty;
		private string _color1 = string.Empty;
		private string _color2 = string.Empty;
		private string _vIN = string.Empty;
		private string _regState = string.Empty;
		private string _regNum = string.Empty;
		private string _plateType = string.Empty;
		private string _regExpDate = string.Empty;
		private bool _autoTrimFields;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the record through the getter and setter so every stored value runs
				// through its setter again under the new mode: turning trimming on strips the
				// padding, and turning it off pads values back to width.
				tRecBuffer = tRecBuffer;
			}
		}

		#endregion

		#region C'Tor

		public VehicleString()
		{

		}

		#endregion

		#region Publish Properties

		#region Navigation
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		#endregion

		#region Record
		public string tRecBuffer
		{
			get
			{
				string retVal = string.Empty;
				// Resets the shared build buffer. Each value is padded here to its width, so
				// AddToRecord gets -1 and just appends; setters keep values no longer than their
				// width, so each one lands at its tFieldStartPosition.
				PrepAddToRecord();
				for (short idx = 0; idx <= tFieldCount - 1; idx++)
				{
					if(tFieldName(idx) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(idx).PadRight(tFieldLength(idx)), -1);
					}
					else if(tFieldName(idx) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(idx), -1);
					}
				}

				// A record shorter than 95 is space-padded; with every field at full width the
				// built string is already exactly 95 characters.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// The cursor starts at 1 and is 1-based. A string that is too short yields empty
				// values from the field where it runs out onward: for example, a 50-character
				// string fills fields 0 to 5, which end at 46, while VIN, which needs characters
				// up to 63, and every later field come back empty. Characters past 95 are ignored,
				// and a null string leaves all fields empty.
				PrepGetField(value);
				for (short idx = 0; idx <= tFieldCount - 1; idx++)
				{

					if(tFieldName(idx) != "VarPortion")
					{
						tSetFieldValue(idx, GetField(tFieldLength(idx)));
					}
					else if(tFieldName(idx) == "VarPortion")
					{
						tSetFieldValue(idx, GetField(-1));
					}
				}
			}
		}

		#endregion

		#region Task Record Fields
		public string Year
		{
			get { return _year; }
			set
			{
				// Values up to the width are trimmed or padded according to AutoTrimFields; longer
				// values are cut to their first 4 characters as they are, without trimming. A null
				// value throws on Length. The other field setters follow the same pattern with
				// their own widths.
				if (value.Length <= 4)
				{
					_year = GetAutoTrimmedField(value, 4);
				}
				else
				{
					_year = value.Substring(0, 4);
				}
			}
		}

		public string Make
		{
			get { return _make; }
			set
			{
				if (value.Length <= 4)
				{
					_make = GetAutoTrimmedField(value, 4);
				}
				else
				{
					_make = value.Substring(0, 4);
				}
			}
		}

		public string Style
		{
			get { return _style; }
			set
			{
				if (value.Length <= 2)
				{
					_style = GetAutoTrimmedField(value, 2);
				}
				else
				{
					_style = value.Substring(0, 2);
				}
			}
		}

		public string Model
		{
			get { return _model; }
			set
			{
				if (value.Length <= 30)
				{
					_model = GetAutoTrimmedField(value, 30);
				}
				else
				{
					_model = value.Substring(0, 30);
				}
			}
		}

		public string Color1
		{
			get { return _color1; }
			set
			{
				if (value.Length <= 3)
				{
					_color1 = GetAutoTrimmedField(value, 3);
				}
				else
				{
					_color1 = value.Substring(0, 3);
				}
			}
		}

		public string Color2
		{
			get { return _color2; }
			set
			{
				if (value.Length <= 3)
				{
					_color2 = GetAutoTrimmedField(value, 3);
				}
				else
				{
					_color2 = value.Substring(0, 3);
				}
			}
		}

		public string VIN
		{
			get { return _vIN; }
			set
			{
				if (value.Length <= 17)
				{
					_vIN = GetAutoTrimmedField(value, 17);
				}
				else
				{
					_vIN = value.Substring(0, 17);
				}
			}
		}

		public string RegState
		{
			get { return _regState; }
			set
			{
				if (value.Length <= 2)
				{
					_regState = GetAutoTrimmedField(value, 2);
				}
				else
				{
					_regState = value.Substring(0, 2);
				}
			}
		}

		public string RegNum
		{
			get { return _regNum; }
			set
			{
				if (value.Length <= 12)
				{
					_regNum = GetAutoTrimmedField(value, 12);
				}
				else
				{
					_regNum = value.Substring(0, 12);
				}
			}
		}

		public string PlateType
		{
			get { return _plateType; }
			set
			{
				if (value.Length <= 10)
				{
					_plateType = GetAutoTrimmedField(value, 10);
				}
				else
				{
					_plateType = value.Substring(0, 10);
				}
			}
		}

		public string RegExpDate
		{
			get { return _regExpDate; }
			set
			{
				if (value.Length <= 8)
				{
					_regExpDate = GetAutoTrimmedField(value, 8);
				}
				else
				{
					_regExpDate = value.Substring(0, 8);
				}
			}
		}
		#endregion

		#endregion

		#region Public Methods

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only marks the instance as disposed; nothing is released, and no shown member reads the
		/// flag.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!_disposed)
			{
				// Note disposing has been done.
				_disposed = true;
			}
		}

		#region GeneratedCode

		#region Navigation
		/// <summary>
		/// Maps a 0-based field number to its property name; out-of-range numbers give an empty
		/// string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return "Year";
				case (1):
					return "Make";
				case (2):
					return "Style";
				case (3):
					return "Model";
				case (4):
					return "Color1";
				case (5):
					return "Color2";
				case (6):
					return "VIN";
				case (7):
					return "RegState";
				case (8):
					return "RegNum";
				case (9):
					return "PlateType";
				case (10):
					return "RegExpDate";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; names match case-sensitively, and unknown names give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case ("Year"):
					return 0;
				case ("Make"):
					return 1;
				case ("Style"):
					return 2;
				case ("Model"):
					return 3;
				case ("Color1"):
					return 4;
				case ("Color2"):
					return 5;
				case ("VIN"):
					return 6;
				case ("RegState"):
					return 7;
				case ("RegNum"):
					return 8;
				case ("PlateType"):
					return 9;
				case ("RegExpDate"):
					return 10;
				default:
					return -1;
			}
		}

		/// <summary>
		/// 0-based offset of each field, equal to the previous start plus the previous width; for
		/// example, Model starts at 10 = 8 + 2. Unknown numbers return 0, the same as Year.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return 0;
				case (1):
					return 4;
				case (2):
					return 8;
				case (3):
					return 10;
				case (4):
					return 40;
				case (5):
					return 43;
				case (6):
					return 46;
				case (7):
					return 63;
				case (8):
					return 65;
				case (9):
					return 77;
				case (10):
					return 87;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths mirror the limits in the property setters; unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return 4;
				case (1):
					return 4;
				case (2):
					return 2;
				case (3):
					return 30;
				case (4):
					return 3;
				case (5):
					return 3;
				case (6):
					return 17;
				case (7):
					return 2;
				case (8):
					return 12;
				case (9):
					return 10;
				case (10):
					return 8;
				default:
					return 0;
			}
		}
		#endregion

		#region Update Record
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return Year;
				case (1):
					return Make;
				case (2):
					return Style;
				case (3):
					return Model;
				case (4):
					return Color1;
				case (5):
					return Color2;
				case (6):
					return VIN;
				case (7):
					return RegState;
				case (8):
					return RegNum;
				case (9):
					return PlateType;
				case (10):
					return RegExpDate;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Goes through the property setters so that width limits and trimming apply; unknown
		/// numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case (0):
					Year = fieldValue;
					break;
				case (1):
					Make = fieldValue;
					break;
				case (2):
					Style = fieldValue;
					break;
				case (3):
					Model = fieldValue;
					break;
				case (4):
					Color1 = fieldValue;
					break;
				case (5):
					Color2 = fieldValue;
					break;
				case (6):
					VIN = fieldValue;
					break;
				case (7):
					RegState = fieldValue;
					break;
				case (8):
					RegNum = fieldValue;
					break;
				case (9):
					PlateType = fieldValue;
					break;
				case (10):
					RegExpDate = fieldValue;
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Leaves each field as spaces of its width, or empty when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for (short idx = 0; idx <= tFieldCount - 1; idx++)
			{
				tSetFieldValue(idx, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by reading its tRecBuffer through reflection and parsing that
		/// string into this instance.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if ((sourceRecObj != null))
				{
					// Only the short type name is compared, so the property read below uses this
					// type's property info against the source object.
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Null, mismatched or failing sources all clear this record, because an empty
				// buffer yields empty values for every field.
				tRecBuffer = string.Empty;
			}
		}

		#endregion
		#endregion
		#endregion

		#region Private Methods
		/// <summary>
		/// Used only for values within the width. For example, "VW" as Make becomes "VW  " unless
		/// trimming is on.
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
		/// Cursor and buffer state shared by the tRecBuffer getter and setter and their helpers;
		/// each pass resets them, so passes on one instance must not overlap.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the field; zero or a negative width appends it unchanged.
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
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or the rest of the
		/// string when the length is not positive. Once the cursor is -1, every call returns empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// Reaching the end exactly also stops the cursor: a 95-character record
						// leaves it at 96 after RegExpDate, which sets it to -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A field that runs past the end of the string, or a null string, comes back empty
				// rather than partial, and every later field is empty too.
				_nextStartField = -1;
				return string.Empty;
			}
			return retVal;
		}

		/// <summary>
		/// Pads a shorter build to smallestLength; builds of that length or longer, and any
		/// non-positive smallestLength, come back unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					retVal = _recordToBuild;
				}
			}
			else
			{
				retVal = _recordToBuild;
			}
			return retVal;
		}
		#endregion
	}

}
