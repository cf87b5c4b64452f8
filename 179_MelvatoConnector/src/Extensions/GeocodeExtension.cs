/*
 * Resolves an incident's address to coordinates, writes them to incident.Location.Coordinate and
 * reports the outcome as a GeocodeResult. Closed, inactive, unparseable or incomplete addresses
 * are screened out first. A cache keyed by LocationAddressExternalId is checked next. Only on a
 * cache miss is a query built and the geocoder called, and a usable answer is cached before the
 * coordinate is set.
 */
using Melvato.Connector.DTO.Models;
using Melvato.Connector.Google;
using Melvato.Lib.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melvato.Connector.Extensions
{
    public static class GeocodeExtension
    {
        public static async Task<GeocodeResult> Geocode(
            Func<string, Task<Location>> retrieveFromCache,
            Func<string, Location, Task> cacheLocation,
            Func<string, Task<ApiResult<GeocodedAddress>>> geocodeAddress,
            IncidentV1 incident,
            IEnumerable<string> closedStatusExternalIdList = null)
        {
            // A null list means no status counts as closed, so only IsActive can then filter the
            // incident.
            closedStatusExternalIdList = closedStatusExternalIdList ?? new List<string>();

            //Check if Incident is closed, then skip if user configuration says so
            if (!incident.IsActive || closedStatusExternalIdList.Contains(incident.StatusExternalId))
            {
                return GeocodeResult.ClosedOrInactive;
            }

            //Incident had an error parsing the address, skip since geocoding would fail
            if (incident.Location?.ParseError == true)
            {
                return GeocodeResult.AddressValidationFailed;
            }

            //Incident has no address or is missing any part of the address, skip since geocoding would fail
            if (incident.Location == null || string.IsNullOrEmpty(incident.Location.LocationAddressExternalId) ||
                string.IsNullOrEmpty(incident.Location.City) || string.IsNullOrEmpty(incident.Location.FreeFormAddressText))
            {
                return GeocodeResult.AddressInfoMissing;
            }

            // The external address id alone is the key, so incidents sharing an id share
            // coordinates even if their text differs.
            var geocoordinate = await retrieveFromCache(incident.Location.LocationAddressExternalId);

            if (geocoordinate == null)
            {
                var location = incident.Location;

                var city = location.City?.Trim() ?? "";
                var state = location.State?.Trim() ?? "";
                var address = location.FreeFormAddressText?.Trim() ?? "";

                // City and state are appended only when the text lacks them, matched
                // case-sensitively: "12 Main St" with city "Springfield" and state "IL" becomes
                // "12 Main St, Springfield, IL".
                if (!string.IsNullOrEmpty(city) && !address.Contains(city))
                {
                    address += $", {city}";
                }
                if (!string.IsNullOrEmpty(state) && !(address.Contains(state)))
                {
                    address += $", {state}";
                }

                // Every slash becomes an ampersand, so "Main/Oak" is sent as "Main&Oak".
                var inputAddress = address.Replace('/', '&');

                var result = await geocodeAddress(inputAddress);
                if (result?.IsSuccessStatus != true || result.Results.Length == 0)
                {
                    return GeocodeResult.GeoCodeFailed;
                }

                // Takes the first candidate whose formatted address contains the city, and also
                // the state when one is known, ignoring case. If that candidate has no geometry
                // the result is null and the lookup fails below, without trying later candidates.
                geocoordinate = result.Results
                    .Where(candidate => (string.IsNullOrEmpty(state) || candidate.FormattedAddress.IndexOf(state, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                    (candidate.FormattedAddress.IndexOf(city, StringComparison.OrdinalIgnoreCase) >= 0))
                    .Select(candidate => candidate.Geometry?.Location)
                    .FirstOrDefault();

                if (geocoordinate == null)
                {
                    return GeocodeResult.GeoCodeFailed;
                }
                else
                {
                    await cacheLocation(incident.Location.LocationAddressExternalId, geocoordinate);
                    incident.Location.Coordinate = new GeoCoordinateV1 { Latitude = geocoordinate.Lat, Longitude = geocoordinate.Lng, ValidationType = GeoCoordinateValidationTypeV1.Cached };
                    return GeocodeResult.Success;
                }
            }

            // On a cache hit the coordinate gets the same Cached validation type as a fresh
            // lookup; only the returned result tells the two apart.
            incident.Location.Coordinate = new GeoCoordinateV1 {  Latitude = geocoordinate.Lat, Longitude = geocoordinate.Lng, ValidationType = GeoCoordinateValidationTypeV1.Cached };
            return GeocodeResult.CacheResultFound;
        }
    }
}
