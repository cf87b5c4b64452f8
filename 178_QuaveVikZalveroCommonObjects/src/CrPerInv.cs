/*
 * Holds one fixed-width text record of 58 fields totalling 792 characters, and converts between
 * that flat string and one string property per field. Reading tRecBuffer walks field numbers 0 to
 * 57, pads each property value to its width from tFieldLength and joins the results. Assigning
 * tRecBuffer feeds the string to a cursor (PrepGetField, then GetField) that cuts consecutive
 * slices of those same widths and passes each to tSetFieldValue, which routes it to the matching
 * property setter. Every setter caps its value at the field width and then trims or right-pads it
 * according to AutoTrimFields, so the widths in tFieldLength, the setters and tFieldStartPosition
 * must agree. tClone and tClearRec are built on these numbered lookups and the buffer property.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class CrPerInv : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Guards Dispose(bool) so that only the first Dispose call changes it.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// When true, setters store values with whitespace trimmed from both ends; when false (the
		/// default), they store values right-padded to the field width. A value longer than the
		/// width is cut to the width in either mode, without trimming.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Total record width: the sum of all 58 lengths in tFieldLength, which is 635 for fields 0
		/// to 56 plus 157 for Filler. GetRecord pads a built record up to this length.
		/// </summary>
		private short _fixedRecordLength = 792;
		/// <summary>
		/// Number of fields; the loops run from 0 to _fieldCount - 1, so this must be one more than
		/// the highest case in the switches.
		/// </summary>
		private int _fieldCount = 58;

		/// <summary>
		/// Backing fields start as empty strings because initializers bypass the setters. A fresh
		/// instance's properties therefore return "" until something is assigned, while reading
		/// tRecBuffer still yields 792 spaces because its getter pads each value.
		/// </summary>
		private string _caseNum = string.Empty;
		private string _crPersonGUID = string.Empty;
		private string _crUnitGUID = string.Empty;
		private string _personInvolvementTypeCode = string.Empty;
		private string _injurySeverityCode = string.Empty;
		private string _injuryLocationCode = string.Empty;
		private string _alcoholInvlvSuspicionCode = string.Empty;
		private string _alcoholTestStatusCode = string.Empty;
		private string _alcoholTestTypeCode = string.Empty;
		private string _alcoholTestResultCode = string.Empty;
		private string _alcoholTestResultQuantity = string.Empty;
		private string _drugInvlvSuspicionCode = string.Empty;
		private string _drugTestStatusCode = string.Empty;
		private string _drugTestTypeCode = string.Empty;
		private string _drugTestResultCode = string.Empty;
		private string _injuryTypeText = string.Empty;
		private string _injuryTypeCode = string.Empty;
		private string _injuryDescriptionText = string.Empty;
		private string _injuryDate = string.Empty;
		private string _injuryTime = string.Empty;
		private string _injuryLocationText = string.Empty;
		private string _injurySeverityText = string.Empty;
		private string _eMSRespAgencyORIID = string.Empty;
		private string _eMSRespCallNum = string.Empty;
		private string _eMSPCRNum = string.Empty;
		private string _injuredTransSourceCode = string.Empty;
		private string _injuredTransSourceName = string.Empty;
		private string _patientMedFacilityCode = string.Empty;
		private string _patientMedFacilityName = string.Empty;
		private string _driverContribCircCode = string.Empty;
		private string _driverConditionCode = string.Empty;
		private string _driverDistractionCode = string.Empty;
		private string _occupantSeatRowCode = string.Empty;
		private string _occupantSeatCode = string.Empty;
		private string _occupantOtherLocationCode = string.Empty;
		private string _occupantProtectSysUseCode = string.Empty;
		private string _occupantProtSysAvailCode = string.Empty;
		private string _occupantAirBagDeployCode = string.Empty;
		private string _occupantEjectionCode = string.Empty;
		private string _occupantExtricatedCode = string.Empty;
		private string _nonMotristTypeCode = string.Empty;
		private string _nonMotristActionCode = string.Empty;
		private string _nonMotristContribCircCode = string.Empty;
		private string _nonMotristConditionCode = string.Empty;
		private string _nonMotristLocationCode = string.Empty;
		private string _nonMotristDirOfTravelCode = string.Empty;
		private string _nonMotristSafetyEqCode = string.Empty;
		private string _nonMotrStrikingCrUnitGUID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _injuredYNFatal = string.Empty;
		private string _nonMotristContribCircCode2 = string.Empty;
		private string _nonMotristSafetyEqCode2 = string.Empty;
		/// <summary>
		/// Filler takes the last 157 characters, from offset 635 to the end of the 792-character
		/// record.
		/// </summary>
		private string _filler = string.Empty;

		/// <summary>
		/// Leaves every field empty and AutoTrimFields off; nothing is parsed until tRecBuffer is
		/// assigned.
		/// </summary>
		public CrPerInv()
		{
		}

		/// <summary>
		/// Only marks the instance as disposed. The class holds strings and flags only, with no
		/// handles or streams to release, and its properties still work afterward.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		} 

		private void Dispose(bool disposing)
		{
			// Second and later calls find the flag already set and do nothing.
			if(!this._disposed)
			{
				this._disposed = true;
			}
		} 

		/// <summary>
		/// Maps a field number to the property name, and is the inverse of tFieldByName for 0 to
		/// 57; for example, 22 gives "EMSRespAgencyORIID". tRecBuffer calls this on every pass to
		/// check whether the field is named "VarPortion".
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "CaseNum";

				case 1:
					return "CrPersonGUID";

				case 2:
					return "CrUnitGUID";

				case 3:
					return "PersonInvolvementTypeCode";

				case 4:
					return "InjurySeverityCode";

				case 5:
					return "InjuryLocationCode";

				case 6:
					return "AlcoholInvlvSuspicionCode";

				case 7:
					return "AlcoholTestStatusCode";

				case 8:
					return "AlcoholTestTypeCode";

				case 9:
					return "AlcoholTestResultCode";

				case 10:
					return "AlcoholTestResultQuantity";

				case 11:
					return "DrugInvlvSuspicionCode";

				case 12:
					return "DrugTestStatusCode";

				case 13:
					return "DrugTestTypeCode";

				case 14:
					return "DrugTestResultCode";

				case 15:
					return "InjuryTypeText";

				case 16:
					return "InjuryTypeCode";

				case 17:
					return "InjuryDescriptionText";

				case 18:
					return "InjuryDate";

				case 19:
					return "InjuryTime";

				case 20:
					return "InjuryLocationText";

				case 21:
					return "InjurySeverityText";

				case 22:
					return "EMSRespAgencyORIID";

				case 23:
					return "EMSRespCallNum";

				case 24:
					return "EMSPCRNum";

				case 25:
					return "InjuredTransSourceCode";

				case 26:
					return "InjuredTransSourceName";

				case 27:
					return "PatientMedFacilityCode";

				case 28:
					return "PatientMedFacilityName";

				case 29:
					return "DriverContribCircCode";

				case 30:
					return "DriverConditionCode";

				case 31:
					return "DriverDistractionCode";

				case 32:
					return "OccupantSeatRowCode";

				case 33:
					return "OccupantSeatCode";

				case 34:
					return "OccupantOtherLocationCode";

				case 35:
					return "OccupantProtectSysUseCode";

				case 36:
					return "OccupantProtSysAvailCode";

				case 37:
					return "OccupantAirBagDeployCode";

				case 38:
					return "OccupantEjectionCode";

				case 39:
					return "OccupantExtricatedCode";

				case 40:
					return "NonMotristTypeCode";

				case 41:
					return "NonMotristActionCode";

				case 42:
					return "NonMotristContribCircCode";

				case 43:
					return "NonMotristConditionCode";

				case 44:
					return "NonMotristLocationCode";

				case 45:
					return "NonMotristDirOfTravelCode";

				case 46:
					return "NonMotristSafetyEqCode";

				case 47:
					return "NonMotrStrikingCrUnitGUID";

				case 48:
					return "CreatedDate";

				case 49:
					return "CreatedTime";

				case 50:
					return "CreatedID";

				case 51:
					return "ModifiedDate";

				case 52:
					return "ModifiedTime";

				case 53:
					return "ModifiedID";

				case 54:
					return "InjuredYNFatal";

				case 55:
					return "NonMotristContribCircCode2";

				case 56:
					return "NonMotristSafetyEqCode2";

				case 57:
					return "Filler";

				// Out-of-range numbers, including negative ones, return an empty string.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Matches names exactly and case-sensitively, so "casenum" or a name with surrounding
		/// spaces returns -1 rather than 0. A null name matches no case and also returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "CaseNum":
					return 0;

				case "CrPersonGUID":
					return 1;

				case "CrUnitGUID":
					return 2;

				case "PersonInvolvementTypeCode":
					return 3;

				case "InjurySeverityCode":
					return 4;

				case "InjuryLocationCode":
					return 5;

				case "AlcoholInvlvSuspicionCode":
					return 6;

				case "AlcoholTestStatusCode":
					return 7;

				case "AlcoholTestTypeCode":
					return 8;

				case "AlcoholTestResultCode":
					return 9;

				case "AlcoholTestResultQuantity":
					return 10;

				case "DrugInvlvSuspicionCode":
					return 11;

				case "DrugTestStatusCode":
					return 12;

				case "DrugTestTypeCode":
					return 13;

				case "DrugTestResultCode":
					return 14;

				case "InjuryTypeText":
					return 15;

				case "InjuryTypeCode":
					return 16;

				case "InjuryDescriptionText":
					return 17;

				case "InjuryDate":
					return 18;

				case "InjuryTime":
					return 19;

				case "InjuryLocationText":
					return 20;

				case "InjurySeverityText":
					return 21;

				case "EMSRespAgencyORIID":
					return 22;

				case "EMSRespCallNum":
					return 23;

				case "EMSPCRNum":
					return 24;

				case "InjuredTransSourceCode":
					return 25;

				case "InjuredTransSourceName":
					return 26;

				case "PatientMedFacilityCode":
					return 27;

				case "PatientMedFacilityName":
					return 28;

				case "DriverContribCircCode":
					return 29;

				case "DriverConditionCode":
					return 30;

				case "DriverDistractionCode":
					return 31;

				case "OccupantSeatRowCode":
					return 32;

				case "OccupantSeatCode":
					return 33;

				case "OccupantOtherLocationCode":
					return 34;

				case "OccupantProtectSysUseCode":
					return 35;

				case "OccupantProtSysAvailCode":
					return 36;

				case "OccupantAirBagDeployCode":
					return 37;

				case "OccupantEjectionCode":
					return 38;

				case "OccupantExtricatedCode":
					return 39;

				case "NonMotristTypeCode":
					return 40;

				case "NonMotristActionCode":
					return 41;

				case "NonMotristContribCircCode":
					return 42;

				case "NonMotristConditionCode":
					return 43;

				case "NonMotristLocationCode":
					return 44;

				case "NonMotristDirOfTravelCode":
					return 45;

				case "NonMotristSafetyEqCode":
					return 46;

				case "NonMotrStrikingCrUnitGUID":
					return 47;

				case "CreatedDate":
					return 48;

				case "CreatedTime":
					return 49;

				case "CreatedID":
					return 50;

				case "ModifiedDate":
					return 51;

				case "ModifiedTime":
					return 52;

				case "ModifiedID":
					return 53;

				case "InjuredYNFatal":
					return 54;

				case "NonMotristContribCircCode2":
					return 55;

				case "NonMotristSafetyEqCode2":
					return 56;

				case "Filler":
					return 57;

				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns the zero-based offset of a field in the record, which is the running sum of the
		/// preceding lengths from tFieldLength. For example, field 10 starts at 126 = 120 + 6, and
		/// field 11 starts at 131 = 126 + 5 because AlcoholTestResultQuantity is only 5 wide.
		/// Parsing and building walk the lengths in order and never read these offsets, so they
		/// must be kept consistent by hand.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				// Offset 0 corresponds to position 1 in GetField's one-based cursor.
				case 0:
					return 0;

				case 1:
					return 20;

				case 2:
					return 52;

				case 3:
					return 84;

				case 4:
					return 90;

				case 5:
					return 96;

				case 6:
					return 102;

				case 7:
					return 108;

				case 8:
					return 114;

				case 9:
					return 120;

				case 10:
					return 126;

				case 11:
					return 131;

				case 12:
					return 137;

				case 13:
					return 143;

				case 14:
					return 149;

				case 15:
					return 155;

				case 16:
					return 185;

				case 17:
					return 191;

				case 18:
					return 251;

				case 19:
					return 259;

				case 20:
					return 263;

				case 21:
					return 293;

				case 22:
					return 323;

				case 23:
					return 332;

				case 24:
					return 352;

				case 25:
					return 372;

				case 26:
					return 378;

				case 27:
					return 408;

				case 28:
					return 414;

				case 29:
					return 444;

				case 30:
					return 450;

				case 31:
					return 456;

				case 32:
					return 462;

				case 33:
					return 468;

				case 34:
					return 474;

				case 35:
					return 480;

				case 36:
					return 486;

				case 37:
					return 492;

				case 38:
					return 498;

				case 39:
					return 504;

				case 40:
					return 510;

				case 41:
					return 516;

				case 42:
					return 522;

				case 43:
					return 528;

				case 44:
					return 534;

				case 45:
					return 540;

				case 46:
					return 546;

				case 47:
					return 552;

				case 48:
					return 584;

				case 49:
					return 592;

				case 50:
					return 596;

				case 51:
					return 603;

				case 52:
					return 611;

				case 53:
					return 615;

				case 54:
					return 622;

				case 55:
					return 623;

				case 56:
					return 629;

				// 635 = 629 + 6; Filler then runs to index 791, the last character of the record.
				case 57:
					return 635;

				// Unknown numbers return 0, the same as field 0, so this value alone cannot show
				// that a number is invalid. tFieldLength returns 0 for unknown numbers and can
				// tell the two apart.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Width of each field in characters; the 58 widths sum to 792. The same widths are written
		/// again in each property setter, and tRecBuffer uses these values both to cut fields when
		/// parsing and to pad them when building.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;

				case 1:
					return 32;

				case 2:
					return 32;

				case 3:
					return 6;

				case 4:
					return 6;

				case 5:
					return 6;

				case 6:
					return 6;

				case 7:
					return 6;

				case 8:
					return 6;

				case 9:
					return 6;

				case 10:
					return 5;

				case 11:
					return 6;

				case 12:
					return 6;

				case 13:
					return 6;

				case 14:
					return 6;

				case 15:
					return 30;

				case 16:
					return 6;

				case 17:
					return 60;

				case 18:
					return 8;

				case 19:
					return 4;

				case 20:
					return 30;

				case 21:
					return 30;

				case 22:
					return 9;

				case 23:
					return 20;

				case 24:
					return 20;

				case 25:
					return 6;

				case 26:
					return 30;

				case 27:
					return 6;

				case 28:
					return 30;

				case 29:
					return 6;

				case 30:
					return 6;

				case 31:
					return 6;

				case 32:
					return 6;

				case 33:
					return 6;

				case 34:
					return 6;

				case 35:
					return 6;

				case 36:
					return 6;

				case 37:
					return 6;

				case 38:
					return 6;

				case 39:
					return 6;

				case 40:
					return 6;

				case 41:
					return 6;

				case 42:
					return 6;

				case 43:
					return 6;

				case 44:
					return 6;

				case 45:
					return 6;

				case 46:
					return 6;

				case 47:
					return 32;

				case 48:
					return 8;

				case 49:
					return 4;

				case 50:
					return 7;

				case 51:
					return 8;

				case 52:
					return 4;

				case 53:
					return 7;

				case 54:
					return 1;

				case 55:
					return 6;

				case 56:
					return 6;

				// 157 is what remains after the other 57 fields: 792 - 635.
				case 57:
					return 157;

				// A width of 0 would make GetField take the rest of the record, but tRecBuffer
				// only asks for numbers 0 to 57.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored property value, which is full width when AutoTrimFields is off and
		/// trimmed when it is on. Unknown numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return CaseNum;

				case 1:
					return CrPersonGUID;

				case 2:
					return CrUnitGUID;

				case 3:
					return PersonInvolvementTypeCode;

				case 4:
					return InjurySeverityCode;

				case 5:
					return InjuryLocationCode;

				case 6:
					return AlcoholInvlvSuspicionCode;

				case 7:
					return AlcoholTestStatusCode;

				case 8:
					return AlcoholTestTypeCode;

				case 9:
					return AlcoholTestResultCode;

				case 10:
					return AlcoholTestResultQuantity;

				case 11:
					return DrugInvlvSuspicionCode;

				case 12:
					return DrugTestStatusCode;

				case 13:
					return DrugTestTypeCode;

				case 14:
					return DrugTestResultCode;

				case 15:
					return InjuryTypeText;

				case 16:
					return InjuryTypeCode;

				case 17:
					return InjuryDescriptionText;

				case 18:
					return InjuryDate;

				case 19:
					return InjuryTime;

				case 20:
					return InjuryLocationText;

				case 21:
					return InjurySeverityText;

				case 22:
					return EMSRespAgencyORIID;

				case 23:
					return EMSRespCallNum;

				case 24:
					return EMSPCRNum;

				case 25:
					return InjuredTransSourceCode;

				case 26:
					return InjuredTransSourceName;

				case 27:
					return PatientMedFacilityCode;

				case 28:
					return PatientMedFacilityName;

				case 29:
					return DriverContribCircCode;

				case 30:
					return DriverConditionCode;

				case 31:
					return DriverDistractionCode;

				case 32:
					return OccupantSeatRowCode;

				case 33:
					return OccupantSeatCode;

				case 34:
					return OccupantOtherLocationCode;

				case 35:
					return OccupantProtectSysUseCode;

				case 36:
					return OccupantProtSysAvailCode;

				case 37:
					return OccupantAirBagDeployCode;

				case 38:
					return OccupantEjectionCode;

				case 39:
					return OccupantExtricatedCode;

				case 40:
					return NonMotristTypeCode;

				case 41:
					return NonMotristActionCode;

				case 42:
					return NonMotristContribCircCode;

				case 43:
					return NonMotristConditionCode;

				case 44:
					return NonMotristLocationCode;

				case 45:
					return NonMotristDirOfTravelCode;

				case 46:
					return NonMotristSafetyEqCode;

				case 47:
					return NonMotrStrikingCrUnitGUID;

				case 48:
					return CreatedDate;

				case 49:
					return CreatedTime;

				case 50:
					return CreatedID;

				case 51:
					return ModifiedDate;

				case 52:
					return ModifiedTime;

				case 53:
					return ModifiedID;

				case 54:
					return InjuredYNFatal;

				case 55:
					return NonMotristContribCircCode2;

				case 56:
					return NonMotristSafetyEqCode2;

				case 57:
					return Filler;
					
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the property setter, so width capping and the trim or pad rule
		/// apply exactly as they do for direct assignment. Unknown numbers are ignored without
		/// error, and a null fieldValue throws NullReferenceException at the setter's Length check.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					CaseNum = fieldValue;
					break;

				case 1:
					CrPersonGUID = fieldValue;
					break;

				case 2:
					CrUnitGUID = fieldValue;
					break;

				case 3:
					PersonInvolvementTypeCode = fieldValue;
					break;

				case 4:
					InjurySeverityCode = fieldValue;
					break;

				case 5:
					InjuryLocationCode = fieldValue;
					break;

				case 6:
					AlcoholInvlvSuspicionCode = fieldValue;
					break;

				case 7:
					AlcoholTestStatusCode = fieldValue;
					break;

				case 8:
					AlcoholTestTypeCode = fieldValue;
					break;

				case 9:
					AlcoholTestResultCode = fieldValue;
					break;

				case 10:
					AlcoholTestResultQuantity = fieldValue;
					break;

				case 11:
					DrugInvlvSuspicionCode = fieldValue;
					break;

				case 12:
					DrugTestStatusCode = fieldValue;
					break;

				case 13:
					DrugTestTypeCode = fieldValue;
					break;

				case 14:
					DrugTestResultCode = fieldValue;
					break;

				case 15:
					InjuryTypeText = fieldValue;
					break;

				case 16:
					InjuryTypeCode = fieldValue;
					break;

				case 17:
					InjuryDescriptionText = fieldValue;
					break;

				case 18:
					InjuryDate = fieldValue;
					break;

				case 19:
					InjuryTime = fieldValue;
					break;

				case 20:
					InjuryLocationText = fieldValue;
					break;

				case 21:
					InjurySeverityText = fieldValue;
					break;

				case 22:
					EMSRespAgencyORIID = fieldValue;
					break;

				case 23:
					EMSRespCallNum = fieldValue;
					break;

				case 24:
					EMSPCRNum = fieldValue;
					break;

				case 25:
					InjuredTransSourceCode = fieldValue;
					break;

				case 26:
					InjuredTransSourceName = fieldValue;
					break;

				case 27:
					PatientMedFacilityCode = fieldValue;
					break;

				case 28:
					PatientMedFacilityName = fieldValue;
					break;

				case 29:
					DriverContribCircCode = fieldValue;
					break;

				case 30:
					DriverConditionCode = fieldValue;
					break;

				case 31:
					DriverDistractionCode = fieldValue;
					break;

				case 32:
					OccupantSeatRowCode = fieldValue;
					break;

				case 33:
					OccupantSeatCode = fieldValue;
					break;

				case 34:
					OccupantOtherLocationCode = fieldValue;
					break;

				case 35:
					OccupantProtectSysUseCode = fieldValue;
					break;

				case 36:
					OccupantProtSysAvailCode = fieldValue;
					break;

				case 37:
					OccupantAirBagDeployCode = fieldValue;
					break;

				case 38:
					OccupantEjectionCode = fieldValue;
					break;

				case 39:
					OccupantExtricatedCode = fieldValue;
					break;

				case 40:
					NonMotristTypeCode = fieldValue;
					break;

				case 41:
					NonMotristActionCode = fieldValue;
					break;

				case 42:
					NonMotristContribCircCode = fieldValue;
					break;

				case 43:
					NonMotristConditionCode = fieldValue;
					break;

				case 44:
					NonMotristLocationCode = fieldValue;
					break;

				case 45:
					NonMotristDirOfTravelCode = fieldValue;
					break;

				case 46:
					NonMotristSafetyEqCode = fieldValue;
					break;

				case 47:
					NonMotrStrikingCrUnitGUID = fieldValue;
					break;

				case 48:
					CreatedDate = fieldValue;
					break;

				case 49:
					CreatedTime = fieldValue;
					break;

				case 50:
					CreatedID = fieldValue;
					break;

				case 51:
					ModifiedDate = fieldValue;
					break;

				case 52:
					ModifiedTime = fieldValue;
					break;

				case 53:
					ModifiedID = fieldValue;
					break;

				case 54:
					InjuredYNFatal = fieldValue;
					break;

				case 55:
					NonMotristContribCircCode2 = fieldValue;
					break;

				case 56:
					NonMotristSafetyEqCode2 = fieldValue;
					break;

				case 57:
					// A value assigned to Filler replaces the tail of the record the next time
					// tRecBuffer is read.
					Filler = fieldValue;
					break;
			}
		} 

		/// <summary>
		/// Assigns an empty string to every field through its setter. With AutoTrimFields off, each
		/// field becomes a run of spaces of its width; with it on, each field becomes "".
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i < tFieldCount; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		} 

		/// <summary>
		/// Copies another record by reading its tRecBuffer string and parsing it into this
		/// instance. Values therefore pass through this instance's own setters and trim setting
		/// rather than being copied raw. A null source, a source with a different type name, or any
		/// exception during the copy leaves this record cleared, as if an empty buffer had been
		/// assigned.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Compares only the simple type name, not the namespace or assembly. If the
					// reflected read that follows throws, the catch below clears the record.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The PropertyInfo is taken from this instance's type and invoked on the
						// source. Invoking it runs the source's getter, which rebuilds the
						// source's full record string from its properties.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A source of another type is not converted; this record is emptied
						// instead.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					// A null source clears this record instead of throwing.
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure, in reflection or during parsing, falls back to an empty buffer.
				// GetField turns that buffer into empty values for every field.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Changing the flag reformats every stored value at once: turning it on trims each field,
		/// and turning it off pads each field back to its width.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				// The flag must be stored before the round trip below, because the setters read it
				// while the rebuilt string is parsed again. Trace for a 6-wide code holding "  AB
				// " with trimming off: turning trimming on stores "AB". Turning it off again gives
				// "AB    ", so leading spaces are not restored.
				this._autoTrimFields = value;
				// Re-apply the field values with the new trimming setting
				this.tRecBuffer = this.tRecBuffer;
			}

			get
			{
				return this._autoTrimFields;
			}
		}

		/// <summary>
		/// Exposes _fieldCount (58), so the loops in tClearRec and tRecBuffer stop after Filler.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return this._fieldCount;
			}
		}

		/// <summary>
		/// The minimum length GetRecord pads a built record to. With every field at full width, the
		/// built string is already exactly this long.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return this._fixedRecordLength;
			}
		}

		/// <summary>
		/// The whole record as one string. Reading it builds a fresh string from the current
		/// property values, and assigning it parses a string into the properties. With
		/// AutoTrimFields off, parsing a 792-character record and reading it back returns the same
		/// text. With it on, "  AB  " in a field comes back as "AB    ". Input shorter than 792
		/// still reads back as 792 characters, and characters beyond 792 are not kept.
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// Initialize the record-splitting buffer
				this.PrepGetField(value);

				// Step through the list of individual fields
				for(short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// Save field values into named properties
					// Check for variable-length fields, first
					if(this.tFieldName(i) == "VarPortion")
					{
						// GetField with -1 takes everything from the cursor to the end of the
						// string and stops the cursor, so any later field would come back empty.
						this.tSetFieldValue(i, this.GetField(-1));
					}
					else
					{
						// Cuts exactly tFieldLength(i) characters at the cursor. If the input ends
						// early, the field that would run past the end and every later field come
						// back empty, not partly filled. For example, a 100-character string fills
						// fields 0 to 4, which end at index 96. Field 5 needs characters up to
						// 102, so it and all later fields are empty, and characters 97 to 100 are
						// dropped.
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
				}
			}
			get
			{
				string autoTrimmedField = string.Empty;

				// Initialize the record-building buffer
				this.PrepAddToRecord();

				// Step through the list of individual fields
				for(short i = 0; i <= this.tFieldCount - 1; i++)
				{
					// Build a properly padded buffer using the named properties
					// Check for variable-length fields, first
					if(this.tFieldName(i) == "VarPortion")
					{
						// A field named VarPortion is appended as it is, without padding, so its
						// length would not be fixed.
						this.AddToRecord(this.tGetFieldValue(i), -1);
					}
					else if(this.tFieldName(i) != "VarPortion")
					{
						// Padding is applied here, and AddToRecord receives -1 so it appends
						// without padding again. PadRight never shortens a value, but the setters
						// already cap each value at its width, so each field adds exactly its
						// width. A value stored trimmed is widened back out here.
						this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
				}

				// Return the final record buffer
				return this.GetRecord(this.tFixedRecLen);
			}
		}

		#region Field Properties
        /// <summary>
        /// Each field property follows this pattern with its own width: values up to the width go
        /// through GetAutoTrimmedField, and longer values are cut to their first width characters.
        /// With width 20, "12345" is stored as "12345" plus 15 spaces when AutoTrimFields is off,
        /// and as "12345" when it is on. A 25-character value keeps its first 20 characters,
        /// untrimmed even when trimming is on.
        /// </summary>
        public string CaseNum
        {
            get
            {
                return this._caseNum;
            }
            set
            {
                // The test is inclusive: a value of exactly 20 characters goes through trimming or
                // padding, and padding leaves it unchanged. A null value throws
                // NullReferenceException here.
                if (value.Length <= 20)
                    this._caseNum = this.GetAutoTrimmedField(value, 20);
                else
                    this._caseNum = value.Substring(0, 20);			
            }
        } 
        /// <summary>
        /// Width 32. A longer string, such as a Guid formatted with hyphens (36 characters), keeps
        /// only its first 32 characters.
        /// </summary>
        public string CrPersonGUID
        {
            get
            {
                return this._crPersonGUID;
            }
            set
            {
                if (value.Length <= 32)
                    this._crPersonGUID = this.GetAutoTrimmedField(value, 32);
                else
                    this._crPersonGUID = value.Substring(0, 32);			
            }
        } 
        /// <summary>
        /// Also 32 wide, at offsets 52 to 83, directly after CrPersonGUID.
        /// </summary>
        public string CrUnitGUID
        {
            get
            {
                return this._crUnitGUID;
            }
            set
            {
                if (value.Length <= 32)
                    this._crUnitGUID = this.GetAutoTrimmedField(value, 32);
                else
                    this._crUnitGUID = value.Substring(0, 32);			
            }
        } 
        public string PersonInvolvementTypeCode
        {
            get
            {
                return this._personInvolvementTypeCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._personInvolvementTypeCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._personInvolvementTypeCode = value.Substring(0, 6);			
            }
        } 
        public string InjurySeverityCode
        {
            get
            {
                return this._injurySeverityCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._injurySeverityCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._injurySeverityCode = value.Substring(0, 6);			
            }
        } 
        public string InjuryLocationCode
        {
            get
            {
                return this._injuryLocationCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._injuryLocationCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._injuryLocationCode = value.Substring(0, 6);			
            }
        } 
        public string AlcoholInvlvSuspicionCode
        {
            get
            {
                return this._alcoholInvlvSuspicionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._alcoholInvlvSuspicionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._alcoholInvlvSuspicionCode = value.Substring(0, 6);			
            }
        } 
        public string AlcoholTestStatusCode
        {
            get
            {
                return this._alcoholTestStatusCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._alcoholTestStatusCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._alcoholTestStatusCode = value.Substring(0, 6);			
            }
        } 
        public string AlcoholTestTypeCode
        {
            get
            {
                return this._alcoholTestTypeCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._alcoholTestTypeCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._alcoholTestTypeCode = value.Substring(0, 6);			
            }
        } 
        public string AlcoholTestResultCode
        {
            get
            {
                return this._alcoholTestResultCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._alcoholTestResultCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._alcoholTestResultCode = value.Substring(0, 6);			
            }
        } 
        /// <summary>
        /// The only 5-wide field. Its neighbours are 6 wide, which is why field 11 starts at 131
        /// rather than 132.
        /// </summary>
        public string AlcoholTestResultQuantity
        {
            get
            {
                return this._alcoholTestResultQuantity;
            }
            set
            {
                if (value.Length <= 5)
                    this._alcoholTestResultQuantity = this.GetAutoTrimmedField(value, 5);
                else
                    this._alcoholTestResultQuantity = value.Substring(0, 5);			
            }
        } 
        public string DrugInvlvSuspicionCode
        {
            get
            {
                return this._drugInvlvSuspicionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._drugInvlvSuspicionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._drugInvlvSuspicionCode = value.Substring(0, 6);			
            }
        } 
        public string DrugTestStatusCode
        {
            get
            {
                return this._drugTestStatusCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._drugTestStatusCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._drugTestStatusCode = value.Substring(0, 6);			
            }
        } 
        public string DrugTestTypeCode
        {
            get
            {
                return this._drugTestTypeCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._drugTestTypeCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._drugTestTypeCode = value.Substring(0, 6);			
            }
        } 
        public string DrugTestResultCode
        {
            get
            {
                return this._drugTestResultCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._drugTestResultCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._drugTestResultCode = value.Substring(0, 6);			
            }
        } 
        public string InjuryTypeText
        {
            get
            {
                return this._injuryTypeText;
            }
            set
            {
                if (value.Length <= 30)
                    this._injuryTypeText = this.GetAutoTrimmedField(value, 30);
                else
                    this._injuryTypeText = value.Substring(0, 30);			
            }
        } 
        public string InjuryTypeCode
        {
            get
            {
                return this._injuryTypeCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._injuryTypeCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._injuryTypeCode = value.Substring(0, 6);			
            }
        } 
        /// <summary>
        /// At 60 characters, the widest field apart from Filler, at offsets 191 to 250.
        /// </summary>
        public string InjuryDescriptionText
        {
            get
            {
                return this._injuryDescriptionText;
            }
            set
            {
                if (value.Length <= 60)
                    this._injuryDescriptionText = this.GetAutoTrimmedField(value, 60);
                else
                    this._injuryDescriptionText = value.Substring(0, 60);			
            }
        } 
        /// <summary>
        /// Stored as plain text of up to 8 characters; no date format is checked or converted here.
        /// </summary>
        public string InjuryDate
        {
            get
            {
                return this._injuryDate;
            }
            set
            {
                if (value.Length <= 8)
                    this._injuryDate = this.GetAutoTrimmedField(value, 8);
                else
                    this._injuryDate = value.Substring(0, 8);			
            }
        } 
        /// <summary>
        /// Four characters with no validation; a longer value such as "14:30" keeps only "14:3".
        /// </summary>
        public string InjuryTime
        {
            get
            {
                return this._injuryTime;
            }
            set
            {
                if (value.Length <= 4)
                    this._injuryTime = this.GetAutoTrimmedField(value, 4);
                else
                    this._injuryTime = value.Substring(0, 4);			
            }
        } 
        public string InjuryLocationText
        {
            get
            {
                return this._injuryLocationText;
            }
            set
            {
                if (value.Length <= 30)
                    this._injuryLocationText = this.GetAutoTrimmedField(value, 30);
                else
                    this._injuryLocationText = value.Substring(0, 30);			
            }
        } 
        public string InjurySeverityText
        {
            get
            {
                return this._injurySeverityText;
            }
            set
            {
                if (value.Length <= 30)
                    this._injurySeverityText = this.GetAutoTrimmedField(value, 30);
                else
                    this._injurySeverityText = value.Substring(0, 30);			
            }
        } 
        /// <summary>
        /// Nine characters wide, at offsets 323 to 331.
        /// </summary>
        public string EMSRespAgencyORIID
        {
            get
            {
                return this._eMSRespAgencyORIID;
            }
            set
            {
                if (value.Length <= 9)
                    this._eMSRespAgencyORIID = this.GetAutoTrimmedField(value, 9);
                else
                    this._eMSRespAgencyORIID = value.Substring(0, 9);			
            }
        } 
        public string EMSRespCallNum
        {
            get
            {
                return this._eMSRespCallNum;
            }
            set
            {
                if (value.Length <= 20)
                    this._eMSRespCallNum = this.GetAutoTrimmedField(value, 20);
                else
                    this._eMSRespCallNum = value.Substring(0, 20);			
            }
        } 
        public string EMSPCRNum
        {
            get
            {
                return this._eMSPCRNum;
            }
            set
            {
                if (value.Length <= 20)
                    this._eMSPCRNum = this.GetAutoTrimmedField(value, 20);
                else
                    this._eMSPCRNum = value.Substring(0, 20);			
            }
        } 
        public string InjuredTransSourceCode
        {
            get
            {
                return this._injuredTransSourceCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._injuredTransSourceCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._injuredTransSourceCode = value.Substring(0, 6);			
            }
        } 
        public string InjuredTransSourceName
        {
            get
            {
                return this._injuredTransSourceName;
            }
            set
            {
                if (value.Length <= 30)
                    this._injuredTransSourceName = this.GetAutoTrimmedField(value, 30);
                else
                    this._injuredTransSourceName = value.Substring(0, 30);			
            }
        } 
        public string PatientMedFacilityCode
        {
            get
            {
                return this._patientMedFacilityCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._patientMedFacilityCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._patientMedFacilityCode = value.Substring(0, 6);			
            }
        } 
        public string PatientMedFacilityName
        {
            get
            {
                return this._patientMedFacilityName;
            }
            set
            {
                if (value.Length <= 30)
                    this._patientMedFacilityName = this.GetAutoTrimmedField(value, 30);
                else
                    this._patientMedFacilityName = value.Substring(0, 30);			
            }
        } 
        public string DriverContribCircCode
        {
            get
            {
                return this._driverContribCircCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._driverContribCircCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._driverContribCircCode = value.Substring(0, 6);			
            }
        } 
        public string DriverConditionCode
        {
            get
            {
                return this._driverConditionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._driverConditionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._driverConditionCode = value.Substring(0, 6);			
            }
        } 
        public string DriverDistractionCode
        {
            get
            {
                return this._driverDistractionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._driverDistractionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._driverDistractionCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantSeatRowCode
        {
            get
            {
                return this._occupantSeatRowCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantSeatRowCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantSeatRowCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantSeatCode
        {
            get
            {
                return this._occupantSeatCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantSeatCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantSeatCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantOtherLocationCode
        {
            get
            {
                return this._occupantOtherLocationCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantOtherLocationCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantOtherLocationCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantProtectSysUseCode
        {
            get
            {
                return this._occupantProtectSysUseCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantProtectSysUseCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantProtectSysUseCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantProtSysAvailCode
        {
            get
            {
                return this._occupantProtSysAvailCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantProtSysAvailCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantProtSysAvailCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantAirBagDeployCode
        {
            get
            {
                return this._occupantAirBagDeployCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantAirBagDeployCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantAirBagDeployCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantEjectionCode
        {
            get
            {
                return this._occupantEjectionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantEjectionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantEjectionCode = value.Substring(0, 6);			
            }
        } 
        public string OccupantExtricatedCode
        {
            get
            {
                return this._occupantExtricatedCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._occupantExtricatedCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._occupantExtricatedCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristTypeCode
        {
            get
            {
                return this._nonMotristTypeCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristTypeCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristTypeCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristActionCode
        {
            get
            {
                return this._nonMotristActionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristActionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristActionCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristContribCircCode
        {
            get
            {
                return this._nonMotristContribCircCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristContribCircCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristContribCircCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristConditionCode
        {
            get
            {
                return this._nonMotristConditionCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristConditionCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristConditionCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristLocationCode
        {
            get
            {
                return this._nonMotristLocationCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristLocationCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristLocationCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristDirOfTravelCode
        {
            get
            {
                return this._nonMotristDirOfTravelCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristDirOfTravelCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristDirOfTravelCode = value.Substring(0, 6);			
            }
        } 
        public string NonMotristSafetyEqCode
        {
            get
            {
                return this._nonMotristSafetyEqCode;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristSafetyEqCode = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristSafetyEqCode = value.Substring(0, 6);			
            }
        } 
        /// <summary>
        /// Width 32, at offsets 552 to 583; CreatedDate follows at 584.
        /// </summary>
        public string NonMotrStrikingCrUnitGUID
        {
            get
            {
                return this._nonMotrStrikingCrUnitGUID;
            }
            set
            {
                if (value.Length <= 32)
                    this._nonMotrStrikingCrUnitGUID = this.GetAutoTrimmedField(value, 32);
                else
                    this._nonMotrStrikingCrUnitGUID = value.Substring(0, 32);			
            }
        } 
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length <= 8)
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                else
                    this._createdDate = value.Substring(0, 8);			
            }
        } 
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length <= 4)
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                else
                    this._createdTime = value.Substring(0, 4);			
            }
        } 
        /// <summary>
        /// CreatedID and ModifiedID are the only 7-wide fields.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length <= 7)
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                else
                    this._createdID = value.Substring(0, 7);			
            }
        } 
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length <= 8)
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                else
                    this._modifiedDate = value.Substring(0, 8);			
            }
        } 
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length <= 4)
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                else
                    this._modifiedTime = value.Substring(0, 4);			
            }
        } 
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length <= 7)
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                else
                    this._modifiedID = value.Substring(0, 7);			
            }
        } 
        /// <summary>
        /// One character wide, the narrowest field. With AutoTrimFields on, a single space is
        /// stored as ""; with it off, an empty value is stored as one space. A longer value such as
        /// "Yes" keeps only "Y".
        /// </summary>
        public string InjuredYNFatal
        {
            get
            {
                return this._injuredYNFatal;
            }
            set
            {
                if (value.Length <= 1)
                    this._injuredYNFatal = this.GetAutoTrimmedField(value, 1);
                else
                    this._injuredYNFatal = value.Substring(0, 1);			
            }
        } 
        /// <summary>
        /// Fields 55 and 56 sit after InjuredYNFatal, at offsets 623 and 629, not next to fields 42
        /// and 46.
        /// </summary>
        public string NonMotristContribCircCode2
        {
            get
            {
                return this._nonMotristContribCircCode2;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristContribCircCode2 = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristContribCircCode2 = value.Substring(0, 6);			
            }
        } 
        public string NonMotristSafetyEqCode2
        {
            get
            {
                return this._nonMotristSafetyEqCode2;
            }
            set
            {
                if (value.Length <= 6)
                    this._nonMotristSafetyEqCode2 = this.GetAutoTrimmedField(value, 6);
                else
                    this._nonMotristSafetyEqCode2 = value.Substring(0, 6);			
            }
        } 
        /// <summary>
        /// Takes the remaining 157 characters so the record totals 792. When a record is parsed,
        /// any text in that range is kept in Filler and, with AutoTrimFields off, written back
        /// unchanged.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length <= 157)
                    this._filler = this.GetAutoTrimmedField(value, 157);
                else
					this._filler = value.Substring(0, 157);			
            }
        } 
        #endregion

		#region Private Methods
		/// <summary>
		/// Called only for values that already fit the width. With trimming on, String.Trim removes
		/// whitespace at both ends, so leading spaces are lost too; with it off, PadRight fills to
		/// fieldLength and never shortens. For example, " 7 " in a 6-wide field becomes "7" when
		/// trimming is on and " 7    " when it is off.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region Split Record-To-Fields
		/// <summary>
		/// The string being parsed by GetField; set by PrepGetField and kept until the next
		/// assignment to tRecBuffer.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character to read; -1 marks the cursor as exhausted,
		/// after which GetField returns empty strings. Because it is a short, it can address
		/// positions only up to 32,767.
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Must run before the first GetField of a parse because it resets the cursor to 1. Without
		/// it, a second parse would continue from where the last one stopped, or stay at -1.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor. On a 792-character
		/// record, field 0 reads Substring(0, 20) and moves the cursor to 21. After Filler, the
		/// cursor reaches 793, which is past the end, so it becomes -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try
			{
				if((this._nextStartField > 0))
				{
					if(fieldLength > 0)
					{
						// Subtracting one converts the one-based cursor to Substring's zero-based
						// index. If fewer than fieldLength characters remain, Substring throws,
						// and the catch empties this field and stops the cursor, so a partial
						// slice is never returned.
						returnString = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						// For this layout, the cursor peaks at 793, well within the range of
						// short.
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// A record that ends exactly on a field boundary stops the cursor here,
						// without relying on the next Substring to throw.
						if((this._nextStartField > this._recordToSplit.Length))
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes the rest of the string from the cursor
						// and stops the cursor, so any later field comes back empty.
						returnString = this._recordToSplit.Substring((this._nextStartField - 1));
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Covers a null record and a slice running past the end; both leave this field and
				// all later fields empty.
				this._nextStartField = -1;
				returnString = string.Empty;
			}

			return returnString;
		} 
		#endregion

		#region Append Fields-To-Record
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs; reset by PrepAddToRecord.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Must run before the first AddToRecord of a build; otherwise the text from the previous
		/// read of tRecBuffer would stay in front of the new fields.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// Pads only when fieldLength is positive. tRecBuffer pads the value itself and passes -1,
		/// so on that path this method only appends. Each append creates a new string, so there are
		/// 58 per build.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// Pads a short record up to smallestLength but never shortens a long one. With all fields
		/// at full width, the built string is already 792 characters and is returned unchanged; the
		/// padding path matters only when fewer characters were appended. The Substring after
		/// PadRight keeps that result at exactly smallestLength.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;

			if(this._recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					returnString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnString = this._recordToBuild;
				}
			}
			else
			{
				returnString = this._recordToBuild;
			}

			return returnString;
		}
		#endregion
		#endregion
	}
}
