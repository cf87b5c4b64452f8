/*
 * Defines the callback signature ClientHost uses to report each communication state change.
 */
namespace QuaveVik.Zalvero.Cad2Cad.ClientHost
{
    public delegate void ClientCommunicationStateEventHandler (object sender, ClientCommunicationStateEventArgs e);
}
