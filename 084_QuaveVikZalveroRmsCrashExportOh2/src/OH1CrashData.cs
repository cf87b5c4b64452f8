using Newtonsoft.Json;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2 {
    /// <summary>
    /// Top-level JSON body. It holds the vendor key under ECSAuthenticationKey, with the crash
    /// beside it.
    /// </summary>
    public class OH1CrashData {

        public string VendorName { get; set; }

        /// <summary>
        /// ECS Vendor API Key
        /// </summary>
        [JsonProperty(PropertyName = "ECSAuthenticationKey")]
        public string EcsAuthenticationKey { get; set; }

        /// <summary>
        /// Crash Main Collection
        /// </summary>
        public Crash Crash { get; set; }
    }
}
