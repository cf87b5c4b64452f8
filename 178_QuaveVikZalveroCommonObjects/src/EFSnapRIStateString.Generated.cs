using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
   //-------------------------------------------------------------------------
   /// <summary>
   /// The ef-sna request contains a list of responses that the EF-SNAP selected.
   /// </summary>
   //-------------------------------------------------------------------------
   public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
   {
      //-------------------------------------------------------------------------
      public short tFieldLength (short fieldNumber)
      //-------------------------------------------------------------------------
      {
         // Gives the fixed width of a numbered form field. Every number from 0 to 310 has a case,
         // and each of those widths is at least 1. Any other number, negative ones included, falls
         // to the default and gets 0. The widths of all 311 fields add up to 411, so changing any
         // one case changes that total.
         switch (fieldNumber)
         {
            // Fields 0 to 4 take 63 together. If fields are laid end to end, field 1 begins at 40,
            // field 2 at 48, and field 5 at 63.
            case 0: return 40; // Scanner Header
            case 1: return 8; // Lithocode
            case 2: return 6; // Unit ID
            case 3: return 5; // Census Tract
            case 4: return 4; // Report Date
            // Fields 5 to 10 are three pairs: a one-wide type followed by a five-wide crew member.
            // tGetFieldValue reads them from CrewMember1Type, CrewMember1 and so on in the same
            // order.
            case 5: return 1; // Crew Member1 Type
            case 6: return 5; // Crew Member1
            case 7: return 1; // Crew Member2 Type
            case 8: return 5; // Crew Member2
            case 9: return 1; // Crew Member3 Type
            case 10: return 5; // Crew Member3
            // Fields 11 to 13 follow the crew order of fields 5 to 10, reading CM1Reported,
            // CM2Reported and CM3Reported.
            case 11: return 1; // cm1 Reported
            case 12: return 1; // cm2 Reported
            case 13: return 1; // cm3 Reported
            case 14: return 1; // Response Outcome
            case 15: return 5; // Research Code
            // Fields 16 to 21 are all four wide, 24 in total. tGetFieldValue reads them in this
            // order: DispatchTime, EnrouteTime, ArriveSceneTime, DepartSceneTime, ArriveDestTime
            // and AvailableTime.
            case 16: return 4; // Disp Time
            case 17: return 4; // Arr at Pat Time
            case 18: return 4; // Arr at Scene Time
            case 19: return 4; // Left Scene Time
            case 20: return 4; // Arr at HCF Time
            case 21: return 4; // At HCF Time
            case 22: return 1; // IncidentLocation
            case 23: return 1; // Work Related
            case 24: return 1; // Incident Type
            case 25: return 1; // Mutual Aid
            case 26: return 1; // Round Trip
            // Age is two wide, so no more than two characters fit. Its units and approximate flag
            // follow in fields 28 and 29. From field 28 through field 187 every width is 1.
            case 27: return 2; // Age
            case 28: return 1; // Age Units
            case 29: return 1; // Age Approx
            case 30: return 1; // Sex
            case 31: return 1; // Ethnic Origin
            // Field 32 reads PrimSuspIllness. Fields 33 to 59 are 27 one-wide flags read from the
            // SecSusp properties.
            case 32: return 1; // Suspected Primary Expected
            case 33: return 1; // sec Abdominal Pain
            case 34: return 1; // sec air Obstruction
            case 35: return 1; // sec allergic
            case 36: return 1; // sec Behaviour
            case 37: return 1; // sec breathing Diff
            case 38: return 1; // sec cardiac Arrest
            case 39: return 1; // sec cardiac Symptoms
            case 40: return 1; // sec dehydration
            case 41: return 1; // sec diabetic
            case 42: return 1; // sec Dizziness
            case 43: return 1; // sec Drowning
            // This field reads SecSuspGIProblem.
            case 44: return 1; // Gi
            case 45: return 1; // sec hemorrhage
            case 46: return 1; // sec hyper
            case 47: return 1; // sec hypo
            case 48: return 1; // sec cons loss
            case 49: return 1; // sec Nausea
            case 50: return 1; // sec ob
            case 51: return 1; // sec pain
            case 52: return 1; // sec paralysis
            case 53: return 1; // sec poison
            case 54: return 1; // sec resp Arrest
            case 55: return 1; // sec sezures
            case 56: return 1; // sec shock
            case 57: return 1; // sec Stroke
            case 58: return 1; // sec Weakness
            case 59: return 1; // sec Other
            // Field 60 reads NoInjury and sits directly before the injury grid.
            case 60: return 1; // No Injury
            // Fields 61 to 168 form a 12 by 9 grid of 108 one-wide fields. There are twelve
            // regions from Head to Leg, and each repeats the same nine kinds in the same order. A
            // cell's number is 61 + 9 × region index + kind index. For example, Chest is region 4
            // and Fracture is kind 3, so 61 + 36 + 3 = 100. Keeping the nine kinds in this order
            // for every region keeps that sum valid for all later regions.
            case 61: return 1; // Head Amputation
            case 62: return 1; // Head Burn
            case 63: return 1; // Head BluntTrauma
            case 64: return 1; // Head Fracture
            case 65: return 1; // Head Pain
            case 66: return 1; // Head Paralysis
            case 67: return 1; // Head Penetrating Trauma
            case 68: return 1; // Head Soft Closed Trauma
            case 69: return 1; // Head Soft Open Trauma
            case 70: return 1; // Face Amputation
            case 71: return 1; // Face Burn
            case 72: return 1; // Face BluntTrauma
            case 73: return 1; // Face Fracture
            case 74: return 1; // Face Pain
            case 75: return 1; // Face Paralysis
            case 76: return 1; // Face Penetrating Trauma
            case 77: return 1; // Face Soft Closed Trauma
            case 78: return 1; // Face Soft Open Trauma
            case 79: return 1; // Eye Amputation
            case 80: return 1; // Eye Burn
            case 81: return 1; // Eye BluntTrauma
            case 82: return 1; // Eye Fracture
            case 83: return 1; // Eye Pain
            case 84: return 1; // Eye Paralysis
            case 85: return 1; // Eye Penetrating Trauma
            case 86: return 1; // Eye Soft Closed Trauma
            case 87: return 1; // Eye Soft Open Trauma
            case 88: return 1; // Neck Amputation
            case 89: return 1; // Neck Burn
            case 90: return 1; // Neck BluntTrauma
            case 91: return 1; // Neck Fracture
            case 92: return 1; // Neck Pain
            case 93: return 1; // Neck Paralysis
            case 94: return 1; // Neck Penetrating Trauma
            case 95: return 1; // Neck Soft Closed Trauma
            case 96: return 1; // Neck Soft Open Trauma
            case 97: return 1; // Chest Amputation
            case 98: return 1; // Chest Burn
            case 99: return 1; // Chest BluntTrauma
            case 100: return 1; // Chest Fracture
            case 101: return 1; // Chest Pain
            case 102: return 1; // Chest Paralysis
            case 103: return 1; // Chest Penetrating Trauma
            case 104: return 1; // Chest Soft Closed Trauma
            case 105: return 1; // Chest Soft Open Trauma
            case 106: return 1; // Back Amputation
            case 107: return 1; // Back Burn
            case 108: return 1; // Back BluntTrauma
            case 109: return 1; // Back Fracture
            case 110: return 1; // Back Pain
            case 111: return 1; // Back Paralysis
            case 112: return 1; // Back Penetrating Trauma
            case 113: return 1; // Back Soft Closed Trauma
            case 114: return 1; // Back Soft Open Trauma
            case 115: return 1; // Abdomen Amputation
            case 116: return 1; // Abdomen Burn
            case 117: return 1; // Abdomen BluntTrauma
            case 118: return 1; // Abdomen Fracture
            case 119: return 1; // Abdomen Pain
            case 120: return 1; // Abdomen Paralysis
            case 121: return 1; // Abdomen Penetrating Trauma
            case 122: return 1; // Abdomen Soft Closed Trauma
            case 123: return 1; // Abdomen Soft Open Trauma
            case 124: return 1; // Pelvis Amputation
            case 125: return 1; // Pelvis Burn
            case 126: return 1; // Pelvis BluntTrauma
            case 127: return 1; // Pelvis Fracture
            case 128: return 1; // Pelvis Pain
            case 129: return 1; // Pelvis Paralysis
            case 130: return 1; // Pelvis Penetrating Trauma
            case 131: return 1; // Pelvis Soft Closed Trauma
            case 132: return 1; // Pelvis Soft Open Trauma
            // This is region 8, since 133 = 61 + 9 × 8. In tGetFieldValue these rows read the
            // MatrixArm properties.
            case 133: return 1; // Upper Arm Amputation
            case 134: return 1; // Upper Arm Burn
            case 135: return 1; // Upper Arm BluntTrauma
            case 136: return 1; // Upper Arm Fracture
            case 137: return 1; // Upper Arm Pain
            case 138: return 1; // Upper Arm Paralysis
            case 139: return 1; // Upper Arm Penetrating Trauma
            case 140: return 1; // Upper Arm Soft Closed Trauma
            case 141: return 1; // Upper Arm Soft Open Trauma
            case 142: return 1; // Hand Amputation
            case 143: return 1; // Hand Burn
            case 144: return 1; // Hand BluntTrauma
            case 145: return 1; // Hand Fracture
            case 146: return 1; // Hand Pain
            case 147: return 1; // Hand Paralysis
            case 148: return 1; // Hand Penetrating Trauma
            case 149: return 1; // Hand Soft Closed Trauma
            case 150: return 1; // Hand Soft Open Trauma
            case 151: return 1; // Thigh Amputation
            case 152: return 1; // Thigh Burn
            case 153: return 1; // Thigh BluntTrauma
            case 154: return 1; // Thigh Fracture
            case 155: return 1; // Thigh Pain
            case 156: return 1; // Thigh Paralysis
            case 157: return 1; // Thigh Penetrating Trauma
            case 158: return 1; // Thigh Soft Closed Trauma
            case 159: return 1; // Thigh Soft Open Trauma
            case 160: return 1; // Leg Amputation
            case 161: return 1; // Leg Burn
            case 162: return 1; // Leg BluntTrauma
            case 163: return 1; // Leg Fracture
            case 164: return 1; // Leg Pain
            case 165: return 1; // Leg Paralysis
            case 166: return 1; // Leg Penetrating Trauma
            case 167: return 1; // Leg Soft Closed Trauma
            case 168: return 1; // Leg Soft Open Trauma
            // Fields 169 to 179 read the Situation properties.
            case 169: return 1; // Burns
            case 170: return 1; // Extrication
            case 171: return 1; // Fall
            case 172: return 1; // Flail Chest
            case 173: return 1; // Limb Paralysis
            case 174: return 1; // Death Same Vehicle
            case 175: return 1; // MV Ejection
            case 176: return 1; // MV Intrusion
            case 177: return 1; // Rollover
            case 178: return 1; // Vehicle Deformity
            case 179: return 1; // Steering Wheel Deformity
            case 180: return 1; // Assessed Trauma Score
            // Fields 181 to 186 read the Protection properties.
            case 181: return 1; // Seat Belt
            case 182: return 1; // Child Safety Seat
            case 183: return 1; // Air Bag
            case 184: return 1; // Helmet
            // Fields 185 and 186 read ProtectionUnknown and ProtectionNotAvailable, which close
            // the protection group.
            case 185: return 1; // Unknown
            case 186: return 1; // Not Available
            case 187: return 1; // Patient Location
            // After field 27, only the vitals are wider than 1. Systolic, Diastolic and Pulse are
            // three wide, and Respiration is two. Fields 188 to 194 take 14 in all.
            case 188: return 3; // Systolic
            case 189: return 3; // Diastolic
            // Field 190 reads DiastolicPalpable.
            case 190: return 1; // BP Palpable
            case 191: return 3; // Pulse
            case 192: return 1; // Pulse Irregular
            case 193: return 2; // Respiration
            case 194: return 1; // Resp Irregular
            case 195: return 1; // Glasgow Eyes
            case 196: return 1; // Glasgow Verbal
            case 197: return 1; // Glasgow Motor
            case 198: return 1; // Arrest to CPR
            case 199: return 1; // Arrest to Def
            case 200: return 1; // Arrest to ALS
            case 201: return 1; // Arrest Witnessed
            case 202: return 1; // Bystander CPR
            case 203: return 1; // Pulse Restored
            case 204: return 1; // L Pupil Constriction
            case 205: return 1; // L Pupil Response
            case 206: return 1; // R Pupil Constriction
            case 207: return 1; // R Pupil Response
            case 208: return 1; // No Contamination
            case 209: return 1; // CM1 Blood Contact
            case 210: return 1; // CM2 Blood Contact
            case 211: return 1; // CM3 Blood Contact
            case 212: return 1; // Report Filed
            case 213: return 1; // Comfort Care One Protocol
            case 214: return 1; // Order Revoked
            case 215: return 1; // EKG
            case 216: return 1; // PVCs
            case 217: return 1; // Reason No Vitals
            case 218: return 1; // Bls Abdom Thrust
            case 219: return 1; // Bls Back Blows
            case 220: return 1; // Bls ET Intubation
            case 221: return 1; // Bls EOA
            case 222: return 1; // Bls Manual
            case 223: return 1; // Bls Nasopharyngeal
            case 224: return 1; // Bls Oropharyngeal
            case 225: return 1; // Bls Pocket Mask
            case 226: return 1; // Bls Demand Valve
            case 227: return 1; // Bls BagValMask
            // Fields 228 and 229 read BlsOxygen1to9 and BlsOxygen10to15.
            case 228: return 1; // Bls Nasal Cannula
            case 229: return 1; // Bls Nrb Mask
            case 230: return 1; // Bls CSpineStabilize
            case 231: return 1; // Bls Immobilize
            case 232: return 1; // Bls CervicalCollar
            case 233: return 1; // Bls Long Board
            case 234: return 1; // Bls Short Board
            case 235: return 1; // Bls Extr Splint
            case 236: return 1; // Bls Splint Traction
            case 237: return 1; // Bls CPR
            case 238: return 1; // Bls Cold Pack
            case 239: return 1; // Bls Defib
            case 240: return 1; // Bls Delivery
            case 241: return 1; // Bls Extrication
            case 242: return 1; // Bls Irrigation
            case 243: return 1; // Bls Mast Splint
            case 244: return 1; // Bls Mast Shock
            case 245: return 1; // Bls Suctioning
            case 246: return 1; // Bls Would Management
            case 247: return 1; // Als Blood Draw
            case 248: return 1; // Als Cardiac Pacing
            case 249: return 1; // Als Defib Cardiovert
            case 250: return 1; // Als EKG
            case 251: return 1; // Als Cricothyrotomy
            case 252: return 1; // Als IV Central
            case 253: return 1; // Als IV Peripheral
            case 254: return 1; // Als IV Intraosseous
            case 255: return 1; // Als NeedleThoracostomy
            case 256: return 1; // Als NG Tube
            case 257: return 1; // IV Type - D5W
            case 258: return 1; // IV Type - Hetastarch
            case 259: return 1; // IV Type - Normal Saline
            case 260: return 1; // IV Type - Ringers Lactate
            case 261: return 1; // IV Type - Other
            case 262: return 1; // Medical Control - Phone
            case 263: return 1; // Medical Control - Phone - Unsuccessful
            case 264: return 1; // Medical Control - Cellular
            case 265: return 1; // Medical Control - Cellular - Unsuccessful
            case 266: return 1; // Medical Control - Radio
            case 267: return 1; // Medical Control - Radio - Unsuccessful
            case 268: return 1; // Contributing Factors - Alcohol
            case 269: return 1; // Contributing Factors - Substances
            case 270: return 1; // Contributing Factors - Delay in Detection
            case 271: return 1; // Contributing Factors - Hazmat
            case 272: return 1; // Contributing Factors - Self-Extrication
            case 273: return 1; // Contributing Factors - Other
            case 274: return 1; // Received By
            case 275: return 1; // Diverting Facility
            // Fields 276 to 310 are 35 one-wide medication fields. Field 310 is the highest number
            // with a case.
            case 276: return 1; // Med - (INTRODIA) acetaminophen 
            case 277: return 1; // Med - Activated Charcoal
            case 278: return 1; // Med - (ADENOSIN) Adenosine
            case 279: return 1; // Med - (PROVENTIL HFA) Albuterol inh
            case 280: return 1; // Med - (ROLAIDS) Antacid oral
            case 281: return 1; // Med - (BAYER ASPIRIN) aspirin 
            case 282: return 1; // Med - (A.T.ROPI) Atropine
            case 283: return 1; // Med - (BENADRYL) Benadryl
            case 284: return 1; // Med - (BRETYLIUM TOSYLATE) Bretylium
            case 285: return 1; // Med - (CaCl) Calcium
            case 286: return 1; // Med - (D 25W) D25W 
            case 287: return 1; // Med - (DEXTROSE 50W) D-50 
            case 288: return 1; // Med - (DIASTAT CC) Diazepam gel
            case 289: return 1; // Med - (TIAZAC) diltiazam
            case 290: return 1; // Med - (HYPERDOPA) dopamine
            case 291: return 1; // Med - (EPINEPHRINE) Epinephrine
            case 292: return 1; // Med - (ADRENAPEN) Epi Subq
            case 293: return 1; // Med - (GLUCAGON) glucagon 
            case 294: return 1; // Med - (REED MEDICINAL IPECAC SYRUP) Ipecac
            case 295: return 1; // Med - (LASIX) furosemide
            case 296: return 1; // Med - (XYLOCAINE) Lidocaine
            case 297: return 1; // Med - (VERSED) midazolam
            case 298: return 1; // Med - (MORPHINE) morphine 
            case 299: return 1; // Med - (NARCAN) Naloxone
            case 300: return 1; // Med - (NITRO) NTG 
            case 301: return 1; // Med - (GLUCOSE PASTE) Oral glucose
            case 302: return 1; // Med - (LUMINAL) Phenobarbital
            case 303: return 1; // Med - (OPHTHAINE) Proparacaine HCl
            case 304: return 1; // Med - (BICARBONATE PREHOSPITAL) Sod bicarb
            case 305: return 1; // Med - (MEDROL) methylPREDNISolone
            case 306: return 1; // Med - (BRETHINE) terbutaline 
            case 307: return 1; // Med - (THIAMINE HCI) thiamine 
            case 308: return 1; // Med - (VALIUM) diazepam
            case 309: return 1; // Med - (ISOPTIN) verapamil
            case 310: return 1; // Med - (OTHER MEDICATION) Other
            // No field in the table has width 0, so a 0 result by itself marks a number outside 0
            // to 310. Every short above 310 lands here too, without any exception being thrown.
            default: return 0;
         }
      }
      //-------------------------------------------------------------------------
      public string tGetFieldValue (short fieldNumber)
      //-------------------------------------------------------------------------
      {
         // Returns the current text of a field, using the same numbers as tFieldLength. A field
         // added to one switch needs the same number in the other, or widths and values fall out
         // of step. Inserting a number in the middle instead of appending after 310 would shift
         // every later case in both switches. The text is returned as the property holds it.
         // Nothing here pads it, cuts it, or compares its length with tFieldLength.
         switch (fieldNumber)
         {
            // Cases pair one to one with tFieldLength. For example, field 0 here is ScannerHeader,
            // which has width 40 there.
            case 0: return ScannerHeader;
            case 1: return Lithocode;
            case 2: return UnitID;
            case 3: return CensusTract;
            case 4: return ReportDate;
            case 5: return CrewMember1Type;
            case 6: return CrewMember1;
            case 7: return CrewMember2Type;
            case 8: return CrewMember2;
            case 9: return CrewMember3Type;
            case 10: return CrewMember3;
            case 11: return CM1Reported;
            case 12: return CM2Reported;
            case 13: return CM3Reported;
            case 14: return ResponseOutcome;
            case 15: return ResearchCode;
            case 16: return DispatchTime;
            // This is field 17. tFieldLength gives it width 4 and the label Arr at Pat Time.
            case 17: return EnrouteTime;
            case 18: return ArriveSceneTime;
            case 19: return DepartSceneTime;
            case 20: return ArriveDestTime;
            // This is field 21. tFieldLength gives it width 4 and the label At HCF Time.
            case 21: return AvailableTime;
            case 22: return IncidentLocation;
            case 23: return WorkRelated;
            case 24: return IncidentType;
            case 25: return MutualAid;
            case 26: return RoundTrip;
            case 27: return Age;
            case 28: return AgeUnits;
            case 29: return AgeApproximate;
            case 30: return Sex;
            case 31: return EthnicOrigin;
            case 32: return PrimSuspIllness;
            case 33: return SecSuspAbdominalPain;
            case 34: return SecSuspAirwayObstruction;
            case 35: return SecSuspAllergicReaction;
            case 36: return SecSuspBehaviorial;
            case 37: return SecSuspBreathingDifficulty;
            case 38: return SecSuspCardiacArrest;
            case 39: return SecSuspCardiacSymptoms;
            case 40: return SecSuspDehydration;
            case 41: return SecSuspDiabeticSymptoms;
            case 42: return SecSuspDizziness;
            case 43: return SecSuspDrowning;
            case 44: return SecSuspGIProblem;
            case 45: return SecSuspHemorrhage;
            case 46: return SecSuspHyperthermia;
            case 47: return SecSuspHypothermia;
            case 48: return SecSuspLossofConsciousness;
            case 49: return SecSuspNauseaVomiting;
            case 50: return SecSuspObGyn;
            case 51: return SecSuspPain;
            case 52: return SecSuspParalysis;
            case 53: return SecSuspPoisonOD;
            case 54: return SecSuspRespiratoryArrest;
            case 55: return SecSuspSeizure;
            case 56: return SecSuspShock;
            case 57: return SecSuspStrokeCva;
            case 58: return SecSuspWeakness;
            case 59: return SecSuspOther;
            case 60: return NoInjury;
            case 61: return MatrixHeadAmputate;
            case 62: return MatrixHeadBurn;
            case 63: return MatrixHeadBlunt;
            case 64: return MatrixHeadFracture;
            case 65: return MatrixHeadPain;
            case 66: return MatrixHeadParalysis;
            case 67: return MatrixHeadPenetrate;
            case 68: return MatrixHeadSoftClosed;
            case 69: return MatrixHeadSoftOpen;
            case 70: return MatrixFaceAmputate;
            case 71: return MatrixFaceBurn;
            case 72: return MatrixFaceBlunt;
            case 73: return MatrixFaceFracture;
            case 74: return MatrixFacePain;
            case 75: return MatrixFaceParalysis;
            case 76: return MatrixFacePenetrate;
            case 77: return MatrixFaceSoftClosed;
            case 78: return MatrixFaceSoftOpen;
            case 79: return MatrixEyeAmputate;
            case 80: return MatrixEyeBurn;
            case 81: return MatrixEyeBlunt;
            case 82: return MatrixEyeFracture;
            case 83: return MatrixEyePain;
            case 84: return MatrixEyeParalysis;
            case 85: return MatrixEyePenetrate;
            case 86: return MatrixEyeSoftClosed;
            case 87: return MatrixEyeSoftOpen;
            case 88: return MatrixNeckAmputate;
            case 89: return MatrixNeckBurn;
            case 90: return MatrixNeckBlunt;
            case 91: return MatrixNeckFracture;
            case 92: return MatrixNeckPain;
            case 93: return MatrixNeckParalysis;
            case 94: return MatrixNeckPenetrate;
            case 95: return MatrixNeckSoftClosed;
            case 96: return MatrixNeckSoftOpen;
            case 97: return MatrixChestAmputate;
            case 98: return MatrixChestBurn;
            case 99: return MatrixChestBlunt;
            case 100: return MatrixChestFracture;
            case 101: return MatrixChestPain;
            case 102: return MatrixChestParalysis;
            case 103: return MatrixChestPenetrate;
            case 104: return MatrixChestSoftClosed;
            case 105: return MatrixChestSoftOpen;
            case 106: return MatrixBackAmputate;
            case 107: return MatrixBackBurn;
            case 108: return MatrixBackBlunt;
            case 109: return MatrixBackFracture;
            case 110: return MatrixBackPain;
            case 111: return MatrixBackParalysis;
            case 112: return MatrixBackPenetrate;
            case 113: return MatrixBackSoftClosed;
            case 114: return MatrixBackSoftOpen;
            case 115: return MatrixAbdomenAmputate;
            case 116: return MatrixAbdomenBurn;
            case 117: return MatrixAbdomenBlunt;
            case 118: return MatrixAbdomenFracture;
            case 119: return MatrixAbdomenPain;
            case 120: return MatrixAbdomenParalysis;
            case 121: return MatrixAbdomenPenetrate;
            case 122: return MatrixAbdomenSoftClosed;
            case 123: return MatrixAbdomenSoftOpen;
            case 124: return MatrixPelvisAmputate;
            case 125: return MatrixPelvisBurn;
            case 126: return MatrixPelvisBlunt;
            case 127: return MatrixPelvisFracture;
            case 128: return MatrixPelvisPain;
            case 129: return MatrixPelvisParalysis;
            case 130: return MatrixPelvisPenetrate;
            case 131: return MatrixPelvisSoftClosed;
            case 132: return MatrixPelvisSoftOpen;
            case 133: return MatrixArmAmputate;
            case 134: return MatrixArmBurn;
            case 135: return MatrixArmBlunt;
            case 136: return MatrixArmFracture;
            case 137: return MatrixArmPain;
            case 138: return MatrixArmParalysis;
            case 139: return MatrixArmPenetrate;
            case 140: return MatrixArmSoftClosed;
            case 141: return MatrixArmSoftOpen;
            case 142: return MatrixHandAmputate;
            case 143: return MatrixHandBurn;
            case 144: return MatrixHandBlunt;
            case 145: return MatrixHandFracture;
            case 146: return MatrixHandPain;
            case 147: return MatrixHandParalysis;
            case 148: return MatrixHandPenetrate;
            case 149: return MatrixHandSoftClosed;
            case 150: return MatrixHandSoftOpen;
            case 151: return MatrixThighAmputate;
            case 152: return MatrixThighBurn;
            case 153: return MatrixThighBlunt;
            case 154: return MatrixThighFracture;
            case 155: return MatrixThighPain;
            case 156: return MatrixThighParalysis;
            case 157: return MatrixThighPenetrate;
            case 158: return MatrixThighSoftClosed;
            case 159: return MatrixThighSoftOpen;
            case 160: return MatrixLegAmputate;
            case 161: return MatrixLegBurn;
            case 162: return MatrixLegBlunt;
            case 163: return MatrixLegFracture;
            case 164: return MatrixLegPain;
            case 165: return MatrixLegParalysis;
            case 166: return MatrixLegPenetrate;
            case 167: return MatrixLegSoftClosed;
            case 168: return MatrixLegSoftOpen;
            case 169: return SituationBurns;
            case 170: return SituationExtrication;
            case 171: return SituationFall;
            case 172: return SituationFlailChest;
            case 173: return SituationLimbParalysis;
            case 174: return SituationDeathSameMV;
            case 175: return SituationMVEjection;
            case 176: return SituationMVIntrusion;
            case 177: return SituationRollover;
            case 178: return SituationDeformity;
            case 179: return SituationSteeringWheel;
            case 180: return AssessedTS;
            case 181: return ProtectionSafetyBelt;
            case 182: return ProtectionSafetySeat;
            case 183: return ProtectionAirBag;
            case 184: return ProtectionHelmet;
            case 185: return ProtectionUnknown;
            case 186: return ProtectionNotAvailable;
            case 187: return PatientLocation;
            case 188: return Systolic;
            case 189: return Diastolic;
            // tFieldLength labels field 190 BP Palpable and gives it width 1.
            case 190: return DiastolicPalpable;
            case 191: return Pulse;
            case 192: return PulseIrregular;
            case 193: return Respiration;
            case 194: return RespIrregular;
            case 195: return GlasgowEyes;
            case 196: return GlasgowVerbal;
            case 197: return GlasgowMotor;
            case 198: return CprArrestToCpr;
            case 199: return CprArrestToDef;
            case 200: return CprArrestToALS;
            case 201: return CprArrestWitnessed;
            case 202: return CprBystanderCpr;
            case 203: return CprPulseRestored;
            case 204: return PupilsLeftConstriction;
            case 205: return PupilsLeftResponse;
            case 206: return PupilsRightConstriction;
            case 207: return PupilsRightResponse;
            case 208: return MiscNoContactBlood;
            case 209: return MiscCM1ContactBlood;
            case 210: return MiscCM2ContactBlood;
            case 211: return MiscCM3ContactBlood;
            case 212: return MiscReportFiled;
            case 213: return MiscComfortOneProtocol;
            case 214: return MiscOrderRevoked;
            case 215: return EKG;
            case 216: return PVCs;
            case 217: return ReasonForNoVitals;
            case 218: return BlsAbdominalThrust;
            case 219: return BlsBackBlows;
            case 220: return BlsETIntubation;
            case 221: return BlsEOA;
            case 222: return BlsManual;
            case 223: return BlsNasopharyngeal;
            case 224: return BlsOropharyngeal;
            case 225: return BlsPocketMask;
            case 226: return BlsDemandValve;
            case 227: return BlsBagValveMask;
            // tFieldLength labels fields 228 and 229 Bls Nasal Cannula and Bls Nrb Mask.
            case 228: return BlsOxygen1to9;
            case 229: return BlsOxygen10to15;
            case 230: return BlsCSpineStabilize;
            case 231: return BlsCSpineImmobilize;
            case 232: return BlsCervicalCollar;
            case 233: return BlsBoardLong;
            case 234: return BlsBoardShort;
            case 235: return BlsSplintExtremity;
            case 236: return BlsSplintTraction;
            case 237: return BlsCpr;
            case 238: return BlsColdHotPack;
            case 239: return BlsDefibrillation;
            case 240: return BlsDelivery;
            case 241: return BlsExtrication;
            case 242: return BlsIrrigation;
            case 243: return BlsMastSplint;
            case 244: return BlsMastShock;
            case 245: return BlsSuctioning;
            case 246: return BlsWoundManagement;
            case 247: return AlsBloodDraw;
            case 248: return AlsCardiacPacing;
            case 249: return AlsDefibCardiovert;
            case 250: return AlsEKG;
            case 251: return AlsCricothyrotomy;
            case 252: return AlsIVCentral;
            case 253: return AlsIVPeripheral;
            case 254: return AlsIVIntraosseous;
            case 255: return AlsNeedleThoracostomy;
            case 256: return AlsNGTube;
            case 257: return IVTypeD5W;
            case 258: return IVTypeHetastarch;
            case 259: return IVTypeNormalSaline;
            case 260: return IVTypeRingersLact;
            case 261: return IVTypeOther;
            case 262: return MedCtrlTelephone;
            case 263: return MedCtrlTelephoneUnsuccessful;
            case 264: return MedCtrlCellular;
            case 265: return MedCtrlCellularUnsuccessful;
            case 266: return MedCtrlRadio;
            case 267: return MedCtrlRadioUnsuccessful;
            case 268: return ContribFactorsAlcohol;
            case 269: return ContribFactorsSubstances;
            case 270: return ContribFactorsDelayinDetection;
            case 271: return ContribFactorsHazMat;
            case 272: return ContribFactorsSelfExtrication;
            case 273: return ContribFactorsOther;
            case 274: return ReceivedBy;
            case 275: return DivertingFacility;
            case 276: return MedAcetaminophen;
            case 277: return MedActivatedCharcoal;
            case 278: return MedAdenosine;
            case 279: return MedAlbuterol;
            case 280: return MedAntacid;
            case 281: return MedAspirin;
            case 282: return MedAtropine;
            case 283: return MedBenedryl;
            case 284: return MedBretylium;
            case 285: return MedCalciumChloride;
            case 286: return MedD25;
            case 287: return MedD50;
            case 288: return MedDiazepamGel;
            case 289: return MedDiltiazem;
            case 290: return MedDopamine;
            case 291: return MedEpinephrine;
            case 292: return MedEpiSubcutaneous;
            case 293: return MedGlucagon;
            case 294: return MedIpecac;
            case 295: return MedLasix;
            case 296: return MedLidocaine;
            case 297: return MedMidazolam;
            case 298: return MedMorphine;
            case 299: return MedNaloxone;
            case 300: return MedNitroglycerine;
            case 301: return MedOralGlucose;
            case 302: return MedPhenobarbitol;
            case 303: return MedProparacaineHCl;
            case 304: return MedSodiumBicarb;
            case 305: return MedSolumedrol;
            case 306: return MedTerbutaline;
            case 307: return MedThiamine;
            case 308: return MedValium;
            case 309: return MedVerapamil;
            case 310: return MedOther;

            // Numbers outside 0 to 310, negative ones included, give string.Empty. These are the
            // same numbers for which tFieldLength gives 0.
            default: return string.Empty;
         }
      }
   }
}
