/*
 * Turns incoming CAD records (chat messages, query responses, responder status, call updates and
 * assignment updates) into outgoing packets and hands them out by raising PropertyChanged. Each
 * public DoTransform method parses its XML and often tags the root with a Title attribute. Some
 * also enrich it from the database. Each then runs it through one shared XSLT stylesheet in
 * GetTransformedXML, reparses the result and wraps it in a header from XMLHelper. The finished
 * packet is assigned to SendPacket, SendClosedCallSubmissionPacket or SendAssignUpdatePacket,
 * whose setters raise the change event that subscribers read. Work runs on a Task that the method
 * waits on, so each call is synchronous, and failures are logged to the trace source instead of
 * reaching the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Linq;
using System.Diagnostics;
using System.Xml.XPath;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.MessageSerializer;
using QuaveVik.Zalvero.CadEx.Server.MessageSerializer;
using QuaveVik.Zalvero.Common.DataAccess;
using DBHelper = QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.DBHelper;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    public class TransformManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised for each of the three packet properties; the property name tells subscribers
        /// which packet is ready to read.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot leave a null to invoke. Handlers run on the thread
            // that sets the property, which for the DoTransform methods is the worker task's
            // thread, and they finish before that method's Wait returns.
            PropertyChangedEventHandler e = PropertyChanged;
            if (e != null)
            {
                e(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Member variables
        private string sendPacket;
        /// <summary>
        /// Holds two entries: the submission id and the transformed closed call packet as
        /// unformatted XML.
        /// </summary>
        private String[] sendClosedCallSubmissionPacket;
        /// <summary>
        /// Holds two entries: the submission id and the assignment packet with its header.
        /// </summary>
        private String[] sendAssignUpdatePacket;
        private TraceSource _traceLogSource;
        private XsltSettings xsltSettings = new XsltSettings();
        /// <summary>
        /// Created with debugging enabled and shared by every transform; GetTransformedXML loads
        /// the stylesheet into it again on each call.
        /// </summary>
        private XslCompiledTransform xsltTransform = new XslCompiledTransform(true);
        private XMLHelper _xmlHelper;
        /// <summary>
        /// Working value of the transaction counter. GetNextTransID reloads it from the system
        /// settings whenever a stored value exists, so it only carries the count forward on its own
        /// when that setting is empty.
        /// </summary>
        private int _currentTransID;
        private string _cmnDataFolderPath = string.Empty;
        private string _mpsDataDirectory = string.Empty;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        private Api _modelApi;

        /// <summary>
        /// Holds the last single packet published by the chat, query, responder and call
        /// transforms.
        /// </summary>
        public String SendPacket
        {
            get { return sendPacket; }
            // Assigning raises PropertyChanged every time, even when the same text is set again,
            // so each publish reaches subscribers.
            set { sendPacket = value; OnPropertyChanged("SendPacket"); }
        }

        public String[] SendClosedCallSubmissionPacket
        {
            get { return sendClosedCallSubmissionPacket; }
            set { sendClosedCallSubmissionPacket = value; OnPropertyChanged("SendClosedCallSubmissionPacket"); }
        }

        public String[] SendAssignUpdatePacket
        {
            get { return sendAssignUpdatePacket; }
            set { sendAssignUpdatePacket = value; OnPropertyChanged("SendAssignUpdatePacket"); }
        }

        public TransformManager(QuaveVik.Zalvero.Common.QuasaLin quasaLin, Api modelApi)
        {
            // SourceLevels.All lets the Information entry and exit traces through as well as the
            // errors.
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            _modelApi = modelApi;
            _quasaLin = quasaLin;
            // Both disk paths are resolved once from quasaLin at construction and stay fixed for
            // the manager's life.
            _cmnDataFolderPath = quasaLin.Disk((int)QuaveVik.Zalvero.Common.Enumerations.EnvDiskSpec.enterprisecsf);
            _mpsDataDirectory = quasaLin.Disk((int)QuaveVik.Zalvero.Common.Enumerations.EnvDiskSpec.enterpriseemdb);
            _xmlHelper = new XMLHelper();
        }

        /// <summary>
        /// Publishes a chat message as a packet whose header carries the caller's routing fields.
        /// The root gets Title="ChatMessage" before the transform, and an empty transID is replaced
        /// by the next counter value. Parse or transform failures are logged and nothing is
        /// published.
        /// </summary>
        public void DoTransformChat(string chatMessage, string transID, string queryType, string queueName,
                                            string fromServer, string fromID, string toID,
                                            string operatorID, string wSID, string agency, string jurisdiction,
                                            string zone, string maxReplies, string timeStamp)
        {
            XDocument docCurrent = null;

            try
            {


                Task taskA = Task.Factory.StartNew(() =>
                {
                    if (string.IsNullOrEmpty(transID))
                    {
                        // Assigning the captured parameter inside the lambda changes the same
                        // variable that the header call below reads.
                        transID = GetNextTransID();
                    }

                    docCurrent = XDocument.Parse(chatMessage);
                    if (docCurrent != null)
                    {

                        docCurrent.Root.Add(new XAttribute("Title", "ChatMessage"));

                        string transformedXML = GetTransformedXML(docCurrent.ToString());
                        if (!string.IsNullOrEmpty(transformedXML))
                        {
                            // GetTransformedXML starts reading one byte into its output, and two
                            // more characters are dropped here before parsing. A one-character
                            // result makes Substring throw, which surfaces through Wait as an
                            // AggregateException and is logged.
                            transformedXML = transformedXML.Substring(2);
                            if (!String.IsNullOrEmpty(transformedXML))
                            {
                                XDocument docCurrentPacket = XDocument.Parse(transformedXML);
                                if (docCurrentPacket != null)
                                {
                                    // The true flag here and in the query header differs from the
                                    // responder, call and close headers, which pass false.
                                    transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docCurrentPacket, transID, queryType, queueName,
                                                                            fromServer, fromID, toID, operatorID, wSID, agency, jurisdiction,
                                                                            zone, maxReplies, timeStamp, true, _modelApi.Name, string.Empty, string.Empty);
                                    if (!string.IsNullOrEmpty(transformedXML))
                                    {
                                        // Setting the property is the publish step; an empty
                                        // header result publishes nothing.
                                        SendPacket = transformedXML;
                                    }
                                }
                            }
                        }
                    }
                });
                try
                {
                    // Wait blocks until the worker finishes, so the method returns only after the
                    // packet is published or the failure logged. Exceptions thrown inside the task
                    // arrive wrapped in an AggregateException.
                    taskA.Wait();
                }
                catch (AggregateException ae)
                {
                    // Flatten unwraps nested AggregateExceptions so each inner failure is logged
                    // as its own entry.
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "ClassName", "TransformManager", "MethodName", "DoTransformChat", "AggregateException", e.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "DoTransformChat", "Exception", ex.Message);
            }
            finally
            {
                // cleanup
                if (docCurrent != null)
                    docCurrent = null;
            }
        }

        /// <summary>
        /// Same flow as DoTransformChat, except that the query response goes to the transform
        /// unchanged, with no Title attribute, and district is passed into the last header slot.
        /// </summary>
        public void DoTransformQuery(string queryResponse, string transID, string queryType, string queueName,
                                        string fromServer, string fromID, string toID,
                                        string operatorID, string wSID, string agency, string jurisdiction,
                                        string zone, string maxReplies, string timeStamp, string district)
        {

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                        "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Entering method");

            try
            {
                Task taskA = Task.Factory.StartNew(() =>
                {
                    if (string.IsNullOrEmpty(transID))
                    {
                        transID = GetNextTransID();
                    }

                    string transformedXML = GetTransformedXML(queryResponse);

                    if (!string.IsNullOrEmpty(transformedXML))
                    {
                        transformedXML = transformedXML.Substring(2);
                        if (!String.IsNullOrEmpty(transformedXML))
                        {
                            XDocument docCurrent = XDocument.Parse(transformedXML);

                            transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docCurrent, transID, queryType, queueName,
                                                                    fromServer, fromID, toID,
                                                                    operatorID, wSID, agency, jurisdiction, zone,
                                                                    maxReplies, timeStamp, true, _modelApi.Name, string.Empty, district);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                SendPacket = transformedXML;
                            }
                        }
                    }
                });

                try
                {
                    taskA.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Exception", ex.Message);
            }

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                        "ClassName", "TransformManager", "MethodName", "DoTransformQuery", "Exiting method");
        }

        /// <summary>
        /// Builds a unit status packet from one responder record. It adds the responder's name from
        /// the database, works out which call the responder is on and that call's external id, and
        /// publishes through SendPacket. callNumber is used only when the record's own ONCALLNUM is
        /// empty and the unit is not in status P or 4. isResponderReSync renames the output's
        /// MessageType.
        /// </summary>
        public void DoTransformResponder(string callNumber, string responderData, bool isResponderReSync = false)
        {

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                    "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Entering method");
            // Created outside the task and disposed in finally only after Wait returns, because
            // the task body uses it for name, agency and link lookups.
            DBHelper dbHelper = new DBHelper(_quasaLin);
            try
            {

                Task taskA = Task.Factory.StartNew(() =>
                {
                    string fullName = string.Empty;
                    string firstName = string.Empty;
                    string middleName = string.Empty;
                    string lastName = string.Empty;
                    string responderCode = string.Empty;
                    string transID = string.Empty;
                    string fromServer = string.Empty;
                    string operatorID = string.Empty;
                    string responderCallNumber = string.Empty;
                    string toID = string.Empty;
                    string headerOperatorID = string.Empty;
                    string jurisdiction = string.Empty;
                    string zone = string.Empty;

                    XDocument docCurrent = XDocument.Parse(responderData);
                    // Each Element(...).Attribute("Value").Value chain below throws when the
                    // element or attribute is absent; the task then ends, the error is logged and
                    // nothing is published.
                    docCurrent.Root.Add(new XAttribute("Title", "UnitStatusUpdate"));

                    //Get responder name
                    responderCode = docCurrent.Root.Element("RESPONDERCODE").Attribute("Value").Value;
                    if (!string.IsNullOrEmpty(responderCode))
                    {
                        fullName = dbHelper.GetPersonName(responderCode);
                    }
                    if (!string.IsNullOrEmpty(fullName))
                    {
                        // The stored name is split on single spaces as last, first, middle. "LAST
                        // FIRST MIDDLE" gives FIRSTNAME FIRST, MIDDLENAME MIDDLE and LASTNAME
                        // LAST. A name with no middle part gets an empty MIDDLENAME instead of
                        // throwing and ending the task unpublished. Any part after the third is
                        // ignored.
                        char[] delim = { ' ' };
                        string[] partialResObj = fullName.Split(delim);
                        // A one-word name has no index 1, so this throws and the task ends
                        // unpublished. Two spaces in a row yield an empty part: "SMITH  JOHN"
                        // gives an empty first name and JOHN as the middle name.
                        firstName = partialResObj[1];
                        lastName = partialResObj[0];
                        middleName = partialResObj.Length > 2 ? partialResObj[2] : string.Empty;
                    }
                    // RESPONDERNAME is added even when no name was found, with all three parts
                    // empty.
                    docCurrent.Root.Add(new XElement("RESPONDERNAME"));
                    docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("FIRSTNAME", new XAttribute("Value", firstName)));
                    docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("MIDDLENAME", new XAttribute("Value", middleName)));
                    docCurrent.Root.Element("RESPONDERNAME").Add(new XElement("LASTNAME", new XAttribute("Value", lastName)));

                    // Every responder packet gets a fresh transaction id, the local machine name
                    // as sender and the fixed operator value "UPDATE".
                    transID = GetNextTransID();
                    fromServer = System.Environment.MachineName;
                    operatorID = "UPDATE";

                    responderCallNumber = docCurrent.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value;
                    // An empty ONCALLNUM means the record names no call, so the call is decided
                    // from the unit's current status in the table the record belongs to.
                    if (string.IsNullOrEmpty(responderCallNumber))
                    {
                        string responderTable = docCurrent.Root.Element("RESPONDERTABLE").Attribute("Value").Value;
                        string currentUnitStatus = string.Empty;
                        // RESPONDERTABLE "1" reads CurInfoRec and "2" reads FireInfoRec. Any other
                        // value leaves status, jurisdiction and zone empty, which falls to the
                        // else branch and uses callNumber. Jurisdiction and zone are filled only
                        // on this path, so a record that already names a call sends them empty.
                        switch (responderTable)
                        {
                            case "1":
                                currentUnitStatus = docCurrent.Root.Element("CurInfoRec").Element("CURRENTUNITSTATUS").Attribute("Value").Value;
                                jurisdiction = docCurrent.Root.Element("CurInfoRec").Element("JURISDICTION").Attribute("Value").Value;
                                zone = docCurrent.Root.Element("CurInfoRec").Element("ZONE").Attribute("Value").Value;
                                break;

                            case "2":
                                currentUnitStatus = docCurrent.Root.Element("FireInfoRec").Element("CURRENTUNITSTATUS").Attribute("Value").Value;
                                jurisdiction = docCurrent.Root.Element("FireInfoRec").Element("JURISDICTION").Attribute("Value").Value;
                                zone = docCurrent.Root.Element("FireInfoRec").Element("ZONE").Attribute("Value").Value;
                                break;
                        }

                        // Status P or 4 gives no call, so toID stays empty below. Any other
                        // status, for example "2", takes the callNumber passed in.
                        if (currentUnitStatus == "P" || currentUnitStatus == "4")
                        {
                            responderCallNumber = string.Empty;
                        }
                        else
                        {
                            responderCallNumber = callNumber;
                        }
                    }

                    // Resolves the recipient: first the external id mapped to the call for this
                    // API, then the agency lookup. Table values other than "1" and "2" leave toID
                    // empty.
                    switch (docCurrent.Root.Element("RESPONDERTABLE").Attribute("Value").Value)
                    {
                        case "1":
                            if (responderCallNumber != string.Empty)
                            {
                                DataAccessHelper dataAccessHelper = new DataAccessHelper(_quasaLin);
                                // GetExternalID is keyed by the call number and the model API
                                // name; when it returns nothing, the agency fallback below is
                                // tried.
                                string callNumberExternalID = dataAccessHelper.GetExternalID(responderCallNumber, _modelApi.Name);
                                if (string.IsNullOrEmpty(callNumberExternalID))
                                {
                                    // The fallback key is the record's own ONCALLNUM. When that
                                    // was empty and callNumber was used above, the key passed here
                                    // is the empty string.
                                    String agencyInformation = dbHelper.GetExternalAgencyID(docCurrent.Root.Element("CurInfoRec").Element("ONCALLNUM").Attribute("Value").Value);
                                    if (!string.IsNullOrEmpty(agencyInformation) && agencyInformation.Contains("@"))
                                    {
                                        string[] agencyInformationArray = agencyInformation.Split('@');
                                        // GetUpperBound(0) == 1 means exactly two parts: "AGY@X7"
                                        // yields "X7", while "A@B@C" has three parts and leaves
                                        // the id empty.
                                        if (agencyInformationArray.GetUpperBound(0) == 1)
                                        {
                                            callNumberExternalID = agencyInformationArray[1];
                                        }
                                    }
                                }
                                toID = callNumberExternalID;
                            }
                            else
                            {
                                toID = string.Empty;
                            }
                            break;

                        case "2":
                            if (responderCallNumber != string.Empty)
                            {
                                DataAccessHelper dataAccessHelper = new DataAccessHelper(_quasaLin);
                                string callNumberExternalID = dataAccessHelper.GetExternalID(responderCallNumber, _modelApi.Name);
                                if (string.IsNullOrEmpty(callNumberExternalID))
                                {
                                    String agencyInformation = dbHelper.GetExternalAgencyID(docCurrent.Root.Element("FireInfoRec").Element("ONCALLNUM").Attribute("Value").Value);
                                    if (!string.IsNullOrEmpty(agencyInformation) && agencyInformation.Contains("@"))
                                    {
                                        string[] agencyInformationArray = agencyInformation.Split('@');
                                        if (agencyInformationArray.GetUpperBound(0) == 1)
                                        {
                                            callNumberExternalID = agencyInformationArray[1];
                                        }
                                    }
                                }
                                toID = callNumberExternalID;
                            }
                            else
                            {
                                toID = string.Empty;
                            }
                            break;
                    }

                    string transformedXML = GetTransformedXML(docCurrent.ToString());
                    if (!string.IsNullOrEmpty(transformedXML))
                    {
                        transformedXML = transformedXML.Substring(2);
                        if (!String.IsNullOrEmpty(transformedXML))
                        {
                            XDocument docCurrentPacket = XDocument.Parse(transformedXML);
                            // A resync only renames MessageType; a packet without that element
                            // goes out unchanged.
                            if(isResponderReSync == true && docCurrentPacket.Root.Element("MessageType") != null)
                            {
                                docCurrentPacket.Root.Element("MessageType").Value = "ResponderReSyncUpdate";
                            }
                            // operatorID ("UPDATE") goes in the query-type slot, and the
                            // responder's call goes by the link id its call packets carry
                            // (DoTransformCall), which the partner keeps for its copy of the call.
                            // The external call id is the recipient, and the operator slot stays empty.
                            transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docCurrentPacket, transID, operatorID, string.Empty,
                                                                    fromServer, dbHelper.GetCallLinkGuid(responderCallNumber, _modelApi.Name), toID,
                                                                    headerOperatorID, string.Empty, string.Empty, jurisdiction, zone,
                                                                    string.Empty, string.Empty, false, _modelApi.Name, string.Empty, string.Empty);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                SendPacket = transformedXML;
                            }
                        }
                    }
                });
                try
                {
                    taskA.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Exception", ex.Message);
            }
            finally
            {
                // Disposal waits until here because the task has finished by the time Wait returns
                // or throws.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                    dbHelper = null;
                }
                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                        "ClassName", "TransformManager", "MethodName", "DoTransformResponder", "Exiting method");
            }
        }

        /// <summary>
        /// Transforms an XML packet using the MDB derived data in the current call packet and the responder list.
        /// </summary>
        public void DoTransformCall(string currentCallData, ConcurrentDictionary<string, SerMDBResponder> responderList, string submissionID = "", bool isCallReSync = false)
        {
            // Builds the call packet, rewrites every listed responder inside it and publishes
            // either a normal update or, when a responder shows status P or 4, a CLOSE packet
            // followed by the submission pair.
            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                        "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Entering method");
            XDocument docCurrent = null;
            // Shared with the task for person names and link GUIDs, and disposed only after Wait
            // returns.
            DBHelper dbHelper = new DBHelper(_quasaLin);
            try
            {

                Task taskA = Task.Factory.StartNew(() =>
                {
                    //Retrieve the new Xml Packet from the event message
                    String fromServer = string.Empty;
                    String transID = string.Empty;
                    string callNumExternalID = string.Empty;
                    string operatorID = string.Empty;
                    string workStation = string.Empty;
                    string groupID = string.Empty;
                    string jurisdiction = string.Empty;
                    string zone = string.Empty;

                    // Every call packet gets a fresh transaction id and starts as UPDATE; only a
                    // non-resync record whose RecType matches the create constant becomes CREATE.
                    transID = GetNextTransID();
                    fromServer = System.Environment.MachineName;
                    operatorID = Constants.MPSWireMessageType.UPDATE;

                    docCurrent = XDocument.Parse(currentCallData);
                    // The link lookup that follows ties the call number and its creation id, date,
                    // time and seconds to one stored GUID, so each update of the same call carries
                    // the same external id.
                    docCurrent.Root.Add(new XAttribute("Title", "CallSyncUpdate"));

                    callNumExternalID = UpdateCadExLink(docCurrent.Root.Element("CallInfoRec").Element("CALLNUM").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDID").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDDATE").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDTIME").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDSEC").Attribute("Value").Value, EntityType.Call, dbHelper, _modelApi.Name);

                    //Determine if the Rectype is "C" or "E"
                    if(isCallReSync == false)
                    {
                        // A resync keeps UPDATE even for a create record.
                        if (docCurrent.Root.Element("RecType").Attribute("Value").Value == Constants.CallInfoRecTypeCreate)
                        {
                            //If the Rectype is "C" the packet is sent to the CAD as a create message
                            operatorID = Constants.MPSWireMessageType.CREATE;
                        }   
                    }
                    
                    //Iterate throught the responder list
                    XElement xResponders = new XElement("RESPONSDERS");
                    // Only responders keyed in responderList are rewritten. Records whose
                    // COMMONCADKEY is not a key there keep their RESPONDERCODE and ONCALLNUM.
                    foreach (string currResponder in responderList.Keys)
                    {
                        IEnumerable<XElement> results;
                        // responder is a deferred query, run again on every Count, First, Any and
                        // Elements below. It keeps matching after the replacements because
                        // COMMONCADKEY is left in place. When several records share a key, only
                        // the first has its code and call number replaced.
                        var responder = from r in docCurrent.Descendants("RESPONDER_REC") where r.Element("COMMONCADKEY").Attribute("Value").Value == currResponder select r;
                        if (responder.Count() > 0)
                        {
                            //If this is in the list then update the packet with the rest of the metadata
                            //Update and replace the Responder User name
                            string fullName = dbHelper.GetPersonName(responderList[currResponder].RESPONDERID);
                            string firstName = string.Empty;
                            string middleName = string.Empty;
                            string lastName = string.Empty;
                            if (!string.IsNullOrEmpty(fullName))
                            {
                                // Same split as the responder path: part 0 is the last name, part
                                // 1 the first and part 2 the middle. A name with no middle part
                                // gets an empty middle name instead of ending the task unpublished.
                                char[] delim = { ' ' };
                                string[] partialResObj = fullName.Split(delim);
                                // A one-word name has no index 1 and throws, ending the task
                                // unpublished.
                                firstName = partialResObj[1];
                                lastName = partialResObj[0];
                                middleName = partialResObj.Length > 2 ? partialResObj[2] : string.Empty;
                            }
                            XElement xResponderName = new XElement("RESPONDERNAME");
                            xResponderName.Add(new XElement("FIRSTNAME", new XAttribute("Value", firstName)));
                            xResponderName.Add(new XElement("MIDDLENAME", new XAttribute("Value", middleName)));
                            xResponderName.Add(new XElement("LASTNAME", new XAttribute("Value", lastName)));
                            // RESPONDERCODE is swapped for the name block; a matched record
                            // without RESPONDERCODE makes this throw.
                            responder.First().Element("RESPONDERCODE").ReplaceWith(xResponderName);

                            // The next lookup uses the same call creation fields under
                            // EntityType.Responder. Its arguments do not depend on the responder,
                            // so each match yields the same value. It is stored in
                            // callNumExternalID, so when any responder matches, the headers below
                            // carry this responder-type link instead of the call-type one.
                            XElement xCallNum = new XElement("CALLNUM");
                            callNumExternalID = UpdateCadExLink(docCurrent.Root.Element("CallInfoRec").Element("CALLNUM").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDID").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDDATE").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDTIME").Attribute("Value").Value,
                                        docCurrent.Root.Element("CallInfoRec").Element("CREATEDSEC").Attribute("Value").Value, EntityType.Responder, dbHelper, _modelApi.Name);

                            // The new CALLNUM element replaces ONCALLNUM, so the transformed
                            // record carries the external id instead of the local call number.
                            xCallNum.Add(new XAttribute("Value", callNumExternalID));
                            responder.First().Element("ONCALLNUM").ReplaceWith(xCallNum);

                            //get the new xml here
                            if (docCurrent.Root.Element("RecType").Attribute("Value").Value == Constants.RecordTypeChange &&
                                responder.Any(r => r.Element("COMMONCADKEY").Attribute("Value").Value == responderList[currResponder].RESPONDERID))
                            {
                                // For a change record whose matched COMMONCADKEY equals the list
                                // entry's RESPONDERID, only the status change children are walked;
                                // otherwise every child of the matched records is.
                                results = responder.Elements("CURRENT_STATUS_CHANGE_REC");
                            }
                            else
                            {
                                results = responder.Elements();
                            }
                            //Iterate through the transactions in the transaction log for this responder
                            string currentstatus = string.Empty;
                            string currentStatusDateTime = string.Empty;
                            // Each pass appends one HISTORY_CHANGE_REC to the root, copied from
                            // the first CURRENT_STATUS_CHANGE_REC among the matches. For example,
                            // three children in results give three identical history records. If
                            // results has items but no CURRENT_STATUS_CHANGE_REC exists, First()
                            // throws and the task ends unpublished.
                            foreach (XElement xValue in results)
                            {
                                currentstatus = responder.Elements("CURRENT_STATUS_CHANGE_REC").Attributes("Value").First().Value;
                                currentStatusDateTime = responder.Elements("CURRENT_STATUS_CHANGE_REC").First().Value;
                                docCurrent.Root.Add(new XElement("HISTORY_CHANGE_REC", new XAttribute("Value", currentstatus),
                                                        new XElement("CHANGEDATETIME", new XAttribute("Value", currentStatusDateTime))));
                            }
                        }
                    }

                    // To prevent null values in the mpsDispatch comparision it is needed to remove unused nodes
                    foreach (XElement node in docCurrent.Root.Element("CallInfoRec").DescendantsAndSelf())
                    {
                        // Setting Value clears an element's child nodes. A CallInfoRec element
                        // whose Value attribute is empty therefore loses any nested content before
                        // the transform, while the attribute itself stays.
                        if(node.Attribute("Value") != null && string.IsNullOrEmpty(node.Attribute("Value").Value))
                        {
                            node.Value = string.Empty;
                        }
                    }
                    
                    string transformedXML = GetTransformedXML(docCurrent.ToString());
                    if (!string.IsNullOrEmpty(transformedXML))
                    {
                        // Same trim as the other transforms: with the skipped first byte, three
                        // leading characters of the stylesheet output are discarded in all.
                        transformedXML = transformedXML.Substring(2);
                        if (!String.IsNullOrEmpty(transformedXML))
                        {
                            XDocument docCurrentPacket = XDocument.Parse(transformedXML);

                            //Check to see if its a resync to remove the elements that causes call replication issue
                            if (isCallReSync == true && docCurrentPacket.Root.Element("MessageType") != null)
                            {
                                // Each Remove assumes its element exists; if any of the six is
                                // missing, the call throws and the resync packet is not published.
                                docCurrentPacket.Root.Element("MessageType").Value = Constants.CallSyncReSyncMessageType;
                                docCurrentPacket.Root.Element("LASTUPDATEDID").Remove();
                                docCurrentPacket.Root.Element("LASTUPDATEDDATE").Remove();
                                docCurrentPacket.Root.Element("LASTUPDATEDTIME").Remove();
                                docCurrentPacket.Root.Element("STATUSID").Remove();
                                docCurrentPacket.Root.Element("STATUSDATE").Remove();
                                docCurrentPacket.Root.Element("STATUSTIME").Remove();
                            }
                            
                            // Collects the CUR_STATUS elements under every responder in the
                            // transformed packet into one flat sequence.
                            var status = docCurrentPacket.Descendants("RESPONDER_REC").Select(element => element.Descendants("CUR_STATUS")).SelectMany(i => i);

                            // If any responder in the transformed packet has status P or 4 and
                            // this is not a resync, the call is treated as closed. The packet, its
                            // header saying CLOSE, is published first, and only then
                            // is the stored submission looked up. If that lookup fails, the packet
                            // has already gone out but the submission pair is never published.
                            if (!isCallReSync && status.Any(s => s.Attribute("Value").Value == "P" || s.Attribute("Value").Value == "4"))
                            {
                                // Close the call.
                                SendPacket = _xmlHelper.BuildHeaderFromCadPacket(docCurrentPacket, transID, "CLOSE", string.Empty, fromServer, callNumExternalID, groupID,
                                                                        operatorID, workStation, string.Empty, jurisdiction, zone, string.Empty, string.Empty, false, _modelApi.Name, submissionID, string.Empty);
                                // submissionID is parsed back into the GUID key of
                                // ClosedCallSubmissions, which keeps the close packet under it,
                                // so closing a call this way needs a submission id.
                                GuidComb guid = new GuidComb();
                                guid.ConvertFromString(submissionID);
                                Guid callGuid = guid.Guid;
                                // The entry is written under the parsed key, replacing any earlier
                                // one for that key, and read straight back to build the published
                                // pair.
                                _modelApi.ClosedCallSubmissions[callGuid] = new ClosedCallSubmission { TransformedMessage = docCurrentPacket };

                                ClosedCallSubmission closedCallSubmission = _modelApi.ClosedCallSubmissions[callGuid];

                                string[] submissions = new string[2];
                                submissions[0] = submissionID;
                                // DisableFormatting serializes the packet with no indentation or
                                // line breaks.
                                submissions[1] = closedCallSubmission.TransformedMessage.ToString(SaveOptions.DisableFormatting);
                                // Subscribers see two notifications for one closing call: the
                                // CLOSE packet on SendPacket, then this pair.
                                SendClosedCallSubmissionPacket = submissions;
                            }
                            else
                            {
                                // The non-closing header uses operatorID (UPDATE or CREATE) as
                                // both the query type and the operator, with callNumExternalID as
                                // the sender id.
                                transformedXML = _xmlHelper.BuildHeaderFromCadPacket(docCurrentPacket, transID, operatorID, string.Empty,
                                                                        fromServer, callNumExternalID, groupID,
                                                                        operatorID, workStation, string.Empty, jurisdiction, zone,
                                                                        string.Empty, string.Empty, false, _modelApi.Name, submissionID, string.Empty);
                                if (!string.IsNullOrEmpty(transformedXML))
                                {
                                    SendPacket = transformedXML;
                                }
                            }
                        }
                    }
                });

                try
                {
                    taskA.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "ClassName", "TransformManager", "MethodName", "DoTransformCall", "AggregateException", e.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Exception", ex.Message);
            }
            finally
            {
                // cleanup
                if (dbHelper != null)
                {
                    // Disposed only after Wait, since the task uses the helper until it ends.
                    dbHelper.Dispose();
                    dbHelper = null;
                }

                _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                "ClassName", "TransformManager", "MethodName", "DoTransformCall", "Exiting method");

            }
        }

        /// <summary>
        /// Turns an assignment record into a packet and publishes it, paired with its submission
        /// id, through SendAssignUpdatePacket. A record type of "A" or "H", in any letter case,
        /// sets the root Title; any other value adds none, and the record still goes through the
        /// transform.
        /// </summary>
        public void DoTransformAssignUpdate(string assignData, string assignUnassign, string assignType,
                                            string assignDate, string assignDutyTime, string assignRecType, string submissionID = "", string shiftCode = "")
        {

            _traceLogSource.TraceEvent(TraceEventType.Information, 3, "{0}:{1}  {2}:{3}  {4}",
                                        "ClassName", "TransformManager", "MethodName", "DoTransformAssignUpdate", "Entering method");
            try
            {
                Task taskA = Task.Factory.StartNew(() =>
                {
                    //Act on the new Xml Packet from the event message
                    XDocument docCurrent = XDocument.Parse(assignData);
                    // ToUpper makes the match case-insensitive; a null assignRecType throws here
                    // and is logged.
                    switch (assignRecType.ToUpper())
                    {
                        case "A":
                            docCurrent.Root.Add(new XAttribute("Title", "AssignUpdate"));
                            break;
                        case "H":
                            docCurrent.Root.Add(new XAttribute("Title", "HistoryUpdate"));
                            break;
                    }

                    String transID = GetNextTransID();
                    String operatorID = "UPDATE";
                    String fromServer = System.Environment.MachineName;

                    String transformedXML = GetTransformedXML(docCurrent.ToString());
                    if (!string.IsNullOrEmpty(transformedXML))
                    {
                        transformedXML = transformedXML.Substring(2);
                        if (!String.IsNullOrEmpty(transformedXML))
                        {
                            XDocument docCurrentPacket = XDocument.Parse(transformedXML);
                            // This header comes from BuildAssignHeaderFromAssignPacket and takes
                            // the trimmed assignment fields; Trim throws on a null argument, which
                            // is caught and logged.
                            transformedXML = _xmlHelper.BuildAssignHeaderFromAssignPacket(docCurrentPacket, transID, operatorID,
                                                                            fromServer, string.Empty, assignUnassign.Trim(), assignType.Trim(),
                                                                            assignDate.Trim(), assignDutyTime.Trim(), string.Empty, _modelApi.Name, submissionID, assignRecType.Trim(), shiftCode);
                            if (!string.IsNullOrEmpty(transformedXML))
                            {
                                // The array order is fixed: submission id first, packet text
                                // second.
                                String[] assignItem = { submissionID, transformedXML };
                                SendAssignUpdatePacket = assignItem;
                            }
                        }
                    }
                });
                try
                {
                    taskA.Wait();
                }
                catch (AggregateException ae)
                {
                    foreach (Exception e in ae.Flatten().InnerExceptions)
                    {
                        _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                        "ClassName", "TransformManager", "MethodName", "DoTransformAssignUpdate", "AggregateException", e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "DoTransformAssignUpdate", "Exception", ex.Message);
            }
        }

        /// <summary>
        /// Runs the given XML through PageTemplates\Cad2CadPageTemplate.xslt under the application
        /// base directory and returns the output as text. Any failure is logged and returns an
        /// empty string, which callers treat as nothing to publish.
        /// </summary>
        private String GetTransformedXML(String queryResponse)
        {
            try
            {
                // CONVERT to Document type Reader
                XmlReaderSettings settings = new XmlReaderSettings
                {
                    ConformanceLevel = System.Xml.ConformanceLevel.Document,
                    IgnoreWhitespace = true,
                    IgnoreComments = true
                };

                // The input must be one well-formed document; whitespace and comments are skipped
                // while reading.
                XmlReader xmlReaderResponse = XmlReader.Create(new StringReader(queryResponse), settings);

                // The reader is moved onto its first node before it is handed to the transform.
                xmlReaderResponse.Read();

                MemoryStream transformedStream = new MemoryStream();

                // Embedded scripts are allowed to run. The stylesheet is loaded from disk into the
                // shared transform on every call, so an edited file takes effect on the next
                // transform.
                xsltSettings.EnableScript = true;

                //  Load the stylesheet.
                xsltTransform.Load(AppDomain.CurrentDomain.BaseDirectory + "\\PageTemplates\\Cad2CadPageTemplate.xslt", xsltSettings, new XmlUrlResolver());

                // Execute the transform and write the results to the memory stream.
                xsltTransform.Transform(xmlReaderResponse, null, transformedStream);

                //  Reset the stream prior to reading it back in.
                transformedStream.Position = 1;

                // Position was set to 1, so reading skips the first byte of the output. The
                // callers then drop two more characters before parsing.
                return new StreamReader(transformedStream, new UTF8Encoding(), false).ReadToEnd();

            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "GetTransformedXML", "Exception", ex.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the next transaction id as the counter value plus "-TT-XW" and writes the bare
        /// number back to the system settings. A stored "41" becomes "42" in the settings and
        /// "42-TT-XW" is returned. When the setting is empty the in-memory counter continues; a
        /// non-numeric setting makes Convert throw, and an empty string is returned.
        /// </summary>
        private string GetNextTransID()
        {
            String formattedTransID = string.Empty;
            try
            {
                if (!String.IsNullOrEmpty(_modelApi.SystemSettings.LastTransactionID.Value))
                {
                    _currentTransID = Convert.ToInt32(_modelApi.SystemSettings.LastTransactionID.Value);
                }
                _currentTransID++;
                formattedTransID = Convert.ToString(_currentTransID);
                // The setting keeps only the number, without the suffix, so the next call can
                // parse it.
                _modelApi.SystemSettings.LastTransactionID.Value = formattedTransID;
                formattedTransID = formattedTransID + "-TT-XW";
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "GetNextTransID", "Exception", ex.Message);
            }
            return formattedTransID;
        }

        /// <summary>
        /// Returns the stored link GUID for the call key, entity type and API, creating and saving
        /// one when none exists. New GUIDs use the "B" format, hyphenated hex digits inside braces.
        /// On a database error it logs and returns whatever was set: empty if the lookup failed, or
        /// the new GUID if only the save failed.
        /// </summary>
        private string UpdateCadExLink(string callNum, string createdID, string createdDate, string createdTime, string createdSec, EntityType entityType, DBHelper dbHelper, string api = "", string referenceGuid = "")
        {
            string externalGuid = string.Empty;
            try
            {
                externalGuid = dbHelper.GetCadExLinkGuid(callNum, createdID, createdDate, createdTime, createdSec, entityType, api);
                if (string.IsNullOrEmpty(externalGuid))
                {
                    externalGuid = Guid.NewGuid().ToString("B");
                    dbHelper.SaveCadExLnk(callNum, createdID, createdDate, createdTime, createdSec, entityType, externalGuid, api, referenceGuid);
                }
            }
            catch (Exception ex)
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                "ClassName", "TransformManager", "MethodName", "UpdateCadExLink", "Exception", ex.Message);
            }
            return externalGuid;
        }
    }
}
