/*
 * Maps the named fields of a SNAP RI string to field numbers, and field numbers to start
 * positions, so a caller can find a field's place in the string from its name. tFieldByName turns
 * an exact name into a number from 0 to 310, or -1 for any other name. tFieldStartPosition turns a
 * number into its start position, or 0 for any number outside 0 to 310. The intended path is name
 * to number to position, for example "ReportDate" to 4 to 59. The two methods keep no fields and
 * change nothing, so they can be called in any order and as often as needed.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    
    
    /// <summary>This class is used to hold a template of the data needed to represent a SNAP RI in its string format.
    /// 
    /// </summary>	
    public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
    {

        /// <summary> tFieldByName: Returns a field number based off a string data field name</summary>
        /// <returns>
        /// A field number who's value corresponds to the fieldname parameter's data</returns>
        public short tFieldByName(string fieldName)
        {

            // The match compares the whole string exactly and is case-sensitive, so "lithocode" or
            // "Lithocode " with a trailing space matches no case and gets -1. A null name also
            // matches no case label and falls to the default. The numbers run from 0 to 310 with
            // no gaps or repeats, in the order the cases appear. Start positions in
            // tFieldStartPosition rise strictly in that same order, so a field's number also gives
            // its order within the string.
            switch (fieldName)
            {
                // Field 0 is given position 0 by tFieldStartPosition, and field 1 starts at 40.
                // That leaves 40 positions before the next field, the largest gap between any two
                // consecutive starts in the table.
                case ("ScannerHeader"):
                    {
                        // Keep this value matched to case 0 in tFieldStartPosition. Any number
                        // returned here that has no case there falls to that method's default of
                        // 0, and would then point at the start of the string.
                        return 0;  
                    }
                // Tracing "Lithocode": this case gives 1, tFieldStartPosition gives 40, and UnitID
                // starts at 48, so 8 positions lie between the two starts.
                case ("Lithocode"):
                    {
                        return 1;  
                    }
                // "UnitID" gives 2, which maps to position 48. CensusTract starts at 54, so the
                // gap is 6 positions.
                case ("UnitID"):
                    {
                        return 2;  
                    }
                // "CensusTract" gives 3, which maps to position 54. ReportDate starts at 59, so
                // the gap is 5 positions.
                case ("CensusTract"):
                    {
                        return 3;  
                    }
                // "ReportDate" gives 4, which maps to position 59. The first crew field starts at
                // 63, so the gap is 4 positions.
                case ("ReportDate"):
                    {
                        return 4;  
                    }
                // Fields 5 through 10 form three pairs, a type field followed by a member field,
                // for crew members 1, 2 and 3 in that order. For member k the type field is 3 + 2k
                // and the member field is 4 + 2k. For k = 2 that gives CrewMember2Type = 7 and
                // CrewMember2 = 8, matching the cases below.
                case ("CrewMember1Type"):
                    {
                        return 5;  
                    }
                // CrewMember1 maps to position 64, and CrewMember2Type starts at 69, a gap of 5
                // positions. Each type field, by contrast, has only 1 position before its member
                // field starts.
                case ("CrewMember1"):
                    {
                        return 6;  
                    }
                case ("CrewMember2Type"):
                    {
                        return 7;  
                    }
                // CrewMember2 maps to 70 and CrewMember3Type to 75, the same 5-position gap as the
                // first member. Each pair starts 6 positions after the previous pair: 63, 69, 75.
                case ("CrewMember2"):
                    {
                        return 8;  
                    }
                case ("CrewMember3Type"):
                    {
                        return 9;  
                    }
                // CrewMember3 maps to 76, the last crew field. CM1Reported starts at 81, keeping
                // the 5-position gap.
                case ("CrewMember3"):
                    {
                        return 10;  
                    }
                // CM1Reported, CM2Reported and CM3Reported are 11, 12 and 13, in the same member
                // 1, 2, 3 order as the crew pairs. They map to 81, 82 and 83, one position each.
                case ("CM1Reported"):
                    {
                        return 11;  
                    }
                case ("CM2Reported"):
                    {
                        return 12;  
                    }
                case ("CM3Reported"):
                    {
                        return 13;  
                    }
                // ResponseOutcome is 14 at position 84, a single position. ResearchCode follows as
                // 15 at 85, and the next start is 90, so ResearchCode has a gap of 5.
                case ("ResponseOutcome"):
                    {
                        return 14;  
                    }
                case ("ResearchCode"):
                    {
                        return 15;  
                    }
                // The six time fields, DispatchTime through AvailableTime, are numbers 16 to 21.
                // They start 4 apart at 90 + 4 × (n − 16). For example, ArriveSceneTime is 18,
                // giving 90 + 8 = 98.
                case ("DispatchTime"):
                    {
                        return 16;  
                    }
                case ("EnrouteTime"):
                    {
                        return 17;  
                    }
                case ("ArriveSceneTime"):
                    {
                        return 18;  
                    }
                case ("DepartSceneTime"):
                    {
                        return 19;  
                    }
                // ArriveDestTime is 20, and 90 + 4 × 4 = 106, which matches tFieldStartPosition's
                // case for 20.
                case ("ArriveDestTime"):
                    {
                        return 20;  
                    }
                // AvailableTime is the last time field at position 110. IncidentLocation starts at
                // 114, so AvailableTime also has a 4-position gap, like the other five times.
                case ("AvailableTime"):
                    {
                        return 21;  
                    }
                // IncidentLocation through RoundTrip are numbers 22 to 26, each one position wide,
                // at 114 to 118. Every start in this run equals the number plus 92.
                case ("IncidentLocation"):
                    {
                        return 22;  
                    }
                case ("WorkRelated"):
                    {
                        return 23;  
                    }
                case ("IncidentType"):
                    {
                        return 24;  
                    }
                case ("MutualAid"):
                    {
                        return 25;  
                    }
                case ("RoundTrip"):
                    {
                        return 26;  
                    }
                // Age is 27 at position 119, and AgeUnits starts at 121. Age therefore has 2
                // positions, the only gap wider than 1 between the times and Systolic.
                case ("Age"):
                    {
                        return 27;  
                    }
                // From AgeUnits at 28 up to Systolic at 188, each field sits exactly one position
                // after the previous one. The start is the number plus 93; for AgeUnits that is 28
                // + 93 = 121.
                case ("AgeUnits"):
                    {
                        return 28;  
                    }
                case ("AgeApproximate"):
                    {
                        return 29;  
                    }
                // Sex is 30, so its start is 30 + 93 = 123. EthnicOrigin is 31 at 124.
                case ("Sex"):
                    {
                        return 30;  
                    }
                case ("EthnicOrigin"):
                    {
                        return 31;  
                    }
                // PrimSuspIllness is 32 at 125. It is the single field just ahead of the run of
                // secondary entries.
                case ("PrimSuspIllness"):
                    {
                        return 32;  
                    }
                // The SecSusp names take numbers 33 to 59, which is 27 consecutive fields of one
                // position each, at 126 through 152. A name added inside this run would shift
                // every later number, and tFieldStartPosition would need the same shift.
                case ("SecSuspAbdominalPain"):
                    {
                        return 33;  
                    }
                case ("SecSuspAirwayObstruction"):
                    {
                        return 34;  
                    }
                case ("SecSuspAllergicReaction"):
                    {
                        return 35;  
                    }
                case ("SecSuspBehaviorial"):
                    {
                        return 36;  
                    }
                case ("SecSuspBreathingDifficulty"):
                    {
                        return 37;  
                    }
                case ("SecSuspCardiacArrest"):
                    {
                        return 38;  
                    }
                case ("SecSuspCardiacSymptoms"):
                    {
                        return 39;  
                    }
                case ("SecSuspDehydration"):
                    {
                        return 40;  
                    }
                case ("SecSuspDiabeticSymptoms"):
                    {
                        return 41;  
                    }
                case ("SecSuspDizziness"):
                    {
                        return 42;  
                    }
                case ("SecSuspDrowning"):
                    {
                        return 43;  
                    }
                case ("SecSuspGIProblem"):
                    {
                        return 44;  
                    }
                case ("SecSuspHemorrhage"):
                    {
                        return 45;  
                    }
                case ("SecSuspHyperthermia"):
                    {
                        return 46;  
                    }
                case ("SecSuspHypothermia"):
                    {
                        return 47;  
                    }
                // The name must match letter for letter, including the lowercase "of". For
                // example, "SecSuspLossOfConsciousness" matches no case and returns -1.
                case ("SecSuspLossofConsciousness"):
                    {
                        return 48;  
                    }
                case ("SecSuspNauseaVomiting"):
                    {
                        return 49;  
                    }
                case ("SecSuspObGyn"):
                    {
                        return 50;  
                    }
                case ("SecSuspPain"):
                    {
                        return 51;  
                    }
                case ("SecSuspParalysis"):
                    {
                        return 52;  
                    }
                case ("SecSuspPoisonOD"):
                    {
                        return 53;  
                    }
                case ("SecSuspRespiratoryArrest"):
                    {
                        return 54;  
                    }
                case ("SecSuspSeizure"):
                    {
                        return 55;  
                    }
                case ("SecSuspShock"):
                    {
                        return 56;  
                    }
                case ("SecSuspStrokeCva"):
                    {
                        return 57;  
                    }
                case ("SecSuspWeakness"):
                    {
                        return 58;  
                    }
                // SecSuspOther is 59, the last of the SecSusp run, at 59 + 93 = 152.
                case ("SecSuspOther"):
                    {
                        return 59;  
                    }
                // NoInjury is 60 at position 153. It sits directly before the injury matrix, which
                // begins at 61.
                case ("NoInjury"):
                    {
                        return 60;  
                    }
                // The Matrix names form a grid of 12 regions by 9 kinds, which is 108 fields,
                // numbered 61 to 168. The number is 61 + 9r + k. The region index r is Head 0,
                // Face 1, Eye 2, Neck 3, Chest 4, Back 5, Abdomen 6, Pelvis 7, Arm 8, Hand 9,
                // Thigh 10, Leg 11. The kind index k is Amputate 0, Burn 1, Blunt 2, Fracture 3,
                // Pain 4, Paralysis 5, Penetrate 6, SoftClosed 7, SoftOpen 8. For example,
                // MatrixChestFracture is 61 + 36 + 3 = 100.
                case ("MatrixHeadAmputate"):
                    {
                        return 61;  
                    }
                case ("MatrixHeadBurn"):
                    {
                        return 62;  
                    }
                case ("MatrixHeadBlunt"):
                    {
                        return 63;  
                    }
                case ("MatrixHeadFracture"):
                    {
                        return 64;  
                    }
                case ("MatrixHeadPain"):
                    {
                        return 65;  
                    }
                case ("MatrixHeadParalysis"):
                    {
                        return 66;  
                    }
                case ("MatrixHeadPenetrate"):
                    {
                        return 67;  
                    }
                case ("MatrixHeadSoftClosed"):
                    {
                        return 68;  
                    }
                // MatrixHeadSoftOpen closes the Head row at 61 + 8 = 69. Each region row ends with
                // SoftOpen at kind index 8.
                case ("MatrixHeadSoftOpen"):
                    {
                        return 69;  
                    }
                // The Face row starts at 61 + 9 × 1 = 70, and every later row starts 9 higher than
                // the one before it.
                case ("MatrixFaceAmputate"):
                    {
                        return 70;  
                    }
                case ("MatrixFaceBurn"):
                    {
                        return 71;  
                    }
                case ("MatrixFaceBlunt"):
                    {
                        return 72;  
                    }
                case ("MatrixFaceFracture"):
                    {
                        return 73;  
                    }
                case ("MatrixFacePain"):
                    {
                        return 74;  
                    }
                case ("MatrixFaceParalysis"):
                    {
                        return 75;  
                    }
                case ("MatrixFacePenetrate"):
                    {
                        return 76;  
                    }
                case ("MatrixFaceSoftClosed"):
                    {
                        return 77;  
                    }
                case ("MatrixFaceSoftOpen"):
                    {
                        return 78;  
                    }
                // The Eye row starts at 61 + 9 × 2 = 79. MatrixEyePain is 79 + 4 = 83.
                case ("MatrixEyeAmputate"):
                    {
                        return 79;  
                    }
                case ("MatrixEyeBurn"):
                    {
                        return 80;  
                    }
                case ("MatrixEyeBlunt"):
                    {
                        return 81;  
                    }
                case ("MatrixEyeFracture"):
                    {
                        return 82;  
                    }
                case ("MatrixEyePain"):
                    {
                        return 83;  
                    }
                case ("MatrixEyeParalysis"):
                    {
                        return 84;  
                    }
                case ("MatrixEyePenetrate"):
                    {
                        return 85;  
                    }
                case ("MatrixEyeSoftClosed"):
                    {
                        return 86;  
                    }
                case ("MatrixEyeSoftOpen"):
                    {
                        return 87;  
                    }
                // The Neck row starts at 61 + 9 × 3 = 88, so MatrixNeckSoftOpen is 88 + 8 = 96.
                case ("MatrixNeckAmputate"):
                    {
                        return 88;  
                    }
                case ("MatrixNeckBurn"):
                    {
                        return 89;  
                    }
                case ("MatrixNeckBlunt"):
                    {
                        return 90;  
                    }
                case ("MatrixNeckFracture"):
                    {
                        return 91;  
                    }
                case ("MatrixNeckPain"):
                    {
                        return 92;  
                    }
                case ("MatrixNeckParalysis"):
                    {
                        return 93;  
                    }
                case ("MatrixNeckPenetrate"):
                    {
                        return 94;  
                    }
                case ("MatrixNeckSoftClosed"):
                    {
                        return 95;  
                    }
                case ("MatrixNeckSoftOpen"):
                    {
                        return 96;  
                    }
                // The Chest row starts at 61 + 9 × 4 = 97. Its Fracture entry, 97 + 3 = 100, maps
                // to position 100 + 93 = 193 in tFieldStartPosition.
                case ("MatrixChestAmputate"):
                    {
                        return 97;  
                    }
                case ("MatrixChestBurn"):
                    {
                        return 98;  
                    }
                case ("MatrixChestBlunt"):
                    {
                        return 99;  
                    }
                case ("MatrixChestFracture"):
                    {
                        return 100;  
                    }
                case ("MatrixChestPain"):
                    {
                        return 101;  
                    }
                case ("MatrixChestParalysis"):
                    {
                        return 102;  
                    }
                case ("MatrixChestPenetrate"):
                    {
                        return 103;  
                    }
                case ("MatrixChestSoftClosed"):
                    {
                        return 104;  
                    }
                case ("MatrixChestSoftOpen"):
                    {
                        return 105;  
                    }
                // The Back row starts at 61 + 9 × 5 = 106, so MatrixBackParalysis is 106 + 5 =
                // 111.
                case ("MatrixBackAmputate"):
                    {
                        return 106;  
                    }
                case ("MatrixBackBurn"):
                    {
                        return 107;  
                    }
                case ("MatrixBackBlunt"):
                    {
                        return 108;  
                    }
                case ("MatrixBackFracture"):
                    {
                        return 109;  
                    }
                case ("MatrixBackPain"):
                    {
                        return 110;  
                    }
                case ("MatrixBackParalysis"):
                    {
                        return 111;  
                    }
                case ("MatrixBackPenetrate"):
                    {
                        return 112;  
                    }
                case ("MatrixBackSoftClosed"):
                    {
                        return 113;  
                    }
                case ("MatrixBackSoftOpen"):
                    {
                        return 114;  
                    }
                // The Abdomen row starts at 61 + 9 × 6 = 115.
                case ("MatrixAbdomenAmputate"):
                    {
                        return 115;  
                    }
                case ("MatrixAbdomenBurn"):
                    {
                        return 116;  
                    }
                case ("MatrixAbdomenBlunt"):
                    {
                        return 117;  
                    }
                case ("MatrixAbdomenFracture"):
                    {
                        return 118;  
                    }
                case ("MatrixAbdomenPain"):
                    {
                        return 119;  
                    }
                case ("MatrixAbdomenParalysis"):
                    {
                        return 120;  
                    }
                case ("MatrixAbdomenPenetrate"):
                    {
                        return 121;  
                    }
                case ("MatrixAbdomenSoftClosed"):
                    {
                        return 122;  
                    }
                case ("MatrixAbdomenSoftOpen"):
                    {
                        return 123;  
                    }
                // The Pelvis row starts at 61 + 9 × 7 = 124. MatrixPelvisPenetrate is 124 + 6 =
                // 130.
                case ("MatrixPelvisAmputate"):
                    {
                        return 124;  
                    }
                case ("MatrixPelvisBurn"):
                    {
                        return 125;  
                    }
                case ("MatrixPelvisBlunt"):
                    {
                        return 126;  
                    }
                case ("MatrixPelvisFracture"):
                    {
                        return 127;  
                    }
                case ("MatrixPelvisPain"):
                    {
                        return 128;  
                    }
                case ("MatrixPelvisParalysis"):
                    {
                        return 129;  
                    }
                case ("MatrixPelvisPenetrate"):
                    {
                        return 130;  
                    }
                case ("MatrixPelvisSoftClosed"):
                    {
                        return 131;  
                    }
                case ("MatrixPelvisSoftOpen"):
                    {
                        return 132;  
                    }
                // The Arm row starts at 61 + 9 × 8 = 133.
                case ("MatrixArmAmputate"):
                    {
                        return 133;  
                    }
                case ("MatrixArmBurn"):
                    {
                        return 134;  
                    }
                case ("MatrixArmBlunt"):
                    {
                        return 135;  
                    }
                case ("MatrixArmFracture"):
                    {
                        return 136;  
                    }
                case ("MatrixArmPain"):
                    {
                        return 137;  
                    }
                case ("MatrixArmParalysis"):
                    {
                        return 138;  
                    }
                case ("MatrixArmPenetrate"):
                    {
                        return 139;  
                    }
                case ("MatrixArmSoftClosed"):
                    {
                        return 140;  
                    }
                case ("MatrixArmSoftOpen"):
                    {
                        return 141;  
                    }
                // The Hand row starts at 61 + 9 × 9 = 142, so MatrixHandSoftClosed is 142 + 7 =
                // 149.
                case ("MatrixHandAmputate"):
                    {
                        return 142;  
                    }
                case ("MatrixHandBurn"):
                    {
                        return 143;  
                    }
                case ("MatrixHandBlunt"):
                    {
                        return 144;  
                    }
                case ("MatrixHandFracture"):
                    {
                        return 145;  
                    }
                case ("MatrixHandPain"):
                    {
                        return 146;  
                    }
                case ("MatrixHandParalysis"):
                    {
                        return 147;  
                    }
                case ("MatrixHandPenetrate"):
                    {
                        return 148;  
                    }
                case ("MatrixHandSoftClosed"):
                    {
                        return 149;  
                    }
                case ("MatrixHandSoftOpen"):
                    {
                        return 150;  
                    }
                // The Thigh row starts at 61 + 9 × 10 = 151.
                case ("MatrixThighAmputate"):
                    {
                        return 151;  
                    }
                case ("MatrixThighBurn"):
                    {
                        return 152;  
                    }
                case ("MatrixThighBlunt"):
                    {
                        return 153;  
                    }
                case ("MatrixThighFracture"):
                    {
                        return 154;  
                    }
                case ("MatrixThighPain"):
                    {
                        return 155;  
                    }
                case ("MatrixThighParalysis"):
                    {
                        return 156;  
                    }
                case ("MatrixThighPenetrate"):
                    {
                        return 157;  
                    }
                case ("MatrixThighSoftClosed"):
                    {
                        return 158;  
                    }
                case ("MatrixThighSoftOpen"):
                    {
                        return 159;  
                    }
                // The Leg row is the last, starting at 61 + 9 × 11 = 160. Its SoftOpen entry, 160
                // + 8 = 168, is the highest matrix number.
                case ("MatrixLegAmputate"):
                    {
                        return 160;  
                    }
                case ("MatrixLegBurn"):
                    {
                        return 161;  
                    }
                case ("MatrixLegBlunt"):
                    {
                        return 162;  
                    }
                case ("MatrixLegFracture"):
                    {
                        return 163;  
                    }
                case ("MatrixLegPain"):
                    {
                        return 164;  
                    }
                case ("MatrixLegParalysis"):
                    {
                        return 165;  
                    }
                case ("MatrixLegPenetrate"):
                    {
                        return 166;  
                    }
                case ("MatrixLegSoftClosed"):
                    {
                        return 167;  
                    }
                case ("MatrixLegSoftOpen"):
                    {
                        return 168;  
                    }
                // The Situation names are 169 to 179, which is 11 fields of one position each at
                // 262 through 272. Each start is still the number plus 93.
                case ("SituationBurns"):
                    {
                        return 169;  
                    }
                case ("SituationExtrication"):
                    {
                        return 170;  
                    }
                case ("SituationFall"):
                    {
                        return 171;  
                    }
                case ("SituationFlailChest"):
                    {
                        return 172;  
                    }
                case ("SituationLimbParalysis"):
                    {
                        return 173;  
                    }
                case ("SituationDeathSameMV"):
                    {
                        return 174;  
                    }
                case ("SituationMVEjection"):
                    {
                        return 175;  
                    }
                case ("SituationMVIntrusion"):
                    {
                        return 176;  
                    }
                case ("SituationRollover"):
                    {
                        return 177;  
                    }
                case ("SituationDeformity"):
                    {
                        return 178;  
                    }
                case ("SituationSteeringWheel"):
                    {
                        return 179;  
                    }
                // AssessedTS is 180 at 273. It stands alone between the Situation and Protection
                // runs.
                case ("AssessedTS"):
                    {
                        return 180;  
                    }
                // The Protection names are 181 to 186, six single-position fields at 274 through
                // 279.
                case ("ProtectionSafetyBelt"):
                    {
                        return 181;  
                    }
                case ("ProtectionSafetySeat"):
                    {
                        return 182;  
                    }
                case ("ProtectionAirBag"):
                    {
                        return 183;  
                    }
                case ("ProtectionHelmet"):
                    {
                        return 184;  
                    }
                case ("ProtectionUnknown"):
                    {
                        return 185;  
                    }
                case ("ProtectionNotAvailable"):
                    {
                        return 186;  
                    }
                // PatientLocation is 187 at 280. It is the last single-position field before the
                // vital-sign fields, where the gaps widen.
                case ("PatientLocation"):
                    {
                        return 187;  
                    }
                // Systolic is 188 at 281, the last field whose start is number + 93. Diastolic
                // starts at 284, so Systolic has a 3-position gap.
                case ("Systolic"):
                    {
                        return 188;  
                    }
                // Diastolic is 189 at 284, and the next start is 287, also a 3-position gap.
                case ("Diastolic"):
                    {
                        return 189;  
                    }
                // DiastolicPalpable is 190 at 287 and has one position before Pulse.
                case ("DiastolicPalpable"):
                    {
                        return 190;  
                    }
                // Pulse is 191 at 288. PulseIrregular starts at 291, so Pulse has 3 positions.
                case ("Pulse"):
                    {
                        return 191;  
                    }
                // PulseIrregular is 192 at 291, with a single position.
                case ("PulseIrregular"):
                    {
                        return 192;  
                    }
                // Respiration is 193 at 292. RespIrregular starts at 294, so Respiration has 2
                // positions.
                case ("Respiration"):
                    {
                        return 193;  
                    }
                // RespIrregular is 194 at 294. From here through 310, every start is the number
                // plus 100.
                case ("RespIrregular"):
                    {
                        return 194;  
                    }
                // GlasgowEyes, GlasgowVerbal and GlasgowMotor are 195, 196 and 197, at positions
                // 295, 296 and 297.
                case ("GlasgowEyes"):
                    {
                        return 195;  
                    }
                case ("GlasgowVerbal"):
                    {
                        return 196;  
                    }
                case ("GlasgowMotor"):
                    {
                        return 197;  
                    }
                // The Cpr names are 198 to 203, six single-position fields at 298 through 303.
                case ("CprArrestToCpr"):
                    {
                        return 198;  
                    }
                case ("CprArrestToDef"):
                    {
                        return 199;  
                    }
                case ("CprArrestToALS"):
                    {
                        return 200;  
                    }
                case ("CprArrestWitnessed"):
                    {
                        return 201;  
                    }
                case ("CprBystanderCpr"):
                    {
                        return 202;  
                    }
                case ("CprPulseRestored"):
                    {
                        return 203;  
                    }
                // The Pupils names are 204 to 207. The left side comes first, then the right, and
                // Constriction precedes Response on each side. They sit at 304 through 307.
                case ("PupilsLeftConstriction"):
                    {
                        return 204;  
                    }
                case ("PupilsLeftResponse"):
                    {
                        return 205;  
                    }
                case ("PupilsRightConstriction"):
                    {
                        return 206;  
                    }
                case ("PupilsRightResponse"):
                    {
                        return 207;  
                    }
                // The Misc names are 208 to 214, at 308 through 314. MiscCM1ContactBlood,
                // MiscCM2ContactBlood and MiscCM3ContactBlood are 209, 210 and 211, in the same
                // member order as the CM1Reported group.
                case ("MiscNoContactBlood"):
                    {
                        return 208;  
                    }
                case ("MiscCM1ContactBlood"):
                    {
                        return 209;  
                    }
                case ("MiscCM2ContactBlood"):
                    {
                        return 210;  
                    }
                case ("MiscCM3ContactBlood"):
                    {
                        return 211;  
                    }
                case ("MiscReportFiled"):
                    {
                        return 212;  
                    }
                case ("MiscComfortOneProtocol"):
                    {
                        return 213;  
                    }
                case ("MiscOrderRevoked"):
                    {
                        return 214;  
                    }
                // EKG is 215 at 315. It is a different field from AlsEKG, which is 250 at 350.
                // Case matters here too, so "Ekg" returns -1.
                case ("EKG"):
                    {
                        return 215;  
                    }
                // PVCs is 216 at 316, and ReasonForNoVitals follows as 217 at 317.
                case ("PVCs"):
                    {
                        return 216;  
                    }
                case ("ReasonForNoVitals"):
                    {
                        return 217;  
                    }
                // The Bls names run from 218 to 246, which is 29 consecutive fields at 318 through
                // 346.
                case ("BlsAbdominalThrust"):
                    {
                        return 218;  
                    }
                case ("BlsBackBlows"):
                    {
                        return 219;  
                    }
                case ("BlsETIntubation"):
                    {
                        return 220;  
                    }
                case ("BlsEOA"):
                    {
                        return 221;  
                    }
                case ("BlsManual"):
                    {
                        return 222;  
                    }
                case ("BlsNasopharyngeal"):
                    {
                        return 223;  
                    }
                case ("BlsOropharyngeal"):
                    {
                        return 224;  
                    }
                case ("BlsPocketMask"):
                    {
                        return 225;  
                    }
                case ("BlsDemandValve"):
                    {
                        return 226;  
                    }
                case ("BlsBagValveMask"):
                    {
                        return 227;  
                    }
                // BlsOxygen1to9 and BlsOxygen10to15 are separate fields, 228 at 328 and 229 at
                // 329. The digits are part of the exact name to match.
                case ("BlsOxygen1to9"):
                    {
                        return 228;  
                    }
                case ("BlsOxygen10to15"):
                    {
                        return 229;  
                    }
                case ("BlsCSpineStabilize"):
                    {
                        return 230;  
                    }
                case ("BlsCSpineImmobilize"):
                    {
                        return 231;  
                    }
                case ("BlsCervicalCollar"):
                    {
                        return 232;  
                    }
                case ("BlsBoardLong"):
                    {
                        return 233;  
                    }
                case ("BlsBoardShort"):
                    {
                        return 234;  
                    }
                case ("BlsSplintExtremity"):
                    {
                        return 235;  
                    }
                case ("BlsSplintTraction"):
                    {
                        return 236;  
                    }
                // BlsCpr is 237 at 337. It is a different field from the Cpr group at 198 to 203.
                case ("BlsCpr"):
                    {
                        return 237;  
                    }
                case ("BlsColdHotPack"):
                    {
                        return 238;  
                    }
                case ("BlsDefibrillation"):
                    {
                        return 239;  
                    }
                case ("BlsDelivery"):
                    {
                        return 240;  
                    }
                case ("BlsExtrication"):
                    {
                        return 241;  
                    }
                case ("BlsIrrigation"):
                    {
                        return 242;  
                    }
                case ("BlsMastSplint"):
                    {
                        return 243;  
                    }
                case ("BlsMastShock"):
                    {
                        return 244;  
                    }
                case ("BlsSuctioning"):
                    {
                        return 245;  
                    }
                case ("BlsWoundManagement"):
                    {
                        return 246;  
                    }
                // The Als names are 247 to 256, ten fields at 347 through 356.
                case ("AlsBloodDraw"):
                    {
                        return 247;  
                    }
                case ("AlsCardiacPacing"):
                    {
                        return 248;  
                    }
                case ("AlsDefibCardiovert"):
                    {
                        return 249;  
                    }
                case ("AlsEKG"):
                    {
                        return 250;  
                    }
                case ("AlsCricothyrotomy"):
                    {
                        return 251;  
                    }
                case ("AlsIVCentral"):
                    {
                        return 252;  
                    }
                case ("AlsIVPeripheral"):
                    {
                        return 253;  
                    }
                case ("AlsIVIntraosseous"):
                    {
                        return 254;  
                    }
                case ("AlsNeedleThoracostomy"):
                    {
                        return 255;  
                    }
                case ("AlsNGTube"):
                    {
                        return 256;  
                    }
                // The IVType names are 257 to 261, five fields at 357 through 361, ending with
                // IVTypeOther.
                case ("IVTypeD5W"):
                    {
                        return 257;  
                    }
                case ("IVTypeHetastarch"):
                    {
                        return 258;  
                    }
                case ("IVTypeNormalSaline"):
                    {
                        return 259;  
                    }
                case ("IVTypeRingersLact"):
                    {
                        return 260;  
                    }
                case ("IVTypeOther"):
                    {
                        return 261;  
                    }
                // The MedCtrl names come in pairs: a channel, then its Unsuccessful variant. With
                // channel index c set to Telephone 0, Cellular 1 and Radio 2, the pair is 262 + 2c
                // and 263 + 2c. For Radio that gives 266 and 267.
                case ("MedCtrlTelephone"):
                    {
                        return 262;  
                    }
                case ("MedCtrlTelephoneUnsuccessful"):
                    {
                        return 263;  
                    }
                case ("MedCtrlCellular"):
                    {
                        return 264;  
                    }
                case ("MedCtrlCellularUnsuccessful"):
                    {
                        return 265;  
                    }
                case ("MedCtrlRadio"):
                    {
                        return 266;  
                    }
                case ("MedCtrlRadioUnsuccessful"):
                    {
                        return 267;  
                    }
                // The ContribFactors names are 268 to 273, at 368 through 373.
                case ("ContribFactorsAlcohol"):
                    {
                        return 268;  
                    }
                case ("ContribFactorsSubstances"):
                    {
                        return 269;  
                    }
                case ("ContribFactorsDelayinDetection"):
                    {
                        return 270;  
                    }
                case ("ContribFactorsHazMat"):
                    {
                        return 271;  
                    }
                case ("ContribFactorsSelfExtrication"):
                    {
                        return 272;  
                    }
                case ("ContribFactorsOther"):
                    {
                        return 273;  
                    }
                // ReceivedBy is 274 at 374, and DivertingFacility is 275 at 375. Each has a single
                // position.
                case ("ReceivedBy"):
                    {
                        return 274;  
                    }
                case ("DivertingFacility"):
                    {
                        return 275;  
                    }
                // The Med names are 276 to 310, which is 35 consecutive fields at 376 through 410.
                // A new medication name placed inside the run would renumber every later one.
                case ("MedAcetaminophen"):
                    {
                        return 276;  
                    }
                case ("MedActivatedCharcoal"):
                    {
                        return 277;  
                    }
                case ("MedAdenosine"):
                    {
                        return 278;  
                    }
                case ("MedAlbuterol"):
                    {
                        return 279;  
                    }
                case ("MedAntacid"):
                    {
                        return 280;  
                    }
                case ("MedAspirin"):
                    {
                        return 281;  
                    }
                case ("MedAtropine"):
                    {
                        return 282;  
                    }
                case ("MedBenedryl"):
                    {
                        return 283;  
                    }
                case ("MedBretylium"):
                    {
                        return 284;  
                    }
                case ("MedCalciumChloride"):
                    {
                        return 285;  
                    }
                case ("MedD25"):
                    {
                        return 286;  
                    }
                case ("MedD50"):
                    {
                        return 287;  
                    }
                case ("MedDiazepamGel"):
                    {
                        return 288;  
                    }
                case ("MedDiltiazem"):
                    {
                        return 289;  
                    }
                case ("MedDopamine"):
                    {
                        return 290;  
                    }
                case ("MedEpinephrine"):
                    {
                        return 291;  
                    }
                case ("MedEpiSubcutaneous"):
                    {
                        return 292;  
                    }
                case ("MedGlucagon"):
                    {
                        return 293;  
                    }
                case ("MedIpecac"):
                    {
                        return 294;  
                    }
                case ("MedLasix"):
                    {
                        return 295;  
                    }
                case ("MedLidocaine"):
                    {
                        return 296;  
                    }
                case ("MedMidazolam"):
                    {
                        return 297;  
                    }
                case ("MedMorphine"):
                    {
                        return 298;  
                    }
                case ("MedNaloxone"):
                    {
                        return 299;  
                    }
                case ("MedNitroglycerine"):
                    {
                        return 300;  
                    }
                case ("MedOralGlucose"):
                    {
                        return 301;  
                    }
                case ("MedPhenobarbitol"):
                    {
                        return 302;  
                    }
                case ("MedProparacaineHCl"):
                    {
                        return 303;  
                    }
                case ("MedSodiumBicarb"):
                    {
                        return 304;  
                    }
                case ("MedSolumedrol"):
                    {
                        return 305;  
                    }
                case ("MedTerbutaline"):
                    {
                        return 306;  
                    }
                case ("MedThiamine"):
                    {
                        return 307;  
                    }
                case ("MedValium"):
                    {
                        return 308;  
                    }
                case ("MedVerapamil"):
                    {
                        return 309;  
                    }
                // MedOther is 310, the highest number this method returns, and it maps to position
                // 410.
                case ("MedOther"):
                    {
                        return 310;  
                    }
                // Any name not listed, including null, gets -1. tFieldStartPosition has no case
                // for -1 and returns 0, the same position as field 0. A caller that chains the two
                // methods must test for -1 before asking for a position.
                default:
                    {
                        return -1;  
                    }

            }  //end switch
        }  //end function

        /// <summary> tFieldStartPosition: Returns a field start position on a certain field in the data structure</summary>
        /// <returns>
        /// A field start position who's value corresponds to the fieldNumber parameter's data index</returns>
        public short tFieldStartPosition(short fieldNumber)
        {

            // The switch accepts any short value, but only 0 to 310 have cases. The mapping works
            // in runs. Field 0 is at 0, and fields 1 to 4 are at 40, 48, 54 and 59. The crew
            // fields sit from 63 to 76. Fields 11 to 15 are at n + 70, and fields 16 to 21 at 90 +
            // 4(n − 16). Fields 22 to 27 are at n + 92, fields 28 to 188 at n + 93, fields 189 to
            // 194 vary, and fields 195 to 310 are at n + 100.
            switch (fieldNumber)
            {
                // Field 0 starts at 0. The default also returns 0, so a result of 0 alone does not
                // show that the number was valid.
                case (0):
                    {
                        return 0;  
                    }
                // Field 1 starts at 40, so field 0 spans the 40 positions from 0 to 39 before it.
                case (1):
                    {
                        return 40;  
                    }
                // Field 2 starts at 48, which is 8 after field 1. Field 3 at 54 is 6 further on.
                case (2):
                    {
                        return 48;  
                    }
                case (3):
                    {
                        return 54;  
                    }
                // Field 4 starts at 59, and the crew fields begin at 63, leaving 4 positions.
                case (4):
                    {
                        return 59;  
                    }
                // The crew pairs start at 63 + 6(k − 1) for the type field and 64 + 6(k − 1) for
                // the member field. For k = 3 that gives 75 and 76, matching cases 9 and 10.
                case (5):
                    {
                        return 63;  
                    }
                case (6):
                    {
                        return 64;  
                    }
                case (7):
                    {
                        return 69;  
                    }
                case (8):
                    {
                        return 70;  
                    }
                case (9):
                    {
                        return 75;  
                    }
                case (10):
                    {
                        return 76;  
                    }
                // Fields 11 to 15 are each one position wide at n + 70. For example, field 13 is
                // at 83.
                case (11):
                    {
                        return 81;  
                    }
                case (12):
                    {
                        return 82;  
                    }
                case (13):
                    {
                        return 83;  
                    }
                case (14):
                    {
                        return 84;  
                    }
                case (15):
                    {
                        return 85;  
                    }
                // The time fields 16 to 21 start 4 apart. For example, field 19 gives 90 + 4 × 3 =
                // 102.
                case (16):
                    {
                        return 90;  
                    }
                case (17):
                    {
                        return 94;  
                    }
                case (18):
                    {
                        return 98;  
                    }
                case (19):
                    {
                        return 102;  
                    }
                case (20):
                    {
                        return 106;  
                    }
                case (21):
                    {
                        return 110;  
                    }
                case (22):
                    {
                        // Fields 22 to 27 are at n + 92. Field 27 starts at 119, and field 28
                        // jumps to 121, leaving 2 positions for field 27.
                        return 114;  
                    }
                case (23):
                    {
                        return 115;  
                    }
                case (24):
                    {
                        return 116;  
                    }
                case (25):
                    {
                        return 117;  
                    }
                case (26):
                    {
                        return 118;  
                    }
                case (27):
                    {
                        return 119;  
                    }
                case (28):
                    {
                        // From field 28 to field 188 each start is n + 93, one position apart. For
                        // example, field 100 gives 193.
                        return 121;  
                    }
                case (29):
                    {
                        return 122;  
                    }
                case (30):
                    {
                        return 123;  
                    }
                case (31):
                    {
                        return 124;  
                    }
                case (32):
                    {
                        return 125;  
                    }
                case (33):
                    {
                        // Field 33 starts at 126, the first of the 27 fields from 33 to 59 that
                        // end at 152.
                        return 126;  
                    }
                case (34):
                    {
                        return 127;  
                    }
                case (35):
                    {
                        return 128;  
                    }
                case (36):
                    {
                        return 129;  
                    }
                case (37):
                    {
                        return 130;  
                    }
                case (38):
                    {
                        return 131;  
                    }
                case (39):
                    {
                        return 132;  
                    }
                case (40):
                    {
                        return 133;  
                    }
                case (41):
                    {
                        return 134;  
                    }
                case (42):
                    {
                        return 135;  
                    }
                case (43):
                    {
                        return 136;  
                    }
                case (44):
                    {
                        return 137;  
                    }
                case (45):
                    {
                        return 138;  
                    }
                case (46):
                    {
                        return 139;  
                    }
                case (47):
                    {
                        return 140;  
                    }
                case (48):
                    {
                        return 141;  
                    }
                case (49):
                    {
                        return 142;  
                    }
                case (50):
                    {
                        return 143;  
                    }
                case (51):
                    {
                        return 144;  
                    }
                case (52):
                    {
                        return 145;  
                    }
                case (53):
                    {
                        return 146;  
                    }
                case (54):
                    {
                        return 147;  
                    }
                case (55):
                    {
                        return 148;  
                    }
                case (56):
                    {
                        return 149;  
                    }
                case (57):
                    {
                        return 150;  
                    }
                case (58):
                    {
                        return 151;  
                    }
                case (59):
                    {
                        return 152;  
                    }
                case (60):
                    {
                        // Field 60 is at 153, one position before the matrix run begins.
                        return 153;  
                    }
                case (61):
                    {
                        // Matrix field 61 starts at 154. A region row r and kind k start at 154 +
                        // 9r + k. Chest Fracture, with r = 4 and k = 3, lands at 154 + 36 + 3 =
                        // 193, the same value as case 100.
                        return 154;  
                    }
                case (62):
                    {
                        return 155;  
                    }
                case (63):
                    {
                        return 156;  
                    }
                case (64):
                    {
                        return 157;  
                    }
                case (65):
                    {
                        return 158;  
                    }
                case (66):
                    {
                        return 159;  
                    }
                case (67):
                    {
                        return 160;  
                    }
                case (68):
                    {
                        return 161;  
                    }
                case (69):
                    {
                        return 162;  
                    }
                case (70):
                    {
                        // Field 70, the first of the Face row, starts at 163, which is 154 + 9.
                        return 163;  
                    }
                case (71):
                    {
                        return 164;  
                    }
                case (72):
                    {
                        return 165;  
                    }
                case (73):
                    {
                        return 166;  
                    }
                case (74):
                    {
                        return 167;  
                    }
                case (75):
                    {
                        return 168;  
                    }
                case (76):
                    {
                        return 169;  
                    }
                case (77):
                    {
                        return 170;  
                    }
                case (78):
                    {
                        return 171;  
                    }
                case (79):
                    {
                        return 172;  
                    }
                case (80):
                    {
                        return 173;  
                    }
                case (81):
                    {
                        return 174;  
                    }
                case (82):
                    {
                        return 175;  
                    }
                case (83):
                    {
                        return 176;  
                    }
                case (84):
                    {
                        return 177;  
                    }
                case (85):
                    {
                        return 178;  
                    }
                case (86):
                    {
                        return 179;  
                    }
                case (87):
                    {
                        return 180;  
                    }
                case (88):
                    {
                        return 181;  
                    }
                case (89):
                    {
                        return 182;  
                    }
                case (90):
                    {
                        return 183;  
                    }
                case (91):
                    {
                        return 184;  
                    }
                case (92):
                    {
                        return 185;  
                    }
                case (93):
                    {
                        return 186;  
                    }
                case (94):
                    {
                        return 187;  
                    }
                case (95):
                    {
                        return 188;  
                    }
                case (96):
                    {
                        return 189;  
                    }
                case (97):
                    {
                        // Field 97, the first of the Chest row, starts at 190, which is 154 + 9 ×
                        // 4.
                        return 190;  
                    }
                case (98):
                    {
                        return 191;  
                    }
                case (99):
                    {
                        return 192;  
                    }
                case (100):
                    {
                        return 193;  
                    }
                case (101):
                    {
                        return 194;  
                    }
                case (102):
                    {
                        return 195;  
                    }
                case (103):
                    {
                        return 196;  
                    }
                case (104):
                    {
                        return 197;  
                    }
                case (105):
                    {
                        return 198;  
                    }
                case (106):
                    {
                        return 199;  
                    }
                case (107):
                    {
                        return 200;  
                    }
                case (108):
                    {
                        return 201;  
                    }
                case (109):
                    {
                        return 202;  
                    }
                case (110):
                    {
                        return 203;  
                    }
                case (111):
                    {
                        return 204;  
                    }
                case (112):
                    {
                        return 205;  
                    }
                case (113):
                    {
                        return 206;  
                    }
                case (114):
                    {
                        return 207;  
                    }
                case (115):
                    {
                        // Field 115, the first of the Abdomen row, starts at 208, which is 154 + 9
                        // × 6.
                        return 208;  
                    }
                case (116):
                    {
                        return 209;  
                    }
                case (117):
                    {
                        return 210;  
                    }
                case (118):
                    {
                        return 211;  
                    }
                case (119):
                    {
                        return 212;  
                    }
                case (120):
                    {
                        return 213;  
                    }
                case (121):
                    {
                        return 214;  
                    }
                case (122):
                    {
                        return 215;  
                    }
                case (123):
                    {
                        return 216;  
                    }
                case (124):
                    {
                        return 217;  
                    }
                case (125):
                    {
                        return 218;  
                    }
                case (126):
                    {
                        return 219;  
                    }
                case (127):
                    {
                        return 220;  
                    }
                case (128):
                    {
                        return 221;  
                    }
                case (129):
                    {
                        return 222;  
                    }
                case (130):
                    {
                        return 223;  
                    }
                case (131):
                    {
                        return 224;  
                    }
                case (132):
                    {
                        return 225;  
                    }
                case (133):
                    {
                        // Field 133, the first of the Arm row, starts at 226, which is 154 + 9 ×
                        // 8.
                        return 226;  
                    }
                case (134):
                    {
                        return 227;  
                    }
                case (135):
                    {
                        return 228;  
                    }
                case (136):
                    {
                        return 229;  
                    }
                case (137):
                    {
                        return 230;  
                    }
                case (138):
                    {
                        return 231;  
                    }
                case (139):
                    {
                        return 232;  
                    }
                case (140):
                    {
                        return 233;  
                    }
                case (141):
                    {
                        return 234;  
                    }
                case (142):
                    {
                        return 235;  
                    }
                case (143):
                    {
                        return 236;  
                    }
                case (144):
                    {
                        return 237;  
                    }
                case (145):
                    {
                        return 238;  
                    }
                case (146):
                    {
                        return 239;  
                    }
                case (147):
                    {
                        return 240;  
                    }
                case (148):
                    {
                        return 241;  
                    }
                case (149):
                    {
                        return 242;  
                    }
                case (150):
                    {
                        return 243;  
                    }
                case (151):
                    {
                        return 244;  
                    }
                case (152):
                    {
                        return 245;  
                    }
                case (153):
                    {
                        return 246;  
                    }
                case (154):
                    {
                        return 247;  
                    }
                case (155):
                    {
                        return 248;  
                    }
                case (156):
                    {
                        return 249;  
                    }
                case (157):
                    {
                        return 250;  
                    }
                case (158):
                    {
                        return 251;  
                    }
                case (159):
                    {
                        return 252;  
                    }
                case (160):
                    {
                        // Field 160, the first of the Leg row, starts at 253. The row ends with
                        // field 168 at 261.
                        return 253;  
                    }
                case (161):
                    {
                        return 254;  
                    }
                case (162):
                    {
                        return 255;  
                    }
                case (163):
                    {
                        return 256;  
                    }
                case (164):
                    {
                        return 257;  
                    }
                case (165):
                    {
                        return 258;  
                    }
                case (166):
                    {
                        return 259;  
                    }
                case (167):
                    {
                        return 260;  
                    }
                case (168):
                    {
                        return 261;  
                    }
                case (169):
                    {
                        // Fields 169 to 179 start at 262 to 272, still following n + 93.
                        return 262;  
                    }
                case (170):
                    {
                        return 263;  
                    }
                case (171):
                    {
                        return 264;  
                    }
                case (172):
                    {
                        return 265;  
                    }
                case (173):
                    {
                        return 266;  
                    }
                case (174):
                    {
                        return 267;  
                    }
                case (175):
                    {
                        return 268;  
                    }
                case (176):
                    {
                        return 269;  
                    }
                case (177):
                    {
                        return 270;  
                    }
                case (178):
                    {
                        return 271;  
                    }
                case (179):
                    {
                        return 272;  
                    }
                case (180):
                    {
                        // Field 180 starts at 273. Fields 181 to 187 follow at 274 through 280.
                        return 273;  
                    }
                case (181):
                    {
                        return 274;  
                    }
                case (182):
                    {
                        return 275;  
                    }
                case (183):
                    {
                        return 276;  
                    }
                case (184):
                    {
                        return 277;  
                    }
                case (185):
                    {
                        return 278;  
                    }
                case (186):
                    {
                        return 279;  
                    }
                case (187):
                    {
                        return 280;  
                    }
                case (188):
                    {
                        // Field 188 starts at 281, the last start that follows n + 93. Field 189
                        // starts at 284, leaving a 3-position gap.
                        return 281;  
                    }
                case (189):
                    {
                        // Field 189 starts at 284. Field 190 is at 287, another gap of 3.
                        return 284;  
                    }
                case (190):
                    {
                        // Field 190 starts at 287. Field 191 follows at 288, only 1 position
                        // later.
                        return 287;  
                    }
                case (191):
                    {
                        // Field 191 starts at 288. Field 192 is at 291, a gap of 3.
                        return 288;  
                    }
                case (192):
                    {
                        // Field 192 starts at 291, a single position before field 193.
                        return 291;  
                    }
                case (193):
                    {
                        // Field 193 starts at 292. Field 194 is at 294, a gap of 2.
                        return 292;  
                    }
                case (194):
                    {
                        // Field 194 starts at 294. From here every start is n + 100.
                        return 294;  
                    }
                case (195):
                    {
                        // Field 195 starts at 295. The one-position steps continue without a break
                        // up to field 310.
                        return 295;  
                    }
                case (196):
                    {
                        return 296;  
                    }
                case (197):
                    {
                        return 297;  
                    }
                case (198):
                    {
                        return 298;  
                    }
                case (199):
                    {
                        return 299;  
                    }
                case (200):
                    {
                        return 300;  
                    }
                case (201):
                    {
                        return 301;  
                    }
                case (202):
                    {
                        return 302;  
                    }
                case (203):
                    {
                        return 303;  
                    }
                case (204):
                    {
                        return 304;  
                    }
                case (205):
                    {
                        return 305;  
                    }
                case (206):
                    {
                        return 306;  
                    }
                case (207):
                    {
                        return 307;  
                    }
                case (208):
                    {
                        // Field 208 starts at 308, the first of the seven fields at 308 through
                        // 314.
                        return 308;  
                    }
                case (209):
                    {
                        return 309;  
                    }
                case (210):
                    {
                        return 310;  
                    }
                case (211):
                    {
                        return 311;  
                    }
                case (212):
                    {
                        return 312;  
                    }
                case (213):
                    {
                        return 313;  
                    }
                case (214):
                    {
                        return 314;  
                    }
                case (215):
                    {
                        // Field 215 starts at 315, and fields 216 and 217 follow at 316 and 317.
                        return 315;  
                    }
                case (216):
                    {
                        return 316;  
                    }
                case (217):
                    {
                        return 317;  
                    }
                case (218):
                    {
                        // Field 218 starts at 318, the first of the 29 fields that run to 346.
                        return 318;  
                    }
                case (219):
                    {
                        return 319;  
                    }
                case (220):
                    {
                        return 320;  
                    }
                case (221):
                    {
                        return 321;  
                    }
                case (222):
                    {
                        return 322;  
                    }
                case (223):
                    {
                        return 323;  
                    }
                case (224):
                    {
                        return 324;  
                    }
                case (225):
                    {
                        return 325;  
                    }
                case (226):
                    {
                        return 326;  
                    }
                case (227):
                    {
                        return 327;  
                    }
                case (228):
                    {
                        return 328;  
                    }
                case (229):
                    {
                        return 329;  
                    }
                case (230):
                    {
                        return 330;  
                    }
                case (231):
                    {
                        return 331;  
                    }
                case (232):
                    {
                        return 332;  
                    }
                case (233):
                    {
                        return 333;  
                    }
                case (234):
                    {
                        return 334;  
                    }
                case (235):
                    {
                        return 335;  
                    }
                case (236):
                    {
                        return 336;  
                    }
                case (237):
                    {
                        return 337;  
                    }
                case (238):
                    {
                        return 338;  
                    }
                case (239):
                    {
                        return 339;  
                    }
                case (240):
                    {
                        return 340;  
                    }
                case (241):
                    {
                        return 341;  
                    }
                case (242):
                    {
                        return 342;  
                    }
                case (243):
                    {
                        return 343;  
                    }
                case (244):
                    {
                        return 344;  
                    }
                case (245):
                    {
                        return 345;  
                    }
                case (246):
                    {
                        return 346;  
                    }
                case (247):
                    {
                        // Field 247 starts at 347, the first of the ten fields at 347 through 356.
                        return 347;  
                    }
                case (248):
                    {
                        return 348;  
                    }
                case (249):
                    {
                        return 349;  
                    }
                case (250):
                    {
                        return 350;  
                    }
                case (251):
                    {
                        return 351;  
                    }
                case (252):
                    {
                        return 352;  
                    }
                case (253):
                    {
                        return 353;  
                    }
                case (254):
                    {
                        return 354;  
                    }
                case (255):
                    {
                        return 355;  
                    }
                case (256):
                    {
                        return 356;  
                    }
                case (257):
                    {
                        // Field 257 starts at 357. Fields 258 to 261 follow at 358 through 361.
                        return 357;  
                    }
                case (258):
                    {
                        return 358;  
                    }
                case (259):
                    {
                        return 359;  
                    }
                case (260):
                    {
                        return 360;  
                    }
                case (261):
                    {
                        return 361;  
                    }
                case (262):
                    {
                        // Field 262 starts at 362. The six paired fields run to 367.
                        return 362;  
                    }
                case (263):
                    {
                        return 363;  
                    }
                case (264):
                    {
                        return 364;  
                    }
                case (265):
                    {
                        return 365;  
                    }
                case (266):
                    {
                        return 366;  
                    }
                case (267):
                    {
                        return 367;  
                    }
                case (268):
                    {
                        // Field 268 starts at 368. The six fields in this run end at 373.
                        return 368;  
                    }
                case (269):
                    {
                        return 369;  
                    }
                case (270):
                    {
                        return 370;  
                    }
                case (271):
                    {
                        return 371;  
                    }
                case (272):
                    {
                        return 372;  
                    }
                case (273):
                    {
                        return 373;  
                    }
                case (274):
                    {
                        // Field 274 starts at 374, and field 275 at 375.
                        return 374;  
                    }
                case (275):
                    {
                        return 375;  
                    }
                case (276):
                    {
                        // Field 276 starts at 376, the first of the 35 fields that run to 410.
                        return 376;  
                    }
                case (277):
                    {
                        return 377;  
                    }
                case (278):
                    {
                        return 378;  
                    }
                case (279):
                    {
                        return 379;  
                    }
                case (280):
                    {
                        return 380;  
                    }
                case (281):
                    {
                        return 381;  
                    }
                case (282):
                    {
                        return 382;  
                    }
                case (283):
                    {
                        return 383;  
                    }
                case (284):
                    {
                        return 384;  
                    }
                case (285):
                    {
                        return 385;  
                    }
                case (286):
                    {
                        return 386;  
                    }
                case (287):
                    {
                        return 387;  
                    }
                case (288):
                    {
                        return 388;  
                    }
                case (289):
                    {
                        return 389;  
                    }
                case (290):
                    {
                        return 390;  
                    }
                case (291):
                    {
                        return 391;  
                    }
                case (292):
                    {
                        return 392;  
                    }
                case (293):
                    {
                        return 393;  
                    }
                case (294):
                    {
                        return 394;  
                    }
                case (295):
                    {
                        return 395;  
                    }
                case (296):
                    {
                        return 396;  
                    }
                case (297):
                    {
                        return 397;  
                    }
                case (298):
                    {
                        return 398;  
                    }
                case (299):
                    {
                        return 399;  
                    }
                case (300):
                    {
                        return 400;  
                    }
                case (301):
                    {
                        return 401;  
                    }
                case (302):
                    {
                        return 402;  
                    }
                case (303):
                    {
                        return 403;  
                    }
                case (304):
                    {
                        return 404;  
                    }
                case (305):
                    {
                        return 405;  
                    }
                case (306):
                    {
                        return 406;  
                    }
                case (307):
                    {
                        return 407;  
                    }
                case (308):
                    {
                        return 408;  
                    }
                case (309):
                    {
                        return 409;  
                    }
                case (310):
                    {
                        // Field 310 has the highest start, 410. No later start appears in this
                        // table, so its size cannot be read from the gap to a next field.
                        return 410;  
                    }
                // Any number below 0 or above 310 gets 0, including the -1 that tFieldByName
                // returns for an unknown name. That result is the same as field 0's start, so test
                // the range before using it.
                default:
                    {
                        return 0;  
                    }

            }  //end case
        }
    }
}
