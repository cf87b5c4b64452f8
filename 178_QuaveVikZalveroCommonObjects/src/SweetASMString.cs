namespace QuaveVik.Zalvero.Common.Objects
{
	// SweetASMString - The Sweet Patient ASM record

	// Notes:
	// ~ This code has been automatically generated - DO NOT modify it!
	// ~ Container: general
	// ~ Generated: 2009/12/21 4:17:05 PM

	using System;

	[Serializable]
	public class SweetASMString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;

		// Fixed Length Instance Fields
		private short _fixedRecordLength = 87;
		private int _fieldCount = 41;

		// Define parsing and building fields
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		// 
		// RECORD FIELD DECLARATIONS
		// 

		// RecordType - Sweet Record Type
		private string _recordType = string.Empty;

		// InHouseUse - ASM - Reserved for in-house use
		private string _inHouseUse = string.Empty;

		// CallNumber - 
		private string _callNumber = string.Empty;

		// Leg - 
		private string _leg = string.Empty;

		// PatientRank - 
		private string _patientRank = string.Empty;

		// Future1 - 
		private string _future1 = string.Empty;

		// GCSEyes - 
		private string _gCSEyes = string.Empty;

		// GCSVerbal - 
		private string _gCSVerbal = string.Empty;

		// GCSMotor - 
		private string _gCSMotor = string.Empty;

		// Capillary - 
		private string _capillary = string.Empty;

		// SkinTemp - 
		private string _skinTemp = string.Empty;

		// SkinMoisture - 
		private string _skinMoisture = string.Empty;

		// SkinColor - 
		private string _skinColor = string.Empty;

		// LeftPupilNormalYN - 
		private string _leftPupilNormalYN = string.Empty;

		// LeftPupilConstrictedYN - 
		private string _leftPupilConstrictedYN = string.Empty;

		// LeftPupilDilatedYN - 
		private string _leftPupilDilatedYN = string.Empty;

		// LeftPupilReactiveYN - 
		private string _leftPupilReactiveYN = string.Empty;

		// LeftPupilNotReactiveYN - 
		private string _leftPupilNotReactiveYN = string.Empty;

		// RightPupilNormalYN - 
		private string _rightPupilNormalYN = string.Empty;

		// RightPupilConstrictedYN - 
		private string _rightPupilConstrictedYN = string.Empty;

		// RightPupilDilatedYN - 
		private string _rightPupilDilatedYN = string.Empty;

		// RightPupilReactiveYN - 
		private string _rightPupilReactiveYN = string.Empty;

		// RightPupilNotReactiveYN - 
		private string _rightPupilNotReactiveYN = string.Empty;

		// LungsLeftClearYN - 
		private string _lungsLeftClearYN = string.Empty;

		// LungsLeftRhonchiYN - 
		private string _lungsLeftRhonchiYN = string.Empty;

		// LungsLeftRalesYN - 
		private string _lungsLeftRalesYN = string.Empty;

		// LungsLeftWheezesYN - 
		private string _lungsLeftWheezesYN = string.Empty;

		// LungsLeftCrepitusYN - 
		private string _lungsLeftCrepitusYN = string.Empty;

		// LungsLeftDiminishedYN - 
		private string _lungsLeftDiminishedYN = string.Empty;

		// LungsLeftAbsentYN - 
		private string _lungsLeftAbsentYN = string.Empty;

		// LungsRightClearYN - 
		private string _lungsRightClearYN = string.Empty;

		// LungsRightRhonchiYN - 
		private string _lungsRightRhonchiYN = string.Empty;

		// LungsRightRalesYN - 
		private string _lungsRightRalesYN = string.Empty;

		// LungsRightWheezesYN - 
		private string _lungsRightWheezesYN = string.Empty;

		// LungsRightCrepitusYN - 
		private string _lungsRightCrepitusYN = string.Empty;

		// LungsRightDiminishedYN - 
		private string _lungsRightDiminishedYN = string.Empty;

		// LungsRightAbsentYN - 
		private string _lungsRightAbsentYN = string.Empty;

		// ECTActivityFreq - 
		private string _eCTActivityFreq = string.Empty;

		// ECTActivityFocus - 
		private string _eCTActivityFocus = string.Empty;

		// ECTActivityRegion - 
		private string _eCTActivityRegion = string.Empty;

		// Future2 - 
		private string _future2 = string.Empty;

		//** CONSTRUCTORS
		public SweetASMString()
		{
		}

		//** DEINITIALIZERS
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> if disposing.</param>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;

	#if DEBUG
						System.Diagnostics.Debug.WriteLine(this.GetType().Name + " instance disposed.");
	#endif
			}
		} // method Dispose

		//** OTHER PROPERTIES

		/// <summary>
		/// If false, fields not set will automatically be padded with spaces to the length of the field,
		/// but fields that contain too much data may cause subsequent fields to be placed in incorrect locations 
		/// when the format returns data formatted based on fixed record length. Default is True.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reinitialize the record to prevent errors applying / not applying
				// padding to strings.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// The number of fields contained in this string object.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// The minimum length (this may grow by the length of variable portion of the record) 
		/// of the fixed length portion of this record type's complete string output.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Contains a string of the contents of all fields of this fixed length record that is valid to display or transmit.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string returnValue = string.Empty;

				this.PrepAddToRecord();

				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Sweet Record Type
		/// </summary>
		public string RecordType
		{
			get
			{
				return _recordType;
			}
			set
			{
				if (value.Length > 3)
				{
					this._recordType = value.Substring(0, 3);
				}
				else
				{
					this._recordType = this.GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// ASM - Reserved for in-house use
		/// </summary>
		public string InHouseUse
		{
			get
			{
				return _inHouseUse;
			}
			set
			{
				if (value.Length > 1)
				{
					this._inHouseUse = value.Substring(0, 1);
				}
				else
				{
					this._inHouseUse = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string CallNumber
		{
			get
			{
				return _callNumber;
			}
			set
			{
				if (value.Length > 15)
				{
					this._callNumber = value.Substring(0, 15);
				}
				else
				{
					this._callNumber = this.GetAutoTrimmedField(value, 15);
				}
			}
		}

		public string Leg
		{
			get
			{
				return _leg;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leg = value.Substring(0, 1);
				}
				else
				{
					this._leg = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string PatientRank
		{
			get
			{
				return _patientRank;
			}
			set
			{
				if (value.Length > 1)
				{
					this._patientRank = value.Substring(0, 1);
				}
				else
				{
					this._patientRank = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Future1
		{
			get
			{
				return _future1;
			}
			set
			{
				if (value.Length > 11)
				{
					this._future1 = value.Substring(0, 11);
				}
				else
				{
					this._future1 = this.GetAutoTrimmedField(value, 11);
				}
			}
		}

		public string GCSEyes
		{
			get
			{
				return _gCSEyes;
			}
			set
			{
				if (value.Length > 2)
				{
					this._gCSEyes = value.Substring(0, 2);
				}
				else
				{
					this._gCSEyes = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string GCSVerbal
		{
			get
			{
				return _gCSVerbal;
			}
			set
			{
				if (value.Length > 2)
				{
					this._gCSVerbal = value.Substring(0, 2);
				}
				else
				{
					this._gCSVerbal = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string GCSMotor
		{
			get
			{
				return _gCSMotor;
			}
			set
			{
				if (value.Length > 2)
				{
					this._gCSMotor = value.Substring(0, 2);
				}
				else
				{
					this._gCSMotor = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Capillary
		{
			get
			{
				return _capillary;
			}
			set
			{
				if (value.Length > 2)
				{
					this._capillary = value.Substring(0, 2);
				}
				else
				{
					this._capillary = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SkinTemp
		{
			get
			{
				return _skinTemp;
			}
			set
			{
				if (value.Length > 2)
				{
					this._skinTemp = value.Substring(0, 2);
				}
				else
				{
					this._skinTemp = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SkinMoisture
		{
			get
			{
				return _skinMoisture;
			}
			set
			{
				if (value.Length > 2)
				{
					this._skinMoisture = value.Substring(0, 2);
				}
				else
				{
					this._skinMoisture = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SkinColor
		{
			get
			{
				return _skinColor;
			}
			set
			{
				if (value.Length > 2)
				{
					this._skinColor = value.Substring(0, 2);
				}
				else
				{
					this._skinColor = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LeftPupilNormalYN
		{
			get
			{
				return _leftPupilNormalYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leftPupilNormalYN = value.Substring(0, 1);
				}
				else
				{
					this._leftPupilNormalYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LeftPupilConstrictedYN
		{
			get
			{
				return _leftPupilConstrictedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leftPupilConstrictedYN = value.Substring(0, 1);
				}
				else
				{
					this._leftPupilConstrictedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LeftPupilDilatedYN
		{
			get
			{
				return _leftPupilDilatedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leftPupilDilatedYN = value.Substring(0, 1);
				}
				else
				{
					this._leftPupilDilatedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LeftPupilReactiveYN
		{
			get
			{
				return _leftPupilReactiveYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leftPupilReactiveYN = value.Substring(0, 1);
				}
				else
				{
					this._leftPupilReactiveYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LeftPupilNotReactiveYN
		{
			get
			{
				return _leftPupilNotReactiveYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._leftPupilNotReactiveYN = value.Substring(0, 1);
				}
				else
				{
					this._leftPupilNotReactiveYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RightPupilNormalYN
		{
			get
			{
				return _rightPupilNormalYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._rightPupilNormalYN = value.Substring(0, 1);
				}
				else
				{
					this._rightPupilNormalYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RightPupilConstrictedYN
		{
			get
			{
				return _rightPupilConstrictedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._rightPupilConstrictedYN = value.Substring(0, 1);
				}
				else
				{
					this._rightPupilConstrictedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RightPupilDilatedYN
		{
			get
			{
				return _rightPupilDilatedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._rightPupilDilatedYN = value.Substring(0, 1);
				}
				else
				{
					this._rightPupilDilatedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RightPupilReactiveYN
		{
			get
			{
				return _rightPupilReactiveYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._rightPupilReactiveYN = value.Substring(0, 1);
				}
				else
				{
					this._rightPupilReactiveYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RightPupilNotReactiveYN
		{
			get
			{
				return _rightPupilNotReactiveYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._rightPupilNotReactiveYN = value.Substring(0, 1);
				}
				else
				{
					this._rightPupilNotReactiveYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftClearYN
		{
			get
			{
				return _lungsLeftClearYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftClearYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftClearYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftRhonchiYN
		{
			get
			{
				return _lungsLeftRhonchiYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftRhonchiYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftRhonchiYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftRalesYN
		{
			get
			{
				return _lungsLeftRalesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftRalesYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftRalesYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftWheezesYN
		{
			get
			{
				return _lungsLeftWheezesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftWheezesYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftWheezesYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftCrepitusYN
		{
			get
			{
				return _lungsLeftCrepitusYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftCrepitusYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftCrepitusYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftDiminishedYN
		{
			get
			{
				return _lungsLeftDiminishedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftDiminishedYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftDiminishedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsLeftAbsentYN
		{
			get
			{
				return _lungsLeftAbsentYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsLeftAbsentYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsLeftAbsentYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightClearYN
		{
			get
			{
				return _lungsRightClearYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightClearYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightClearYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightRhonchiYN
		{
			get
			{
				return _lungsRightRhonchiYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightRhonchiYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightRhonchiYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightRalesYN
		{
			get
			{
				return _lungsRightRalesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightRalesYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightRalesYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightWheezesYN
		{
			get
			{
				return _lungsRightWheezesYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightWheezesYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightWheezesYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightCrepitusYN
		{
			get
			{
				return _lungsRightCrepitusYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightCrepitusYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightCrepitusYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightDiminishedYN
		{
			get
			{
				return _lungsRightDiminishedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightDiminishedYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightDiminishedYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LungsRightAbsentYN
		{
			get
			{
				return _lungsRightAbsentYN;
			}
			set
			{
				if (value.Length > 1)
				{
					this._lungsRightAbsentYN = value.Substring(0, 1);
				}
				else
				{
					this._lungsRightAbsentYN = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ECTActivityFreq
		{
			get
			{
				return _eCTActivityFreq;
			}
			set
			{
				if (value.Length > 2)
				{
					this._eCTActivityFreq = value.Substring(0, 2);
				}
				else
				{
					this._eCTActivityFreq = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string ECTActivityFocus
		{
			get
			{
				return _eCTActivityFocus;
			}
			set
			{
				if (value.Length > 2)
				{
					this._eCTActivityFocus = value.Substring(0, 2);
				}
				else
				{
					this._eCTActivityFocus = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string ECTActivityRegion
		{
			get
			{
				return _eCTActivityRegion;
			}
			set
			{
				if (value.Length > 2)
				{
					this._eCTActivityRegion = value.Substring(0, 2);
				}
				else
				{
					this._eCTActivityRegion = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Future2
		{
			get
			{
				return _future2;
			}
			set
			{
				if (value.Length > 11)
				{
					this._future2 = value.Substring(0, 11);
				}
				else
				{
					this._future2 = this.GetAutoTrimmedField(value, 11);
				}
			}
		}

		//** OTHER METHODS

		/// <summary>
		/// Return the name of the fieldNumber'th field of this ZalveroCommonObject.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{

				case 0:
					return "RecordType";
				case 1:
					return "InHouseUse";
				case 2:
					return "CallNumber";
				case 3:
					return "Leg";
				case 4:
					return "PatientRank";
				case 5:
					return "Future1";
				case 6:
					return "GCSEyes";
				case 7:
					return "GCSVerbal";
				case 8:
					return "GCSMotor";
				case 9:
					return "Capillary";
				case 10:
					return "SkinTemp";
				case 11:
					return "SkinMoisture";
				case 12:
					return "SkinColor";
				case 13:
					return "LeftPupilNormalYN";
				case 14:
					return "LeftPupilConstrictedYN";
				case 15:
					return "LeftPupilDilatedYN";
				case 16:
					return "LeftPupilReactiveYN";
				case 17:
					return "LeftPupilNotReactiveYN";
				case 18:
					return "RightPupilNormalYN";
				case 19:
					return "RightPupilConstrictedYN";
				case 20:
					return "RightPupilDilatedYN";
				case 21:
					return "RightPupilReactiveYN";
				case 22:
					return "RightPupilNotReactiveYN";
				case 23:
					return "LungsLeftClearYN";
				case 24:
					return "LungsLeftRhonchiYN";
				case 25:
					return "LungsLeftRalesYN";
				case 26:
					return "LungsLeftWheezesYN";
				case 27:
					return "LungsLeftCrepitusYN";
				case 28:
					return "LungsLeftDiminishedYN";
				case 29:
					return "LungsLeftAbsentYN";
				case 30:
					return "LungsRightClearYN";
				case 31:
					return "LungsRightRhonchiYN";
				case 32:
					return "LungsRightRalesYN";
				case 33:
					return "LungsRightWheezesYN";
				case 34:
					return "LungsRightCrepitusYN";
				case 35:
					return "LungsRightDiminishedYN";
				case 36:
					return "LungsRightAbsentYN";
				case 37:
					return "ECTActivityFreq";
				case 38:
					return "ECTActivityFocus";
				case 39:
					return "ECTActivityRegion";
				case 40:
					return "Future2";
			}

			return string.Empty;
		}

		/// <summary>
		/// Return the position of a field by name (using the variable) for this ZalveroCommonObject.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{

				case "RecordType":
					return 0;
				case "InHouseUse":
					return 1;
				case "CallNumber":
					return 2;
				case "Leg":
					return 3;
				case "PatientRank":
					return 4;
				case "Future1":
					return 5;
				case "GCSEyes":
					return 6;
				case "GCSVerbal":
					return 7;
				case "GCSMotor":
					return 8;
				case "Capillary":
					return 9;
				case "SkinTemp":
					return 10;
				case "SkinMoisture":
					return 11;
				case "SkinColor":
					return 12;
				case "LeftPupilNormalYN":
					return 13;
				case "LeftPupilConstrictedYN":
					return 14;
				case "LeftPupilDilatedYN":
					return 15;
				case "LeftPupilReactiveYN":
					return 16;
				case "LeftPupilNotReactiveYN":
					return 17;
				case "RightPupilNormalYN":
					return 18;
				case "RightPupilConstrictedYN":
					return 19;
				case "RightPupilDilatedYN":
					return 20;
				case "RightPupilReactiveYN":
					return 21;
				case "RightPupilNotReactiveYN":
					return 22;
				case "LungsLeftClearYN":
					return 23;
				case "LungsLeftRhonchiYN":
					return 24;
				case "LungsLeftRalesYN":
					return 25;
				case "LungsLeftWheezesYN":
					return 26;
				case "LungsLeftCrepitusYN":
					return 27;
				case "LungsLeftDiminishedYN":
					return 28;
				case "LungsLeftAbsentYN":
					return 29;
				case "LungsRightClearYN":
					return 30;
				case "LungsRightRhonchiYN":
					return 31;
				case "LungsRightRalesYN":
					return 32;
				case "LungsRightWheezesYN":
					return 33;
				case "LungsRightCrepitusYN":
					return 34;
				case "LungsRightDiminishedYN":
					return 35;
				case "LungsRightAbsentYN":
					return 36;
				case "ECTActivityFreq":
					return 37;
				case "ECTActivityFocus":
					return 38;
				case "ECTActivityRegion":
					return 39;
				case "Future2":
					return 40;
			}

			return -1;
		}

		/// <summary>
		/// Return the starting position of a field using its number (using the appropriate enumerated constant) 
		/// for this ZalveroCommonObject.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{

				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 19;
				case 4:
					return 20;
				case 5:
					return 21;
				case 6:
					return 32;
				case 7:
					return 34;
				case 8:
					return 36;
				case 9:
					return 38;
				case 10:
					return 40;
				case 11:
					return 42;
				case 12:
					return 44;
				case 13:
					return 46;
				case 14:
					return 47;
				case 15:
					return 48;
				case 16:
					return 49;
				case 17:
					return 50;
				case 18:
					return 51;
				case 19:
					return 52;
				case 20:
					return 53;
				case 21:
					return 54;
				case 22:
					return 55;
				case 23:
					return 56;
				case 24:
					return 57;
				case 25:
					return 58;
				case 26:
					return 59;
				case 27:
					return 60;
				case 28:
					return 61;
				case 29:
					return 62;
				case 30:
					return 63;
				case 31:
					return 64;
				case 32:
					return 65;
				case 33:
					return 66;
				case 34:
					return 67;
				case 35:
					return 68;
				case 36:
					return 69;
				case 37:
					return 70;
				case 38:
					return 72;
				case 39:
					return 74;
				case 40:
					return 76;
			}

			return 0;
		}

		/// <summary>
		/// Return length of a field using its number (using the appropriate enumerated constant) for this ZalveroCommonObject.
		/// If a value of -1 is returned for variable length records, the record should be parsed
		/// by reading the remainder of the record after the last fixed field, as this is where
		/// the definition insists the variable portion will be placed.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{

				case 0:
					return 3;
				case 1:
					return 1;
				case 2:
					return 15;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 11;
				case 6:
					return 2;
				case 7:
					return 2;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 2;
				case 11:
					return 2;
				case 12:
					return 2;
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
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 1;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 1;
				case 28:
					return 1;
				case 29:
					return 1;
				case 30:
					return 1;
				case 31:
					return 1;
				case 32:
					return 1;
				case 33:
					return 1;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 2;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					return 11;
			}

			return 0;
		}

		/// <summary>
		/// Return the contents of the fieldNumber'th field of this ZalveroCommonObject.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{

				case 0:
					return this.RecordType;
				case 1:
					return this.InHouseUse;
				case 2:
					return this.CallNumber;
				case 3:
					return this.Leg;
				case 4:
					return this.PatientRank;
				case 5:
					return this.Future1;
				case 6:
					return this.GCSEyes;
				case 7:
					return this.GCSVerbal;
				case 8:
					return this.GCSMotor;
				case 9:
					return this.Capillary;
				case 10:
					return this.SkinTemp;
				case 11:
					return this.SkinMoisture;
				case 12:
					return this.SkinColor;
				case 13:
					return this.LeftPupilNormalYN;
				case 14:
					return this.LeftPupilConstrictedYN;
				case 15:
					return this.LeftPupilDilatedYN;
				case 16:
					return this.LeftPupilReactiveYN;
				case 17:
					return this.LeftPupilNotReactiveYN;
				case 18:
					return this.RightPupilNormalYN;
				case 19:
					return this.RightPupilConstrictedYN;
				case 20:
					return this.RightPupilDilatedYN;
				case 21:
					return this.RightPupilReactiveYN;
				case 22:
					return this.RightPupilNotReactiveYN;
				case 23:
					return this.LungsLeftClearYN;
				case 24:
					return this.LungsLeftRhonchiYN;
				case 25:
					return this.LungsLeftRalesYN;
				case 26:
					return this.LungsLeftWheezesYN;
				case 27:
					return this.LungsLeftCrepitusYN;
				case 28:
					return this.LungsLeftDiminishedYN;
				case 29:
					return this.LungsLeftAbsentYN;
				case 30:
					return this.LungsRightClearYN;
				case 31:
					return this.LungsRightRhonchiYN;
				case 32:
					return this.LungsRightRalesYN;
				case 33:
					return this.LungsRightWheezesYN;
				case 34:
					return this.LungsRightCrepitusYN;
				case 35:
					return this.LungsRightDiminishedYN;
				case 36:
					return this.LungsRightAbsentYN;
				case 37:
					return this.ECTActivityFreq;
				case 38:
					return this.ECTActivityFocus;
				case 39:
					return this.ECTActivityRegion;
				case 40:
					return this.Future2;
			}

			return string.Empty;
		}

		/// <summary>
		/// Set the value of the fieldNumber'th field of this ZalveroCommonObject.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{

				case 0:
					this.RecordType = fieldValue;
					break;
				case 1:
					this.InHouseUse = fieldValue;
					break;
				case 2:
					this.CallNumber = fieldValue;
					break;
				case 3:
					this.Leg = fieldValue;
					break;
				case 4:
					this.PatientRank = fieldValue;
					break;
				case 5:
					this.Future1 = fieldValue;
					break;
				case 6:
					this.GCSEyes = fieldValue;
					break;
				case 7:
					this.GCSVerbal = fieldValue;
					break;
				case 8:
					this.GCSMotor = fieldValue;
					break;
				case 9:
					this.Capillary = fieldValue;
					break;
				case 10:
					this.SkinTemp = fieldValue;
					break;
				case 11:
					this.SkinMoisture = fieldValue;
					break;
				case 12:
					this.SkinColor = fieldValue;
					break;
				case 13:
					this.LeftPupilNormalYN = fieldValue;
					break;
				case 14:
					this.LeftPupilConstrictedYN = fieldValue;
					break;
				case 15:
					this.LeftPupilDilatedYN = fieldValue;
					break;
				case 16:
					this.LeftPupilReactiveYN = fieldValue;
					break;
				case 17:
					this.LeftPupilNotReactiveYN = fieldValue;
					break;
				case 18:
					this.RightPupilNormalYN = fieldValue;
					break;
				case 19:
					this.RightPupilConstrictedYN = fieldValue;
					break;
				case 20:
					this.RightPupilDilatedYN = fieldValue;
					break;
				case 21:
					this.RightPupilReactiveYN = fieldValue;
					break;
				case 22:
					this.RightPupilNotReactiveYN = fieldValue;
					break;
				case 23:
					this.LungsLeftClearYN = fieldValue;
					break;
				case 24:
					this.LungsLeftRhonchiYN = fieldValue;
					break;
				case 25:
					this.LungsLeftRalesYN = fieldValue;
					break;
				case 26:
					this.LungsLeftWheezesYN = fieldValue;
					break;
				case 27:
					this.LungsLeftCrepitusYN = fieldValue;
					break;
				case 28:
					this.LungsLeftDiminishedYN = fieldValue;
					break;
				case 29:
					this.LungsLeftAbsentYN = fieldValue;
					break;
				case 30:
					this.LungsRightClearYN = fieldValue;
					break;
				case 31:
					this.LungsRightRhonchiYN = fieldValue;
					break;
				case 32:
					this.LungsRightRalesYN = fieldValue;
					break;
				case 33:
					this.LungsRightWheezesYN = fieldValue;
					break;
				case 34:
					this.LungsRightCrepitusYN = fieldValue;
					break;
				case 35:
					this.LungsRightDiminishedYN = fieldValue;
					break;
				case 36:
					this.LungsRightAbsentYN = fieldValue;
					break;
				case 37:
					this.ECTActivityFreq = fieldValue;
					break;
				case 38:
					this.ECTActivityFocus = fieldValue;
					break;
				case 39:
					this.ECTActivityRegion = fieldValue;
					break;
				case 40:
					this.Future2 = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Empty the contents of all fields of this ZalveroCommonObject.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Fully replace the contents of this ZalveroCommonObject via cloning from 
		/// a provided Object. This provided Object must also be an ZalveroCommon Object of exactly the same Type,
		/// otherwise the contents will be cleared.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == GetType().Name)	// copy the object only if the types match
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				}
				else
					tRecBuffer = string.Empty;
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// If AutoTrimFields is set, returns the Trim'ed field value. Otherwise, returns it padded 
		/// to be the length of fieldLength.
		/// </summary>
		/// <param name="fieldValue">The value to return.</param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this.AutoTrimFields == true)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Function used to clear the string used when tRecBuffer is called.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Appends the contents of the field to the record being built.
		/// </summary>
		/// <param name="field">String that is only the width of the field.</param>
		/// <param name="fieldLength">Static length of the field, or -1 if a variable length.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		/// <summary>
		/// Splits the string into a temporary string to be read in 
		/// by subsequent calls to GetField. If the string is a different length than expected,
		/// methods consuming this information do not consistently handle data as of September 2nd 2008,
		/// so fields may not be parsed properly.
		/// </summary>
		/// <param name="entireRecord">String representation of entire fixed length portion of the record.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the contents of the field. If all fields have been consumed, returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue;

			returnValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returnValue;
		}

		/// <summary>
		/// Gets the complete record as it will be transmitted.
		/// </summary>
		/// <param name="smallestLength">This is the length at least 1 less than the expected length for the 
		/// full size of the record.</param>
		private string GetRecord(short smallestLength)
		{
			string returnValue;

			returnValue = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
#if DEBUG
					System.Diagnostics.Debug.WriteLine("SweetASM.tRecBuffer under length");
#endif
			if (smallestLength > 0)
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					returnValue = _recordToBuild;
			}
			else
			{
				returnValue = _recordToBuild;
			}

			return returnValue;
		}
	}
}
