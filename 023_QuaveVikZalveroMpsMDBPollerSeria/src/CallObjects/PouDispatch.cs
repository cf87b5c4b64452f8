/*
 * Holds one record row as plain strings on top of the DataObject base type, with one auto-property
 * per column. The names match the recPoudisp columns of PouDispatchRecord, except that the
 * MODIFIEDDATE, MODIFIEDTIME, MODIFIEDID, CREATEDDATE and CREATEDTIME columns have no property
 * here.
 */
using System;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects
{
    /// <summary>
    /// [Serializable] marks the type for runtime field serialization, and that covers the backing
    /// fields the compiler creates for these auto-properties.
    /// </summary>
    [Serializable]
    public class Poudispatch : DataObject
    {  
        /// <summary>
        /// No property has an initializer, so each starts as null. The XML wrapper classes start as
        /// empty strings instead, so code that copies between the two sees null here where a
        /// wrapper would give an empty string.
        /// </summary>
        public string CallNum { get; set; }
        public string Seq { get; set; }
        public string DispatchedBy { get; set; }
        public string Unit { get; set; }
        public string UnitType { get; set; }
        public string Shift { get; set; }
        public string Post { get; set; }
        public string Officer1 { get; set; }
        public string Officer2 { get; set; }
        public string DateDispatched { get; set; }
        public string Dispatched { get; set; }
        /// <summary>
        /// The Sec columns are strings, so nothing here checks that they hold numbers.
        /// </summary>
        public string DispatchedSec { get; set; }
        public string OnAir { get; set; }
        public string OnAirSec { get; set; }
        public string Enroute { get; set; }
        public string EnrouteSec { get; set; }
        public string Arrived { get; set; }
        public string ArrivedSec { get; set; }
        public string DateCleared { get; set; }
        public string Cleared { get; set; }
        public string ClearedSec { get; set; }
        public string ArrivedAtHospital { get; set; }
        public string ArrivedAtHospitalSec { get; set; }
        public string ClearedHospital { get; set; }
        public string ClearedHospitalSec { get; set; }
        public string DateInQuarters { get; set; }
        public string InQuarters { get; set; }
        public string InQuartersSec { get; set; }
        public string BackInService { get; set; }
        public string BackInServiceSec { get; set; }
        /// <summary>
        /// ID3 to ID6 are plain strings with no rule attached to their contents.
        /// </summary>
        public string ID3 { get; set; }
        public string ID4 { get; set; }
        public string ID5 { get; set; }
        public string ID6 { get; set; }
        public string ApparatusType { get; set; }
        public string Troop { get; set; }
        public string Barracks { get; set; }
        public string EnrouteBy { get; set; }
        public string OnAirBy { get; set; }
        public string ArrivedBy { get; set; }
        public string ClearedBy { get; set; }
        public string AtHospitalBy { get; set; }
        public string ClearHospitalBy { get; set; }
        public string InQuartersBy { get; set; }
        public string BackInServiceBy { get; set; }
        public string LockedByID { get; set; }
        /// <summary>
        /// DoNotToneYN is a string rather than a bool, so any text is accepted.
        /// </summary>
        public string DoNotToneYN { get; set; }
        public string OriginalStatus { get; set; }
}
}
