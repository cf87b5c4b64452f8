/*
 * Describes one identification document: its number, type, validity dates and the person details
 * printed on it. The address reuses the Location type.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class KnownId
    {
        public string IdNumber { get; set; }

        public string TypeOfId { get; set; }

        public string Classificiation { get; set; }

        public string Description { get; set; }

        public DateTimeOffset? DateActivated { get; set; }

        public DateTimeOffset? DateExpires { get; set; }

        public string NameUsed { get; set; }

        public string Gender { get; set; }

        public string Height { get; set; }

        public string Weight { get; set; }

        public string HairColor { get; set; }

        public string EyeColor { get; set; }

        /// <summary>
        /// Null until assigned, so callers must check it before reading its fields.
        /// </summary>
        public Location Address { get; set; }
    }
}
