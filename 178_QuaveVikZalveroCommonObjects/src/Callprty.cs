/*
 * Holds one record of 46 fixed-width text fields in memory and converts it to and from a single
 * 486-character string. Each property setter cuts its value to the field's width and then either
 * pads it or, when AutoTrimFields is on, trims it. The tRecBuffer getter pads every field back to
 * its width and joins them in field-number order. The setter walks the string with a 1-based
 * cursor and hands each slice to the matching property. The field-number switches (name, start,
 * width, get, set) must agree, since tRecBuffer finds each slice from the running sum of widths
 * alone.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary />

	[Serializable()]
	public class Callprty : IDisposable, IZalveroCommonObject
	{
		/// <summary>CallprtyDALC key numbers.</summary>
		public enum CallPartyKeyIndex : short { Primary = 0 }

		/// <summary>
		/// Equals the end of the last field: Filler starts at 442 and is 44 wide, so 442 + 44 =
		/// 486, which is also the sum of all 46 widths in tFieldLength; GetRecord pads a shorter
		/// built record up to this length.
		/// </summary>
		private readonly short _fixedRecordLength = 486;		// NOTE:  Must match Fixed Length shown on layout that corresponds to this class.
		/// <summary>
		/// Sets the loop bound for tClearRec and both halves of tRecBuffer, which visit field
		/// numbers 0 through 45; raising it without adding switch cases would make those loops hit
		/// the default branches.
		/// </summary>
		private readonly int _fieldCount = 46;						// NOTE: Also corresponds to number of Class field properties within this object.

		#region Private Declarations

		/// <summary>
		/// Only records that Dispose ran; the instance holds nothing but strings, so disposal
		/// releases nothing.
		/// </summary>
		bool _disposed;
		/// <summary>
		/// False on a new instance, so by default each short value set through a property is
		/// right-padded to its field width rather than trimmed.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Split state is kept in fields rather than locals because PrepGetField and a run of
		/// GetField calls share it; these three fields are reused by every get or set of tRecBuffer
		/// on the instance.
		/// </summary>
		string _recordToSplit;
		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit, or -1 once the string
		/// is used up or a slice failed; after -1, GetField returns empty strings.
		/// </summary>
		short _nextStartField;
		/// <summary>
		/// Accumulates the record text during a tRecBuffer get and is cleared by PrepAddToRecord at
		/// the start of each one.
		/// </summary>
		string _recordToBuild;

		/// <summary>
		/// Backing fields start empty, not padded, so a new instance reports empty values until a
		/// setter, tClearRec or tRecBuffer assignment runs, although the tRecBuffer getter still
		/// pads them to width.
		/// </summary>
		private string _callNum = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdSec = string.Empty;
		private string _createdID = string.Empty;
		private string _lastName = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _nameQual = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _jur = string.Empty;
		private string _cITY = string.Empty;
		private string _state = string.Empty;
		private string _zIP = string.Empty;
		private string _sSN = string.Empty;
		private string _dOB = string.Empty;
		private string _sex = string.Empty;
		private string _race = string.Empty;
		private string _ethnicity = string.Empty;
		private string _licenseState = string.Empty;
		private string _licenseNum = string.Empty;
		private string _homePhone = string.Empty;
		private string _workPhone = string.Empty;
		private string _agency = string.Empty;
		private string _agencyPhone = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _personType = string.Empty;
		private string _lockedByID = string.Empty;
		private string _lastNameSoundex = string.Empty;
		private string _studentYN = string.Empty;
		private string _latitude = string.Empty;
		private string _longitude = string.Empty;
		private string _elevation = string.Empty;
		private string _confidence = string.Empty;
		private string _uncertainty = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _nmsSearchYN = string.Empty;
		private string _guid = string.Empty;
		private string _victimYN = string.Empty;
		private string _filler = string.Empty;

		#endregion

		/// <summary />
		#region Construction / disposal

		/// <summary />
		public Callprty()
		{
		}

		/// <summary />

		public void Dispose()
		{
			// Marks the instance disposed and then tells the runtime no finalization is needed for
			// it.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary />
		private void Dispose(bool disposing)
		{
			// A second Dispose call finds the flag already set and does nothing.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region Zalvero Interface Methods

		/// <summary />
		public string tFieldName(short fieldNumber)		// Returns string name based on 0-based Access field number (order within .psl layout).
		{
			// The numbers are positions within the record, so number n is also the nth slice
			// tRecBuffer reads and writes; a number outside 0 to 45 returns an empty name.
			switch (fieldNumber)
			{
				case 0:
					return "CallNum";

				case 1:
					return "CreatedDate";

				case 2:
					return "CreatedTime";

				case 3:
					return "CreatedSec";

				case 4:
					return "CreatedID";

				case 5:
					return "LastName";

				case 6:
					return "FirstName";

				case 7:
					return "MiddleName";

				case 8:
					return "NameQual";

				case 9:
					return "StreetNum";

				case 10:
					return "StreetName";

				case 11:
					return "StreetSuf";

				case 12:
					return "StreetApt";

				case 13:
					return "Jur";

				case 14:
					return "CITY";

				case 15:
					return "State";

				case 16:
					return "ZIP";

				case 17:
					return "SSN";

				case 18:
					return "DOB";

				case 19:
					return "Sex";

				case 20:
					return "Race";

				case 21:
					return "Ethnicity";

				case 22:
					return "LicenseState";

				case 23:
					return "LicenseNum";

				case 24:
					return "HomePhone";

				case 25:
					return "WorkPhone";

				case 26:
					return "Agency";

				case 27:
					return "AgencyPhone";

				case 28:
					return "ModifiedDate";

				case 29:
					return "ModifiedTime";

				case 30:
					return "ModifiedID";

				case 31:
					return "PersonType";

				case 32:
					return "LockedByID";

				case 33:
					return "LastNameSoundex";

				case 34:
					return "StudentYN";

				case 35:
					return "Latitude";

				case 36:
					return "Longitude";

				case 37:
					return "Elevation";

				case 38:
					return "Confidence";

				case 39:
					return "Uncertainty";

				case 40:
					return "StreetPreDir";

				case 41:
					return "StreetPostDir";

				case 42:
					return "NmsSearchYN";

				case 43:
					return "Guid";

				case 44:
					return "VictimYN";

				case 45:
					return "Filler";

				default:
					return string.Empty;
			}
		}

		/// <summary />
		public short tFieldByName(string fieldName)		// Returns 0-based Access field number based on string name (order within .psl layout).
		{
			// Inverse of tFieldName: matching is exact and case-sensitive, so "callnum" or a null
			// name falls to default and returns -1.
			switch (fieldName)
			{
				case "CallNum":
					return 0;

				case "CreatedDate":
					return 1;

				case "CreatedTime":
					return 2;

				case "CreatedSec":
					return 3;

				case "CreatedID":
					return 4;

				case "LastName":
					return 5;

				case "FirstName":
					return 6;

				case "MiddleName":
					return 7;

				case "NameQual":
					return 8;

				case "StreetNum":
					return 9;

				case "StreetName":
					return 10;

				case "StreetSuf":
					return 11;

				case "StreetApt":
					return 12;

				case "Jur":
					return 13;

				case "CITY":
					return 14;

				case "State":
					return 15;

				case "ZIP":
					return 16;

				case "SSN":
					return 17;

				case "DOB":
					return 18;

				case "Sex":
					return 19;

				case "Race":
					return 20;

				case "Ethnicity":
					return 21;

				case "LicenseState":
					return 22;

				case "LicenseNum":
					return 23;

				case "HomePhone":
					return 24;

				case "WorkPhone":
					return 25;

				case "Agency":
					return 26;

				case "AgencyPhone":
					return 27;

				case "ModifiedDate":
					return 28;

				case "ModifiedTime":
					return 29;

				case "ModifiedID":
					return 30;

				case "PersonType":
					return 31;

				case "LockedByID":
					return 32;

				case "LastNameSoundex":
					return 33;

				case "StudentYN":
					return 34;

				case "Latitude":
					return 35;

				case "Longitude":
					return 36;

				case "Elevation":
					return 37;

				case "Confidence":
					return 38;

				case "Uncertainty":
					return 39;

				case "StreetPreDir":
					return 40;

				case "StreetPostDir":
					return 41;

				case "NmsSearchYN":
					return 42;

				case "Guid":
					return 43;

				case "VictimYN":
					return 44;

				case "Filler":
					return 45;

				default:
					return -1;
			}
		}

		/// <summary />
		public short tFieldStartPosition(short fieldNumber)		// Returns 0-based starting character corresponding to 0-based field number.
		{
			 // Each start is the previous start plus the previous width, for example field 1
			 // starts at 0 + 15 = 15 and field 2 at 15 + 8 = 23; tRecBuffer does not read this
			 // table, so it must be kept in step with tFieldLength by hand.
			 switch (fieldNumber)
			{
				case 0:
					return 0;

				case 1:
					return 15;

				case 2:
					return 23;

				case 3:
					return 27;

				case 4:
					return 29;

				case 5:
					return 36;

				case 6:
					return 56;

				case 7:
					return 70;

				case 8:
					return 84;

				case 9:
					return 88;

				case 10:
					return 94;

				case 11:
					return 119;

				case 12:
					return 123;

				case 13:
					return 128;

				case 14:
					return 131;

				case 15:
					return 156;

				case 16:
					return 158;

				case 17:
					return 168;

				case 18:
					return 179;

				case 19:
					return 187;

				case 20:
					return 188;

				case 21:
					return 189;

				case 22:
					return 190;

				case 23:
					return 192;

				case 24:
					return 222;

				case 25:
					return 236;

				case 26:
					return 250;

				case 27:
					return 295;

				case 28:
					return 309;

				case 29:
					return 317;

				case 30:
					return 321;

				case 31:
					return 328;

				case 32:
					return 329;

				case 33:
					return 336;

				case 34:
					return 341;

				case 35:
					return 342;

				case 36:
					return 362;

				case 37:
					return 382;

				case 38:
					return 388;

				case 39:
					return 391;

				case 40:
					return 398;

				case 41:
					return 400;

				case 42:
					return 402;

				case 43:
					return 403;

				case 44:
					return 441;

				case 45:
					return 442;

				default:
					// An unknown field number returns 0, the same value as field 0, so callers
					// cannot tell the two apart from the result alone.
					return 0;
			}
		}

		/// <summary />
		public short tFieldLength(short fieldNumber)	// Returns length of field based on 0-based field number.
		{
			// These widths must match the caps in the property setters, because tRecBuffer slices
			// by these numbers while the setters truncate by their own literals.
			switch (fieldNumber)
			{
				case 0:
					return 15;

				case 1:
					return 8;

				case 2:
					return 4;

				case 3:
					return 2;

				case 4:
					return 7;

				case 5:
					return 20;

				case 6:
					return 14;

				case 7:
					return 14;

				case 8:
					return 4;

				case 9:
					return 6;

				case 10:
					return 25;

				case 11:
					return 4;

				case 12:
					return 5;

				case 13:
					return 3;

				case 14:
					return 25;

				case 15:
					return 2;

				case 16:
					return 10;

				case 17:
					return 11;

				case 18:
					return 8;

				case 19:
					return 1;

				case 20:
					return 1;

				case 21:
					return 1;

				case 22:
					return 2;

				case 23:
					return 30;

				case 24:
					return 14;

				case 25:
					return 14;

				case 26:
					return 45;

				case 27:
					return 14;

				case 28:
					return 8;

				case 29:
					return 4;

				case 30:
					return 7;

				case 31:
					return 1;

				case 32:
					return 7;

				case 33:
					return 5;

				case 34:
					return 1;

				case 35:
					return 20;

				case 36:
					return 20;

				case 37:
					return 6;

				case 38:
					return 3;

				case 39:
					return 7;

				case 40:
					return 2;

				case 41:
					return 2;

				case 42:
					return 1;

				case 43:
					return 38;

				case 44:
					return 1;

				case 45:
					return 44;

				default:
					// A width of 0 for an unknown number would make GetField take the rest of the
					// record, but tRecBuffer only asks for numbers 0 to 45.
					return 0;
			}
		}

		/// <summary />
		public string tGetFieldValue(short fieldNumber)		// Returns string value of field based on 0-based field number.
		{
			// Reads go through the public properties, so the value comes back as stored: padded to
			// width, or trimmed when AutoTrimFields was on at the time it was set.
			switch(fieldNumber)
			{
				case 0:
					return CallNum;

				case 1:
					return CreatedDate;

				case 2:
					return CreatedTime;

				case 3:
					return CreatedSec;

				case 4:
					return CreatedID;

				case 5:
					return LastName;

				case 6:
					return FirstName;

				case 7:
					return MiddleName;

				case 8:
					return NameQual;

				case 9:
					return StreetNum;

				case 10:
					return StreetName;

				case 11:
					return StreetSuf;

				case 12:
					return StreetApt;

				case 13:
					return Jur;

				case 14:
					return CITY;

				case 15:
					return State;

				case 16:
					return ZIP;

				case 17:
					return SSN;

				case 18:
					return DOB;

				case 19:
					return Sex;

				case 20:
					return Race;

				case 21:
					return Ethnicity;

				case 22:
					return LicenseState;

				case 23:
					return LicenseNum;

				case 24:
					return HomePhone;

				case 25:
					return WorkPhone;

				case 26:
					return Agency;

				case 27:
					return AgencyPhone;

				case 28:
					return ModifiedDate;

				case 29:
					return ModifiedTime;

				case 30:
					return ModifiedID;

				case 31:
					return PersonType;

				case 32:
					return LockedByID;

				case 33:
					return LastNameSoundex;

				case 34:
					return StudentYN;

				case 35:
					return Latitude;

				case 36:
					return Longitude;

				case 37:
					return Elevation;

				case 38:
					return Confidence;

				case 39:
					return Uncertainty;

				case 40:
					return StreetPreDir;

				case 41:
					return StreetPostDir;

				case 42:
					return NmsSearchYN;

				case 43:
					return Guid;

				case 44:
					return VictimYN;

				case 45:
					return Filler;

				default:
					return string.Empty;
			}
		}

		/// <summary />
		public void tSetFieldValue(short fieldNumber, string fieldValue)		// Sets field based on 0-based field number & new string value.
		{
			// Assignment goes through each property setter, so truncation and padding or trimming
			// apply; an unknown number changes nothing, and a null value throws when the setter
			// reads its Length.
			switch (fieldNumber)
			{
				case 0:
					CallNum = fieldValue;
					break;

				case 1:
					CreatedDate = fieldValue;
					break;

				case 2:
					CreatedTime = fieldValue;
					break;

				case 3:
					CreatedSec = fieldValue;
					break;

				case 4:
					CreatedID = fieldValue;
					break;

				case 5:
					LastName = fieldValue;
					break;

				case 6:
					FirstName = fieldValue;
					break;

				case 7:
					MiddleName = fieldValue;
					break;

				case 8:
					NameQual = fieldValue;
					break;

				case 9:
					StreetNum = fieldValue;
					break;

				case 10:
					StreetName = fieldValue;
					break;

				case 11:
					StreetSuf = fieldValue;
					break;

				case 12:
					StreetApt = fieldValue;
					break;

				case 13:
					Jur = fieldValue;
					break;

				case 14:
					CITY = fieldValue;
					break;

				case 15:
					State = fieldValue;
					break;

				case 16:
					ZIP = fieldValue;
					break;

				case 17:
					SSN = fieldValue;
					break;

				case 18:
					DOB = fieldValue;
					break;

				case 19:
					Sex = fieldValue;
					break;

				case 20:
					Race = fieldValue;
					break;

				case 21:
					Ethnicity = fieldValue;
					break;

				case 22:
					LicenseState = fieldValue;
					break;

				case 23:
					LicenseNum = fieldValue;
					break;

				case 24:
					HomePhone = fieldValue;
					break;

				case 25:
					WorkPhone = fieldValue;
					break;

				case 26:
					Agency = fieldValue;
					break;

				case 27:
					AgencyPhone = fieldValue;
					break;

				case 28:
					ModifiedDate = fieldValue;
					break;

				case 29:
					ModifiedTime = fieldValue;
					break;

				case 30:
					ModifiedID = fieldValue;
					break;

				case 31:
					PersonType = fieldValue;
					break;

				case 32:
					LockedByID = fieldValue;
					break;

				case 33:
					LastNameSoundex = fieldValue;
					break;

				case 34:
					StudentYN = fieldValue;
					break;

				case 35:
					Latitude = fieldValue;
					break;

				case 36:
					Longitude = fieldValue;
					break;

				case 37:
					Elevation = fieldValue;
					break;

				case 38:
					Confidence = fieldValue;
					break;

				case 39:
					Uncertainty = fieldValue;
					break;

				case 40:
					StreetPreDir = fieldValue;
					break;

				case 41:
					StreetPostDir = fieldValue;
					break;

				case 42:
					NmsSearchYN = fieldValue;
					break;

				case 43:
					Guid = fieldValue;
					break;

				case 44:
					VictimYN = fieldValue;
					break;

				case 45:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary />
		public void tClearRec()		// Used to clear entire record set to "blank".
		{
			// Every field is set to empty through its setter, so with AutoTrimFields off each
			// field ends up as spaces of its full width, and with it on each ends up as an empty
			// string.
			for (short i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary />
		public void tClone(object sourceRecObj)		// Used to get data from an identical type object (i.e., source). 
		{
			// Any failure during the reflection read below lands in the catch and clears this
			// record instead of propagating.
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace or assembly, so a
					// same-named type elsewhere passes this test.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Uses this type's tRecBuffer property metadata to read the source, then
						// loads that full string into this instance, which copies every field at
						// once.
						string sourceString = ((string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
						tRecBuffer = sourceString;
					}
					else
					{
						// A source of any other type clears this record instead of leaving old
						// values in place.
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
				// For example, if the source is a same-named type from another namespace, GetValue
				// fails with this type's metadata and the record is cleared.
				tRecBuffer = string.Empty;
			}
		}

		/// <summary />
		public string tRecBuffer
		{
			get
			{
				// _recordToBuild keeps its text between calls, so it must be emptied before
				// appending or the previous record would be prefixed.
				PrepAddToRecord();

				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Padding here restores the full width of values stored trimmed, so
						// offsets stay fixed; for example, a CallNum stored as "A12" becomes "A12"
						// plus 12 spaces, and CreatedDate then begins at offset 15.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// A field named VarPortion would be appended unpadded as an open-ended
						// tail; the names in tFieldName all take the padded branch above.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Pads to 486 when shorter; because each setter caps its value at the field width,
				// the joined fields already total 486 in the usual case.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the first character; without this a second assignment would
				// continue from where the last one stopped.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Slices are taken in field order, each starting where the last ended; for
						// example, field 0 consumes characters 1 to 15 and field 1 then reads 8
						// characters from position 16.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// A VarPortion field would receive everything from the cursor to the end
						// of the string.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary />
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary />
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		#endregion

		#region Field Return Methods

		/// <summary>
		/// Setters only call this for values no longer than the width, so padding never truncates;
		/// Trim removes both ends, so a StreetNum of "  12" becomes "12" and its leading spaces do
		/// not return if trimming is later turned off.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
		}

		#endregion

		#region Private Methods

		private void PrepAddToRecord()
		{
			// Preps the _recordToBuild field for adding a field (resets it).
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// tRecBuffer always passes -1, so the else branch appends the text as given and the
		/// padding is done by the caller beforehand.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			// Adds the passed in Field string (len = fieldLength) to the _recordToBuild variable.

			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// The cursor is 1-based, and GetField subtracts 1 when it calls Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			// Preps the _recordToSplit field for getting a field.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or with fieldLength of
		/// zero or less returns the rest of the string; once the cursor is -1, each later call
		/// returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			// Uses FieldLength, StartField of the calling/passed parameters to return the next field in the fixed length record.  
			// Caller should call PrepGetField prior to first call.
			var _field = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// For example, with the cursor at 16 and a width of 8, this reads
						// characters 15 to 22 (0-based) and moves the cursor to 24.
						_field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// After the final field of a 486-character string the cursor reaches 487,
						// which is past the end, so it is marked exhausted.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Taking the rest of the string always exhausts the cursor.
						_field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// A string too short for the next slice, or a null record, throws in Substring and
				// lands here; for example, a 20-character string fills CallNum, then field 1 needs
				// characters 15 to 22, fails, and it and every later field are set to empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return _field;
		}

		/// <summary>
		/// Pads the built record up to smallestLength but never shortens it; a non-positive length
		/// returns the text unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			// Returns the _recordToBuild variable, padded to at least smallestLength.
			var _recToReturn = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// For example, 480 built characters gain 6 spaces to reach 486; the Substring
					// then takes exactly the padded length.
					_recToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					_recToReturn = _recordToBuild;
				}
			}
			else
			{
				// A record already at or beyond smallestLength is returned without truncation.
				_recToReturn = _recordToBuild;
			}

			return _recToReturn;
		}

		#endregion

		#region Property Members

		/// <summary />
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Changing the mode also converts the values already stored, not just future
			// assignments.
			set
			{
				_autoTrimFields = value;
				// The flag must be set before this round trip: the getter pads every field to full
				// width, and the setter feeds each slice back through its property, where
				// GetAutoTrimmedField now trims or pads it under the new mode.
				var t = tRecBuffer;
				tRecBuffer = t;
			}
		}

		/// <summary />
		public string CallNum
		{
			get
			{  return _callNum;  }

			set
			{
				// A value longer than 15 is cut to its first 15 characters and stored as is,
				// skipping GetAutoTrimmedField, so spaces inside those 15 stay even with
				// AutoTrimFields on; a null value throws here when Length is read.
				if (value.Length > 15)
				{
					_callNum = value.Substring(0,15);
				}
				else
				{
					_callNum = GetAutoTrimmedField(value, 15);
				}
			}
		}

		/// <summary />
		public string CreatedDate
		{
			get
			{  return _createdDate;  }

			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0,8);
				}
				else
				{
					// Width 8 matches field 1, which occupies offsets 15 to 22 of the record.
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary />
		public string CreatedTime
		{
			get
			{  return _createdTime;  }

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

		/// <summary />
		public string CreatedSec
		{
			get
			{  return _createdSec;  }

			set
			{
				if (value.Length > 2)
				{
					_createdSec = value.Substring(0,2);
				}
				else
				{
					_createdSec = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary />
		public string CreatedID
		{
			get
			{  return _createdID;  }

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

		/// <summary />
		public string LastName
		{
			get
			{  return _lastName;  }

			set
			{
				// Width 20 matches field 5, which starts at offset 36 and ends where FirstName
				// begins at 56.
				if (value.Length > 20)
				{
					_lastName = value.Substring(0,20);
				}
				else
				{
					_lastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary />
		public string FirstName
		{
			get
			{  return _firstName;  }

			set
			{
				if (value.Length > 14)
				{
					_firstName = value.Substring(0,14);
				}
				else
				{
					_firstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary />
		public string MiddleName
		{
			get
			{  return _middleName;  }

			set
			{
				if (value.Length > 14)
				{
					_middleName = value.Substring(0,14);
				}
				else
				{
					_middleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary />
		public string NameQual
		{
			get
			{  return _nameQual;  }

			set
			{
				if (value.Length > 4)
				{
					_nameQual = value.Substring(0,4);
				}
				else
				{
					_nameQual = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary />
		public string StreetNum
		{
			get
			{  return _streetNum;  }

			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0,6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary />
		public string StreetName
		{
			get
			{  return _streetName;  }

			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0,25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary />
		public string StreetSuf
		{
			get
			{  return _streetSuf;  }

			set
			{
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0,4);
				}
				else
				{
					_streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary />
		public string StreetApt
		{
			get
			{  return _streetApt;  }

			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0,5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary />
		public string Jur
		{
			get
			{  return _jur;  }

			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0,3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary />
		public string CITY
		{
			get
			{  return _cITY;  }

			set
			{
				if (value.Length > 25)
				{
					_cITY = value.Substring(0,25);
				}
				else
				{
					// Width 25 matches field 14 at offset 131; State follows at 156.
					_cITY = GetAutoTrimmedField(value, 25);
				}
			}
		}

		/// <summary />
		public string State
		{
			get
			{  return _state;  }

			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0,2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary />
		public string ZIP
		{
			get
			{  return _zIP;  }

			set
			{
				if (value.Length > 10)
				{
					_zIP = value.Substring(0,10);
				}
				else
				{
					_zIP = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary />
		public string SSN
		{
			get
			{  return _sSN;  }

			set
			{
				if (value.Length > 11)
				{
					_sSN = value.Substring(0,11);
				}
				else
				{
					// Width 11 matches field 17 at offset 168; DOB follows at 179.
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}

		/// <summary />
		public string DOB
		{
			get
			{  return _dOB;  }

			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0,8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary />
		public string Sex
		{
			get
			{  return _sex;  }

			set
			{
				if (value.Length > 1)
				{
					_sex = value.Substring(0,1);
				}
				else
				{
					_sex = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string Race
		{
			get
			{  return _race;  }

			set
			{
				if (value.Length > 1)
				{
					_race = value.Substring(0,1);
				}
				else
				{
					_race = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string Ethnicity
		{
			get
			{  return _ethnicity;  }

			set
			{
				if (value.Length > 1)
				{
					_ethnicity = value.Substring(0,1);
				}
				else
				{
					_ethnicity = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string LicenseState
		{
			get
			{  return _licenseState;  }

			set
			{
				if (value.Length > 2)
				{
					_licenseState = value.Substring(0,2);
				}
				else
				{
					_licenseState = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary />
		public string LicenseNum
		{
			get
			{  return _licenseNum;  }

			set
			{
				if (value.Length > 30)
				{
					_licenseNum = value.Substring(0,30);
				}
				else
				{
					// Width 30 is the widest after Agency and matches field 23 at offset 192, so
					// HomePhone starts at 222.
					_licenseNum = GetAutoTrimmedField(value, 30);
				}
			}
		}

		/// <summary />
		public string HomePhone
		{
			get
			{  return _homePhone;  }

			set
			{
				if (value.Length > 14)
				{
					_homePhone = value.Substring(0,14);
				}
				else
				{
					_homePhone = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary />
		public string WorkPhone
		{
			get
			{  return _workPhone;  }

			set
			{
				if (value.Length > 14)
				{
					_workPhone = value.Substring(0,14);
				}
				else
				{
					_workPhone = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary />
		public string Agency
		{
			get
			{  return _agency;  }

			set
			{
				if (value.Length > 45)
				{
					_agency = value.Substring(0,45);
				}
				else
				{
					// Width 45 is the widest field in the record, field 26 at offset 250, ending
					// where AgencyPhone begins at 295.
					_agency = GetAutoTrimmedField(value, 45);
				}
			}
		}

		/// <summary />
		public string AgencyPhone
		{
			get
			{  return _agencyPhone;  }

			set
			{
				if (value.Length > 14)
				{
					_agencyPhone = value.Substring(0,14);
				}
				else
				{
					_agencyPhone = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary />
		public string ModifiedDate
		{
			get
			{  return _modifiedDate;  }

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

		/// <summary />
		public string ModifiedTime
		{
			get
			{  return _modifiedTime;  }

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

		/// <summary />
		public string ModifiedID
		{
			get
			{  return _modifiedID;  }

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

		/// <summary />
		public string PersonType
		{
			get
			{  return _personType;  }

			set
			{
				if (value.Length > 1)
				{
					_personType = value.Substring(0,1);
				}
				else
				{
					_personType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string LockedByID
		{
			get
			{  return _lockedByID;  }

			set
			{
				if (value.Length > 7)
				{
					_lockedByID = value.Substring(0,7);
				}
				else
				{
					_lockedByID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary />
		public string LastNameSoundex
		{
			get
			{  return _lastNameSoundex;  }

			set
			{
				if (value.Length > 5)
				{
					_lastNameSoundex = value.Substring(0,5);
				}
				else
				{
					_lastNameSoundex = GetAutoTrimmedField(value, 5);
				}
			}
		}

		/// <summary />
		public string StudentYN
		{
			get
			{  return _studentYN;  }

			set
			{
				if (value.Length > 1)
				{
					_studentYN = value.Substring(0,1);
				}
				else
				{
					_studentYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string Latitude
		{
			get
			{  return _latitude;  }

			set
			{
				if (value.Length > 20)
				{
					_latitude = value.Substring(0,20);
				}
				else
				{
					// Width 20 matches field 35 at offset 342; Longitude, also 20 wide, follows at
					// 362.
					_latitude = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary />
		public string Longitude
		{
			get
			{  return _longitude;  }

			set
			{
				if (value.Length > 20)
				{
					_longitude = value.Substring(0,20);
				}
				else
				{
					_longitude = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary />
		public string Elevation
		{
			get
			{  return _elevation;  }

			set
			{
				if (value.Length > 6)
				{
					_elevation = value.Substring(0,6);
				}
				else
				{
					_elevation = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary />
		public string Confidence
		{
			get
			{  return _confidence;  }

			set
			{
				if (value.Length > 3)
				{
					_confidence = value.Substring(0,3);
				}
				else
				{
					_confidence = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary />
		public string Uncertainty
		{
			get
			{  return _uncertainty;  }

			set
			{
				if (value.Length > 7)
				{
					_uncertainty = value.Substring(0,7);
				}
				else
				{
					_uncertainty = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary />
		public string StreetPreDir
		{
			get
			{  return _streetPreDir;  }

			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0,2);
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary />
		public string StreetPostDir
		{
			get
			{  return _streetPostDir;  }

			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0,2);
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary />
		public string NmsSearchYN
		{
			get
			{  return _nmsSearchYN;  }

			set
			{
				if (value.Length > 1)
				{
					_nmsSearchYN = value.Substring(0,1);
				}
				else
				{
					_nmsSearchYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string Guid
		{
			get
			{  return _guid;  }

			set
			{
				if (value.Length > 38)
				{
					_guid = value.Substring(0,38);
				}
				else
				{
					// Width 38 matches field 43 at offset 403, so VictimYN begins at 441.
					_guid = GetAutoTrimmedField(value, 38);
				}
			}
		}

		/// <summary />
		public string VictimYN
		{
			get
			{  return _victimYN;  }

			set
			{
				if (value.Length > 1)
				{
					_victimYN = value.Substring(0,1);
				}
				else
				{
					// Width 1, like every YN field: a longer value keeps only its first character.
					_victimYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary />
		public string Filler
		{
			get
			{  return _filler;  }

			set
			{
				if (value.Length > 44)
				{
					_filler = value.Substring(0,44);
				}
				else
				{
					// Width 44 closes the record: offset 442 + 44 = 486, the fixed record length.
					_filler = GetAutoTrimmedField(value, 44);
				}
			}
		}

		#endregion

	}
}
