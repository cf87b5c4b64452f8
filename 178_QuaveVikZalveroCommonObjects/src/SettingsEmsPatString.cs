/*
 * Holds 22 one-character settings values and converts them to and from a single fixed-length text
 * record through tRecBuffer. Reading tRecBuffer walks the fields in ordinal order, pads each one
 * to its tFieldLength and appends it to _recordToBuild through PrepAddToRecord, AddToRecord and
 * GetRecord. Writing tRecBuffer resets a read cursor with PrepGetField and cuts the string apart
 * with GetField. Each piece then goes through tSetFieldValue into the matching property setter.
 * The ordinal switch methods (tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
 * tGetFieldValue, tSetFieldValue) must all agree on the same ordering of 0 to 21, and every
 * property setter keeps at most one character and applies the AutoTrimFields mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Common object that encapsulates a single fixed-length settings record
    /// of EMS patient string options.
    /// </summary>
    [Serializable]
    public class SettingsEmsPatString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) reads or writes this flag.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Chooses between trimming and padding in GetAutoTrimmedField; with the default false, a
        /// blank one-character field reads back as a single space rather than an empty string.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Instead of blank-padding fields to the right when
        /// a record is built and outputted to tRecBuffer, trim
        /// off the right-hand spaces for that field.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter builds the record from the current values, and the setter feeds each
                // one-character piece back through the property setters, which now apply the new
                // mode. For example, a blank field stored as " " becomes "" after switching to
                // true, and "" becomes " " after switching back to false.
                this.tRecBuffer = this.tRecBuffer;  // This effectively repopulates each field.
            }
        }
        /// <summary>
        /// The number of fields in a record for this object
        /// </summary>
        public int tFieldCount
        {
            // Loops over ordinals 0 to tFieldCount - 1 rely on this matching the 22 cases handled
            // by the ordinal switch methods.
            get { return this._fieldCount; }
        }
        /// <summary>
        /// Defines the size of the file record for this object
        /// </summary>
        public short tFixedRecLen
        {
            // The value 22 is the sum of the 22 one-character field lengths, and GetRecord pads
            // any shorter built record up to it.
            get { return this._fixedRecordLength; }
        }
        /// <summary>
        /// This property allows 'atomic' setting and getting of the
        /// record as a fixed-length string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets _recordToBuild so that characters from a previous read do not end up in
                // front of this record.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field is padded to its length before appending, so an empty
                        // value still takes its one position. AddToRecord is given 0, so it
                        // appends the already padded text unchanged.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), 0);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion is appended as-is with no padding and takes
                        // whatever length its value has.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }

                }
                // Example: TrackPatHistory "Y" with every other field empty gives "Y" followed by
                // 21 spaces. A record shorter than 22 is padded out to 22, and a longer one is
                // returned whole.
                return this.GetRecord(this.tFixedRecLen);

            }
            set
            {
                // Stores the incoming string and sets the read cursor to the one-based position 1;
                // this must happen before any GetField call.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // GetField takes the next tFieldLength characters and moves the cursor, so
                        // the loop order must match the order in which the getter wrote the
                        // fields. Example: "YN" sets field 0 to "Y" and field 1 to "N". Once the
                        // cursor passes the end, fields 2 to 21 receive an empty string, which the
                        // setters turn into " " or "" depending on AutoTrimFields.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // Passing -1 makes GetField return everything from the cursor to the end
                        // of the record.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }


		#region Declarations

        /// <summary>
        /// Must equal the total of tFieldLength over all ordinals (22 × 1), since this is the
        /// length GetRecord pads to.
        /// </summary>
        private short _fixedRecordLength = 22;
        /// <summary>
        /// Must match the ordinals 0 to 21 handled by the switch methods; a larger count would send
        /// the loops into the default branches.
        /// </summary>
        private int _fieldCount = 22;
        /// <summary>
        /// Backing values for the 22 properties, each holding at most one character. They start
        /// empty, so a new object reads back as 22 spaces through tRecBuffer.
        /// </summary>
        private string _trackPatHistory = String.Empty;
        private string _pDTT_PhoneAndEmail = String.Empty;
        private string _pDTT_Relative = String.Empty;
        private string _pDTT_Employer = String.Empty;
        private string _pDTT_Insurance = String.Empty;
        private string _pDTT_AdvancedDirectives = String.Empty;
        private string _pDTT_FoodAllergies = String.Empty;
        private string _pDTT_EmergencyInformationForm = String.Empty;
        private string _pDTT_DrugAllergies = String.Empty;
        private string _pDTT_MedicalHistory = String.Empty;
        private string _pDTT_PrimaryCarePhysician = String.Empty;
        private string _pDTT_MedicalHistoryObtained = String.Empty;
        private string _pDTT_Immunization = String.Empty;
        private string _pDTT_Medications = String.Empty;
        private string _rFPM_LastName = String.Empty;
        private string _rFPM_FirstName = String.Empty;
        private string _rFPM_MiddleName = String.Empty;
        private string _rFPM_DOB = String.Empty;
        private string _rFPM_LicenseNumber = String.Empty;
        private string _rFPM_SSN = String.Empty;
        private string _rFPM_Sex = String.Empty;
        private string _rFPM_Race = String.Empty;
		#endregion


		#region Constructors

        /// <summary>
        /// Default constructor for the SettingsEmsPatString class
        /// </summary>
        public SettingsEmsPatString() { }


		#endregion

		#region Persisted Properties
        /// <summary>
        /// Setter rule shared by every persisted property below: a value longer than one character
        /// is cut to its first character, so "Yes" becomes "Y", and no trimming is applied even
        /// when AutoTrimFields is true. A value of length 0 or 1 goes through GetAutoTrimmedField,
        /// so "" becomes " " unless trimming is on, and " " becomes "" when it is.
        /// </summary>
        public string TrackPatHistory
        {
            get { return _trackPatHistory; }
            set
            {
				if (value.Length > 1)
				{
					_trackPatHistory = value.Substring(0, 1);
				}
				else
				{
					_trackPatHistory = GetAutoTrimmedField(value, 1);
				}
            }
        }
        /// <summary>
        /// The PDTT_ properties take ordinals 1 to 13 in the switch methods, in the order they are
        /// declared here, and keep the same one-character setter rule.
        /// </summary>
        public string PDTT_PhoneAndEmail
        {
            get { return _pDTT_PhoneAndEmail; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_PhoneAndEmail = value.Substring(0, 1);
				}
				else
				{
					_pDTT_PhoneAndEmail = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_Relative
        {
            get { return _pDTT_Relative; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_Relative = value.Substring(0, 1);
				}
				else
				{
					_pDTT_Relative = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_Employer
        {
            get { return _pDTT_Employer; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_Employer = value.Substring(0, 1);
				}
				else
				{
					_pDTT_Employer = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_Insurance
        {
            get { return _pDTT_Insurance; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_Insurance = value.Substring(0, 1);
				}
				else
				{
					_pDTT_Insurance = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_AdvancedDirectives
        {
            get { return _pDTT_AdvancedDirectives; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_AdvancedDirectives = value.Substring(0, 1);
				}
				else
				{
					_pDTT_AdvancedDirectives = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_FoodAllergies
        {
            get { return _pDTT_FoodAllergies; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_FoodAllergies = value.Substring(0, 1);
				}
				else
				{
					_pDTT_FoodAllergies = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_EmergencyInformationForm
        {
            get { return _pDTT_EmergencyInformationForm; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_EmergencyInformationForm = value.Substring(0, 1);
				}
				else
				{
					_pDTT_EmergencyInformationForm = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_DrugAllergies
        {
            get { return _pDTT_DrugAllergies; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_DrugAllergies = value.Substring(0, 1);
				}
				else
				{
					_pDTT_DrugAllergies = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_MedicalHistory
        {
            get { return _pDTT_MedicalHistory; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_MedicalHistory = value.Substring(0, 1);
				}
				else
				{
					_pDTT_MedicalHistory = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_PrimaryCarePhysician
        {
            get { return _pDTT_PrimaryCarePhysician; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_PrimaryCarePhysician = value.Substring(0, 1);
				}
				else
				{
					_pDTT_PrimaryCarePhysician = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_MedicalHistoryObtained
        {
            get { return _pDTT_MedicalHistoryObtained; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_MedicalHistoryObtained = value.Substring(0, 1);
				}
				else
				{
					_pDTT_MedicalHistoryObtained = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_Immunization
        {
            get { return _pDTT_Immunization; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_Immunization = value.Substring(0, 1);
				}
				else
				{
					_pDTT_Immunization = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string PDTT_Medications
        {
            get { return _pDTT_Medications; }
            set
            {
				if (value.Length > 1)
				{
					_pDTT_Medications = value.Substring(0, 1);
				}
				else
				{
					_pDTT_Medications = GetAutoTrimmedField(value, 1);
				}
            }
        }
        /// <summary>
        /// The RFPM_ properties occupy ordinals 14 to 21 under the same rule, so a longer text such
        /// as a full name or a date keeps only its first character.
        /// </summary>
        public string RFPM_LastName
        {
            get { return _rFPM_LastName; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_LastName = value.Substring(0, 1);
				}
				else
				{
					_rFPM_LastName = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_FirstName
        {
            get { return _rFPM_FirstName; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_FirstName = value.Substring(0, 1);
				}
				else
				{
					_rFPM_FirstName = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_MiddleName
        {
            get { return _rFPM_MiddleName; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_MiddleName = value.Substring(0, 1);
				}
				else
				{
					_rFPM_MiddleName = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_DOB
        {
            get { return _rFPM_DOB; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_DOB = value.Substring(0, 1);
				}
				else
				{
					_rFPM_DOB = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_LicenseNumber
        {
            get { return _rFPM_LicenseNumber; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_LicenseNumber = value.Substring(0, 1);
				}
				else
				{
					_rFPM_LicenseNumber = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_SSN
        {
            get { return _rFPM_SSN; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_SSN = value.Substring(0, 1);
				}
				else
				{
					_rFPM_SSN = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_Sex
        {
            get { return _rFPM_Sex; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_Sex = value.Substring(0, 1);
				}
				else
				{
					_rFPM_Sex = GetAutoTrimmedField(value, 1);
				}
            }
        }
        public string RFPM_Race
        {
            get { return _rFPM_Race; }
            set
            {
				if (value.Length > 1)
				{
					_rFPM_Race = value.Substring(0, 1);
				}
				else
				{
					_rFPM_Race = GetAutoTrimmedField(value, 1);
				}
            }
        }
	    #endregion

		#region Operations


		#region tRecord Persistence Interface

        /// <summary>
        /// Implements IDisposable.Dispose()
        /// </summary>
        public void Dispose()
        {
            // Runs the shared disposal path, then tells the garbage collector that no finalizer
            // call is needed for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _disposed only on the first call, and later calls do nothing; the disposing
        /// argument is not consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Given a zero-based ordinal for any field in the record, returns
        /// is variable name.
        /// </summary>
        /// <param name="fieldNumber">Zero-based ordinal</param>
        /// <returns>Variable name</returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps ordinals 0 to 21 to property names in declaration order; any other number
            // returns String.Empty.
            switch (fieldNumber)
            {
                case 0:
                    return "TrackPatHistory";
                case 1:
                    return "PDTT_PhoneAndEmail";
                case 2:
                    return "PDTT_Relative";
                case 3:
                    return "PDTT_Employer";
                case 4:
                    return "PDTT_Insurance";
                case 5:
                    return "PDTT_AdvancedDirectives";
                case 6:
                    return "PDTT_FoodAllergies";
                case 7:
                    return "PDTT_EmergencyInformationForm";
                case 8:
                    return "PDTT_DrugAllergies";
                case 9:
                    return "PDTT_MedicalHistory";
                case 10:
                    return "PDTT_PrimaryCarePhysician";
                case 11:
                    return "PDTT_MedicalHistoryObtained";
                case 12:
                    return "PDTT_Immunization";
                case 13:
                    return "PDTT_Medications";
                case 14:
                    return "RFPM_LastName";
                case 15:
                    return "RFPM_FirstName";
                case 16:
                    return "RFPM_MiddleName";
                case 17:
                    return "RFPM_DOB";
                case 18:
                    return "RFPM_LicenseNumber";
                case 19:
                    return "RFPM_SSN";
                case 20:
                    return "RFPM_Sex";
                case 21:
                    return "RFPM_Race";
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// Given the variable name of a field, returns its zero-based ordinal.
        /// </summary>
        /// <param name="fieldName">Variable name of a variable</param>
        /// <returns>Zero-based ordinal</returns>
        public short tFieldByName(string fieldName)
        {
            // Does the reverse of tFieldName with exact, case-sensitive matching. An unknown name
            // returns -1, which the other ordinal methods send to their default branches (empty
            // name, length 0, start 0, nothing set).
            switch (fieldName)
            {
                case "TrackPatHistory":
                    return 0;
                case "PDTT_PhoneAndEmail":
                    return 1;
                case "PDTT_Relative":
                    return 2;
                case "PDTT_Employer":
                    return 3;
                case "PDTT_Insurance":
                    return 4;
                case "PDTT_AdvancedDirectives":
                    return 5;
                case "PDTT_FoodAllergies":
                    return 6;
                case "PDTT_EmergencyInformationForm":
                    return 7;
                case "PDTT_DrugAllergies":
                    return 8;
                case "PDTT_MedicalHistory":
                    return 9;
                case "PDTT_PrimaryCarePhysician":
                    return 10;
                case "PDTT_MedicalHistoryObtained":
                    return 11;
                case "PDTT_Immunization":
                    return 12;
                case "PDTT_Medications":
                    return 13;
                case "RFPM_LastName":
                    return 14;
                case "RFPM_FirstName":
                    return 15;
                case "RFPM_MiddleName":
                    return 16;
                case "RFPM_DOB":
                    return 17;
                case "RFPM_LicenseNumber":
                    return 18;
                case "RFPM_SSN":
                    return 19;
                case "RFPM_Sex":
                    return 20;
                case "RFPM_Race":
                    return 21;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Given the zero-based ordinal of a field, returns its zero-based
        /// start position in the file record.
        /// </summary>
        /// <param name="fieldNumber">Zero-based ordinal of a field</param>
        /// <returns>Zero-based start position</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Every field is one character long, so each start position equals its ordinal; for
            // example, field 14 starts at 14. An unknown ordinal returns 0, the same as field 0.
            // tRecBuffer does not read these positions and relies on sequential order instead.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                case 12:
                    return 12;
                case 13:
                    return 13;
                case 14:
                    return 14;
                case 15:
                    return 15;
                case 16:
                    return 16;
                case 17:
                    return 17;
                case 18:
                    return 18;
                case 19:
                    return 19;
                case 20:
                    return 20;
                case 21:
                    return 21;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Given the zero-based ordinal of a field, returns its length.
        /// </summary>
        /// <param name="fieldNumber">Zero-based ordinal of a field</param>
        /// <returns>Length of the field</returns>
        public short tFieldLength(short fieldNumber)
        {
            // All 22 fields are one character long and together make up tFixedRecLen; an unknown
            // ordinal gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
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
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Given the zero-based ordinal of a field, returns its value.
        /// </summary>
        /// <param name="fieldNumber">Zero-based ordinal of a field</param>
        /// <returns>Field value as a string</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the public properties, so values come back as the setters stored them:
            // cut, padded or trimmed. An unknown ordinal gives String.Empty.
            switch (fieldNumber)
            {
                case 0:
                    return TrackPatHistory;
                case 1:
                    return PDTT_PhoneAndEmail;
                case 2:
                    return PDTT_Relative;
                case 3:
                    return PDTT_Employer;
                case 4:
                    return PDTT_Insurance;
                case 5:
                    return PDTT_AdvancedDirectives;
                case 6:
                    return PDTT_FoodAllergies;
                case 7:
                    return PDTT_EmergencyInformationForm;
                case 8:
                    return PDTT_DrugAllergies;
                case 9:
                    return PDTT_MedicalHistory;
                case 10:
                    return PDTT_PrimaryCarePhysician;
                case 11:
                    return PDTT_MedicalHistoryObtained;
                case 12:
                    return PDTT_Immunization;
                case 13:
                    return PDTT_Medications;
                case 14:
                    return RFPM_LastName;
                case 15:
                    return RFPM_FirstName;
                case 16:
                    return RFPM_MiddleName;
                case 17:
                    return RFPM_DOB;
                case 18:
                    return RFPM_LicenseNumber;
                case 19:
                    return RFPM_SSN;
                case 20:
                    return RFPM_Sex;
                case 21:
                    return RFPM_Race;
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// Given the zero-based ordinal of a field, sets its value.
        /// </summary>
        /// <param name="fieldNumber">Zero-based ordinal of a field</param>
        /// <param name="fieldValue">Value to set</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the property setters so the one-character and trim rules apply. There
            // is no default case, so an unknown ordinal changes nothing.
            switch (fieldNumber)
            {
                case 0:
                    TrackPatHistory = fieldValue;
                    break;
                case 1:
                    PDTT_PhoneAndEmail = fieldValue;
                    break;
                case 2:
                    PDTT_Relative = fieldValue;
                    break;
                case 3:
                    PDTT_Employer = fieldValue;
                    break;
                case 4:
                    PDTT_Insurance = fieldValue;
                    break;
                case 5:
                    PDTT_AdvancedDirectives = fieldValue;
                    break;
                case 6:
                    PDTT_FoodAllergies = fieldValue;
                    break;
                case 7:
                    PDTT_EmergencyInformationForm = fieldValue;
                    break;
                case 8:
                    PDTT_DrugAllergies = fieldValue;
                    break;
                case 9:
                    PDTT_MedicalHistory = fieldValue;
                    break;
                case 10:
                    PDTT_PrimaryCarePhysician = fieldValue;
                    break;
                case 11:
                    PDTT_MedicalHistoryObtained = fieldValue;
                    break;
                case 12:
                    PDTT_Immunization = fieldValue;
                    break;
                case 13:
                    PDTT_Medications = fieldValue;
                    break;
                case 14:
                    RFPM_LastName = fieldValue;
                    break;
                case 15:
                    RFPM_FirstName = fieldValue;
                    break;
                case 16:
                    RFPM_MiddleName = fieldValue;
                    break;
                case 17:
                    RFPM_DOB = fieldValue;
                    break;
                case 18:
                    RFPM_LicenseNumber = fieldValue;
                    break;
                case 19:
                    RFPM_SSN = fieldValue;
                    break;
                case 20:
                    RFPM_Sex = fieldValue;
                    break;
                case 21:
                    RFPM_Race = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Re-initializes the object fields to a known state.
        /// </summary>
        public void tClearRec()
        {
            // Passes String.Empty to every setter. With AutoTrimFields false each field ends up as
            // a single space, and with it true each ends up as an empty string.
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }


        /// <summary>
        /// Gets the record currently held in sourceRecObj and resets the fields
        /// for this object according to their like-named counterparts.
        /// </summary>
        /// <param name="sourceRecObj">Reference to a like object</param>
        public void tClone(object sourceRecObj)
        {
            // Any exception, including a reflection failure on the source, ends in clearing this
            // record instead of propagating.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace or assembly. The
                    // property is looked up on this object's type and then read from the source,
                    // so a same-named type from elsewhere would make GetValue throw and land in
                    // the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by way of the source's record string, so the values pass through
                        // this object's setters and take this object's AutoTrimFields mode, not
                        // the source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record leaves every field at its blank value, which
                        // is the same result as tClearRec.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }
		#endregion
		#region Private Helper Functions

        /// <summary>
        /// Only called for values of length 0 or 1. With trimming on, " " becomes ""; with it off,
        /// "" is padded to " " at fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        /// <summary>
        /// Accumulates the record being built. It is instance state, so one build sequence must
        /// finish with GetRecord before another one starts.
        /// </summary>
        string _recordToBuild;


        /// <summary>
        /// Initializes _recordToBuild in preparation of building a file record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build; otherwise the new fields are
            // appended after the old record.
            this._recordToBuild = String.Empty;
        }
        /// <summary>
        /// Builds the file record field-by-field
        /// </summary>
        /// <param name="field">Field value to add</param>
        /// <param name="fieldLength">Length of the field</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the value to at least that width, and longer values are not
            // cut. A length of 0 or less appends the text unchanged, which is how tRecBuffer
            // passes values it has already padded.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }


        /// <summary>
        /// The record being parsed by GetField, set by PrepGetField.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. The value -1 marks the record as used
        /// up and makes later GetField calls return String.Empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Sets the file record to be split and a starting point for the split.
        /// </summary>
        /// <param name="entireRecord">The entire record</param>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Starts at 1 rather than 0 because GetField treats 0 or less as the end-of-record
            // marker and subtracts 1 when calling Substring.
            this._nextStartField = 1;
        }
        /// <summary>
        /// Gets next field in the record from the starting point
        /// moving to the right for fieldLength spaces.
        /// </summary>
        /// <param name="fieldLength">Length of the next field, Variable-length (-1)</param>
        private string GetField(short fieldLength)
        {
            string outField = String.Empty;
            try
            {
                // Once the cursor is -1, every remaining field is read as String.Empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example with "YN": the first call takes index 0 and moves the cursor to
                        // 2. The second takes index 1 and moves it to 3, which is past length 2,
                        // so the cursor becomes -1. Asking for more characters than remain throws,
                        // and the catch below handles it.
                        outField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A variable-length read takes the rest of the record and ends the split.
                        outField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A Substring failure, such as a record shorter than the requested field or a null
                // record, ends the split and yields an empty field instead of an exception. An
                // empty or null record therefore leaves all fields blank.
                this._nextStartField = -1;
                return String.Empty;
            }
            return outField;
        }
        /// <summary>
        /// When building a file record, ensures the record
        /// has a minimum length that can be used for write operations
        /// when fixed-length records are required.
        /// </summary>
        /// <param name="smallestLength">Minimum acceptable file record length (e.g. tFixedRecLen)</param>
        /// <returns>Compliant file record</returns>
        private string GetRecord(short smallestLength)
        {
            string outRecord = String.Empty;
            // Only records shorter than smallestLength are changed; records of equal or greater
            // length pass through as built.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so Substring
                    // keeps the whole padded string; for example, 20 built characters get 2 spaces
                    // to reach 22.
                    outRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    outRecord = this._recordToBuild;
                }
            }
            else
            {
                outRecord = this._recordToBuild;
            }
            return outRecord;
        }


		#endregion


		#endregion
    }
}
