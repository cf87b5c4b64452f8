/*
 * Service endpoint that takes an XML response document, passes its root element's XML to any
 * subscribers of a static event, and answers "SUCCESS" or "FAILURE".
 */
using System;
using System.ServiceModel;
using System.Xml;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Services.Contracts;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Services
{
    /// <summary>
    /// PerCall creates a new instance for every request, so the event below is static: subscribers
    /// attach to the class, not to an instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Single)]
    public class ResponseWS : IResponseWS
    {
        /// <summary>
        /// Raised with a null sender.
        /// </summary>
        public static event EventHandler<COMMON.EVENTARGS.ServiceReceivedPacketEventArgs> ReceivedPacket;

        #region IResponseWS Members
        public sendIJPResponseResponse sendIJPResponseRequest(sendIJPResponseRequest request)
        {
            var response = new sendIJPResponseResponse();

            try
            {
                if (request != null)
                {
                    if (request.sendIJPResponse != null)
                    {
                        // With no subscribers the packet is dropped, but the reply is still
                        // "SUCCESS".
                        if (ReceivedPacket != null)
                        {
                            var e = new COMMON.EVENTARGS.ServiceReceivedPacketEventArgs();
                            XmlDocument rxPacketXml = request.sendIJPResponse;

                            // OuterXml of DocumentElement; a document with no root element throws
                            // here and the reply becomes "FAILURE".
                            e.Packet = rxPacketXml.DocumentElement.OuterXml;

                            ReceivedPacket(null, e);
                        }

                        response.sendIJPResponseRequestReturn = "SUCCESS";
                    }
                    else
                    {
                        response.sendIJPResponseRequestReturn = "FAILURE";
                    }
                }
                else
                {
                    response.sendIJPResponseRequestReturn = "FAILURE";
                }
            }
            catch
            {
                // Also catches exceptions thrown by subscriber handlers, so they never reach the
                // caller and only show up as "FAILURE".
                response.sendIJPResponseRequestReturn = "FAILURE";
            }

            return response;
        }
        #endregion
    }
}
