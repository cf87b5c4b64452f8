namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/rms/1.0")]
    public enum enumCountryCode {
        
        AA,
        
        AD,
        
        AF,
        
        AI,
        
        AN,
        
        AO,
        
        AQ,
        
        AS,
        
        AT,
        
        AU,
        
        AW,
        
        BB,
        
        BD,
        
        BE,
        
        BG,
        
        BH,
        
        BI,
        
        BL,
        
        BM,
        
        BN,
        
        BO,
        
        BR,
        
        BS,
        
        BT,
        
        BU,
        
        BV,
        
        BX,
        
        BZ,
        
        CB,
        
        CC,
        
        CD,
        
        CF,
        
        CG,
        
        CJ,
        
        CK,
        
        CM,
        
        CP,
        
        CQ,
        
        CR,
        
        CS,
        
        CV,
        
        CW,
        
        CY,
        
        DH,
        
        DK,
        
        DM,
        
        DR,
        
        EK,
        
        EL,
        
        EM,
        
        EN,
        
        EO,
        
        ES,
        
        EU,
        
        EY,
        
        FA,
        
        FD,
        
        FF,
        
        FG,
        
        FJ,
        
        FN,
        
        FP,
        
        GB,
        
        GC,
        
        GE,
        
        GG,
        
        GI,
        
        GJ,
        
        GK,
        
        GL,
        
        GN,
        
        GP,
        
        GT,
        
        GU,
        
        GY,
        
        HD,
        
        HK,
        
        HN,
        
        HS,
        
        HT,
        
        HU,
        
        IC,
        
        IE,
        
        II,
        
        IM,
        
        IO,
        
        IQ,
        
        IR,
        
        IS,
        
        IT,
        
        IY,
        
        JA,
        
        JI,
        
        JM,
        
        JO,
        
        KE,
        
        KK,
        
        KN,
        
        KO,
        
        KU,
        
        LB,
        
        LE,
        
        LH,
        
        LI,
        
        LN,
        
        LS,
        
        LT,
        
        LU,
        
        LX,
        
        LY,
        
        MF,
        
        MG,
        
        MJ,
        
        MK,
        
        ML,
        
        MP,
        
        MQ,
        
        MU,
        
        MV,
        
        MW,
        
        MX,
        
        MY,
        
        MZ,
        
        NE,
        
        NG,
        
        NI,
        
        NN,
        
        NO,
        
        NP,
        
        NQ,
        
        NR,
        
        NU,
        
        NW,
        
        NX,
        
        NZ,
        
        OC,
        
        OM,
        
        PC,
        
        PG,
        
        PI,
        
        PK,
        
        PM,
        
        PO,
        
        PS,
        
        PT,
        
        PU,
        
        PV,
        
        QA,
        
        RB,
        
        RC,
        
        RE,
        
        RG,
        
        RH,
        
        RR,
        
        RS,
        
        RU,
        
        RW,
        
        SB,
        
        SE,
        
        SF,
        
        SG,
        
        SH,
        
        SJ,
        
        SM,
        
        SP,
        
        SQ,
        
        SR,
        
        SS,
        
        ST,
        
        SU,
        
        SV,
        
        SW,
        
        SX,
        
        SY,
        
        SZ,
        
        TC,
        
        TG,
        
        TH,
        
        TI,
        
        TO,
        
        TP,
        
        TR,
        
        TT,
        
        TU,
        
        TW,
        
        TY,
        
        TZ,
        
        UG,
        
        UK,
        
        UM,
        
        US,
        
        UV,
        
        UY,
        
        VB,
        
        VN,
        
        VS,
        
        VV,
        
        VZ,
        
        WG,
        
        WL,
        
        WN,
        
        WS,
        
        XX,
        
        YE,
        
        YG,
        
        YY,
        
        ZB,
        
        ZC,
        
        ZI,
        
        ZM,
        
        ZO,
        
        ZR,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/rms/1.0")]
    public enum enumCountyCode {
        
        [System.Xml.Serialization.XmlEnumAttribute("001000")]
        Item001000,
        
        [System.Xml.Serialization.XmlEnumAttribute("003000")]
        Item003000,
        
        [System.Xml.Serialization.XmlEnumAttribute("005000")]
        Item005000,
        
        [System.Xml.Serialization.XmlEnumAttribute("007000")]
        Item007000,
        
        [System.Xml.Serialization.XmlEnumAttribute("009000")]
        Item009000,
        
        [System.Xml.Serialization.XmlEnumAttribute("011000")]
        Item011000,
        
        [System.Xml.Serialization.XmlEnumAttribute("013000")]
        Item013000,
        
        [System.Xml.Serialization.XmlEnumAttribute("015000")]
        Item015000,
        
        [System.Xml.Serialization.XmlEnumAttribute("017000")]
        Item017000,
        
        [System.Xml.Serialization.XmlEnumAttribute("019000")]
        Item019000,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.records.example/rms/1.0")]
    public enum enumEnforcementAction {
        
        [System.Xml.Serialization.XmlEnumAttribute("None Taken")]
        NoneTaken,
        
        [System.Xml.Serialization.XmlEnumAttribute("Warning or Summons")]
        WarningorSummons,
        
        Arrest,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC2CrashClassificationSubfield1 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Public Property")]
        PublicProperty,
        
        [System.Xml.Serialization.XmlEnumAttribute("Private Property")]
        PrivateProperty,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC2CrashClassificationSubfield2 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Trafficway, On Road")]
        TrafficwayOnRoad,
        
        [System.Xml.Serialization.XmlEnumAttribute("Trafficway, Not on Road")]
        TrafficwayNotonRoad,
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-trafficway")]
        Nontrafficway,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC7FirstHarmfulEvent {
        
        [System.Xml.Serialization.XmlEnumAttribute("Overturn/Rollover")]
        OverturnRollover,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fire/Explosion")]
        FireExplosion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Immersion, Full or Partial")]
        ImmersionFullorPartial,
        
        Jackknife,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cargo/Equipment Loss or Shift")]
        CargoEquipmentLossorShift,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fell/Jumped from Motor Vehicle")]
        FellJumpedfromMotorVehicle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Thrown or Falling Object")]
        ThrownorFallingObject,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Non-Collision")]
        OtherNonCollision,
        
        Pedestrian,
        
        Pedalcycle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Non-motorist")]
        OtherNonmotorist,
        
        [System.Xml.Serialization.XmlEnumAttribute("Railway Vehicle (train, engine)")]
        RailwayVehicletrainengine,
        
        [System.Xml.Serialization.XmlEnumAttribute("Animal (live)")]
        Animallive,
        
        [System.Xml.Serialization.XmlEnumAttribute("Motor Vehicle in Transport")]
        MotorVehicleinTransport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Parked Motor Vehicle")]
        ParkedMotorVehicle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Struck by Falling, Shifting Cargo or Anything Set in Motion by Motor Vehicle")]
        StruckbyFallingShiftingCargoorAnythingSetinMotionbyMotorVehicle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Work Zone / Maintenance Equipment")]
        WorkZoneMaintenanceEquipment,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Non-Fixed Object")]
        OtherNonFixedObject,
        
        [System.Xml.Serialization.XmlEnumAttribute("Impact Attenuator/Crash Cushion")]
        ImpactAttenuatorCrashCushion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Bridge Overhead Structure")]
        BridgeOverheadStructure,
        
        [System.Xml.Serialization.XmlEnumAttribute("Bridge Pier or Support")]
        BridgePierorSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Bridge Rail")]
        BridgeRail,
        
        [System.Xml.Serialization.XmlEnumAttribute("Cable Barrier")]
        CableBarrier,
        
        Culvert,
        
        Curb,
        
        Ditch,
        
        Embankment,
        
        [System.Xml.Serialization.XmlEnumAttribute("Guardrail Face")]
        GuardrailFace,
        
        [System.Xml.Serialization.XmlEnumAttribute("Guardrail End")]
        GuardrailEnd,
        
        [System.Xml.Serialization.XmlEnumAttribute("Concrete Traffic Barrier")]
        ConcreteTrafficBarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Traffic Barrier")]
        OtherTrafficBarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("Tree (standing)")]
        Treestanding,
        
        [System.Xml.Serialization.XmlEnumAttribute("Utility Pole/Light Support")]
        UtilityPoleLightSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Traffic Sign Support")]
        TrafficSignSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Traffic Signal Support")]
        TrafficSignalSupport,
        
        Fence,
        
        Mailbox,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Post, Pole, or Support")]
        OtherPostPoleorSupport,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Fixed Object (wall, building, tunnel, etc.)")]
        OtherFixedObjectwallbuildingtunneletc,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC8LocationOfFirstHarmfulEventRelativeToTheTrafficway {
        
        [System.Xml.Serialization.XmlEnumAttribute("On Roadway")]
        OnRoadway,
        
        Shoulder,
        
        Median,
        
        Roadside,
        
        Gore,
        
        Separator,
        
        [System.Xml.Serialization.XmlEnumAttribute("In Parking Lane or Zone")]
        InParkingLaneorZone,
        
        [System.Xml.Serialization.XmlEnumAttribute("Off Roadway, Location Unknown")]
        OffRoadwayLocationUnknown,
        
        [System.Xml.Serialization.XmlEnumAttribute("Outside Right-of-Way (trafficway)")]
        OutsideRightofWaytrafficway,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC9MannerOfCrashCollisionImpact {
        
        [System.Xml.Serialization.XmlEnumAttribute("Front to Rear")]
        FronttoRear,
        
        [System.Xml.Serialization.XmlEnumAttribute("Front to Front")]
        FronttoFront,
        
        Angle,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sideswipe, Same Direction")]
        SideswipeSameDirection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sideswipe, Opposite Direction")]
        SideswipeOppositeDirection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rear to Side")]
        ReartoSide,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rear to Rear")]
        ReartoRear,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC11WeatherConditions {
        
        Clear,
        
        Cloudy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Fog, Smog, Smoke")]
        FogSmogSmoke,
        
        Rain,
        
        [System.Xml.Serialization.XmlEnumAttribute("Sleet or Hail")]
        SleetorHail,
        
        [System.Xml.Serialization.XmlEnumAttribute("Freezing Rain or Freezing Drizzle")]
        FreezingRainorFreezingDrizzle,
        
        Snow,
        
        [System.Xml.Serialization.XmlEnumAttribute("Blowing Snow")]
        BlowingSnow,
        
        [System.Xml.Serialization.XmlEnumAttribute("Severe Crosswinds")]
        SevereCrosswinds,
        
        [System.Xml.Serialization.XmlEnumAttribute("Blowing Sand, Soil, Dirt")]
        BlowingSandSoilDirt,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC12LightCondition {
        
        Daylight,
        
        Dawn,
        
        Dusk,
        
        [System.Xml.Serialization.XmlEnumAttribute("Dark-Lighted")]
        DarkLighted,
        
        [System.Xml.Serialization.XmlEnumAttribute("Dark-Not Lighted")]
        DarkNotLighted,
        
        [System.Xml.Serialization.XmlEnumAttribute("Dark-Unknown Lighting")]
        DarkUnknownLighting,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC13RoadwaySurfaceCondition {
        
        Dry,
        
        Wet,
        
        Snow,
        
        Slush,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ice/Frost")]
        IceFrost,
        
        [System.Xml.Serialization.XmlEnumAttribute("Water (standing, moving)")]
        Waterstandingmoving,
        
        Sand,
        
        [System.Xml.Serialization.XmlEnumAttribute("Mud, Dirt, Gravel")]
        MudDirtGravel,
        
        Oil,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC14ContributingCircumstancesEnvironment {
        
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("Weather Conditions")]
        WeatherConditions,
        
        [System.Xml.Serialization.XmlEnumAttribute("Visual Obstruction(s)")]
        VisualObstructions,
        
        Glare,
        
        [System.Xml.Serialization.XmlEnumAttribute("Animal(s) in Roadway")]
        AnimalsinRoadway,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC15ContributingCircumstancesRoad {
        
        None,
        
        [System.Xml.Serialization.XmlEnumAttribute("Backup Due to Prior Crash")]
        BackupDuetoPriorCrash,
        
        [System.Xml.Serialization.XmlEnumAttribute("Backup Due to Prior Non-Recurring Incident")]
        BackupDuetoPriorNonRecurringIncident,
        
        [System.Xml.Serialization.XmlEnumAttribute("Backup Due to Regular Congestion")]
        BackupDuetoRegularCongestion,
        
        [System.Xml.Serialization.XmlEnumAttribute("Toll Booth/Plaza Related")]
        TollBoothPlazaRelated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Road Surface Condition (Wet, Icy, Snow, etc.)")]
        RoadSurfaceConditionWetIcySnowetc,
        
        Debris,
        
        [System.Xml.Serialization.XmlEnumAttribute("Rut, Holes, Bumps")]
        RutHolesBumps,
        
        [System.Xml.Serialization.XmlEnumAttribute("Work Zones (Construction/Maintenance/Utility)")]
        WorkZonesConstructionMaintenanceUtility,
        
        [System.Xml.Serialization.XmlEnumAttribute("Worn, Travel-Polished Surface")]
        WornTravelPolishedSurface,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obstruction in Roadway")]
        ObstructioninRoadway,
        
        [System.Xml.Serialization.XmlEnumAttribute("Traffic Control Device Inoperative, Missing, or Obscured")]
        TrafficControlDeviceInoperativeMissingorObscured,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shoulders (none, low, soft, high)")]
        Shouldersnonelowsofthigh,
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-Highway Work")]
        NonHighwayWork,
        
        Other,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC16RelationToJunctionSpecificLocation {
        
        [System.Xml.Serialization.XmlEnumAttribute("Non-Junction")]
        NonJunction,
        
        Intersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intersection-Related")]
        IntersectionRelated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Entrance/Exit Ramp")]
        EntranceExitRamp,
        
        [System.Xml.Serialization.XmlEnumAttribute("Entrance/Exit Ramp-Related")]
        EntranceExitRampRelated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Railway Grade Crossing")]
        RailwayGradeCrossing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Crossover-Related")]
        CrossoverRelated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Driveway Access")]
        DrivewayAccess,
        
        [System.Xml.Serialization.XmlEnumAttribute("Driveway Access-Related")]
        DrivewayAccessRelated,
        
        [System.Xml.Serialization.XmlEnumAttribute("Shared-Use Path or Trail")]
        SharedUsePathorTrail,
        
        [System.Xml.Serialization.XmlEnumAttribute("Acceleration/Deceleration Lane")]
        AccelerationDecelerationLane,
        
        [System.Xml.Serialization.XmlEnumAttribute("Through Roadway")]
        ThroughRoadway,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other Location Not Listed Above Within an Interchange Area (median, shoulder and roadside)")]
        OtherLocationNotListedAboveWithinanInterchangeAreamedianshoulderandroadside,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC16RelationToJunctionWithinInterchangeArea {
        
        No,
        
        Yes,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC17TypeOfIntersection {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not an Intersection")]
        NotanIntersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Four-Way Intersection")]
        FourWayIntersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("T-Intersection")]
        TIntersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Y-Intersection")]
        YIntersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("L-Intersection")]
        LIntersection,
        
        [System.Xml.Serialization.XmlEnumAttribute("Traffic Circle")]
        TrafficCircle,
        
        Roundabout,
        
        [System.Xml.Serialization.XmlEnumAttribute("Five-Point, or More")]
        FivePointorMore,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC18SchoolBusRelated {
        
        No,
        
        [System.Xml.Serialization.XmlEnumAttribute("Yes, School Bus Directly Involved")]
        YesSchoolBusDirectlyInvolved,
        
        [System.Xml.Serialization.XmlEnumAttribute("Yes, School Bus Indirectly Involved")]
        YesSchoolBusIndirectlyInvolved,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC19WorkZoneRelatedSubfield1 {
        
        Yes,
        
        No,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC19WorkZoneRelatedSubfield2 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Before the First Work Zone Warning Sign")]
        BeforetheFirstWorkZoneWarningSign,
        
        [System.Xml.Serialization.XmlEnumAttribute("Advance Warning Area")]
        AdvanceWarningArea,
        
        [System.Xml.Serialization.XmlEnumAttribute("Transition Area")]
        TransitionArea,
        
        [System.Xml.Serialization.XmlEnumAttribute("Activity Area")]
        ActivityArea,
        
        [System.Xml.Serialization.XmlEnumAttribute("Termination Area")]
        TerminationArea,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC19WorkZoneRelatedSubfield3 {
        
        [System.Xml.Serialization.XmlEnumAttribute("Lane Closure")]
        LaneClosure,
        
        [System.Xml.Serialization.XmlEnumAttribute("Lane Shift/Crossover")]
        LaneShiftCrossover,
        
        [System.Xml.Serialization.XmlEnumAttribute("Work on Shoulder or Median")]
        WorkonShoulderorMedian,
        
        [System.Xml.Serialization.XmlEnumAttribute("Intermittent or Moving Work")]
        IntermittentorMovingWork,
        
        Other,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC19WorkZoneRelatedSubfield4 {
        
        No,
        
        Yes,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumC19WorkZoneRelatedSubfield5 {
        
        No,
        
        [System.Xml.Serialization.XmlEnumAttribute("Officer Present")]
        OfficerPresent,
        
        [System.Xml.Serialization.XmlEnumAttribute("Law Enforcement Vehicle Only Present")]
        LawEnforcementVehicleOnlyPresent,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumP10Ejection {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Ejected")]
        NotEjected,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ejected, Partially")]
        EjectedPartially,
        
        [System.Xml.Serialization.XmlEnumAttribute("Ejected, Totally")]
        EjectedTotally,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumP11DriverLicenseJurisdiction {
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Licensed")]
        NotLicensed,
        
        State,
        
        [System.Xml.Serialization.XmlEnumAttribute("Indian Nation")]
        IndianNation,
        
        [System.Xml.Serialization.XmlEnumAttribute("U.S. Government")]
        USGovernment,
        
        [System.Xml.Serialization.XmlEnumAttribute("Canadian Province")]
        CanadianProvince,
        
        [System.Xml.Serialization.XmlEnumAttribute("Mexican State")]
        MexicanState,
        
        [System.Xml.Serialization.XmlEnumAttribute("International License (other than Mexico, Canada)")]
        InternationalLicenseotherthanMexicoCanada,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumP12DriverLicenseNumberClassCDLAndEndorsementsSubfield4 {
        
        [System.Xml.Serialization.XmlEnumAttribute("None/Not Applicable")]
        NoneNotApplicable,
        
        [System.Xml.Serialization.XmlEnumAttribute("T - Double/Triple Trailers")]
        TDoubleTripleTrailers,
        
        [System.Xml.Serialization.XmlEnumAttribute("P - Passenger")]
        PPassenger,
        
        [System.Xml.Serialization.XmlEnumAttribute("N - Tank Vehicle")]
        NTankVehicle,
        
        [System.Xml.Serialization.XmlEnumAttribute("H - Hazardous Materials")]
        HHazardousMaterials,
        
        [System.Xml.Serialization.XmlEnumAttribute("X - Combination of Tank Vehicle and Hazardous Materials")]
        XCombinationofTankVehicleandHazardousMaterials,
        
        [System.Xml.Serialization.XmlEnumAttribute("S - School")]
        SSchool,
        
        [System.Xml.Serialization.XmlEnumAttribute("Other non-commercial license endorsements (e.g., motorcycle, etc.)")]
        Othernoncommerciallicenseendorsementsegmotorcycleetc,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://mmucc.records.example/4.0")]
    public enum enumP13SpeedingRelated {
        
        Racing,
        
        [System.Xml.Serialization.XmlEnumAttribute("Exceeded Speed Limit")]
        ExceededSpeedLimit,
        
        [System.Xml.Serialization.XmlEnumAttribute("Too Fast for Conditions")]
        TooFastforConditions,
        
        No,
        
        Unknown,
    }
}
namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void deleteAttachmentCompletedEventHandler(object sender, deleteAttachmentCompletedEventArgs e);
}
