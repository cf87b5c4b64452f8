/*
 * Declares one int-based enum per record kind, each member given an explicit value counting up
 * from zero with no gaps. Casting a member to int therefore yields a zero-based position.
 * Reordering the declarations changes nothing, but editing a number changes what every stored or
 * compared value means. The same number means different things in different enums, so a value cast
 * from one enum to another loses its meaning.
 */
using System;

namespace Zalvero.DataAccess.Calendar.Enums
{
    /// <summary>
    /// Runs 0 to 11 with separate StartDate and EndDate, while ComplaintReported exposes a single
    /// ReportedTime.
    /// </summary>
    public enum enComplaintReported
    {
        ComplaintNumber = 0,
        ComplaintType = 1,
        CallNumber = 2,
        Status = 3,
        CompltOfficer = 4,
        StartDate = 5,
        EndDate = 6,
        SiteNumber = 7,
        Location = 8,
        StreetAddress = 9,
        Jurisdiction = 10,
        FireDistrict = 11
    }

    /// <summary>
    /// Slots 0 to 8 match enScheduledInspection name for name; after that the two diverge, for
    /// example SiteNum is 11 here and 12 there.
    /// </summary>
    public enum enCompletedInspection
    {
        InspectionNum = 0,
        CallNum = 1,
        InspectorId = 2,
        InspectorLastName = 3,
        InspectorFirstName = 4,
        InspectionType = 5,
        InspectionTypeDesc = 6,
        InspectionStatus = 7,
        InspectionCompany = 8,
        CompleteStartTime = 9,
        CompleteEndTime = 10,
        SiteNum = 11,
        Location = 12,
        StreetAddress = 13,
        SchedStartTime = 14,
        Jurisdiction = 15,
        FireDistrict = 16,
        Status = 17,
        StatusID = 18
    }

    /// <summary>
    /// Numbered like enTraining except that slot 8 is Instructor here and ScheduledDate there, and
    /// enTraining adds Jurisdiction at 13.
    /// </summary>
    public enum enCourse
    {
        EventNumber = 0,    
        CourseDateTime = 1,
        Title = 2,
        Category = 3,
        Place = 4,
        PersonnelID = 5,
        PersonName = 6,
        AttendCode = 7,
        Instructor = 8,
        NumCredits = 9,
        CourseHours = 10,
        RefresherDate = 11,
        Certificates = 12
    }

    /// <summary>
    /// ID1 to ID6 take 7 to 12 in order, so (int)ID1 + k for k from 0 to 5 reaches each slot;
    /// (int)ID1 + 5 is 11, which is ID6.
    /// </summary>
    public enum enDispatchCall
    {
        CallNumber = 0,
        CallReason = 1,
        CallReasonDesc = 2,
        CallStart = 3,
        CallEnd = 4,
        Unit = 5,
        ApparatusType = 6,
        ID1 = 7,
        ID2 = 8,
        ID3 = 9,
        ID4 = 10,
        ID5 = 11,
        ID6 = 12,
        Jurisdiction = 13,
        Location = 14,
        StreetAddress = 15,
        SiteNum = 16,
        FireDistrict = 17,
        SRA = 18,
        ServiceArea = 19,
        Zone = 20,
        UnitCleared = 21
    }

    /// <summary>
    /// Runs 0 to 23, 24 members; the three type slots take 8 to 10 and the three feature slots 11
    /// to 13.
    /// </summary>
    public enum enEquipment
    {
        EquipID = 0,
        Category = 1,
        CategoryId = 2,
        Manufacturer = 3,
        Model = 4,
        SerialNumber = 5,
        CurrentValue = 6,
        VendorName = 7,
        EquipType1 = 8,
        EquipType2 = 9,
        EquipType3 = 10,
        Feature1 = 11,
        Feature2 = 12,
        Feature3 = 13,
        AssignedToID = 14,
        AssignedToStation = 15,
        AssignedToUnit = 16,
        Jurisdiction = 17,
        District = 18,
        StartTime = 19,
        Comments = 20,
        DeptState = 21,
        DeptFDID = 22,
        PurchasePrice = 23
    }

