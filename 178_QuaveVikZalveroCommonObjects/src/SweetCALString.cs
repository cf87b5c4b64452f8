/*
 * Holds one fixed-width record of 728 characters split into 79 text fields, and lets callers read
 * and write it either one field at a time or as a whole string through tRecBuffer. Each property
 * setter cuts a value that is too long down to its field width. Any other value is padded with
 * spaces, or trimmed when AutoTrimFields is on, so no stored value is ever wider than its field. A
 * set of switches keyed by index 0 to 78 maps each position to a name, width, offset and property.
 * tRecBuffer walks those indexes in order to join the fields into the record or split the record
 * back into fields. Building and splitting both keep their progress in scratch fields on the
 * instance, so each pass must finish before another starts on the same object.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The fixed offsets of the record hold only because every stored value is at most its field's
	/// width. The setters enforce this, and tRecBuffer relies on it. Serialization covers every
	/// instance field, including the scratch fields used while building or splitting a record.
	/// </summary>
	[Serializable()]
	public class SweetCALString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set once by Dispose. No member reads it back, so the properties and tRecBuffer keep
		/// working after Dispose.
		/// </summary>
		private bool _disposed = false;
		/// <summary>
		/// 728 is the sum of the 79 widths in tFieldLength: the last field starts at 717 and is 11
		/// wide. GetRecord pads any shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 728;
		/// <summary>
		/// Matches the 79 cases, 0 to 78, handled by every index switch. The loops in tClearRec and
		/// tRecBuffer run from 0 to this count minus one.
		/// </summary>
		private int _fieldCount = 79;

		/// <summary>
		/// False by default, so new values are padded with spaces to their width unless a caller
		/// turns trimming on.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// The backing fields start empty rather than padded. A fresh instance therefore returns
		/// empty strings from its properties, while tRecBuffer still emits 728 spaces because it
		/// pads each value on the way out.
		/// </summary>
		private string _recordType = string.Empty;
		private string _inHouseUse = string.Empty;
		private string _callNumber = string.Empty;
		private string _leg = string.Empty;
		private string _patientRank = string.Empty;
		private string _typeOfCallID = string.Empty;
		private string _future2 = string.Empty;
		private string _patientNumber = string.Empty;
		private string _callDate = string.Empty;
		private string _future3 = string.Empty;
		private string _dateTimeEntered = string.Empty;
		private string _companyID = string.Empty;
		private string _currentPayorID = string.Empty;
		private string _incidentNumber = string.Empty;
		private string _membershipStatus = string.Empty;
		private string _scheduleID = string.Empty;
		private string _eventID = string.Empty;
		private string _callerID = string.Empty;
		private string _dispatchUrgencyID = string.Empty;
		private string _pickupLocationID = string.Empty;
		private string _pickupAddress1 = string.Empty;
		private string _pickupAddress2 = string.Empty;
		private string _pickupCityID = string.Empty;
		private string _pickupCityExt = string.Empty;
		private string _pickupCity = string.Empty;
		private string _pickupState = string.Empty;
		private string _pickupZIPCode = string.Empty;
		private string _pickupDescription = string.Empty;
		private string _pickupZoneID = string.Empty;
		private string _transportUrgencyId = string.Empty;
		private string _dropoffLocationID = string.Empty;
		private string _dropoffAddress1 = string.Empty;
		private string _dropoffAddress2 = string.Empty;
		private string _dropoffCityID = string.Empty;
		private string _dropoffCityExt = string.Empty;
		private string _dropoffCity = string.Empty;
		private string _dropoffState = string.Empty;
		private string _dropoffZipCode = string.Empty;
		private string _dropoffDescription = string.Empty;
		private string _dropoffZoneID = string.Empty;
		private string _dischargedFromDYN = string.Empty;
		private string _outpatientOnlyYN = string.Empty;
		private string _billAsEmergencyYN = string.Empty;
		private string _admittedToAYN = string.Empty;
		private string _unitID = string.Empty;
		private string _levelOfCareID = string.Empty;
		private string _odometerStarting = string.Empty;
		private string _odometerPickupPatient = string.Empty;
		private string _odometerDropoffPatient = string.Empty;
		private string _odometerEnding = string.Empty;
		private string _hourMeterStarting = string.Empty;
		private string _hourMeterEnding = string.Empty;
		private string _acceptAssign = string.Empty;
		private string _acceptAssignDefaultYN = string.Empty;
		private string _primaryPayorID = string.Empty;
		private string _signSourceDate = string.Empty;
		private string _signSource = string.Empty;
		private string _signSourcePayorMedicareYN = string.Empty;
		private string _signSourcePayorMedicaidYN = string.Empty;
		private string _signSourcePayorInsurYN = string.Empty;
		private string _employmentRelated = string.Empty;
		private string _accidentIndicator = string.Empty;
		private string _accidentdate = string.Empty;
		private string _placeOfService = string.Empty;
		private string _placeOfServiceAlternate = string.Empty;
		private string _typeOfService = string.Empty;
		private string _secondModifier = string.Empty;
		private string _ordRefDocID = string.Empty;
		private string _ordRefDocLastName = string.Empty;
		private string _ordRefDocFirstName = string.Empty;
		private string _ordRefDocMiddleInitial = string.Empty;
		private string _ordRedDocUPIN = string.Empty;
		private string _incidentNumberAlternate = string.Empty;
		private string _traumaCauseIndicator = string.Empty;
		private string _agingDate = string.Empty;
		private string _timePayAmount = string.Empty;
		private string _originalScheduleID = string.Empty;
		private string _assignedToUserID = string.Empty;
		private string _future4 = string.Empty;

		public SweetCALString() { }

		///<summary>
		///		Legacy method included because all common objects must implement it to be recognized by the legacy transport class.
		///</summary>
		public void Dispose()
		{
			// Runs the cleanup path with disposing set to true, then tells the runtime to skip
			// finalization of this instance.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only flips _disposed on the first call. The disposing argument is not read, and later
		/// calls do nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}
		
		// >> BEGIN CODESMITH
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must change before the round trip below, so that the re-parse applies
                // the new mode.
                _autoTrimFields = value;
                // Round-trips the whole record. The getter joins the current values into a
                // 728-character string, then the setter re-parses it and passes every field back
                // through its property setter, which now applies the new trim mode. For example, a
                // CallNumber holding "123" becomes "123" plus 12 spaces when trimming is switched
                // off, and turns back into "123" when it is switched on.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Field 0, at offsets 0 to 2 (width 3).
        /// </summary>
        public string RecordType
        {
                get
                {
                    return _recordType;
                }
                set
                {
                    // Every setter in this region follows this pattern. A value longer than the
                    // width is cut to its first characters with no trim or pad, and any other
                    // value goes through GetAutoTrimmedField. A null value throws
                    // NullReferenceException at the Length check. With trimming on, "ABCD" becomes
                    // "ABC", but " AB " (length 4) becomes " AB" and keeps its leading space,
                    // because the cut happens before any trim.
                    if (value.Length > 3)
                    {
                        _recordType = value.Substring(0, 3);
                    }
                    else
                    {
                        // Reached for values of length 3 or less. With trimming off, "A" is stored
                        // as "A" plus two spaces; with trimming on, " A " is stored as "A".
                        _recordType = GetAutoTrimmedField(value, 3);
                    }
                }

        }
        /// <summary>
        /// Field 1, the single character at offset 3. A longer value keeps only its first
        /// character.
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
                        _inHouseUse = value.Substring(0, 1);
                    }
                    else
                    {
                        _inHouseUse = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 2, at offsets 4 to 18 (width 15). With trimming off, "123" is stored as "123"
        /// followed by 12 spaces.
        /// </summary>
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
                        _callNumber = value.Substring(0, 15);
                    }
                    else
                    {
                        _callNumber = GetAutoTrimmedField(value, 15);
                    }
                }

        }
        /// <summary>
        /// Field 3, the single character at offset 19.
        /// </summary>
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
                        _leg = value.Substring(0, 1);
                    }
                    else
                    {
                        _leg = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 4, the single character at offset 20. With trimming off, an empty value is stored
        /// as one space.
        /// </summary>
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
                        _patientRank = value.Substring(0, 1);
                    }
                    else
                    {
                        _patientRank = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 5, at offsets 21 to 24 (width 4).
        /// </summary>
        public string TypeOfCallID
        {
                get
                {
                    return _typeOfCallID;
                }
                set
                {
                    if (value.Length > 4)
                    {
                        _typeOfCallID = value.Substring(0, 4);
                    }
                    else
                    {
                        _typeOfCallID = GetAutoTrimmedField(value, 4);
                    }
                }

        }
        /// <summary>
        /// Field 6, at offsets 25 to 31 (width 7).
        /// </summary>
        public string Future2
        {
                get
                {
                    return _future2;
                }
                set
                {
                    if (value.Length > 7)
                    {
                        _future2 = value.Substring(0, 7);
                    }
                    else
                    {
                        _future2 = GetAutoTrimmedField(value, 7);
                    }
                }

        }
        /// <summary>
        /// Field 7, at offsets 32 to 42 (width 11).
        /// </summary>
        public string PatientNumber
        {
                get
                {
                    return _patientNumber;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _patientNumber = value.Substring(0, 11);
                    }
                    else
                    {
                        _patientNumber = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 8, at offsets 43 to 50 (width 8). The text is stored as given, with no date
        /// parsing or format check.
        /// </summary>
        public string CallDate
        {
                get
                {
                    return _callDate;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _callDate = value.Substring(0, 8);
                    }
                    else
                    {
                        _callDate = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 9, at offsets 51 to 56 (width 6).
        /// </summary>
        public string Future3
        {
                get
                {
                    return _future3;
                }
                set
                {
                    if (value.Length > 6)
                    {
                        _future3 = value.Substring(0, 6);
                    }
                    else
                    {
                        _future3 = GetAutoTrimmedField(value, 6);
                    }
                }

        }
        /// <summary>
        /// Field 10, at offsets 57 to 70 (width 14). A longer string is cut after 14 characters,
        /// not reformatted.
        /// </summary>
        public string DateTimeEntered
        {
                get
                {
                    return _dateTimeEntered;
                }
                set
                {
                    if (value.Length > 14)
                    {
                        _dateTimeEntered = value.Substring(0, 14);
                    }
                    else
                    {
                        _dateTimeEntered = GetAutoTrimmedField(value, 14);
                    }
                }

        }
        /// <summary>
        /// Field 11, at offsets 71 to 81 (width 11).
        /// </summary>
        public string CompanyID
        {
                get
                {
                    return _companyID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _companyID = value.Substring(0, 11);
                    }
                    else
                    {
                        _companyID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 12, at offsets 82 to 92 (width 11).
        /// </summary>
        public string CurrentPayorID
        {
                get
                {
                    return _currentPayorID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _currentPayorID = value.Substring(0, 11);
                    }
                    else
                    {
                        _currentPayorID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 13, at offsets 93 to 107 (width 15).
        /// </summary>
        public string IncidentNumber
        {
                get
                {
                    return _incidentNumber;
                }
                set
                {
                    if (value.Length > 15)
                    {
                        _incidentNumber = value.Substring(0, 15);
                    }
                    else
                    {
                        _incidentNumber = GetAutoTrimmedField(value, 15);
                    }
                }

        }
        /// <summary>
        /// Field 14, at offsets 108 to 109 (width 2).
        /// </summary>
        public string MembershipStatus
        {
                get
                {
                    return _membershipStatus;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _membershipStatus = value.Substring(0, 2);
                    }
                    else
                    {
                        _membershipStatus = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 15, at offsets 110 to 120 (width 11).
        /// </summary>
        public string ScheduleID
        {
                get
                {
                    return _scheduleID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _scheduleID = value.Substring(0, 11);
                    }
                    else
                    {
                        _scheduleID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 16, at offsets 121 to 131 (width 11).
        /// </summary>
        public string EventID
        {
                get
                {
                    return _eventID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _eventID = value.Substring(0, 11);
                    }
                    else
                    {
                        _eventID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 17, at offsets 132 to 142 (width 11).
        /// </summary>
        public string CallerID
        {
                get
                {
                    return _callerID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _callerID = value.Substring(0, 11);
                    }
                    else
                    {
                        _callerID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 18, at offsets 143 to 153 (width 11).
        /// </summary>
        public string DispatchUrgencyID
        {
                get
                {
                    return _dispatchUrgencyID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _dispatchUrgencyID = value.Substring(0, 11);
                    }
                    else
                    {
                        _dispatchUrgencyID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 19, at offsets 154 to 164 (width 11).
        /// </summary>
        public string PickupLocationID
        {
                get
                {
                    return _pickupLocationID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _pickupLocationID = value.Substring(0, 11);
                    }
                    else
                    {
                        _pickupLocationID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 20, at offsets 165 to 194 (width 30). A 35-character line keeps its first 30
        /// characters and loses the last 5.
        /// </summary>
        public string PickupAddress1
        {
                get
                {
                    return _pickupAddress1;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _pickupAddress1 = value.Substring(0, 30);
                    }
                    else
                    {
                        _pickupAddress1 = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 21, at offsets 195 to 224 (width 30).
        /// </summary>
        public string PickupAddress2
        {
                get
                {
                    return _pickupAddress2;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _pickupAddress2 = value.Substring(0, 30);
                    }
                    else
                    {
                        _pickupAddress2 = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 22, at offsets 225 to 235 (width 11).
        /// </summary>
        public string PickupCityID
        {
                get
                {
                    return _pickupCityID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _pickupCityID = value.Substring(0, 11);
                    }
                    else
                    {
                        _pickupCityID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 23, at offsets 236 to 239 (width 4).
        /// </summary>
        public string PickupCityExt
        {
                get
                {
                    return _pickupCityExt;
                }
                set
                {
                    if (value.Length > 4)
                    {
                        _pickupCityExt = value.Substring(0, 4);
                    }
                    else
                    {
                        _pickupCityExt = GetAutoTrimmedField(value, 4);
                    }
                }

        }
        /// <summary>
        /// Field 24, at offsets 240 to 269 (width 30).
        /// </summary>
        public string PickupCity
        {
                get
                {
                    return _pickupCity;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _pickupCity = value.Substring(0, 30);
                    }
                    else
                    {
                        _pickupCity = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 25, at offsets 270 to 271 (width 2).
        /// </summary>
        public string PickupState
        {
                get
                {
                    return _pickupState;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _pickupState = value.Substring(0, 2);
                    }
                    else
                    {
                        _pickupState = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 26, at offsets 272 to 276 (width 5). A 10-character value such as five digits, a
        /// hyphen and four digits keeps only its first 5 characters.
        /// </summary>
        public string PickupZIPCode
        {
                get
                {
                    return _pickupZIPCode;
                }
                set
                {
                    if (value.Length > 5)
                    {
                        _pickupZIPCode = value.Substring(0, 5);
                    }
                    else
                    {
                        _pickupZIPCode = GetAutoTrimmedField(value, 5);
                    }
                }

        }
        /// <summary>
        /// Field 27, at offsets 277 to 306 (width 30).
        /// </summary>
        public string PickupDescription
        {
                get
                {
                    return _pickupDescription;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _pickupDescription = value.Substring(0, 30);
                    }
                    else
                    {
                        _pickupDescription = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 28, at offsets 307 to 317 (width 11).
        /// </summary>
        public string PickupZoneID
        {
                get
                {
                    return _pickupZoneID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _pickupZoneID = value.Substring(0, 11);
                    }
                    else
                    {
                        _pickupZoneID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 29, at offsets 318 to 328 (width 11).
        /// </summary>
        public string TransportUrgencyId
        {
                get
                {
                    return _transportUrgencyId;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _transportUrgencyId = value.Substring(0, 11);
                    }
                    else
                    {
                        _transportUrgencyId = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 30, at offsets 329 to 339 (width 11).
        /// </summary>
        public string DropoffLocationID
        {
                get
                {
                    return _dropoffLocationID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _dropoffLocationID = value.Substring(0, 11);
                    }
                    else
                    {
                        _dropoffLocationID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 31, at offsets 340 to 369 (width 30).
        /// </summary>
        public string DropoffAddress1
        {
                get
                {
                    return _dropoffAddress1;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _dropoffAddress1 = value.Substring(0, 30);
                    }
                    else
                    {
                        _dropoffAddress1 = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 32, at offsets 370 to 399 (width 30).
        /// </summary>
        public string DropoffAddress2
        {
                get
                {
                    return _dropoffAddress2;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _dropoffAddress2 = value.Substring(0, 30);
                    }
                    else
                    {
                        _dropoffAddress2 = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 33, at offsets 400 to 410 (width 11).
        /// </summary>
        public string DropoffCityID
        {
                get
                {
                    return _dropoffCityID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _dropoffCityID = value.Substring(0, 11);
                    }
                    else
                    {
                        _dropoffCityID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 34, at offsets 411 to 414 (width 4).
        /// </summary>
        public string DropoffCityExt
        {
                get
                {
                    return _dropoffCityExt;
                }
                set
                {
                    if (value.Length > 4)
                    {
                        _dropoffCityExt = value.Substring(0, 4);
                    }
                    else
                    {
                        _dropoffCityExt = GetAutoTrimmedField(value, 4);
                    }
                }

        }
        /// <summary>
        /// Field 35, at offsets 415 to 444 (width 30).
        /// </summary>
        public string DropoffCity
        {
                get
                {
                    return _dropoffCity;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _dropoffCity = value.Substring(0, 30);
                    }
                    else
                    {
                        _dropoffCity = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 36, at offsets 445 to 446 (width 2).
        /// </summary>
        public string DropoffState
        {
                get
                {
                    return _dropoffState;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _dropoffState = value.Substring(0, 2);
                    }
                    else
                    {
                        _dropoffState = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 37, at offsets 447 to 451 (width 5).
        /// </summary>
        public string DropoffZipCode
        {
                get
                {
                    return _dropoffZipCode;
                }
                set
                {
                    if (value.Length > 5)
                    {
                        _dropoffZipCode = value.Substring(0, 5);
                    }
                    else
                    {
                        _dropoffZipCode = GetAutoTrimmedField(value, 5);
                    }
                }

        }
        /// <summary>
        /// Field 38, at offsets 452 to 481 (width 30).
        /// </summary>
        public string DropoffDescription
        {
                get
                {
                    return _dropoffDescription;
                }
                set
                {
                    if (value.Length > 30)
                    {
                        _dropoffDescription = value.Substring(0, 30);
                    }
                    else
                    {
                        _dropoffDescription = GetAutoTrimmedField(value, 30);
                    }
                }

        }
        /// <summary>
        /// Field 39, at offsets 482 to 492 (width 11).
        /// </summary>
        public string DropoffZoneID
        {
                get
                {
                    return _dropoffZoneID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _dropoffZoneID = value.Substring(0, 11);
                    }
                    else
                    {
                        _dropoffZoneID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 40, the single character at offset 493. A value such as "YES" is stored as "Y".
        /// </summary>
        public string DischargedFromDYN
        {
                get
                {
                    return _dischargedFromDYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _dischargedFromDYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _dischargedFromDYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 41, the single character at offset 494.
        /// </summary>
        public string OutpatientOnlyYN
        {
                get
                {
                    return _outpatientOnlyYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _outpatientOnlyYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _outpatientOnlyYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 42, the single character at offset 495.
        /// </summary>
        public string BillAsEmergencyYN
        {
                get
                {
                    return _billAsEmergencyYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _billAsEmergencyYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _billAsEmergencyYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 43, the single character at offset 496.
        /// </summary>
        public string AdmittedToAYN
        {
                get
                {
                    return _admittedToAYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _admittedToAYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _admittedToAYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 44, at offsets 497 to 507 (width 11).
        /// </summary>
        public string UnitID
        {
                get
                {
                    return _unitID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _unitID = value.Substring(0, 11);
                    }
                    else
                    {
                        _unitID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 45, at offsets 508 to 518 (width 11).
        /// </summary>
        public string LevelOfCareID
        {
                get
                {
                    return _levelOfCareID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _levelOfCareID = value.Substring(0, 11);
                    }
                    else
                    {
                        _levelOfCareID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 46, at offsets 519 to 526 (width 8). Numbers are kept as text, so "123456.7" (8
        /// characters) fits exactly and a ninth character would be dropped.
        /// </summary>
        public string OdometerStarting
        {
                get
                {
                    return _odometerStarting;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _odometerStarting = value.Substring(0, 8);
                    }
                    else
                    {
                        _odometerStarting = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 47, at offsets 527 to 534 (width 8).
        /// </summary>
        public string OdometerPickupPatient
        {
                get
                {
                    return _odometerPickupPatient;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _odometerPickupPatient = value.Substring(0, 8);
                    }
                    else
                    {
                        _odometerPickupPatient = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 48, at offsets 535 to 542 (width 8).
        /// </summary>
        public string OdometerDropoffPatient
        {
                get
                {
                    return _odometerDropoffPatient;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _odometerDropoffPatient = value.Substring(0, 8);
                    }
                    else
                    {
                        _odometerDropoffPatient = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 49, at offsets 543 to 550 (width 8).
        /// </summary>
        public string OdometerEnding
        {
                get
                {
                    return _odometerEnding;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _odometerEnding = value.Substring(0, 8);
                    }
                    else
                    {
                        _odometerEnding = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 50, at offsets 551 to 553 (width 3).
        /// </summary>
        public string HourMeterStarting
        {
                get
                {
                    return _hourMeterStarting;
                }
                set
                {
                    if (value.Length > 3)
                    {
                        _hourMeterStarting = value.Substring(0, 3);
                    }
                    else
                    {
                        _hourMeterStarting = GetAutoTrimmedField(value, 3);
                    }
                }

        }
        /// <summary>
        /// Field 51, at offsets 554 to 556 (width 3).
        /// </summary>
        public string HourMeterEnding
        {
                get
                {
                    return _hourMeterEnding;
                }
                set
                {
                    if (value.Length > 3)
                    {
                        _hourMeterEnding = value.Substring(0, 3);
                    }
                    else
                    {
                        _hourMeterEnding = GetAutoTrimmedField(value, 3);
                    }
                }

        }
        /// <summary>
        /// Field 52, at offsets 557 to 558 (width 2).
        /// </summary>
        public string AcceptAssign
        {
                get
                {
                    return _acceptAssign;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _acceptAssign = value.Substring(0, 2);
                    }
                    else
                    {
                        _acceptAssign = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 53, the single character at offset 559.
        /// </summary>
        public string AcceptAssignDefaultYN
        {
                get
                {
                    return _acceptAssignDefaultYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _acceptAssignDefaultYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _acceptAssignDefaultYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 54, at offsets 560 to 570 (width 11).
        /// </summary>
        public string PrimaryPayorID
        {
                get
                {
                    return _primaryPayorID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _primaryPayorID = value.Substring(0, 11);
                    }
                    else
                    {
                        _primaryPayorID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 55, at offsets 571 to 578 (width 8).
        /// </summary>
        public string SignSourceDate
        {
                get
                {
                    return _signSourceDate;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _signSourceDate = value.Substring(0, 8);
                    }
                    else
                    {
                        _signSourceDate = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 56, at offsets 579 to 580 (width 2).
        /// </summary>
        public string SignSource
        {
                get
                {
                    return _signSource;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _signSource = value.Substring(0, 2);
                    }
                    else
                    {
                        _signSource = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 57, the single character at offset 581.
        /// </summary>
        public string SignSourcePayorMedicareYN
        {
                get
                {
                    return _signSourcePayorMedicareYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _signSourcePayorMedicareYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _signSourcePayorMedicareYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 58, the single character at offset 582.
        /// </summary>
        public string SignSourcePayorMedicaidYN
        {
                get
                {
                    return _signSourcePayorMedicaidYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _signSourcePayorMedicaidYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _signSourcePayorMedicaidYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 59, the single character at offset 583.
        /// </summary>
        public string SignSourcePayorInsurYN
        {
                get
                {
                    return _signSourcePayorInsurYN;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _signSourcePayorInsurYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _signSourcePayorInsurYN = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 60, at offsets 584 to 585 (width 2).
        /// </summary>
        public string EmploymentRelated
        {
                get
                {
                    return _employmentRelated;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _employmentRelated = value.Substring(0, 2);
                    }
                    else
                    {
                        _employmentRelated = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 61, at offsets 586 to 587 (width 2).
        /// </summary>
        public string AccidentIndicator
        {
                get
                {
                    return _accidentIndicator;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _accidentIndicator = value.Substring(0, 2);
                    }
                    else
                    {
                        _accidentIndicator = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 62, at offsets 588 to 595 (width 8). The lowercase d in the name is spelled the
        /// same way in tFieldName and tFieldByName, so lookups must use it as written.
        /// </summary>
        public string Accidentdate
        {
                get
                {
                    return _accidentdate;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _accidentdate = value.Substring(0, 8);
                    }
                    else
                    {
                        _accidentdate = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 63, at offsets 596 to 598 (width 3).
        /// </summary>
        public string PlaceOfService
        {
                get
                {
                    return _placeOfService;
                }
                set
                {
                    if (value.Length > 3)
                    {
                        _placeOfService = value.Substring(0, 3);
                    }
                    else
                    {
                        _placeOfService = GetAutoTrimmedField(value, 3);
                    }
                }

        }
        /// <summary>
        /// Field 64, at offsets 599 to 601 (width 3).
        /// </summary>
        public string PlaceOfServiceAlternate
        {
                get
                {
                    return _placeOfServiceAlternate;
                }
                set
                {
                    if (value.Length > 3)
                    {
                        _placeOfServiceAlternate = value.Substring(0, 3);
                    }
                    else
                    {
                        _placeOfServiceAlternate = GetAutoTrimmedField(value, 3);
                    }
                }

        }
        /// <summary>
        /// Field 65, at offsets 602 to 603 (width 2).
        /// </summary>
        public string TypeOfService
        {
                get
                {
                    return _typeOfService;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _typeOfService = value.Substring(0, 2);
                    }
                    else
                    {
                        _typeOfService = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 66, at offsets 604 to 605 (width 2).
        /// </summary>
        public string SecondModifier
        {
                get
                {
                    return _secondModifier;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _secondModifier = value.Substring(0, 2);
                    }
                    else
                    {
                        _secondModifier = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 67, at offsets 606 to 616 (width 11).
        /// </summary>
        public string OrdRefDocID
        {
                get
                {
                    return _ordRefDocID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _ordRefDocID = value.Substring(0, 11);
                    }
                    else
                    {
                        _ordRefDocID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 68, at offsets 617 to 636 (width 20).
        /// </summary>
        public string OrdRefDocLastName
        {
                get
                {
                    return _ordRefDocLastName;
                }
                set
                {
                    if (value.Length > 20)
                    {
                        _ordRefDocLastName = value.Substring(0, 20);
                    }
                    else
                    {
                        _ordRefDocLastName = GetAutoTrimmedField(value, 20);
                    }
                }

        }
        /// <summary>
        /// Field 69, at offsets 637 to 651 (width 15).
        /// </summary>
        public string OrdRefDocFirstName
        {
                get
                {
                    return _ordRefDocFirstName;
                }
                set
                {
                    if (value.Length > 15)
                    {
                        _ordRefDocFirstName = value.Substring(0, 15);
                    }
                    else
                    {
                        _ordRefDocFirstName = GetAutoTrimmedField(value, 15);
                    }
                }

        }
        /// <summary>
        /// Field 70, the single character at offset 652.
        /// </summary>
        public string OrdRefDocMiddleInitial
        {
                get
                {
                    return _ordRefDocMiddleInitial;
                }
                set
                {
                    if (value.Length > 1)
                    {
                        _ordRefDocMiddleInitial = value.Substring(0, 1);
                    }
                    else
                    {
                        _ordRefDocMiddleInitial = GetAutoTrimmedField(value, 1);
                    }
                }

        }
        /// <summary>
        /// Field 71, at offsets 653 to 662 (width 10). The name as spelled here is also the key
        /// that tFieldByName expects.
        /// </summary>
        public string OrdRedDocUPIN
        {
                get
                {
                    return _ordRedDocUPIN;
                }
                set
                {
                    if (value.Length > 10)
                    {
                        _ordRedDocUPIN = value.Substring(0, 10);
                    }
                    else
                    {
                        _ordRedDocUPIN = GetAutoTrimmedField(value, 10);
                    }
                }

        }
        /// <summary>
        /// Field 72, at offsets 663 to 677 (width 15).
        /// </summary>
        public string IncidentNumberAlternate
        {
                get
                {
                    return _incidentNumberAlternate;
                }
                set
                {
                    if (value.Length > 15)
                    {
                        _incidentNumberAlternate = value.Substring(0, 15);
                    }
                    else
                    {
                        _incidentNumberAlternate = GetAutoTrimmedField(value, 15);
                    }
                }

        }
        /// <summary>
        /// Field 73, at offsets 678 to 679 (width 2).
        /// </summary>
        public string TraumaCauseIndicator
        {
                get
                {
                    return _traumaCauseIndicator;
                }
                set
                {
                    if (value.Length > 2)
                    {
                        _traumaCauseIndicator = value.Substring(0, 2);
                    }
                    else
                    {
                        _traumaCauseIndicator = GetAutoTrimmedField(value, 2);
                    }
                }

        }
        /// <summary>
        /// Field 74, at offsets 680 to 687 (width 8).
        /// </summary>
        public string AgingDate
        {
                get
                {
                    return _agingDate;
                }
                set
                {
                    if (value.Length > 8)
                    {
                        _agingDate = value.Substring(0, 8);
                    }
                    else
                    {
                        _agingDate = GetAutoTrimmedField(value, 8);
                    }
                }

        }
        /// <summary>
        /// Field 75, at offsets 688 to 694 (width 7). The amount is kept as text, so no numeric
        /// rounding or formatting is applied.
        /// </summary>
        public string TimePayAmount
        {
                get
                {
                    return _timePayAmount;
                }
                set
                {
                    if (value.Length > 7)
                    {
                        _timePayAmount = value.Substring(0, 7);
                    }
                    else
                    {
                        _timePayAmount = GetAutoTrimmedField(value, 7);
                    }
                }

        }
        /// <summary>
        /// Field 76, at offsets 695 to 705 (width 11).
        /// </summary>
        public string OriginalScheduleID
        {
                get
                {
                    return _originalScheduleID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _originalScheduleID = value.Substring(0, 11);
                    }
                    else
                    {
                        _originalScheduleID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 77, at offsets 706 to 716 (width 11).
        /// </summary>
        public string AssignedToUserID
        {
                get
                {
                    return _assignedToUserID;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _assignedToUserID = value.Substring(0, 11);
                    }
                    else
                    {
                        _assignedToUserID = GetAutoTrimmedField(value, 11);
                    }
                }

        }
        /// <summary>
        /// Field 78, at offsets 717 to 727 (width 11). It is the last field, so its final character
        /// is the record's 728th.
        /// </summary>
        public string Future4
        {
                get
                {
                    return _future4;
                }
                set
                {
                    if (value.Length > 11)
                    {
                        _future4 = value.Substring(0, 11);
                    }
                    else
                    {
                        _future4 = GetAutoTrimmedField(value, 11);
                    }
                }

        }

		///<summary>
		///		Returns the field name based on the column index passed as an argument.
		///</summary>
		public string tFieldName(short fieldNumber)
		{
            // Names are listed in record order and match the property names exactly, which lets
            // tFieldByName invert this map. Any index outside 0 to 78, including a negative one,
            // returns an empty string.
            switch(fieldNumber)
            {
                case 0 : return "RecordType" ;
                case 1 : return "InHouseUse" ;
                case 2 : return "CallNumber" ;
                case 3 : return "Leg" ;
                case 4 : return "PatientRank" ;
                case 5 : return "TypeOfCallID" ;
                case 6 : return "Future2" ;
                case 7 : return "PatientNumber" ;
                case 8 : return "CallDate" ;
                case 9 : return "Future3" ;
                case 10 : return "DateTimeEntered" ;
                case 11 : return "CompanyID" ;
                case 12 : return "CurrentPayorID" ;
                case 13 : return "IncidentNumber" ;
                case 14 : return "MembershipStatus" ;
                case 15 : return "ScheduleID" ;
                case 16 : return "EventID" ;
                case 17 : return "CallerID" ;
                case 18 : return "DispatchUrgencyID" ;
                case 19 : return "PickupLocationID" ;
                case 20 : return "PickupAddress1" ;
                case 21 : return "PickupAddress2" ;
                case 22 : return "PickupCityID" ;
                case 23 : return "PickupCityExt" ;
                case 24 : return "PickupCity" ;
                case 25 : return "PickupState" ;
                case 26 : return "PickupZIPCode" ;
                case 27 : return "PickupDescription" ;
                case 28 : return "PickupZoneID" ;
                case 29 : return "TransportUrgencyId" ;
                case 30 : return "DropoffLocationID" ;
                case 31 : return "DropoffAddress1" ;
                case 32 : return "DropoffAddress2" ;
                case 33 : return "DropoffCityID" ;
                case 34 : return "DropoffCityExt" ;
                case 35 : return "DropoffCity" ;
                case 36 : return "DropoffState" ;
                case 37 : return "DropoffZipCode" ;
                case 38 : return "DropoffDescription" ;
                case 39 : return "DropoffZoneID" ;
                case 40 : return "DischargedFromDYN" ;
                case 41 : return "OutpatientOnlyYN" ;
                case 42 : return "BillAsEmergencyYN" ;
                case 43 : return "AdmittedToAYN" ;
                case 44 : return "UnitID" ;
                case 45 : return "LevelOfCareID" ;
                case 46 : return "OdometerStarting" ;
                case 47 : return "OdometerPickupPatient" ;
                case 48 : return "OdometerDropoffPatient" ;
                case 49 : return "OdometerEnding" ;
                case 50 : return "HourMeterStarting" ;
                case 51 : return "HourMeterEnding" ;
                case 52 : return "AcceptAssign" ;
                case 53 : return "AcceptAssignDefaultYN" ;
                case 54 : return "PrimaryPayorID" ;
                case 55 : return "SignSourceDate" ;
                case 56 : return "SignSource" ;
                case 57 : return "SignSourcePayorMedicareYN" ;
                case 58 : return "SignSourcePayorMedicaidYN" ;
                case 59 : return "SignSourcePayorInsurYN" ;
                case 60 : return "EmploymentRelated" ;
                case 61 : return "AccidentIndicator" ;
                case 62 : return "Accidentdate" ;
                case 63 : return "PlaceOfService" ;
                case 64 : return "PlaceOfServiceAlternate" ;
                case 65 : return "TypeOfService" ;
                case 66 : return "SecondModifier" ;
                case 67 : return "OrdRefDocID" ;
                case 68 : return "OrdRefDocLastName" ;
                case 69 : return "OrdRefDocFirstName" ;
                case 70 : return "OrdRefDocMiddleInitial" ;
                case 71 : return "OrdRedDocUPIN" ;
                case 72 : return "IncidentNumberAlternate" ;
                case 73 : return "TraumaCauseIndicator" ;
                case 74 : return "AgingDate" ;
                case 75 : return "TimePayAmount" ;
                case 76 : return "OriginalScheduleID" ;
                case 77 : return "AssignedToUserID" ;
                case 78 : return "Future4" ;
                default : return string.Empty;
            }
		}

		///<summary>
		///		Returns the column index based on the field name inserted as an argument.
		///</summary>
		public short tFieldByName(string fieldName)
		{
            // Matching is ordinal and case-sensitive. "recordtype", any unknown name and a null
            // name all fall to the default and return -1.
            switch(fieldName)
            {
                case "RecordType" : return 0 ;
                case "InHouseUse" : return 1 ;
                case "CallNumber" : return 2 ;
                case "Leg" : return 3 ;
                case "PatientRank" : return 4 ;
                case "TypeOfCallID" : return 5 ;
                case "Future2" : return 6 ;
                case "PatientNumber" : return 7 ;
                case "CallDate" : return 8 ;
                case "Future3" : return 9 ;
                case "DateTimeEntered" : return 10 ;
                case "CompanyID" : return 11 ;
                case "CurrentPayorID" : return 12 ;
                case "IncidentNumber" : return 13 ;
                case "MembershipStatus" : return 14 ;
                case "ScheduleID" : return 15 ;
                case "EventID" : return 16 ;
                case "CallerID" : return 17 ;
                case "DispatchUrgencyID" : return 18 ;
                case "PickupLocationID" : return 19 ;
                case "PickupAddress1" : return 20 ;
                case "PickupAddress2" : return 21 ;
                case "PickupCityID" : return 22 ;
                case "PickupCityExt" : return 23 ;
                case "PickupCity" : return 24 ;
                case "PickupState" : return 25 ;
                case "PickupZIPCode" : return 26 ;
                case "PickupDescription" : return 27 ;
                case "PickupZoneID" : return 28 ;
                case "TransportUrgencyId" : return 29 ;
                case "DropoffLocationID" : return 30 ;
                case "DropoffAddress1" : return 31 ;
                case "DropoffAddress2" : return 32 ;
                case "DropoffCityID" : return 33 ;
                case "DropoffCityExt" : return 34 ;
                case "DropoffCity" : return 35 ;
                case "DropoffState" : return 36 ;
                case "DropoffZipCode" : return 37 ;
                case "DropoffDescription" : return 38 ;
                case "DropoffZoneID" : return 39 ;
                case "DischargedFromDYN" : return 40 ;
                case "OutpatientOnlyYN" : return 41 ;
                case "BillAsEmergencyYN" : return 42 ;
                case "AdmittedToAYN" : return 43 ;
                case "UnitID" : return 44 ;
                case "LevelOfCareID" : return 45 ;
                case "OdometerStarting" : return 46 ;
                case "OdometerPickupPatient" : return 47 ;
                case "OdometerDropoffPatient" : return 48 ;
                case "OdometerEnding" : return 49 ;
                case "HourMeterStarting" : return 50 ;
                case "HourMeterEnding" : return 51 ;
                case "AcceptAssign" : return 52 ;
                case "AcceptAssignDefaultYN" : return 53 ;
                case "PrimaryPayorID" : return 54 ;
                case "SignSourceDate" : return 55 ;
                case "SignSource" : return 56 ;
                case "SignSourcePayorMedicareYN" : return 57 ;
                case "SignSourcePayorMedicaidYN" : return 58 ;
                case "SignSourcePayorInsurYN" : return 59 ;
                case "EmploymentRelated" : return 60 ;
                case "AccidentIndicator" : return 61 ;
                case "Accidentdate" : return 62 ;
                case "PlaceOfService" : return 63 ;
                case "PlaceOfServiceAlternate" : return 64 ;
                case "TypeOfService" : return 65 ;
                case "SecondModifier" : return 66 ;
                case "OrdRefDocID" : return 67 ;
                case "OrdRefDocLastName" : return 68 ;
                case "OrdRefDocFirstName" : return 69 ;
                case "OrdRefDocMiddleInitial" : return 70 ;
                case "OrdRedDocUPIN" : return 71 ;
                case "IncidentNumberAlternate" : return 72 ;
                case "TraumaCauseIndicator" : return 73 ;
                case "AgingDate" : return 74 ;
                case "TimePayAmount" : return 75 ;
                case "OriginalScheduleID" : return 76 ;
                case "AssignedToUserID" : return 77 ;
                case "Future4" : return 78 ;
                default : return -1 ;
            }
		}

		/// <summary>
		/// Returns each field's zero-based offset in the record. Each value is the previous offset
		/// plus the previous width from tFieldLength; for example, field 2 starts at 0 + 3 + 1 = 4.
		/// An unknown index returns 0, the same as field 0. tRecBuffer does not read this table and
		/// finds fields by adding up widths in order, so a width change must be carried into these
		/// offsets by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
            switch(fieldNumber)
            {
                case 0 : return 0 ;
                case 1 : return 3 ;
                case 2 : return 4 ;
                case 3 : return 19 ;
                case 4 : return 20 ;
                case 5 : return 21 ;
                case 6 : return 25 ;
                case 7 : return 32 ;
                case 8 : return 43 ;
                case 9 : return 51 ;
                case 10 : return 57 ;
                case 11 : return 71 ;
                case 12 : return 82 ;
                case 13 : return 93 ;
                case 14 : return 108 ;
                case 15 : return 110 ;
                case 16 : return 121 ;
                case 17 : return 132 ;
                case 18 : return 143 ;
                case 19 : return 154 ;
                case 20 : return 165 ;
                case 21 : return 195 ;
                case 22 : return 225 ;
                case 23 : return 236 ;
                case 24 : return 240 ;
                case 25 : return 270 ;
                case 26 : return 272 ;
                case 27 : return 277 ;
                case 28 : return 307 ;
                case 29 : return 318 ;
                case 30 : return 329 ;
                case 31 : return 340 ;
                case 32 : return 370 ;
                case 33 : return 400 ;
                case 34 : return 411 ;
                case 35 : return 415 ;
                case 36 : return 445 ;
                case 37 : return 447 ;
                case 38 : return 452 ;
                case 39 : return 482 ;
                case 40 : return 493 ;
                case 41 : return 494 ;
                case 42 : return 495 ;
                case 43 : return 496 ;
                case 44 : return 497 ;
                case 45 : return 508 ;
                case 46 : return 519 ;
                case 47 : return 527 ;
                case 48 : return 535 ;
                case 49 : return 543 ;
                case 50 : return 551 ;
                case 51 : return 554 ;
                case 52 : return 557 ;
                case 53 : return 559 ;
                case 54 : return 560 ;
                case 55 : return 571 ;
                case 56 : return 579 ;
                case 57 : return 581 ;
                case 58 : return 582 ;
                case 59 : return 583 ;
                case 60 : return 584 ;
                case 61 : return 586 ;
                case 62 : return 588 ;
                case 63 : return 596 ;
                case 64 : return 599 ;
                case 65 : return 602 ;
                case 66 : return 604 ;
                case 67 : return 606 ;
                case 68 : return 617 ;
                case 69 : return 637 ;
                case 70 : return 652 ;
                case 71 : return 653 ;
                case 72 : return 663 ;
                case 73 : return 678 ;
                case 74 : return 680 ;
                case 75 : return 688 ;
                case 76 : return 695 ;
                case 77 : return 706 ;
                case 78 : return 717 ;
                default : return 0 ;
            }
		}

		/// <summary>
		/// These widths must equal the limits used in the matching property setters and add up to
		/// 728, the value of _fixedRecordLength. An unknown index returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
            switch(fieldNumber)
            {
                case 0 : return 3 ;
                case 1 : return 1 ;
                case 2 : return 15 ;
                case 3 : return 1 ;
                case 4 : return 1 ;
                case 5 : return 4 ;
                case 6 : return 7 ;
                case 7 : return 11 ;
                case 8 : return 8 ;
                case 9 : return 6 ;
                case 10 : return 14 ;
                case 11 : return 11 ;
                case 12 : return 11 ;
                case 13 : return 15 ;
                case 14 : return 2 ;
                case 15 : return 11 ;
                case 16 : return 11 ;
                case 17 : return 11 ;
                case 18 : return 11 ;
                case 19 : return 11 ;
                case 20 : return 30 ;
                case 21 : return 30 ;
                case 22 : return 11 ;
                case 23 : return 4 ;
                case 24 : return 30 ;
                case 25 : return 2 ;
                case 26 : return 5 ;
                case 27 : return 30 ;
                case 28 : return 11 ;
                case 29 : return 11 ;
                case 30 : return 11 ;
                case 31 : return 30 ;
                case 32 : return 30 ;
                case 33 : return 11 ;
                case 34 : return 4 ;
                case 35 : return 30 ;
                case 36 : return 2 ;
                case 37 : return 5 ;
                case 38 : return 30 ;
                case 39 : return 11 ;
                case 40 : return 1 ;
                case 41 : return 1 ;
                case 42 : return 1 ;
                case 43 : return 1 ;
                case 44 : return 11 ;
                case 45 : return 11 ;
                case 46 : return 8 ;
                case 47 : return 8 ;
                case 48 : return 8 ;
                case 49 : return 8 ;
                case 50 : return 3 ;
                case 51 : return 3 ;
                case 52 : return 2 ;
                case 53 : return 1 ;
                case 54 : return 11 ;
                case 55 : return 8 ;
                case 56 : return 2 ;
                case 57 : return 1 ;
                case 58 : return 1 ;
                case 59 : return 1 ;
                case 60 : return 2 ;
                case 61 : return 2 ;
                case 62 : return 8 ;
                case 63 : return 3 ;
                case 64 : return 3 ;
                case 65 : return 2 ;
                case 66 : return 2 ;
                case 67 : return 11 ;
                case 68 : return 20 ;
                case 69 : return 15 ;
                case 70 : return 1 ;
                case 71 : return 10 ;
                case 72 : return 15 ;
                case 73 : return 2 ;
                case 74 : return 8 ;
                case 75 : return 7 ;
                case 76 : return 11 ;
                case 77 : return 11 ;
                case 78 : return 11 ;
                default : return 0 ;
            }
		}

		///<summary>
		///		Gets the value of the fields currently stored in this instance (you can only get the field
		///		values that you have previously set, depending on the data type).
		///</summary>
		///<returns>
		///		The value.
		///</returns>
		///<param name="fieldNumber">
		///		This number represents the column number in the database whose field value you will be getting.
		///</param>
		public string tGetFieldValue(short fieldNumber)
		{
            // Returns the property value as stored: padded to its width if trimming was off when
            // it was set, trimmed if it was on. An index outside 0 to 78 returns an empty string.
            switch(fieldNumber)
            {
                case 0 : return RecordType;
                case 1 : return InHouseUse;
                case 2 : return CallNumber;
                case 3 : return Leg;
                case 4 : return PatientRank;
                case 5 : return TypeOfCallID;
                case 6 : return Future2;
                case 7 : return PatientNumber;
                case 8 : return CallDate;
                case 9 : return Future3;
                case 10 : return DateTimeEntered;
                case 11 : return CompanyID;
                case 12 : return CurrentPayorID;
                case 13 : return IncidentNumber;
                case 14 : return MembershipStatus;
                case 15 : return ScheduleID;
                case 16 : return EventID;
                case 17 : return CallerID;
                case 18 : return DispatchUrgencyID;
                case 19 : return PickupLocationID;
                case 20 : return PickupAddress1;
                case 21 : return PickupAddress2;
                case 22 : return PickupCityID;
                case 23 : return PickupCityExt;
                case 24 : return PickupCity;
                case 25 : return PickupState;
                case 26 : return PickupZIPCode;
                case 27 : return PickupDescription;
                case 28 : return PickupZoneID;
                case 29 : return TransportUrgencyId;
                case 30 : return DropoffLocationID;
                case 31 : return DropoffAddress1;
                case 32 : return DropoffAddress2;
                case 33 : return DropoffCityID;
                case 34 : return DropoffCityExt;
                case 35 : return DropoffCity;
                case 36 : return DropoffState;
                case 37 : return DropoffZipCode;
                case 38 : return DropoffDescription;
                case 39 : return DropoffZoneID;
                case 40 : return DischargedFromDYN;
                case 41 : return OutpatientOnlyYN;
                case 42 : return BillAsEmergencyYN;
                case 43 : return AdmittedToAYN;
                case 44 : return UnitID;
                case 45 : return LevelOfCareID;
                case 46 : return OdometerStarting;
                case 47 : return OdometerPickupPatient;
                case 48 : return OdometerDropoffPatient;
                case 49 : return OdometerEnding;
                case 50 : return HourMeterStarting;
                case 51 : return HourMeterEnding;
                case 52 : return AcceptAssign;
                case 53 : return AcceptAssignDefaultYN;
                case 54 : return PrimaryPayorID;
                case 55 : return SignSourceDate;
                case 56 : return SignSource;
                case 57 : return SignSourcePayorMedicareYN;
                case 58 : return SignSourcePayorMedicaidYN;
                case 59 : return SignSourcePayorInsurYN;
                case 60 : return EmploymentRelated;
                case 61 : return AccidentIndicator;
                case 62 : return Accidentdate;
                case 63 : return PlaceOfService;
                case 64 : return PlaceOfServiceAlternate;
                case 65 : return TypeOfService;
                case 66 : return SecondModifier;
                case 67 : return OrdRefDocID;
                case 68 : return OrdRefDocLastName;
                case 69 : return OrdRefDocFirstName;
                case 70 : return OrdRefDocMiddleInitial;
                case 71 : return OrdRedDocUPIN;
                case 72 : return IncidentNumberAlternate;
                case 73 : return TraumaCauseIndicator;
                case 74 : return AgingDate;
                case 75 : return TimePayAmount;
                case 76 : return OriginalScheduleID;
                case 77 : return AssignedToUserID;
                case 78 : return Future4;
                default : return string.Empty;
            }
		}

		///<summary>
		///		Sets the value of the arbitrary field number specified (compares to database column number).
		///</summary>
		///<param name="fieldNumber">
		///		This number represents the column number in the database whose value you will be setting.
		///</param>
		///<param name="fieldValue">
		///		This is the value you wish to set into the column identified by the fieldNumber parameter.
		///</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
            // Routes the value through the matching property setter, so the same cut, pad and trim
            // rules apply. An index outside 0 to 78 matches no case and changes nothing, without
            // error. A null value throws for any valid index.
            switch(fieldNumber)
            {
                case 0: RecordType = fieldValue;  break;
                case 1: InHouseUse = fieldValue;  break;
                case 2: CallNumber = fieldValue;  break;
                case 3: Leg = fieldValue;  break;
                case 4: PatientRank = fieldValue;  break;
                case 5: TypeOfCallID = fieldValue;  break;
                case 6: Future2 = fieldValue;  break;
                case 7: PatientNumber = fieldValue;  break;
                case 8: CallDate = fieldValue;  break;
                case 9: Future3 = fieldValue;  break;
                case 10: DateTimeEntered = fieldValue;  break;
                case 11: CompanyID = fieldValue;  break;
                case 12: CurrentPayorID = fieldValue;  break;
                case 13: IncidentNumber = fieldValue;  break;
                case 14: MembershipStatus = fieldValue;  break;
                case 15: ScheduleID = fieldValue;  break;
                case 16: EventID = fieldValue;  break;
                case 17: CallerID = fieldValue;  break;
                case 18: DispatchUrgencyID = fieldValue;  break;
                case 19: PickupLocationID = fieldValue;  break;
                case 20: PickupAddress1 = fieldValue;  break;
                case 21: PickupAddress2 = fieldValue;  break;
                case 22: PickupCityID = fieldValue;  break;
                case 23: PickupCityExt = fieldValue;  break;
                case 24: PickupCity = fieldValue;  break;
                case 25: PickupState = fieldValue;  break;
                case 26: PickupZIPCode = fieldValue;  break;
                case 27: PickupDescription = fieldValue;  break;
                case 28: PickupZoneID = fieldValue;  break;
                case 29: TransportUrgencyId = fieldValue;  break;
                case 30: DropoffLocationID = fieldValue;  break;
                case 31: DropoffAddress1 = fieldValue;  break;
                case 32: DropoffAddress2 = fieldValue;  break;
                case 33: DropoffCityID = fieldValue;  break;
                case 34: DropoffCityExt = fieldValue;  break;
                case 35: DropoffCity = fieldValue;  break;
                case 36: DropoffState = fieldValue;  break;
                case 37: DropoffZipCode = fieldValue;  break;
                case 38: DropoffDescription = fieldValue;  break;
                case 39: DropoffZoneID = fieldValue;  break;
                case 40: DischargedFromDYN = fieldValue;  break;
                case 41: OutpatientOnlyYN = fieldValue;  break;
                case 42: BillAsEmergencyYN = fieldValue;  break;
                case 43: AdmittedToAYN = fieldValue;  break;
                case 44: UnitID = fieldValue;  break;
                case 45: LevelOfCareID = fieldValue;  break;
                case 46: OdometerStarting = fieldValue;  break;
                case 47: OdometerPickupPatient = fieldValue;  break;
                case 48: OdometerDropoffPatient = fieldValue;  break;
                case 49: OdometerEnding = fieldValue;  break;
                case 50: HourMeterStarting = fieldValue;  break;
                case 51: HourMeterEnding = fieldValue;  break;
                case 52: AcceptAssign = fieldValue;  break;
                case 53: AcceptAssignDefaultYN = fieldValue;  break;
                case 54: PrimaryPayorID = fieldValue;  break;
                case 55: SignSourceDate = fieldValue;  break;
                case 56: SignSource = fieldValue;  break;
                case 57: SignSourcePayorMedicareYN = fieldValue;  break;
                case 58: SignSourcePayorMedicaidYN = fieldValue;  break;
                case 59: SignSourcePayorInsurYN = fieldValue;  break;
                case 60: EmploymentRelated = fieldValue;  break;
                case 61: AccidentIndicator = fieldValue;  break;
                case 62: Accidentdate = fieldValue;  break;
                case 63: PlaceOfService = fieldValue;  break;
                case 64: PlaceOfServiceAlternate = fieldValue;  break;
                case 65: TypeOfService = fieldValue;  break;
                case 66: SecondModifier = fieldValue;  break;
                case 67: OrdRefDocID = fieldValue;  break;
                case 68: OrdRefDocLastName = fieldValue;  break;
                case 69: OrdRefDocFirstName = fieldValue;  break;
                case 70: OrdRefDocMiddleInitial = fieldValue;  break;
                case 71: OrdRedDocUPIN = fieldValue;  break;
                case 72: IncidentNumberAlternate = fieldValue;  break;
                case 73: TraumaCauseIndicator = fieldValue;  break;
                case 74: AgingDate = fieldValue;  break;
                case 75: TimePayAmount = fieldValue;  break;
                case 76: OriginalScheduleID = fieldValue;  break;
                case 77: AssignedToUserID = fieldValue;  break;
                case 78: Future4 = fieldValue;  break;
            }
		}

		///<summary>
		///		This method simple sets all record instance variables to string.Empty.  It is used for clearing the record.
		///</summary>
		public void tClearRec()
		{
			// Each field goes through its setter. With trimming off, every field ends up as spaces
			// of its own width; with trimming on, every field is empty. Either way, tRecBuffer
			// then yields 728 spaces.
			for (short x = 0; x <= (tFieldCount - 1); x++)
			{
				this.tSetFieldValue(x, string.Empty);
			}
		}

		///<summary>
		///		Clones the record from one instance to another instance of this class.
		///</summary>
		///<param name="sourceRecObj">
		///		The record object you wish to clone into the current instance (it should be the same data type).
		///</param>
		public void tClone(object sourceRecObj)
		{
			// Any exception from the reflection read or from the parse below is swallowed, and the
			// record is left cleared.
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace or assembly. The
					// source is copied by reading its tRecBuffer and parsing that string, so the
					// values pass through this instance's setters and take this instance's trim
					// mode, not the source's.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The PropertyInfo comes from this instance's type. If the source is a
						// different type that only shares the name, GetValue throws and the catch
						// below clears the record.
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));

					}
					else
					{
						// An empty buffer makes GetField fail on the first field and return empty
						// for all of them, so every field is cleared through its setter, as
						// tClearRec does.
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
				this.tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// Read-only. Loops compare against this count minus one because indexes start at 0.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// The minimum length of the string that the tRecBuffer getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                string retVal = string.Empty;
                // Clears the shared build buffer. Without this, the getter would append to
                // whatever a previous call left behind.
                PrepAddToRecord();

                // Fields are written in index order because each offset is implied by the running
                // total of the earlier widths.
                for (short x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    // A field named VarPortion is appended at its own length; every other field is
                    // padded to its width.
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // PadRight only lengthens, so each field keeps its width only because the
                        // setters never store more than that. The -1 tells AddToRecord to append
                        // the already padded text as it is. A CallNumber of "123" contributes 15
                        // characters starting at offset 4.
                        AddToRecord(this.tGetFieldValue(x).PadRight(this.tFieldLength(x)), -1);
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(x), -1);
                    }
                }
                // The 79 padded widths add up to exactly 728, so GetRecord returns the built
                // string at that length without change.
                retVal = GetRecord(this.tFixedRecLen);
                return retVal;
            }
            set
            {
                // Resets the cursor to the start of the incoming string before the fields are read
                // in index order.
                PrepGetField(value);
                // Reads must follow the same index order the getter writes in, since GetField
                // knows only widths, not offsets.
                for (short x = 0; x <= (this.tFieldCount - 1); x++)
                {
                    if (this.tFieldName(x) != "VarPortion")
                    {
                        // Each call takes the next slice of the given width at the cursor. For a
                        // 10-character input, RecordType gets characters 1 to 3 and InHouseUse
                        // gets character 4. CallNumber then needs 15 characters but only 6 remain,
                        // so it and every later field are set to empty. Characters beyond 728 in a
                        // longer input are ignored.
                        this.tSetFieldValue(x, GetField(this.tFieldLength(x)));
                    }
                    else if (this.tFieldName(x) == "VarPortion")
                    {
                        // A VarPortion field would take all text from the cursor to the end of the
                        // input.
                        this.tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Called by the setters only for values already at most fieldLength long. Trim removes
        /// white space at both ends, so leading blanks are lost and the text ends up left-aligned
        /// in the record. PadRight adds trailing spaces up to fieldLength and keeps any leading
        /// ones. For width 5, "  12 " becomes "12" with trimming on and stays "  12 " with it off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        // << END CODESMITH

		private string _recordToBuild = string.Empty;
		/// <summary>
		/// Scratch state kept between calls. _recordToBuild collects the record in the tRecBuffer
		/// getter, while _recordToSplit and _nextStartField hold the input and a cursor for the
		/// setter.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// One-based position of the next character to read. -1 means parsing has stopped, and
		/// every later GetField returns an empty string.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Must run before the first AddToRecord of a build, as the tRecBuffer getter does.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive fieldLength pads the text to at least that length; zero or a negative value
		/// appends it untouched. Neither path truncates, so text longer than fieldLength would
		/// shift every later field.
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
		
		/// <summary>
		/// Must run before the first GetField. The cursor starts at 1, not 0, because GetField
		/// subtracts one before each Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string rtnValue = string.Empty;
			try
			{
				// Once the cursor is -1, from running past the end or from an earlier failure,
				// every further call returns an empty string without touching the input.
				if (_nextStartField > 0)
				{
                    if(fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain, so a
                        // partial last field is never returned; the catch below turns that into an
                        // empty value and stops parsing. On a 728-character input with the cursor
                        // at 718, the 11-character read covers characters 718 to 728.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Parsing stops once the cursor passes the last character. After field 78
                        // on a 728-character input the cursor is 729, so it becomes -1. On a
                        // 19-character input this happens after CallNumber, at cursor 20.
                        if(_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes everything from the cursor to the end of
                        // the input.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // Last field is "VarPortion" so we can stop parsing
                    }
				}
			}
			catch
			{
				// A null input or a remainder that is too short ends up here. Stopping the cursor
				// makes every later field empty as well.
				_nextStartField = -1;
				return string.Empty;
			}

			return rtnValue;
		}

		/// <summary>
		/// Pads a short build up to smallestLength but never shortens a longer one. When
		/// smallestLength is positive, the result is at least that many characters.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string rtnValue = string.Empty;
			if(_recordToBuild.Length < smallestLength)
			{
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it. A 700-character build would gain 28 trailing spaces to
                    // reach 728.
                    rtnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rtnValue = _recordToBuild;
                }
			}
			else
			{
				rtnValue = _recordToBuild;
			}
			return rtnValue;
		}
	}
}
