/*
 * Calls the Google Geocoding web service to turn an address into coordinates, or coordinates into
 * an address, and returns the parsed ApiResult. Authentication is fixed at construction as a
 * query-string fragment, either an API key or a client id with a signature, and is appended to
 * each request URL. The parameterless constructor adds no authentication. Each lookup opens its
 * own HttpClient and sends one GET. Any non-success HTTP status comes back as a locally built
 * UNKNOWN_ERROR result instead of an exception.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Melvato.Connector.Google
{
    public class GoogleMaps
    {
        private const string GoogleMapsGeocodeUri = "https://maps.googleapis.com/maps/api/geocode/json";

        /// <summary>
        /// Already URL-encoded text such as key=abc, placed after the last '&amp;' of each request
        /// URL.
        /// </summary>
        private readonly string _authParameter;

        public GoogleMaps()
        {
            this._authParameter = "";
        }

        public GoogleMaps(string apiKey)
        {
            this._authParameter = $"key={WebUtility.UrlEncode(apiKey)}";
        }

        public GoogleMaps(string client, string digitalSignature)
        {
            this._authParameter = $"client={WebUtility.UrlEncode(client)}&signature={WebUtility.UrlEncode(digitalSignature)}";
        }

        public async Task<ApiResult<GeocodedAddress>> Geocode(string address)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                // The address is URL-encoded so that spaces and commas survive, e.g. "1 Main St,
                // X" becomes "1+Main+St%2C+X".
                var requestUrl = GoogleMapsGeocodeUri + $"?address={WebUtility.UrlEncode(address)}&{this._authParameter}";
                using (var request = await httpClient.GetAsync(requestUrl))
                {
                    if (request.IsSuccessStatusCode)
                    {
                        return JsonConvert.DeserializeObject<ApiResult<GeocodedAddress>>(await request.Content.ReadAsStringAsync());
                    }
                    else
                    {
                        // Results stays null here, so callers must check IsSuccessStatus before
                        // reading it.
                        return new ApiResult<GeocodedAddress>()
                        {
                            Status = "UNKNOWN_ERROR",
                            ErrorMessage = "Unknown error occured while communicating with the geocoding server (connector issue).",
                        };
                    }
                }
            }
        }

        public async Task<ApiResult<GeocodedAddress>> Geocode(double latitude, double longitude)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                // Invariant formatting keeps '.' as the decimal separator whatever the thread
                // culture, so 52.5 and 13.4 give latlng=52.5,13.4 rather than 52,5,13,4.
                // result_type limits the matches to street addresses.
                var requestUrl = FormattableString.Invariant($"{GoogleMapsGeocodeUri}?latlng={latitude},{longitude}&result_type=street_address&{this._authParameter}");
                using (var request = await httpClient.GetAsync(requestUrl))
                {
                    if (request.IsSuccessStatusCode)
                    {
                        return JsonConvert.DeserializeObject<ApiResult<GeocodedAddress>>(await request.Content.ReadAsStringAsync());
                    }
                    else
                    {
                        return new ApiResult<GeocodedAddress>()
                        {
                            Status = "UNKNOWN_ERROR",
                            ErrorMessage = "Unknown error occured while communicating with the geocoding server (connector issue).",
                        };
                    }
                }
            }
        }
    }
}
