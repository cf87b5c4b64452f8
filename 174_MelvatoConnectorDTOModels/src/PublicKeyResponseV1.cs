/*
 * Response with two raw key byte arrays and collections of interface keys, protocols and protocol
 * features. Every collection starts non-null and pre-filled or empty.
 */
using System.Collections.Generic;

using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
    public class PublicKeyResponseV1
    {
        public byte[] Melvato { get; set; }
        public byte[] Agency { get; set; }
        /// <summary>
        /// Get-only and created empty, so callers and deserializers add into this set and cannot
        /// replace it.
        /// </summary>
        public ISet<InterfacePublicKeyV1> InterfacePublicKeys { get; } = new HashSet<InterfacePublicKeyV1>();
        public SecureConnectionProtocolV1[] SupportedProtocols { get; set; } = { default(SecureConnectionProtocolV1) };
        public ISet<ConnectionProtocolFeatureV1> SupportedConnectionProtocolFeatures { get; set; } = new HashSet<ConnectionProtocolFeatureV1> { ConnectionProtocolFeatureV1.Unknown };
    }
}
