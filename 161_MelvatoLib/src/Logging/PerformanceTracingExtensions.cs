/*
 * Writes fixed Information-level messages for document imports and subscription sends. The
 * document type, external id and melvatoId, plus the push index for sends, are logged as
 * structured properties named DocumentType, ExternalId, Id and Pix.
 */
using System;
using Serilog;

namespace Melvato.Lib.Logging
{
    public static class PerformanceTracingExtensions
    {
        public static void LogDocumentImport(this ILogger logger, string documentType, string externalId, Guid melvatoId)
        {
            logger.Information("{DocumentType}:{ExternalId}:{Id} imported", documentType, externalId, melvatoId);
        }
 
        public static void LogDocumentSendToSubscription(this ILogger logger, string documentType, string externalId, Guid melvatoId, ulong? pushIndex)
        {
            logger.Information("{DocumentType}:{ExternalId}:{Id}:{Pix} sending to subscription", documentType, externalId, melvatoId, pushIndex);
        }
    }
}
