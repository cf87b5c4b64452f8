/*
 * A WinForms user control that shows a checkbox list of agencies and a label that joins a message
 * server ID with a module ID. On construction it builds its designer controls and registers with
 * the EventBoard, so TraceOn events update a local flag. It then creates a
 * SupportedAgenciesPresenter with a new model and service and initializes it with the server and
 * module IDs from the settings struct. Values reach the screen through the ISupportedAgenciesView
 * properties. A private routine builds a DOList of agency rows from the agency data file, adding
 * only the routing agency and flag pairs not already present.
 */
using System;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Serilog;
using JalvoLix;


using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.DataAccess.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.DataAccess.Structures;
using EventArgs = QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using QuaveVik.Zalvero.FieldOps.InterfaceHost;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.FieldOps.Messages.DataFormats.Common;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    /// <summary>
    /// Summary description for SupportedAgenciesView.
    /// </summary>
    public partial class SupportedAgenciesView : System.Windows.Forms.UserControl, ISupportedAgenciesView, IEventBoardSubscriber
    {	
        #region Variables

        /// <summary>
        /// Created in SetupSupportedAgenciesPresenter; it stays null if the presenter constructor
        /// throws.
        /// </summary>
        private SupportedAgenciesPresenter _presenter;
        private EventBoard _eventBoard;
        private COMMON.Utils _utils;
        /// <summary>
        /// Holds the latest TraceOn value posted on the EventBoard.
        /// </summary>
        private bool _traceOn;
        private bool _isDirty;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        #endregion

        /// <summary>
        /// Rows gathered by GetAgencyList, each holding four values: "N", a routing agency, an
        /// agency code or troop, and a P/F flag; rows persist across calls.
        /// </summary>
        DOList oAgencyList = new DOList();
        /// <summary>
        /// The ListView most recently given to the Agencies setter; its items are shown as clones,
        /// not moved.
        /// </summary>
        private System.Windows.Forms.ListView agencies;

        #region Properties

        /// <summary>
        /// Stays empty until ModuleID is set, which affects the text built by MessageServerID.
        /// </summary>
        private string moduleID = string.Empty;
        private string useSystem = string.Empty;

        #endregion

        #region Component Designer generated code
		/// <summary>
		/// _utils and the settings struct must be assigned before InitializeView, because presenter
		/// setup reads both; controls are created first so the presenter can write to them.
		/// </summary>
		public SupportedAgenciesView(COMMON.Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
		{			
			InitializeComponent(); 

			_eventBoard = eventBoard;
			//Subscribe to EventBoard
			_eventBoard.AddSubscriber(this);

			_utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

			//Initialize the supported agencies view
			InitializeView(); 
		}

        /// <summary>
        /// Receives every event posted on the board; only TraceOnEventArgs is acted on and all
        /// others are ignored.
        /// </summary>
        public void EventBoard_EventPosted(System.Object sender, System.EventArgs e)
        {

            if (e is EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (EventArgs.TraceOnEventArgs)e);
            }
        }
        
        #region Implement IEventBoardSubscriber
        /// <summary>
        /// Sets the trace state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(System.Object sender, EventArgs.TraceOnEventArgs e)
        {
              _traceOn = e.TraceOn;
        }

        #endregion

        /// <summary>
        /// Setup the supported agencies controls
        /// </summary>
        /// <returns></returns>
        private bool InitializeView()
        {
            //Setup the SP
            if (!SetupSupportedAgenciesPresenter())
            {
                // The constructor discards this result, so a failed setup still leaves the control
                // in place, with the presenter in whatever state it reached.
                return false;
            }

            return true;
        }

        private bool SetupSupportedAgenciesPresenter()
        {
            bool result = true;
            try
            {
                // The model and service are created here for this view alone, while the service
                // shares the view's utils and EventBoard.
                _presenter = new SupportedAgenciesPresenter(this, new Models.ZALVERO.SupportedAgenciesModel(), new Services.ZALVERO.SupportedAgenciesService(_utils, _eventBoard), _utils, _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);
            }
            catch (Exception ex)
            {
                // A failure is reported as an Error-level trace event instead of being rethrown;
                // without a board it is only signalled through the false return.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new EventArgs.TraceWriteEventArgs("SupportedAgenciesView", "SetupSupportedAgenciesPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            return result;
        }

        #endregion

        #region Interface implementations

        #region ISupportedAgenciesView
       

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelDisplayComment;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.ListView listViewAgencies;
        private System.Windows.Forms.ColumnHeader columnHeaderSupported;
        private System.Windows.Forms.ColumnHeader columnHeaderAgencies;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ColumnHeader columnHeaderAgencyCode;
        private System.Windows.Forms.ColumnHeader columnHeaderPorF;

        /// <summary>
        /// Setter for Agencies control
        /// </summary>
        public ListView Agencies
		{
			// value must not be null, because its Items collection is read right after the
			// reference is stored.
			get{return agencies;}
            set
            {
                agencies = value;
                // Clones are added because a ListViewItem can belong to only one ListView at a
                // time, and adding the originals would take them from the source list.
                listViewAgencies.Items.Clear();

                foreach (ListViewItem item in agencies.Items)
                {
                    var clone = item.Clone();
                    listViewAgencies.Items.Add((ListViewItem)clone);
                }
            }
        }
		/// <summary>
		/// Setter for Message Server ID
		/// </summary>
		public string MessageServerID
		{						
			get{return labelDisplayComment.Text;}			
			set
			{
				// For example, value " SRV1 " with moduleID "M2" gives "SRV1-M2"; ModuleID should
				// be set first, or the label ends in a bare "-". The getter returns this joined
				// text, not the raw ID.
				labelDisplayComment.Text = value.Trim() + "-" + moduleID;
			}
		}

		/// <summary>
		/// Getter for module id
		/// </summary>
		public string ModuleID
		{
			get{return moduleID;}
			// Trimmed on the way in, so a null value throws.
			set{moduleID = value.Trim();}
		}

		/// <summary>
		/// Getter for use system (rms, ems)
		/// </summary>
		public string UseSystem
		{
			get{return useSystem;}
			set{useSystem = value.Trim();}
		}

	
		/// <summary>
		/// Getter for IsDirty
		/// </summary>
		public bool IsDirty
		{						
			get{return _isDirty;}			
		}



        /// <summary>
        /// Builds the list of routing agencies from the agency data file
        /// </summary>
        /// <returns></returns>
        private bool GetAgencyList()
        {
            // Never changes, so the method returns true unless an exception escapes.
            bool blnGetAgencies = true;
            Agency oAgency = null;
            DOItem oItem = null;
            object[] oAgencyItem;
            string sRouting = string.Empty;
            int nStart = 0;


            // If rows already exist, the configured routing agency row is added only when the
            // search finds none; on an empty list it is added directly. In both cases this happens
            // only when the system is RMS or MPS, compared case-insensitively.
            if (oAgencyList.ListItems.Count > 0)
            {
                //Get itemdesignators for RMS
                ENUM_DOITEMS_SEARCH_METHOD oMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;
                // Searches the existing rows by column data for the configured routing agency.
                oItem = oAgencyList.ListItems.FindItem(_zalveroInterfaceSettingsStruct.RoutingAgency, oMethod, 1, 2);

                if (oItem == null)
                {

                    if ((_utils.GetSystem().ToUpper() == "RMS") || (_utils.GetSystem().ToUpper() == "MPS"))
                    {
                        //Add RMS/MPS
                        //RMS|Agency Code|Troop|P
                        oAgencyItem = new object[4]
                    {
                        "N",
                        _zalveroInterfaceSettingsStruct.RoutingAgency,
                        _utils.QuasaLin.Depart.Troop,
                        "P"
                    };
                        //Nulls the column but it's not used at this point
                        oAgencyList.ListItems.Add(string.Empty, oAgencyItem);

                    }
                  
                }


            }
            else
            {
                //Add RMS/MPS
                //RMS|Agency Code|Troop|P
                if ((_utils.GetSystem().ToUpper() == "RMS") || (_utils.GetSystem().ToUpper() == "MPS"))
                {
                    // Row layout: unchecked "N", the configured routing agency, the department
                    // troop, and the primary flag "P".
                    oAgencyItem = new object[4]
                       {
                        "N",
                        _zalveroInterfaceSettingsStruct.RoutingAgency,
                        _utils.QuasaLin.Depart.Troop,
                        "P"
                       };

                    //Nulls the column but it's not used at this point
                    oAgencyList.ListItems.Add(string.Empty, oAgencyItem);
                }
            }



            //Get data from the agency data file
            BtrFileMode oMode = new BtrFileMode();
            AgencyDALC oAgencyDALC = null;
            
            // Opens the AGENCY data file at the path resolved by QuasaLin.
            oAgencyDALC = new AgencyDALC(_utils.QuasaLin.DataFilePath("AGENCY"), "ZALVERO", true, oMode, -1, " ");                
            oAgency = new Agency();
            foreach (Agency oDALCAgency in oAgencyDALC.GetList(oAgency,-1))
            {
                // Agencies with a blank department file path are skipped entirely.
                if (!string.IsNullOrEmpty(oDALCAgency.DepartFilePath.Trim()))                
                {
                    // A flag of P or blank maps to RMS, F to FMS and E to EMS; any other flag
                    // keeps the sRouting value from the previous iteration, which starts empty.
                    if ((oDALCAgency.PorF == "P") || (oDALCAgency.PorF.Trim() == string.Empty))
                        sRouting = "RMS";
                    else if (oDALCAgency.PorF == "F")
                        sRouting = "FMS";
                    else if (oDALCAgency.PorF == "E")
                        sRouting = "EMS";

                    //Check to see if value exists, if not, add it
                    ENUM_DOITEMS_SEARCH_METHOD oMethod = ENUM_DOITEMS_SEARCH_METHOD.ensmColumnData;                   
                    // Finds the first row whose column matches the routing agency for this system.
                    // The loop below checks that row's flag subitem and, if it differs, resumes
                    // the search from the next index. It ends holding either a row with the same
                    // agency and flag, or null.
                    oItem = oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(sRouting,string.Empty),oMethod, 1,2);
                    while(oItem != null)
                    {
                        if(oItem.get_SubItem(4) == oDALCAgency.PorF.Trim())
                        {
                            break;
                        } else
                        {
                            // Starting one past the current match stops FindItem from returning
                            // the same row again, which would loop forever.
                            nStart = oItem.Index + 1;
                            oItem = oAgencyList.ListItems.FindItem(_utils.GetRoutingAgency(sRouting, string.Empty), oMethod, nStart, 2);


                        }

                    }
                    // A row is added only when no existing row has the same routing agency and
                    // flag, so repeated calls do not create duplicates.
                    if (oItem == null)
                    {
                        //Agency isn't present add it
                        oAgencyItem = new object[4]
                        {
                        "N",
                        _utils.GetRoutingAgency(sRouting,string.Empty),
                        oDALCAgency.AgencyCode.Trim(),
                        oDALCAgency.PorF.Trim()
                        };

                        // New rows start unchecked ("N") and store the trimmed agency code and
                        // flag, matching the trimmed comparison above.
                        oAgencyList.ListItems.Add(string.Empty, oAgencyItem);
                    }
            
                }
            } 

            return blnGetAgencies;
        }


        #endregion
        #endregion

        #region Cleanup

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer; the base class is always called.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


		#endregion

        #region Windows UI Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDisplayComment = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.listViewAgencies = new System.Windows.Forms.ListView();
            this.columnHeaderSupported = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAgencies = new System.Windows.Forms.ColumnHeader();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.columnHeaderAgencyCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPorF = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelDisplayComment);
            this.groupBox1.Controls.Add(this.labelComment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(721, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelDisplayComment
            // 
            this.labelDisplayComment.AutoSize = true;
            this.labelDisplayComment.Location = new System.Drawing.Point(169, 21);
            this.labelDisplayComment.Name = "labelDisplayComment";
            this.labelDisplayComment.Size = new System.Drawing.Size(85, 13);
            this.labelDisplayComment.TabIndex = 7;
            this.labelDisplayComment.Text = "display comment";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(111, 21);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(56, 13);
            this.labelComment.TabIndex = 6;
            this.labelComment.Text = "Comments";
            this.labelComment.Visible = false;
            // 
            // listViewAgencies
            // 
            this.listViewAgencies.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewAgencies.CheckBoxes = true;
            this.listViewAgencies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSupported,
            this.columnHeaderAgencies,
            this.columnHeaderAgencyCode,
            this.columnHeaderPorF});
            this.listViewAgencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAgencies.FullRowSelect = true;
            this.listViewAgencies.GridLines = true;
            this.listViewAgencies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAgencies.LabelWrap = false;
            this.listViewAgencies.Location = new System.Drawing.Point(0, 0);
            this.listViewAgencies.Name = "listViewAgencies";
            this.listViewAgencies.Size = new System.Drawing.Size(721, 416);
            this.listViewAgencies.TabIndex = 1;
            this.listViewAgencies.UseCompatibleStateImageBehavior = false;
            this.listViewAgencies.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSupported
            // 
            this.columnHeaderSupported.Text = "Supported";
            this.columnHeaderSupported.Width = 120;
            // 
            // columnHeaderAgencies
            // 
            this.columnHeaderAgencies.Text = "Agencies";
            this.columnHeaderAgencies.Width = 200;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.listViewAgencies);
            this.splitContainerMain.Size = new System.Drawing.Size(721, 467);
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 3;
            // 
            // columnHeaderAgencyCode
            // 
            this.columnHeaderAgencyCode.Text = "Agency Code";
            this.columnHeaderAgencyCode.Width = 250;
            // 
            // columnHeaderPorF
            // 
            this.columnHeaderPorF.Text = "P or F";
            this.columnHeaderPorF.Width = 120;
            // 
            // SupportedAgenciesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "SupportedAgenciesView";
            this.Size = new System.Drawing.Size(721, 467);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
