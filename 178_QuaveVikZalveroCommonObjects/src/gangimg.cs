/*
 * Holds one gang image link row as eleven fixed-width string fields and converts it to and from a
 * single 235-character record string. Assigning a property cuts the value to its width, then
 * stores it padded or trimmed depending on AutoTrimFields. Reading tRecBuffer pads fields 0 to 10
 * in order and concatenates them through _recordToBuild. Assigning tRecBuffer slices the string in
 * the same order through GetField, which tracks its place in _nextStartField. The name, width,
 * offset, get and set switches are parallel tables keyed by the same field index.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class GangImg : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// Decides whether property setters store values trimmed (true) or padded to full width
		/// (false, the default).
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Scratch state for parsing, shared with _recordToBuild below across all record
		/// conversions on this instance. _nextStartField holds a 1-based read position, or -1 when
		/// nothing is left.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields;}
			set
			{
				_autoTrimFields = value;
				// Rebuilding and reparsing the record sends every field back through its setter
				// under the new mode. Enabling trimming turns a CreatedTime of "0930" into "0930"
				// but turns "93  " into "93". Disabling it pads values back out.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{get {return _fieldCount;}}
		public short tFixedRecLen
		{get {return _fixedRecordLength;}}
		public string tRecBuffer
		{
			get
			{
				string record = String.Empty;

				this.PrepAddToRecord();
				// The cast happens before the subtraction, giving 11 - 1 = 10, so indexes 0 to 10
				// are visited once each.
				for (short i=0; i <= (short) this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Padding here keeps each field at a fixed width even when values were
						// stored trimmed, so later fields never shift left.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);					
					}
				}
				// Padded fields total exactly 235 characters, so GetRecord normally returns the
				// string unchanged.
				return this.GetRecord(this.tFixedRecLen);		
			}
			set
			{
				// Must run before any GetField call, since it resets the read position to 1.
				this.PrepGetField(value);
				for (short i=0; i <= (short) this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Slices proceed sequentially by width. A 70-character record fills fields
						// 0 to 2, which use 65 characters. Field 3 then needs characters 66 to 97
						// and overruns, so it and every later field come back empty.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(-1));				
					}						
				}
			}
		}
		/// <summary>
		/// 32+32+1+32+8+4+7+8+4+7+100 = 235, which equals the last offset of 135 plus the Filler
		/// width of 100.
		/// </summary>
		private short _fixedRecordLength = 235;
		private int _fieldCount = 11;

		private string _gangImageGUID = string.Empty;

		public string GangImageGUID
		{
			get { return _gangImageGUID;}
			set
			{
				// Anything past 32 characters is dropped without trimming, and anything shorter is
				// padded or trimmed by GetAutoTrimmedField. A null value throws at value.Length.
				// The other properties repeat this with their own widths.
				if (value.Length > 32)
				{
					_gangImageGUID = value.Substring(0,32);
				}
				else
				{
					_gangImageGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		private string _gangRecordLinkGUID = string.Empty;

		public string GangRecordLinkGUID
		{
			get { return _gangRecordLinkGUID;}
			set
			{
				if (value.Length > 32)
				{
					_gangRecordLinkGUID = value.Substring(0,32);
				}
				else
				{
					_gangRecordLinkGUID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		private string _gangRecordLinkType = string.Empty;

		public string GangRecordLinkType
		{
			get { return _gangRecordLinkType;}
			set
			{
				// Single-character field: "XY" keeps only "X", and "" becomes one space unless
				// auto-trim is on.
				if (value.Length > 1)
				{
					_gangRecordLinkType = value.Substring(0,1);
				}
				else
				{
					_gangRecordLinkType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		private string _imageID = string.Empty;

		public string ImageID
		{
			get { return _imageID;}
			set
			{
				if (value.Length > 32)
				{
					_imageID = value.Substring(0,32);
				}
				else
				{
					_imageID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		private string _createdDate = string.Empty;

		public string CreatedDate
		{
			get { return _createdDate;}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0,8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _createdTime = string.Empty;

		public string CreatedTime
		{
			get { return _createdTime;}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0,4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _createdID = string.Empty;

		public string CreatedID
		{
			get { return _createdID;}
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0,7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _modifiedDate = string.Empty;

		public string ModifiedDate
		{
			get { return _modifiedDate;}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0,8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		private string _modifiedTime = string.Empty;

		public string ModifiedTime
		{
			get { return _modifiedTime;}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0,4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		private string _modifiedID = string.Empty;

		public string ModifiedID
		{
			get { return _modifiedID;}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0,7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		private string _filler = string.Empty;

		public string Filler
		{
			get { return _filler;}
			set
			{
				// Width 100 pads the 135 characters of earlier fields out to the full record
				// length.
				if (value.Length > 100)
				{
					_filler = value.Substring(0,100);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 100);
				}
			}
		}

		/// <summary>
		/// Fields start as unpadded empty strings. The tRecBuffer getter pads them to width anyway.
		/// </summary>
		public GangImg()
		{

		}

		/// <summary>
		/// Nothing but the _disposed flag changes, because the instance owns no resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		/// <summary>
		/// Returns an empty string for numbers outside 0 to 10. Keep this order in step with
		/// tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "GangImageGUID";
				case 1:
					return "GangRecordLinkGUID";
				case 2:
					return "GangRecordLinkType";
				case 3:
					return "ImageID";
				case 4:
					return "CreatedDate";
				case 5:
					return "CreatedTime";
				case 6:
					return "CreatedID";
				case 7:
					return "ModifiedDate";
				case 8:
					return "ModifiedTime";
				case 9:
					return "ModifiedID";
				case 10:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive, and any other name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "GangImageGUID":
					return 0;
				case "GangRecordLinkGUID":
					return 1;
				case "GangRecordLinkType":
					return 2;
				case "ImageID":
					return 3;
				case "CreatedDate":
					return 4;
				case "CreatedTime":
					return 5;
				case "CreatedID":
					return 6;
				case "ModifiedDate":
					return 7;
				case "ModifiedTime":
					return 8;
				case "ModifiedID":
					return 9;
				case "Filler":
					return 10;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Each offset is the previous one plus the previous width, for example 65 = 64 + 1.
		/// tRecBuffer does not read these, so they must be kept consistent with tFieldLength by
		/// hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 32;
				case 2:
					return 64;
				case 3:
					return 65;
				case 4:
					return 97;
				case 5:
					return 105;
				case 6:
					return 109;
				case 7:
					return 116;
				case 8:
					return 124;
				case 9:
					return 128;
				case 10:
					return 135;
				default:
					return 0;
			}
		}
		/// <summary>
		/// The single source of widths for both building and parsing. An unknown index returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 32;
				case 1:
					return 32;
				case 2:
					return 1;
				case 3:
					return 32;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 7;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 7;
				case 10:
					return 100;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.GangImageGUID;
				case 1:
					return this.GangRecordLinkGUID;
				case 2:
					return this.GangRecordLinkType;
				case 3:
					return this.ImageID;
				case 4:
					return this.CreatedDate;
				case 5:
					return this.CreatedTime;
				case 6:
					return this.CreatedID;
				case 7:
					return this.ModifiedDate;
				case 8:
					return this.ModifiedTime;
				case 9:
					return this.ModifiedID;
				case 10:
					return this.Filler;
				default:
					return "";
			}
		}
		/// <summary>
		/// Out-of-range numbers fall through the switch and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.GangImageGUID = fieldValue;
					break;
				case 1:
					this.GangRecordLinkGUID = fieldValue;
					break;
				case 2:
					this.GangRecordLinkType = fieldValue;
					break;
				case 3:
					this.ImageID = fieldValue;
					break;
				case 4:
					this.CreatedDate = fieldValue;
					break;
				case 5:
					this.CreatedTime = fieldValue;
					break;
				case 6:
					this.CreatedID = fieldValue;
					break;
				case 7:
					this.ModifiedDate = fieldValue;
					break;
				case 8:
					this.ModifiedTime = fieldValue;
					break;
				case 9:
					this.ModifiedID = fieldValue;
					break;
				case 10:
					this.Filler = fieldValue;
					break;
			}

		}
		/// <summary>
		/// Blanks every field: full-width spaces normally, or empty strings under auto-trim.
		/// </summary>
		public void tClearRec()
		{
			for (short field = 0; field <= (short) this.tFieldCount - 1; field++)
			{
				this.tSetFieldValue(field, string.Empty);
			}
		}

		/// <summary>
		/// Copies by parsing the source's tRecBuffer. The check compares only the short type name.
		/// A null source, a mismatch or any thrown exception assigns an empty record, whose first
		/// slice overruns and leaves every field blank.
		/// </summary>
		public void tClone(object sourceRecObj)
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
				this.tRecBuffer = string.Empty;
			}
		}


		/// <summary>
		/// Trim strips both ends, while PadRight only extends a value to fieldLength and never
		/// shortens it.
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
		private void PrepAddToRecord()
		{
			//  Be sure there are no left overs
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive width pads the field before appending, and otherwise the text is appended
		/// unchanged.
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
			//  Set the next field to get
			_recordToSplit = entireRecord;
			_nextStartField = 1; // (VB6 string indexes are 1 based)
		}

		/// <summary>
		/// Reads fieldLength characters, or the remainder of the record when fieldLength is not
		/// positive, and advances the position. On a 235-character record, field 0 moves it to 33
		/// and field 1 to 65. After field 10 it reaches 236, exceeds the length and becomes -1, so
		/// further reads return empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldValue = String.Empty;

			try
			{
				//  If the 'next start field' has been set to minus one, all the
				//  fields in the record have already been retrived.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						//  Get a fixed length field, increment next start field by that length
						fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						//  Set the next start field to the end if it is past the end of the record
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						//  Get the field that is all that remains of the record
						fieldValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				//  The Substring function was requested to copy a field that is
				//  pass the end of the line.  Simply return an empty string
				_nextStartField = -1;
				return string.Empty;
			}
			return fieldValue;
		}

		/// <summary>
		/// Pads a short record to smallestLength. A longer record, or any record when
		/// smallestLength is not positive, is returned as it is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength )
			{
				//  Be sure that the returned record has at least the passed length
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}
			return tempRecord;
		}
	}
}
