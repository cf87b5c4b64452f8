/*
 * Writes DateTime and DateTimeOffset values as a JSON string holding the tick count. A
 * DateTimeOffset is converted to UTC first, while a DateTime's ticks are used whatever its Kind.
 * Any other value throws. Reading is inherited from IsoDateTimeConverter.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Melvato.Lib.Helpers
{
    public class CustomDateFormatConverter : IsoDateTimeConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var ticks = "0";
            if (value is DateTime dt)
                ticks = dt.Ticks.ToString();
            else if (value is DateTimeOffset dto)
                ticks = dto.UtcDateTime.Ticks.ToString();
            else throw new Exception("Expected date object value.");
            writer.WriteValue(ticks);
        }
    }
}
