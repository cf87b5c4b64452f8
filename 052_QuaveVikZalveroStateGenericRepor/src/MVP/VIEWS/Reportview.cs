/*
 * Form that hosts the report text and its print buttons, and implements IReportView for
 * ReportPresenter. Entries arrive through the ItemsToView setter and are passed to the presenter,
 * which writes into the RichTextBox exposed as rtb. The three print buttons and PrintResponse each
 * build a fresh RichTextBoxDocument over the box, with a report-type header and a date/time
 * footer. Printer settings left by the setup dialog are kept in _printerSettings and reused by
 * setup, preview and print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.PRESENTERS;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Enums;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.RichTextPrintDocument;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS
{
    public partial class ReportView : Form, IReportView
    {
        #region Constructors

        /// <summary>
        /// _suppressEvents is true while the presenter and title are being set up, so an
        /// ItemsToView assignment made during construction is dropped.
        /// </summary>
        public ReportView(ReportType reportType, Utils utils, WeakEvents.EventBoard eventBoard, bool traceOn)
        {
            InitializeComponent();

            _reportType = reportType;

            _eventBoard = eventBoard;
            _traceOn = traceOn;
            
            _utils = utils;

            _suppressEvents = true;

            _presenter = new ReportPresenter(this, new ReportModel(), new ReportService(_eventBoard, _traceOn), _eventBoard, _traceOn);

            // The title reads ReportViewerTitle, then the report type name, then "Reports".
            _titleBar = String.Format("{0} {1} {2}", Constants.Constants.ReportViewerTitle, _reportType.ToString(), "Reports");
            this.Text = _titleBar;

            rtb = richTextBox;

            _suppressEvents = false;
        }

        #endregion

        #region Variables

        private WeakEvents.EventBoard _eventBoard;
        private Boolean _traceOn;

        private ReportType _reportType;

        private Utils _utils;

        private ReportPresenter _presenter;

        private String _titleBar = String.Empty;

        private Boolean _suppressEvents = false;
        private Boolean _isDirty;

        /// <summary>
        /// Stays null until Print Setup closes. While it is null, each new document keeps its own
        /// default printer settings.
        /// </summary>
        private PrinterSettings _printerSettings;

        #endregion

        #region IReportView Members

        /// <summary>
        /// Write-only, and the view keeps no copy. Each assignment is handed to the presenter, and
        /// any error is traced as Error on the event board.
        /// </summary>
        public List<string> ItemsToView
        {
            set
            {
                try
                {
                    if (_suppressEvents) return;

                    _presenter.OnReportToViewChanged(value);
                }
                catch(Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(Constants.Constants.ReportView, "ReportToView - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
        }

        /// <summary>
        /// Exposes the control itself so the presenter can clear, append, paste and format text
        /// directly.
        /// </summary>
        public RichTextBox rtb
        {
            get
            {
                return richTextBox;
            }
            set
            {
                richTextBox = value;
            }
        }

        public Boolean IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shows the print dialog only to choose a printer. Whatever settings the dialog leaves on
        /// the document are stored for later, whether or not OK was pressed.
        /// </summary>
        private void buttonPrintSetup_Click(object sender, EventArgs e)
        {
            RichTextBoxDocument document = new RichTextBoxDocument(richTextBox);
            document.Header = "\t - " + Constants.Constants.ReportViewerTitle + " " + _reportType.ToString() + " Report - \r\n";
            // The [page] and [pages] tokens stay in the string as given and are passed to
            // RichTextBoxDocument.
            document.Footer = String.Format("{0}\t{1}\tPage [page] of [pages]", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());

            if (_printerSettings != null) document.PrinterSettings = _printerSettings;
            printDialog.Document = document;
            printDialog.ShowDialog();
            _printerSettings = document.PrinterSettings;
        }

        /// <summary>
        /// Exceptions here go to the console, not to the event board.
        /// </summary>
        private void buttonPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                RichTextBoxDocument document = new RichTextBoxDocument(richTextBox);
                document.Header = "\t - " + Constants.Constants.ReportViewerTitle + " " + _reportType.ToString() + " Report - \r\n";
                document.Footer = String.Format("{0}\t{1}\tPage [page] of [pages]", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());

                if (_printerSettings != null) document.PrinterSettings = _printerSettings;
                using (PrintPreviewDialog dialog = new PrintPreviewDialog())
                {
                    dialog.Document = document;
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message.ToString());
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            RichTextBoxDocument document = new RichTextBoxDocument(richTextBox);
            document.Header = "\t - " + Constants.Constants.ReportViewerTitle + " " + _reportType.ToString() + " Report - \r\n";
            document.Footer = String.Format("{0}\t{1}\tPage [page] of [pages]", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());

            if (_printerSettings != null) document.PrinterSettings = _printerSettings;
            printDialog.Document = document;
            // Prints only when the dialog is confirmed with OK.
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                document.Print();
            }
        }

        /// <summary>
        /// Prints straight to the named printer without showing a dialog and without the stored
        /// _printerSettings. Its footer has no [pages] total.
        /// </summary>
        public void PrintResponse(string printerName)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("Report View", "PrintResponse", "Stepping into", System.Diagnostics.TraceLevel.Info));

            try
            {
                RichTextBoxDocument document = new RichTextBoxDocument(richTextBox);
                document.Header = "\t - " + Constants.Constants.ReportViewerTitle + " " + _reportType.ToString() + " Report - \r\n";
                document.Footer = String.Format("{0}\t{1}\tPage [page]", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());

                printDialog.Document = document;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("Report View", "doc.Print()", "doc.Print()", System.Diagnostics.TraceLevel.Info));
                // Assigning Document makes the dialog use the document's PrinterSettings object,
                // so this printer name reaches the document only because Document was set first.
                printDialog.PrinterSettings.PrinterName = printerName;
                document.Print();
            }

            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(Constants.Constants.ReportView, "PrintResponse - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion

        #region Private Methods
        #endregion
    }
}
