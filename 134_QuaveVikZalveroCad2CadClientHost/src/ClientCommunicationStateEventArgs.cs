/*
 * Carries one state label, such as OPENED or DISCONNECTED, to CommunicationStateChanged
 * subscribers.
 */
using System;

namespace QuaveVik.Zalvero.Cad2Cad.ClientHost
{
    #region Client Communication State EventArgs

    public class ClientCommunicationStateEventArgs
    {
        public string CommunicationState { get; set; }
    }

    #endregion
}
