/*
 * Rebuilds a stored call as XML and hands it back to the application for resubmission. The
 * constructor registers the service as a subscriber on the shared event board. Posted events reach
 * EventBoard_EventPosted, which acts only on trace-on notices. SubmitCalls reads the call from the
 * call database through an extractor and serializes it with CallReportHelper. On success it posts
 * a CallResubmitEventArgs holding the call number and XML to the same board; each failure is
 * posted there as a trace message instead.
 */
using System;
using QuaveVik.Zalvero.CadExchange.Host.Common.Enumerations;
using QuaveVik.Zalvero.CadExchange.Host.Common.Interfaces;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Managers.InterfaceEmd;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services.Interfaces;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Services
{
    public class CallResubmitService : ICallResubmitService, IEventBoardSubscriber
    {
        private EventBoard _eventBoard;
        private bool _traceOn;
        private QuasaLin _quasaLin;
        public CallResubmitService(EventBoard eventBoard, QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _eventBoard = eventBoard;
            // Registration happens in the constructor, so the instance receives posted events as
            // soon as it exists.
            _eventBoard.AddSubscriber(this);
        }
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Holds the latest trace flag from the board; it stays false until a TraceOnEventArgs
            // has been posted.
            _traceOn = e.TraceOn;
        }

        public bool SubmitCalls(CallResubmitModel callResubmitModel)
        {
            bool submitted = false;

            try
            {

                // A null or empty call number returns false without touching the database or
                // posting anything. A null model throws here and ends in the catch below, which
                // also returns false.
                if (!string.IsNullOrEmpty(callResubmitModel.CallNumber))
                {
                    // get call data
                    CallDB callDB = new CallDB(_eventBoard, _quasaLin.Disk(1));
                    CallMDBExtractor callMDBExtractor = new CallMDBExtractor(_eventBoard, callDB);

                    CallReportDTO callData = callMDBExtractor.GetCallData(callResubmitModel.CallNumber);

                    if (callData != null)
                    {
                        // The helper is initialized on every submission, before any XML is created
                        // from the report.
                        CallReportHelper.InitializeCallReportHelper();

                        string xmlString = CallReportHelper.CreateXMLFromCallReport(callData);
                        if (!string.IsNullOrEmpty(xmlString))
                        {
                            // Only this branch sets the result to true. A null extract or empty
                            // XML leaves it false and posts an Info-level trace naming the call
                            // number.
                            _eventBoard.PostEvent(this, new CallResubmitEventArgs(callResubmitModel.CallNumber, xmlString));
                            submitted = true;
                        }
                        else {
                            // post error
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitService", "SubmitCalls", "Unable to serialize data for call number - " + callResubmitModel.CallNumber, System.Diagnostics.TraceLevel.Info));
                        }
                    }
                    else {
                        // post error
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitService", "SubmitCalls", "Unable to extract data for call number - " + callResubmitModel.CallNumber, System.Diagnostics.TraceLevel.Info));
                    }
                }
            }
            catch (Exception ex)
            {
                // post error
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CallResubmitService", "SubmitCalls - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return submitted;
        }



    }
}
