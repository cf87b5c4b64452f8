/*
 * Maps a fixed-width 405-character text record of 40 fields to and from string properties. Four
 * parallel switch tables give each field number from 0 to 39 its name, start position and width,
 * and tGetFieldValue and tSetFieldValue route a number to its property. Reading tRecBuffer joins
 * every field padded to its width. Assigning tRecBuffer moves a 1-based cursor through the input,
 * slices each width in field order, and passes each slice to the property setter. Each setter cuts
 * a value to its width and then either pads it or, when AutoTrimFields is on, trims it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// One instance holds one record's field values, plus the scratch state the tRecBuffer getter
	/// and setter use while building or splitting a record string.
	/// </summary>
	[Serializable]
	public class AcEntity : IDisposable, IZalveroCommonObject
	{
		#region local variables

		/// <summary>
		/// Only Dispose sets this flag, and only to stop a second pass through Dispose(bool).
		/// </summary>
		bool _disposed;
		/// <summary>
		/// False by default, so setters pad values to full width until AutoTrimFields is turned on.
		/// </summary>
		bool _autoTrimFields;
		/// <summary>
		/// Input record kept by PrepGetField so that successive GetField calls can slice it.
		/// </summary>
		string _recordToSplit;
		/// <summary>
		/// 1-based position of the next character to slice; -1 means the input is used up or a
		/// slice failed, and every later GetField then returns an empty string.
		/// </summary>
		Int16 _nextStartField;
		/// <summary>
		/// 405 is the sum of all 40 widths in tFieldLength: the last field starts at 369 and is 36
		/// wide, ending at 405. Changing any width means changing this value and the start
		/// positions too.
		/// </summary>
		Int16 _fixedRecordLength = 405;
		/// <summary>
		/// Must equal the number of cases in each switch table, because every loop runs field
		/// numbers 0 to _fieldCount - 1.
		/// </summary>
		Int32 _fieldCount = 40;

		/// <summary>
		/// Accumulator for the tRecBuffer getter, reset by PrepAddToRecord before each build.
		/// </summary>
		string _recordToBuild;
		/// <summary>
		/// Backing fields start as unpadded empty strings, so a new instance returns "" from each
		/// property while tRecBuffer still yields 405 spaces.
		/// </summary>
		string _accidentNum = string.Empty;
		string _entityNum = string.Empty;
		string _filler2 = string.Empty;
		string _citation1 = string.Empty;
		string _citation2 = string.Empty;
		string _businessYN = string.Empty;
		string _lastNameOrBusiness = string.Empty;
		string _firstName = string.Empty;
		string _middleName = string.Empty;
		string _nameQual = string.Empty;
		string _jur = string.Empty;
		string _city = string.Empty;
		string _state = string.Empty;
		string _zip = string.Empty;
		string _streetNum = string.Empty;
		string _streetName = string.Empty;
		string _streetSuf = string.Empty;
		string _streetApt = string.Empty;
		string _sSN = string.Empty;
		string _dOB = string.Empty;
		string _age = string.Empty;
		string _sex = string.Empty;
		string _homePhone = string.Empty;
		string _workPhone = string.Empty;
		string _licState = string.Empty;
		string _licNum = string.Empty;
		string _injuredYNF = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _cellPhone = string.Empty;
		string _race = string.Empty;
		string _ethnicity = string.Empty;
		string _residentStatus = string.Empty;
		string _streetPreDir = string.Empty;
		string _streetPostDir = string.Empty;
		string _filler = string.Empty;

		#endregion

		#region constructor

		public AcEntity()
		{
		}

		#endregion

		#region IDispose
		/// <summary>
		/// Only marks the instance as disposed; no field is cleared or released.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The first call sets the flag, and any later call finds it set and does nothing.
		/// </summary>
		void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region IZalveroCommonObject
		/// <summary>
		/// Changing the mode re-normalises values already stored, not just values set later.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// This self-assignment builds the record from the current values and parses it
				// back, so each field passes through its setter again under the new mode. Example:
				// City stored as "Springfield" padded to 25 with trimming off becomes
				// "Springfield" once trimming is turned on. Trim also strips leading spaces, so "
				// AB" becomes "AB".
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>
		/// Both counts are fixed for this layout and have no setters.
		/// </summary>
		public Int32 tFieldCount { get { return _fieldCount; } }
		public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
		public string tRecBuffer
		{
			get
			{
				// Clears the previous build; without this the new record would be appended to the
				// old text.
				PrepAddToRecord();
				for (Int16 vFieldNumber = 0; vFieldNumber <= (tFieldCount - 1); vFieldNumber++)
				{
					// A field named VarPortion would take the rest of the record unpadded; every
					// other field is padded to its fixed width.
					if (tFieldName(vFieldNumber) != "VarPortion")
					{
						// PadRight only widens. The setters already keep each value within its
						// width, so each piece appended here is exactly its width. Passing -1
						// tells AddToRecord not to pad again.
						AddToRecord(tGetFieldValue(vFieldNumber).PadRight(tFieldLength(vFieldNumber)), -1);
					}
					else
					{
						AddToRecord(tGetFieldValue(vFieldNumber), -1);
					}
				}
				// GetRecord pads a shorter result out to 405 characters; a longer result is
				// returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Sets the cursor to the first character; this must run before the first GetField
				// call.
				PrepGetField(value);
				for (Int16 vFieldNumber = 0; vFieldNumber <= (tFieldCount - 1); vFieldNumber++)
				{
					if (tFieldName(vFieldNumber) != "VarPortion")
					{
						// Fields are read strictly in number order, so field n's slice starts at
						// the sum of the widths before it. Its start comes from the running
						// cursor, not from tFieldStartPosition.
						tSetFieldValue(vFieldNumber, GetField(tFieldLength(vFieldNumber)));
					}
					else
					{
						// A VarPortion field would receive everything from the cursor to the end
						// of the input.
						tSetFieldValue(vFieldNumber, GetField(-1));
					}
				}
			}
		}
		/// <summary>
		/// Field number to name; a number outside 0 to 39 gives an empty string.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: { return "AccidentNum"; }
				case 1: { return "EntityNum"; }
				case 2: { return "Filler2"; }
				case 3: { return "Citation1"; }
				case 4: { return "Citation2"; }
				case 5: { return "BusinessYN"; }
				case 6: { return "LastNameOrBusiness"; }
				case 7: { return "FirstName"; }
				case 8: { return "MiddleName"; }
				case 9: { return "NameQual"; }
				case 10: { return "Jur"; }
				case 11: { return "City"; }
				case 12: { return "State"; }
				case 13: { return "Zip"; }
				case 14: { return "StreetNum"; }
				case 15: { return "StreetName"; }
				case 16: { return "StreetSuf"; }
				case 17: { return "StreetApt"; }
				case 18: { return "SSN"; }
				case 19: { return "DOB"; }
				case 20: { return "Age"; }
				case 21: { return "Sex"; }
				case 22: { return "HomePhone"; }
				case 23: { return "WorkPhone"; }
				case 24: { return "LicState"; }
				case 25: { return "LicNum"; }
				case 26: { return "InjuredYNF"; }
				case 27: { return "CreatedDate"; }
				case 28: { return "CreatedTime"; }
				case 29: { return "CreatedID"; }
				case 30: { return "ModifiedDate"; }
				case 31: { return "ModifiedTime"; }
				case 32: { return "ModifiedID"; }
				case 33: { return "CellPhone"; }
				case 34: { return "Race"; }
				case 35: { return "Ethnicity"; }
				case 36: { return "ResidentStatus"; }
				case 37: { return "StreetPreDir"; }
				case 38: { return "StreetPostDir"; }
				case 39: { return "Filler"; }
				default: { return string.Empty; }
			}
		}
		/// <summary>
		/// Inverse of tFieldName using exact, case-sensitive matching; an unknown name gives -1.
		/// </summary>
		public Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "AccidentNum": { return 0; }
				case "EntityNum": { return 1; }
				case "Filler2": { return 2; }
				case "Citation1": { return 3; }
				case "Citation2": { return 4; }
				case "BusinessYN": { return 5; }
				case "LastNameOrBusiness": { return 6; }
				case "FirstName": { return 7; }
				case "MiddleName": { return 8; }
				case "NameQual": { return 9; }
				case "Jur": { return 10; }
				case "City": { return 11; }
				case "State": { return 12; }
				case "Zip": { return 13; }
				case "StreetNum": { return 14; }
				case "StreetName": { return 15; }
				case "StreetSuf": { return 16; }
				case "StreetApt": { return 17; }
				case "SSN": { return 18; }
				case "DOB": { return 19; }
				case "Age": { return 20; }
				case "Sex": { return 21; }
				case "HomePhone": { return 22; }
				case "WorkPhone": { return 23; }
				case "LicState": { return 24; }
				case "LicNum": { return 25; }
				case "InjuredYNF": { return 26; }
				case "CreatedDate": { return 27; }
				case "CreatedTime": { return 28; }
				case "CreatedID": { return 29; }
				case "ModifiedDate": { return 30; }
				case "ModifiedTime": { return 31; }
				case "ModifiedID": { return 32; }
				case "CellPhone": { return 33; }
				case "Race": { return 34; }
				case "Ethnicity": { return 35; }
				case "ResidentStatus": { return 36; }
				case "StreetPreDir": { return 37; }
				case "StreetPostDir": { return 38; }
				case "Filler": { return 39; }
				default: { return -1; }
			}
		}
		/// <summary>
		/// 0-based offsets, each equal to the previous start plus the previous width, e.g. field 1
		/// starts at 20 because field 0 is 20 wide. An unknown number gives 0, the same as field 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: { return 0; }
				case 1: { return 20; }
				case 2: { return 23; }
				case 3: { return 26; }
				case 4: { return 46; }
				case 5: { return 66; }
				case 6: { return 67; }
				case 7: { return 112; }
				case 8: { return 126; }
				case 9: { return 140; }
				case 10: { return 145; }
				case 11: { return 148; }
				case 12: { return 173; }
				case 13: { return 175; }
				case 14: { return 185; }
				case 15: { return 191; }
				case 16: { return 216; }
				case 17: { return 220; }
				case 18: { return 225; }
				case 19: { return 236; }
				case 20: { return 244; }
				case 21: { return 248; }
				case 22: { return 249; }
				case 23: { return 263; }
				case 24: { return 277; }
				case 25: { return 279; }
				case 26: { return 309; }
				case 27: { return 310; }
				case 28: { return 318; }
				case 29: { return 322; }
				case 30: { return 329; }
				case 31: { return 337; }
				case 32: { return 341; }
				case 33: { return 348; }
				case 34: { return 362; }
				case 35: { return 363; }
				case 36: { return 364; }
				case 37: { return 365; }
				case 38: { return 367; }
				case 39: { return 369; }
				default: { return 0; }
			}
		}
		/// <summary>
		/// Widths used both for slicing input and for padding output; an unknown number gives 0.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: { return 20; }
				case 1: { return 3; }
				case 2: { return 3; }
				case 3: { return 20; }
				case 4: { return 20; }
				case 5: { return 1; }
				case 6: { return 45; }
				case 7: { return 14; }
				case 8: { return 14; }
				case 9: { return 5; }
				case 10: { return 3; }
				case 11: { return 25; }
				case 12: { return 2; }
				case 13: { return 10; }
				case 14: { return 6; }
				case 15: { return 25; }
				case 16: { return 4; }
				case 17: { return 5; }
				case 18: { return 11; }
				case 19: { return 8; }
				case 20: { return 4; }
				case 21: { return 1; }
				case 22: { return 14; }
				case 23: { return 14; }
				case 24: { return 2; }
				case 25: { return 30; }
				case 26: { return 1; }
				case 27: { return 8; }
				case 28: { return 4; }
				case 29: { return 7; }
				case 30: { return 8; }
				case 31: { return 4; }
				case 32: { return 7; }
				case 33: { return 14; }
				case 34: { return 1; }
				case 35: { return 1; }
				case 36: { return 1; }
				case 37: { return 2; }
				case 38: { return 2; }
				case 39: { return 36; }
				default: { return 0; }
			}
		}
		/// <summary>
		/// Returns the stored value as kept by the setter, so it is padded or trimmed depending on
		/// the mode at the time it was set.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: { return this.AccidentNum; }
				case 1: { return this.EntityNum; }
				case 2: { return this.Filler2; }
				case 3: { return this.Citation1; }
				case 4: { return this.Citation2; }
				case 5: { return this.BusinessYN; }
				case 6: { return this.LastNameOrBusiness; }
				case 7: { return this.FirstName; }
				case 8: { return this.MiddleName; }
				case 9: { return this.NameQual; }
				case 10: { return this.Jur; }
				case 11: { return this.City; }
				case 12: { return this.State; }
				case 13: { return this.Zip; }
				case 14: { return this.StreetNum; }
				case 15: { return this.StreetName; }
				case 16: { return this.StreetSuf; }
				case 17: { return this.StreetApt; }
				case 18: { return this.SSN; }
				case 19: { return this.DOB; }
				case 20: { return this.Age; }
				case 21: { return this.Sex; }
				case 22: { return this.HomePhone; }
				case 23: { return this.WorkPhone; }
				case 24: { return this.LicState; }
				case 25: { return this.LicNum; }
				case 26: { return this.InjuredYNF; }
				case 27: { return this.CreatedDate; }
				case 28: { return this.CreatedTime; }
				case 29: { return this.CreatedID; }
				case 30: { return this.ModifiedDate; }
				case 31: { return this.ModifiedTime; }
				case 32: { return this.ModifiedID; }
				case 33: { return this.CellPhone; }
				case 34: { return this.Race; }
				case 35: { return this.Ethnicity; }
				case 36: { return this.ResidentStatus; }
				case 37: { return this.StreetPreDir; }
				case 38: { return this.StreetPostDir; }
				case 39: { return this.Filler; }
				default: { return string.Empty; }
			}
		}
		/// <summary>
		/// An unknown number leaves everything unchanged. A null value throws, because every setter
		/// reads value.Length first.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: { AccidentNum = fieldValue; break; }
				case 1: { EntityNum = fieldValue; break; }
				case 2: { Filler2 = fieldValue; break; }
				case 3: { Citation1 = fieldValue; break; }
				case 4: { Citation2 = fieldValue; break; }
				case 5: { BusinessYN = fieldValue; break; }
				case 6: { LastNameOrBusiness = fieldValue; break; }
				case 7: { FirstName = fieldValue; break; }
				case 8: { MiddleName = fieldValue; break; }
				case 9: { NameQual = fieldValue; break; }
				case 10: { Jur = fieldValue; break; }
				case 11: { City = fieldValue; break; }
				case 12: { State = fieldValue; break; }
				case 13: { Zip = fieldValue; break; }
				case 14: { StreetNum = fieldValue; break; }
				case 15: { StreetName = fieldValue; break; }
				case 16: { StreetSuf = fieldValue; break; }
				case 17: { StreetApt = fieldValue; break; }
				case 18: { SSN = fieldValue; break; }
				case 19: { DOB = fieldValue; break; }
				case 20: { Age = fieldValue; break; }
				case 21: { Sex = fieldValue; break; }
				case 22: { HomePhone = fieldValue; break; }
				case 23: { WorkPhone = fieldValue; break; }
				case 24: { LicState = fieldValue; break; }
				case 25: { LicNum = fieldValue; break; }
				case 26: { InjuredYNF = fieldValue; break; }
				case 27: { CreatedDate = fieldValue; break; }
				case 28: { CreatedTime = fieldValue; break; }
				case 29: { CreatedID = fieldValue; break; }
				case 30: { ModifiedDate = fieldValue; break; }
				case 31: { ModifiedTime = fieldValue; break; }
				case 32: { ModifiedID = fieldValue; break; }
				case 33: { CellPhone = fieldValue; break; }
				case 34: { Race = fieldValue; break; }
				case 35: { Ethnicity = fieldValue; break; }
				case 36: { ResidentStatus = fieldValue; break; }
				case 37: { StreetPreDir = fieldValue; break; }
				case 38: { StreetPostDir = fieldValue; break; }
				case 39: { Filler = fieldValue; break; }
			}
		}
		/// <summary>
		/// Each field goes through its setter, so with trimming off each field becomes spaces of
		/// its width, and with trimming on it becomes an empty string.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 vFieldNumber = 0; vFieldNumber <= (tFieldCount - 1); vFieldNumber++)
			{
				tSetFieldValue(vFieldNumber, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by passing its serialized text through this instance's parser. Any
		/// failure clears this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only simple type names, so a type with the same name in another
					// namespace passes this test.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Reads the source with this type's PropertyInfo. If the source is a
						// different type that only shares the name, GetValue throws and the catch
						// clears the record.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty string makes the first slice fail, so every field is
						// set to empty, with the same result as tClearRec.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					// A null source clears the record the same way.
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception from reflection or parsing also leaves this record cleared rather
				// than partly copied.
				tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region fields
		/// <summary>
		/// Every field property follows this pattern. A value longer than the width is cut to its
		/// first characters without trimming; a shorter value goes through GetAutoTrimmedField.
		/// Example with width 20 and trimming off: "A1" is stored as "A1" plus 18 spaces. With
		/// trimming on, "A1 " is stored as "A1". A null value throws.
		/// </summary>
		public string AccidentNum
		{
			get { return _accidentNum; }
			set
			{
				if (value.Length > 20) { _accidentNum = value.Substring(0, 20); }
				else { _accidentNum = GetAutoTrimmedField(value, 20); }
			}
		}
		public string EntityNum
		{
			get { return _entityNum; }
			set
			{
				if (value.Length > 3) { _entityNum = value.Substring(0, 3); }
				else { _entityNum = GetAutoTrimmedField(value, 3); }
			}
		}
		/// <summary>
		/// Three-character slot at offsets 23 to 25, between EntityNum and Citation1; it is read
		/// and written like any other field.
		/// </summary>
		public string Filler2
		{
			get { return _filler2; }
			set
			{
				if (value.Length > 3) { _filler2 = value.Substring(0, 3); }
				else { _filler2 = GetAutoTrimmedField(value, 3); }
			}
		}
		public string Citation1
		{
			get { return _citation1; }
			set
			{
				if (value.Length > 20) { _citation1 = value.Substring(0, 20); }
				else { _citation1 = GetAutoTrimmedField(value, 20); }
			}
		}
		public string Citation2
		{
			get { return _citation2; }
			set
			{
				if (value.Length > 20) { _citation2 = value.Substring(0, 20); }
				else { _citation2 = GetAutoTrimmedField(value, 20); }
			}
		}
		public string BusinessYN
		{
			get { return _businessYN; }
			set
			{
				if (value.Length > 1) { _businessYN = value.Substring(0, 1); }
				else { _businessYN = GetAutoTrimmedField(value, 1); }
			}
		}
		/// <summary>
		/// Widest field, at 45 characters from offset 67. A longer value loses everything past
		/// character 45.
		/// </summary>
		public string LastNameOrBusiness
		{
			get { return _lastNameOrBusiness; }
			set
			{
				if (value.Length > 45) { _lastNameOrBusiness = value.Substring(0, 45); }
				else { _lastNameOrBusiness = GetAutoTrimmedField(value, 45); }
			}
		}
		public string FirstName
		{
			get { return _firstName; }
			set
			{
				if (value.Length > 14) { _firstName = value.Substring(0, 14); }
				else { _firstName = GetAutoTrimmedField(value, 14); }
			}
		}
		public string MiddleName
		{
			get { return _middleName; }
			set
			{
				if (value.Length > 14) { _middleName = value.Substring(0, 14); }
				else { _middleName = GetAutoTrimmedField(value, 14); }
			}
		}
		public string NameQual
		{
			get { return _nameQual; }
			set
			{
				if (value.Length > 5) { _nameQual = value.Substring(0, 5); }
				else { _nameQual = GetAutoTrimmedField(value, 5); }
			}
		}
		public string Jur
		{
			get { return _jur; }
			set
			{
				if (value.Length > 3) { _jur = value.Substring(0, 3); }
				else { _jur = GetAutoTrimmedField(value, 3); }
			}
		}
		public string City
		{
			get { return _city; }
			set
			{
				if (value.Length > 25) { _city = value.Substring(0, 25); }
				else { _city = GetAutoTrimmedField(value, 25); }
			}
		}
		public string State
		{
			get { return _state; }
			set
			{
				if (value.Length > 2) { _state = value.Substring(0, 2); }
				else { _state = GetAutoTrimmedField(value, 2); }
			}
		}
		public string Zip
		{
			get { return _zip; }
			set
			{
				if (value.Length > 10) { _zip = value.Substring(0, 10); }
				else { _zip = GetAutoTrimmedField(value, 10); }
			}
		}
		public string StreetNum
		{
			get { return _streetNum; }
			set
			{
				if (value.Length > 6) { _streetNum = value.Substring(0, 6); }
				else { _streetNum = GetAutoTrimmedField(value, 6); }
			}
		}
		public string StreetName
		{
			get { return _streetName; }
			set
			{
				if (value.Length > 25) { _streetName = value.Substring(0, 25); }
				else { _streetName = GetAutoTrimmedField(value, 25); }
			}
		}
		public string StreetSuf
		{
			get { return _streetSuf; }
			set
			{
				if (value.Length > 4) { _streetSuf = value.Substring(0, 4); }
				else { _streetSuf = GetAutoTrimmedField(value, 4); }
			}
		}
		public string StreetApt
		{
			get { return _streetApt; }
			set
			{
				if (value.Length > 5) { _streetApt = value.Substring(0, 5); }
				else { _streetApt = GetAutoTrimmedField(value, 5); }
			}
		}
		/// <summary>
		/// Width 11, offsets 225 to 235. Longer input is cut, not rejected.
		/// </summary>
		public string SSN
		{
			get { return _sSN; }
			set
			{
				if (value.Length > 11) { _sSN = value.Substring(0, 11); }
				else { _sSN = GetAutoTrimmedField(value, 11); }
			}
		}
		public string DOB
		{
			get { return _dOB; }
			set
			{
				if (value.Length > 8) { _dOB = value.Substring(0, 8); }
				else { _dOB = GetAutoTrimmedField(value, 8); }
			}
		}
		public string Age
		{
			get { return _age; }
			set
			{
				if (value.Length > 4) { _age = value.Substring(0, 4); }
				else { _age = GetAutoTrimmedField(value, 4); }
			}
		}
		public string Sex
		{
			get { return _sex; }
			set
			{
				if (value.Length > 1) { _sex = value.Substring(0, 1); }
				else { _sex = GetAutoTrimmedField(value, 1); }
			}
		}
		public string HomePhone
		{
			get { return _homePhone; }
			set
			{
				if (value.Length > 14) { _homePhone = value.Substring(0, 14); }
				else { _homePhone = GetAutoTrimmedField(value, 14); }
			}
		}
		public string WorkPhone
		{
			get { return _workPhone; }
			set
			{
				if (value.Length > 14) { _workPhone = value.Substring(0, 14); }
				else { _workPhone = GetAutoTrimmedField(value, 14); }
			}
		}
		public string LicState
		{
			get { return _licState; }
			set
			{
				if (value.Length > 2) { _licState = value.Substring(0, 2); }
				else { _licState = GetAutoTrimmedField(value, 2); }
			}
		}
		/// <summary>
		/// Width 30 from offset 279; values over 30 characters are cut to the first 30.
		/// </summary>
		public string LicNum
		{
			get { return _licNum; }
			set
			{
				if (value.Length > 30) { _licNum = value.Substring(0, 30); }
				else { _licNum = GetAutoTrimmedField(value, 30); }
			}
		}
		/// <summary>
		/// One-character slot; only the first character of a longer value is kept.
		/// </summary>
		public string InjuredYNF
		{
			get { return _injuredYNF; }
			set
			{
				if (value.Length > 1) { _injuredYNF = value.Substring(0, 1); }
				else { _injuredYNF = GetAutoTrimmedField(value, 1); }
			}
		}
		public string CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (value.Length > 8) { _createdDate = value.Substring(0, 8); }
				else { _createdDate = GetAutoTrimmedField(value, 8); }
			}
		}
		public string CreatedTime
		{
			get { return _createdTime; }
			set
			{
				if (value.Length > 4) { _createdTime = value.Substring(0, 4); }
				else { _createdTime = GetAutoTrimmedField(value, 4); }
			}
		}
		public string CreatedID
		{
			get { return _createdID; }
			set
			{
				if (value.Length > 7) { _createdID = value.Substring(0, 7); }
				else { _createdID = GetAutoTrimmedField(value, 7); }
			}
		}
		public string ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); }
				else { _modifiedDate = GetAutoTrimmedField(value, 8); }
			}
		}
		public string ModifiedTime
		{
			get { return _modifiedTime; }
			set
			{
				if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); }
				else { _modifiedTime = GetAutoTrimmedField(value, 4); }
			}
		}
		public string ModifiedID
		{
			get { return _modifiedID; }
			set
			{
				if (value.Length > 7) { _modifiedID = value.Substring(0, 7); }
				else { _modifiedID = GetAutoTrimmedField(value, 7); }
			}
		}
		public string CellPhone
		{
			get { return _cellPhone; }
			set
			{
				if (value.Length > 14) { _cellPhone = value.Substring(0, 14); }
				else { _cellPhone = GetAutoTrimmedField(value, 14); }
			}
		}
		public string Race
		{
			get { return _race; }
			set
			{
				if (value.Length > 1) { _race = value.Substring(0, 1); }
				else { _race = GetAutoTrimmedField(value, 1); }
			}
		}
		public string Ethnicity
		{
			get { return _ethnicity; }
			set
			{
				if (value.Length > 1) { _ethnicity = value.Substring(0, 1); }
				else { _ethnicity = GetAutoTrimmedField(value, 1); }
			}
		}
		public string ResidentStatus
		{
			get { return _residentStatus; }
			set
			{
				if (value.Length > 1) { _residentStatus = value.Substring(0, 1); }
				else { _residentStatus = GetAutoTrimmedField(value, 1); }
			}
		}
		public string StreetPreDir
		{
			get { return _streetPreDir; }
			set
			{
				if (value.Length > 2) { _streetPreDir = value.Substring(0, 2); }
				else { _streetPreDir = GetAutoTrimmedField(value, 2); }
			}
		}
		public string StreetPostDir
		{
			get { return _streetPostDir; }
			set
			{
				if (value.Length > 2) { _streetPostDir = value.Substring(0, 2); }
				else { _streetPostDir = GetAutoTrimmedField(value, 2); }
			}
		}
		/// <summary>
		/// Last field, 36 wide from offset 369, so it finishes the 405-character record.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 36) { _filler = value.Substring(0, 36); }
				else { _filler = GetAutoTrimmedField(value, 36); }
			}
		}
		#endregion

		#region private methods
		/// <summary>
		/// Called only with values no longer than fieldLength. When trimming is on, the result can
		/// be shorter than the width; the tRecBuffer getter restores the padding when it builds a
		/// record. When trimming is off, the value is padded here.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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

		#region RecBuffer - set
		/// <summary>
		/// Must be called before any AddToRecord, or output would pile onto the previous record.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive length pads but never truncates. Zero or a negative length appends the text
		/// unchanged, which the tRecBuffer getter relies on by passing -1.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		#endregion

		#region RecBuffer - get
		/// <summary>
		/// Stores the input and sets the 1-based cursor to 1; every GetField call depends on this
		/// state.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor. Zero or a negative
		/// length returns the whole remainder. After the input runs out or a slice fails, it
		/// returns an empty string.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string vField = string.Empty;

			try
			{
				// A cursor of -1 skips slicing, so every field after the end gets an empty string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain or the
						// input is null; the catch below handles both cases.
						vField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField = (Int16)(_nextStartField + fieldLength);

						// A cursor of length + 1 means every character has been consumed. Example:
						// with a 405-character record, the cursor reaches 406 after field 39 and
						// becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// Takes the remainder of the input and marks it as used up.
						vField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// After one slice fails, all later fields are empty. Example: with a 100-character
				// record, fields 0 to 5 use 67 characters; field 6 needs 45 but only 33 remain, so
				// field 6 and every field after it are set to empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return vField;
		}
		/// <summary>
		/// Pads the built record to at least smallestLength characters and never shortens it.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string vRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight makes the string exactly smallestLength long, so the Substring
					// keeps all of it.
					vRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					vRecord = _recordToBuild;
				}
			}
			else
			{
				// A record at or over smallestLength is returned as built, with no truncation.
				vRecord = _recordToBuild;
			}

			return vRecord;
		}
		#endregion

		#endregion
	}
}