    public enum enFireIncident
    {
        IncidentNum = 0,
        Exposure = 1,
        DeptState = 2,
        DeptFDID = 3,
        CallNum = 4,
        IncidentType = 5,
        IncidentTypeDesc = 6,
        SiteNum = 7,
        Location = 8,
        StreetAddress = 9,
        StartTime = 10,
        EndTime = 11,
        Jurisdiction = 12,
        FireDistrict = 13,
        Station = 14,
        Unit = 15,
        Personnel = 16,
        Shift = 17,
        Status = 18,
        StatusID = 19
    }

    /// <summary>
    /// Four ID and description pairs sit at 8 and 9, 10 and 11, 12 and 13, 14 and 15, one pair each
    /// for district, station, personnel and unit, the same four groups FireJournalEntry keeps as
    /// dictionaries.
    /// </summary>
    public enum enFireJournalEntry
    {
        EntryID = 0,
        EntryStartDateTime = 1,
        EntryEndDateTime = 2,
        EntryType = 3,
        EntryTypeDesc = 4,
        EntryUserID = 5,
        EntryUser = 6,
        EntrySubject = 7,
        EntryDistrict = 8,
        EntryDistrictDesc = 9,
        EntryStation = 10,
        EntryStationDesc = 11,
        EntryPersonnelID = 12,
        EntryPersonnel = 13,
        EntryUnit = 14,
        EntryUnitDesc = 15,
        EntryText = 16
    }

    /// <summary>
    /// Runs 0 to 8, with TextLine last at 8.
    /// </summary>
    public enum enFireLogNote
    {
        Troop = 0,
        Barracks = 1,
        NoteDateTime = 2,
        NoteType = 3,
        Jur = 4,
        Seq = 5,
        NoteTaker = 6,
        SearchDate = 7,
        TextLine = 8
    }

    /// <summary>
    /// Ends with Jurisdiction 9 and FireDistrict 10, the same numbers those names carry in
    /// enPermitActivity, enViolation and enViolationActivity.
    /// </summary>
    public enum enHydrant
    {
        HydrantNum = 0,
        Location = 1,
        StreetAddress = 2,
        InspectionDate = 3,
        InspectorID = 4,
        InspectorName = 5,
        FlowRate = 6,
        Capactiy = 7,
        OutOfOrder = 8,
        Jurisdiction = 9,
        FireDistrict = 10
    }

    /// <summary>
    /// Runs 0 to 23; UnitID sits at 7, apart from PersonnelID and PersonnelName at 20 and 21.
    /// </summary>
    public enum enPCR
    {
        PcrNum = 0,
        ReportDate = 1,
        DispatchedDateTime = 2,
        InServiceDateTime = 3,
        CallNum = 4,
        FireIncident = 5,
        FireExposure = 6,
        UnitID = 7,
        ReportingID = 8,
        ServiceRequested = 9,
        PrimaryRole = 10,
        ReportedComplaint = 11,
        ChiefComplaint = 12,
        Jurisdiction = 13,
        Location = 14,
        StreetAddress = 15,
        SiteNum = 16,
        FireDistrict = 17,
        DeptState = 18,
        DeptFDID = 19,
        PersonnelID = 20,
        PersonnelName = 21,
        Status = 22,
        StatusID = 23
    }

    /// <summary>
    /// Runs 0 to 12; 9 here is Location, while in enHydrant 9 is Jurisdiction.
    /// </summary>
    public enum enPermit
    {
        PermitNum = 0,
        PermitType = 1,
        PermitTypeDesc = 2,
        ById = 3,
        LastName = 4,
        FirstName = 5,
        StartDate = 6,
        EndDate = 7,
        SiteNum = 8,
        Location = 9,
        StreetAddress = 10,
        Jurisdiction = 11,
        FireDistrict = 12
    }

    public enum enPermitActivity
    {
        PermitNum = 0,
        Sequence = 1,
        ActivityTypeDesc = 2,
        StartDateTime = 3,
        EnteredDateTime = 4,
        EndDateTime = 5,
        SiteNum = 6,
        Location = 7,
        StreetAddress = 8,
        Jurisdiction = 9,
        FireDistrict = 10
    }

