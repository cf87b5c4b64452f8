/*
 * Holds one 912-character fixed-width record as 39 string fields, each with its own fixed length,
 * and converts between those fields and the flat record string. Each field has a property whose
 * setter cuts the value to the field's length and then either trims it or pads it with spaces,
 * depending on AutoTrimFields. Index-based tables for name, start position, length, get and set
 * let the record code walk the fields in order 0 to 38. The tRecBuffer getter pads and
 * concatenates the fields through the _recordToBuild accumulator, and its setter slices a string
 * through the _recordToSplit cursor. tClearRec, tClone and the AutoTrimFields setter all work
 * through these same paths, so values they write pass through the property setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field values live in the private backing strings. The record form is rebuilt by tRecBuffer
	/// on every read rather than kept up to date, so it reflects the current field values.
	/// </summary>
	[Serializable()]
	public class VehScr2RIString : IDisposable, IZalveroCommonObject
	{
        /// <summary>
        /// Set to true by the first call to Dispose.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// When false (the default), setters pad short values with spaces to the field length. When
        /// true, they trim surrounding whitespace instead. Values longer than the field are cut to
        /// length either way, without trimming.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // Assigning tRecBuffer to itself builds the record and parses it back, sending every
            // field through its setter under the new flag. Example: TowedToCode holding "AB   "
            // becomes "AB" when trimming is turned on, and "AB   " again when it is turned off.
            // The flag is stored first so the round trip applies the new mode, not the old one.
            set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

		/// <summary>
		/// Total record width: the last field's offset (374) plus its length (538). A record built
		/// from full-width fields is exactly this long.
		/// </summary>
		private short _fixedRecordLength = 912;
		/// <summary>
		/// Bounds the loops in tRecBuffer and tClearRec. The index tables answer 0 to 38, so this
		/// must match their number of cases.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		/// <summary>
		/// Passed to GetRecord as the minimum length of a built record.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer
		{
			get
			{
				// Empties the accumulator so text from an earlier read doesn't carry into this
				// one.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
                    // Each field is padded to its table length before it is appended. It then
                    // fills its full width even when AutoTrimFields stored it trimmed or it still
                    // holds its initial empty string. A field named VarPortion would instead be
                    // appended unpadded.
                    if (tFieldName(i) != "VarPortion")
                    {
					    // The -1 tells AddToRecord to append as is, because padding already
					    // happened here. PadRight never shortens a string, but the property
					    // setters cap each value at its length, so every later offset stays
					    // aligned.
					    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
				}
				// Pads a short build up to 912 characters. With every field empty, the result is
				// 912 spaces.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the split cursor to the first character of the incoming string.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
                    // Fields are read strictly in index order, each taking its table length from
                    // where the previous one ended. tFieldStartPosition is not consulted, so the
                    // length table alone fixes the offsets. A field named VarPortion would take
                    // everything left.
                    if (tFieldName(i) != "VarPortion")
                    {
					    // Example: for a 100-character string, Vehicle gets characters 0–94 and
					    // TowedToCode gets 95–99. The cursor then passes the end, so the other 37
					    // fields receive empty strings, which their setters pad or keep empty.
					    // Characters past 912 are never read.
					    tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
				}
			}
		}
		/// <summary>
		/// Number of fields, indexes 0 to 38.
		/// </summary>
		private int _fieldCount = 39;
		private string _vehicle = string.Empty;
        /// <summary>
        /// Field 0, offset 0, 95 characters.
        /// </summary>
        public string Vehicle
        {
            get { return this._vehicle; }
            set
            {
                // A value longer than the field is cut with Substring and is not trimmed, even
                // with AutoTrimFields on. A shorter or equal value goes to GetAutoTrimmedField. A
                // null value throws on Length. Example: a 100-character value keeps its first 95
                // characters. Every other field property follows this same rule with its own
                // width.
                if (value.Length > 95)
                {
                    this._vehicle = value.Substring(0, 95);
                }
                else
                {
                    this._vehicle = GetAutoTrimmedField(value, 95);
                }
            }
        }

		private string _towedToCode = string.Empty;
        /// <summary>
        /// Field 1, offset 95, 5 characters. Example: "ABCDEFG" is stored as "ABCDE", and "AB" as
        /// "AB   " with trimming off or "AB" with it on.
        /// </summary>
        public string TowedToCode
        {
            get { return this._towedToCode; }
            set
            {
                if (value.Length > 5)
                {
                    this._towedToCode = value.Substring(0, 5);
                }
                else
                {
                    this._towedToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

		private string _towedToDesc = string.Empty;
        /// <summary>
        /// Field 2, offset 100, 30 characters.
        /// </summary>
        public string TowedToDesc
        {
            get { return this._towedToDesc; }
            set
            {
                if (value.Length > 30)
                {
                    this._towedToDesc = value.Substring(0, 30);
                }
                else
                {
                    this._towedToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

		private string _towedByCode = string.Empty;
        /// <summary>
        /// Field 3, offset 130, 5 characters.
        /// </summary>
        public string TowedByCode
        {
            get { return this._towedByCode; }
            set
            {
                if (value.Length > 5)
                {
                    this._towedByCode = value.Substring(0, 5);
                }
                else
                {
                    this._towedByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

		private string _towedByDesc = string.Empty;
        /// <summary>
        /// Field 4, offset 135, 30 characters.
        /// </summary>
        public string TowedByDesc
        {
            get { return this._towedByDesc; }
            set
            {
                if (value.Length > 30)
                {
                    this._towedByDesc = value.Substring(0, 30);
                }
                else
                {
                    this._towedByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

		private string _cDL = string.Empty;
        /// <summary>
        /// Field 5, offset 165, 1 character. Example: "YES" is stored as "Y", and "" becomes a
        /// single space unless trimming is on.
        /// </summary>
        public string CDL
        {
            get { return this._cDL; }
            set
            {
                if (value.Length > 1)
                {
                    this._cDL = value.Substring(0, 1);
                }
                else
                {
                    this._cDL = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _licenseRestriction = string.Empty;
        /// <summary>
        /// Field 6, offset 166, 10 characters.
        /// </summary>
        public string LicenseRestriction
        {
            get { return this._licenseRestriction; }
            set
            {
                if (value.Length > 10)
                {
                    this._licenseRestriction = value.Substring(0, 10);
                }
                else
                {
                    this._licenseRestriction = GetAutoTrimmedField(value, 10);
                }
            }
        }

		private string _numAirBagsDeployed = string.Empty;
        /// <summary>
        /// Field 7, offset 176, 1 character.
        /// </summary>
        public string NumAirBagsDeployed
        {
            get { return this._numAirBagsDeployed; }
            set
            {
                if (value.Length > 1)
                {
                    this._numAirBagsDeployed = value.Substring(0, 1);
                }
                else
                {
                    this._numAirBagsDeployed = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _frontAirBags = string.Empty;
        /// <summary>
        /// Field 8, offset 177, 1 character.
        /// </summary>
        public string FrontAirBags
        {
            get { return this._frontAirBags; }
            set
            {
                if (value.Length > 1)
                {
                    this._frontAirBags = value.Substring(0, 1);
                }
                else
                {
                    this._frontAirBags = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _sideAirBags = string.Empty;
        /// <summary>
        /// Field 9, offset 178, 1 character.
        /// </summary>
        public string SideAirBags
        {
            get { return this._sideAirBags; }
            set
            {
                if (value.Length > 1)
                {
                    this._sideAirBags = value.Substring(0, 1);
                }
                else
                {
                    this._sideAirBags = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _directionofTravel = string.Empty;
        /// <summary>
        /// Field 10, offset 179, 1 character.
        /// </summary>
        public string DirectionofTravel
        {
            get { return this._directionofTravel; }
            set
            {
                if (value.Length > 1)
                {
                    this._directionofTravel = value.Substring(0, 1);
                }
                else
                {
                    this._directionofTravel = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damageEstimate = string.Empty;
        /// <summary>
        /// Field 11, offset 180, 1 character.
        /// </summary>
        public string DamageEstimate
        {
            get { return this._damageEstimate; }
            set
            {
                if (value.Length > 1)
                {
                    this._damageEstimate = value.Substring(0, 1);
                }
                else
                {
                    this._damageEstimate = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _trailerRegNum = string.Empty;
        /// <summary>
        /// Field 12, offset 181, 12 characters.
        /// </summary>
        public string TrailerRegNum
        {
            get { return this._trailerRegNum; }
            set
            {
                if (value.Length > 12)
                {
                    this._trailerRegNum = value.Substring(0, 12);
                }
                else
                {
                    this._trailerRegNum = GetAutoTrimmedField(value, 12);
                }
            }
        }

		private string _trailerRegState = string.Empty;
        /// <summary>
        /// Field 13, offset 193, 2 characters.
        /// </summary>
        public string TrailerRegState
        {
            get { return this._trailerRegState; }
            set
            {
                if (value.Length > 2)
                {
                    this._trailerRegState = value.Substring(0, 2);
                }
                else
                {
                    this._trailerRegState = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _trailerMake = string.Empty;
        /// <summary>
        /// Field 14, offset 195, 4 characters.
        /// </summary>
        public string TrailerMake
        {
            get { return this._trailerMake; }
            set
            {
                if (value.Length > 4)
                {
                    this._trailerMake = value.Substring(0, 4);
                }
                else
                {
                    this._trailerMake = GetAutoTrimmedField(value, 4);
                }
            }
        }

		private string _trialerVIN = string.Empty;
        /// <summary>
        /// Field 15, offset 199, 17 characters. The name is spelled the same way in tFieldName and
        /// tFieldByName, and those strings must match.
        /// </summary>
        public string TrialerVIN
        {
            get { return this._trialerVIN; }
            set
            {
                if (value.Length > 17)
                {
                    this._trialerVIN = value.Substring(0, 17);
                }
                else
                {
                    this._trialerVIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

		private string _trailerTowedByCode = string.Empty;
        /// <summary>
        /// Field 16, offset 216, 5 characters.
        /// </summary>
        public string TrailerTowedByCode
        {
            get { return this._trailerTowedByCode; }
            set
            {
                if (value.Length > 5)
                {
                    this._trailerTowedByCode = value.Substring(0, 5);
                }
                else
                {
                    this._trailerTowedByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

		private string _trailerTowedByDesc = string.Empty;
        /// <summary>
        /// Field 17, offset 221, 30 characters.
        /// </summary>
        public string TrailerTowedByDesc
        {
            get { return this._trailerTowedByDesc; }
            set
            {
                if (value.Length > 30)
                {
                    this._trailerTowedByDesc = value.Substring(0, 30);
                }
                else
                {
                    this._trailerTowedByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

		private string _nonMVCollision = string.Empty;
        /// <summary>
        /// Field 18, offset 251, 2 characters.
        /// </summary>
        public string NonMVCollision
        {
            get { return this._nonMVCollision; }
            set
            {
                if (value.Length > 2)
                {
                    this._nonMVCollision = value.Substring(0, 2);
                }
                else
                {
                    this._nonMVCollision = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _nonMVCollisionDesc = string.Empty;
        /// <summary>
        /// Field 19, offset 253, 25 characters.
        /// </summary>
        public string NonMVCollisionDesc
        {
            get { return this._nonMVCollisionDesc; }
            set
            {
                if (value.Length > 25)
                {
                    this._nonMVCollisionDesc = value.Substring(0, 25);
                }
                else
                {
                    this._nonMVCollisionDesc = GetAutoTrimmedField(value, 25);
                }
            }
        }

		private string _vehicleAction = string.Empty;
        /// <summary>
        /// Field 20, offset 278, 2 characters.
        /// </summary>
        public string VehicleAction
        {
            get { return this._vehicleAction; }
            set
            {
                if (value.Length > 2)
                {
                    this._vehicleAction = value.Substring(0, 2);
                }
                else
                {
                    this._vehicleAction = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _vehicleActionDesc = string.Empty;
        /// <summary>
        /// Field 21, offset 280, 25 characters.
        /// </summary>
        public string VehicleActionDesc
        {
            get { return this._vehicleActionDesc; }
            set
            {
                if (value.Length > 25)
                {
                    this._vehicleActionDesc = value.Substring(0, 25);
                }
                else
                {
                    this._vehicleActionDesc = GetAutoTrimmedField(value, 25);
                }
            }
        }

		private string _physicalCondition = string.Empty;
        /// <summary>
        /// Field 22, offset 305, 2 characters.
        /// </summary>
        public string PhysicalCondition
        {
            get { return this._physicalCondition; }
            set
            {
                if (value.Length > 2)
                {
                    this._physicalCondition = value.Substring(0, 2);
                }
                else
                {
                    this._physicalCondition = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _physicalConditionDesc = string.Empty;
        /// <summary>
        /// Field 23, offset 307, 25 characters.
        /// </summary>
        public string PhysicalConditionDesc
        {
            get { return this._physicalConditionDesc; }
            set
            {
                if (value.Length > 25)
                {
                    this._physicalConditionDesc = value.Substring(0, 25);
                }
                else
                {
                    this._physicalConditionDesc = GetAutoTrimmedField(value, 25);
                }
            }
        }

		private string _chemicalTestData = string.Empty;
        /// <summary>
        /// Field 24, offset 332, 2 characters.
        /// </summary>
        public string ChemicalTestData
        {
            get { return this._chemicalTestData; }
            set
            {
                if (value.Length > 2)
                {
                    this._chemicalTestData = value.Substring(0, 2);
                }
                else
                {
                    this._chemicalTestData = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _chemicalTestDataDesc = string.Empty;
        /// <summary>
        /// Field 25, offset 334, 25 characters.
        /// </summary>
        public string ChemicalTestDataDesc
        {
            get { return this._chemicalTestDataDesc; }
            set
            {
                if (value.Length > 25)
                {
                    this._chemicalTestDataDesc = value.Substring(0, 25);
                }
                else
                {
                    this._chemicalTestDataDesc = GetAutoTrimmedField(value, 25);
                }
            }
        }

		private string _chemicalTestResult = string.Empty;
        /// <summary>
        /// Field 26, offset 359, 2 characters.
        /// </summary>
        public string ChemicalTestResult
        {
            get { return this._chemicalTestResult; }
            set
            {
                if (value.Length > 2)
                {
                    this._chemicalTestResult = value.Substring(0, 2);
                }
                else
                {
                    this._chemicalTestResult = GetAutoTrimmedField(value, 2);
                }
            }
        }

		private string _damagedFront = string.Empty;
        /// <summary>
        /// Field 27, offset 361, 1 character. It starts the run of ten one-character fields 27–36
        /// at offsets 361–370.
        /// </summary>
        public string DamagedFront
        {
            get { return this._damagedFront; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedFront = value.Substring(0, 1);
                }
                else
                {
                    this._damagedFront = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedFrontPassFender = string.Empty;
        /// <summary>
        /// Field 28, offset 362, 1 character.
        /// </summary>
        public string DamagedFrontPassFender
        {
            get { return this._damagedFrontPassFender; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedFrontPassFender = value.Substring(0, 1);
                }
                else
                {
                    this._damagedFrontPassFender = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedPassSide = string.Empty;
        /// <summary>
        /// Field 29, offset 363, 1 character.
        /// </summary>
        public string DamagedPassSide
        {
            get { return this._damagedPassSide; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedPassSide = value.Substring(0, 1);
                }
                else
                {
                    this._damagedPassSide = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedBackPassFender = string.Empty;
        /// <summary>
        /// Field 30, offset 364, 1 character.
        /// </summary>
        public string DamagedBackPassFender
        {
            get { return this._damagedBackPassFender; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedBackPassFender = value.Substring(0, 1);
                }
                else
                {
                    this._damagedBackPassFender = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedBack = string.Empty;
        /// <summary>
        /// Field 31, offset 365, 1 character.
        /// </summary>
        public string DamagedBack
        {
            get { return this._damagedBack; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedBack = value.Substring(0, 1);
                }
                else
                {
                    this._damagedBack = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedBackDriverFender = string.Empty;
        /// <summary>
        /// Field 32, offset 366, 1 character.
        /// </summary>
        public string DamagedBackDriverFender
        {
            get { return this._damagedBackDriverFender; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedBackDriverFender = value.Substring(0, 1);
                }
                else
                {
                    this._damagedBackDriverFender = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedDriverSide = string.Empty;
        /// <summary>
        /// Field 33, offset 367, 1 character.
        /// </summary>
        public string DamagedDriverSide
        {
            get { return this._damagedDriverSide; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedDriverSide = value.Substring(0, 1);
                }
                else
                {
                    this._damagedDriverSide = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedFrontDriverFender = string.Empty;
        /// <summary>
        /// Field 34, offset 368, 1 character.
        /// </summary>
        public string DamagedFrontDriverFender
        {
            get { return this._damagedFrontDriverFender; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedFrontDriverFender = value.Substring(0, 1);
                }
                else
                {
                    this._damagedFrontDriverFender = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedTop = string.Empty;
        /// <summary>
        /// Field 35, offset 369, 1 character.
        /// </summary>
        public string DamagedTop
        {
            get { return this._damagedTop; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedTop = value.Substring(0, 1);
                }
                else
                {
                    this._damagedTop = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _damagedBottom = string.Empty;
        /// <summary>
        /// Field 36, offset 370, 1 character.
        /// </summary>
        public string DamagedBottom
        {
            get { return this._damagedBottom; }
            set
            {
                if (value.Length > 1)
                {
                    this._damagedBottom = value.Substring(0, 1);
                }
                else
                {
                    this._damagedBottom = GetAutoTrimmedField(value, 1);
                }
            }
        }

		private string _unitType = string.Empty;
        /// <summary>
        /// Field 37, offset 371, 3 characters.
        /// </summary>
        public string UnitType
        {
            get { return this._unitType; }
            set
            {
                if (value.Length > 3)
                {
                    this._unitType = value.Substring(0, 3);
                }
                else
                {
                    this._unitType = GetAutoTrimmedField(value, 3);
                }
            }
        }

		private string _filler = string.Empty;
        /// <summary>
        /// Field 38, offset 374, 538 characters. It fills the record out to 912, so an all-space
        /// value occupies most of each built record.
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                if (value.Length > 538)
                {
                    this._filler = value.Substring(0, 538);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 538);
                }
            }
        }


		/// <summary>
		/// Fields start as unpadded empty strings. Padding to width happens when the record is
		/// built or when a field is set.
		/// </summary>
		public VehScr2RIString()
		{

        }
        
        #region " IDisposable Support "

        /// <summary>
        /// Only sets _disposed on the first call. The class holds nothing for it to release, and
        /// the argument doesn't change what happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Runs the private overload, then tells the runtime not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Maps an index to the name of the property at that index. Indexes outside 0–38 give an
        /// empty string. tRecBuffer checks these names against VarPortion, so that name here would
        /// change how a field is packed and parsed.
        /// </summary>
        public string tFieldName(
		short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return "Vehicle";
				case (1):
					return "TowedToCode";
				case (2):
					return "TowedToDesc";
				case (3):
					return "TowedByCode";
				case (4):
					return "TowedByDesc";
				case (5):
					return "CDL";
				case (6):
					return "LicenseRestriction";
				case (7):
					return "NumAirBagsDeployed";
				case (8):
					return "FrontAirBags";
				case (9):
					return "SideAirBags";
				case (10):
					return "DirectionofTravel";
				case (11):
					return "DamageEstimate";
				case (12):
					return "TrailerRegNum";
				case (13):
					return "TrailerRegState";
				case (14):
					return "TrailerMake";
				case (15):
					return "TrialerVIN";
				case (16):
					return "TrailerTowedByCode";
				case (17):
					return "TrailerTowedByDesc";
				case (18):
					return "NonMVCollision";
				case (19):
					return "NonMVCollisionDesc";
				case (20):
					return "VehicleAction";
				case (21):
					return "VehicleActionDesc";
				case (22):
					return "PhysicalCondition";
				case (23):
					return "PhysicalConditionDesc";
				case (24):
					return "ChemicalTestData";
				case (25):
					return "ChemicalTestDataDesc";
				case (26):
					return "ChemicalTestResult";
				case (27):
					return "DamagedFront";
				case (28):
					return "DamagedFrontPassFender";
				case (29):
					return "DamagedPassSide";
				case (30):
					return "DamagedBackPassFender";
				case (31):
					return "DamagedBack";
				case (32):
					return "DamagedBackDriverFender";
				case (33):
					return "DamagedDriverSide";
				case (34):
					return "DamagedFrontDriverFender";
				case (35):
					return "DamagedTop";
				case (36):
					return "DamagedBottom";
				case (37):
					return "UnitType";
				case (38):
					return "Filler";
                default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Inverse of tFieldName. Matching is exact and case-sensitive. An unknown name gives -1,
		/// which the other index methods treat as out of range: an empty name and value, start 0,
		/// length 0, and a set that does nothing.
		/// </summary>
		public short tFieldByName(
		string fieldName)
		{
			switch (fieldName)
			{
				case ("Vehicle"):
					return 0;
				case ("TowedToCode"):
					return 1;
				case ("TowedToDesc"):
					return 2;
				case ("TowedByCode"):
					return 3;
				case ("TowedByDesc"):
					return 4;
				case ("CDL"):
					return 5;
				case ("LicenseRestriction"):
					return 6;
				case ("NumAirBagsDeployed"):
					return 7;
				case ("FrontAirBags"):
					return 8;
				case ("SideAirBags"):
					return 9;
				case ("DirectionofTravel"):
					return 10;
				case ("DamageEstimate"):
					return 11;
				case ("TrailerRegNum"):
					return 12;
				case ("TrailerRegState"):
					return 13;
				case ("TrailerMake"):
					return 14;
				case ("TrialerVIN"):
					return 15;
				case ("TrailerTowedByCode"):
					return 16;
				case ("TrailerTowedByDesc"):
					return 17;
				case ("NonMVCollision"):
					return 18;
				case ("NonMVCollisionDesc"):
					return 19;
				case ("VehicleAction"):
					return 20;
				case ("VehicleActionDesc"):
					return 21;
				case ("PhysicalCondition"):
					return 22;
				case ("PhysicalConditionDesc"):
					return 23;
				case ("ChemicalTestData"):
					return 24;
				case ("ChemicalTestDataDesc"):
					return 25;
				case ("ChemicalTestResult"):
					return 26;
				case ("DamagedFront"):
					return 27;
				case ("DamagedFrontPassFender"):
					return 28;
				case ("DamagedPassSide"):
					return 29;
				case ("DamagedBackPassFender"):
					return 30;
				case ("DamagedBack"):
					return 31;
				case ("DamagedBackDriverFender"):
					return 32;
				case ("DamagedDriverSide"):
					return 33;
				case ("DamagedFrontDriverFender"):
					return 34;
				case ("DamagedTop"):
					return 35;
				case ("DamagedBottom"):
					return 36;
				case ("UnitType"):
					return 37;
				case ("Filler"):
					return 38;
                default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field in the record. Each offset is the previous offset plus
		/// the previous length, e.g. field 2 at 100 = 95 + 5. The packing code works from
		/// tFieldLength alone, so this table has to be kept in step with it by hand. Unknown
		/// indexes give 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(
		short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return 0;
				case (1):
					return 95;
				case (2):
					return 100;
				case (3):
					return 130;
				case (4):
					return 135;
				case (5):
					return 165;
				case (6):
					return 166;
				case (7):
					return 176;
				case (8):
					return 177;
				case (9):
					return 178;
				case (10):
					return 179;
				case (11):
					return 180;
				case (12):
					return 181;
				case (13):
					return 193;
				case (14):
					return 195;
				case (15):
					return 199;
				case (16):
					return 216;
				case (17):
					return 221;
				case (18):
					return 251;
				case (19):
					return 253;
				case (20):
					return 278;
				case (21):
					return 280;
				case (22):
					return 305;
				case (23):
					return 307;
				case (24):
					return 332;
				case (25):
					return 334;
				case (26):
					return 359;
				case (27):
					return 361;
				case (28):
					return 362;
				case (29):
					return 363;
				case (30):
					return 364;
				case (31):
					return 365;
				case (32):
					return 366;
				case (33):
					return 367;
				case (34):
					return 368;
				case (35):
					return 369;
				case (36):
					return 370;
				case (37):
					return 371;
				case (38):
					return 374;
                default:
					return 0;
			}
		}
		
		/// <summary>
		/// Widths used for padding when building and for slicing when parsing. Each matches the cap
		/// in the corresponding property setter, and together they sum to 912. Unknown indexes give
		/// 0.
		/// </summary>
		public short tFieldLength(
		short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return 95;
				case (1):
					return 5;
				case (2):
					return 30;
				case (3):
					return 5;
				case (4):
					return 30;
				case (5):
					return 1;
				case (6):
					return 10;
				case (7):
					return 1;
				case (8):
					return 1;
				case (9):
					return 1;
				case (10):
					return 1;
				case (11):
					return 1;
				case (12):
					return 12;
				case (13):
					return 2;
				case (14):
					return 4;
				case (15):
					return 17;
				case (16):
					return 5;
				case (17):
					return 30;
				case (18):
					return 2;
				case (19):
					return 25;
				case (20):
					return 2;
				case (21):
					return 25;
				case (22):
					return 2;
				case (23):
					return 25;
				case (24):
					return 2;
				case (25):
					return 25;
				case (26):
					return 2;
				case (27):
					return 1;
				case (28):
					return 1;
				case (29):
					return 1;
				case (30):
					return 1;
				case (31):
					return 1;
				case (32):
					return 1;
				case (33):
					return 1;
				case (34):
					return 1;
				case (35):
					return 1;
				case (36):
					return 1;
				case (37):
					return 3;
				case (38):
					return 538;
                default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value unchanged, which may be trimmed, padded or still empty. Indexes
		/// outside 0–38 give an empty string.
		/// </summary>
		public string tGetFieldValue(
		short fieldNumber)
		{
			switch (fieldNumber)
			{
				case (0):
					return this.Vehicle;
				case (1):
					return this.TowedToCode;
				case (2):
					return this.TowedToDesc;
				case (3):
					return this.TowedByCode;
				case (4):
					return this.TowedByDesc;
				case (5):
					return this.CDL;
				case (6):
					return this.LicenseRestriction;
				case (7):
					return this.NumAirBagsDeployed;
				case (8):
					return this.FrontAirBags;
				case (9):
					return this.SideAirBags;
				case (10):
					return this.DirectionofTravel;
				case (11):
					return this.DamageEstimate;
				case (12):
					return this.TrailerRegNum;
				case (13):
					return this.TrailerRegState;
				case (14):
					return this.TrailerMake;
				case (15):
					return this.TrialerVIN;
				case (16):
					return this.TrailerTowedByCode;
				case (17):
					return this.TrailerTowedByDesc;
				case (18):
					return this.NonMVCollision;
				case (19):
					return this.NonMVCollisionDesc;
				case (20):
					return this.VehicleAction;
				case (21):
					return this.VehicleActionDesc;
				case (22):
					return this.PhysicalCondition;
				case (23):
					return this.PhysicalConditionDesc;
				case (24):
					return this.ChemicalTestData;
				case (25):
					return this.ChemicalTestDataDesc;
				case (26):
					return this.ChemicalTestResult;
				case (27):
					return this.DamagedFront;
				case (28):
					return this.DamagedFrontPassFender;
				case (29):
					return this.DamagedPassSide;
				case (30):
					return this.DamagedBackPassFender;
				case (31):
					return this.DamagedBack;
				case (32):
					return this.DamagedBackDriverFender;
				case (33):
					return this.DamagedDriverSide;
				case (34):
					return this.DamagedFrontDriverFender;
				case (35):
					return this.DamagedTop;
				case (36):
					return this.DamagedBottom;
				case (37):
					return this.UnitType;
				case (38):
					return this.Filler;
            	default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Routes each value through its property setter, so it is cut, trimmed or padded exactly
		/// as a direct assignment would be. An index with no case is ignored.
		/// </summary>
		public void tSetFieldValue(
		short fieldNumber,
		string fieldValue)
		{
			switch (fieldNumber)
			{
				case (0):
					this.Vehicle = fieldValue;
					return;
				case (1):
					this.TowedToCode = fieldValue;
					return;
				case (2):
					this.TowedToDesc = fieldValue;
					return;
				case (3):
					this.TowedByCode = fieldValue;
					return;
				case (4):
					this.TowedByDesc = fieldValue;
					return;
				case (5):
					this.CDL = fieldValue;
					return;
				case (6):
					this.LicenseRestriction = fieldValue;
					return;
				case (7):
					this.NumAirBagsDeployed = fieldValue;
					return;
				case (8):
					this.FrontAirBags = fieldValue;
					return;
				case (9):
					this.SideAirBags = fieldValue;
					return;
				case (10):
					this.DirectionofTravel = fieldValue;
					return;
				case (11):
					this.DamageEstimate = fieldValue;
					return;
				case (12):
					this.TrailerRegNum = fieldValue;
					return;
				case (13):
					this.TrailerRegState = fieldValue;
					return;
				case (14):
					this.TrailerMake = fieldValue;
					return;
				case (15):
					this.TrialerVIN = fieldValue;
					return;
				case (16):
					this.TrailerTowedByCode = fieldValue;
					return;
				case (17):
					this.TrailerTowedByDesc = fieldValue;
					return;
				case (18):
					this.NonMVCollision = fieldValue;
					return;
				case (19):
					this.NonMVCollisionDesc = fieldValue;
					return;
				case (20):
					this.VehicleAction = fieldValue;
					return;
				case (21):
					this.VehicleActionDesc = fieldValue;
					return;
				case (22):
					this.PhysicalCondition = fieldValue;
					return;
				case (23):
					this.PhysicalConditionDesc = fieldValue;
					return;
				case (24):
					this.ChemicalTestData = fieldValue;
					return;
				case (25):
					this.ChemicalTestDataDesc = fieldValue;
					return;
				case (26):
					this.ChemicalTestResult = fieldValue;
					return;
				case (27):
					this.DamagedFront = fieldValue;
					return;
				case (28):
					this.DamagedFrontPassFender = fieldValue;
					return;
				case (29):
					this.DamagedPassSide = fieldValue;
					return;
				case (30):
					this.DamagedBackPassFender = fieldValue;
					return;
				case (31):
					this.DamagedBack = fieldValue;
					return;
				case (32):
					this.DamagedBackDriverFender = fieldValue;
					return;
				case (33):
					this.DamagedDriverSide = fieldValue;
					return;
				case (34):
					this.DamagedFrontDriverFender = fieldValue;
					return;
				case (35):
					this.DamagedTop = fieldValue;
					return;
				case (36):
					this.DamagedBottom = fieldValue;
					return;
				case (37):
					this.UnitType = fieldValue;
					return;
				case (38):
					this.Filler = fieldValue;
					return;
			}
		}
		/// <summary>
		/// Sets every field to an empty string through its setter. With AutoTrimFields off, each
		/// field becomes spaces of its own width; with it on, each field stays empty. Either way
		/// tRecBuffer then yields 912 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (int x = 0; x <= tFieldCount - 1; ++x)
			{
				tSetFieldValue(((short)x),string.Empty);
			}
		}

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing it here.
        /// Values are therefore re-shaped under this object's AutoTrimFields rather than copied
        /// field by field.
        /// </summary>
        public void tClone(
        object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name only, without namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else // It is not the same type, default to a clear record
                    {

                        // Parsing an empty string makes the first slice fail, so every field
                        // receives an empty string, the same outcome as tClearRec.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else // object is null, default to a clear record
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the reflection call or the copy leaves this record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #region "Utility Functions"
        /// <summary>
        /// Only called for values no longer than fieldLength. Trim removes whitespace at both ends,
        /// so a full-width value can come back shorter: "AB   " becomes "AB". PadRight never cuts,
        /// since the caller has already capped the length.
        /// </summary>
        private string GetAutoTrimmedField(
        string fieldValue, 
        short fieldLength)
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

        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord must run before the first
        /// AddToRecord of each build, or the new fields are appended to the previous record.
        /// </summary>
        private string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width, while zero or a negative length appends
        /// it unchanged; the getter always passes -1. Each call concatenates into a new string, so
        /// one build creates 39 intermediate strings.
        /// </summary>
        private void AddToRecord(
        string field,
        short fieldLength)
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

        /// <summary>
        /// The string being parsed by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next unread character. -1 means the input is exhausted, and
        /// every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 1;
        private void PrepGetField(
        string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or, with a non-positive
        /// length, returns everything left. If a slice runs past the end, Substring throws and the
        /// catch returns empty and ends the read. A field cut short is lost, not returned
        /// partially. Example: a 97-character input gives Vehicle its 95 characters, then
        /// TowedToCode asks for 5 from position 96 and gets an empty string.
        /// </summary>
        private string GetField(
        short fieldLength)
        {
            string returnField = string.Empty;
            // The catch also covers a null record, which fails on its first Substring and leaves
            // every field empty.
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Landing exactly one past the end also ends the read. After a
                        // 100-character input is fully consumed, the cursor is 101, which is
                        // greater than 100.
                        if (_nextStartField > _recordToSplit.Length)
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
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }
        /// <summary>
        /// Pads a shorter build with spaces up to smallestLength. A build already that long or
        /// longer, or a non-positive minimum, is returned unchanged, so the result is never cut.
        /// The Substring after PadRight keeps exactly smallestLength characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                returnRecord = _recordToBuild;
            }
            return returnRecord;
        }
        #endregion
    }
}
