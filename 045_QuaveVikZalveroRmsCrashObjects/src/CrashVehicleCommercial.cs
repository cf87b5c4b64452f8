/*
 * Serializable data holder, derived from CrashObject, for the commercial side of a vehicle. It
 * holds the carrier, axle and tire counts, weights, configuration and cargo body codes,
 * hazardous-material placard data, a CDL class code and several carrier identifiers. CrashVehicle
 * holds one through its Commercial property. Every string starts as string.Empty and
 * CarrierCrOrgGUID as Guid.Empty, while the Carrier object starts null.
 */
using System;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// Serializable lets runtime serializers copy the private fields, including Carrier, whose type
    /// must also be serializable for that to succeed when it is set.
    /// </summary>
    [Serializable()]
    public class CrashVehicleCommercial : CrashObject
    {
        /// <summary>
        /// No initializer, so Carrier is null until assigned; it is the only member here that is
        /// neither a string nor a Guid.
        /// </summary>
        private CrashOrganization _Carrier;
        /// <summary>
        /// Counts and weights are strings, so totals or comparisons need parsing by the caller;
        /// nothing relates the unit and sum weights to each other.
        /// </summary>
        private string _AxleQuantity = string.Empty;
        private string _TireQuantity = string.Empty;
        private string _CurrentWeight = string.Empty;
        private string _GrossLadenUnitWeight = string.Empty;
        private string _GrossLadenSumWeight = string.Empty;
        private string _UnladenWeightMeasure = string.Empty;
        private string _CommercialVehConfigCode = string.Empty;
        private string _VehicleCargoBodyTypeCode = string.Empty;
        /// <summary>
        /// The same five hazardous-material names appear on CrashTrailer; each class keeps its own
        /// copies.
        /// </summary>
        private string _HazMatPlacardIndication = string.Empty;
        private string _HazMatPlacardNumberText = string.Empty;
        private string _HazMatPlacardSuffixText = string.Empty;
        private string _HazMatCargoReleaseCode = string.Empty;
        private string _HazmatTransportingCode = string.Empty;
        /// <summary>
        /// Named GVWRMaxLoadWeight here but GVWRMaximumLoadWeight on CrashTrailer, so code mapping
        /// between the two classes must use both names.
        /// </summary>
        private string _GVWRMaxLoadWeight = string.Empty;
        private string _RegisteredMaxLoadWeight = string.Empty;
        /// <summary>
        /// Stored as a raw code string with no check against any list of classes.
        /// </summary>
        private string _CDLClassCode = string.Empty;
        /// <summary>
        /// Guid.Empty by default and kept apart from Carrier: assigning a Carrier object does not
        /// set this Guid, and setting the Guid does not load a Carrier.
        /// </summary>
        private Guid _CarrierCrOrgGUID = Guid.Empty;
        private string _CarrierOperationTypeCode = string.Empty;
        /// <summary>
        /// The USDOT number, the state ID with its state code, and the other ID with its type code
        /// are flat strings beside Carrier; nothing here copies them into or out of the Carrier
        /// object.
        /// </summary>
        private string _CarrierUSDOTNumber = string.Empty;
        private string _CarrierStateIDStateCode = string.Empty;
        private string _CommercialCarrierStateID = string.Empty;
        private string _CarrierOtherIdTypeCode = string.Empty;
        private string _CarrierOtherID = string.Empty;

        /// <summary>
        /// Sets nothing itself; all defaults come from the field initializers.
        /// </summary>
        public CrashVehicleCommercial()
            : base()
        {
        }



        public CrashOrganization Carrier
        {
            get { return _Carrier; }
            set { _Carrier = value; }
        }
        public string AxleQuantity
        {
            get { return _AxleQuantity; }
            set { _AxleQuantity = value; }
        }
        public string TireQuantity
        {
            get { return _TireQuantity; }
            set { _TireQuantity = value; }
        }
        public string CurrentWeight
        {
            get { return _CurrentWeight; }
            set { _CurrentWeight = value; }
        }
        public string GrossLadenUnitWeight
        {
            get { return _GrossLadenUnitWeight; }
            set { _GrossLadenUnitWeight = value; }
        }
        public string GrossLadenSumWeight
        {
            get { return _GrossLadenSumWeight; }
            set { _GrossLadenSumWeight = value; }
        }
        public string UnladenWeightMeasure
        {
            get { return _UnladenWeightMeasure; }
            set { _UnladenWeightMeasure = value; }
        }
        public string CommercialVehConfigCode
        {
            get { return _CommercialVehConfigCode; }
            set { _CommercialVehConfigCode = value; }
        }
        public string VehicleCargoBodyTypeCode
        {
            get { return _VehicleCargoBodyTypeCode; }
            set { _VehicleCargoBodyTypeCode = value; }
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
        public string GVWRMaxLoadWeight
        {
            get { return _GVWRMaxLoadWeight; }
            set { _GVWRMaxLoadWeight = value; }
        }
        public string RegisteredMaxLoadWeight
        {
            get { return _RegisteredMaxLoadWeight; }
            set { _RegisteredMaxLoadWeight = value; }
        }
        public string CDLClassCode
        {
            get { return _CDLClassCode; }
            set { _CDLClassCode = value; }
        }
        /// <summary>
        /// Returns Guid.Empty until a caller assigns a Guid.
        /// </summary>
        public Guid CarrierCrOrgGUID
        {
            get { return _CarrierCrOrgGUID; }
            set { _CarrierCrOrgGUID = value; }
        }
        public string CarrierOperationTypeCode
        {
            get { return _CarrierOperationTypeCode; }
            set { _CarrierOperationTypeCode = value; }
        }
        public string CarrierUSDOTNumber
        {
            get { return _CarrierUSDOTNumber; }
            set { _CarrierUSDOTNumber = value; }
        }
        public string CarrierStateIDStateCode
        {
            get { return _CarrierStateIDStateCode; }
            set { _CarrierStateIDStateCode = value; }
        }
        public string CommercialCarrierStateID
        {
            get { return _CommercialCarrierStateID; }
            set { _CommercialCarrierStateID = value; }
        }
        public string CarrierOtherIdTypeCode
        {
            get { return _CarrierOtherIdTypeCode; }
            set { _CarrierOtherIdTypeCode = value; }
        }
        public string CarrierOtherID
        {
            get { return _CarrierOtherID; }
            set { _CarrierOtherID = value; }
        }

    }
}
