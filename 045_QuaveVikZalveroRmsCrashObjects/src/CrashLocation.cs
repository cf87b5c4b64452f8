/*
 * Describes a place as a flat set of strings: jurisdiction and administrative area, a primary
 * street or highway address, a second street or highway set for an intersection, the RelLoc
 * distance, measure, direction and reference point fields, nodes and landmarks, coordinates, an
 * area boundary and several location-type codes. Every setter stores its value unchanged, with no
 * trimming, length limit or format check, so null and any text are accepted. A location can hold
 * further CrashLocation objects in RelativeLocations. It serves as the address type of CrashPerson
 * and CrashOrganization and inherits the CrashObject audit fields.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Enums

    #endregion

    #region Classes

    /// <summary>
    /// Has only a parameterless constructor and public read-write properties, so callers and
    /// XmlSerializer build it by setting fields one at a time.
    /// </summary>
    [Serializable]
    public class CrashLocation : CrashObject
    {
        #region Data Members

        // location
        private Guid _ObjectGUID = Guid.Empty;
        /// <summary>
        /// LocationReferenceType and ObjectGuidType are free strings set separately from
        /// ObjectGUID; nothing checks that they agree.
        /// </summary>
        private string _LocationReferenceType = string.Empty;
        private string _ObjectGuidType = string.Empty;
        /// <summary>
        /// Guid is a value type, so LocationID can never be null; it stays Guid.Empty until
        /// assigned.
        /// </summary>
        private Guid _LocationID = Guid.Empty;
        /// <summary>
        /// Jur and Jurisdiction are two independent fields; setting one leaves the other unchanged.
        /// </summary>
        private string _Jur = string.Empty;
        /// <summary>
        /// The only string field here without an initializer, so Jurisdiction returns null on a new
        /// location while the others return empty strings.
        /// </summary>
        private string _jurisdiction;
        /// <summary>
        /// City, state, zip, county and country are each stored as given; a code and its matching
        /// name are not kept in step.
        /// </summary>
        private string _City = string.Empty;
        private string _State = string.Empty;
        private string _Zip = string.Empty;
        private string _CountyCode = string.Empty;
        private string _CountyName = string.Empty;
        private string _CountryCode = string.Empty;
        private string _CountryName = string.Empty;
        /// <summary>
        /// SiteNum and LocationName are free text with no link to the street fields.
        /// </summary>
        private string _SiteNum = string.Empty;
        private string _LocationName = string.Empty;
        /// <summary>
        /// No code table is consulted; any string is accepted as the intersection type.
        /// </summary>
        private string _IntersectionTypeCode = string.Empty;
        /// <summary>
        /// Despite the YN suffix, any string is accepted, including values other than Y or N.
        /// </summary>
        private string _OnRampYN = string.Empty;
        /// <summary>
        /// Primary street address split into number, pre-direction, name, suffix, post-direction,
        /// extension and apartment; nothing here joins them into one line.
        /// </summary>
        private string _StreetNum = string.Empty;
        private string _StreetPreDir = string.Empty;
        private string _StreetName = string.Empty;
        private string _StreetSuf = string.Empty;
        private string _StreetPostDir = string.Empty;
        private string _StreetExtension = string.Empty;
        private string _StreetApt = string.Empty;
        /// <summary>
        /// Highway ID, direction code and exit number for the primary road, each independent of the
        /// street fields above.
        /// </summary>
        private string _HighwayID = string.Empty;
        private string _HighwayDirectionCode = string.Empty;
        private string _HighwayExitNumberID = string.Empty;
        /// <summary>
        /// The Intersecting set mirrors the primary street and highway fields one for one, so an
        /// intersection can be described by filling both sets.
        /// </summary>
        private string _StreetNumIntersecting = string.Empty;
        private string _StreetPreDirIntersecting = string.Empty;
        private string _StreetNameIntersecting = string.Empty;
        private string _StreetSufIntersecting = string.Empty;
        private string _StreetPostDirIntersecting = string.Empty;
        private string _StreetExtensionIntersecting = string.Empty;
        private string _StreetAptIntersecting = string.Empty;
        private string _HighwayIDIntersecting = string.Empty;
        private string _HighwayDirectionCodeIntersecting = string.Empty;
        private string _HighwayExitNumberIDIntersecting = string.Empty;
        /// <summary>
        /// Lane count held as a string, so values like "2" or "two" are both stored without
        /// conversion.
        /// </summary>
        private string _StreetTotalLanesQuantity = string.Empty;
        private string _StreetTrafficwayDescCode = string.Empty;
        /// <summary>
        /// The RelLoc distance, measure, direction and reference point codes are separate strings;
        /// distance is not parsed and no unit is applied from RelLocDistanceMeasure.
        /// </summary>
        private string _RelLocDistance = string.Empty;
        private string _RelLocDistanceMeasure = string.Empty;
        private string _RelLocDirection = string.Empty;
        private string _RelLocRefPointCode = string.Empty;
        private string _RelLocRefPointSupplCode = string.Empty;
        /// <summary>
        /// Landmark, mile marker and node fields are free text; NearestMileMarker is not a number
        /// here.
        /// </summary>
        private string _NearestLandmarkName = string.Empty;
        private string _NearestMileMarker = string.Empty;
        private string _NearestNode = string.Empty;
        /// <summary>
        /// BetweenNode1 and BetweenNode2 are independent; nothing checks that they differ or are
        /// both present.
        /// </summary>
        private string _BetweenNode1 = string.Empty;
        private string _BetweenNode2 = string.Empty;
        /// <summary>
        /// Crossing and bridge identifiers are stored as given, with no lookup.
        /// </summary>
        private string _RoadwayRailwayCrossingID = string.Empty;
        private string _BridgeStructureID = string.Empty;
        /// <summary>
        /// Coordinates are strings, so no range such as -90 to 90 for latitude is checked and no
        /// decimal parsing or culture handling occurs.
        /// </summary>
        private string _Latitude = string.Empty;
        private string _Longitude = string.Empty;
        /// <summary>
        /// AreaBoundaryType and AreaRadiusLengthMeasure are plain strings; the radius is not
        /// converted to a number.
        /// </summary>
        private string _AreaBoundaryType = string.Empty;
        private string _AreaRadiusLengthMeasure = string.Empty;
        private string _Zone = string.Empty;

        /// <summary>
        /// Location-type, rural or urban, place and within-city codes start empty and are set
        /// independently of City and CountyCode.
        /// </summary>
        private string _LocationTypeCode = string.Empty;
        private string _RuralOrUrbanCode = string.Empty;
        private string _CityVillageOrTownshipCode = string.Empty;
        private string _FIPSPlaceCode = string.Empty;
        /// <summary>
        /// Another YN-suffixed string; like OnRampYN it takes any text.
        /// </summary>
        private string _AreaBndCoordLstInVarPorYN = string.Empty;
        private string _WithinCityCode = string.Empty;

        /// <summary>
        /// No initializer and no constructor code create this list, so RelativeLocations is null on
        /// a new location until a list is assigned; callers must check for null before adding.
        /// </summary>
        private List<CrashLocation> _relativeLocations;

        #endregion

        #region Constructors

        /// <summary>
        /// Does no work of its own; the CrashObject constructor runs first and creates the
        /// state-specific list, and field initializers set the strings.
        /// </summary>
        public CrashLocation()
        {
        }

        #endregion

        #region Methods

        public Guid ObjectGUID
        {
            get
            {
                return _ObjectGUID;
            }
            set
            {
                _ObjectGUID = value;
            }
        }

        public string LocationReferenceType
        {
            get
            {
                return _LocationReferenceType;
            }
            set
            {
                _LocationReferenceType = value;
            }
        }

        public string ObjectGuidType
        {
            get
            {
                return _ObjectGuidType;
            }
            set
            {
                _ObjectGuidType = value;
            }
        }

        /// <summary>
        /// Unrelated to ObjectGUID in this code; the two GUIDs are assigned separately.
        /// </summary>
        public Guid LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }

        /// <summary>
        /// Reads and writes only _Jur; the Jurisdiction property uses a different field.
        /// </summary>
        public string Jur
        {
            get
            {
                return _Jur;
            }
            set
            {
                _Jur = value;
            }
        }

        public string Jurisdiction
        {
            get
            {
                return _jurisdiction;
            }
            set
            {
                _jurisdiction = value;
            }
        }

        /// <summary>
        /// Stored verbatim, so padding spaces from input are kept; no trimming happens here as it
        /// does in CrashContactInformation.
        /// </summary>
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                _City = value;
            }
        }

        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                _State = value;
            }
        }

        /// <summary>
        /// Any length and characters are accepted, so a five- or nine-digit code and free text are
        /// stored alike.
        /// </summary>
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                _Zip = value;
            }
        }

        public string CountyCode
        {
            get
            {
                return _CountyCode;
            }
            set
            {
                _CountyCode = value;
            }
        }

        public string CountyName
        {
            get
            {
                return _CountyName;
            }
            set
            {
                _CountyName = value;
            }
        }

        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                _CountryCode = value;
            }
        }

        public string CountryName
        {
            get
            {
                return _CountryName;
            }
            set
            {
                _CountryName = value;
            }
        }

        public string SiteNum
        {
            get
            {
                return _SiteNum;
            }
            set
            {
                _SiteNum = value;
            }
        }

        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                _LocationName = value;
            }
        }

        /// <summary>
        /// Setting a type code does not require the Intersecting street fields to be filled.
        /// </summary>
        public string IntersectionTypeCode
        {
            get
            {
                return _IntersectionTypeCode;
            }
            set
            {
                _IntersectionTypeCode = value;
            }
        }

        public string OnRampYN
        {
            get
            {
                return _OnRampYN;
            }
            set
            {
                _OnRampYN = value;
            }
        }

        /// <summary>
        /// Kept as text, so numbers with letters such as "12B" are stored unchanged.
        /// </summary>
        public string StreetNum
        {
            get
            {
                return _StreetNum;
            }
            set
            {
                _StreetNum = value;
            }
        }

        /// <summary>
        /// Direction fields accept any text, such as "N" or "North", with no normalization.
        /// </summary>
        public string StreetPreDir
        {
            get
            {
                return _StreetPreDir;
            }
            set
            {
                _StreetPreDir = value;
            }
        }

        public string StreetName
        {
            get
            {
                return _StreetName;
            }
            set
            {
                _StreetName = value;
            }
        }

        public string StreetSuf
        {
            get
            {
                return _StreetSuf;
            }
            set
            {
                _StreetSuf = value;
            }
        }

        public string StreetPostDir
        {
            get
            {
                return _StreetPostDir;
            }
            set
            {
                _StreetPostDir = value;
            }
        }

        public string StreetExtension
        {
            get
            {
                return _StreetExtension;
            }
            set
            {
                _StreetExtension = value;
            }
        }

        public string StreetApt
        {
            get
            {
                return _StreetApt;
            }
            set
            {
                _StreetApt = value;
            }
        }

        /// <summary>
        /// Road identifiers are stored as typed, so "I-90" and "I 90" are different values here.
        /// </summary>
        public string HighwayID
        {
            get
            {
                return _HighwayID;
            }
            set
            {
                _HighwayID = value;
            }
        }

        public string HighwayDirectionCode
        {
            get
            {
                return _HighwayDirectionCode;
            }
            set
            {
                _HighwayDirectionCode = value;
            }
        }

        public string HighwayExitNumberID
        {
            get
            {
                return _HighwayExitNumberID;
            }
            set
            {
                _HighwayExitNumberID = value;
            }
        }

        /// <summary>
        /// Setting only intersecting fields leaves the primary street fields at their current
        /// values; the two sets are never cleared together.
        /// </summary>
        public string StreetNumIntersecting
        {
            get
            {
                return _StreetNumIntersecting;
            }
            set
            {
                _StreetNumIntersecting = value;
            }
        }

        public string StreetPreDirIntersecting
        {
            get
            {
                return _StreetPreDirIntersecting;
            }
            set
            {
                _StreetPreDirIntersecting = value;
            }
        }

        public string StreetNameIntersecting
        {
            get
            {
                return _StreetNameIntersecting;
            }
            set
            {
                _StreetNameIntersecting = value;
            }
        }

        public string StreetSufIntersecting
        {
            get
            {
                return _StreetSufIntersecting;
            }
            set
            {
                _StreetSufIntersecting = value;
            }
        }

        public string StreetPostDirIntersecting
        {
            get
            {
                return _StreetPostDirIntersecting;
            }
            set
            {
                _StreetPostDirIntersecting = value;
            }
        }

        public string StreetExtensionIntersecting
        {
            get
            {
                return _StreetExtensionIntersecting;
            }
            set
            {
                _StreetExtensionIntersecting = value;
            }
        }

        public string StreetAptIntersecting
        {
            get
            {
                return _StreetAptIntersecting;
            }
            set
            {
                _StreetAptIntersecting = value;
            }
        }

        public string HighwayIDIntersecting
        {
            get
            {
                return _HighwayIDIntersecting;
            }
            set
            {
                _HighwayIDIntersecting = value;
            }
        }

        public string HighwayDirectionCodeIntersecting
        {
            get
            {
                return _HighwayDirectionCodeIntersecting;
            }
            set
            {
                _HighwayDirectionCodeIntersecting = value;
            }
        }

        public string HighwayExitNumberIDIntersecting
        {
            get
            {
                return _HighwayExitNumberIDIntersecting;
            }
            set
            {
                _HighwayExitNumberIDIntersecting = value;
            }
        }

        /// <summary>
        /// No check ties the lane count to the trafficway description code.
        /// </summary>
        public string StreetTotalLanesQuantity
        {
            get
            {
                return _StreetTotalLanesQuantity;
            }
            set
            {
                _StreetTotalLanesQuantity = value;
            }
        }

        public string StreetTrafficwayDescCode
        {
            get
            {
                return _StreetTrafficwayDescCode;
            }
            set
            {
                _StreetTrafficwayDescCode = value;
            }
        }

        /// <summary>
        /// Any text, including a value with its unit such as "0.5 mi", is accepted; no arithmetic
        /// is done on it.
        /// </summary>
        public string RelLocDistance
        {
            get
            {
                return _RelLocDistance;
            }
            set
            {
                _RelLocDistance = value;
            }
        }

        /// <summary>
        /// Not applied to RelLocDistance by this class; a caller reading the distance must read
        /// this too.
        /// </summary>
        public string RelLocDistanceMeasure
        {
            get
            {
                return _RelLocDistanceMeasure;
            }
            set
            {
                _RelLocDistanceMeasure = value;
            }
        }

        /// <summary>
        /// Any direction text is accepted; no compass-point list is enforced.
        /// </summary>
        public string RelLocDirection
        {
            get
            {
                return _RelLocDirection;
            }
            set
            {
                _RelLocDirection = value;
            }
        }

        public string RelLocRefPointCode
        {
            get
            {
                return _RelLocRefPointCode;
            }
            set
            {
                _RelLocRefPointCode = value;
            }
        }

        public string RelLocRefPointSupplCode
        {
            get
            {
                return _RelLocRefPointSupplCode;
            }
            set
            {
                _RelLocRefPointSupplCode = value;
            }
        }

        public string NearestLandmarkName
        {
            get
            {
                return _NearestLandmarkName;
            }
            set
            {
                _NearestLandmarkName = value;
            }
        }

        /// <summary>
        /// Text such as "104.2" is stored as given; no rounding or validation applies.
        /// </summary>
        public string NearestMileMarker
        {
            get
            {
                return _NearestMileMarker;
            }
            set
            {
                _NearestMileMarker = value;
            }
        }

        public string NearestNode
        {
            get
            {
                return _NearestNode;
            }
            set
            {
                _NearestNode = value;
            }
        }

        public string BetweenNode1
        {
            get
            {
                return _BetweenNode1;
            }
            set
            {
                _BetweenNode1 = value;
            }
        }

        public string BetweenNode2
        {
            get
            {
                return _BetweenNode2;
            }
            set
            {
                _BetweenNode2 = value;
            }
        }

        public string RoadwayRailwayCrossingID
        {
            get
            {
                return _RoadwayRailwayCrossingID;
            }
            set
            {
                _RoadwayRailwayCrossingID = value;
            }
        }

        public string BridgeStructureID
        {
            get
            {
                return _BridgeStructureID;
            }
            set
            {
                _BridgeStructureID = value;
            }
        }

        /// <summary>
        /// A number's text form keeps whatever decimal separator the caller used, since no parsing
        /// occurs.
        /// </summary>
        public string Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                _Latitude = value;
            }
        }

        public string Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                _Longitude = value;
            }
        }

        public string AreaBoundaryType
        {
            get
            {
                return _AreaBoundaryType;
            }
            set
            {
                _AreaBoundaryType = value;
            }
        }

        public string AreaRadiusLengthMeasure
        {
            get
            {
                return _AreaRadiusLengthMeasure;
            }
            set
            {
                _AreaRadiusLengthMeasure = value;
            }
        }

        /// <summary>
        /// Zone is a free string with no link to the area boundary fields.
        /// </summary>
        public string Zone
        {
            get
            {
                return _Zone;
            }
            set
            {
                _Zone = value;
            }
        }

        public string LocationTypeCode
        {
            get
            {
                return _LocationTypeCode;
            }
            set
            {
                _LocationTypeCode = value;
            }
        }

        public string RuralOrUrbanCode
        {
            get
            {
                return _RuralOrUrbanCode;
            }
            set
            {
                _RuralOrUrbanCode = value;
            }
        }

        public string CityVillageOrTownshipCode
        {
            get
            {
                return _CityVillageOrTownshipCode;
            }
            set
            {
                _CityVillageOrTownshipCode = value;
            }
        }

        /// <summary>
        /// The FIPS place code is held as text, so leading zeros in a code are kept.
        /// </summary>
        public string FIPSPlaceCode
        {
            get
            {
                return _FIPSPlaceCode;
            }
            set
            {
                _FIPSPlaceCode = value;
            }
        }

        public string AreaBndCoordLstInVarPorYN
        {
            get
            {
                return _AreaBndCoordLstInVarPorYN;
            }
            set
            {
                _AreaBndCoordLstInVarPorYN = value;
            }
        }

        public string WithinCityCode
        {
            get
            {
                return _WithinCityCode;
            }
            set
            {
                _WithinCityCode = value;
            }
        }

        /// <summary>
        /// Each entry is a full CrashLocation with its own RelativeLocations, so relative places
        /// can nest to any depth.
        /// </summary>
        public List<CrashLocation> RelativeLocations
        {
            get
            {
                // May return null, so callers should test before iterating.
                return _relativeLocations;
            }
            set
            {
                // Stores the caller's list reference; later changes to that list show through this
                // property, and null is accepted.
                _relativeLocations = value;
            }
        }

        #endregion
    }

    #endregion
}
