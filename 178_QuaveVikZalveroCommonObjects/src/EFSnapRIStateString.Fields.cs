using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// 	Class for handling the passing of EFSnapRIState version of an Emergency Facility
	/// 	object between systems.  Consists completely of strings to reduce the complexity of data handling.
	/// </summary>
	public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
	{
		#region Public Variables

		/// <summary>
		/// 	Record length for this object type.
		/// </summary>
		private short _fixedRecordLength = 411;

		/// <summary>
		/// 	Member variables field count.
		/// </summary>
		private int _fieldCount = 311;

		#endregion

		#region Private Variables

		/// <summary>
		/// Scanner Header.
		/// </summary>
		private string _scannerHeader = string.Empty;

		/// <summary>
		/// Lithocode.
		/// </summary>
		private string _lithocode = string.Empty;

		/// <summary>
		/// Unit ID.
		/// </summary>
		private string _unitID = string.Empty;

		/// <summary>
		/// Census Tract.
		/// </summary>
		private string _censusTract = string.Empty;

		/// <summary>
		/// Report Date.
		/// </summary>
		private string _reportDate = string.Empty;

		/// <summary>
		/// Crew Member1 Type.
		/// </summary>
		private string _crewMember1Type = string.Empty;

		/// <summary>
		/// Crew Member1.
		/// </summary>
		private string _crewMember1 = string.Empty;

		/// <summary>
		/// Crew Member2 Type.
		/// </summary>
		private string _crewMember2Type = string.Empty;

		/// <summary>
		/// Crew Member2.
		/// </summary>
		private string _crewMember2 = string.Empty;

		/// <summary>
		/// Crew Member3 Type.
		/// </summary>
		private string _crewMember3Type = string.Empty;

		/// <summary>
		/// Crew Member3.
		/// </summary>
		private string _crewMember3 = string.Empty;

		/// <summary>
		/// CM1 Reported.
		/// </summary>
		private string _cM1Reported = string.Empty;

		/// <summary>
		/// CM2 Reported.
		/// </summary>
		private string _cM2Reported = string.Empty;

		/// <summary>
		/// CM3 Reported.
		/// </summary>
		private string _cM3Reported = string.Empty;

		/// <summary>
		/// Response - Outcome.
		/// </summary>
		private string _responseOutcome = string.Empty;

		/// <summary>
		/// ResearchCode.
		/// </summary>
		private string _researchCode = string.Empty;

		/// <summary>
		/// Dispatch Time.
		/// </summary>
		private string _dispatchTime = string.Empty;

		/// <summary>
		/// Enroute Time.
		/// </summary>
		private string _enrouteTime = string.Empty;

		/// <summary>
		/// Arrive Scene Time.
		/// </summary>
		private string _arriveSceneTime = string.Empty;

		/// <summary>
		/// Depart Scene Time.
		/// </summary>
		private string _departSceneTime = string.Empty;

		/// <summary>
		/// Arrive Dest Time.
		/// </summary>
		private string _arriveDestTime = string.Empty;

		/// <summary>
		/// Available Time.
		/// </summary>
		private string _availableTime = string.Empty;

		/// <summary>
		/// Response - Incident Location.
		/// </summary>
		private string _incidentLocation = string.Empty;

		/// <summary>
		/// Response - Work Related.
		/// </summary>
		private string _workRelated = string.Empty;

		/// <summary>
		/// Response - Incident Type.
		/// </summary>
		private string _incidentType = string.Empty;

		/// <summary>
		/// Response - Mutual Aid.
		/// </summary>
		private string _mutualAid = string.Empty;

		/// <summary>
		/// Response - Round Trip.
		/// </summary>
		private string _roundTrip = string.Empty;

		/// <summary>
		/// Patient - Age.
		/// </summary>
		private string _age = string.Empty;

		/// <summary>
		/// Patient - Age Units.
		/// </summary>
		private string _ageUnits = string.Empty;

		/// <summary>
		/// Patient - Age Approximate.
		/// </summary>
		private string _ageApproximate = string.Empty;

		/// <summary>
		/// Patient - Sex.
		/// </summary>
		private string _sex = string.Empty;

		/// <summary>
		/// Patient - Ethnic Origin.
		/// </summary>
		private string _ethnicOrigin = string.Empty;

		/// <summary>
		/// Patient - Primary.
		/// </summary>
		private string _primSuspIllness = string.Empty;

		/// <summary>
		/// Patient - Secondary - Abdominal Pain.
		/// </summary>
		private string _secSuspAbdominalPain = string.Empty;

		/// <summary>
		/// Patient - Secondary - Airway Obstruction.
		/// </summary>
		private string _secSuspAirwayObstruction = string.Empty;

		/// <summary>
		/// Patient - Secondary - Allergic Reaction.
		/// </summary>
		private string _secSuspAllergicReaction = string.Empty;

		/// <summary>
		/// Patient - Secondary - Behaviorial.
		/// </summary>
		private string _secSuspBehaviorial = string.Empty;

		/// <summary>
		/// Patient - Secondary - Breathing Difficulty.
		/// </summary>
		private string _secSuspBreathingDifficulty = string.Empty;

		/// <summary>
		/// Patient - Secondary - Cardiac Arrest.
		/// </summary>
		private string _secSuspCardiacArrest = string.Empty;

		/// <summary>
		/// Patient - Secondary - Cardiac Symptoms.
		/// </summary>
		private string _secSuspCardiacSymptoms = string.Empty;

		/// <summary>
		/// Patient - Secondary - Dehydration.
		/// </summary>
		private string _secSuspDehydration = string.Empty;

		/// <summary>
		/// Patient - Secondary - Diabetic Symptoms.
		/// </summary>
		private string _secSuspDiabeticSymptoms = string.Empty;

		/// <summary>
		/// Patient - Secondary - Dizziness.
		/// </summary>
		private string _secSuspDizziness = string.Empty;

		/// <summary>
		/// Patient - Secondary - Drowning.
		/// </summary>
		private string _secSuspDrowning = string.Empty;

		/// <summary>
		/// Patient - Secondary - GI Problem.
		/// </summary>
		private string _secSuspGIProblem = string.Empty;

		/// <summary>
		/// Patient - Secondary - Hemorrhage.
		/// </summary>
		private string _secSuspHemorrhage = string.Empty;

		/// <summary>
		/// Patient - Secondary - Hyperthermia.
		/// </summary>
		private string _secSuspHyperthermia = string.Empty;

		/// <summary>
		/// Patient - Secondary - Hypothermia.
		/// </summary>
		private string _secSuspHypothermia = string.Empty;

		/// <summary>
		/// Patient - Secondary - Loss of Consciousness.
		/// </summary>
		private string _secSuspLossofConsciousness = string.Empty;

		/// <summary>
		/// Patient - Secondary - Nausea Vomiting.
		/// </summary>
		private string _secSuspNauseaVomiting = string.Empty;

		/// <summary>
		/// Patient - Secondary - ObGyn.
		/// </summary>
		private string _secSuspObGyn = string.Empty;

		/// <summary>
		/// Patient - Secondary - Pain.
		/// </summary>
		private string _secSuspPain = string.Empty;

		/// <summary>
		/// Patient - Secondary - Paralysis.
		/// </summary>
		private string _secSuspParalysis = string.Empty;

		/// <summary>
		/// Patient - Secondary - Poison OD.
		/// </summary>
		private string _secSuspPoisonOD = string.Empty;

		/// <summary>
		/// Patient - Secondary - Respiratory Arrest.
		/// </summary>
		private string _secSuspRespiratoryArrest = string.Empty;

		/// <summary>
		/// Patient - Secondary - Seizure.
		/// </summary>
		private string _secSuspSeizure = string.Empty;

		/// <summary>
		/// Patient - Secondary - Shock.
		/// </summary>
		private string _secSuspShock = string.Empty;

		/// <summary>
		/// Patient - Secondary - Stroke CVA.
		/// </summary>
		private string _secSuspStrokeCva = string.Empty;

		/// <summary>
		/// Patient - Secondary - Weakness.
		/// </summary>
		private string _secSuspWeakness = string.Empty;

		/// <summary>
		/// Patient - Secondary - Other.
		/// </summary>
		private string _secSuspOther = string.Empty;

		/// <summary>
		/// Patient - Matrix - No Injury.
		/// </summary>
		private string _noInjury = string.Empty;

		/// <summary>
		/// Matrix - Head - Amputate.
		/// </summary>
		private string _matrixHeadAmputate = string.Empty;

		/// <summary>
		/// Matrix - Head - Burn.
		/// </summary>
		private string _matrixHeadBurn = string.Empty;

		/// <summary>
		/// Matrix - Head - Blunt.
		/// </summary>
		private string _matrixHeadBlunt = string.Empty;

		/// <summary>
		/// Matrix - Head - Fracture.
		/// </summary>
		private string _matrixHeadFracture = string.Empty;

		/// <summary>
		/// Matrix - Head - Pain.
		/// </summary>
		private string _matrixHeadPain = string.Empty;

		/// <summary>
		/// Matrix - Head - Paralysis.
		/// </summary>
		private string _matrixHeadParalysis = string.Empty;

		/// <summary>
		/// Matrix - Head - Penetrate.
		/// </summary>
		private string _matrixHeadPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Head - Soft Closed.
		/// </summary>
		private string _matrixHeadSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Head - Soft Open.
		/// </summary>
		private string _matrixHeadSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Face - Amputate.
		/// </summary>
		private string _matrixFaceAmputate = string.Empty;

		/// <summary>
		/// Matrix - Face - Burn.
		/// </summary>
		private string _matrixFaceBurn = string.Empty;

		/// <summary>
		/// Matrix - Face - Blunt.
		/// </summary>
		private string _matrixFaceBlunt = string.Empty;

		/// <summary>
		/// Matrix - Face - Fracture.
		/// </summary>
		private string _matrixFaceFracture = string.Empty;

		/// <summary>
		/// Matrix - Face - Pain.
		/// </summary>
		private string _matrixFacePain = string.Empty;

		/// <summary>
		/// Matrix - Face - Paralysis.
		/// </summary>
		private string _matrixFaceParalysis = string.Empty;

		/// <summary>
		/// Matrix - Face - Penetrate.
		/// </summary>
		private string _matrixFacePenetrate = string.Empty;

		/// <summary>
		/// Matrix - Face - Soft Closed.
		/// </summary>
		private string _matrixFaceSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Face - Soft Open.
		/// </summary>
		private string _matrixFaceSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Eye - Amputate.
		/// </summary>
		private string _matrixEyeAmputate = string.Empty;

		/// <summary>
		/// Matrix - Eye - Burn.
		/// </summary>
		private string _matrixEyeBurn = string.Empty;

		/// <summary>
		/// Matrix - Eye - Blunt.
		/// </summary>
		private string _matrixEyeBlunt = string.Empty;

		/// <summary>
		/// Matrix - Eye - Fracture.
		/// </summary>
		private string _matrixEyeFracture = string.Empty;

		/// <summary>
		/// Matrix - Eye - Pain.
		/// </summary>
		private string _matrixEyePain = string.Empty;

		/// <summary>
		/// Matrix - Eye - Paralysis.
		/// </summary>
		private string _matrixEyeParalysis = string.Empty;

		/// <summary>
		/// Matrix - Eye - Penetrate.
		/// </summary>
		private string _matrixEyePenetrate = string.Empty;

		/// <summary>
		/// Matrix - Eye - Soft Closed.
		/// </summary>
		private string _matrixEyeSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Eye - Soft Open.
		/// </summary>
		private string _matrixEyeSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Neck - Amputate.
		/// </summary>
		private string _matrixNeckAmputate = string.Empty;

		/// <summary>
		/// Matrix - Neck - Burn.
		/// </summary>
		private string _matrixNeckBurn = string.Empty;

		/// <summary>
		/// Matrix - Neck - Blunt.
		/// </summary>
		private string _matrixNeckBlunt = string.Empty;

		/// <summary>
		/// Matrix - Neck - Fracture.
		/// </summary>
		private string _matrixNeckFracture = string.Empty;

		/// <summary>
		/// Matrix - Neck - Pain.
		/// </summary>
		private string _matrixNeckPain = string.Empty;

		/// <summary>
		/// Matrix - Neck - Paralysis.
		/// </summary>
		private string _matrixNeckParalysis = string.Empty;

		/// <summary>
		/// Matrix - Neck - Penetrate.
		/// </summary>
		private string _matrixNeckPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Neck - Soft Closed.
		/// </summary>
		private string _matrixNeckSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Neck - Soft Open.
		/// </summary>
		private string _matrixNeckSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Chest - Amputate.
		/// </summary>
		private string _matrixChestAmputate = string.Empty;

		/// <summary>
		/// Matrix - Chest - Burn.
		/// </summary>
		private string _matrixChestBurn = string.Empty;

		/// <summary>
		/// Matrix - Chest - Blunt.
		/// </summary>
		private string _matrixChestBlunt = string.Empty;

		/// <summary>
		/// Matrix - Chest - Fracture.
		/// </summary>
		private string _matrixChestFracture = string.Empty;

		/// <summary>
		/// Matrix - Chest - Pain.
		/// </summary>
		private string _matrixChestPain = string.Empty;

		/// <summary>
		/// Matrix - Chest - Paralysis.
		/// </summary>
		private string _matrixChestParalysis = string.Empty;

		/// <summary>
		/// Matrix - Chest - Penetrate.
		/// </summary>
		private string _matrixChestPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Chest - Soft Closed.
		/// </summary>
		private string _matrixChestSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Chest - Soft Open.
		/// </summary>
		private string _matrixChestSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Back - Amputate.
		/// </summary>
		private string _matrixBackAmputate = string.Empty;

		/// <summary>
		/// Matrix - Back - Burn.
		/// </summary>
		private string _matrixBackBurn = string.Empty;

		/// <summary>
		/// Matrix - Back - Blunt.
		/// </summary>
		private string _matrixBackBlunt = string.Empty;

		/// <summary>
		/// Matrix - Back - Fracture.
		/// </summary>
		private string _matrixBackFracture = string.Empty;

		/// <summary>
		/// Matrix - Back - Pain.
		/// </summary>
		private string _matrixBackPain = string.Empty;

		/// <summary>
		/// Matrix - Back - Paralysis.
		/// </summary>
		private string _matrixBackParalysis = string.Empty;

		/// <summary>
		/// Matrix - Back - Penetrate.
		/// </summary>
		private string _matrixBackPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Back - Soft Closed.
		/// </summary>
		private string _matrixBackSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Back - Soft Open.
		/// </summary>
		private string _matrixBackSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Amputate.
		/// </summary>
		private string _matrixAbdomenAmputate = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Burn.
		/// </summary>
		private string _matrixAbdomenBurn = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Blunt.
		/// </summary>
		private string _matrixAbdomenBlunt = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Fracture.
		/// </summary>
		private string _matrixAbdomenFracture = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Pain.
		/// </summary>
		private string _matrixAbdomenPain = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Paralysis.
		/// </summary>
		private string _matrixAbdomenParalysis = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Penetrate.
		/// </summary>
		private string _matrixAbdomenPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Soft Closed.
		/// </summary>
		private string _matrixAbdomenSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Abdomen - Soft Open.
		/// </summary>
		private string _matrixAbdomenSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Amputate.
		/// </summary>
		private string _matrixPelvisAmputate = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Burn.
		/// </summary>
		private string _matrixPelvisBurn = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Blunt.
		/// </summary>
		private string _matrixPelvisBlunt = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Fracture.
		/// </summary>
		private string _matrixPelvisFracture = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Pain.
		/// </summary>
		private string _matrixPelvisPain = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Paralysis.
		/// </summary>
		private string _matrixPelvisParalysis = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Penetrate.
		/// </summary>
		private string _matrixPelvisPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Soft Closed.
		/// </summary>
		private string _matrixPelvisSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Pelvis - Soft Open.
		/// </summary>
		private string _matrixPelvisSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Arm - Amputate.
		/// </summary>
		private string _matrixArmAmputate = string.Empty;

		/// <summary>
		/// Matrix - Arm - Burn.
		/// </summary>
		private string _matrixArmBurn = string.Empty;

		/// <summary>
		/// Matrix - Arm - Blunt.
		/// </summary>
		private string _matrixArmBlunt = string.Empty;

		/// <summary>
		/// Matrix - Arm - Fracture.
		/// </summary>
		private string _matrixArmFracture = string.Empty;

		/// <summary>
		/// Matrix - Arm - Pain.
		/// </summary>
		private string _matrixArmPain = string.Empty;

		/// <summary>
		/// Matrix - Arm - Paralysis.
		/// </summary>
		private string _matrixArmParalysis = string.Empty;

		/// <summary>
		/// Matrix - Arm - Penetrate.
		/// </summary>
		private string _matrixArmPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Arm - Soft Closed.
		/// </summary>
		private string _matrixArmSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Arm - Soft Open.
		/// </summary>
		private string _matrixArmSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Hand - Amputate.
		/// </summary>
		private string _matrixHandAmputate = string.Empty;

		/// <summary>
		/// Matrix - Hand - Burn.
		/// </summary>
		private string _matrixHandBurn = string.Empty;

		/// <summary>
		/// Matrix - Hand - Blunt.
		/// </summary>
		private string _matrixHandBlunt = string.Empty;

		/// <summary>
		/// Matrix - Hand - Fracture.
		/// </summary>
		private string _matrixHandFracture = string.Empty;

		/// <summary>
		/// Matrix - Hand - Pain.
		/// </summary>
		private string _matrixHandPain = string.Empty;

		/// <summary>
		/// Matrix - Hand - Paralysis.
		/// </summary>
		private string _matrixHandParalysis = string.Empty;

		/// <summary>
		/// Matrix - Hand - Penetrate.
		/// </summary>
		private string _matrixHandPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Hand - Soft Closed.
		/// </summary>
		private string _matrixHandSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Hand - Soft Open.
		/// </summary>
		private string _matrixHandSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Amputate.
		/// </summary>
		private string _matrixThighAmputate = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Burn.
		/// </summary>
		private string _matrixThighBurn = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Blunt.
		/// </summary>
		private string _matrixThighBlunt = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Fracture.
		/// </summary>
		private string _matrixThighFracture = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Pain.
		/// </summary>
		private string _matrixThighPain = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Paralysis.
		/// </summary>
		private string _matrixThighParalysis = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Penetrate.
		/// </summary>
		private string _matrixThighPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Soft Closed.
		/// </summary>
		private string _matrixThighSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Thigh - Soft Open.
		/// </summary>
		private string _matrixThighSoftOpen = string.Empty;

		/// <summary>
		/// Matrix - Leg - Amputate.
		/// </summary>
		private string _matrixLegAmputate = string.Empty;

		/// <summary>
		/// Matrix - Leg - Burn.
		/// </summary>
		private string _matrixLegBurn = string.Empty;

		/// <summary>
		/// Matrix - Leg - Blunt.
		/// </summary>
		private string _matrixLegBlunt = string.Empty;

		/// <summary>
		/// Matrix - Leg - Fracture.
		/// </summary>
		private string _matrixLegFracture = string.Empty;

		/// <summary>
		/// Matrix - Leg - Pain.
		/// </summary>
		private string _matrixLegPain = string.Empty;

		/// <summary>
		/// Matrix - Leg - Paralysis.
		/// </summary>
		private string _matrixLegParalysis = string.Empty;

		/// <summary>
		/// Matrix - Leg - Penetrate.
		/// </summary>
		private string _matrixLegPenetrate = string.Empty;

		/// <summary>
		/// Matrix - Leg - Soft Closed.
		/// </summary>
		private string _matrixLegSoftClosed = string.Empty;

		/// <summary>
		/// Matrix - Leg - Soft Open.
		/// </summary>
		private string _matrixLegSoftOpen = string.Empty;

		/// <summary>
		/// Patient - Situation - Burns.
		/// </summary>
		private string _situationBurns = string.Empty;

		/// <summary>
		/// Patient - Situation - Extrication.
		/// </summary>
		private string _situationExtrication = string.Empty;

		/// <summary>
		/// Patient - Situation - Fall.
		/// </summary>
		private string _situationFall = string.Empty;

		/// <summary>
		/// Patient - Situation - Flail Chest.
		/// </summary>
		private string _situationFlailChest = string.Empty;

		/// <summary>
		/// Patient - Situation - Limb Paralysis.
		/// </summary>
		private string _situationLimbParalysis = string.Empty;

		/// <summary>
		/// Patient - Situation - Death Same MV.
		/// </summary>
		private string _situationDeathSameMV = string.Empty;

		/// <summary>
		/// Patient - Situation - MV Ejection.
		/// </summary>
		private string _situationMVEjection = string.Empty;

		/// <summary>
		/// Patient - Situation - MV Intrusion.
		/// </summary>
		private string _situationMVIntrusion = string.Empty;

		/// <summary>
		/// Patient - Situation - Rollover.
		/// </summary>
		private string _situationRollover = string.Empty;

		/// <summary>
		/// Patient - Situation - Deformity.
		/// </summary>
		private string _situationDeformity = string.Empty;

		/// <summary>
		/// Patient - Situation - Steering Wheel.
		/// </summary>
		private string _situationSteeringWheel = string.Empty;

		/// <summary>
		/// Patient - Situation - Assessed TS.
		/// </summary>
		private string _assessedTS = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Safety Belt.
		/// </summary>
		private string _protectionSafetyBelt = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Safety Seat.
		/// </summary>
		private string _protectionSafetySeat = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Air Bag.
		/// </summary>
		private string _protectionAirBag = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Helmet.
		/// </summary>
		private string _protectionHelmet = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Unknown.
		/// </summary>
		private string _protectionUnknown = string.Empty;

		/// <summary>
		/// Patient - Situation - Protection - Not Available.
		/// </summary>
		private string _protectionNotAvailable = string.Empty;

		/// <summary>
		/// Patient - Situation - Patient Location.
		/// </summary>
		private string _patientLocation = string.Empty;

		/// <summary>
		/// Patient - Assessment - Systolic.
		/// </summary>
		private string _systolic = string.Empty;

		/// <summary>
		/// Patient - Assessment - Diastolic.
		/// </summary>
		private string _diastolic = string.Empty;

		/// <summary>
		/// Patient - Assessment - Diastolic Palpable.
		/// </summary>
		private string _diastolicPalpable = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pulse.
		/// </summary>
		private string _pulse = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pulse Irregular.
		/// </summary>
		private string _pulseIrregular = string.Empty;

		/// <summary>
		/// Patient - Assessment - Respiration.
		/// </summary>
		private string _respiration = string.Empty;

		/// <summary>
		/// Patient - Assessment - Respiration Irregular.
		/// </summary>
		private string _respIrregular = string.Empty;

		/// <summary>
		/// Patient - Assessment - Glasgow - Eyes.
		/// </summary>
		private string _glasgowEyes = string.Empty;

		/// <summary>
		/// Patient - Assessment - Glasgow - Verbal.
		/// </summary>
		private string _glasgowVerbal = string.Empty;

		/// <summary>
		/// Patient - Assessment - Glasgow - Motor.
		/// </summary>
		private string _glasgowMotor = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Arrest to CPR.
		/// </summary>
		private string _cprArrestToCpr = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Arrest to Def.
		/// </summary>
		private string _cprArrestToDef = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Arrest to ALS.
		/// </summary>
		private string _cprArrestToALS = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Arrest Witnessed.
		/// </summary>
		private string _cprArrestWitnessed = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Bystander CPR.
		/// </summary>
		private string _cprBystanderCpr = string.Empty;

		/// <summary>
		/// Patient - Assessment - CPR Pulse Restored.
		/// </summary>
		private string _cprPulseRestored = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pupils Left Cons.
		/// </summary>
		private string _pupilsLeftConstriction = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pupils Left Response.
		/// </summary>
		private string _pupilsLeftResponse = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pupils Right Cons.
		/// </summary>
		private string _pupilsRightConstriction = string.Empty;

		/// <summary>
		/// Patient - Assessment - Pupils Right Response.
		/// </summary>
		private string _pupilsRightResponse = string.Empty;

		/// <summary>
		/// Patient - Assessment - No Contact with Blood.
		/// </summary>
		private string _miscNoContactBlood = string.Empty;

		/// <summary>
		/// Patient - Assessment - CM1 Report.
		/// </summary>
		private string _miscCM1ContactBlood = string.Empty;

		/// <summary>
		/// Patient - Assessment - CM2 Report.
		/// </summary>
		private string _miscCM2ContactBlood = string.Empty;

		/// <summary>
		/// Patient - Assessment - CM3 Report.
		/// </summary>
		private string _miscCM3ContactBlood = string.Empty;

		/// <summary>
		/// Patient - Assessment - Report Field.
		/// </summary>
		private string _miscReportFiled = string.Empty;

		/// <summary>
		/// Patient - Assessment - Comfort One Protocol.
		/// </summary>
		private string _miscComfortOneProtocol = string.Empty;

		/// <summary>
		/// Patient - Assessment - Order Revoked.
		/// </summary>
		private string _miscOrderRevoked = string.Empty;

		/// <summary>
		/// Patient - Assessment - EKG.
		/// </summary>
		private string _eKG = string.Empty;

		/// <summary>
		/// Patient - Assessment - PVCs.
		/// </summary>
		private string _pVCs = string.Empty;

		/// <summary>
		/// Patient - Assessment - Reason for No Vitals.
		/// </summary>
		private string _reasonForNoVitals = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Abdominal Thrust.
		/// </summary>
		private string _blsAbdominalThrust = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Back Blows.
		/// </summary>
		private string _blsBackBlows = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - ET Intubation.
		/// </summary>
		private string _blsETIntubation = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - EOA.
		/// </summary>
		private string _blsEOA = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Manual.
		/// </summary>
		private string _blsManual = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Nasopharyngeal.
		/// </summary>
		private string _blsNasopharyngeal = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Oropharyngeal.
		/// </summary>
		private string _blsOropharyngeal = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Pocket Mask.
		/// </summary>
		private string _blsPocketMask = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Demand Valve.
		/// </summary>
		private string _blsDemandValve = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Bag Valve Mask.
		/// </summary>
		private string _blsBagValveMask = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Oxygen 1 to 9.
		/// </summary>
		private string _blsOxygen1to9 = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Oxygen 10 to 15.
		/// </summary>
		private string _blsOxygen10to15 = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - C-Spine Stabilize.
		/// </summary>
		private string _blsCSpineStabilize = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - C-Spine Immobilize.
		/// </summary>
		private string _blsCSpineImmobilize = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Cervical Collar.
		/// </summary>
		private string _blsCervicalCollar = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Board Long.
		/// </summary>
		private string _blsBoardLong = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Board Short.
		/// </summary>
		private string _blsBoardShort = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Splint Extremity.
		/// </summary>
		private string _blsSplintExtremity = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Splint Traction.
		/// </summary>
		private string _blsSplintTraction = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - CPR.
		/// </summary>
		private string _blsCpr = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Cold Hot Pack.
		/// </summary>
		private string _blsColdHotPack = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Defibrillation.
		/// </summary>
		private string _blsDefibrillation = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Delivery.
		/// </summary>
		private string _blsDelivery = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Extrication.
		/// </summary>
		private string _blsExtrication = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Irrigation.
		/// </summary>
		private string _blsIrrigation = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Mast Splint.
		/// </summary>
		private string _blsMastSplint = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Mast Shock.
		/// </summary>
		private string _blsMastShock = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Suctioning.
		/// </summary>
		private string _blsSuctioning = string.Empty;

		/// <summary>
		/// Care - Procedure - BLS - Wound Management.
		/// </summary>
		private string _blsWoundManagement = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Blood Draw.
		/// </summary>
		private string _alsBloodDraw = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Cardiac Pacing.
		/// </summary>
		private string _alsCardiacPacing = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Defib Cardiovert.
		/// </summary>
		private string _alsDefibCardiovert = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - EKG.
		/// </summary>
		private string _alsEKG = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Cricothyrotomy.
		/// </summary>
		private string _alsCricothyrotomy = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - IV Central.
		/// </summary>
		private string _alsIVCentral = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - IV Peripheral.
		/// </summary>
		private string _alsIVPeripheral = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - IV Intraosseous.
		/// </summary>
		private string _alsIVIntraosseous = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Needle Thoracostomy.
		/// </summary>
		private string _alsNeedleThoracostomy = string.Empty;

		/// <summary>
		/// Care - Procedure - ALS - Nasogastric Tube.
		/// </summary>
		private string _alsNGTube = string.Empty;

		/// <summary>
		/// Care - Procedure - IV - D5W.
		/// </summary>
		private string _iVTypeD5W = string.Empty;

		/// <summary>
		/// Care - Procedure - IV - Hetastarch.
		/// </summary>
		private string _iVTypeHetastarch = string.Empty;

		/// <summary>
		/// Care - Procedure - IV - Normal Saline.
		/// </summary>
		private string _iVTypeNormalSaline = string.Empty;

		/// <summary>
		/// Care - Procedure - IV - Ringers Lact.
		/// </summary>
		private string _iVTypeRingersLact = string.Empty;

		/// <summary>
		/// Care - Procedure - IV - Other Type.
		/// </summary>
		private string _iVTypeOther = string.Empty;

		/// <summary>
		/// Medical Control - MC by Telephone.
		/// </summary>
		private string _medCtrlTelephone = string.Empty;

		/// <summary>
		/// Medical Control - MC by Telephone Unsuccessful.
		/// </summary>
		private string _medCtrlTelephoneUnsuccessful = string.Empty;

		/// <summary>
		/// Medical Control - MC by Cellular.
		/// </summary>
		private string _medCtrlCellular = string.Empty;

		/// <summary>
		/// Medical Control - MC by Cellular Unsuccessful.
		/// </summary>
		private string _medCtrlCellularUnsuccessful = string.Empty;

		/// <summary>
		/// Medical Control - MC by Radio.
		/// </summary>
		private string _medCtrlRadio = string.Empty;

		/// <summary>
		/// Medical Control - MC by Radio Unsuccessful.
		/// </summary>
		private string _medCtrlRadioUnsuccessful = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - Alcohol.
		/// </summary>
		private string _contribFactorsAlcohol = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - Substances.
		/// </summary>
		private string _contribFactorsSubstances = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - Delay in Detection.
		/// </summary>
		private string _contribFactorsDelayinDetection = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - HazMat.
		/// </summary>
		private string _contribFactorsHazMat = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - Self-Extrication.
		/// </summary>
		private string _contribFactorsSelfExtrication = string.Empty;

		/// <summary>
		/// Medical Control - Contributing Factors - Other.
		/// </summary>
		private string _contribFactorsOther = string.Empty;

		/// <summary>
		/// Destination - Received By.
		/// </summary>
		private string _receivedBy = string.Empty;

		/// <summary>
		/// Destination - Diverting Facility.
		/// </summary>
		private string _divertingFacility = string.Empty;

		/// <summary>
		/// Medication - Acetaminophen.
		/// </summary>
		private string _medAcetaminophen = string.Empty;

		/// <summary>
		/// Medication - Activated Charcoal.
		/// </summary>
		private string _medActivatedCharcoal = string.Empty;

		/// <summary>
		/// Medication - Adenosine.
		/// </summary>
		private string _medAdenosine = string.Empty;

		/// <summary>
		/// Medication - Albuterol.
		/// </summary>
		private string _medAlbuterol = string.Empty;

		/// <summary>
		/// Medication - Antacid.
		/// </summary>
		private string _medAntacid = string.Empty;

		/// <summary>
		/// Medication - Aspirin.
		/// </summary>
		private string _medAspirin = string.Empty;

		/// <summary>
		/// Medication - Atropine.
		/// </summary>
		private string _medAtropine = string.Empty;

		/// <summary>
		/// Medication - Benedryl.
		/// </summary>
		private string _medBenedryl = string.Empty;

		/// <summary>
		/// Medication - Bretylium.
		/// </summary>
		private string _medBretylium = string.Empty;

		/// <summary>
		/// Medication - Calcium Chloride.
		/// </summary>
		private string _medCalciumChloride = string.Empty;

		/// <summary>
		/// Medication - D25.
		/// </summary>
		private string _medD25 = string.Empty;

		/// <summary>
		/// Medication - D50.
		/// </summary>
		private string _medD50 = string.Empty;

		/// <summary>
		/// Medication - Diazepam Gel.
		/// </summary>
		private string _medDiazepamGel = string.Empty;

		/// <summary>
		/// Medication - Diltiazem.
		/// </summary>
		private string _medDiltiazem = string.Empty;

		/// <summary>
		/// Medication - Dopamine.
		/// </summary>
		private string _medDopamine = string.Empty;

		/// <summary>
		/// Medication - Epinephrine.
		/// </summary>
		private string _medEpinephrine = string.Empty;

		/// <summary>
		/// Medication - Epi Subcutaneous.
		/// </summary>
		private string _medEpiSubcutaneous = string.Empty;

		/// <summary>
		/// Medication - Glucagon.
		/// </summary>
		private string _medGlucagon = string.Empty;

		/// <summary>
		/// Medication - Ipecac.
		/// </summary>
		private string _medIpecac = string.Empty;

		/// <summary>
		/// Medication - Lasix.
		/// </summary>
		private string _medLasix = string.Empty;

		/// <summary>
		/// Medication - Lidocaine.
		/// </summary>
		private string _medLidocaine = string.Empty;

		/// <summary>
		/// Medication - Midazolam.
		/// </summary>
		private string _medMidazolam = string.Empty;

		/// <summary>
		/// Medication - Morphine.
		/// </summary>
		private string _medMorphine = string.Empty;

		/// <summary>
		/// Medication - Naloxone.
		/// </summary>
		private string _medNaloxone = string.Empty;

		/// <summary>
		/// Medication - Nitroglycerine.
		/// </summary>
		private string _medNitroglycerine = string.Empty;

		/// <summary>
		/// Medication - Oral Glucose.
		/// </summary>
		private string _medOralGlucose = string.Empty;

		/// <summary>
		/// Medication - Phenobarbitol.
		/// </summary>
		private string _medPhenobarbitol = string.Empty;

		/// <summary>
		/// Medication - Proparacaine HCl.
		/// </summary>
		private string _medProparacaineHCl = string.Empty;

		/// <summary>
		/// Medication - Sodium Bicarb.
		/// </summary>
		private string _medSodiumBicarb = string.Empty;

		/// <summary>
		/// Medication - Solumedrol.
		/// </summary>
		private string _medSolumedrol = string.Empty;

		/// <summary>
		/// Medication - Terbutaline.
		/// </summary>
		private string _medTerbutaline = string.Empty;

		/// <summary>
		/// Medication - Thiamine.
		/// </summary>
		private string _medThiamine = string.Empty;

		/// <summary>
		/// Medication - Valium.
		/// </summary>
		private string _medValium = string.Empty;

		/// <summary>
		/// Medication - Verapamil.
		/// </summary>
		private string _medVerapamil = string.Empty;

		/// <summary>
		/// Medication - Other.
		/// </summary>
		private string _medOther = string.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// 	Constructor.
		/// </summary>
		public EFSnapRIStateString()
		{
		}

		#endregion

		#region IDisposable Members

		#region Methods

		#region Public Methods

		/// <summary>
		/// 	Disposes the object.
		/// </summary>
		public void Dispose()
		{
			// Cleanup is routed through Dispose(bool) so that it runs in one place whether it
			// comes from this method or from elsewhere.
			Dispose(true);
			// Called after Dispose(true) so that the runtime skips finalization for an object
			// whose cleanup has already run.
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Private/Internal Methods

		/// <summary>
		/// 	Unmanaged resources function.
		/// </summary>
		private void Dispose(bool disposing)
		{
			// The flag makes Dispose idempotent. A second call finds it set and does nothing, so
			// callers may dispose this object more than once.
			if (!_disposed) {
				_disposed = true;
			}
		}

		#endregion

		#endregion

		#endregion

		#region IZalveroCommonObject Members

		#region Methods

		#region Public Methods

		#region Other Stuff

		/// <summary>
		/// 	Takes a numeric field number and returns the matching field name.
		/// </summary>
		/// <param name='fieldNumber'></param>
		public string tFieldName(short fieldNumber)
		{
			// Maps a field number to the name of the matching ScannerRI.EFSnapFields member. The
			// names are written out as string literals, so renaming an enum member does not change
			// the text returned here. A new enum member returns an empty string until a case is
			// added for it.
			switch (fieldNumber) {
				// Header and identifying fields come first: scanner header, lithocode, unit,
				// census tract and report date.
				case (short)ScannerRI.EFSnapFields.ScannerHeader:
					return "ScannerHeader";
				case (short)ScannerRI.EFSnapFields.Lithocode:
					return "Lithocode";
				case (short)ScannerRI.EFSnapFields.UnitID:
					return "UnitID";
				case (short)ScannerRI.EFSnapFields.CensusTract:
					return "CensusTract";
				case (short)ScannerRI.EFSnapFields.ReportDate:
					return "ReportDate";
				// The three crew slots are laid out as a type followed by the member, for slots 1
				// to 3. The CMnReported fields that follow use the same slot numbers.
				case (short)ScannerRI.EFSnapFields.CrewMember1Type:
					return "CrewMember1Type";
				case (short)ScannerRI.EFSnapFields.CrewMember1:
					return "CrewMember1";
				case (short)ScannerRI.EFSnapFields.CrewMember2Type:
					return "CrewMember2Type";
				case (short)ScannerRI.EFSnapFields.CrewMember2:
					return "CrewMember2";
				case (short)ScannerRI.EFSnapFields.CrewMember3Type:
					return "CrewMember3Type";
				case (short)ScannerRI.EFSnapFields.CrewMember3:
					return "CrewMember3";
				case (short)ScannerRI.EFSnapFields.CM1Reported:
					return "CM1Reported";
				case (short)ScannerRI.EFSnapFields.CM2Reported:
					return "CM2Reported";
				case (short)ScannerRI.EFSnapFields.CM3Reported:
					return "CM3Reported";
				case (short)ScannerRI.EFSnapFields.ResponseOutcome:
					return "ResponseOutcome";
				case (short)ScannerRI.EFSnapFields.ResearchCode:
					return "ResearchCode";
				// The six run times run in order: dispatch, en route, arrive scene, depart scene,
				// arrive destination and available. Each is held as text, and no ordering between
				// them is checked here.
				case (short)ScannerRI.EFSnapFields.DispatchTime:
					return "DispatchTime";
				case (short)ScannerRI.EFSnapFields.EnrouteTime:
					return "EnrouteTime";
				case (short)ScannerRI.EFSnapFields.ArriveSceneTime:
					return "ArriveSceneTime";
				case (short)ScannerRI.EFSnapFields.DepartSceneTime:
					return "DepartSceneTime";
				case (short)ScannerRI.EFSnapFields.ArriveDestTime:
					return "ArriveDestTime";
				case (short)ScannerRI.EFSnapFields.AvailableTime:
					return "AvailableTime";
				case (short)ScannerRI.EFSnapFields.IncidentLocation:
					return "IncidentLocation";
				case (short)ScannerRI.EFSnapFields.WorkRelated:
					return "WorkRelated";
				case (short)ScannerRI.EFSnapFields.IncidentType:
					return "IncidentType";
				case (short)ScannerRI.EFSnapFields.MutualAid:
					return "MutualAid";
				case (short)ScannerRI.EFSnapFields.RoundTrip:
					return "RoundTrip";
				// Age, AgeUnits and AgeApproximate are separate fields. An age value is only
				// meaningful together with its units field.
				case (short)ScannerRI.EFSnapFields.Age:
					return "Age";
				case (short)ScannerRI.EFSnapFields.AgeUnits:
					return "AgeUnits";
				case (short)ScannerRI.EFSnapFields.AgeApproximate:
					return "AgeApproximate";
				case (short)ScannerRI.EFSnapFields.Sex:
					return "Sex";
				case (short)ScannerRI.EFSnapFields.EthnicOrigin:
					return "EthnicOrigin";
				// One primary suspected illness is followed by 27 secondary suspected-illness
				// flags, from SecSuspAbdominalPain through SecSuspOther.
				case (short)ScannerRI.EFSnapFields.PrimSuspIllness:
					return "PrimSuspIllness";
				// The returned spelling is exactly the enum member's spelling, for example
				// "SecSuspBehaviorial" and "SecSuspLossofConsciousness". Changing a literal
				// changes the name callers receive.
				case (short)ScannerRI.EFSnapFields.SecSuspAbdominalPain:
					return "SecSuspAbdominalPain";
				case (short)ScannerRI.EFSnapFields.SecSuspAirwayObstruction:
					return "SecSuspAirwayObstruction";
				case (short)ScannerRI.EFSnapFields.SecSuspAllergicReaction:
					return "SecSuspAllergicReaction";
				case (short)ScannerRI.EFSnapFields.SecSuspBehaviorial:
					return "SecSuspBehaviorial";
				case (short)ScannerRI.EFSnapFields.SecSuspBreathingDifficulty:
					return "SecSuspBreathingDifficulty";
				case (short)ScannerRI.EFSnapFields.SecSuspCardiacArrest:
					return "SecSuspCardiacArrest";
				case (short)ScannerRI.EFSnapFields.SecSuspCardiacSymptoms:
					return "SecSuspCardiacSymptoms";
				case (short)ScannerRI.EFSnapFields.SecSuspDehydration:
					return "SecSuspDehydration";
				case (short)ScannerRI.EFSnapFields.SecSuspDiabeticSymptoms:
					return "SecSuspDiabeticSymptoms";
				case (short)ScannerRI.EFSnapFields.SecSuspDizziness:
					return "SecSuspDizziness";
				case (short)ScannerRI.EFSnapFields.SecSuspDrowning:
					return "SecSuspDrowning";
				case (short)ScannerRI.EFSnapFields.SecSuspGIProblem:
					return "SecSuspGIProblem";
				case (short)ScannerRI.EFSnapFields.SecSuspHemorrhage:
					return "SecSuspHemorrhage";
				case (short)ScannerRI.EFSnapFields.SecSuspHyperthermia:
					return "SecSuspHyperthermia";
				case (short)ScannerRI.EFSnapFields.SecSuspHypothermia:
					return "SecSuspHypothermia";
				case (short)ScannerRI.EFSnapFields.SecSuspLossofConsciousness:
					return "SecSuspLossofConsciousness";
				case (short)ScannerRI.EFSnapFields.SecSuspNauseaVomiting:
					return "SecSuspNauseaVomiting";
				case (short)ScannerRI.EFSnapFields.SecSuspObGyn:
					return "SecSuspObGyn";
				case (short)ScannerRI.EFSnapFields.SecSuspPain:
					return "SecSuspPain";
				case (short)ScannerRI.EFSnapFields.SecSuspParalysis:
					return "SecSuspParalysis";
				case (short)ScannerRI.EFSnapFields.SecSuspPoisonOD:
					return "SecSuspPoisonOD";
				case (short)ScannerRI.EFSnapFields.SecSuspRespiratoryArrest:
					return "SecSuspRespiratoryArrest";
				case (short)ScannerRI.EFSnapFields.SecSuspSeizure:
					return "SecSuspSeizure";
				case (short)ScannerRI.EFSnapFields.SecSuspShock:
					return "SecSuspShock";
				case (short)ScannerRI.EFSnapFields.SecSuspStrokeCva:
					return "SecSuspStrokeCva";
				case (short)ScannerRI.EFSnapFields.SecSuspWeakness:
					return "SecSuspWeakness";
				case (short)ScannerRI.EFSnapFields.SecSuspOther:
					return "SecSuspOther";
				// NoInjury stands apart from the injury matrix that follows it.
				case (short)ScannerRI.EFSnapFields.NoInjury:
					return "NoInjury";
				// The injury matrix has 12 body regions times 9 injury kinds, which gives 108
				// cases. The regions are Head, Face, Eye, Neck, Chest, Back, Abdomen, Pelvis, Arm,
				// Hand, Thigh and Leg. The kinds are Amputate, Burn, Blunt, Fracture, Pain,
				// Paralysis, Penetrate, SoftClosed and SoftOpen, always in that order within a
				// region.
				case (short)ScannerRI.EFSnapFields.MatrixHeadAmputate:
					return "MatrixHeadAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixHeadBurn:
					return "MatrixHeadBurn";
				case (short)ScannerRI.EFSnapFields.MatrixHeadBlunt:
					return "MatrixHeadBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixHeadFracture:
					return "MatrixHeadFracture";
				case (short)ScannerRI.EFSnapFields.MatrixHeadPain:
					return "MatrixHeadPain";
				case (short)ScannerRI.EFSnapFields.MatrixHeadParalysis:
					return "MatrixHeadParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixHeadPenetrate:
					return "MatrixHeadPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixHeadSoftClosed:
					return "MatrixHeadSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixHeadSoftOpen:
					return "MatrixHeadSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixFaceAmputate:
					return "MatrixFaceAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixFaceBurn:
					return "MatrixFaceBurn";
				case (short)ScannerRI.EFSnapFields.MatrixFaceBlunt:
					return "MatrixFaceBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixFaceFracture:
					return "MatrixFaceFracture";
				case (short)ScannerRI.EFSnapFields.MatrixFacePain:
					return "MatrixFacePain";
				case (short)ScannerRI.EFSnapFields.MatrixFaceParalysis:
					return "MatrixFaceParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixFacePenetrate:
					return "MatrixFacePenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixFaceSoftClosed:
					return "MatrixFaceSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixFaceSoftOpen:
					return "MatrixFaceSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixEyeAmputate:
					return "MatrixEyeAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixEyeBurn:
					return "MatrixEyeBurn";
				case (short)ScannerRI.EFSnapFields.MatrixEyeBlunt:
					return "MatrixEyeBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixEyeFracture:
					return "MatrixEyeFracture";
				case (short)ScannerRI.EFSnapFields.MatrixEyePain:
					return "MatrixEyePain";
				case (short)ScannerRI.EFSnapFields.MatrixEyeParalysis:
					return "MatrixEyeParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixEyePenetrate:
					return "MatrixEyePenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixEyeSoftClosed:
					return "MatrixEyeSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixEyeSoftOpen:
					return "MatrixEyeSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixNeckAmputate:
					return "MatrixNeckAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixNeckBurn:
					return "MatrixNeckBurn";
				case (short)ScannerRI.EFSnapFields.MatrixNeckBlunt:
					return "MatrixNeckBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixNeckFracture:
					return "MatrixNeckFracture";
				case (short)ScannerRI.EFSnapFields.MatrixNeckPain:
					return "MatrixNeckPain";
				case (short)ScannerRI.EFSnapFields.MatrixNeckParalysis:
					return "MatrixNeckParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixNeckPenetrate:
					return "MatrixNeckPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixNeckSoftClosed:
					return "MatrixNeckSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixNeckSoftOpen:
					return "MatrixNeckSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixChestAmputate:
					return "MatrixChestAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixChestBurn:
					return "MatrixChestBurn";
				case (short)ScannerRI.EFSnapFields.MatrixChestBlunt:
					return "MatrixChestBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixChestFracture:
					return "MatrixChestFracture";
				case (short)ScannerRI.EFSnapFields.MatrixChestPain:
					return "MatrixChestPain";
				case (short)ScannerRI.EFSnapFields.MatrixChestParalysis:
					return "MatrixChestParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixChestPenetrate:
					return "MatrixChestPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixChestSoftClosed:
					return "MatrixChestSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixChestSoftOpen:
					return "MatrixChestSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixBackAmputate:
					return "MatrixBackAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixBackBurn:
					return "MatrixBackBurn";
				case (short)ScannerRI.EFSnapFields.MatrixBackBlunt:
					return "MatrixBackBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixBackFracture:
					return "MatrixBackFracture";
				case (short)ScannerRI.EFSnapFields.MatrixBackPain:
					return "MatrixBackPain";
				case (short)ScannerRI.EFSnapFields.MatrixBackParalysis:
					return "MatrixBackParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixBackPenetrate:
					return "MatrixBackPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixBackSoftClosed:
					return "MatrixBackSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixBackSoftOpen:
					return "MatrixBackSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenAmputate:
					return "MatrixAbdomenAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenBurn:
					return "MatrixAbdomenBurn";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenBlunt:
					return "MatrixAbdomenBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenFracture:
					return "MatrixAbdomenFracture";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenPain:
					return "MatrixAbdomenPain";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenParalysis:
					return "MatrixAbdomenParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenPenetrate:
					return "MatrixAbdomenPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenSoftClosed:
					return "MatrixAbdomenSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixAbdomenSoftOpen:
					return "MatrixAbdomenSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisAmputate:
					return "MatrixPelvisAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisBurn:
					return "MatrixPelvisBurn";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisBlunt:
					return "MatrixPelvisBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisFracture:
					return "MatrixPelvisFracture";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisPain:
					return "MatrixPelvisPain";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisParalysis:
					return "MatrixPelvisParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisPenetrate:
					return "MatrixPelvisPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisSoftClosed:
					return "MatrixPelvisSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixPelvisSoftOpen:
					return "MatrixPelvisSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixArmAmputate:
					return "MatrixArmAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixArmBurn:
					return "MatrixArmBurn";
				case (short)ScannerRI.EFSnapFields.MatrixArmBlunt:
					return "MatrixArmBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixArmFracture:
					return "MatrixArmFracture";
				case (short)ScannerRI.EFSnapFields.MatrixArmPain:
					return "MatrixArmPain";
				case (short)ScannerRI.EFSnapFields.MatrixArmParalysis:
					return "MatrixArmParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixArmPenetrate:
					return "MatrixArmPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixArmSoftClosed:
					return "MatrixArmSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixArmSoftOpen:
					return "MatrixArmSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixHandAmputate:
					return "MatrixHandAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixHandBurn:
					return "MatrixHandBurn";
				case (short)ScannerRI.EFSnapFields.MatrixHandBlunt:
					return "MatrixHandBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixHandFracture:
					return "MatrixHandFracture";
				case (short)ScannerRI.EFSnapFields.MatrixHandPain:
					return "MatrixHandPain";
				case (short)ScannerRI.EFSnapFields.MatrixHandParalysis:
					return "MatrixHandParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixHandPenetrate:
					return "MatrixHandPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixHandSoftClosed:
					return "MatrixHandSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixHandSoftOpen:
					return "MatrixHandSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixThighAmputate:
					return "MatrixThighAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixThighBurn:
					return "MatrixThighBurn";
				case (short)ScannerRI.EFSnapFields.MatrixThighBlunt:
					return "MatrixThighBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixThighFracture:
					return "MatrixThighFracture";
				case (short)ScannerRI.EFSnapFields.MatrixThighPain:
					return "MatrixThighPain";
				case (short)ScannerRI.EFSnapFields.MatrixThighParalysis:
					return "MatrixThighParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixThighPenetrate:
					return "MatrixThighPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixThighSoftClosed:
					return "MatrixThighSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixThighSoftOpen:
					return "MatrixThighSoftOpen";
				case (short)ScannerRI.EFSnapFields.MatrixLegAmputate:
					return "MatrixLegAmputate";
				case (short)ScannerRI.EFSnapFields.MatrixLegBurn:
					return "MatrixLegBurn";
				case (short)ScannerRI.EFSnapFields.MatrixLegBlunt:
					return "MatrixLegBlunt";
				case (short)ScannerRI.EFSnapFields.MatrixLegFracture:
					return "MatrixLegFracture";
				case (short)ScannerRI.EFSnapFields.MatrixLegPain:
					return "MatrixLegPain";
				case (short)ScannerRI.EFSnapFields.MatrixLegParalysis:
					return "MatrixLegParalysis";
				case (short)ScannerRI.EFSnapFields.MatrixLegPenetrate:
					return "MatrixLegPenetrate";
				case (short)ScannerRI.EFSnapFields.MatrixLegSoftClosed:
					return "MatrixLegSoftClosed";
				case (short)ScannerRI.EFSnapFields.MatrixLegSoftOpen:
					return "MatrixLegSoftOpen";
				// Situation flags are followed by AssessedTS and then six protection flags.
				// ProtectionUnknown and ProtectionNotAvailable are separate fields, so both can be
				// set on one report.
				case (short)ScannerRI.EFSnapFields.SituationBurns:
					return "SituationBurns";
				case (short)ScannerRI.EFSnapFields.SituationExtrication:
					return "SituationExtrication";
				case (short)ScannerRI.EFSnapFields.SituationFall:
					return "SituationFall";
				case (short)ScannerRI.EFSnapFields.SituationFlailChest:
					return "SituationFlailChest";
				case (short)ScannerRI.EFSnapFields.SituationLimbParalysis:
					return "SituationLimbParalysis";
				case (short)ScannerRI.EFSnapFields.SituationDeathSameMV:
					return "SituationDeathSameMV";
				case (short)ScannerRI.EFSnapFields.SituationMVEjection:
					return "SituationMVEjection";
				case (short)ScannerRI.EFSnapFields.SituationMVIntrusion:
					return "SituationMVIntrusion";
				case (short)ScannerRI.EFSnapFields.SituationRollover:
					return "SituationRollover";
				case (short)ScannerRI.EFSnapFields.SituationDeformity:
					return "SituationDeformity";
				case (short)ScannerRI.EFSnapFields.SituationSteeringWheel:
					return "SituationSteeringWheel";
				case (short)ScannerRI.EFSnapFields.AssessedTS:
					return "AssessedTS";
				case (short)ScannerRI.EFSnapFields.ProtectionSafetyBelt:
					return "ProtectionSafetyBelt";
				case (short)ScannerRI.EFSnapFields.ProtectionSafetySeat:
					return "ProtectionSafetySeat";
				case (short)ScannerRI.EFSnapFields.ProtectionAirBag:
					return "ProtectionAirBag";
				case (short)ScannerRI.EFSnapFields.ProtectionHelmet:
					return "ProtectionHelmet";
				case (short)ScannerRI.EFSnapFields.ProtectionUnknown:
					return "ProtectionUnknown";
				case (short)ScannerRI.EFSnapFields.ProtectionNotAvailable:
					return "ProtectionNotAvailable";
				case (short)ScannerRI.EFSnapFields.PatientLocation:
					return "PatientLocation";
				// Vital signs are stored as text. Each numeric reading has its own companion flag
				// field: DiastolicPalpable, PulseIrregular and RespIrregular.
				case (short)ScannerRI.EFSnapFields.Systolic:
					return "Systolic";
				case (short)ScannerRI.EFSnapFields.Diastolic:
					return "Diastolic";
				case (short)ScannerRI.EFSnapFields.DiastolicPalpable:
					return "DiastolicPalpable";
				case (short)ScannerRI.EFSnapFields.Pulse:
					return "Pulse";
				case (short)ScannerRI.EFSnapFields.PulseIrregular:
					return "PulseIrregular";
				case (short)ScannerRI.EFSnapFields.Respiration:
					return "Respiration";
				case (short)ScannerRI.EFSnapFields.RespIrregular:
					return "RespIrregular";
				// The three Glasgow components are held separately. No total is stored or computed
				// in this class.
				case (short)ScannerRI.EFSnapFields.GlasgowEyes:
					return "GlasgowEyes";
				case (short)ScannerRI.EFSnapFields.GlasgowVerbal:
					return "GlasgowVerbal";
				case (short)ScannerRI.EFSnapFields.GlasgowMotor:
					return "GlasgowMotor";
				// The CPR fields come in two groups. Three hold times from arrest to CPR, to
				// defibrillation and to ALS. Three are yes/no style items: witnessed, bystander
				// CPR and pulse restored.
				case (short)ScannerRI.EFSnapFields.CprArrestToCpr:
					return "CprArrestToCpr";
				case (short)ScannerRI.EFSnapFields.CprArrestToDef:
					return "CprArrestToDef";
				case (short)ScannerRI.EFSnapFields.CprArrestToALS:
					return "CprArrestToALS";
				case (short)ScannerRI.EFSnapFields.CprArrestWitnessed:
					return "CprArrestWitnessed";
				case (short)ScannerRI.EFSnapFields.CprBystanderCpr:
					return "CprBystanderCpr";
				case (short)ScannerRI.EFSnapFields.CprPulseRestored:
					return "CprPulseRestored";
				// Each pupil has two fields, one for constriction and one for response, left then
				// right.
				case (short)ScannerRI.EFSnapFields.PupilsLeftConstriction:
					return "PupilsLeftConstriction";
				case (short)ScannerRI.EFSnapFields.PupilsLeftResponse:
					return "PupilsLeftResponse";
				case (short)ScannerRI.EFSnapFields.PupilsRightConstriction:
					return "PupilsRightConstriction";
				case (short)ScannerRI.EFSnapFields.PupilsRightResponse:
					return "PupilsRightResponse";
				// The blood-contact fields reuse the crew slot numbers 1 to 3 from the crew
				// section, plus a separate "no contact" flag.
				case (short)ScannerRI.EFSnapFields.MiscNoContactBlood:
					return "MiscNoContactBlood";
				case (short)ScannerRI.EFSnapFields.MiscCM1ContactBlood:
					return "MiscCM1ContactBlood";
				case (short)ScannerRI.EFSnapFields.MiscCM2ContactBlood:
					return "MiscCM2ContactBlood";
				case (short)ScannerRI.EFSnapFields.MiscCM3ContactBlood:
					return "MiscCM3ContactBlood";
				case (short)ScannerRI.EFSnapFields.MiscReportFiled:
					return "MiscReportFiled";
				case (short)ScannerRI.EFSnapFields.MiscComfortOneProtocol:
					return "MiscComfortOneProtocol";
				case (short)ScannerRI.EFSnapFields.MiscOrderRevoked:
					return "MiscOrderRevoked";
				case (short)ScannerRI.EFSnapFields.EKG:
					return "EKG";
				case (short)ScannerRI.EFSnapFields.PVCs:
					return "PVCs";
				case (short)ScannerRI.EFSnapFields.ReasonForNoVitals:
					return "ReasonForNoVitals";
				// There are 29 BLS procedure fields. The two oxygen fields cover separate ranges,
				// 1 to 9 and 10 to 15, as two distinct fields.
				case (short)ScannerRI.EFSnapFields.BlsAbdominalThrust:
					return "BlsAbdominalThrust";
				case (short)ScannerRI.EFSnapFields.BlsBackBlows:
					return "BlsBackBlows";
				case (short)ScannerRI.EFSnapFields.BlsETIntubation:
					return "BlsETIntubation";
				case (short)ScannerRI.EFSnapFields.BlsEOA:
					return "BlsEOA";
				case (short)ScannerRI.EFSnapFields.BlsManual:
					return "BlsManual";
				case (short)ScannerRI.EFSnapFields.BlsNasopharyngeal:
					return "BlsNasopharyngeal";
				case (short)ScannerRI.EFSnapFields.BlsOropharyngeal:
					return "BlsOropharyngeal";
				case (short)ScannerRI.EFSnapFields.BlsPocketMask:
					return "BlsPocketMask";
				case (short)ScannerRI.EFSnapFields.BlsDemandValve:
					return "BlsDemandValve";
				case (short)ScannerRI.EFSnapFields.BlsBagValveMask:
					return "BlsBagValveMask";
				case (short)ScannerRI.EFSnapFields.BlsOxygen1to9:
					return "BlsOxygen1to9";
				case (short)ScannerRI.EFSnapFields.BlsOxygen10to15:
					return "BlsOxygen10to15";
				case (short)ScannerRI.EFSnapFields.BlsCSpineStabilize:
					return "BlsCSpineStabilize";
				case (short)ScannerRI.EFSnapFields.BlsCSpineImmobilize:
					return "BlsCSpineImmobilize";
				case (short)ScannerRI.EFSnapFields.BlsCervicalCollar:
					return "BlsCervicalCollar";
				case (short)ScannerRI.EFSnapFields.BlsBoardLong:
					return "BlsBoardLong";
				case (short)ScannerRI.EFSnapFields.BlsBoardShort:
					return "BlsBoardShort";
				case (short)ScannerRI.EFSnapFields.BlsSplintExtremity:
					return "BlsSplintExtremity";
				case (short)ScannerRI.EFSnapFields.BlsSplintTraction:
					return "BlsSplintTraction";
				case (short)ScannerRI.EFSnapFields.BlsCpr:
					return "BlsCpr";
				case (short)ScannerRI.EFSnapFields.BlsColdHotPack:
					return "BlsColdHotPack";
				case (short)ScannerRI.EFSnapFields.BlsDefibrillation:
					return "BlsDefibrillation";
				case (short)ScannerRI.EFSnapFields.BlsDelivery:
					return "BlsDelivery";
				case (short)ScannerRI.EFSnapFields.BlsExtrication:
					return "BlsExtrication";
				case (short)ScannerRI.EFSnapFields.BlsIrrigation:
					return "BlsIrrigation";
				case (short)ScannerRI.EFSnapFields.BlsMastSplint:
					return "BlsMastSplint";
				case (short)ScannerRI.EFSnapFields.BlsMastShock:
					return "BlsMastShock";
				case (short)ScannerRI.EFSnapFields.BlsSuctioning:
					return "BlsSuctioning";
				case (short)ScannerRI.EFSnapFields.BlsWoundManagement:
					return "BlsWoundManagement";
				// There are 10 ALS procedure fields, followed by 5 IV fluid type fields.
				case (short)ScannerRI.EFSnapFields.AlsBloodDraw:
					return "AlsBloodDraw";
				case (short)ScannerRI.EFSnapFields.AlsCardiacPacing:
					return "AlsCardiacPacing";
				case (short)ScannerRI.EFSnapFields.AlsDefibCardiovert:
					return "AlsDefibCardiovert";
				case (short)ScannerRI.EFSnapFields.AlsEKG:
					return "AlsEKG";
				case (short)ScannerRI.EFSnapFields.AlsCricothyrotomy:
					return "AlsCricothyrotomy";
				case (short)ScannerRI.EFSnapFields.AlsIVCentral:
					return "AlsIVCentral";
				case (short)ScannerRI.EFSnapFields.AlsIVPeripheral:
					return "AlsIVPeripheral";
				case (short)ScannerRI.EFSnapFields.AlsIVIntraosseous:
					return "AlsIVIntraosseous";
				case (short)ScannerRI.EFSnapFields.AlsNeedleThoracostomy:
					return "AlsNeedleThoracostomy";
				case (short)ScannerRI.EFSnapFields.AlsNGTube:
					return "AlsNGTube";
				case (short)ScannerRI.EFSnapFields.IVTypeD5W:
					return "IVTypeD5W";
				case (short)ScannerRI.EFSnapFields.IVTypeHetastarch:
					return "IVTypeHetastarch";
				case (short)ScannerRI.EFSnapFields.IVTypeNormalSaline:
					return "IVTypeNormalSaline";
				case (short)ScannerRI.EFSnapFields.IVTypeRingersLact:
					return "IVTypeRingersLact";
				case (short)ScannerRI.EFSnapFields.IVTypeOther:
					return "IVTypeOther";
				// Each medical-control channel has a pair of fields: contact made, and an
				// "Unsuccessful" partner. Telephone, cellular and radio give 6 fields in all.
				case (short)ScannerRI.EFSnapFields.MedCtrlTelephone:
					return "MedCtrlTelephone";
				case (short)ScannerRI.EFSnapFields.MedCtrlTelephoneUnsuccessful:
					return "MedCtrlTelephoneUnsuccessful";
				case (short)ScannerRI.EFSnapFields.MedCtrlCellular:
					return "MedCtrlCellular";
				case (short)ScannerRI.EFSnapFields.MedCtrlCellularUnsuccessful:
					return "MedCtrlCellularUnsuccessful";
				case (short)ScannerRI.EFSnapFields.MedCtrlRadio:
					return "MedCtrlRadio";
				case (short)ScannerRI.EFSnapFields.MedCtrlRadioUnsuccessful:
					return "MedCtrlRadioUnsuccessful";
				// There are 6 contributing-factor flags, ending with a catch-all "Other".
				case (short)ScannerRI.EFSnapFields.ContribFactorsAlcohol:
					return "ContribFactorsAlcohol";
				case (short)ScannerRI.EFSnapFields.ContribFactorsSubstances:
					return "ContribFactorsSubstances";
				case (short)ScannerRI.EFSnapFields.ContribFactorsDelayinDetection:
					return "ContribFactorsDelayinDetection";
				case (short)ScannerRI.EFSnapFields.ContribFactorsHazMat:
					return "ContribFactorsHazMat";
				case (short)ScannerRI.EFSnapFields.ContribFactorsSelfExtrication:
					return "ContribFactorsSelfExtrication";
				case (short)ScannerRI.EFSnapFields.ContribFactorsOther:
					return "ContribFactorsOther";
				// The destination section has only two fields, ReceivedBy and DivertingFacility.
				case (short)ScannerRI.EFSnapFields.ReceivedBy:
					return "ReceivedBy";
				case (short)ScannerRI.EFSnapFields.DivertingFacility:
					return "DivertingFacility";
				// There are 35 medication fields, ending with MedOther. The literals keep the enum
				// spelling, for example "MedBenedryl" and "MedPhenobarbitol".
				case (short)ScannerRI.EFSnapFields.MedAcetaminophen:
					return "MedAcetaminophen";
				case (short)ScannerRI.EFSnapFields.MedActivatedCharcoal:
					return "MedActivatedCharcoal";
				case (short)ScannerRI.EFSnapFields.MedAdenosine:
					return "MedAdenosine";
				case (short)ScannerRI.EFSnapFields.MedAlbuterol:
					return "MedAlbuterol";
				case (short)ScannerRI.EFSnapFields.MedAntacid:
					return "MedAntacid";
				case (short)ScannerRI.EFSnapFields.MedAspirin:
					return "MedAspirin";
				case (short)ScannerRI.EFSnapFields.MedAtropine:
					return "MedAtropine";
				case (short)ScannerRI.EFSnapFields.MedBenedryl:
					return "MedBenedryl";
				case (short)ScannerRI.EFSnapFields.MedBretylium:
					return "MedBretylium";
				case (short)ScannerRI.EFSnapFields.MedCalciumChloride:
					return "MedCalciumChloride";
				case (short)ScannerRI.EFSnapFields.MedD25:
					return "MedD25";
				case (short)ScannerRI.EFSnapFields.MedD50:
					return "MedD50";
				case (short)ScannerRI.EFSnapFields.MedDiazepamGel:
					return "MedDiazepamGel";
				case (short)ScannerRI.EFSnapFields.MedDiltiazem:
					return "MedDiltiazem";
				case (short)ScannerRI.EFSnapFields.MedDopamine:
					return "MedDopamine";
				case (short)ScannerRI.EFSnapFields.MedEpinephrine:
					return "MedEpinephrine";
				case (short)ScannerRI.EFSnapFields.MedEpiSubcutaneous:
					return "MedEpiSubcutaneous";
				case (short)ScannerRI.EFSnapFields.MedGlucagon:
					return "MedGlucagon";
				case (short)ScannerRI.EFSnapFields.MedIpecac:
					return "MedIpecac";
				case (short)ScannerRI.EFSnapFields.MedLasix:
					return "MedLasix";
				case (short)ScannerRI.EFSnapFields.MedLidocaine:
					return "MedLidocaine";
				case (short)ScannerRI.EFSnapFields.MedMidazolam:
					return "MedMidazolam";
				case (short)ScannerRI.EFSnapFields.MedMorphine:
					return "MedMorphine";
				case (short)ScannerRI.EFSnapFields.MedNaloxone:
					return "MedNaloxone";
				case (short)ScannerRI.EFSnapFields.MedNitroglycerine:
					return "MedNitroglycerine";
				case (short)ScannerRI.EFSnapFields.MedOralGlucose:
					return "MedOralGlucose";
				case (short)ScannerRI.EFSnapFields.MedPhenobarbitol:
					return "MedPhenobarbitol";
				case (short)ScannerRI.EFSnapFields.MedProparacaineHCl:
					return "MedProparacaineHCl";
				case (short)ScannerRI.EFSnapFields.MedSodiumBicarb:
					return "MedSodiumBicarb";
				case (short)ScannerRI.EFSnapFields.MedSolumedrol:
					return "MedSolumedrol";
				case (short)ScannerRI.EFSnapFields.MedTerbutaline:
					return "MedTerbutaline";
				case (short)ScannerRI.EFSnapFields.MedThiamine:
					return "MedThiamine";
				case (short)ScannerRI.EFSnapFields.MedValium:
					return "MedValium";
				case (short)ScannerRI.EFSnapFields.MedVerapamil:
					return "MedVerapamil";
				case (short)ScannerRI.EFSnapFields.MedOther:
					return "MedOther";
				// A number that matches no member, such as a negative value or one past the last
				// field, returns an empty string instead of throwing. Callers must treat an empty
				// result as "no such field" and not as a real field name.
				default:
					return string.Empty;
			}
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}

}
