/*
 * Maps one fixed-width, 340-character truck record of 40 text fields to string properties and
 * back. Each field has an index, a name, a start offset and a length, held in parallel switch
 * tables. tGetFieldValue and tSetFieldValue route an index to its property, and the property
 * setters cut or pad input to that field's width. Reading tRecBuffer walks the fields in index
 * order, pads each one to its length and joins them; assigning it runs a cursor across the string
 * and hands each slice to the matching setter. The two directions keep their state in the
 * per-instance scratch fields _recordToBuild, _recordToSplit and _nextStartField, and
 * AutoTrimFields decides whether stored values keep their padding or are trimmed.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region AcMATruk Class

	/// <summary>
	/// Package1 Application Common Object - For Truck Information.
	/// </summary>
	[Serializable()]
	public class AcMATruk : IDisposable, IZalveroCommonObject
	{
		#region Private Member Variables

		/// <summary>
		/// Set by Dispose and stays true afterwards; disposal releases nothing else in this class.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Total record width, equal to the sum of all 40 lengths in tFieldLength; the Filler field
		/// ends exactly here (start 285 plus length 55 gives 340). GetRecord pads shorter output up
		/// to this value.
		/// </summary>
		private short _fixedRecordLength = 340;
		/// <summary>
		/// Number of fields walked by tRecBuffer and tClearRec. Indexes 0 through 39 must each have
		/// a case in every switch table, since an unknown index yields an empty name, a zero length
		/// and an ignored set.
		/// </summary>
		private int _fieldCount = 40;

		//All _autoTrimFields can be common across multiple objects.
		private bool _autoTrimFields;

		//All these are common across multiple objects.
		private string _recordToSplit;
		/// <summary>
		/// One-based read cursor into _recordToSplit used by GetField; -1 means parsing has
		/// finished or failed, and every later GetField call then returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs; PrepAddToRecord resets it so
		/// each read starts fresh.
		/// </summary>
		private string _recordToBuild;

		//Actual Fields:
		private string _accidentNum = String.Empty;
		private string _unitNum = String.Empty;
		private string _carrierName = String.Empty;
		private string _carrierIssAuth = String.Empty;
		private string _mexicanCounty = String.Empty;
		private string _jur = String.Empty;
		private string _city = String.Empty;
		private string _state = String.Empty;
		private string _zip = String.Empty;
		private string _streetNum = String.Empty;
		private string _streetName = String.Empty;
		private string _streetSuf = String.Empty;
		private string _streetApt = String.Empty;
		private string _uSDOT = String.Empty;
		private string _stateNum = String.Empty;
		private string _issuingState = String.Empty;
		private string _iCC = String.Empty;
		private string _interstate = String.Empty;
		private string _cargoBodyType = String.Empty;
		private string _grossWeight = String.Empty;
		private string _trailerRegState = String.Empty;
		private string _trailerRegNum = String.Empty;
		private string _trailerPlateType = String.Empty;
		private string _trailerRegYear = String.Empty;
		private string _trailerLength = String.Empty;
		private string _placard = String.Empty;
		private string _material1Digit = String.Empty;
		private string _material1Name = String.Empty;
		private string _material4Digit = String.Empty;
		private string _release = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _streetPreDir = String.Empty;
		private string _streetPostDir = String.Empty;
		private string _busUse = String.Empty;
		private string _filler = String.Empty;

		#endregion

		#region Constructors

		public AcMATruk()
		{
		}

		#endregion

        #region IDisposable Members

        /// <summary>
        /// Runs the private Dispose and asks the runtime to skip finalization; a second call
        /// changes nothing because the flag is already set.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the property name for a field index, or an empty string for any index outside 0
        /// to 39; tFieldByName is its exact inverse.
        /// </summary>
        public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return "AccidentNum";
				case 1: return "UnitNum";
				case 2: return "CarrierName";
				case 3: return "CarrierIssAuth";
				case 4: return "MexicanCounty";
				case 5: return "Jur";
				case 6: return "City";
				case 7: return "State";
				case 8: return "Zip";
				case 9: return "StreetNum";
				case 10: return "StreetName";
				case 11: return "StreetSuf";
				case 12: return "StreetApt";
				case 13: return "USDOT";
				case 14: return "StateNum";
				case 15: return "IssuingState";
				case 16: return "ICC";
				case 17: return "Interstate";
				case 18: return "CargoBodyType";
				case 19: return "GrossWeight";
				case 20: return "TrailerRegState";
				case 21: return "TrailerRegNum";
				case 22: return "TrailerPlateType";
				case 23: return "TrailerRegYear";
				case 24: return "TrailerLength";
				case 25: return "Placard";
				case 26: return "Material1Digit";
				case 27: return "Material1Name";
				case 28: return "Material4Digit";
				case 29: return "Release";
				case 30: return "CreatedDate";
				case 31: return "CreatedTime";
				case 32: return "CreatedID";
				case 33: return "ModifiedDate";
				case 34: return "ModifiedTime";
				case 35: return "ModifiedID";
				case 36: return "StreetPreDir";
				case 37: return "StreetPostDir";
				case 38: return "BusUse";
				case 39: return "Filler";
				default: return String.Empty;
			}
		}

		/// <summary>
		/// Matches names exactly and case-sensitively, as a C# string switch does, so "city" gives
		/// -1 just like any unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "AccidentNum": return 0;
				case "UnitNum": return 1;
				case "CarrierName": return 2;
				case "CarrierIssAuth": return 3;
				case "MexicanCounty": return 4;
				case "Jur": return 5;
				case "City": return 6;
				case "State": return 7;
				case "Zip": return 8;
				case "StreetNum": return 9;
				case "StreetName": return 10;
				case "StreetSuf": return 11;
				case "StreetApt": return 12;
				case "USDOT": return 13;
				case "StateNum": return 14;
				case "IssuingState": return 15;
				case "ICC": return 16;
				case "Interstate": return 17;
				case "CargoBodyType": return 18;
				case "GrossWeight": return 19;
				case "TrailerRegState": return 20;
				case "TrailerRegNum": return 21;
				case "TrailerPlateType": return 22;
				case "TrailerRegYear": return 23;
				case "TrailerLength": return 24;
				case "Placard": return 25;
				case "Material1Digit": return 26;
				case "Material1Name": return 27;
				case "Material4Digit": return 28;
				case "Release": return 29;
				case "CreatedDate": return 30;
				case "CreatedTime": return 31;
				case "CreatedID": return 32;
				case "ModifiedDate": return 33;
				case "ModifiedTime": return 34;
				case "ModifiedID": return 35;
				case "StreetPreDir": return 36;
				case "StreetPostDir": return 37;
				case "BusUse": return 38;
				case "Filler": return 39;
				default: return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets of each field within the record; each start is the previous start
		/// plus the previous length, for example CarrierName at 23 plus 40 gives CarrierIssAuth at
		/// 63. Parsing does not read this table, it walks lengths in order, so changing a length
		/// means shifting every later start here too. An unknown index returns 0, the same as field
		/// 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 20;
				case 2: return 23;
				case 3: return 63;
				case 4: return 65;
				case 5: return 75;
				case 6: return 78;
				case 7: return 103;
				case 8: return 105;
				case 9: return 115;
				case 10: return 121;
				case 11: return 146;
				case 12: return 150;
				case 13: return 155;
				case 14: return 163;
				case 15: return 165;
				case 16: return 167;
				case 17: return 175;
				case 18: return 177;
				case 19: return 179;
				case 20: return 181;
				case 21: return 183;
				case 22: return 195;
				case 23: return 205;
				case 24: return 209;
				case 25: return 211;
				case 26: return 213;
				case 27: return 215;
				case 28: return 235;
				case 29: return 239;
				case 30: return 241;
				case 31: return 249;
				case 32: return 253;
				case 33: return 260;
				case 34: return 268;
				case 35: return 272;
				case 36: return 279;
				case 37: return 281;
				case 38: return 283;
				case 39: return 285;
				default: return 0;
			}
		}

		/// <summary>
		/// Widths used both to pad values when building the record and to slice them when parsing
		/// it. The same numbers are written again as literals inside each property setter, so a
		/// width change must be made in both places and in _fixedRecordLength. Unknown indexes give
		/// 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return 20;
				case 1: return 3;
				case 2: return 40;
				case 3: return 2;
				case 4: return 10;
				case 5: return 3;
				case 6: return 25;
				case 7: return 2;
				case 8: return 10;
				case 9: return 6;
				case 10: return 25;
				case 11: return 4;
				case 12: return 5;
				case 13: return 8;
				case 14: return 2;
				case 15: return 2;
				case 16: return 8;
				case 17: return 2;
				case 18: return 2;
				case 19: return 2;
				case 20: return 2;
				case 21: return 12;
				case 22: return 10;
				case 23: return 4;
				case 24: return 2;
				case 25: return 2;
				case 26: return 2;
				case 27: return 20;
				case 28: return 4;
				case 29: return 2;
				case 30: return 8;
				case 31: return 4;
				case 32: return 7;
				case 33: return 8;
				case 34: return 4;
				case 35: return 7;
				case 36: return 2;
				case 37: return 2;
				case 38: return 2;
				case 39: return 55;
				default: return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which is padded to the field width when AutoTrimFields is off
		/// and trimmed when it is on; an unknown index gives an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return this.AccidentNum;
				case 1: return this.UnitNum;
				case 2: return this.CarrierName;
				case 3: return this.CarrierIssAuth;
				case 4: return this.MexicanCounty;
				case 5: return this.Jur;
				case 6: return this.City;
				case 7: return this.State;
				case 8: return this.Zip;
				case 9: return this.StreetNum;
				case 10: return this.StreetName;
				case 11: return this.StreetSuf;
				case 12: return this.StreetApt;
				case 13: return this.USDOT;
				case 14: return this.StateNum;
				case 15: return this.IssuingState;
				case 16: return this.ICC;
				case 17: return this.Interstate;
				case 18: return this.CargoBodyType;
				case 19: return this.GrossWeight;
				case 20: return this.TrailerRegState;
				case 21: return this.TrailerRegNum;
				case 22: return this.TrailerPlateType;
				case 23: return this.TrailerRegYear;
				case 24: return this.TrailerLength;
				case 25: return this.Placard;
				case 26: return this.Material1Digit;
				case 27: return this.Material1Name;
				case 28: return this.Material4Digit;
				case 29: return this.Release;
				case 30: return this.CreatedDate;
				case 31: return this.CreatedTime;
				case 32: return this.CreatedID;
				case 33: return this.ModifiedDate;
				case 34: return this.ModifiedTime;
				case 35: return this.ModifiedID;
				case 36: return this.StreetPreDir;
				case 37: return this.StreetPostDir;
				case 38: return this.BusUse;
				case 39: return this.Filler;
				default: return String.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the property setter, so width truncation and padding or
		/// trimming apply; an index outside 0 to 39 falls through the switch and changes nothing. A
		/// null value reaches the setter's Length check and throws NullReferenceException.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: this.AccidentNum = fieldValue; break;
				case 1: this.UnitNum = fieldValue; break;
				case 2: this.CarrierName = fieldValue; break;
				case 3: this.CarrierIssAuth = fieldValue; break;
				case 4: this.MexicanCounty = fieldValue; break;
				case 5: this.Jur = fieldValue; break;
				case 6: this.City = fieldValue; break;
				case 7: this.State = fieldValue; break;
				case 8: this.Zip = fieldValue; break;
				case 9: this.StreetNum = fieldValue; break;
				case 10: this.StreetName = fieldValue; break;
				case 11: this.StreetSuf = fieldValue; break;
				case 12: this.StreetApt = fieldValue; break;
				case 13: this.USDOT = fieldValue; break;
				case 14: this.StateNum = fieldValue; break;
				case 15: this.IssuingState = fieldValue; break;
				case 16: this.ICC = fieldValue; break;
				case 17: this.Interstate = fieldValue; break;
				case 18: this.CargoBodyType = fieldValue; break;
				case 19: this.GrossWeight = fieldValue; break;
				case 20: this.TrailerRegState = fieldValue; break;
				case 21: this.TrailerRegNum = fieldValue; break;
				case 22: this.TrailerPlateType = fieldValue; break;
				case 23: this.TrailerRegYear = fieldValue; break;
				case 24: this.TrailerLength = fieldValue; break;
				case 25: this.Placard = fieldValue; break;
				case 26: this.Material1Digit = fieldValue; break;
				case 27: this.Material1Name = fieldValue; break;
				case 28: this.Material4Digit = fieldValue; break;
				case 29: this.Release = fieldValue; break;
				case 30: this.CreatedDate = fieldValue; break;
				case 31: this.CreatedTime = fieldValue; break;
				case 32: this.CreatedID = fieldValue; break;
				case 33: this.ModifiedDate = fieldValue; break;
				case 34: this.ModifiedTime = fieldValue; break;
				case 35: this.ModifiedID = fieldValue; break;
				case 36: this.StreetPreDir = fieldValue; break;
				case 37: this.StreetPostDir = fieldValue; break;
				case 38: this.BusUse = fieldValue; break;
				case 39: this.Filler = fieldValue; break;
			}
		}

		/// <summary>
		/// Each field ends up as spaces of its full width when AutoTrimFields is off, or as an
		/// empty string when it is on; either way tRecBuffer then reads back as 340 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short x = 0; x <= this.tFieldCount - 1; x++)
			{
				this.tSetFieldValue(x, String.Empty);
			}
		}

		/// <summary>
		/// Copies another record of the same kind by reading its tRecBuffer through reflection and
		/// assigning that string here. This reparses every field using this instance's
		/// AutoTrimFields setting rather than the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type names, so the namespace is not part of the
					// check.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						//It can be cloned this way:
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//Nothing else qualifies for tRecBuffer cloning Use FieldByField instead.
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					// A null source, like a type-name mismatch above, clears all fields by parsing
					// an empty record.
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any exception from the reflection read or the cast also leaves the record
				// cleared instead of propagating.
				this.tRecBuffer = String.Empty;
			}
		}
		#endregion

		#region Public Methods & Properties

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		/// <summary>
		/// Switching this flag rewrites the stored values of all 40 fields, not only values
		/// assigned later.
		/// </summary>
		public bool AutoTrimFields
		{
			get { return this._autoTrimFields; }
			set
			{
				//This assignment forces the record to be either right-padded or trimmed.
				this._autoTrimFields = value;
				// The getter first builds the full 340-character record from the current values,
				// padded to width, and the setter parses it back so every property setter runs
				// again under the new flag. The flag must be assigned before this line. For
				// example, if City holds "Austin" and the flag is turned on, the 25-character
				// slice "Austin" plus 19 spaces is trimmed back to "Austin".
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public string tRecBuffer
		{
			get
			{
				// Clears the build buffer so text from an earlier read is not carried into this
				// one.
				this.PrepAddToRecord();

				//SetPropertyValues Here:
				for (short x = 0; x <= this.tFieldCount - 1; x++)
				{
					if (this.tFieldName(x) != "VarPortion")
					{
						// Each value is padded to its width here, while AddToRecord receives -1
						// and so appends it unchanged. Because setters never store more than the
						// width, every field takes exactly its length and the record comes to 340
						// characters.
						this.AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
					}
					else if (this.tFieldName(x) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(x), -1);
					}
				}

				// Pads a short result up to 340 characters; a longer one would be returned as is.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Points the cursor at the first character of the incoming string before fields
				// are sliced in index order.
				this.PrepGetField(value);

				//SetPropertyValues Here:
				for (short x = 0; x <= this.tFieldCount - 1; x++)
				{
					if (this.tFieldName(x) != "VarPortion")
					{
						// Slices exactly the field's width at the cursor. If the input is shorter
						// than the layout, the field that runs past its end and every later field
						// become empty: with a 100-character input, Jur (offsets 75 to 77) parses,
						// but City needs offsets 78 to 102, so City through Filler are set empty.
						// A null or empty input empties all 40 fields, and characters beyond 340
						// are ignored.
						this.tSetFieldValue(x, this.GetField(this.tFieldLength(x)));
					}
					else if (this.tFieldName(x) == "VarPortion")
					{
						this.tSetFieldValue(x, this.GetField(-1));
					}
				}
			}
		}

		public string AccidentNum
		{
			get { return this._accidentNum; }
			set
			{
				// Input of at most 20 characters is trimmed or right-padded to 20, depending on
				// AutoTrimFields.
				if (value.Length <= 20)
				{
					this._accidentNum = this.GetAutoTrimmedField(value, 20);
				}
				else
				{
					// Longer input is cut to its first 20 characters without trimming, even when
					// AutoTrimFields is on, so a 25-character value that begins with spaces keeps
					// them.
					this._accidentNum = value.Substring(0, 20);
				}
			}
		}

		public string UnitNum
		{
			get { return this._unitNum; }
			set
			{
				if (value.Length <= 3)
				{
					this._unitNum = this.GetAutoTrimmedField(value, 3);
				}
				else
				{
					this._unitNum = value.Substring(0, 3);
				}
			}
		}

		public string CarrierName
		{
			get { return this._carrierName; }
			set
			{
				// The width 40 matches tFieldLength case 2; a 45-character name is stored as its
				// first 40 characters.
				if (value.Length <= 40)
				{
					this._carrierName = this.GetAutoTrimmedField(value, 40);
				}
				else
				{
					this._carrierName = value.Substring(0, 40);
				}
			}
		}

		public string CarrierIssAuth
		{
			get { return this._carrierIssAuth; }
			set
			{
				if (value.Length <= 2)
				{
					this._carrierIssAuth = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._carrierIssAuth = value.Substring(0, 2);
				}
			}
		}

		public string MexicanCounty
		{
			get { return this._mexicanCounty; }
			set
			{
				if (value.Length <= 10)
				{
					this._mexicanCounty = this.GetAutoTrimmedField(value, 10);
				}
				else
				{
					this._mexicanCounty = value.Substring(0, 10);
				}
			}
		}

		public string Jur
		{
			get { return this._jur; }
			set
			{
				if (value.Length <= 3)
				{
					this._jur = this.GetAutoTrimmedField(value, 3);
				}
				else
				{
					this._jur = value.Substring(0, 3);
				}
			}
		}

		public string City
		{
			get { return this._city; }
			set
			{
				// This 25 must stay equal to tFieldLength case 6. A larger limit would let the
				// built record grow past 340 characters and shift every later field when it is
				// parsed again.
				if (value.Length <= 25)
				{
					this._city = this.GetAutoTrimmedField(value, 25);
				}
				else
				{
					this._city = value.Substring(0, 25);
				}
			}
		}

		public string State
		{
			get { return this._state; }
			set
			{
				if (value.Length <= 2)
				{
					this._state = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._state = value.Substring(0, 2);
				}
			}
		}

		public string Zip
		{
			get { return this._zip; }
			set
			{
				if (value.Length <= 10)
				{
					this._zip = this.GetAutoTrimmedField(value, 10);
				}
				else
				{
					this._zip = value.Substring(0, 10);
				}
			}
		}

		public string StreetNum
		{
			get { return this._streetNum; }
			set
			{
				if (value.Length <= 6)
				{
					this._streetNum = this.GetAutoTrimmedField(value, 6);
				}
				else
				{
					this._streetNum = value.Substring(0, 6);
				}
			}
		}

		public string StreetName
		{
			get { return this._streetName; }
			set
			{
				if (value.Length <= 25)
				{
					this._streetName = this.GetAutoTrimmedField(value, 25);
				}
				else
				{
					this._streetName = value.Substring(0, 25);
				}
			}
		}

		public string StreetSuf
		{
			get { return this._streetSuf; }
			set
			{
				if (value.Length <= 4)
				{
					this._streetSuf = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					this._streetSuf = value.Substring(0, 4);
				}
			}
		}

		public string StreetApt
		{
			get { return this._streetApt; }
			set
			{
				if (value.Length <= 5)
				{
					this._streetApt = this.GetAutoTrimmedField(value, 5);
				}
				else
				{
					this._streetApt = value.Substring(0, 5);
				}
			}
		}

		public string USDOT
		{
			get { return this._uSDOT; }
			set
			{
				if (value.Length <= 8)
				{
					this._uSDOT = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					this._uSDOT = value.Substring(0, 8);
				}
			}
		}

		public string StateNum
		{
			get { return this._stateNum; }
			set
			{
				if (value.Length <= 2)
				{
					this._stateNum = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._stateNum = value.Substring(0, 2);
				}
			}
		}

		public string IssuingState
		{
			get { return this._issuingState; }
			set
			{
				if (value.Length <= 2)
				{
					this._issuingState = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._issuingState = value.Substring(0, 2);
				}
			}
		}

		public string ICC
		{
			get { return this._iCC; }
			set
			{
				if (value.Length <= 8)
				{
					this._iCC = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					this._iCC = value.Substring(0, 8);
				}
			}
		}

		public string Interstate
		{
			get { return this._interstate; }
			set
			{
				if (value.Length <= 2)
				{
					this._interstate = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._interstate = value.Substring(0, 2);
				}
			}
		}

		public string CargoBodyType
		{
			get { return this._cargoBodyType; }
			set
			{
				if (value.Length <= 2)
				{
					this._cargoBodyType = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._cargoBodyType = value.Substring(0, 2);
				}
			}
		}

		public string GrossWeight
		{
			get { return this._grossWeight; }
			set
			{
				if (value.Length <= 2)
				{
					this._grossWeight = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._grossWeight = value.Substring(0, 2);
				}
			}
		}

		public string TrailerRegState
		{
			get { return this._trailerRegState; }
			set
			{
				if (value.Length <= 2)
				{
					this._trailerRegState = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._trailerRegState = value.Substring(0, 2);
				}
			}
		}

		public string TrailerRegNum
		{
			get { return this._trailerRegNum; }
			set
			{
				if (value.Length <= 12)
				{
					// With AutoTrimFields off, "AB12" is stored as "AB12" followed by eight
					// spaces, so its Length is 12; with it on, it is stored as "AB12".
					this._trailerRegNum = this.GetAutoTrimmedField(value, 12);
				}
				else
				{
					this._trailerRegNum = value.Substring(0, 12);
				}
			}
		}

		public string TrailerPlateType
		{
			get { return this._trailerPlateType; }
			set
			{
				if (value.Length <= 10)
				{
					this._trailerPlateType = this.GetAutoTrimmedField(value, 10);
				}
				else
				{
					this._trailerPlateType = value.Substring(0, 10);
				}
			}
		}

		public string TrailerRegYear
		{
			get { return this._trailerRegYear; }
			set
			{
				if (value.Length <= 4)
				{
					this._trailerRegYear = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					this._trailerRegYear = value.Substring(0, 4);
				}
			}
		}

		public string TrailerLength
		{
			get { return this._trailerLength; }
			set
			{
				if (value.Length <= 2)
				{
					this._trailerLength = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._trailerLength = value.Substring(0, 2);
				}
			}
		}

		public string Placard
		{
			get { return this._placard; }
			set
			{
				if (value.Length <= 2)
				{
					this._placard = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._placard = value.Substring(0, 2);
				}
			}
		}

		public string Material1Digit
		{
			get { return this._material1Digit; }
			set
			{
				if (value.Length <= 2)
				{
					this._material1Digit = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._material1Digit = value.Substring(0, 2);
				}
			}
		}

		public string Material1Name
		{
			get { return this._material1Name; }
			set
			{
				if (value.Length <= 20)
				{
					this._material1Name = this.GetAutoTrimmedField(value, 20);
				}
				else
				{
					this._material1Name = value.Substring(0, 20);
				}
			}
		}

		public string Material4Digit
		{
			get { return this._material4Digit; }
			set
			{
				if (value.Length <= 4)
				{
					this._material4Digit = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					this._material4Digit = value.Substring(0, 4);
				}
			}
		}

		public string Release
		{
			get { return this._release; }
			set
			{
				if (value.Length <= 2)
				{
					this._release = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._release = value.Substring(0, 2);
				}
			}
		}

		public string CreatedDate
		{
			get { return this._createdDate; }
			set
			{
				if (value.Length <= 8)
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					this._createdDate = value.Substring(0, 8);
				}
			}
		}

		public string CreatedTime
		{
			get { return this._createdTime; }
			set
			{
				if (value.Length <= 4)
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					this._createdTime = value.Substring(0, 4);
				}
			}
		}

		public string CreatedID
		{
			get { return this._createdID; }
			set
			{
				// Seven characters wide, which puts the following ModifiedDate at offset 260 (253
				// plus 7).
				if (value.Length <= 7)
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
				else
				{
					this._createdID = value.Substring(0, 7);
				}
			}
		}

		public string ModifiedDate
		{
			get { return this._modifiedDate; }
			set
			{
				if (value.Length <= 8)
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
				else
				{
					this._modifiedDate = value.Substring(0, 8);
				}
			}
		}

		public string ModifiedTime
		{
			get { return this._modifiedTime; }
			set
			{
				if (value.Length <= 4)
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
				else
				{
					this._modifiedTime = value.Substring(0, 4);
				}
			}
		}

		public string ModifiedID
		{
			get { return this._modifiedID; }
			set
			{
				if (value.Length <= 7)
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
				else
				{
					this._modifiedID = value.Substring(0, 7);
				}
			}
		}

		public string StreetPreDir
		{
			get { return this._streetPreDir; }
			set
			{
				if (value.Length <= 2)
				{
					this._streetPreDir = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._streetPreDir = value.Substring(0, 2);
				}
			}
		}

		public string StreetPostDir
		{
			get { return this._streetPostDir; }
			set
			{
				if (value.Length <= 2)
				{
					this._streetPostDir = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._streetPostDir = value.Substring(0, 2);
				}
			}
		}

		public string BusUse
		{
			get { return this._busUse; }
			set
			{
				if (value.Length <= 2)
				{
					this._busUse = this.GetAutoTrimmedField(value, 2);
				}
				else
				{
					this._busUse = value.Substring(0, 2);
				}
			}
		}

		public string Filler
		{
			get { return this._filler; }
			set
			{
				// Last field, 55 wide from offset 285, closing the record at 340; a longer string
				// still keeps only its first 55 characters.
				if (value.Length <= 55)
				{
					this._filler = this.GetAutoTrimmedField(value, 55);
				}
				else
				{
					this._filler = value.Substring(0, 55);
				}
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Applies the AutoTrimFields mode to a value already known to fit. With the flag on,
		/// leading and trailing white space is removed; with it off, the value is right-padded with
		/// spaces to the field width. Neither branch cuts off non-space text.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				// Trimmed values may be shorter than the width; the tRecBuffer getter pads them
				// again, so the record layout does not change.
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region Add Functions

		/// <summary>
		/// Must run before a series of AddToRecord calls; without it the next record would be
		/// appended after the previous one.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width before appending it; zero or a negative
		/// value appends it as given, which is how tRecBuffer calls it after doing its own padding.
		/// Padding never cuts, so a piece longer than the length is appended whole.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		#endregion

		#region Get Functions

		/// <summary>
		/// Must run before the first GetField call of a parse. The cursor starts at 1 because
		/// GetField subtracts one when slicing.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of the record and advances the cursor. A positive length takes
		/// that many characters; zero or less takes the rest of the record and ends parsing. Once
		/// the cursor is -1, calls return an empty string without touching the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string hold = String.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					//If we haven't hit the last guy
					if (fieldLength > 0)
					{
						//This field still has a length specified
						hold = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);

						// For example, after AccidentNum (length 20) the cursor moves from 1 to
						// 21, which is zero-based offset 20, the start of UnitNum.
						this._nextStartField = Convert.ToInt16(this._nextStartField + fieldLength);

						// After Filler on a 340-character record the cursor reaches 341, so
						// parsing is marked finished. A longer record leaves the cursor positive,
						// but no further fields are requested.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						//fieldLength is -1, so take the last guy and finish up

						hold = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
						//This tells us not to parse any more.
					}
				}
			}
			catch
			{
				// A slice that runs past the end, or a null record, lands here. The failing field
				// becomes empty, and the -1 makes every later field empty as well.
				this._nextStartField = -1;
				return String.Empty;
			}

			return hold;
		}

		#endregion

		#region Get Record Functions

		/// <summary>
		/// Returns the built record padded with spaces to at least smallestLength. A length of zero
		/// or less, or a record already that long, comes back unchanged, so this never truncates.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			string record = String.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					//There is some minimum length, so use it to right-pad the record
					record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					//No minimum length, so send back the default.
					record = this._recordToBuild;
				}

			}
			else
			{
				//The record is bigger than the mimimum length, or the minimum length is -1, which means no right padding.
				record = this._recordToBuild;
			}

			return record;
		}
		#endregion

		#endregion
	}
	#endregion
}
