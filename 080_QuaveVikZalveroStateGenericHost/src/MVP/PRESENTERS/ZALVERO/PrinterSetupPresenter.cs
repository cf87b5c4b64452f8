/*
 * Manages printer setup for a message server and module, and prints remote query responses when
 * asked over the event board. Initialize decides whether the site is multi-agency, loads the setup
 * through the service and fills the view. Save copies the view back into the model and saves it
 * when there are edits. When a print request event arrives, the presenter finds the matching
 * stored responses, formats each one as a text block, and sends them to a file-type ReportView.
 * That view prints to the printer named in the request or, if none is named, to the view's default
 * query printer, and it receives the trace flag from the board.
 */
namespace QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO
{
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
    using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
    using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums;
    using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Text;

    // Responsible for presenting the contents of the PrinterSetupView.
    public partial class PrinterSetupPresenter : IEventBoardSubscriber
    {
        private EventBoard _eventBoard = null;
        private bool _traceOn = false;

        // We hold a reference to the view.
        private IPrinterSetupView _view = null;

        // We hold a reference to the model.
        private PrinterSetupModel _model = null;

        // We hold a reference to the service.
        private IPrinterSetupService _service = null;

        /// <summary>
        /// Only Initialize sets this, and only ever to true. Nothing in this class clears it, so
        /// once set it stays true for the presenter's lifetime.
        /// </summary>
        private bool _multiAgency = false;
        
