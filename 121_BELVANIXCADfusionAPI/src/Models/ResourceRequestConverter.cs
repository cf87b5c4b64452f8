using System;
using BELVANIX.CADfusion.API.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BELVANIX.CADfusion.API.Models
{
	/// <summary>
	/// Reads a resourceRequest as a <see cref="UnitRequest"/> when it names a unit (unitUniqueId or
	/// unitNumber) and as a <see cref="CapabilityRequest"/> otherwise; writes it as it is.
	/// </summary>
	public class ResourceRequestConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return typeof(ResourceRequest).IsAssignableFrom(objectType);
		}

		public override bool CanWrite
		{
			get { return false; }
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
				return null;
			var jObject = JObject.Load(reader);
			ResourceRequest request = !string.IsNullOrEmpty((string)jObject["unitUniqueId"]) || !string.IsNullOrEmpty((string)jObject["unitNumber"])
				? new UnitRequest()
                : new CapabilityRequest();
			serializer.Populate(jObject.CreateReader(), request);
			return request;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
