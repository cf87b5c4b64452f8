namespace QuaveVik.Zalvero.Business.Common
{
    #region Using Directives

    using System.ComponentModel;

    #endregion

    /// <summary>
    ///     Enum to classify the API Table
    /// </summary>
    public enum ApiTableItentifier
    {
        /// <summary>
        ///     To identify Cad2Cad API Code
        /// </summary>
        [Description("Cad2CadAPICode")]
        Cad2CadAPICode = 1,

        /// <summary>
        ///     To identify Call Actions
        /// </summary>
        [Description("CA")] CallActions = 2,

        /// <summary>
        ///     To identify Call Nature
        /// </summary>
        [Description("DS")] CallReasons = 3,

        /// <summary>
        ///     To identify Units
        /// </summary>
        [Description("CR")] Units = 4,

        /// <summary>
        ///     To identify Sites
        /// </summary>
        [Description("SITE")] Sites = 5,

        /// <summary>
        ///     To identify Dispatch Zones
        /// </summary>
        [Description("ZO")] DispatchZones = 6,

        /// <summary>
        ///     To identify Law Personnels
        /// </summary>
        [Description("PID")] LawPersonnel = 7,

        /// <summary>
        ///     To identify Fire Personnels
        /// </summary>
        [Description("FID")] FirePersonnel = 8,

        /// <summary>
        ///     To identify Jurisdictions
        /// </summary>
        [Description("JR")] Jurisdictions = 9,

        /// <summary>
        ///     To identify Special Reporting Areas
        /// </summary>
        [Description("SA")] SpecialReportingAreas = 10,

        /// <summary>
        ///     To identify Tow Reasons
        /// </summary>
        [Description("TR")] TowReasons = 11,

        /// <summary>
        ///     To identify Tow By
        /// </summary>
        [Description("R1300")] TowedBy = 12,

        /// <summary>
        ///     To identify Tow To
        /// </summary>
        [Description("R1400")] TowedTo = 13,

        /// <summary>
        ///     To identify Posts
        /// </summary>
        [Description("PA")] Posts = 14,

        /// <summary>
        ///     To identify Fire Stations
        /// </summary>
        [Description("F4850")] FireStations = 15,

        /// <summary>
        ///     To identify Fire Districts
        /// </summary>
        [Description("FD")] FireDistricts = 16,

        /// <summary>
        ///     To identify Police Shift Designator
        /// </summary>
        [Description("SD")] PoliceShiftDesignator = 17,

        /// <summary>
        ///     To identify Fire Shift Designator
        /// </summary>
        [Description("F5200")] FireShiftDesignator = 18,

        /// <summary>
        ///     To identify States
        /// </summary>
        [Description("R1050")] States = 19,

        /// <summary>
        ///     To identify Plate Types
        /// </summary>
        [Description("R4400")] PlateTypes = 20,

        /// <summary>
        ///     To identify Vehicle Makes
        /// </summary>
        [Description("R1800")] VehicleMakes = 21,

        /// <summary>
        ///     To identify Vehicle Styles
        /// </summary>
        [Description("R1350")] VehicleStyles = 22,

        /// <summary>
        ///     To identify Colors
        /// </summary>
        [Description("R850")] Colors = 23,

        /// <summary>
        ///     To identify EMS Service Area
        /// </summary>
        [Description("ES")] EMSServiceAreas = 24,

        /// <summary>
        ///     To identify Division
        /// </summary>
        [Description("DV")] Division = 25,

        /// <summary>
        ///     To identify Subdivision
        /// </summary>
        [Description("SU")] SubDivision = 26,

        /// <summary>
        ///     To identify AssignCode
        /// </summary>
        [Description("AS")] AssignCode = 27,

        /// <summary>
        ///     To identify DutyCode
        /// </summary>
        [Description("DY")] DutyCode = 28
    }
}
