/*
 * Maps numeric field indexes 0 through 310 onto the record's string properties, and provides
 * helpers for building a fixed-width text record and splitting one back into fields. Building
 * works on _recordToBuild: PrepAddToRecord empties it, each AddToRecord call appends one field
 * padded to its width, and GetRecord returns the result padded up to a minimum length. Splitting
 * works on _recordToSplit with a one-based cursor, _nextStartField. PrepGetField must run first;
 * each GetField call then takes the next slice and advances the cursor, and -1 marks that nothing
 * more can be read. tClearRec blanks fields through tSetFieldValue, and tClone copies another
 * instance's tRecBuffer by reflection, falling back to an empty buffer on any mismatch or error.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///     Simple string-based methods for building/splitting a <see cref="EFSnapRIStateString"/> record.
    /// <para>
    ///     This class is probably not safe to use in a multi-threaded environment without implementing locking.
    /// </para>
    /// </summary>
    public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Stores fieldValue, unchanged, into the property that fieldNumber selects, so callers can
        /// fill a record by position instead of by name. The switch is the only place that ties an
        /// index to a property, which makes the numbering the contract between this method and any
        /// loop that walks field numbers, such as tClearRec. Inserting or renumbering a case shifts
        /// the meaning of every later index, so the case labels have to stay contiguous and in step
        /// with tFieldCount.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // There is no default branch, so a negative fieldNumber or one above 310 matches
            // nothing and returns without changing anything or raising an error.
            switch (fieldNumber)
            {
                // Indexes 0 through 4 hold the identifying header values of the record: scanner
                // header, lithocode, unit, census tract and report date.
                case 0:
                    ScannerHeader = fieldValue;
                    break;

                case 1:
                    Lithocode = fieldValue;
                    break;

                case 2:
                    UnitID = fieldValue;
                    break;

                case 3:
                    CensusTract = fieldValue;
                    break;

                case 4:
                    ReportDate = fieldValue;
                    break;

                // Indexes 5 through 10 alternate a crew member's type with the crew member value,
                // so member n has its type at 3 + 2n and its value at 4 + 2n; for member 2 that
                // gives 7 (CrewMember2Type) and 8 (CrewMember2).
                case 5:
                    CrewMember1Type = fieldValue;
                    break;

                case 6:
                    CrewMember1 = fieldValue;
                    break;

                case 7:
                    CrewMember2Type = fieldValue;
                    break;

                case 8:
                    CrewMember2 = fieldValue;
                    break;

                case 9:
                    CrewMember3Type = fieldValue;
                    break;

                case 10:
                    CrewMember3 = fieldValue;
                    break;

                // Indexes 11 through 13 follow the same member order as the crew block, CM1
                // through CM3.
                case 11:
                    CM1Reported = fieldValue;
                    break;

                case 12:
                    CM2Reported = fieldValue;
                    break;

                case 13:
                    CM3Reported = fieldValue;
                    break;

                case 14:
                    ResponseOutcome = fieldValue;
                    break;

                case 15:
                    ResearchCode = fieldValue;
                    break;

                // Indexes 16 through 21 are the six time values, in call order from dispatch
                // through available; they are stored as strings, and no time parsing or validation
                // happens here.
                case 16:
                    DispatchTime = fieldValue;
                    break;

                case 17:
                    EnrouteTime = fieldValue;
                    break;

                case 18:
                    ArriveSceneTime = fieldValue;
                    break;

                case 19:
                    DepartSceneTime = fieldValue;
                    break;

                case 20:
                    ArriveDestTime = fieldValue;
                    break;

                case 21:
                    AvailableTime = fieldValue;
                    break;

                case 22:
                    IncidentLocation = fieldValue;
                    break;

                case 23:
                    WorkRelated = fieldValue;
                    break;

                case 24:
                    IncidentType = fieldValue;
                    break;

                case 25:
                    MutualAid = fieldValue;
                    break;

                case 26:
                    RoundTrip = fieldValue;
                    break;

                case 27:
                    Age = fieldValue;
                    break;

                case 28:
                    AgeUnits = fieldValue;
                    break;

                case 29:
                    AgeApproximate = fieldValue;
                    break;

                case 30:
                    Sex = fieldValue;
                    break;

                case 31:
                    EthnicOrigin = fieldValue;
                    break;

                // Index 32 is the single primary value, and indexes 33 through 59 are the 27
                // secondary values, ending with SecSuspOther at 59.
                case 32:
                    PrimSuspIllness = fieldValue;
                    break;

                case 33:
                    SecSuspAbdominalPain = fieldValue;
                    break;

                case 34:
                    SecSuspAirwayObstruction = fieldValue;
                    break;

                case 35:
                    SecSuspAllergicReaction = fieldValue;
                    break;

                case 36:
                    SecSuspBehaviorial = fieldValue;
                    break;

                case 37:
                    SecSuspBreathingDifficulty = fieldValue;
                    break;

                case 38:
                    SecSuspCardiacArrest = fieldValue;
                    break;

                case 39:
                    SecSuspCardiacSymptoms = fieldValue;
                    break;

                case 40:
                    SecSuspDehydration = fieldValue;
                    break;

                case 41:
                    SecSuspDiabeticSymptoms = fieldValue;
                    break;

                case 42:
                    SecSuspDizziness = fieldValue;
                    break;

                case 43:
                    SecSuspDrowning = fieldValue;
                    break;

                case 44:
                    SecSuspGIProblem = fieldValue;
                    break;

                case 45:
                    SecSuspHemorrhage = fieldValue;
                    break;

                case 46:
                    SecSuspHyperthermia = fieldValue;
                    break;

                case 47:
                    SecSuspHypothermia = fieldValue;
                    break;

                case 48:
                    SecSuspLossofConsciousness = fieldValue;
                    break;

                case 49:
                    SecSuspNauseaVomiting = fieldValue;
                    break;

                case 50:
                    SecSuspObGyn = fieldValue;
                    break;

                case 51:
                    SecSuspPain = fieldValue;
                    break;

                case 52:
                    SecSuspParalysis = fieldValue;
                    break;

                case 53:
                    SecSuspPoisonOD = fieldValue;
                    break;

                case 54:
                    SecSuspRespiratoryArrest = fieldValue;
                    break;

                case 55:
                    SecSuspSeizure = fieldValue;
                    break;

                case 56:
                    SecSuspShock = fieldValue;
                    break;

                case 57:
                    SecSuspStrokeCva = fieldValue;
                    break;

                case 58:
                    SecSuspWeakness = fieldValue;
                    break;

                case 59:
                    SecSuspOther = fieldValue;
                    break;

                // Index 60 stands alone between the secondary block and the injury matrix.
                case 60:
                    NoInjury = fieldValue;
                    break;

                // Indexes 61 through 168 form a matrix of 12 body regions, each with the same nine
                // suffixes in the same order: Amputate, Burn, Blunt, Fracture, Pain, Paralysis,
                // Penetrate, SoftClosed, SoftOpen. The regions run Head, Face, Eye, Neck, Chest,
                // Back, Abdomen, Pelvis, Arm, Hand, Thigh, Leg, so index = 61 + 9 × region +
                // suffix. For Chest (region 4) with Fracture (suffix 3), 61 + 36 + 3 = 100, which
                // is the case for MatrixChestFracture.
                case 61:
                    MatrixHeadAmputate = fieldValue;
                    break;

                case 62:
                    MatrixHeadBurn = fieldValue;
                    break;

                case 63:
                    MatrixHeadBlunt = fieldValue;
                    break;

                case 64:
                    MatrixHeadFracture = fieldValue;
                    break;

                case 65:
                    MatrixHeadPain = fieldValue;
                    break;

                case 66:
                    MatrixHeadParalysis = fieldValue;
                    break;

                case 67:
                    MatrixHeadPenetrate = fieldValue;
                    break;

                case 68:
                    MatrixHeadSoftClosed = fieldValue;
                    break;

                case 69:
                    MatrixHeadSoftOpen = fieldValue;
                    break;

                case 70:
                    MatrixFaceAmputate = fieldValue;
                    break;

                case 71:
                    MatrixFaceBurn = fieldValue;
                    break;

                case 72:
                    MatrixFaceBlunt = fieldValue;
                    break;

                case 73:
                    MatrixFaceFracture = fieldValue;
                    break;

                case 74:
                    MatrixFacePain = fieldValue;
                    break;

                case 75:
                    MatrixFaceParalysis = fieldValue;
                    break;

                case 76:
                    MatrixFacePenetrate = fieldValue;
                    break;

                case 77:
                    MatrixFaceSoftClosed = fieldValue;
                    break;

                case 78:
                    MatrixFaceSoftOpen = fieldValue;
                    break;

                case 79:
                    MatrixEyeAmputate = fieldValue;
                    break;

                case 80:
                    MatrixEyeBurn = fieldValue;
                    break;

                case 81:
                    MatrixEyeBlunt = fieldValue;
                    break;

                case 82:
                    MatrixEyeFracture = fieldValue;
                    break;

                case 83:
                    MatrixEyePain = fieldValue;
                    break;

                case 84:
                    MatrixEyeParalysis = fieldValue;
                    break;

                case 85:
                    MatrixEyePenetrate = fieldValue;
                    break;

                case 86:
                    MatrixEyeSoftClosed = fieldValue;
                    break;

                case 87:
                    MatrixEyeSoftOpen = fieldValue;
                    break;

                case 88:
                    MatrixNeckAmputate = fieldValue;
                    break;

                case 89:
                    MatrixNeckBurn = fieldValue;
                    break;

                case 90:
                    MatrixNeckBlunt = fieldValue;
                    break;

                case 91:
                    MatrixNeckFracture = fieldValue;
                    break;

                case 92:
                    MatrixNeckPain = fieldValue;
                    break;

                case 93:
                    MatrixNeckParalysis = fieldValue;
                    break;

                case 94:
                    MatrixNeckPenetrate = fieldValue;
                    break;

                case 95:
                    MatrixNeckSoftClosed = fieldValue;
                    break;

                case 96:
                    MatrixNeckSoftOpen = fieldValue;
                    break;

                case 97:
                    MatrixChestAmputate = fieldValue;
                    break;

                case 98:
                    MatrixChestBurn = fieldValue;
                    break;

                case 99:
                    MatrixChestBlunt = fieldValue;
                    break;

                case 100:
                    MatrixChestFracture = fieldValue;
                    break;

                case 101:
                    MatrixChestPain = fieldValue;
                    break;

                case 102:
                    MatrixChestParalysis = fieldValue;
                    break;

                case 103:
                    MatrixChestPenetrate = fieldValue;
                    break;

                case 104:
                    MatrixChestSoftClosed = fieldValue;
                    break;

                case 105:
                    MatrixChestSoftOpen = fieldValue;
                    break;

                case 106:
                    MatrixBackAmputate = fieldValue;
                    break;

                case 107:
                    MatrixBackBurn = fieldValue;
                    break;

                case 108:
                    MatrixBackBlunt = fieldValue;
                    break;

                case 109:
                    MatrixBackFracture = fieldValue;
                    break;

                case 110:
                    MatrixBackPain = fieldValue;
                    break;

                case 111:
                    MatrixBackParalysis = fieldValue;
                    break;

                case 112:
                    MatrixBackPenetrate = fieldValue;
                    break;

                case 113:
                    MatrixBackSoftClosed = fieldValue;
                    break;

                case 114:
                    MatrixBackSoftOpen = fieldValue;
                    break;

                case 115:
                    MatrixAbdomenAmputate = fieldValue;
                    break;

                case 116:
                    MatrixAbdomenBurn = fieldValue;
                    break;

                case 117:
                    MatrixAbdomenBlunt = fieldValue;
                    break;

                case 118:
                    MatrixAbdomenFracture = fieldValue;
                    break;

                case 119:
                    MatrixAbdomenPain = fieldValue;
                    break;

                case 120:
                    MatrixAbdomenParalysis = fieldValue;
                    break;

                case 121:
                    MatrixAbdomenPenetrate = fieldValue;
                    break;

                case 122:
                    MatrixAbdomenSoftClosed = fieldValue;
                    break;

                case 123:
                    MatrixAbdomenSoftOpen = fieldValue;
                    break;

                case 124:
                    MatrixPelvisAmputate = fieldValue;
                    break;

                case 125:
                    MatrixPelvisBurn = fieldValue;
                    break;

                case 126:
                    MatrixPelvisBlunt = fieldValue;
                    break;

                case 127:
                    MatrixPelvisFracture = fieldValue;
                    break;

                case 128:
                    MatrixPelvisPain = fieldValue;
                    break;

                case 129:
                    MatrixPelvisParalysis = fieldValue;
                    break;

                case 130:
                    MatrixPelvisPenetrate = fieldValue;
                    break;

                case 131:
                    MatrixPelvisSoftClosed = fieldValue;
                    break;

                case 132:
                    MatrixPelvisSoftOpen = fieldValue;
                    break;

                case 133:
                    MatrixArmAmputate = fieldValue;
                    break;

                case 134:
                    MatrixArmBurn = fieldValue;
                    break;

                case 135:
                    MatrixArmBlunt = fieldValue;
                    break;

                case 136:
                    MatrixArmFracture = fieldValue;
                    break;

                case 137:
                    MatrixArmPain = fieldValue;
                    break;

                case 138:
                    MatrixArmParalysis = fieldValue;
                    break;

                case 139:
                    MatrixArmPenetrate = fieldValue;
                    break;

                case 140:
                    MatrixArmSoftClosed = fieldValue;
                    break;

                case 141:
                    MatrixArmSoftOpen = fieldValue;
                    break;

                case 142:
                    MatrixHandAmputate = fieldValue;
                    break;

                case 143:
                    MatrixHandBurn = fieldValue;
                    break;

                case 144:
                    MatrixHandBlunt = fieldValue;
                    break;

                case 145:
                    MatrixHandFracture = fieldValue;
                    break;

                case 146:
                    MatrixHandPain = fieldValue;
                    break;

                case 147:
                    MatrixHandParalysis = fieldValue;
                    break;

                case 148:
                    MatrixHandPenetrate = fieldValue;
                    break;

                case 149:
                    MatrixHandSoftClosed = fieldValue;
                    break;

                case 150:
                    MatrixHandSoftOpen = fieldValue;
                    break;

                case 151:
                    MatrixThighAmputate = fieldValue;
                    break;

                case 152:
                    MatrixThighBurn = fieldValue;
                    break;

                case 153:
                    MatrixThighBlunt = fieldValue;
                    break;

                case 154:
                    MatrixThighFracture = fieldValue;
                    break;

                case 155:
                    MatrixThighPain = fieldValue;
                    break;

                case 156:
                    MatrixThighParalysis = fieldValue;
                    break;

                case 157:
                    MatrixThighPenetrate = fieldValue;
                    break;

                case 158:
                    MatrixThighSoftClosed = fieldValue;
                    break;

                case 159:
                    MatrixThighSoftOpen = fieldValue;
                    break;

                case 160:
                    MatrixLegAmputate = fieldValue;
                    break;

                case 161:
                    MatrixLegBurn = fieldValue;
                    break;

                case 162:
                    MatrixLegBlunt = fieldValue;
                    break;

                case 163:
                    MatrixLegFracture = fieldValue;
                    break;

                case 164:
                    MatrixLegPain = fieldValue;
                    break;

                case 165:
                    MatrixLegParalysis = fieldValue;
                    break;

                case 166:
                    MatrixLegPenetrate = fieldValue;
                    break;

                case 167:
                    MatrixLegSoftClosed = fieldValue;
                    break;

                case 168:
                    MatrixLegSoftOpen = fieldValue;
                    break;

                // Indexes 169 through 179 are the 11 Situation values.
                case 169:
                    SituationBurns = fieldValue;
                    break;

                case 170:
                    SituationExtrication = fieldValue;
                    break;

                case 171:
                    SituationFall = fieldValue;
                    break;

                case 172:
                    SituationFlailChest = fieldValue;
                    break;

                case 173:
                    SituationLimbParalysis = fieldValue;
                    break;

                case 174:
                    SituationDeathSameMV = fieldValue;
                    break;

                case 175:
                    SituationMVEjection = fieldValue;
                    break;

                case 176:
                    SituationMVIntrusion = fieldValue;
                    break;

                case 177:
                    SituationRollover = fieldValue;
                    break;

                case 178:
                    SituationDeformity = fieldValue;
                    break;

                case 179:
                    SituationSteeringWheel = fieldValue;
                    break;

                // Index 180 is a single value set between the Situation and Protection blocks.
                case 180:
                    AssessedTS = fieldValue;
                    break;

                // Indexes 181 through 186 are the six Protection values, with Unknown and
                // NotAvailable last.
                case 181:
                    ProtectionSafetyBelt = fieldValue;
                    break;

                case 182:
                    ProtectionSafetySeat = fieldValue;
                    break;

                case 183:
                    ProtectionAirBag = fieldValue;
                    break;

                case 184:
                    ProtectionHelmet = fieldValue;
                    break;

                case 185:
                    ProtectionUnknown = fieldValue;
                    break;

                case 186:
                    ProtectionNotAvailable = fieldValue;
                    break;

                case 187:
                    PatientLocation = fieldValue;
                    break;

                // Indexes 188 through 194 are the vital-sign values: blood pressure, pulse and
                // respiration, each followed by its irregular or palpable marker where one exists.
                case 188:
                    Systolic = fieldValue;
                    break;

                case 189:
                    Diastolic = fieldValue;
                    break;

                case 190:
                    DiastolicPalpable = fieldValue;
                    break;

                case 191:
                    Pulse = fieldValue;
                    break;

                case 192:
                    PulseIrregular = fieldValue;
                    break;

                case 193:
                    Respiration = fieldValue;
                    break;

                case 194:
                    RespIrregular = fieldValue;
                    break;

                // Indexes 195 through 197 are the three Glasgow components, in the order eyes,
                // verbal, motor.
                case 195:
                    GlasgowEyes = fieldValue;
                    break;

                case 196:
                    GlasgowVerbal = fieldValue;
                    break;

                case 197:
                    GlasgowMotor = fieldValue;
                    break;

                // Indexes 198 through 203 are the six Cpr values: three ArrestTo values followed
                // by three flags.
                case 198:
                    CprArrestToCpr = fieldValue;
                    break;

                case 199:
                    CprArrestToDef = fieldValue;
                    break;

                case 200:
                    CprArrestToALS = fieldValue;
                    break;

                case 201:
                    CprArrestWitnessed = fieldValue;
                    break;

                case 202:
                    CprBystanderCpr = fieldValue;
                    break;

                case 203:
                    CprPulseRestored = fieldValue;
                    break;

                // Indexes 204 through 207 pair constriction and response for each side, left
                // first.
                case 204:
                    PupilsLeftConstriction = fieldValue;
                    break;

                case 205:
                    PupilsLeftResponse = fieldValue;
                    break;

                case 206:
                    PupilsRightConstriction = fieldValue;
                    break;

                case 207:
                    PupilsRightResponse = fieldValue;
                    break;

                // Indexes 208 through 214 are the Misc values; 209 to 211 repeat the CM1 to CM3
                // member order used earlier.
                case 208:
                    MiscNoContactBlood = fieldValue;
                    break;

                case 209:
                    MiscCM1ContactBlood = fieldValue;
                    break;

                case 210:
                    MiscCM2ContactBlood = fieldValue;
                    break;

                case 211:
                    MiscCM3ContactBlood = fieldValue;
                    break;

                case 212:
                    MiscReportFiled = fieldValue;
                    break;

                case 213:
                    MiscComfortOneProtocol = fieldValue;
                    break;

                case 214:
                    MiscOrderRevoked = fieldValue;
                    break;

                case 215:
                    EKG = fieldValue;
                    break;

                case 216:
                    PVCs = fieldValue;
                    break;

                case 217:
                    ReasonForNoVitals = fieldValue;
                    break;

                // Indexes 218 through 246 are the 29 Bls values.
                case 218:
                    BlsAbdominalThrust = fieldValue;
                    break;

                case 219:
                    BlsBackBlows = fieldValue;
                    break;

                case 220:
                    BlsETIntubation = fieldValue;
                    break;

                case 221:
                    BlsEOA = fieldValue;
                    break;

                case 222:
                    BlsManual = fieldValue;
                    break;

                case 223:
                    BlsNasopharyngeal = fieldValue;
                    break;

                case 224:
                    BlsOropharyngeal = fieldValue;
                    break;

                case 225:
                    BlsPocketMask = fieldValue;
                    break;

                case 226:
                    BlsDemandValve = fieldValue;
                    break;

                case 227:
                    BlsBagValveMask = fieldValue;
                    break;

                case 228:
                    BlsOxygen1to9 = fieldValue;
                    break;

                case 229:
                    BlsOxygen10to15 = fieldValue;
                    break;

                case 230:
                    BlsCSpineStabilize = fieldValue;
                    break;

                case 231:
                    BlsCSpineImmobilize = fieldValue;
                    break;

                case 232:
                    BlsCervicalCollar = fieldValue;
                    break;

                case 233:
                    BlsBoardLong = fieldValue;
                    break;

                case 234:
                    BlsBoardShort = fieldValue;
                    break;

                case 235:
                    BlsSplintExtremity = fieldValue;
                    break;

                case 236:
                    BlsSplintTraction = fieldValue;
                    break;

                case 237:
                    BlsCpr = fieldValue;
                    break;

                case 238:
                    BlsColdHotPack = fieldValue;
                    break;

                case 239:
                    BlsDefibrillation = fieldValue;
                    break;

                case 240:
                    BlsDelivery = fieldValue;
                    break;

                case 241:
                    BlsExtrication = fieldValue;
                    break;

                case 242:
                    BlsIrrigation = fieldValue;
                    break;

                case 243:
                    BlsMastSplint = fieldValue;
                    break;

                case 244:
                    BlsMastShock = fieldValue;
                    break;

                case 245:
                    BlsSuctioning = fieldValue;
                    break;

                case 246:
                    BlsWoundManagement = fieldValue;
                    break;

                // Indexes 247 through 256 are the ten Als values.
                case 247:
                    AlsBloodDraw = fieldValue;
                    break;

                case 248:
                    AlsCardiacPacing = fieldValue;
                    break;

                case 249:
                    AlsDefibCardiovert = fieldValue;
                    break;

                case 250:
                    AlsEKG = fieldValue;
                    break;

                case 251:
                    AlsCricothyrotomy = fieldValue;
                    break;

                case 252:
                    AlsIVCentral = fieldValue;
                    break;

                case 253:
                    AlsIVPeripheral = fieldValue;
                    break;

                case 254:
                    AlsIVIntraosseous = fieldValue;
                    break;

                case 255:
                    AlsNeedleThoracostomy = fieldValue;
                    break;

                case 256:
                    AlsNGTube = fieldValue;
                    break;

                // Indexes 257 through 261 are the IVType values, ending with IVTypeOther.
                case 257:
                    IVTypeD5W = fieldValue;
                    break;

                case 258:
                    IVTypeHetastarch = fieldValue;
                    break;

                case 259:
                    IVTypeNormalSaline = fieldValue;
                    break;

                case 260:
                    IVTypeRingersLact = fieldValue;
                    break;

                case 261:
                    IVTypeOther = fieldValue;
                    break;

                // Indexes 262 through 267 alternate a channel with its Unsuccessful variant
                // (Telephone, Cellular, Radio), so each channel's unsuccessful flag is its own
                // index plus one.
                case 262:
                    MedCtrlTelephone = fieldValue;
                    break;

                case 263:
                    MedCtrlTelephoneUnsuccessful = fieldValue;
                    break;

                case 264:
                    MedCtrlCellular = fieldValue;
                    break;

                case 265:
                    MedCtrlCellularUnsuccessful = fieldValue;
                    break;

                case 266:
                    MedCtrlRadio = fieldValue;
                    break;

                case 267:
                    MedCtrlRadioUnsuccessful = fieldValue;
                    break;

                // Indexes 268 through 273 are the ContribFactors values, ending with
                // ContribFactorsOther.
                case 268:
                    ContribFactorsAlcohol = fieldValue;
                    break;

                case 269:
                    ContribFactorsSubstances = fieldValue;
                    break;

                case 270:
                    ContribFactorsDelayinDetection = fieldValue;
                    break;

                case 271:
                    ContribFactorsHazMat = fieldValue;
                    break;

                case 272:
                    ContribFactorsSelfExtrication = fieldValue;
                    break;

                case 273:
                    ContribFactorsOther = fieldValue;
                    break;

                // Indexes 274 and 275 are two single values between the ContribFactors and Med
                // blocks.
                case 274:
                    ReceivedBy = fieldValue;
                    break;

                case 275:
                    DivertingFacility = fieldValue;
                    break;

                // Indexes 276 through 310 are the 35 Med values.
                case 276:
                    MedAcetaminophen = fieldValue;
                    break;

                case 277:
                    MedActivatedCharcoal = fieldValue;
                    break;

                case 278:
                    MedAdenosine = fieldValue;
                    break;

                case 279:
                    MedAlbuterol = fieldValue;
                    break;

                case 280:
                    MedAntacid = fieldValue;
                    break;

                case 281:
                    MedAspirin = fieldValue;
                    break;

                case 282:
                    MedAtropine = fieldValue;
                    break;

                case 283:
                    MedBenedryl = fieldValue;
                    break;

                case 284:
                    MedBretylium = fieldValue;
                    break;

                case 285:
                    MedCalciumChloride = fieldValue;
                    break;

                case 286:
                    MedD25 = fieldValue;
                    break;

                case 287:
                    MedD50 = fieldValue;
                    break;

                case 288:
                    MedDiazepamGel = fieldValue;
                    break;

                case 289:
                    MedDiltiazem = fieldValue;
                    break;

                case 290:
                    MedDopamine = fieldValue;
                    break;

                case 291:
                    MedEpinephrine = fieldValue;
                    break;

                case 292:
                    MedEpiSubcutaneous = fieldValue;
                    break;

                case 293:
                    MedGlucagon = fieldValue;
                    break;

                case 294:
                    MedIpecac = fieldValue;
                    break;

                case 295:
                    MedLasix = fieldValue;
                    break;

                case 296:
                    MedLidocaine = fieldValue;
                    break;

                case 297:
                    MedMidazolam = fieldValue;
                    break;

                case 298:
                    MedMorphine = fieldValue;
                    break;

                case 299:
                    MedNaloxone = fieldValue;
                    break;

                case 300:
                    MedNitroglycerine = fieldValue;
                    break;

                case 301:
                    MedOralGlucose = fieldValue;
                    break;

                case 302:
                    MedPhenobarbitol = fieldValue;
                    break;

                case 303:
                    MedProparacaineHCl = fieldValue;
                    break;

                case 304:
                    MedSodiumBicarb = fieldValue;
                    break;

                case 305:
                    MedSolumedrol = fieldValue;
                    break;

                case 306:
                    MedTerbutaline = fieldValue;
                    break;

                case 307:
                    MedThiamine = fieldValue;
                    break;

                case 308:
                    MedValium = fieldValue;
                    break;

                case 309:
                    MedVerapamil = fieldValue;
                    break;

                // 310 is the highest index handled; a caller that loops past it gets no effect for
                // the extra numbers.
                case 310:
                    MedOther = fieldValue;
                    break;

            }
        }
        /// <summary>
        /// Blanks the record field by field through tSetFieldValue, so it clears exactly the
        /// properties whose index is below tFieldCount. Any property outside that range keeps its
        /// value.
        /// </summary>
        public void tClearRec()
        {
            // Runs for i = 0 up to tFieldCount - 1; when tFieldCount is 0 or less, the loop body
            // never runs and nothing is cleared.
            for (var i = 0; i <= tFieldCount - 1; i++)
            {
                // Sets string.Empty rather than null, so a field read after clearing is an empty
                // string. The cast to short matches the parameter type of tSetFieldValue.
                tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// Makes this record take over another record's content by copying its tRecBuffer. The
        /// method never throws: a null source, a source of a different type name, or any failure
        /// during the reflective read all leave this record with an empty tRecBuffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source counts as nothing to copy and goes to the empty-buffer branch
                // below.
                if (sourceRecObj != null)
                {
                    // Types are compared by their short Name only, without the namespace, so a
                    // class with the same name from another namespace passes this test.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Looks up the property on this object's own type and reads it from the
                        // source. If the source's type merely shares the name, GetValue raises an
                        // exception, and the catch below turns that into an empty buffer. A
                        // missing property, or a cast failure because the value is not a string,
                        // ends the same way.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of a different type is treated like no source at all.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Every exception inside the copy lands here, so the only visible sign of a failed
                // clone is an empty tRecBuffer.
                tRecBuffer = string.Empty;
            }
        }


        #region Private methods
        //============================================================================
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
        {
            // With auto-trim on, leading and trailing whitespace is removed and fieldLength is
            // ignored. With it off, the value is right-padded to fieldLength; for example, "AB"
            // with length 5 becomes "AB   ". PadRight never shortens, so a value longer than
            // fieldLength is returned whole. A null fieldValue throws NullReferenceException in
            // either branch.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength); 
        }
        //============================================================================
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a new record; otherwise the new fields are
            // appended after whatever the previous build left in _recordToBuild.
            _recordToBuild = string.Empty;
        }
        //============================================================================
        private void AddToRecord(string field, short fieldLength)
        {
            // Add data to the record, padding if necessary
            if (fieldLength > 0)
            {
                // Right-pads to the field width, so "XY" with length 4 appends "XY  ". PadRight
                // does not truncate: a six-character value in a four-character field appends all
                // six characters and shifts every later field two positions to the right.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                // A width of zero or less appends the value as is. This suits a variable-length
                // last field, which GetField reads back with a zero length.
                _recordToBuild += field;
            }
        }
        //============================================================================
        private void PrepGetField(string entireRecord)
        {
            // Must be called before any GetField call, because GetField reads from _recordToSplit
            // and relies on the cursor set on the next line.
            _recordToSplit = entireRecord;
            _nextStartField = 1;    // Next field starts at "string position 1" (first position).
        }
        //============================================================================
        private string GetField(short fieldLength)
        {
            // Return the requested number of characters from the saved "entire record",
            //   starting at the next field location.

            var gotField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based and Substring is zero-based, hence the -1. For
                        // the record "ABCDEFG" with the cursor at 1, GetField(3) returns "ABC".
                        gotField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

                        // The cursor moves past the field just read; continuing the example, it
                        // goes from 1 to 4, so the next GetField(4) returns "DEFG".
                        _nextStartField += fieldLength;

                        // After "DEFG" the cursor is 8, one past the 7-character record, so it
                        // becomes -1. Later calls skip the outer if and return an empty string
                        // without touching the record.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // End of entire record, can't grab more
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Fields with a zero length occur at the end of the record, get what's left.
                        gotField = _recordToSplit.Substring(_nextStartField - 1);
                        // A zero-length read consumes the rest of the record, so the cursor is
                        // closed. A negative fieldLength also fails the test above and takes this
                        // same branch.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when fewer characters remain than requested, so asking for 3
                // characters at cursor 4 of "ABCDE" returns an empty string rather than the
                // remaining "DE". A null _recordToSplit also ends up here. In both cases the
                // cursor is closed, so every later field also comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            // Returns an empty string when the cursor was already -1 on entry.
            return gotField;
        }
        //============================================================================
        private string GetRecord(short smallestLength)
        {
            // If the record has infinite fields (no partial record delivering allowed), 
            //   then smallestLength will be 0, and we deliver the entire record.
            // If smallestLength > 0, it represents the total number of characters in the record,
            //   and we must deliver at least that many, padding to the fixed-length as necessary.

            var returnRecord = string.Empty;

            // Because a string's length is never negative, this branch is entered only when
            // smallestLength is positive and the built record is shorter than it.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads a short record out to exactly smallestLength; for example, "ABC" with
                    // smallestLength 6 becomes "ABC   ". The Substring keeps the length at exactly
                    // smallestLength.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                // A record already at or above smallestLength is returned unchanged. For example,
                // "ABCDEFG" with smallestLength 6 keeps all seven characters, so fields that
                // overflowed in AddToRecord also make the whole record longer than its fixed
                // length.
                returnRecord = _recordToBuild;
            }

            // The returned string is a value derived from _recordToBuild, and _recordToBuild
            // itself is left as it was, so calling GetRecord again without PrepAddToRecord returns
            // the same content.
            return returnRecord;
        }
        #endregion

    }
}
