/*
 * Pairs a DocumentReference with an incident number to point at a linked incident.
 */
using QuaveVik.IQ.Common.Mapping.Structures;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class LinkedIncident
    {
        public DocumentReference DocumentReference { get; set; }
        public string IncidentNumber { get; set; }
    }
}
