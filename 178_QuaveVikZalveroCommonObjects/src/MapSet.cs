/*
 * Converts between a flat text record and ten string fields, from AutoId through Filler plus a
 * trailing VarPortion. The tRecBuffer getter pads each of the nine fixed fields to its width,
 * joins them in field-number order, and appends VarPortion unpadded. The setter slices an incoming
 * string field by field with a shared cursor, so a short record leaves the later fields empty.
 * Every fixed-field setter enforces its width by truncating a long value, and otherwise trims or
 * pads it depending on AutoTrimFields. Field number, name, offset and width tables are kept as
 * parallel switch statements that must stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MapSet : IDisposable, IZalveroCommonObject
	{
		#region Constructors

		public MapSet()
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
		/// Only marks the instance as disposed, once; nothing else is released.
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
		/// Field numbers 0 to 9 are in record order. The record loops compare these names with
		/// "VarPortion", so renaming field 9 would make it parsed as a fixed field. Unknown numbers
		/// give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = "AutoId";
					break;
				case 1:
					functionReturnValue = "DataType";
					break;
				case 2:
					functionReturnValue = "MapID";
					break;
				case 3:
					functionReturnValue = "MappingCode";
					break;
				case 4:
					functionReturnValue = "ModifiedDate";
					break;
				case 5:
					functionReturnValue = "ModifiedTime";
					break;
				case 6:
					functionReturnValue = "ModifiedID";
					break;
				case 7:
					functionReturnValue = "SearchRadius";
					break;
				case 8:
					functionReturnValue = "Filler";
					break;
				case 9:
					functionReturnValue = "VarPortion";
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
				case "AutoId":
					functionReturnValue = 0;
					break;
				case "DataType":
					functionReturnValue = 1;
					break;
				case "MapID":
					functionReturnValue = 2;
					break;
				case "MappingCode":
					functionReturnValue = 3;
					break;
				case "ModifiedDate":
					functionReturnValue = 4;
					break;
				case "ModifiedTime":
					functionReturnValue = 5;
					break;
				case "ModifiedID":
					functionReturnValue = 6;
					break;
				case "SearchRadius":
					functionReturnValue = 7;
					break;
				case "Filler":
					functionReturnValue = 8;
					break;
				case "VarPortion":
					functionReturnValue = 9;
					break;
				default:
					functionReturnValue = -1;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Each offset is the previous offset plus the previous width: 0, 4, 9, 19, 29, 37, 41, 48,
		/// 58 and finally 148 for VarPortion. Adding or resizing a field means updating this table,
		/// tFieldLength, the field's setter and _fixedRecordLength together.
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
					functionReturnValue = 4;
					break;
				case 2:
					functionReturnValue = 9;
					break;
				case 3:
					functionReturnValue = 19;
					break;
				case 4:
					functionReturnValue = 29;
					break;
				case 5:
					functionReturnValue = 37;
					break;
				case 6:
					functionReturnValue = 41;
					break;
				case 7:
					functionReturnValue = 48;
					break;
				case 8:
					functionReturnValue = 58;
					break;
				case 9:
					functionReturnValue = 148;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// The nine fixed widths add up to 4+5+10+10+8+4+7+10+90=148, which equals
		/// _fixedRecordLength, and 148 plus VarPortion's 16236 gives 16384. Only the fixed widths
		/// are enforced by the setters.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short functionReturnValue = 0;

			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = 4;
					break;
				case 1:
					functionReturnValue = 5;
					break;
				case 2:
					functionReturnValue = 10;
					break;
				case 3:
					functionReturnValue = 10;
					break;
				case 4:
					functionReturnValue = 8;
					break;
				case 5:
					functionReturnValue = 4;
					break;
				case 6:
					functionReturnValue = 7;
					break;
				case 7:
					functionReturnValue = 10;
					break;
				case 8:
					functionReturnValue = 90;
					break;
				case 9:
					functionReturnValue = 16236;
					break;
				default:
					functionReturnValue = 0;
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Returns the stored value, which may be shorter than its width when trimming is on;
		/// unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			string functionReturnValue = "";
			switch (fieldNumber)
			{
				case 0:
					functionReturnValue = this.AutoId;
					break;
				case 1:
					functionReturnValue = this.DataType;
					break;
				case 2:
					functionReturnValue = this.MapID;
					break;
				case 3:
					functionReturnValue = this.MappingCode;
					break;
				case 4:
					functionReturnValue = this.ModifiedDate;
					break;
				case 5:
					functionReturnValue = this.ModifiedTime;
					break;
				case 6:
					functionReturnValue = this.ModifiedID;
					break;
				case 7:
					functionReturnValue = this.SearchRadius;
					break;
				case 8:
					functionReturnValue = this.Filler;
					break;
				case 9:
					functionReturnValue = this.VarPortion;
					break;
				default:
					functionReturnValue = "";
					break;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Routes a value through the matching property setter so that truncation and trimming
		/// apply; an unknown number changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.AutoId = fieldValue;
					break;
				case 1:
					this.DataType = fieldValue;
					break;
				case 2:
					this.MapID = fieldValue;
					break;
				case 3:
					this.MappingCode = fieldValue;
					break;
				case 4:
					this.ModifiedDate = fieldValue;
					break;
				case 5:
					this.ModifiedTime = fieldValue;
					break;
				case 6:
					this.ModifiedID = fieldValue;
					break;
				case 7:
					this.SearchRadius = fieldValue;
					break;
				case 8:
					this.Filler = fieldValue;
					break;
				case 9:
					this.VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears fields through their setters, so with AutoTrimFields off each fixed field becomes
		/// spaces to its width, for example 90 spaces for Filler.
		/// </summary>
		public void tClearRec()
		{
			for (var counter = 0; counter <= tFieldCount; counter++)
			{
				tSetFieldValue((short) counter, "");
			}
		}

		/// <summary>
		/// Copies a record of the same simple type name by reading the source's tRecBuffer through
		/// reflection and parsing it. A null source, a different name or any exception instead
		/// parses an empty string, which leaves every field blank.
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
		/// Only reached for values that fit. With trimming on, " 42 " for MapID is stored as "42";
		/// with it off, "42" is stored as "42" plus 8 spaces.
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

		/// <summary>
		/// A positive length pads the field to that width, while zero or less appends it unchanged;
		/// tRecBuffer pads values itself and passes -1.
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
		/// Must run before the first GetField call; it resets the cursor to the first character of
		/// the new record.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Moves the cursor through _recordToSplit. For example, a 20-character record gives AutoId
		/// from characters 1-4 and DataType from 5-9, then MapID needs characters 10-19 and the
		/// cursor moves to 20. MappingCode needs characters 20-29, so Substring throws: the cursor
		/// becomes -1, and MappingCode and every later field, including VarPortion, come back
		/// empty. The one character left over is lost.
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
		/// Pads the build up to smallestLength when it is shorter, and returns a longer build, with
		/// its VarPortion text, unchanged.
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
				// Stored first so that the round trip below reparses the existing values under the
				// new mode, trimming or re-padding them right away.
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

				// Every fixed value stays within its width because of the setters, so padding
				// makes each field take exactly its width, and VarPortion begins at character 148.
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

				// The fixed fields already fill 148 characters, so the result is 148 characters
				// plus any VarPortion text.
				functionReturnValue = GetRecord(tFixedRecLen);

				return functionReturnValue;
			}
			set
			{
				// Example: a 150-character record fills AutoId through Filler from its first 148
				// characters, leaving the cursor at 149. GetField(-1) then gives VarPortion the
				// last two characters. A record of exactly 148 characters sets the cursor to -1
				// after Filler, so VarPortion becomes empty.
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

		public string AutoId
		{
			get { return _autoId; }
			set
			{
				// "12345" is cut to "1234" without trimming; "12" is trimmed or padded by
				// GetAutoTrimmedField. A null value throws when its Length is read.
				if (value.Length > 4)
				{
					_autoId = value.Substring(0, 4);
				}
				else
				{
					_autoId = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DataType
		{
			get { return _dataType; }
			set
			{
				if (value.Length > 5)
				{
					_dataType = value.Substring(0, 5);
				}
				else
				{
					_dataType = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string MapID
		{
			get { return _mapID; }
			set
			{
				if (value.Length > 10)
				{
					_mapID = value.Substring(0, 10);
				}
				else
				{
					_mapID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string MappingCode
		{
			get { return _mappingCode; }
			set
			{
				if (value.Length > 10)
				{
					_mappingCode = value.Substring(0, 10);
				}
				else
				{
					_mappingCode = GetAutoTrimmedField(value, 10);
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

		public string SearchRadius
		{
			get { return _searchRadius; }
			set
			{
				if (value.Length > 10)
				{
					_searchRadius = value.Substring(0, 10);
				}
				else
				{
					_searchRadius = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				// Truncates to 90 characters like the other fixed fields; with trimming off, a
				// blank Filler is still stored as 90 spaces.
				if (value.Length > 90)
				{
					_filler = value.Substring(0, 90);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 90);
				}
			}
		}

		public string VarPortion
		{
			get { return _varPortion; }
			// Unlike the fixed fields, stored exactly as given, with no width check.
			set { _varPortion = value; }
		}

		#endregion Field Properties

		#region Field Definitions
		private bool _disposed;
		private bool _autoTrimFields;
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next field to read, or -1 when none remain; shared between
		/// PrepGetField and GetField.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Scratch text that PrepAddToRecord resets and the tRecBuffer getter fills field by field.
		/// </summary>
		private string _recordToBuild;
		private short _fixedRecordLength = 148;
		private int _fieldCount = 10;
		private string _autoId = string.Empty;
		private string _dataType = string.Empty;
		private string _mapID = string.Empty;
		private string _mappingCode = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _searchRadius = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		#endregion Field Definitions
		#endregion Public Properties


	}
}
