/*
 * Internal connection contract with members to connect, disconnect and ping, push document
 * patches, identities and de-authenticated users, fetch and confirm media, and send arbitrary data
 * by method name. Customer IDs and the connection flag are read-only.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvato.Connector.DTO.Models;
using Melvato.Client.Lib.Communication;
using System;
using System.Threading;

namespace Melvato.Connector
{
    internal interface IInterfaceConnection
    {
        Guid CustomerId { get; }
        Guid CustomerAgencyId { get; }
        bool IsConnected { get; }

        /// <summary>
        /// Confirms success by default. A failure report is made by passing false together with an
        /// optional error text.
        /// </summary>
        Task ConfirmMediaProcessedAsync(Guid mediaId, bool success = true, string error = null);
        Task Connect();
        Task Disconnect();
        /// <summary>
        /// Declared here directly rather than through IDisposable, so callers have to invoke it
        /// explicitly.
        /// </summary>
        void Dispose();
        Task<string> DownloadMediaFileAsync(MediaProcessRequestV1 mediaRequest, CancellationToken ct = default(CancellationToken));
        Task Ping();
        Task<bool> PushDeAuthenticatedUserAsync(DeAuthenticatedFromAgencyResponseV1 user);
        /// <summary>
        /// Pushes patches, full documents and conflict resolutions for one document type in a
        /// single call and returns a response typed to that document.
        /// </summary>
        Task<DocumentPatchResponseV1<TDocument>> PushDocumentPatchesAsync<TDocument>(IEnumerable<DocumentPatchV1<TDocument>> patchDocuments, IEnumerable<TDocument> fullDocuments, IEnumerable<DocumentPatchResolutionV1<TDocument>> conflictResolutions)
            where TDocument : BaseDocumentModel;
        Task PushDocumentIdentities(DocumentTypeV1 documentType, IEnumerable<string> identities);
        Task<MediaDownloadKeyV1> RequestMediaDownloadUriAsync(Guid mediaId, CancellationToken ct = default(CancellationToken));
        Task<MelvatoResponse> SendData<TModel>(string methodName, TModel obj, params object[] additionalfields);
        /// <summary>
        /// Array overload of SendData that returns an array of responses, while the single-object
        /// form returns one.
        /// </summary>
        Task<MelvatoResponse[]> SendData<TModel>(string methodName, TModel[] array, params object[] additionalfields);
    }
}
