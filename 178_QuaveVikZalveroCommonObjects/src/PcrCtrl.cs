/*
 * Holds one fixed-width text record of 238 string fields and converts it to and from a single
 * buffer string. Each field has a number, a name, a start offset and a width, served by parallel
 * switch tables, and each fixed-width property setter cuts a value to that width and then pads it
 * with spaces or trims it, depending on AutoTrimFields. Reading tRecBuffer pads every fixed field
 * to its width and joins them in number order, with the unbounded VarPortion last; assigning
 * tRecBuffer slices a string back into the fields with a moving cursor. Fields 0–236 sit end to
 * end and fill exactly 2653 characters, the value of tFixedRecLen. tClearRec, tClone and the
 * AutoTrimFields setter all work by pushing values back through these same setters or through
 * tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the runtime's field-based serializers copy every private field,
    /// including the parse cursor and the build scratch strings declared at the end of the class,
    /// not only the values behind the public properties.
    /// </summary>
    [Serializable]
    public class PcrCtrl : IDisposable, IZalveroCommonObject
    {
        #region Constructor
        /// <summary>
        /// Does nothing itself. Every backing field starts as string.Empty through its initializer
        /// and AutoTrimFields starts false, so values assigned later are padded to full width until
        /// trimming is switched on.
        /// </summary>
        public PcrCtrl()
        {
        }

        #endregion

        #region IDisposable
        /// <summary>
        /// Runs the private overload and then tells the garbage collector to skip finalization. No
        /// field values are cleared, so the object still reads, writes and parses records after
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Set on the first Dispose call. The class holds no handles or disposable members, so this
        /// flag is the only state that disposal changes.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Both values of disposing behave alike here: the first call sets the flag and a second
        /// call finds it set and skips the block.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region IZalveroCommonObject
        /// <summary>
        /// Maps a field number 0–237 to its property name. These numbers are the index shared by
        /// tFieldLength, tFieldStartPosition, tGetFieldValue, tSetFieldValue and tFieldByName, so
        /// inserting or renumbering a field means changing all six switch tables together. Any
        /// other number, negatives included, yields string.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "AgencyCode";
                case 2:
                    return "ReportDate";
                case 3:
                    return "OnLoadFillFromCallYN";
                case 4:
                    return "CallNum";
                case 5:
                    return "CrashReportNum";
                case 6:
                    return "FireIncidentDeptState";
                case 7:
                    return "FireIncidentDeptFDID";
                case 8:
                    return "FireIncidentNum";
                case 9:
                    return "FireIncidentExposure";
                case 10:
                    return "FireIncidentCreatedDate";
                case 11:
                    return "FireIncidentCreatedTime";
                case 12:
                    return "PatientIDBandTagNum";
                case 13:
                    return "SendingRecordNum";
                case 14:
                    return "DestinationRecordNum";
                case 15:
                    return "TraumaRegistryNum";
                case 16:
                    return "UnitID";
                case 17:
                    return "Vin";
                case 18:
                    return "PouDispSeq";
                case 19:
                    return "ReportID";
                case 20:
                    return "TypeOfServiceRequested";
                case 21:
                    return "PrimaryRole";
                case 22:
                    return "ReportedComplaint";
                case 23:
                    return "Emd";
                case 24:
                    return "EmdCardNum";
                case 25:
                    return "ResponseUrgency";
                case 26:
                    return "CmsServiceLevel";
                case 27:
                    return "SceneDestinationID";
                case 28:
                    return "SceneJur";
                case 29:
                    return "SceneCity";
                case 30:
                    return "SceneState";
                case 31:
                    return "SceneZip";
                case 32:
                    return "SceneSite";
                case 33:
                    return "SceneLocation";
                case 34:
                    return "SceneStreetNum";
                case 35:
                    return "SceneStreetName";
                case 36:
                    return "SceneStreetSuf";
                case 37:
                    return "SceneStreetApt";
                case 38:
                    return "SceneCounty";
                case 39:
                    return "SceneLat";
                case 40:
                    return "SceneLong";
                case 41:
                    return "SceneServiceArea";
                case 42:
                    return "SceneLocationType";
                case 43:
                    return "SceneFacilityNumber";
                case 44:
                    return "TotalPatients";
                case 45:
                    return "MassCasualtyYN";
                case 46:
                    return "PriorAidOutcome";
                case 47:
                    return "DestinationID";
                case 48:
                    return "DestinationName";
                case 49:
                    return "DestinationType";
                case 50:
                    return "DestinationJur";
                case 51:
                    return "DestinationCity";
                case 52:
                    return "DestinationState";
                case 53:
                    return "DestinationZip";
                case 54:
                    return "DestinationSite";
                case 55:
                    return "DestinationLocation";
                case 56:
                    return "DestinationStreetNum";
                case 57:
                    return "DestinationStreetName";
                case 58:
                    return "DestinationStreetSuffix";
                case 59:
                    return "DestinationStreetApt";
                case 60:
                    return "DestinationCounty";
                case 61:
                    return "DestinationLat";
                case 62:
                    return "DestinationLong";
                case 63:
                    return "DestinationServiceArea";
                case 64:
                    return "DestinationFacilityNumber";
                case 65:
                    return "DestinationReason";
                case 66:
                    return "OnsetDate";
                case 67:
                    return "OnsetTime";
                case 68:
                    return "CallDate";
                case 69:
                    return "CallTime";
                case 70:
                    return "DispatchNotifiedDate";
                case 71:
                    return "DispatchNotifiedTime";
                case 72:
                    return "DispatchedDate";
                case 73:
                    return "DispatchedTime";
                case 74:
                    return "DispatchOdometer";
                case 75:
                    return "EnRouteDate";
                case 76:
                    return "EnRouteTime";
                case 77:
                    return "ArrivedOnSceneDate";
                case 78:
                    return "ArrivedOnSceneTime";
                case 79:
                    return "ArrivedOdometer";
                case 80:
                    return "ArrivedAtPatientDate";
                case 81:
                    return "ArrivedAtPatientTime";
                case 82:
                    return "TransferredDate";
                case 83:
                    return "TransferredTime";
                case 84:
                    return "ClearedDate";
                case 85:
                    return "ClearedTime";
                case 86:
                    return "ArrivedAtDestinationDate";
                case 87:
                    return "ArrivedAtDestinationTime";
                case 88:
                    return "DestinationOdometer";
                case 89:
                    return "InServiceDate";
                case 90:
                    return "InServiceTime";
                case 91:
                    return "BackInServiceOdometer";
                case 92:
                    return "InQuatersDate";
                case 93:
                    return "InQuatersTime";
                case 94:
                    return "CancelledDate";
                case 95:
                    return "CancelledTime";
                case 96:
                    return "FirstResponderDate";
                case 97:
                    return "FirstResponderTime";
                case 98:
                    return "TimeDifferential";
                case 99:
                    return "LightsToScene";
                case 100:
                    return "LightsFromScene";
                case 101:
                    return "PatientNum";
                case 102:
                    return "PatientFirst";
                case 103:
                    return "PatientMiddle";
                case 104:
                    return "PatientLast";
                case 105:
                    return "PatientNameSuff";
                case 106:
                    return "PatientJur";
                case 107:
                    return "PatientCity";
                case 108:
                    return "PatientState";
                case 109:
                    return "PatientZip";
                case 110:
                    return "PatientSite";
                case 111:
                    return "PatientLocation";
                case 112:
                    return "PatientStreetNum";
                case 113:
                    return "PatientStreetName";
                case 114:
                    return "PatientStreetSuffix";
                case 115:
                    return "PatientStreetApt";
                case 116:
                    return "PatientCounty";
                case 117:
                    return "PatientHomeCountry";
                case 118:
                    return "PatientSSN";
                case 119:
                    return "PatientSex";
                case 120:
                    return "PatientRace";
                case 121:
                    return "PatientEthnicity";
                case 122:
                    return "PatientAge";
                case 123:
                    return "PatientAgeUnits";
                case 124:
                    return "PatientDOB";
                case 125:
                    return "PatientDriverLicenseState";
                case 126:
                    return "PatientDriverLicenseNum";
                case 127:
                    return "RelativeFirst";
                case 128:
                    return "RelativeMiddle";
                case 129:
                    return "RelativeLast";
                case 130:
                    return "RelativeNameSuffix";
                case 131:
                    return "RelativePhone";
                case 132:
                    return "RelativeJur";
                case 133:
                    return "RelativeCity";
                case 134:
                    return "RelativeState";
                case 135:
                    return "RelativeZip";
                case 136:
                    return "RelativeSite";
                case 137:
                    return "RelativeLocation";
                case 138:
                    return "RelativeStreetNum";
                case 139:
                    return "RelativeStreetName";
                case 140:
                    return "RelativeStreetSuffix";
                case 141:
                    return "RelativeStreetApt";
                case 142:
                    return "RelativeRelationship";
                case 143:
                    return "OccupationalIndustry";
                case 144:
                    return "Occupation";
                case 145:
                    return "EmployerName";
                case 146:
                    return "EmployerJur";
                case 147:
                    return "EmployerCity";
                case 148:
                    return "EmployerState";
                case 149:
                    return "EmployerZip";
                case 150:
                    return "EmployerSite";
                case 151:
                    return "EmployerLocation";
                case 152:
                    return "EmployerStreetNum";
                case 153:
                    return "EmployerStreetName";
                case 154:
                    return "EmployerStreetSuffix";
                case 155:
                    return "EmployerStreetApt";
                case 156:
                    return "PrimaryMethodOfPayment";
                case 157:
                    return "CertificateMedicalNecessityYN";
                case 158:
                    return "MedicalHistoryObtainedFrom";
                case 159:
                    return "PractitionerFirst";
                case 160:
                    return "PractitionerMiddle";
                case 161:
                    return "PractitionerLast";
                case 162:
                    return "EmergencyFormYN";
                case 163:
                    return "PrimarySymptom";
                case 164:
                    return "ChiefComplaint";
                case 165:
                    return "ChiefComplaintDuration";
                case 166:
                    return "ChiefComplaintTimeUnits";
                case 167:
                    return "ChiefComplaintAnatomicLocation";
                case 168:
                    return "ChiefComplaintOrganSystem";
                case 169:
                    return "SecondaryComplaint";
                case 170:
                    return "SecondaryDuration";
                case 171:
                    return "SecondaryTimeUnits";
                case 172:
                    return "PrimaryImpression";
                case 173:
                    return "SecondaryImpression";
                case 174:
                    return "InjuryYN";
                case 175:
                    return "WorkRelatedYN";
                case 176:
                    return "CauseOfInjury";
                case 177:
                    return "IntentOfInjury";
                case 178:
                    return "SeatRow";
                case 179:
                    return "SeatPosition";
                case 180:
                    return "HeightOfFall";
                case 181:
                    return "CardiacArrest";
                case 182:
                    return "CardiacEtiology";
                case 183:
                    return "ArrestWitnessedBy";
                case 184:
                    return "FirstRhythm";
                case 185:
                    return "SpontaneousCirculation";
                case 186:
                    return "NeurologicalOutcome";
                case 187:
                    return "ArrestTimePrior";
                case 188:
                    return "CprStoppedDate";
                case 189:
                    return "CprStoppedTime";
                case 190:
                    return "CprStoppedReason";
                case 191:
                    return "BroselowLuten";
                case 192:
                    return "PregnancyYN";
                case 193:
                    return "EstimatedWeight";
                case 194:
                    return "Spare";
                case 195:
                    return "ReportableConditionsYN";
                case 196:
                    return "MovedToAmbulance";
                case 197:
                    return "PositionDuringTransport";
                case 198:
                    return "MovedToDestination";
                case 199:
                    return "PatientConditionAtDest";
                case 200:
                    return "RunDisposition";
                case 201:
                    return "EmergecyDeptDisposition";
                case 202:
                    return "HospitalDisposition";
                case 203:
                    return "ReviewRequestedYN";
                case 204:
                    return "SealedBy";
                case 205:
                    return "SealedDate";
                case 206:
                    return "QaApprovedBy";
                case 207:
                    return "QaApprovalDate";
                case 208:
                    return "LevelOfService";
                case 209:
                    return "StateLocalReferenceNumber";
                case 210:
                    return "CreatedDate";
                case 211:
                    return "CreatedTime";
                case 212:
                    return "CreatedID";
                case 213:
                    return "ModifiedDate";
                case 214:
                    return "ModifiedTime";
                case 215:
                    return "ModifiedID";
                case 216:
                    return "VehLocAtDispID";
                case 217:
                    return "VehLocAtDispLat";
                case 218:
                    return "VehLocAtDispLon";
                case 219:
                    return "VehLocAtDispDistrict";
                case 220:
                    return "AlternateResponseNumber";
                case 221:
                    return "VehLocAtDispJur";
                case 222:
                    return "HipaaReleaseYN";
                case 223:
                    return "ClearedDestinationDate";
                case 224:
                    return "ClearedDestinationTime";
                case 225:
                    return "EmployerStreetPreDir";
                case 226:
                    return "EmployerStreetPostDir";
                case 227:
                    return "RelativeStreetPreDir";
                case 228:
                    return "RelativeStreetPostDir";
                case 229:
                    return "PatientStreetPreDir";
                case 230:
                    return "PatientStreetPostDir";
                case 231:
                    return "DestinationStreetPreDir";
                case 232:
                    return "DestinationStreetPostDir";
                case 233:
                    return "SceneStreetPreDir";
                case 234:
                    return "SceneStreetPostDir";
                case 235:
                    return "ReportableCondCode";
                case 236:
                    return "Filler";
                case 237:
                    // tRecBuffer compares field names against this exact string to pick its
                    // unpadded write and read-the-rest path. Renaming it here alone would make
                    // VarPortion be treated as a fixed field and padded to the width tFieldLength
                    // returns for 237.
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName: an exact, case-sensitive match on a property name gives its
        /// number, e.g. "SceneCity" gives 29. Names that differ only in case, unknown names and
        /// null match no case label and fall through to -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                // The case labels are the same strings tFieldName returns, paired with the same
                // numbers; a field added to one table needs the matching entry here or lookups by
                // name will miss it.
                case "PcrNum":
                    return 0;
                case "AgencyCode":
                    return 1;
                case "ReportDate":
                    return 2;
                case "OnLoadFillFromCallYN":
                    return 3;
                case "CallNum":
                    return 4;
                case "CrashReportNum":
                    return 5;
                case "FireIncidentDeptState":
                    return 6;
                case "FireIncidentDeptFDID":
                    return 7;
                case "FireIncidentNum":
                    return 8;
                case "FireIncidentExposure":
                    return 9;
                case "FireIncidentCreatedDate":
                    return 10;
                case "FireIncidentCreatedTime":
                    return 11;
                case "PatientIDBandTagNum":
                    return 12;
                case "SendingRecordNum":
                    return 13;
                case "DestinationRecordNum":
                    return 14;
                case "TraumaRegistryNum":
                    return 15;
                case "UnitID":
                    return 16;
                case "Vin":
                    return 17;
                case "PouDispSeq":
                    return 18;
                case "ReportID":
                    return 19;
                case "TypeOfServiceRequested":
                    return 20;
                case "PrimaryRole":
                    return 21;
                case "ReportedComplaint":
                    return 22;
                case "Emd":
                    return 23;
                case "EmdCardNum":
                    return 24;
                case "ResponseUrgency":
                    return 25;
                case "CmsServiceLevel":
                    return 26;
                case "SceneDestinationID":
                    return 27;
                case "SceneJur":
                    return 28;
                case "SceneCity":
                    return 29;
                case "SceneState":
                    return 30;
                case "SceneZip":
                    return 31;
                case "SceneSite":
                    return 32;
                case "SceneLocation":
                    return 33;
                case "SceneStreetNum":
                    return 34;
                case "SceneStreetName":
                    return 35;
                case "SceneStreetSuf":
                    return 36;
                case "SceneStreetApt":
                    return 37;
                case "SceneCounty":
                    return 38;
                case "SceneLat":
                    return 39;
                case "SceneLong":
                    return 40;
                case "SceneServiceArea":
                    return 41;
                case "SceneLocationType":
                    return 42;
                case "SceneFacilityNumber":
                    return 43;
                case "TotalPatients":
                    return 44;
                case "MassCasualtyYN":
                    return 45;
                case "PriorAidOutcome":
                    return 46;
                case "DestinationID":
                    return 47;
                case "DestinationName":
                    return 48;
                case "DestinationType":
                    return 49;
                case "DestinationJur":
                    return 50;
                case "DestinationCity":
                    return 51;
                case "DestinationState":
                    return 52;
                case "DestinationZip":
                    return 53;
                case "DestinationSite":
                    return 54;
                case "DestinationLocation":
                    return 55;
                case "DestinationStreetNum":
                    return 56;
                case "DestinationStreetName":
                    return 57;
                case "DestinationStreetSuffix":
                    return 58;
                case "DestinationStreetApt":
                    return 59;
                case "DestinationCounty":
                    return 60;
                case "DestinationLat":
                    return 61;
                case "DestinationLong":
                    return 62;
                case "DestinationServiceArea":
                    return 63;
                case "DestinationFacilityNumber":
                    return 64;
                case "DestinationReason":
                    return 65;
                case "OnsetDate":
                    return 66;
                case "OnsetTime":
                    return 67;
                case "CallDate":
                    return 68;
                case "CallTime":
                    return 69;
                case "DispatchNotifiedDate":
                    return 70;
                case "DispatchNotifiedTime":
                    return 71;
                case "DispatchedDate":
                    return 72;
                case "DispatchedTime":
                    return 73;
                case "DispatchOdometer":
                    return 74;
                case "EnRouteDate":
                    return 75;
                case "EnRouteTime":
                    return 76;
                case "ArrivedOnSceneDate":
                    return 77;
                case "ArrivedOnSceneTime":
                    return 78;
                case "ArrivedOdometer":
                    return 79;
                case "ArrivedAtPatientDate":
                    return 80;
                case "ArrivedAtPatientTime":
                    return 81;
                case "TransferredDate":
                    return 82;
                case "TransferredTime":
                    return 83;
                case "ClearedDate":
                    return 84;
                case "ClearedTime":
                    return 85;
                case "ArrivedAtDestinationDate":
                    return 86;
                case "ArrivedAtDestinationTime":
                    return 87;
                case "DestinationOdometer":
                    return 88;
                case "InServiceDate":
                    return 89;
                case "InServiceTime":
                    return 90;
                case "BackInServiceOdometer":
                    return 91;
                case "InQuatersDate":
                    return 92;
                case "InQuatersTime":
                    return 93;
                case "CancelledDate":
                    return 94;
                case "CancelledTime":
                    return 95;
                case "FirstResponderDate":
                    return 96;
                case "FirstResponderTime":
                    return 97;
                case "TimeDifferential":
                    return 98;
                case "LightsToScene":
                    return 99;
                case "LightsFromScene":
                    return 100;
                case "PatientNum":
                    return 101;
                case "PatientFirst":
                    return 102;
                case "PatientMiddle":
                    return 103;
                case "PatientLast":
                    return 104;
                case "PatientNameSuff":
                    return 105;
                case "PatientJur":
                    return 106;
                case "PatientCity":
                    return 107;
                case "PatientState":
                    return 108;
                case "PatientZip":
                    return 109;
                case "PatientSite":
                    return 110;
                case "PatientLocation":
                    return 111;
                case "PatientStreetNum":
                    return 112;
                case "PatientStreetName":
                    return 113;
                case "PatientStreetSuffix":
                    return 114;
                case "PatientStreetApt":
                    return 115;
                case "PatientCounty":
                    return 116;
                case "PatientHomeCountry":
                    return 117;
                case "PatientSSN":
                    return 118;
                case "PatientSex":
                    return 119;
                case "PatientRace":
                    return 120;
                case "PatientEthnicity":
                    return 121;
                case "PatientAge":
                    return 122;
                case "PatientAgeUnits":
                    return 123;
                case "PatientDOB":
                    return 124;
                case "PatientDriverLicenseState":
                    return 125;
                case "PatientDriverLicenseNum":
                    return 126;
                case "RelativeFirst":
                    return 127;
                case "RelativeMiddle":
                    return 128;
                case "RelativeLast":
                    return 129;
                case "RelativeNameSuffix":
                    return 130;
                case "RelativePhone":
                    return 131;
                case "RelativeJur":
                    return 132;
                case "RelativeCity":
                    return 133;
                case "RelativeState":
                    return 134;
                case "RelativeZip":
                    return 135;
                case "RelativeSite":
                    return 136;
                case "RelativeLocation":
                    return 137;
                case "RelativeStreetNum":
                    return 138;
                case "RelativeStreetName":
                    return 139;
                case "RelativeStreetSuffix":
                    return 140;
                case "RelativeStreetApt":
                    return 141;
                case "RelativeRelationship":
                    return 142;
                case "OccupationalIndustry":
                    return 143;
                case "Occupation":
                    return 144;
                case "EmployerName":
                    return 145;
                case "EmployerJur":
                    return 146;
                case "EmployerCity":
                    return 147;
                case "EmployerState":
                    return 148;
                case "EmployerZip":
                    return 149;
                case "EmployerSite":
                    return 150;
                case "EmployerLocation":
                    return 151;
                case "EmployerStreetNum":
                    return 152;
                case "EmployerStreetName":
                    return 153;
                case "EmployerStreetSuffix":
                    return 154;
                case "EmployerStreetApt":
                    return 155;
                case "PrimaryMethodOfPayment":
                    return 156;
                case "CertificateMedicalNecessityYN":
                    return 157;
                case "MedicalHistoryObtainedFrom":
                    return 158;
                case "PractitionerFirst":
                    return 159;
                case "PractitionerMiddle":
                    return 160;
                case "PractitionerLast":
                    return 161;
                case "EmergencyFormYN":
                    return 162;
                case "PrimarySymptom":
                    return 163;
                case "ChiefComplaint":
                    return 164;
                case "ChiefComplaintDuration":
                    return 165;
                case "ChiefComplaintTimeUnits":
                    return 166;
                case "ChiefComplaintAnatomicLocation":
                    return 167;
                case "ChiefComplaintOrganSystem":
                    return 168;
                case "SecondaryComplaint":
                    return 169;
                case "SecondaryDuration":
                    return 170;
                case "SecondaryTimeUnits":
                    return 171;
                case "PrimaryImpression":
                    return 172;
                case "SecondaryImpression":
                    return 173;
                case "InjuryYN":
                    return 174;
                case "WorkRelatedYN":
                    return 175;
                case "CauseOfInjury":
                    return 176;
                case "IntentOfInjury":
                    return 177;
                case "SeatRow":
                    return 178;
                case "SeatPosition":
                    return 179;
                case "HeightOfFall":
                    return 180;
                case "CardiacArrest":
                    return 181;
                case "CardiacEtiology":
                    return 182;
                case "ArrestWitnessedBy":
                    return 183;
                case "FirstRhythm":
                    return 184;
                case "SpontaneousCirculation":
                    return 185;
                case "NeurologicalOutcome":
                    return 186;
                case "ArrestTimePrior":
                    return 187;
                case "CprStoppedDate":
                    return 188;
                case "CprStoppedTime":
                    return 189;
                case "CprStoppedReason":
                    return 190;
                case "BroselowLuten":
                    return 191;
                case "PregnancyYN":
                    return 192;
                case "EstimatedWeight":
                    return 193;
                case "Spare":
                    return 194;
                case "ReportableConditionsYN":
                    return 195;
                case "MovedToAmbulance":
                    return 196;
                case "PositionDuringTransport":
                    return 197;
                case "MovedToDestination":
                    return 198;
                case "PatientConditionAtDest":
                    return 199;
                case "RunDisposition":
                    return 200;
                case "EmergecyDeptDisposition":
                    return 201;
                case "HospitalDisposition":
                    return 202;
                case "ReviewRequestedYN":
                    return 203;
                case "SealedBy":
                    return 204;
                case "SealedDate":
                    return 205;
                case "QaApprovedBy":
                    return 206;
                case "QaApprovalDate":
                    return 207;
                case "LevelOfService":
                    return 208;
                case "StateLocalReferenceNumber":
                    return 209;
                case "CreatedDate":
                    return 210;
                case "CreatedTime":
                    return 211;
                case "CreatedID":
                    return 212;
                case "ModifiedDate":
                    return 213;
                case "ModifiedTime":
                    return 214;
                case "ModifiedID":
                    return 215;
                case "VehLocAtDispID":
                    return 216;
                case "VehLocAtDispLat":
                    return 217;
                case "VehLocAtDispLon":
                    return 218;
                case "VehLocAtDispDistrict":
                    return 219;
                case "AlternateResponseNumber":
                    return 220;
                case "VehLocAtDispJur":
                    return 221;
                case "HipaaReleaseYN":
                    return 222;
                case "ClearedDestinationDate":
                    return 223;
                case "ClearedDestinationTime":
                    return 224;
                case "EmployerStreetPreDir":
                    return 225;
                case "EmployerStreetPostDir":
                    return 226;
                case "RelativeStreetPreDir":
                    return 227;
                case "RelativeStreetPostDir":
                    return 228;
                case "PatientStreetPreDir":
                    return 229;
                case "PatientStreetPostDir":
                    return 230;
                case "DestinationStreetPreDir":
                    return 231;
                case "DestinationStreetPostDir":
                    return 232;
                case "SceneStreetPreDir":
                    return 233;
                case "SceneStreetPostDir":
                    return 234;
                case "ReportableCondCode":
                    return 235;
                case "Filler":
                    return 236;
                case "VarPortion":
                    return 237;
            }
            // -1 signals no match. If it is passed on unchecked, the other tables give an empty
            // name, start 0, width 0, an empty value, and tSetFieldValue ignores it.
            return -1;
        }

        /// <summary>
        /// Zero-based offset of each field inside the string built by tRecBuffer. Each start equals
        /// the previous start plus the previous width: PcrNum 0 + 20 gives AgencyCode 20, then 20 +
        /// 10 gives ReportDate 30. tRecBuffer does not read this table; it finds positions by
        /// walking the fields in order, so this table must be kept in step with tFieldLength by
        /// hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 30;
                case 3:
                    return 38;
                case 4:
                    return 39;
                case 5:
                    return 54;
                case 6:
                    return 74;
                case 7:
                    return 76;
                case 8:
                    return 83;
                case 9:
                    return 103;
                case 10:
                    return 106;
                case 11:
                    return 114;
                case 12:
                    return 120;
                case 13:
                    return 140;
                case 14:
                    return 170;
                case 15:
                    return 200;
                case 16:
                    return 220;
                case 17:
                    return 227;
                case 18:
                    return 244;
                case 19:
                    return 246;
                case 20:
                    return 253;
                case 21:
                    return 258;
                case 22:
                    return 263;
                case 23:
                    return 268;
                case 24:
                    return 273;
                case 25:
                    return 283;
                case 26:
                    return 288;
                case 27:
                    return 293;
                case 28:
                    return 303;
                case 29:
                    return 306;
                case 30:
                    return 331;
                case 31:
                    return 333;
                case 32:
                    return 343;
                case 33:
                    return 353;
                case 34:
                    return 398;
                case 35:
                    return 404;
                case 36:
                    return 429;
                case 37:
                    return 433;
                case 38:
                    return 438;
                case 39:
                    return 443;
                case 40:
                    return 463;
                case 41:
                    return 483;
                case 42:
                    return 489;
                case 43:
                    return 494;
                case 44:
                    return 524;
                case 45:
                    return 529;
                case 46:
                    return 530;
                case 47:
                    return 535;
                case 48:
                    return 545;
                case 49:
                    return 595;
                case 50:
                    return 600;
                case 51:
                    return 603;
                case 52:
                    return 628;
                case 53:
                    return 630;
                case 54:
                    return 640;
                case 55:
                    return 650;
                case 56:
                    return 695;
                case 57:
                    return 701;
                case 58:
                    return 726;
                case 59:
                    return 730;
                case 60:
                    return 735;
                case 61:
                    return 738;
                case 62:
                    return 758;
                case 63:
                    return 778;
                case 64:
                    return 784;
                case 65:
                    return 814;
                case 66:
                    return 819;
                case 67:
                    return 827;
                case 68:
                    return 831;
                case 69:
                    return 839;
                case 70:
                    return 843;
                case 71:
                    return 851;
                case 72:
                    return 855;
                case 73:
                    return 863;
                case 74:
                    return 867;
                case 75:
                    return 876;
                case 76:
                    return 884;
                case 77:
                    return 888;
                case 78:
                    return 896;
                case 79:
                    return 900;
                case 80:
                    return 909;
                case 81:
                    return 917;
                case 82:
                    return 921;
                case 83:
                    return 929;
                case 84:
                    return 933;
                case 85:
                    return 941;
                case 86:
                    return 945;
                case 87:
                    return 953;
                case 88:
                    return 957;
                case 89:
                    return 966;
                case 90:
                    return 974;
                case 91:
                    return 978;
                case 92:
                    return 987;
                case 93:
                    return 995;
                case 94:
                    return 999;
                case 95:
                    return 1007;
                case 96:
                    return 1011;
                case 97:
                    return 1019;
                case 98:
                    return 1023;
                case 99:
                    return 1028;
                case 100:
                    return 1033;
                case 101:
                    return 1038;
                case 102:
                    return 1058;
                case 103:
                    return 1072;
                case 104:
                    return 1086;
                case 105:
                    return 1106;
                case 106:
                    return 1109;
                case 107:
                    return 1112;
                case 108:
                    return 1137;
                case 109:
                    return 1139;
                case 110:
                    return 1149;
                case 111:
                    return 1159;
                case 112:
                    return 1204;
                case 113:
                    return 1210;
                case 114:
                    return 1235;
                case 115:
                    return 1239;
                case 116:
                    return 1244;
                case 117:
                    return 1247;
                case 118:
                    return 1249;
                case 119:
                    return 1258;
                case 120:
                    return 1263;
                case 121:
                    return 1268;
                case 122:
                    return 1273;
                case 123:
                    return 1276;
                case 124:
                    return 1281;
                case 125:
                    return 1289;
                case 126:
                    return 1291;
                case 127:
                    return 1321;
                case 128:
                    return 1335;
                case 129:
                    return 1349;
                case 130:
                    return 1369;
                case 131:
                    return 1372;
                case 132:
                    return 1384;
                case 133:
                    return 1387;
                case 134:
                    return 1412;
                case 135:
                    return 1414;
                case 136:
                    return 1424;
                case 137:
                    return 1434;
                case 138:
                    return 1479;
                case 139:
                    return 1485;
                case 140:
                    return 1510;
                case 141:
                    return 1514;
                case 142:
                    return 1519;
                case 143:
                    return 1524;
                case 144:
                    return 1529;
                case 145:
                    return 1534;
                case 146:
                    return 1564;
                case 147:
                    return 1567;
                case 148:
                    return 1592;
                case 149:
                    return 1594;
                case 150:
                    return 1604;
                case 151:
                    return 1614;
                case 152:
                    return 1659;
                case 153:
                    return 1665;
                case 154:
                    return 1690;
                case 155:
                    return 1694;
                case 156:
                    return 1699;
                case 157:
                    return 1704;
                case 158:
                    return 1705;
                case 159:
                    return 1710;
                case 160:
                    return 1724;
                case 161:
                    return 1738;
                case 162:
                    return 1758;
                case 163:
                    return 1759;
                case 164:
                    return 1764;
                case 165:
                    return 1814;
                case 166:
                    return 1817;
                case 167:
                    return 1822;
                case 168:
                    return 1827;
                case 169:
                    return 1832;
                case 170:
                    return 1882;
                case 171:
                    return 1885;
                case 172:
                    return 1890;
                case 173:
                    return 1895;
                case 174:
                    return 1900;
                case 175:
                    return 1901;
                case 176:
                    return 1902;
                case 177:
                    return 1907;
                case 178:
                    return 1912;
                case 179:
                    return 1914;
                case 180:
                    return 1919;
                case 181:
                    return 1924;
                case 182:
                    return 1929;
                case 183:
                    return 1934;
                case 184:
                    return 1939;
                case 185:
                    return 1944;
                case 186:
                    return 1949;
                case 187:
                    return 1954;
                case 188:
                    return 1959;
                case 189:
                    return 1967;
                case 190:
                    return 1971;
                case 191:
                    return 1976;
                case 192:
                    return 1981;
                case 193:
                    return 1982;
                case 194:
                    return 1987;
                case 195:
                    return 1988;
                case 196:
                    return 1989;
                case 197:
                    return 1994;
                case 198:
                    return 1999;
                case 199:
                    return 2004;
                case 200:
                    return 2009;
                case 201:
                    return 2014;
                case 202:
                    return 2019;
                case 203:
                    return 2024;
                case 204:
                    return 2025;
                case 205:
                    return 2032;
                case 206:
                    return 2040;
                case 207:
                    return 2047;
                case 208:
                    return 2055;
                case 209:
                    return 2065;
                case 210:
                    return 2115;
                case 211:
                    return 2123;
                case 212:
                    return 2127;
                case 213:
                    return 2134;
                case 214:
                    return 2142;
                case 215:
                    return 2146;
                case 216:
                    return 2153;
                case 217:
                    return 2163;
                case 218:
                    return 2183;
                case 219:
                    return 2203;
                case 220:
                    return 2213;
                case 221:
                    return 2228;
                case 222:
                    return 2231;
                case 223:
                    return 2232;
                case 224:
                    return 2240;
                case 225:
                    return 2244;
                case 226:
                    return 2246;
                case 227:
                    return 2248;
                case 228:
                    return 2250;
                case 229:
                    return 2252;
                case 230:
                    return 2254;
                case 231:
                    return 2256;
                case 232:
                    return 2258;
                case 233:
                    return 2260;
                case 234:
                    return 2262;
                case 235:
                    return 2264;
                case 236:
                    return 2269;
                case 237:
                    // VarPortion begins at 2653, which is Filler's start 2269 plus Filler's width
                    // 384 and equals tFixedRecLen, so it starts right after the fixed part.
                    return 2653;
                default:
                    // Unknown numbers also return 0, which cannot be told apart from PcrNum's real
                    // start, so callers should check the number against tFieldCount first.
                    return 0;
            }
        }

        /// <summary>
        /// Width in characters of each field. Each property setter cuts values to the same figure,
        /// tRecBuffer's getter pads to it and its setter slices by it, so a width changed here must
        /// also change in the matching setter. The widths of fields 0–236 add up to 2653. Unknown
        /// numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 10;
                case 2:
                    return 8;
                case 3:
                    return 1;
                case 4:
                    return 15;
                case 5:
                    return 20;
                case 6:
                    return 2;
                case 7:
                    return 7;
                case 8:
                    return 20;
                case 9:
                    return 3;
                case 10:
                    return 8;
                case 11:
                    return 6;
                case 12:
                    return 20;
                case 13:
                    return 30;
                case 14:
                    return 30;
                case 15:
                    return 20;
                case 16:
                    return 7;
                case 17:
                    return 17;
                case 18:
                    return 2;
                case 19:
                    return 7;
                case 20:
                    return 5;
                case 21:
                    return 5;
                case 22:
                    return 5;
                case 23:
                    return 5;
                case 24:
                    return 10;
                case 25:
                    return 5;
                case 26:
                    return 5;
                case 27:
                    return 10;
                case 28:
                    return 3;
                case 29:
                    return 25;
                case 30:
                    return 2;
                case 31:
                    return 10;
                case 32:
                    return 10;
                case 33:
                    return 45;
                case 34:
                    return 6;
                case 35:
                    return 25;
                case 36:
                    return 4;
                case 37:
                    return 5;
                case 38:
                    return 5;
                case 39:
                    return 20;
                case 40:
                    return 20;
                case 41:
                    return 6;
                case 42:
                    return 5;
                case 43:
                    return 30;
                case 44:
                    return 5;
                case 45:
                    return 1;
                case 46:
                    return 5;
                case 47:
                    return 10;
                case 48:
                    return 50;
                case 49:
                    return 5;
                case 50:
                    return 3;
                case 51:
                    return 25;
                case 52:
                    return 2;
                case 53:
                    return 10;
                case 54:
                    return 10;
                case 55:
                    return 45;
                case 56:
                    return 6;
                case 57:
                    return 25;
                case 58:
                    return 4;
                case 59:
                    return 5;
                case 60:
                    return 3;
                case 61:
                    return 20;
                case 62:
                    return 20;
                case 63:
                    return 6;
                case 64:
                    return 30;
                case 65:
                    return 5;
                case 66:
                    return 8;
                case 67:
                    return 4;
                case 68:
                    return 8;
                case 69:
                    return 4;
                case 70:
                    return 8;
                case 71:
                    return 4;
                case 72:
                    return 8;
                case 73:
                    return 4;
                case 74:
                    return 9;
                case 75:
                    return 8;
                case 76:
                    return 4;
                case 77:
                    return 8;
                case 78:
                    return 4;
                case 79:
                    return 9;
                case 80:
                    return 8;
                case 81:
                    return 4;
                case 82:
                    return 8;
                case 83:
                    return 4;
                case 84:
                    return 8;
                case 85:
                    return 4;
                case 86:
                    return 8;
                case 87:
                    return 4;
                case 88:
                    return 9;
                case 89:
                    return 8;
                case 90:
                    return 4;
                case 91:
                    return 9;
                case 92:
                    return 8;
                case 93:
                    return 4;
                case 94:
                    return 8;
                case 95:
                    return 4;
                case 96:
                    return 8;
                case 97:
                    return 4;
                case 98:
                    return 5;
                case 99:
                    return 5;
                case 100:
                    return 5;
                case 101:
                    return 20;
                case 102:
                    return 14;
                case 103:
                    return 14;
                case 104:
                    return 20;
                case 105:
                    return 3;
                case 106:
                    return 3;
                case 107:
                    return 25;
                case 108:
                    return 2;
                case 109:
                    return 10;
                case 110:
                    return 10;
                case 111:
                    return 45;
                case 112:
                    return 6;
                case 113:
                    return 25;
                case 114:
                    return 4;
                case 115:
                    return 5;
                case 116:
                    return 3;
                case 117:
                    return 2;
                case 118:
                    return 9;
                case 119:
                    return 5;
                case 120:
                    return 5;
                case 121:
                    return 5;
                case 122:
                    return 3;
                case 123:
                    return 5;
                case 124:
                    return 8;
                case 125:
                    return 2;
                case 126:
                    return 30;
                case 127:
                    return 14;
                case 128:
                    return 14;
                case 129:
                    return 20;
                case 130:
                    return 3;
                case 131:
                    return 12;
                case 132:
                    return 3;
                case 133:
                    return 25;
                case 134:
                    return 2;
                case 135:
                    return 10;
                case 136:
                    return 10;
                case 137:
                    return 45;
                case 138:
                    return 6;
                case 139:
                    return 25;
                case 140:
                    return 4;
                case 141:
                    return 5;
                case 142:
                    return 5;
                case 143:
                    return 5;
                case 144:
                    return 5;
                case 145:
                    return 30;
                case 146:
                    return 3;
                case 147:
                    return 25;
                case 148:
                    return 2;
                case 149:
                    return 10;
                case 150:
                    return 10;
                case 151:
                    return 45;
                case 152:
                    return 6;
                case 153:
                    return 25;
                case 154:
                    return 4;
                case 155:
                    return 5;
                case 156:
                    return 5;
                case 157:
                    return 1;
                case 158:
                    return 5;
                case 159:
                    return 14;
                case 160:
                    return 14;
                case 161:
                    return 20;
                case 162:
                    return 1;
                case 163:
                    return 5;
                case 164:
                    return 50;
                case 165:
                    return 3;
                case 166:
                    return 5;
                case 167:
                    return 5;
                case 168:
                    return 5;
                case 169:
                    return 50;
                case 170:
                    return 3;
                case 171:
                    return 5;
                case 172:
                    return 5;
                case 173:
                    return 5;
                case 174:
                    return 1;
                case 175:
                    return 1;
                case 176:
                    return 5;
                case 177:
                    return 5;
                case 178:
                    return 2;
                case 179:
                    return 5;
                case 180:
                    return 5;
                case 181:
                    return 5;
                case 182:
                    return 5;
                case 183:
                    return 5;
                case 184:
                    return 5;
                case 185:
                    return 5;
                case 186:
                    return 5;
                case 187:
                    return 5;
                case 188:
                    return 8;
                case 189:
                    return 4;
                case 190:
                    return 5;
                case 191:
                    return 5;
                case 192:
                    return 1;
                case 193:
                    return 5;
                case 194:
                    return 1;
                case 195:
                    return 1;
                case 196:
                    return 5;
                case 197:
                    return 5;
                case 198:
                    return 5;
                case 199:
                    return 5;
                case 200:
                    return 5;
                case 201:
                    return 5;
                case 202:
                    return 5;
                case 203:
                    return 1;
                case 204:
                    return 7;
                case 205:
                    return 8;
                case 206:
                    return 7;
                case 207:
                    return 8;
                case 208:
                    return 10;
                case 209:
                    return 50;
                case 210:
                    return 8;
                case 211:
                    return 4;
                case 212:
                    return 7;
                case 213:
                    return 8;
                case 214:
                    return 4;
                case 215:
                    return 7;
                case 216:
                    return 10;
                case 217:
                    return 20;
                case 218:
                    return 20;
                case 219:
                    return 10;
                case 220:
                    return 15;
                case 221:
                    return 3;
                case 222:
                    return 1;
                case 223:
                    return 8;
                case 224:
                    return 4;
                case 225:
                    return 2;
                case 226:
                    return 2;
                case 227:
                    return 2;
                case 228:
                    return 2;
                case 229:
                    return 2;
                case 230:
                    return 2;
                case 231:
                    return 2;
                case 232:
                    return 2;
                case 233:
                    return 2;
                case 234:
                    return 2;
                case 235:
                    return 5;
                case 236:
                    // Filler is the widest fixed field and closes the fixed part: 2269 + 384 =
                    // 2653.
                    return 384;
                case 237:
                    // Returned for VarPortion, but tRecBuffer never passes VarPortion's width to
                    // its helpers: it writes the value unpadded and reads everything that is left,
                    // and the VarPortion setter has no limit, so this figure neither cuts nor pads
                    // that field.
                    return 13731;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value of the field with this number, using the numbering of
        /// tFieldName. A fixed field comes back padded to full width or trimmed, depending on
        /// AutoTrimFields at the time it was set; a field never set since construction comes back
        /// empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PcrNum;
                case 1:
                    return AgencyCode;
                case 2:
                    return ReportDate;
                case 3:
                    return OnLoadFillFromCallYN;
                case 4:
                    return CallNum;
                case 5:
                    return CrashReportNum;
                case 6:
                    return FireIncidentDeptState;
                case 7:
                    return FireIncidentDeptFDID;
                case 8:
                    return FireIncidentNum;
                case 9:
                    return FireIncidentExposure;
                case 10:
                    return FireIncidentCreatedDate;
                case 11:
                    return FireIncidentCreatedTime;
                case 12:
                    return PatientIDBandTagNum;
                case 13:
                    return SendingRecordNum;
                case 14:
                    return DestinationRecordNum;
                case 15:
                    return TraumaRegistryNum;
                case 16:
                    return UnitID;
                case 17:
                    return Vin;
                case 18:
                    return PouDispSeq;
                case 19:
                    return ReportID;
                case 20:
                    return TypeOfServiceRequested;
                case 21:
                    return PrimaryRole;
                case 22:
                    return ReportedComplaint;
                case 23:
                    return Emd;
                case 24:
                    return EmdCardNum;
                case 25:
                    return ResponseUrgency;
                case 26:
                    return CmsServiceLevel;
                case 27:
                    return SceneDestinationID;
                case 28:
                    return SceneJur;
                case 29:
                    return SceneCity;
                case 30:
                    return SceneState;
                case 31:
                    return SceneZip;
                case 32:
                    return SceneSite;
                case 33:
                    return SceneLocation;
                case 34:
                    return SceneStreetNum;
                case 35:
                    return SceneStreetName;
                case 36:
                    return SceneStreetSuf;
                case 37:
                    return SceneStreetApt;
                case 38:
                    return SceneCounty;
                case 39:
                    return SceneLat;
                case 40:
                    return SceneLong;
                case 41:
                    return SceneServiceArea;
                case 42:
                    return SceneLocationType;
                case 43:
                    return SceneFacilityNumber;
                case 44:
                    return TotalPatients;
                case 45:
                    return MassCasualtyYN;
                case 46:
                    return PriorAidOutcome;
                case 47:
                    return DestinationID;
                case 48:
                    return DestinationName;
                case 49:
                    return DestinationType;
                case 50:
                    return DestinationJur;
                case 51:
                    return DestinationCity;
                case 52:
                    return DestinationState;
                case 53:
                    return DestinationZip;
                case 54:
                    return DestinationSite;
                case 55:
                    return DestinationLocation;
                case 56:
                    return DestinationStreetNum;
                case 57:
                    return DestinationStreetName;
                case 58:
                    return DestinationStreetSuffix;
                case 59:
                    return DestinationStreetApt;
                case 60:
                    return DestinationCounty;
                case 61:
                    return DestinationLat;
                case 62:
                    return DestinationLong;
                case 63:
                    return DestinationServiceArea;
                case 64:
                    return DestinationFacilityNumber;
                case 65:
                    return DestinationReason;
                case 66:
                    return OnsetDate;
                case 67:
                    return OnsetTime;
                case 68:
                    return CallDate;
                case 69:
                    return CallTime;
                case 70:
                    return DispatchNotifiedDate;
                case 71:
                    return DispatchNotifiedTime;
                case 72:
                    return DispatchedDate;
                case 73:
                    return DispatchedTime;
                case 74:
                    return DispatchOdometer;
                case 75:
                    return EnRouteDate;
                case 76:
                    return EnRouteTime;
                case 77:
                    return ArrivedOnSceneDate;
                case 78:
                    return ArrivedOnSceneTime;
                case 79:
                    return ArrivedOdometer;
                case 80:
                    return ArrivedAtPatientDate;
                case 81:
                    return ArrivedAtPatientTime;
                case 82:
                    return TransferredDate;
                case 83:
                    return TransferredTime;
                case 84:
                    return ClearedDate;
                case 85:
                    return ClearedTime;
                case 86:
                    return ArrivedAtDestinationDate;
                case 87:
                    return ArrivedAtDestinationTime;
                case 88:
                    return DestinationOdometer;
                case 89:
                    return InServiceDate;
                case 90:
                    return InServiceTime;
                case 91:
                    return BackInServiceOdometer;
                case 92:
                    return InQuatersDate;
                case 93:
                    return InQuatersTime;
                case 94:
                    return CancelledDate;
                case 95:
                    return CancelledTime;
                case 96:
                    return FirstResponderDate;
                case 97:
                    return FirstResponderTime;
                case 98:
                    return TimeDifferential;
                case 99:
                    return LightsToScene;
                case 100:
                    return LightsFromScene;
                case 101:
                    return PatientNum;
                case 102:
                    return PatientFirst;
                case 103:
                    return PatientMiddle;
                case 104:
                    return PatientLast;
                case 105:
                    return PatientNameSuff;
                case 106:
                    return PatientJur;
                case 107:
                    return PatientCity;
                case 108:
                    return PatientState;
                case 109:
                    return PatientZip;
                case 110:
                    return PatientSite;
                case 111:
                    return PatientLocation;
                case 112:
                    return PatientStreetNum;
                case 113:
                    return PatientStreetName;
                case 114:
                    return PatientStreetSuffix;
                case 115:
                    return PatientStreetApt;
                case 116:
                    return PatientCounty;
                case 117:
                    return PatientHomeCountry;
                case 118:
                    return PatientSSN;
                case 119:
                    return PatientSex;
                case 120:
                    return PatientRace;
                case 121:
                    return PatientEthnicity;
                case 122:
                    return PatientAge;
                case 123:
                    return PatientAgeUnits;
                case 124:
                    return PatientDOB;
                case 125:
                    return PatientDriverLicenseState;
                case 126:
                    return PatientDriverLicenseNum;
                case 127:
                    return RelativeFirst;
                case 128:
                    return RelativeMiddle;
                case 129:
                    return RelativeLast;
                case 130:
                    return RelativeNameSuffix;
                case 131:
                    return RelativePhone;
                case 132:
                    return RelativeJur;
                case 133:
                    return RelativeCity;
                case 134:
                    return RelativeState;
                case 135:
                    return RelativeZip;
                case 136:
                    return RelativeSite;
                case 137:
                    return RelativeLocation;
                case 138:
                    return RelativeStreetNum;
                case 139:
                    return RelativeStreetName;
                case 140:
                    return RelativeStreetSuffix;
                case 141:
                    return RelativeStreetApt;
                case 142:
                    return RelativeRelationship;
                case 143:
                    return OccupationalIndustry;
                case 144:
                    return Occupation;
                case 145:
                    return EmployerName;
                case 146:
                    return EmployerJur;
                case 147:
                    return EmployerCity;
                case 148:
                    return EmployerState;
                case 149:
                    return EmployerZip;
                case 150:
                    return EmployerSite;
                case 151:
                    return EmployerLocation;
                case 152:
                    return EmployerStreetNum;
                case 153:
                    return EmployerStreetName;
                case 154:
                    return EmployerStreetSuffix;
                case 155:
                    return EmployerStreetApt;
                case 156:
                    return PrimaryMethodOfPayment;
                case 157:
                    return CertificateMedicalNecessityYN;
                case 158:
                    return MedicalHistoryObtainedFrom;
                case 159:
                    return PractitionerFirst;
                case 160:
                    return PractitionerMiddle;
                case 161:
                    return PractitionerLast;
                case 162:
                    return EmergencyFormYN;
                case 163:
                    return PrimarySymptom;
                case 164:
                    return ChiefComplaint;
                case 165:
                    return ChiefComplaintDuration;
                case 166:
                    return ChiefComplaintTimeUnits;
                case 167:
                    return ChiefComplaintAnatomicLocation;
                case 168:
                    return ChiefComplaintOrganSystem;
                case 169:
                    return SecondaryComplaint;
                case 170:
                    return SecondaryDuration;
                case 171:
                    return SecondaryTimeUnits;
                case 172:
                    return PrimaryImpression;
                case 173:
                    return SecondaryImpression;
                case 174:
                    return InjuryYN;
                case 175:
                    return WorkRelatedYN;
                case 176:
                    return CauseOfInjury;
                case 177:
                    return IntentOfInjury;
                case 178:
                    return SeatRow;
                case 179:
                    return SeatPosition;
                case 180:
                    return HeightOfFall;
                case 181:
                    return CardiacArrest;
                case 182:
                    return CardiacEtiology;
                case 183:
                    return ArrestWitnessedBy;
                case 184:
                    return FirstRhythm;
                case 185:
                    return SpontaneousCirculation;
                case 186:
                    return NeurologicalOutcome;
                case 187:
                    return ArrestTimePrior;
                case 188:
                    return CprStoppedDate;
                case 189:
                    return CprStoppedTime;
                case 190:
                    return CprStoppedReason;
                case 191:
                    return BroselowLuten;
                case 192:
                    return PregnancyYN;
                case 193:
                    return EstimatedWeight;
                case 194:
                    return Spare;
                case 195:
                    return ReportableConditionsYN;
                case 196:
                    return MovedToAmbulance;
                case 197:
                    return PositionDuringTransport;
                case 198:
                    return MovedToDestination;
                case 199:
                    return PatientConditionAtDest;
                case 200:
                    return RunDisposition;
                case 201:
                    return EmergecyDeptDisposition;
                case 202:
                    return HospitalDisposition;
                case 203:
                    return ReviewRequestedYN;
                case 204:
                    return SealedBy;
                case 205:
                    return SealedDate;
                case 206:
                    return QaApprovedBy;
                case 207:
                    return QaApprovalDate;
                case 208:
                    return LevelOfService;
                case 209:
                    return StateLocalReferenceNumber;
                case 210:
                    return CreatedDate;
                case 211:
                    return CreatedTime;
                case 212:
                    return CreatedID;
                case 213:
                    return ModifiedDate;
                case 214:
                    return ModifiedTime;
                case 215:
                    return ModifiedID;
                case 216:
                    return VehLocAtDispID;
                case 217:
                    return VehLocAtDispLat;
                case 218:
                    return VehLocAtDispLon;
                case 219:
                    return VehLocAtDispDistrict;
                case 220:
                    return AlternateResponseNumber;
                case 221:
                    return VehLocAtDispJur;
                case 222:
                    return HipaaReleaseYN;
                case 223:
                    return ClearedDestinationDate;
                case 224:
                    return ClearedDestinationTime;
                case 225:
                    return EmployerStreetPreDir;
                case 226:
                    return EmployerStreetPostDir;
                case 227:
                    return RelativeStreetPreDir;
                case 228:
                    return RelativeStreetPostDir;
                case 229:
                    return PatientStreetPreDir;
                case 230:
                    return PatientStreetPostDir;
                case 231:
                    return DestinationStreetPreDir;
                case 232:
                    return DestinationStreetPostDir;
                case 233:
                    return SceneStreetPreDir;
                case 234:
                    return SceneStreetPostDir;
                case 235:
                    return ReportableCondCode;
                case 236:
                    return Filler;
                case 237:
                    return VarPortion;
            }
            // Reached only for numbers with no case, since every case returns; callers get
            // string.Empty for 238, -1 or any other number outside 0–237.
            return string.Empty;
        }

        /// <summary>
        /// Routes a value to the matching property, so cutting and padding or trimming apply
        /// exactly as when the property is assigned directly. Numbers outside 0–237 are ignored
        /// without error. A null value throws from the property's Length check, except for
        /// VarPortion, which stores null as given.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    PcrNum = fieldValue;
                    break;
                case 1:
                    AgencyCode = fieldValue;
                    break;
                case 2:
                    ReportDate = fieldValue;
                    break;
                case 3:
                    OnLoadFillFromCallYN = fieldValue;
                    break;
                case 4:
                    CallNum = fieldValue;
                    break;
                case 5:
                    CrashReportNum = fieldValue;
                    break;
                case 6:
                    FireIncidentDeptState = fieldValue;
                    break;
                case 7:
                    FireIncidentDeptFDID = fieldValue;
                    break;
                case 8:
                    FireIncidentNum = fieldValue;
                    break;
                case 9:
                    FireIncidentExposure = fieldValue;
                    break;
                case 10:
                    FireIncidentCreatedDate = fieldValue;
                    break;
                case 11:
                    FireIncidentCreatedTime = fieldValue;
                    break;
                case 12:
                    PatientIDBandTagNum = fieldValue;
                    break;
                case 13:
                    SendingRecordNum = fieldValue;
                    break;
                case 14:
                    DestinationRecordNum = fieldValue;
                    break;
                case 15:
                    TraumaRegistryNum = fieldValue;
                    break;
                case 16:
                    UnitID = fieldValue;
                    break;
                case 17:
                    Vin = fieldValue;
                    break;
                case 18:
                    PouDispSeq = fieldValue;
                    break;
                case 19:
                    ReportID = fieldValue;
                    break;
                case 20:
                    TypeOfServiceRequested = fieldValue;
                    break;
                case 21:
                    PrimaryRole = fieldValue;
                    break;
                case 22:
                    ReportedComplaint = fieldValue;
                    break;
                case 23:
                    Emd = fieldValue;
                    break;
                case 24:
                    EmdCardNum = fieldValue;
                    break;
                case 25:
                    ResponseUrgency = fieldValue;
                    break;
                case 26:
                    CmsServiceLevel = fieldValue;
                    break;
                case 27:
                    SceneDestinationID = fieldValue;
                    break;
                case 28:
                    SceneJur = fieldValue;
                    break;
                case 29:
                    SceneCity = fieldValue;
                    break;
                case 30:
                    SceneState = fieldValue;
                    break;
                case 31:
                    SceneZip = fieldValue;
                    break;
                case 32:
                    SceneSite = fieldValue;
                    break;
                case 33:
                    SceneLocation = fieldValue;
                    break;
                case 34:
                    SceneStreetNum = fieldValue;
                    break;
                case 35:
                    SceneStreetName = fieldValue;
                    break;
                case 36:
                    SceneStreetSuf = fieldValue;
                    break;
                case 37:
                    SceneStreetApt = fieldValue;
                    break;
                case 38:
                    SceneCounty = fieldValue;
                    break;
                case 39:
                    SceneLat = fieldValue;
                    break;
                case 40:
                    SceneLong = fieldValue;
                    break;
                case 41:
                    SceneServiceArea = fieldValue;
                    break;
                case 42:
                    SceneLocationType = fieldValue;
                    break;
                case 43:
                    SceneFacilityNumber = fieldValue;
                    break;
                case 44:
                    TotalPatients = fieldValue;
                    break;
                case 45:
                    MassCasualtyYN = fieldValue;
                    break;
                case 46:
                    PriorAidOutcome = fieldValue;
                    break;
                case 47:
                    DestinationID = fieldValue;
                    break;
                case 48:
                    DestinationName = fieldValue;
                    break;
                case 49:
                    DestinationType = fieldValue;
                    break;
                case 50:
                    DestinationJur = fieldValue;
                    break;
                case 51:
                    DestinationCity = fieldValue;
                    break;
                case 52:
                    DestinationState = fieldValue;
                    break;
                case 53:
                    DestinationZip = fieldValue;
                    break;
                case 54:
                    DestinationSite = fieldValue;
                    break;
                case 55:
                    DestinationLocation = fieldValue;
                    break;
                case 56:
                    DestinationStreetNum = fieldValue;
                    break;
                case 57:
                    DestinationStreetName = fieldValue;
                    break;
                case 58:
                    DestinationStreetSuffix = fieldValue;
                    break;
                case 59:
                    DestinationStreetApt = fieldValue;
                    break;
                case 60:
                    DestinationCounty = fieldValue;
                    break;
                case 61:
                    DestinationLat = fieldValue;
                    break;
                case 62:
                    DestinationLong = fieldValue;
                    break;
                case 63:
                    DestinationServiceArea = fieldValue;
                    break;
                case 64:
                    DestinationFacilityNumber = fieldValue;
                    break;
                case 65:
                    DestinationReason = fieldValue;
                    break;
                case 66:
                    OnsetDate = fieldValue;
                    break;
                case 67:
                    OnsetTime = fieldValue;
                    break;
                case 68:
                    CallDate = fieldValue;
                    break;
                case 69:
                    CallTime = fieldValue;
                    break;
                case 70:
                    DispatchNotifiedDate = fieldValue;
                    break;
                case 71:
                    DispatchNotifiedTime = fieldValue;
                    break;
                case 72:
                    DispatchedDate = fieldValue;
                    break;
                case 73:
                    DispatchedTime = fieldValue;
                    break;
                case 74:
                    DispatchOdometer = fieldValue;
                    break;
                case 75:
                    EnRouteDate = fieldValue;
                    break;
                case 76:
                    EnRouteTime = fieldValue;
                    break;
                case 77:
                    ArrivedOnSceneDate = fieldValue;
                    break;
                case 78:
                    ArrivedOnSceneTime = fieldValue;
                    break;
                case 79:
                    ArrivedOdometer = fieldValue;
                    break;
                case 80:
                    ArrivedAtPatientDate = fieldValue;
                    break;
                case 81:
                    ArrivedAtPatientTime = fieldValue;
                    break;
                case 82:
                    TransferredDate = fieldValue;
                    break;
                case 83:
                    TransferredTime = fieldValue;
                    break;
                case 84:
                    ClearedDate = fieldValue;
                    break;
                case 85:
                    ClearedTime = fieldValue;
                    break;
                case 86:
                    ArrivedAtDestinationDate = fieldValue;
                    break;
                case 87:
                    ArrivedAtDestinationTime = fieldValue;
                    break;
                case 88:
                    DestinationOdometer = fieldValue;
                    break;
                case 89:
                    InServiceDate = fieldValue;
                    break;
                case 90:
                    InServiceTime = fieldValue;
                    break;
                case 91:
                    BackInServiceOdometer = fieldValue;
                    break;
                case 92:
                    InQuatersDate = fieldValue;
                    break;
                case 93:
                    InQuatersTime = fieldValue;
                    break;
                case 94:
                    CancelledDate = fieldValue;
                    break;
                case 95:
                    CancelledTime = fieldValue;
                    break;
                case 96:
                    FirstResponderDate = fieldValue;
                    break;
                case 97:
                    FirstResponderTime = fieldValue;
                    break;
                case 98:
                    TimeDifferential = fieldValue;
                    break;
                case 99:
                    LightsToScene = fieldValue;
                    break;
                case 100:
                    LightsFromScene = fieldValue;
                    break;
                case 101:
                    PatientNum = fieldValue;
                    break;
                case 102:
                    PatientFirst = fieldValue;
                    break;
                case 103:
                    PatientMiddle = fieldValue;
                    break;
                case 104:
                    PatientLast = fieldValue;
                    break;
                case 105:
                    PatientNameSuff = fieldValue;
                    break;
                case 106:
                    PatientJur = fieldValue;
                    break;
                case 107:
                    PatientCity = fieldValue;
                    break;
                case 108:
                    PatientState = fieldValue;
                    break;
                case 109:
                    PatientZip = fieldValue;
                    break;
                case 110:
                    PatientSite = fieldValue;
                    break;
                case 111:
                    PatientLocation = fieldValue;
                    break;
                case 112:
                    PatientStreetNum = fieldValue;
                    break;
                case 113:
                    PatientStreetName = fieldValue;
                    break;
                case 114:
                    PatientStreetSuffix = fieldValue;
                    break;
                case 115:
                    PatientStreetApt = fieldValue;
                    break;
                case 116:
                    PatientCounty = fieldValue;
                    break;
                case 117:
                    PatientHomeCountry = fieldValue;
                    break;
                case 118:
                    PatientSSN = fieldValue;
                    break;
                case 119:
                    PatientSex = fieldValue;
                    break;
                case 120:
                    PatientRace = fieldValue;
                    break;
                case 121:
                    PatientEthnicity = fieldValue;
                    break;
                case 122:
                    PatientAge = fieldValue;
                    break;
                case 123:
                    PatientAgeUnits = fieldValue;
                    break;
                case 124:
                    PatientDOB = fieldValue;
                    break;
                case 125:
                    PatientDriverLicenseState = fieldValue;
                    break;
                case 126:
                    PatientDriverLicenseNum = fieldValue;
                    break;
                case 127:
                    RelativeFirst = fieldValue;
                    break;
                case 128:
                    RelativeMiddle = fieldValue;
                    break;
                case 129:
                    RelativeLast = fieldValue;
                    break;
                case 130:
                    RelativeNameSuffix = fieldValue;
                    break;
                case 131:
                    RelativePhone = fieldValue;
                    break;
                case 132:
                    RelativeJur = fieldValue;
                    break;
                case 133:
                    RelativeCity = fieldValue;
                    break;
                case 134:
                    RelativeState = fieldValue;
                    break;
                case 135:
                    RelativeZip = fieldValue;
                    break;
                case 136:
                    RelativeSite = fieldValue;
                    break;
                case 137:
                    RelativeLocation = fieldValue;
                    break;
                case 138:
                    RelativeStreetNum = fieldValue;
                    break;
                case 139:
                    RelativeStreetName = fieldValue;
                    break;
                case 140:
                    RelativeStreetSuffix = fieldValue;
                    break;
                case 141:
                    RelativeStreetApt = fieldValue;
                    break;
                case 142:
                    RelativeRelationship = fieldValue;
                    break;
                case 143:
                    OccupationalIndustry = fieldValue;
                    break;
                case 144:
                    Occupation = fieldValue;
                    break;
                case 145:
                    EmployerName = fieldValue;
                    break;
                case 146:
                    EmployerJur = fieldValue;
                    break;
                case 147:
                    EmployerCity = fieldValue;
                    break;
                case 148:
                    EmployerState = fieldValue;
                    break;
                case 149:
                    EmployerZip = fieldValue;
                    break;
                case 150:
                    EmployerSite = fieldValue;
                    break;
                case 151:
                    EmployerLocation = fieldValue;
                    break;
                case 152:
                    EmployerStreetNum = fieldValue;
                    break;
                case 153:
                    EmployerStreetName = fieldValue;
                    break;
                case 154:
                    EmployerStreetSuffix = fieldValue;
                    break;
                case 155:
                    EmployerStreetApt = fieldValue;
                    break;
                case 156:
                    PrimaryMethodOfPayment = fieldValue;
                    break;
                case 157:
                    CertificateMedicalNecessityYN = fieldValue;
                    break;
                case 158:
                    MedicalHistoryObtainedFrom = fieldValue;
                    break;
                case 159:
                    PractitionerFirst = fieldValue;
                    break;
                case 160:
                    PractitionerMiddle = fieldValue;
                    break;
                case 161:
                    PractitionerLast = fieldValue;
                    break;
                case 162:
                    EmergencyFormYN = fieldValue;
                    break;
                case 163:
                    PrimarySymptom = fieldValue;
                    break;
                case 164:
                    ChiefComplaint = fieldValue;
                    break;
                case 165:
                    ChiefComplaintDuration = fieldValue;
                    break;
                case 166:
                    ChiefComplaintTimeUnits = fieldValue;
                    break;
                case 167:
                    ChiefComplaintAnatomicLocation = fieldValue;
                    break;
                case 168:
                    ChiefComplaintOrganSystem = fieldValue;
                    break;
                case 169:
                    SecondaryComplaint = fieldValue;
                    break;
                case 170:
                    SecondaryDuration = fieldValue;
                    break;
                case 171:
                    SecondaryTimeUnits = fieldValue;
                    break;
                case 172:
                    PrimaryImpression = fieldValue;
                    break;
                case 173:
                    SecondaryImpression = fieldValue;
                    break;
                case 174:
                    InjuryYN = fieldValue;
                    break;
                case 175:
                    WorkRelatedYN = fieldValue;
                    break;
                case 176:
                    CauseOfInjury = fieldValue;
                    break;
                case 177:
                    IntentOfInjury = fieldValue;
                    break;
                case 178:
                    SeatRow = fieldValue;
                    break;
                case 179:
                    SeatPosition = fieldValue;
                    break;
                case 180:
                    HeightOfFall = fieldValue;
                    break;
                case 181:
                    CardiacArrest = fieldValue;
                    break;
                case 182:
                    CardiacEtiology = fieldValue;
                    break;
                case 183:
                    ArrestWitnessedBy = fieldValue;
                    break;
                case 184:
                    FirstRhythm = fieldValue;
                    break;
                case 185:
                    SpontaneousCirculation = fieldValue;
                    break;
                case 186:
                    NeurologicalOutcome = fieldValue;
                    break;
                case 187:
                    ArrestTimePrior = fieldValue;
                    break;
                case 188:
                    CprStoppedDate = fieldValue;
                    break;
                case 189:
                    CprStoppedTime = fieldValue;
                    break;
                case 190:
                    CprStoppedReason = fieldValue;
                    break;
                case 191:
                    BroselowLuten = fieldValue;
                    break;
                case 192:
                    PregnancyYN = fieldValue;
                    break;
                case 193:
                    EstimatedWeight = fieldValue;
                    break;
                case 194:
                    Spare = fieldValue;
                    break;
                case 195:
                    ReportableConditionsYN = fieldValue;
                    break;
                case 196:
                    MovedToAmbulance = fieldValue;
                    break;
                case 197:
                    PositionDuringTransport = fieldValue;
                    break;
                case 198:
                    MovedToDestination = fieldValue;
                    break;
                case 199:
                    PatientConditionAtDest = fieldValue;
                    break;
                case 200:
                    RunDisposition = fieldValue;
                    break;
                case 201:
                    EmergecyDeptDisposition = fieldValue;
                    break;
                case 202:
                    HospitalDisposition = fieldValue;
                    break;
                case 203:
                    ReviewRequestedYN = fieldValue;
                    break;
                case 204:
                    SealedBy = fieldValue;
                    break;
                case 205:
                    SealedDate = fieldValue;
                    break;
                case 206:
                    QaApprovedBy = fieldValue;
                    break;
                case 207:
                    QaApprovalDate = fieldValue;
                    break;
                case 208:
                    LevelOfService = fieldValue;
                    break;
                case 209:
                    StateLocalReferenceNumber = fieldValue;
                    break;
                case 210:
                    CreatedDate = fieldValue;
                    break;
                case 211:
                    CreatedTime = fieldValue;
                    break;
                case 212:
                    CreatedID = fieldValue;
                    break;
                case 213:
                    ModifiedDate = fieldValue;
                    break;
                case 214:
                    ModifiedTime = fieldValue;
                    break;
                case 215:
                    ModifiedID = fieldValue;
                    break;
                case 216:
                    VehLocAtDispID = fieldValue;
                    break;
                case 217:
                    VehLocAtDispLat = fieldValue;
                    break;
                case 218:
                    VehLocAtDispLon = fieldValue;
                    break;
                case 219:
                    VehLocAtDispDistrict = fieldValue;
                    break;
                case 220:
                    AlternateResponseNumber = fieldValue;
                    break;
                case 221:
                    VehLocAtDispJur = fieldValue;
                    break;
                case 222:
                    HipaaReleaseYN = fieldValue;
                    break;
                case 223:
                    ClearedDestinationDate = fieldValue;
                    break;
                case 224:
                    ClearedDestinationTime = fieldValue;
                    break;
                case 225:
                    EmployerStreetPreDir = fieldValue;
                    break;
                case 226:
                    EmployerStreetPostDir = fieldValue;
                    break;
                case 227:
                    RelativeStreetPreDir = fieldValue;
                    break;
                case 228:
                    RelativeStreetPostDir = fieldValue;
                    break;
                case 229:
                    PatientStreetPreDir = fieldValue;
                    break;
                case 230:
                    PatientStreetPostDir = fieldValue;
                    break;
                case 231:
                    DestinationStreetPreDir = fieldValue;
                    break;
                case 232:
                    DestinationStreetPostDir = fieldValue;
                    break;
                case 233:
                    SceneStreetPreDir = fieldValue;
                    break;
                case 234:
                    SceneStreetPostDir = fieldValue;
                    break;
                case 235:
                    ReportableCondCode = fieldValue;
                    break;
                case 236:
                    Filler = fieldValue;
                    break;
                case 237:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Resets every field by pushing string.Empty through tSetFieldValue. With AutoTrimFields
        /// off the fixed fields end up as spaces of full width (PcrNum becomes 20 spaces); with it
        /// on they end up empty; VarPortion always becomes empty. The loop runs to tFieldCount
        /// inclusive, and the final pass with 238 matches no case and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string into this
        /// object, so values pass through this object's setters and its own AutoTrimFields mode,
        /// not the source's; the source's AutoTrimFields flag is not copied. A null source, a
        /// source with a different type name, or any exception during the read leaves this record
        /// emptied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, without namespace. The property
                    // lookup below uses this object's own type, so if the source is a different
                    // class that happens to share the name, GetValue throws and the catch empties
                    // the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reading the source's tRecBuffer packs it at that moment, and the
                        // assignment runs the full parse here, so trimming on this side can change
                        // values: a padded source field arrives trimmed when this object has
                        // AutoTrimFields on.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty buffer does not keep old values: the first slice
                        // fails on the empty string, the cursor closes, and every field is set
                        // from string.Empty, as in tClearRec.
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
                // Any exception from the type check, the property lookup or the read ends here,
                // and the record is emptied the same way.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Record_Variables
        /// <summary>
        /// Total width of fields 0–236, equal to the sum of their tFieldLength values (Filler's
        /// start 2269 plus its width 384). GetRecord pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 2653;
        /// <summary>
        /// Number of numbered fields, 0 through 237. tRecBuffer loops to tFieldCount - 1; tClearRec
        /// loops one step further.
        /// </summary>
        private int _fieldCount = 238;
        /// <summary>
        /// Backing fields for the numbered properties start empty, not padded, so before any setter
        /// or buffer assignment runs, tGetFieldValue returns "" even with AutoTrimFields off;
        /// tRecBuffer's getter still pads them to width.
        /// </summary>
        private string _pcrNum = string.Empty;
        private string _agencyCode = string.Empty;
        private string _reportDate = string.Empty;
        private string _onLoadFillFromCallYN = string.Empty;
        private string _callNum = string.Empty;
        private string _crashReportNum = string.Empty;
        private string _fireIncidentDeptState = string.Empty;
        private string _fireIncidentDeptFDID = string.Empty;
        private string _fireIncidentNum = string.Empty;
        private string _fireIncidentExposure = string.Empty;
        private string _fireIncidentCreatedDate = string.Empty;
        private string _fireIncidentCreatedTime = string.Empty;
        private string _patientIDBandTagNum = string.Empty;
        private string _sendingRecordNum = string.Empty;
        private string _destinationRecordNum = string.Empty;
        private string _traumaRegistryNum = string.Empty;
        private string _unitID = string.Empty;
        private string _vin = string.Empty;
        private string _pouDispSeq = string.Empty;
        private string _reportID = string.Empty;
        private string _typeOfServiceRequested = string.Empty;
        private string _primaryRole = string.Empty;
        private string _reportedComplaint = string.Empty;
        private string _emd = string.Empty;
        private string _emdCardNum = string.Empty;
        private string _responseUrgency = string.Empty;
        private string _cmsServiceLevel = string.Empty;
        private string _sceneDestinationID = string.Empty;
        private string _sceneJur = string.Empty;
        private string _sceneCity = string.Empty;
        private string _sceneState = string.Empty;
        private string _sceneZip = string.Empty;
        private string _sceneSite = string.Empty;
        private string _sceneLocation = string.Empty;
        private string _sceneStreetNum = string.Empty;
        private string _sceneStreetName = string.Empty;
        private string _sceneStreetSuf = string.Empty;
        private string _sceneStreetApt = string.Empty;
        private string _sceneCounty = string.Empty;
        private string _sceneLat = string.Empty;
        private string _sceneLong = string.Empty;
        private string _sceneServiceArea = string.Empty;
        private string _sceneLocationType = string.Empty;
        private string _sceneFacilityNumber = string.Empty;
        private string _totalPatients = string.Empty;
        private string _massCasualtyYN = string.Empty;
        private string _priorAidOutcome = string.Empty;
        private string _destinationID = string.Empty;
        private string _destinationName = string.Empty;
        private string _destinationType = string.Empty;
        private string _destinationJur = string.Empty;
        private string _destinationCity = string.Empty;
        private string _destinationState = string.Empty;
        private string _destinationZip = string.Empty;
        private string _destinationSite = string.Empty;
        private string _destinationLocation = string.Empty;
        private string _destinationStreetNum = string.Empty;
        private string _destinationStreetName = string.Empty;
        private string _destinationStreetSuffix = string.Empty;
        private string _destinationStreetApt = string.Empty;
        private string _destinationCounty = string.Empty;
        private string _destinationLat = string.Empty;
        private string _destinationLong = string.Empty;
        private string _destinationServiceArea = string.Empty;
        private string _destinationFacilityNumber = string.Empty;
        private string _destinationReason = string.Empty;
        private string _onsetDate = string.Empty;
        private string _onsetTime = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        private string _dispatchNotifiedDate = string.Empty;
        private string _dispatchNotifiedTime = string.Empty;
        private string _dispatchedDate = string.Empty;
        private string _dispatchedTime = string.Empty;
        private string _dispatchOdometer = string.Empty;
        private string _enRouteDate = string.Empty;
        private string _enRouteTime = string.Empty;
        private string _arrivedOnSceneDate = string.Empty;
        private string _arrivedOnSceneTime = string.Empty;
        private string _arrivedOdometer = string.Empty;
        private string _arrivedAtPatientDate = string.Empty;
        private string _arrivedAtPatientTime = string.Empty;
        private string _transferredDate = string.Empty;
        private string _transferredTime = string.Empty;
        private string _clearedDate = string.Empty;
        private string _clearedTime = string.Empty;
        private string _arrivedAtDestinationDate = string.Empty;
        private string _arrivedAtDestinationTime = string.Empty;
        private string _destinationOdometer = string.Empty;
        private string _inServiceDate = string.Empty;
        private string _inServiceTime = string.Empty;
        private string _backInServiceOdometer = string.Empty;
        private string _inQuatersDate = string.Empty;
        private string _inQuatersTime = string.Empty;
        private string _cancelledDate = string.Empty;
        private string _cancelledTime = string.Empty;
        private string _firstResponderDate = string.Empty;
        private string _firstResponderTime = string.Empty;
        private string _timeDifferential = string.Empty;
        private string _lightsToScene = string.Empty;
        private string _lightsFromScene = string.Empty;
        private string _patientNum = string.Empty;
        private string _patientFirst = string.Empty;
        private string _patientMiddle = string.Empty;
        private string _patientLast = string.Empty;
        private string _patientNameSuff = string.Empty;
        private string _patientJur = string.Empty;
        private string _patientCity = string.Empty;
        private string _patientState = string.Empty;
        private string _patientZip = string.Empty;
        private string _patientSite = string.Empty;
        private string _patientLocation = string.Empty;
        private string _patientStreetNum = string.Empty;
        private string _patientStreetName = string.Empty;
        private string _patientStreetSuffix = string.Empty;
        private string _patientStreetApt = string.Empty;
        private string _patientCounty = string.Empty;
        private string _patientHomeCountry = string.Empty;
        private string _patientSSN = string.Empty;
        private string _patientSex = string.Empty;
        private string _patientRace = string.Empty;
        private string _patientEthnicity = string.Empty;
        private string _patientAge = string.Empty;
        private string _patientAgeUnits = string.Empty;
        private string _patientDOB = string.Empty;
        private string _patientDriverLicenseState = string.Empty;
        private string _patientDriverLicenseNum = string.Empty;
        private string _relativeFirst = string.Empty;
        private string _relativeMiddle = string.Empty;
        private string _relativeLast = string.Empty;
        private string _relativeNameSuffix = string.Empty;
        private string _relativePhone = string.Empty;
        private string _relativeJur = string.Empty;
        private string _relativeCity = string.Empty;
        private string _relativeState = string.Empty;
        private string _relativeZip = string.Empty;
        private string _relativeSite = string.Empty;
        private string _relativeLocation = string.Empty;
        private string _relativeStreetNum = string.Empty;
        private string _relativeStreetName = string.Empty;
        private string _relativeStreetSuffix = string.Empty;
        private string _relativeStreetApt = string.Empty;
        private string _relativeRelationship = string.Empty;
        private string _occupationalIndustry = string.Empty;
        private string _occupation = string.Empty;
        private string _employerName = string.Empty;
        private string _employerJur = string.Empty;
        private string _employerCity = string.Empty;
        private string _employerState = string.Empty;
        private string _employerZip = string.Empty;
        private string _employerSite = string.Empty;
        private string _employerLocation = string.Empty;
        private string _employerStreetNum = string.Empty;
        private string _employerStreetName = string.Empty;
        private string _employerStreetSuffix = string.Empty;
        private string _employerStreetApt = string.Empty;
        private string _primaryMethodOfPayment = string.Empty;
        private string _certificateMedicalNecessityYN = string.Empty;
        private string _medicalHistoryObtainedFrom = string.Empty;
        private string _practitionerFirst = string.Empty;
        private string _practitionerMiddle = string.Empty;
        private string _practitionerLast = string.Empty;
        private string _emergencyFormYN = string.Empty;
        private string _primarySymptom = string.Empty;
        private string _chiefComplaint = string.Empty;
        private string _chiefComplaintDuration = string.Empty;
        private string _chiefComplaintTimeUnits = string.Empty;
        private string _chiefComplaintAnatomicLocation = string.Empty;
        private string _chiefComplaintOrganSystem = string.Empty;
        private string _secondaryComplaint = string.Empty;
        private string _secondaryDuration = string.Empty;
        private string _secondaryTimeUnits = string.Empty;
        private string _primaryImpression = string.Empty;
        private string _secondaryImpression = string.Empty;
        private string _injuryYN = string.Empty;
        private string _workRelatedYN = string.Empty;
        private string _causeOfInjury = string.Empty;
        private string _intentOfInjury = string.Empty;
        private string _seatRow = string.Empty;
        private string _seatPosition = string.Empty;
        private string _heightOfFall = string.Empty;
        private string _cardiacArrest = string.Empty;
        private string _cardiacEtiology = string.Empty;
        private string _arrestWitnessedBy = string.Empty;
        private string _firstRhythm = string.Empty;
        private string _spontaneousCirculation = string.Empty;
        private string _neurologicalOutcome = string.Empty;
        private string _arrestTimePrior = string.Empty;
        private string _cprStoppedDate = string.Empty;
        private string _cprStoppedTime = string.Empty;
        private string _cprStoppedReason = string.Empty;
        private string _broselowLuten = string.Empty;
        private string _pregnancyYN = string.Empty;
        private string _estimatedWeight = string.Empty;
        private string _spare = string.Empty;
        private string _reportableConditionsYN = string.Empty;
        private string _movedToAmbulance = string.Empty;
        private string _positionDuringTransport = string.Empty;
        private string _movedToDestination = string.Empty;
        private string _patientConditionAtDest = string.Empty;
        private string _runDisposition = string.Empty;
        private string _emergecyDeptDisposition = string.Empty;
        private string _hospitalDisposition = string.Empty;
        private string _reviewRequestedYN = string.Empty;
        private string _sealedBy = string.Empty;
        private string _sealedDate = string.Empty;
        private string _qaApprovedBy = string.Empty;
        private string _qaApprovalDate = string.Empty;
        private string _levelOfService = string.Empty;
        private string _stateLocalReferenceNumber = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _vehLocAtDispID = string.Empty;
        private string _vehLocAtDispLat = string.Empty;
        private string _vehLocAtDispLon = string.Empty;
        private string _vehLocAtDispDistrict = string.Empty;
        private string _alternateResponseNumber = string.Empty;
        private string _vehLocAtDispJur = string.Empty;
        private string _hipaaReleaseYN = string.Empty;
        private string _clearedDestinationDate = string.Empty;
        private string _clearedDestinationTime = string.Empty;
        private string _employerStreetPreDir = string.Empty;
        private string _employerStreetPostDir = string.Empty;
        private string _relativeStreetPreDir = string.Empty;
        private string _relativeStreetPostDir = string.Empty;
        private string _patientStreetPreDir = string.Empty;
        private string _patientStreetPostDir = string.Empty;
        private string _destinationStreetPreDir = string.Empty;
        private string _destinationStreetPostDir = string.Empty;
        private string _sceneStreetPreDir = string.Empty;
        private string _sceneStreetPostDir = string.Empty;
        private string _reportableCondCode = string.Empty;
        /// <summary>
        /// Holds up to 384 characters; with trimming off it holds exactly 384 after any assignment.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// The only backing field with no width limit; it may grow to any length and may hold null
        /// after a direct assignment.
        /// </summary>
        private string _varPortion = string.Empty;
        #endregion

        #region Helper_Methods
        /// <summary>
        /// Starts false, so setters pad by default.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Chooses how setters treat values that fit their width: false pads them with spaces to
        /// full width, true trims whitespace from both ends. Values longer than the width are cut
        /// in either mode and are not trimmed afterwards.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Must be stored before the line below runs, otherwise the re-parse would still
                // apply the old mode.
                _autoTrimFields = value;
                // Reassigning the buffer to itself rebuilds every field under the new mode: the
                // getter packs current values to full width and the setter slices them again
                // through each property. For example PcrNum "AB" plus 18 spaces becomes "AB" when
                // trimming turns on, and "AB" becomes padded again when it turns off.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Count of numbered fields (238); valid numbers run from 0 to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Length of the fixed part; it is also the shortest string tRecBuffer's getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// The whole record as one string: fields 0–236 side by side at the offsets
        /// tFieldStartPosition lists, then VarPortion with no padding. The getter and setter share
        /// the scratch fields _recordToBuild, _recordToSplit and _nextStartField, so reads and
        /// writes on one instance must not overlap.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Starts a fresh build; without it text from an earlier read would be prepended to
                // this one.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fixed fields are padded here to their width. Since setters cut values to
                    // that width, each adds exactly its width, and fields 0–236 together give 2653
                    // characters.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended as stored, so its length adds directly: a
                        // 100-character VarPortion gives a 2753-character buffer.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads to tFixedRecLen only when the build came out shorter. A build with a
                // non-empty VarPortion is longer than 2653 and is returned whole, never cut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character of the incoming string. A null
                // string makes every slice fail, so every field becomes empty.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each fixed field takes the next tFieldLength characters. If the string
                        // runs out inside a field, that field and every later one get
                        // string.Empty, so a 25-character string fills PcrNum and blanks
                        // everything else.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion takes whatever follows offset 2653. For a string of exactly
                        // 2653 characters the cursor has already passed the end after Filler, so
                        // it gets string.Empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Field 0, offsets 0–19, width 20, the first slice taken when a buffer is parsed. Every
        /// fixed-width property below repeats this setter pattern with its own width.
        /// </summary>
        public string PcrNum
        {
            get
            {
                return _pcrNum;
            }
            set
            {
                // Over-long input keeps its first 20 characters and is stored as cut, so trailing
                // spaces inside those 20 survive even with AutoTrimFields on. A null value throws
                // here.
                if (value.Length > 20)
                {
                    _pcrNum = value.Substring(0, 20);
                }
                else
                {
                    // Input that fits is padded or trimmed: "A1" is stored as "A1" plus 18 spaces
                    // with trimming off and as "A1" with it on; " A1 " becomes "A1" when trimming.
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, offsets 20–29, width 10. A 12-character value keeps its first 10; during
        /// parsing it is the second slice, taken once the cursor has moved past PcrNum.
        /// </summary>
        public string AgencyCode
        {
            get
            {
                return _agencyCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 2, offsets 30–37, width 8. "123456789" is stored as "12345678"; a 3-character
        /// value is padded with 5 spaces when trimming is off.
        /// </summary>
        public string ReportDate
        {
            get
            {
                return _reportDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _reportDate = value.Substring(0, 8);
                }
                else
                {
                    _reportDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 3, a single character at offset 38. Any value of two or more characters keeps only
        /// its first, and with trimming on a lone space is stored as "" and written back as one
        /// space.
        /// </summary>
        public string OnLoadFillFromCallYN
        {
            get
            {
                return _onLoadFillFromCallYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _onLoadFillFromCallYN = value.Substring(0, 1);
                }
                else
                {
                    _onLoadFillFromCallYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 4, offsets 39–53, width 15, directly after the one-character field 3;
        /// tFieldByName("CallNum") returns 4.
        /// </summary>
        public string CallNum
        {
            get
            {
                return _callNum;
            }
            set
            {
                if (value.Length > 15)
                {
                    _callNum = value.Substring(0, 15);
                }
                else
                {
                    _callNum = GetAutoTrimmedField(value, 15);
                }
            }
        }
        /// <summary>
        /// Field 5, offsets 54–73, width 20. A value of exactly 20 characters is neither cut nor
        /// padded; with trimming on, any spaces at its ends are still removed.
        /// </summary>
        public string CrashReportNum
        {
            get
            {
                return _crashReportNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _crashReportNum = value.Substring(0, 20);
                }
                else
                {
                    _crashReportNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 6, offsets 74–75, width 2. "ABC" is stored as "AB"; with trimming off, "A" is
        /// stored as "A ".
        /// </summary>
        public string FireIncidentDeptState
        {
            get
            {
                return _fireIncidentDeptState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _fireIncidentDeptState = value.Substring(0, 2);
                }
                else
                {
                    _fireIncidentDeptState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 7, offsets 76–82, width 7. An empty assignment with trimming off stores 7 spaces,
        /// which is how tClearRec leaves it.
        /// </summary>
        public string FireIncidentDeptFDID
        {
            get
            {
                return _fireIncidentDeptFDID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _fireIncidentDeptFDID = value.Substring(0, 7);
                }
                else
                {
                    _fireIncidentDeptFDID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 8, offsets 83–102, width 20; tGetFieldValue(8) and tSetFieldValue(8, value) reach
        /// this property.
        /// </summary>
        public string FireIncidentNum
        {
            get
            {
                return _fireIncidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _fireIncidentNum = value.Substring(0, 20);
                }
                else
                {
                    _fireIncidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 9, offsets 103–105, width 3. "1234" is stored as "123"; with trimming on, " 12" is
        /// stored as "12" and written back as "12 ", moving the digits left.
        /// </summary>
        public string FireIncidentExposure
        {
            get
            {
                return _fireIncidentExposure;
            }
            set
            {
                if (value.Length > 3)
                {
                    _fireIncidentExposure = value.Substring(0, 3);
                }
                else
                {
                    _fireIncidentExposure = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 10, offsets 106–113, width 8. Cut to the first 8 characters when longer, otherwise
        /// padded or trimmed per AutoTrimFields.
        /// </summary>
        public string FireIncidentCreatedDate
        {
            get
            {
                return _fireIncidentCreatedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _fireIncidentCreatedDate = value.Substring(0, 8);
                }
                else
                {
                    _fireIncidentCreatedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 11, offsets 114–119, width 6, one of the few six-wide fields. "1234567" is stored
        /// as "123456".
        /// </summary>
        public string FireIncidentCreatedTime
        {
            get
            {
                return _fireIncidentCreatedTime;
            }
            set
            {
                if (value.Length > 6)
                {
                    _fireIncidentCreatedTime = value.Substring(0, 6);
                }
                else
                {
                    _fireIncidentCreatedTime = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 12, offsets 120–139, width 20. When a parsed buffer ends between offsets 120 and
        /// 139, this field and all later fields read as empty.
        /// </summary>
        public string PatientIDBandTagNum
        {
            get
            {
                return _patientIDBandTagNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _patientIDBandTagNum = value.Substring(0, 20);
                }
                else
                {
                    _patientIDBandTagNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 13, offsets 140–169, width 30. A value of 31 or more characters keeps its first
        /// 30.
        /// </summary>
        public string SendingRecordNum
        {
            get
            {
                return _sendingRecordNum;
            }
            set
            {
                if (value.Length > 30)
                {
                    _sendingRecordNum = value.Substring(0, 30);
                }
                else
                {
                    _sendingRecordNum = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 14, offsets 170–199, width 30, immediately after field 13 of the same width.
        /// </summary>
        public string DestinationRecordNum
        {
            get
            {
                return _destinationRecordNum;
            }
            set
            {
                if (value.Length > 30)
                {
                    _destinationRecordNum = value.Substring(0, 30);
                }
                else
                {
                    _destinationRecordNum = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 15, offsets 200–219, width 20. With trimming off an empty value becomes 20 spaces;
        /// with it on it stays "".
        /// </summary>
        public string TraumaRegistryNum
        {
            get
            {
                return _traumaRegistryNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _traumaRegistryNum = value.Substring(0, 20);
                }
                else
                {
                    _traumaRegistryNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 16, offsets 220–226, width 7. "ABCDEFGH" is stored as "ABCDEFG".
        /// </summary>
        public string UnitID
        {
            get
            {
                return _unitID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _unitID = value.Substring(0, 7);
                }
                else
                {
                    _unitID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 17, offsets 227–243, width 17, the only seventeen-wide field; an 18-character
        /// value loses its last character.
        /// </summary>
        public string Vin
        {
            get
            {
                return _vin;
            }
            set
            {
                if (value.Length > 17)
                {
                    _vin = value.Substring(0, 17);
                }
                else
                {
                    _vin = GetAutoTrimmedField(value, 17);
                }
            }
        }
        /// <summary>
        /// Field 18, offsets 244–245, width 2. "123" is stored as "12".
        /// </summary>
        public string PouDispSeq
        {
            get
            {
                return _pouDispSeq;
            }
            set
            {
                if (value.Length > 2)
                {
                    _pouDispSeq = value.Substring(0, 2);
                }
                else
                {
                    _pouDispSeq = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 19, offsets 246–252, width 7; tFieldByName("ReportID") returns 19.
        /// </summary>
        public string ReportID
        {
            get
            {
                return _reportID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _reportID = value.Substring(0, 7);
                }
                else
                {
                    _reportID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 20, offsets 253–257, width 5. "ABCDEF" is stored as "ABCDE"; "AB" becomes "AB"
        /// plus 3 spaces with trimming off.
        /// </summary>
        public string TypeOfServiceRequested
        {
            get
            {
                return _typeOfServiceRequested;
            }
            set
            {
                if (value.Length > 5)
                {
                    _typeOfServiceRequested = value.Substring(0, 5);
                }
                else
                {
                    _typeOfServiceRequested = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 21, offsets 258–262, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PrimaryRole
        {
            get
            {
                return _primaryRole;
            }
            set
            {
                if (value.Length > 5)
                {
                    _primaryRole = value.Substring(0, 5);
                }
                else
                {
                    _primaryRole = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 22, offsets 263–267, width 5, the third of four adjacent five-wide fields starting
        /// at 253.
        /// </summary>
        public string ReportedComplaint
        {
            get
            {
                return _reportedComplaint;
            }
            set
            {
                if (value.Length > 5)
                {
                    _reportedComplaint = value.Substring(0, 5);
                }
                else
                {
                    _reportedComplaint = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 23, offsets 268–272, width 5. Its name is the short "Emd", matched exactly by
        /// tFieldByName, which returns 23.
        /// </summary>
        public string Emd
        {
            get
            {
                return _emd;
            }
            set
            {
                if (value.Length > 5)
                {
                    _emd = value.Substring(0, 5);
                }
                else
                {
                    _emd = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 24, offsets 273–282, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string EmdCardNum
        {
            get
            {
                return _emdCardNum;
            }
            set
            {
                if (value.Length > 10)
                {
                    _emdCardNum = value.Substring(0, 10);
                }
                else
                {
                    _emdCardNum = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 25, offsets 283–287, width 5. With trimming on, "  A  " is stored as "A".
        /// </summary>
        public string ResponseUrgency
        {
            get
            {
                return _responseUrgency;
            }
            set
            {
                if (value.Length > 5)
                {
                    _responseUrgency = value.Substring(0, 5);
                }
                else
                {
                    _responseUrgency = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 26, offsets 288–292, width 5; tGetFieldValue(26) returns this value.
        /// </summary>
        public string CmsServiceLevel
        {
            get
            {
                return _cmsServiceLevel;
            }
            set
            {
                if (value.Length > 5)
                {
                    _cmsServiceLevel = value.Substring(0, 5);
                }
                else
                {
                    _cmsServiceLevel = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 27, offsets 293–302, width 10. An empty value with trimming off becomes 10 spaces.
        /// </summary>
        public string SceneDestinationID
        {
            get
            {
                return _sceneDestinationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _sceneDestinationID = value.Substring(0, 10);
                }
                else
                {
                    _sceneDestinationID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 28, offsets 303–305, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string SceneJur
        {
            get
            {
                return _sceneJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _sceneJur = value.Substring(0, 3);
                }
                else
                {
                    _sceneJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 29, offsets 306–330, width 25. A 30-character value keeps its first 25, trailing
        /// spaces within them included.
        /// </summary>
        public string SceneCity
        {
            get
            {
                return _sceneCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _sceneCity = value.Substring(0, 25);
                }
                else
                {
                    _sceneCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 30, offsets 331–332, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string SceneState
        {
            get
            {
                return _sceneState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sceneState = value.Substring(0, 2);
                }
                else
                {
                    _sceneState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 31, offsets 333–342, width 10. "12345-67890" (11 characters) is stored as
        /// "12345-6789".
        /// </summary>
        public string SceneZip
        {
            get
            {
                return _sceneZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _sceneZip = value.Substring(0, 10);
                }
                else
                {
                    _sceneZip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 32, offsets 343–352, width 10, directly before the 45-wide field 33.
        /// </summary>
        public string SceneSite
        {
            get
            {
                return _sceneSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _sceneSite = value.Substring(0, 10);
                }
                else
                {
                    _sceneSite = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 33, offsets 353–397, width 45. With trimming off, "A" is stored as "A" plus 44
        /// spaces.
        /// </summary>
        public string SceneLocation
        {
            get
            {
                return _sceneLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _sceneLocation = value.Substring(0, 45);
                }
                else
                {
                    _sceneLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 34, offsets 398–403, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string SceneStreetNum
        {
            get
            {
                return _sceneStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _sceneStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _sceneStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 35, offsets 404–428, width 25. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string SceneStreetName
        {
            get
            {
                return _sceneStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _sceneStreetName = value.Substring(0, 25);
                }
                else
                {
                    _sceneStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 36, offsets 429–432, width 4. Named SceneStreetSuf, not SceneStreetSuffix, and
        /// tFieldByName matches only this exact spelling.
        /// </summary>
        public string SceneStreetSuf
        {
            get
            {
                return _sceneStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _sceneStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _sceneStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 37, offsets 433–437, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string SceneStreetApt
        {
            get
            {
                return _sceneStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _sceneStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _sceneStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 38, offsets 438–442, width 5. The other county fields (60 and 116) are 3 wide;
        /// this one is 5, both here and in tFieldLength.
        /// </summary>
        public string SceneCounty
        {
            get
            {
                return _sceneCounty;
            }
            set
            {
                if (value.Length > 5)
                {
                    _sceneCounty = value.Substring(0, 5);
                }
                else
                {
                    _sceneCounty = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 39, offsets 443–462, width 20, stored as text like every other field; nothing
        /// checks that it is numeric.
        /// </summary>
        public string SceneLat
        {
            get
            {
                return _sceneLat;
            }
            set
            {
                if (value.Length > 20)
                {
                    _sceneLat = value.Substring(0, 20);
                }
                else
                {
                    _sceneLat = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 40, offsets 463–482, width 20, immediately after field 39 of the same width.
        /// </summary>
        public string SceneLong
        {
            get
            {
                return _sceneLong;
            }
            set
            {
                if (value.Length > 20)
                {
                    _sceneLong = value.Substring(0, 20);
                }
                else
                {
                    _sceneLong = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 41, offsets 483–488, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string SceneServiceArea
        {
            get
            {
                return _sceneServiceArea;
            }
            set
            {
                if (value.Length > 6)
                {
                    _sceneServiceArea = value.Substring(0, 6);
                }
                else
                {
                    _sceneServiceArea = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 42, offsets 489–493, width 5; tFieldByName("SceneLocationType") returns 42.
        /// </summary>
        public string SceneLocationType
        {
            get
            {
                return _sceneLocationType;
            }
            set
            {
                if (value.Length > 5)
                {
                    _sceneLocationType = value.Substring(0, 5);
                }
                else
                {
                    _sceneLocationType = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 43, offsets 494–523, width 30. An empty value with trimming off becomes 30 spaces.
        /// </summary>
        public string SceneFacilityNumber
        {
            get
            {
                return _sceneFacilityNumber;
            }
            set
            {
                if (value.Length > 30)
                {
                    _sceneFacilityNumber = value.Substring(0, 30);
                }
                else
                {
                    _sceneFacilityNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 44, offsets 524–528, width 5, stored as text; "100000" is cut to "10000" without
        /// any numeric check.
        /// </summary>
        public string TotalPatients
        {
            get
            {
                return _totalPatients;
            }
            set
            {
                if (value.Length > 5)
                {
                    _totalPatients = value.Substring(0, 5);
                }
                else
                {
                    _totalPatients = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 45, the single character at offset 529. "YES" is stored as "Y"; with trimming on,
        /// " Y" is stored as "Y".
        /// </summary>
        public string MassCasualtyYN
        {
            get
            {
                return _massCasualtyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _massCasualtyYN = value.Substring(0, 1);
                }
                else
                {
                    _massCasualtyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 46, offsets 530–534, width 5, directly after the one-character field 45.
        /// </summary>
        public string PriorAidOutcome
        {
            get
            {
                return _priorAidOutcome;
            }
            set
            {
                if (value.Length > 5)
                {
                    _priorAidOutcome = value.Substring(0, 5);
                }
                else
                {
                    _priorAidOutcome = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 47, offsets 535–544, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string DestinationID
        {
            get
            {
                return _destinationID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _destinationID = value.Substring(0, 10);
                }
                else
                {
                    _destinationID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 48, offsets 545–594, width 50, one of four fifty-wide fields. A 60-character value
        /// keeps its first 50.
        /// </summary>
        public string DestinationName
        {
            get
            {
                return _destinationName;
            }
            set
            {
                if (value.Length > 50)
                {
                    _destinationName = value.Substring(0, 50);
                }
                else
                {
                    _destinationName = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 49, offsets 595–599, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string DestinationType
        {
            get
            {
                return _destinationType;
            }
            set
            {
                if (value.Length > 5)
                {
                    _destinationType = value.Substring(0, 5);
                }
                else
                {
                    _destinationType = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 50, offsets 600–602, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string DestinationJur
        {
            get
            {
                return _destinationJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _destinationJur = value.Substring(0, 3);
                }
                else
                {
                    _destinationJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 51, offsets 603–627, width 25. With trimming off, a 20-character value gets 5
        /// spaces added.
        /// </summary>
        public string DestinationCity
        {
            get
            {
                return _destinationCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _destinationCity = value.Substring(0, 25);
                }
                else
                {
                    _destinationCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 52, offsets 628–629, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string DestinationState
        {
            get
            {
                return _destinationState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _destinationState = value.Substring(0, 2);
                }
                else
                {
                    _destinationState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 53, offsets 630–639, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string DestinationZip
        {
            get
            {
                return _destinationZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _destinationZip = value.Substring(0, 10);
                }
                else
                {
                    _destinationZip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 54, offsets 640–649, width 10; tGetFieldValue(54) returns this value.
        /// </summary>
        public string DestinationSite
        {
            get
            {
                return _destinationSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _destinationSite = value.Substring(0, 10);
                }
                else
                {
                    _destinationSite = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 55, offsets 650–694, width 45. With trimming on, leading spaces are dropped and
        /// the value is written back left-aligned.
        /// </summary>
        public string DestinationLocation
        {
            get
            {
                return _destinationLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _destinationLocation = value.Substring(0, 45);
                }
                else
                {
                    _destinationLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 56, offsets 695–700, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string DestinationStreetNum
        {
            get
            {
                return _destinationStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _destinationStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _destinationStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 57, offsets 701–725, width 25. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string DestinationStreetName
        {
            get
            {
                return _destinationStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _destinationStreetName = value.Substring(0, 25);
                }
                else
                {
                    _destinationStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 58, offsets 726–729, width 4. "ABCDE" is stored as "ABCD".
        /// </summary>
        public string DestinationStreetSuffix
        {
            get
            {
                return _destinationStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                {
                    _destinationStreetSuffix = value.Substring(0, 4);
                }
                else
                {
                    _destinationStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 59, offsets 730–734, width 5. An empty value with trimming off becomes 5 spaces.
        /// </summary>
        public string DestinationStreetApt
        {
            get
            {
                return _destinationStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _destinationStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _destinationStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 60, offsets 735–737, width 3, narrower than the five-wide field 38. "ABCD" is
        /// stored as "ABC".
        /// </summary>
        public string DestinationCounty
        {
            get
            {
                return _destinationCounty;
            }
            set
            {
                if (value.Length > 3)
                {
                    _destinationCounty = value.Substring(0, 3);
                }
                else
                {
                    _destinationCounty = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 61, offsets 738–757, width 20, stored as text with no numeric check.
        /// </summary>
        public string DestinationLat
        {
            get
            {
                return _destinationLat;
            }
            set
            {
                if (value.Length > 20)
                {
                    _destinationLat = value.Substring(0, 20);
                }
                else
                {
                    _destinationLat = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 62, offsets 758–777, width 20, directly after field 61.
        /// </summary>
        public string DestinationLong
        {
            get
            {
                return _destinationLong;
            }
            set
            {
                if (value.Length > 20)
                {
                    _destinationLong = value.Substring(0, 20);
                }
                else
                {
                    _destinationLong = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 63, offsets 778–783, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string DestinationServiceArea
        {
            get
            {
                return _destinationServiceArea;
            }
            set
            {
                if (value.Length > 6)
                {
                    _destinationServiceArea = value.Substring(0, 6);
                }
                else
                {
                    _destinationServiceArea = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 64, offsets 784–813, width 30. A 31-character value keeps its first 30.
        /// </summary>
        public string DestinationFacilityNumber
        {
            get
            {
                return _destinationFacilityNumber;
            }
            set
            {
                if (value.Length > 30)
                {
                    _destinationFacilityNumber = value.Substring(0, 30);
                }
                else
                {
                    _destinationFacilityNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 65, offsets 814–818, width 5; tFieldByName("DestinationReason") returns 65.
        /// </summary>
        public string DestinationReason
        {
            get
            {
                return _destinationReason;
            }
            set
            {
                if (value.Length > 5)
                {
                    _destinationReason = value.Substring(0, 5);
                }
                else
                {
                    _destinationReason = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 66, offsets 819–826, width 8, the first of a run of eight-wide and four-wide
        /// pairs. "123456789" is stored as "12345678".
        /// </summary>
        public string OnsetDate
        {
            get
            {
                return _onsetDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _onsetDate = value.Substring(0, 8);
                }
                else
                {
                    _onsetDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 67, offsets 827–830, width 4. "12345" is stored as "1234".
        /// </summary>
        public string OnsetTime
        {
            get
            {
                return _onsetTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _onsetTime = value.Substring(0, 4);
                }
                else
                {
                    _onsetTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 68, offsets 831–838, width 8. With trimming off, a 6-character value gets 2 spaces
        /// added.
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
        /// Field 69, offsets 839–842, width 4. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string CallTime
        {
            get
            {
                return _callTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _callTime = value.Substring(0, 4);
                }
                else
                {
                    _callTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 70, offsets 843–850, width 8. A 9-character value keeps its first 8.
        /// </summary>
        public string DispatchNotifiedDate
        {
            get
            {
                return _dispatchNotifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dispatchNotifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _dispatchNotifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 71, offsets 851–854, width 4; an empty value with trimming off becomes 4 spaces.
        /// </summary>
        public string DispatchNotifiedTime
        {
            get
            {
                return _dispatchNotifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _dispatchNotifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _dispatchNotifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 72, offsets 855–862, width 8; tGetFieldValue(72) returns this value.
        /// </summary>
        public string DispatchedDate
        {
            get
            {
                return _dispatchedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dispatchedDate = value.Substring(0, 8);
                }
                else
                {
                    _dispatchedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 73, offsets 863–866, width 4. "12345" is stored as "1234".
        /// </summary>
        public string DispatchedTime
        {
            get
            {
                return _dispatchedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _dispatchedTime = value.Substring(0, 4);
                }
                else
                {
                    _dispatchedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 74, offsets 867–875, width 9, one of four nine-wide fields. "1234567890" is stored
        /// as "123456789".
        /// </summary>
        public string DispatchOdometer
        {
            get
            {
                return _dispatchOdometer;
            }
            set
            {
                if (value.Length > 9)
                {
                    _dispatchOdometer = value.Substring(0, 9);
                }
                else
                {
                    _dispatchOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 75, offsets 876–883, width 8, directly after the nine-wide field 74.
        /// </summary>
        public string EnRouteDate
        {
            get
            {
                return _enRouteDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _enRouteDate = value.Substring(0, 8);
                }
                else
                {
                    _enRouteDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 76, offsets 884–887, width 4. With trimming on, " 12 " is stored as "12".
        /// </summary>
        public string EnRouteTime
        {
            get
            {
                return _enRouteTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _enRouteTime = value.Substring(0, 4);
                }
                else
                {
                    _enRouteTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 77, offsets 888–895, width 8. A 9-character value keeps its first 8.
        /// </summary>
        public string ArrivedOnSceneDate
        {
            get
            {
                return _arrivedOnSceneDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _arrivedOnSceneDate = value.Substring(0, 8);
                }
                else
                {
                    _arrivedOnSceneDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 78, offsets 896–899, width 4; tFieldByName("ArrivedOnSceneTime") returns 78.
        /// </summary>
        public string ArrivedOnSceneTime
        {
            get
            {
                return _arrivedOnSceneTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _arrivedOnSceneTime = value.Substring(0, 4);
                }
                else
                {
                    _arrivedOnSceneTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 79, offsets 900–908, width 9. "1234567890" is stored as "123456789".
        /// </summary>
        public string ArrivedOdometer
        {
            get
            {
                return _arrivedOdometer;
            }
            set
            {
                if (value.Length > 9)
                {
                    _arrivedOdometer = value.Substring(0, 9);
                }
                else
                {
                    _arrivedOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 80, offsets 909–916, width 8. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string ArrivedAtPatientDate
        {
            get
            {
                return _arrivedAtPatientDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _arrivedAtPatientDate = value.Substring(0, 8);
                }
                else
                {
                    _arrivedAtPatientDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 81, offsets 917–920, width 4. An empty value with trimming off becomes 4 spaces.
        /// </summary>
        public string ArrivedAtPatientTime
        {
            get
            {
                return _arrivedAtPatientTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _arrivedAtPatientTime = value.Substring(0, 4);
                }
                else
                {
                    _arrivedAtPatientTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 82, offsets 921–928, width 8. "123456789" is stored as "12345678".
        /// </summary>
        public string TransferredDate
        {
            get
            {
                return _transferredDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _transferredDate = value.Substring(0, 8);
                }
                else
                {
                    _transferredDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 83, offsets 929–932, width 4. "12345" is stored as "1234".
        /// </summary>
        public string TransferredTime
        {
            get
            {
                return _transferredTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _transferredTime = value.Substring(0, 4);
                }
                else
                {
                    _transferredTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 84, offsets 933–940, width 8; tGetFieldValue(84) returns this value.
        /// </summary>
        public string ClearedDate
        {
            get
            {
                return _clearedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _clearedDate = value.Substring(0, 8);
                }
                else
                {
                    _clearedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 85, offsets 941–944, width 4. With trimming off, "1" is stored as "1" plus 3
        /// spaces.
        /// </summary>
        public string ClearedTime
        {
            get
            {
                return _clearedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _clearedTime = value.Substring(0, 4);
                }
                else
                {
                    _clearedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 86, offsets 945–952, width 8. A 9-character value keeps its first 8.
        /// </summary>
        public string ArrivedAtDestinationDate
        {
            get
            {
                return _arrivedAtDestinationDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _arrivedAtDestinationDate = value.Substring(0, 8);
                }
                else
                {
                    _arrivedAtDestinationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 87, offsets 953–956, width 4, directly before the nine-wide field 88.
        /// </summary>
        public string ArrivedAtDestinationTime
        {
            get
            {
                return _arrivedAtDestinationTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _arrivedAtDestinationTime = value.Substring(0, 4);
                }
                else
                {
                    _arrivedAtDestinationTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 88, offsets 957–965, width 9. "1234567890" is stored as "123456789".
        /// </summary>
        public string DestinationOdometer
        {
            get
            {
                return _destinationOdometer;
            }
            set
            {
                if (value.Length > 9)
                {
                    _destinationOdometer = value.Substring(0, 9);
                }
                else
                {
                    _destinationOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 89, offsets 966–973, width 8. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string InServiceDate
        {
            get
            {
                return _inServiceDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _inServiceDate = value.Substring(0, 8);
                }
                else
                {
                    _inServiceDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 90, offsets 974–977, width 4. "12345" is stored as "1234".
        /// </summary>
        public string InServiceTime
        {
            get
            {
                return _inServiceTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _inServiceTime = value.Substring(0, 4);
                }
                else
                {
                    _inServiceTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 91, offsets 978–986, width 9, the last of the four nine-wide fields.
        /// </summary>
        public string BackInServiceOdometer
        {
            get
            {
                return _backInServiceOdometer;
            }
            set
            {
                if (value.Length > 9)
                {
                    _backInServiceOdometer = value.Substring(0, 9);
                }
                else
                {
                    _backInServiceOdometer = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 92, offsets 987–994, width 8. The name is spelled InQuatersDate and tFieldByName
        /// matches only that spelling.
        /// </summary>
        public string InQuatersDate
        {
            get
            {
                return _inQuatersDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _inQuatersDate = value.Substring(0, 8);
                }
                else
                {
                    _inQuatersDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 93, offsets 995–998, width 4, spelled InQuatersTime in every table.
        /// </summary>
        public string InQuatersTime
        {
            get
            {
                return _inQuatersTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _inQuatersTime = value.Substring(0, 4);
                }
                else
                {
                    _inQuatersTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 94, offsets 999–1006, width 8. A 9-character value keeps its first 8.
        /// </summary>
        public string CancelledDate
        {
            get
            {
                return _cancelledDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _cancelledDate = value.Substring(0, 8);
                }
                else
                {
                    _cancelledDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 95, offsets 1007–1010, width 4. An empty value with trimming off becomes 4 spaces.
        /// </summary>
        public string CancelledTime
        {
            get
            {
                return _cancelledTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _cancelledTime = value.Substring(0, 4);
                }
                else
                {
                    _cancelledTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 96, offsets 1011–1018, width 8; tGetFieldValue(96) returns this value.
        /// </summary>
        public string FirstResponderDate
        {
            get
            {
                return _firstResponderDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _firstResponderDate = value.Substring(0, 8);
                }
                else
                {
                    _firstResponderDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 97, offsets 1019–1022, width 4. "12345" is stored as "1234".
        /// </summary>
        public string FirstResponderTime
        {
            get
            {
                return _firstResponderTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _firstResponderTime = value.Substring(0, 4);
                }
                else
                {
                    _firstResponderTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 98, offsets 1023–1027, width 5, stored as text with no numeric check.
        /// </summary>
        public string TimeDifferential
        {
            get
            {
                return _timeDifferential;
            }
            set
            {
                if (value.Length > 5)
                {
                    _timeDifferential = value.Substring(0, 5);
                }
                else
                {
                    _timeDifferential = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 99, offsets 1028–1032, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string LightsToScene
        {
            get
            {
                return _lightsToScene;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lightsToScene = value.Substring(0, 5);
                }
                else
                {
                    _lightsToScene = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 100, offsets 1033–1037, width 5, the last field before the run starting at
        /// PatientNum.
        /// </summary>
        public string LightsFromScene
        {
            get
            {
                return _lightsFromScene;
            }
            set
            {
                if (value.Length > 5)
                {
                    _lightsFromScene = value.Substring(0, 5);
                }
                else
                {
                    _lightsFromScene = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 101, offsets 1038–1057, width 20. A 21-character value keeps its first 20.
        /// </summary>
        public string PatientNum
        {
            get
            {
                return _patientNum;
            }
            set
            {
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
        /// <summary>
        /// Field 102, offsets 1058–1071, width 14. With trimming off, a 10-character value gets 4
        /// spaces added.
        /// </summary>
        public string PatientFirst
        {
            get
            {
                return _patientFirst;
            }
            set
            {
                if (value.Length > 14)
                {
                    _patientFirst = value.Substring(0, 14);
                }
                else
                {
                    _patientFirst = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 103, offsets 1072–1085, width 14. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PatientMiddle
        {
            get
            {
                return _patientMiddle;
            }
            set
            {
                if (value.Length > 14)
                {
                    _patientMiddle = value.Substring(0, 14);
                }
                else
                {
                    _patientMiddle = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 104, offsets 1086–1105, width 20. With trimming on, trailing spaces are removed
        /// and restored only when the buffer is rebuilt.
        /// </summary>
        public string PatientLast
        {
            get
            {
                return _patientLast;
            }
            set
            {
                if (value.Length > 20)
                {
                    _patientLast = value.Substring(0, 20);
                }
                else
                {
                    _patientLast = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 105, offsets 1106–1108, width 3. The name ends in "Suff", unlike the "Suffix" of
        /// field 130, and tFieldByName matches only this spelling.
        /// </summary>
        public string PatientNameSuff
        {
            get
            {
                return _patientNameSuff;
            }
            set
            {
                if (value.Length > 3)
                {
                    _patientNameSuff = value.Substring(0, 3);
                }
                else
                {
                    _patientNameSuff = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 106, offsets 1109–1111, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string PatientJur
        {
            get
            {
                return _patientJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _patientJur = value.Substring(0, 3);
                }
                else
                {
                    _patientJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 107, offsets 1112–1136, width 25. A 26-character value keeps its first 25.
        /// </summary>
        public string PatientCity
        {
            get
            {
                return _patientCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _patientCity = value.Substring(0, 25);
                }
                else
                {
                    _patientCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 108, offsets 1137–1138, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string PatientState
        {
            get
            {
                return _patientState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _patientState = value.Substring(0, 2);
                }
                else
                {
                    _patientState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 109, offsets 1139–1148, width 10. An empty value with trimming off becomes 10
        /// spaces.
        /// </summary>
        public string PatientZip
        {
            get
            {
                return _patientZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _patientZip = value.Substring(0, 10);
                }
                else
                {
                    _patientZip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 110, offsets 1149–1158, width 10; tGetFieldValue(110) returns this value.
        /// </summary>
        public string PatientSite
        {
            get
            {
                return _patientSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _patientSite = value.Substring(0, 10);
                }
                else
                {
                    _patientSite = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 111, offsets 1159–1203, width 45. A 46-character value keeps its first 45.
        /// </summary>
        public string PatientLocation
        {
            get
            {
                return _patientLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _patientLocation = value.Substring(0, 45);
                }
                else
                {
                    _patientLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 112, offsets 1204–1209, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string PatientStreetNum
        {
            get
            {
                return _patientStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _patientStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _patientStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 113, offsets 1210–1234, width 25. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PatientStreetName
        {
            get
            {
                return _patientStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _patientStreetName = value.Substring(0, 25);
                }
                else
                {
                    _patientStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 114, offsets 1235–1238, width 4. "ABCDE" is stored as "ABCD".
        /// </summary>
        public string PatientStreetSuffix
        {
            get
            {
                return _patientStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                {
                    _patientStreetSuffix = value.Substring(0, 4);
                }
                else
                {
                    _patientStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 115, offsets 1239–1243, width 5. With trimming on, " 1A" is stored as "1A".
        /// </summary>
        public string PatientStreetApt
        {
            get
            {
                return _patientStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _patientStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 116, offsets 1244–1246, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string PatientCounty
        {
            get
            {
                return _patientCounty;
            }
            set
            {
                if (value.Length > 3)
                {
                    _patientCounty = value.Substring(0, 3);
                }
                else
                {
                    _patientCounty = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 117, offsets 1247–1248, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string PatientHomeCountry
        {
            get
            {
                return _patientHomeCountry;
            }
            set
            {
                if (value.Length > 2)
                {
                    _patientHomeCountry = value.Substring(0, 2);
                }
                else
                {
                    _patientHomeCountry = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 118, offsets 1249–1257, width 9, held as plain text like every other field;
        /// "1234567890" is stored as "123456789".
        /// </summary>
        public string PatientSSN
        {
            get
            {
                return _patientSSN;
            }
            set
            {
                if (value.Length > 9)
                {
                    _patientSSN = value.Substring(0, 9);
                }
                else
                {
                    _patientSSN = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 119, offsets 1258–1262, width 5; tFieldByName("PatientSex") returns 119.
        /// </summary>
        public string PatientSex
        {
            get
            {
                return _patientSex;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientSex = value.Substring(0, 5);
                }
                else
                {
                    _patientSex = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 120, offsets 1263–1267, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string PatientRace
        {
            get
            {
                return _patientRace;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientRace = value.Substring(0, 5);
                }
                else
                {
                    _patientRace = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 121, offsets 1268–1272, width 5. An empty value with trimming off becomes 5
        /// spaces.
        /// </summary>
        public string PatientEthnicity
        {
            get
            {
                return _patientEthnicity;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientEthnicity = value.Substring(0, 5);
                }
                else
                {
                    _patientEthnicity = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 122, offsets 1273–1275, width 3, stored as text; "1000" is cut to "100" without
        /// any numeric check.
        /// </summary>
        public string PatientAge
        {
            get
            {
                return _patientAge;
            }
            set
            {
                if (value.Length > 3)
                {
                    _patientAge = value.Substring(0, 3);
                }
                else
                {
                    _patientAge = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 123, offsets 1276–1280, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PatientAgeUnits
        {
            get
            {
                return _patientAgeUnits;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientAgeUnits = value.Substring(0, 5);
                }
                else
                {
                    _patientAgeUnits = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 124, offsets 1281–1288, width 8. "123456789" is stored as "12345678".
        /// </summary>
        public string PatientDOB
        {
            get
            {
                return _patientDOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _patientDOB = value.Substring(0, 8);
                }
                else
                {
                    _patientDOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 125, offsets 1289–1290, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string PatientDriverLicenseState
        {
            get
            {
                return _patientDriverLicenseState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _patientDriverLicenseState = value.Substring(0, 2);
                }
                else
                {
                    _patientDriverLicenseState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 126, offsets 1291–1320, width 30. A 31-character value keeps its first 30.
        /// </summary>
        public string PatientDriverLicenseNum
        {
            get
            {
                return _patientDriverLicenseNum;
            }
            set
            {
                if (value.Length > 30)
                {
                    _patientDriverLicenseNum = value.Substring(0, 30);
                }
                else
                {
                    _patientDriverLicenseNum = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 127, offsets 1321–1334, width 14; with trimming off, an empty value becomes 14
        /// spaces.
        /// </summary>
        public string RelativeFirst
        {
            get
            {
                return _relativeFirst;
            }
            set
            {
                if (value.Length > 14)
                {
                    _relativeFirst = value.Substring(0, 14);
                }
                else
                {
                    _relativeFirst = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 128, offsets 1335–1348, width 14. A 15-character value keeps its first 14.
        /// </summary>
        public string RelativeMiddle
        {
            get
            {
                return _relativeMiddle;
            }
            set
            {
                if (value.Length > 14)
                {
                    _relativeMiddle = value.Substring(0, 14);
                }
                else
                {
                    _relativeMiddle = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 129, offsets 1349–1368, width 20. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string RelativeLast
        {
            get
            {
                return _relativeLast;
            }
            set
            {
                if (value.Length > 20)
                {
                    _relativeLast = value.Substring(0, 20);
                }
                else
                {
                    _relativeLast = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 130, offsets 1369–1371, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string RelativeNameSuffix
        {
            get
            {
                return _relativeNameSuffix;
            }
            set
            {
                if (value.Length > 3)
                {
                    _relativeNameSuffix = value.Substring(0, 3);
                }
                else
                {
                    _relativeNameSuffix = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 131, offsets 1372–1383, width 12, the only twelve-wide field. "1234567890123" is
        /// stored as "123456789012".
        /// </summary>
        public string RelativePhone
        {
            get
            {
                return _relativePhone;
            }
            set
            {
                if (value.Length > 12)
                {
                    _relativePhone = value.Substring(0, 12);
                }
                else
                {
                    _relativePhone = GetAutoTrimmedField(value, 12);
                }
            }
        }
        /// <summary>
        /// Field 132, offsets 1384–1386, width 3; tGetFieldValue(132) returns this value.
        /// </summary>
        public string RelativeJur
        {
            get
            {
                return _relativeJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _relativeJur = value.Substring(0, 3);
                }
                else
                {
                    _relativeJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 133, offsets 1387–1411, width 25. A 26-character value keeps its first 25.
        /// </summary>
        public string RelativeCity
        {
            get
            {
                return _relativeCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _relativeCity = value.Substring(0, 25);
                }
                else
                {
                    _relativeCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 134, offsets 1412–1413, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string RelativeState
        {
            get
            {
                return _relativeState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _relativeState = value.Substring(0, 2);
                }
                else
                {
                    _relativeState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 135, offsets 1414–1423, width 10. With trimming off, a 5-character value gets 5
        /// spaces added.
        /// </summary>
        public string RelativeZip
        {
            get
            {
                return _relativeZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _relativeZip = value.Substring(0, 10);
                }
                else
                {
                    _relativeZip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 136, offsets 1424–1433, width 10. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string RelativeSite
        {
            get
            {
                return _relativeSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _relativeSite = value.Substring(0, 10);
                }
                else
                {
                    _relativeSite = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 137, offsets 1434–1478, width 45. A 46-character value keeps its first 45.
        /// </summary>
        public string RelativeLocation
        {
            get
            {
                return _relativeLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _relativeLocation = value.Substring(0, 45);
                }
                else
                {
                    _relativeLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 138, offsets 1479–1484, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string RelativeStreetNum
        {
            get
            {
                return _relativeStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _relativeStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _relativeStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 139, offsets 1485–1509, width 25. An empty value with trimming off becomes 25
        /// spaces.
        /// </summary>
        public string RelativeStreetName
        {
            get
            {
                return _relativeStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _relativeStreetName = value.Substring(0, 25);
                }
                else
                {
                    _relativeStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 140, offsets 1510–1513, width 4. "ABCDE" is stored as "ABCD".
        /// </summary>
        public string RelativeStreetSuffix
        {
            get
            {
                return _relativeStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                {
                    _relativeStreetSuffix = value.Substring(0, 4);
                }
                else
                {
                    _relativeStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 141, offsets 1514–1518, width 5; tFieldByName("RelativeStreetApt") returns 141.
        /// </summary>
        public string RelativeStreetApt
        {
            get
            {
                return _relativeStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _relativeStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _relativeStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 142, offsets 1519–1523, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string RelativeRelationship
        {
            get
            {
                return _relativeRelationship;
            }
            set
            {
                if (value.Length > 5)
                {
                    _relativeRelationship = value.Substring(0, 5);
                }
                else
                {
                    _relativeRelationship = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 143, offsets 1524–1528, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string OccupationalIndustry
        {
            get
            {
                return _occupationalIndustry;
            }
            set
            {
                if (value.Length > 5)
                {
                    _occupationalIndustry = value.Substring(0, 5);
                }
                else
                {
                    _occupationalIndustry = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 144, offsets 1529–1533, width 5; tGetFieldValue(144) returns this value.
        /// </summary>
        public string Occupation
        {
            get
            {
                return _occupation;
            }
            set
            {
                if (value.Length > 5)
                {
                    _occupation = value.Substring(0, 5);
                }
                else
                {
                    _occupation = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 145, offsets 1534–1563, width 30. A 31-character value keeps its first 30.
        /// </summary>
        public string EmployerName
        {
            get
            {
                return _employerName;
            }
            set
            {
                if (value.Length > 30)
                {
                    _employerName = value.Substring(0, 30);
                }
                else
                {
                    _employerName = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Field 146, offsets 1564–1566, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string EmployerJur
        {
            get
            {
                return _employerJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _employerJur = value.Substring(0, 3);
                }
                else
                {
                    _employerJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 147, offsets 1567–1591, width 25. With trimming on, "  X" is stored as "X" and
        /// written back as "X" plus 24 spaces.
        /// </summary>
        public string EmployerCity
        {
            get
            {
                return _employerCity;
            }
            set
            {
                if (value.Length > 25)
                {
                    _employerCity = value.Substring(0, 25);
                }
                else
                {
                    _employerCity = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 148, offsets 1592–1593, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string EmployerState
        {
            get
            {
                return _employerState;
            }
            set
            {
                if (value.Length > 2)
                {
                    _employerState = value.Substring(0, 2);
                }
                else
                {
                    _employerState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 149, offsets 1594–1603, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string EmployerZip
        {
            get
            {
                return _employerZip;
            }
            set
            {
                if (value.Length > 10)
                {
                    _employerZip = value.Substring(0, 10);
                }
                else
                {
                    _employerZip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 150, offsets 1604–1613, width 10. An empty value with trimming off becomes 10
        /// spaces.
        /// </summary>
        public string EmployerSite
        {
            get
            {
                return _employerSite;
            }
            set
            {
                if (value.Length > 10)
                {
                    _employerSite = value.Substring(0, 10);
                }
                else
                {
                    _employerSite = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 151, offsets 1614–1658, width 45. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string EmployerLocation
        {
            get
            {
                return _employerLocation;
            }
            set
            {
                if (value.Length > 45)
                {
                    _employerLocation = value.Substring(0, 45);
                }
                else
                {
                    _employerLocation = GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 152, offsets 1659–1664, width 6. "1234567" is stored as "123456".
        /// </summary>
        public string EmployerStreetNum
        {
            get
            {
                return _employerStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _employerStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _employerStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 153, offsets 1665–1689, width 25. A 26-character value keeps its first 25.
        /// </summary>
        public string EmployerStreetName
        {
            get
            {
                return _employerStreetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _employerStreetName = value.Substring(0, 25);
                }
                else
                {
                    _employerStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 154, offsets 1690–1693, width 4. "ABCDE" is stored as "ABCD".
        /// </summary>
        public string EmployerStreetSuffix
        {
            get
            {
                return _employerStreetSuffix;
            }
            set
            {
                if (value.Length > 4)
                {
                    _employerStreetSuffix = value.Substring(0, 4);
                }
                else
                {
                    _employerStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 155, offsets 1694–1698, width 5; tFieldByName("EmployerStreetApt") returns 155.
        /// </summary>
        public string EmployerStreetApt
        {
            get
            {
                return _employerStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _employerStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _employerStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 156, offsets 1699–1703, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string PrimaryMethodOfPayment
        {
            get
            {
                return _primaryMethodOfPayment;
            }
            set
            {
                if (value.Length > 5)
                {
                    _primaryMethodOfPayment = value.Substring(0, 5);
                }
                else
                {
                    _primaryMethodOfPayment = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 157, the single character at offset 1704. Any longer value keeps only its first
        /// character.
        /// </summary>
        public string CertificateMedicalNecessityYN
        {
            get
            {
                return _certificateMedicalNecessityYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _certificateMedicalNecessityYN = value.Substring(0, 1);
                }
                else
                {
                    _certificateMedicalNecessityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 158, offsets 1705–1709, width 5, directly after the one-character field 157.
        /// </summary>
        public string MedicalHistoryObtainedFrom
        {
            get
            {
                return _medicalHistoryObtainedFrom;
            }
            set
            {
                if (value.Length > 5)
                {
                    _medicalHistoryObtainedFrom = value.Substring(0, 5);
                }
                else
                {
                    _medicalHistoryObtainedFrom = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 159, offsets 1710–1723, width 14. A 15-character value keeps its first 14.
        /// </summary>
        public string PractitionerFirst
        {
            get
            {
                return _practitionerFirst;
            }
            set
            {
                if (value.Length > 14)
                {
                    _practitionerFirst = value.Substring(0, 14);
                }
                else
                {
                    _practitionerFirst = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 160, offsets 1724–1737, width 14. An empty value with trimming off becomes 14
        /// spaces.
        /// </summary>
        public string PractitionerMiddle
        {
            get
            {
                return _practitionerMiddle;
            }
            set
            {
                if (value.Length > 14)
                {
                    _practitionerMiddle = value.Substring(0, 14);
                }
                else
                {
                    _practitionerMiddle = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 161, offsets 1738–1757, width 20. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PractitionerLast
        {
            get
            {
                return _practitionerLast;
            }
            set
            {
                if (value.Length > 20)
                {
                    _practitionerLast = value.Substring(0, 20);
                }
                else
                {
                    _practitionerLast = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 162, the single character at offset 1758. With trimming on a lone space is stored
        /// as "" and written back as one space.
        /// </summary>
        public string EmergencyFormYN
        {
            get
            {
                return _emergencyFormYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _emergencyFormYN = value.Substring(0, 1);
                }
                else
                {
                    _emergencyFormYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 163, offsets 1759–1763, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string PrimarySymptom
        {
            get
            {
                return _primarySymptom;
            }
            set
            {
                if (value.Length > 5)
                {
                    _primarySymptom = value.Substring(0, 5);
                }
                else
                {
                    _primarySymptom = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 164, offsets 1764–1813, width 50. A 60-character value keeps its first 50,
        /// including any spaces among them.
        /// </summary>
        public string ChiefComplaint
        {
            get
            {
                return _chiefComplaint;
            }
            set
            {
                if (value.Length > 50)
                {
                    _chiefComplaint = value.Substring(0, 50);
                }
                else
                {
                    _chiefComplaint = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 165, offsets 1814–1816, width 3, stored as text; "1234" is cut to "123".
        /// </summary>
        public string ChiefComplaintDuration
        {
            get
            {
                return _chiefComplaintDuration;
            }
            set
            {
                if (value.Length > 3)
                {
                    _chiefComplaintDuration = value.Substring(0, 3);
                }
                else
                {
                    _chiefComplaintDuration = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 166, offsets 1817–1821, width 5; tGetFieldValue(166) returns this value.
        /// </summary>
        public string ChiefComplaintTimeUnits
        {
            get
            {
                return _chiefComplaintTimeUnits;
            }
            set
            {
                if (value.Length > 5)
                {
                    _chiefComplaintTimeUnits = value.Substring(0, 5);
                }
                else
                {
                    _chiefComplaintTimeUnits = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 167, offsets 1822–1826, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string ChiefComplaintAnatomicLocation
        {
            get
            {
                return _chiefComplaintAnatomicLocation;
            }
            set
            {
                if (value.Length > 5)
                {
                    _chiefComplaintAnatomicLocation = value.Substring(0, 5);
                }
                else
                {
                    _chiefComplaintAnatomicLocation = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 168, offsets 1827–1831, width 5. An empty value with trimming off becomes 5
        /// spaces.
        /// </summary>
        public string ChiefComplaintOrganSystem
        {
            get
            {
                return _chiefComplaintOrganSystem;
            }
            set
            {
                if (value.Length > 5)
                {
                    _chiefComplaintOrganSystem = value.Substring(0, 5);
                }
                else
                {
                    _chiefComplaintOrganSystem = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 169, offsets 1832–1881, width 50, the same width as field 164. A 51-character
        /// value keeps its first 50.
        /// </summary>
        public string SecondaryComplaint
        {
            get
            {
                return _secondaryComplaint;
            }
            set
            {
                if (value.Length > 50)
                {
                    _secondaryComplaint = value.Substring(0, 50);
                }
                else
                {
                    _secondaryComplaint = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 170, offsets 1882–1884, width 3. "1234" is stored as "123".
        /// </summary>
        public string SecondaryDuration
        {
            get
            {
                return _secondaryDuration;
            }
            set
            {
                if (value.Length > 3)
                {
                    _secondaryDuration = value.Substring(0, 3);
                }
                else
                {
                    _secondaryDuration = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 171, offsets 1885–1889, width 5; tFieldByName("SecondaryTimeUnits") returns 171.
        /// </summary>
        public string SecondaryTimeUnits
        {
            get
            {
                return _secondaryTimeUnits;
            }
            set
            {
                if (value.Length > 5)
                {
                    _secondaryTimeUnits = value.Substring(0, 5);
                }
                else
                {
                    _secondaryTimeUnits = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 172, offsets 1890–1894, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string PrimaryImpression
        {
            get
            {
                return _primaryImpression;
            }
            set
            {
                if (value.Length > 5)
                {
                    _primaryImpression = value.Substring(0, 5);
                }
                else
                {
                    _primaryImpression = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 173, offsets 1895–1899, width 5, directly before the one-character fields 174 and
        /// 175.
        /// </summary>
        public string SecondaryImpression
        {
            get
            {
                return _secondaryImpression;
            }
            set
            {
                if (value.Length > 5)
                {
                    _secondaryImpression = value.Substring(0, 5);
                }
                else
                {
                    _secondaryImpression = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 174, the single character at offset 1900. "NO" is stored as "N".
        /// </summary>
        public string InjuryYN
        {
            get
            {
                return _injuryYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _injuryYN = value.Substring(0, 1);
                }
                else
                {
                    _injuryYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 175, the single character at offset 1901. An empty value with trimming off becomes
        /// one space.
        /// </summary>
        public string WorkRelatedYN
        {
            get
            {
                return _workRelatedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _workRelatedYN = value.Substring(0, 1);
                }
                else
                {
                    _workRelatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 176, offsets 1902–1906, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string CauseOfInjury
        {
            get
            {
                return _causeOfInjury;
            }
            set
            {
                if (value.Length > 5)
                {
                    _causeOfInjury = value.Substring(0, 5);
                }
                else
                {
                    _causeOfInjury = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 177, offsets 1907–1911, width 5; tGetFieldValue(177) returns this value.
        /// </summary>
        public string IntentOfInjury
        {
            get
            {
                return _intentOfInjury;
            }
            set
            {
                if (value.Length > 5)
                {
                    _intentOfInjury = value.Substring(0, 5);
                }
                else
                {
                    _intentOfInjury = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 178, offsets 1912–1913, width 2. "123" is stored as "12".
        /// </summary>
        public string SeatRow
        {
            get
            {
                return _seatRow;
            }
            set
            {
                if (value.Length > 2)
                {
                    _seatRow = value.Substring(0, 2);
                }
                else
                {
                    _seatRow = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 179, offsets 1914–1918, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string SeatPosition
        {
            get
            {
                return _seatPosition;
            }
            set
            {
                if (value.Length > 5)
                {
                    _seatPosition = value.Substring(0, 5);
                }
                else
                {
                    _seatPosition = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 180, offsets 1919–1923, width 5, stored as text with no numeric check.
        /// </summary>
        public string HeightOfFall
        {
            get
            {
                return _heightOfFall;
            }
            set
            {
                if (value.Length > 5)
                {
                    _heightOfFall = value.Substring(0, 5);
                }
                else
                {
                    _heightOfFall = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 181, offsets 1924–1928, width 5, the first of seven adjacent five-wide fields that
        /// end at offset 1958.
        /// </summary>
        public string CardiacArrest
        {
            get
            {
                return _cardiacArrest;
            }
            set
            {
                if (value.Length > 5)
                {
                    _cardiacArrest = value.Substring(0, 5);
                }
                else
                {
                    _cardiacArrest = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 182, offsets 1929–1933, width 5. With trimming on, " AB " is stored as "AB".
        /// </summary>
        public string CardiacEtiology
        {
            get
            {
                return _cardiacEtiology;
            }
            set
            {
                if (value.Length > 5)
                {
                    _cardiacEtiology = value.Substring(0, 5);
                }
                else
                {
                    _cardiacEtiology = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 183, offsets 1934–1938, width 5. An empty value with trimming off becomes 5
        /// spaces.
        /// </summary>
        public string ArrestWitnessedBy
        {
            get
            {
                return _arrestWitnessedBy;
            }
            set
            {
                if (value.Length > 5)
                {
                    _arrestWitnessedBy = value.Substring(0, 5);
                }
                else
                {
                    _arrestWitnessedBy = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 184, offsets 1939–1943, width 5; tFieldByName("FirstRhythm") returns 184.
        /// </summary>
        public string FirstRhythm
        {
            get
            {
                return _firstRhythm;
            }
            set
            {
                if (value.Length > 5)
                {
                    _firstRhythm = value.Substring(0, 5);
                }
                else
                {
                    _firstRhythm = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 185, offsets 1944–1948, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string SpontaneousCirculation
        {
            get
            {
                return _spontaneousCirculation;
            }
            set
            {
                if (value.Length > 5)
                {
                    _spontaneousCirculation = value.Substring(0, 5);
                }
                else
                {
                    _spontaneousCirculation = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 186, offsets 1949–1953, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string NeurologicalOutcome
        {
            get
            {
                return _neurologicalOutcome;
            }
            set
            {
                if (value.Length > 5)
                {
                    _neurologicalOutcome = value.Substring(0, 5);
                }
                else
                {
                    _neurologicalOutcome = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 187, offsets 1954–1958, width 5; tGetFieldValue(187) returns this value.
        /// </summary>
        public string ArrestTimePrior
        {
            get
            {
                return _arrestTimePrior;
            }
            set
            {
                if (value.Length > 5)
                {
                    _arrestTimePrior = value.Substring(0, 5);
                }
                else
                {
                    _arrestTimePrior = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 188, offsets 1959–1966, width 8. "123456789" is stored as "12345678".
        /// </summary>
        public string CprStoppedDate
        {
            get
            {
                return _cprStoppedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _cprStoppedDate = value.Substring(0, 8);
                }
                else
                {
                    _cprStoppedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 189, offsets 1967–1970, width 4. "12345" is stored as "1234".
        /// </summary>
        public string CprStoppedTime
        {
            get
            {
                return _cprStoppedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _cprStoppedTime = value.Substring(0, 4);
                }
                else
                {
                    _cprStoppedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 190, offsets 1971–1975, width 5. An empty value with trimming off becomes 5
        /// spaces.
        /// </summary>
        public string CprStoppedReason
        {
            get
            {
                return _cprStoppedReason;
            }
            set
            {
                if (value.Length > 5)
                {
                    _cprStoppedReason = value.Substring(0, 5);
                }
                else
                {
                    _cprStoppedReason = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 191, offsets 1976–1980, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string BroselowLuten
        {
            get
            {
                return _broselowLuten;
            }
            set
            {
                if (value.Length > 5)
                {
                    _broselowLuten = value.Substring(0, 5);
                }
                else
                {
                    _broselowLuten = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 192, the single character at offset 1981. Any longer value keeps only its first
        /// character.
        /// </summary>
        public string PregnancyYN
        {
            get
            {
                return _pregnancyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _pregnancyYN = value.Substring(0, 1);
                }
                else
                {
                    _pregnancyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 193, offsets 1982–1986, width 5, stored as text; "123456" is cut to "12345".
        /// </summary>
        public string EstimatedWeight
        {
            get
            {
                return _estimatedWeight;
            }
            set
            {
                if (value.Length > 5)
                {
                    _estimatedWeight = value.Substring(0, 5);
                }
                else
                {
                    _estimatedWeight = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 194, the single character at offset 1987. It is read, written and cleared like any
        /// other fixed field.
        /// </summary>
        public string Spare
        {
            get
            {
                return _spare;
            }
            set
            {
                if (value.Length > 1)
                {
                    _spare = value.Substring(0, 1);
                }
                else
                {
                    _spare = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 195, the single character at offset 1988, right after field 194. With trimming on,
        /// " Y" is stored as "Y".
        /// </summary>
        public string ReportableConditionsYN
        {
            get
            {
                return _reportableConditionsYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _reportableConditionsYN = value.Substring(0, 1);
                }
                else
                {
                    _reportableConditionsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 196, offsets 1989–1993, width 5; tFieldByName("MovedToAmbulance") returns 196.
        /// </summary>
        public string MovedToAmbulance
        {
            get
            {
                return _movedToAmbulance;
            }
            set
            {
                if (value.Length > 5)
                {
                    _movedToAmbulance = value.Substring(0, 5);
                }
                else
                {
                    _movedToAmbulance = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 197, offsets 1994–1998, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string PositionDuringTransport
        {
            get
            {
                return _positionDuringTransport;
            }
            set
            {
                if (value.Length > 5)
                {
                    _positionDuringTransport = value.Substring(0, 5);
                }
                else
                {
                    _positionDuringTransport = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 198, offsets 1999–2003, width 5. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string MovedToDestination
        {
            get
            {
                return _movedToDestination;
            }
            set
            {
                if (value.Length > 5)
                {
                    _movedToDestination = value.Substring(0, 5);
                }
                else
                {
                    _movedToDestination = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 199, offsets 2004–2008, width 5. An empty value with trimming off becomes 5
        /// spaces.
        /// </summary>
        public string PatientConditionAtDest
        {
            get
            {
                return _patientConditionAtDest;
            }
            set
            {
                if (value.Length > 5)
                {
                    _patientConditionAtDest = value.Substring(0, 5);
                }
                else
                {
                    _patientConditionAtDest = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 200, offsets 2009–2013, width 5; tGetFieldValue(200) returns this value.
        /// </summary>
        public string RunDisposition
        {
            get
            {
                return _runDisposition;
            }
            set
            {
                if (value.Length > 5)
                {
                    _runDisposition = value.Substring(0, 5);
                }
                else
                {
                    _runDisposition = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 201, offsets 2014–2018, width 5. The name is spelled EmergecyDeptDisposition in
        /// every table, and tFieldByName matches only that spelling.
        /// </summary>
        public string EmergecyDeptDisposition
        {
            get
            {
                return _emergecyDeptDisposition;
            }
            set
            {
                if (value.Length > 5)
                {
                    _emergecyDeptDisposition = value.Substring(0, 5);
                }
                else
                {
                    _emergecyDeptDisposition = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 202, offsets 2019–2023, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string HospitalDisposition
        {
            get
            {
                return _hospitalDisposition;
            }
            set
            {
                if (value.Length > 5)
                {
                    _hospitalDisposition = value.Substring(0, 5);
                }
                else
                {
                    _hospitalDisposition = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 203, the single character at offset 2024. Any longer value keeps only its first
        /// character.
        /// </summary>
        public string ReviewRequestedYN
        {
            get
            {
                return _reviewRequestedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _reviewRequestedYN = value.Substring(0, 1);
                }
                else
                {
                    _reviewRequestedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 204, offsets 2025–2031, width 7. "ABCDEFGH" is stored as "ABCDEFG".
        /// </summary>
        public string SealedBy
        {
            get
            {
                return _sealedBy;
            }
            set
            {
                if (value.Length > 7)
                {
                    _sealedBy = value.Substring(0, 7);
                }
                else
                {
                    _sealedBy = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 205, offsets 2032–2039, width 8. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string SealedDate
        {
            get
            {
                return _sealedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _sealedDate = value.Substring(0, 8);
                }
                else
                {
                    _sealedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 206, offsets 2040–2046, width 7, the same width as field 204.
        /// </summary>
        public string QaApprovedBy
        {
            get
            {
                return _qaApprovedBy;
            }
            set
            {
                if (value.Length > 7)
                {
                    _qaApprovedBy = value.Substring(0, 7);
                }
                else
                {
                    _qaApprovedBy = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 207, offsets 2047–2054, width 8. "123456789" is stored as "12345678".
        /// </summary>
        public string QaApprovalDate
        {
            get
            {
                return _qaApprovalDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _qaApprovalDate = value.Substring(0, 8);
                }
                else
                {
                    _qaApprovalDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 208, offsets 2055–2064, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string LevelOfService
        {
            get
            {
                return _levelOfService;
            }
            set
            {
                if (value.Length > 10)
                {
                    _levelOfService = value.Substring(0, 10);
                }
                else
                {
                    _levelOfService = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 209, offsets 2065–2114, width 50, the last fifty-wide field. An empty value with
        /// trimming off becomes 50 spaces.
        /// </summary>
        public string StateLocalReferenceNumber
        {
            get
            {
                return _stateLocalReferenceNumber;
            }
            set
            {
                if (value.Length > 50)
                {
                    _stateLocalReferenceNumber = value.Substring(0, 50);
                }
                else
                {
                    _stateLocalReferenceNumber = GetAutoTrimmedField(value, 50);
                }
            }
        }
        /// <summary>
        /// Field 210, offsets 2115–2122, width 8. Nothing in this class fills it automatically; it
        /// holds only what is assigned or parsed.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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
        /// <summary>
        /// Field 211, offsets 2123–2126, width 4. "12345" is stored as "1234".
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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
        /// <summary>
        /// Field 212, offsets 2127–2133, width 7; tFieldByName("CreatedID") returns 212.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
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
        /// <summary>
        /// Field 213, offsets 2134–2141, width 8. Like field 210, it changes only when assigned or
        /// parsed.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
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
        /// <summary>
        /// Field 214, offsets 2142–2145, width 4. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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
        /// <summary>
        /// Field 215, offsets 2146–2152, width 7. "ABCDEFGH" is stored as "ABCDEFG".
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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
        /// <summary>
        /// Field 216, offsets 2153–2162, width 10. An 11-character value keeps its first 10.
        /// </summary>
        public string VehLocAtDispID
        {
            get
            {
                return _vehLocAtDispID;
            }
            set
            {
                if (value.Length > 10)
                {
                    _vehLocAtDispID = value.Substring(0, 10);
                }
                else
                {
                    _vehLocAtDispID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 217, offsets 2163–2182, width 20, stored as text with no numeric check.
        /// </summary>
        public string VehLocAtDispLat
        {
            get
            {
                return _vehLocAtDispLat;
            }
            set
            {
                if (value.Length > 20)
                {
                    _vehLocAtDispLat = value.Substring(0, 20);
                }
                else
                {
                    _vehLocAtDispLat = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 218, offsets 2183–2202, width 20, directly after field 217 of the same width.
        /// </summary>
        public string VehLocAtDispLon
        {
            get
            {
                return _vehLocAtDispLon;
            }
            set
            {
                if (value.Length > 20)
                {
                    _vehLocAtDispLon = value.Substring(0, 20);
                }
                else
                {
                    _vehLocAtDispLon = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 219, offsets 2203–2212, width 10; tGetFieldValue(219) returns this value.
        /// </summary>
        public string VehLocAtDispDistrict
        {
            get
            {
                return _vehLocAtDispDistrict;
            }
            set
            {
                if (value.Length > 10)
                {
                    _vehLocAtDispDistrict = value.Substring(0, 10);
                }
                else
                {
                    _vehLocAtDispDistrict = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 220, offsets 2213–2227, width 15. A 16-character value keeps its first 15.
        /// </summary>
        public string AlternateResponseNumber
        {
            get
            {
                return _alternateResponseNumber;
            }
            set
            {
                if (value.Length > 15)
                {
                    _alternateResponseNumber = value.Substring(0, 15);
                }
                else
                {
                    _alternateResponseNumber = GetAutoTrimmedField(value, 15);
                }
            }
        }
        /// <summary>
        /// Field 221, offsets 2228–2230, width 3. "ABCD" is stored as "ABC".
        /// </summary>
        public string VehLocAtDispJur
        {
            get
            {
                return _vehLocAtDispJur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _vehLocAtDispJur = value.Substring(0, 3);
                }
                else
                {
                    _vehLocAtDispJur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 222, the single character at offset 2231. With trimming on a lone space is stored
        /// as "".
        /// </summary>
        public string HipaaReleaseYN
        {
            get
            {
                return _hipaaReleaseYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _hipaaReleaseYN = value.Substring(0, 1);
                }
                else
                {
                    _hipaaReleaseYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 223, offsets 2232–2239, width 8. "123456789" is stored as "12345678".
        /// </summary>
        public string ClearedDestinationDate
        {
            get
            {
                return _clearedDestinationDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _clearedDestinationDate = value.Substring(0, 8);
                }
                else
                {
                    _clearedDestinationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 224, offsets 2240–2243, width 4, directly before the run of ten two-wide fields
        /// 225–234.
        /// </summary>
        public string ClearedDestinationTime
        {
            get
            {
                return _clearedDestinationTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _clearedDestinationTime = value.Substring(0, 4);
                }
                else
                {
                    _clearedDestinationTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 225, offsets 2244–2245, width 2, the first of ten adjacent two-wide fields. "ABC"
        /// is stored as "AB".
        /// </summary>
        public string EmployerStreetPreDir
        {
            get
            {
                return _employerStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _employerStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _employerStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 226, offsets 2246–2247, width 2. With trimming off, "N" is stored as "N ".
        /// </summary>
        public string EmployerStreetPostDir
        {
            get
            {
                return _employerStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _employerStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _employerStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 227, offsets 2248–2249, width 2; tFieldByName("RelativeStreetPreDir") returns 227.
        /// </summary>
        public string RelativeStreetPreDir
        {
            get
            {
                return _relativeStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _relativeStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _relativeStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 228, offsets 2250–2251, width 2. An empty value with trimming off becomes 2
        /// spaces.
        /// </summary>
        public string RelativeStreetPostDir
        {
            get
            {
                return _relativeStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _relativeStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _relativeStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 229, offsets 2252–2253, width 2. Values that fit are padded or trimmed per
        /// AutoTrimFields.
        /// </summary>
        public string PatientStreetPreDir
        {
            get
            {
                return _patientStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _patientStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _patientStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 230, offsets 2254–2255, width 2; tGetFieldValue(230) returns this value.
        /// </summary>
        public string PatientStreetPostDir
        {
            get
            {
                return _patientStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _patientStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _patientStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 231, offsets 2256–2257, width 2. "ABC" is stored as "AB".
        /// </summary>
        public string DestinationStreetPreDir
        {
            get
            {
                return _destinationStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _destinationStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _destinationStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 232, offsets 2258–2259, width 2. With trimming on, " N" is stored as "N" and
        /// written back as "N ".
        /// </summary>
        public string DestinationStreetPostDir
        {
            get
            {
                return _destinationStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _destinationStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _destinationStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 233, offsets 2260–2261, width 2, numbered after the patient and destination pairs
        /// even though the other scene fields sit near the front of the record.
        /// </summary>
        public string SceneStreetPreDir
        {
            get
            {
                return _sceneStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sceneStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _sceneStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 234, offsets 2262–2263, width 2, the last of the two-wide run.
        /// </summary>
        public string SceneStreetPostDir
        {
            get
            {
                return _sceneStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sceneStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _sceneStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 235, offsets 2264–2268, width 5. "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public string ReportableCondCode
        {
            get
            {
                return _reportableCondCode;
            }
            set
            {
                if (value.Length > 5)
                {
                    _reportableCondCode = value.Substring(0, 5);
                }
                else
                {
                    _reportableCondCode = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 236, offsets 2269–2652, width 384, the last fixed field; its end is the end of the
        /// fixed part. With trimming off an empty Filler is stored as 384 spaces, with it on as "",
        /// and the buffer gets 384 spaces either way.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 384)
                {
                    _filler = value.Substring(0, 384);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 384);
                }
            }
        }
        /// <summary>
        /// Field 237, starting at offset 2653 right after Filler. Unlike every other field, its
        /// setter neither cuts, pads nor trims, and a null value is stored as is; tRecBuffer
        /// appends it raw and, when parsing, gives it every character after the fixed part.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // AutoTrimFields has no effect here, so whitespace at either end of VarPortion
                // survives a round trip through tRecBuffer.
                _varPortion = value;
            }
        }
        /// <summary>
        /// Applies the AutoTrimFields mode to a value already known to fit its width: Trim strips
        /// whitespace at both ends, while PadRight fills to fieldLength with spaces. Trimmed values
        /// are padded again only when tRecBuffer builds the record, so leading spaces are lost for
        /// good: " 12" in a five-wide field is rebuilt as "12   ".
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
        /// Empties the build string so a new read of tRecBuffer starts from nothing; it must run
        /// before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Appends one piece to the build. A positive width pads the piece first; zero or a
        /// negative width appends it unchanged. tRecBuffer always passes -1 and pads fixed fields
        /// itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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
        /// Stores the string to slice and sets the 1-based cursor to its first character; GetField
        /// subtracts one before each Substring. Any earlier parse state is discarded.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters, or everything left when fieldLength is zero or
        /// negative, and advances the cursor. A cursor of -1 means the input is used up, and every
        /// later call returns string.Empty until PrepGetField runs again.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // With the cursor at 21, after PcrNum, Substring(20, 10) returns offsets
                        // 20–29, AgencyCode, and the cursor moves to 31.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Landing past the last character means nothing is left, so the cursor is
                        // closed. On a string of exactly 2653 characters this happens after
                        // Filler, when the cursor reaches 2654.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The read-the-rest case used for VarPortion; it also closes the cursor,
                        // since nothing can follow.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when fewer characters remain than requested or when the stored
                // string is null. The cursor closes, so this field and every later one read as
                // empty, not as a shorter tail.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        /// <summary>
        /// Returns the build padded with spaces to smallestLength when it is shorter and
        /// smallestLength is positive; otherwise returns the build unchanged, never cut. PadRight
        /// followed by Substring of the same length yields exactly smallestLength characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
        /// <summary>
        /// The string being parsed by the tRecBuffer setter; set by PrepGetField and read by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read, or -1 once the input is used up or a
        /// slice has failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// The string being assembled by the tRecBuffer getter; reset by PrepAddToRecord, grown by
        /// AddToRecord and returned through GetRecord.
        /// </summary>
        private string _recordToBuild;
        #endregion
    }
}
