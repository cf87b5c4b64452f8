/*
 * Declares the enumerations shared across the QuaveVik.Zalvero code for case, citation, contact,
 * crash, code-table and flag-file kinds. Most members carry a PerformEnumeration attribute with
 * four strings: a short code that is often empty, a display text, a third string that groups
 * members in CaseType and CodeTable, and a fourth string that is empty on every member here.
 * Several enums then add alias members that reuse an earlier member's number and carry no
 * attribute. The types hold no state and need no call order. Every tagged member has an explicit
 * number, so a stored integer keeps its meaning when declarations move.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    #region Generated from type System.Enum
    /// <summary>
    /// Every member has an explicit value, running 0 to 96 without gaps. Reordering the
    /// declarations keeps the numbers. Changing a number changes what any integer already stored or
    /// sent for this type means.
    /// </summary>
    public enum CaseType
    {
        /// <summary>
        /// None is the zero member, so it is default(CaseType). An unassigned CaseType field or a
        /// fresh array element reads as None, whose code and third string are both empty.
        /// </summary>
        [PerformEnumeration("", "None","","")]
        None = 0,
        /// <summary>
        /// Most members follow this pattern: a two-letter code, a display text equal to the member
        /// name, an upper-case third string, and an empty fourth string. The code and the third
        /// string are not unique across members, so only the number identifies a member for
        /// certain.
        /// </summary>
        [PerformEnumeration("OF", "Incident","INCIDENT","")]
        Incident = 1,
        [PerformEnumeration("WA", "Warrant","WARRANT","")]
        Warrant = 2,
        [PerformEnumeration("AR", "Arrest","ARREST","")]
        Arrest = 3,
        [PerformEnumeration("RO", "Order","RESTRAIN","")]
        Restraint = 4,
        [PerformEnumeration("FI", "FieldInterview","FI","")]
        FieldInterview = 5,
        /// <summary>
        /// Trespass and MasterNames (13) both have an empty code and the third string "NMS".
        /// Neither attribute string tells them apart; only their numbers 6 and 13 do.
        /// </summary>
        [PerformEnumeration("", "Trespass","NMS","")]
        Trespass = 6,
        [PerformEnumeration("IV", "InvestIncident","INVCTRL","")]
        InvestIncident = 7,
        /// <summary>
        /// "AC" is also the code of AccidentDOTSerial (33) and AccidentDOTSerial2 (34), so
        /// searching the codes for "AC" matches three members. Value 8 also gets the aliases
        /// TrafficAccident, AccidentReport, Crash and Crsh below.
        /// </summary>
        [PerformEnumeration("AC", "Accident","ACTRL","")]
        Accident = 8,
        [PerformEnumeration("PR", "Property","PRCTRL","")]
        Property = 9,
        [PerformEnumeration("JA", "Jail","JAILCTRL","")]
        Jail = 10,
        [PerformEnumeration("IA", "InternalAffairs","","")]
        InternalAffairs = 11,
        /// <summary>
        /// The code "CN" and the third string "CITHEAD" are shared with OutOfStateCitationSchool
        /// and OutOfStateCitationLicense. ECitation also uses "CITHEAD" but has an empty code.
        /// </summary>
        [PerformEnumeration("CN", "Citation","CITHEAD","")]
        Citation = 12,
        [PerformEnumeration("", "MasterNames","NMS","")]
        MasterNames = 13,
        [PerformEnumeration("", "Personnel","","")]
        Personnel = 14,
        [PerformEnumeration("IN", "FireIncident","N5_1A","")]
        FireIncident = 15,
        [PerformEnumeration("EM", "EMS","PCRCTRL","")]
        EMS = 16,
        [PerformEnumeration("", "DrugProperty","DRUG","")]
        DrugProperty = 17,
        [PerformEnumeration("", "OtherProperty","OTHER","")]
        OtherProperty = 18,
        [PerformEnumeration("SN", "SiteEntry","PERMIT","")]
        SiteEntry = 19,
        [PerformEnumeration("RG", "Registration","REG","")]
        Registration = 20,
        [PerformEnumeration("DL", "Decal","DECAL","")]
        Decal = 21,
        [PerformEnumeration("IF", "Informant","INFORM","")]
        Informant = 22,
        [PerformEnumeration("PT", "ParkingTicket","PTICKET","")]
        ParkingTicket = 23,
        [PerformEnumeration("HY", "Hydrant","HYDRANT","")]
        Hydrant = 24,
        [PerformEnumeration("CP", "Civil","CIVCTRL","")]
        Civil = 25,
        [PerformEnumeration("DI", "JailInfraction","DINFCTRL","")]
        JailInfraction = 26,
        [PerformEnumeration("DV", "DetailInvoice","INVOICE","")]
        DetailInvoice = 27,
        /// <summary>
        /// The five job members from 28 to 32 all share the third string "OTJOBS". Their codes OT,
        /// DE, DO, DT and DD are distinct, so the code separates them where the third string
        /// cannot.
        /// </summary>
        [PerformEnumeration("OT", "OvertimeJob","OTJOBS","")]
        OvertimeJob = 28,
        [PerformEnumeration("DE", "DetailJob","OTJOBS","")]
        DetailJob = 29,
        [PerformEnumeration("DO", "OutsideDetailJob","OTJOBS","")]
        OutsideDetailJob = 30,
        [PerformEnumeration("DT", "DispatchOvertimeJob","OTJOBS","")]
        DispatchOvertimeJob = 31,
        [PerformEnumeration("DD", "DispatchDetailJob","OTJOBS","")]
        DispatchDetailJob = 32,
        [PerformEnumeration("AC", "AccidentDOTSerial","","")]
        AccidentDOTSerial = 33,
        [PerformEnumeration("AC", "AccidentDOTSerial2","","")]
        AccidentDOTSerial2 = 34,
        /// <summary>
        /// StateOBTN shares the third string "ARREST" with Arrest (3) but has an empty code. The
        /// alias OBTRegistration below resolves to 35.
        /// </summary>
        [PerformEnumeration("", "StateOBTN","ARREST","")]
        StateOBTN = 35,
        [PerformEnumeration("PM", "Permits","PRMTCTRL","")]
        Permits = 36,
        [PerformEnumeration("VN", "ViolationControl","VIOCTRL","")]
        ViolationControl = 37,
        [PerformEnumeration("CC", "CitizenComplaint","CMPLAINT","")]
        CitizenComplaint = 38,
        /// <summary>
        /// Call has an empty code and the third string "DISPATCH". The alias EmsCall below also
        /// equals 39.
        /// </summary>
        [PerformEnumeration("", "Call","DISPATCH","")]
        Call = 39,
        [PerformEnumeration("IS", "Inspection","INSPCTRL","")]
        Inspection = 40,
        [PerformEnumeration("EP", "EMSPatient","PATIENT","")]
        EMSPatient = 41,
        [PerformEnumeration("RP", "RacialProfile","RACEPROF","")]
        RacialProfile = 42,
        [PerformEnumeration("WN", "WeatherNote","","")]
        WeatherNote = 43,
        [PerformEnumeration("LN", "LogNote","","")]
        LogNote = 44,
        [PerformEnumeration("OV", "CallVehicle","","")]
        CallVehicle = 45,
        [PerformEnumeration("ON", "CallNarrative","","")]
        CallNarrative = 46,
        [PerformEnumeration("JI", "JailInvoice","","")]
        JailInvoice = 47,
        [PerformEnumeration("", "Vendor","","")]
        Vendor = 48,
        [PerformEnumeration("", "ECitation","CITHEAD","")]
        ECitation = 49,
        [PerformEnumeration("", "EMSStatePCRNumber","","")]
        EMSStatePCRNumber = 50,
        /// <summary>
        /// The display text here is a phrase, not the member name. Matching on display text has to
        /// use "Domestic Violence / Sexual Assault", while Enum.Parse needs "DVSA" or the alias
        /// DomViolSurvey.
        /// </summary>
        [PerformEnumeration("DM", "Domestic Violence / Sexual Assault","DVSA","")]
        DVSA = 51,
        [PerformEnumeration("", "EMSSweetBilling","","")]
        EMSSweetBilling = 52,
        [PerformEnumeration("GM", "GangMember","","")]
        GangMember = 53,
        [PerformEnumeration("GN", "Gang","GANG","")]
        Gang = 54,
        [PerformEnumeration("", "FireJournal","","")]
        FireJournal = 55,
        [PerformEnumeration("", "FireEquipment","","")]
        FireEquipment = 56,
        [PerformEnumeration("", "Vehicle","","")]
        Vehicle = 57,
        [PerformEnumeration("", "JONESIN","","")]
        JONESIN = 58,
        /// <summary>
        /// Lineup, Image, FireImage and AMSStandaloneImage (59 to 62) all have empty codes and
        /// share the third string "IMAGES".
        /// </summary>
        [PerformEnumeration("", "Lineup","IMAGES","")]
        Lineup = 59,
        /// <summary>
        /// The member is named Image, but its display text is "PoliceImage".
        /// Enum.Parse("PoliceImage") therefore fails, while a match on the attribute's second
        /// string finds value 60.
        /// </summary>
        [PerformEnumeration("", "PoliceImage","IMAGES","")]
        Image = 60,
        [PerformEnumeration("", "FireImage","IMAGES","")]
        FireImage = 61,
        [PerformEnumeration("", "AMSStandaloneImage","IMAGES","")]
        AMSStandaloneImage = 62,
        [PerformEnumeration("CN", "OutOfStateCitationSchool","CITHEAD","")]
        OutOfStateCitationSchool = 63,
        [PerformEnumeration("CN", "OutOfStateCitationLicense","CITHEAD","")]
        OutOfStateCitationLicense = 64,
        [PerformEnumeration("SA", "SecurityApplication","","")]
        SecurityApplication = 65,
        [PerformEnumeration("IL", "ImpoundLot","","")]
        ImpoundLot = 66,
        [PerformEnumeration("", "Towing","","")]
        Towing = 67,
        [PerformEnumeration("", "TowingStolen","","")]
        TowingStolen = 68,
        [PerformEnumeration("", "TowingTowed","","")]
        TowingTowed = 69,
        [PerformEnumeration("VR", "VehicleReportGeneral","","")]
        VehicleReportGeneral = 70,
        [PerformEnumeration("FL", "FireLocation","","")]
        FireLocation = 71,
        [PerformEnumeration("FP", "FirePersonnel","","")]
        FirePersonnel = 72,
        [PerformEnumeration("FD", "FireDept","","")]
        FireDept = 73,
        // The types that 001 (Business.Common) names and no member above stands for.
        [PerformEnumeration("", "Cadet","","")]
        Cadet = 74,
        /// <summary>
        /// From Cadet (74) on, every member has an empty code and an empty third string. Only the
        /// display text is filled, and it can contain spaces, as "Citizen Contact" does for
        /// CitizenContact (78).
        /// </summary>
        [PerformEnumeration("", "Search","","")]
        Search = 75,
        [PerformEnumeration("", "Warning","","")]
        Warning = 76,
        [PerformEnumeration("", "Problem","","")]
        Problem = 77,
        [PerformEnumeration("", "Citizen Contact","","")]
        CitizenContact = 78,
        [PerformEnumeration("", "Complaint","","")]
        Complaint = 79,
        [PerformEnumeration("", "Evidence","","")]
        Evidence = 80,
        [PerformEnumeration("", "Goodwill","","")]
        Goodwill = 81,
        [PerformEnumeration("", "Division","","")]
        Division = 82,
        /// <summary>
        /// The member names NumIbrReviewNum, NumIbrHasBeenReviewed and NumIbrExecResp differ from
        /// their display texts, which begin with "IBR". The name and the text cannot be derived
        /// from each other.
        /// </summary>
        [PerformEnumeration("", "IBR Review","","")]
        NumIbrReviewNum = 83,
        [PerformEnumeration("", "IBR Has Been Reviewed","","")]
        NumIbrHasBeenReviewed = 84,
        [PerformEnumeration("", "IBR Executive Response","","")]
        NumIbrExecResp = 85,
        [PerformEnumeration("", "Occurrence IBR","","")]
        OccurrenceIBR = 86,
        [PerformEnumeration("", "Crime IBR","","")]
        CrimeIBR = 87,
        [PerformEnumeration("", "Offense IBR","","")]
        OffenseIBR = 88,
        [PerformEnumeration("", "Dispatch Call Record","","")]
        DispatchCallRecord = 89,
        [PerformEnumeration("", "Dispatch Call Locker","","")]
        DispatchCallLocker = 90,
        [PerformEnumeration("", "Fire Call Record","","")]
        FireCallRecord = 91,
        [PerformEnumeration("", "Dispatch Chronology Detail","","")]
        DispatchChronologyDetail = 92,
        [PerformEnumeration("", "Fire Call Narrative","","")]
        FireCallNarrative = 93,
        [PerformEnumeration("", "Dispatch Narrative","","")]
        DispatchNarrative = 94,
        /// <summary>
        /// JUVENILE and JAILCITATIONNUMBER are all upper case. A case-sensitive Enum.Parse needs
        /// exactly that casing, while their display texts use normal casing.
        /// </summary>
        [PerformEnumeration("", "Juvenile","","")]
        JUVENILE = 95,
        [PerformEnumeration("", "Jail Citation Number","","")]
        JAILCITATIONNUMBER = 96,
        [PerformEnumeration("", "Judicial","","")]
        Judicial = 97,
        [PerformEnumeration("", "Criminal","","")]
        Criminal = 98,
        /// <summary>
        /// Each alias adds a second name for an existing number and no new value:
        /// Enum.Parse("Crash") returns Accident (8). Because several names share one number,
        /// ToString on such a value may return any of them, since .NET does not specify which name
        /// wins. The alias fields carry no PerformEnumeration attribute.
        /// </summary>
        EmsCall = Call, TrafficAccident = Accident, ElectronicCitation = ECitation, TrafficCitation = Citation,
        CivilProcess = Restraint, DomViolSurvey = DVSA, GangRegistration = Gang, VehicleRegistration = Registration,
        OBTRegistration = StateOBTN, FireInspection = Inspection, FirePermit = Permits,
        /// <summary>
        /// Report maps to Incident (1) and CaseTypeWarrants to Warrant (2). Accident ends up with
        /// four alias names in total.
        /// </summary>
        Report = Incident, AccidentReport = Accident, Crash = Accident, Crsh = Accident, CaseTypeWarrants = Warrant,
        /// <summary>
        /// Restrain and CivilProcess both equal Restraint (4). RegularCitation and TrafficCitation
        /// both equal Citation (12).
        /// </summary>
        Restrain = Restraint, RegularCitation = Citation,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Closed is the zero member, so an unassigned CasetrakActionType reads as Closed.
    /// </summary>
    public enum CasetrakActionType
    {
        /// <summary>
        /// Closed, Active and Else have empty codes. OverWrite through EditImageOnly each carry a
        /// distinct single letter, so a letter maps back to at most one member.
        /// </summary>
        [PerformEnumeration("", "Closed- during upload remove download flag","","")]
        Closed = 0,
        [PerformEnumeration("", "Active- during upload retain download flag","","")]
        Active = 1,
        [PerformEnumeration("O", "Overwrite existing case that does have download flag","","")]
        OverWrite = 2,
        [PerformEnumeration("W", "View Only Mode","","")]
        ViewOnly = 3,
        [PerformEnumeration("L", "Laptop Edit Mode","","")]
        LaptopEdit = 4,
        [PerformEnumeration("X", "Exported To Server","","")]
        Exported = 5,
        [PerformEnumeration("T", "File Currently Being Transferred","","")]
        Transfer = 6,
        [PerformEnumeration("S", "Submitted For Transfer To Server","","")]
        Submitted = 7,
        [PerformEnumeration("D", "Downloaded To Laptop","","")]
        Downloaded = 8,
        [PerformEnumeration("P", "Property is being edited","","")]
        EditPropertyOnly = 9,
        [PerformEnumeration("B", "Booking section is being edited","","")]
        EditBookingOnly = 10,
        [PerformEnumeration("V", "Vitals section is being edited","","")]
        EditVitalsOnly = 11,
        [PerformEnumeration("C", "Court section is being edited","","")]
        EditCourtOnly = 12,
        [PerformEnumeration("I", "Image section is being edited","","")]
        EditImageOnly = 13,
        /// <summary>
        /// Else has an empty code and the display text "Incident", so the text does not match the
        /// member name.
        /// </summary>
        [PerformEnumeration("", "Incident","","")]
        Else = 14,
        /// <summary>
        /// Lock is an alias of LaptopEdit (4, code "L"). It has no attribute and adds no number.
        /// </summary>
        Lock = LaptopEdit,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// PayTotalDue is 0, so it is the default. Its codes are the single letters P, C and U.
    /// </summary>
    public enum CitationPaymentType
    {
        [PerformEnumeration("P", "Pay Total Due","","")]
        PayTotalDue = 0,
        [PerformEnumeration("C", "Court Appearance","","")]
        CourtAppearance = 1,
        [PerformEnumeration("U", "Under 18 - Mandatory Court","","")]
        Under18MandatoryCourt = 2,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// VerbalWarning (code "E") is 0 and thus the default. RIDuiCrash is the only member with an
    /// empty code.
    /// </summary>
    public enum CitationType
    {
        [PerformEnumeration("E", "Verbal Warning","","")]
        VerbalWarning = 0,
        [PerformEnumeration("W", "Citation Warning","","")]
        CitationWarning = 1,
        [PerformEnumeration("V", "Citation Voided","","")]
        CitationVoided = 2,
        [PerformEnumeration("A", "Citation Arrest","","")]
        CitationArrest = 3,
        [PerformEnumeration("C", "Citation Civil Charges","","")]
        CitationCivilCharges = 4,
        [PerformEnumeration("L", "Citation Criminal Complaint","","")]
        CitationCriminalComplaint = 5,
        [PerformEnumeration("M", "Municipal Citation","","")]
        MunicipalCitation = 6,
        [PerformEnumeration("N", "Notice and Demand","","")]
        NoticeAndDemand = 7,
        [PerformEnumeration("", "RI DUI Crash","","")]
        RIDuiCrash = 8,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// OnCampus is 0 and the default. Each of the four members has a distinct one-letter code.
    /// </summary>
    public enum CleryType
    {
        [PerformEnumeration("O", "On Campus","","")]
        OnCampus = 0,
        [PerformEnumeration("R", "Residential Facility","","")]
        ResidentialFacility = 1,
        [PerformEnumeration("N", "Non Campus Building or Property","","")]
        NonCampusBuildingOrProperty = 2,
        [PerformEnumeration("P", "Public Property","","")]
        PublicProperty = 3,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Each member name is the third string, an underscore, then the display text with spaces and
    /// punctuation dropped. For example, "Facial Color (Alcohol Testing)" in RMTables gives
    /// RMTables_FacialColor_AlcoholTesting.
    /// </summary>
    public enum CodeTable
    {
        [PerformEnumeration("", "None","","")]
        None = 0,
        /// <summary>
        /// EMTables_OtherEMSandFirstResponderAgenciesinArea is the only member whose third string
        /// is "EMTables". Its code "EMS01" is the only one here starting with letters other than
        /// "N".
        /// </summary>
        [PerformEnumeration("EMS01", "Other EMS and First Responder Agencies in Area","EMTables","")]
        EMTables_OtherEMSandFirstResponderAgenciesinArea = 1,
        [PerformEnumeration("1800", "Activity at Time of Injury","FMTables","")]
        FMTables_ActivityatTimeofInjury = 2,
        [PerformEnumeration("N5817", "Activity or Person","FMTables","")]
        FMTables_ActivityorPerson = 3,
        [PerformEnumeration("N5408", "Activity When Injured","FMTables","")]
        FMTables_ActivityWhenInjured = 4,
        [PerformEnumeration("N5403", "Affiliation","FMTables","")]
        FMTables_Affiliation = 5,
        [PerformEnumeration("N5105", "Aid Given or Recieved","FMTables","")]
        FMTables_AidGivenorRecieved = 6,
        [PerformEnumeration("N5901", "Apparatus or Resources","FMTables","")]
        FMTables_ApparatusorResources = 7,
        [PerformEnumeration("N5902", "Apparatus Use","FMTables","")]
        FMTables_ApparatusUse = 8,
        [PerformEnumeration("N5804", "Apparent Group Involvement","FMTables","")]
        FMTables_ApparentGroupInvolvement = 9,
        [PerformEnumeration("N5709", "Area Affected","FMTables","")]
        FMTables_AreaAffected = 10,
        /// <summary>
        /// The code "800" is also used by RMTables_FacialHair (49). Codes are unique only within
        /// one third string, so a lookup needs the code and the table name together.
        /// </summary>
        [PerformEnumeration("800", "Area of Fire Origin","FMTables","")]
        FMTables_AreaofFireOrigin = 11,
        [PerformEnumeration("3900", "Area of Release","FMTables","")]
        FMTables_AreaofRelease = 12,
        [PerformEnumeration("N5803", "Area Type","FMTables","")]
        FMTables_AreaType = 13,
        [PerformEnumeration("N5820", "Aspect","FMTables","")]
        FMTables_Aspect = 14,
        [PerformEnumeration("2250", "Assignment","FMTables","")]
        FMTables_Assignment = 15,
        [PerformEnumeration("N5B02", "Availability of Material First Ignited","FMTables","")]
        FMTables_AvailabilityofMaterialFirstIgnited = 16,
        [PerformEnumeration("1500", "Avenue of Smoke Travel","FMTables","")]
        FMTables_AvenueofSmokeTravel = 17,
        [PerformEnumeration("N5603", "Body Site of Injury","FMTables","")]
        FMTables_BodySiteofInjury = 18,
        [PerformEnumeration("3600", "Boots/Shoes","FMTables","")]
        FMTables_BootsShoes = 19,
        [PerformEnumeration("3700", "Boots/Shoes Problem","FMTables","")]
        FMTables_BootsShoesProblem = 20,
        [PerformEnumeration("3650", "Boots/Shoes Status","FMTables","")]
        FMTables_BootsShoesStatus = 21,
        [PerformEnumeration("3200", "Breathing Apparatus","FMTables","")]
        FMTables_BreathingApparatus = 22,
        [PerformEnumeration("3300", "Breathing Apparatus Problem","FMTables","")]
        FMTables_BreathingApparatusProblem = 23,
        [PerformEnumeration("3250", "Breathing Apparatus Status","FMTables","")]
        FMTables_BreathingApparatusStatus = 24,
        [PerformEnumeration("N5302", "Building Status","FMTables","")]
        FMTables_BuildingStatus = 25,
        [PerformEnumeration("N5608", "Cardiac Arrest","FMTables","")]
        FMTables_CardiacArrest = 26,
        [PerformEnumeration("N5501", "Career Status","FMTables","")]
        FMTables_CareerStatus = 27,
        [PerformEnumeration("6050", "Case Action","FMTables","")]
        FMTables_CaseAction = 28,
        [PerformEnumeration("6100", "Case Involvement","FMTables","")]
        FMTables_CaseInvolvement = 29,
        [PerformEnumeration("6075", "Case Management Divisions","FMTables","")]
        FMTables_CaseManagementDivisions = 30,
        [PerformEnumeration("6150", "Case Schedule Action","FMTables","")]
        FMTables_CaseScheduleAction = 31,
        [PerformEnumeration("6300", "Case Schedule Status","FMTables","")]
        FMTables_CaseScheduleStatus = 32,
        /// <summary>
        /// The code "2050" also belongs to RMTables_FacialColor_AlcoholTesting (48). This is the
        /// second code shared between FMTables and RMTables.
        /// </summary>
        [PerformEnumeration("2050", "Case Severity","FMTables","")]
        FMTables_CaseSeverity = 33,
        [PerformEnumeration("N5B01", "Case Status","FMTables","")]
        FMTables_CaseStatus = 34,
        /// <summary>
        /// This member and FMTables_CauseofFirefighterInjury (36) have nearly the same text but
        /// different codes, "2550" and "N5509". They are separate entries.
        /// </summary>
        [PerformEnumeration("2550", "Cause of Fire Fighters Injury","FMTables","")]
        FMTables_CauseofFireFightersInjury = 35,
        [PerformEnumeration("N5509", "Cause of Firefighter Injury","FMTables","")]
        FMTables_CauseofFirefighterInjury = 36,
        [PerformEnumeration("N5207", "Cause of Ignition","FMTables","")]
        FMTables_CauseofIgnition = 37,
        [PerformEnumeration("1850", "Cause of Injury","FMTables","")]
        FMTables_CauseofInjury = 38,
        [PerformEnumeration("N5712", "Cause of Release","FMTables","")]
        FMTables_CauseofRelease = 39,
        [PerformEnumeration("N5405", "Civilian Casualty Cause of Injury","FMTables","")]
        FMTables_CivilianCasualtyCauseofInjury = 40,
        [PerformEnumeration("N5404", "Civilian Casualty Severity","FMTables","")]
        FMTables_CivilianCasualtySeverity = 41,
        [PerformEnumeration("6000", "Companies","FMTables","")]
        FMTables_Companies = 42,
        [PerformEnumeration("5900", "Complaint Types","FMTables","")]
        FMTables_ComplaintTypes = 43,
        [PerformEnumeration("700", "Complex Codes","FMTables","")]
        FMTables_ComplexCodes = 44,
        [PerformEnumeration("1700", "Condition Before Injury","FMTables","")]
        FMTables_ConditionBeforeInjury = 45,
        [PerformEnumeration("1750", "Condition Preventing Escape","FMTables","")]
        FMTables_ConditionPreventingEscape = 46,
        /// <summary>
        /// NIBRS_LocationType is the only NIBRS member, and its code is the single digit "2".
        /// </summary>
        [PerformEnumeration("2", "Location Type","NIBRS","")]
        NIBRS_LocationType = 47,
        [PerformEnumeration("2050", "Facial Color (Alcohol Testing)","RMTables","")]
        RMTables_FacialColor_AlcoholTesting = 48,
        [PerformEnumeration("800", "Facial Hair","RMTables","")]
        RMTables_FacialHair = 49,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Every member has an empty code, so only the display text and the number distinguish them.
    /// None (0) is the default.
    /// </summary>
    public enum ColorSchemeType
    {
        [PerformEnumeration("", "None","","")]
        None = 0,
        [PerformEnumeration("", "QuaveVik Perform Night Mode Colors","","")]
        QuaveVikPerformNightMode = 1,
        [PerformEnumeration("", "QuaveVik Perform Standard Colors","","")]
        QuaveVikPerform = 2,
        [PerformEnumeration("", "Windows System Colors","","")]
        WindowsSystem = 3,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Unknown is 0 and has an empty code, so an unassigned ContactInfoType reads as Unknown.
    /// </summary>
    public enum ContactInfoType
    {
        [PerformEnumeration("", "Unknown","","")]
        Unknown = 0,
        [PerformEnumeration("HP", "Home Phone","","")]
        HomePhone = 1,
        [PerformEnumeration("CP", "Cell Phone","","")]
        CellPhone = 2,
        [PerformEnumeration("WP", "Work Phone","","")]
        WorkPhone = 3,
        [PerformEnumeration("FP", "Fax Phone","","")]
        FaxPhone = 4,
        [PerformEnumeration("OP", "Other Phone Number","","")]
        OtherPhone = 5,
        /// <summary>
        /// Codes here run from two letters up to five ("EMAIL", "NOTES"). Code length alone does
        /// not identify a contact kind.
        /// </summary>
        [PerformEnumeration("EMAIL", "Email Address","","")]
        Email = 6,
        [PerformEnumeration("NOTES", "General Notes","","")]
        Notes = 7,
        [PerformEnumeration("WEB", "Web Address","","")]
        WebAddress = 8,
        [PerformEnumeration("IM", "Instant Messaging Address/ID","","")]
        IMAddress = 9,
        [PerformEnumeration("CB", "Callback Number","","")]
        CallbackNumber = 10,
        /// <summary>
        /// HomePhone (1) gets five aliases, WorkPhone four and CellPhone three. For example,
        /// Enum.Parse("Mobile") gives CellPhone (2), but ToString on 2 may return any of CellPhone,
        /// Cell, Cellular or Mobile.
        /// </summary>
        Home = HomePhone, TelephoneResidence = HomePhone, Telephone = HomePhone, Phone = HomePhone, PhoneNumber = HomePhone,
        Work = WorkPhone, WorkTelephone = WorkPhone, TelephoneWork = WorkPhone, Cell = CellPhone, Cellular = CellPhone,
        Mobile = CellPhone,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// These two members carry no attribute, unlike most enums here. NoIntersection is 0 and the
    /// default.
    /// </summary>
    public enum CrashIntersectionType
    {
        NoIntersection = 0,
        AtIntersection = 1,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Crash is 0 here and also in CrashLocationReferenceType. The two are different types, so
    /// their values are not interchangeable without a cast.
    /// </summary>
    public enum CrashLocationObjectGUIDType
    {
        [PerformEnumeration("", "Crash","","")]
        Crash = 0,
        [PerformEnumeration("", "Person","","")]
        Person = 1,
        [PerformEnumeration("", "Organization","","")]
        Organization = 2,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// All four members have empty codes. Only the display text and the number separate them.
    /// </summary>
    public enum CrashLocationReferenceType
    {
        [PerformEnumeration("", "Crash","","")]
        Crash = 0,
        [PerformEnumeration("", "Owner Registration Address","","")]
        OwnerRegistrationAddress = 1,
        [PerformEnumeration("", "Driver License or Non-Motorist Address","","")]
        DriverLicenseOrNonMotoristAddress = 2,
        [PerformEnumeration("", "Commercial Carrier Address","","")]
        CommercialCarrierAddress = 3,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Driver is 0 and the default. All fifteen members have empty codes and run from 0 to 14
    /// without gaps.
    /// </summary>
    public enum CrashPersonInvolvementType
    {
        [PerformEnumeration("", "Driver","","")]
        Driver = 0,
        [PerformEnumeration("", "Last Known Operator","","")]
        LastOperator = 1,
        [PerformEnumeration("", "Passenger","","")]
        Passenger = 2,
        [PerformEnumeration("", "Bicyclist","","")]
        Bicyclist = 3,
        [PerformEnumeration("", "Pedestrian","","")]
        Pedestrian = 4,
        [PerformEnumeration("", "Witness","","")]
        Witness = 5,
        [PerformEnumeration("", "Vehicle Owner","","")]
        VehicleOwner = 6,
        [PerformEnumeration("", "Property Owner","","")]
        PropertyOwner = 7,
        [PerformEnumeration("", "Interviewed","","")]
        Interviewed = 8,
        [PerformEnumeration("", "Commercial Carrier","","")]
        CommercialCarrier = 9,
        [PerformEnumeration("", "Animal with Rider","","")]
        AnimalWithRider = 10,
        [PerformEnumeration("", "Animal with Buggy","","")]
        AnimalWithBuggy = 11,
        [PerformEnumeration("", "Other Pedalcyclist","","")]
        OtherPedalcyclist = 12,
        [PerformEnumeration("", "Skater","","")]
        Skater = 13,
        [PerformEnumeration("", "Other Non-Motorist or Pedestrian (e.g. wheelchair)","","")]
        OtherNonMotoristSuchAsWheelchair = 14,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// None (0) has the code "N", which CrimeClassificationType also gives to NotApplicable (0). A
    /// code alone does not tell you which enum it came from.
    /// </summary>
    public enum CrimeClassType
    {
        [PerformEnumeration("N", "None","","")]
        None = 0,
        [PerformEnumeration("A", "Class A","","")]
        ClassA = 1,
        [PerformEnumeration("B", "Class B","","")]
        ClassB = 2,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// NotApplicable is 0 and the default. Each member has a distinct one-letter code.
    /// </summary>
    public enum CrimeClassificationType
    {
        [PerformEnumeration("N", "Not Applicable","","")]
        NotApplicable = 0,
        [PerformEnumeration("F", "Felony","","")]
        Felony = 1,
        [PerformEnumeration("M", "Misdemeanor","","")]
        Misdemeanor = 2,
        [PerformEnumeration("V", "Violation","","")]
        Violation = 3,
        [PerformEnumeration("O", "Ordinance","","")]
        Ordinance = 4,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Every member has an empty code. Unknown is 0 and the default.
    /// </summary>
    public enum DataSource
    {
        [PerformEnumeration("", "Unknown","","")]
        Unknown = 0,
        [PerformEnumeration("", "VisiNet Law RMS","","")]
        VisiNetLawRms = 1,
        [PerformEnumeration("", "VisiCAD","","")]
        VisiCAD = 2,
        [PerformEnumeration("", "ZenlaVel HTE","","")]
        ZenlaVelHTE = 3,
        [PerformEnumeration("", "PELDEVEX","","")]
        PELDEVEX = 4,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Unknown is 0 with code "X", and NotApplicable is 1 with code "NA". The compass points run
    /// clockwise from North = 2 in steps of one, so for them (value − 2) × 45 is the bearing in
    /// degrees; for example, East 4 gives 90.
    /// </summary>
    public enum DirectionType
    {
        [PerformEnumeration("X", "Unknown","","")]
        Unknown = 0,
        [PerformEnumeration("NA", "Not Applicable","","")]
        NotApplicable = 1,
        [PerformEnumeration("N", "North","","")]
        North = 2,
        [PerformEnumeration("NE", "Northeast","","")]
        Northeast = 3,
        [PerformEnumeration("E", "East","","")]
        East = 4,
        [PerformEnumeration("SE", "Southeast","","")]
        Southeast = 5,
        [PerformEnumeration("S", "South","","")]
        South = 6,
        [PerformEnumeration("SW", "Southwest","","")]
        Southwest = 7,
        [PerformEnumeration("W", "West","","")]
        West = 8,
        [PerformEnumeration("NW", "Northwest","","")]
        Northwest = 9,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// Here PIPEDelimited is 1 and MSGDelimited is 2, while DoListImportMethodType numbers them 0
    /// and 1. Casting one enum to the other by integer changes the meaning.
    /// </summary>
    public enum DoListExportMethodType
    {
        [PerformEnumeration("", "enemASCIIDelimited","","")]
        ASCIIDelimited = 0,
        [PerformEnumeration("", "enemPIPEDelimited","","")]
        PIPEDelimited = 1,
        [PerformEnumeration("", "enemMSGDelimited","","")]
        MSGDelimited = 2,
        [PerformEnumeration("", "enemXMLDoc","","")]
        XMLDoc = 3,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// The display texts start with "enim", where the export enum uses "enem". PIPEDelimited is 0,
    /// so it is the default.
    /// </summary>
    public enum DoListImportMethodType
    {
        [PerformEnumeration("", "enimPIPEDelimited","","")]
        PIPEDelimited = 0,
        [PerformEnumeration("", "enimMSGDelimited","","")]
        MSGDelimited = 1,
    }
    #endregion

    #region Generated from type System.Enum
    public enum FieldInterviewType
    {
        [PerformEnumeration("F", "Field Interview","","")]
        FieldInterview = 0,
        [PerformEnumeration("C", "Community Contact","","")]
        CommunityContact = 1,
        [PerformEnumeration("R", "Request for Action/Informative","","")]
        RequestForAction = 2,
    }
    #endregion

    #region Generated from type System.Enum
    /// <summary>
    /// The display texts of Down, Update and ShuttingDown are file names. None is 0, has empty text
    /// and is the default.
    /// </summary>
    public enum FlagFileType
    {
        [PerformEnumeration("", "None","","")]
        None = 0,
        [PerformEnumeration("", "IMCDOWN.FLG","","")]
        Down = 1,
        [PerformEnumeration("", "IMCUPDAT.FLG","","")]
        Update = 2,
        [PerformEnumeration("", "IMCSHUT.FLG","","")]
        ShuttingDown = 3,
        /// <summary>
        /// The aliases only give more names for 0 to 3; for example, SystemDown and ZALVERODown
        /// both equal Down (1). Unknown is an alias of None, so Unknown and None are the same
        /// value.
        /// </summary>
        ApplicationClosing = ShuttingDown, ApplicationRestarting = Update, ShutdownInProgress = ShuttingDown,
        SystemDown = Down, Unknown = None, UpdateInProgress = Update, ZALVERODown = Down, ZALVEROPend = ShuttingDown,
        ZALVEROUpdt = Update
    }
    #endregion

}
