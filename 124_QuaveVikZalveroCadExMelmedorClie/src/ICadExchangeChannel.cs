namespace QuaveVik.Zalvero.CadEx.MelmedorClient
{
    /// <summary>
    /// The channel type of 189's ICadExchange proxy, as the proxy generator writes it beside the contract:
    /// MelmedorClientHost opens it through ChannelFactory and sends on it.
    /// </summary>
    public interface ICadExchangeChannel : ICadExchange, System.ServiceModel.IClientChannel
    {
    }
}
