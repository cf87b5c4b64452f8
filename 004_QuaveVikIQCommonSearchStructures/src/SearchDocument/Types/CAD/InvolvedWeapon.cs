/*
 * Maps a weapon entry to lower-case JSON keys and adds two computed, get-only strings that join
 * caliber, make and weapon type with single spaces. The two differ only in whether make or type
 * comes second, and both end with caliber a second time. Each skips null or empty parts. Because
 * they are get-only, they are written when serializing but never filled from JSON.
 */
using System.Text;
using Newtonsoft.Json;


namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class InvolvedWeapon 
    {
        [JsonProperty("serialnumber")]
        public string SerialNumber { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("caliber")]
        public string Caliber { get; set; }

        [JsonProperty("incidentsupplementweapontype")]
        public string IncidentSupplementWeaponType { get; set; }

        /// <summary>
        /// Order is Caliber, Make, type, Caliber. With Caliber "C", Make "M" and type "T" the
        /// result is "C M T C"; with only Make "M" it is "M"; with nothing set it is an empty
        /// string.
        /// </summary>
        [JsonProperty("exactmatchweaponone")]
        public string ExactMatchOne
        {
            get
            {
                var weaponExactMatch = new StringBuilder();
                if (!string.IsNullOrEmpty(this.Caliber))
                {
                    weaponExactMatch.Append(this.Caliber);
                }

                if (!string.IsNullOrEmpty(this.Make))
                {
                    // A space is added only after text already present, so the result never starts
                    // with a space and parts are separated by exactly one space.
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.Make);
                }

                if (!string.IsNullOrEmpty(this.IncidentSupplementWeaponType))
                {
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.IncidentSupplementWeaponType);
                }

                // Caliber is appended a second time, so a weapon with only Caliber "C" yields "C
                // C".
                if (!string.IsNullOrEmpty(this.Caliber))
                {
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.Caliber);
                }

                return weaponExactMatch.ToString();
            }
        }

        /// <summary>
        /// Same steps as ExactMatchOne, but the type comes before Make: "C", "M" and "T" give "C T
        /// M C".
        /// </summary>
        [JsonProperty("exactmatchweapontwo")]
        public string ExactMatchTwo
        {
            get
            {
                var weaponExactMatch = new StringBuilder();
                if (!string.IsNullOrEmpty(this.Caliber))
                {
                    weaponExactMatch.Append(this.Caliber);
                }

                if (!string.IsNullOrEmpty(this.IncidentSupplementWeaponType))
                {
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.IncidentSupplementWeaponType);
                }

                if (!string.IsNullOrEmpty(this.Make))
                {
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.Make);
                }

                if (!string.IsNullOrEmpty(this.Caliber))
                {
                    if (weaponExactMatch.Length > 0) { weaponExactMatch.Append(" "); };
                    weaponExactMatch.Append(this.Caliber);
                }

                return weaponExactMatch.ToString();
            }
        }
    }
}
