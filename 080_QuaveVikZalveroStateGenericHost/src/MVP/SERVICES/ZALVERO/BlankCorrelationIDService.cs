/*
 * Counts and deletes rows in the STQRYREQ and STQRYRSP tables whose AgencyId and CorrelationId are
 * both blank after trimming. Each of the four methods opens its own DALC on the path built by
 * _utils.QuasaLin.FullDB, walks the GetList results once, and disposes the record buffer and the
 * DALC in finally, so no file handle is shared between calls. Exceptions thrown during the walk
 * are posted to the event board as Error-level TraceWriteEventArgs rather than rethrown, so the
 * caller sees a zero or unset count. The constructor subscribes to the board so that
 * TraceOnEventArgs posts update the trace flag.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class BlankCorrelationIDService : IBlankCorrelationIDService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn = false;

        /// <summary>
        /// Subscribes to the board first and then keeps utils. Utils must be set before any count
        /// or delete, since every method builds its DALC path through _utils.QuasaLin.
        /// </summary>
        public BlankCorrelationIDService(Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
        }

        /// <summary>
        /// Only TraceOnEventArgs is handled; any other event posted to the board passes through
        /// without effect.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) { OnTraceOn(sender, (TraceOnEventArgs)e); }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Returns a fresh model with only BlankRequestCounter filled, so a caller that wants both
        /// counts must also call GetBlankRecordResponseCount and merge the two models. On an
        /// exception the model is still returned, with BlankRequestCounter never assigned.
        /// </summary>
        public BlankCorrelationIDModel GetBlankRecordRequestCount()
        {
            int blankRequestCounter = 0;
            bool @continue = true;
            short fileNo = 0;
            BlankCorrelationIDModel correlationIdModel = new BlankCorrelationIDModel();
            StQryReq jSTQRYREQ = new StQryReq();
            // The DALC is built before the try, so a failure while opening STQRYREQ reaches the
            // caller instead of being traced, and the finally block does not run for it.
            StQryReqDALC stQueryRequestDalc = new StQryReqDALC(_utils.QuasaLin.FullDB("STQRYREQ", true, false, ""),
                "ZALVERO", true, BtrFileMode.Normal, -1, " ");

            try
            {
                // GetList receives this cleared record together with fileNo 0.
                jSTQRYREQ.tClearRec();

                // The flag is set to false after the first pass, so the body runs exactly once and
                // GetList is enumerated a single time.
                while (@continue)
                {
                    foreach (StQryReq jSTQRYREQ_loopVariable in stQueryRequestDalc.GetList(jSTQRYREQ, fileNo))
                    {
                        // A row counts only when the DALC's LastStatus is Success and both IDs
                        // trim to empty, so an ID made only of spaces counts as blank. For
                        // example, AgencyId "   " with CorrelationId "" counts, while AgencyId
                        // "A1" does not.
                        if (stQueryRequestDalc.LastStatus == BtrStatus.Success && 
                            jSTQRYREQ_loopVariable.AgencyId.Trim() == string.Empty &&
                            jSTQRYREQ_loopVariable.CorrelationId.Trim() == string.Empty)
                        {
                            blankRequestCounter++;
                        }
                    }
                    
                    @continue = false;
                }

                // The counter is assigned only after the whole walk, so an exception partway
                // through leaves it unset rather than partial.
                correlationIdModel.BlankRequestCounter = blankRequestCounter;
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("BlankCorrelationID", "GetBlankRecordRequestCount - Exception",
                        exceptionObj.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (jSTQRYREQ != null) jSTQRYREQ.Dispose();
                if (stQueryRequestDalc != null) stQueryRequestDalc.Dispose();
            }

            return correlationIdModel;
        }

        /// <summary>
        /// Deletes each qualifying STQRYREQ row as it is reached and returns how many were deleted.
        /// If an exception is thrown after, say, three deletes, those three rows stay deleted but
        /// the method returns 0, because the result is copied from the running tally only after the
        /// loop ends.
        /// </summary>
        public int DeleteBlankRequestsRecords()
        {
            int blankRequestResult = 0;
            int deleteRequestsAgencyIdAndCorrelationID = 0;
            bool @continue = true;
            short fileNo = 0;
            StQryReq jSTQRYREQ = new StQryReq();
            StQryReqDALC stQueryRequestDalc = new StQryReqDALC(_utils.QuasaLin.FullDB("STQRYREQ", true, false, ""),
                "ZALVERO", true, BtrFileMode.Normal, -1, " ");

            try
            {
                jSTQRYREQ.tClearRec();
                while (@continue)
                {
                    foreach (StQryReq jSTQRYREQ_loopVariable in stQueryRequestDalc.GetList(jSTQRYREQ, fileNo))
                    {
                        if (stQueryRequestDalc.LastStatus == BtrStatus.Success && 
                            jSTQRYREQ_loopVariable.AgencyId.Trim() == string.Empty &&
                            jSTQRYREQ_loopVariable.CorrelationId.Trim() == string.Empty)
                        {
                            // Delete is called on the row just yielded while GetList is still
                            // being enumerated; the tally goes up only after Delete returns
                            // without throwing.
                            stQueryRequestDalc.Delete(jSTQRYREQ_loopVariable, 0);
                            deleteRequestsAgencyIdAndCorrelationID++;
                        }
                    }

                    @continue = false;
                }
                blankRequestResult = deleteRequestsAgencyIdAndCorrelationID;
            }
            catch (Exception exceptionObj)
            {
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("BlankCorrelationID", "DeleteBlankRequestsRecords - Exception",
                        exceptionObj.ToString(), TraceLevel.Error));
            }
            finally
            {
                if (jSTQRYREQ != null) jSTQRYREQ.Dispose();
                if (stQueryRequestDalc != null) stQueryRequestDalc.Dispose();
            }

            return blankRequestResult;
        }

        /// <summary>
        /// Runs the same walk as the request count, but against STQRYRSP with fileNo 3, and fills
        /// only BlankResponseCounter.
        /// </summary>
        public BlankCorrelationIDModel GetBlankRecordResponseCount()
        {
           
               int blankResponseCounter = 0;
               bool @continue = true;
               short fileNo = 3;
               BlankCorrelationIDModel correlationIdModel = new BlankCorrelationIDModel();
               StQryRsp jSTQRYRSP = new StQryRsp();
               StQryRspDALC stQueryResponseDalc = new StQryRspDALC(_utils.QuasaLin.FullDB("STQRYRSP", true, false, ""),
                   "ZALVERO", true, BtrFileMode.Normal, -1, " ");

               try
               {
                   jSTQRYRSP.tClearRec();
                   while (@continue)
                   {
                       foreach (StQryRsp jSTQRYRSP_loopVariable in stQueryResponseDalc.GetList(jSTQRYRSP, fileNo))
                       {
                           if (stQueryResponseDalc.LastStatus == BtrStatus.Success && 
                               jSTQRYRSP_loopVariable.AgencyId.Trim() == string.Empty &&
                               jSTQRYRSP_loopVariable.CorrelationId.Trim() == string.Empty)
                           {
                               blankResponseCounter++;
                           }
                       }

                       @continue = false;
                   }

                   correlationIdModel.BlankResponseCounter = blankResponseCounter;
               }
               catch (Exception exceptionObj)
               {
                   _eventBoard.PostEvent(this,
                       new TraceWriteEventArgs("BlankCorrelationID", "GetBlankRecordResponseCount - Exception",
                           exceptionObj.ToString(), TraceLevel.Error));
               }
               finally
               {
                   if (jSTQRYRSP != null) jSTQRYRSP.Dispose();
                   if (stQueryResponseDalc != null) stQueryResponseDalc.Dispose();
               }
            
            return correlationIdModel;
        }

        /// <summary>
        /// Mirrors DeleteBlankRequestsRecords for STQRYRSP with fileNo 3. The returned count stays
        /// 0 when an exception is traced, even if some rows were already deleted.
        /// </summary>
        public int DeleteBlankResponseRecords()
        {
            int blankResponseResult = 0;

            
               int deleteResponsesAgencyIdAndCorrelationID = 0;
               bool @continue = true;
               short fileNo = 3;
               StQryRsp jSTQRYRSP = new StQryRsp();
               StQryRspDALC stQueryResponseDalc = new StQryRspDALC(_utils.QuasaLin.FullDB("STQRYRSP", true, false, ""),
                   "ZALVERO", true, BtrFileMode.Normal, -1, " ");

               try
               {
                   jSTQRYRSP.tClearRec();
                   while (@continue)
                   {
                       foreach (StQryRsp jSTQRYRSP_loopVariable in stQueryResponseDalc.GetList(jSTQRYRSP, fileNo))
                       {
                           if (stQueryResponseDalc.LastStatus == BtrStatus.Success && 
                               jSTQRYRSP_loopVariable.AgencyId.Trim() == string.Empty &&
                               jSTQRYRSP_loopVariable.CorrelationId.Trim() == string.Empty)
                           {
                               stQueryResponseDalc.Delete(jSTQRYRSP_loopVariable, 0);
                               deleteResponsesAgencyIdAndCorrelationID++;
                           }
                       }

                       @continue = false;
                   }
                   blankResponseResult = deleteResponsesAgencyIdAndCorrelationID;
               }
               catch (Exception exceptionObj)
               {
                   _eventBoard.PostEvent(this,
                       new TraceWriteEventArgs("BlankCorrelationID", "DeleteBlankResponseRecords - Exception",
                           exceptionObj.ToString(), TraceLevel.Error));
               }
               finally
               {
                   if (jSTQRYRSP != null) jSTQRYRSP.Dispose();
                   if (stQueryResponseDalc != null) stQueryResponseDalc.Dispose();
               }
            
            return blankResponseResult;
        }
    }
}