        public PrinterSetupPresenter(IPrinterSetupView view, PrinterSetupModel model, IPrinterSetupService service, Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _view = view;
            _model = model;
            _service = service;

            _model.PropertyChanged += Model_PropertyChanged;
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // The return stops a trace-on event from also being tested against the print request
            // type.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            if (e is SendPrintRemoteQueryEventArgs)
            {
                OnSendPrintRemoteQuery(sender, (SendPrintRemoteQueryEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnSendPrintRemoteQuery(object sender, SendPrintRemoteQueryEventArgs e)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "OnSendPrintRemoteQuery", "Stepping into", TraceLevel.Info));
            string agency = string.Empty;
            // This is the requesting officer's agency. For state police departments the officer's
            // barracks is appended, so agency "A1" with barracks "B2" gives "A1B2".
            agency = _utils.GetAgencyOfOfficer(e.MSGStatePrintRequestString.spOfficerID, false);
            
            if (_utils.QuasaLin.Depart.StatePoliceYN == "Y")
            {
                agency += _utils.GetBarracksOfOfficer(e.MSGStatePrintRequestString.spOfficerID, false);
            }

            // Responses are matched on that combined agency plus the officer, correlation ID,
            // message type, message key and ZALVERO message type carried in the request.
            List<StQryRsp> getLinkSTRspRecords = _service.FindResponsesByCorrelationID(agency, e.MSGStatePrintRequestString.spOfficerID, e.MSGStatePrintRequestString.spCorrelationID, e.MSGStatePrintRequestString.spMsgType,e.MSGStatePrintRequestString.spMsgKey, e.MSGStatePrintRequestString.spZALVEROMsgType);
            List<string> ListOfremoteTerminalQueries = new List<string>();

            // Each response becomes one block: a blank line, the current local time, its type,
            // key, officer and correlation IDs, the agency only when it is not blank, the message
            // body, then a blank line, a separator and another blank line.
            foreach (StQryRsp item in getLinkSTRspRecords)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                // The time printed is when the block is built, not a time stored with the
                // response.
                sb.AppendLine(string.Format("{0} {1}", "DateTime", System.DateTime.Now.ToString()));
                sb.AppendLine(string.Format("{0} {1}", "MessageType", item.MessageType.Trim()));
                sb.AppendLine(string.Format("{0} {1}", "MessageKey", item.MessageKey.Trim()));
                sb.AppendLine(string.Format("{0} {1}", "OfficerID", item.OfficerId.Trim()));
                sb.AppendLine(string.Format("{0} {1}", "CorrelationID", item.CorrelationId.Trim()));
                if (item.AgencyId.Trim() != string.Empty)
                {
                    sb.AppendLine(string.Format("{0} {1}", "AgencyID", item.AgencyId.Trim()));
                }
                sb.AppendLine(string.Format("{0} {1}", "Message", item.VarPortion.Trim()));
                sb.AppendLine();
                sb.AppendLine("==================================================================");
                sb.AppendLine();
                ListOfremoteTerminalQueries.Add(sb.ToString());
                sb = null;
            }

            // With no matching responses, no report view is created and nothing is printed.
            if (ListOfremoteTerminalQueries.Count > 0)
            {
                ReportView reportView = new ReportView(ReportType.FileReport, _utils, _eventBoard, _traceOn);

                if (reportView != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "Sending to printer", _view.QueryPrinter.Trim(), TraceLevel.Info));
                    // All blocks are handed to the same report view before the single print call
                    // below.
                    reportView.ItemsToView = ListOfremoteTerminalQueries;
                    string printerQueue = string.Empty;
                    // Get the Printer path for assigning to the print command.
                    if (!string.IsNullOrEmpty(e.MSGStatePrintRequestString.spPrinterName.Trim()))
                    {
                        try
                        {
                            // Each entry in the view's printer list is read as a pair, with the
                            // name at index 0 and the queue at index 1. The first name equal to
                            // the requested one supplies the queue.
                            foreach (string[] printer in _view.Printers)
                            {
                                if (printer[0] == e.MSGStatePrintRequestString.spPrinterName.Trim())
                                {
                                    printerQueue = printer[1].Trim();
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "Sending to printer-Exception", ex.ToString(), TraceLevel.Error));
                        }
                    }
                    else
                    {
                        printerQueue = _view.QueryPrinter.Trim();
                    }
                    // When the named printer was not found, or the lookup threw, this receives an
                    // empty queue string.
                    reportView.PrintResponse(printerQueue);
                }
                if (reportView != null)
                {
                    reportView = null;
                }
            }
        }

        #region Model Event Handling.
        /// <summary>   
        /// Loads the printer setup and displays it in the view.
        /// </summary>
        public void Initialize(string messageServerID, string moduleID, string agencyCode)
        {
            try
            {              
                // The site counts as multi-agency when either central database flag is "Y" and the
                // department is not state police.
                if (_utils.QuasaLin.Depart.CentralDispDBYN == "Y" || _utils.QuasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    if (_utils.QuasaLin.Depart.StatePoliceYN == "N")
                    {
                        _multiAgency = true;
                    }
                }

                PrinterSetupModel model = null;
                // This fixed code, upper-cased and trimmed, is sent as the user agency code. The
                // agencyCode argument goes separately as the last parameter.
                string userAgencyCode = "STI";
                model = _service.LoadRecord(messageServerID.Trim(), moduleID.Trim(), userAgencyCode.ToUpper().Trim(),_multiAgency, agencyCode.Trim());
                // Display data in the view now.
                if (model != null)
                {
                    // Text fields are trimmed for display and UseSystem is also upper-cased, while
                    // the agency and printer lists are assigned as they come.
                    _view.MessageServerID = model.MessageServerID.Trim();
                    _view.ModuleID = model.ModuleID.Trim();
                    _view.UseSystem = model.UseSystem.ToUpper().Trim();
                    _view.AgencyCode = model.AgencyCode.Trim();
                    _view.MultiAgency = model.MultiAgency;
                    _view.Agencies = model.Agencies;
                    _view.Printers = model.Printers;
                    _view.QueryPrinted = model.QueryPrinted.Trim();
                    _view.QueryPrinter = model.QueryPrinter.Trim();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "Initialize - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "MessageServerID":
                        break;
                    case "ModuleID":
                        break;
                    case "UseSystem":
                        break;
                    case "AgencyCode":
                        break;
                    case "MultiAgency":
                        break;
                    case "Agencies":
                        break;
                    case "Printers":
                        break;
                    case "QueryPrinted":
                        break;
                    case "QueryPrinter":
                        break;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "Model_PropertyChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.

        #region View Event Handling.
        public bool Save()
        {
            // With no unsaved edits nothing is copied or saved, and false is returned.
            if (!_view.IsDirty)
            {
                return false;
            }

            _model.MessageServerID = _view.MessageServerID.Trim();
            _model.ModuleID = _view.ModuleID.Trim();
            // Upper-casing here matches what Initialize shows, so UseSystem keeps the same case in
            // both directions.
            _model.UseSystem = _view.UseSystem.ToUpper().Trim();
            _model.AgencyCode = _view.AgencyCode.Trim();
            _model.MultiAgency = _view.MultiAgency;
            _model.Agencies = _view.Agencies;
            _model.Printers = _view.Printers;
            _model.QueryPrinted = _view.QueryPrinted.Trim();
            _model.QueryPrinter = _view.QueryPrinter.Trim();
            // Save has no catch, so exceptions from the service reach the caller after the model
            // has already been updated.
            _service.SaveRecord(_model);
            return true;
        }
        #endregion.

        #region View Controls State Changes.
        public void OnMessageServerIDChanged(string messageServerID)
        {
            try
            {
                // A setter exception is posted as an error trace write rather than thrown.
                _model.MessageServerID = messageServerID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupPresenter", "OnMessageServerIDChanged - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        #endregion.
    }
}
