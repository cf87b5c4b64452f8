/*
 * Holds one 149-character fixed-width record of printer settings as three string fields and
 * converts between that single string and the fields. Reading tRecBuffer joins the fields in index
 * order, each padded to its width. Assigning tRecBuffer walks the string from left to right and
 * cuts off each field by the width that tFieldLength gives. The lookup methods from tFieldName to
 * tSetFieldValue share the field numbers 0 to 2, so a new field needs a matching case in every
 * switch. Building and splitting keep their progress in instance fields, so each pass runs from
 * its Prep call to its end with no other pass in between.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class SettingsIntPrintersString : IDisposable, IZalveroCommonObject
	{
		#region Private class variables

		private bool _disposed = false;

		/// <summary>
		/// When true, the field setters store values stripped of leading and trailing spaces
		/// instead of padded to the field width.
		/// </summary>
		private bool _autoTrimFields;

		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next unread character in _recordToSplit. It is -1 once the
		/// record is used up or a read has failed, and after that GetField returns only empty
		/// strings.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Equals the sum of the field widths, 20 + 128 + 1.
		/// </summary>
		private short _fixedRecordLength = 149;
		private int _fieldCount = 3;

		private string _recordToBuild;
		#endregion //Private class variables

		#region Public Properties

		/// <summary>
		/// Assigning tRecBuffer to itself builds the record and parses it back, so the values
		/// already held are stored again under the new mode. For example, turning trimming on
		/// changes "P1" followed by 18 spaces into "P1".
		/// </summary>
		public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen  { get {	return _fixedRecordLength;	}	}
		public string tRecBuffer
		{
			get	
			{	
				// The setters cut any value longer than its width, so padding here adds exactly
				// 20, 128 and 1 characters, giving 149 in all.
				PrepAddToRecord();
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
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
				// Fields are filled in order until the record runs out. With a 30-character
				// record, PrinterId gets the first 20 characters. The 128-character read for
				// AssociatedPrinter then fails, so it and SuppressPatchYN are both set from empty
				// strings.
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
		

		//Printer Id
		private string _printerId = string.Empty;
		/// <summary>
		/// A value over 20 characters is cut to its first 20 without trimming. A shorter value goes
		/// through GetAutoTrimmedField. A null value throws when its Length is read.
		/// </summary>
		public string PrinterId { get { return _printerId; } 
			set { if(value.Length > 20) 
				{ _printerId = value.Substring(0, 20); } 
				else 
				{ _printerId = GetAutoTrimmedField(value, 20); } } }

		//Associated Printer
		private string _associatedPrinter = string.Empty;
		public string AssociatedPrinter { get { return _associatedPrinter; } 
			set { if(value.Length > 128) 
				{ _associatedPrinter = value.Substring(0, 128); } 
				else 
				{ _associatedPrinter = GetAutoTrimmedField(value, 128); } } }

		//Suppress Patch (Y/N)
		private string _suppressPatchYN = string.Empty;
		public string SuppressPatchYN { get { return _suppressPatchYN; } 
			set { if(value.Length > 1) 
				{ _suppressPatchYN = value.Substring(0, 1); } 
				else 
				{ _suppressPatchYN = GetAutoTrimmedField(value, 1); } } }

		#endregion //Public Properties

		#region Public Methods

		public SettingsIntPrintersString()
		{
		}

		public void Dispose()
		{
			//Dispose pattern adapted from Microsoft example at http://msdn2.microsoft.com/en-us/library/aa720161.aspx
			Dispose(true);
			GC.SuppressFinalize(this);			
		}

		/// <summary>
		/// Only records that disposal has happened; the object holds nothing else to release.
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
					return "PrinterId";
				case 1:
					return "AssociatedPrinter";
				case 2:
					return "SuppressPatchYN";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "PrinterId":
					return 0;
				case "AssociatedPrinter":
					return 1;
				case "SuppressPatchYN":
					return 2;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets of the fields within the record; 148 is 20 + 128. tRecBuffer does not
		/// use these offsets and relies only on the widths. An unknown number gives 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 148;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 128;
				case 2:
					return 1;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return PrinterId;
				case 1:
					return AssociatedPrinter;
				case 2:
					return SuppressPatchYN;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Field numbers outside 0 to 2 are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					PrinterId = fieldValue;
					break;
				case 1:
					AssociatedPrinter = fieldValue;
					break;
				case 2:
					SuppressPatchYN = fieldValue;
					break;
			}
		}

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
					// Types are compared by simple name only. The source's record is then read
					// through reflection and parsed into this object. A null source, another type
					// or any exception instead parses an empty record, which clears every field.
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
			// Only pads the value, because the property setters have already cut any longer value.
			return fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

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
						// A read that ends exactly on the last character moves the position past
						// the end. For the 149-character record it becomes 150, so the scan stops.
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
				// A Substring that would run past the end of the record lands here, as does a null
				// record. The whole field then comes back empty instead of partly filled.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		private string GetRecord(short smallestLength)
		{
			string returnField = string.Empty;
			// A built record shorter than the fixed length is padded up to it. A longer one is
			// returned unchanged and never cut.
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