    /// <summary>
    /// Runs 0 to 21, the longest of the inspection enums, with InspectionTime, InspectionDate and
    /// ThroughDate at 19 to 21 after StatusID.
    /// </summary>
    public enum enScheduledInspection
    {
        InspectionNum = 0,
        CallNum = 1,
        InspectorId = 2,
        InspectorLastName = 3,
        InspectorFirstName = 4,
        InspectionType = 5,
        InspectionTypeDesc = 6,
        InspectionStatus = 7,
        InspectionCompany = 8,
        StartDate = 9,
        ScheduleType = 10,
        EndDate = 11,
        SiteNum = 12,
        Location = 13,
        StreetAddress = 14,
        Jurisdiction = 15,
        FireDistrict = 16,
        Status = 17,
        StatusID = 18,
        InspectionTime = 19,
        InspectionDate = 20,
        ThroughDate = 21
    }

    /// <summary>
    /// Jurisdiction at 13 is one past the highest enCourse value, 12.
    /// </summary>
    public enum enTraining
    {
        EventNumber = 0,
        CourseDate = 1,
        Title = 2,
        Category = 3,
        Place = 4,
        PersonnelID = 5,
        PersonName = 6,
        AttendCode = 7,
        ScheduledDate = 8,
        NumCredits = 9,
        CourseHours = 10,
        RefresherDate = 11,
        Certificates = 12,
        Jurisdiction = 13
    }

    public enum enVehicleMaint
    {
        VehicleID = 0,
        UnitType = 1,
        UnitDesc = 2,
        Sequence = 3,
        TrackCode = 4,
        MaintDateTime = 5,
        Description = 6,
        Type = 7
    }

    /// <summary>
    /// Runs 0 to 34. CurrentID1 to CurrentID6 take 17 to 22 and the six LastUsed slots take 23 to
    /// 28; the previous assignments repeat ID, From, To with a stride of three, so PrevAssignedID1
    /// is 29 and PrevAssignedID2 is 32.
    /// </summary>
    public enum enVehiclePurchase
    {
        ID = 0,
        UnitType = 1,
        UnitDesc = 2,
        VehYr = 3,
        Make = 4,
        Style = 5,
        Model = 6,
        Color = 7,
        VIN = 8,
        RegState = 9,
        RegNum = 10,
        CurrentODO = 11,
        HourMeter = 12,
        RegExpDate = 13,
        StartingDate = 14,
        PurchasedFrom = 15,
        PurchasePrice = 16,
        CurrentID1 = 17,
        CurrentID2 = 18,
        CurrentID3 = 19,
        CurrentID4 = 20,
        CurrentID5 = 21,
        CurrentID6 = 22,
        LastUsedBy1 = 23,
        LastUsedBy2 = 24,
        LastUsedBy3 = 25,
        LastUsedBy4 = 26,
        LastUsedBy5 = 27,
        LastUsedby6 = 28,
        PrevAssignedID1 = 29,
        PrevAssignedFrom1 = 30,
        PrevAssignedTo1 = 31,
        PrevAssignedID2 = 32,
        PrevAssignedFrom2 = 33,
        PrevAssignedTo2 = 34
    }

    /// <summary>
    /// Runs 0 to 10 and shares StartDate 7, EndDate 8, Jurisdiction 9 and FireDistrict 10 with
    /// enViolationActivity.
    /// </summary>
    public enum enViolation
    {
        ViolationNum = 0,
        ViolationType = 1,
        ViolationTypeDesc = 2,
        DiscoveredBy = 3,
        SiteNum = 4,
        Location = 5,
        StreetAddress = 6,
        StartDate = 7,
        EndDate = 8,
        Jurisdiction = 9,
        FireDistrict = 10
    }

    /// <summary>
    /// Slots 0, 1 and 7 to 10 carry the same names as in enViolation; slots 2 to 6 differ, for
    /// example 4 is PersonnelID here and SiteNum there.
    /// </summary>
    public enum enViolationActivity
    {
        ViolationNum = 0,
        ViolationType = 1,
        ActivitySeq = 2,
        ActivityDesc = 3,
        PersonnelID = 4,
        LastName = 5,
        FirstName = 6,
        StartDate = 7,
        EndDate = 8,
        Jurisdiction = 9,
        FireDistrict = 10
    }
}
