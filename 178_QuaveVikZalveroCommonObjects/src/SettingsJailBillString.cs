/*
 * Holds one 209-character fixed-width record of four string fields, with widths 1, 100, 100 and 8,
 * and converts between that string and the fields. Reading tRecBuffer pads each field to its width
 * and joins them in index order. Assigning tRecBuffer splits the string from left to right by the
 * same widths. Field numbers 0 to 3 are shared by every lookup switch, and tFieldCount bounds both
 * loops. The build and split passes keep their progress in instance fields, so one pass must
 * finish before another starts.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class SettingsJailBillString : IDisposable, IZalveroCommonObject
	{
		#region Private class variables

		private bool _disposed = false;

		/// <summary>
		/// When true, setters trim values instead of padding them to width, and the getter pads
		/// them again when the record is built.
		/// </summary>
		private bool _autoTrimFields;

		private string _recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit, or -1 once it is used up or a read failed.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// 209 = 1 + 100 + 100 + 8.
		/// </summary>
		private short _fixedRecordLength = 209;
		private int _fieldCount = 4;

		private string _recordToBuild;
		#endregion //Private class variables

		#region Public Properties

		/// <summary>
		/// Rebuilding and re-parsing the record stores every current value again under the new
		/// trimming mode.
		/// </summary>
		public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen  { get {	return _fixedRecordLength;	}	}
		public string tRecBuffer
		{
			get	
			{	
				// Each value is at most its field width, so the padded pieces sum to exactly 209
				// characters.
				PrepAddToRecord();
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
					// None of the four names is VarPortion, so each field takes this padded
					// branch.
					if(tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if(tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				return GetRecord(tFixedRecLen);	
			}
			set
			{
				// For a 150-character record, UseLetterHeadYN and UpperCaption are filled from it.
				// LowerCaption needs characters 102 to 201, so its read fails, and LowerCaption
				// and LastDateBilled are set from empty strings.
				PrepGetField(value);
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
					if(tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if(tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		

		//Use LetterHead Y/N
		private string _useLetterHeadYN = string.Empty;
		public string UseLetterHeadYN { get { return _useLetterHeadYN; } 
			set { if(value.Length > 1) 
				{ _useLetterHeadYN = value.Substring(0, 1); } 
				else 
				{ _useLetterHeadYN = GetAutoTrimmedField(value, 1); } } }

		//Upper Caption
		private string _upperCaption = string.Empty;
		/// <summary>
		/// A caption over 100 characters keeps its first 100, untrimmed. "Title" becomes "Title"
		/// plus 95 spaces, or stays "Title" when trimming is on.
		/// </summary>
		public string UpperCaption { get { return _upperCaption; } 
			set { if(value.Length > 100) 
				{ _upperCaption = value.Substring(0, 100); } 
				else 
				{ _upperCaption = GetAutoTrimmedField(value, 100); } } }

		//Lower Caption
		private string _lowerCaption = string.Empty;
		public string LowerCaption { get { return _lowerCaption; } 
			set { if(value.Length > 100) 
				{ _lowerCaption = value.Substring(0, 100); } 
				else 
				{ _lowerCaption = GetAutoTrimmedField(value, 100); } } }

		//LastDateBilled
		private string _lastDateBilled = string.Empty;
		/// <summary>
		/// The value is kept as text of up to 8 characters and is not checked in any way.
		/// </summary>
		public string LastDateBilled { get { return _lastDateBilled; } 
			set { if(value.Length > 8) 
				{ _lastDateBilled = value.Substring(0, 8); } 
				else 
				{ _lastDateBilled = GetAutoTrimmedField(value, 8); } } }

		#endregion //Public Properties

		#region Public Methods

		public SettingsJailBillString()
		{
		}

		public void Dispose()
		{
			//Dispose pattern adapted from Microsoft example at http://msdn2.microsoft.com/en-us/library/aa720161.aspx
			Dispose(true);
			GC.SuppressFinalize(this);			
		}

		/// <summary>
		/// Only sets the flag; no other state is released.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "UseLetterHeadYN";
				case 1:
					return "UpperCaption";
				case 2:
					return "LowerCaption";
				case 3:
					return "LastDateBilled";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "UseLetterHeadYN":
					return 0;
				case "UpperCaption":
					return 1;
				case "LowerCaption":
					return 2;
				case "LastDateBilled":
					return 3;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets: 1 follows the one-character field 0, 101 is 1 + 100 and 201 is 101 +
		/// 100. Parsing relies on the widths and not on these offsets.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 101;
				case 3:
					return 201;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 100;
				case 2:
					return 100;
				case 3:
					return 8;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return UseLetterHeadYN;
				case 1:
					return UpperCaption;
				case 2:
					return LowerCaption;
				case 3:
					return LastDateBilled;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// An unknown field number changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					UseLetterHeadYN = fieldValue;
					break;
				case 1:
					UpperCaption = fieldValue;
					break;
				case 2:
					LowerCaption = fieldValue;
					break;
				case 3:
					LastDateBilled = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each field becomes blanks of its full width, or stays empty when AutoTrimFields is on.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(Object sourceRecObj) {
			try
			{
				if (!(sourceRecObj == null))
				{
					// Only the simple type name is compared. A same-named type from another
					// namespace fails in GetValue and ends in the catch, which clears the fields.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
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
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		#endregion //Public Methods

		#region Private Methods

		//Creates a record for the passed field value that is the appropriate size.
		//If data needs to be trimmed, then it is trimmed, otherwise it is
		//padded as appropriate.  The resulting properly sized value is returned to
		//calling procedure.
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			// PadRight never shortens, so the setters' cut to width must run before this call.
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// The getter already pads each value and passes -1, so the value is appended unchanged.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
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

		private string GetField(short fieldLength)
		{
			string returnField = string.Empty;
			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reading the 8 characters of LastDateBilled from a 209-character record
						// moves the position to 210, which ends the scan.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also reached with a null record, so every field is then set from an empty
				// string.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		private string GetRecord(short smallestLength)
		{
			string returnField = string.Empty;
			// Only pads short builds; a longer build is returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					returnField = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnField = _recordToBuild;
				}
			}
			else
			{
				returnField = _recordToBuild;
			}
			return returnField;
		}

		#endregion //Private Methods
	}
}
