/*
 * Maps one 554-character fixed-width text record onto four string properties and back, using the
 * same machinery as the other record class. Each setter cuts a value to its width and then trims
 * or right-pads it according to AutoTrimFields. Reading tRecBuffer pads and joins the fields in
 * index order, and writing it slices the text with a one-based cursor. The name, width and get/set
 * tables must stay aligned with the 0 to 3 switch cases, because the record loops use them
 * together.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class PrjGroup : IDisposable, IZalveroCommonObject
	{
		// Public Members (interface/overrides)
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Round-trips the record so each value is stored again under the new mode; e.g.
				// with trimming turned on, an ID of "AB " becomes "AB".
				tRecBuffer = tRecBuffer;
			}
		}
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		public string tRecBuffer
		{
			get
			{
                PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Each piece is padded to its width (3, 50, 1, 500), so a built record is
						// 554 characters.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				return GetRecord(tFixedRecLen);
				}
			set
			{
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Slices start at offsets 0, 3, 53 and 54 in turn. With a 60-character
						// input, ID, Desc and StartCheckedYN are filled. Filler needs characters
						// 54-553, so it fails and becomes empty.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		}
		// Public Fields
        public string ID
		{
		    get
		    {
                return _iD;
		    }
            set
            {
                // A null value throws. A longer value is cut to 3 characters without trimming,
                // e.g. "ABCD" becomes "ABC".
                if (value.Length > 3)
                {
                    _iD = value.Substring(0, 3);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 3);
                }
            }
		}
        public string Desc
		{
		    get
		    {
                return _desc;
		    }
            set
            {
                if (value.Length > 50)
                {
                    _desc = value.Substring(0, 50);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 50);
                }
            }
		}
        public string StartCheckedYN
		{
		    get
		    {
                return _startCheckedYN;
		    }
            set
            {
                // One character wide: "Yes" is stored as "Y", and an empty value becomes a single
                // space unless trimming is on.
                if (value.Length > 1)
                {
                    _startCheckedYN = value.Substring(0, 1);
                }
                else
                {
                    _startCheckedYN = GetAutoTrimmedField(value, 1);
                }
            }
		}
        public string Filler
		{
		    get
		    {
                return _filler;
		    }
            set
            {
                // Filler runs from offset 54 to the record's last character at 553.
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
		}
		// Private Members
		private bool _disposed;
		private bool _autoTrimFields;
		/// <summary>
		/// 554 = 3 + 50 + 1 + 500, the sum of all widths.
		/// </summary>
		private short _fixedRecordLength = 554;
		/// <summary>
		/// Must equal the four cases in each switch table, or the record loops skip fields.
		/// </summary>
		private int _fieldCount = 4;
		// Private Fields
        private string _iD = string.Empty;
        private string _desc = string.Empty;
        private string _startCheckedYN = string.Empty;
        private string _filler = string.Empty;
		// Privates used for getting and building the record
		private string _recordToSplit = null;
		private short _nextStartField;
		private string _recordToBuild = null;
		// Public Methods
		public PrjGroup()
		{
		}
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        private void Dispose(bool disposing) 
		{
			_disposed = true;
		}
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return "ID";
                case 1:
                    return "Desc";
                case 2:
                    return "StartCheckedYN";
                case 3:
                    return "Filler";
				default:
					return string.Empty;
			}
		}
		public short tFieldByName(string fieldName)
		{
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Desc":
                    return 1;
                case "StartCheckedYN":
                    return 2;
                case "Filler":
                    return 3;
                default:
                    return -1;
            }
		}
		/// <summary>
		/// Zero-based offsets (0, 3, 53, 54), each the sum of the widths before it. Parsing does
		/// not read this table, and an unknown index returns 0, the same as ID.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 53;
                case 3:
                    return 54;
				default:
					return 0;
			}
		}
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
                case 0:
                    return 3;
                case 1:
                    return 50;
                case 2:
                    return 1;
                case 3:
                    return 500;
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
                    return Desc;
                case 2:
                    return StartCheckedYN;
                case 3:
                    return Filler;
				default:
					return string.Empty;
			}
		}
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    Desc = fieldValue;
                    break;
                case 2:
                    StartCheckedYN = fieldValue;
                    break;
                case 3:
                    Filler = fieldValue;
                    break;
				default:
					break;
			}
		}
		public void tClearRec()
		{
			for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
			{
				tSetFieldValue(fieldNumber, string.Empty);
			}
		}
		/// <summary>
		/// A null source, a type with a different simple name, or any failure during the reflective
		/// read leaves every field cleared instead of copied.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
					    tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				tRecBuffer = string.Empty;
			}
		}
		// Private Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes leading spaces too. Without trimming a value is padded, e.g. a Desc of
			// "Main" gains 46 spaces.
			if (_autoTrimFields)
			{
                return fieldValue.Trim();
			}
			else
			{
                return fieldValue.PadRight(fieldLength);
			}
		}
		// Private Methods for Record Processing
		private void PrepAddToRecord()
		{
			// Just clear it out.
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// If no field length is provided, they intend to add the entire $field value
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(string entireRecord)
		{
			// Used with the subsequent GetField processing to make a split
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The one-based cursor means the slice starts at _nextStartField - 1. A
						// slice past the end throws, and the catch below returns empty and stops
						// the cursor.
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						
						if (_nextStartField > _recordToSplit.Length)
						{
							//There's no next field
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						//There's no next field
						_nextStartField = -1;
					}
				}
			}
			catch
			{
			    _nextStartField = -1;
				return string.Empty;
			}
			
			return returnValue;
		}
		private string GetRecord(short smallestLength)
		{
			string entireRecord = string.Empty;
			
			// Only pads: a record shorter than 554 is filled with spaces, and a longer one is
			// returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					entireRecord = _recordToBuild;
				}
			}
			else
			{
				entireRecord = _recordToBuild;
			}
			
			return entireRecord;
		}
	}
}
