/*
 * Implements a WinForms user control for editing printer settings: ten rows that each pair a typed
 * printer ID with a printer chosen from the printers installed on the workstation, a query-print
 * mode and query printer, and an agency code. The constructor registers the control with the event
 * board, configures every multi-column combo, and then builds a PrinterSetupPresenter, which
 * receives the control itself as its view along with a new model and service. Data passes through
 * the IPrinterSetupView properties below, and the Printers list is held by reference so that Save
 * can overwrite its rows from the screen before the presenter saves. Closing any combo popup with
 * a selection sets the dirty flag, which enables Save and Cancel, and both buttons clear the flag
 * and re-initialize the presenter to reload. Every UI write passes through ExecuteSecure, so the
 * properties can be set from a thread other than the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.Controls.MultiCombo;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    public partial class PrinterSetupView : UserControl, IPrinterSetupView, IEventBoardSubscriber
    {

        #region private properties

        /// <summary>
        /// Created in SetupPrinterSetupPresenter and used by the Save and Cancel handlers, which
        /// call Initialize again to reload the screen from stored data.
        /// </summary>
        private PrinterSetupPresenter _presenter = null;
        /// <summary>
        /// Shared event board that carries trace messages out and delivers TraceOnEventArgs in,
        /// through EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard = null;
        /// <summary>
        /// Holds the latest trace switch value received from the event board.
        /// </summary>
        private bool _traceOn = false;
        /// <summary>
        /// True once the user has picked a value in any combo popup since the last load, save or
        /// cancel, and it drives the Enabled state of Save and Cancel.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Set to true at the start of construction and cleared only after InitializeView succeeds,
        /// so that a popup-closed event during setup does not count as a user edit.
        /// </summary>
        private bool _suppressEvents = false;

        /// <summary>
        /// Settings passed in by the creator, from which the message server ID and module ID are
        /// read each time the presenter is initialized.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        #region "IPrinterSetupView Properties"

        /// <summary>
        /// Backing fields for the IPrinterSetupView string and flag properties, which the presenter
        /// sets through the public properties.
        /// </summary>
        string moduleID;
        string useSystem;
        bool multiAgency;
        /// <summary>
        /// Last known agency code, returned by the AgencyCode getter when the agency combo has
        /// neither a selection nor text.
        /// </summary>
        string _agencyCode = string.Empty;

  
        /// <summary>
        /// Rows of at least two strings each, where index 0 is a printer ID and index 1 is a
        /// printer name, matching text box N and combo N for row N.
        /// </summary>
        List<string[]> printers;
        /// <summary>
        /// ListView supplied by the presenter, whose items are copied into the agency combo by the
        /// Agencies setter.
        /// </summary>
        System.Windows.Forms.ListView agencies;

        #endregion
        #endregion

        #region constructors

        /// <summary>
        /// Requires a non-null eventBoard, because AddSubscriber is called on it without a check.
        /// </summary>
        public PrinterSetupView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            // Designer controls must exist before any setup step below touches the combos.
            InitializeComponent();

            _suppressEvents = true;
            _eventBoard = eventBoard;             // THIS IS USED TO SEND MESSAGES TO THE TRACE LISTENER
            _eventBoard.AddSubscriber(this);      // ADD THIS SUBSCRIBER TO THE EVENT BOARD
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            // When any setup step fails, the constructor returns here, so _suppressEvents stays
            // true and the Save/Cancel Enabled state is left as the designer set it.
            if (! InitializeView()) return;
            _suppressEvents = false;
            // With _isDirty still false, this starts the screen with Save and Cancel disabled.
            EnableDisableSaveCancelButton(_isDirty);
        }

        #endregion

        #region "GENERIC.INTERFACES.IEventBoardSubscriber"
        /// <summary>
        /// Only TraceOnEventArgs is acted on, and every other event type posted to the board is
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            var trace = e as TraceOnEventArgs;
            if (trace != null) { OnTraceOn(sender, trace); }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region "INITIALIZATION"

        /// <summary>
        /// Runs the setup steps in a fixed order and stops at the first one that returns false. The
        /// combos get their columns and item lists first, and the presenter is created and
        /// initialized last, after every combo is configured. Its Initialize call also reads
        /// AgencyCode from the agency combo.
        /// </summary>
        private bool InitializeView()
        {

            if (!SetupAgencyListMultiColumnCombo()) { return false; }
            if (!SetupPrintersMultiColumnCombo()) { return false; }
            if (!SetupQryPrintedMultiColumnCombo()) { return false; }
            if (!SetupQryPrinterMultiColumnCombo()) { return false; }
            if (!SetupPrinterSetupPresenter()) { return false; }
            return true;
        }

        private bool SetupAgencyListMultiColumnCombo()
        {
            var bRet = true;
            try
            {
                // AddRange appends to the lists the designer loaded from resources, so the
                // resulting headers are those lists plus these entries.
                multiColumnComboBoxAgencyList.ColumnHeaders.AddRange(new[] { "Agency Code", "PorF" });
                multiColumnComboBoxAgencyList.ColumnWidths.AddRange(new[] { 150, 50 });
                multiColumnComboBoxAgencyList.DisplayContinue = true;
                // Overrides the designer's values for select-all, multi-select and check boxes, so
                // the agency combo works as a single-choice list.
                multiColumnComboBoxAgencyList.DisplaySelectAll = false;
                multiColumnComboBoxAgencyList.MuliSelect = false;
                multiColumnComboBoxAgencyList.CheckBoxes = false;

            }
            catch (Exception ex)
            {
                // Exceptions are caught and traced at Error level when a board exists, and the
                // false return makes InitializeView stop before the presenter is created.
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupView", "SetupAgencyListMultiColumnCombo - Exception", ex.ToString(), TraceLevel.Error));
                bRet = false;
            }
            return bRet;
        }

        private bool SetupPrintersMultiColumnCombo()
        {
            var bRet = true;
            try
            {
                // adjust colummns etc.

                multiColumnPrinter0.ListTitle = "Available Workstation Printers";
                // All ten printer combos get identical settings, so row N's combo differs from the
                // others only in the value it is later given.
                multiColumnPrinter1.ListTitle = "Available Workstation Printers";
                multiColumnPrinter2.ListTitle = "Available Workstation Printers";
                multiColumnPrinter3.ListTitle = "Available Workstation Printers";
                multiColumnPrinter4.ListTitle = "Available Workstation Printers";
                multiColumnPrinter5.ListTitle = "Available Workstation Printers";
                multiColumnPrinter6.ListTitle = "Available Workstation Printers";
                multiColumnPrinter7.ListTitle = "Available Workstation Printers";
                multiColumnPrinter8.ListTitle = "Available Workstation Printers";
                multiColumnPrinter9.ListTitle = "Available Workstation Printers";

                // A single "Printer" column, 300 wide, matching the one-element rows that
                // LoadWindowsPrinters adds.
                multiColumnPrinter0.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter1.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter2.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter3.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter4.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter5.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter6.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter7.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter8.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnPrinter9.ColumnHeaders.AddRange(new[] { "Printer" });
 
                multiColumnPrinter0.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter1.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter2.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter3.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter4.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter5.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter6.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter7.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter8.ColumnWidths.AddRange(new[] { 300 });
                multiColumnPrinter9.ColumnWidths.AddRange(new[] { 300 });

                multiColumnPrinter0.DisplayContinue = true;
                multiColumnPrinter1.DisplayContinue = true;
                multiColumnPrinter2.DisplayContinue = true;
                multiColumnPrinter3.DisplayContinue = true;
                multiColumnPrinter4.DisplayContinue = true;
                multiColumnPrinter5.DisplayContinue = true;
                multiColumnPrinter6.DisplayContinue = true;
                multiColumnPrinter7.DisplayContinue = true;
                multiColumnPrinter8.DisplayContinue = true;
                multiColumnPrinter9.DisplayContinue = true;

                multiColumnPrinter0.DisplaySelectAll = false;
                multiColumnPrinter1.DisplaySelectAll = false;
                multiColumnPrinter2.DisplaySelectAll = false;
                multiColumnPrinter3.DisplaySelectAll = false;
                multiColumnPrinter4.DisplaySelectAll = false;
                multiColumnPrinter5.DisplaySelectAll = false;
                multiColumnPrinter6.DisplaySelectAll = false;
                multiColumnPrinter7.DisplaySelectAll = false;
                multiColumnPrinter8.DisplaySelectAll = false;
                multiColumnPrinter9.DisplaySelectAll = false;

                // Single selection, so SelectedRecordItems[0] in the popup handlers is the one
                // chosen printer.
                multiColumnPrinter0.MuliSelect = false;
                multiColumnPrinter1.MuliSelect = false;
                multiColumnPrinter2.MuliSelect = false;
                multiColumnPrinter3.MuliSelect = false;
                multiColumnPrinter4.MuliSelect = false;
                multiColumnPrinter5.MuliSelect = false;
                multiColumnPrinter6.MuliSelect = false;
                multiColumnPrinter7.MuliSelect = false;
                multiColumnPrinter8.MuliSelect = false;
                multiColumnPrinter9.MuliSelect = false;

                multiColumnPrinter0.CheckBoxes = false;
                multiColumnPrinter1.CheckBoxes = false;
                multiColumnPrinter2.CheckBoxes = false;
                multiColumnPrinter3.CheckBoxes = false;
                multiColumnPrinter4.CheckBoxes = false;
                multiColumnPrinter5.CheckBoxes = false;
                multiColumnPrinter6.CheckBoxes = false;
                multiColumnPrinter7.CheckBoxes = false;
                multiColumnPrinter8.CheckBoxes = false;
                multiColumnPrinter9.CheckBoxes = false;

                // Each combo is cleared and filled on its own, so each gets its own row arrays
                // listing the same installed printers.
                LoadWindowsPrinters(ref multiColumnPrinter0);
                LoadWindowsPrinters(ref multiColumnPrinter1);
                LoadWindowsPrinters(ref multiColumnPrinter2);
                LoadWindowsPrinters(ref multiColumnPrinter3);
                LoadWindowsPrinters(ref multiColumnPrinter4);
                LoadWindowsPrinters(ref multiColumnPrinter5);
                LoadWindowsPrinters(ref multiColumnPrinter6);
                LoadWindowsPrinters(ref multiColumnPrinter7);
                LoadWindowsPrinters(ref multiColumnPrinter8);
                LoadWindowsPrinters(ref multiColumnPrinter9);


            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupView", "SetupPrintersMultiColumnCombo - Exception", ex.ToString(), TraceLevel.Error));
                bRet = false;
            }
            return bRet;
        }

        private bool SetupQryPrintedMultiColumnCombo()
        {
            var bRet = true;
            try
            {
                // Two columns, a one-letter code and its description, matching the rows that
                // LoadQryPrinted builds.
                multiColumnQryPrinted.ColumnHeaders.AddRange(new[] { "Code", "Description" });
                multiColumnQryPrinted.ColumnWidths.AddRange(new[] { 50, 250 });
                multiColumnQryPrinted.DisplayContinue = true;
                multiColumnQryPrinted.DisplaySelectAll = false;
                multiColumnQryPrinted.MuliSelect = false;
                multiColumnQryPrinted.CheckBoxes = false;

                // Fills the fixed list of four query-print modes.
                LoadQryPrinted(ref multiColumnQryPrinted);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupView", "SetupQryPrintedMultiColumnCombo - Exception", ex.ToString(), TraceLevel.Error));
                bRet = false;
            }
            return bRet;
        }

        private bool SetupQryPrinterMultiColumnCombo()
        {
            var bRet = true;
            try
            {
                // adjust colummns etc.

                multiColumnQryPrinter.ListTitle = "Available Workstation Printers";
                // Set up like the ten row combos, offering the same installed printers.
                multiColumnQryPrinter.ColumnHeaders.AddRange(new[] { "Printer" });
                multiColumnQryPrinter.ColumnWidths.AddRange(new[] { 300 });
                multiColumnQryPrinter.DisplayContinue = true;
                multiColumnQryPrinter.DisplaySelectAll = false;
                multiColumnQryPrinter.MuliSelect = false;
                multiColumnQryPrinter.CheckBoxes = false;

                // Loads the installed printer names into the query printer combo.
                LoadWindowsPrinters(ref multiColumnQryPrinter);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupView", "SetupQryPrinterMultiColumnCombo - Exception", ex.ToString(), TraceLevel.Error));
                bRet = false;
            }
            return bRet;
        }
        private bool SetupPrinterSetupPresenter()
        {
            var bRet = true;
            try
            {
                // The presenter is given this control as its view, plus a new model, a service
                // built from the same utils and event board, and the same utils and board.
                _presenter = new PrinterSetupPresenter(this, new PrinterSetupModel(), new PrinterSetupService(_utils, _eventBoard), _utils, _eventBoard);
                // ModuleID is turned into a string by Convert.ToString. AgencyCode is read through
                // its getter, so at this point it reflects whatever the agency combo holds.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID), AgencyCode);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null) _eventBoard.PostEvent(this, new TraceWriteEventArgs("PrinterSetupView", "SetupPrinterSetupPresenter - Exception", ex.ToString(), TraceLevel.Error));
                bRet = false;
            }
            return bRet;
        }

        #endregion

        #region "IPrinterSetupView Implementation"

        #region "Properties"

        public String MessageServerID
        {
            // Reads the header label directly, so the value returned is whatever the label
            // currently shows, including its designer text before any set.
            get { return labelHeaderText.Text; }
            // A null value is ignored, and other values are trimmed before display. For example, "
            // SRV1 " shows as "SRV1".
            set { if (value != null) ExecuteSecure(() => labelHeaderText.Text = value.Trim()); }
        }

        public string ModuleID
        {
            get { return moduleID; }
            // A null value is ignored, and the trimmed value is stored through ExecuteSecure, so
            // when called off the UI thread it is stored after the UI thread runs the queued
            // action.
            set { if (value != null) ExecuteSecure(() => moduleID = value.Trim()); }
        }

        public string UseSystem
        {
            get { return useSystem; }
            set { if (value != null) ExecuteSecure(() => useSystem = value.Trim()); }
        }

        /// <summary>
        /// Besides storing the flag, the setter shows or hides the agency combo and its caption
        /// together.
        /// </summary>
        public bool MultiAgency
        {
            get { return multiAgency; }
            set
            {
                multiAgency = value;
                // The flag is stored at once, but visibility changes through ExecuteSecure, which
                // may run later when called off the UI thread.
                ExecuteSecure(() => { multiColumnComboBoxAgencyList.Visible = value; label6.Visible = value; });
            }
        }

        public string AgencyCode
        {
            // The code is worked out in priority order: the first selected record item, then the
            // combo's trimmed text, and otherwise the last stored value. For example, with no
            // selection and the text "  AB ", the result is "AB", and that value is also cached in
            // _agencyCode.
            get
            {
                if (multiColumnComboBoxAgencyList.SelectedRecordItems != null && multiColumnComboBoxAgencyList.SelectedRecordItems.Count() > 0)
                {
                    _agencyCode = multiColumnComboBoxAgencyList.SelectedRecordItems[0];
                }
                else
                {
                    if (multiColumnComboBoxAgencyList.Text.Trim() != string.Empty)
                    {
                        _agencyCode = multiColumnComboBoxAgencyList.Text.Trim();
                    }
                }

                return _agencyCode;
            }
            set
            {
                // The value is stored even when null, but it is pushed into the combo text only
                // when it is not null.
                _agencyCode = value;
                if (_agencyCode != null) ExecuteSecure(() => multiColumnComboBoxAgencyList.Text = _agencyCode);
            }
        }

        public List<string[]> Printers
        {
            get { return printers; }
            set 
            {
                // A null assignment is ignored, so the previous list and screen contents are kept.
                if (value != null)
                {
                    // The list itself is stored, not a copy, so SavePrintersRecords later writes
                    // into the same row arrays the caller passed in.
                    printers = value;
                    LoadPrintersRecords();
                }
            }
        }
        public String QueryPrinter
        {
            get { return multiColumnQryPrinter.Text; }
            // Sets the combo's display text directly and does not touch its selection.
            set { ExecuteSecure(() => multiColumnQryPrinter.Text = value); }
        }
        public String QueryPrinted
        {
            get { return multiColumnQryPrinted.Text; }
            set { ExecuteSecure(() => multiColumnQryPrinted.Text = value); }
        }

        public System.Windows.Forms.ListView Agencies
        {
            // Returns the ListView last assigned, not the combo's contents.
            get { return agencies; }
            set
            {
                agencies = value;
                // The clear is queued through ExecuteSecure before the adds below, and both
                // BeginInvoke and direct calls keep this order, so the list ends up holding only
                // the new agencies.
                ExecuteSecure(() => multiColumnComboBoxAgencyList.LoadedRecordItems.Clear());
                // Each item must have at least three subitems, because subitems 1 and 2 become the
                // "Agency Code" and "PorF" columns.
                foreach (ListViewItem item in agencies.Items)
                {
                    // A clone is read, so the array built here does not depend on later changes to
                    // the source item.
                    var i = item.Clone();
                    var tmpItem = new[]
                        {
                            ((ListViewItem) i).SubItems[1].Text,
                            ((ListViewItem) i).SubItems[2].Text
                        };
                    ExecuteSecure(() => multiColumnComboBoxAgencyList.LoadedRecordItems.Add(tmpItem));
                }
            }
        }

        /// <summary>
        /// Read-only, and it changes only through the popup, Save and Cancel handlers.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        #endregion
       
        #endregion

        #region "GLOBAL METHODS"

        /// <summary>
        /// Runs the action on the UI thread. From another thread it is queued with BeginInvoke and
        /// the method returns at once without waiting, so callers on that thread cannot rely on the
        /// change being visible right after the call.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }
            a();
        }

        /// <summary>
        /// Clears the combo and adds one single-column row for each printer name in
        /// PrinterSettings.InstalledPrinters, in the order that collection gives. With no printers
        /// installed, the combo ends up empty.
        /// </summary>
        private void LoadWindowsPrinters(ref MultiColumnComboBox mccb)
        {
            mccb.LoadedRecordItems.Clear();
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                var item = new[] { printer };
                mccb.LoadedRecordItems.Add(item);
            }
        }

        /// <summary>
        /// Builds the fixed query-print options in display order: N (none), Q (requests), R
        /// (responses) and A (all). Each pass of the loop adds one two-element row for i from 0 to
        /// 3, so four rows are added.
        /// </summary>
        private void LoadQryPrinted(ref MultiColumnComboBox mccb)
        {
            mccb.LoadedRecordItems.Clear();
            var i = 0;
            while (i <= 3)
            {
                var item = new string[2];
                switch (i)
                {
                    case 0:
                        item[0] = "N";
                        item[1] = "No Queries printed";
                        break;
                    case 1:
                        item[0] = "Q";
                        item[1] = "Query requests printed";
                        break;
                    case 2:
                        item[0] = "R";
                        item[1] = "Query responses printed";
                        break;
                    case 3:
                        item[0] = "A";
                        item[1] = "All Query requests and responses printed";
                        break;
                }
                mccb.LoadedRecordItems.Add(item);
                i += 1;
            }
        }

        /// <summary>
        /// Copies row k of printers into text box k and combo k for k from 0 to printers.Count
        /// minus 1, and indexes above 9 match no case and are skipped. For example, three rows fill
        /// rows 0 to 2, and rows 3 to 9 keep their earlier text.
        /// </summary>
        private void LoadPrintersRecords()
        {

            var k = 0;
            while (k < printers.Count)
            {
                // A new variable is declared each time through the loop, so each queued lambda
                // keeps its own index. If the lambdas captured k, then any run later through
                // BeginInvoke would read k after the loop had advanced it.
                var i = k;
                switch (i)
                {
                    case 0:
                        ExecuteSecure(() => textBoxPrnterID0.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter0.Text = printers[i][1]);
                        break;
                    case 1:
                        ExecuteSecure(() => textBoxPrnterID1.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter1.Text = printers[i][1]);
                        break;
                    case 2:
                        ExecuteSecure(() => textBoxPrnterID2.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter2.Text = printers[i][1]);
                        break;
                    case 3:
                        ExecuteSecure(() => textBoxPrnterID3.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter3.Text = printers[i][1]);
                        break;
                    case 4:
                        ExecuteSecure(() => textBoxPrnterID4.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter4.Text = printers[i][1]);
                        break;
                    case 5:
                        ExecuteSecure(() => textBoxPrnterID5.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter5.Text = printers[i][1]);
                        break;
                    case 6:
                        ExecuteSecure(() => textBoxPrnterID6.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter6.Text = printers[i][1]);
                        break;
                    case 7:
                        ExecuteSecure(() => textBoxPrnterID7.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter7.Text = printers[i][1]);
                        break;
                    case 8:
                        ExecuteSecure(() => textBoxPrnterID8.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter8.Text = printers[i][1]);
                        break;
                    case 9:
                        ExecuteSecure(() => textBoxPrnterID9.Text = printers[i][0]);
                        ExecuteSecure(() => multiColumnPrinter9.Text = printers[i][1]);
                        break;

                }
                k += 1;
            }
        }


        /// <summary>
        /// Writes the screen back into the existing printers rows in place, reading text box N and
        /// combo N into printers[N][0] and printers[N][1] for all ten rows. It therefore expects
        /// printers to hold at least ten rows of at least two strings each.
        /// </summary>
        private void SavePrintersRecords()
        {

            var i = 0;
            while (i <= 9)
            {
                switch (i)
                {
                    case 0:
                        printers[i][0] = textBoxPrnterID0.Text;
                        printers[i][1] = multiColumnPrinter0.Text;
                        break;
                    case 1:
                        printers[i][0] = textBoxPrnterID1.Text;
                        printers[i][1] = multiColumnPrinter1.Text;
                        break;
                    case 2:
                        printers[i][0] = textBoxPrnterID2.Text;
                        printers[i][1] = multiColumnPrinter2.Text;
                        break;
                    case 3:
                        printers[i][0] = textBoxPrnterID3.Text;
                        printers[i][1] = multiColumnPrinter3.Text;
                        break;
                    case 4:
                        printers[i][0] = textBoxPrnterID4.Text;
                        printers[i][1] = multiColumnPrinter4.Text;
                        break;
                    case 5:
                        printers[i][0] = textBoxPrnterID5.Text;
                        printers[i][1] = multiColumnPrinter5.Text;
                        break;
                    case 6:
                        printers[i][0] = textBoxPrnterID6.Text;
                        printers[i][1] = multiColumnPrinter6.Text;
                        break;
                    case 7:
                        printers[i][0] = textBoxPrnterID7.Text;
                        printers[i][1] = multiColumnPrinter7.Text;
                        break;
                    case 8:
                        printers[i][0] = textBoxPrnterID8.Text;
                        printers[i][1] = multiColumnPrinter8.Text;
                        break;
                    case 9:
                        printers[i][0] = textBoxPrnterID9.Text;
                        printers[i][1] = multiColumnPrinter9.Text;
                        break;
                }
                i += 1;
            }
        }

        #endregion

        #region "WINDOW EVENTS"

        private void multiColumnPrinter0_PopupListClosed(object sender, System.EventArgs e)
        {
            // Returns without marking anything dirty while _suppressEvents is set, which the
            // constructor holds true until setup has finished.
            if (_suppressEvents) return;
            // A popup closed with nothing selected changes nothing, so the dirty flag and text
            // stay as they were.
            if (multiColumnPrinter0.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                // Shows the chosen printer name as the combo text, which is the value
                // SavePrintersRecords later reads for this row.
                multiColumnPrinter0.Text = multiColumnPrinter0.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter1_PopupListClosed(object sender, System.EventArgs e)
        {
            // The same pattern applies to each of rows 1 to 9 below: a selection marks the screen
            // dirty and enables Save and Cancel, and the first selected item becomes the combo
            // text.
            if (multiColumnPrinter1.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter1.Text = multiColumnPrinter1.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter2_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter2.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter2.Text = multiColumnPrinter2.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter3_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter3.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter3.Text = multiColumnPrinter3.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter4_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter4.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter4.Text = multiColumnPrinter4.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter5_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter5.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter5.Text = multiColumnPrinter5.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter6_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter6.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter6.Text = multiColumnPrinter6.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter7_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter7.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter7.Text = multiColumnPrinter7.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter8_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter8.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter8.Text = multiColumnPrinter8.SelectedRecordItems[0];
            }
        }

        private void multiColumnPrinter9_PopupListClosed(object sender, System.EventArgs e)
        {
            if (multiColumnPrinter9.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnPrinter9.Text = multiColumnPrinter9.SelectedRecordItems[0];
            }
        }


        private void multiColumnQryPrinted_PopupListClosed(object sender, System.EventArgs e)
        {
            // A selection here marks the screen dirty, and the first selected record item becomes
            // the text that the QueryPrinted getter returns.
            if (multiColumnQryPrinted.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnQryPrinted.Text = multiColumnQryPrinted.SelectedRecordItems[0];
            }
        }

        private void multiColumnQryPrinter_PopupListClosed(object sender, System.EventArgs e)
        {
            // A selection here marks the screen dirty, and the chosen printer becomes the text
            // that the QueryPrinter getter returns.
            if (multiColumnQryPrinter.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnQryPrinter.Text = multiColumnQryPrinter.SelectedRecordItems[0];
            }
        }

        private void multiColumnComboBoxAgencyList_PopupListClosed(object sender, System.EventArgs e)
        {
            // Picking an agency also counts as an edit, and the selected item becomes the combo
            // text that the AgencyCode getter falls back on when there is no selection.
            if (multiColumnComboBoxAgencyList.SelectedRecordItems.Count() > 0)
            {
                _isDirty = true;
                EnableDisableSaveCancelButton(_isDirty);
                multiColumnComboBoxAgencyList.Text = multiColumnComboBoxAgencyList.SelectedRecordItems[0];
            }
        }

        #endregion

        #region "BUTTON EVENTS"
        private void buttonFooterSave_Click(object sender, EventArgs e)
        {
            // Screen values must be copied into printers before the presenter saves, because the
            // presenter is not given the rows here and saving is done by _presenter.Save.
            SavePrintersRecords();
            // Only a successful save clears the dirty flag and reloads, and on failure Save and
            // Cancel stay enabled so the user can retry or discard.
            if (_presenter.Save()) 
            {
                _isDirty = false;
                EnableDisableSaveCancelButton(_isDirty);
                // Re-initializing reloads the screen through the presenter using the current
                // agency code, so the display reflects what it now provides.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID), AgencyCode);
            }
        }

         private void buttonFooterCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards edits by clearing the flag and reloading through the presenter,
            // without writing the screen back into printers.
            _isDirty = false;
            EnableDisableSaveCancelButton(_isDirty);
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID), AgencyCode);

        }

        #endregion


        /// <summary>
        /// This is true when anything has been changed on the page, it determines whether to apply Save and Cancel Buttons
        /// </summary>
        private void EnableDisableSaveCancelButton(bool isDirty)
        {
            // Save and Cancel are always enabled or disabled together, so both are usable only
            // while there are unsaved edits.
            buttonFooterSave.Enabled = isDirty;
            buttonFooterCancel.Enabled = isDirty;
        }
    }
}
