/*
 * Turns XML from several sources into outgoing packets: chat messages, query responses, responder
 * status updates and call records. Each public DoTransform method parses or enriches its input and
 * runs it through the XSLT page template in GetTransformedXML. It then drops the first two
 * characters of the result, parses it, wraps it with a header from
 * XMLHelper.BuildHeaderFromCadPacket, and assigns the text to SendPacket. Listeners receive the
 * packet through SendPacket's PropertyChanged notification. The work runs in a Task that the
 * caller waits on, so each call blocks; exceptions are logged to the trace source and swallowed,
 * and a failure before the last step means no packet is sent. Transaction IDs come from a counter
 * kept in the app settings by GetNextTransID.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.IO;
using System.Threading.Tasks;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.Server.MessageSerializer;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    /// <summary>
    /// The XSLT objects and _currentTransID are instance fields shared by every call on the same
    /// instance.
    /// </summary>
    public class TransformManager : INotifyPropertyChanged
    {
        #region Declarations

        /// <summary>
        /// Reloaded from the template file on every GetTransformedXML call, so edits to the
        /// template take effect on the next transform.
        /// </summary>
        XslCompiledTransform xsltTransform = new XslCompiledTransform();
        XsltSettings xsltSettings = new XsltSettings();

        string sendPacket;
        TraceSource _traceLogSource;
        XMLHelper _xmlHelper;
        /// <summary>
        /// In-memory copy of the last transaction number; it is the starting point only when the
        /// LastTransactionID setting is empty.
        /// </summary>
        int _currentTransID;
        QuasaLin _quasaLin;

        #endregion Declarations

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// Every assignment raises PropertyChanged, even when the same text is set twice, so a
        /// listener gets one notification per packet produced.
        /// </summary>
        public string SendPacket
        {
            get { return sendPacket; }
            set
            {
                sendPacket = value;
                OnPropertyChanged("SendPacket");
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// quasaLin is passed to each DBHelper created by the responder and call transforms.
        /// </summary>
        public TransformManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _xmlHelper = new XMLHelper();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Parses chatMessage, tags its root with Title="ChatMessage", transforms it, and builds
        /// the header from the caller's routing fields. An empty transID is replaced with the next
        /// generated ID inside the task, before it is used.
        /// </summary>
        public void DoTransformChat(string chatMessage, string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            XDocument docCurrent = null;

            try
            {
                
                var tsTransformChat = Task.Factory.StartNew(() =>
                    {
                        if (string.IsNullOrEmpty(transID))
                        {
                            transID = GetNextTransID();
                        }
                        
                        docCurrent = XDocument.Parse(chatMessage);
                        if (docCurrent != null)
                        {
                            // The attribute is added to the source before the XSLT runs, so it is
                            // part of the transform's input.
                            docCurrent.Root.Add(new XAttribute("Title", "ChatMessage"));

                            string transformedXML = GetTransformedXML(docCurrent.ToString());
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                // Drops the first two characters of the transform output before
                                // parsing; the same step follows every GetTransformedXML call in
                                // this class.
                                transformedXML = transformedXML.Substring(2);
                                if (!string.IsNullOrEmpty(transformedXML))
                                {
                                    XDocument docPacket = XDocument.Parse(transformedXML);
                                    if (docPacket != null)
                                    {
                                        // The final argument is true for chat and query packets
                                        // and false for responder and call packets.
                                        transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docPacket, transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, true);
                                        if (!string.IsNullOrEmpty(transformedXML))
                                        {
                                            SendPacket = transformedXML;
                                        }
                                    }
                                }
                            }
                        }
                    }
                );
                try
                {
                    // Wait rethrows any exception from the task wrapped in an AggregateException;
                    // each inner exception is logged and the method returns normally.
                    tsTransformChat.Wait();
                }
                catch (AggregateException aex)
                {
                    foreach (Exception ex in aex.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformChat", "AggregateException", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformChat", "Exception", ex.Message);
            }
            finally
            {
                if (docCurrent != null) docCurrent = null;
            }
        }

        /// <summary>
        /// Unlike DoTransformChat, this passes the query response to the XSLT unchanged, with no
        /// Title attribute, and parses it only after the transform.
        /// </summary>
        public void DoTransformQuery(string queryResponse, string transID, string queryType, string queueName, string fromServer, string fromID, string toID, string operatorID, string wSID, string agency, string jurisdiction, string zone, string maxReplies, string timeStamp)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Entering method");

            try
            {
                var tsTransformQuery = Task.Factory.StartNew(() =>
                    {
                        if (string.IsNullOrEmpty(transID))
                        {
                            transID = GetNextTransID();
                        }
                        
                        // An empty result means the transform failed and was already logged, so
                        // nothing is sent.
                        string transformedXML = GetTransformedXML(queryResponse);
                        if (!string.IsNullOrEmpty(transformedXML))
                        {                            
                            transformedXML = transformedXML.Substring(2);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {                                
                                XDocument docPacket = XDocument.Parse(transformedXML);
                                transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docPacket, transID, queryType, queueName, fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction, zone, maxReplies, timeStamp, true);
                                if (!string.IsNullOrEmpty(transformedXML))
                                {
                                    SendPacket = transformedXML;
                                }
                            }
                        }
                    }
                );
                try
                {
                    tsTransformQuery.Wait();
                }
                catch (AggregateException aex)
                {
                    foreach (Exception ex in aex.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "AggregateException", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Exiting method");
        }

        /// <summary>
        /// Builds a unit status update. It tags the root with Title="UnitStatusUpdate", looks up
        /// the responder's name from RESPONDERCODE and appends it as RESPONDERNAME, and works out
        /// the routing IDs. It then transforms and sends the document with a freshly generated
        /// transaction ID and message type UPDATE.
        /// </summary>
        public void DoTransformResponder(string callNumber, string responderData)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Entering method");

            // Created outside the task and disposed in finally only after Wait returns, so the
            // task never uses a disposed helper.
            DBHelper dbHelper = new DBHelper(_quasaLin);

            try
            {
                var tsTransformResponder = Task.Factory.StartNew(() =>
                    {
                        string personName = string.Empty;
                        string firstname = string.Empty;
                        string lastname = string.Empty;
                        string middlename = string.Empty;
                        string responderCode = string.Empty;
                        string transactionID = string.Empty;
                        string fromserver = string.Empty;
                        string messagetype = string.Empty;
                        string fromID = string.Empty;
                        string toID = string.Empty;
                        XDocument docCurrent = XDocument.Parse(responderData);

                        docCurrent.Root.Add(new XAttribute("Title", "UnitStatusUpdate"));

                        // The root must contain RESPONDERCODE with a Value attribute; if it is
                        // missing, a NullReferenceException ends the task and no packet is sent.
                        responderCode = docCurrent.Root.Element("RESPONDERCODE").Attribute("Value").Value;
                        if (!string.IsNullOrEmpty(responderCode))
                        {
                            personName = dbHelper.GetPersonName(responderCode);
                        }

                        if (!string.IsNullOrEmpty(personName))
                        {
                            // Splits on single spaces as last name, first name, then an optional
                            // middle name: "DOE JOHN Q" gives lastname DOE, firstname JOHN and
                            // middlename Q. A one-word name has no index 1 and throws, which ends
                            // the task without a packet.
                            string[] namesArray = personName.Split(new char[] { ' ' });
                            firstname = namesArray[1];
                            lastname = namesArray[0];
                            middlename = namesArray.Length > 2 ? namesArray[2] : string.Empty;
                        }
                        // RESPONDERNAME is always added, with empty Value attributes when no name
                        // was found.
                        docCurrent.Root.Add(new XElement("RESPONDERNAME"));
                        docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("FIRSTNAME", new XAttribute("Value", firstname)));
                        docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("MIDDLENAME", new XAttribute("Value", middlename)));
                        docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("LASTNAME", new XAttribute("Value", lastname)));

                        transactionID = GetNextTransID();
                        fromserver = "ZALVERO";
                        messagetype = "UPDATE";
                        // A non-empty ONCALLNUM is used as toID directly; otherwise the unit's
                        // current status decides the value.
                        toID = docCurrent.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                        if (string.IsNullOrEmpty(toID))
                        {
                            string responderStatus = string.Empty;
                            string respondertable = docCurrent.Root.Element("RESPONDERTABLE").Attribute("Value").Value;
                            // RESPONDERTABLE "1" reads the status from CurInfoRec and "2" from
                            // FireInfoRec. Any other value leaves the status empty, which falls to
                            // the else branch below.
                            switch (respondertable)
                            {
                                case "1":
                                    responderStatus = docCurrent.Root.Element("CurInfoRec").Element("CURRENTUNITSTATUS").Attribute("Value").Value;
                                    break;
                                case "2":
                                    responderStatus = docCurrent.Root.Element("FireInfoRec").Element("CURRENTUNITSTATUS").Attribute("Value").Value;
                                    break;
                            }
                            // Status "P" or "4" leaves toID empty; every other status, including
                            // an empty one, routes to the callNumber argument.
                            if (responderStatus == "P" || responderStatus == "4")
                            {
                                toID = string.Empty;
                            }
                            else
                            {
                                toID = callNumber;
                            }
                        }

                        // The agency lookup uses ONCALLNUM as read from the document, even when it
                        // was empty and toID came from callNumber.
                        fromID = dbHelper.GetExternalAgencyID(docCurrent.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value);
                        string transformedXML = GetTransformedXML(docCurrent.ToString());
                        if (!string.IsNullOrEmpty(transformedXML))
                        {
                            transformedXML = transformedXML.Substring(2);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                XDocument docPacket = XDocument.Parse(transformedXML);
                                // Uses the locally generated transactionID and UPDATE type; every
                                // field after the two IDs is passed as an empty string.
                                transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docPacket, transactionID, messagetype, string.Empty, fromserver, toID, fromID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false);
                                if (!string.IsNullOrEmpty(transformedXML))
                                {
                                    SendPacket = transformedXML;
                                }
                            }
                        }
                    }
                );
                try
                {
                    tsTransformResponder.Wait();
                }
                catch (AggregateException aex)
                {
                    foreach (Exception ex in aex.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "AggregateException", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null) { dbHelper.Dispose(); dbHelper = null; }

                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Exiting method");
            }
        }

        /// <summary>
        /// Rewrites a call record. For DataArea it pads the call number, tags the CurInfoRec or
        /// FireInfoRec block, and picks the source ID and message type. For ResponderList it
        /// attaches mobility data taken from responderList. It then records a link row through
        /// UpdateCadExLink, transforms the whole document and sends it.
        /// </summary>
        public void DoTransformCall(string currentCallData, ConcurrentDictionary<string, SerMDBResponder> responderList)
        {
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Entering method");

            XDocument docCurrent = null;

            // Disposed in finally after the task completes, as in DoTransformResponder.
            DBHelper dbHelper = new DBHelper(_quasaLin);

            try
            {
                var tsTransformCall = Task.Factory.StartNew(() =>
                    {
                        XElement newElement;
                        XElement responderListNode;

                        string callNumber;
                        string transactionID = string.Empty;
                        string fromserver = string.Empty;
                        string messagetype = string.Empty;
                        string fromID = string.Empty;
                        string toID = string.Empty;
                        string disposition;
                        string dispositionDesc;

                        docCurrent = XDocument.Parse(currentCallData);

                        // Only Header, DataArea and ResponderList children are handled; other root
                        // elements are ignored. A continue inside the switch moves to the next
                        // root child and abandons the rest of the DataArea handling.
                        foreach (XElement element in docCurrent.Root.Elements())
                        {
                            switch (element.Name.ToString())
                            {
                                case "Header":
                                    break;
                                case "DataArea":
                                    callNumber = element.Element("callrecord").Element("callnumber").Attribute("Value").Value;
                                    if (string.IsNullOrEmpty(callNumber))
                                    {
                                        callNumber = "000000000000000";
                                    }
                                    else
                                    {
                                        // Left-pads with zeros to 15 characters: "1234" becomes
                                        // "000000000001234". A number already 15 or more
                                        // characters long gives a zero or negative count and is
                                        // left unchanged.
                                        int count = 15 - callNumber.Length;
                                        for (int i = 0; i < count; i++)
                                        {
                                            callNumber = "0" + callNumber;
                                        }
                                    }
                                    // A new transaction number is used up for every DataArea
                                    // processed, including one later abandoned by continue.
                                    transactionID = GetNextTransID();
                                    // DataArea must contain CurInfoRec, or this throws. A
                                    // CurInfoRec with child elements takes precedence; FireInfoRec
                                    // is examined only when CurInfoRec is empty.
                                    if (element.Element("CurInfoRec").HasElements)
                                    {
                                        element.Element("CurInfoRec").Add(new XAttribute("Type", "ZALVEROCall"));
                                        element.Element("CurInfoRec").Element("EventNumber").Attribute("Value").SetValue(callNumber);
                                        fromserver = "CAD";
                                        fromID = element.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                                        // An empty ONCALLNUM falls back to the fixed ID
                                        // "MELMEDOR01"; any other value is mapped through
                                        // GetExternalAgencyID.
                                        if (string.IsNullOrEmpty(fromID))
                                        {
                                            fromID = "MELMEDOR01";
                                        }
                                        else
                                        {
                                            fromID = dbHelper.GetExternalAgencyID(fromID);
                                        }

                                        messagetype = "ADD";
                                        toID = string.Empty;
                                    }
                                    else
                                    {
                                        // The call number is written to FireInfoRec's EventNumber
                                        // before the code checks whether FireInfoRec has children.
                                        element.Element("FireInfoRec").Element("EventNumber").Attribute("Value").SetValue(callNumber);
                                        if (element.Element("FireInfoRec").HasElements)
                                        {
                                            element.Element("FireInfoRec").Add(new XAttribute("Type", "ZALVEROCall"));
                                            fromserver = "CAD";
                                            fromID = element.Element("FireInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                                            if (string.IsNullOrEmpty(fromID))
                                            {
                                                fromID = "MELMEDOR01";
                                            }
                                            else
                                            {
                                                fromID = dbHelper.GetExternalAgencyID(fromID);
                                            }

                                            messagetype = "ADD";
                                            toID = string.Empty;
                                        }
                                        else
                                        {
                                            // With neither record populated, the rest of this
                                            // DataArea is skipped and fromserver, fromID and
                                            // messagetype keep the values they had.
                                            continue;
                                        }
                                    }
                                    // Only a dispo element with child elements takes the update
                                    // path; one holding just a Value attribute keeps messagetype
                                    // as ADD. A missing dispo element throws.
                                    if (!element.Element("dispo").HasElements)
                                    {
                                        //NEW
                                    }
                                    else
                                    {
                                        //UPD

                                        #region UPD
                                        disposition = element.Element("dispo").Attribute("Value").Value;

                                        // An empty disposition abandons the DataArea with
                                        // messagetype still ADD.
                                        if (string.IsNullOrEmpty(disposition))
                                        {
                                            continue;
                                        }
                                        messagetype = "UPDATE";
                                        dispositionDesc = dbHelper.GetAgencyComboCodeDescription(disposition);
                                        // Dispositions outside the listed values still set
                                        // messagetype to UPDATE but skip the FireInfoRec handling.
                                        switch (disposition.ToUpper())
                                        {
                                            case "CLOSED":
                                            case "VOID":
                                            case "NEW":
                                            case "PENDING":
                                            case "RESPONDING":
                                            case "ON_SCENE":
                                            case "TRANSPORTING":
                                            case "TRANSPORTED":
                                            case "AT_FACILITY":
                                            case "TRANSFER":
                                            case "RELEASED":
                                            case "CANCELLED":
                                                // NEW is reported with the description UNDER_REVIEW
                                                // instead of the looked-up one.
                                                if (disposition.ToUpper() == "NEW")
                                                {
                                                    dispositionDesc = "UNDER_REVIEW";
                                                }
                                                if (element.Element("FireInfoRec") != null)
                                                {
                                                    #region Fire
                                                    if (!element.Element("FireInfoRec").HasElements)
                                                    {
                                                        //Create the FireInfoRec Node.

                                                        #region Create the FireInfoRec Node with a call from zalvero_calls_iapro
                                                        responderListNode = new XElement("FireInfoRec");
                                                        responderListNode.Add(new XAttribute("Type", "ZALVEROCall"));
                                                        responderListNode.Add(new XElement("EventNumber"));
                                                        responderListNode.Element("EventNumber").Add(new XAttribute("Value", callNumber));
                                                        responderListNode.Add(new XElement("USERID"));
                                                        responderListNode.Element("USERID").Add(new XAttribute("Value", "SYS"));
                                                        responderListNode.Add(new XElement("STATUSDESC"));
                                                        responderListNode.Element("STATUSDESC").Add(new XAttribute("Value", dispositionDesc));
                                                        responderListNode.Add(new XElement("USERID"));
                                                        responderListNode.Element("USERID").Add(new XAttribute("Value", "SYS"));
                                                        responderListNode.Add(new XElement("COMMENT"));
                                                        responderListNode.Element("COMMENT").Add(new XAttribute("Value", "Call Officially Changed to " + disposition));
                                                        docCurrent.Root.Add(responderListNode);
                                                        #endregion Create the FireInfoRec Node with a call from zalvero_calls_iapro
                                                    }
                                                    else
                                                    {
                                                        //CURRENT_FIRE_UNIT
                                                    }
                                                    // Writes callNumber again into whichever record has
                                                    // children, choosing CurInfoRec when it is
                                                    // populated.
                                                    element.Element(element.Element("CurInfoRec").HasElements ? "CurInfoRec" : "FireInfoRec").Element("EventNumber").Attribute("Value").SetValue(callNumber);
                                                    #endregion Fire
                                                }
                                                else
                                                {
                                                    //CURRENT_POLICE_UNIT
                                                }

                                                break;
                                            default:
                                                break;
                                        }
                                        #endregion UPD
                                    }
                                    break;
                                case "ResponderList":
                                    bool anyDataXml = false;
                                    // Matches each responder against responderList by
                                    // RESPONDERUNIQUE, read from the record named by its
                                    // RESPONDERTABLE.
                                    foreach (var responder in docCurrent.Root.Element("ResponderList").Elements())
                                    {
                                        if (responder != null)
                                        {
                                            SerMDBResponder responderX;
                                            var key = responder.Element(GetResponderRecName(responder.Element("RESPONDERTABLE").Attribute("Value").Value)).Element("RESPONDERUNIQUE").Attribute("Value").Value;
                                            if (responderList.TryGetValue(key, out responderX))
                                            {
                                                #region CadOnline 11.8 DataXml Keyword is Leveraged to Determine Responder Mobility
                                                if ("" != responderX.Guid)
                                                {
                                                    // Builds a DATAXML element holding a MOBILITYINFO
                                                    // element with GUID, STATUSCODE and CreationTime
                                                    // attributes. Its markup is stored as the text of
                                                    // the record's DATAXML element; setting Value
                                                    // escapes it, so it becomes character data rather
                                                    // than child elements.
                                                    newElement = new XElement("DATAXML");
                                                    newElement.Add(new XElement("MOBILITYINFO"));
                                                    newElement.Element("MOBILITYINFO").Add(new XAttribute("GUID", responderX.Guid));
                                                    newElement.Element("MOBILITYINFO").Add(new XAttribute("STATUSCODE", responderX.StatusCode));
                                                    newElement.Element("MOBILITYINFO").Add(new XAttribute("CreationTime", responderX.CreationTime));

                                                    // Text is written only for ResponderTable "1" or
                                                    // "2", but anyDataXml is set for any match with a
                                                    // non-empty Guid.
                                                    switch (responderX.ResponderTable)
                                                    {
                                                        case "1":
                                                            responder.Element("CurInfoRec").Element("DATAXML").Value = newElement.ToString();
                                                            break;
                                                        case "2":
                                                            responder.Element("FireInfoRec").Element("DATAXML").Value = newElement.ToString();
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    anyDataXml = true;
                                                }
                                                #endregion CadOnline 11.8 DataXml Keyword is Leveraged to Determine Responder Mobility
                                            }
                                        }
                                    }
                                    if (anyDataXml)
                                    {
                                        // This second pass runs only when some responder received
                                        // mobility data. Responders found in responderList with an
                                        // empty Guid have their DATAXML text cleared; responders
                                        // not in the dictionary keep theirs.
                                        foreach (var rdr in docCurrent.Root.Element("ResponderList").Elements())
                                        {
                                            if (rdr != null)
                                            {
                                                SerMDBResponder responderX;
                                                var key = rdr.Element(GetResponderRecName(rdr.Element("RESPONDERTABLE").Attribute("Value").Value)).Element("RESPONDERUNIQUE").Attribute("Value").Value;
                                                if (responderList.TryGetValue(key, out responderX) && "" == responderX.Guid)
                                                {
                                                    rdr.Element(GetResponderRecName(rdr.Element("RESPONDERTABLE").Attribute("Value").Value)).Element("DATAXML").Value = string.Empty;
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }

                        // The call number for the link record comes from DataArea's CurInfoRec
                        // EventNumber, or from FireInfoRec's when that element is missing or its
                        // value is empty.
                        XElement curEventNumber = docCurrent.Root.Element("DataArea").Element("CurInfoRec").Element("EventNumber");
                        callNumber = curEventNumber != null ? curEventNumber.Attribute("Value").Value : string.Empty;
                        if (string.IsNullOrEmpty((callNumber)))
                        {
                            callNumber = docCurrent.Root.Element("DataArea").Element("FireInfoRec").Element("EventNumber").Attribute("Value").Value;
                        }

                        // messagetype goes into the createdID slot, and the current local date and
                        // time are passed as MM/dd/yyyy and HH:mm strings. The returned GUID is
                        // not used here.
                        UpdateCadExLink(callNumber, messagetype, DateTime.Now.ToString("MM/dd/yyyy"), DateTime.Now.ToString("HH:mm"), string.Empty, string.Empty, dbHelper);

                        // The whole document is transformed, not just DataArea, so the rewritten
                        // ResponderList is included.
                        string transformedXML = GetTransformedXML(docCurrent.ToString());
                        if (!string.IsNullOrEmpty(transformedXML))
                        {
                            transformedXML = transformedXML.Substring(2);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                XDocument docPacket = XDocument.Parse(transformedXML);
                                transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docPacket, transactionID, messagetype, string.Empty, fromserver, toID, fromID, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false);
                                if (!string.IsNullOrEmpty(transformedXML))
                                {
                                    SendPacket = transformedXML;
                                }
                            }
                        }
                    }
                );
                try
                {
                    tsTransformCall.Wait();
                }
                catch (AggregateException aex)
                {
                    foreach (Exception ex in aex.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformCall", "AggregateException", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Exception", ex.Message);
            }
            finally
            {
                if (dbHelper != null) { dbHelper.Dispose(); dbHelper = null; }

                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}", "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Exiting method");
            }
        }

        /// <summary>
        /// Loads the template from PageTemplates under the application base directory with script
        /// support enabled, transforms queryResponse into a memory stream, and returns the result
        /// as text. Any failure, such as a missing template or malformed input, is logged and
        /// returns an empty string, which every caller treats as nothing to send.
        /// </summary>
        private string GetTransformedXML(string queryResponse)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    ConformanceLevel = ConformanceLevel.Document,
                    IgnoreWhitespace = true,
                    IgnoreComments = true
                };

                XmlReader srcTree = XmlReader.Create(new StringReader(queryResponse), settings);

                // Moves the reader onto the first node before it is handed to Transform.
                srcTree.Read();

                MemoryStream _MemStream = new MemoryStream();

                xsltSettings.EnableScript = true;
                xsltTransform.Load(AppDomain.CurrentDomain.BaseDirectory + "\\PageTemplates\\MelmeDorPageTemplate.xslt", xsltSettings, new XmlUrlResolver());
                xsltTransform.Transform(srcTree, null, _MemStream);
                //Reset MemoryStream position
                _MemStream.Position = 1;
                // Reading starts at byte 1 and the reader does not look for a byte order mark;
                // callers then remove the first two characters of the returned text.
                StreamReader SReader = new StreamReader(_MemStream, new UTF8Encoding(), false);
                //Return Transformed XML 
                return SReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "GetTransformedXML", "Exception", ex.Message);
                return (string.Empty);
            }
        }

        /// <summary>
        /// "1" maps to CurInfoRec and "2" to FireInfoRec; any other value is returned as it is and
        /// used directly as an element name.
        /// </summary>
        private static string GetResponderRecName(string responderTable)
        {
            switch (responderTable)
            {
                case "1":
                    return "CurInfoRec";
                case "2":
                    return "FireInfoRec";
                default:
                    return responderTable;
            }
        }

        /// <summary>
        /// Continues from the LastTransactionID setting when it is present, increments it, writes
        /// the new number back, and appends the "-TT-XW" suffix. A stored 41 saves 42 and returns
        /// "42-TT-XW"; with the setting empty, a new instance starts from its in-memory counter and
        /// returns "1-TT-XW".
        /// </summary>
        private string GetNextTransID()
        {
            string nextTransID = string.Empty;
            try
            {
                if (AppConfigIO.GetXMLSetting("LastTransactionID") != string.Empty)
                {
                    // A non-numeric setting throws here before nextTransID is assigned, so the
                    // method logs the error and returns an empty string.
                    _currentTransID = Convert.ToInt32(AppConfigIO.GetXMLSetting("LastTransactionID"));
                }
                _currentTransID++;
                nextTransID = Convert.ToString(_currentTransID);
                // If saving throws, the number is returned without its suffix because the catch
                // skips the append.
                AppConfigIO.SetXMLSetting("LastTransactionID", nextTransID);
                nextTransID += "-TT-XW";
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "GetNextTransID", "Exception", ex.Message);
            }

            return nextTransID;
        }

        /// <summary>
        /// Reuses an existing link GUID for the call and creation fields, or creates a new one and
        /// saves it. On failure it logs the error and returns whatever GUID it had so far, which
        /// may be empty.
        /// </summary>
        private string UpdateCadExLink(string callNum, string createdID, string createdDate, string createdTime, string createdSec, string entityType, DBHelper dbHelper)
        {
            string linkGuid = string.Empty;
            try
            {
                linkGuid = dbHelper.GetCadExLinkGuid(callNum, createdID, createdDate, createdTime, createdSec, entityType);
                if (string.IsNullOrEmpty(linkGuid))
                {
                    // Format "B" wraps the 32 hex digits and their hyphens in braces.
                    linkGuid = Guid.NewGuid().ToString("B");
                    dbHelper.SaveCadExLnk(callNum, createdID, createdDate, createdTime, createdSec, entityType, linkGuid);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "TransformManager", "MethodName", "UpdateCadExLink", "Exception", ex.Message);
            }
            return linkGuid;
        }
        #endregion Methods
    }
}
