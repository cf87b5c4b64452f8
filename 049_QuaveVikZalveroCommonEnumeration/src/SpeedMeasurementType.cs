
/*
 * Ways a vehicle speed was measured, numbered by position from Radar at 0 to Legacy at 8, each
 * with a caption. The first six carry distinct one-letter codes.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum SpeedMeasurementType
    {
        [PerformEnumeration(Value = "R", Caption = "Radar")]
        Radar,

        [PerformEnumeration(Value = "C", Caption = "Clocked")]
        Clocked,

        [PerformEnumeration(Value = "E", Caption = "Estimated")]
        Estimated,

        [PerformEnumeration(Value = "L", Caption = "Laser")]
        Laser,

        [PerformEnumeration(Value = "V", Caption = "Vascar")]
        Vascar,

        [PerformEnumeration(Value = "A", Caption = "Aircraft")]
        Aircraft,

        /// <summary>
        /// NHLidar, NHSRType2 and Legacy all share one code value, so only their names, their
        /// numbers 6 to 8 or their captions tell them apart.
        /// </summary>
        [PerformEnumeration(Value = "", Caption = "NH Lidar")]
        NHLidar,

        [PerformEnumeration(Value = "", Caption = "NH SR Type 2")]
        NHSRType2,

        [PerformEnumeration(Value = "", Caption = "Legacy")]
        Legacy
    }
}
