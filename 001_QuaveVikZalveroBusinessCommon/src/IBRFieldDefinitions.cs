/*
 * Maps report fields to lookup-table codes and turns those codes into local or federal table
 * names. It uses that mapping to find local key codes in the NIBRS data file, classifies
 * victim-type letters, converts field-requirement tags, and splits a fixed-width registration
 * record into its parts. Within IBRFieldDefinitions, ReturnNIBRSCodeFromFedTable calls
 * GetTableCode with the federal option, which picks a code constant for the field and passes it to
 * ModifyTable for the final name. The QuasaLin instance given to the constructor supplies the data
 * file path, logged-in ID and department state used along that path. IBRValidationTools keeps no
 * state, and ZALVERORegistration does all of its parsing in its constructor and exposes the pieces
 * as read-only properties.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Business.Common
{
    #region Enumerations

    #region FieldDefinitions
    /// <summary>
    /// Holds the field and segment enumerations and the table-code constants, and resolves a field
    /// to the lookup table it draws its values from. The state-dependent choices read
    /// _quasaLin.Depart.State on every call, so the same field can resolve to different tables for
    /// departments in different states.
    /// </summary>
    internal class IBRFieldDefinitions : IDisposable
    {
        #region Enums
        public enum ENUM_FIELDLEN_RETURN
        {
            enEntryLength = 0,
            enExportLength = 1
        }

        /// <summary>
        /// Chooses the naming scheme that ModifyTable returns. enLocalTable gives the table code
        /// unchanged and enFederalTable translates selected codes to "F" names. enStateTable has no
        /// case there, so it falls to the default branch and yields an empty string.
        /// </summary>
        public enum ENUM_IBRFIELD_RETURN
        {
            enFederalTable = 0,
            enLocalTable = 1,
            enStateTable = 2
        }

        /// <summary>
        /// Values run one apart, from enFieldFirst (1) to enFieldLast (187), so those two members
        /// bracket every real field number. There is no member for 0, so default(ENUM_IBR_FIELDS)
        /// is not a named field. Like every member without a case in GetTableCode, it resolves to
        /// an empty table code.
        /// </summary>
        public enum ENUM_IBR_FIELDS
        {
            enFieldFirst = 1,
            enFieldZeroReportMonth = 2,
            enFieldZeroReportYear = 3,
            enFieldRDW = 4,
            enFieldSegmentType = 5,
            enFieldSegmentAction = 6,
            enFieldSubmissionMonth = 7,
            enFieldSubmissionYear = 8,
            enFieldFileCreationDate = 9,
            enFieldCityIndicator = 10,
            enFieldOriNumber = 11,
            enFieldIncidentNumber = 12,
            enFieldIncidentDate = 13,
            enFieldIncidentHour = 14,
            enFieldReportIndicator = 15,
            enFieldClearedExceptionally = 16,
            enFieldExceptionalClearDate = 17,
            enFieldCargoTheft = 18,
            enFieldOffenseSequence = 19,
            enFieldIBRCode = 20,
            enFieldOffenseAttemptComplete = 21,
            enFieldOffenderSuspectedUsing = 22,
            enFieldBiasMotivation = 23,
            enFieldLocationType = 24,
            enFieldNumberPremisesEntered = 25,
            enFieldEntryMethod = 26,
            enFieldTypeCriminalActivity = 27,
            enFieldTypeWeaponForceInvld = 28,
            enFieldAutomaticWeaponInd = 29,
            enFieldPropertySequence = 30,
            enFieldTypePropertyLoss = 31,
            enFieldPropertyDescription = 32,
            enFieldPropertyValue = 33,
            enFieldPropertyRecoveredDate = 34,
            enFieldNumberStolenMV = 35,
            enFieldNumberRecoveredMV = 36,
            enFieldSuspectedDrugType = 37,
            enFieldEstimatedDrugQuantity = 38,
            enFieldTypeDrugMeasurement = 39,
            enFieldVictimSequence = 40,
            enFieldVictimConnectedUCROffense = 41,
            enFieldVictimType = 42,
            enFieldVictimAge = 43,
            enFieldVictimSex = 44,
            enFieldVictimRace = 45,
            enFieldVictimEthnicity = 46,
            enFieldVictimResidency = 47,
            enFieldAAHomicideCircumstance = 48,
            enFieldJustHomicideCircumstance = 49,
            enFieldInjuryType = 50,
            enFieldRelatedOffenderNumber = 51,
            enFieldRelationshipVictimOffender = 52,
            enFieldLEOKATypeofActivity = 53,
            enFieldLEOKATypeofAssignment = 54,
            enFieldLEOKAORIOtherJurisdiction = 55,
            enFieldOffenderSequence = 56,
            enFieldOffenderAge = 57,
            enFieldOffenderSex = 58,
            enFieldOffenderRace = 59,
            enFieldArresteeSequence = 60,
            enFieldArrestNumber = 61,
            enFieldArrestDate = 62,
            enFieldArrestType = 63,
            enFieldMultipleArresteeSegInd = 64,
            enFieldArrestIBRCode = 65,
            enFieldArresteeWasArmedWith = 66,
            enFieldArresteeAge = 67,
            enFieldArresteeSex = 68,
            enFieldArresteeRace = 69,
            enFieldArresteeEthnicity = 70,
            enFieldArresteeResidency = 71,
            enFieldDispositionArresteeUnder18 = 72,
            enFieldClearanceIndicator = 73,
            enFieldLEOKAIncidentType = 74,
            enFieldMTActivityDate = 75,
            enFieldMTCourtComplaint = 76,
            enFieldMTDomesticViolence = 77,
            enFieldMTGangRelated = 78,
            enFieldMTGamblingRelated = 79,
            enFieldMTMentalHealthRelated = 80,
            enFieldNYOffense = 81,
            enFieldNYLocationCode = 82,
            enFieldNYStationIdentifier = 83,
            enFieldNYIncidentOccuredDate = 84,
            enFieldNYIncidentOccuredTime = 85,
            enFieldNYIncidentTime = 86,
            enFieldNYLarceny = 87,
            enFieldNYComputerUsed = 88,
            enFieldNYRecordCount = 89,
            enFieldNYHashTotal = 90,
            enFieldNYDrugDataSource = 91,
            enFieldNYCJTN = 92,
            enFieldNYSID = 93,
            enFieldNYArrestStatus = 94,
            enFieldNYVictimMedical = 95,
            enFieldNYInjuryLevel = 96,
            enFieldCTDomesticViolence = 97,
            enFieldCTGangRelated = 98,
            enFieldOHPassword = 99,
            enFieldOHReportDate = 100,
            enFieldOHReportTime = 101,
            enFieldOHGeoCode = 102,
            enFieldOHZip = 103,
            enFieldOHCity = 104,
            enFieldOHState = 105,
            enFieldOHAddress1 = 106,
            enFieldOHNumofficers = 107,
            enFieldOHOfficerApproach = 108,
            enFieldOHAmbush = 109,
            enFieldOHInitContactCircum = 110,
            enFieldOHMostSeriousOffenses = 111,
            enFieldOHCriminalIncidentNum = 112,
            enFieldOHOtherAgenIncNum = 113,
            enFieldOHSupervisorPresent = 114,
            enFieldOHZeroReportMonth = 115,
            enFieldORCOffense = 116,
            enFieldOHLarcenyType = 117,
            enFieldOHMethodOfEntryMV = 118,
            enFieldOHMethodOfEntryBurglaryFloorEntered = 119,
            enFieldOHMethodOfEntryBurglaryEntrywayUsed = 120,
            enFieldOHMethodOfEntryDirection = 121,
            enFieldOHMethodOfOperation = 122,
            enFieldOHOffenderUtilityField = 123,
            enFieldOHOffenderHairColor = 124,
            enFieldOHOffenderEyeColor = 125,
            enFieldOHOffenderHeight = 126,
            enFieldOHOffenderWeight = 127,
            enFieldOHOffenderIdentifiers = 128,
            enFieldOHArresteeLarcenyType = 129,
            enFieldOHSubjectSeq = 130,
            enFieldOHSubjectAge = 131,
            enFieldOHSubjectSex = 132,
            enFieldOHSubjectRace = 133,
            enFieldOHSubjectHeight = 134,
            enFieldOHSubjectWeight = 135,
            enFieldOHSubjectTypeInjury = 136,
            enFieldOHSubjectDidResist = 137,
            enFieldOHSubjectThreatBy = 138,
            enFieldOHSubjectLevelResistance = 139,
            enFieldOHSubjectImpairment = 140,
            enFieldOHSubjectArmed = 141,
            enFieldOHOfficerSeq = 142,
            enFieldOHOfficerAge = 143,
            enFieldOHOfficerSex = 144,
            enFieldOHOfficerRace = 145,
            enFieldOHOfficerHeight = 146,
            enFieldOHOfficerWeight = 147,
            enFieldOHOfficerYearsService = 148,
            enFieldOHOfficerFullTime = 149,
            enFieldOHOfficerIdentifiable = 150,
            enFieldOHOfficerOnDuty = 151,
            enFieldOHOfficerSubjectLink = 152,
            enFieldOHOfficerResponse = 153,
            enFieldOHOfficerTypeInjury = 154,
            enFieldOHOfficerCriminalIncidentNum = 155,
            enFieldOHOfficerJusHomCircum = 156,
            enFieldOHOfficerVideoUsed = 157,
            enFieldOHOfficerLocType = 158,
            enFieldOHOfficerLocAddress = 159,
            enFieldOHSegment1Total = 160,
            enFieldOHSegment2Total = 161,
            enFieldOHSegment3Total = 162,
            enFieldOHSegment4Total = 163,
            enFieldOHSegment5Total = 164,
            enFieldOHSegment6Total = 165,
            enFieldLEOKABodyArmor = 166,
            enFieldLocationOfInjury = 167,
            enFieldTXIncidentDate = 168,
            enFieldTXDomesticViolence = 169,
            enFieldTXUtilityField = 170,
            enFieldTXSuspectedDrugType = 171,
            enFieldTXEstimatedDrugQuantity = 172,
            enFieldTXTypeDrugMeasurement = 173,
            enFieldTXTypeMarijuanaFieldsGardens = 174,
            enFieldTXNumberMarijuanaFieldsGardens = 175,
            enFieldTXNumberClandestineLabsSeized = 176,
            enFieldTXTypeDrugManufactured = 177,
            enFieldTXQuantityPrecursorChemical = 178,
            enFieldTXTypeMeasurePrecursorChemical = 179,
            enFieldTXAdminstrativeArea = 180,
            enFieldStreetNumber = 181,
            enFieldStreetName = 182,
            enFieldStreetSuffix = 183,
            enFieldJurisdiction = 184,
            enFieldLatitude = 185,
            enFieldLongitude = 186,
            enFieldLast = 187
        }

        public enum ENUM_IBR_GROUPS
        {
            enIBRGroupA = 1,
            enIBRGroupB = 2
        }

        public enum ENUM_IBR_SEGMENTS
        {
            /// <summary>
            /// enIBRZero is the 0 member, so an unassigned ENUM_IBR_SEGMENTS variable reads as
            /// enIBRZero.
            /// </summary>
            enIBRZero = 0,
            enIBRAdmin = 1,
            enIBROffense = 2,
            enIBRProperty = 3,
            enIBRVictim = 4,
            enIBROffender = 5,
            enIBRArrestee = 6,
            enIBRArrest = 7,
            enIBRNYHeader = 8,
            enIBRNYTrailer = 9,
            enIBRNYArrestCharge = 10,
            enIBROHHeader = 11,
            enIBROHSubject = 12,
            enIBROHOfficer = 13,
            enIBROHTrailer = 14,
            enIBRTXLevel8 = 15
        }

        public enum ENUM_PROPERTY_CATEGORY
        {
            enPropertyAll = 0,
            enPropertyOther = 1,
            enPropertyDrug = 2,
            enPropertyVehicle = 3
        }

        public enum ENUM_SEGMENT_ACTIONS
        {
            ensaSubmission = 0,
            ensaDeletion = 1,
            ensaUseOfForce = 2,
            ensaTimeWindow = 3,
            ensaModification = 4
        }

        public enum ENUM_TABLE_SOURCE
        {
            enNIBRS = 0,
            enRMTABLES = 1,
            enNYIBRS = 2,
            enChapSec = 3
        }

        /// <summary>
        /// The first four values equal enIBROffense, enIBRProperty, enIBRVictim and enIBROffender
        /// in ENUM_IBR_SEGMENTS, so segment numbers 2 to 5 and these case tabs share the same
        /// integers. enCaseTabSolvability (20) has no segment counterpart.
        /// </summary>
        public enum ENUM_ERROR_CASETABS
        {
            enCaseTabOffense = 2,
            enCaseTabProperty = 3,
            enCaseTabVictim = 4,
            enCaseTabOffender = 5,
            enCaseTabSolvability = 20
        }
            #endregion

        #region Constants
        /// <summary>
        /// These codes are compared as exact strings in the ModifyTable switch, after trimming, so
        /// a caller must pass the same text: "22" matches cSexTable but "022" does not. Several
        /// fields share one constant; for example, cSexTable serves victim, offender and arrestee
        /// sex.
        /// </summary>
        private const string cIBRCodesTable = "1100";
        private const string cReasonForClearingTable = "1";
        private const string cLocationTypeTable = "2";
        private const string cCriminalActivityTable = "3";
        private const string cTypeWeaponForceUsedTable = "4";
        private const string cTypePropertyLossTable = "5";
        private const string cTypeDrugTable = "6";
        private const string cTypeDrugMeasurementTable = "7";
        private const string cTypeofVictimTable = "8";
        private const string cRaceTable = "9";
        private const string cAggravatedAssaultHomicideTable = "10";
        private const string cAdditionalJustHomicideTable = "11";
        private const string cTypeofInjuriesTable = "12";
        private const string cTypeofActivity = "20";
        private const string cTypeofAssignment = "19";
        private const string cRelatVictimOffenderTable = "13";
        private const string cPropertyTypesTable = "14";
        private const string cSuspectedUsingTable = "15";
        private const string cBiasAgainstTable = "16";
        private const string cArresteeArmedWithTable = "17";
        private const string cAttemptedCompletedTable = "21";
        private const string cSexTable = "22";
        private const string cResidencyTable = "23";
        private const string cArrestTypeTable = "24";
        private const string cMultiArrestIndicatorTable = "25";
        private const string cDispositionArresteeUnder18Table = "26";
        private const string cMethodOfEntryTable = "27";
        private const string cEthnicityTable = "28";
        private const string cCargoTheftTable = "29";
        private const string cLEOKAIncidentType = "18";
        private const string cHairColor = "400";
        private const string cEyeColor = "450";
        private const string cScars = "900";
        private const string cMarks = "950";
        private const string cTattoos = "1000";
        /// <summary>
        /// These two NY codes are the only ones GetTableCode picks by department state for
        /// residency. In federal mode both end up as the text of cNYArrestResidency, as traced in
        /// ModifyTable.
        /// </summary>
        private const string cNYVictimResidency = "50";
        private const string cNYArrestResidency = "N30";
        private const string cNYInjuryLevelTable = "60";
        private const string cNYVictimMedicalTable = "61";
        private const string cLocationOfInjury = "30";
        private const string cLEOKABodyArmor = "31";
        private const string cOHMethodOfEntryDirection = "94";
        private const string cOHMethodOfEntryBurglaryEntrywayUsed = "95";
        private const string cOHMethodOfOperation = "96";
        private const string cOHMethodOfEntryBurglaryFloorEntered = "97";
        private const string cOHMethodOfEntryMV = "98";
        private const string cOHContactCircumstances = "99";
        private const string cOHThreadDirected = "100";
        private const string cOHLevelResistance = "101";
        private const string cOHHowImpaired = "102";
        private const string cOHFullTimeStatus = "103";
        private const string cOHOfficerResponse = "104";
        private const string cTypeDrugManufactured = "40";
        private const string cTypeMarijuanaFieldsGardens = "41";
        #endregion

        #region Member Variables
        private string _lastError = string.Empty;
        private bool _disposed = false;

        /// <summary>
        /// Supplies the data file path and logged-in ID for the NIBRS lookup, and the department
        /// state for the residency and armed-with choices. The constructor stores it without a
        /// check, so a null reference shows up as a NullReferenceException only when one of those
        /// members first uses it.
        /// </summary>
        QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        #endregion

        #region Properties
        public string LastError
        {
            get { return _lastError; }
            set { _lastError = value; }
        }
        #endregion

        #region Construction/Destruction
        public IBRFieldDefinitions(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the _disposed flag. The NibrsDALC opened by ReturnNIBRSCodeFromFedTable is
        /// disposed inside that method, so nothing else needs releasing here. A second call finds
        /// the flag already set and does nothing.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region IBRLookupHelpers
        /// <summary>
        /// Translates a federal code into the local key code for the given field. The field is
        /// first resolved to its federal table name, then the NIBRS data file is searched for a row
        /// with that table and this federal code. When no row matches, the input code comes back
        /// unchanged, so the result alone cannot show whether a translation was found.
        /// </summary>
        public string ReturnNIBRSCodeFromFedTable(ENUM_IBR_FIELDS enCodeType, string sFedCode)
        {
            // The using block opens a new NibrsDALC on every call and disposes it on both return
            // paths, so each lookup opens the data file again.
            using (NibrsDALC NibrsDB = new NibrsDALC(_quasaLin.DataFilePath("NIBRS"), _quasaLin.LoggedInID, true))
            {
                List<Nibrs> NibrsList = new List<Nibrs>();
                Nibrs Data = new Nibrs();
                // Example: enFieldVictimSex resolves to cSexTable "22", which the federal branch
                // of ModifyTable turns into "F27", so the search matches rows whose FedTable is
                // "F27". A field with no case in GetTableCode leaves FedTable empty here.
                Data.FedTable = this.GetTableCode(enCodeType, ENUM_IBRFIELD_RETURN.enFederalTable);
                Data.FedCode = sFedCode;

                // When GetList finds any row, the value returned is read from the first row found.
                NibrsList = NibrsDB.GetList(Data, 2);
                if (NibrsList.Count > 0)
                {
                    return NibrsList[0].KeyCode;
                }
                // Fallback path: the caller gets back exactly the sFedCode it passed in.
                return sFedCode;
            }
        }
        #endregion

        #region TableHelpers
        /// <summary>
        /// This Function returns the Table Code for each Field definition.
        /// </summary>
        /// <param name="enCodeType">ENUM_IBR_FIELDS :Enum for each Field in Sgement</param>
        public string GetTableCode(ENUM_IBR_FIELDS enCodeType)
        {
            // Shorthand for the local-table overload. Because ModifyTable returns a local code
            // unchanged, the result is just the constant chosen in the switch, for example "1100"
            // for enFieldIBRCode.
            return this.GetTableCode(enCodeType, ENUM_IBRFIELD_RETURN.enLocalTable);
        }

        /// <summary>
        /// This function returns the local or the Federal Lookup Table.  
        /// </summary>
        /// <param name="enCodeType">ENUM_IBR_FIELDS enum indicating ...</param>
        /// <param name="TableReturn">ENUM_IBRFIELD_RETURN enum indicating which table to return</param>
        /// <returns>Requested Lookup Table</returns>
        public string GetTableCode(ENUM_IBR_FIELDS enCodeType, ENUM_IBRFIELD_RETURN TableReturn)
        {
            // Starts empty so that a field without a case reaches ModifyTable as "". Both the
            // local and the federal branch return "" unchanged for it.
            string sTableCode = "";
            switch (enCodeType)
            {
                case ENUM_IBR_FIELDS.enFieldClearedExceptionally:
                    sTableCode = cReasonForClearingTable; break;
                case ENUM_IBR_FIELDS.enFieldCargoTheft: //Cargo Theft Table
                    sTableCode = cCargoTheftTable; break;
                case ENUM_IBR_FIELDS.enFieldOHInitContactCircum:
                    sTableCode = cOHContactCircumstances; break;
                // The IBR code, victim-connected offense, arrest offense and OH arrestee larceny
                // type all resolve to cIBRCodesTable "1100". That code has no federal case, so all
                // four return "1100" in either mode.
                case ENUM_IBR_FIELDS.enFieldIBRCode:
                    sTableCode = cIBRCodesTable; break;
                case ENUM_IBR_FIELDS.enFieldOffenseAttemptComplete:
                    sTableCode = cAttemptedCompletedTable; break;
                case ENUM_IBR_FIELDS.enFieldOffenderSuspectedUsing:
                    sTableCode = cSuspectedUsingTable; break;
                case ENUM_IBR_FIELDS.enFieldBiasMotivation:
                    sTableCode = cBiasAgainstTable; break;
                case ENUM_IBR_FIELDS.enFieldLocationType:
                    sTableCode = cLocationTypeTable; break;
                case ENUM_IBR_FIELDS.enFieldEntryMethod:
                    sTableCode = cMethodOfEntryTable; break;
                case ENUM_IBR_FIELDS.enFieldTypeCriminalActivity:
                    sTableCode = cCriminalActivityTable; break;
                case ENUM_IBR_FIELDS.enFieldTypeWeaponForceInvld:
                    sTableCode = cTypeWeaponForceUsedTable; break;
                case ENUM_IBR_FIELDS.enFieldOHMethodOfOperation:
                    sTableCode = cOHMethodOfOperation; break;
                case ENUM_IBR_FIELDS.enFieldOHMethodOfEntryMV:
                    sTableCode = cOHMethodOfEntryMV; break;
                case ENUM_IBR_FIELDS.enFieldOHMethodOfEntryBurglaryFloorEntered:
                    sTableCode = cOHMethodOfEntryBurglaryFloorEntered; break;
                case ENUM_IBR_FIELDS.enFieldOHMethodOfEntryBurglaryEntrywayUsed:
                    sTableCode = cOHMethodOfEntryBurglaryEntrywayUsed; break;
                case ENUM_IBR_FIELDS.enFieldOHMethodOfEntryDirection:
                    sTableCode = cOHMethodOfEntryDirection; break;
                case ENUM_IBR_FIELDS.enFieldTypePropertyLoss:
                    sTableCode = cTypePropertyLossTable; break;
                case ENUM_IBR_FIELDS.enFieldPropertyDescription:
                    sTableCode = cPropertyTypesTable; break;
                case ENUM_IBR_FIELDS.enFieldSuspectedDrugType:
                    sTableCode = cTypeDrugTable; break;
                case ENUM_IBR_FIELDS.enFieldTypeDrugMeasurement:
                    sTableCode = cTypeDrugMeasurementTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimConnectedUCROffense:
                    sTableCode = cIBRCodesTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimType:
                    sTableCode = cTypeofVictimTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimSex:
                    sTableCode = cSexTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimRace:
                    sTableCode = cRaceTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimEthnicity:
                    sTableCode = cEthnicityTable; break;
                case ENUM_IBR_FIELDS.enFieldVictimResidency:
                    // Depart.State is compared with "NY" by exact, case-sensitive string equality.
                    // For NY departments the result is cNYVictimResidency "50", otherwise
                    // cResidencyTable "23"; in federal mode these become "N30" and "F30".
                    if (_quasaLin.Depart.State == "NY")
                    {
                        sTableCode = cNYVictimResidency;
                    }
                    else
                    {
                        sTableCode = cResidencyTable;
                    }
                    break;
                case ENUM_IBR_FIELDS.enFieldAAHomicideCircumstance:
                    sTableCode = cAggravatedAssaultHomicideTable; break;
                case ENUM_IBR_FIELDS.enFieldJustHomicideCircumstance:
                    sTableCode = cAdditionalJustHomicideTable; break;
                case ENUM_IBR_FIELDS.enFieldInjuryType:
                    sTableCode = cTypeofInjuriesTable; break;
                case ENUM_IBR_FIELDS.enFieldRelationshipVictimOffender:
                    sTableCode = cRelatVictimOffenderTable; break;
                case ENUM_IBR_FIELDS.enFieldLEOKATypeofActivity:
                    sTableCode = cTypeofActivity; break;
                case ENUM_IBR_FIELDS.enFieldLEOKATypeofAssignment:
                    sTableCode = cTypeofAssignment; break;
                case ENUM_IBR_FIELDS.enFieldLEOKAIncidentType:
                    sTableCode = cLEOKAIncidentType; break;
                case ENUM_IBR_FIELDS.enFieldNYVictimMedical:
                    sTableCode = cNYVictimMedicalTable; break;
                case ENUM_IBR_FIELDS.enFieldNYInjuryLevel:
                    sTableCode = cNYInjuryLevelTable; break;
                case ENUM_IBR_FIELDS.enFieldLEOKABodyArmor:
                    sTableCode = cLEOKABodyArmor; break;
                case ENUM_IBR_FIELDS.enFieldLocationOfInjury:
                    sTableCode = cLocationOfInjury; break;
                case ENUM_IBR_FIELDS.enFieldOffenderSex:
                    sTableCode = cSexTable; break;
                case ENUM_IBR_FIELDS.enFieldOffenderRace:
                    sTableCode = cRaceTable; break;
                case ENUM_IBR_FIELDS.enFieldOHOffenderHairColor:
                    sTableCode = cHairColor; break;
                case ENUM_IBR_FIELDS.enFieldOHOffenderEyeColor:
                    sTableCode = cEyeColor; break;
                case ENUM_IBR_FIELDS.enFieldOHOffenderIdentifiers:
                    sTableCode = cScars; break;
                case ENUM_IBR_FIELDS.enFieldArrestType:
                    sTableCode = cArrestTypeTable; break;
                case ENUM_IBR_FIELDS.enFieldMultipleArresteeSegInd:
                    sTableCode = cMultiArrestIndicatorTable; break;
                case ENUM_IBR_FIELDS.enFieldArrestIBRCode:
                    sTableCode = cIBRCodesTable; break;
                case ENUM_IBR_FIELDS.enFieldArresteeWasArmedWith:
                    // For NY departments, the arrestee's weapon comes from the same table as the
                    // offense weapon/force field, giving federal "F13". Other departments use
                    // cArresteeArmedWithTable, which gives federal "F46".
                    if (_quasaLin.Depart.State == "NY")
                    {
                        sTableCode = cTypeWeaponForceUsedTable;
                    }
                    else
                    {
                        sTableCode = cArresteeArmedWithTable;
                    }
                    break;
                case ENUM_IBR_FIELDS.enFieldArresteeSex:
                    sTableCode = cSexTable; break;
                case ENUM_IBR_FIELDS.enFieldArresteeRace:
                    sTableCode = cRaceTable; break;
                case ENUM_IBR_FIELDS.enFieldArresteeEthnicity:
                    sTableCode = cEthnicityTable; break;
                case ENUM_IBR_FIELDS.enFieldArresteeResidency:
                    // NY arrestee residency resolves directly to cNYArrestResidency "N30". That
                    // code has no federal case in ModifyTable, so the default branch returns "N30"
                    // in both local and federal mode.
                    if (_quasaLin.Depart.State == "NY")
                    {
                        sTableCode = cNYArrestResidency;
                    }
                    else
                    {
                        sTableCode = cResidencyTable;
                    }
                    break;
                case ENUM_IBR_FIELDS.enFieldDispositionArresteeUnder18:
                    sTableCode = cDispositionArresteeUnder18Table; break;
                case ENUM_IBR_FIELDS.enFieldOHArresteeLarcenyType:
                    sTableCode = cIBRCodesTable; break;
                case ENUM_IBR_FIELDS.enFieldTXTypeDrugManufactured:
                    sTableCode = cTypeDrugManufactured; break;
                case ENUM_IBR_FIELDS.enFieldTXTypeMarijuanaFieldsGardens:
                    sTableCode = cTypeMarijuanaFieldsGardens; break;
                case ENUM_IBR_FIELDS.enFieldTXTypeDrugMeasurement:
                    sTableCode = cTypeDrugMeasurementTable; break;
                // The precursor-chemical measure shares the drug measurement table, so both TX
                // measurement fields give "7" locally and "F22" federally, the same as
                // enFieldTypeDrugMeasurement.
                case ENUM_IBR_FIELDS.enFieldTXTypeMeasurePrecursorChemical:
                    sTableCode = cTypeDrugMeasurementTable; break;
                case ENUM_IBR_FIELDS.enFieldTXSuspectedDrugType:
                    sTableCode = cTypeDrugTable; break;
                case ENUM_IBR_FIELDS.enFieldOHSubjectTypeInjury:
                    sTableCode = cTypeofInjuriesTable; break;
                case ENUM_IBR_FIELDS.enFieldOHSubjectThreatBy:
                    sTableCode = cOHThreadDirected; break;
                case ENUM_IBR_FIELDS.enFieldOHSubjectLevelResistance:
                    sTableCode = cOHLevelResistance; break;
                case ENUM_IBR_FIELDS.enFieldOHSubjectImpairment:
                    sTableCode = cOHHowImpaired; break;
                case ENUM_IBR_FIELDS.enFieldOHOfficerFullTime:
                    sTableCode = cOHFullTimeStatus; break;
                case ENUM_IBR_FIELDS.enFieldOHOfficerResponse: //OHOfficerResponse Table
                    sTableCode = cOHOfficerResponse; break;
                case ENUM_IBR_FIELDS.enFieldOHOfficerTypeInjury:
                    sTableCode = cTypeofInjuriesTable; break;
                case ENUM_IBR_FIELDS.enFieldOHOfficerJusHomCircum:
                    sTableCode = cAdditionalJustHomicideTable; break;
                case ENUM_IBR_FIELDS.enFieldOHOfficerLocType:
                    sTableCode = cLocationTypeTable; break;
            }
            // Every branch goes through ModifyTable, so TableReturn alone decides between the raw
            // code and its federal name.
            return ModifyTable(sTableCode, TableReturn);
        }

        /// <summary>
        /// Translates the table Code from IBR table code number to the local Table Name
        /// </summary>
        /// <param name="TABLECODE">1100-Nibrs Code 2-Location Type NOTE: See File Layout Constants above</param>
        /// <returns>appropriate table name</returns>
        public string ModifyTable(string TABLECODE)
        {
            // The local branch returns the code exactly as passed, untrimmed, so this overload is
            // an identity on its argument.
            return this.ModifyTable(TABLECODE, ENUM_IBRFIELD_RETURN.enLocalTable);
        }

        /// <summary>
        /// Translates the table Code from IBR table code number to the local or Federal Table Name
        /// </summary>
        /// <param name="TABLECODE">1100-Nibrs Code 2-Location Type NOTE: See File Layout Constants above</param>
        /// <param name="TableReturn">ENUM_IBRFIELD_RETURN enum indicating which table to return</param>
        /// <returns>appropriate table name</returns>
        public string ModifyTable(string TABLECODE, ENUM_IBRFIELD_RETURN TableReturn)
        {
            // Stays "" for any TableReturn value without a case, including enStateTable and
            // integers cast to the enum.
            string TableName = "";
            switch (TableReturn)
            {
                case ENUM_IBRFIELD_RETURN.enFederalTable:
                    // Trimming lets a code with surrounding spaces, such as " 9 ", match its
                    // constant. A null TABLECODE throws NullReferenceException here, while the
                    // local branch hands null straight back.
                    switch (TABLECODE.Trim())
                    {
                        case cBiasAgainstTable:
                            TableName = "F8A"; break; //Bias 
                        case cLocationTypeTable:
                            TableName = "F9"; break; //Location
                        case cAggravatedAssaultHomicideTable:
                            TableName = "F31"; break; //Aggreavated Assault.Homicide Circumstance
                        case cTypeWeaponForceUsedTable:
                            TableName = "F13"; break; //Weapon/Force Used
                        case cPropertyTypesTable:
                            TableName = "F15"; break; //Property Description
                        case cTypeDrugTable:
                            TableName = "F20"; break; //Suspected Drug Type
                        case cTypeofVictimTable:
                            TableName = "F25"; break;  //Victim Type
                        case cResidencyTable:
                            TableName = "F30"; break;  //Residency
                        // The NY victim residency code maps to the text of cNYArrestResidency
                        // rather than to an "F" name. As a result, NY victim and arrestee
                        // residency share one federal table name, "N30".
                        case cNYVictimResidency:
                            TableName = cNYArrestResidency; break;
                        case cArrestTypeTable:
                            TableName = "F43"; break;  //Arrest Type
                        case cDispositionArresteeUnder18Table:
                            TableName = "F52"; break;  //Disposition of Arrestee Under 18
                        case cArresteeArmedWithTable:
                            TableName = "F46"; break;  //Arrestee Armed With
                        case cSuspectedUsingTable:
                            TableName = "F8"; break;  //Offender Suspected Using
                        case cMethodOfEntryTable:
                            TableName = "F11"; break;  //Method of Entry
                        case cAdditionalJustHomicideTable:
                            TableName = "F32"; break; //Additional Justifiable Homicide Circumstance
                        case cTypePropertyLossTable:
                            TableName = "F14"; break; //Type Property Loss
                        case cTypeDrugMeasurementTable:
                            TableName = "F22"; break; //Drug Measurement
                        case cSexTable:
                            TableName = "F27"; break;  //Sex
                        case cRaceTable:
                            TableName = "F28"; break;  //Race
                        case cEthnicityTable:
                            TableName = "F29"; break;  //Ethnicity
                        case cRelatVictimOffenderTable:
                            TableName = "F35"; break;  //Relationship
                        case cTypeofInjuriesTable:
                            TableName = "F33"; break;  //TypeofInjury
                        case cMultiArrestIndicatorTable:
                            TableName = "F44"; break;  //MultiArrestIndicator

                        // Codes with no federal counterpart come back unchanged and untrimmed. For
                        // example, "1100", cCargoTheftTable "29", the LEOKA activity and
                        // assignment codes, and the OH and TX codes stay local codes even in
                        // federal mode.
                        default:
                            TableName = TABLECODE; break;
                    }
                    break;

                case ENUM_IBRFIELD_RETURN.enLocalTable:
                    TableName = TABLECODE;
                    break;

                default:
                    TableName = "";
                    break;
            }
            return TableName;
        }

        #endregion
    }
    #endregion
    #endregion

    /// <summary>
    /// Static helpers that classify victim-type letters and convert field-requirement tags; no
    /// member keeps data between calls.
    /// </summary>
    internal static class IBRValidationTools
    {
        #region Generic Helpers
        /// <summary>
        /// Returns true for "I", "P" or "L". The value is wrapped in commas and searched for in the
        /// comma-delimited list, so "P" becomes ",P," and matches, while "IP" becomes ",IP," and
        /// does not. The search is ordinal and case-sensitive, so "p" is false. An empty or null
        /// value becomes ",," and is false. A value holding a comma, such as "I,P", matches
        /// adjacent entries and returns true.
        /// </summary>
        public static bool VictimTypePerson(string victimtype)
        {
            if (",I,P,L,".Contains("," + victimtype + ","))
            { return true; }
            return false;
        }

        /// <summary>
        /// Same comma-wrapping test with a one-entry list, so only the exact string "B" returns
        /// true.
        /// </summary>
        public static bool VictimTypeBusiness(string victimtype)
        {
            if (",B,".Contains("," + victimtype + ","))
            { return true; }
            return false;
        }

        /// <summary>
        /// Same one-entry test; only the exact string "S" returns true.
        /// </summary>
        public static bool VictimTypeSociety(string victimtype)
        {
            if (",S,".Contains("," + victimtype + ","))
            { return true; }
            return false;
        }

        /// <summary>
        /// "P" and "L" are also in the VictimTypePerson list, so every value that passes this test
        /// also passes VictimTypePerson. "I" passes only the person test.
        /// </summary>
        public static bool VictimTypePolice(string victimtype)
        {
            if (",P,L,".Contains("," + victimtype + ","))
            { return true; }
            return false;
        }

        #endregion

        #region Field Helpers
        /// <summary>
        /// Converts a requirement level to its short tag. Each of the four listed levels survives a
        /// round trip through GetRequiredTypeFromTag; for example, enregPageRequired becomes "R"
        /// and reads back as enregPageRequired.
        /// </summary>
        public static string GetRequiredTagFromType(ENUM_FIELD_REQUIREMENT Requirement)
        {
            switch (Requirement)
            {
                case ENUM_FIELD_REQUIREMENT.enregImmediatelyRequired:
                    return "AR";
                case ENUM_FIELD_REQUIREMENT.enregPageRequired:
                    return "R";
                case ENUM_FIELD_REQUIREMENT.enregValWhenBlank:
                    return "AB";
                case ENUM_FIELD_REQUIREMENT.enregValWhenUnchanged:
                    return "A";
                // Any other level, including enregNotRequired, gives an empty tag, which
                // GetRequiredTypeFromTag reads back as enregNotRequired.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Tags are matched exactly and case-sensitively, so "ar" or " R" fall to the default. A
        /// null tag also reaches the default, because a switch on a string does not throw on null.
        /// </summary>
        public static ENUM_FIELD_REQUIREMENT GetRequiredTypeFromTag(string strTag)
        {
            switch (strTag)
            {
                case "AB":
                    return ENUM_FIELD_REQUIREMENT.enregValWhenBlank;
                // "B" is accepted as a second spelling of enregValWhenBlank.
                // GetRequiredTagFromType writes that level back as "AB", so a "B" tag does not
                // survive a round trip unchanged.
                case "B":
                    return ENUM_FIELD_REQUIREMENT.enregValWhenBlank;
                case "R":
                    return ENUM_FIELD_REQUIREMENT.enregPageRequired;
                case "AR":
                    return ENUM_FIELD_REQUIREMENT.enregImmediatelyRequired;
                case "A":
                    return ENUM_FIELD_REQUIREMENT.enregValWhenUnchanged;
                default:
                    return ENUM_FIELD_REQUIREMENT.enregNotRequired;
            }
        }
        #endregion
    }

    /// <summary>
    /// Splits a 61-character fixed-width registration record into ten text fields when it is
    /// constructed. Every property is read-only and returns its slice exactly as cut, padding
    /// spaces included. No slice is trimmed, parsed as a number or checked as a date.
    /// </summary>
    public class ZALVERORegistration : IDisposable
    {
        #region Member Variables
        private string _demoYN = string.Empty;
        private string _effective = string.Empty;
        private string _shutdown = string.Empty;
        private string _registrationCodeA = string.Empty;
        private string _registrationDateCode = string.Empty;
        private string _lastDate = string.Empty;
        private string _lastTime = string.Empty;
        private string _exeCode = string.Empty;
        private string _registrationNumber = string.Empty;
        private string _registrationCodeB = string.Empty;

        private bool _disposed = false;
        #endregion

        #region Properties
        public string DemoYN
        {
            get { return _demoYN; }
        }
        public string Effective
        {
            get { return _effective; }
        }
        public string Shutdown
        {
            get { return _shutdown; }
        }
        public string RegistrationCodeA
        {
            get { return _registrationCodeA; }
        }
        public string RegistrationDateCode
        {
            get { return _registrationDateCode; }
        }
        public string LastDate
        {
            get { return _lastDate; }
        }
        public string LastTime
        {
            get { return _lastTime; }
        }

        public string ExeCode
        {
            get { return _exeCode; }
        }
        public string RegistrationNumber
        {
            get { return _registrationNumber; }
        }
        public string RegistrationCodeB
        {
            get { return _registrationCodeB; }
        }
        #endregion

        #region Construction/Destruction
        /// <summary>
        /// A null argument throws NullReferenceException at the Length check, before any field is
        /// set.
        /// </summary>
        public ZALVERORegistration(string registrationString)
        {
            // Padding a shorter record with spaces keeps every Substring below within range; an
            // empty string becomes 61 spaces, so each property is all spaces. A longer record is
            // not cut, so only its first 61 characters are read and the rest is ignored.
            if (registrationString.Length != 61)
            {
                registrationString = registrationString.PadRight(61, ' ');
            }

            // The ten slices sit end to end. Widths 1, 8, 8, 6, 6, 8, 4, 6, 8 and 6 start at
            // offsets 0, 1, 9, 17, 23, 29, 37, 41, 47 and 55, and 55 + 6 = 61 covers the record
            // exactly. For a 30-character input, characters from index 30 on are padding:
            // _lastDate gets the thirtieth character followed by seven spaces, and every later
            // field is blank.
            this._demoYN = registrationString.Substring(0, 1);
            this._effective = registrationString.Substring(1, 8);
            this._shutdown = registrationString.Substring(9, 8);
            this._registrationCodeA = registrationString.Substring(17, 6);
            this._registrationDateCode = registrationString.Substring(23, 6);
            this._lastDate = registrationString.Substring(29, 8);
            this._lastTime = registrationString.Substring(37, 4);
            this._exeCode = registrationString.Substring(41, 6);
            this._registrationNumber = registrationString.Substring(47, 8);
            this._registrationCodeB = registrationString.Substring(55, 6);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same pattern as in IBRFieldDefinitions: only the _disposed flag is set, since the object
        /// holds nothing but strings.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion
    }
}
