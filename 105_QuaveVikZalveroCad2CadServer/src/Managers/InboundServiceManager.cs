/*
 * Receives CAD-to-CAD XML packets from a hosted service, screens them and routes each accepted
 * packet by its header message type to the inbound or outbound packet managers. The owner builds
 * the host with CreateCad2CadServiceHost and starts it with OpenCad2CadServiceHost. From then on
 * the host reports each arriving packet by raising PropertyChanged with the packet property's
 * name. OnHostPropertyChanged reads that property, checks its Header (TimeStamp age against a
 * configured number of minutes, and SubmissionID for submit packets) and passes the raw text to
 * ProcessInboundTransaction, which asks XMLHelper for the message type, header and fields and
 * calls the matching CadPacketManagerInbound method. Exceptions in the host lifecycle methods, the
 * packet handler and the router are caught and written to an error TraceSource rather than thrown,
 * while debug dumps go to a separate information TraceSource when the inbound debug setting is on.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using QuaveVik.Zalvero.Cad2Cad.Cad2CadServiceHost;
using QuaveVik.Zalvero.Cad2Cad.ServiceLibrary;
using QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;

#endregion

namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    /// <summary>
    /// Holds the service host, the two packet managers and two settings that are read only once, in
    /// the constructor, so a change to those settings takes effect only in a new instance.
    /// </summary>
    public class InboundServiceManager
    {
        /// <summary>
        /// Information output, always written with event id 3, for debug dumps and the host's
        /// InfoForTrace messages; SourceLevels.All as the default level lets every event through
        /// unless configuration sets a different switch.
        /// </summary>
        private readonly TraceSource _inboundTraceLogSource = new TraceSource(name: "InboundTraceLogSource",
            defaultLevel: SourceLevels.All);

        /// <summary>
        /// Error output, always written with event id 1; caught exceptions are logged by their
        /// Message only, so stack traces are not kept.
        /// </summary>
        private readonly TraceSource _inboundErrorLogSource = new TraceSource(name: "InboundErrorLogSource",
            defaultLevel: SourceLevels.All);

        /// <summary>
        /// Receives routed packets from ProcessInboundTransaction and TestInboundCall; supplied by
        /// the constructor.
        /// </summary>
        private CadPacketManagerInbound _cadPacketManagerInbound;
        /// <summary>
        /// Created in the constructor and used for all message-type, header and field extraction
        /// from packet text.
        /// </summary>
        private XMLHelper _xmlHelper;

        /// <summary>
        /// Current host, or null before CreateCad2CadServiceHost or after
        /// CleanUpCad2CadServiceHost. The packet handler reads packet text back from this field
        /// rather than from the event sender, so it must still point at the host that raised the
        /// event.
        /// </summary>
        public Cad2CadServiceHost<Cad2CadExchange> _cad2CadServiceHost;

        /// <summary>
        /// From SystemSettings.IsDebugInbound; when true, extra information traces are written,
        /// including the full text of packets.
        /// </summary>
        private bool _isDebug;
        /// <summary>
        /// Age limit in minutes for packet TimeStamps: a packet whose TimeStamp plus this many
        /// minutes is earlier than the current time is dropped.
        /// </summary>
        private double _cad2CadOldCallTimeSpanInterval;
        /// <summary>
        /// Source of SystemSettings; only read in the constructor.
        /// </summary>
        private Api _modelApi;
        /// <summary>
        /// Used only to answer a ServiceReSyncPacket with a unit resync followed by a call resync.
        /// </summary>
        private CadPacketManagerOutbound _cadPacketManagerOutbound;

        XNamespace ccfs = "http://agency.example/CADInformationExchange/ClosedCallForService/Extension/1.0";
        XNamespace ccfsRoot = "http://agency.example/CADInformationExchange/ClosedCallForService/Root/1.0";
        XNamespace em = "http://niem.gov/niem/domains/emergencyManagement/2.1";
        XNamespace j = "http://niem.gov/niem/domains/jxdm/4.1";
        XNamespace scr = "http://niem.gov/niem/domains/screening/2.1";
        XNamespace nc = "http://niem.gov/niem/niem-core/2.0";

        /// <summary>
        /// Reads both settings before storing the managers; modelApi and both SystemSettings
        /// entries must be non-null, and any exception here is not caught and reaches the caller.
        /// </summary>
        public InboundServiceManager(CadPacketManagerInbound cadPacketManagerInbound, Api modelApi,
            CadPacketManagerOutbound cadPacketManagerOutbound)
        {
            _modelApi = modelApi;

            // A null or empty setting means debug is off.
            if (String.IsNullOrEmpty(value: _modelApi.SystemSettings.IsDebugInbound.Value))
            {
                _isDebug = false;
            }
            else
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case; any other text
                // throws FormatException out of the constructor.
                _isDebug = Convert.ToBoolean(value: _modelApi.SystemSettings.IsDebugInbound.Value);
            }

            // A null or empty setting falls back to 15 minutes.
            if (String.IsNullOrEmpty(value: _modelApi.SystemSettings.Cad2CadOldCallTimeSpanInterval.Value))
            {
                _cad2CadOldCallTimeSpanInterval = 15.0;
            }
            else
            {
                // Parsed with the current culture, so the decimal separator follows that culture;
                // fractional minutes such as 7.5 are allowed because AddMinutes takes a double.
                _cad2CadOldCallTimeSpanInterval =
                    Convert.ToDouble(value: _modelApi.SystemSettings.Cad2CadOldCallTimeSpanInterval.Value);
            }

            _cadPacketManagerInbound = cadPacketManagerInbound;
            _xmlHelper = new XMLHelper();
            _cadPacketManagerOutbound = cadPacketManagerOutbound;
        }

        /// <summary>
        /// Subscribed to the host's CommunicationStateChanged event in CreateCad2CadServiceHost;
        /// the state arrives as an upper-case string and is switched on by value.
        /// </summary>
        protected void OnServiceCommunicationStateChanged(object sender,
            ServiceCommunicationStateEventArgs e)
        {
            var communicationState = e.CommunicationState;
            switch (communicationState)
            {
                case "OPENED":

                    break;
                case "CLOSED":

                    break;
                case "FAULTED":

                    break;
            }
        }

        /// <summary>
        /// Replaces any existing host with a new one wrapping a new Cad2CadExchange service and
        /// subscribes this manager's two handlers. The host is not opened here, so
        /// OpenCad2CadServiceHost must follow. If construction throws, the message is logged and
        /// the field is left null, because the old host was already cleared.
        /// </summary>
        public void CreateCad2CadServiceHost()
        {
            try
            {
                // Tearing down the old host first removes its PropertyChanged handler, so packets
                // it still raises no longer reach OnHostPropertyChanged once the field points at
                // the new host.
                if (_cad2CadServiceHost != null)
                {
                    CleanUpCad2CadServiceHost(serviceHost: _cad2CadServiceHost);
                }

                _cad2CadServiceHost = new Cad2CadServiceHost<Cad2CadExchange>(
                    service: new Cad2CadExchange());
                // Subscribing before OpenCad2CadServiceHost matters: property changes raised with
                // no subscriber are simply lost.
                _cad2CadServiceHost.PropertyChanged += OnHostPropertyChanged;
                _cad2CadServiceHost.CommunicationStateChanged += OnServiceCommunicationStateChanged;
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                    args: new object[]
                    {
                        ex.Message
                    });
            }
        }

        /// <summary>
        /// Does nothing when no host has been created, because of the null-conditional call; an
        /// exception from Open is logged, not thrown, so callers get no signal that the host failed
        /// to open.
        /// </summary>
        public void OpenCad2CadServiceHost()
        {
            try
            {
                _cad2CadServiceHost?.Open();
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                    args: new object[]
                    {
                        ex.Message
                    });
            }
        }

        /// <summary>
        /// The parameter is only type-checked. When it is a
        /// Cad2CadServiceHost&lt;Cad2CadExchange&gt; and the field is non-null, the operations
        /// below act on the field's host, not on the argument. Any other argument, including null,
        /// leaves everything unchanged.
        /// </summary>
        public void CleanUpCad2CadServiceHost(object serviceHost)
        {
            try
            {
                if (serviceHost is Cad2CadServiceHost<Cad2CadExchange> myHost && _cad2CadServiceHost != null)
                {
                    // Order is Dispose, unsubscribe PropertyChanged, Abort, then clear the field;
                    // an exception at any step skips the rest, so the field keeps its value and
                    // the error is logged.
                    _cad2CadServiceHost.Dispose();
                    _cad2CadServiceHost.PropertyChanged -= OnHostPropertyChanged;
                    _cad2CadServiceHost.Abort();

                    if (_cad2CadServiceHost != null)
                    {
                        _cad2CadServiceHost = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                    args: new object[]
                    {
                        ex.Message
                    });
            }
        }

        /// <summary>
        /// Dispatches on the changed property's name, and each case reads the current packet text
        /// from the host property of that name. Every packet case catches its own exceptions, and
        /// the outer catch covers the remaining cases and anything thrown outside those blocks.
        /// </summary>
        private void OnHostPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    // nameof yields the plain member name "SubmitAssignPacket", so this case stays
                    // in step with the property's name when it is renamed.
                    case nameof(_cad2CadServiceHost.SubmitAssignPacket):
                    {
                        XDocument doc = null;

                        try
                        {
                            var timeStamp = string.Empty;

                            // XDocument.Parse throws on malformed text, which lands in the catch
                            // below. A missing Header element makes the chained Element call throw
                            // NullReferenceException, also logged there, so NodeIsNull only guards
                            // the final TimeStamp lookup.
                            doc = XDocument.Parse(text: _cad2CadServiceHost.SubmitAssignPacket);
                            if (doc != null)
                            {
                                // Assign submissions need both a TimeStamp and a SubmissionID;
                                // without a TimeStamp node they are logged as errors and never
                                // processed.
                                if (!NodeIsNull(node: doc.Root.Element(name: "Header").Element(name: "TimeStamp")))
                                {
                                    timeStamp = doc.Root.Element(name: "Header").Element(name: "TimeStamp").Value;
                                    if (!string.IsNullOrEmpty(value: timeStamp))
                                    {
                                        // DateTime.Parse reads the TimeStamp with the current
                                        // culture and converts an offset in the text to local
                                        // time; unparseable text throws FormatException, which the
                                        // catch below logs.
                                        var packetTimeStamp = DateTime.Parse(s: timeStamp);
                                        // Formatting the current time with "s" and parsing it back
                                        // drops fractional seconds, so the comparison works at
                                        // whole-second precision.
                                        var serverTimeStamp =
                                            DateTime.Parse(s: DateTime.Now.ToString(format: "s"));

                                        // With the 15-minute default, a TimeStamp of 10:00:00 is
                                        // dropped at 10:15:01 because 10:15:00 < 10:15:01, but it
                                        // is processed at exactly 10:15:00 because the comparison
                                        // is strict. Dropped packets are traced only in debug mode
                                        // and are otherwise discarded without a log.
                                        if (packetTimeStamp.AddMinutes(
                                                value: _cad2CadOldCallTimeSpanInterval) < serverTimeStamp)
                                        {
                                            if (_isDebug)
                                            {
                                                var debugMessage = string.Format(
                                                    format:
                                                    "received datetime : {0} compare datetime : {1} dumping call : {2}",
                                                    arg0: packetTimeStamp.ToString(),
                                                    arg1: serverTimeStamp.ToString(),
                                                    arg2: _cad2CadServiceHost.SubmitAssignPacket);

                                                _inboundTraceLogSource.TraceEvent(
                                                    eventType: TraceEventType.Information, id: 3, format: "{0}",
                                                    args: new object[]
                                                    {
                                                        debugMessage
                                                    });
                                            }
                                        }
                                        else
                                        {
                                            // A packet within the age limit still needs a present,
                                            // non-empty Header/SubmissionID before it is routed;
                                            // each missing case logs its own message.
                                            if (!NodeIsNull(
                                                    node: doc.Root.Element(name: "Header")
                                                        .Element(name: "SubmissionID")))
                                            {
                                                if (!string.IsNullOrEmpty(
                                                    value: doc.Root.Element(name: "Header")
                                                        .Element(name: "SubmissionID").Value))
                                                {
                                                    // The raw text is re-read from the host property
                                                    // rather than taken from doc, so
                                                    // ProcessInboundTransaction parses it again through
                                                    // XMLHelper.
                                                    ProcessInboundTransaction(
                                                        transactionData: _cad2CadServiceHost
                                                            .SubmitAssignPacket);
                                                }
                                                else
                                                {
                                                    _inboundErrorLogSource.TraceEvent(
                                                        eventType: TraceEventType.Error, id: 1,
                                                        format: "SubmitCallPacket : {0}", args: new object[]
                                                        {
                                                            "SubmissionID value is empty"
                                                        });
                                                }
                                            }
                                            else
                                            {
                                                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error,
                                                    id: 1, format: "SubmitCallPacket : {0}", args: new object[]
                                                    {
                                                        "SubmissionID node is null"
                                                    });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                            format: "SubmitAssignPacket : {0}", args: new object[]
                                            {
                                                "TimeStamp value is empty"
                                            });
                                    }
                                }
                                else
                                {
                                    _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                        format: "SubmitAssignPacket : {0}", args: new object[]
                                        {
                                            "TimeStamp node is null"
                                        });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches parse, lookup and date errors for this packet, so a bad
                            // assign packet is logged and the handler returns normally.
                            _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                                args: new object[]
                                {
                                    ex.Message
                                });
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
                    // Call submissions have no age check; only a present, non-empty SubmissionID
                    // is required before routing.
                    case nameof(_cad2CadServiceHost.SubmitCallPacket):
                    {
                        XDocument doc = null;

                        try
                        {
                            doc = XDocument.Parse(text: _cad2CadServiceHost.SubmitCallPacket);
                            if (doc != null)
                            {
                                if (!NodeIsNull(node: doc.Root.Element(name: "Header").Element(name: "SubmissionID")))
                                {
                                    if (!string.IsNullOrEmpty(value: doc.Root.Element(name: "Header")
                                            .Element(name: "SubmissionID").Value))
                                    {
                                        // The SubmissionID is checked for presence only and not
                                        // remembered, so a repeated submission is passed to
                                        // ProcessInboundTransaction each time it arrives.
                                        ProcessInboundTransaction(
                                            transactionData: _cad2CadServiceHost.SubmitCallPacket);
                                    }
                                    else
                                    {
                                        _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                            format: "SubmitCallPacket : {0}", args: new object[]
                                            {
                                                "SubmissionID value is empty"
                                            });
                                    }
                                }
                                else
                                {
                                    _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                        format: "SubmitCallPacket : {0}", args: new object[]
                                            {"SubmissionID node is null"});
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                                args: new object[]
                                {
                                    ex.Message
                                });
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
                    // A service resync gets no XML checks: the packet text is only traced in debug
                    // mode, and the request is answered by a unit resync and then a call resync.
                    // There is no try block in this case, so a failure is caught by the outer
                    // handler, and if the unit resync throws, the call resync is skipped.
                    case nameof(_cad2CadServiceHost.ServiceReSyncPacket):

                        if (_isDebug)
                        {
                            _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information, id: 3,
                                format: "{0} : {1}", args: new object[]
                                {
                                    "OnHostPropertyChanged", _cad2CadServiceHost.ServiceReSyncPacket
                                });
                        }

                        _cadPacketManagerOutbound.DoUnitResync();
                        _cadPacketManagerOutbound.DoCallResync();

                        break;

                    // Uses the same TimeStamp age rule as assign submissions but requires no
                    // SubmissionID; a missing TimeStamp node is logged as an error.
                    case nameof(_cad2CadServiceHost.ResponderReSyncPacket):
                    {
                        XDocument doc = null;

                        try
                        {
                            var timeStamp = string.Empty;

                            doc = XDocument.Parse(text: _cad2CadServiceHost.ResponderReSyncPacket);
                            if (doc != null)
                            {
                                if (!NodeIsNull(node: doc.Root.Element(name: "Header").Element(name: "TimeStamp")))
                                {
                                    timeStamp = doc.Root.Element(name: "Header").Element(name: "TimeStamp").Value;
                                    if (!string.IsNullOrEmpty(value: timeStamp))
                                    {
                                        var packetTimeStamp = DateTime.Parse(s: timeStamp);
                                        var serverTimeStamp =
                                            DateTime.Parse(s: DateTime.Now.ToString(format: "s"));

                                        if (packetTimeStamp.AddMinutes(
                                                value: _cad2CadOldCallTimeSpanInterval) < serverTimeStamp)
                                        {
                                            if (_isDebug)
                                            {
                                                var debugMessage = string.Format(
                                                    format:
                                                    "received datetime : {0} compare datetime : {1} dumping call : {2}",
                                                    arg0: packetTimeStamp.ToString(),
                                                    arg1: serverTimeStamp.ToString(),
                                                    arg2: _cad2CadServiceHost.ResponderReSyncPacket);

                                                _inboundTraceLogSource.TraceEvent(
                                                    eventType: TraceEventType.Information, id: 3, format: "{0}",
                                                    args: new object[]
                                                    {
                                                        debugMessage
                                                    });
                                            }
                                        }
                                        else
                                        {
                                            // ProcessInboundTransaction routes this by its header
                                            // message type; a ResponderReSyncUpdate type ends in
                                            // DoUnitStatusUpdate with isResponderReSync true.
                                            ProcessInboundTransaction(
                                                transactionData: _cad2CadServiceHost.ResponderReSyncPacket);
                                        }
                                    }
                                }
                                else
                                {
                                    _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                        format: "ResponderReSyncPacket : {0}", args: new object[]
                                        {
                                            "TimeStamp node is null"
                                        });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                                args: new object[]
                                {
                                    ex.Message
                                });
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

                    // Handled like ResponderReSyncPacket: a TimeStamp age check and then routing,
                    // with no SubmissionID requirement.
                    case nameof(_cad2CadServiceHost.CallReSyncPacket):
                    {
                        XDocument doc = null;

                        try
                        {
                            var timeStamp = string.Empty;

                            doc = XDocument.Parse(text: _cad2CadServiceHost.CallReSyncPacket);

                            if (doc != null)
                            {
                                if (!NodeIsNull(node: doc.Root.Element(name: "Header").Element(name: "TimeStamp")))
                                {
                                    timeStamp = doc.Root.Element(name: "Header").Element(name: "TimeStamp").Value;
                                    if (!string.IsNullOrEmpty(value: timeStamp))
                                    {
                                        var packetTimeStamp = DateTime.Parse(s: timeStamp);
                                        var serverTimeStamp =
                                            DateTime.Parse(s: DateTime.Now.ToString(format: "s"));

                                        if (packetTimeStamp.AddMinutes(
                                                value: _cad2CadOldCallTimeSpanInterval) < serverTimeStamp)
                                        {
                                            if (_isDebug)
                                            {
                                                var debugMessage = string.Format(
                                                    format:
                                                    "received datetime : {0} compare datetime : {1} dumping call : {2}",
                                                    arg0: packetTimeStamp.ToString(),
                                                    arg1: serverTimeStamp.ToString(),
                                                    arg2: _cad2CadServiceHost.CallReSyncPacket);

                                                _inboundTraceLogSource.TraceEvent(
                                                    eventType: TraceEventType.Information, id: 3, format: "{0}",
                                                    args: new object[]
                                                    {
                                                        debugMessage
                                                    });
                                            }
                                        }
                                        else
                                        {
                                            // A CallReSyncUpdate message type ends in
                                            // DoClosedCallForServiceUpdate with isCallReSync true.
                                            ProcessInboundTransaction(
                                                transactionData: _cad2CadServiceHost.CallReSyncPacket);
                                        }
                                    }
                                }
                                else
                                {
                                    _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                        format: "CallReSyncPacket : {0}", args: new object[]
                                        {
                                            "TimeStamp node is null"
                                        });
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                                args: new object[]
                                {
                                    ex.Message
                                });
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

                    // Error text reported by the host is forwarded unchanged to the error trace.
                    case nameof(_cad2CadServiceHost.Error):

                        _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                            args: new object[]
                            {
                                _cad2CadServiceHost.Error
                            });
                        break;
                    // Diagnostic text from the host goes to the information trace regardless of
                    // the debug setting.
                    case nameof(_cad2CadServiceHost.InfoForTrace):

                        _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information, id: 3, format: "{0}",
                            args: new object[]
                            {
                                _cad2CadServiceHost.InfoForTrace
                            });
                        break;
                    // The general receive path is the most lenient. A missing TimeStamp node or an
                    // empty TimeStamp value still routes the packet, with a note in the debug
                    // trace. Only a present TimeStamp that is older than the limit causes the
                    // packet to be dropped.
                    case nameof(_cad2CadServiceHost.ReceivedPacket):
                    {
                        XDocument doc = null;

                        try
                        {
                            var timeStamp = string.Empty;

                            doc = XDocument.Parse(text: _cad2CadServiceHost.ReceivedPacket);
                            if (doc != null)
                            {
                                // The full packet is traced before any check, so debug logs hold
                                // every received packet, whether or not it is later dropped.
                                if (_isDebug)
                                {
                                    _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information,
                                        id: 3, format: "{0} : {1}", args: new object[]
                                        {
                                            "OnHostPropertyChanged", _cad2CadServiceHost.ReceivedPacket
                                        });
                                }

                                if (!NodeIsNull(doc.Root.Element(name: "Header").Element(name: "TimeStamp")))
                                {
                                    timeStamp = doc.Root.Element(name: "Header").Element(name: "TimeStamp").Value;
                                    if (!string.IsNullOrEmpty(value: timeStamp))
                                    {
                                        var packetTimeStamp = DateTime.Parse(s: timeStamp);
                                        var serverTimeStamp =
                                            DateTime.Parse(s: DateTime.Now.ToString(format: "s"));

                                        // Same strict comparison as for assign submissions: the
                                        // packet is stale when its TimeStamp plus the interval is
                                        // earlier than the current whole-second time.
                                        if (packetTimeStamp.AddMinutes(
                                                value: _cad2CadOldCallTimeSpanInterval) < serverTimeStamp)
                                        {
                                            if (_isDebug)
                                            {
                                                var debugMessage = string.Format(
                                                    format:
                                                    "received datetime : {0} compare datetime : {1} dumping call : {2}",
                                                    arg0: packetTimeStamp.ToString(),
                                                    arg1: serverTimeStamp.ToString(),
                                                    arg2: _cad2CadServiceHost.ReceivedPacket);

                                                _inboundTraceLogSource.TraceEvent(
                                                    eventType: TraceEventType.Information, id: 3, format: "{0}",
                                                    args: new object[]
                                                    {
                                                        debugMessage
                                                    });
                                            }
                                        }
                                        else
                                        {
                                            ProcessInboundTransaction(
                                                transactionData: _cad2CadServiceHost.ReceivedPacket);
                                        }
                                    }
                                    else
                                    {
                                        // An empty TimeStamp skips the age check entirely, so such
                                        // packets are never dropped as stale.
                                        if (_isDebug)
                                        {
                                            _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information,
                                                id: 3, format: "{0}", args: new object[]
                                                {
                                                    "No timestamp value found in node"
                                                });
                                        }

                                        ProcessInboundTransaction(
                                            transactionData: _cad2CadServiceHost.ReceivedPacket);
                                    }
                                }
                                else
                                {
                                    // A packet without a TimeStamp node is likewise routed without
                                    // any age check.
                                    if (_isDebug)
                                    {
                                        _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information,
                                            id: 3, format: "{0}", args: new object[]
                                            {
                                                "No timestamp node found in header"
                                            });
                                    }

                                    ProcessInboundTransaction(transactionData: _cad2CadServiceHost.ReceivedPacket);
                                }
                            }
                            else
                            {
                                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1,
                                    format: "{0}",
                                    args: new object[]
                                    {
                                        "Could not parse inbound xml"
                                    });
                            }
                        }
                        catch (Exception ex)
                        {
                            _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                                args: new object[]
                                {
                                    ex.Message
                                });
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
                // Catches failures outside the packet cases' own try blocks, such as those from
                // the resync calls or the trace writes in the simple cases.
                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                    args: new object[]
                    {
                        ex.Message
                    });
            }
        }

        /// <summary>
        /// The single place where message types are mapped to manager calls. XMLHelper reads the
        /// type from the header, and each case extracts the header, plus a field dictionary for
        /// queries and unit status. The manager is called only when every extracted part is
        /// non-null. An unlisted message type matches no case and is ignored without a log, and any
        /// exception is logged by message.
        /// </summary>
        private void ProcessInboundTransaction(string transactionData)
        {
            try
            {
                if (_isDebug)
                {
                    _inboundTraceLogSource.TraceEvent(eventType: TraceEventType.Information, id: 3,
                        format: "{0} : {1}",
                        args: new object[] {"ProcessInboundTransaction", transactionData});
                }

                // Both start null and stay null in cases that do not set them, which the null
                // checks before each manager call rely on.
                Dictionary<string, string> field = null;
                Dictionary<string, string> cadHeader = null;

                // A null or unrecognised message type matches no case below, so the packet is
                // silently ignored.
                var messageType = _xmlHelper.GetMessageTypeFromHeader(cadPacket: transactionData);

                switch (messageType)
                {
                    // The four query types follow one pattern: a type-specific field extractor,
                    // the common header extractor, then the matching Query method on the inbound
                    // manager.
                    case "PremiseInvolvementQueryRequest":
                        field = _xmlHelper.GetFieldsFromPremiseQuery(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.QueryPremise(fields: field, header: cadHeader);
                        }

                        break;

                    case "PersonInvolvementQueryRequest":
                        field = _xmlHelper.GetFieldsFromPersonQuery(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.QueryPerson(fields: field, header: cadHeader);
                        }

                        break;

                    case "VehicleInvolvementQueryRequest":
                        field = _xmlHelper.GetFieldsFromVehicleQuery(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.QueryVehicle(fields: field, header: cadHeader);
                        }

                        break;

                    case "CallForServiceQueryRequest":
                        field = _xmlHelper.GetFieldsFromCallForServiceQuery(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.QueryCallForService(fields: field, header: cadHeader);
                        }

                        break;
                    //**********  UnitStatusUpdate
                    case "UnitStatusUpdate":
                        // Unit status updates and responder resync updates use the same field
                        // extractor and the same manager call; only the isResponderReSync flag
                        // differs.
                        field = _xmlHelper.GetFieldsFromUnitStatusUpdate(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoUnitStatusUpdate(fields: field, header: cadHeader,
                                isResponderReSync: false);
                        }

                        break;
                    //**********  ClosedCallForService
                    case "ClosedCallForService":
                        // The whole packet text is passed on as XML rather than as a field
                        // dictionary, and only the header must parse.
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoClosedCallForServiceUpdate(callDataAsXml: transactionData,
                                header: cadHeader, isCallReSync: false);
                        }

                        break;

                    case "Message":
                        // Only a parsed header is required; the message body is handed over as the
                        // full XML text.
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);
                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoSendMessage(callDataAsXml: transactionData, header: cadHeader);
                        }

                        break;
                    //**********  AssignUpdate
                    case "AssignUpdate":
                        // Uses the assign-specific header reader; HistoryUpdate below takes the
                        // same path to DoAssignUpdate.
                        cadHeader = _xmlHelper.GetHeaderFromAssignPacket(assignPacket: transactionData);

                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoAssignUpdate(assignDataAsXml: transactionData,
                                header: cadHeader);
                        }

                        break;
                    //**********  CallUpdate
                    case "CallUpdate":
                        // Handled the same way as ClosedCallForService, through
                        // DoClosedCallForServiceUpdate with isCallReSync false.
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoClosedCallForServiceUpdate(callDataAsXml: transactionData,
                                header: cadHeader, isCallReSync: false);
                        }

                        break;
                    //**********  HistoryUpdate
                    case "HistoryUpdate":
                        cadHeader = _xmlHelper.GetHeaderFromAssignPacket(assignPacket: transactionData);

                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoAssignUpdate(assignDataAsXml: transactionData,
                                header: cadHeader);
                        }

                        break;
                    //**********  ResponderReSyncUpdate
                    case "ResponderReSyncUpdate":
                        // Same extraction as UnitStatusUpdate, but isResponderReSync is true.
                        field = _xmlHelper.GetFieldsFromUnitStatusUpdate(cadPacket: transactionData);
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (field != null && cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoUnitStatusUpdate(fields: field, header: cadHeader,
                                isResponderReSync: true);
                        }

                        break;
                    //**********  CallReSyncUpdate
                    case "CallReSyncUpdate":
                        // The only route that calls DoClosedCallForServiceUpdate with isCallReSync
                        // true.
                        cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: transactionData);

                        if (cadHeader != null)
                        {
                            _cadPacketManagerInbound.DoClosedCallForServiceUpdate(callDataAsXml: transactionData,
                                header: cadHeader, isCallReSync: true);
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                _inboundErrorLogSource.TraceEvent(eventType: TraceEventType.Error, id: 1, format: "{0}",
                    args: new object[]
                    {
                        ex.Message
                    });
            }
        }

        /// <summary>
        /// Returns true only for a null node; it tests Element lookups, which return null when the
        /// child element is absent.
        /// </summary>
        private bool NodeIsNull(XNode node)
        {
            if (node != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Routes a packet string directly, bypassing the host, the age and SubmissionID checks and
        /// the debug traces. Only AssignUpdate and ClosedCallForService are handled, and other
        /// types do nothing. There is no catch here, so exceptions from XMLHelper or the manager
        /// reach the caller.
        /// </summary>
        public void TestInboundCall(string xmlFile)
        {
            Dictionary<string, string> cadHeader = null;

            // The message type is read from the header the same way as in
            // ProcessInboundTransaction.
            var messageType = _xmlHelper.GetMessageTypeFromHeader(cadPacket: xmlFile);
            switch (messageType)
            {
                case "AssignUpdate":

                    // Here the AssignUpdate header is read with GetHeaderFromCadPacket, whereas
                    // ProcessInboundTransaction reads it with GetHeaderFromAssignPacket.
                    cadHeader = _xmlHelper.GetHeaderFromCadPacket(
                        cadPacket: xmlFile);
                    if (cadHeader != null)
                    {
                        _cadPacketManagerInbound.DoAssignUpdate(assignDataAsXml: xmlFile, header: cadHeader);
                    }

                    break;
                // Matches the ProcessInboundTransaction route for closed calls, with isCallReSync
                // false.
                case "ClosedCallForService":
                    cadHeader = _xmlHelper.GetHeaderFromCadPacket(cadPacket: xmlFile);

                    if (cadHeader != null)
                    {
                        _cadPacketManagerInbound.DoClosedCallForServiceUpdate(callDataAsXml: xmlFile,
                            header: cadHeader, isCallReSync: false);
                    }

                    break;
            }
        }
    }
}
