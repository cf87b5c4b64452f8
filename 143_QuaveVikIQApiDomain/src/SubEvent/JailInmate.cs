/*
 * Extends BasePerson with inmate-specific data: involved locations, aliases, known IDs, account
 * balances, isolation and suspension dates, and audit fields. No member is initialized, so each
 * collection and value is null until set.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    public class JailInmate : BasePerson
    {
        /// <summary>
        /// No initializer, so callers must create the collection before adding to it.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        public ICollection<string> Alias { get; set; }

        public ICollection<KnownId> KnownIds { get; set; }

        public string DoctorName { get; set; }
        public string EditedBy { get; set; }
        public string EditedLocation { get; set; }
        public string EnteredBy { get; set; }

        /// <summary>
        /// The three balances are independent nullable decimals; nothing here sums them or keeps
        /// them consistent.
        /// </summary>
        public decimal? CurrentInmateBalance { get; set; }

        public decimal? InmateCommissaryBalance { get; set; }

        public decimal? CurrentInmateWRBalance { get; set; }

        public bool? CurrentlyIsolatedFlag { get; set; }

        public DateTimeOffset? DateBeginSuspend { get; set; }

        /// <summary>
        /// No check that this date falls after DateBeginSuspend.
        /// </summary>
        public DateTimeOffset? DateEndSuspend { get; set; }

        /// <summary> Doctor's business phone number.</summary>
        /// <example>13035557890</example>
        public string DoctorPhoneNumber { get; set; }

        public string EnteredLocation { get; set; }

        public bool? FingerprintRegisteredFlag { get; set; }
    }
}
