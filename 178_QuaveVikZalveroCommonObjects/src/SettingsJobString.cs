/*
 * Holds one 25-character fixed-width record of nineteen one-letter flags and a seven-character
 * LastID, and converts between that string and the properties. Reading tRecBuffer pads each value
 * to its width and joins them in field order. Assigning tRecBuffer splits the string from left to
 * right by those widths. The switch methods share the field numbers 0 to 18, and tFieldCount
 * bounds every loop over them. A new field therefore needs a case in each switch, a new count and
 * a new record length. The build and split passes keep their progress in instance fields, so one
 * pass must finish before the next begins.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public class SettingsJobString : IDisposable, IZalveroCommonObject
	{
		#region Private class variables

		private bool _disposed = false;

		/// <summary>
		/// When true, setters store trimmed values, so an empty flag stays "" instead of becoming a
		/// single space.
		/// </summary>
		private bool _autoTrimFields;

		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read. A value of -1 means the record is used
		/// up or a read failed, and every later GetField call then returns an empty string.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// 25 = four one-character fields + the seven-character LastID + fourteen one-character
		/// fields.
		/// </summary>
		private short _fixedRecordLength = 25;
		/// <summary>
		/// Must equal the number of cases in each switch, because the loops run from 0 to
		/// tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 19;

		private string _recordToBuild;
		#endregion //Private class variables

		#region Public Properties

		/// <summary>
		/// Assigning the record to itself stores every value again under the new mode. With
		/// trimming turned on, a LastID of "42" plus five spaces becomes "42"; turning it off pads
		/// the value back.
		/// </summary>
		public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen  { get {	return _fixedRecordLength;	}	}
		public string tRecBuffer
		{
			get	
			{	
				// Starts a fresh build; without this, the new record would be appended to the
				// previous one.
				PrepAddToRecord();
				for(short i = 0; i <= tFieldCount - 1; i++)
				{
					if(tFieldName(i) != "VarPortion")
					{
						// Values are never longer than their widths, because the setters cut them.
						// Padding a LastID of "42" to 7 therefore adds exactly five spaces, and
						// the whole record comes to 25 characters.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if(tFieldName(i) == "VarPortion")
					{
						// No field in this class is named VarPortion, so this branch is not taken.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// The joined record is already 25 characters long, so GetRecord returns it
				// unchanged.
				return GetRecord(tFixedRecLen);	
			}
			set
			{
				// Example: "YNNY0001234" followed by 14 flags gives Sort1 "Y", Sort2 "N", Sort3
				// "N", CallBackUsed "Y" and LastID "0001234", then one character per remaining
				// flag. With a record of only 7 characters, the LastID read fails. LastID and all
				// later flags are then set from empty strings.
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
		

		//Sort #1
		private string _sort1 = string.Empty;
		/// <summary>
		/// Each property in this class follows the same rule. A longer value is cut to the field
		/// width without trimming. A shorter value is padded to the width, or trimmed when
		/// AutoTrimFields is on. A null value throws when its Length is read.
		/// </summary>
		public string Sort1 { get { return _sort1; } 
			set { if(value.Length > 1) 
				{ _sort1 = value.Substring(0, 1); } 
				else 
				{ _sort1 = GetAutoTrimmedField(value, 1); } } }

		//Sort #2
		private string _sort2 = string.Empty;
		public string Sort2 { get { return _sort2; } 
			set { if(value.Length > 1) 
				{ _sort2 = value.Substring(0, 1); } 
				else 
				{ _sort2 = GetAutoTrimmedField(value, 1); } } }

		//Sort #3
		private string _sort3 = string.Empty;
		public string Sort3 { get { return _sort3; } 
			set { if(value.Length > 1) 
				{ _sort3 = value.Substring(0, 1); } 
				else 
				{ _sort3 = GetAutoTrimmedField(value, 1); } } }

		//CallBack Used
		private string _callBackUsed = string.Empty;
		public string CallBackUsed { get { return _callBackUsed; } 
			set { if(value.Length > 1) 
				{ _callBackUsed = value.Substring(0, 1); } 
				else 
				{ _callBackUsed = GetAutoTrimmedField(value, 1); } } }

		//LastID (Answer Key)
		private string _lastID = string.Empty;
		/// <summary>
		/// The only field wider than one character. "12345678" is stored as "1234567", and "42" as
		/// "42" plus five spaces unless trimming is on.
		/// </summary>
		public string LastID { get { return _lastID; } 
			set { if(value.Length > 7) 
				{ _lastID = value.Substring(0, 7); } 
				else 
				{ _lastID = GetAutoTrimmedField(value, 7); } } }

		//set to N/A when refused/accepted
		private string _setWhenRefusedAccepted = string.Empty;
		public string SetWhenRefusedAccepted { get { return _setWhenRefusedAccepted; } 
			set { if(value.Length > 1) 
				{ _setWhenRefusedAccepted = value.Substring(0, 1); } 
				else 
				{ _setWhenRefusedAccepted = GetAutoTrimmedField(value, 1); } } }

		//Display Rank/Code
		private string _displayRankCodeYN = string.Empty;
		public string DisplayRankCodeYN { get { return _displayRankCodeYN; } 
			set { if(value.Length > 1) 
				{ _displayRankCodeYN = value.Substring(0, 1); } 
				else 
				{ _displayRankCodeYN = GetAutoTrimmedField(value, 1); } } }

		//Display Hours
		private string _displayHoursYN = string.Empty;
		public string DisplayHoursYN { get { return _displayHoursYN; } 
			set { if(value.Length > 1) 
				{ _displayHoursYN = value.Substring(0, 1); } 
				else 
				{ _displayHoursYN = GetAutoTrimmedField(value, 1); } } }

		//Display Jobs
		private string _displayJobsYN = string.Empty;
		public string DisplayJobsYN { get { return _displayJobsYN; } 
			set { if(value.Length > 1) 
				{ _displayJobsYN = value.Substring(0, 1); } 
				else 
				{ _displayJobsYN = GetAutoTrimmedField(value, 1); } } }

		//Display LastDateCalled
		private string _displayLastDateCalledYN = string.Empty;
		public string DisplayLastDateCalledYN { get { return _displayLastDateCalledYN; } 
			set { if(value.Length > 1) 
				{ _displayLastDateCalledYN = value.Substring(0, 1); } 
				else 
				{ _displayLastDateCalledYN = GetAutoTrimmedField(value, 1); } } }

		//Display CallNumber
		private string _displayCallNumberYN = string.Empty;
		public string DisplayCallNumberYN { get { return _displayCallNumberYN; } 
			set { if(value.Length > 1) 
				{ _displayCallNumberYN = value.Substring(0, 1); } 
				else 
				{ _displayCallNumberYN = GetAutoTrimmedField(value, 1); } } }

		//Display Schedule
		private string _displayScheduleYN = string.Empty;
		public string DisplayScheduleYN { get { return _displayScheduleYN; } 
			set { if(value.Length > 1) 
				{ _displayScheduleYN = value.Substring(0, 1); } 
				else 
				{ _displayScheduleYN = GetAutoTrimmedField(value, 1); } } }

		//Display Willing
		private string _displayWillingYN = string.Empty;
		public string DisplayWillingYN { get { return _displayWillingYN; } 
			set { if(value.Length > 1) 
				{ _displayWillingYN = value.Substring(0, 1); } 
				else 
				{ _displayWillingYN = GetAutoTrimmedField(value, 1); } } }

		//Display MarkedWilling
		private string _displayMarkedWillingYN = string.Empty;
		public string DisplayMarkedWillingYN { get { return _displayMarkedWillingYN; } 
			set { if(value.Length > 1) 
				{ _displayMarkedWillingYN = value.Substring(0, 1); } 
				else 
				{ _displayMarkedWillingYN = GetAutoTrimmedField(value, 1); } } }

		//Display Availability
		private string _displayAvailability = string.Empty;
		public string DisplayAvailability { get { return _displayAvailability; } 
			set { if(value.Length > 1) 
				{ _displayAvailability = value.Substring(0, 1); } 
				else 
				{ _displayAvailability = GetAutoTrimmedField(value, 1); } } }

		//Do Not Charge Refusals
		private string _doNotChargeRefusals = string.Empty;
		public string DoNotChargeRefusals { get { return _doNotChargeRefusals; } 
			set { if(value.Length > 1) 
				{ _doNotChargeRefusals = value.Substring(0, 1); } 
				else 
				{ _doNotChargeRefusals = GetAutoTrimmedField(value, 1); } } }

		//Display Money
		private string _displayMoneyYN = string.Empty;
		public string DisplayMoneyYN { get { return _displayMoneyYN; } 
			set { if(value.Length > 1) 
				{ _displayMoneyYN = value.Substring(0, 1); } 
				else 
				{ _displayMoneyYN = GetAutoTrimmedField(value, 1); } } }

		//Do Not Charge No Contacts
		private string _doNotChargeNoContacts = string.Empty;
		public string DoNotChargeNoContacts { get { return _doNotChargeNoContacts; } 
			set { if(value.Length > 1) 
				{ _doNotChargeNoContacts = value.Substring(0, 1); } 
				else 
				{ _doNotChargeNoContacts = GetAutoTrimmedField(value, 1); } } }

		//Allow Skip to Multi People
		private string _allowSkipMultiPeopleYN = string.Empty;
		public string AllowSkipMultiPeopleYN { get { return _allowSkipMultiPeopleYN; } 
			set { if(value.Length > 1) 
				{ _allowSkipMultiPeopleYN = value.Substring(0, 1); } 
				else 
				{ _allowSkipMultiPeopleYN = GetAutoTrimmedField(value, 1); } } }

		#endregion //Public Properties

		#region Public Methods

		public SettingsJobString()
		{
		}

		public void Dispose()
		{
			//Dispose pattern adapted from Microsoft example at http://msdn2.microsoft.com/en-us/library/aa720161.aspx
			Dispose(true);
			GC.SuppressFinalize(this);			
		}

		/// <summary>
		/// Only marks the object as disposed; nothing else is released.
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
					return "Sort1";
				case 1:
					return "Sort2";
				case 2:
					return "Sort3";
				case 3:
					return "CallBackUsed";
				case 4:
					return "LastID";
				case 5:
					return "SetWhenRefusedAccepted";
				case 6:
					return "DisplayRankCodeYN";
				case 7:
					return "DisplayHoursYN";
				case 8:
					return "DisplayJobsYN";
				case 9:
					return "DisplayLastDateCalledYN";
				case 10:
					return "DisplayCallNumberYN";
				case 11:
					return "DisplayScheduleYN";
				case 12:
					return "DisplayWillingYN";
				case 13:
					return "DisplayMarkedWillingYN";
				case 14:
					return "DisplayAvailability";
				case 15:
					return "DoNotChargeRefusals";
				case 16:
					return "DisplayMoneyYN";
				case 17:
					return "DoNotChargeNoContacts";
				case 18:
					return "AllowSkipMultiPeopleYN";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Names must match exactly, including case; any other string gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Sort1":
					return 0;
				case "Sort2":
					return 1;
				case "Sort3":
					return 2;
				case "CallBackUsed":
					return 3;
				case "LastID":
					return 4;
				case "SetWhenRefusedAccepted":
					return 5;
				case "DisplayRankCodeYN":
					return 6;
				case "DisplayHoursYN":
					return 7;
				case "DisplayJobsYN":
					return 8;
				case "DisplayLastDateCalledYN":
					return 9;
				case "DisplayCallNumberYN":
					return 10;
				case "DisplayScheduleYN":
					return 11;
				case "DisplayWillingYN":
					return 12;
				case "DisplayMarkedWillingYN":
					return 13;
				case "DisplayAvailability":
					return 14;
				case "DoNotChargeRefusals":
					return 15;
				case "DisplayMoneyYN":
					return 16;
				case "DoNotChargeNoContacts":
					return 17;
				case "AllowSkipMultiPeopleYN":
					return 18;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets: fields 0 to 3 sit at 0 to 3 and LastID spans 4 to 10. Every later
		/// flag therefore starts at its field number + 6, so field 5 starts at 11 and field 18 at
		/// 24. tRecBuffer ignores these values and walks the record by widths. Unknown numbers
		/// return 0.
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
					return 2;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 11;
				case 6:
					return 12;
				case 7:
					return 13;
				case 8:
					return 14;
				case 9:
					return 15;
				case 10:
					return 16;
				case 11:
					return 17;
				case 12:
					return 18;
				case 13:
					return 19;
				case 14:
					return 20;
				case 15:
					return 21;
				case 16:
					return 22;
				case 17:
					return 23;
				case 18:
					return 24;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths alone set where the parser cuts the record, so they must add up to
		/// tFixedRecLen.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 7;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 1;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 1;
				case 17:
					return 1;
				case 18:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Numbers outside 0 to 18 give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Sort1;
				case 1:
					return Sort2;
				case 2:
					return Sort3;
				case 3:
					return CallBackUsed;
				case 4:
					return LastID;
				case 5:
					return SetWhenRefusedAccepted;
				case 6:
					return DisplayRankCodeYN;
				case 7:
					return DisplayHoursYN;
				case 8:
					return DisplayJobsYN;
				case 9:
					return DisplayLastDateCalledYN;
				case 10:
					return DisplayCallNumberYN;
				case 11:
					return DisplayScheduleYN;
				case 12:
					return DisplayWillingYN;
				case 13:
					return DisplayMarkedWillingYN;
				case 14:
					return DisplayAvailability;
				case 15:
					return DoNotChargeRefusals;
				case 16:
					return DisplayMoneyYN;
				case 17:
					return DoNotChargeNoContacts;
				case 18:
					return AllowSkipMultiPeopleYN;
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
					Sort1 = fieldValue;
					break;
				case 1:
					Sort2 = fieldValue;
					break;
				case 2:
					Sort3 = fieldValue;
					break;
				case 3:
					CallBackUsed = fieldValue;
					break;
				case 4:
					LastID = fieldValue;
					break;
				case 5:
					SetWhenRefusedAccepted = fieldValue;
					break;
				case 6:
					DisplayRankCodeYN = fieldValue;
					break;
				case 7:
					DisplayHoursYN = fieldValue;
					break;
				case 8:
					DisplayJobsYN = fieldValue;
					break;
				case 9:
					DisplayLastDateCalledYN = fieldValue;
					break;
				case 10:
					DisplayCallNumberYN = fieldValue;
					break;
				case 11:
					DisplayScheduleYN = fieldValue;
					break;
				case 12:
					DisplayWillingYN = fieldValue;
					break;
				case 13:
					DisplayMarkedWillingYN = fieldValue;
					break;
				case 14:
					DisplayAvailability = fieldValue;
					break;
				case 15:
					DoNotChargeRefusals = fieldValue;
					break;
				case 16:
					DisplayMoneyYN = fieldValue;
					break;
				case 17:
					DoNotChargeNoContacts = fieldValue;
					break;
				case 18:
					AllowSkipMultiPeopleYN = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Empty input makes each setter pad to width, so the flags become single spaces and
			// LastID seven spaces, unless trimming is on.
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
					// Matching is by simple type name. The source's record is read through
					// reflection and parsed here. A null source, another type or any exception
					// leads to parsing an empty record, which blanks every field.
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
				// Trim also removes leading spaces, so "  7" becomes "7".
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
			// The getter passes -1, so the value arrives already padded and is appended unchanged.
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
			// Positions count from 1 here, so GetField subtracts 1 before each Substring.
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
						// Substring throws when fewer than fieldLength characters remain. A field
						// that is only partly present is therefore lost whole in the catch below.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reading the last flag of a 25-character record moves the position to 26,
						// which ends the scan.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A non-positive length takes the rest of the record from the current
						// position and ends the scan.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also reached with a null record. The position stays -1, so every later field is
				// set from an empty string.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnField;
		}

		private string GetRecord(short smallestLength)
		{
			string returnField = string.Empty;
			// A build shorter than the fixed length is padded with spaces. A longer one is
			// returned whole, never cut.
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
