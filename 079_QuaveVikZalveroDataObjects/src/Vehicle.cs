/*
 * Vehicle extends Property with details for land vehicles and vessels: year, make, model, colours,
 * VIN, registration, commercial flags, weights, hull, propulsion and category codes, plus recovery
 * and towing information. Its constructor creates an empty instance for every code-valued and
 * location field, on top of what the Property constructor already created. Only its two Location
 * fields are disposed by this class: its Dispose override releases them and then hands off to
 * Property, which releases the owner and released-to person.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Serializable, so the nested Location and code objects are serialized along with the vehicle.
    /// </summary>
    [Serializable()]
    public class Vehicle : Property, IDisposable
    {
        /// <summary>
        /// Guards only this class's cleanup of the two Location fields. Property keeps its own
        /// flag.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Year is a free string, not a number, so nothing here checks its range or format.
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public GenericCodeDescription Make
        {
            get { return _make; }
            set { _make = value; }
        }

        public GenericCodeDescription Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public GenericCodeDescription Color1
        {
            get { return _color1; }
            set { _color1 = value; }
        }

        public GenericCodeDescription Color2
        {
            get { return _color2; }
            set { _color2 = value; }
        }

        /// <summary>
        /// Stored as entered; no length or check-digit validation happens in this class.
        /// </summary>
        public string VIN
        {
            get { return _vin; }
            set { _vin = value; }
        }

        public string RegState
        {
            get { return _regState; }
            set { _regState = value; }
        }

        public string RegNum
        {
            get { return _regNum; }
            set { _regNum = value; }
        }

        public GenericCodeDescription PlateType
        {
            get { return _plateType; }
            set { _plateType = value; }
        }

        /// <summary>
        /// Registration expiry and revocation dates are strings, empty when not set, and are never
        /// parsed here.
        /// </summary>
        public string RegExpDate
        {
            get { return _regExpDate; }
            set { _regExpDate = value; }
        }

        public string RegRevokedDate
        {
            get { return _regRevokedDate; }
            set { _regRevokedDate = value; }
        }

        public bool SixteenPlusPassenger
        {
            get { return _sixteenPlusPassenger; }
            set { _sixteenPlusPassenger = value; }
        }

        public bool CommercialVehicle
        {
            get { return _commercialVehicle; }
            set { _commercialVehicle = value; }
        }

        public bool RequiresCdlLicense
        {
            get { return _requiresCdlLicense; }
            set { _requiresCdlLicense = value; }
        }

        public GenericCodeDescription VehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }

        /// <summary>
        /// Weights are strings with no unit or numeric validation. Unlike most string fields here,
        /// they start as null.
        /// </summary>
        public string RegisteredWeight
        {
            get { return _registeredWeight; }
            set { _registeredWeight = value; }
        }

        public string ActualWeight
        {
            get { return _actualWeight; }
            set { _actualWeight = value; }
        }

        public GenericCodeDescription RegistrationType
        {
            get { return _registrationType; }
            set { _registrationType = value; }
        }

        public bool HazardousMaterials
        {
            get { return _hazardousMaterials; }
            set { _hazardousMaterials = value; }
        }

        public string IccDotNumber
        {
            get { return _iccdotNumber; }
            set { _iccdotNumber = value; }
        }

        public GenericCodeDescription TravelDirection
        {
            get { return _travelDirection; }
            set { _travelDirection = value; }
        }

        public string VesselHullIdentification
        {
            get { return _vesselHullIdentification; }
            set { _vesselHullIdentification = value; }
        }

        public string VesselOfficialCoastGuardNumber
        {
            get { return _vesselOfficialCoastGuardNumber; }
            set { _vesselOfficialCoastGuardNumber = value; }
        }

        public string OwnerAppliedID
        {
            get { return _ownerAppliedID; }
            set { _ownerAppliedID = value; }
        }

        public GenericCodeDescription VesselBrand
        {
            get { return _vesselBrand; }
            set { _vesselBrand = value; }
        }

        public GenericCodeDescription VesselType
        {
            get { return _vesselType; }
            set { _vesselType = value; }
        }

        public GenericCodeDescription VesselHullMaterial
        {
            get { return _vesselHullMaterial; }
            set { _vesselHullMaterial = value; }
        }

        public GenericCodeDescription VesselHullShape
        {
            get { return _vesselHullShape; }
            set { _vesselHullShape = value; }
        }

        public GenericCodeDescription EPD
        {
            get { return _epd; }
            set { _epd = value; }
        }

        public GenericCodeDescription Propulsion
        {
            get { return _propulsion; }
            set { _propulsion = value; }
        }

        public GenericCodeDescription VesselCategory
        {
            get { return _vesselCategory; }
            set { _vesselCategory = value; }
        }

        public GenericCodeDescription VesselMake
        {
            get { return _vesselMake; }
            set { _vesselMake = value; }
        }

        public string VesselLength
        {
            get { return _vesselLength; }
            set { _vesselLength = value; }
        }

        public string EPDAmount
        {
            get { return _epdAmount; }
            set { _epdAmount = value; }
        }

        /// <summary>
        /// Created empty by the constructor. Dispose(bool) disposes whichever Location this holds
        /// when it runs.
        /// </summary>
        public Location RecoveredLocation
        {
            get { return _recoveredLocation; }
            set { _recoveredLocation = value; }
        }

        /// <summary>
        /// Same ownership as RecoveredLocation: disposed together with the vehicle.
        /// </summary>
        public Location TowedToLocation
        {
            get { return _towedToLocation; }
            set { _towedToLocation = value; }
        }

        public GenericCodeDescription TowedTo
        {
            get { return _towedTo; }
            set { _towedTo = value; }
        }

        public GenericCodeDescription TowedBy
        {
            get { return _towedBy; }
            set { _towedBy = value; }
        }

        public string TowingCharges
        {
            get { return _towingCharges; }
            set { _towingCharges = value; }
        }

        /// <summary>
        /// These string fields start as string.Empty, so their getters return empty rather than
        /// null until assigned.
        /// </summary>
        private string _regState = string.Empty;
        private string _regNum = string.Empty;
        private string _regExpDate = string.Empty;
        private string _regRevokedDate = string.Empty;
        private string _year = string.Empty;
        private string _model = string.Empty;
        private string _vin = string.Empty;
        private string _vesselHullIdentification = string.Empty;
        private string _vesselOfficialCoastGuardNumber = string.Empty;
        private string _ownerAppliedID = string.Empty;
        private string _vesselLength = string.Empty;
        private string _epdAmount = string.Empty;
        private string _towingCharges = string.Empty;

        private GenericCodeDescription _plateType;
        private GenericCodeDescription _make;
        private GenericCodeDescription _style;
        private GenericCodeDescription _color1;
        private GenericCodeDescription _color2;
        private bool _sixteenPlusPassenger;
        private bool _commercialVehicle;
        private bool _requiresCdlLicense;
        private GenericCodeDescription _vehicleType;
        /// <summary>
        /// _registeredWeight, _actualWeight and _iccdotNumber have no initializer, so
        /// RegisteredWeight, ActualWeight and IccDotNumber return null on a new vehicle. Callers
        /// must allow for that.
        /// </summary>
        private string _registeredWeight;
        private string _actualWeight;
        private GenericCodeDescription _registrationType;
        private bool _hazardousMaterials;
        private string _iccdotNumber;
        private GenericCodeDescription _travelDirection;
        private GenericCodeDescription _vesselBrand;
        private GenericCodeDescription _vesselType;
        private GenericCodeDescription _vesselHullMaterial;
        private GenericCodeDescription _vesselHullShape;
        private GenericCodeDescription _epd;
        private GenericCodeDescription _propulsion;
        private GenericCodeDescription _vesselCategory;
        private GenericCodeDescription _vesselMake;
        private Location _recoveredLocation;
        private Location _towedToLocation;
        private GenericCodeDescription _towedTo;
        private GenericCodeDescription _towedBy;

        /// <summary>
        /// The Property constructor runs first. This one then creates 18 GenericCodeDescription
        /// instances and 2 Location instances, so every code-valued or location property of a new
        /// vehicle is non-null.
        /// </summary>
        public Vehicle()
        {
            _plateType = new GenericCodeDescription();
            _make = new GenericCodeDescription();
            _style = new GenericCodeDescription();
            _color1 = new GenericCodeDescription();
            _color2 = new GenericCodeDescription();
            _vehicleType = new GenericCodeDescription();
            _registrationType = new GenericCodeDescription();
            _travelDirection = new GenericCodeDescription();
            _vesselBrand = new GenericCodeDescription();
            _vesselType = new GenericCodeDescription();
            _vesselHullMaterial = new GenericCodeDescription();
            _vesselHullShape = new GenericCodeDescription();
            _epd = new GenericCodeDescription();
            _propulsion = new GenericCodeDescription();
            _vesselCategory = new GenericCodeDescription();
            _vesselMake = new GenericCodeDescription();
            _recoveredLocation = new Location();
            _towedToLocation = new Location();
            _towedTo = new GenericCodeDescription();
            _towedBy = new GenericCodeDescription();
        }

        /// <summary>
        /// Cleans up the vehicle's own disposables, then calls Property. The finally block means
        /// the base still disposes Owner and ReleasedTo if a Location.Dispose call throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    // Locations are released only on the explicit Dispose() path, which passes
                    // true, matching the rule in Property.
                    if (disposing)
                    {
                        if (_recoveredLocation != null)
                        {
                            _recoveredLocation.Dispose();
                        }

                        if (_towedToLocation != null)
                        {
                            _towedToLocation.Dispose();
                        }
                    }

                    // Set before the base call, so the Location fields are not disposed again if
                    // Dispose is called a second time.
                    _disposed = true;
                }
                finally
                {
                    // Always reached on the first call, so Property's disposal of Owner and
                    // ReleasedTo and its own flag update happen even when Location cleanup fails.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
