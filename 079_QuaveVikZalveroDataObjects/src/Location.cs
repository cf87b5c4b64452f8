/*
 * Holds one place description as a mutable set of values: address parts, street and highway
 * identifiers for the place and for an intersecting street, a position relative to a reference
 * point, coordinates, area and zone codes, and road-condition flags. Each value sits behind a
 * plain get/set pair with no checks, parsing or cross-field rules, so callers decide which groups
 * to fill. The constructor gives every code-description member and the relative-location list a
 * fresh instance, and string members start as String.Empty, so a new object returns no null until
 * a caller assigns one. Disposal only records a flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// Marked Serializable and given a public parameterless constructor, so it works with runtime
    /// serialization and with XmlSerializer, which writes each public read/write property below as
    /// an element; the XmlArray attributes further down only take effect under XmlSerializer.
    /// </summary>
    [Serializable]
    public class Location : DataObject, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Starts as Guid.Empty and nothing in this class generates a value, so an object nobody
        /// has assigned an ID reports Guid.Empty.
        /// </summary>
        private Guid _locationID = Guid.Empty;
        /// <summary>
        /// Exposed as ObjectGUID rather than under a matching name; it and ObjectGuidType are
        /// stored as given and never checked against each other.
        /// </summary>
        private Guid _parentObjectGuid = Guid.Empty;
        /// <summary>
        /// Kept as text, unlike the int SequenceNumber on Offense, so a value such as "01" keeps
        /// its leading zero exactly as stored.
        /// </summary>
        private string _sequenceNumber = String.Empty;
        private string _locationReferenceType = string.Empty;
        private string _objectGuidType = String.Empty;
        /// <summary>
        /// Eight members of this type (jurisdiction, county, country, site, Clery, zone, location
        /// type, road type) are all created in the constructor, so they start as empty instances
        /// rather than null.
        /// </summary>
        private GenericCodeDescription _jurisdiction;
        private string _city = String.Empty;
        private string _state = String.Empty;
        private string _zip = String.Empty;
        private GenericCodeDescription _county;
        private GenericCodeDescription _country;
        private GenericCodeDescription _site;
        private string _locationName = String.Empty;
        /// <summary>
        /// The bool members all default to false, so an unset flag reads the same as one explicitly
        /// set to false.
        /// </summary>
        private bool _abandoned;
        private GenericCodeDescription _clery;
        private string _intersectionTypeCode = String.Empty;
        private bool _onRamp;
        /// <summary>
        /// Backs the StreetNum property.
        /// </summary>
        private string _streetNumber = String.Empty;
        private string _streetPreDir = String.Empty;
        private string _streetName = String.Empty;
        /// <summary>
        /// Backs the StreetSuf property despite its field name; code that reads this field directly
        /// gets the suffix value.
        /// </summary>
        private string _streetCategory = String.Empty;
        private string _streetPostDir = String.Empty;
        private string _streetExtension = String.Empty;
        private string _streetApt = String.Empty;
        private string _highwayID = String.Empty;
        private string _highwayDirectionCode = String.Empty;
        private string _highwayExitNumberID = String.Empty;
        /// <summary>
        /// The intersecting-street fields mirror the primary street fields one for one and are
        /// independent of them; setting one group never clears or copies the other.
        /// </summary>
        private string _streetNumIntersecting = String.Empty;
        private string _streetPreDirIntersecting = String.Empty;
        private string _streetNameIntersecting = String.Empty;
        private string _streetSufIntersecting = String.Empty;
        private string _streetPostDirIntersecting = String.Empty;
        private string _streetExtensionIntersecting = String.Empty;
        private string _streetAptIntersecting = String.Empty;
        private string _highwayIDIntersecting = String.Empty;
        private string _highwayDirectionCodeIntersecting = String.Empty;
        private string _highwayExitNumberIDIntersecting = String.Empty;
        /// <summary>
        /// A lane count kept as text, separate from the int _numberOfLanes below; neither is
        /// derived from the other, so both can be set and can disagree.
        /// </summary>
        private string _streetTotalLanesQuantity = String.Empty;
        private string _streetTrafficwayDescCode = String.Empty;
        /// <summary>
        /// Relative-location values are all text, and a distance only has meaning together with its
        /// separate measure field, so readers must pair the two themselves.
        /// </summary>
        private string _relLocDistance = String.Empty;
        private string _relLocDistanceMeasure = String.Empty;
        private string _relLocDirection = String.Empty;
        private string _relLocRefPointCode = String.Empty;
        private string _relLocRefPointSupplCode = String.Empty;
        private string _nearestLandmarkName = String.Empty;
        private string _nearestMileMarker = String.Empty;
        private string _nearestNode = String.Empty;
        private string _betweenNode1 = String.Empty;
        private string _betweenNode2 = String.Empty;
        private string _roadwayRailwayCrossingID = String.Empty;
        private string _bridgeStructureID = String.Empty;
        /// <summary>
        /// Coordinates are strings, so no range or number format is enforced; an empty string is
        /// the unset value and any conversion to numbers is left to callers.
        /// </summary>
        private string _latitude = String.Empty;
        private string _longitude = String.Empty;
        private string _areaBoundaryType = String.Empty;
        private string _areaRadiusLengthMeasure = String.Empty;
        private GenericCodeDescription _zone;
        private GenericCodeDescription _locationType;
        private string _ruralOrUrbanCode = String.Empty;
        private string _cityVillageOrTownshipCode = String.Empty;
        private string _fipsPlaceCode = String.Empty;
        private string _areaBndCoordLstInVarPorYN = String.Empty;
        private string _withinCityCode = String.Empty;
        /// <summary>
        /// Nested locations of the same type, each carrying its own list of further nested
        /// locations.
        /// </summary>
        private List<Location> _relativeLocations;
        /// <summary>
        /// Defaults to 0, which cannot be told apart from an explicit zero.
        /// </summary>
        private int _numberOfLanes;
        private bool _roadDivided;
        private bool _safeCorridor;
        private bool _schoolZone;
        private bool _constructionZone;
        private GenericCodeDescription _roadType;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Creates every reference-typed member that has no inline initializer, so getters on a new
        /// object never return null; the string members already start as String.Empty from their
        /// declarations.
        /// </summary>
        public Location()
        {
            _locationType = new GenericCodeDescription();
            _jurisdiction = new GenericCodeDescription();
            _zone = new GenericCodeDescription();
            _site = new GenericCodeDescription();
            _clery = new GenericCodeDescription();
            _county = new GenericCodeDescription();
            _country = new GenericCodeDescription();
            _roadType = new GenericCodeDescription();
            // Starts as an empty list rather than null, so callers can add items straight away,
            // and XmlSerializer adds deserialized items into this existing list.
            _relativeLocations = new List<Location>();
        }

        /// <summary>
        /// Public IDisposable entry point: runs the shared cleanup with disposing true, then tells
        /// the garbage collector that no finalizer call is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources of its own, so it only records the disposal; the flag makes repeated
        /// calls do nothing. Offense reaches this through Dispose() on its OffenseLocation.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Read only by Dispose(bool); no property consults it, so getters and setters keep working
        /// after disposal.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Properties

        public Guid LocationID
        {
            get { return _locationID; }
            set { _locationID = value; }
        }

        /// <summary>
        /// Reads and writes _parentObjectGuid; under XmlSerializer it is this property name, not
        /// the field name, that appears in the output.
        /// </summary>
        public Guid ObjectGUID
        {
            get { return _parentObjectGuid; }
            set { _parentObjectGuid = value; }
        }

        public string SequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }

        public string LocationReferenceType
        {
            get { return _locationReferenceType; }
            set { _locationReferenceType = value; }
        }

        public string ObjectGuidType
        {
            get { return _objectGuidType; }
            set { _objectGuidType = value; }
        }

        public GenericCodeDescription Jurisdiction
        {
            get { return _jurisdiction; }
            set { _jurisdiction = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string Zip
        {
            get { return _zip; }
            set { _zip = value; }
        }

        public GenericCodeDescription County
        {
            get { return _county; }
            set { _county = value; }
        }

        public GenericCodeDescription Country
        {
            get { return _country; }
            set { _country = value; }
        }

        public GenericCodeDescription Site
        {
            get { return _site; }
            set { _site = value; }
        }

        public string LocationName
        {
            get { return _locationName; }
            set { _locationName = value; }
        }

        public bool Abandoned
        {
            get { return _abandoned; }
            set { _abandoned = value; }
        }

        public GenericCodeDescription Clery
        {
            get { return _clery; }
            set { _clery = value; }
        }

        public string IntersectionTypeCode
        {
            get { return _intersectionTypeCode; }
            set { _intersectionTypeCode = value; }
        }

        public bool OnRamp
        {
            get { return _onRamp; }
            set { _onRamp = value; }
        }

        /// <summary>
        /// Maps to _streetNumber, so the public and field names differ.
        /// </summary>
        public string StreetNum
        {
            get { return _streetNumber; }
            set { _streetNumber = value; }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set { _streetPreDir = value; }
        }

        public string StreetName
        {
            get { return _streetName; }
            set { _streetName = value; }
        }

        /// <summary>
        /// The suffix value is stored in _streetCategory.
        /// </summary>
        public string StreetSuf
        {
            get { return _streetCategory; }
            set { _streetCategory = value; }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set { _streetPostDir = value; }
        }

        public string StreetExtension
        {
            get { return _streetExtension; }
            set { _streetExtension = value; }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set { _streetApt = value; }
        }

        public string HighwayID
        {
            get { return _highwayID; }
            set { _highwayID = value; }
        }

        public string HighwayDirectionCode
        {
            get { return _highwayDirectionCode; }
            set { _highwayDirectionCode = value; }
        }

        public string HighwayExitNumberID
        {
            get { return _highwayExitNumberID; }
            set { _highwayExitNumberID = value; }
        }

        public string StreetNumIntersecting
        {
            get { return _streetNumIntersecting; }
            set { _streetNumIntersecting = value; }
        }

        public string StreetPreDirIntersecting
        {
            get { return _streetPreDirIntersecting; }
            set { _streetPreDirIntersecting = value; }
        }

        public string StreetNameIntersecting
        {
            get { return _streetNameIntersecting; }
            set { _streetNameIntersecting = value; }
        }

        /// <summary>
        /// Unlike StreetSuf, this one is backed by a field of matching name.
        /// </summary>
        public string StreetSufIntersecting
        {
            get { return _streetSufIntersecting; }
            set { _streetSufIntersecting = value; }
        }

        public string StreetPostDirIntersecting
        {
            get { return _streetPostDirIntersecting; }
            set { _streetPostDirIntersecting = value; }
        }

        public string StreetExtensionIntersecting
        {
            get { return _streetExtensionIntersecting; }
            set { _streetExtensionIntersecting = value; }
        }

        public string StreetAptIntersecting
        {
            get { return _streetAptIntersecting; }
            set { _streetAptIntersecting = value; }
        }

        public string HighwayIDIntersecting
        {
            get { return _highwayIDIntersecting; }
            set { _highwayIDIntersecting = value; }
        }

        public string HighwayDirectionCodeIntersecting
        {
            get { return _highwayDirectionCodeIntersecting; }
            set { _highwayDirectionCodeIntersecting = value; }
        }

        public string HighwayExitNumberIDIntersecting
        {
            get { return _highwayExitNumberIDIntersecting; }
            set { _highwayExitNumberIDIntersecting = value; }
        }

        /// <summary>
        /// Text form of a lane count; NumberOfLanes below is a separate int and is not kept in step
        /// with this value.
        /// </summary>
        public string StreetTotalLanesQuantity
        {
            get { return _streetTotalLanesQuantity; }
            set { _streetTotalLanesQuantity = value; }
        }

        public string StreetTrafficwayDescCode
        {
            get { return _streetTrafficwayDescCode; }
            set { _streetTrafficwayDescCode = value; }
        }

        public string RelLocDistance
        {
            get { return _relLocDistance; }
            set { _relLocDistance = value; }
        }

        public string RelLocDistanceMeasure
        {
            get { return _relLocDistanceMeasure; }
            set { _relLocDistanceMeasure = value; }
        }

        public string RelLocDirection
        {
            get { return _relLocDirection; }
            set { _relLocDirection = value; }
        }

        public string RelLocRefPointCode
        {
            get { return _relLocRefPointCode; }
            set { _relLocRefPointCode = value; }
        }

        public string RelLocRefPointSupplCode
        {
            get { return _relLocRefPointSupplCode; }
            set { _relLocRefPointSupplCode = value; }
        }

        public string NearestLandmarkName
        {
            get { return _nearestLandmarkName; }
            set { _nearestLandmarkName = value; }
        }

        public string NearestMileMarker
        {
            get { return _nearestMileMarker; }
            set { _nearestMileMarker = value; }
        }

        public string NearestNode
        {
            get { return _nearestNode; }
            set { _nearestNode = value; }
        }

        public string BetweenNode1
        {
            get { return _betweenNode1; }
            set { _betweenNode1 = value; }
        }

        public string BetweenNode2
        {
            get { return _betweenNode2; }
            set { _betweenNode2 = value; }
        }

        public string RoadwayRailwayCrossingID
        {
            get { return _roadwayRailwayCrossingID; }
            set { _roadwayRailwayCrossingID = value; }
        }

        public string BridgeStructureID
        {
            get { return _bridgeStructureID; }
            set { _bridgeStructureID = value; }
        }

        /// <summary>
        /// Returned exactly as set, with no parsing, trimming or range check; the same holds for
        /// Longitude.
        /// </summary>
        public string Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public string Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public string AreaBoundaryType
        {
            get { return _areaBoundaryType; }
            set { _areaBoundaryType = value; }
        }

        public string AreaRadiusLengthMeasure
        {
            get { return _areaRadiusLengthMeasure; }
            set { _areaRadiusLengthMeasure = value; }
        }

        public GenericCodeDescription Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        public GenericCodeDescription LocationType
        {
            get { return _locationType; }
            set { _locationType = value; }
        }

        public string RuralOrUrbanCode
        {
            get { return _ruralOrUrbanCode; }
            set { _ruralOrUrbanCode = value; }
        }

        public string CityVillageOrTownshipCode
        {
            get { return _cityVillageOrTownshipCode; }
            set { _cityVillageOrTownshipCode = value; }
        }

        public string FIPSPlaceCode
        {
            get { return _fipsPlaceCode; }
            set { _fipsPlaceCode = value; }
        }

        public string AreaBndCoordLstInVarPorYN
        {
            get { return _areaBndCoordLstInVarPorYN; }
            set { _areaBndCoordLstInVarPorYN = value; }
        }

        public string WithinCityCode
        {
            get { return _withinCityCode; }
            set { _withinCityCode = value; }
        }

        /// <summary>
        /// XmlSerializer writes this as a RelativeLocations element holding one RelativeLocation
        /// element per item, each a full Location with its own nested list; a location reachable
        /// from its own list makes XmlSerializer throw a circular-reference error. The setter may
        /// also store null.
        /// </summary>
        [XmlArray(ElementName = "RelativeLocations")]
        [XmlArrayItem(ElementName = "RelativeLocation")]
        public List<Location> RelativeLocations
        {
            get { return _relativeLocations; }
            set { _relativeLocations = value; }
        }

        /// <summary>
        /// Plain int with no range check, so negative values are stored as given.
        /// </summary>
        public int NumberOfLanes
        {
            get { return _numberOfLanes; }
            set { _numberOfLanes = value; }
        }

        public bool RoadDivided
        {
            get { return _roadDivided; }
            set { _roadDivided = value; }
        }

        public bool SafeCorridor
        {
            get { return _safeCorridor; }
            set { _safeCorridor = value; }
        }

        public bool SchoolZone
        {
            get { return _schoolZone; }
            set { _schoolZone = value; }
        }

        public bool ConstructionZone
        {
            get { return _constructionZone; }
            set { _constructionZone = value; }
        }

        /// <summary>
        /// Created in the constructor like the other code descriptions, but the setter still
        /// accepts null.
        /// </summary>
        public GenericCodeDescription RoadType
        {
            get { return _roadType; }
            set { _roadType = value; }
        }
        #endregion
    }
}
