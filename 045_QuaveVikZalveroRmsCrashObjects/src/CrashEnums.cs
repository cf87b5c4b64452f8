/*
 * Declares the enumerations that classify crash-report records: record GUID kinds, owner kinds,
 * owned-property kinds, roles of involved people, unit kinds and officer roles. They hold no
 * logic, and each is a plain list of values.
 */
namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    public enum CrashObjectGuidType
    {
        Crash,
        CrUnit,
        CrVeh,
        CrVehCom,
        CrTrailr,
        CrOwner,
        CrOrg,
        CrPerInv,
        CrPerson,
        CrViol
    }

    public enum CrashOwnerType
    {
        Person,
        Organization
    }

    public enum enCrashOwnedPropertyType
    {
        Unit,
        Property
    }

    public enum enCrashPersonInvolvedType
    {
        Driver,
        LastOperator,
        Passenger,
        Bicyclist,
        Pedestrian,
        Witness,
        VehicleOwner,
        PropertyOwner,
        Interviewed,
        CommercialCarrier,
        AnimalWithRider,
        AnimalWithBuggy,
        OtherPedalcyclist,
        Skater,
        OtherNonMotoristSuchAsWheelchair
    }

    public enum enCrashUnitType
    {
        MotorVehicle,
        Train,
        Boat,
        Aircraft,
        Animal,
        Pedestrian,
        PedestrianConveyance,
        Bicyclist,
        OtherCyclist,
        Passenger,
        ParkedVehicle,
        NonVehicleCollision,
        Property
    }

    /// <summary>
    /// Only this enum numbers its members explicitly, starting at 1, so its default value 0 matches
    /// no named member; the other enums start implicitly at 0, which makes their first member the
    /// default.
    /// </summary>
    public enum enOfficerType
    {
        Approving = 1,
        Reporting = 2,
        Assisting = 3,
        Booking = 4,
        Court = 5,
        Detective = 6,
        AccessToLocked = 7
    }
}
