/*
 * Holds a label with a raw JSON token and turns that token into typed values on request. To picks
 * a conversion from a data type enum, and the As* methods do the same for one fixed type each.
 * Dates always go through the shared DateSerializerSettings, both when Of builds a token and when
 * one is read back, so both directions use the same format.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.ComponentModel.DataAnnotations;

namespace Melvato.Connector.DTO.Models
{
    public class FieldValueV1
    {
        /// <summary>
        /// Shared by JTokenToDateTimeOffset and DateTimeOffsetToJToken: ISO format when writing,
        /// and date strings parsed as DateTimeOffset when reading.
        /// </summary>
        public static readonly JsonSerializerSettings DateSerializerSettings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.DateTimeOffset,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        /// <summary>
        /// The replacement text to be displayed or tagged
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Label { get; set; }

        /// <summary>
        /// The associated value associated with the Label.
        /// The value may come in a number of formats native to JSON, such as:
        ///  - String
        ///  - Double
        ///  - Integer
        ///  - Date
        ///  - Location: A object with a type, to determine how to convert the value:
        ///    {
        ///      ValueType: [GeoCoordinate|FreeForm],
        ///      Value: Object {
        ///        Latitude,
        ///        Longitude
        ///      }|string
        ///    }
        /// </summary>
        [Required]
        public JToken Value { get; set; }

        /// <summary>
        /// A null Value gives null in every branch, including Date through the helper's null check;
        /// value types come back boxed. DateWithoutTime yields the raw string, not a date, and any
        /// enum value not listed throws.
        /// </summary>
        public object To(FieldDataTypeV1 dataType)
        {
            switch (dataType)
            {
                case FieldDataTypeV1.String:
                    return Value?.ToObject<string>();
                case FieldDataTypeV1.Double:
                    return Value?.ToObject<double>();
                case FieldDataTypeV1.Integer:
                    return Value?.ToObject<int>();
                case FieldDataTypeV1.Date:
                    return JTokenToDateTimeOffset(Value);
                case FieldDataTypeV1.DateWithoutTime:
                    return Value?.ToObject<string>();
                case FieldDataTypeV1.Location:
                    return Value?.ToObject<LocationValueV1>();
                default:
                    throw new Exception("Invalid data type");
            }
        }

        public string AsString()
        {
            return Value?.ToObject<string>();
        }

        /// <summary>
        /// Returns double? so a missing Value becomes null instead of 0.
        /// </summary>
        public double? AsDouble()
        {
            return Value?.ToObject<double>();
        }

        public int? AsInt()
        {
            return Value?.ToObject<int>();
        }

        public DateTimeOffset? AsDate()
        {
            return JTokenToDateTimeOffset(Value);
        }

        public LocationValueV1 AsLocation()
        {
            return Value?.ToObject<LocationValueV1>();
        }

        /// <summary>
        /// Builds a new serializer from the shared settings on each call; a null token returns null
        /// without parsing.
        /// </summary>
        public static DateTimeOffset? JTokenToDateTimeOffset(JToken value)
        {
            return value?.ToObject<DateTimeOffset>(JsonSerializer.CreateDefault(DateSerializerSettings));
        }

        public static JToken DateTimeOffsetToJToken(DateTimeOffset value)
        {
            return JToken.FromObject(value, JsonSerializer.CreateDefault(DateSerializerSettings));
        }

        /// <summary>
        /// For a DateTimeOffset argument, overload resolution picks this over the generic Of, so
        /// the date settings apply. A DateTimeOffset? or DateTime argument goes to the generic
        /// overload instead.
        /// </summary>
        public static FieldValueV1 Of(string label, DateTimeOffset value)
        {
            return new FieldValueV1
            {
                Label = label,
                Value = DateTimeOffsetToJToken(value)
            };
        }

        /// <summary>
        /// Uses JToken.FromObject with default settings, not DateSerializerSettings.
        /// </summary>
        public static FieldValueV1 Of<T>(string label, T value)
        {
            return new FieldValueV1
            {
                Label = label,
                Value = JToken.FromObject(value)
            };
        }
    }
}
