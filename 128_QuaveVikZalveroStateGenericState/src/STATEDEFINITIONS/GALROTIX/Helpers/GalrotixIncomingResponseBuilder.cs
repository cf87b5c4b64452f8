/*
 * Turns XML replies that have a NYSHeader, and usually a NYSPayload, into MSGStateReplyString
 * objects. BuildIncomingResponse is the entry point: it strips xsi:schemaLocation and xsi:nil
 * attribute text, reads the TransactionName header, and passes the cleaned string to the matching
 * ParseXXXX method. Each parser parses the string again, copies the transaction name and
 * SourceLogicalName into the reply, and picks formatting calls on the shared
 * GALROTIXFixedPositionFormatHelper by source name; if nothing has thrown, it then sets the
 * correlation ID from the MessageID header. Failures are posted to the EventBoard as Error traces
 * and the reply as built so far is returned. ParseWINQ and ParsePTST can also raise events that
 * carry the raw XML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Xml.Linq;
using System.Configuration;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{
    /// <summary>
    /// Holds one EventBoard and one formatter, both fixed in the constructor and shared by every
    /// parse method. None of its methods throws for bad input except where noted; problems become
    /// Error traces on the board. The public parsers can be called one by one, but only
    /// BuildIncomingResponse strips the xsi attributes first, so direct callers pass whatever text
    /// they have.
    /// </summary>
    public class GalrotixIncomingResponseBuilder : IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        
        private bool _traceOn;
        /// <summary>
        /// The field has the same name as its type. In the method bodies, a call written as
        /// GALROTIXFixedPositionFormatHelper.Method goes through this instance whenever Method is
        /// an instance member.
        /// </summary>
        private GALROTIXFixedPositionFormatHelper GALROTIXFixedPositionFormatHelper;

        /// <summary>
        /// The handler takes only the event args and has no sender parameter, so a subscriber
        /// cannot tell which builder raised the event.
        /// </summary>
        public delegate void PTSThasNCICandDCJSHandler(PTSThasNCICandDCJSEventArgs e);
        /// <summary>
        /// Raised only by ParsePTST, synchronously, for a DCJS-sourced PTST whose formatted text
        /// contains both 'No NCIC Record Indicator : false' and 'No DCJS Record Indicator : false'.
        /// The returned reply then holds only the NCIC formatting, so this event is the only way
        /// the DCJS side leaves the method, and it is lost when no handler is attached.
        /// </summary>
        public event PTSThasNCICandDCJSHandler PTSThasNCICandDCJSChanged;
        /// <summary>
        /// Payload for the PTST case: a single settable string, with no sender, correlation ID or
        /// type fields.
        /// </summary>
        public class PTSThasNCICandDCJSEventArgs : EventArgs
        {
            /// <summary>
            /// Set to the exact string ParsePTST received, which is unformatted XML. When it
            /// arrives through BuildIncomingResponse, that string has already had its
            /// xsi:schemaLocation and xsi:nil text removed.
            /// </summary>
            public string response { get; set; }
        }

        /// <summary>
        /// Same shape as the PTST handler, but a separate delegate type with a separate args type,
        /// so a method written for one event cannot be attached to the other.
        /// </summary>
        public delegate void WINQhasNCICandDCJSHandler(WINQhasNCICandDCJSEventArgs e);
        /// <summary>
        /// Raised only by ParseWINQ, under the same two-phrase condition as the PTST event, after
        /// the reply has already been retyped to NCIC.
        /// </summary>
        public event WINQhasNCICandDCJSHandler WINQhasNCICandDCJSChanged;
        /// <summary>
        /// Payload for the WINQ case. It is laid out like PTSThasNCICandDCJSEventArgs but is a
        /// distinct type.
        /// </summary>
        public class WINQhasNCICandDCJSEventArgs : EventArgs
        {
            /// <summary>
            /// Carries the XML string ParseWINQ was given, not the formatted VarPortion text.
            /// </summary>
            public string response { get; set; }
        }

        /// <summary>
        /// Ties the builder to a board: it registers as a subscriber first and then creates the
        /// shared formatter on the same board, so traces from this class and from its formatter go
        /// to one place.
        /// </summary>
        public GalrotixIncomingResponseBuilder(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;

            // A null eventBoard makes this call throw NullReferenceException, so no builder is
            // created and the formatter on the next line is never built.
            _eventBoard.AddSubscriber(this);
            // Built once per builder. All Parse methods share this instance, so any state the
            // formatter keeps carries over from one reply to the next.
            this.GALROTIXFixedPositionFormatHelper = new GALROTIXFixedPositionFormatHelper(eventBoard);
        }

        /// <summary>
        /// Copies the flag from TraceOnEventArgs into _traceOn each time it is invoked; no other
        /// code in this class assigns that field.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Callback for posted board events. The body is empty, so posted events never change this
        /// builder.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
        }

        public MSGStateReplyString ParseAINQ(string response)
        {
            // Created before the try, so the caller always gets an object back, even when parsing
            // throws part way through. Fields assigned before an exception keep their values.
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;

            try
            {
                // XDocument.Parse throws XmlException on malformed text and ArgumentNullException
                // on null. Both are caught below and logged, and the reply is returned with no
                // fields assigned.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // Element returns null for a missing child. A reply without NYSHeader or
                    // TransactionName therefore throws NullReferenceException at the next member
                    // access and jumps to the catch before any reply field is set.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    // srMsgType first receives the source name exactly as sent; only the NYSP
                    // error path below replaces it.
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;
                    // ToUpper makes the match case-insensitive while srMsgType keeps the sender's
                    // casing. For example, a source of 'Ncic' runs the NCIC branch yet the reply
                    // still reports 'Ncic'.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // varPortion starts empty, so the += here just assigns the formatter's
                            // NCIC text. The NCIC branch makes no error check, so whatever the
                            // formatter returns is the reply.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC AINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // Asks for error text first, and the result picks the branch: the code
                            // treats a null or empty result as no error.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP AINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                // No error text: the data text becomes VarPortion and srMsgType
                                // stays as the source name.
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP AINQ");
                            }
                            else
                            {
                                // Error text present: VarPortion carries the error text, and the
                                // type becomes ADMIN instead of the source name, so an error reply
                                // reaches the caller typed ADMIN.
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Reached only when the header reads and the switch finished without throwing.
                    // It parses the response again on its own and gives an empty string when
                    // MessageID is missing or empty.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                // Every exception lands here, from missing elements to formatter failures. The
                // full exception text is posted as an Error trace labelled with this method's
                // name, and the method still returns the reply as built so far.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseAINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                // Only drops the local reference to the parsed tree. This runs after success and
                // after a logged exception alike.
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// Same flow as ParseAINQ; only the labels 'NCIC BINQ' and 'NYSP BINQ' differ. A change to
        /// this NCIC/NYSP pattern has to be repeated by hand in the AINQ, QNIC, SINQ, GINQ, VINQ,
        /// LINQ, OINQ, PINQ and CTST parsers, which share no helper for it.
        /// </summary>
        public MSGStateReplyString ParseBINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Parsed here again even when BuildIncomingResponse already parsed this same
                // string, because only the text is passed in, not the earlier tree.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    // The header lookups join nys with a local name. An element named NYSHeader in
                    // no namespace, or in another one, does not match, and Element returns null.
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;
                    // A source outside the two cases, such as 'NYIS', matches nothing. The reply
                    // then keeps the key and raw source type, VarPortion is never assigned here,
                    // and the correlation ID is still set.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC BINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // Example: if GetResponseError returns an empty string, IsNullOrEmpty
                            // is true and GetResponseData supplies VarPortion with type NYSP; if
                            // it returns any non-empty text, that text is kept and the type
                            // becomes ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP BINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP BINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Sits after the switch, so every source, handled or not, gets a correlation
                    // ID as long as nothing threw earlier.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                // The method name in the trace label is the only place the log records which
                // parser failed, since every parser posts with the same source name.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseBINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// Handles QNIC replies the same way as ParseAINQ; the formatter receives 'NCIC QNIC' or
        /// 'NYSP QNIC' as its label.
        /// </summary>
        public MSGStateReplyString ParseQNIC(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // A reply whose root element is present but whose header sits deeper than directly
                // under the root is not found, because Element looks only at direct children.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // The transaction name is copied as sent, so the reply key may differ in case
                    // from the 'QNIC' literal that BuildIncomingResponse matched after ToUpper.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // Only NCIC and NYSP are handled. A source named 'LETS' gets no NLETS
                    // relabelling here, unlike the vehicle and licence parsers further down.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // The label passed here is the only QNIC-specific input the formatter
                            // gets; the whole response string goes with it.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC QNIC");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // If the formatter throws here, the catch runs before VarPortion and
                            // srCorrelationID are assigned, so the caller sees the key and source
                            // type only.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP QNIC");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP QNIC");
                            }
                            else
                            {
                                // ADMIN is written over the NYSP type only on this path; the NCIC
                                // branch above never produces ADMIN.
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Runs its own parse and trace posts, so each reply produces several Info
                    // traces besides the ones from this method.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseQNIC - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// SINQ replies follow the AINQ pattern with labels 'NCIC SINQ' and 'NYSP SINQ'.
        /// </summary>
        public MSGStateReplyString ParseSINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // A string containing only whitespace or an XML declaration without a root throws
                // XmlException here, which leaves every reply field unassigned.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // The header order does not matter: the lookup is by name, so TransactionName
                    // may come before or after SourceLogicalName.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    // A missing SourceLogicalName throws at .Value after srMsgKey is set, so the
                    // returned reply has a key but no type.
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // The ToUpper call here runs on the string just stored in msgType, which a
                    // missing element would already have stopped one line earlier.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC SINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // An error reply for SINQ reaches the caller typed ADMIN, with the
                            // formatter's error text as the whole VarPortion.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP SINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP SINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Placed inside the null check on doc, which only matters after a successful
                    // parse.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                // The exception text, including the stack trace from ToString, is what the trace
                // stores; no reply field records that a failure happened.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseSINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// GINQ uses the same NCIC/NYSP handling with labels 'NCIC GINQ' and 'NYSP GINQ'.
        /// </summary>
        public MSGStateReplyString ParseGINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Each parser builds its own tree from the string, so changes made to doc here
                // never reach the formatter, which receives the original text.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // The key read here is what ends up in srMsgKey, so a GINQ dispatched by
                    // case-insensitive matching keeps the sender's spelling.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // Matching uses the upper-cased copy, so 'nysp', 'Nysp' and 'NYSP' all take
                    // the NYSP branch.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // For the NCIC branch the formatter gets the full XML, not just the
                            // payload, so it can read any part of the reply it needs.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC GINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // If GetResponseError itself returns null, the += leaves varPortion as
                            // the empty string, because string concatenation treats null as empty,
                            // and the data path runs.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP GINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP GINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // GetCorrelationIdFromResponse catches its own failures, so a correlation
                    // problem never makes this method lose the VarPortion already assigned.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseGINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// VINQ replies go through the same two-source switch as ParseAINQ, labelled 'NCIC VINQ' or
        /// 'NYSP VINQ'.
        /// </summary>
        public MSGStateReplyString ParseVINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Parsing keeps whitespace handling at the XDocument default, so insignificant
                // whitespace between elements is not kept in the tree.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    // srMsgKey is assigned before the source is read, so even a reply that fails
                    // on SourceLogicalName carries its transaction name.
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // No default branch exists: an unknown source neither logs nor throws.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // The formatter's result is taken as is, whether empty or not.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC VINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // Error text, when present, is all the caller sees; the data text for
                            // that reply is never requested.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP VINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP VINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // The ID is derived from the same string this method parsed, so it always
                    // matches this reply's MessageID.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseVINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// LINQ replies follow the AINQ pattern with labels 'NCIC LINQ' and 'NYSP LINQ'.
        /// </summary>
        public MSGStateReplyString ParseLINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Any exception from here through the correlation step is handled by the single
                // catch below; there is no per-step recovery.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // Read as the element's Value, which joins the text of all descendant nodes,
                    // so a TransactionName with child elements yields their combined text.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // The switch tests the source, not the transaction; the transaction was
                    // settled by whoever chose this method.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC LINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // The NYSP path always calls GetResponseError before anything else, so
                            // one error call per NYSP reply is the minimum cost.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP LINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP LINQ");
                            }
                            else
                            {
                                // Only this assignment changes the type after the header copy.
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // The correlation ID is still set for ADMIN error replies, so they can be
                    // matched to their requests like data replies.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseLINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// OINQ replies use the same NCIC/NYSP handling with labels 'NCIC OINQ' and 'NYSP OINQ'.
        /// </summary>
        public MSGStateReplyString ParseOINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // The parse result is only used for header values and the source switch; all
                // formatting reads the string again inside the formatter.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    // Uses the nys namespace for both the header and its child; a header whose
                    // children are in another namespace fails here.
                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // Type and key have already been assigned by this point, so every later
                    // failure leaves them intact.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC OINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // The error-first order means a reply carrying both error and data
                            // elements is reported as an error.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP OINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP OINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // An empty string comes back when MessageID is missing, and that empty string
                    // is stored as is.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseOINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// PROQ accepts source NYIS instead of NCIC. NYIS replies go straight to GetResponseData
        /// labelled 'NYIS PROQ' with no error check, so they keep type NYIS, while NYSP replies use
        /// the usual error-or-data pattern.
        /// </summary>
        public MSGStateReplyString ParsePROQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Parse failures here return a reply with no key, type or VarPortion, so the
                // caller cannot tell PROQ from any other failed reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // For an NYIS reply this value stays final, since only the NYSP branch
                    // rewrites srMsgType.
                    srMsgReply.srMsgType = msgType;

                    // An NCIC-sourced PROQ reply has no branch here and comes back without
                    // VarPortion.
                    switch (msgType.ToUpper())
                    {
                        case "NYIS":
                            // GetResponseData, not GetNCICResponseData, serves the NYIS source, so
                            // NYIS text uses the general data layout.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYIS PROQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // Same NYSP handling as the inquiry parsers; only the label 'NYSP
                            // PROQ' changes.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP PROQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP PROQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Set for NYIS, NYSP and unmatched sources alike.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParsePROQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// PARQ matches ParsePROQ: NYIS goes to GetResponseData labelled 'NYIS PARQ', and NYSP goes
        /// through error-then-data with 'NYSP PARQ'.
        /// </summary>
        public MSGStateReplyString ParsePARQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Invalid XML produces an empty reply and an Error trace labelled ParsePARQ.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // The NYIS source name stays in srMsgType exactly as sent.
                    srMsgReply.srMsgType = msgType;

                    // Sources other than NYIS and NYSP fall through with VarPortion unassigned.
                    switch (msgType.ToUpper())
                    {
                        case "NYIS":
                            // No error lookup is made for NYIS, so error content from that source
                            // reaches VarPortion through the data formatter.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYIS PARQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // NYSP error text switches the type to ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP PARQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP PARQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // As in every parser, the correlation step runs only after the switch
                    // completes.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParsePARQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// PINQ follows the NCIC/NYSP pattern of ParseAINQ, labelled 'NCIC PINQ' or 'NYSP PINQ'.
        /// </summary>
        public MSGStateReplyString ParsePINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // The response must be a full XML document; a fragment with several root elements
                // throws XmlException here.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // The header is looked up again instead of being held in a variable, so each
                    // header field costs its own lookup chain.
                    srMsgReply.srMsgType = msgType;

                    // Only the upper-cased source decides the branch; the transaction name plays
                    // no part inside this switch.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // The NCIC formatter output is used unchecked, whether empty or not.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC PINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // A non-empty error result keeps only the error text and types the
                            // reply ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP PINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP PINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Runs for every source once the switch is done.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParsePINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// CTST uses the same two-source handling with labels 'NCIC CTST' and 'NYSP CTST'.
        /// </summary>
        public MSGStateReplyString ParseCTST(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // A failure here leaves the reply empty, and the trace names ParseCTST.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    // Stored before the source is read, so the key survives a missing source
                    // element.
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // Sources other than NCIC and NYSP are accepted silently with no VarPortion.
                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // The NCIC text becomes VarPortion without any error check.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC CTST");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // Error-first lookup for NYSP; a non-empty result types the reply
                            // ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP CTST");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP CTST");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // The correlation ID comes from a separate parse of the same text.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseCTST - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// TTST adds a special layout to the NYSP data path. When the data text mentions an
        /// impounded vehicle, VarPortion is rebuilt from ProcessIncomingTTST over the payload's
        /// leaf elements, and the general data is appended only when the rebuilt text contains
        /// 'MKE/IMPOUNDED VEHICLE'. NCIC replies and NYSP error replies are handled as in
        /// ParseAINQ.
        /// </summary>
        public MSGStateReplyString ParseTTST(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // Parse failures return an empty reply; the impound handling below never runs for
                // them.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // NYSP stays the type for both TTST data layouts; only an error switches it to
                    // ADMIN.
                    srMsgReply.srMsgType = msgType;

                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // The NCIC path gets no impound handling; the formatter's NCIC text is
                            // used as is.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC TTST");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // The error check still comes first; impound handling is reached only
                            // when this returns null or empty text.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP TTST");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                // This data text is fetched only for the impound test that
                                // follows. Both branches below clear varPortion and build it
                                // again, so this first result never reaches the reply directly.
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP TTST");

                                //***************CAD-16481 NYSCAD-42, needed to add a ui display for impounded vehicle section
                                if (varPortion.ToUpper().Contains("IMPOUNDED VEHICLE"))
                                {
                                    // The test above is case-insensitive because of ToUpper, so
                                    // 'Impounded Vehicle' matches too. On a match, the earlier
                                    // data text is thrown away before the TTST layout is built.
                                    varPortion = string.Empty;
                                    // Keeps only elements with no child elements anywhere under
                                    // NYSPayload/NYSResponse. If either of those is missing, the
                                    // chained Element call throws at once and the catch leaves
                                    // VarPortion unassigned.
                                    NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                                    // The leaf query is deferred, so it is evaluated when
                                    // ProcessIncomingTTST enumerates it, while doc is still in
                                    // scope.
                                    varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingTTST(NYSResponse, "NYSP TTST");
                                    // This second test is case-sensitive and needs the 'MKE/'
                                    // prefix, so text with 'IMPOUNDED VEHICLE' but no 'MKE/' gets
                                    // neither the banner nor the general data.
                                    if (varPortion.Contains("MKE/IMPOUNDED VEHICLE"))
                                    {
                                        varPortion += "\r\n";
                                        // Produces CRLF, the asterisk banner around ADDITIONAL
                                        // INFORMATION, then a blank line. Example: formatter text
                                        // 'X' becomes 'X', CRLF, banner, CRLF, CRLF, ready for the
                                        // data below.
                                        varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                                        // The general data goes after the banner with an empty
                                        // label instead of 'NYSP TTST'.
                                        varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");
                                    }
                                }
                                else
                                {
                                    // No impound mention: the data text is fetched again with the
                                    // same label and becomes VarPortion, which matches the plain
                                    // NYSP path of the other parsers.
                                    varPortion = string.Empty;
                                    varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP TTST");
                                }
                            }
                            else
                            {
                                // NYSP error replies for TTST are typed ADMIN as elsewhere.
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Set after any of the TTST layouts, provided none of the formatter calls
                    // threw.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseTTST - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RTMT accepts source NTAX in place of NCIC. NTAX replies go to GetResponseData labelled
        /// 'NTAX RTMT' with no error check, and NYSP replies use the error-or-data pattern.
        /// </summary>
        public MSGStateReplyString ParseRTMT(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Malformed input returns an empty reply and an Error trace labelled ParseRTMT.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // An NTAX reply keeps the source name as its type.
                    srMsgReply.srMsgType = msgType;

                    // An NCIC-sourced RTMT reply matches no case and gets no VarPortion.
                    switch (msgType.ToUpper())
                    {
                        case "NTAX":
                            // Error content from NTAX is not separated out; whatever
                            // GetResponseData returns is the reply.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NTAX RTMT");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // The NYSP branch is identical to the inquiry parsers apart from the
                            // label 'NYSP RTMT'.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RTMT");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RTMT");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Runs for NTAX, NYSP and unmatched sources.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRTMT - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// WINQ handles three sources. NCIC goes through GetNCICResponseData and NYSP through the
        /// error-or-data pattern. DCJS text is searched for two record-indicator phrases, which
        /// decide whether the reply is retyped to NCIC or NYSP and whether
        /// WINQhasNCICandDCJSChanged is raised.
        /// </summary>
        public MSGStateReplyString ParseWINQ(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // Parse failure here means no event is raised and the reply is empty.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // For DCJS replies this raw type is always replaced below, by NCIC or NYSP.
                    srMsgReply.srMsgType = msgType;

                    switch (msgType.ToUpper())
                    {
                        case "NCIC":
                            // NCIC-sourced WINQ replies get the NCIC formatting labelled 'NCIC
                            // WINQ' and no indicator checks.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "NCIC WINQ");
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "DCJS":
                            // The DCJS data text is produced first so it can be searched for the
                            // two indicator phrases below.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "DCJS WINQ");

                            // Both tests are exact, case-sensitive substring checks, spacing
                            // included: 'No NCIC Record Indicator : false' matches, but 'No NCIC
                            // Record Indicator: false' does not.
                            bool isNCICResult = varPortion.Contains("No NCIC Record Indicator : false");
                            bool isDCJSResult = varPortion.Contains("No DCJS Record Indicator : false");
                            //if NCIC result exist, change the msgtype
                            if (isNCICResult)
                            {
                                // NCIC found: the reply is retyped NCIC and its text is replaced
                                // by NCIC formatting labelled just 'WINQ', whatever the DCJS text
                                // held.
                                srMsgReply.srMsgType = "NCIC";
                                varPortion = string.Empty;
                                varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "WINQ");
                                //if DCJS result exist, post DCJS response on the event board
                                if (isDCJSResult && WINQhasNCICandDCJSChanged != null)
                                {
                                    // The DCJS side is not added to this reply. It is sent
                                    // separately as the raw response in the event, and only if a
                                    // handler is attached; otherwise it is dropped.
                                    WINQhasNCICandDCJSEventArgs eventArgs = new WINQhasNCICandDCJSEventArgs();
                                    eventArgs.response = response;

                                    // Handlers run synchronously before the reply is returned. If
                                    // a handler throws, this method's catch runs before VarPortion
                                    // and srCorrelationID are assigned.
                                    WINQhasNCICandDCJSChanged(eventArgs);
                                }
                            }
                            else //no NCIC result
                            {
                                srMsgReply.srMsgType = "NYSP"; //set the msg type back to NYSP to fool the QP that we found NYSP records.
                                // With neither phrase found, the type still becomes NYSP and
                                // VarPortion keeps the DCJS data text from above.
                                if (isDCJSResult)
                                {
                                    varPortion = string.Empty;
                                    // The heading is the literal 'DCJS WINQ', with no line break
                                    // before the first record.
                                    varPortion += "DCJS WINQ";
                                    // Each ext:WantedRecord anywhere in the document is formatted
                                    // from its own leaf elements and followed by CRLF. With no
                                    // WantedRecord elements, the text is just 'DCJS WINQ' before
                                    // the banner.
                                    foreach (var x in doc.Descendants(ext + "WantedRecord"))
                                    {
                                        // Reassigned for each record; each deferred query is
                                        // consumed by the formatter call on the next line, inside
                                        // the same iteration.
                                        NYSResponse = x.Descendants().Where(e => !e.HasElements);
                                        varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingWINQ(NYSResponse, "");
                                        varPortion += "\r\n";
                                    }
                                    varPortion += "\r\n";
                                    varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                                    // Passes true as a third argument, which only the DCJS paths
                                    // of the WINQ parsers do; what it changes is decided inside
                                    // the formatter.
                                    varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "", true);
                                }
                            }

                            // Assigned once after all DCJS paths, so the retyped reply and its
                            // text always leave together.
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // NYSP WINQ replies use the usual error-or-data handling and never
                            // raise the event.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP WINQ");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP WINQ");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // For the NCIC-and-DCJS case this runs after the event handlers have returned.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseWINQ - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// Formats a WINQ reply from source DCJS without checking the record indicators. The type
        /// is always set to NYSP, each WantedRecord is listed, then GetResponseDataWithoutNCIC
        /// output is appended. No other source has a case, so those replies keep the raw source
        /// type and no VarPortion.
        /// </summary>
        public MSGStateReplyString ParseWINQWithNCICandNYSP(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // The string is parsed here the same way as in ParseWINQ; there is no stripping of
                // xsi attributes in this method.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // For DCJS this value is replaced by NYSP a few lines below; for any other
                    // source it is final.
                    srMsgReply.srMsgType = msgType;

                    switch (msgType.ToUpper())
                    {
                        case "DCJS":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "DCJS WINQ");

                            //no NCIC result
                            srMsgReply.srMsgType = "NYSP"; //set the msg type back to NYSP to fool the QP that we found NYSP records.  
                            
                                // Starts over with the literal heading 'DCJS WINQ', the same
                                // layout ParseWINQ builds when only DCJS records are present.
                                varPortion = string.Empty;
                                varPortion += "DCJS WINQ";
                                // Records are taken in document order; an empty set gives the
                                // heading followed directly by the banner.
                                foreach (var x in doc.Descendants(ext + "WantedRecord"))
                                {
                                    // Only leaf elements of one record are passed each time, so
                                    // values from different records never mix in one formatter
                                    // call.
                                    NYSResponse = x.Descendants().Where(e => !e.HasElements);
                                    varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingWINQ(NYSResponse, "");
                                    varPortion += "\r\n";
                                }
                                varPortion += "\r\n";
                                // Same banner layout as ParseWINQ: CRLF, the asterisk line, then a
                                // blank line.
                                varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                                // Uses GetResponseDataWithoutNCIC with an empty label and true,
                                // where ParseWINQ calls GetResponseData.
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseDataWithoutNCIC(response, "", true);

                            srMsgReply.VarPortion = varPortion;
                            break;

                       
                    }
                    // Set for DCJS and unmatched sources alike.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseWINQWithNCICandNYSP - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// PTST handles sources DCJS and NYSP. DCJS text is searched for the same two indicator
        /// phrases as in ParseWINQ: an NCIC hit retypes the reply NCIC and may raise
        /// PTSThasNCICandDCJSChanged. A DCJS-only hit builds a PTST layout from all payload leaf
        /// elements. NYSP uses the error-or-data pattern.
        /// </summary>
        public MSGStateReplyString ParsePTST(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // A parse failure returns an empty reply and raises no event.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    srMsgReply.srMsgType = msgType;

                    // There is no NCIC case, so an NCIC-sourced PTST reply gets no VarPortion.
                    switch (msgType.ToUpper())
                    {
                        case "DCJS":
                            // Formatted first so its text can be searched for the indicator
                            // phrases.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "DCJS PTST");

                            // Same exact, case-sensitive phrase tests as in ParseWINQ.
                            bool isNCICResult = varPortion.Contains("No NCIC Record Indicator : false");
                            bool isDCJSResult = varPortion.Contains("No DCJS Record Indicator : false");
                            //if NCIC result exist, change the msgtype
                            if (isNCICResult)
                            {
                                // An NCIC hit replaces the DCJS text with NCIC formatting labelled
                                // only 'PTST'.
                                srMsgReply.srMsgType = "NCIC";
                                varPortion = string.Empty;
                                varPortion += GALROTIXFixedPositionFormatHelper.GetNCICResponseData(response, "PTST");
                                //if DCJS result exist, post DCJS response on the event board
                                if (isDCJSResult && PTSThasNCICandDCJSChanged != null)
                                {
                                    // The raw PTST response goes out in the event only when both
                                    // phrases were found and a handler is attached.
                                    PTSThasNCICandDCJSEventArgs eventArgs = new PTSThasNCICandDCJSEventArgs();
                                    eventArgs.response = response;

                                    // Handlers run on this call path; if one throws, VarPortion
                                    // and the correlation ID are never set.
                                    PTSThasNCICandDCJSChanged(eventArgs);
                                }
                            }
                            else //no NCIC result
                            {
                                srMsgReply.srMsgType = "NYSP"; //set the msg type back to NYSP to fool the QP that we found NYSP records.
                                // With no DCJS hit either, the reply keeps the DCJS data text and
                                // type NYSP.
                                if (isDCJSResult)
                                {
                                    varPortion = string.Empty;
                                    // Unlike ParseWINQ, this takes every leaf under
                                    // NYSPayload/NYSResponse at once instead of one WantedRecord
                                    // at a time. A missing NYSPayload or NYSResponse throws here.
                                    NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                                    // The label here is 'DCJS PTST', and the whole leaf sequence
                                    // goes to the formatter in one call.
                                    varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingPTST(NYSResponse, "DCJS PTST");
                                    varPortion += "\r\n";
                                    varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                                    // General data follows the banner with an empty label and no
                                    // third argument.
                                    varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");
                                }
                            }

                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // NYSP PTST replies never raise the event; errors type the reply
                            // ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP PTST");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP PTST");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }
                    // Runs after any event handlers have returned.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParsePTST - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// Formats a DCJS-sourced PTST reply the way ParsePTST does when only DCJS records exist,
        /// but without the indicator checks and with GetResponseDataWithoutNCIC for the trailing
        /// data. Sources other than DCJS match nothing and get no VarPortion.
        /// </summary>
        public MSGStateReplyString ParsePTSTWithNCICandNYSP(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // Malformed text returns an empty reply and an Error trace labelled
                // ParsePTSTWithNCICandNYSP.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // For DCJS this is overwritten with NYSP below.
                    srMsgReply.srMsgType = msgType;

                    switch (msgType.ToUpper())
                    {
                        case "DCJS":
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "DCJS PTST");

                            //no NCIC result
                            srMsgReply.srMsgType = "NYSP"; //set the msg type back to NYSP to fool the QP that we found NYSP records.

                            // Discards the text just formatted and starts the PTST layout from
                            // nothing.
                            varPortion = string.Empty;
                            // Reads every leaf under NYSPayload/NYSResponse; a missing element in
                            // that chain throws immediately.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // Same label and input as the DCJS-only branch of ParsePTST, so both
                            // produce the same record section.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingPTST(NYSResponse, "DCJS PTST");
                            varPortion += "\r\n";
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            // The trailing data comes from the WithoutNCIC variant with an empty
                            // label and no third argument.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseDataWithoutNCIC(response, "");

                            srMsgReply.VarPortion = varPortion;
                            break;

                       
                    }
                    // Set for every source once the switch has run.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParsePTSTWithNCICandNYSP - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// HAZM recognises sources LETS and NYSP. LETS is reported as NLETS and formatted with
        /// GetNLETSResponseData, falling back to GetResponseData when that is empty, while NYSP
        /// uses the error-or-data pattern. No MessageID or UserID header is read, so replies
        /// without them still parse.
        /// </summary>
        public MSGStateReplyString ParseHAZM(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // 'LETS' in any case is reported as 'NLETS'; every other source name is copied
                    // unchanged.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Matches on the original source name, so the LETS case is still found even
                    // though srMsgType now says NLETS.
                    switch (msgType.ToUpper())
                    {
                        case "LETS":

                            // An empty NLETS result falls back to GetResponseData with the same
                            // label. Unlike NYSP, no ADMIN relabelling happens on this path.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS HAZM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS HAZM");
                            }
                            // The LETS branch sets VarPortion whether the text came from the NLETS
                            // formatter or the fallback.
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYSP":
                            // NYSP HAZM handling matches the inquiry parsers.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP HAZM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP HAZM");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Runs for LETS, NYSP and unmatched sources.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseHAZM - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// BVEH handles three sources: NYSP with the error-or-data pattern, LETS with NLETS
        /// formatting and fallback, and NYMV with ProcessIncomingRALL over the payload leaves plus
        /// the continue-key elements and the header UserID and MessageID.
        /// </summary>
        public MSGStateReplyString ParseBVEH(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Invalid XML gives an empty reply and an Error trace labelled ParseBVEH.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS for BVEH as well; NYMV and NYSP keep their names.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // MessageID and UserID are read for every source, before the switch. If either
                    // element is missing, the access throws, so even an NYSP or LETS reply then
                    // loses VarPortion and srCorrelationID.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP handling is the same as in the inquiry parsers.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP BVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP BVEH");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // Tries GetNLETSResponseData first; only a null or empty result falls
                            // back to GetResponseData with the same label.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS BVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS BVEH");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Keeps only leaf elements under NYSPayload/NYSResponse. The query is
                            // deferred and runs when ProcessIncomingRALL enumerates it, but a
                            // missing NYSPayload or NYSResponse throws before that, because the
                            // Element chain runs immediately.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // The same formatter entry as RALL serves BVEH, labelled 'NYMV BVEH'.
                            // It also gets the MessageContinueKeyCode elements, which may be an
                            // empty sequence, and the UserID and MessageID read above.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV BVEH", UserID, MessageID);
                            varPortion += "\r\n";
                            // Layout for NYMV: formatter text, CRLF, the asterisk banner line, a
                            // blank line, then the general data. Example: formatter text 'X'
                            // yields 'X', CRLF, banner, CRLF, CRLF, data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            // General data comes last with an empty label.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Set for all three sources and for unmatched ones.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseBVEH - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// BVIN uses the same three-source handling as ParseBVEH; only the labels end in 'BVIN'.
        /// </summary>
        public MSGStateReplyString ParseBVIN(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Parse failure returns an empty reply with no header values read.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // Source LETS becomes NLETS in the reply type.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // These header reads are required for every source, not only NYMV.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error text turns the type into ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP BVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP BVIN");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting first, then the general formatter if that was
                            // empty.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS BVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS BVIN");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements of the NYMV payload, formatted by ProcessIncomingRALL
                            // with label 'NYMV BVIN'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV BVIN", UserID, MessageID);
                            varPortion += "\r\n";
                            // Same banner and layout as in ParseBVEH.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID from a fresh parse of the same text.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseBVIN - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// BNAM uses the BVEH pattern with labels ending in 'BNAM'.
        /// </summary>
        public MSGStateReplyString ParseBNAM(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Malformed text yields an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // A missing MessageID or UserID throws here for every source.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // Error-first handling for NYSP.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP BNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP BNAM");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first, general data as the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS BNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS BNAM");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements under the NYMV payload, passed to ProcessIncomingRALL
                            // labelled 'NYMV BNAM'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV BNAM", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner and blank line between the NYMV section and the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Set after the switch for any source.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseBNAM - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// SVEH uses the BVEH pattern with labels ending in 'SVEH'.
        /// </summary>
        public MSGStateReplyString ParseSVEH(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Parse failure returns an empty reply and logs under ParseSVEH.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS maps to NLETS in srMsgType.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Header values needed only by the NYMV branch are still read first for every
                    // source.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error text leads to type ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP SVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP SVEH");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting with fallback to the general formatter.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS SVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS SVEH");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // NYMV payload leaves for ProcessIncomingRALL, labelled 'NYMV SVEH'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV SVEH", UserID, MessageID);
                            varPortion += "\r\n";
                            // Same banner layout as the other NYMV parsers.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");
                     

                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID is set once the switch has finished.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseSVEH - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// SVIN follows the BVEH pattern with labels ending in 'SVIN'.
        /// </summary>
        public MSGStateReplyString ParseSVIN(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Invalid XML gives an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // Source LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // MessageID and UserID must both be present, or the reply stops here with no
                    // VarPortion.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP SVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP SVIN");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first; the general formatter only when that is empty.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS SVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS SVIN");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements of the NYMV response go to ProcessIncomingRALL with
                            // label 'NYMV SVIN'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV SVIN", UserID, MessageID);
                            varPortion += "\r\n";
                            // CRLF, banner, blank line, then the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set after the switch.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseSVIN - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// SNAM follows the BVEH pattern with labels ending in 'SNAM'.
        /// </summary>
        public MSGStateReplyString ParseSNAM(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Malformed input leaves the reply empty.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS in the type.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Reads the two header values for every source before branching.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP errors retype the reply ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP SNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP SNAM");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text, with the general formatter as fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS SNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS SNAM");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // NYMV leaf elements, formatted by ProcessIncomingRALL labelled 'NYMV
                            // SNAM'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV SNAM", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner layout shared with the other NYMV parsers.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Set for every source that got this far.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseSNAM - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// LJCK handles NYSP, LETS and NYMV. NYMV here is plain GetResponseData labelled 'NYMV
        /// LJCK', with no continue keys, no leaf extraction and no banner. No MessageID or UserID
        /// header is read.
        /// </summary>
        public MSGStateReplyString ParseLJCK(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error text makes the reply type ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP LJCK");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP LJCK");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting first; the general formatter only if that is empty.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS LJCK");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS LJCK");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            // The whole response is formatted in one call; a missing payload does
                            // not throw here.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYMV LJCK");
                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID from a separate parse.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseLJCK - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// DLIC handles NYSP, LETS and NYMV. NYMV replies are formatted in two passes:
        /// ProcessIncomingDLIC over all leaf elements, then ProcessIncomingDLICWithdrawal over
        /// every ext:DriverLicenseWithdrawal element, each followed by CRLF, then the banner and
        /// general data. No header MessageID or UserID is read.
        /// </summary>
        public MSGStateReplyString ParseDLIC(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // Malformed input gives an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP DLIC");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP DLIC");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first, falling back to the general formatter.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS DLIC");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS DLIC");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            // All leaf elements under NYSPayload/NYSResponse, including those
                            // inside withdrawal elements. A missing payload element throws here.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // First pass, labelled 'NYMV DLIC'.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingDLIC(NYSResponse, "NYMV DLIC");
                            varPortion += "\r\n";

                            //Need to process drivs license widthdrawal
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "DriverLicenseWithdrawal");
                            // The second pass gets whole withdrawal elements with their children
                            // rather than leaves. With no withdrawal present, the formatter
                            // receives an empty sequence.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingDLICWithdrawal(NYSResponse);
                            varPortion += "\r\n";

                            // The banner follows the two CRLFs added after the two passes, so
                            // there is a blank line before it.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            // General data last, with an empty label.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");

                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set for all sources.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseDLIC - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// DGRP handles NYSP, LETS and NYMV. Its key is always the literal 'DGRP'. For NYMV it
        /// hands the parsed document to ContinuationHelper once for each non-empty
        /// MessageContinueKeyCode, then formats the DriversLicenseGroupInquiry_DMV elements with
        /// ProcessIncomingDGRP, followed by the banner and general data.
        /// </summary>
        public MSGStateReplyString ParseDGRP(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            try
            {
                // Parse failure leaves the reply empty and registers nothing for continuation.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    // The key is always 'DGRP', whatever TransactionName says; the read above
                    // still throws when TransactionName is missing.
                    srMsgReply.srMsgKey = "DGRP";

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error text retypes the reply ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP DGRP");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP DGRP");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting with fallback to the general formatter.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS DGRP");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS DGRP");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            // Collects every MessageContinueKeyCode under the response, at any
                            // depth.
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");
                            // Each element with non-empty text triggers one call: two such
                            // elements make two calls with identical arguments, and none makes no
                            // call.
                            foreach (var continueKey in MessageContinueKeyCode)
                            {
                                if (!String.IsNullOrEmpty(continueKey.Value))
                                {
                                    // Passes the correlation ID, worked out by parsing the string
                                    // again on each call, together with the parsed document
                                    // itself.
                                    ContinuationHelper.AddToContinuationList(GetCorrelationIdFromResponse(response), doc);
                                }
                            }

                            // Unlike the RALL-style parsers, DGRP hands the formatter only the
                            // DriversLicenseGroupInquiry_DMV elements with their subtrees, not a
                            // flat list of leaves.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "DriversLicenseGroupInquiry_DMV");

                            // The formatter also receives the continue-key elements, the same
                            // sequence enumerated in the loop above.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingDGRP(NYSResponse, MessageContinueKeyCode, "NYMV DGRP");

                            varPortion += "\r\n";
                            // Banner and blank line before the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set after the switch.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseDGRP - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }
        /// <summary>
        /// DALL matches ParseDLIC exactly in structure, with 'DALL' labels: for NYMV, a leaf pass
        /// through ProcessIncomingDLIC, then a withdrawal pass, the banner and the general data.
        /// </summary>
        public MSGStateReplyString ParseDALL(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP DALL");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP DALL");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting first, then the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS DALL");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS DALL");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            // Leaf elements of the NYMV response; a missing payload element throws
                            // here.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);

                            // The DLIC formatter serves DALL too, labelled 'NYMV DALL'.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingDLIC(NYSResponse, "NYMV DALL");
                            varPortion += "\r\n";

                            //Need to process drivs license widthdrawal
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "DriverLicenseWithdrawal");
                            // Called with no label argument.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingDLICWithdrawal(NYSResponse);
                            varPortion += "\r\n";

                            // Banner follows the second pass and its CRLF.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID is set once formatting has finished.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseDALL - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RALL is the pattern shared by the BVEH, BVIN, BNAM, SVEH, SVIN, SNAM, RVIN, RVEH, RCAR,
        /// RNAM and RREG parsers, which differ only in their labels. NYSP uses error-or-data, LETS
        /// uses NLETS formatting with fallback, and NYMV uses ProcessIncomingRALL plus the banner
        /// and general data.
        /// </summary>
        public MSGStateReplyString ParseRALL(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Invalid XML gives an empty reply logged under ParseRALL.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS is reported as NLETS; other names are kept.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // A reply missing MessageID or UserID throws here for every source.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP errors retype the reply ADMIN.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RALL");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RALL");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first, the general formatter as fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RALL");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RALL");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-154
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements of the NYMV response, enumerated later by the
                            // formatter.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // The continue-key sequence, the user ID and the message ID go to the
                            // formatter alongside the leaves.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RALL", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner layout for NYMV.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Set for every source that reaches the end of the switch.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRALL - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RVIN follows ParseRALL with labels ending in 'RVIN'.
        /// </summary>
        public MSGStateReplyString ParseRVIN(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Both header values are required before branching.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RVIN");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first, with the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RVIN");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RVIN");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // NYMV leaves for ProcessIncomingRALL labelled 'NYMV RVIN'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RVIN", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner and blank line before the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set afterwards.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRVIN - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RVEH follows ParseRALL with labels ending in 'RVEH'.
        /// </summary>
        public MSGStateReplyString ParseRVEH(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Malformed input gives an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // A missing MessageID or UserID stops the method here for every source.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP errors become ADMIN replies.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RVEH");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS formatting, then the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RVEH");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RVEH");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements for ProcessIncomingRALL labelled 'NYMV RVEH'.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RVEH", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner layout as in ParseRALL.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set for all sources.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRVEH - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RCAR follows ParseRALL with labels ending in 'RCAR'.
        /// </summary>
        public MSGStateReplyString ParseRCAR(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Header values are read before the switch.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RCAR");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RCAR");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":

                            // NLETS text first, then the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RCAR");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RCAR");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":

                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // NYMV leaves, labelled 'NYMV RCAR' in the next call.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RCAR", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner before the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set after formatting.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);

                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRCAR - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RNAM follows ParseRALL with labels ending in 'RNAM'.
        /// </summary>
        public MSGStateReplyString ParseRNAM(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Invalid XML gives an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Both header values must exist for any source.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP errors become ADMIN replies.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RNAM");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":
                            // NLETS formatting with fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RNAM");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RNAM");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":
                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // Leaf elements of the NYMV response.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // Formatted as 'NYMV RNAM' with the continue keys and header values.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RNAM", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner layout.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set for every source.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRNAM - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// RREG follows ParseRALL with labels ending in 'RREG'.
        /// </summary>
        public MSGStateReplyString ParseRREG(string response)
        {
            MSGStateReplyString srMsgReply = new MSGStateReplyString();
            XDocument doc = null;
            string msgKey = string.Empty;
            string msgType = string.Empty;
            string varPortion = string.Empty;
            IEnumerable<XElement> NYSResponse = null;
            IEnumerable<XElement> MessageContinueKeyCode = null;
            string MessageID = string.Empty;
            string UserID = string.Empty;
            try
            {
                // Parse failure returns an empty reply.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    XNamespace nyu = "http://niem.gov/niem/universal/1.0";
                    XNamespace nc = "http://niem.gov/niem/common/1.0";
                    XNamespace nj = "http://niem.gov/niem/domains/justice/1.0";
                    XNamespace ext = "http://exchanges.state.ny.us/ij/Ext";
                    XNamespace doc1 = "http://exchanges.state.ny.us/ij/Doc";
                    XNamespace nys = "http://exchanges.state.ny.us/common";

                    msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                    srMsgReply.srMsgKey = msgKey;

                    //LETS
                    msgType = doc.Root.Element(nys + "NYSHeader").Element(nys + "SourceLogicalName").Value;
                    // LETS becomes NLETS.
                    if (msgType.ToUpper() == "LETS")
                    {
                        srMsgReply.srMsgType = "NLETS";
                    }
                    else
                    {
                        srMsgReply.srMsgType = msgType;
                    }

                    // Header reads that every source depends on.
                    MessageID = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                    UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;

                    switch (msgType.ToUpper())
                    {
                        case "NYSP":
                            // NYSP error-or-data handling.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseError(response, "NYSP RREG");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NYSP RREG");
                            }
                            else
                            {
                                srMsgReply.srMsgType = "ADMIN";
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "LETS":
                            // NLETS text first, then the fallback.
                            varPortion += GALROTIXFixedPositionFormatHelper.GetNLETSResponseData(response, "NLETS RREG");
                            if (string.IsNullOrEmpty(varPortion))
                            {
                                varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "NLETS RREG");
                            }
                            srMsgReply.VarPortion = varPortion;
                            break;
                        case "NYMV":
                            //NYSCAD-214
                            MessageContinueKeyCode = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants(ext + "MessageContinueKeyCode");

                            // NYMV leaves for the RALL formatter.
                            NYSResponse = doc.Root.Element(nys + "NYSPayload").Element(nys + "NYSResponse").Descendants().Where(e => !e.HasElements);
                            // Label 'NYMV RREG', with continue keys, UserID and MessageID.
                            varPortion += GALROTIXFixedPositionFormatHelper.ProcessIncomingRALL(NYSResponse, MessageContinueKeyCode, "NYMV RREG", UserID, MessageID);
                            varPortion += "\r\n";
                            // Banner and blank line before the general data.
                            varPortion = (varPortion + String.Format("{0}", "******************** ADDITIONAL INFORMATION ********************")) + "\r\n\r\n";
                            varPortion += GALROTIXFixedPositionFormatHelper.GetResponseData(response, "");


                            srMsgReply.VarPortion = varPortion;
                            break;
                    }

                    // Correlation ID set afterwards.
                    srMsgReply.srCorrelationID = GetCorrelationIdFromResponse(response);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "ParseRREG - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return srMsgReply;
        }

        /// <summary>
        /// Entry point: cleans the raw text, reads TransactionName and dispatches to one Parse
        /// method. It returns null when the text is null or cannot be parsed, when NYSHeader or
        /// TransactionName is missing, or when the transaction is not listed in the switch;
        /// otherwise it returns whatever that parser returned.
        /// </summary>
        public MSGStateReplyString BuildIncomingResponse(string response)
        {
            // Trace entries in this method use the source label GALROTIXSessionManager rather than
            // this class's name, so log searches for this step need that label.
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "BuildIncomingResponse - ", "Entering", TraceLevel.Info));
            MSGStateReplyString srMsgReply = null;
            string msgKey = string.Empty;
            XDocument doc = null;
            XNamespace nys = "http://exchanges.state.ny.us/common";

            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "BuildIncomingResponse - Before", "doc = XDocument.Parse(response);", TraceLevel.Info));

                //remove those offensive characters
                string xml = string.Empty;
                // A null response throws here; the catch logs it and null is returned.
                if(response.Contains("xsi:schemaLocation="))
                {
                    while(response.Contains("xsi:schemaLocation="))
                    {
                        // Only the length of this template is used. Each pass deletes that many
                        // characters starting at the first 'xsi:schemaLocation=', whatever the
                        // attribute's real value is, and the loop repeats until no occurrence is
                        // left. If fewer characters follow the match, Remove throws
                        // ArgumentOutOfRangeException, which the catch logs before null is
                        // returned.
                        xml = @"xsi:schemaLocation='http://exchanges.state.ny.us/common NYSMessage.xsd'";
                        response = response.Remove(response.IndexOf("xsi:schemaLocation="), xml.Length);
                    }
                }
                if (response.Contains("xsi:nil="))
                {
                    while (response.Contains("xsi:nil="))
                    {
                        // Same scheme with a 14-character template. In <Name xsi:nil='true'/> the
                        // first 'xsi:nil=' is found and 14 characters are removed, leaving <Name
                        // />; every later occurrence goes the same way.
                        xml = @"xsi:nil='true'";
                        response = response.Remove(response.IndexOf("xsi:nil="), xml.Length);
                    }
                }
                // Parsed here only to read TransactionName. The chosen parser receives the cleaned
                // string, not this tree, and parses it again.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "BuildIncomingResponse - doc = XDocument.Parse(response)", "No Null", TraceLevel.Info));

                    // NodeIsNull guards only TransactionName. A missing NYSHeader makes the first
                    // Element call return null and the second one throw, and the catch turns that
                    // into a null result.
                    if (!NodeIsNull(doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName")))
                    {
                        msgKey = doc.Root.Element(nys + "NYSHeader").Element(nys + "TransactionName").Value;
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "BuildIncomingResponse - msgKey", msgKey, TraceLevel.Info));
                    }
                }
                // msgKey stays empty when TransactionName is absent, so no case matches. ToUpper
                // makes the match case-insensitive, so 'rall' goes to ParseRALL. The WINQ and PTST
                // variants with NCIC and NYSP in their names have no case here.
                switch (msgKey.ToUpper())
                {
                    case "AINQ":
                        srMsgReply = ParseAINQ(response);
                        break;
                    case "BINQ":
                        srMsgReply = ParseBINQ(response);
                        break;
                    case "QNIC":
                        srMsgReply = ParseQNIC(response);
                        break;
                    case "SINQ":
                        srMsgReply = ParseSINQ(response);
                        break;
                    case "GINQ":
                        srMsgReply = ParseGINQ(response);
                        break;
                    case "VINQ":
                        srMsgReply = ParseVINQ(response);
                        break;
                    case "LINQ":
                        srMsgReply = ParseLINQ(response);
                        break;
                    case "OINQ":
                        srMsgReply = ParseOINQ(response);
                        break;
                    case "PROQ":
                        srMsgReply = ParsePROQ(response);
                        break;
                    case "PARQ":
                        srMsgReply = ParsePARQ(response);
                        break;
                    case "PINQ":
                        srMsgReply = ParsePINQ(response);
                        break;
                    case "CTST":
                        srMsgReply = ParseCTST(response);
                        break;
                    case "RTMT":
                        srMsgReply = ParseRTMT(response);
                        break;
                    case "WINQ":
                        // ParseWINQ and ParsePTST may raise their events before returning, so
                        // subscribers run inside this call.
                        srMsgReply = ParseWINQ(response);
                        break;
                    case "PTST":
                        srMsgReply = ParsePTST(response);
                        break;
                    case "TTST":
                        srMsgReply = ParseTTST(response);
                        break;
                    case "HAZM":
                        srMsgReply = ParseHAZM(response);
                        break;
                    case "BVEH":
                        srMsgReply = ParseBVEH(response);
                        break;
                    case "BVIN":
                        srMsgReply = ParseBVIN(response);
                        break;
                    case "BNAM":
                        srMsgReply = ParseBNAM(response);
                        break;
                    case "SVEH":
                        srMsgReply = ParseSVEH(response);
                        break;
                    case "SVIN":
                        srMsgReply = ParseSVIN(response);
                        break;
                    case "SNAM":
                        srMsgReply = ParseSNAM(response);
                        break;
                    case "LJCK":
                        srMsgReply = ParseLJCK(response);
                        break;
                    case "RALL":
                        srMsgReply = ParseRALL(response);
                        break;
                    case "RVEH":
                        srMsgReply = ParseRVEH(response);
                        break;
                    case "RVIN":
                        srMsgReply = ParseRVIN(response);
                        break;
                    case "RCAR":
                        srMsgReply = ParseRCAR(response);
                        break;
                    case "RNAM":
                        srMsgReply = ParseRNAM(response);
                        break;
                    case "RREG":
                        srMsgReply = ParseRREG(response);
                        break;
                    case "DALL":
                        srMsgReply = ParseDALL(response);
                        break;
                    case "DLIC":
                        srMsgReply = ParseDLIC(response);
                        break;
                    case "DGRP":
                        srMsgReply = ParseDGRP(response);
                        break;
                }
            }
            catch (Exception e)
            {
                // Catches only what happens in this method's own steps. The parsers catch their
                // own exceptions and always return a reply object.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "BuildIncomingResponse - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            // null unless a case matched, in which case it is that parser's reply, possibly with
            // fields left unassigned.
            return srMsgReply;
        }

        /// <summary>
        /// Returns the NYSHeader UserID text, or an empty string when that element is missing or
        /// parsing fails. The attribute stripping copies BuildIncomingResponse's, but here it runs
        /// before the try, so a null response or an exception from Remove reaches the caller
        /// instead of being logged.
        /// </summary>
        public string GetClientORIFromResponse(string response)
        {
            string xml = string.Empty;
            if (response.Contains("xsi:schemaLocation="))
            {
                while (response.Contains("xsi:schemaLocation="))
                {
                    xml = @"xsi:schemaLocation='http://exchanges.state.ny.us/common NYSMessage.xsd'";
                    response = response.Remove(response.IndexOf("xsi:schemaLocation="), xml.Length);
                }
            }
            if (response.Contains("xsi:nil="))
            {
                while (response.Contains("xsi:nil="))
                {
                    xml = @"xsi:nil='true'";
                    response = response.Remove(response.IndexOf("xsi:nil="), xml.Length);
                }
            }
            string UserID = string.Empty;
            XDocument doc = null;
            XNamespace nys = "http://exchanges.state.ny.us/common";
            try
            {
                // Malformed text is logged and the empty UserID is returned.
                doc = XDocument.Parse(response);

                if (doc != null)
                {

                    // Guards the UserID element only; a missing NYSHeader throws into the catch,
                    // which also yields the empty string.
                    if (!NodeIsNull(doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID")))
                    {
                        UserID = doc.Root.Element(nys + "NYSHeader").Element(nys + "UserID").Value;
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "GetClientORIFromResponse - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            // An existing but empty UserID element comes back as an empty string, the same as a
            // missing one.
            return UserID;
        }

        /// <summary>
        /// Derives the correlation ID from NYSHeader/MessageID: the configured MessageIDMnemonic is
        /// removed wherever it appears, then leading zeros are trimmed. It returns an empty string
        /// when MessageID is missing or empty or parsing fails, and also when the setting is
        /// absent, because Contains(null) then throws ArgumentNullException into the catch.
        /// </summary>
        public string GetCorrelationIdFromResponse(string response)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "GetCorrelationIdFromResponse - ", "Entering", TraceLevel.Info));
            string messageID = string.Empty;
            XDocument doc = null;
            XNamespace nys = "http://exchanges.state.ny.us/common";

            try
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GetCorrelationIdFromResponse - Before", "doc = XDocument.Parse(response);", TraceLevel.Info));

                // This method does no xsi stripping of its own; it relies on text that parses as
                // given.
                doc = XDocument.Parse(response);

                if (doc != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GetCorrelationIdFromResponse - doc", "Not Null", TraceLevel.Info));

                    // A missing NYSHeader throws inside this check and is logged; the result stays
                    // empty.
                    if (!NodeIsNull(doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID")))
                    {
                        string messageId = doc.Root.Element(nys + "NYSHeader").Element(nys + "MessageID").Value;
                        // An empty MessageID skips the clean-up and returns an empty string
                        // without an error trace.
                        if (!string.IsNullOrEmpty(messageId))
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("GALROTIXSessionManager", "GetCorrelationIdFromResponse - messageId", messageId, TraceLevel.Info));

                            // With a mnemonic of 'AB', 'AB000120' becomes '000120' here. Replace
                            // removes every occurrence, not only a prefix, so 'AB12AB' becomes
                            // '12'.
                            if (messageId.Contains(ConfigurationManager.AppSettings["MessageIDMnemonic"]))
                            {
                                //Remove the configured mnemonic from incoming message id
                                messageId = messageId.Replace(ConfigurationManager.AppSettings["MessageIDMnemonic"], "");
                            }

                            // Continuing the example, '000120' trims to '120'. Only leading zeros
                            // go, so inner and trailing zeros stay, and an all-zero ID such as
                            // '000' ends up empty.
                            if (messageId.Contains("0"))
                            {
                                //Remove all leading zeroes from incoming message id
                                messageId = messageId.TrimStart('0');
                            }

                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "GetCorrelationIdFromResponse - messageID", messageId, TraceLevel.Info));

                            // The cleaned ID is stored only after both steps succeed; an exception
                            // in between leaves the result empty.
                            messageID = messageId;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("GalrotixIncomingResponseBuilder", "GetCorrelationIdFromResponse - Exception", e.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (doc != null)
                {
                    doc = null;
                }
            }
            return messageID;
        }
        
        //CAD - 15202 - NCIC 
        private bool NodeIsNull(XNode node)
        {
            // True only for a null reference. An element that exists but has empty text counts as
            // present, so callers then read an empty Value.
            if (node != null)
            {
                return false;
            }

            return true;
        }
    }
}
