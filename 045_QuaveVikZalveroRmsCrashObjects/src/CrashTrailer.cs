/*
 * Serializable data holder, derived from CrashObject, for one trailer. It holds the trailer's own
 * Guid, the Guid of a crash unit, registration, weights, type codes, VIN and hazardous-material
 * placard data. Every string starts as string.Empty and both Guids as Guid.Empty, so an unset
 * value reads empty, never null.
 */
using System;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// Serializable lets runtime serializers copy the private fields directly, so renaming a field
    /// changes what those serializers read and write.
    /// </summary>
    [Serializable()]
    public class CrashTrailer : CrashObject
    {
        private Guid _CrTrailrGUID = Guid.Empty;
        /// <summary>
        /// Has the same name and type as CrashUnit.CrUnitGUID; nothing in this class checks that it
        /// refers to an existing unit.
        /// </summary>
        private Guid _CrUnitGUID = Guid.Empty;
        private string _StateFormTrailerNumber = string.Empty;
        private string _RegState = string.Empty;
        private string _RegNum = string.Empty;
        /// <summary>
        /// Dates and weights are plain strings; no parsing, format or range check happens on get or
        /// set, so any text is kept as given.
        /// </summary>
        private string _RegIssuedDate = string.Empty;
        private string _GVWRMaximumLoadWeight = string.Empty;
        private string _RegisteredMaxLoadWeight = string.Empty;
        private string _TrailerTypeCode = string.Empty;
        private string _VIN = string.Empty;
        private string _VehicleCargoBodyType = string.Empty;
        /// <summary>
        /// The five hazardous-material fields repeat, by name, those on CrashVehicleCommercial;
        /// values set here are not copied to or from that class.
        /// </summary>
        private string _HazMatPlacardIndication = string.Empty;
        private string _HazMatPlacardNumberText = string.Empty;
        private string _HazMatPlacardSuffixText = string.Empty;
        private string _HazMatCargoReleaseCode = string.Empty;
        private string _HazmatTransportingCode = string.Empty;


        /// <summary>
        /// Returns Guid.Empty until assigned; the getter never creates a new Guid.
        /// </summary>
        public Guid CrTrailrGUID
        {
            get { return _CrTrailrGUID; }
            set { _CrTrailrGUID = value; }
        }
        public Guid CrUnitGUID
        {
            get { return _CrUnitGUID; }
            set { _CrUnitGUID = value; }
        }
        public string StateFormTrailerNumber
        {
            get { return _StateFormTrailerNumber; }
            set { _StateFormTrailerNumber = value; }
        }
        public string RegState
        {
            get { return _RegState; }
            set { _RegState = value; }
        }
        public string RegNum
        {
            get { return _RegNum; }
            set { _RegNum = value; }
        }
        public string RegIssuedDate
        {
            get { return _RegIssuedDate; }
            set { _RegIssuedDate = value; }
        }
        public string GVWRMaximumLoadWeight
        {
            get { return _GVWRMaximumLoadWeight; }
            set { _GVWRMaximumLoadWeight = value; }
        }
        public string RegisteredMaxLoadWeight
        {
            get { return _RegisteredMaxLoadWeight; }
            set { _RegisteredMaxLoadWeight = value; }
        }
        public string TrailerTypeCode
        {
            get { return _TrailerTypeCode; }
            set { _TrailerTypeCode = value; }
        }
        public string VIN
        {
            get { return _VIN; }
            set { _VIN = value; }
        }

        public string VehicleCargoBodyType
        {
            get { return _VehicleCargoBodyType; }
            set { _VehicleCargoBodyType = value; }
        }
        public string HazMatPlacardIndication
        {
            get { return _HazMatPlacardIndication; }
            set { _HazMatPlacardIndication = value; }
        }
        public string HazMatPlacardNumberText
        {
            get { return _HazMatPlacardNumberText; }
            set { _HazMatPlacardNumberText = value; }
        }
        public string HazMatPlacardSuffixText
        {
            get { return _HazMatPlacardSuffixText; }
            set { _HazMatPlacardSuffixText = value; }
        }
        public string HazMatCargoReleaseCode
        {
            get { return _HazMatCargoReleaseCode; }
            set { _HazMatCargoReleaseCode = value; }
        }
        public string HazmatTransportingCode
        {
            get { return _HazmatTransportingCode; }
            set { _HazmatTransportingCode = value; }
        }
        /// <summary>
        /// CrashTrailer
        /// </summary>
        public CrashTrailer()
        {
        }


    }
}
