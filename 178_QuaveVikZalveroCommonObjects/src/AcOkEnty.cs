/*
 * Maps one fixed-width record of 251 characters and 29 text fields to string properties and back.
 * Each property setter cuts its value to the field's width and then pads it with spaces or trims
 * it, depending on AutoTrimFields. The tRecBuffer getter walks field numbers 0 to 28 through
 * tFieldName, tGetFieldValue and tFieldLength, joining the padded values in _recordToBuild. Its
 * setter slices the incoming string with a moving cursor held in _recordToSplit and
 * _nextStartField, and pushes each slice back through tSetFieldValue. The numbered lookup methods
 * are parallel switch tables, and they must agree on field order, widths and start positions for
 * that round trip to line up.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// AcOkEnty.cs contains the class implementation of an ZALVERO common object.
	/// </summary>
	///
	/// <exclude/>
	[Serializable()]
	public class AcOkEnty : IDisposable,
									IZalveroCommonObject
	{
		#region " Common Object Properties "

		/// <summary>
		/// When true, field values are trimmed instead of padded to their field length when set.
		/// </summary>
		private bool _autoTrimFields;
		public bool AutoTrimFields
		{
			set { 
				_autoTrimFields = value;
				// Assigning the buffer to itself rebuilds the record from the current values and
				// then parses it again, so every stored field passes through its setter once more
				// and takes on the new trim or pad mode. Example: with trimming turned on, an
				// AccidentNum stored as "A1" plus 18 spaces is written into the record and read
				// back as "A1".
				tRecBuffer = tRecBuffer;
			}
			get { return _autoTrimFields; }
		}

		/// <summary>
		/// The number of fields in this common object.
		/// </summary>
		public int tFieldCount { get{ return _fieldCount; } }

		/// <summary>
		/// The fixed record length.
		/// </summary>
		public short tFixedRecLen { get{ return _fixedRecordLength; } }

		/// <summary>
		/// The record as string.
		/// </summary>
		public string tRecBuffer
		{

			#region " Get{} "

			// Builds the record by resetting _recordToBuild and appending the fields in
			// field-number order. The buffer is instance state, so no other build on the same
			// instance may run between the reset and GetRecord.
			get	
			{
				PrepAddToRecord();

				for (short FieldCtr = 0; FieldCtr <= (tFieldCount - 1); FieldCtr++) 
				{
					if ((tFieldName(FieldCtr) != "VarPortion")) 
					{
						// Padding restores each value to its full width, so trimmed values still
						// land at the start positions given by tFieldStartPosition. For example,
						// EntityNum "7" becomes "7" plus two spaces, and the next field starts at
						// index 23.
						AddToRecord(tGetFieldValue(FieldCtr).PadRight(tFieldLength(FieldCtr)), -1);
					}
					else if ((tFieldName(FieldCtr) == "VarPortion")) 
					{
						// A field named VarPortion is appended at its natural length with no
						// padding, so any field after it would not keep a fixed position.
						AddToRecord(tGetFieldValue(FieldCtr), -1);
					}
				}

				// GetRecord right-pads a shorter result to 251 characters and returns a longer one
				// unchanged. Every setter caps its field at its width, so the padded fields
				// already add up to exactly 251.
				return GetRecord(tFixedRecLen);
			}

			#endregion

			#region " Set{} "

			set	
			{
				// Loads the incoming string and resets the read cursor to position 1 before any
				// field is read; GetField depends on that reset.
				PrepGetField(value);
				for (short FieldCtr = 0; FieldCtr <= (tFieldCount - 1); FieldCtr++) 
				{
					if ((tFieldName(FieldCtr) != "VarPortion")) 
					{
                        // Reads the next field's width from the cursor. Characters beyond 251 are
                        // ignored. If the record is too short, the field that runs past the end
                        // and every field after it come back empty. For example, a 90-character
                        // record fills fields 0 to 14, but InjuredTakenByDesc (zero-based 66 to
                        // 95) and all later fields become empty strings.
                        tSetFieldValue(FieldCtr, GetField(tFieldLength(FieldCtr)));
					}
					else if ((tFieldName(FieldCtr) == "VarPortion")) 
					{
                        // Hands everything from the cursor to the end of the record to a
                        // VarPortion field.
                        tSetFieldValue(FieldCtr, GetField(-1));
					}
				}
			}

			#endregion

		}

		#endregion

		#region " Properties & Fields "

		/// <summary>
		/// 251 is the sum of the 29 widths in tFieldLength, and also Filler's start of 140 plus its
		/// width of 111. Changing any width means changing this total and the later start positions
		/// together.
		/// </summary>
		private short _fixedRecordLength = 251;
		/// <summary>
		/// Must equal the number of cases in the lookup switches (0 to 28), because the build,
		/// parse and clear loops run from 0 to this count minus one.
		/// </summary>
		private int _fieldCount = 29;

		// AccidentNum	(20 chars)
		private string _accidentNum = String.Empty;
		/// <summary>
		/// Every field property follows this pattern. A value longer than the field width is cut to
		/// the width; otherwise GetAutoTrimmedField pads or trims it. A null value throws on
		/// value.Length, so an empty string, not null, is the way to clear a field.
		/// </summary>
		public string AccidentNum
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 20)) 
				{
					// The cut copy is not trimmed even when AutoTrimFields is on, so a
					// 25-character value keeps any spaces that fall within its first 20
					// characters.
					_accidentNum = value.Substring(0, 20);
				}
				else
				{
					// With trimming off, "AB12" becomes "AB12" followed by 16 spaces; with
					// trimming on, " AB12 " becomes "AB12".
					_accidentNum = GetAutoTrimmedField(value, 20);
				}
			}

			#endregion

			#region " Get{} "

			get {return _accidentNum; }

			#endregion

		}

		// EntityNum	(3 chars)
		private string _entityNum = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 20 to 22 of the record, right after AccidentNum's 20
		/// characters.
		/// </summary>
		public string EntityNum
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 3)) 
				{
					_entityNum = value.Substring(0, 3);
				}
				else
				{
					_entityNum = GetAutoTrimmedField(value, 3);
				}
			}

			#endregion

			#region " Get{} "

			get {return _entityNum; }

			#endregion

		}

		// PosInVeh	(6 chars)
		private string _posInVeh = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 23 to 28 of the record.
		/// </summary>
		public string PosInVeh
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 6)) 
				{
					_posInVeh = value.Substring(0, 6);
				}
				else
				{
					_posInVeh = GetAutoTrimmedField(value, 6);
				}
			}

			#endregion

			#region " Get{} "

			get {return _posInVeh; }

			#endregion

		}

		// LicenseClass	(1 chars)
		private string _licenseClass = String.Empty;
		/// <summary>
		/// Occupies the single zero-based character 29 of the record.
		/// </summary>
		public string LicenseClass
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_licenseClass = value.Substring(0, 1);
				}
				else
				{
					_licenseClass = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _licenseClass; }

			#endregion

		}

		// LicenseEndorsements	(9 chars)
		private string _licenseEndorsements = String.Empty;
		public string LicenseEndorsements
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 9)) 
				{
					_licenseEndorsements = value.Substring(0, 9);
				}
				else
				{
					_licenseEndorsements = GetAutoTrimmedField(value, 9);
				}
			}

			#endregion

			#region " Get{} "

			get {return _licenseEndorsements; }

			#endregion

		}

		// LicenseRestrictions	(9 chars)
		private string _licenseRestrictions = String.Empty;
		public string LicenseRestrictions
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 9)) 
				{
					_licenseRestrictions = value.Substring(0, 9);
				}
				else
				{
					_licenseRestrictions = GetAutoTrimmedField(value, 9);
				}
			}

			#endregion

			#region " Get{} "

			get {return _licenseRestrictions; }

			#endregion

		}

		// LicenseExpirationDate	(8 chars)
		private string _licenseExpirationDate = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 48 to 55 and is held as plain text; the setter does not
		/// check that the text forms a date.
		/// </summary>
		public string LicenseExpirationDate
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 8)) 
				{
					_licenseExpirationDate = value.Substring(0, 8);
				}
				else
				{
					_licenseExpirationDate = GetAutoTrimmedField(value, 8);
				}
			}

			#endregion

			#region " Get{} "

			get {return _licenseExpirationDate; }

			#endregion

		}

		// InjuredYN	(1 chars)
		private string _injuredYN = String.Empty;
		public string InjuredYN
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_injuredYN = value.Substring(0, 1);
				}
				else
				{
					_injuredYN = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _injuredYN; }

			#endregion

		}

		// InjurySeverity	(1 chars)
		private string _injurySeverity = String.Empty;
		public string InjurySeverity
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_injurySeverity = value.Substring(0, 1);
				}
				else
				{
					_injurySeverity = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _injurySeverity; }

			#endregion

		}

		// TypeOfInjury1	(1 chars)
		private string _typeOfInjury1 = String.Empty;
		public string TypeOfInjury1
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_typeOfInjury1 = value.Substring(0, 1);
				}
				else
				{
					_typeOfInjury1 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _typeOfInjury1; }

			#endregion

		}

		// TypeOfInjury2	(1 chars)
		private string _typeOfInjury2 = String.Empty;
		public string TypeOfInjury2
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_typeOfInjury2 = value.Substring(0, 1);
				}
				else
				{
					_typeOfInjury2 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _typeOfInjury2; }

			#endregion

		}

		// TypeOfInjury3	(1 chars)
		private string _typeOfInjury3 = String.Empty;
		public string TypeOfInjury3
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_typeOfInjury3 = value.Substring(0, 1);
				}
				else
				{
					_typeOfInjury3 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _typeOfInjury3; }

			#endregion

		}

		// TypeOfInjury4	(1 chars)
		private string _typeOfInjury4 = String.Empty;
		public string TypeOfInjury4
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_typeOfInjury4 = value.Substring(0, 1);
				}
				else
				{
					_typeOfInjury4 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _typeOfInjury4; }

			#endregion

		}

		// TypeOfInjury5	(1 chars)
		private string _typeOfInjury5 = String.Empty;
		public string TypeOfInjury5
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_typeOfInjury5 = value.Substring(0, 1);
				}
				else
				{
					_typeOfInjury5 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _typeOfInjury5; }

			#endregion

		}

		// InjuredTakenByCode	(3 chars)
		private string _injuredTakenByCode = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 63 to 65, just before the 30-character description field.
		/// </summary>
		public string InjuredTakenByCode
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 3)) 
				{
					_injuredTakenByCode = value.Substring(0, 3);
				}
				else
				{
					_injuredTakenByCode = GetAutoTrimmedField(value, 3);
				}
			}

			#endregion

			#region " Get{} "

			get {return _injuredTakenByCode; }

			#endregion

		}

		// InjuredTakenByDesc	(30 chars)
		private string _injuredTakenByDesc = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 66 to 95, the widest field before Filler.
		/// </summary>
		public string InjuredTakenByDesc
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 30)) 
				{
					_injuredTakenByDesc = value.Substring(0, 30);
				}
				else
				{
					_injuredTakenByDesc = GetAutoTrimmedField(value, 30);
				}
			}

			#endregion

			#region " Get{} "

			get {return _injuredTakenByDesc; }

			#endregion

		}

		// SafetyEquipmentInUse1	(1 chars)
		private string _safetyEquipmentInUse1 = String.Empty;
		public string SafetyEquipmentInUse1
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_safetyEquipmentInUse1 = value.Substring(0, 1);
				}
				else
				{
					_safetyEquipmentInUse1 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _safetyEquipmentInUse1; }

			#endregion

		}

		// SafetyEquipmentInUse2	(1 chars)
		private string _safetyEquipmentInUse2 = String.Empty;
		public string SafetyEquipmentInUse2
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_safetyEquipmentInUse2 = value.Substring(0, 1);
				}
				else
				{
					_safetyEquipmentInUse2 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _safetyEquipmentInUse2; }

			#endregion

		}

		// SafetyEquipmentInUse3	(1 chars)
		private string _safetyEquipmentInUse3 = String.Empty;
		public string SafetyEquipmentInUse3
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_safetyEquipmentInUse3 = value.Substring(0, 1);
				}
				else
				{
					_safetyEquipmentInUse3 = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _safetyEquipmentInUse3; }

			#endregion

		}

		// AirBagDeployedYN	(1 chars)
		private string _airBagDeployedYN = String.Empty;
		public string AirBagDeployedYN
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_airBagDeployedYN = value.Substring(0, 1);
				}
				else
				{
					_airBagDeployedYN = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _airBagDeployedYN; }

			#endregion

		}

		// EjectedYN	(1 chars)
		private string _ejectedYN = String.Empty;
		public string EjectedYN
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_ejectedYN = value.Substring(0, 1);
				}
				else
				{
					_ejectedYN = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _ejectedYN; }

			#endregion

		}

		// PinnedYN	(1 chars)
		private string _pinnedYN = String.Empty;
		public string PinnedYN
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 1)) 
				{
					_pinnedYN = value.Substring(0, 1);
				}
				else
				{
					_pinnedYN = GetAutoTrimmedField(value, 1);
				}
			}

			#endregion

			#region " Get{} "

			get {return _pinnedYN; }

			#endregion

		}

		// CreatedDate	(8 chars)
		private string _createdDate = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 102 to 109 as plain text, with no date check.
		/// </summary>
		public string CreatedDate
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 8)) 
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}

			#endregion

			#region " Get{} "

			get {return _createdDate; }

			#endregion

		}

		// CreatedTime	(4 chars)
		private string _createdTime = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 110 to 113.
		/// </summary>
		public string CreatedTime
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 4)) 
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}

			#endregion

			#region " Get{} "

			get {return _createdTime; }

			#endregion

		}

		// CreatedID	(7 chars)
		private string _createdID = String.Empty;
		/// <summary>
		/// Occupies zero-based characters 114 to 120.
		/// </summary>
		public string CreatedID
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 7)) 
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}

			#endregion

			#region " Get{} "

			get {return _createdID; }

			#endregion

		}

		// ModifiedDate	(8 chars)
		private string _modifiedDate = String.Empty;
		public string ModifiedDate
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 8)) 
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}

			#endregion

			#region " Get{} "

			get {return _modifiedDate; }

			#endregion

		}

		// ModifiedTime	(4 chars)
		private string _modifiedTime = String.Empty;
		public string ModifiedTime
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 4)) 
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}

			#endregion

			#region " Get{} "

			get {return _modifiedTime; }

			#endregion

		}

		// ModifiedID	(7 chars)
		private string _modifiedID = String.Empty;
		public string ModifiedID
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 7)) 
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}

			#endregion

			#region " Get{} "

			get {return _modifiedID; }

			#endregion

		}

		// Filler	(111 chars)
		private string _filler = String.Empty;
		/// <summary>
		/// Occupies the last characters of the record, zero-based 140 to 250.
		/// </summary>
		public string Filler
		{

			#region " Set{} "

			set
			{				
				if ((value.Length > 111)) 
				{
					_filler = value.Substring(0, 111);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 111);
				}
			}

			#endregion

			#region " Get{} "

			get {return _filler; }

			#endregion

		}


		#endregion

		#region " Constructors, Destructors, and Related "

		/// <summary>
		/// Every field starts as an empty string rather than a padded one, so its getter returns ""
		/// until it is set. tRecBuffer still produces 251 spaces, because the build pads each
		/// value.
		/// </summary>
		public AcOkEnty()
		{
		}

		#region "Dispose"

		// To detect redundant calls.
		private bool _disposed;

		/// <summary>
		/// Only marks the instance as disposed; the class holds nothing beyond strings and counters
		/// to release.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		} // Dispose

		// IDisposable.
		private void Dispose(bool disposing)
		{
			// A second call finds the flag already set and does nothing.
			if (!_disposed)
			{
				_disposed = true;
			}
		} // Dispose

		#endregion

		#endregion

		#region " Field/Property Routines "

        /// <summary>
        /// Returns the field name, given the field number.
        /// </summary>
        /// 
        /// <param name="fieldNumber">The field number of the property.</param>
        public string tFieldName(short fieldNumber)
		{
			// Numbers 0 to 28 follow record order. Any other number returns an empty string, which
			// matches no field name tested in the tRecBuffer loops.
			switch(fieldNumber)
			{
				case 0:
					return "AccidentNum";
				case 1:
					return "EntityNum";
				case 2:
					return "PosInVeh";
				case 3:
					return "LicenseClass";
				case 4:
					return "LicenseEndorsements";
				case 5:
					return "LicenseRestrictions";
				case 6:
					return "LicenseExpirationDate";
				case 7:
					return "InjuredYN";
				case 8:
					return "InjurySeverity";
				case 9:
					return "TypeOfInjury1";
				case 10:
					return "TypeOfInjury2";
				case 11:
					return "TypeOfInjury3";
				case 12:
					return "TypeOfInjury4";
				case 13:
					return "TypeOfInjury5";
				case 14:
					return "InjuredTakenByCode";
				case 15:
					return "InjuredTakenByDesc";
				case 16:
					return "SafetyEquipmentInUse1";
				case 17:
					return "SafetyEquipmentInUse2";
				case 18:
					return "SafetyEquipmentInUse3";
				case 19:
					return "AirBagDeployedYN";
				case 20:
					return "EjectedYN";
				case 21:
					return "PinnedYN";
				case 22:
					return "CreatedDate";
				case 23:
					return "CreatedTime";
				case 24:
					return "CreatedID";
				case 25:
					return "ModifiedDate";
				case 26:
					return "ModifiedTime";
				case 27:
					return "ModifiedID";
				case 28:
					return "Filler";
			}

			return String.Empty;
		} // tFieldName

        /// <summary>
        /// Returns the field number, given the field name.
        /// </summary>
        /// 
        /// <param name="fieldName">The field name of the property.</param>
        public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, as with any C# string switch. An unknown or
			// null name falls through every case and returns -1.
			switch(fieldName)
			{
				case "AccidentNum":
					return 0;
				case "EntityNum":
					return 1;
				case "PosInVeh":
					return 2;
				case "LicenseClass":
					return 3;
				case "LicenseEndorsements":
					return 4;
				case "LicenseRestrictions":
					return 5;
				case "LicenseExpirationDate":
					return 6;
				case "InjuredYN":
					return 7;
				case "InjurySeverity":
					return 8;
				case "TypeOfInjury1":
					return 9;
				case "TypeOfInjury2":
					return 10;
				case "TypeOfInjury3":
					return 11;
				case "TypeOfInjury4":
					return 12;
				case "TypeOfInjury5":
					return 13;
				case "InjuredTakenByCode":
					return 14;
				case "InjuredTakenByDesc":
					return 15;
				case "SafetyEquipmentInUse1":
					return 16;
				case "SafetyEquipmentInUse2":
					return 17;
				case "SafetyEquipmentInUse3":
					return 18;
				case "AirBagDeployedYN":
					return 19;
				case "EjectedYN":
					return 20;
				case "PinnedYN":
					return 21;
				case "CreatedDate":
					return 22;
				case "CreatedTime":
					return 23;
				case "CreatedID":
					return 24;
				case "ModifiedDate":
					return 25;
				case "ModifiedTime":
					return 26;
				case "ModifiedID":
					return 27;
				case "Filler":
					return 28;
			}

			return -1;
		} // tFieldByName

        /// <summary>
        /// Returns the starting position of the field, given the field number.
        /// </summary>
        /// 
        /// <param name="fieldNumber">The field number of the property.</param>
        public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous width; for example, PosInVeh
			// starts at 23, which is AccidentNum's 20 plus EntityNum's 3. These positions are
			// zero-based, while GetField's cursor is one-based. An unknown number returns 0, the
			// same as field 0.
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 29;
				case 4:
					return 30;
				case 5:
					return 39;
				case 6:
					return 48;
				case 7:
					return 56;
				case 8:
					return 57;
				case 9:
					return 58;
				case 10:
					return 59;
				case 11:
					return 60;
				case 12:
					return 61;
				case 13:
					return 62;
				case 14:
					return 63;
				case 15:
					return 66;
				case 16:
					return 96;
				case 17:
					return 97;
				case 18:
					return 98;
				case 19:
					return 99;
				case 20:
					return 100;
				case 21:
					return 101;
				case 22:
					return 102;
				case 23:
					return 110;
				case 24:
					return 114;
				case 25:
					return 121;
				case 26:
					return 129;
				case 27:
					return 133;
				case 28:
					return 140;
			}

			return 0;
		} // tFieldStartPosition

        /// <summary>
        /// Returns the length of the field, given the field number.
        /// </summary>
        /// 
        /// <param name="fieldNumber">The field number of the property.</param>
        public short tFieldLength(short fieldNumber)
		{
			// These widths drive both the padding in the tRecBuffer getter and the slicing in its
			// setter. An unknown number returns 0.
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 6;
				case 3:
					return 1;
				case 4:
					return 9;
				case 5:
					return 9;
				case 6:
					return 8;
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
					return 3;
				case 15:
					return 30;
				case 16:
					return 1;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 8;
				case 23:
					return 4;
				case 24:
					return 7;
				case 25:
					return 8;
				case 26:
					return 4;
				case 27:
					return 7;
				case 28:
					return 111;
			}

			return 0;
		} // tFieldLength

        /// <summary>
        /// Returns the field value as a string, given the field number.
        /// </summary>
        /// 
        /// <param name="fieldNumber">The field number of the property.</param>
        public string tGetFieldValue(short fieldNumber)
		{
			// Returns the value as its property stores it, padded or trimmed according to the mode
			// in force when it was set. An unknown number returns an empty string.
			switch(fieldNumber)
			{
				case 0:
					return AccidentNum;
				case 1:
					return EntityNum;
				case 2:
					return PosInVeh;
				case 3:
					return LicenseClass;
				case 4:
					return LicenseEndorsements;
				case 5:
					return LicenseRestrictions;
				case 6:
					return LicenseExpirationDate;
				case 7:
					return InjuredYN;
				case 8:
					return InjurySeverity;
				case 9:
					return TypeOfInjury1;
				case 10:
					return TypeOfInjury2;
				case 11:
					return TypeOfInjury3;
				case 12:
					return TypeOfInjury4;
				case 13:
					return TypeOfInjury5;
				case 14:
					return InjuredTakenByCode;
				case 15:
					return InjuredTakenByDesc;
				case 16:
					return SafetyEquipmentInUse1;
				case 17:
					return SafetyEquipmentInUse2;
				case 18:
					return SafetyEquipmentInUse3;
				case 19:
					return AirBagDeployedYN;
				case 20:
					return EjectedYN;
				case 21:
					return PinnedYN;
				case 22:
					return CreatedDate;
				case 23:
					return CreatedTime;
				case 24:
					return CreatedID;
				case 25:
					return ModifiedDate;
				case 26:
					return ModifiedTime;
				case 27:
					return ModifiedID;
				case 28:
					return Filler;
			}

			return string.Empty;
		} // tGetFieldValue

        /// <summary>
        /// Sets the field value, given the field number.
        /// </summary>
        /// 
        /// <param name="fieldNumber">The field number of the property.</param>
        /// <param name="fieldValue">The value to set the property.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the public properties, so the width caps and trim or pad rules apply
			// on every path in, including parsing and clearing. An unknown number changes nothing.
			switch(fieldNumber)
			{
				case 0:
					AccidentNum = fieldValue;
					break;
				case 1:
					EntityNum = fieldValue;
					break;
				case 2:
					PosInVeh = fieldValue;
					break;
				case 3:
					LicenseClass = fieldValue;
					break;
				case 4:
					LicenseEndorsements = fieldValue;
					break;
				case 5:
					LicenseRestrictions = fieldValue;
					break;
				case 6:
					LicenseExpirationDate = fieldValue;
					break;
				case 7:
					InjuredYN = fieldValue;
					break;
				case 8:
					InjurySeverity = fieldValue;
					break;
				case 9:
					TypeOfInjury1 = fieldValue;
					break;
				case 10:
					TypeOfInjury2 = fieldValue;
					break;
				case 11:
					TypeOfInjury3 = fieldValue;
					break;
				case 12:
					TypeOfInjury4 = fieldValue;
					break;
				case 13:
					TypeOfInjury5 = fieldValue;
					break;
				case 14:
					InjuredTakenByCode = fieldValue;
					break;
				case 15:
					InjuredTakenByDesc = fieldValue;
					break;
				case 16:
					SafetyEquipmentInUse1 = fieldValue;
					break;
				case 17:
					SafetyEquipmentInUse2 = fieldValue;
					break;
				case 18:
					SafetyEquipmentInUse3 = fieldValue;
					break;
				case 19:
					AirBagDeployedYN = fieldValue;
					break;
				case 20:
					EjectedYN = fieldValue;
					break;
				case 21:
					PinnedYN = fieldValue;
					break;
				case 22:
					CreatedDate = fieldValue;
					break;
				case 23:
					CreatedTime = fieldValue;
					break;
				case 24:
					CreatedID = fieldValue;
					break;
				case 25:
					ModifiedDate = fieldValue;
					break;
				case 26:
					ModifiedTime = fieldValue;
					break;
				case 27:
					ModifiedID = fieldValue;
					break;
				case 28:
					Filler = fieldValue;
					break;
			}
		} // tSetFieldValue

		/// <summary>
		/// Clears the record, setting all field values to empty string.
		/// </summary>
        public void tClearRec()
		{
			// Each field is set from an empty string through its setter. With AutoTrimFields off,
			// every field becomes spaces of its width; with it on, every field becomes empty.
			for (short FieldCtr = 0; FieldCtr < tFieldCount; FieldCtr++)
			{
                tSetFieldValue(FieldCtr, string.Empty);
			}
		} // tClearRec

		/// <summary>
		/// Clones an object.  The reference to the object being cloned can be in any ZALVERO common object type.
		/// </summary>
		/// 
		/// <param name="sourceRecObj">An object reference of any ZALVERO common object type to clone.</param>
		public void tClone(object sourceRecObj)
		{
			// Copies by record text, so the target receives the source's fields as parsed under
			// the target's own trim mode.
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type name, so a same-named class from another
					// namespace passes this check. The reflection call then throws, because the
					// property belongs to this type, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{       
						// A type mismatch, a null source or an exception leaves the record cleared
						// rather than unchanged. Setting tRecBuffer to an empty string makes the
						// first GetField throw inside its own catch, so every field is set from an
						// empty string.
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
				// Failures while reading the source property or parsing its text end in the same
				// cleared state.
				tRecBuffer = string.Empty;
			}
		} // tClone

		/// <summary>
		/// Returns a trimmed or padded field, based on the value of the auto-trimming property.
		/// </summary>
		/// 
		/// <param name="fieldValue">The value of the field being overridden.</param>
		/// <param name="fieldLength">The length of the field.</param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim removes spaces at both ends, not only padding. For example, with width 3 the
			// value " A" gives "A" when trimming and " A " when padding; a value already at full
			// width comes back unchanged when padding.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		} // GetAutoTrimmedField

		#endregion

		#region " Record Build Routines "

        /// <summary>
        /// Holds the record under construction between PrepAddToRecord, AddToRecord and GetRecord.
        /// It stays filled after the getter returns, until the next build resets it.
        /// </summary>
        private string _recordToBuild = String.Empty;

		/// <summary>
		/// Prepares to build a record, setting an appropriate starting state.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		} // PrepAddToRecord

		/// <summary>
		/// Adds a field to the record the task is building.
		/// </summary>
		/// 
		/// <param name="field">The field value to add to the record.</param>
		/// <param name="fieldLength">Specific length to hard code a field to add to the record, -1 to use fields natural length.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A positive length pads the field to that width. The getter passes -1, so each field
			// is appended exactly as given, after the getter has padded it.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}

		} // AddToRecord

		#endregion

		#region " Record Split Routines "

        /// <summary>
        /// Holds the record being parsed together with the one-based read cursor in
        /// _nextStartField. A cursor of -1 means the record is used up, and every later GetField
        /// call returns an empty string.
        /// </summary>
        private string _recordToSplit = String.Empty;
        private short _nextStartField;

		/// <summary>
		/// Prepares to split a record up into fields, setting an appropriate starting state.
		/// </summary>
		/// 
		/// <param name="entireRecord">The record to split up into fields.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		} // PrepGetField

		/// <summary>
		/// Returns a field from the record being split up.
		/// </summary>
		/// 
		/// <param name="fieldLength">Specific length to hard code a field to add to the record, -1 to use fields natural length.</param>
		private string GetField(short fieldLength)
		{
			string retVal = String.Empty;
			try
			{
				// Once the cursor is -1, no read is attempted and the empty retVal is returned.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based, so one is subtracted for Substring. For
						// example, the first call reads indexes 0 to 19 for AccidentNum and moves
						// the cursor to 21.
						retVal = _recordToSplit.Substring(_nextStartField -1, fieldLength);
						_nextStartField += fieldLength;
						// Moving past the end makes later reads return empty instead of throwing.
						// With a 251-character record, the cursor reaches 252 after Filler and is
						// set to -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// With no fixed width, takes everything from the cursor to the end and
						// marks the record as used up.
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when a field runs past the end; that partial field is dropped
				// and all remaining reads return empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return retVal;
		} // GetField

		/// <summary>
		/// Returns the record being built, complete.  This method will ensure the record is at least the specified minimum length.
		/// </summary>
		/// 
		/// <param name="smallestLength">The minimum length that the built record should be at least.  If not at least this length, results will be right padded with spaces.</param>
		private string GetRecord(short smallestLength)
		{
			string retVal = String.Empty;

			// Only a record that is too short is padded, and PadRight gives exactly smallestLength
			// characters. A record at or above the minimum, or a minimum of zero or less, returns
			// the build as is.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					retVal = _recordToBuild;
				}
			}
			else
			{
				retVal = _recordToBuild;
			}

			return retVal;
		} // GetRecord

		#endregion

	}
}
