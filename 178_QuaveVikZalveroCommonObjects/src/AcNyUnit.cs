/*
 * Maps one fixed-width 185-character text record with 28 fields to and from string properties.
 * Each field has a width, a name and an index, set out in the parallel switch tables. Reading
 * tRecBuffer pads every field to its width and joins them in index order. Assigning tRecBuffer
 * cuts the text into consecutive slices and sends each slice through the matching property setter.
 * Every setter cuts off text past the field's width, and the AutoTrimFields flag decides whether
 * shorter values are trimmed or space-padded. Building and splitting use instance fields that are
 * reset at the start of each buffer get or set.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The field widths add up to 185: 20+3+1+2+1+2+1+3+1+1+1+1+(5×2)+2+2+4+1+2+2+2+2+3+4+114. This
	/// matches both _fixedRecordLength and Filler's start of 71 plus its width of 114.
	/// </summary>
	[Serializable]
	public class AcNyUnit : IDisposable, IZalveroCommonObject
	{
		#region Private Data Elements
		/// <summary>
		/// Set once by Dispose(bool). Nothing else in the class reads it.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// False by default, so setters pad shorter values with spaces to their full width. When
		/// true, setters store values trimmed instead.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// The minimum length GetRecord forces on the built record. It must equal the sum of all
		/// tFieldLength values for the fixed layout to hold.
		/// </summary>
		private short _fixedRecordLength = 185;
		/// <summary>
		/// Loop bound for the buffer routines and tClearRec. It must match the 28 cases (0–27) in
		/// each switch table, or fields will be skipped or misread.
		/// </summary>
		private int _fieldCount = 28;

		#region Declare Data Elements For All Fields
		/// <summary>
		/// The backing fields start as empty strings rather than padded ones, so an unset field
		/// stays empty in its property until it is assigned. tRecBuffer pads it to width when
		/// building.
		/// </summary>
		private string _caseNumber = string.Empty;
		private string _unitNumber = string.Empty;
		private string _unitType = string.Empty;
		private string _numberOfOccupants = string.Empty;
		private string _publicProperty = string.Empty;
		private string _hazMatClassOLD = string.Empty;
		private string _released = string.Empty;
		private string _insuranceCode = string.Empty;
		private string _over95InchesWide = string.Empty;
		private string _over34FeetLong = string.Empty;
		private string _overweight = string.Empty;
		private string _overDimension = string.Empty;
		private string _damage1 = string.Empty;
		private string _damage2 = string.Empty;
		private string _damage3 = string.Empty;
		private string _damage4 = string.Empty;
		private string _damage5 = string.Empty;
		private string _vehicleAction = string.Empty;
		private string _secondEvent = string.Empty;
		private string _vehicleType = string.Empty;
		private string _pedestrianLocation = string.Empty;
		private string _pedestrianAction = string.Empty;
		private string _factor1 = string.Empty;
		private string _factor2 = string.Empty;
		private string _direction = string.Empty;
		private string _estimatedSpeed = string.Empty;
		private string _hazMatCode = string.Empty;
		/// <summary>
		/// The last and widest slice (114 characters). It completes the 185-character record.
		/// </summary>
		private string _filler = string.Empty;
		#endregion
		#endregion

		public AcNyUnit()
		{

		}

		#region Dispose
		/// <summary>
		/// The class holds no unmanaged resources. Disposing only marks the instance, and a second
		/// call has no further effect.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is ignored. The only effect is flipping _disposed the first time.
		/// </summary>
		private void Dispose(bool disposing) 
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Changing the flag also reformats every value that is already stored, as described below.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				this._autoTrimFields = value;
				// Builds the record from the current values, then parses it back through each
				// setter under the new mode. Turning trimming on strips existing padding, and
				// turning it off pads every field to its width. The flag has to be stored before
				// this line for that to work.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// The getter always yields at least 185 characters, because each field is padded to its
		/// width and GetRecord pads any shortfall. The setter overwrites all 28 fields, including
		/// those the input is too short to cover.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears the shared build buffer so output from an earlier read is not carried
				// into this one.
				PrepAddToRecord();

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					// No index in tFieldName returns "VarPortion", so every field here takes this
					// fixed-width branch. A field with that name would be appended unpadded
					// instead.
					if(this.tFieldName(i) != "VarPortion")
					{
						// Padding happens here, so AddToRecord gets -1 and appends the text as is.
						// Trimmed values (AutoTrimFields on) regain their width in the output this
						// way.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				// With all fields padded, the built string is exactly 185 characters. GetRecord
				// only matters if the widths ever add up to less.
				return this.GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the read position to the first character. Without this, a second
				// assignment would keep reading from where the last one stopped.
				PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if(this.tFieldName(i) != "VarPortion")
					{
						// Each call consumes the next tFieldLength characters, so the order of the
						// indexes fixes each field's start. tFieldStartPosition is never
						// consulted. A 25-character input fills indexes 0–2, and the remaining
						// fields then receive empty strings.
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if(this.tFieldName(i) == "VarPortion")
					{
						// Would take everything left in the input, for a variable-length last
						// field.
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		
		#region What These Fields Are Constrained To (Type, Length, etc.)

        /// <summary>
        /// The setters below share one rule. Over-width input is cut to the width and stored
        /// exactly as cut, without trimming or padding. Input at or under the width goes to
        /// GetAutoTrimmedField. A null value throws NullReferenceException on value.Length.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set {
				// For example, a 25-character value keeps its first 20 characters, even when
				// AutoTrimFields is on and those characters end in spaces.
				if(value.Length > 20)
				{
					_caseNumber = value.Substring(0, 20);
				}
				else
				{
					// "AB12" becomes "AB12" followed by 16 spaces when AutoTrimFields is off, and
					// "AB12" when it is on.
					this._caseNumber = this.GetAutoTrimmedField(value, 20);
				}
			}
        }

        /// <summary>
        /// With width 3, "7" is stored as "7  " untrimmed, or "7" trimmed. " 7 " is not over-width,
        /// so with trimming on it also becomes "7".
        /// </summary>
        public string UnitNumber
        {
            get { return _unitNumber; }
            set {
				if(value.Length > 3)
				{
					_unitNumber = value.Substring(0, 3);
				}
				else
				{
					this._unitNumber = this.GetAutoTrimmedField(value, 3);
				}
			}
        }

        public string UnitType
        {
            get { return _unitType; }
            set {
				if(value.Length > 1)
				{
					_unitType = value.Substring(0, 1);
				}
				else
				{
					this._unitType = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string NumberOfOccupants
        {
            get { return _numberOfOccupants; }
            set {
				if(value.Length > 2)
				{
					_numberOfOccupants = value.Substring(0, 2);
				}
				else
				{
					this._numberOfOccupants = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string PublicProperty
        {
            get { return _publicProperty; }
            set {
				if(value.Length > 1)
				{
					_publicProperty = value.Substring(0, 1);
				}
				else
				{
					this._publicProperty = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string HazMatClassOLD
        {
            get { return _hazMatClassOLD; }
            set {
				if(value.Length > 2)
				{
					_hazMatClassOLD = value.Substring(0, 2);
				}
				else
				{
					this._hazMatClassOLD = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string Released
        {
            get { return _released; }
            set {
				if(value.Length > 1)
				{
					_released = value.Substring(0, 1);
				}
				else
				{
					this._released = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string InsuranceCode
        {
            get { return _insuranceCode; }
            set {
				if(value.Length > 3)
				{
					_insuranceCode = value.Substring(0, 3);
				}
				else
				{
					this._insuranceCode = this.GetAutoTrimmedField(value, 3);
				}
			}
        }

        public string Over95InchesWide
        {
            get { return _over95InchesWide; }
            set {
				if(value.Length > 1)
				{
					_over95InchesWide = value.Substring(0, 1);
				}
				else
				{
					this._over95InchesWide = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string Over34FeetLong
        {
            get { return _over34FeetLong; }
            set {
				if(value.Length > 1)
				{
					_over34FeetLong = value.Substring(0, 1);
				}
				else
				{
					this._over34FeetLong = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string Overweight
        {
            get { return _overweight; }
            set {
				if(value.Length > 1)
				{
					_overweight = value.Substring(0, 1);
				}
				else
				{
					this._overweight = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string OverDimension
        {
            get { return _overDimension; }
            set {
				if(value.Length > 1)
				{
					_overDimension = value.Substring(0, 1);
				}
				else
				{
					this._overDimension = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string Damage1
        {
            get { return _damage1; }
            set {
				if(value.Length > 2)
				{
					_damage1 = value.Substring(0, 2);
				}
				else
				{
					this._damage1 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string Damage2
        {
            get { return _damage2; }
            set {
				if(value.Length > 2)
				{
					_damage2 = value.Substring(0, 2);
				}
				else
				{
					this._damage2 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string Damage3
        {
            get { return _damage3; }
            set {
				if(value.Length > 2)
				{
					_damage3 = value.Substring(0, 2);
				}
				else
				{
					this._damage3 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string Damage4
        {
            get { return _damage4; }
            set {
				if(value.Length > 2)
				{
					_damage4 = value.Substring(0, 2);
				}
				else
				{
					this._damage4 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string Damage5
        {
            get { return _damage5; }
            set {
				if(value.Length > 2)
				{
					_damage5 = value.Substring(0, 2);
				}
				else
				{
					this._damage5 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string VehicleAction
        {
            get { return _vehicleAction; }
            set {
				if(value.Length > 2)
				{
					_vehicleAction = value.Substring(0, 2);
				}
				else
				{
					this._vehicleAction = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string SecondEvent
        {
            get { return _secondEvent; }
            set {
				if(value.Length > 2)
				{
					_secondEvent = value.Substring(0, 2);
				}
				else
				{
					this._secondEvent = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        /// <summary>
        /// One of two 4-wide fields, along with HazMatCode. Both occupy 4 characters of the record.
        /// </summary>
        public string VehicleType
        {
            get { return _vehicleType; }
            set {
				if(value.Length > 4)
				{
					_vehicleType = value.Substring(0, 4);
				}
				else
				{
					this._vehicleType = this.GetAutoTrimmedField(value, 4);
				}
			}
        }

        public string PedestrianLocation
        {
            get { return _pedestrianLocation; }
            set {
				if(value.Length > 1)
				{
					_pedestrianLocation = value.Substring(0, 1);
				}
				else
				{
					this._pedestrianLocation = this.GetAutoTrimmedField(value, 1);
				}
			}
        }

        public string PedestrianAction
        {
            get { return _pedestrianAction; }
            set {
				if(value.Length > 2)
				{
					_pedestrianAction = value.Substring(0, 2);
				}
				else
				{
					this._pedestrianAction = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string factor1
        {
            get { return _factor1; }
            set {
				if(value.Length > 2)
				{
					_factor1 = value.Substring(0, 2);
				}
				else
				{
					this._factor1 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string factor2
        {
            get { return _factor2; }
            set {
				if(value.Length > 2)
				{
					_factor2 = value.Substring(0, 2);
				}
				else
				{
					this._factor2 = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string direction
        {
            get { return _direction; }
            set {
				if(value.Length > 2)
				{
					_direction = value.Substring(0, 2);
				}
				else
				{
					this._direction = this.GetAutoTrimmedField(value, 2);
				}
			}
        }

        public string EstimatedSpeed
        {
            get { return _estimatedSpeed; }
            set {
				if(value.Length > 3)
				{
					_estimatedSpeed = value.Substring(0, 3);
				}
				else
				{
					this._estimatedSpeed = this.GetAutoTrimmedField(value, 3);
				}
			}
        }

        public string HazMatCode
        {
            get { return _hazMatCode; }
            set {
				if(value.Length > 4)
				{
					_hazMatCode = value.Substring(0, 4);
				}
				else
				{
					this._hazMatCode = this.GetAutoTrimmedField(value, 4);
				}
			}
        }

        /// <summary>
        /// Same rule with width 114. An untrimmed empty Filler is stored as 114 spaces.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set {
				if(value.Length > 114)
				{
					_filler = value.Substring(0, 114);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 114);
				}
			}
        }

		#endregion
		#endregion

		#region Public Methods

		#region Required Interface Methods

		/// <summary>
		/// Index-to-name table, in record order. Out-of-range indexes give an empty string, which
		/// the buffer loops treat like any fixed-width field.
		/// </summary>
		public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "CaseNumber";
                case 1: return "UnitNumber";
                case 2: return "UnitType";
                case 3: return "NumberOfOccupants";
                case 4: return "PublicProperty";
                case 5: return "HazMatClassOLD";
                case 6: return "Released";
                case 7: return "InsuranceCode";
                case 8: return "Over95InchesWide";
                case 9: return "Over34FeetLong";
                case 10: return "Overweight";
                case 11: return "OverDimension";
                case 12: return "Damage1";
                case 13: return "Damage2";
                case 14: return "Damage3";
                case 15: return "Damage4";
                case 16: return "Damage5";
                case 17: return "VehicleAction";
                case 18: return "SecondEvent";
                case 19: return "VehicleType";
                case 20: return "PedestrianLocation";
                case 21: return "PedestrianAction";
                case 22: return "factor1";
                case 23: return "factor2";
                case 24: return "direction";
                case 25: return "EstimatedSpeed";
                case 26: return "HazMatCode";
                case 27: return "Filler";
				default: return string.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. Matching is exact and case-sensitive, so "Factor1" returns -1
        /// while "factor1" returns 22.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber": return 0; 
                case "UnitNumber": return 1; 
                case "UnitType": return 2; 
                case "NumberOfOccupants": return 3; 
                case "PublicProperty": return 4; 
                case "HazMatClassOLD": return 5; 
                case "Released": return 6; 
                case "InsuranceCode": return 7; 
                case "Over95InchesWide": return 8; 
                case "Over34FeetLong": return 9; 
                case "Overweight": return 10; 
                case "OverDimension": return 11; 
                case "Damage1": return 12; 
                case "Damage2": return 13; 
                case "Damage3": return 14; 
                case "Damage4": return 15; 
                case "Damage5": return 16; 
                case "VehicleAction": return 17; 
                case "SecondEvent": return 18; 
                case "VehicleType": return 19; 
                case "PedestrianLocation": return 20; 
                case "PedestrianAction": return 21; 
                case "factor1": return 22; 
                case "factor2": return 23; 
                case "direction": return 24; 
                case "EstimatedSpeed": return 25; 
                case "HazMatCode": return 26; 
                case "Filler": return 27; 
				default: return -1;
            }
        }

		/// <summary>
		/// Zero-based start offsets. Each one equals the previous start plus the previous width, so
		/// changing a width means shifting every later start. Unknown indexes return 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0; 
                case 1: return 20; 
                case 2: return 23; 
                case 3: return 24; 
                case 4: return 26; 
                case 5: return 27; 
                case 6: return 29; 
                case 7: return 30; 
                case 8: return 33; 
                case 9: return 34; 
                case 10: return 35; 
                case 11: return 36; 
                case 12: return 37; 
                case 13: return 39; 
                case 14: return 41; 
                case 15: return 43; 
                case 16: return 45; 
                case 17: return 47; 
                case 18: return 49; 
                case 19: return 51; 
                case 20: return 55; 
                case 21: return 56; 
                case 22: return 58; 
                case 23: return 60; 
                case 24: return 62; 
                case 25: return 64; 
                case 26: return 67; 
                case 27: return 71; 
				default: return 0;
            }
        }

        /// <summary>
        /// Field widths, which must agree with the truncation limits in the property setters.
        /// Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20; 
                case 1: return 3; 
                case 2: return 1; 
                case 3: return 2; 
                case 4: return 1; 
                case 5: return 2; 
                case 6: return 1; 
                case 7: return 3; 
                case 8: return 1; 
                case 9: return 1; 
                case 10: return 1; 
                case 11: return 1; 
                case 12: return 2; 
                case 13: return 2; 
                case 14: return 2; 
                case 15: return 2; 
                case 16: return 2; 
                case 17: return 2; 
                case 18: return 2; 
                case 19: return 4; 
                case 20: return 1; 
                case 21: return 2; 
                case 22: return 2; 
                case 23: return 2; 
                case 24: return 2; 
                case 25: return 3; 
                case 26: return 4; 
                case 27: return 114; 
				default: return 0;
            }
        }

        /// <summary>
        /// Goes through the property getters, so the result is whatever the setters stored: padded
        /// or trimmed, depending on the mode at the time of assignment.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.CaseNumber;
                case 1: return this.UnitNumber;
                case 2: return this.UnitType;
                case 3: return this.NumberOfOccupants;
                case 4: return this.PublicProperty;
                case 5: return this.HazMatClassOLD;
                case 6: return this.Released;
                case 7: return this.InsuranceCode;
                case 8: return this.Over95InchesWide;
                case 9: return this.Over34FeetLong;
                case 10: return this.Overweight;
                case 11: return this.OverDimension;
                case 12: return this.Damage1;
                case 13: return this.Damage2;
                case 14: return this.Damage3;
                case 15: return this.Damage4;
                case 16: return this.Damage5;
                case 17: return this.VehicleAction;
                case 18: return this.SecondEvent;
                case 19: return this.VehicleType;
                case 20: return this.PedestrianLocation;
                case 21: return this.PedestrianAction;
                case 22: return this.factor1;
                case 23: return this.factor2;
                case 24: return this.direction;
                case 25: return this.EstimatedSpeed;
                case 26: return this.HazMatCode;
                case 27: return this.Filler;
				default: return string.Empty;
            }
        }

		/// <summary>
		/// Goes through the property setters, so truncation, padding or trimming applies. An
		/// unknown index matches no case and changes nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.CaseNumber = fieldValue; break;
                case 1: this.UnitNumber = fieldValue; break;
                case 2: this.UnitType = fieldValue; break;
                case 3: this.NumberOfOccupants = fieldValue; break;
                case 4: this.PublicProperty = fieldValue; break;
                case 5: this.HazMatClassOLD = fieldValue; break;
                case 6: this.Released = fieldValue; break;
                case 7: this.InsuranceCode = fieldValue; break;
                case 8: this.Over95InchesWide = fieldValue; break;
                case 9: this.Over34FeetLong = fieldValue; break;
                case 10: this.Overweight = fieldValue; break;
                case 11: this.OverDimension = fieldValue; break;
                case 12: this.Damage1 = fieldValue; break;
                case 13: this.Damage2 = fieldValue; break;
                case 14: this.Damage3 = fieldValue; break;
                case 15: this.Damage4 = fieldValue; break;
                case 16: this.Damage5 = fieldValue; break;
                case 17: this.VehicleAction = fieldValue; break;
                case 18: this.SecondEvent = fieldValue; break;
                case 19: this.VehicleType = fieldValue; break;
                case 20: this.PedestrianLocation = fieldValue; break;
                case 21: this.PedestrianAction = fieldValue; break;
                case 22: this.factor1 = fieldValue; break;
                case 23: this.factor2 = fieldValue; break;
                case 24: this.direction = fieldValue; break;
                case 25: this.EstimatedSpeed = fieldValue; break;
                case 26: this.HazMatCode = fieldValue; break;
                case 27: this.Filler = fieldValue; break;
            }
        }

		/// <summary>
		/// Sends an empty string to every setter. With AutoTrimFields off each field becomes spaces
		/// at its width, and with it on each becomes empty.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by serializing it and parsing the text into this instance. Any
		/// failure, or a null or differently named source, leaves every field empty.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the short type names, without namespaces. A same-named type
					// from another namespace gets past this check.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads tRecBuffer through reflection using this class's PropertyInfo. If
						// the source is not actually this type, GetValue throws, and the catch
						// below clears the record.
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
			catch
			{
				// Assigning an empty buffer makes the first GetField call fail and mark the end of
				// input, so all 28 fields receive empty strings.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion
		#endregion

		#region Private Methods
		/// <summary>
		/// Only called for values at or under the field's width, so PadRight never has to shorten
		/// anything. Trim removes spaces on both sides, so " X" becomes "X".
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
		#endregion

		#region Data Building Routines
		/// <summary>
		/// Accumulator shared by PrepAddToRecord, AddToRecord and GetRecord, in that order, within
		/// one tRecBuffer read.
		/// </summary>
		private	string _recordToBuild = string.Empty;
		
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// Zero or negative fieldLength appends the text unchanged. A positive value pads it but
		/// never truncates longer text.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}
		#endregion

		#region Data Deconstruction Routines
		/// <summary>
		/// The text being parsed, held between GetField calls during one tRecBuffer assignment.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// A one-based position of the next character to read. -1 (any value ≤ 0) means the input
		/// is used up, and later reads return empty.
		/// </summary>
		private short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// Position 1 matches zero-based offset 0, so next-minus-one always equals
			// tFieldStartPosition for the field about to be read.
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. Once the cursor is exhausted, or a slice
		/// overruns the text, the result is empty rather than an exception.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldToReturn = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain. The whole partial
						// field is then dropped by the catch, not returned shortened.
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
					
						// For example, with 30 characters the Released field ends at position 30,
						// the cursor moves to 31, and every later field comes back empty.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Takes the rest of the string and ends parsing.
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also catches a null record, where Substring throws NullReferenceException. The
				// catch stops all further reads.
				this._nextStartField = -1;
				return string.Empty;
			}

			return fieldToReturn;
		}
		#endregion

		#region Data Helper Routines
		/// <summary>
		/// Pads a short record up to smallestLength, then cuts it to that length. Longer records,
		/// or a non-positive smallestLength, pass through unchanged, so this never truncates.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = this._recordToBuild;
				}
			}
			else
			{
				// Reached when the record is already at least smallestLength. 185 characters built
				// from padded fields land here.
				recordToReturn = this._recordToBuild;
			}

			return recordToReturn;
		}
		#endregion
	}
}
