/*
 * Plain data types describing a customer agency's connectors and each connector's certificate,
 * with its issue and expiry times and its revoked and pending-replacement flags.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public class Certificate
    {
        public Guid CustomerCertificateId { get; set; }
        public DateTimeOffset IssuedOn { get; set; }
        public DateTimeOffset ExpiresOn { get; set; }
        public bool Revoked { get; set; }
        public bool PendingReplacement { get; set; }
    }

    public class Connector
    {
        public Guid CustomerInterfaceId { get; set; }
        public Guid CustomerAgencyId { get; set; }
        public String Name { get; set; }
        public Certificate Certificate { get; set; }

    }

    /// <summary>
    /// Top level: one agency ID with all of its connectors.
    /// </summary>
    public class ConnectorInfo
    {
        public Guid CustomerAgencyId { get; set; }
        public Connector[] Connectors { get; set; }
    }
}
