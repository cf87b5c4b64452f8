/*
 * Turns XML messages into queued status results, sends framed text over the state socket and
 * writes the form's text logs. The two retrieveUserContextFromDataFile methods parse a message,
 * read its correlationid and querynum user contexts, collect the stored user-context text for that
 * pair from the CHSBUSRCTX data file and put the stored UserContext elements in place of the
 * message's own. The two EnqueueStatusResult methods feed a message, or a default request built
 * when none is given, through the matching retrieve method and wrap the result in a StateStatus
 * document that goes onto ResultsQueue. SendToZALVERO pauses HeartBeatTimer while it writes one
 * framed message to the socket. Every step reports problems through AddToErrorLog, which, like the
 * other log helpers, ends in writeLogData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml.Linq;

using DrabeTec.ZalveroSocket;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;

namespace DrabeTec
{
    public partial class frmOBSANOInt : Form
    {
        #region Custom Methods

        /// <summary>
        /// Works in three phases: read the two context values from the message, collect the
        /// matching stored text from the data file, then swap the UserContexts children and
        /// serialize. It returns "" when the message cannot be parsed or the stored text cannot be
        /// put back. If only the data file read fails, the message comes back with its own
        /// contexts. Lookups use the CJXURLv2 namespace, and the returned text has every CJXURLv2
        /// occurrence replaced by CJXURLv1.
        /// </summary>
        private string retrieveUserContextFromDataFileV2(string XMLResponse)
        {
            // Collects the VarPortion text of every matching stored record. An empty builder tells
            // the third phase to leave the message unchanged.
            System.Text.StringBuilder sb; 
            string corelationId = "";
            string queryNum = "";
            // Every element and attribute lookup below uses this namespace, so names in any other
            // namespace are not found.
            var cns = (XNamespace)CJXURLv2;
            string strCNS = "";

            // Declared outside the try so the third phase can use them; the catch returns, so both
            // are always assigned when the code gets past it.
            XDocument xmlResponseFile;
            XElement Transaction;
            try
            {
                xmlResponseFile = XDocument.Parse(XMLResponse);
                // XDocument.ToString leaves out the declaration, so one is set here and written
                // out explicitly at the end.
                if (xmlResponseFile.Declaration == null)
                {
                    xmlResponseFile.Declaration = new XDeclaration("1.0", "utf-8", "yes");
                }
                // A response header is chosen over a request header. Descendants searches the
                // whole tree but Element only checks the root's direct children, so a header
                // nested deeper leaves Transaction null, and the next step throws into the catch,
                // which returns "".
                if (xmlResponseFile.Descendants(cns + "CJISResponseHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "CJISResponseHeader");
                }
                else if (xmlResponseFile.Descendants(cns + "CJISRequestHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "CJISRequestHeader");
                }
                else
                {
                    Transaction = xmlResponseFile.Root;
                }
                // A missing UserContexts element throws here and ends up in the catch, which
                // returns "".
                var data = from sysNodes in Transaction.Element(cns + "UserContexts").Elements(cns + "UserContext") select sysNodes;

                foreach (var v in data)
                {
                    if (v.HasAttributes)
                    {
                        // The match ignores case, so "CorrelationID" and "correlationid" both fill
                        // corelationId. If a name appears more than once, the last value wins.
                        // Other context names are skipped.
                        strCNS = v.Attribute(cns + "contextName").Value.ToLower();
                        switch (strCNS)
                        {
                            case "correlationid":
                                corelationId = v.Value;
                                break;
                            case "querynum":
                                queryNum = v.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV2", "Error Trying to parse XML Message - Error Desc - " + ex.Message);
                return "";
            }
            
            sb = new System.Text.StringBuilder();
            QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx TRECusr = null;
            QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC tcusr = null;

            try
            {
                TRECusr = new QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx();
                TRECusr.AutoTrimFields = true;

                // The data file path comes from _quasaLin for the key "CHSBUSRCTX".
                tcusr = new QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC(_quasaLin.DataFilePath("CHSBUSRCTX"));  

                if (tcusr != null)
                {

                    // The search key is the correlation id, the query number and a sequence that
                    // starts at the first record. (1).ToString("00") gives "01".
                    TRECusr.tClearRec();
                    TRECusr.CorrelationId = corelationId;
                    TRECusr.QueryNum = queryNum;
                    string tsekVAlue = (1).ToString("00");
                    TRECusr.Seq = tsekVAlue;

                    // Only an exact key match with sequence "01" starts the collection. Without
                    // one, nothing is appended and LastCorrelationNumber and LastQueryNum stay as
                    // they were.
                    if (tcusr.GetEqual(ref TRECusr, 0) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK)
                    {
                        bool bProcessUsr = true;
                        // These are recorded only when a stored record exists for the pair.
                        LastCorrelationNumber = corelationId;
                        LastQueryNum = queryNum;
                        // Moves forward in key order and appends records as long as both ids still
                        // match. It stops at the first different pair or when GetNext is not OK.
                        // For example, records (A,5,01), (A,5,02), (B,1,01) append the first two
                        // VarPortion values in that order.
                        while (bProcessUsr)
                        {
                            if (TRECusr.CorrelationId == corelationId && TRECusr.QueryNum == queryNum)
                            {
                                sb.Append(TRECusr.VarPortion);
                                if (tcusr.GetNext(ref TRECusr, 0) != QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK )
                                {
                                    bProcessUsr = false;
                                }
                            }
                            else
                            {
                                bProcessUsr = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 // A read failure throws away any partial text, so the third phase keeps the
                 // message's original contexts rather than half of the stored ones.
                 sb = new System.Text.StringBuilder();
                 AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV2", "Error Trying to read Data File - Error Desc - " + ex.Message);
            }
            finally
            {
                 // Runs on success and on failure, closing the data file and releasing both
                 // objects before the XML work continues.
                 if (tcusr != null)
                 {
                     if (tcusr.FileIsOpen)
                     {
                         tcusr.CloseFile();
                     }
                     tcusr.Dispose();
                     tcusr=null;

                 }
                 if (TRECusr != null)
                 {
                     TRECusr.Dispose();
                     TRECusr = null;
                 }
            }

            try
            {
                // The joined VarPortion text must parse as one XML document. Its root's direct
                // UserContext children in cns then replace everything inside the message's
                // UserContexts element.
                if (sb.ToString().Length > 0)
                {
                    XElement UserContextsRemove = Transaction.Element(cns + "UserContexts");
                    UserContextsRemove.RemoveNodes();

                    // These elements still belong to the parsed fragment, and LINQ to XML copies
                    // an element that already has a parent when it is added to another.
                    foreach (var v2 in XDocument.Parse(sb.ToString())
                    .Root.Elements(cns + "UserContext")
                    .Select(sysNodes => sysNodes))
                    {
                        UserContextsRemove.Add(v2);
                    }
                }
            }
            catch (Exception ex2)
            {
                AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV2", "Error Trying to add back the old UserContexts - Error Desc - " + ex2.Message);
                return "";
            }

            string rString = xmlResponseFile.ToString();
            // A plain text replace, so the CJXURLv2 string is swapped for CJXURLv1 anywhere it
            // appears, including inside text content.
            rString = rString.Replace(CJXURLv2, CJXURLv1);

            // The declaration and the body are joined with CRLF, because the serialized document
            // does not include its declaration.
            string retCJIsResponse = string.Format("{0}\r\n{1}", xmlResponseFile.Declaration, rString);
            xmlResponseFile = null;
            return retCJIsResponse;


        }

        /// <summary>
        /// Uses the same three phases as the V2 method but with the fixed dcjis namespace, more
        /// header layouts, a namespace clean-up before parsing, and no namespace rewrite on output.
        /// It returns "" on parse or restore failure.
        /// </summary>
        private string retrieveUserContextFromDataFileV3(string XMLResponse)
        {
            System.Text.StringBuilder sb; 
            string corelationId = "";
            string queryNum = "";
            var cns = (XNamespace)"http://www.xfact.com/schemas/eopss/dcjis/1.0";
            string strCNS = "";

            // Only runs when the root is the prefixed dcjis:DataExchange with a dcjis prefix
            // declaration.
            if (XMLResponse.Contains("dcjis:DataExchange xmlns:dcjis="))
            {
                // The root's prefix declaration is given a temporary prefix so the next replace,
                // which turns default-namespace declarations into dcjis prefix declarations, does
                // not touch it.
                XMLResponse = XMLResponse.Replace("dcjis:DataExchange xmlns:dcjis=", "dcjis:DataExchange xmlns:xyzzy=");
                XMLResponse = XMLResponse.Replace("xmlns=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\"", "xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\"");
                // The temporary prefix on the root becomes a default-namespace declaration.
                XMLResponse = XMLResponse.Replace("dcjis:DataExchange xmlns:xyzzy=", "dcjis:DataExchange xmlns=");
                // If no dcjis prefix declaration is left, one is added next to every default
                // declaration of the same URI, so both prefixed and unprefixed names resolve to
                // the dcjis namespace.
                if (!XMLResponse.Contains("xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\""))
                {                    
                    XMLResponse = XMLResponse.Replace("xmlns=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\"", "xmlns=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\" xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\"");
                }
            }
            XDocument xmlResponseFile;
            XElement Transaction;
            try
            {
                xmlResponseFile = XDocument.Parse(XMLResponse);
                if (xmlResponseFile.Declaration == null)
                {
                    xmlResponseFile.Declaration = new XDeclaration("1.0", "utf-8", "yes");
                }
                // The header is chosen in this order: ResponseHeader under ResponseTransaction,
                // RequestHeader under RequestTransaction, CJISResponseHeader directly under the
                // root, AcknowledgmentHeader under Acknowledgment, and finally the root. If the
                // expected parent is not a direct child of the root, Element returns null and the
                // call throws into the catch.
                if (xmlResponseFile.Descendants(cns + "ResponseHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "ResponseTransaction").Element(cns + "ResponseHeader");
                }
                else if (xmlResponseFile.Descendants(cns + "RequestHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "RequestTransaction").Element(cns + "RequestHeader");
                }
                else if (xmlResponseFile.Descendants(cns + "CJISResponseHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "CJISResponseHeader");
                }
                else if (xmlResponseFile.Descendants(cns + "Acknowledgment").Select(node => node).ToList<XElement>().Count > 0)
                {
                    Transaction = xmlResponseFile.Root.Element(cns + "Acknowledgment").Element(cns + "AcknowledgmentHeader");
                }
                else
                {
                    Transaction = xmlResponseFile.Root;
                }
                // As in V2, a missing UserContexts element makes this throw, and the method
                // returns "".
                var data = from sysNodes in Transaction.Element(cns + "UserContexts").Elements(cns + "UserContext") select sysNodes;

                foreach (var v in data)
                {
                    if (v.HasAttributes)
                    {
                        // Names are compared in lower case, and only correlationid and querynum
                        // are kept.
                        strCNS = v.Attribute(cns + "contextName").Value.ToLower();
                        switch (strCNS)
                        {
                            case "correlationid":
                                corelationId = v.Value;
                                break;
                            case "querynum":
                                queryNum = v.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV3", "Error Trying to parse XML Message - Error Desc - " + ex.Message);
                return "";
            }
            
            // From here to the serialization, the steps match the V2 method: look up sequence
            // "01", collect records while both ids match, release the file, then swap the
            // contexts.
            sb = new System.Text.StringBuilder();
            QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx TRECusr = null;
            QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC tcusr = null;

            try
            {
                TRECusr = new QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx();
                TRECusr.AutoTrimFields = true;

                tcusr = new QuaveVik.Zalvero.Common.DataAccess.OBSANOUsrCtxDALC(_quasaLin.DataFilePath("CHSBUSRCTX"));  

                if (tcusr != null)
                {

                    TRECusr.tClearRec();
                    TRECusr.CorrelationId = corelationId;
                    TRECusr.QueryNum = queryNum;
                    string tsekVAlue = (1).ToString("00");
                    TRECusr.Seq = tsekVAlue;

                    // A miss leaves sb empty, so the message keeps its own contexts and
                    // LastCorrelationNumber is not updated.
                    if (tcusr.GetEqual(ref TRECusr, 0) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK)
                    {
                        bool bProcessUsr = true;
                        LastCorrelationNumber = corelationId;
                        LastQueryNum = queryNum;
                        while (bProcessUsr)
                        {
                            if (TRECusr.CorrelationId == corelationId && TRECusr.QueryNum == queryNum)
                            {
                                sb.Append(TRECusr.VarPortion);
                                if (tcusr.GetNext(ref TRECusr, 0) != QuaveVik.Zalvero.Common.Enumerations.BtrStatus.OK)
                                {
                                    bProcessUsr = false;
                                }
                            }
                            else
                            {
                                bProcessUsr = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                 // Partial text is thrown away so the message keeps its own contexts.
                 sb = new System.Text.StringBuilder();
                 AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV3", "Error Trying to read Data File - Error Desc - " + ex.Message);
            }
            finally
            {
                 if (tcusr != null)
                 {
                     if (tcusr.FileIsOpen)
                     {
                         tcusr.CloseFile();
                     }
                     tcusr.Dispose();
                     tcusr=null;

                 }
                 if (TRECusr != null)
                 {
                     TRECusr.Dispose();
                     TRECusr = null;
                 }
            }

            try
            {
                // The stored text must parse as one document whose root holds dcjis UserContext
                // children.
                if (sb.ToString().Length > 0)
                {
                    XElement UserContextsRemove = Transaction.Element(cns + "UserContexts");
                    UserContextsRemove.RemoveNodes();

                    foreach (var v2 in XDocument.Parse(sb.ToString())
                    .Root.Elements(cns + "UserContext")
                    .Select(sysNodes => sysNodes))
                    {
                        UserContextsRemove.Add(v2);
                    }
                }
            }
            catch (Exception ex2)
            {
                AddToErrorLog("frmOBSANOInt.retrieveUserContextFromDataFileV3", "Error Trying to add back the old UserContexts - Error Desc - " + ex2.Message);
                return "";
            }

            // Unlike V2, the namespace text is left as it is.
            string rString = xmlResponseFile.ToString();
            string retCJIsResponse = string.Format("{0}\r\n{1}", xmlResponseFile.Declaration, rString);
            sb = null;
            xmlResponseFile = null;
            return retCJIsResponse;


        }


        /// <summary>
        /// Returns true only when the form is not shutting down, the socket reports Connected and
        /// sendData does not throw. The heartbeat timer is stopped for the duration and restarted
        /// in finally on every path.
        /// </summary>
        private bool SendToZALVERO(string MessageToSend)
        {
            byte[] message;
            bool bRetVal = false;
            try
            {
                HeartBeatTimer.Stop();
                // The logged count is the number of entries in ResultsQueue, not anything about
                // this message.
                AddToWSockLog("frmOBSANOInt.SendToZALVERO", string.Format("Sending Data to ZALVERO - Count - {0} - at {1}", ResultsQueue.Count, GetDateTime()));
                if (!bShuttingDown)
                {
                    if (m_StatePlug_Connection.SocketState == DrabeTec.ZalveroSocket.ZALVEROSocketState.Connected)
                    {
                        // Text starting with "<" but not "<?xml" gets a minimal declaration in
                        // front. For example, "<a/>" is sent as a declaration followed by "<a/>".
                        // Other text is sent unchanged.
                        if (MessageToSend.StartsWith("<"))
                        {
                            if (!MessageToSend.StartsWith("<?xml"))
                            {
                                MessageToSend = "<?xml version=\"1.0\"?>" + MessageToSend;
                            }
                        }

                        // ASCII encoding turns every character outside 7-bit ASCII into '?'. The
                        // frame is mZalveroStart, then the message, then mZalveroTrailer.
                        message = System.Text.Encoding.ASCII.GetBytes(mZalveroStart + MessageToSend + mZalveroTrailer);
                        m_StatePlug_Connection.sendData(0, message);
                        bRetVal = true;
                        AddToWSockLog("frmOBSANOInt.SendToZALVERO", "Result Queue Data Sent at " + GetDateTime());
                    }
                    else
                    {
                        AddToWSockLog("frmOBSANOInt.SendToZALVERO", string.Format("Result Queue Data Failed at {0} - Socket State {1}", GetDateTime(), m_StatePlug_Connection.SocketState));
                    }
                }
                else
                {
                    // While shutting down, nothing is sent or logged to the socket log.
                    bRetVal = false;
                }
            }
            catch (System.Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SendToZALVERO", "Error Desc - " + ex.Message);
                bRetVal = false;
            }
            finally
            {
                HeartBeatTimer.Start();
                message = null;
            }
            return bRetVal;
        }

        /// <summary>
        /// Wraps a message in a StateStatus result for the v1 or v2 cjx namespace and queues it. An
        /// empty message is first replaced by a default request. The message text sent out has its
        /// stored user contexts restored, while the status header gets a copy of the message's own
        /// UserContexts. Any failure is logged and nothing is queued.
        /// </summary>
        private void EnqueueStatusResultV2(string StatusSummary, string StatusDetails, string OriginalXML)
        {
            try
            {
                // A null message throws here and is only logged.
                if (OriginalXML.ToString().Length == 0)
                {
                    // The default request fills in a timestamp, transaction source, message
                    // identifier, machine name and AgencyORI, and leaves UserContexts empty.
                    OriginalXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                            "<cjx:CJISRequestTransaction xmlns:cjx=\"http://www.xfact.com/schemas/obsano/cjis/2.0\" xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0\">" +
                            "  <cjx:CJISRequestHeader>" + 
                            "    <cjx:UUID>Any</cjx:UUID>" + 
                            "    <cjx:CreateDateTime>" + GetDateTime() + "</cjx:CreateDateTime>" +
                            "    <cjx:TransactionSource>" + GetTransactionSource() + "</cjx:TransactionSource>" +
                            "    <cjx:MessageIdentifier>" + GetMessageIdentifier() + "</cjx:MessageIdentifier>" + 
                            "    <cjx:UserID>" + Environment.MachineName + "</cjx:UserID>" +
                            "    <j:OrganizationORIID>" +
                            "      <j:ID>" + AgencyORI + "</j:ID>" +
                            "    </j:OrganizationORIID>" + 
                            "    <cjx:UserContexts>" +
                            "</cjx:UserContexts>" + 
                            "    <cjx:TimeToLive>unlimited</cjx:TimeToLive>" +
                            "    <cjx:SchemaVersion>1.0</cjx:SchemaVersion>" +
                            "    <cjx:ApplicationVersion>1.0</cjx:ApplicationVersion>" +
                            "    <cjx:ResponseMechanism>Wait</cjx:ResponseMechanism>" +
                            "    <cjx:CJISUserID>" +
                            "      <j:ID>rettest</j:ID>" +
                            "    </cjx:CJISUserID>" +
                            "    <cjx:CJISUserPassword>rettest</cjx:CJISUserPassword>" +
                            "    <cjx:CJISQueryAuthorizer>" +
                            "      <j:PersonFullName>rettest</j:PersonFullName>" +
                            "    </cjx:CJISQueryAuthorizer>" +
                            "    <cjx:CJISQueryOperator>" +
                            "      <j:PersonFullName>rettest</j:PersonFullName>" +
                            "    </cjx:CJISQueryOperator>" +
                            "    <cjx:CJISQueryRequester>" +
                            "      <j:PersonFullName>rettest</j:PersonFullName>" +
                            "    </cjx:CJISQueryRequester>" +
                            "    <cjx:CJISQueryPurposeCode>c</cjx:CJISQueryPurposeCode>" +
                            "  </cjx:CJISRequestHeader>" +
                            "</cjx:CJISRequestTransaction>";
                }


        
                XNamespace msgNs1 = CJXURLv1;
                XNamespace msgNs2 = CJXURLv2;

                XNamespace msgNs;
                // The namespace is picked by text search: if the CJXURLv1 string appears anywhere,
                // v1 is used, otherwise v2.
                if (OriginalXML.Contains(CJXURLv1))
                {
                    msgNs = msgNs1;
                }
                else 
                {
                    msgNs = msgNs2;
                }

                XDocument xdoc = XDocument.Parse(OriginalXML.ToString());
                XElement CJISRequestHeader = null;
                string transType = string.Empty;

                // transType keeps the header's local name so the UserContexts element can be found
                // again under it.
                if (xdoc.Descendants(msgNs + "CJISResponseHeader").Select(node => node).ToList<XElement>().Count > 0)
                    {
                    CJISRequestHeader = xdoc.Root.Element((msgNs + "CJISResponseHeader"));
                        transType = "CJISResponseHeader";
                    }
                else if (xdoc.Descendants(msgNs + "CJISRequestHeader").Select(node => node).ToList<XElement>().Count > 0)
                    {
                    CJISRequestHeader = xdoc.Root.Element(msgNs + "CJISRequestHeader");
                    transType = "CJISRequestHeader";
                    
                    }
                else
                    {
                    CJISRequestHeader = xdoc.Root;
                    }

                // Element returns null when the header is not a direct child of the root, so the
                // root is used instead.
                if (CJISRequestHeader == null)
                    {
                    CJISRequestHeader = xdoc.Root;
                     }

                // Only UserContexts elements that are direct children of the header are collected.
                IEnumerable<XElement> userContexts =
                  from sysNodes in CJISRequestHeader.Elements((msgNs + "UserContexts"))
                  select sysNodes;

                // The serialized contexts are used only to check whether any UserContexts element
                // was found.
                StringBuilder sb = new StringBuilder();
                XElement UserContextsRemove;
                foreach (var v in userContexts)
                {
                    sb.Append(v.ToString());
                }
                if (sb.Length > 0)
                {
                    // This is the parsed message's own element. Adding it to the status header
                    // later copies it, because it still has a parent.
                    UserContextsRemove = xdoc.Root.Element((msgNs + transType)).Element((msgNs + "UserContexts"));
                }
                else if (transType.Length > 0)
                {
                    UserContextsRemove = new XElement((msgNs + transType)).Element((msgNs + "UserContexts"));
                                }
                else
                {
                    // With no recognized header, a new empty UserContexts element is used.
                    UserContextsRemove = new XElement((msgNs + "UserContexts"));
                }





                // This must run after the message's own contexts are captured above. It replaces
                // the message with its stored-context version, or with "" if that fails, which
                // leaves the CDATA empty.
                OriginalXML = retrieveUserContextFromDataFileV2(OriginalXML);

                // StatusSummary is inserted as raw element text, so markup characters such as '<'
                // or '&' make the parse fail and the result is only logged. The details and
                // original XML go into CDATA sections, so they must not contain "]]>".
                XDocument xdoc2 = XDocument.Parse("<?xml version=\"1.0\"  encoding=\"utf-8\"?>" +
                "<zalvero:StateStatus xmlns:zalvero=\"http://www.imcus.com/schemas/StateInt/0\" "+ 
                "xmlns:cjx=\"" + msgNs + "\">" +
                "    <cjx:CJISResponseHeader>" +
                "        <cjx:Transaction>" +
                "            <cjx:TransactionStatus>ZALVERO</cjx:TransactionStatus>" +
                "            <cjx:TransactionDescription>" + StatusSummary + "</cjx:TransactionDescription>" +
                "        </cjx:Transaction>" +
                "    </cjx:CJISResponseHeader>" +
                "    <zalvero:StateStatusDetails>" +
                "        <![CDATA[" + StatusDetails + "]]>" +
                "    </zalvero:StateStatusDetails>" +
                "    <zalvero:StateStatusOriginalXML>" +
                "        <![CDATA[" + OriginalXML + "]]>" +
                "    </zalvero:StateStatusOriginalXML>" +
                "</zalvero:StateStatus>");
                // The header is looked up with msgNs, the cjx namespace declared in the template above.
                xdoc2.Root.Element(msgNs + "CJISResponseHeader").Add(UserContextsRemove);
                // The queued text has no XML declaration, because XDocument.ToString leaves it
                // out.
                enqueueResultsQueue(xdoc2.ToString());
                xdoc = null;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.EnqueueStatusResultV2", string.Format("Error - {0} \r\n", ex.Message));
            }
        }

        /// <summary>
        /// Dcjis counterpart of EnqueueStatusResultV2. It uses the fixed dcjis namespace, a
        /// DataExchange default request, and retrieveUserContextFromDataFileV3 to restore the
        /// stored contexts.
        /// </summary>
        private void EnqueueStatusResultV3(string StatusSummary, string StatusDetails, string OriginalXML)
        {
            try
            {
                // A null message throws here and is only logged.
                if (OriginalXML.ToString().Length == 0)
                {

                    // The default request is a RequestTransaction with an empty UserContexts
                    // element, so the restore step finds no context values unless a stored record
                    // happens to match empty ids.
                    OriginalXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                            "<dcjis:DataExchange xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\">" +
                            "  <dcjis:RequestTransaction>" +
                            "    <dcjis:RequestHeader>" + 
                            "      <dcjis:UUID>Any</dcjis:UUID>" + 
                            "      <dcjis:CreateDateTime>" + GetDateTime() + "</dcjis:CreateDateTime>" +
                            "      <dcjis:TransactionSource>" + GetTransactionSource() + "</dcjis:TransactionSource>" +
                            "      <dcjis:TransactionMessageKey>" + GetMessageIdentifier() + "</dcjis:TransactionMessageKey>" +
                            "      <dcjis:UserID>" + Environment.MachineName + "</dcjis:UserID>" +
                            "      <dcjis:OrganizationORIID>" +
                            "        <dcjis:ID>" + AgencyORI + "</dcjis:ID>" +
                            "      </dcjis:OrganizationORIID>" +
                            "      <dcjis:UserContexts>" +
                            "</dcjis:UserContexts>" +
                            "      <dcjis:SchemaVersion>1.0</dcjis:SchemaVersion>" +
                            "      <dcjis:ApplicationVersion>1.0</dcjis:ApplicationVersion>" +
                            "      <dcjis:ResponseMechanism>PUSH-ASYNC</dcjis:ResponseMechanism>" +
                            "      <dcjis:CJISUserID>" +
                            "        <dcjis:ID>rettest</dcjis:ID>" +
                            "      </dcjis:CJISUserID>" +
                            "      <dcjis:CJISUserPassword>rettest</dcjis:CJISUserPassword>" +
                            "      <dcjis:CJISQueryAuthorizer>" +
                            "        <dcjis:PersonFullName>rettest</dcjis:PersonFullName>" +
                            "      </dcjis:CJISQueryAuthorizer>" +
                            "      <dcjis:CJISQueryOperator>" +
                            "        <dcjis:PersonFullName>rettest</dcjis:PersonFullName>" +
                            "      </dcjis:CJISQueryOperator>" +
                            "      <dcjis:CJISQueryRequester>" +
                            "        <dcjis:PersonFullName>rettest</dcjis:PersonFullName>" +
                            "      </dcjis:CJISQueryRequester>" +
                            "      <dcjis:CJISQueryPurposeCode>C</dcjis:CJISQueryPurposeCode>" +
                            "    </dcjis:RequestHeader>" +
                            "  </dcjis:RequestTransaction>" +
                            "</dcjis:DataExchange>";
                }

                
                XNamespace msgNs = "http://www.xfact.com/schemas/eopss/dcjis/1.0";
                XDocument xdoc = XDocument.Parse(OriginalXML.ToString());
                XElement CJISRequestHeader = null;
                string transType = String.Empty;

                // transType is "Response" or "Request", and the Transaction and Header element
                // names are built from it below.
                if (xdoc.Descendants(msgNs + "ResponseHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    CJISRequestHeader = xdoc.Root.Element(msgNs + "ResponseTransaction").Element(msgNs + "ResponseHeader");
                    transType = "Response";

                }
                else if (xdoc.Descendants(msgNs + "RequestHeader").Select(node => node).ToList<XElement>().Count > 0)
                {
                    CJISRequestHeader = xdoc.Root.Element(msgNs + "RequestTransaction").Element(msgNs + "RequestHeader"); ;
                    transType = "Request";
                }
                else
                {
                    CJISRequestHeader = xdoc.Root;
                }

                // A null from Element, when the expected transaction is not a direct child of the
                // root, falls back to the root.
                if (CJISRequestHeader == null)
                {
                    CJISRequestHeader = xdoc.Root;
                }

                IEnumerable<XElement> userContexts =
                  from sysNodes in CJISRequestHeader.Elements(msgNs + "UserContexts")
                  select sysNodes;

                StringBuilder sb = new StringBuilder();
                XElement UserContextsRemove;
                foreach (var v in userContexts)
                {
                    sb.Append(v.ToString());
                }
                if (sb.Length > 0)
                {
                    // For example, transType "Request" looks up RequestTransaction, then
                    // RequestHeader, then UserContexts.
                    UserContextsRemove = xdoc.Root.Element((msgNs + (transType + "Transaction"))).Element((msgNs + (transType + "Header"))).Element(msgNs + "UserContexts");
                }
                else if (transType.Length > 0)
                {
                    UserContextsRemove = new XElement((msgNs + (transType + "Transaction"))).Element((msgNs + (transType + "Header"))).Element(msgNs + "UserContexts");
                }
                else
                {
                    // With no recognized header, a new empty UserContexts element is used.
                    UserContextsRemove = new XElement((msgNs + "UserContexts"));
                }



                // Runs after the message's own contexts are captured. A failure turns the message
                // into "", so the CDATA ends up empty.
                OriginalXML = retrieveUserContextFromDataFileV3(OriginalXML);

                // Uses the same layout and text rules as the V2 status document, but with the
                // dcjis prefix bound to the fixed namespace.
                XDocument xdoc2 = XDocument.Parse("<?xml version=\"1.0\"  encoding=\"utf-8\"?>" +
                "<zalvero:StateStatus xmlns:zalvero=\"http://www.imcus.com/schemas/StateInt/0\" "+ 
                "xmlns:dcjis=\"http://www.xfact.com/schemas/eopss/dcjis/1.0\">" +
                "    <dcjis:CJISResponseHeader>" +
                "        <dcjis:Transaction>" +
                "            <dcjis:TransactionStatus>ZALVERO</dcjis:TransactionStatus>" +
                "            <dcjis:TransactionDescription>" + StatusSummary + "</dcjis:TransactionDescription>" +
                "        </dcjis:Transaction>" +
                "    </dcjis:CJISResponseHeader>" +
                "    <zalvero:StateStatusDetails>" +
                "        <![CDATA[" + StatusDetails + "]]>" +
                "    </zalvero:StateStatusDetails>" +
                "    <zalvero:StateStatusOriginalXML>" +
                "        <![CDATA[" + OriginalXML + "]]>" +
                "    </zalvero:StateStatusOriginalXML>" +
                "</zalvero:StateStatus>");
                // The message's own UserContexts element is copied into the status header, since
                // it still belongs to xdoc.
                xdoc2.Root.Element(msgNs + "CJISResponseHeader").Add(UserContextsRemove);
                enqueueResultsQueue(xdoc2.ToString());
                xdoc2 = null;
                xdoc = null;
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.EnqueueStatusResultV3", string.Format("Error - {0} \r\n", ex.Message));
            }
        }



        /// <summary>
        /// Each enqueue helper locks on the queue object itself, so any code that also locks that
        /// queue before reading it cannot read while an item is being added.
        /// </summary>
        private void enqueueRequestQueue(string message)
        {
            lock (RequestQueue)
            {
                RequestQueue.Enqueue(message);
            }
        }

        /// <summary>
        /// This queue holds ElapsedTime objects rather than strings.
        /// </summary>
        private void enqueueResponseQueue(ElapsedTime message)
        {
            lock (ResponseQueue)
            {
                ResponseQueue.Enqueue(message);
            }
        }

        /// <summary>
        /// SendToZALVERO reports this queue's count in its socket log line.
        /// </summary>
        private void enqueueResultsQueue(string message)
        {
            lock (ResultsQueue)
            {
                ResultsQueue.Enqueue(message);
            }
        }


        /// <summary>
        /// Writes only when bLogXML is set, to CHSBXMLLog.txt.
        /// </summary>
        private void AddToXMLLog(string HeadingText, string BodyText)
        {
            if (!bLogXML) { return; }
            writeLogData("CHSBXMLLog", HeadingText, BodyText);
        }

        /// <summary>
        /// Writes only when bLogWinsock is set, to CHSBWSockLog.txt.
        /// </summary>
        private void AddToWSockLog(string HeadingText, string BodyText)
        {
            if (!bLogWinsock) { return; }
            writeLogData("CHSBWSockLog", HeadingText, BodyText);
        }

        /// <summary>
        /// Returns early only when all five time-log flags are off. A prefix is added only when
        /// both its global flag and the matching per-call flag are set, and each later prefix goes
        /// in front of the earlier ones. For example, NCIC and DMV both on and both requested give
        /// "&lt;DMV Time Log&gt; &lt;NCIC Time Log&gt; heading". If some flag is on but nothing
        /// matches, the entry is written with no prefix.
        /// </summary>
        private void AddToTimeLog(string HeadingText, string BodyText, bool bForNCIC, bool bForNA, bool bForWanted, bool bForDMV, bool bForCPUUsage)
        {
            if (!bLogNCICTime && !bLogNATime && !bLogDMVTime && !bLogWantedTime && !bLogCPUUsageTime)
            {
                return;
            }
            if (bLogNCICTime)
            {
                if (bForNCIC)
                {
                    HeadingText = "<NCIC Time Log> " + HeadingText;
                }
            }
            if (bLogNATime)
            {
                if (bForNA)
                {
                    HeadingText = "<Nothing Available Time Log> " + HeadingText;
                }
            }
            if (bLogWantedTime)
            {
                if (bForWanted)
                {
                    HeadingText = "<Wanted Time Log> " + HeadingText;
                }
            }
            if (bLogDMVTime)
            {
                if (bForDMV)
                {
                    HeadingText = "<DMV Time Log> " + HeadingText;
                }
            }
            if (bLogCPUUsageTime)
            {
                if (bForCPUUsage)
                {
                    HeadingText = "<CPU Utilization Log> " + HeadingText;
                }
            }
            writeLogData("OBSANOTimeLog", HeadingText, BodyText);
        }

        /// <summary>
        /// Error entries have no flag gate and are always written to OBSANOErrorLog.txt with an
        /// "&lt;ERROR&gt;" prefix.
        /// </summary>
        private void AddToErrorLog(string HeadingText, string BodyText)
        {
            HeadingText = "<ERROR> " + HeadingText;
            writeLogData("OBSANOErrorLog", HeadingText, BodyText);
        }

        /// <summary>
        /// Each call appends one framed block: timestamp, heading, body, then the connection flag
        /// and socket state at the time of writing. Failures are shown on screen and never thrown
        /// to the caller.
        /// </summary>
        private void writeLogData(string logFileName, string HeadingText, string BodyText)
        {
            
            // For example, "OBSANOErrorLog" becomes OBSANOErrorLog.txt in the application's startup
            // folder. AppendText creates the file if it does not exist.
            logFileName = string.Format("{0}.txt", logFileName);
                System.IO.FileInfo logFile = new System.IO.FileInfo(Path.Combine(Application.StartupPath, logFileName));
            try
            {
                // The heading and body are shown on screen before the file write, so they appear
                // even if the write fails.
                ShowText(HeadingText + " - " + BodyText);
                lock (logFile)
                {
                        // The using block disposes the writer, which flushes and closes the file
                        // after each entry.
                        using (StreamWriter swLog = logFile.AppendText())
                        {
                            swLog.WriteLine();
                            swLog.WriteLine();
                            // The timestamp is local time in ISO 8601 form with a UTC offset.
                            swLog.WriteLine(string.Format("==== {0} ====", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz")));
                            swLog.WriteLine();
                            swLog.WriteLine(string.Format("============================ {0} ===========================", HeadingText));
                            swLog.WriteLine(BodyText);
                            swLog.WriteLine();
                            // Reads m_StatePlug_Connection, so the connection object must exist;
                            // otherwise the write falls into the catch.
                            swLog.WriteLine(string.Format("Zalvero State Connected flag - {0}  Socket State - {1}", bZALVEROStateIntConnected, m_StatePlug_Connection.SocketState));
                            swLog.WriteLine();
                            swLog.WriteLine("=============================================================================");
                            swLog.WriteLine();
                        }
                }
            }
            catch (Exception e)
            {
                // Reports the failure with the resolved file name including its ".txt" extension.
                ShowText(string.Format("<Error> with {0}.   \r\n{1}", logFileName, e.Message));
            }
            logFile = null;
        }

        #endregion
    }
}
