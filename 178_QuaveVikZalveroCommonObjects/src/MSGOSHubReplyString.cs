/*
 * Converts between one flat text record and its separate string fields: an 8-character field, a
 * 1-character field, then a tail that runs to the end of the record. Reading tRecBuffer pads each
 * fixed field to its width and appends the tail. Assigning tRecBuffer walks the text with a
 * 1-based cursor and stores each slice through the property setters, which cut long values and pad
 * or trim short ones. The build and the parse share scratch fields, so one must finish before
 * another starts on the same instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class MSGOSHubReplyString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		#region Private Fields

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		/// <summary>
		/// Sum of the fixed widths, 8 + 1; adding the tail's listed width of 16375 gives 16384.
		/// </summary>
		private short _fixedRecordLength = 9;
		private int _fieldCount = 3;
		private string _oshDBName = string.Empty;
		private string _oshUpdateFinishedYN = string.Empty;
		private string _varPortion = string.Empty;
		#endregion

		#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Rebuilds and reparses the record so stored values follow the new mode; the flag
				// is set first so the reparse sees it. With trimming switched on, a stored "AB
				// " comes back as "AB".
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{ get { return _fieldCount; } }

		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					// The tail is recognized only by the exact name "VarPortion". Every other
					// field is padded to its width, and the setters cap values at that width, so
					// oshUpdateFinishedYN always starts at offset 8.
					if (tFieldName(I) != "VarPortion")
						AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);
					else if (tFieldName(I) == "VarPortion")
						AddToRecord(tGetFieldValue(I), -1);
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1 before the fields are read in index order. A
				// record shorter than a fixed field's end empties that field and every later one,
				// so "ABC" leaves oshDBName as eight spaces, or empty with trimming on.
				PrepGetField(value);
				for (short I = 0; I <= (tFieldCount - 1); I++)
				{
					if (tFieldName(I) != "VarPortion")
						tSetFieldValue(I, GetField(tFieldLength(I)));
					else if (tFieldName(I) == "VarPortion")
						tSetFieldValue(I, GetField(-1));
				}
			}
		}

		public string oshDBName
		{
			get { return _oshDBName; }
			set
			{
				// Longer values are cut to 8 characters without trimming; shorter ones go through
				// GetAutoTrimmedField, so "DB1" becomes "DB1     ", or "DB1" with trimming on. A
				// null value throws on the Length check.
				if (value.Length > 8)
					_oshDBName = value.Substring(0, 8);
				else
					_oshDBName = GetAutoTrimmedField(value, 8);
			}
		}
		public string oshUpdateFinishedYN
		{
			get { return _oshUpdateFinishedYN; }
			set
			{
				if (value.Length > 1)
					_oshUpdateFinishedYN = value.Substring(0, 1);
				else
					_oshUpdateFinishedYN = GetAutoTrimmedField(value, 1);
			}
		}
		public string VarPortion
		{
			get { return _varPortion; }
			set { _varPortion = value; }
		}
		#endregion

		#region Constructor/Destructor

		public MSGOSHubReplyString() { }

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
		#endregion

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "oshDBName";
				case 1:
					return "oshUpdateFinishedYN";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "oshDBName":
					return 0;
				case "oshUpdateFinishedYN":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 9;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 1;
				case 2:
					return 16375;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return oshDBName;
				case 1:
					return oshUpdateFinishedYN;
				case 2:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					oshDBName = fieldValue;
					break;

				case 1:
					oshUpdateFinishedYN = fieldValue;
					break;

				case 2:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for (short I = 0; I <= tFieldCount; I++)
			{
				tSetFieldValue(I, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared. The copy goes through the source's
					// record text, so this instance's own AutoTrimFields decides trimming. A null
					// source or any exception clears every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch (Exception)
			{
				tRecBuffer = string.Empty;
			}
		}

		#region Helpers

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();

			return fieldValue.PadRight(fieldLength);
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// A positive width takes that many characters from the 1-based cursor and advances it; a
		/// width of zero or less takes the rest. Passing the end, or a failed Substring, sets the
		/// cursor to -1, after which every call returns empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch (Exception)
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return tempField;
		}
		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					tempRecord = _recordToBuild;
			}
			else
				tempRecord = _recordToBuild;

			return tempRecord;
		}
		#endregion
	}
}
