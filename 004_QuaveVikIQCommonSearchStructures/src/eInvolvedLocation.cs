/*
 * Lists the address and place kinds a criteria search can filter involved locations by. Each
 * member carries an enumLabel string for display, and that text is separate from the member name,
 * so the two can differ.
 */
using QuaveVik.IQ.Common.Core;

namespace QuaveVik.IQ.Common.Search.Structures
{
    /// <summary>
    /// Involved Location Types for criteria searches
    /// </summary>
    public enum eInvolvedLocation
    {
        /// <summary>
        /// No member sets a value, so numbers follow declaration order, from Primary at 0 to
        /// VehicleOwnerLocation at 15; inserting a member shifts every later one.
        /// </summary>
        [enumLabel("Primary Location")]
        Primary,
        [enumLabel("Mailing Address")]
        Mailing,
        [enumLabel("Doctor Address")]
        Doctor,
        [enumLabel("Employer Address")]
        Employer,
        [enumLabel("Owner Address")]
        Owner,
        [enumLabel("Insurance Address")]
        Insurance,
        [enumLabel("Lien Holder Asdress")]
        LienHolder,
        [enumLabel("Notifier Address")]
        Notifier,
        [enumLabel("Location Found")]
        Found,
        [enumLabel("Location Recovered")]
        Recovered,
        [enumLabel("Repo Agency Address")]
        RepoAgency,
        [enumLabel("Tow Company Address")]
        TowCompany,
        [enumLabel("Parent Address")]
        Parent,
        [enumLabel("ArrestDocuments Location")]
        ArrestLocation,
        [enumLabel("Incident Location")]
        IncidentLocation,
        [enumLabel("Vehicle Owner Address")]
        VehicleOwnerLocation
    }
}
