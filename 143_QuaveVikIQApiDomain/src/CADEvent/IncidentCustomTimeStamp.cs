/*
 * Holds one named, user-defined incident time, which may be null, together with who performed it.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class IncidentCustomTimeStamp
    {
        public string Name { get; set; }
        public DateTimeOffset? Value { get; set; }
        public string PerformedBy { get; set; }
    }
}
