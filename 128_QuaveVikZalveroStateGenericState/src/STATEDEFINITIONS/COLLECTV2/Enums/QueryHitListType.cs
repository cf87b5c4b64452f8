/*
 * Names the forms a COLLECTV2 query hit list can take: a total hit count, or one of twelve
 * Multiple...HitList kinds. None is 0, and each Description repeats its member's name.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums
{
    public enum QueryHitListType
    {
        [Description("None")]
        None = 0,
        /// <summary>
        /// TotalHitCount is 1; the twelve Multiple members follow in alphabetical order and take
        /// the values 2 through 13.
        /// </summary>
        [Description("TotalHitCount")]
        TotalHitCount,
        [Description("MultipleAddrHitList")]
        MultipleAddrHitList,
        [Description("MultipleBoatHullIDHitList")]
        MultipleBoatHullIDHitList,
        [Description("MultipleBoatMakeHitList")]
        MultipleBoatMakeHitList,
        [Description("MultipleBoatRegHitList")]
        MultipleBoatRegHitList,
        [Description("MultipleFBIIDHitList")]
        MultipleFBIIDHitList,
        [Description("MultipleLicenseHitList")]
        MultipleLicenseHitList,
        [Description("MultipleMiscNumberHitList")]
        MultipleMiscNumberHitList,
        [Description("MultiplePersonHitList")]
        MultiplePersonHitList,
        [Description("MultipleSSNHitList")]
        MultipleSSNHitList,
        [Description("MultipleVehicleMakeHitList")]
        MultipleVehicleMakeHitList,
        [Description("MultipleVehicleRegHitList")]
        MultipleVehicleRegHitList,
        /// <summary>
        /// MultipleVehicleVINHitList is 13, the highest value. A new member added after it takes 14
        /// and leaves the others unchanged.
        /// </summary>
        [Description("MultipleVehicleVINHitList")]
        MultipleVehicleVINHitList,
    }
}
