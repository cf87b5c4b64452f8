/*
 * Holds one fixed-width 855-character record as 32 string fields, PatientNum through filler, and
 * converts between the record and the fields. The tFieldLength and tFieldStartPosition tables
 * define each slot, every property setter caps its value at that slot's width, and tRecBuffer
 * joins or splits the record in field-number order. Building uses _recordToBuild through
 * PrepAddToRecord, AddToRecord and GetRecord; parsing uses _recordToSplit and the _nextStartField
 * cursor through PrepGetField and GetField. AutoTrimFields chooses whether stored values are
 * trimmed or padded, and tClone and tClearRec reset fields through the same paths.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	using System;
	using QuaveVik.Zalvero.Common.Enumerations;

	#region [ 'PatientI' object class ]

	[Serializable]
	public class PatientI : IDisposable, IZalveroCommonObject
	{
		#region [ Private Members ]

		private bool _disposed;

		/// <summary>
		/// Sum of the 32 widths: the last field starts at 361 and is 494 wide, 361+494 = 855, so a
		/// fully built record is already this long.
		/// </summary>
		private short _fixedRecordLength = 855;
		private bool _autoTrimFields;
		/// <summary>
		/// Must equal the number of cases in each field-number switch (0 to 31); the loops in
		/// tRecBuffer and tClearRec run from 0 to this value minus one.
		/// </summary>
		private int _fieldCount = 32;

		private string _patientNum = string.Empty;
		private string _seq = string.Empty;
		private string _companyID = string.Empty;
		private string _name = string.Empty;
		private string _jur = string.Empty;
		private string _site = string.Empty;
		private string _location = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuffix = string.Empty;
		private string _streetApt = string.Empty;
		private string _city = string.Empty;
		private string _state = string.Empty;
		private string _zip = string.Empty;
		private string _group = string.Empty;
		private string _policyNum = string.Empty;
		private string _insuredFirst = string.Empty;
		private string _insuredMiddle = string.Empty;
		private string _insuredLast = string.Empty;
		private string _insuredNameQual = string.Empty;
		private string _relationToInsured = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _insuranceType = string.Empty;
		private string _billingPriority = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Scratch state kept on the instance between calls; each Prep call must precede the Get or
		/// Add calls it sets up, and a new Prep call discards the previous state.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region [ Public Members ]

		#region [ tRecord Interface ]

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }

			set
			{
				_autoTrimFields = value;
				// Reads the record with the old rule and writes it back so every stored value is
				// re-run through its setter under the new one. Turning trimming on leaves "Reno"
				// rather than "Reno" plus 21 spaces in city; turning it off restores the padding.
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

		public string tRecBuffer
		{
			get
			{
				// Starts an empty record; the loop then appends fields in field-number order,
				// which is also start-position order.
				PrepAddToRecord();

				for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
				{
					if (this.tFieldName(@field) != "VarPortion")
					{
						// Every field takes this branch because none is named VarPortion. Example:
						// a trimmed city "Reno" is padded with 21 spaces to fill its 25-character
						// slot, while a state of "NY" already fills its 2 characters.
						AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
					}
					else if (this.tFieldName(@field) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(@field), -1);
					}
				}

				// The joined fields already total 855 characters, so GetRecord returns them
				// unchanged unless the total is shorter.
				return GetRecord(this.tFixedRecLen);
			}
			
			set
			{
				// Resets the cursor to 1 so the loop reads from the start of value.
				PrepGetField(value);

				for (short @field = 0; @field <= this.tFieldCount - 1; @field++)
				{
					if (this.tFieldName(@field) != "VarPortion")
					{
						// Example: the cursor starts at 1 and advances by 20, 5 and 10, so name
						// (field 3) reads Substring(35, 30), matching tFieldStartPosition(3) = 35.
						// A 100-character record fills fields up to site, which ends at offset 78,
						// returns location empty because its 45 characters are not all present,
						// and leaves every later field empty.
						this.tSetFieldValue(@field, GetField(this.tFieldLength(@field)));
					}
					else if (this.tFieldName(@field) == "VarPortion")
					{
						this.tSetFieldValue(@field, GetField( -1));
					}
				}
			}
		}

		#endregion

		public string PatientNum
		{
			get { return _patientNum; }
			
			set
			{
				// Longer input is cut to 20 characters with no trimming; shorter input goes
				// through GetAutoTrimmedField. A null value throws at value.Length.
				if (value.Length > 20)
				{
					_patientNum = value.Substring(0, 20);
				}
				else
				{
					_patientNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string seq
		{
			get { return _seq; }
			
			set
			{
				if (value.Length > 5)
				{
					_seq = value.Substring(0, 5);
				}
				else
				{
					_seq = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string companyID
		{
			get { return _companyID; }
			
			set
			{
				if (value.Length > 10)
				{
					_companyID = value.Substring(0, 10);
				}
				else
				{
					_companyID = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string name
		{
			get { return _name; }
			
			set
			{
				if (value.Length > 30)
				{
					_name = value.Substring(0, 30);
				}
				else
				{
					_name = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string jur
		{
			get { return _jur; }
			
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string site
		{
			get { return _site; }
			
			set
			{
				if (value.Length > 10)
				{
					_site = value.Substring(0, 10);
				}
				else
				{
					_site = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string location
		{
			get { return _location; }
			
			set
			{
				if (value.Length > 45)
				{
					_location = value.Substring(0, 45);
				}
				else
				{
					_location = GetAutoTrimmedField(value, 45);
				}
			}
		}

		public string streetNum
		{
			get { return _streetNum; }
			
			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string streetName
		{
			get { return _streetName; }
			
			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string streetSuffix
		{
			get { return _streetSuffix; }
			
			set
			{
				if (value.Length > 4)
				{
					_streetSuffix = value.Substring(0, 4);
				}
				else
				{
					_streetSuffix = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string streetApt
		{
			get { return _streetApt; }
			
			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0, 5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string city
		{
			get { return _city; }
			
			set
			{
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string state
		{
			get { return _state; }
			
			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string zip
		{
			get { return _zip; }
			
			set
			{
				if (value.Length > 10)
				{
					_zip = value.Substring(0, 10);
				}
				else
				{
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string group
		{
			get { return _group; }
			
			set
			{
				if (value.Length > 30)
				{
					_group = value.Substring(0, 30);
				}
				else
				{
					_group = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string policyNum
		{
			get { return _policyNum; }
			
			set
			{
				if (value.Length > 30)
				{
					_policyNum = value.Substring(0, 30);
				}
				else
				{
					_policyNum = GetAutoTrimmedField(value, 30);
				}
			}
		}

		public string insuredFirst
		{
			get { return _insuredFirst; }
			
			set
			{
				if (value.Length > 14)
				{
					_insuredFirst = value.Substring(0, 14);
				}
				else
				{
					_insuredFirst = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string insuredMiddle
		{
			get { return _insuredMiddle; }
			
			set
			{
				if (value.Length > 14)
				{
					_insuredMiddle = value.Substring(0, 14);
				}
				else
				{
					_insuredMiddle = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public string insuredLast
		{
			get { return _insuredLast; }
			
			set
			{
				// The cap must stay equal to tFieldLength(18); otherwise the joined record would
				// shift every later field's offset.
				if (value.Length > 20)
				{
					_insuredLast = value.Substring(0, 20);
				}
				else
				{
					_insuredLast = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string insuredNameQual
		{
			get { return _insuredNameQual; }
			
			set
			{
				if (value.Length > 4)
				{
					_insuredNameQual = value.Substring(0, 4);
				}
				else
				{
					_insuredNameQual = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string relationToInsured
		{
			get { return _relationToInsured; }
			
			set
			{
				if (value.Length > 5)
				{
					_relationToInsured = value.Substring(0, 5);
				}
				else
				{
					_relationToInsured = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string CreatedDate
		{
			get { return _createdDate; }
			
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime
		{
			get { return _createdTime; }
			
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID
		{
			get { return _createdID; }
			
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string modifiedDate
		{
			get { return _modifiedDate; }
			
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string modifiedTime
		{
			get { return _modifiedTime; }
			
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string modifiedID
		{
			get { return _modifiedID; }
			
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string InsuranceType
		{
			get { return _insuranceType; }
			
			set
			{
				// A one-character slot: "AB" keeps "A", while "" becomes a single space with
				// trimming off or stays empty with it on.
				if (value.Length > 1)
				{
					_insuranceType = value.Substring(0, 1);
				}
				else
				{
					_insuranceType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string BillingPriority
		{
			get { return _billingPriority; }
			
			set
			{
				if (value.Length > 1)
				{
					_billingPriority = value.Substring(0, 1);
				}
				else
				{
					_billingPriority = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string StreetPreDir
		{
			get { return _streetPreDir; }
			
			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				}
				else
				{
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string StreetPostDir
		{
			get { return _streetPostDir; }
			
			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				}
				else
				{
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string filler
		{
			get { return _filler; }
			
			set
			{
				// The tail field, 494 characters from offset 361; its cap keeps a built record at
				// exactly 855 characters.
				if (value.Length > 494)
				{
					_filler = value.Substring(0, 494);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 494);
				}
			}
		}

		#endregion

		#region [ Constructor / Deconstructor ]

		public PatientI()
		{}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Only the flag changes; repeated calls have no further effect.
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#endregion [ Constructor / Deconstructor ]

		#region [ Efficient Record Methods ]

		#region [ tRecord Interface ]

		/// <summary>
		/// Property names in record order, keeping their mixed casing such as "seq" and
		/// "CreatedDate"; numbers outside 0 to 31 return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			string val = string.Empty;

			switch (fieldNumber)
			{
				case 0: val = "PatientNum"; break;

				case 1: val = "seq"; break;

				case 2: val = "companyID"; break;

				case 3: val = "name"; break;

				case 4: val = "jur"; break;

				case 5: val = "site"; break;

				case 6: val = "location"; break;

				case 7: val = "streetNum"; break;

				case 8: val = "streetName"; break;

				case 9: val = "streetSuffix"; break;

				case 10: val = "streetApt"; break;

				case 11: val = "city"; break;

				case 12: val = "state"; break;

				case 13: val = "zip"; break;

				case 14: val = "group"; break;

				case 15: val = "policyNum"; break;

				case 16: val = "insuredFirst"; break;

				case 17: val = "insuredMiddle"; break;

				case 18: val = "insuredLast"; break;

				case 19: val = "insuredNameQual"; break;

				case 20: val = "relationToInsured"; break;

				case 21: val = "CreatedDate"; break;

				case 22: val = "CreatedTime"; break;

				case 23: val = "CreatedID"; break;

				case 24: val = "modifiedDate"; break;

				case 25: val = "modifiedTime"; break;

				case 26: val = "modifiedID"; break;

				case 27: val = "InsuranceType"; break;

				case 28: val = "BillingPriority"; break;

				case 29: val = "StreetPreDir"; break;

				case 30: val = "StreetPostDir"; break;

				case 31: val = "filler"; break;
			}

			return val;
		}

		/// <summary>
		/// Case-sensitive inverse of tFieldName: "CreatedDate" gives 21 but "createdDate" gives -1,
		/// as does any unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			short val = -1;

			switch (fieldName)
			{
				case "PatientNum": val = 0; break;

				case "seq": val = 1; break;

				case "companyID": val = 2; break;

				case "name": val = 3; break;

				case "jur": val = 4; break;

				case "site": val = 5; break;

				case "location": val = 6; break;

				case "streetNum": val = 7; break;

				case "streetName": val = 8; break;

				case "streetSuffix": val = 9; break;

				case "streetApt": val = 10; break;

				case "city": val = 11; break;

				case "state": val = 12; break;

				case "zip": val = 13; break;

				case "group": val = 14; break;

				case "policyNum": val = 15; break;

				case "insuredFirst": val = 16; break;

				case "insuredMiddle": val = 17; break;

				case "insuredLast": val = 18; break;

				case "insuredNameQual": val = 19; break;

				case "relationToInsured": val = 20; break;

				case "CreatedDate": val = 21; break;

				case "CreatedTime": val = 22; break;

				case "CreatedID": val = 23; break;

				case "modifiedDate": val = 24; break;

				case "modifiedTime": val = 25; break;

				case "modifiedID": val = 26; break;

				case "InsuranceType": val = 27; break;

				case "BillingPriority": val = 28; break;

				case "StreetPreDir": val = 29; break;

				case "StreetPostDir": val = 30; break;

				case "filler": val = 31; break;
			}

			return val;
		}

		/// <summary>
		/// Zero-based offsets, each the previous offset plus the previous width; e.g. zip starts at
		/// 188+2 = 190 and group at 190+10 = 200. Unknown numbers return 0, the same as PatientNum.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			short val = 0;

			switch (fieldNumber)
			{
				case 0: val = 0; break;

				case 1: val = 20; break;

				case 2: val = 25; break;

				case 3: val = 35; break;

				case 4: val = 65; break;

				case 5: val = 68; break;

				case 6: val = 78; break;

				case 7: val = 123; break;

				case 8: val = 129; break;

				case 9: val = 154; break;

				case 10: val = 158; break;

				case 11: val = 163; break;

				case 12: val = 188; break;

				case 13: val = 190; break;

				case 14: val = 200; break;

				case 15: val = 230; break;

				case 16: val = 260; break;

				case 17: val = 274; break;

				case 18: val = 288; break;

				case 19: val = 308; break;

				case 20: val = 312; break;

				case 21: val = 317; break;

				case 22: val = 325; break;

				case 23: val = 329; break;

				case 24: val = 336; break;

				case 25: val = 344; break;

				case 26: val = 348; break;

				case 27: val = 355; break;

				case 28: val = 356; break;

				case 29: val = 357; break;

				case 30: val = 359; break;

				case 31: val = 361; break;
			}

			return val;
		}

		/// <summary>
		/// These widths drive the setter caps and the parse and build loops, so changing one means
		/// changing the matching setter cap, every later start position and _fixedRecordLength
		/// together. Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			short val = 0;

			switch (fieldNumber)
			{
				case 0: val = 20; break;

				case 1: val = 5; break;

				case 2: val = 10; break;

				case 3: val = 30; break;

				case 4: val = 3; break;

				case 5: val = 10; break;

				case 6: val = 45; break;

				case 7: val = 6; break;

				case 8: val = 25; break;

				case 9: val = 4; break;

				case 10: val = 5; break;

				case 11: val = 25; break;

				case 12: val = 2; break;

				case 13: val = 10; break;

				case 14: val = 30; break;

				case 15: val = 30; break;

				case 16: val = 14; break;

				case 17: val = 14; break;

				case 18: val = 20; break;

				case 19: val = 4; break;

				case 20: val = 5; break;

				case 21: val = 8; break;

				case 22: val = 4; break;

				case 23: val = 7; break;

				case 24: val = 8; break;

				case 25: val = 4; break;

				case 26: val = 7; break;

				case 27: val = 1; break;

				case 28: val = 1; break;

				case 29: val = 2; break;

				case 30: val = 2; break;

				case 31: val = 494; break;
			}

			return val;
		}

		/// <summary>
		/// Returns the stored property value, which can be shorter than the width when trimming is
		/// on; unknown numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			string val = string.Empty;

			switch (fieldNumber)
			{
				case 0: val = this.PatientNum; break;

				case 1: val = this.seq; break;

				case 2: val = this.companyID; break;

				case 3: val = this.name; break;

				case 4: val = this.jur; break;

				case 5: val = this.site; break;

				case 6: val = this.location; break;

				case 7: val = this.streetNum; break;

				case 8: val = this.streetName; break;

				case 9: val = this.streetSuffix; break;

				case 10: val = this.streetApt; break;

				case 11: val = this.city; break;

				case 12: val = this.state; break;

				case 13: val = this.zip; break;

				case 14: val = this.group; break;

				case 15: val = this.policyNum; break;

				case 16: val = this.insuredFirst; break;

				case 17: val = this.insuredMiddle; break;

				case 18: val = this.insuredLast; break;

				case 19: val = this.insuredNameQual; break;

				case 20: val = this.relationToInsured; break;

				case 21: val = this.CreatedDate; break;

				case 22: val = this.CreatedTime; break;

				case 23: val = this.CreatedID; break;

				case 24: val = this.modifiedDate; break;

				case 25: val = this.modifiedTime; break;

				case 26: val = this.modifiedID; break;

				case 27: val = this.InsuranceType; break;

				case 28: val = this.BillingPriority; break;

				case 29: val = this.StreetPreDir; break;

				case 30: val = this.StreetPostDir; break;

				case 31: val = this.filler; break;
			}

			return val;
		}

		/// <summary>
		/// Goes through the property setters so each value is capped and trimmed or padded; unknown
		/// numbers are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: this.PatientNum = fieldValue; break;

				case 1: this.seq = fieldValue; break;

				case 2: this.companyID = fieldValue; break;

				case 3: this.name = fieldValue; break;

				case 4: this.jur = fieldValue; break;

				case 5: this.site = fieldValue; break;

				case 6: this.location = fieldValue; break;

				case 7: this.streetNum = fieldValue; break;

				case 8: this.streetName = fieldValue; break;

				case 9: this.streetSuffix = fieldValue; break;

				case 10: this.streetApt = fieldValue; break;

				case 11: this.city = fieldValue; break;

				case 12: this.state = fieldValue; break;

				case 13: this.zip = fieldValue; break;

				case 14: this.group = fieldValue; break;

				case 15: this.policyNum = fieldValue; break;

				case 16: this.insuredFirst = fieldValue; break;

				case 17: this.insuredMiddle = fieldValue; break;

				case 18: this.insuredLast = fieldValue; break;

				case 19: this.insuredNameQual = fieldValue; break;

				case 20: this.relationToInsured = fieldValue; break;

				case 21: this.CreatedDate = fieldValue; break;

				case 22: this.CreatedTime = fieldValue; break;

				case 23: this.CreatedID = fieldValue; break;

				case 24: this.modifiedDate = fieldValue; break;

				case 25: this.modifiedTime = fieldValue; break;

				case 26: this.modifiedID = fieldValue; break;

				case 27: this.InsuranceType = fieldValue; break;

				case 28: this.BillingPriority = fieldValue; break;

				case 29: this.StreetPreDir = fieldValue; break;

				case 30: this.StreetPostDir = fieldValue; break;

				case 31: this.filler = fieldValue; break;
			}
		}

		/// <summary>
		/// Empty input through each setter leaves a field empty with trimming on, or as spaces of
		/// its full width with it off.
		/// </summary>
		public void tClearRec()
		{
			for (short field = 0; field <= this.tFieldCount - 1; field++)
			{
				this.tSetFieldValue(field, string.Empty);
			}
		}

		/// <summary>
		/// Copies another instance by reading its built record and parsing it into this one, so the
		/// copy gets this instance's trimming rule.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// A null source clears every field by parsing an empty record.
				if (sourceRecObj == null)
				{
					this.tRecBuffer = string.Empty;
				}
				else
				{
					// Only the type Name is compared; the buffer is then read through this type's
					// tRecBuffer property. A different name clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
			}
			catch
			{
				// Any exception while reading or parsing the source leaves this record cleared.
				this.tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region [ Private Methods ]

		/// <summary>
		/// Trims leading and trailing whitespace when AutoTrimFields is on, else pads to
		/// fieldLength; callers cut longer input first, so the width holds either way.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends the field as given when fieldLength is not positive; tRecBuffer passes -1
		/// because it has already padded each value.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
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

		/// <summary>
		/// Returns the next slice of the record at the one-based cursor and moves the cursor past
		/// it. A non-positive fieldLength takes everything that remains.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnVal = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Converts the one-based cursor to a zero-based index; e.g. a cursor of
						// 356 reads InsuranceType at offset 355 and leaves the cursor at 357 for
						// BillingPriority.
						returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField += fieldLength;
						// After the last field the cursor is 856, past the 855 characters, so it
						// becomes -1 and any further call returns empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring threw, because fewer than fieldLength characters remained or the
				// record was null; the field comes back empty rather than partial, and every later
				// field does too.
				_nextStartField = -1;

				return string.Empty;
			}

			return returnVal;
		}

		/// <summary>
		/// Guarantees the built record is at least smallestLength long without ever shortening it.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnVal = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the record up to smallestLength, and the Substring then
					// takes exactly that many characters.
					returnVal = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
				}
				else
				{
					returnVal = _recordToBuild;
				}
			}
			else
			{
				// Records at or above smallestLength are returned as built.
				returnVal = _recordToBuild;
			}

			return returnVal;
		}

		#endregion

		#endregion
	}

	#endregion
}
