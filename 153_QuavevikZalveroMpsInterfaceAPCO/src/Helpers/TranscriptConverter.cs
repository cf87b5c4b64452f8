/*
 * Receives APCO transcript events from the shared event board and turns them into CALLPROT records
 * or CAD update messages. A full transcript is scanned for CAD information, card and dispatch
 * entries. The card is mapped to a chief complaint, and the results are saved with the XML form of
 * the whole response under a record lock. An update request carries raw JSON for a case. From it
 * the code rebuilds a parseable response from the entries CAD has not seen, keeps only those CAD
 * needs, and posts their XML back to the board from a background task. Failures are caught at each
 * level and reported as trace events, not thrown, and the trace flag is shared by all of these
 * paths.
 */
namespace Quavevik.Zalvero.Mps.Interface.APCO.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using Quavevik.Zalvero.Mps.Interface.APCO.Enums;
    using Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs;
    using Quavevik.Zalvero.Mps.Interface.APCO.Managers;
    using Quavevik.Zalvero.Mps.Interface.APCO.Models;
    using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
    using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Joins the event board in its constructor, and from then on receives every posted event
    /// through EventBoard_EventPosted.
    /// </summary>
    public class TranscriptConverter : IEventBoardSubscriber, IDisposable
    {
        #region Private Members

        private bool _done;
        private bool _disposed;
        /// <summary>
        /// Starts from the constructor argument and is replaced whenever a TraceOnEventArgs
        /// arrives. It gates only the Info-level traces; the Error-level results and exceptions are
        /// posted whatever its value.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Serves both as the source of incoming events and as the only output channel, for traces
        /// and for SendApcoCaseUpdateToCad messages.
        /// </summary>
        private EventBoard _eventBoard;
        private QuasaLin _quasaLin;
        private XmlManager _xmlManager;
        /// <summary>
        /// Built from the same board, QuasaLin and trace flag as this object. Its own later trace
        /// changes are not tied to this object's flag.
        /// </summary>
        private ConvertCallReasonToChiefComplaint _convertCallReasonToChiefComplaint;
        #endregion Private Members

        #region Constructor
        public TranscriptConverter(EventBoard eventBoard,
                                   QuasaLin quasaLin,                                
                                   bool traceOn,
                                   XmlManager xmlManager)
        {
            // Stored before the try block so the flag is set even if subscription or helper
            // creation fails.
            _traceOn = traceOn;
            try
            {
                _eventBoard = eventBoard;
                // Events can be delivered from this point on, before the fields below are
                // assigned.
                _eventBoard.AddSubscriber(this);
                _quasaLin = quasaLin;                
                _xmlManager = xmlManager;
                // Created last, so it exists only if every earlier step succeeded. A failure
                // leaves it null and is only logged.
                _convertCallReasonToChiefComplaint = new ConvertCallReasonToChiefComplaint(_eventBoard, _quasaLin, _traceOn);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "Constructor - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        #endregion Constructor

        #region Event Board
        /// <summary>
        /// Checks the event's type in a fixed order and handles the first match. Events of any
        /// other type are ignored without a trace.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is ApcoTranscriptEventArgs)
            {
                OnApcoTranscriptReceived(sender, (ApcoTranscriptEventArgs)e);
            }
            else if (e is GetApcoCaseUpdateForCad)
            {
                OnGetApcoCaseUpdateForCad(sender, (GetApcoCaseUpdateForCad)e);
            }
            else if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Takes effect for every later trace check, including one inside a background update
            // task that is already running.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// call is placed into ZALVERO before Cad case is created therefore CAD call number = APCO's incidentIdentifier
        /// CaseTranscriptResponse.caseIdentifier = Cad CAD call number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnApcoTranscriptReceived(object sender, ApcoTranscriptEventArgs e)
        {
            // The success flag returned by the conversion is discarded, so a failed save shows up
            // only in the trace events.
            ConvertAndSaveTranscript(e.CaseTranscriptResponse, e.ServiceType);
        }

        protected void OnGetApcoCaseUpdateForCad(object sender, GetApcoCaseUpdateForCad e)
        {
            // The return value is discarded here as well. The update itself runs on a background
            // task started by the called method.
            ConvertAndUpdateToCad(e.ApcoCase, e.CaseLengthDifference, e.ServiceType);
        }
        #endregion Event Board

        /// <summary>
        /// Returns true only when the response has at least one transcript entry and the conversion
        /// and save both succeed. Null or empty input is traced as an error and returns false
        /// without touching the database.
        /// </summary>
        public bool ConvertAndSaveTranscript(CaseTranscriptResponse caseTranscriptResponse, ServiceType serviceType)
        {
            bool convertedSaved = false;
            try
            {
                if (caseTranscriptResponse != null && caseTranscriptResponse.transcript != null && caseTranscriptResponse.transcript.Count > 0)
                {
                    if (ConvertTranscript(caseTranscriptResponse, serviceType))
                    {
                        convertedSaved = true;
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertAndSaveTranscript", "caseTranscriptResponse was null or caseTranscriptResponse.transcript was null or caseTranscriptResponse.transcript.Count was 0", TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertAndSaveTranscript - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Also false when an exception escapes validation; that exception has already been
            // posted as a trace.
            return convertedSaved;
        }

        private bool ConvertTranscript(CaseTranscriptResponse caseTranscriptResponse, ServiceType serviceType)
        {
            // Every extracted value starts empty, so a field whose kind of entry never appears is
            // saved as an empty string.
            bool convertedSaved = false;
            var callNumber = string.Empty;
            var chiefComplaint = string.Empty;
            var callbackNumber = string.Empty;
            var cardMessage = string.Empty;
            var apcoCallReasonString = string.Empty;
            var cadUser = string.Empty;
            var emsDispatched = string.Empty;
            var emsMessage = string.Empty;
            var fireDispatched = string.Empty;
            var fireMessage = string.Empty;
            var lawDispatched = string.Empty;
            var lawMessage = string.Empty;
            // Collects key/value lines from every "CAD Information" entry in the transcript. Later
            // entries overwrite keys set by earlier ones.
            var cadInfo = new Dictionary<string, string>();

            try
            {
                // The whole response is turned into XML before any filtering, with "NO" and an
                // empty reference. The update path calls the same transform with "YES" and a CAD
                // reference number.
                var trancriptResponseAsXml = _xmlManager.TransformApcoTranscriptResponse(caseTranscriptResponse, "NO", "");
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertTranscript", "trancriptResponseAsXml = " + trancriptResponseAsXml, TraceLevel.Info));
                }

                // The case identifier becomes the protocol reference of the saved record, not its
                // call number.
                callNumber = caseTranscriptResponse.caseId;

                // Each entry is classified by the first marker it contains, tested in this order:
                // "CAD Information", then "New Card", then "CAD DISPATCH". An entry holding more
                // than one marker is handled only as the first. Entries are read in list order,
                // which decides what a "New Card" entry sees in apcoCallReasonString.
                foreach (var transcript in caseTranscriptResponse.transcript)
                {
                    if (transcript.transcriptMessage.Contains("CAD Information"))
                    {
                        // Each line of the entry is parsed on its own. Lines without a colon, such
                        // as the "CAD Information" header, are skipped.
                        var cadInfoSplit = transcript.transcriptMessage.Split('\n');
                        if (cadInfoSplit != null && cadInfoSplit.Count() > 0)
                        {
                            foreach (var s in cadInfoSplit)
                            {
                                if (s.Contains(":"))
                                {
                                    var keyValue = s.Split(':');
                                    if (keyValue != null && keyValue.Count() > 0)
                                    {
                                        // Split(':') keeps only the text before a second colon in
                                        // the value. Because s contains ':', keyValue always has
                                        // at least two parts. A key repeated within one entry, or
                                        // across two "CAD Information" entries, keeps the last
                                        // value seen.
                                        cadInfo[keyValue[0].Trim()] = keyValue[1].Trim();
                                    }
                                }
                            }
                        }

                        if (cadInfo != null && cadInfo.Count > 0)
                        {
                            // A missing key yields a default pair whose Value is null, which the
                            // null-coalescing turns into an empty string. The callback number is
                            // taken from "CAD Reference Number".
                            callbackNumber = cadInfo.FirstOrDefault(kvp => kvp.Key == "CAD Reference Number").Value ?? string.Empty;
                            cadUser = cadInfo.FirstOrDefault(kvp => kvp.Key == "CAD User").Value ?? string.Empty;
                            apcoCallReasonString = cadInfo.FirstOrDefault(kvp => kvp.Key == "Call Reason").Value ?? string.Empty;
                        }
                    }
                    else if (transcript.transcriptMessage.Contains("New Card")) // eg. transcriptMessage : "New Card:  All Callers from ... "
                    {
                        // The card text runs from just after "New Card" up to the next "from".
                        // For "New Card:  All Callers from X", "from" is at 23, the length is 23 -
                        // 9 = 14, and the substring from 9 trims to "All Callers". A message
                        // without a later "from" takes the rest of the text.
                        var cardStart = Math.Min(transcript.transcriptMessage.IndexOf("New Card") + 9, transcript.transcriptMessage.Length);
                        // IndexOf searches only from cardStart, so a "from" inside the "New Card"
                        // prefix or earlier in the message is not matched.
                        var trimStart = transcript.transcriptMessage.IndexOf("from", cardStart) - cardStart;
                        if (trimStart < 0)
                        {
                            trimStart = transcript.transcriptMessage.Length - cardStart;
                        }
                        cardMessage = transcript.transcriptMessage.Substring(cardStart, trimStart);
                        cardMessage = cardMessage.Trim();
                        // An empty card text leaves the previous chief complaint unchanged,
                        // although cardMessage itself is still overwritten.
                        if (!string.IsNullOrEmpty(cardMessage))
                        {
                            // "All Callers" carries no card-specific information, so the APCO call
                            // reason is used directly. That reason is empty unless a "CAD
                            // Information" entry came earlier in the transcript.
                            if (cardMessage == "All Callers")
                            {
                                chiefComplaint = apcoCallReasonString.Trim(); 
                            }
                            else
                            {
                                // Any other card text is mapped together with the call reason by
                                // the helper. A later "New Card" entry replaces both the card text
                                // and this result.
                                chiefComplaint = _convertCallReasonToChiefComplaint.DoApcoCardConversionToChiefComplaint(cardMessage.Trim(), apcoCallReasonString.Trim());
                            }
                        }
                    }

                    else if (transcript.transcriptMessage.Contains("CAD DISPATCH"))
                    {
                        // Skips "CAD DISPATCH" (12 characters) plus one separator character. For
                        // "CAD DISPATCH EMD 12" the remainder trims to "EMD 12".
                        var dispatchString = transcript.transcriptMessage.Substring(transcript.transcriptMessage.IndexOf("CAD DISPATCH") + 13);
                        dispatchString = dispatchString.Trim();

                        // The tags are tested in this order: EMD, then FIRE, then LE. A string
                        // matching several sets only the first service, and a later dispatch of
                        // the same service replaces the earlier message.
                        if (dispatchString.Contains("EMD"))
                        {
                            emsDispatched = "Y";
                            emsMessage = dispatchString;
                        }
                        else if (dispatchString.Contains("FIRE"))
                        {
                            fireDispatched = "Y";
                            fireMessage = dispatchString;
                        }
                        else if (dispatchString.Contains("LE"))
                        {
                            lawDispatched = "Y";
                            lawMessage = dispatchString;
                        }
                    }
                }

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertTranscript - Apco XML FIle : ", trancriptResponseAsXml, TraceLevel.Info));
                }

                // Arguments are positional, so the record's call number gets the CAD reference
                // number, its chief complaint gets the card text and its complaint code gets the
                // converted complaint. The CAD user is stored as the modifier ID. The service type
                // is always EMD, and the pre-arrival, determinant and aborted fields are blank.
                convertedSaved = SaveTranscript(callNumber, 
                    callbackNumber, 
                    cardMessage,
                    trancriptResponseAsXml, 
                    ServiceType.EMD, 
                    chiefComplaint, 
                    "", 
                    "", 
                    "", 
                    "", 
                    cadUser, 
                    emsDispatched, 
                    emsMessage, 
                    fireDispatched, 
                    fireMessage, 
                    lawDispatched, 
                    lawMessage);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertTranscript - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Posted at Error level whatever the trace flag, so every conversion leaves a success
            // or failure line.
            if (convertedSaved)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertTranscript", "Successful", TraceLevel.Error));
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertTranscript", "Failed", TraceLevel.Error));
            }

            return convertedSaved;
        }

        /// <summary>
        /// Saving the transcript into CallProt even when the Case/Call doesn't exist in ZALVERO cad yet
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="callNumber"></param>
        /// <param name="chiefComplaint"></param>
        /// <param name="trancriptResponseAsXml"></param>
        /// <param name="complaintCode"></param>
        /// <param name="preArrivalInstructionsYN"></param>
        /// <param name="emdDeterminant"></param>
        /// <param name="abortedYN"></param>
        /// <param name="abortedReason"></param>
        /// <param name="dispatcherID"></param>
        /// <param name="emsDispatchedYN"></param>
        /// <param name="emsMessage"></param>
        /// <param name="fireDispatchedYN"></param>
        /// <param name="fireMessage"></param>
        /// <param name="lawDispatchedYN"></param>
        /// <param name="lawMessage"></param>
        private bool SaveTranscript(string caseId, string callNumber, string chiefComplaint, string trancriptResponseAsXml, ServiceType serviceType, string complaintCode = "", string preArrivalInstructionsYN = "", string emdDeterminant = "", string abortedYN = "", string abortedReason = "", string dispatcherID = "", string emsDispatchedYN = "", string emsMessage = "", string fireDispatchedYN = "", string fireMessage = "", string lawDispatchedYN = "", string lawMessage = "")
        {
            // Writes one CALLPROT record keyed by call number and service. The record is locked
            // first and is written only when the lock status is neither "locked" nor "in use". The
            // file and record objects are always released in finally. The method returns the
            // InsertOrUpdate result, and false on a lock conflict or an exception.
            bool insertUpdateSuccessful = false;
            bool isSuccessful = false;
            CallProt callProt = null;
            CallProtDALC callProtDalc = null;                                    

            try
            {
                // Opens the CALLPROT file through the database path that QuasaLin resolves for it.
                // The file is closed in the finally block, which runs on every path.
                callProtDalc = new CallProtDALC(_quasaLin.FullDB("CALLPROT", true, false, ""), " ", true, BtrFileMode.bfmNORMAL, -1, " ");
                callProt = new CallProt();

                if (callProtDalc != null)
                {
                    // The record buffer is cleared, and only the key fields are set before the
                    // lock call, which receives the record by ref.
                    callProt.tClearRec();
                    callProt.CallNumber = callNumber;
                    callProt.Service = "1";//hardcoded for test

                    // Set Record as In Use/Locked
                    /* lockSingleRec (success value can be either ZalveroConstants.LOCK_RECORD_SUCCESS or ZalveroConstants.LOCK_RECORD_IN_USE) */
                    callProtDalc.LockSingleRecord(ref callProt, 0);
                    // Any other status, including a status for a missing record, counts as
                    // success. InsertOrUpdate can then create the record, so a transcript can be
                    // saved before the CAD call exists.
                    if (callProtDalc.LastStatus == BtrStatus.ERROR_RECORD_IS_LOCKED || callProtDalc.LastStatus == BtrStatus.ERROR_RECORD_IN_USE)
                    {
                        isSuccessful = false;
                    }
                    else
                    {
                        isSuccessful = true;
                    }

                    if (isSuccessful)
                    {
                        callProt.AbortedReason = abortedReason;
                        callProt.AbortedYN = abortedYN;
                        callProt.ChiefComplaint = chiefComplaint;
                        callProt.ComplaintCode = complaintCode;
                        callProt.EmdDeterminant = emdDeterminant;
                        // Local date and time are stored as separate text fields. At 14:05:09 on a
                        // given day, ModifiedTime becomes "140509".
                        callProt.ModifiedDate = System.DateTime.Now.ToString("yyyyMMdd");// YYYYMMDD
                        callProt.ModifiedID = dispatcherID;
                        callProt.ModifiedTime = System.DateTime.Now.ToString("HHmmss");//HHmmss
                        callProt.PreArrivalInstructionsYN = preArrivalInstructionsYN;
                        callProt.ProtocolRefID = caseId;
                        // Dispatch fields are written only when the record's current message for
                        // that service is blank. A non-blank message is never overwritten by a
                        // later save, even if the new one is empty.
                        if (string.IsNullOrEmpty(callProt.EMSMessage.Trim()))
                        {
                            callProt.EMSDispatchedYN = emsDispatchedYN;
                            callProt.EMSMessage = emsMessage;
                        }
                        if (string.IsNullOrEmpty(callProt.FireMessage.Trim()))
                        {
                            callProt.FireDispatchedYN = fireDispatchedYN;
                            callProt.FireMessage = fireMessage;
                        }
                        if (string.IsNullOrEmpty(callProt.LawMessage.Trim()))
                        {
                            callProt.LawDispatchedYN = lawDispatchedYN;
                            callProt.LawMessage = lawMessage;
                        }
                        // The full XML of the transcript response is stored in the record's
                        // variable portion, overwriting any earlier value.
                        callProt.VarPortion = trancriptResponseAsXml;

                        insertUpdateSuccessful = callProtDalc.InsertOrUpdate(callProt); // Insert Record in Database

                        // Unlock the Record
                        callProtDalc.UnlockSingleRecord();//Unlock the record
                    }
                    else
                    {
                        insertUpdateSuccessful = false;
                    }
                }
            }            
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "SaveTranscript - Exception", ex.ToString(), TraceLevel.Error));
            }
            finally
            {
                // Runs after success, lock failure or exception alike, so the file handle and
                // record are always released.
                if (callProtDalc != null)
                {
                    callProtDalc.CloseFile();
                    callProtDalc.Dispose();
                }
                if (callProt != null)
                {
                    callProt.Dispose();
                }
            }

            // This result is posted at Error level, independent of the trace flag, in the same way
            // as ConvertTranscript.
            if (insertUpdateSuccessful)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "SaveTranscript", "Successful", TraceLevel.Error));
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "SaveTranscript", "Failed", TraceLevel.Error));
            }

            return insertUpdateSuccessful;
        }

        #region Transcript Update

        /// <summary>
        /// Runs GetCadDetailsToUpdate on a thread-pool task. The task's Result is read only inside
        /// the trace check, so the method waits for the update only when tracing is on. Otherwise
        /// it returns while the update continues in the background.
        /// </summary>
        public bool ConvertAndUpdateToCad(string apcoCase, int caseLengthDifference, ServiceType serviceType)        
        {
            bool convertedAndUpdated = false;

            try
            {
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertAndUpdateToCad", "Starting GetCadDetailsToUpdate Task", TraceLevel.Info));
                }
                // The background work catches and traces its own exceptions, so a task left
                // unobserved does not carry a fault to this caller.
                Task<bool> taskResult = Task<bool>.Factory.StartNew(() => GetCadDetailsToUpdate(apcoCase, caseLengthDifference, serviceType));

                if (_traceOn)
                {
                    // Reading Result blocks this thread until the task completes, and it yields
                    // the success flag from GetCadDetailsToUpdate.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertAndUpdateToCad", "Finished GetCadDetailsToUpdate Task with Task.Result = " + taskResult.Result.ToString(), TraceLevel.Info));                    
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "ConvertAndUpdateToCad - Exception", ex.ToString(), TraceLevel.Error));
            }           

            return convertedAndUpdated;
        }

        /// <summary>
        /// This gets the utterances that CAD hasn't processed yet.
        /// Then makes a new CaseTranscriptResponse object with the new utterances and converts that into XML which it then sends to CAD for processing
        /// The new utterances will then be parsed for things like call type, protocols, next caller option and anything else needed by CAD
        /// </summary>
        /// <param name="currentCase"></param>
        /// <param name="caseLengthDifference"></param>
        private bool GetCadDetailsToUpdate(string currentCase, int caseLengthDifference, ServiceType serviceType)
        {
            // Treats currentCase as raw JSON and caseLengthDifference as the character offset
            // where unprocessed transcript entries begin. Returns true whenever no exception
            // occurs, whether or not an update was posted.
            bool success = false;
            string startJson = string.Empty;
            string cadReferenceNumber = string.Empty;
            string newCase = string.Empty;
            CaseTranscriptResponse caseTranscriptResponse = null;

            try
            {
                // Keeps the JSON up to and including the array bracket after the transcript key,
                // then opens a new entry. The +13 covers "transcript" (10 characters) plus the
                // three characters that must follow it directly. For
                // {"caseId":"7","transcript":[{... the result is {"caseId":"7","transcript":[{.
                startJson = currentCase.Substring(0, currentCase.IndexOf("transcript") + 13) + "{";

                // Searches the raw JSON text, split on commas, for the first message segment that
                // holds "CAD Reference Number". It then takes the text 22 characters after that
                // marker, which skips the label and ": ". A comma before the reference inside the
                // message hides it from this search.
                string cadReference = currentCase.Split(',')
                                                     .Where(x => x.Contains("transcriptMessage"))
                                                     .Select(x => x.Split('\n'))
                                                     .Where(x => x[0].Contains("CAD Reference Number"))
                                                     .Select(x => x[0].Substring(x[0].IndexOf("CAD Reference Number") + 22))
                                                     .FirstOrDefault();
                if (!string.IsNullOrEmpty(cadReference))
                {
                    // Cuts at the first backslash, which in raw JSON begins an escaped line break.
                    // For ...CAD Reference Number: 12345\nCAD User... this gives "12345". With no
                    // backslash, IndexOf returns -1, Substring throws, and the whole update is
                    // logged and abandoned.
                    cadReferenceNumber = cadReference.Substring(0, cadReference.IndexOf("\\"));
                }

                // The tail from the offset is appended to the rebuilt prefix. The joined text
                // parses only if the offset lands just past the opening brace of an entry, because
                // the prefix already supplies that brace.
                newCase = currentCase.Substring(caseLengthDifference);
                newCase = startJson + newCase;

                if (!string.IsNullOrEmpty(newCase))
                {
                    // Invalid JSON throws here. It is caught below, so nothing is sent and the
                    // method returns false.
                    caseTranscriptResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<CaseTranscriptResponse>(newCase);

                    if (caseTranscriptResponse != null && caseTranscriptResponse.transcript.Count > 0)
                    {
                        // Iterates over a copy, so entries can be removed from the live list
                        // without breaking enumeration. An entry is kept if its message contains
                        // any of the listed markers; every other entry is dropped.
                        foreach (var messageToRemove in caseTranscriptResponse.transcript.ToList())
                        {
                            if (!messageToRemove.transcriptMessage.Contains("CHIEF COMPLAINT") &&
                                                !messageToRemove.transcriptMessage.Contains("CAD DISPATCH") &&
                                                            !messageToRemove.transcriptMessage.Contains("CASE COMPLETED") &&
                                                                        !messageToRemove.transcriptMessage.Contains("Call Number") &&
                                                                                    !messageToRemove.transcriptMessage.Contains("Call Reason") &&
                                                                                                !messageToRemove.transcriptMessage.Contains("Call Reason Description") &&
                                                                                                                !messageToRemove.transcriptMessage.Contains("CAD User") &&
                                                                                                                            !messageToRemove.transcriptMessage.Contains("Caller Name") &&
                                                                                                                                        !messageToRemove.transcriptMessage.Contains("Caller Phone") &&
                                                                                                                                                    !messageToRemove.transcriptMessage.Contains("Incident Location") &&
                                                                                                                                                                !messageToRemove.transcriptMessage.Contains("Incident Location Detail") &&
                                                                                                                                                                                !messageToRemove.transcriptMessage.Contains("New Card"))
                            {
                                caseTranscriptResponse.transcript.Remove(messageToRemove);
                            }
                        }

                        if (caseTranscriptResponse.transcript != null && caseTranscriptResponse.transcript.Count > 0)
                        {
                            // Only the kept entries are transformed, with "YES" and the reference
                            // number found above, which is empty if no reference was found. The
                            // XML is then posted for the CAD side together with the original
                            // service type.
                            var trancriptResponseFormattedToXml = _xmlManager.TransformApcoTranscriptResponse(caseTranscriptResponse, "YES", cadReferenceNumber);
                            _eventBoard.PostEvent(this, new SendApcoCaseUpdateToCad(trancriptResponseFormattedToXml, serviceType));
                            if (_traceOn)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "GetCadDetailsToUpdate", "trancriptResponseAsXml = " + trancriptResponseFormattedToXml, TraceLevel.Info));
                            }

                        }
                        else
                        {
                            if (_traceOn)
                            {
                                // All new entries were filtered out, so nothing is posted. This
                                // counts as success.
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "GetCadDetailsToUpdate", "No updates were found", TraceLevel.Info));
                            }
                        }
                    }
                }
            
                // Reached when nothing threw, including when the rebuilt text was empty or no
                // entries remained.
                success = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TranscriptConverter", "GetCadDetailsToUpdate - Exception", ex.ToString(), TraceLevel.Error));
            }

            return success;
        } 
        #endregion Transcript Update

        #region Public Members
        /// <summary>
        /// Disposal only sets flags. The finalizer call is suppressed because nothing remains for a
        /// finalizer to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Members

        #region Protected Members
        /// <summary>
        /// Guarded by _disposed, so repeated calls do nothing after the first.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Set only on an explicit Dispose call, not on a finalizer path.
                    _done = true;
                }

                _disposed = true;
            }
        }
        #endregion Protected Members


    }
}
