/*
 * Holds one fixed-width record of 166 characters as 19 string fields and converts between those
 * fields and the flat record text. Each field has a fixed width. Its property setter cuts longer
 * input and pads or trims shorter input, depending on AutoTrimFields. Reading tRecBuffer pads
 * every field and joins the fields in field-number order through PrepAddToRecord, AddToRecord and
 * GetRecord. Writing it slices the text from left to right through PrepGetField and GetField, and
 * hands each slice to tSetFieldValue. Index-based helpers map field numbers 0 to 18 to names,
 * widths, offsets and values, so callers can walk the record generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

	[Serializable()]
	
	public class VehTrack : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by Dispose; in the shown code it is read only so that repeated Dispose calls do
		/// nothing more.
		/// </summary>
		private Boolean _disposed;

		/// <summary>
		/// When true, setters store values trimmed; when false, they store values padded to their
		/// field width. Defaults to false.
		/// </summary>
		private Boolean _autoTrimFields;

		public Boolean AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Assigning tRecBuffer to itself builds the padded record and parses it back. Every
			// value then passes through its setter again under the new mode. Example: after
			// switching the mode on, a Seq of "7  " comes back as "7".
			set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
		}

		/// <summary>
		/// Equals the sum of the 19 tFieldLength widths (7+3+3+1+1+8+8+4+12+8+60+8+8+4+7+8+4+7+5 =
		/// 166), so it must change along with any width.
		/// </summary>
		private short _fixedRecordLength = 166;
		/// <summary>
		/// The loops in tClearRec and tRecBuffer run from 0 to this count minus one, so it must
		/// match the cases handled by the switch-based helpers.
		/// </summary>
		private int _fieldCount = 19;

		private string _iD = String.Empty;
		private string _seq = String.Empty;
		private string _trackCode = String.Empty;
		private string _warrantyorMaint = String.Empty;
		private string _trackType = String.Empty;
		private string _lastODO = String.Empty;
		private string _lastDate = String.Empty;
		private string _lastTime = String.Empty;
		private string _trackingValue = String.Empty;
		private string _orDate = String.Empty;
		private string _comments = String.Empty;
		private string _hourMeter = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _filler = String.Empty;

		public VehTrack()
		{
			// constructor
		}

		/// <summary>
		/// Only sets the disposed flag; nothing else is released.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(Boolean disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Any number outside 0 to 18 yields an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "ID";
				case 1:
					return "Seq";
				case 2:
					return "TrackCode";
				case 3:
					return "WarrantyorMaint";
				case 4:
					return "TrackType";
				case 5:
					return "LastODO";
				case 6:
					return "LastDate";
				case 7:
					return "LastTime";
				case 8:
					return "TrackingValue";
				case 9:
					return "OrDate";
				case 10:
					return "Comments";
				case 11:
					return "HourMeter";
				case 12:
					return "CreatedDate";
				case 13:
					return "CreatedTime";
				case 14:
					return "CreatedID";
				case 15:
					return "ModifiedDate";
				case 16:
					return "ModifiedTime";
				case 17:
					return "ModifiedID";
				case 18:
					return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName, using an exact, case-sensitive match; any other name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "ID":
					return 0;
				case "Seq":
					return 1;
				case "TrackCode":
					return 2;
				case "WarrantyorMaint":
					return 3;
				case "TrackType":
					return 4;
				case "LastODO":
					return 5;
				case "LastDate":
					return 6;
				case "LastTime":
					return 7;
				case "TrackingValue":
					return 8;
				case "OrDate":
					return 9;
				case "Comments":
					return 10;
				case "HourMeter":
					return 11;
				case "CreatedDate":
					return 12;
				case "CreatedTime":
					return 13;
				case "CreatedID":
					return 14;
				case "ModifiedDate":
					return 15;
				case "ModifiedTime":
					return 16;
				case "ModifiedID":
					return 17;
				case "Filler":
					return 18;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field; each start is the previous start plus the previous
		/// width, e.g. Comments at 55 = OrDate's 47 + 8. Unknown numbers give 0, the same as ID.
		/// Building and parsing the record do not read these offsets; they rely on sequential order
		/// instead.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 10;
				case 3:
					return 13;
				case 4:
					return 14;
				case 5:
					return 15;
				case 6:
					return 23;
				case 7:
					return 31;
				case 8:
					return 35;
				case 9:
					return 47;
				case 10:
					return 55;
				case 11:
					return 115;
				case 12:
					return 123;
				case 13:
					return 131;
				case 14:
					return 135;
				case 15:
					return 142;
				case 16:
					return 150;
				case 17:
					return 154;
				case 18:
					return 161;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive both the padding when building the record and the slicing when
		/// parsing it; unknown numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 3;
				case 2:
					return 3;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 8;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 12;
				case 9:
					return 8;
				case 10:
					return 60;
				case 11:
					return 8;
				case 12:
					return 8;
				case 13:
					return 4;
				case 14:
					return 7;
				case 15:
					return 8;
				case 16:
					return 4;
				case 17:
					return 7;
				case 18:
					return 5;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return ID;
				case 1:
					return Seq;
				case 2:
					return TrackCode;
				case 3:
					return WarrantyorMaint;
				case 4:
					return TrackType;
				case 5:
					return LastODO;
				case 6:
					return LastDate;
				case 7:
					return LastTime;
				case 8:
					return TrackingValue;
				case 9:
					return OrDate;
				case 10:
					return Comments;
				case 11:
					return HourMeter;
				case 12:
					return CreatedDate;
				case 13:
					return CreatedTime;
				case 14:
					return CreatedID;
				case 15:
					return ModifiedDate;
				case 16:
					return ModifiedTime;
				case 17:
					return ModifiedID;
				case 18:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Numbers outside 0 to 18 are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					ID = fieldValue;
					break;
				case 1:
					Seq = fieldValue;
					break;
				case 2:
					TrackCode = fieldValue;
					break;
				case 3:
					WarrantyorMaint = fieldValue;
					break;
				case 4:
					TrackType = fieldValue;
					break;
				case 5:
					LastODO = fieldValue;
					break;
				case 6:
					LastDate = fieldValue;
					break;
				case 7:
					LastTime = fieldValue;
					break;
				case 8:
					TrackingValue = fieldValue;
					break;
				case 9:
					OrDate = fieldValue;
					break;
				case 10:
					Comments = fieldValue;
					break;
				case 11:
					HourMeter = fieldValue;
					break;
				case 12:
					CreatedDate = fieldValue;
					break;
				case 13:
					CreatedTime = fieldValue;
					break;
				case 14:
					CreatedID = fieldValue;
					break;
				case 15:
					ModifiedDate = fieldValue;
					break;
				case 16:
					ModifiedTime = fieldValue;
					break;
				case 17:
					ModifiedID = fieldValue;
					break;
				case 18:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each setter receives an empty string, so fields become spaces of their width when
		/// AutoTrimFields is false and empty strings when it is true.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies a record by reading the source's tRecBuffer through reflection and parsing that
		/// text into this instance.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the short type name, not the namespace-qualified name.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer")
							.GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty buffer clears every field. The first GetField call
						// fails on the empty text and sets the cursor to -1, so every later field
						// also reads as empty.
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
				// Any exception, such as reflection failing on the source object, clears the
				// record in the same way.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Callers reach this only with input no longer than fieldLength, because the setters cut
		/// longer input first. Example for width 3: " 12" becomes "12" with trimming on and stays "
		/// 12" with it off, and "7" becomes "7  " with it off.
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

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				string entireRecord = string.Empty;
				// Fields are appended in field-number order, which is the same order the setter
				// slices them back out, so the two sides must stay aligned.
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Setters already cap each value at its width, so after padding each piece
						// is exactly that wide and the total comes to 166.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Pads only if the built text falls short of tFixedRecLen; longer text is returned
				// unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the one-based cursor to the start of value before the fields are sliced
				// in order.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string ID
		{
			get { return _iD; }
			set
			{
				// Longer input is cut to the width without trimming, even with AutoTrimFields on,
				// and a null value throws on value.Length. Every field setter below follows this
				// same pattern with its own width.
				if (value.Length > 7)
				{
					_iD = value.Substring(0, 7);
				}
				else
				{
					_iD = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Seq
		{
			get { return _seq; }
			set
			{
				if (value.Length > 3)
				{
					_seq = value.Substring(0, 3);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string TrackCode
		{
			get { return _trackCode; }
			set
			{
				if (value.Length > 3)
				{
					_trackCode = value.Substring(0, 3);
				}
				else
				{
					_trackCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string WarrantyorMaint
		{
			get { return _warrantyorMaint; }
			set
			{
				if (value.Length > 1)
				{
					_warrantyorMaint = value.Substring(0, 1);
				}
				else
				{
					_warrantyorMaint = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TrackType
		{
			get { return _trackType; }
			set
			{
				if (value.Length > 1)
				{
					_trackType = value.Substring(0, 1);
				}
				else
				{
					_trackType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LastODO
		{
			get { return _lastODO; }
			set
			{
				if (value.Length > 8)
				{
					_lastODO = value.Substring(0, 8);
				}
				else
				{
					_lastODO = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string LastDate
		{
			get { return _lastDate; }
			set
			{
				if (value.Length > 8)
				{
					_lastDate = value.Substring(0, 8);
				}
				else
				{
					_lastDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string LastTime
		{
			get { return _lastTime; }
			set
			{
				if (value.Length > 4)
				{
					_lastTime = value.Substring(0, 4);
				}
				else
				{
					_lastTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string TrackingValue
		{
			get { return _trackingValue; }
			set
			{
				if (value.Length > 12)
				{
					_trackingValue = value.Substring(0, 12);
				}
				else
				{
					_trackingValue = GetAutoTrimmedField(value, 12);
				}
			}
		}

		public string OrDate
		{
			get { return _orDate; }
			set
			{
				if (value.Length > 8)
				{
					_orDate = value.Substring(0, 8);
				}
				else
				{
					_orDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string Comments
		{
			get { return _comments; }
			set
			{
				if (value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public string HourMeter
		{
			get { return _hourMeter; }
			set
			{
				if (value.Length > 8)
				{
					_hourMeter = value.Substring(0, 8);
				}
				else
				{
					_hourMeter = GetAutoTrimmedField(value, 8);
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

		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 5)
				{
					_filler = value.Substring(0, 5);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary>
		/// Parsing state shared by PrepGetField and GetField: the text being sliced and a one-based
		/// cursor, where -1 means no further field can be read. PrepGetField must run before each
		/// sequence of GetField calls.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField = 0;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them; a length of zero
		/// or less takes the rest of the text. Once the cursor is -1, it returns empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tempField = this._recordToSplit
							.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(
							this._nextStartField + fieldLength);
						// Example: in a 166-character record, reading Filler moves the cursor to
						// 167, which is past the end, so it becomes -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						tempField = this._recordToSplit
							.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// If the text is too short for a field, Substring throws. Example: in a
				// 100-character record, Comments needs positions 56 through 115, so it comes back
				// empty, and so does every later field.
				this._nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}

		/// <summary>
		/// Accumulator for the record being built; PrepAddToRecord resets it before each build.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A fieldLength of zero or less appends the text as given; tRecBuffer passes -1 because it
		/// pads each value itself.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// A non-positive smallestLength, or text already at least that long, is returned
		/// unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(
						smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = this._recordToBuild;
				}
			}
			else
			{
				tempRecord = this._recordToBuild;
			}
			return tempRecord;
		}
	}

}
