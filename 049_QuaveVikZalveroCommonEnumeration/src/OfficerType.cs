/*
 * Lists officer roles, each with a code that is the member's own number written as text, from None
 * (0, code 0) to Contact (25, code 25), plus aliases that reuse those numbers.
 */
using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum OfficerType
    {
        /// <summary>
        /// None and Approving take 0 and 1 by position, which matches their codes 0 and 1; a member
        /// inserted before Approving would move it to 2 and break that match.
        /// </summary>
        [PerformEnumeration("0", "None", "", "")] None,
        [PerformEnumeration("1", "Approving", "", "")] Approving,
        [PerformEnumeration("2", "Reporting", "", "")] Reporting = 2,
        [PerformEnumeration("3", "Assisting", "", "")] Assisting = 3,
        [PerformEnumeration("4", "Booking", "", "")] Booking = 4,
        [PerformEnumeration("5", "Court", "", "")] Court = 5,
        [PerformEnumeration("6", "Detective", "", "")] Detective = 6,
        [PerformEnumeration("7", "Access Locked To", "", "")] AccessLockedTo = 7,
        [PerformEnumeration("8", "Arresting", "", "")] Arresting = 8,
        [PerformEnumeration("9", "Complaining", "", "")] Complaining = 9,
        [PerformEnumeration("10", "Voiding", "", "")] Voiding = 10,
        [PerformEnumeration("11", "Exporting", "", "")] Exporting = 11,
        [PerformEnumeration("12", "Void Authorizing", "", "")] VoidAuthorizing = 12,
        [PerformEnumeration("13", "Receiving", "", "")] Receiving = 13,
        [PerformEnumeration("14", "Printing", "", "")] Printing = 14,
        [PerformEnumeration("15", "Photographing", "", "")] Photographing = 15,
        [PerformEnumeration("16", "Delivering", "", "")] Delivering = 16,
        [PerformEnumeration("17", "Releasing", "", "")] Releasing = 17,
        [PerformEnumeration("18", "Searching", "", "")] Searching = 18,
        [PerformEnumeration("19", "Returning", "", "")] Returning = 19,
        [PerformEnumeration("20", "Miranda Rights", "", "")] MirandaRights = 20,
        [PerformEnumeration("21", "Notifying", "", "")] Notifying = 21,
        [PerformEnumeration("22", "Primary", "", "")] Primary = 22,
        [PerformEnumeration("23", "Narrative", "", "")] NARRATIVE = 23,
        [PerformEnumeration("24", "Serving", "", "")] ServingOfficer = 24,
        [PerformEnumeration("25", "Contact", "", "")] Contact = 25,
        /// <summary>
        /// Each alias equals an existing role: Complaint and Common are both 9 like Complaining,
        /// and Principal, Trained and Officer are all 22 like Primary. The aliases have no
        /// attribute, so the code and text for those numbers are on the original member only.
        /// </summary>
        ReportingOfficer = Reporting, Complaint = Complaining, BookingOfficer = Booking, Miranda = MirandaRights,
        VoidCitation = Voiding, VoidCitationAuthorization = VoidAuthorizing, Principal = Primary,
        Trained = Primary, Officer = Primary, Common = Complaining
    }
}
