/// <summary>
/// The channel type of 175's ICad2CadExchange proxy, as the proxy generator writes it beside the contract:
/// ClientHost opens it through ChannelFactory and reads its communication state.
/// </summary>
public interface ICad2CadExchangeChannel : ICad2CadExchange, System.ServiceModel.IClientChannel
{
}
