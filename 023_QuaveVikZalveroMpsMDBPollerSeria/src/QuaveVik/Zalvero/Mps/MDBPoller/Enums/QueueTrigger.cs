/*
 * Lists 22 trigger kinds with explicit values 0 to 21, each carrying a Description attribute with
 * its display text. None at 0 is the default value of the type, and the values stay fixed if
 * members are reordered.
 */
using System.ComponentModel;


namespace QuaveVik.Zalvero.Mps.MDBPoller.Enums
{
    #region Enums

    public enum QueueTrigger
    {
        [Description("None")]
        None            = 0,
        [Description("Dispatch")]
        Dispatch        = 1,
        [Description("Enroute")]
        Enroute         = 2,
        [Description("Arrive")]
        Arrive          = 3,
        [Description("Clear")]
        Clear           = 4,
        [Description("ArriveAtHospital")]
        ArriveAtHospital= 5,
        [Description("ClearFromHospital")]
        ClearFromHospital=6,
        [Description("PutBackInQuarters")]
        PutBackInQuarters=7,
        [Description("PutBackInService")]
        PutBackInService=8,
        [Description("Created")]
        Created         = 9,
        [Description("General")]
        General         =10,
        [Description("Location")]
        Location        =11,
        [Description("Parties")]
        Parties         =12,
        [Description("PhoneNumbers")]
        PhoneNumbers    =13,
        [Description("Vehicles")]
        Vehicles        =14,
        [Description("Protocols")]
        Protocols       =15,
        [Description("Narrative")]
        Narrative       =16,
        [Description("EMD")]
        EMD             =17,
        [Description("LocationChange")]
        LocationChange  =18,
        [Description("CaseLinks")]
        CaseLinks       =19,
        [Description("Close")]
        Close           =20,
        /// <summary>
        /// Any is the only member whose Description differs from its name, so code reading
        /// descriptions sees AnyChange.
        /// </summary>
        [Description("AnyChange")]
        Any             =21
    }

    #endregion Enums
};
