/*
 * Builds and saves the list of agencies that a message server handles, kept as the MSGIAGY setting
 * for a given server, system and module. LoadRecord fills oAgencyList through GetAgencyList.
 * GetAgencyList reads the Agency table and the DEPART, FDEPART and EDEPART files to derive each
 * agency's routing agency. LoadRecord then turns each row into a checkable list view item and
 * checks the items already present in the stored setting. SaveRecord exports the checked items
 * back to the setting in the three-column form that LoadRecord matches against. Exceptions are
 * posted to the EventBoard as Error traces.
 */
using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using ZalveroCommon = QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO
{
    public partial class SupportedAgenciesService : ISupportedAgenciesService, IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Board that the constructor subscribes this service to, and that the load and save
        /// methods post exception traces to.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Latest TraceOn value delivered through the event board; false until the first
        /// TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Four-column, 1-based working list filled by GetAgencyList. Its columns are "N", routing
        /// agency, agency code and the P/F/E type. LoadRecord creates it anew on each call.
        /// </summary>
        private JalvoLix.DOList oAgencyList;

        /// <summary>
        /// Directory returned by QuasaLin.Disk(10), where GetAgencyList looks for the local
        /// DEPART.ZUR; empty until the first load.
        /// </summary>
        private string _oldDepartFilePath;

        /// <summary>
        /// Holds the local DEPART.ZUR contents as first read by GetAgencyList.
        /// </summary>
        private DepartString _oldDepartFileString;

        #endregion Private Fields

        #region Public Constructors

        public SupportedAgenciesService(
            CommonUtils.COMMON.Utils utils,
            EventBoard eventBoard)
        {
            _oldDepartFilePath = string.Empty;
            _eventBoard = eventBoard;
            // Once subscribed, EventBoard_EventPosted receives events posted on this board.
            _eventBoard.AddSubscriber(this);
            _utils = utils;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Event handler for _eventBoard.EventPosted
        /// </summary>
        public void EventBoard_EventPosted(
            object sender,
            EventArgs e)
        {
            // Only trace-on events affect this service; every other posted event is ignored.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// React to TraceListener sending a trace on event
        /// </summary>
        protected void OnTraceOn(
            object sender,
            TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion Protected Methods

        #region Internal Methods

        /// <summary>
        /// Lists every agency that GetAgencyList finds as a row of routing agency, agency code and
        /// P/F/E, checked where the server's stored MSGIAGY setting holds its routing agency; the rows
        /// are what SaveRecord stores back. Null after a traced exception.
        /// </summary>
        public SupportedAgenciesModel LoadRecord(string settingID, string moduleID, string useSystem)
        {
            try
            {
                var model = new SupportedAgenciesModel();
                model.MessageServerID = settingID;
                model.ModuleID = moduleID;
                model.UseSystem = useSystem;
                model.Agencies.CheckBoxes = true;

                var storedList = new JalvoLix.DOList();
                // A null setting makes Trim throw, which reaches the catch and yields null. A
                // blank setting leaves storedList empty, so no item comes back checked.
                var value = _utils.GetSetting(settingID, useSystem, "MSGIAGY", "", moduleID, true);
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    storedList.Import(JalvoLix.ENUM_DOLIST_IMPORT_METHOD.enimMSGDelimited, ref value);
                }

                this.oAgencyList = new JalvoLix.DOList();
                // GetAgencyList adds rows of four values, so the four columns are set up before it
                // runs.
                this.oAgencyList.Columns.QuickColumns(4);
                this.GetAgencyList();

                // List items and sub-items are 1-based. Column 1 ("N") is dropped, so each view
                // item carries the routing agency as Text, the agency code as SubItems[1] and the
                // type as SubItems[2].
                for (int i = 1; i <= this.oAgencyList.ListItems.Count; i++)
                {
                    var item = this.oAgencyList.ListItems[i];
                    var agency = new System.Windows.Forms.ListViewItem(new string[] { item.get_SubItem(2), item.get_SubItem(3), item.get_SubItem(4) });
                    // Searches column 1 of the stored list from its first row; SaveRecord puts the
                    // routing agency in that column. The item is checked only if some stored row
                    // starts with the same routing agency.
                    agency.Checked = storedList.ListItems.FindItem(item.get_SubItem(2), JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 1) != null;
                    model.Agencies.Items.Add(agency);
                }
                return model;
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedAgenciesService", "LoadRecord - Exception", e.ToString(), TraceLevel.Error));
                return null;
            }
        }

        /// <summary>
        /// Collects every checked item into a three-column list, exports it in message-delimited
        /// form and writes it to MSGIAGY. When nothing is checked it still writes an empty string
        /// to MSGIAGY but returns false. It also returns false after a traced exception.
        /// </summary>
        public bool SaveRecord(SupportedAgenciesModel supportedAgenciesModel)
        {
            var success = true;
            try
            {
                var sAgency = string.Empty;
                object[] items = null;
                var doList = new JalvoLix.DOList();
                doList.Columns.QuickColumns(3);

                // For each agency in the listview that has been checked add an item to the
                // the list.
                items = new object[3];
                // Each checked row keeps the order LoadRecord matches against: routing agency,
                // agency code, type.
                foreach (System.Windows.Forms.ListViewItem lvw in supportedAgenciesModel.Agencies.Items)
                {
                    if (lvw.Checked)
                    {
                        items[0] = string.IsNullOrEmpty(lvw.Text) ? string.Empty : lvw.Text;
                        items[1] = string.IsNullOrEmpty(lvw.SubItems[1].Text) ? string.Empty : lvw.SubItems[1].Text;
                        items[2] = string.IsNullOrEmpty(lvw.SubItems[2].Text) ? string.Empty : lvw.SubItems[2].Text;
                        doList.ListItems.Add(string.Empty, items);
                    }
                }

                // Export runs only when there is at least one row; otherwise the setting value
                // stays empty.
                if (doList.ListItems.Count > 0)
                {
                    sAgency = doList.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited);
                }
                else
                {
                    sAgency = string.Empty;
                    success = false;
                }

                // The server, system and module arguments sit in the same positions that
                // LoadRecord reads MSGIAGY with.
                _utils.SaveSetting(supportedAgenciesModel.MessageServerID, sAgency, supportedAgenciesModel.UseSystem, "MSGIAGY", "", false, supportedAgenciesModel.ModuleID);
            }
            catch (Exception e)
            {
                this._eventBoard.PostEvent(
                    this,
                    new TraceWriteEventArgs(
                        "SupportedAgenciesService",
                        "SaveRecord - Exception",
                        e.ToString(),
                        TraceLevel.Error));
                success = false;
            }

            return success;
        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Fills oAgencyList with the server's own agency, then with one row per Agency table entry
        /// that has a depart path. Each row is keyed by the routing agency that GetRoutingAgency
        /// derives from a type and the three depart records loaded at that point. sPath remembers
        /// which directory's DEPART.ZUR is currently in oldDepartStringMethod, so repeated rows for
        /// the same directory skip the reread. Always returns true; file and table errors surface
        /// as exceptions that LoadRecord catches.
        /// </summary>
        private bool GetAgencyList()
        {
            var bRtn = true;
            Agency agency = null;
            JalvoLix.DOItem item;
            ZalveroCommon.Objects.DepartString oldDepartStringMethod = null;
            ZalveroCommon.Objects.FDepartString rmsDepartStringMethod = null;
            ZalveroCommon.Objects.EDepartString ffDepartStringMethod = null;
            string sPath = string.Empty;
            string sFilePathFMS = string.Empty;
            string sFilePathESF = string.Empty;
            string sRType = string.Empty;
            // The local directory has to be known before the first DEPART.ZUR read and before the
            // F and E branches compare against it.
            _oldDepartFilePath = _utils.QuasaLin.Disk(10);
            _oldDepartFileString = new DepartString();
            oldDepartStringMethod = new QuaveVik.Zalvero.Common.Objects.DepartString();
            rmsDepartStringMethod = new ZalveroCommon.Objects.FDepartString();
            ffDepartStringMethod = new ZalveroCommon.Objects.EDepartString();
            var counter = 0;
            var exclCode = string.Empty;

            using (FileHelper file = new FileHelper())
            {
                // When the local DEPART.ZUR is absent, oldDepartStringMethod keeps an empty buffer
                // and sPath stays empty.
                if (System.IO.File.Exists(_oldDepartFilePath + "DEPART.ZUR"))
                {
                    _oldDepartFileString.tRecBuffer = file.ReadFile(_oldDepartFilePath + "DEPART.ZUR");
                    oldDepartStringMethod.tRecBuffer = _oldDepartFileString.tRecBuffer;
                    sPath = _oldDepartFilePath;
                }
            }
            // Add the current agency to the list.
            if (this.oAgencyList.ListItems.Count > 0)
            {
                // Searches column 2 (routing agency) from the first row for the server's own
                // routing agency, derived with an empty type from the local DEPART record.
                item = this.oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(string.Empty, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 2);

                // If current agency is not found then add it to the list.
                if (item == null)
                {
                    // The own agency is added only on RMS or MPS systems, as type P, with the
                    // Troop taken from the local DEPART record.
                    if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                    {
                        this.oAgencyList.ListItems.Add(string.Empty, "N", _utils.GetRoutingAgency(string.Empty, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), oldDepartStringMethod.Troop, "P");
                    }
                }
                else if (item != null)
                {
                    item = null;
                }
            }
            else
            {
                // When called from LoadRecord the list is newly created and empty, so this branch
                // is the one that adds the own agency.
                if (_utils.GetSystem().ToUpper() == "RMS" || _utils.GetSystem().ToUpper() == "MPS")
                {
                    this.oAgencyList.ListItems.Add(string.Empty, "N", _utils.GetRoutingAgency(string.Empty, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), oldDepartStringMethod.Troop, "P");
                }
            }
            // Fill alternate agencies from Agency table.
            var agencyDalc = new AgencyDALC(_utils.QuasaLin.FullDB("AGENCY", true, false, ""), " ", true, BtrFileMode.Automatic, -1, " ");
            agency = new Agency();

            // Rows with a blank DepartFilePath are skipped entirely.
            foreach (var agencyRow in agencyDalc.GetList(agency, -1))
            {
                if (!string.IsNullOrEmpty(agencyRow.DepartFilePath.Trim()))
                {
                    // For type P or a blank type, that agency's DEPART.ZUR is loaded unless sPath
                    // shows the same directory, compared case-insensitively, is already loaded. If
                    // the file is missing, the record stays cleared and sPath keeps the old
                    // directory, so the next row tries again.
                    if (agencyRow.PorF == "P" || agencyRow.PorF.Trim() == string.Empty)
                    {
                        if (sPath.ToUpper() != agencyRow.DepartFilePath.Trim().ToUpper())
                        {
                            oldDepartStringMethod.tClearRec();
                            sFilePathFMS = agencyRow.DepartFilePath.Trim();

                            using (var fileHelper = new FileHelper())
                            {
                                if (System.IO.File.Exists(sFilePathFMS + "DEPART.ZUR"))
                                {
                                    oldDepartStringMethod.tRecBuffer = fileHelper.ReadFile(sFilePathFMS + "DEPART.ZUR");
                                    sPath = sFilePathFMS;
                                }
                            }
                        }
                        sRType = "RMS";
                    }
                    else if (agencyRow.PorF == "F")
                    {
                        // Type F needs the local DEPART.ZUR in oldDepartStringMethod, so it is
                        // reloaded only when another directory's file has replaced it.
                        if (sPath.ToUpper() != _oldDepartFilePath.ToUpper())
                        {
                            oldDepartStringMethod.tClearRec();
                            sFilePathFMS = this._oldDepartFilePath;

                            using (var fileHelper = new FileHelper())
                            {
                                if (System.IO.File.Exists(sFilePathFMS + "DEPART.ZUR"))
                                {
                                    oldDepartStringMethod.tRecBuffer = fileHelper.ReadFile(sFilePathFMS + "DEPART.ZUR");
                                    sPath = sFilePathFMS;
                                }
                            }
                        }
                        // FDEPART.ZUR is read from the agency's directory on every F row, except
                        // when that directory matches Disk(13) and the system is FMS. In that case
                        // rmsDepartStringMethod keeps its earlier contents.
                        if (_utils.QuasaLin.Disk(13).ToUpper() != agencyRow.DepartFilePath.Trim().ToUpper() || _utils.GetSystem().ToUpper() != "FMS")
                        {
                            rmsDepartStringMethod.tClearRec();
                            sFilePathFMS = agencyRow.DepartFilePath.Trim();

                            using (var fileHelper = new FileHelper())
                            {
                                if (System.IO.File.Exists(sFilePathFMS + "FDEPART.ZUR"))
                                {
                                    rmsDepartStringMethod.tRecBuffer = fileHelper.ReadFile(sFilePathFMS + "FDEPART.ZUR");
                                }
                            }
                        }
                        sRType = "FMS";
                    }
                    else if (agencyRow.PorF == "E")
                    {
                        // E rows are handled only when the system is not RMS. Rows of any other
                        // type, and E rows on RMS, reload nothing and reuse sRType from the
                        // previous row, which is empty for the first row.
                        if (_utils.GetSystem().ToUpper() != "RMS")
                        {
                            if (sPath.ToUpper() != this._oldDepartFilePath.ToUpper())
                            {
                                oldDepartStringMethod.tClearRec();
                                sFilePathFMS = this._oldDepartFilePath;

                                using (var fileHelper = new FileHelper())
                                {
                                    if (System.IO.File.Exists(sFilePathFMS + "DEPART.ZUR"))
                                    {
                                        oldDepartStringMethod.tRecBuffer = fileHelper.ReadFile(sFilePathFMS + "DEPART.ZUR");
                                        sPath = sFilePathFMS;
                                    }
                                }
                            }
                            // Same pattern as F but with EDEPART.ZUR, skipped when the directory
                            // matches Disk(23) and the system is EMS.
                            if (_utils.QuasaLin.Disk(23).ToUpper() != agencyRow.DepartFilePath.Trim().ToUpper() || _utils.GetSystem().ToUpper() != "EMS")
                            {
                                ffDepartStringMethod.tClearRec();
                                sFilePathESF = agencyRow.DepartFilePath.Trim();

                                using (var fileHelper = new FileHelper())
                                {
                                    if (System.IO.File.Exists(sFilePathESF + "EDEPART.ZUR"))
                                    {
                                        ffDepartStringMethod.tRecBuffer = fileHelper.ReadFile(sFilePathESF + "EDEPART.ZUR");
                                    }
                                }

                            }
                            sRType = "EMS";
                        }
                    }
                    // Looks for an existing row with this routing agency in column 2. The loop
                    // below moves the search start past each hit whose type differs from this
                    // row's type.
                    item = this.oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(sRType, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, 1, 2);
                    // If current agency is not found then add it to the list.
                    while (item != null)
                    {
                        if (item.get_SubItem(4) == agencyRow.PorF)
                        {
                            break;
                        }

                        // Example: a hit at index 3 of type P, while this row is F, restarts the
                        // search at index 4. So one routing agency can appear once per type.
                        counter = item.Index + 1;
                        item = null;
                        item = this.oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(sRType, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), JalvoLix.ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData, counter, 2);
                    }
                    // Only a routing agency and type pair not yet listed is added, together with
                    // the table's agency code.
                    if (item == null)
                    {
                        this.oAgencyList.ListItems.Add(string.Empty, "N", _utils.GetRoutingAgency(sRType, string.Empty, _utils.QuasaLin, oldDepartStringMethod, rmsDepartStringMethod, ffDepartStringMethod), agencyRow.AgencyCode, agencyRow.PorF);
                    }
                }
            }
            // The three depart records are disposed only after the whole table scan finishes.
            oldDepartStringMethod.Dispose();
            oldDepartStringMethod = null;
            rmsDepartStringMethod.Dispose();
            rmsDepartStringMethod = null;
            ffDepartStringMethod.Dispose();
            ffDepartStringMethod = null;

            return bRtn;
        }
        #endregion Private Methods
    }
}
