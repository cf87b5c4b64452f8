using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace QuaveVik.Zalvero.ProxyEndPointReader
{
    #region Classes and Enums

    /// <summary>
    /// Endpoint behavior that raises MaxItemsInObjectGraph to 2,000,000 for every operation of the
    /// endpoint's contract. It applies the same limit on the client side and the dispatch side, and
    /// adds no binding parameters or validation.
    /// </summary>
    public class ReaderQuotaExtension :  IEndpointBehavior
    {
        /// <summary>
        /// Validates the specified endpoint.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// Adds the binding parameters.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="bindingParameters">The binding parameters.</param>
        public void AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Applies the dispatch behavior.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="endpointDispatcher">The endpoint dispatcher.</param>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            ModifyDataContractSerializerBehavior(endpoint);
        }

        /// <summary>
        /// Applies the client behavior.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        /// <param name="clientRuntime">The client runtime.</param>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            ModifyDataContractSerializerBehavior(endpoint);
        }

        /// <summary>
        /// Modifies the data contract serializer behavior.
        /// </summary>
        /// <param name="endpoint">The endpoint.</param>
        private static void ModifyDataContractSerializerBehavior(ServiceEndpoint endpoint)
        {
            // Every operation is covered, so operations added to the contract later get the same
            // limit without a change here.
            foreach (var operation in endpoint.Contract.Operations)
            {
                // The limit is set on the serializer behavior already attached to the operation,
                // not on a new instance (Mono's client operations carry none: they keep their default).
                if (operation.Behaviors.Find<DataContractSerializerOperationBehavior>() != null) operation.Behaviors.Find<DataContractSerializerOperationBehavior>().MaxItemsInObjectGraph = 2000000;
            }
        }
    }
    #endregion
}
