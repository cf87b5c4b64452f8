[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType
{
    ArrestingOfficerInitials,
    ArrestingOfficerName,
    BadgeNumber,
    NCIC,
    Officer_Signature,
    Radar_Officer_Signature,
    TVB,
    TicketNumber,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType1
{
    Class,
    Number,
    State,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType2
{
    Age,
    City,
    DateExpires,
    DateOfBirth,
    FirstName,
    Gender,
    InsurCompany,
    LastName,
    License,
    MI,
    State,
    StreetAddress,
    Suffix,
    ZipCode,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType3
{
    ActualWeight,
    Bus,
    Commercial,
    DOTNumber,
    HazardousMaterial,
    Make,
    Model,
    NumberofAxles,
    OwnerOwned,
    PlateNumber,
    PlateState,
    RegExpires,
    RegisteredWeight,
    RegistrationType,
    VIN,
    VehColor,
    VehicleType,
    Year,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType4
{
    City,
    Code,
    CourtDate,
    CourtTime,
    DWITest,
    Name,
    OfficerNotes,
    ReturnByMail,
    State,
    StreetAddress,
    TestResults,
    TestType,
    ZipCode,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType5
{
    ChargeBased,
    DefendantStatement,
    DirectionTravel,
    Information,
    Type,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType6
{
    ActualSpeed,
    AlcoholDrugTest,
    AlcoholDrugTestType,
    AlcoholTestResult,
    ArrestTransactionDate,
    ArrestTypeCode,
    CTVName,
    DriverLicShown,
    DrugTestResult,
    HighwayTypeCode,
    LawSection,
    LocalOffice,
    MuniCode,
    Municipality,
    Ordinal,
    PlaceOfOccurance,
    PoliceAgency,
    RouteCode,
    TypeOfLaw,
    ViolationCharged,
    ViolationDate,
    ViolationDescription,
    ZoneSpeed,
}
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
public enum ItemsChoiceType7
{
    AtIntersection,
    CaptureDate,
    DistanceType,
    Intersection,
    LocCounty,
    LocToolVersion,
    LocationDefinable,
    LocationDirection,
    LocationDistance,
    MapVersion,
    ReferenceMarker,
    Road,
    SnapStatus,
    XCoordinate,
    YCoordinate,
    ZCoordinate,
}
