using System;
using QuaveVik.Zalvero.State.Interfaces.Common.Helpers;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// The FoxTalk messages that OnReceiveMessageInfo hands on: M (a reply to a query) and N (an
    /// unsolicited administrative message). Both carry OFML, read by the parser of the state
    /// running (ID, else AR) into the state reply record that the Zalvero client takes.
    /// </summary>
    public partial class ProtocolFoxTalk
    {
        /// <summary>
        /// A hot file reply (MKE HFR) is raised as an NCIC delayed hit; any other reply arrives as
        /// the answer to its query, a hit unless its text holds NoStateHit.
        /// </summary>
        private void ProcessMessageTypeM(string foxTalkExchange, string clientMessage)
        {
            try
            {
                dynamic parser = GetReplyParser();
                string clientOri;
                strMSGStateReplyClass stateReply = GetStateReply(parser, clientMessage, out clientOri);

                if (parser.IsHotFile(clientMessage, stateReply.VarPortion))
                {
                    if (this.FoxTalkNcicDelayedHit != null)
                        this.FoxTalkNcicDelayedHit(new FoxTalkNcicDelayedHitEventArgs { StateReply = stateReply, ClientOri = clientOri });
                }
                else if (this.FoxTalkMsgArrival != null)
                {
                    this.FoxTalkMsgArrival(new FoxTalkMsgArrivalEventArgs { StateReply = stateReply, ClientOri = clientOri, HitResponse = !stateReply.VarPortion.Contains(NoStateHit) });
                }
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "ProcessMessageTypeM", string.Format("{0}-{1} : {2}-{3}", "ExchangeID", foxTalkExchange, "Exception", e.ToString()), "Error");
            }
        }

        /// <summary>
        /// The source (SRC) tells NLETS and NCIC administrative messages from the state's own.
        /// </summary>
        private void ProcessMessageTypeN(string foxTalkExchange, string clientMessage)
        {
            try
            {
                dynamic parser = GetReplyParser();
                string clientOri;
                strMSGStateReplyClass stateReply = GetStateReply(parser, clientMessage, out clientOri);

                switch (stateReply.srMsgType.Trim().ToUpper())
                {
                    case "NLETS":
                        if (this.FoxTalkNletsAdminMsg != null)
                            this.FoxTalkNletsAdminMsg(new FoxTalkNletsAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true, DestinationOri = clientOri });
                        break;
                    case "NCIC":
                        if (this.FoxTalkNcicAdminMsg != null)
                            this.FoxTalkNcicAdminMsg(new FoxTalkNcicAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true });
                        break;
                    default:
                        if (this.FoxTalkStateAdminMsg != null)
                            this.FoxTalkStateAdminMsg(new FoxTalkStateAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true, DestinationOri = clientOri });
                        break;
                }
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "ProcessMessageTypeN", string.Format("{0}-{1} : {2}-{3}", "ExchangeID", foxTalkExchange, "Exception", e.ToString()), "Error");
            }
        }

        private object GetReplyParser()
        {
            if (String.IsNullOrEmpty(_stateRunning) == false && _stateRunning.ToUpper() == "ID")
                return new ParseIDMessages(_tracelistener, traceOn);

            return new ParseARMessages(_tracelistener, traceOn);
        }

        /// <summary>
        /// The client's ORI is the ID of the header, else its DAC. A message that is no OFML keeps
        /// its whole text as the variable portion.
        /// </summary>
        private strMSGStateReplyClass GetStateReply(dynamic parser, string clientMessage, out string clientOri)
        {
            strMSGStateReplyClass stateReply = new strMSGStateReplyClass();

            stateReply.srMsgType = parser.getMessageType(clientMessage);
            stateReply.srMsgKey = parser.getMessageKey(clientMessage);
            stateReply.srCorrelationID = parser.getCorrelationID(clientMessage);
            stateReply.srOrigDBID = parser.getOrigDBID(clientMessage);
            stateReply.VarPortion = parser.MessageContainsImages(clientMessage) ? parser.getVarPortionMessageWithImages(clientMessage) : parser.getVarPortionMessage(clientMessage);
            if (String.IsNullOrEmpty(stateReply.VarPortion) && !clientMessage.TrimStart().StartsWith("<"))
                stateReply.VarPortion = clientMessage;

            clientOri = parser.getClientOriAsID(clientMessage);
            if (String.IsNullOrEmpty(clientOri))
                clientOri = parser.getClientOriAsDAC(clientMessage);

            return stateReply;
        }
    }
}
