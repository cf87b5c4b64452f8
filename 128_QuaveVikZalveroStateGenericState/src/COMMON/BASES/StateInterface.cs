using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES
{
    /// <summary>
    /// The base of every state definition's session manager: the host and the query processor (039)
    /// reach the running definition only through these members.
    /// </summary>
    public abstract class StateInterface
    {
        public abstract void Connect();

        public abstract void Disconnect();

        public abstract bool DelayOffset(int offsetInterval);

        public abstract string ReturnCorrelationID();

        public virtual void StatusCheck()
        {
        }

        public abstract void PutRequestOnQueue(MSGStateRequestString msgStateRequestString, String correlationID, String clientORI, string clientMnemonic, string agencyID, string[] officerName);

        public abstract bool IsConnected { get; set; }

        public abstract string StateID { get; set; }
    }
}
