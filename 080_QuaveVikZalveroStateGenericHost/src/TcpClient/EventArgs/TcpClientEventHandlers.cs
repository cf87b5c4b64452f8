/*
 * Four delegate types for TCP client events; each takes only its matching event-args object and
 * has no sender parameter.
 */
namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs
{
    public delegate void TcpClientConnectedEventHandler(TcpClientConnectedEventArgs e);

    public delegate void TcpClientDataReceivedEventHandler(TcpClientDataReceivedEventArgs e);

    public delegate void TcpClientDataSentEventHandler(TcpClientDataSentEventArgs e);

    public delegate void TcpClientErrorEventHandler(TcpClientErrorEventArgs e);
}
