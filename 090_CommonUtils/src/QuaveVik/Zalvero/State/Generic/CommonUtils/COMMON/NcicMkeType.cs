/*
 * Lists record category codes as an enum with implicit values numbered from zero in the order
 * written. None is the first member, and the remaining member names largely follow the constant
 * names in Constants.
 */
namespace QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON
{
    /// <summary>
    /// MKE type codes as based on a recent FBI code book
    /// </summary>
    public enum NcicMkeType
    {
        /// <summary>
        /// Gets 0, which is also the default for an unassigned field or array element of this type.
        /// </summary>
        None,
        WantedPerson,
        WantedPerson2,
        WantedCanada,
        WantedOther,
        StolenVehicle,
        StolenVehicleCanada,
        StolenPart,
        StolenPartCanada,
        CriminalGang,
        ViolentGangMember,
        StolenGun,
        MissingPersonOther,
        MissingPersonJuvenile,
        MissingPersonInvoluntary,
        MissingPersonDisability,
        MissingPersonDisability2,
        MissingPersonEndangered,
        MissingPersonCatastrophe,
        MissingPersonJuvenile2,
        MissingPerson,
        PotentiallyDangerous,
        UnidentifiedPerson,
        Probation,
        SexOffender,
        SexOffender2,
        StolenSecurities,
        StolenSecurity,
        ProtectionOrder,
        ProtectionOrder2,
        ProtectionOrder3,
        StolenLicPlate,
        StolenLicPlate2,
        StolenLicPlateCanada,
        Image,
        StolenBoat,
        StolenBoatCanada,
        StolenArticle,
        StolenArticles,
        StolenTag,
        DeportedFelon,
        Immigration,
        Immigration2,
        Terrorist,
        Terrorist2,
        ApproachWarning,
        MissingPerson10,
        CriminalGang1,
        WantedDetained,
        FelonyVehicle,
        IdentityTheft,
        WantedLocated,
        MissingPerson11,
        PossibleThreat,
        ProbationStatus1,
        SexOffender3,
        SexOffender4,
        SexOffender5,
        StolenVehicleLatents,
        ProtectionOrder4,
        ViolentPerson,
        /// <summary>
        /// Last member, with implicit value 61; putting a member anywhere before it moves every
        /// later value up by one, which changes any number already stored or compared.
        /// </summary>
        MissingPerson12
    }
}
