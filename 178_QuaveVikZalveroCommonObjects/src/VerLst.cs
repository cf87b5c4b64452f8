/*
 * Holds a version record of four fixed four-character text fields (16 characters in all) and
 * converts it to and from one flat string. The field properties cut or pad each value as it is
 * stored, and tRecBuffer joins them into a padded record or splits a string back into them.
 * Joining uses the private PrepAddToRecord, AddToRecord and GetRecord helpers; splitting uses
 * PrepGetField and GetField, which share a cursor field. The field-number methods map indexes 0 to
 * 3 onto names, offsets, lengths and values so the buffer code can loop over fields generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The VerLst object.
	/// </summary>
	[Serializable]
	public class VerLst : IDisposable, IZalveroCommonObject
	{
		private short _fixedRecordLength = 16;
		private int _fieldCount = 4;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Record being split by GetField; set only by PrepGetField.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit; -1 means the record is used up and further
		/// reads give empty strings.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		private string _kBItemID = String.Empty;
		private string _majorVer = String.Empty;
		private string _minorVer = String.Empty;
		private string _revision = String.Empty;
		
		#region Constructor and Dispose methods
		public VerLst()
		{
			
		}

		public void Dispose()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}
		private void Dispose (bool disposing)
		{
			if (!_disposed)
			{
				// Only the flag is set; no resources are released.
				_disposed = true;
			}
		}
		#endregion

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set {
				_autoTrimFields = value;
				// Round-trips the current fields through the buffer so they are stored again under
				// the new trim rule: "AB" held as "AB  " becomes "AB" once trimming is switched
				// on.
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

		public string KBItemID
		{
			get { return _kBItemID; }
			set
			{
				// Longer values are cut to four characters without trimming; shorter ones are
				// trimmed or right-padded to four, so "Version" stores "Vers" and "7" stores "7
				// ". A null value throws here.
				if (value.Length > 4)
					_kBItemID = value.Substring(0, 4);
				else
					_kBItemID = GetAutoTrimmedField(value, 4);
			}
		}

		public string MajorVer
		{
			get { return _majorVer; }
			set
			{
				if (value.Length > 4)
					_majorVer = value.Substring(0, 4);
				else
					_majorVer = GetAutoTrimmedField(value, 4);
			}
		}

		public string MinorVer
		{
			get { return _minorVer; }
			set
			{
				if (value.Length > 4)
					_minorVer = value.Substring(0, 4);
				else
					_minorVer = GetAutoTrimmedField(value, 4);
			}
		}

		public string Revision
		{
			get { return _revision; }
			set
			{
				if (value.Length > 4)
					_revision = value.Substring(0, 4);
				else
					_revision = GetAutoTrimmedField(value, 4);
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : return "KBItemID";
				case 1 : return "MajorVer";
				case 2 : return "MinorVer";
				case 3 : return "Revision";
				default: return String.Empty;
			}
		}

		public short tFieldByName (string fieldName)
		{
			switch (fieldName)
			{
				case "KBItemID" : return 0;
				case "MajorVer" : return 1;
				case "MinorVer" : return 2;
				case "Revision" : return 3;
				// Unknown names give -1, while tFieldName gives an empty string for an unknown
				// index.
				default : return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : return 0;
				case 1 : return 4;
				case 2 : return 8;
				case 3 : return 12;
				// An unknown field number gives offset 0, the same as field 0, so callers should
				// check the index first.
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : return 4;
				case 1 : return 4;
				case 2 : return 4;
				case 3 : return 4;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : return  KBItemID;
				case 1 : return  MajorVer;
				case 2 : return  MinorVer;
				case 3 : return  Revision;
				default: return String.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0 : KBItemID = fieldValue; 
				         break;
				case 1 : MajorVer = fieldValue; 
				         break;
				case 2 : MinorVer = fieldValue; 
				         break;
				case 3 : Revision = fieldValue; 
				         break;
			}
		}

		public string tRecBuffer
		{
			get
			{
				string entireRecord = String.Empty;

				PrepAddToRecord();

				for (short fld = 0; fld <= tFieldCount - 1; fld++)
				{
					if (tFieldName(fld) != "VarPortion")
					{
						// The setters cap each field at four characters and the padding fills it
						// to four, so each field adds exactly four characters here.
						AddToRecord(tGetFieldValue(fld).PadRight(tFieldLength(fld)), -1);
					}
					else
					{
						if (tFieldName(fld) == "VarPortion")
						{
							AddToRecord(tGetFieldValue(fld), -1);	
						}
					}
				}
				// Pads the built record to 16 characters if it comes out shorter; a longer one is
				// returned unchanged.
				return GetRecord (tFixedRecLen);
			}
			set
			{
				PrepGetField(value);

				for (short fld = 0; fld <= tFieldCount - 1; fld++)
				{
					if (tFieldName(fld) != "VarPortion")
						tSetFieldValue(fld, GetField(tFieldLength(fld)));
					else
					{
						if (tFieldName(fld) == "VarPortion")
							tSetFieldValue(fld, GetField(-1));
					}
				} 
			}
		}
			
		public void tClearRec()
		{
			for (short fld = 0; fld <= tFieldCount - 1; fld++)
				tSetFieldValue(fld, String.Empty);
		}

		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by simple name only, and the source's buffer is read
					// through reflection.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any failure while cloning leaves all four fields empty.
				this.tRecBuffer = String.Empty;
			}
		}

		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		
		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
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
			// Positions start at 1, so GetField subtracts one before each Substring call.
			_nextStartField = 1;
		}
		
		private string GetField(short fieldLength)
		{
			string tempField = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							// Past the end, later calls return empty: for "AB12", field 0 gets
							// "AB12" and the cursor goes to 5, then -1.
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A field cut off by the end of the record, or a null record, throws inside
				// Substring and gives an empty string here; a 10-character record loses its last
				// two characters this way.
				_nextStartField = -1;
				return String.Empty;
			}

			return tempField;
		}
		
		private string GetRecord(short smallestLength)
		{
			string tempString = String.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				// The padding already makes the record exactly smallestLength long, so the
				// Substring does not shorten it.
				if (smallestLength > 0)
					tempString = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				else
					tempString = _recordToBuild;
			}
			else
			{
				tempString = _recordToBuild;
			}
			return tempString;
		}
	}
}
