namespace Melvato.Client.Lib.Json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// Deterministic JSON: properties written in ordinal name order and sets in the order of
    /// OrderedSetConverter, so the same object always gives the same text.
    /// </summary>
    public static class JsonUtils
    {
        public static readonly JsonSerializerSettings DeterministicSettings = new JsonSerializerSettings
        {
            ContractResolver = new OrderedContractResolver(),
            Converters = { new OrderedSetConverter() }
        };

        private static readonly JsonSerializer DeterministicSerializer = JsonSerializer.Create(DeterministicSettings);

        public static string DeterministicSerialize(this object value) => JsonConvert.SerializeObject(value, DeterministicSettings);

        public static T DeterministicDeserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json, DeterministicSettings);

        public static JObject DeterministicFromObject(object value) => JObject.FromObject(value, DeterministicSerializer);

        public static T Clone<T>(this T value) => value == null ? value : (T)JsonConvert.DeserializeObject(DeterministicSerialize(value), value.GetType(), DeterministicSettings);

        /// <summary>
        /// MD5 (not for security) of the deterministic JSON text, as uppercase hex.
        /// </summary>
        public static string GenerateInsecureETag(this object value) => Md5(DeterministicSerialize(value));

        public static string InsecureETag(this JToken token) => Md5(DeterministicSerialize(token));

        private static string Md5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        private class OrderedContractResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization) =>
                base.CreateProperties(type, memberSerialization).OrderBy(p => p.PropertyName, StringComparer.Ordinal).ToList();
        }
    }
}
