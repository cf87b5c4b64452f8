using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    /// <summary>
    /// Handler for the ServerSocket when an error occurs
    /// </summary>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
}
