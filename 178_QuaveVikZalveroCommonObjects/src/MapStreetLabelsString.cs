/*
 * Converts between a fixed 79-character text record and seven string fields describing zoom range,
 * label visibility and font settings. The tRecBuffer getter pads each field to its width and joins
 * them in field-number order. The setter slices an incoming string with a shared cursor, so text
 * past character 79 is ignored and a short record blanks the later fields. There is no VarPortion
 * field here, so every field goes through the fixed-width path. Field setters truncate values that
 * are too long and otherwise trim or pad them according to AutoTrimFields. tClone and
 * AutoTrimFields both round-trip through tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MapStreetLabelsString : IDisposable, IZalveroCommonObject
	{
		#region Constructors

		public MapStreetLabelsString()
		{
		}

		#endregion Constructors

		#region Public Methods

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the _disposed flag, the first time it is called.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region IZalveroCommonObject Members

		/// <summary>
		/// Field numbers 0 to 6 are in record order; any other number gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = "ZoomFrom";
					break;
				case 1:
					functionReturnValue = "ZoomTo";
					break;
				case 2:
					functionReturnValue = "LabelsVisibleYN";
					break;
				case 3:
					functionReturnValue = "FontName";
					break;
				case 4:
					functionReturnValue = "FontSize";
					break;
				case 5:
					functionReturnValue = "FontBold";
					break;
				case 6:
					functionReturnValue = "FontColor";
					break;
				default:
					functionReturnValue = "";
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Exact, case-sensitive reverse of tFieldName; an unknown or null name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short functionReturnValue = 0;
			switch (fieldName)
			{
				case "ZoomFrom":
					functionReturnValue = 0;
					break;
				case "ZoomTo":
					functionReturnValue = 1;
					break;
				case "LabelsVisibleYN":
					functionReturnValue = 2;
					break;
				case "FontName":
					functionReturnValue = 3;
					break;
				case "FontSize":
					functionReturnValue = 4;
					break;
				case "FontBold":
					functionReturnValue = 5;
					break;
				case "FontColor":
					functionReturnValue = 6;
					break;
				default:
					functionReturnValue = -1;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Each offset is the previous offset plus the previous width: 0, 3, 6, 7, 57, 62, 63.
		/// FontColor then ends at 63+16=79.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short functionReturnValue = 0;

			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = 0;
					break;
				case 1:
					functionReturnValue = 3;
					break;
				case 2:
					functionReturnValue = 6;
					break;
				case 3:
					functionReturnValue = 7;
					break;
				case 4:
					functionReturnValue = 57;
					break;
				case 5:
					functionReturnValue = 62;
					break;
				case 6:
					functionReturnValue = 63;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// The widths add up to 3+3+1+50+5+1+16=79, which equals _fixedRecordLength. Changing one
		/// means updating the offsets, the matching setter and _fixedRecordLength as well.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short functionReturnValue = 0;

			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = 3;
					break;
				case 1:
					functionReturnValue = 3;
					break;
				case 2:
					functionReturnValue = 1;
					break;
				case 3:
					functionReturnValue = 50;
					break;
				case 4:
					functionReturnValue = 5;
					break;
				case 5:
					functionReturnValue = 1;
					break;
				case 6:
					functionReturnValue = 16;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		public string tGetFieldValue(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = this.ZoomFrom;
					break;
				case 1:
					functionReturnValue = this.ZoomTo;
					break;
				case 2:
					functionReturnValue = this.LabelsVisibleYN;
					break;
				case 3:
					functionReturnValue = this.FontName;
					break;
				case 4:
					functionReturnValue = this.FontSize;
					break;
				case 5:
					functionReturnValue = this.FontBold;
					break;
				case 6:
					functionReturnValue = this.FontColor;
					break;
				default:
					functionReturnValue = "";
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Sends the value through the property setter so that width rules apply; a number outside
		/// 0 to 6 changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.ZoomFrom = fieldValue;
					break;
				case 1:
					this.ZoomTo = fieldValue;
					break;
				case 2:
					this.LabelsVisibleYN = fieldValue;
					break;
				case 3:
					this.FontName = fieldValue;
					break;
				case 4:
					this.FontSize = fieldValue;
					break;
				case 5:
					this.FontBold = fieldValue;
					break;
				case 6:
					this.FontColor = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Blanks all seven fields through their setters. With trimming off, the record still
		/// serializes as 79 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (var counter = 0; counter <= tFieldCount - 1; counter++)
			{
				tSetFieldValue((short) counter, "");
			}
		}

		/// <summary>
		/// Copies a source with the same simple type name by reading its tRecBuffer through
		/// reflection. A null source, a different name or any exception instead parses an empty
		/// string, which clears every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						this.tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = "";
					}
				}
				else
				{
					this.tRecBuffer = "";
				}
			}
			catch
			{
				this.tRecBuffer = "";
			}
		}

		#endregion

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Only reached for values that fit. With trimming on, " 8 " for FontSize is stored as "8";
		/// with it off, "8" is stored as "8" plus 4 spaces.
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
		/// Reads the next field at the one-based cursor. With a 10-character record, ZoomFrom,
		/// ZoomTo and LabelsVisibleYN use characters 1-7, leaving the cursor at 8. FontName needs
		/// 50 characters, so Substring throws: the cursor becomes -1, and FontName, FontSize,
		/// FontBold and FontColor come back empty. The last three characters are lost.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string functionReturnValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						functionReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						functionReturnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Pads a build that is shorter than smallestLength. Because the fields are padded to
		/// widths adding up to 79, the getter's build already has this length.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string functionReturnValue = _recordToBuild;
			if (_recordToBuild.Length < smallestLength && smallestLength > 0)
			{
				functionReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			return functionReturnValue;
		}

		#endregion Private Methods

		#region Public Properties

		#region IZalveroCommonObject Members

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// Stored before the round trip below, so that reparsing the current record applies
				// the new mode to every field at once.
				_autoTrimFields = value;

				//Reforce autotrimming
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
				string functionReturnValue = "";

				PrepAddToRecord();

				for (var counter1 = 0; counter1 <= tFieldCount - 1; counter1++)
				{
					if (tFieldName((short) counter1) != "VarPortion")
					{
						AddToRecord(tGetFieldValue((short) counter1).PadRight(tFieldLength((short) counter1)),
                             -1);
					}
					else if (tFieldName((short) counter1) == "VarPortion")
					{
						AddToRecord(tGetFieldValue((short) counter1), -1);
					}
				}

				functionReturnValue = GetRecord(tFixedRecLen);

				return functionReturnValue;
			}
			set
			{
				// After FontColor the cursor is at 80 and set to -1, so a record longer than 79
				// characters has its tail ignored.
				PrepGetField(value);

				for (var counter1 = 0; counter1 <= tFieldCount - 1; counter1++)
				{
					if (tFieldName((short) counter1) != "VarPortion")
					{
						tSetFieldValue((short) counter1, GetField(tFieldLength((short) counter1)));
					}
					else if (tFieldName((short) counter1) == "VarPortion")
					{
						tSetFieldValue((short) counter1, GetField(-1));
					}
				}
			}
		}

		#endregion

		#region Field Properties

		public string ZoomFrom
		{
			get { return _zoomFrom; }
			set
			{
				// "1000" is cut to "100" without trimming, while shorter values are trimmed or
				// padded to 3. A null value throws when its Length is read.
				if (value.Length > 3)
				{
					_zoomFrom = value.Substring(0, 3);
				}
				else
				{
					_zoomFrom = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string ZoomTo
		{
			get { return _zoomTo; }
			set
			{
				if (value.Length > 3)
				{
					_zoomTo = value.Substring(0, 3);
				}
				else
				{
					_zoomTo = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string LabelsVisibleYN
		{
			get { return _labelsVisibleYN; }
			set
			{
				if (value.Length > 1)
				{
					_labelsVisibleYN = value.Substring(0, 1);
				}
				else
				{
					_labelsVisibleYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string FontName
		{
			get { return _fontName; }
			set
			{
				// Values longer than 50 are cut to their first 50 characters, even when trimming
				// is on, so trailing spaces inside that cut are kept.
				if (value.Length > 50)
				{
					_fontName = value.Substring(0, 50);
				}
				else
				{
					_fontName = GetAutoTrimmedField(value, 50);
				}
			}
		}

		public string FontSize
		{
			get { return _fontSize; }
			set
			{
				if (value.Length > 5)
				{
					_fontSize = value.Substring(0, 5);
				}
				else
				{
					_fontSize = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string FontBold
		{
			get { return _fontBold; }
			set
			{
				if (value.Length > 1)
				{
					_fontBold = value.Substring(0, 1);
				}
				else
				{
					_fontBold = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string FontColor
		{
			get { return _fontColor; }
			set
			{
				if (value.Length > 16)
				{
					_fontColor = value.Substring(0, 16);
				}
				else
				{
					_fontColor = GetAutoTrimmedField(value, 16);
				}
			}
		}

		#endregion Field Properties

		#region Field Definitions
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// One-based read position used by GetField, or -1 once no fields remain.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Equals the sum of the seven widths in tFieldLength.
		/// </summary>
		private short _fixedRecordLength = 79;
		private int _fieldCount = 7;
		private string _zoomFrom = string.Empty;
		private string _zoomTo = string.Empty;
		private string _labelsVisibleYN = string.Empty;
		private string _fontName = string.Empty;
		private string _fontSize = string.Empty;
		private string _fontBold = string.Empty;
		private string _fontColor = string.Empty;

		#endregion Field Definitions
		#endregion Public Properties

	}
}
