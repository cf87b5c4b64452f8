namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP14DriverActionsAtTimeOfCrash {
        
        [System.Xml.Serialization.XmlEnumAttribute("No Contributing Action")]
        NoContributingAction,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ran Off Roadway")]
        RanOffRoadway,
        
        [System.Xml.Serialization.XmlEnumAttribute("Failed to Yield Right-of-Way")]
        FailedtoYieldRightofWay,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ran Red Light")]
        RanRedLight,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ran Stop Sign")]
        RanStopSign,
        
        [System.Xml.Serialization.XmlEnumAttribute("Disregarded Other Traffic Sign")]
        DisregardedOtherTrafficSign,
        
        [System.Xml.Serialization.XmlEnumAttribute("Disregarded Other Road Markings")]
        DisregardedOtherRoadMarkings,
        
        [System.Xml.Serialization.XmlEnumAttribute("Improper Turn")]
        ImproperTurn,
        
        [System.Xml.Serialization.XmlEnumAttribute("Improper Backing")]
        ImproperBacking,
        
        [System.Xml.Serialization.XmlEnumAttribute("Improper Passing")]
        ImproperPassing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Wrong Side or Wrong Way")]
        WrongSideorWrongWay,
        
        [System.Xml.Serialization.XmlEnumAttribute("Followed Too Closely")]
        FollowedTooClosely,
        
        [System.Xml.Serialization.XmlEnumAttribute("Failed to Keep in Proper Lane")]
        FailedtoKeepinProperLane,
        
        [System.Xml.Serialization.XmlEnumAttribute("Operated Motor Vehicle in Reckless or Aggressive Manner")]
        OperatedMotorVehicleinRecklessorAggressiveManner,
        
        [System.Xml.Serialization.XmlEnumAttribute("Operated Motor Vehicle in Inattentive, Careless, Negligent, or Erratic Manner")]
        OperatedMotorVehicleinInattentiveCarelessNegligentorErraticManner,
        
        [System.Xml.Serialization.XmlEnumAttribute("Swerved or Avoided Due to Wind, Slippery Surface, MV, Object, Non-Motorist in Roadway" +
            ", etc.")]
        SwervedorAvoidedDuetoWindSlipperySurfaceMVObjectNonMotoristinRoadwayetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Over-Correcting/Over-Steering")]
        OverCorrectingOverSteering,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Contributing Action")]
        OtherContributingAction,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP16DriverDistractedBy {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Distracted")]
        NotDistracted,
        
        [System.Xml.Serialization.XmlEnumAttribute("Manually Operating an Electronic Communication Device (Texting, Typing, Dialing)")]
        ManuallyOperatinganElectronicCommunicationDeviceTextingTypingDialing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Talking on Hands-Free Electronic Device")]
        TalkingonHandsFreeElectronicDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Talking on Hand-Held Electronic Device")]
        TalkingonHandHeldElectronicDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Activity, Electronic Device")]
        OtherActivityElectronicDevice,
        
        Passenger,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Inside the Vehicle (Eating, Personal Hygiene, etc)")]
        OtherInsidetheVehicleEatingPersonalHygieneetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Outside the Vehicle (Includes Unspecified External Distractions)")]
        OutsidetheVehicleIncludesUnspecifiedExternalDistractions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown if Distracted")]
        UnknownifDistracted,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP17ConditionAtTimeOfTheCrash {
        
        [System.Xml.Serialization.XmlEnumAttribute("Apparently Normal")]
        ApparentlyNormal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Physically Impaired")]
        PhysicallyImpaired,
        
        [System.Xml.Serialization.XmlEnumAttribute("Emotional (Depressed, Angry, Disturbed, etc.)")]
        EmotionalDepressedAngryDisturbedetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ill (Sick), Fainted")]
        IllSickFainted,
        
        [System.Xml.Serialization.XmlEnumAttribute("Asleep or Fatigued")]
        AsleeporFatigued,
        
        [System.Xml.Serialization.XmlEnumAttribute("Under the Influence of Medications/Drugs/Alcohol")]
        UndertheInfluenceofMedicationsDrugsAlcohol,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP18LawEnforcementSuspectsAlcoholUse {
        
        No,
        
        Yes,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP19AlcoholTestSubfield1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Not Given")]
        TestNotGiven,
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Refused")]
        TestRefused,
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Given")]
        TestGiven,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown if Tested")]
        UnknownifTested,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP19AlcoholTestSubfield2 {
        
        Blood,
        
        Breath,
        
        Urine,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP20LawEnforcementSuspectsDrugUse {
        
        No,
        
        Yes,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP21DrugTestSubfield1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Not Given")]
        TestNotGiven,
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Refused")]
        TestRefused,
        
        [System.Xml.Serialization.XmlEnumAttribute("Test Given")]
        TestGiven,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown if Tested")]
        UnknownifTested,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP21DrugTestSubfield2 {
        
        Blood,
        
        Urine,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP21DrugTestSubfield3 {
        
        Positive,
        
        Negative,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="enumP23Non-MotoristActionCircumstancePriorToCrashSubfield1", Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP23NonMotoristActionCircumstancePriorToCrashSubfield1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Crossing Roadway")]
        CrossingRoadway,
        
        [System.Xml.Serialization.XmlEnumAttribute("Waiting to Cross Roadway")]
        WaitingtoCrossRoadway,
        
        [System.Xml.Serialization.XmlEnumAttribute("Walking/Cycling Along Roadway with Traffic (In or Adjacent to Travel Lane)")]
        WalkingCyclingAlongRoadwaywithTrafficInorAdjacenttoTravelLane,
        
        [System.Xml.Serialization.XmlEnumAttribute("Walking/Cycling Along Roadway Against Traffic  (In or Adjacent to Travel Lane)")]
        WalkingCyclingAlongRoadwayAgainstTrafficInorAdjacenttoTravelLane,
        
        [System.Xml.Serialization.XmlEnumAttribute("Walking/Cycling on Sidewalk")]
        WalkingCyclingonSidewalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("In Roadway - Other")]
        InRoadwayOther,
        
        [System.Xml.Serialization.XmlEnumAttribute("Adjacent to Roadway (e.g., Shoulder, Median)")]
        AdjacenttoRoadwayegShoulderMedian,
        
        [System.Xml.Serialization.XmlEnumAttribute("Working in Trafficway (Incident Response)")]
        WorkinginTrafficwayIncidentResponse,
        
        Other,
        
        None,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="enumP23Non-MotoristActionCircumstancePriorToCrashSubfield2", Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP23NonMotoristActionCircumstancePriorToCrashSubfield2 {
        
        No,
        
        Yes,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="enumP24Non-MotoristActionsCircumstancesAtTimeOfCrash", Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP24NonMotoristActionsCircumstancesAtTimeOfCrash {
        
        [System.Xml.Serialization.XmlEnumAttribute("No Improper Action")]
        NoImproperAction,
        
        [System.Xml.Serialization.XmlEnumAttribute("Dart/Dash")]
        DartDash,
        
        [System.Xml.Serialization.XmlEnumAttribute("Failure to Yield Right-Of-Way")]
        FailuretoYieldRightOfWay,
        
        [System.Xml.Serialization.XmlEnumAttribute("Failure to Obey Traffic Signs, Signals, or Officer")]
        FailuretoObeyTrafficSignsSignalsorOfficer,
        
        [System.Xml.Serialization.XmlEnumAttribute("In Roadway Improperly (Standing, Lying, Working, Playing)")]
        InRoadwayImproperlyStandingLyingWorkingPlaying,
        
        [System.Xml.Serialization.XmlEnumAttribute("Disabled Vehicle Related (Working on, Pushing, Leaving/Approaching)")]
        DisabledVehicleRelatedWorkingonPushingLeavingApproaching,
        
        [System.Xml.Serialization.XmlEnumAttribute("Entering/Exiting Parked/Standing Vehicle")]
        EnteringExitingParkedStandingVehicle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Inattentive (Talking, Eating, etc.)")]
        InattentiveTalkingEatingetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Visible (Dark Clothing, No Lighting, etc.)")]
        NotVisibleDarkClothingNoLightingetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Improper Turn/Merge")]
        ImproperTurnMerge,
        
        [System.Xml.Serialization.XmlEnumAttribute("Improper Passing")]
        ImproperPassing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Wrong-Way Riding or Walking")]
        WrongWayRidingorWalking,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="enumP25Non-MotoristLocationAtTimeOfCrash", Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP25NonMotoristLocationAtTimeOfCrash {
        
        [System.Xml.Serialization.XmlEnumAttribute("Intersection - Marked Crosswalk")]
        IntersectionMarkedCrosswalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intersection - Unmarked Crosswalk")]
        IntersectionUnmarkedCrosswalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intersection - Other")]
        IntersectionOther,
        
        [System.Xml.Serialization.XmlEnumAttribute("Midblock - Marked Crosswalk")]
        MidblockMarkedCrosswalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Travel Lane - Other Location")]
        TravelLaneOtherLocation,
        
        [System.Xml.Serialization.XmlEnumAttribute("Bicycle Lane")]
        BicycleLane,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shoulder/Roadside")]
        ShoulderRoadside,
        
        Sidewalk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Median/Crossing Island")]
        MedianCrossingIsland,
        
        [System.Xml.Serialization.XmlEnumAttribute("Driveway Access")]
        DrivewayAccess,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shared-Use Path or Trail")]
        SharedUsePathorTrail,
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-Trafficway Area")]
        NonTrafficwayArea,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="enumP26Non-MotoristSafetyEquipment", Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP26NonMotoristSafetyEquipment {
        
        None,
        
        Helmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("Protective Pads Used (elbows, knees, shins, etc.)")]
        ProtectivePadsUsedelbowskneesshinsetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Reflective Clothing (jacket, backpack, etc.)")]
        ReflectiveClothingjacketbackpacketc,
        
        Lighting,
        
        Other,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP28TransportedToFirstMedicalFacilityBy {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Transported")]
        NotTransported,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMS Air")]
        EMSAir,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMS Ground")]
        EMSGround,
        
        [System.Xml.Serialization.XmlEnumAttribute("Law Enforcement")]
        LawEnforcement,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP3Sex {
        
        Male,
        
        Female,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP4PersonMotoristType {
        
        Driver,
        
        Passenger,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP4PersonNonMotoristType {
        
        Pedestrian,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Pedestrian (wheelchair, person in a building, skater, personal conveyance, etc" +
            ".)")]
        OtherPedestrianwheelchairpersoninabuildingskaterpersonalconveyanceetc,
        
        Bicyclist,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Cyclist")]
        OtherCyclist,
        
        [System.Xml.Serialization.XmlEnumAttribute("Occupant of Motor Vehicle Not in Transport (parked, etc.)")]
        OccupantofMotorVehicleNotinTransportparkedetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Occupant of Non-Motor Vehicle Transportation Device")]
        OccupantofNonMotorVehicleTransportationDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown Type of Non-Motorist")]
        UnknownTypeofNonMotorist,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP5InjuryStatus {
        
        [System.Xml.Serialization.XmlEnumAttribute("Fatal Injury")]
        FatalInjury,
        
        [System.Xml.Serialization.XmlEnumAttribute("Suspected Serious Injury")]
        SuspectedSeriousInjury,
        
        [System.Xml.Serialization.XmlEnumAttribute("Suspected Minor Injury")]
        SuspectedMinorInjury,
        
        [System.Xml.Serialization.XmlEnumAttribute("Possible Injury")]
        PossibleInjury,
        
        [System.Xml.Serialization.XmlEnumAttribute("No Apparent Injury")]
        NoApparentInjury,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP7SeatingPositionSubfield1 {
        
        Front,
        
        Second,
        
        Third,
        
        Fourth,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Row (bus, 15 passenger van, etc.)")]
        OtherRowbus15passengervanetc,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP7SeatingPositionSubfield2 {
        
        Left,
        
        Middle,
        
        Right,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP7SeatingPositionSubfield3 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sleeper Section of Cab (truck)")]
        SleeperSectionofCabtruck,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Enclosed Cargo Area")]
        OtherEnclosedCargoArea,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unenclosed Cargo Area")]
        UnenclosedCargoArea,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trailing Unit")]
        TrailingUnit,
        
        [System.Xml.Serialization.XmlEnumAttribute("Riding on Motor Vehicle Exterior (non-trailing unit)")]
        RidingonMotorVehicleExteriornontrailingunit,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP8RestraintSystemsMotorcycleHelmetUseSubfield1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        [System.Xml.Serialization.XmlEnumAttribute("None Used - Motor Vehicle Occupant")]
        NoneUsedMotorVehicleOccupant,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shoulder and Lap Belt Used")]
        ShoulderandLapBeltUsed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shoulder Belt Only Used")]
        ShoulderBeltOnlyUsed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lap Belt Only Used")]
        LapBeltOnlyUsed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Restraint Used - Type Unknown")]
        RestraintUsedTypeUnknown,
        
        [System.Xml.Serialization.XmlEnumAttribute("Child Restraint System - Forward Facing")]
        ChildRestraintSystemForwardFacing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Child Restraint System - Rear Facing")]
        ChildRestraintSystemRearFacing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Booster Seat")]
        BoosterSeat,
        
        [System.Xml.Serialization.XmlEnumAttribute("Child Restraint - Type Unknown")]
        ChildRestraintTypeUnknown,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP8RestraintSystemsMotorcycleHelmetUseSubfield2 {
        
        [System.Xml.Serialization.XmlEnumAttribute("DOT Compliant Motorcycle Helmet")]
        DOTCompliantMotorcycleHelmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("Helmet, Other Than DOT Compliant Motorcycle Helmet")]
        HelmetOtherThanDOTCompliantMotorcycleHelmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("Helmet, Unknown if DOT Compliant")]
        HelmetUnknownifDOTCompliant,
        
        [System.Xml.Serialization.XmlEnumAttribute("No Helmet")]
        NoHelmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("Unknown If Helmet Worn")]
        UnknownIfHelmetWorn,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumP9AirBagDeployed {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Deployed")]
        NotDeployed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployed - Front")]
        DeployedFront,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployed - Side")]
        DeployedSide,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployed - Curtain")]
        DeployedCurtain,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployed - Other (Knee, Air Belt, etc)")]
        DeployedOtherKneeAirBeltetc,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployed - Combination")]
        DeployedCombination,
        
        [System.Xml.Serialization.XmlEnumAttribute("Deployment Unknown")]
        DeploymentUnknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumPL1DriverLicenseRestrictions {
        
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("Corrective Lenses")]
        CorrectiveLenses,
        
        [System.Xml.Serialization.XmlEnumAttribute("Mechanical Devices  (special brakes, hand controls, or other adaptive devices)")]
        MechanicalDevicesspecialbrakeshandcontrolsorotheradaptivedevices,
        
        [System.Xml.Serialization.XmlEnumAttribute("Prosthetic Aid")]
        ProstheticAid,
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Transmission")]
        AutomaticTransmission,
        
        [System.Xml.Serialization.XmlEnumAttribute("Outside Mirror")]
        OutsideMirror,
        
        [System.Xml.Serialization.XmlEnumAttribute("Limited to Daylight Only")]
        LimitedtoDaylightOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute("Limited to Employment")]
        LimitedtoEmployment,
        
        [System.Xml.Serialization.XmlEnumAttribute("Learners Permit Restrictions")]
        LearnersPermitRestrictions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intermediate License Restrictions")]
        IntermediateLicenseRestrictions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Limited - Other")]
        LimitedOther,
        
        [System.Xml.Serialization.XmlEnumAttribute("CDL Intrastate Only")]
        CDLIntrastateOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute("Motor Vehicles Without Air Brakes")]
        MotorVehiclesWithoutAirBrakes,
        
        [System.Xml.Serialization.XmlEnumAttribute("Military Vehicles Only")]
        MilitaryVehiclesOnly,
        
        [System.Xml.Serialization.XmlEnumAttribute("Except Class A Bus")]
        ExceptClassABus,
        
        [System.Xml.Serialization.XmlEnumAttribute("Except Class A and Class B Bus")]
        ExceptClassAandClassBBus,
        
        [System.Xml.Serialization.XmlEnumAttribute("Except Tractor Trailer")]
        ExceptTractorTrailer,
        
        [System.Xml.Serialization.XmlEnumAttribute("Farm Waiver")]
        FarmWaiver,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumPL2DriverLicenseStatusSubfield2 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Licensed")]
        NotLicensed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Valid License")]
        ValidLicense,
        
        Suspended,
        
        Revoked,
        
        Expired,
        
        [System.Xml.Serialization.XmlEnumAttribute("Canceled or Denied")]
        CanceledorDenied,
        
        [System.Xml.Serialization.XmlEnumAttribute("Disqualified (CDL)")]
        DisqualifiedCDL,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.state.nh.us/4.0")]
    public enum enumPL4InjuryArea {
        
        Head,
        
        Face,
        
        Neck,
        
        [System.Xml.Serialization.XmlEnumAttribute("Thorax (chest)")]
        Thoraxchest,
        
        [System.Xml.Serialization.XmlEnumAttribute("Abdomen and Pelvis")]
        AbdomenandPelvis,
        
        Spine,
        
        [System.Xml.Serialization.XmlEnumAttribute("Upper Extremity")]
        UpperExtremity,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lower Extremity")]
        LowerExtremity,
        
        Unspecified,
    }
}
