using System;

namespace DrabeTec
{
    /// <summary>
    /// The queues between the state plug and the state's services, worked by the timers:
    /// requests (from PrepareRequestV2/V3) go to the service of the CJIS version, its replies
    /// (the acknowledgement, and what the local web service relays on the web service socket)
    /// get their user contexts back, and the results go to ZALVERO over the state plug.
    /// </summary>
    public partial class frmOBSANOInt
    {
        private void ProcessRequestQueue()
        {
            string request;
            while (bZALVEROStateIntConnected)
            {
                lock (RequestQueue)
                {
                    if (RequestQueue.Count == 0) { break; }
                    request = (string)RequestQueue.Dequeue();
                }

                switch (CJISVersion)
                {
                    case "2":
                        if (OBSANOServiceV2 == null) { OBSANOServiceV2 = new DrabeTec.OBSANOService1.OBSANOService(); }
                        SendRequestV2(OBSANOServiceV2, request);
                        break;
                    case "3":
                        SendRequestV3(request);
                        break;
                }
            }
            UpdateStatusDisplay();
        }

        /// <summary>
        /// As SendRequestV2, for the CJIS (v3) service.
        /// </summary>
        private bool SendRequestV3(string XMLrequest)
        {
            try
            {
                if (CJISServiceV3 == null) { CJISServiceV3 = new DrabeTec.CJISService.CJISService(); }
                XMLrequest = updateXMLRequestForSchemaV3(XMLrequest);
                if (bLogRequestXML) { saveXMLMessage(XMLrequest, "Request"); }

                LastWSAccessStartTime = DateTime.Now;
                string XMLresponse = CJISServiceV3.processRequest(XMLrequest);
                LastWSAccessEndTime = DateTime.Now;
                if (bLogStateXML) { saveXMLMessage(XMLresponse, "Acknowledgement"); }

                if (!bCJISAvailable)
                {
                    bCJISAvailable = true;
                    EnqueueStatusResultV3("CJIS successfully accessed.", "Previously determined unavailable.", XMLresponse);
                }
                if (!string.IsNullOrEmpty(XMLresponse))
                {
                    addIncomingResponseToQueue(XMLresponse);
                }
                return true;
            }
            catch (Exception exc)
            {
                AddToErrorLog("frmOBSANOInt.SendRequestV3", string.Format("CJIS Access Error - {0} \r\n", exc.Message));
                bCJISAvailable = false;
                EnqueueStatusResultV3("Access to CJIS is currently unavailable.", exc.Message, XMLrequest);
                StatsErrors++;
                return false;
            }
        }

        private void addIncomingResponseToQueue(string response)
        {
            DateTime now = DateTime.Now;
            enqueueResponseQueue(new ElapsedTime { StartTime = now, EndTime = now, InvokeStartTime = now, InvokeEndTime = now, XMLStr = response });
        }

        private void ProcessResponseQueue()
        {
            ElapsedTime response;
            while (true)
            {
                lock (ResponseQueue)
                {
                    if (ResponseQueue.Count == 0) { break; }
                    response = (ElapsedTime)ResponseQueue.Dequeue();
                }

                string result = CJISVersion == "3" ? retrieveUserContextFromDataFileV3(response.XMLStr) : retrieveUserContextFromDataFileV2(response.XMLStr);
                if (!string.IsNullOrEmpty(result))
                {
                    StatsResults++;
                    enqueueResultsQueue(result);
                }
            }
            UpdateStatusDisplay();
        }

        /// <summary>
        /// A result leaves the queue only once it has been sent; the rest wait for the next tick.
        /// </summary>
        private void ProcessReplyQueue()
        {
            string result;
            while (true)
            {
                lock (ResultsQueue)
                {
                    if (ResultsQueue.Count == 0) { break; }
                    result = (string)ResultsQueue.Peek();
                }
                if (!SendToZALVERO(result)) { break; }
                lock (ResultsQueue) { ResultsQueue.Dequeue(); }
            }
            UpdateStatusDisplay();
        }

        private bool validURL(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
