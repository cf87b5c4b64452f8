/*
 * Serializable exception with a fixed message that carries the external IDs of unknown documents,
 * storing the given array as it is.
 */
using System;

namespace Melvato.Connector.Exceptions
{
    [Serializable]
    public class UnknownDocumentsObservedDuringPbv : Exception
    {
        public string[] UnknownDocumentExternalIds { get; private set; }

        public UnknownDocumentsObservedDuringPbv(string[] unknownDocumentExternalIds)
            : base("Melvato observed unknown document IDs")
        {
            UnknownDocumentExternalIds = unknownDocumentExternalIds;
        }
    }
}
