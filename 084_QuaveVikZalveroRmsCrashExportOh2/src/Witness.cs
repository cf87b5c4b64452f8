using Newtonsoft.Json;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2 {
    /// <summary>
    /// A witness to the crash, with DateOfBirth sent as BirthDate. The address and phone are
    /// StreetAddress and Phone, where Person uses Address and ContactPhone, so mapping by property
    /// name cannot be shared between the two. Age is nullable, so an unknown age is sent as null,
    /// never 0.
    /// </summary>
    public class Witness {

        /// <summary>
        /// String. Last, first and middle names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// String. Last, first and middle names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// String. Last, first and middle names can consist of letters, numbers, dashes, spaces, and/or apostrophes
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// String. Formatted yyyy-mm-dd
        /// </summary>
        [JsonProperty(PropertyName = "BirthDate")]
        public string DateOfBirth { get; set; }

        /// <summary>
        /// Integer
        /// </summary>
        public int? Age { get; set; }

        /// <summary>
        /// String. Commercial data element EL 3723. Refer to Gender.cs class
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string StreetAddress { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// String - 2 characters
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// String or Integer or Decimal
        /// </summary>
        public string Zip { get; set; }

        /// <summary>
        /// String
        /// </summary>
        public string Phone { get; set; }
    }
}
