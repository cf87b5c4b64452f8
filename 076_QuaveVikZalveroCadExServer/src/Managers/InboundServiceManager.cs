/*
 * Turns packets received by a hosted Melmedor service into calls on the inbound CAD packet
 * manager. The owner builds the host with CreateMelmedorServiceHost and then starts it with
 * OpenMelmedorServiceHost. The host reports errors, trace text and received packets by raising
 * PropertyChanged, which OnHostPropertyChanged handles. For a received packet, the handler parses
 * the XML and compares the header TimeStamp with the current time. Packets older than the
 * configured number of minutes are dropped; the rest go to ProcessInboundTransaction, which reads
 * the message type from the header and calls the matching CadPacketManagerInbound method.
 * Exceptions are written to the error trace source rather than propagated to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Xml.Linq;

using QuaveVik.Zalvero.CadEx.MelmedorServiceHost;
using QuaveVik.Zalvero.CadEx.MelmedorServiceLibrary;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    /// <summary>
    /// Receives packets from the hosted Melmedor service and drops those whose header timestamp is
    /// older than the configured interval. The rest are routed by message type to the inbound
    /// packet manager.
    /// </summary>
    public class InboundServiceManager
    {
        /// <summary>
        /// Informational output. The debug-only messages in this class are gated by _isDebug, not
        /// by the source level, which is set to All.
        /// </summary>
        private TraceSource _inboundTraceLogSource;
        /// <summary>
        /// Receives every caught exception message and host Error value, whatever _isDebug is.
        /// </summary>
        private TraceSource _inboundErrorLogSource;
        /// <summary>
        /// Supplied by the constructor; ProcessInboundTransaction routes every recognized message
        /// type to one of its methods.
        /// </summary>
        private CadPacketManagerInbound _cadPacketManagerInbound;
        private XMLHelper _xmlHelper;

        /// <summary>
        /// Public so the owner can reach the host. CreateMelmedorServiceHost replaces it,
        /// CleanUpMelmedorServiceHost clears it, and OnHostPropertyChanged reads Error,
        /// InfoForTrace and ReceivedPacket from it.
        /// </summary>
        public MelmedorServiceHost<CadExchange> _melmedorServiceHost;

        /// <summary>
        /// Set from the IsDebugInbound setting. When true, whole packets, drop decisions and
        /// missing-timestamp notes are traced.
        /// </summary>
        private Boolean _isDebug = false;
        /// <summary>
        /// Age limit in minutes, since it is passed to AddMinutes. A packet is dropped when its
        /// header timestamp plus this value is earlier than the current time.
        /// </summary>
        private double _melmeDorOldCallTimeSpanInterval;

        XNamespace ccfs = "http://cad.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
        XNamespace ccfsRoot = "http://cad.example/CADInformationExchange/ClosedCallForService/Root/1.0";
        XNamespace em = "http://niem.gov/niem/domains/emergencyManagement/2.1";
        XNamespace j = "http://niem.gov/niem/domains/jxdm/4.1";
        XNamespace scr = "http://niem.gov/niem/domains/screening/2.1";
        XNamespace nc = "http://niem.gov/niem/niem-core/2.0";

        public InboundServiceManager(CadPacketManagerInbound cadPacketManagerInbound)
        {
            _inboundTraceLogSource = new TraceSource("InboundTraceLogSource", SourceLevels.All);
            _inboundErrorLogSource = new TraceSource("InboundErrorLogSource", SourceLevels.All);

            // Convert.ToBoolean needs text that reads as true or false. Other text throws here,
            // and the constructor does not catch it.
            if (Convert.ToBoolean(AppConfigIO.GetXMLSetting("IsDebugInbound")))
            {
                _isDebug = true;
            }

            // Parsed with the current culture. With a value of 0, any packet stamped before the
            // current whole second is dropped, because the comparison below works in whole
            // seconds.
            _melmeDorOldCallTimeSpanInterval = Convert.ToDouble(AppConfigIO.GetXMLSetting("MelmeDorOldCallTimeSpanInterval"));

            _cadPacketManagerInbound = cadPacketManagerInbound;

            // Shared by every call to ProcessInboundTransaction to read the message type, fields
            // and headers from packet text.
            _xmlHelper = new XMLHelper();
        }

        /// <summary>
        /// Replaces any existing host, so a second call still leaves one host with one
        /// PropertyChanged subscription. The host is not opened here; call OpenMelmedorServiceHost
        /// afterwards. Errors are logged, not thrown.
        /// </summary>
        public void CreateMelmedorServiceHost()        
        {
            try
            {
                // The previous host is torn down first, so its PropertyChanged subscription is
                // removed before the field is overwritten.
                if (_melmedorServiceHost != null)
                {
                    CleanUpMelmedorServiceHost(_melmedorServiceHost);
                }

                // Each new host gets a fresh CadExchange instance; nothing is carried over from
                // the host it replaces.
                _melmedorServiceHost = new MelmedorServiceHost<CadExchange>(new CadExchange());
                _melmedorServiceHost.PropertyChanged += new PropertyChangedEventHandler(OnHostPropertyChanged);
            }
            catch (Exception ex)
            {
                // Only the message is logged. If construction fails, the field stays null, and
                // OpenMelmedorServiceHost then does nothing.
                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Does nothing when the host field is null, which is the case before
        /// CreateMelmedorServiceHost runs or when it failed. Exceptions from Open are logged, not
        /// thrown.
        /// </summary>
        public void OpenMelmedorServiceHost()
        {
            try
            {
                if (_melmedorServiceHost != null)
                {
                    _melmedorServiceHost.Open();
                }
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Acts only when the argument is an MelmedorServiceHost&lt;CadExchange&gt;. It tears down the
        /// stored _melmedorServiceHost, not the argument, and clears the field so
        /// CreateMelmedorServiceHost can build a new one.
        /// </summary>
        public void CleanUpMelmedorServiceHost(Object serviceHost)
        {
            try
            {
                // The argument's type only gates the work. The teardown below acts on the stored
                // field, so passing any MelmedorServiceHost<CadExchange> clears the current host.
                if (serviceHost is MelmedorServiceHost<CadExchange> && _melmedorServiceHost != null)
                {
                    _melmedorServiceHost.Dispose();
                    // A new delegate for the same method and target compares equal to the one
                    // added in CreateMelmedorServiceHost, so this removes that subscription.
                    _melmedorServiceHost.PropertyChanged -= new PropertyChangedEventHandler(OnHostPropertyChanged);
                    _melmedorServiceHost.Abort();
                    if (_melmedorServiceHost != null)
                    {
                        // Clearing the field lets the next CreateMelmedorServiceHost skip cleanup.
                        // It also makes OpenMelmedorServiceHost a no-op until a new host exists.
                        _melmedorServiceHost = null;
                    }
                }        
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Reads the named property from the stored host, not from sender. A null
        /// _melmedorServiceHost therefore throws inside a case, and the outer catch logs it.
        /// </summary>
        private void OnHostPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "Error":
                        {
                            _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { _melmedorServiceHost.Error }); 
                            break;
                        }

                    case "InfoForTrace":
                        {
                            _inboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)InboundLogEventIds.PacketReceived, "{0}", new object[] { _melmedorServiceHost.InfoForTrace }); 
                            break;
                        }

                    case "ReceivedPacket":
                        {
                            XDocument doc = null;

                            try
                            {
                                // XDocument.Parse throws on malformed XML rather than returning
                                // null. Malformed packets therefore reach the inner catch and are
                                // logged with the parser's message.
                                doc = XDocument.Parse(_melmedorServiceHost.ReceivedPacket);

                                if (doc != null)
                                {
                                    // Element returns null for a missing child, so a missing
                                    // TimeStamp is detected here. If Header itself is missing, the
                                    // second Element call runs on null and throws, and the packet
                                    // is logged, not processed.
                                    if (!NodeIsNull(doc.Root.Element("Header").Element("TimeStamp")))
                                    {
                                        string timeStamp = string.Empty;
                                        timeStamp = doc.Root.Element("Header").Element("TimeStamp").Value;

                                        if (!string.IsNullOrEmpty(timeStamp))
                                        {
                                            // DateTime.Parse uses the current culture. Text
                                            // carrying a zone offset is converted to local time,
                                            // and unparseable text throws, which logs the packet
                                            // instead of processing it.
                                            DateTime receivedDateTime = DateTime.Parse(timeStamp);
                                            // Formatting the local time with the sortable "s"
                                            // pattern and parsing it back drops fractional
                                            // seconds. Both sides of the comparison below
                                            // therefore have no sub-second part unless the
                                            // received stamp has one.
                                            DateTime compareDateTime = DateTime.Parse(System.DateTime.Now.ToString("s"));

                                            // Example with an interval of 5: a stamp of 10:00:00
                                            // and a current time of 10:05:01 give 10:05:00 <
                                            // 10:05:01, so the packet is dropped. At exactly
                                            // 10:05:00 the test is false and the packet is
                                            // processed.
                                            if (receivedDateTime.AddMinutes(_melmeDorOldCallTimeSpanInterval) < compareDateTime)
                                            {                                                
                                                if (_isDebug)
                                                {
                                                    string traceMessage = string.Format("received datetime : {0} compare datetime : {1} dumping call : {2}", receivedDateTime.ToString(), compareDateTime.ToString(), _melmedorServiceHost.ReceivedPacket); 
                                                    _inboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)InboundLogEventIds.PacketReceived, "{0}", new object[] { traceMessage }); 
                                                }

                                                if (doc != null)
                                                {
                                                    doc = null;
                                                }

                                                // Leaves without calling ProcessInboundTransaction.
                                                // The finally block below still runs.
                                                return;
                                            }
                                            else
                                            {
                                                ProcessInboundTransaction(_melmedorServiceHost.ReceivedPacket);
                                            }
                                        }
                                        else
                                        {
                                            // An empty TimeStamp value is not treated as stale, so
                                            // the packet is processed.
                                            if (_isDebug)
                                            {
                                                _inboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)InboundLogEventIds.PacketReceived, "{0}", new object[] { "No timestamp value found in node" }); 
                                            }

                                            ProcessInboundTransaction(_melmedorServiceHost.ReceivedPacket);
                                        }
                                    }
                                    else
                                    {
                                        // A header without a TimeStamp element is likewise passed
                                        // on for processing rather than dropped.
                                        if (_isDebug)
                                        {
                                            _inboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)InboundLogEventIds.PacketReceived, "{0}", new object[] { "No timestamp node found in header" }); 
                                        }

                                        ProcessInboundTransaction(_melmedorServiceHost.ReceivedPacket);
                                    }
                                }
                                else
                                {
                                    _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { "Could not parse inbound xml" }); 
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Catches parse, timestamp and header-navigation failures for this
                                // packet. The outer handler does not see them.
                                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
                            }
                            finally
                            {
                                if (doc != null)
                                {
                                    doc = null;
                                }
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Covers the Error and InfoForTrace cases, including a null host field.
                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// The packet text is passed whole. XMLHelper re-reads it for the type, the fields and the
        /// headers, so each message is parsed several times.
        /// </summary>
        private void ProcessInboundTransaction(string transactionData)
        {
            try
            {
                if (_isDebug)
                {
                    _inboundTraceLogSource.TraceEvent(TraceEventType.Information, (int)InboundLogEventIds.PacketReceived, "{0}", new object[] { transactionData }); 
                }
                
                Dictionary<string, string> fields = null;
                Dictionary<string, string> headers = null;

                // A type that matches no case below, including null, falls through the switch, and
                // the packet is ignored without a log entry.
                string msgType = _xmlHelper.GetMessageTypeFromHeader(transactionData);
 
                switch (msgType)
                {
                    case "PremiseInvolvementQueryRequest":
                        {                            
                            fields = _xmlHelper.GetFieldsFromPremiseQuery(transactionData);
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            // The manager is called only when both dictionaries are non-null;
                            // otherwise the request is dropped without logging.
                            if (fields != null && headers != null)
                            { 
                                _cadPacketManagerInbound.QueryPremise(fields, headers);
                            }

                            break;
                        }
                    case "PersonInvolvementQueryRequest":
                        {
                            fields = _xmlHelper.GetFieldsFromPersonQuery(transactionData);
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (fields != null && headers != null)
                            {
                                _cadPacketManagerInbound.QueryPerson(fields, headers);
                            }

                            break;
                        }
                    case "VehicleInvolvementQueryRequest":
                        {
                            fields = _xmlHelper.GetFieldsFromVehicleQuery(transactionData);
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (fields != null && headers != null)
                            {
                                _cadPacketManagerInbound.QueryVehicle(fields, headers);
                            }

                            break;
                        }
                    case "CallForServiceQueryRequest":
                        {
                            fields = _xmlHelper.GetFieldsFromCallForServiceQuery(transactionData);
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (fields != null && headers != null)
                            {
                                _cadPacketManagerInbound.QueryCallForService(fields, headers);
                            }

                            break;
                        }
                    case "UnitStatusUpdate":
                        {
                            fields = _xmlHelper.GetFieldsFromUnitStatusUpdate(transactionData);
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (fields != null && headers != null)
                            {
                                _cadPacketManagerInbound.DoUnitStatusUpdate(fields, headers);
                            }

                            break;
                        }

                    case "ClosedCallForService":
                        {
                            // ClosedCallForService and Message hand the manager the raw XML with
                            // the headers instead of a field dictionary, so only the headers must
                            // be extracted here.
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (headers != null)
                            {
                                _cadPacketManagerInbound.DoClosedCallForServiceUpdate(transactionData, headers);
                            }

                            break;
                        }

                    case "Message":
                        {
                            headers = _xmlHelper.GetHeaderFromCadPacket(transactionData);

                            if (headers != null)
                            {
                                _cadPacketManagerInbound.DoSendMessage(transactionData, headers);
                            }

                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Failures from XMLHelper or from the manager's methods end up here and stop only
                // this packet.
                _inboundErrorLogSource.TraceEvent(TraceEventType.Error, (int)InboundErrorLogEventIds.InboundError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// True only for a null node. An element that exists but has empty text counts as present,
        /// which the caller handles separately.
        /// </summary>
        private Boolean NodeIsNull(XNode node)
        {
            if (node != null)
            {
                return false;
            }

            return true;
        }

    }
}
