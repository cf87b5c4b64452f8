/*
 * Builds and parses a fixed-width text record of eleven padded fields (characters 0 through 104)
 * followed by a VarPortion tail of any length. It uses the same layout as the reply record with a
 * one-character mrNightModeYN added at offset 104. Property setters cut, pad or trim each value,
 * and index-keyed tables let tRecBuffer visit fields in order. The tRecBuffer getter joins the
 * fields through the _recordToBuild helpers, and its setter slices a string back into them with
 * the _recordToSplit cursor. tClone and AutoTrimFields both work by passing the data through
 * tRecBuffer.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects 
{
	[Serializable]
	public class MSGMNStateRequestString: IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// Sum of the eleven fixed widths: 7+10+11+20+14+8+1+1+2+30+1 = 105. GetRecord pads shorter
		/// built records up to this length.
		/// </summary>
		private short _fixedRecordLength = 105;
		/// <summary>
		/// Indices 0 to 11 are answered by the tables below, with VarPortion last at 11.
		/// </summary>
		private int _fieldCount = 12;
		private string _mrIDRequesting = string.Empty;
		private string _mrCorrelationID = string.Empty;
		private string _mrSSN = string.Empty;
		private string _mrLastName = string.Empty;
		private string _mrFirstName = string.Empty;
		private string _mrDOB = string.Empty;
		private string _mrPrintAllChargesYN = string.Empty;
		private string _mrTypeLookUP = string.Empty;
		private string _mrLicenseState = string.Empty;
		private string _mrLicenseNumber = string.Empty;
		private string _mrNightModeYN = string.Empty;
		private string _varPortion = string.Empty;

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Reading and then reassigning the buffer sends every fixed field through its
				// setter again, so stored values follow the new mode. With the flag on, a first
				// name held as "ANN" plus 11 spaces becomes "ANN"; switching it off pads it back
				// to 14.
				string backup = tRecBuffer;
				tRecBuffer = backup;
			}
		} //AutoTrimFields
		public int tFieldCount
		{
			get { return _fieldCount; }
		} //tFieldCount
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		} //tFixedRecLen
		public string tRecBuffer
		{
			get
			{
				// Clears the shared accumulator, so every read builds the record again from the
				// current properties.
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Fixed fields are padded to full width here since they may be stored
						// trimmed. Their setters already cap the length, so each segment is
						// exactly its table width. The -1 skips AddToRecord's own padding.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// VarPortion is appended as is, so the record is 105 characters plus its
						// length.
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
				}
				// Pads a short build to 105 characters; a longer one comes back unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				PrepGetField(value);		//Loads the pre-existing formatted record
				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
				{
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Consecutive slices come from GetField's cursor. Once the input runs out,
						// the field it ends in and all later fields get an empty string, which
						// their setters pad to full width unless AutoTrimFields is on. An empty or
						// null assignment blanks every field.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// -1 returns the rest of the input from character 105 onward. An input of
						// exactly 105 characters has already stopped the cursor, so VarPortion is
						// empty.
						tSetFieldValue(fieldNumber, GetField(-1));
					}
				}
			}
		} //tRecBuffer
		public string mrIDRequesting
		{
			get { return _mrIDRequesting; }
			set
			{
				// Values over 7 characters are cut to their first 7 without padding or trimming.
				// Shorter values go to GetAutoTrimmedField, which pads "AB" to "AB" plus 5 spaces
				// unless AutoTrimFields is on.
				if (value.Length > 7)
				{
					_mrIDRequesting = value.Substring(0, 7);
				}
				else
				{
					_mrIDRequesting = GetAutoTrimmedField(value, 7);
				} 
			}
		} //mrIDRequesting
		public string mrCorrelationID
		{
			get { return _mrCorrelationID; }
			set
			{
				// Same rule with a width of 10, matching tFieldLength(1); each setter below
				// repeats it with its own width.
				if (value.Length > 10)
				{
					_mrCorrelationID = value.Substring(0, 10);
				}
				else
				{
					_mrCorrelationID = GetAutoTrimmedField(value, 10);
				} 
			}
		} //mrCorrelationID
		public string mrSSN
		{
			get { return _mrSSN; }
			set
			{
				if (value.Length > 11)
				{
					_mrSSN = value.Substring(0, 11);
				}
				else
				{
					_mrSSN = GetAutoTrimmedField(value, 11);
				} 
			}
		} //mrSSN
		public string mrLastName
		{
			get { return _mrLastName; }
			set
			{
				if (value.Length > 20)
				{
					_mrLastName = value.Substring(0, 20);
				}
				else
				{
					_mrLastName = GetAutoTrimmedField(value, 20);
				} 
			}
		} //mrLastName
		public string mrFirstName
		{
			get { return _mrFirstName; }
			set
			{
				if (value.Length > 14)
				{
					_mrFirstName = value.Substring(0, 14);
				}
				else
				{
					_mrFirstName = GetAutoTrimmedField(value, 14);
				} 
			}
		} //mrFirstName
		public string mrDOB
		{
			get { return _mrDOB; }
			set
			{
				if (value.Length > 8)
				{
					_mrDOB = value.Substring(0, 8);
				}
				else
				{
					_mrDOB = GetAutoTrimmedField(value, 8);
				} 
			}
		} //mrDOB
		public string mrPrintAllChargesYN
		{
			get { return _mrPrintAllChargesYN; }
			set
			{
				if (value.Length > 1)
				{
					_mrPrintAllChargesYN = value.Substring(0, 1);
				}
				else
				{
					_mrPrintAllChargesYN = GetAutoTrimmedField(value, 1);
				} 
			}
		} //mrPrintAllChargesYN
		public string mrTypeLookUP
		{
			get { return _mrTypeLookUP; }
			set
			{
				if (value.Length > 1)
				{
					_mrTypeLookUP = value.Substring(0, 1);
				}
				else
				{
					_mrTypeLookUP = GetAutoTrimmedField(value, 1);
				} 
			}
		} //mrTypeLookUP
		public string mrLicenseState
		{
			get { return _mrLicenseState; }
			set
			{
				if (value.Length > 2)
				{
					_mrLicenseState = value.Substring(0, 2);
				}
				else
				{
					_mrLicenseState = GetAutoTrimmedField(value, 2);
				} 
			}
		} //mrLicenseState
		public string mrLicenseNumber
		{
			get { return _mrLicenseNumber; }
			set
			{
				if (value.Length > 30)
				{
					_mrLicenseNumber = value.Substring(0, 30);
				}
				else
				{
					_mrLicenseNumber = GetAutoTrimmedField(value, 30);
				} 
			}
		} //mrLicenseNumber
		public string mrNightModeYN
		{
			get { return _mrNightModeYN; }
			set
			{
				// One-character field placed at offset 104, between mrLicenseNumber and
				// VarPortion. Longer input keeps only its first character.
				if (value.Length > 1)
				{
					_mrNightModeYN = value.Substring(0, 1);
				}
				else
				{
					_mrNightModeYN = GetAutoTrimmedField(value, 1);
				} 
			}
		} //mrNightModeYN
		public string VarPortion
		{
			get { return _varPortion; }
			// No cap, padding or trimming is applied here.
			set { _varPortion = value; }
		} //VarPortion

		public MSGMNStateRequestString() 
		{

		} //MSGMNStateRequestString

		public void Dispose()
		{
			// Sets _disposed and nothing else; repeat calls return without effect.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		} //Dispose
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		} //Dispose
		/// <summary>
		/// Index 10 is mrNightModeYN and 11 is VarPortion. tRecBuffer checks for the "VarPortion"
		/// name to choose unpadded handling. Other indices return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "mrIDRequesting";
				case 1:
					return "mrCorrelationID";
				case 2:
					return "mrSSN";
				case 3:
					return "mrLastName";
				case 4:
					return "mrFirstName";
				case 5:
					return "mrDOB";
				case 6:
					return "mrPrintAllChargesYN";
				case 7:
					return "mrTypeLookUP";
				case 8:
					return "mrLicenseState";
				case 9:
					return "mrLicenseNumber";
				case 10:
					return "mrNightModeYN";
				case 11:
					return "VarPortion";
				default:
					return string.Empty;
			}
		} //tFieldName
		/// <summary>
		/// Exact, case-sensitive match. Any unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "mrIDRequesting":
					return 0;
				case "mrCorrelationID":
					return 1;
				case "mrSSN":
					return 2;
				case "mrLastName":
					return 3;
				case "mrFirstName":
					return 4;
				case "mrDOB":
					return 5;
				case "mrPrintAllChargesYN":
					return 6;
				case "mrTypeLookUP":
					return 7;
				case "mrLicenseState":
					return 8;
				case "mrLicenseNumber":
					return 9;
				case "mrNightModeYN":
					return 10;
				case "VarPortion":
					return 11;
				default:
					return -1;
			}
		} //tFieldByName
		/// <summary>
		/// 0-based offsets built by adding each width to the previous offset, e.g. mrNightModeYN at
		/// 104 = 74 + 30, and VarPortion at 105 = 104 + 1.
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
					return 17;
				case 3:
					return 28;
				case 4:
					return 48;
				case 5:
					return 62;
				case 6:
					return 70;
				case 7:
					return 71;
				case 8:
					return 72;
				case 9:
					return 74;
				case 10:
					return 104;
				case 11:
					return 105;
				default:
					return 0;
			}
		} //tFieldStartPosition
		/// <summary>
		/// Widths enforced by the setters and padded to by the tRecBuffer getter. VarPortion's
		/// 16279 brings the total to 105 + 16279 = 16384 characters.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 10;
				case 2:
					return 11;
				case 3:
					return 20;
				case 4:
					return 14;
				case 5:
					return 8;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 2;
				case 9:
					return 30;
				case 10:
					return 1;
				case 11:
					return 16279;
				default:
					return 0;
			}
		} //tFieldLength
		public string tGetFieldValue(short fieldNumber)
		{
			// Indices 10 and 11 return mrNightModeYN and VarPortion. Out-of-range indices give an
			// empty string, but tRecBuffer stays within 0 to 11.
			switch (fieldNumber)
			{
				case 0:
					return this.mrIDRequesting;
				case 1:
					return this.mrCorrelationID;
				case 2:
					return this.mrSSN;
				case 3:
					return this.mrLastName;
				case 4:
					return this.mrFirstName;
				case 5:
					return this.mrDOB;
				case 6:
					return this.mrPrintAllChargesYN;
				case 7:
					return this.mrTypeLookUP;
				case 8:
					return this.mrLicenseState;
				case 9:
					return this.mrLicenseNumber;
				case 10:
					return this.mrNightModeYN;
				case 11:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		} //tGetFieldValue
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Each case assigns through its property, so width capping, padding and trimming
			// apply. An unknown index changes nothing.
			switch (fieldNumber)
			{
				case 0:
					this.mrIDRequesting = fieldValue;
					return;
				case 1:
					this.mrCorrelationID = fieldValue;
					return;
				case 2:
					this.mrSSN = fieldValue;
					return;
				case 3:
					this.mrLastName = fieldValue;
					return;
				case 4:
					this.mrFirstName = fieldValue;
					return;
				case 5:
					this.mrDOB = fieldValue;
					return;
				case 6:
					this.mrPrintAllChargesYN = fieldValue;
					return;
				case 7:
					this.mrTypeLookUP = fieldValue;
					return;
				case 8:
					this.mrLicenseState = fieldValue;
					return;
				case 9:
					this.mrLicenseNumber = fieldValue;
					return;
				case 10:
					this.mrNightModeYN = fieldValue;
					return;
				case 11:
					this.VarPortion = fieldValue;
					return;
				default:
					return;
			}
		} //tSetFieldValue

		public void tClearRec()
		{
			// Each field is set to an empty string, which the setter pads to full width unless
			// AutoTrimFields is on. The last pass, with index 12, hits the default case and does
			// nothing.
			for (short loopCounter = 0; loopCounter <= tFieldCount; loopCounter++)
			{
				tSetFieldValue(loopCounter, string.Empty);
			}
		} //tClearRec
		public void tClone(object sourceRecObj)
		{
			// Copying goes through the record string, so only the laid-out fields and the
			// VarPortion tail transfer. The type check uses the short type name only. A null
			// source, a different name, or any thrown exception clears this record.
			try
			{
				if (sourceRecObj != null)
				{
					//Validates the passed object against this object type.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is found on this type and read from the source. A source of
						// another type with the same name makes GetValue throw, which the catch
						// handles by clearing.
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
			catch (Exception)
			{
				this.tRecBuffer = string.Empty;
			}
		} //tClone

		#region - Common Object Subroutines (originally for VB6) -
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Only called for values that fit their width. Trimming removes whitespace at both
			// ends; otherwise the value is right-padded with spaces.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		} //GetAutoTrimmedField
		private string _recordToBuild;
		/// <summary>
		/// Must run before the AddToRecord calls of one build, since _recordToBuild is shared and
		/// GetRecord reads it afterward.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		} //PrepAddToRecord
		private void AddToRecord(string field, short fieldLength)
		{
			// Pads only when fieldLength is positive; tRecBuffer passes -1 and appends its
			// already-padded segments unchanged.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		} //AddToRecord
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Sets a 1-based cursor over the input; GetField later sets it to -1 when nothing remains.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		} //PrepGetField
		/// <summary>
		/// Each call returns the next slice and moves the cursor on. Example: starting at 1,
		/// GetField(7) gives characters 0-6 and moves to 8, and GetField(10) gives 7-16. A slice
		/// past the end makes Substring throw, and the catch returns empty and stops the cursor.
		/// </summary>
		private string GetField(short fieldLength)
		{
			// This function is intended to return a field from a string.

			// The entire record is assigned in the call to PrepGetField().
			// Each time GetField is called, it attempts to return the next field.


			// Local variables
			string GetField = string.Empty;

			try
			{
				// Make sure we don't need the initial return to be nothing.
				GetField = string.Empty;
				// Check to see if the there is a record
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Trim off the old section
						GetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Advance the starting position for the next field
						_nextStartField += fieldLength;
						// Prevent exceptions from exceeding the record length.
						if (_nextStartField > _recordToSplit.Length)
						{
							// If the next field starts outside the record
							// there are no more fields so stop calling GetField()
							_nextStartField = -1; // No fields remain so work is complete
						}
					}
					else
					{
						// Returning the rest of the record as a field so stop calling GetField()
						GetField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; // No fields remain so work is complete
					}
				}
			}
			catch (Exception)
			{
				_nextStartField = -1;

				return string.Empty;
			}

			return GetField;
		}
		private string GetRecord(Int16 smallestLength)
		{
			//This function ensures that the record buffer is at least as long as the smallestLength.
			string GetRecord = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// A 100-character build gains 5 spaces to reach 105. The Substring then keeps
					// all 105 characters, so nothing is cut.
					GetRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					GetRecord = _recordToBuild;
				}
			}
			else
			{
				GetRecord = _recordToBuild;
			}

			return GetRecord;
		} //GetRecord
		#endregion
	} //MSGMNStateRequestString
} //Namespace
