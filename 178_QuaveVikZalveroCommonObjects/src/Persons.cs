/*
 * Holds one person entry as 59 fixed-width text fields and converts it to and from a single
 * 489-character record string. Each field has a private backing string behind a property setter.
 * The setter cuts longer input to the field's width, then either trims it or right-pads it,
 * depending on AutoTrimFields. Switch tables give each field number its name, start offset and
 * width, and a get and set by number, so callers can walk the fields generically. The tRecBuffer
 * getter pads and joins fields 0 to 58 in order; its setter slices the same order back out with a
 * moving cursor. tClone and the AutoTrimFields setter both reuse this round trip.
 */
using System;
using System.Data;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Every setter keeps a stored value no longer than its field's width. The record build relies
	/// on that: PadRight never shortens a string, so a stored value longer than its width would
	/// shift every later field in the built record.
	/// </summary>
	[Serializable]
	public class Persons : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Flipped to true by the first Dispose call; later calls leave it true.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// Chooses what GetAutoTrimmedField does with values that fit their width: false, the
		/// default, right-pads them to full width, and true trims whitespace from both ends.
		/// Changing it through AutoTrimFields rewrites every stored field, not only later
		/// assignments.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Record being parsed by the tRecBuffer setter; GetField cuts consecutive slices from it.
		/// </summary>
		private String _recordToSplit;
		/// <summary>
		/// 1-based cursor into _recordToSplit for the next GetField slice. A value of -1 means the
		/// parse ran past the end or failed, and every later GetField then returns an empty string.
		/// Its largest value is 490, reached just after the last field, so a short holds it.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates padded fields during the tRecBuffer getter; PrepAddToRecord empties it first
		/// so each build starts fresh.
		/// </summary>
		private String _recordToBuild;
		/// <summary>
		/// Total record width. The last field starts at 434 and is 55 wide, and 434 + 55 = 489,
		/// which is also the sum of all field widths. GetRecord pads any shorter build up to this
		/// size.
		/// </summary>
		private short _fixedRecordLength = 489;
		/// <summary>
		/// Field numbers run 0 to 58 in every switch table below; the build, parse and clear loops
		/// run x from 0 while x is below this count.
		/// </summary>
		private int _fieldCount = 59;

		/// <summary>
		/// Backing strings start empty rather than space-padded, so a fresh instance returns ""
		/// from each property. The record getter still pads each one, so a fresh record is 489
		/// spaces.
		/// </summary>
		private String _casenum = String.Empty;
		private String _seq = String.Empty;
		private String _personType = String.Empty;
		private String _confidential = String.Empty;
		private String _lastName = String.Empty;
		private String _firstName = String.Empty;
		private String _middleName = String.Empty;
		private String _nameQual = String.Empty;
		private String _streetNum = String.Empty;
		private String _streetName = String.Empty;
		private String _streetSuf = String.Empty;
		private String _streetApt = String.Empty;
		private String _jur = String.Empty;
		private String _city = String.Empty;
		private String _state = String.Empty;
		private String _zip = String.Empty;
		private String _homeTel = String.Empty;
		private String _sSN = String.Empty;
		private String _dOB = String.Empty;
		private String _age = String.Empty;
		private String _juvenile = String.Empty;
		private String _sex = String.Empty;
		private String _race = String.Empty;
		private String _ethnicity = String.Empty;
		private String _residentStatus = String.Empty;
		private String _bias1 = String.Empty;
		private String _bias2 = String.Empty;
		private String _employer = String.Empty;
		private String _workTel = String.Empty;
		private String _personInjured = String.Empty;
		private String _injury1 = String.Empty;
		private String _injury2 = String.Empty;
		private String _injury3 = String.Empty;
		private String _injury4 = String.Empty;
		private String _injury5 = String.Empty;
		private String _takenToCode = String.Empty;
		private String _takenToDesc = String.Empty;
		private String _takenByCode = String.Empty;
		private String _takenByDesc = String.Empty;
		private String _physician = String.Empty;
		private String _treatedDate = String.Empty;
		private String _treatedTime = String.Empty;
		private String _createdInArrest = String.Empty;
		private String _createdDate = String.Empty;
		private String _createdTime = String.Empty;
		private String _createdID = String.Empty;
		private String _modifiedDate = String.Empty;
		private String _modifiedTime = String.Empty;
		private String _modifiedID = String.Empty;
		private String _personID = String.Empty;
		private String _excludeFromDataShare = String.Empty;
		private String _streetPreDir = String.Empty;
		private String _streetPostDir = String.Empty;
		private String _race2 = String.Empty;
		private String _race3 = String.Empty;
		private String _race4 = String.Empty;
		private String _race5 = String.Empty;
		private String _race6 = String.Empty;
		private String _filler = String.Empty;

		/// <summary>
		/// Leaves every field empty and AutoTrimFields false.
		/// </summary>
		public Persons()
		{
		}

		///<summary>
		/// Releases the object's resources.
		/// By default, this method calls the Dispose(bool) method.
		///</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Controls the finalization and disposal of an instance.
		/// </summary>
		/// <param name="disposing">
		/// A <see cref="System.Boolean"/> called from the Dispose() method or from
		/// the finalizer to ensure that all resources are closed and released.
		/// </param>
		private void Dispose(bool disposing)
		{
			// Only the first call changes state; the method releases nothing else.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}

		/// <summary>
		/// Setting this re-applies the chosen mode to data already stored, through a full
		/// build-and-parse of the record.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// The self-assignment round-trips the record. The getter builds 489 characters
				// from the current values, and the setter parses them back through every property
				// setter under the new mode. Example: LastName "SMITH" is stored padded to 20;
				// turning the flag on parses "SMITH" plus 15 spaces and trims it to "SMITH", and
				// turning it off pads it back to 20. The flag must be assigned before this line,
				// or the parse would run under the old mode. Trim also removes leading spaces.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Upper bound for the build, parse and clear loops.
		/// </summary>
		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		/// <summary>
		/// Passed to GetRecord as the minimum length of a built record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// Field order and widths come from tFieldName and tFieldLength; tFieldStartPosition is
		/// never consulted here. Each field's position is therefore implied by the sum of the
		/// widths before it, and the offset table has to agree with that sum.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				String entireRecord = String.Empty;
				// AddToRecord appends with +=, so the buffer must be emptied first, or a second
				// read would append to the previous build.
				PrepAddToRecord();
				for (short x = 0; x < this.tFieldCount; x++)
				{
					if (this.tFieldName(x) != "VarPortion") 
					{
						// PadRight brings a trimmed or short value up to exact width. Because
						// setters have already cut every value to its width, the padded field is
						// never longer than tFieldLength. Passing -1 makes AddToRecord append this
						// padded text unchanged.
						AddToRecord( this.tGetFieldValue(x).PadRight( this.tFieldLength(x) ), -1);
					}
					else if (this.tFieldName(x) == "VarPortion") 
					{
						AddToRecord( this.tGetFieldValue(x), -1);
					}
				}
				// Each field has its exact width and the widths total 489, so the built string is
				// already 489 long and GetRecord returns it as is.
				entireRecord = GetRecord(this.tFixedRecLen);
				return entireRecord;
			}
			set
			{
				// Sets the cursor to position 1 of the incoming string. A null value makes the
				// first Substring throw inside GetField's try, so every field is then set from an
				// empty string.
				PrepGetField(value);
				for (short x = 0; x < this.tFieldCount; x++)
				{
					if (this.tFieldName(x) != "VarPortion")
					{
						// Each slice goes through the public setter, so it is trimmed or padded
						// per AutoTrimFields. Example: a 30-character input fills Casenum (1-20),
						// Seq (21-23), PersonType (24) and Confidential (25). LastName needs
						// 26-45, so Substring throws, and LastName and every later field get empty
						// strings that their setters turn into spaces or "". Characters beyond 489
						// are ignored.
						this.tSetFieldValue(x, GetField( this.tFieldLength(x) ));
					}
					else if (this.tFieldName(x) == "VarPortion")
					{
						this.tSetFieldValue(x, GetField(-1));
					}
				}
			}
		}


		/// <summary>
		/// Width 20 at offset 0, matching tFieldLength(0). Input longer than the width is cut and
		/// stored as cut, while shorter or equal input goes through GetAutoTrimmedField. A null
		/// value throws NullReferenceException at value.Length. Every property below follows this
		/// pattern with its own width.
		/// </summary>
		public String Casenum
		{
			get { return this._casenum; }
			set
			{
				if (value.Length > 20)
				{
					// The cut value skips trimming even when AutoTrimFields is on. Example: "ABC"
					// followed by 20 spaces is 23 long, so it is stored as "ABC" plus 17 spaces.
					this._casenum = value.Substring(0, 20);
				}
				else
				{
					// Example: "A1" is stored as "A1" plus 18 spaces with trimming off, and as
					// "A1" with it on.
					this._casenum = GetAutoTrimmedField(value, 20); 
				}
			}
		}

		/// <summary>
		/// Width 3 at offset 20, directly after Casenum's 20 characters.
		/// </summary>
		public String Seq
		{
			get { return this._seq; }
			set
			{
				if (value.Length > 3)
				{
					this._seq = value.Substring(0, 3);
				}
				else
				{
					this._seq = GetAutoTrimmedField(value, 3); 
				}
			}
		}

		/// <summary>
		/// One-character field. With trimming on, a single space is stored as ""; with it off, ""
		/// is stored as one space.
		/// </summary>
		public String PersonType
		{
			get { return this._personType; }
			set
			{
				if (value.Length > 1)
				{
					this._personType = value.Substring(0, 1);
				}
				else
				{
					this._personType = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Confidential
		{
			get { return this._confidential; }
			set
			{
				if (value.Length > 1)
				{
					this._confidential = value.Substring(0, 1);
				}
				else
				{
					this._confidential = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		/// <summary>
		/// Width 20 at offset 25, after the four fields that together occupy 0-24.
		/// </summary>
		public String LastName
		{
			get { return this._lastName; }
			set
			{
				if (value.Length > 20)
				{
					this._lastName = value.Substring(0, 20);
				}
				else
				{
					this._lastName = GetAutoTrimmedField(value, 20); 
				}
			}
		}

		/// <summary>
		/// Width 14 at offset 45, which is LastName's 25 + 20.
		/// </summary>
		public String FirstName
		{
			get { return this._firstName; }
			set
			{
				if (value.Length > 14)
				{
					this._firstName = value.Substring(0, 14);
				}
				else
				{
					this._firstName = GetAutoTrimmedField(value, 14); 
				}
			}
		}

		public String MiddleName
		{
			get { return this._middleName; }
			set
			{
				if (value.Length > 14)
				{
					this._middleName = value.Substring(0, 14);
				}
				else
				{
					this._middleName = GetAutoTrimmedField(value, 14); 
				}
			}
		}

		public String NameQual
		{
			get { return this._nameQual; }
			set
			{
				if (value.Length > 4)
				{
					this._nameQual = value.Substring(0, 4);
				}
				else
				{
					this._nameQual = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String StreetNum
		{
			get { return this._streetNum; }
			set
			{
				if (value.Length > 6)
				{
					this._streetNum = value.Substring(0, 6);
				}
				else
				{
					this._streetNum = GetAutoTrimmedField(value, 6); 
				}
			}
		}

		/// <summary>
		/// Width 25 at offset 83; StreetSuf follows at 83 + 25 = 108.
		/// </summary>
		public String StreetName
		{
			get { return this._streetName; }
			set
			{
				if (value.Length > 25)
				{
					this._streetName = value.Substring(0, 25);
				}
				else
				{
					this._streetName = GetAutoTrimmedField(value, 25); 
				}
			}
		}

		public String StreetSuf
		{
			get { return this._streetSuf; }
			set
			{
				if (value.Length > 4)
				{
					this._streetSuf = value.Substring(0, 4);
				}
				else
				{
					this._streetSuf = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String StreetApt
		{
			get { return this._streetApt; }
			set
			{
				if (value.Length > 5)
				{
					this._streetApt = value.Substring(0, 5);
				}
				else
				{
					this._streetApt = GetAutoTrimmedField(value, 5); 
				}
			}
		}

		public String Jur
		{
			get { return this._jur; }
			set
			{
				if (value.Length > 3)
				{
					this._jur = value.Substring(0, 3);
				}
				else
				{
					this._jur = GetAutoTrimmedField(value, 3); 
				}
			}
		}

		public String City
		{
			get { return this._city; }
			set
			{
				if (value.Length > 25)
				{
					this._city = value.Substring(0, 25);
				}
				else
				{
					this._city = GetAutoTrimmedField(value, 25); 
				}
			}
		}

		public String State
		{
			get { return this._state; }
			set
			{
				if (value.Length > 2)
				{
					this._state = value.Substring(0, 2);
				}
				else
				{
					this._state = GetAutoTrimmedField(value, 2); 
				}
			}
		}

		/// <summary>
		/// Width 10 at offset 147; plain text, with no format check on the value.
		/// </summary>
		public String Zip
		{
			get { return this._zip; }
			set
			{
				if (value.Length > 10)
				{
					this._zip = value.Substring(0, 10);
				}
				else
				{
					this._zip = GetAutoTrimmedField(value, 10); 
				}
			}
		}

		public String HomeTel
		{
			get { return this._homeTel; }
			set
			{
				if (value.Length > 14)
				{
					this._homeTel = value.Substring(0, 14);
				}
				else
				{
					this._homeTel = GetAutoTrimmedField(value, 14); 
				}
			}
		}

		/// <summary>
		/// Width 11 at offset 171. Changing this width also means changing tFieldLength(17), every
		/// later start offset and _fixedRecordLength, or the build and parse would no longer agree.
		/// </summary>
		public String SSN
		{
			get { return this._sSN; }
			set
			{
				if (value.Length > 11)
				{
					this._sSN = value.Substring(0, 11);
				}
				else
				{
					this._sSN = GetAutoTrimmedField(value, 11); 
				}
			}
		}

		/// <summary>
		/// Up to 8 characters of text at offset 182; nothing here checks that the value is a date.
		/// </summary>
		public String DOB
		{
			get { return this._dOB; }
			set
			{
				if (value.Length > 8)
				{
					this._dOB = value.Substring(0, 8);
				}
				else
				{
					this._dOB = GetAutoTrimmedField(value, 8); 
				}
			}
		}

		/// <summary>
		/// Stored as up to 4 characters of text, not as a number, so "  7" keeps or loses its
		/// spaces depending on the trim mode like any other field.
		/// </summary>
		public String Age
		{
			get { return this._age; }
			set
			{
				if (value.Length > 4)
				{
					this._age = value.Substring(0, 4);
				}
				else
				{
					this._age = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String Juvenile
		{
			get { return this._juvenile; }
			set
			{
				if (value.Length > 1)
				{
					this._juvenile = value.Substring(0, 1);
				}
				else
				{
					this._juvenile = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Sex
		{
			get { return this._sex; }
			set
			{
				if (value.Length > 1)
				{
					this._sex = value.Substring(0, 1);
				}
				else
				{
					this._sex = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Race
		{
			get { return this._race; }
			set
			{
				if (value.Length > 1)
				{
					this._race = value.Substring(0, 1);
				}
				else
				{
					this._race = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Ethnicity
		{
			get { return this._ethnicity; }
			set
			{
				if (value.Length > 1)
				{
					this._ethnicity = value.Substring(0, 1);
				}
				else
				{
					this._ethnicity = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String ResidentStatus
		{
			get { return this._residentStatus; }
			set
			{
				if (value.Length > 1)
				{
					this._residentStatus = value.Substring(0, 1);
				}
				else
				{
					this._residentStatus = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Bias1
		{
			get { return this._bias1; }
			set
			{
				if (value.Length > 2)
				{
					this._bias1 = value.Substring(0, 2);
				}
				else
				{
					this._bias1 = GetAutoTrimmedField(value, 2); 
				}
			}
		}

		public String Bias2
		{
			get { return this._bias2; }
			set
			{
				if (value.Length > 2)
				{
					this._bias2 = value.Substring(0, 2);
				}
				else
				{
					this._bias2 = GetAutoTrimmedField(value, 2); 
				}
			}
		}

		/// <summary>
		/// Width 25 at offset 203; WorkTel follows at 228.
		/// </summary>
		public String Employer
		{
			get { return this._employer; }
			set
			{
				if (value.Length > 25)
				{
					this._employer = value.Substring(0, 25);
				}
				else
				{
					this._employer = GetAutoTrimmedField(value, 25); 
				}
			}
		}

		public String WorkTel
		{
			get { return this._workTel; }
			set
			{
				if (value.Length > 14)
				{
					this._workTel = value.Substring(0, 14);
				}
				else
				{
					this._workTel = GetAutoTrimmedField(value, 14); 
				}
			}
		}

		public String PersonInjured
		{
			get { return this._personInjured; }
			set
			{
				if (value.Length > 1)
				{
					this._personInjured = value.Substring(0, 1);
				}
				else
				{
					this._personInjured = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		/// <summary>
		/// The five one-character injury fields occupy consecutive offsets 243 to 247.
		/// </summary>
		public String Injury1
		{
			get { return this._injury1; }
			set
			{
				if (value.Length > 1)
				{
					this._injury1 = value.Substring(0, 1);
				}
				else
				{
					this._injury1 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Injury2
		{
			get { return this._injury2; }
			set
			{
				if (value.Length > 1)
				{
					this._injury2 = value.Substring(0, 1);
				}
				else
				{
					this._injury2 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Injury3
		{
			get { return this._injury3; }
			set
			{
				if (value.Length > 1)
				{
					this._injury3 = value.Substring(0, 1);
				}
				else
				{
					this._injury3 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Injury4
		{
			get { return this._injury4; }
			set
			{
				if (value.Length > 1)
				{
					this._injury4 = value.Substring(0, 1);
				}
				else
				{
					this._injury4 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Injury5
		{
			get { return this._injury5; }
			set
			{
				if (value.Length > 1)
				{
					this._injury5 = value.Substring(0, 1);
				}
				else
				{
					this._injury5 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String TakenToCode
		{
			get { return this._takenToCode; }
			set
			{
				if (value.Length > 5)
				{
					this._takenToCode = value.Substring(0, 5);
				}
				else
				{
					this._takenToCode = GetAutoTrimmedField(value, 5); 
				}
			}
		}

		/// <summary>
		/// Width 30 at offset 253, one of the widest fields after PersonID and Filler.
		/// </summary>
		public String TakenToDesc
		{
			get { return this._takenToDesc; }
			set
			{
				if (value.Length > 30)
				{
					this._takenToDesc = value.Substring(0, 30);
				}
				else
				{
					this._takenToDesc = GetAutoTrimmedField(value, 30); 
				}
			}
		}

		public String TakenByCode
		{
			get { return this._takenByCode; }
			set
			{
				if (value.Length > 5)
				{
					this._takenByCode = value.Substring(0, 5);
				}
				else
				{
					this._takenByCode = GetAutoTrimmedField(value, 5); 
				}
			}
		}

		/// <summary>
		/// Width 23 at offset 288; Physician follows at 288 + 23 = 311.
		/// </summary>
		public String TakenByDesc
		{
			get { return this._takenByDesc; }
			set
			{
				if (value.Length > 23)
				{
					this._takenByDesc = value.Substring(0, 23);
				}
				else
				{
					this._takenByDesc = GetAutoTrimmedField(value, 23); 
				}
			}
		}

		public String Physician
		{
			get { return this._physician; }
			set
			{
				if (value.Length > 30)
				{
					this._physician = value.Substring(0, 30);
				}
				else
				{
					this._physician = GetAutoTrimmedField(value, 30); 
				}
			}
		}

		public String TreatedDate
		{
			get { return this._treatedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._treatedDate = value.Substring(0, 8);
				}
				else
				{
					this._treatedDate = GetAutoTrimmedField(value, 8); 
				}
			}
		}

		public String TreatedTime
		{
			get { return this._treatedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._treatedTime = value.Substring(0, 4);
				}
				else
				{
					this._treatedTime = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String CreatedInArrest
		{
			get { return this._createdInArrest; }
			set
			{
				if (value.Length > 1)
				{
					this._createdInArrest = value.Substring(0, 1);
				}
				else
				{
					this._createdInArrest = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		/// <summary>
		/// Width 8 at offset 354, directly after the one-character CreatedInArrest at 353.
		/// </summary>
		public String CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = GetAutoTrimmedField(value, 8); 
				}
			}
		}

		public String CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String CreatedID
		{
			get { return this._createdID; }
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = GetAutoTrimmedField(value, 7); 
				}
			}
		}

		public String ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = GetAutoTrimmedField(value, 8); 
				}
			}
		}

		public String ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = GetAutoTrimmedField(value, 4); 
				}
			}
		}

		public String ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = GetAutoTrimmedField(value, 7); 
				}
			}
		}

		/// <summary>
		/// Width 32 at offset 392; ExcludeFromDataShare follows at 392 + 32 = 424.
		/// </summary>
		public String PersonID
		{
			get { return this._personID; }
			set
			{
				if (value.Length > 32)
				{
					this._personID = value.Substring(0, 32);
				}
				else
				{
					this._personID = GetAutoTrimmedField(value, 32); 
				}
			}
		}

		public String ExcludeFromDataShare
		{
			get { return this._excludeFromDataShare; }
			set
			{
				if (value.Length > 1)
				{
					this._excludeFromDataShare = value.Substring(0, 1);
				}
				else
				{
					this._excludeFromDataShare = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String StreetPreDir
		{
			get { return this._streetPreDir; }
			set
			{
				if (value.Length > 2)
				{
					this._streetPreDir = value.Substring(0, 2);
				}
				else
				{
					this._streetPreDir = GetAutoTrimmedField(value, 2); 
				}
			}
		}

		public String StreetPostDir
		{
			get { return this._streetPostDir; }
			set
			{
				if (value.Length > 2)
				{
					this._streetPostDir = value.Substring(0, 2);
				}
				else
				{
					this._streetPostDir = GetAutoTrimmedField(value, 2); 
				}
			}
		}

		/// <summary>
		/// Race2 to Race6 are one character each at offsets 429 to 433, directly before Filler.
		/// </summary>
		public String Race2
		{
			get { return this._race2; }
			set
			{
				if (value.Length > 1)
				{
					this._race2 = value.Substring(0, 1);
				}
				else
				{
					this._race2 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Race3
		{
			get { return this._race3; }
			set
			{
				if (value.Length > 1)
				{
					this._race3 = value.Substring(0, 1);
				}
				else
				{
					this._race3 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Race4
		{
			get { return this._race4; }
			set
			{
				if (value.Length > 1)
				{
					this._race4 = value.Substring(0, 1);
				}
				else
				{
					this._race4 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Race5
		{
			get { return this._race5; }
			set
			{
				if (value.Length > 1)
				{
					this._race5 = value.Substring(0, 1);
				}
				else
				{
					this._race5 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		public String Race6
		{
			get { return this._race6; }
			set
			{
				if (value.Length > 1)
				{
					this._race6 = value.Substring(0, 1);
				}
				else
				{
					this._race6 = GetAutoTrimmedField(value, 1); 
				}
			}
		}

		/// <summary>
		/// Last field: width 55 at offset 434, ending exactly at the 489-character record length.
		/// Its value is parsed and rebuilt like any other field.
		/// </summary>
		public String Filler
		{
			get { return this._filler; }
			set
			{
				if (value.Length > 55)
				{
					this._filler = value.Substring(0, 55);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 55); 
				}
			}
		}

		/// <summary>
		/// Maps a field number to its property name; the build and parse loops call it for every
		/// index. Numbers outside 0-58 give an empty string.
		/// </summary>
		public String tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : //Casenum
					return "Casenum";
				case 1 : //Seq
					return "Seq";
				case 2 : //PersonType
					return "PersonType";
				case 3 : //Confidential
					return "Confidential";
				case 4 : //LastName
					return "LastName";
				case 5 : //FirstName
					return "FirstName";
				case 6 : //MiddleName
					return "MiddleName";
				case 7 : //NameQual
					return "NameQual";
				case 8 : //StreetNum
					return "StreetNum";
				case 9 : //StreetName
					return "StreetName";
				case 10 : //StreetSuf
					return "StreetSuf";
				case 11 : //StreetApt
					return "StreetApt";
				case 12 : //Jur
					return "Jur";
				case 13 : //City
					return "City";
				case 14 : //State
					return "State";
				case 15 : //Zip
					return "Zip";
				case 16 : //HomeTel
					return "HomeTel";
				case 17 : //SSN
					return "SSN";
				case 18 : //DOB
					return "DOB";
				case 19 : //Age
					return "Age";
				case 20 : //Juvenile
					return "Juvenile";
				case 21 : //Sex
					return "Sex";
				case 22 : //Race
					return "Race";
				case 23 : //Ethnicity
					return "Ethnicity";
				case 24 : //ResidentStatus
					return "ResidentStatus";
				case 25 : //Bias1
					return "Bias1";
				case 26 : //Bias2
					return "Bias2";
				case 27 : //Employer
					return "Employer";
				case 28 : //WorkTel
					return "WorkTel";
				case 29 : //PersonInjured
					return "PersonInjured";
				case 30 : //Injury1
					return "Injury1";
				case 31 : //Injury2
					return "Injury2";
				case 32 : //Injury3
					return "Injury3";
				case 33 : //Injury4
					return "Injury4";
				case 34 : //Injury5
					return "Injury5";
				case 35 : //TakenToCode
					return "TakenToCode";
				case 36 : //TakenToDesc
					return "TakenToDesc";
				case 37 : //TakenByCode
					return "TakenByCode";
				case 38 : //TakenByDesc
					return "TakenByDesc";
				case 39 : //Physician
					return "Physician";
				case 40 : //TreatedDate
					return "TreatedDate";
				case 41 : //TreatedTime
					return "TreatedTime";
				case 42 : //CreatedInArrest
					return "CreatedInArrest";
				case 43 : //CreatedDate
					return "CreatedDate";
				case 44 : //CreatedTime
					return "CreatedTime";
				case 45 : //CreatedID
					return "CreatedID";
				case 46 : //ModifiedDate
					return "ModifiedDate";
				case 47 : //ModifiedTime
					return "ModifiedTime";
				case 48 : //ModifiedID
					return "ModifiedID";
				case 49 : //PersonID
					return "PersonID";
				case 50 : //ExcludeFromDataShare
					return "ExcludeFromDataShare";
				case 51 : //StreetPreDir
					return "StreetPreDir";
				case 52 : //StreetPostDir
					return "StreetPostDir";
				case 53 : //Race2
					return "Race2";
				case 54 : //Race3
					return "Race3";
				case 55 : //Race4
					return "Race4";
				case 56 : //Race5
					return "Race5";
				case 57 : //Race6
					return "Race6";
				case 58 : //Filler
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive. An unknown name gives -1;
		/// passed on, -1 makes tFieldLength return 0, tGetFieldValue return "", and tSetFieldValue
		/// do nothing.
		/// </summary>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				case "Casenum" :
					return 0;
				case "Seq" :
					return 1;
				case "PersonType" :
					return 2;
				case "Confidential" :
					return 3;
				case "LastName" :
					return 4;
				case "FirstName" :
					return 5;
				case "MiddleName" :
					return 6;
				case "NameQual" :
					return 7;
				case "StreetNum" :
					return 8;
				case "StreetName" :
					return 9;
				case "StreetSuf" :
					return 10;
				case "StreetApt" :
					return 11;
				case "Jur" :
					return 12;
				case "City" :
					return 13;
				case "State" :
					return 14;
				case "Zip" :
					return 15;
				case "HomeTel" :
					return 16;
				case "SSN" :
					return 17;
				case "DOB" :
					return 18;
				case "Age" :
					return 19;
				case "Juvenile" :
					return 20;
				case "Sex" :
					return 21;
				case "Race" :
					return 22;
				case "Ethnicity" :
					return 23;
				case "ResidentStatus" :
					return 24;
				case "Bias1" :
					return 25;
				case "Bias2" :
					return 26;
				case "Employer" :
					return 27;
				case "WorkTel" :
					return 28;
				case "PersonInjured" :
					return 29;
				case "Injury1" :
					return 30;
				case "Injury2" :
					return 31;
				case "Injury3" :
					return 32;
				case "Injury4" :
					return 33;
				case "Injury5" :
					return 34;
				case "TakenToCode" :
					return 35;
				case "TakenToDesc" :
					return 36;
				case "TakenByCode" :
					return 37;
				case "TakenByDesc" :
					return 38;
				case "Physician" :
					return 39;
				case "TreatedDate" :
					return 40;
				case "TreatedTime" :
					return 41;
				case "CreatedInArrest" :
					return 42;
				case "CreatedDate" :
					return 43;
				case "CreatedTime" :
					return 44;
				case "CreatedID" :
					return 45;
				case "ModifiedDate" :
					return 46;
				case "ModifiedTime" :
					return 47;
				case "ModifiedID" :
					return 48;
				case "PersonID" :
					return 49;
				case "ExcludeFromDataShare" :
					return 50;
				case "StreetPreDir" :
					return 51;
				case "StreetPostDir" :
					return 52;
				case "Race2" :
					return 53;
				case "Race3" :
					return 54;
				case "Race4" :
					return 55;
				case "Race5" :
					return 56;
				case "Race6" :
					return 57;
				case "Filler" :
					return 58;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets into the record; each equals the previous offset plus the previous
		/// width, for example FirstName 45 = LastName 25 + 20. An unknown number returns 0, the
		/// same as Casenum, so the result alone does not show that a number was invalid.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : //Casenum
					return 0;
				case 1 : //Seq
					return 20;
				case 2 : //PersonType
					return 23;
				case 3 : //Confidential
					return 24;
				case 4 : //LastName
					return 25;
				case 5 : //FirstName
					return 45;
				case 6 : //MiddleName
					return 59;
				case 7 : //NameQual
					return 73;
				case 8 : //StreetNum
					return 77;
				case 9 : //StreetName
					return 83;
				case 10 : //StreetSuf
					return 108;
				case 11 : //StreetApt
					return 112;
				case 12 : //Jur
					return 117;
				case 13 : //City
					return 120;
				case 14 : //State
					return 145;
				case 15 : //Zip
					return 147;
				case 16 : //HomeTel
					return 157;
				case 17 : //SSN
					return 171;
				case 18 : //DOB
					return 182;
				case 19 : //Age
					return 190;
				case 20 : //Juvenile
					return 194;
				case 21 : //Sex
					return 195;
				case 22 : //Race
					return 196;
				case 23 : //Ethnicity
					return 197;
				case 24 : //ResidentStatus
					return 198;
				case 25 : //Bias1
					return 199;
				case 26 : //Bias2
					return 201;
				case 27 : //Employer
					return 203;
				case 28 : //WorkTel
					return 228;
				case 29 : //PersonInjured
					return 242;
				case 30 : //Injury1
					return 243;
				case 31 : //Injury2
					return 244;
				case 32 : //Injury3
					return 245;
				case 33 : //Injury4
					return 246;
				case 34 : //Injury5
					return 247;
				case 35 : //TakenToCode
					return 248;
				case 36 : //TakenToDesc
					return 253;
				case 37 : //TakenByCode
					return 283;
				case 38 : //TakenByDesc
					return 288;
				case 39 : //Physician
					return 311;
				case 40 : //TreatedDate
					return 341;
				case 41 : //TreatedTime
					return 349;
				case 42 : //CreatedInArrest
					return 353;
				case 43 : //CreatedDate
					return 354;
				case 44 : //CreatedTime
					return 362;
				case 45 : //CreatedID
					return 366;
				case 46 : //ModifiedDate
					return 373;
				case 47 : //ModifiedTime
					return 381;
				case 48 : //ModifiedID
					return 385;
				case 49 : //PersonID
					return 392;
				case 50 : //ExcludeFromDataShare
					return 424;
				case 51 : //StreetPreDir
					return 425;
				case 52 : //StreetPostDir
					return 427;
				case 53 : //Race2
					return 429;
				case 54 : //Race3
					return 430;
				case 55 : //Race4
					return 431;
				case 56 : //Race5
					return 432;
				case 57 : //Race6
					return 433;
				case 58 : //Filler
					return 434;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths that drive both the padding in the build and the slicing in the parse. They total
		/// 489, and each must match the limit in its property setter. An unknown number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : //Casenum
					return 20;
				case 1 : //Seq
					return 3;
				case 2 : //PersonType
					return 1;
				case 3 : //Confidential
					return 1;
				case 4 : //LastName
					return 20;
				case 5 : //FirstName
					return 14;
				case 6 : //MiddleName
					return 14;
				case 7 : //NameQual
					return 4;
				case 8 : //StreetNum
					return 6;
				case 9 : //StreetName
					return 25;
				case 10 : //StreetSuf
					return 4;
				case 11 : //StreetApt
					return 5;
				case 12 : //Jur
					return 3;
				case 13 : //City
					return 25;
				case 14 : //State
					return 2;
				case 15 : //Zip
					return 10;
				case 16 : //HomeTel
					return 14;
				case 17 : //SSN
					return 11;
				case 18 : //DOB
					return 8;
				case 19 : //Age
					return 4;
				case 20 : //Juvenile
					return 1;
				case 21 : //Sex
					return 1;
				case 22 : //Race
					return 1;
				case 23 : //Ethnicity
					return 1;
				case 24 : //ResidentStatus
					return 1;
				case 25 : //Bias1
					return 2;
				case 26 : //Bias2
					return 2;
				case 27 : //Employer
					return 25;
				case 28 : //WorkTel
					return 14;
				case 29 : //PersonInjured
					return 1;
				case 30 : //Injury1
					return 1;
				case 31 : //Injury2
					return 1;
				case 32 : //Injury3
					return 1;
				case 33 : //Injury4
					return 1;
				case 34 : //Injury5
					return 1;
				case 35 : //TakenToCode
					return 5;
				case 36 : //TakenToDesc
					return 30;
				case 37 : //TakenByCode
					return 5;
				case 38 : //TakenByDesc
					return 23;
				case 39 : //Physician
					return 30;
				case 40 : //TreatedDate
					return 8;
				case 41 : //TreatedTime
					return 4;
				case 42 : //CreatedInArrest
					return 1;
				case 43 : //CreatedDate
					return 8;
				case 44 : //CreatedTime
					return 4;
				case 45 : //CreatedID
					return 7;
				case 46 : //ModifiedDate
					return 8;
				case 47 : //ModifiedTime
					return 4;
				case 48 : //ModifiedID
					return 7;
				case 49 : //PersonID
					return 32;
				case 50 : //ExcludeFromDataShare
					return 1;
				case 51 : //StreetPreDir
					return 2;
				case 52 : //StreetPostDir
					return 2;
				case 53 : //Race2
					return 1;
				case 54 : //Race3
					return 1;
				case 55 : //Race4
					return 1;
				case 56 : //Race5
					return 1;
				case 57 : //Race6
					return 1;
				case 58 : //Filler
					return 55;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which is shorter than its width when trimming is on; an
		/// unknown number returns "".
		/// </summary>
		public String tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0 : //Casenum
					return this.Casenum;
				case 1 : //Seq
					return this.Seq;
				case 2 : //PersonType
					return this.PersonType;
				case 3 : //Confidential
					return this.Confidential;
				case 4 : //LastName
					return this.LastName;
				case 5 : //FirstName
					return this.FirstName;
				case 6 : //MiddleName
					return this.MiddleName;
				case 7 : //NameQual
					return this.NameQual;
				case 8 : //StreetNum
					return this.StreetNum;
				case 9 : //StreetName
					return this.StreetName;
				case 10 : //StreetSuf
					return this.StreetSuf;
				case 11 : //StreetApt
					return this.StreetApt;
				case 12 : //Jur
					return this.Jur;
				case 13 : //City
					return this.City;
				case 14 : //State
					return this.State;
				case 15 : //Zip
					return this.Zip;
				case 16 : //HomeTel
					return this.HomeTel;
				case 17 : //SSN
					return this.SSN;
				case 18 : //DOB
					return this.DOB;
				case 19 : //Age
					return this.Age;
				case 20 : //Juvenile
					return this.Juvenile;
				case 21 : //Sex
					return this.Sex;
				case 22 : //Race
					return this.Race;
				case 23 : //Ethnicity
					return this.Ethnicity;
				case 24 : //ResidentStatus
					return this.ResidentStatus;
				case 25 : //Bias1
					return this.Bias1;
				case 26 : //Bias2
					return this.Bias2;
				case 27 : //Employer
					return this.Employer;
				case 28 : //WorkTel
					return this.WorkTel;
				case 29 : //PersonInjured
					return this.PersonInjured;
				case 30 : //Injury1
					return this.Injury1;
				case 31 : //Injury2
					return this.Injury2;
				case 32 : //Injury3
					return this.Injury3;
				case 33 : //Injury4
					return this.Injury4;
				case 34 : //Injury5
					return this.Injury5;
				case 35 : //TakenToCode
					return this.TakenToCode;
				case 36 : //TakenToDesc
					return this.TakenToDesc;
				case 37 : //TakenByCode
					return this.TakenByCode;
				case 38 : //TakenByDesc
					return this.TakenByDesc;
				case 39 : //Physician
					return this.Physician;
				case 40 : //TreatedDate
					return this.TreatedDate;
				case 41 : //TreatedTime
					return this.TreatedTime;
				case 42 : //CreatedInArrest
					return this.CreatedInArrest;
				case 43 : //CreatedDate
					return this.CreatedDate;
				case 44 : //CreatedTime
					return this.CreatedTime;
				case 45 : //CreatedID
					return this.CreatedID;
				case 46 : //ModifiedDate
					return this.ModifiedDate;
				case 47 : //ModifiedTime
					return this.ModifiedTime;
				case 48 : //ModifiedID
					return this.ModifiedID;
				case 49 : //PersonID
					return this.PersonID;
				case 50 : //ExcludeFromDataShare
					return this.ExcludeFromDataShare;
				case 51 : //StreetPreDir
					return this.StreetPreDir;
				case 52 : //StreetPostDir
					return this.StreetPostDir;
				case 53 : //Race2
					return this.Race2;
				case 54 : //Race3
					return this.Race3;
				case 55 : //Race4
					return this.Race4;
				case 56 : //Race5
					return this.Race5;
				case 57 : //Race6
					return this.Race6;
				case 58 : //Filler
					return this.Filler;
				default:
					return "";
			}
		}

		/// <summary>
		/// Assigns through the property setter, so truncation and trim-or-pad apply exactly as for
		/// direct assignment. An unknown number is ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, String fieldValue)
		{
			switch (fieldNumber)
			{
				case 0 : //Casenum
					this.Casenum = fieldValue;
					break;
				case 1 : //Seq
					this.Seq = fieldValue;
					break;
				case 2 : //PersonType
					this.PersonType = fieldValue;
					break;
				case 3 : //Confidential
					this.Confidential = fieldValue;
					break;
				case 4 : //LastName
					this.LastName = fieldValue;
					break;
				case 5 : //FirstName
					this.FirstName = fieldValue;
					break;
				case 6 : //MiddleName
					this.MiddleName = fieldValue;
					break;
				case 7 : //NameQual
					this.NameQual = fieldValue;
					break;
				case 8 : //StreetNum
					this.StreetNum = fieldValue;
					break;
				case 9 : //StreetName
					this.StreetName = fieldValue;
					break;
				case 10 : //StreetSuf
					this.StreetSuf = fieldValue;
					break;
				case 11 : //StreetApt
					this.StreetApt = fieldValue;
					break;
				case 12 : //Jur
					this.Jur = fieldValue;
					break;
				case 13 : //City
					this.City = fieldValue;
					break;
				case 14 : //State
					this.State = fieldValue;
					break;
				case 15 : //Zip
					this.Zip = fieldValue;
					break;
				case 16 : //HomeTel
					this.HomeTel = fieldValue;
					break;
				case 17 : //SSN
					this.SSN = fieldValue;
					break;
				case 18 : //DOB
					this.DOB = fieldValue;
					break;
				case 19 : //Age
					this.Age = fieldValue;
					break;
				case 20 : //Juvenile
					this.Juvenile = fieldValue;
					break;
				case 21 : //Sex
					this.Sex = fieldValue;
					break;
				case 22 : //Race
					this.Race = fieldValue;
					break;
				case 23 : //Ethnicity
					this.Ethnicity = fieldValue;
					break;
				case 24 : //ResidentStatus
					this.ResidentStatus = fieldValue;
					break;
				case 25 : //Bias1
					this.Bias1 = fieldValue;
					break;
				case 26 : //Bias2
					this.Bias2 = fieldValue;
					break;
				case 27 : //Employer
					this.Employer = fieldValue;
					break;
				case 28 : //WorkTel
					this.WorkTel = fieldValue;
					break;
				case 29 : //PersonInjured
					this.PersonInjured = fieldValue;
					break;
				case 30 : //Injury1
					this.Injury1 = fieldValue;
					break;
				case 31 : //Injury2
					this.Injury2 = fieldValue;
					break;
				case 32 : //Injury3
					this.Injury3 = fieldValue;
					break;
				case 33 : //Injury4
					this.Injury4 = fieldValue;
					break;
				case 34 : //Injury5
					this.Injury5 = fieldValue;
					break;
				case 35 : //TakenToCode
					this.TakenToCode = fieldValue;
					break;
				case 36 : //TakenToDesc
					this.TakenToDesc = fieldValue;
					break;
				case 37 : //TakenByCode
					this.TakenByCode = fieldValue;
					break;
				case 38 : //TakenByDesc
					this.TakenByDesc = fieldValue;
					break;
				case 39 : //Physician
					this.Physician = fieldValue;
					break;
				case 40 : //TreatedDate
					this.TreatedDate = fieldValue;
					break;
				case 41 : //TreatedTime
					this.TreatedTime = fieldValue;
					break;
				case 42 : //CreatedInArrest
					this.CreatedInArrest = fieldValue;
					break;
				case 43 : //CreatedDate
					this.CreatedDate = fieldValue;
					break;
				case 44 : //CreatedTime
					this.CreatedTime = fieldValue;
					break;
				case 45 : //CreatedID
					this.CreatedID = fieldValue;
					break;
				case 46 : //ModifiedDate
					this.ModifiedDate = fieldValue;
					break;
				case 47 : //ModifiedTime
					this.ModifiedTime = fieldValue;
					break;
				case 48 : //ModifiedID
					this.ModifiedID = fieldValue;
					break;
				case 49 : //PersonID
					this.PersonID = fieldValue;
					break;
				case 50 : //ExcludeFromDataShare
					this.ExcludeFromDataShare = fieldValue;
					break;
				case 51 : //StreetPreDir
					this.StreetPreDir = fieldValue;
					break;
				case 52 : //StreetPostDir
					this.StreetPostDir = fieldValue;
					break;
				case 53 : //Race2
					this.Race2 = fieldValue;
					break;
				case 54 : //Race3
					this.Race3 = fieldValue;
					break;
				case 55 : //Race4
					this.Race4 = fieldValue;
					break;
				case 56 : //Race5
					this.Race5 = fieldValue;
					break;
				case 57 : //Race6
					this.Race6 = fieldValue;
					break;
				case 58 : //Filler
					this.Filler = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Each field is set from an empty string through its setter, so the result is all spaces
		/// or all "" depending on AutoTrimFields; the flag itself is not changed.
		/// </summary>
		public void tClearRec()
		{
			for (short x = 0; x < tFieldCount; x++)
			{
				tSetFieldValue(x, String.Empty);
			} // for x
		}

		/// <summary>
		/// Copies another instance by reading its record string and parsing it into this one; any
		/// other input leaves this instance cleared.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares simple type names only. A same-named type from another namespace
					// passes this check, but GetValue then throws because the property belongs to
					// this type, and the catch clears the record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The parse re-applies this instance's AutoTrimFields, so copied values
						// can differ in padding from the source's stored values.
						tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty record clears this instance: the first Substring(0, 20)
						// throws, and every field is then set from an empty string.
						tRecBuffer = String.Empty;
					}
				}
				else
				{
					tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception, including one raised inside the source's tRecBuffer getter, ends
				// in a cleared record.
				tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Callers pass only values no longer than fieldLength. Trim removes whitespace from both
		/// ends, and PadRight only adds spaces, so neither step lengthens a value past its width.
		/// </summary>
		private String GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields == true)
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
	/************************************************************/
	/* Prepare buffer to add fields. Used with AddToRecord.     */
	/************************************************************/
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the text before appending; 0 or -1 appends it unchanged.
		/// Padding never shortens, so a longer field is appended whole.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
	/************************************************************/
	/* Add the field to the record or to the buffer.            */
	/* field = field or record to add                           */
	/* fieldLength = length of field padded (-1 if no length)   */
	/************************************************************/

			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// The cursor is 1-based because GetField subtracts one before each Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
	/************************************************************/
	/* Prime GetField variables. Used with GetField and tRecBuffer Set.  */
	/************************************************************/
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns fieldLength characters from the cursor, or the rest of the string when
		/// fieldLength is not positive, and advances the cursor. Once the cursor is -1, every call
		/// returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
	/************************************************************/
	/* Get the field from the record                            */
	/* fieldLength = length of field (-1 if no length)          */
	/************************************************************/
			string fieldToReturn = string.Empty;
		
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws ArgumentOutOfRangeException when fewer than fieldLength
						// characters remain. The catch below then sets the cursor to -1, so a
						// partial slice is never returned.
						fieldToReturn = _recordToSplit.Substring(_nextStartField - 1,fieldLength);
						_nextStartField += fieldLength;
						// A cursor past the end means the record is used up. Example: in a
						// 489-character record, Filler starts at cursor 435, and 435 + 55 = 490 >
						// 489, so the cursor becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}     
					}
					else
					{
						// Takes everything from the cursor to the end and ends the parse.
						fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return fieldToReturn;
		}

		/// <summary>
		/// Pads a short build up to smallestLength but never shortens a longer one. Example: a
		/// 480-character build gains 9 spaces, while a 495-character build is returned unchanged.
		/// </summary>
		private String GetRecord(short smallestLength)
		{
	/************************************************************/
	/* Get the built record buffer                              */
	/* smallestLength = length to be padded                     */
	/************************************************************/
			String recordToReturn = String.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight makes the string exactly smallestLength long here, so the Substring
					// returns all of it.
					recordToReturn = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = _recordToBuild;
				}
			}
			else
			{
				recordToReturn = _recordToBuild;
			}

			return recordToReturn;
		}
	}
}
