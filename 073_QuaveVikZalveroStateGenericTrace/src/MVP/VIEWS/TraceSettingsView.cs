/*
 * A WinForms user control that edits trace settings (file location, file size, rollover count,
 * level and on/off), and on construction opens a rolling log file and adds a timestamping listener
 * to System.Diagnostics.Trace. InitClass builds the controls and subscribes to the event board. It
 * then runs InitializeView, which sets up the level combo box, then the presenter, then the log
 * file; the first failing step stops the chain and its exception is posted to the board. Change
 * handlers set _isDirty, which enables Save and Cancel, except while _suppressEvents is true. Save
 * checks the directory and then calls the presenter; Cancel reloads through it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.PRESENTERS;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.SERVICES;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.DataAccess;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS
{
  public partial class TraceSettingsView : UserControl, ITraceSettingsView, IEventBoardSubscriber
  {
    #region Constructor

    /// <summary>
    /// Uses app type "GenState", which has no case in SetupLogFile's switch, so the log file is
    /// GenericState.log.
    /// </summary>
    public TraceSettingsView(EventBoard eventBoard, QuasaLin quasaLin)
    {
      _quasaLin = quasaLin;
      InitClass(eventBoard, "GenState");
    }

    /// <summary>
    /// appType chooses the log file name in SetupLogFile: "MobDInt", "TellusInt" and "FOInt" have
    /// their own names, and any other value gets GenericState.log. It is also passed to every
    /// presenter call.
    /// </summary>
    public TraceSettingsView(EventBoard eventBoard, string appType, QuasaLin quasaLin)
    {
      _quasaLin = quasaLin;
      InitClass(eventBoard, appType);
    }

    void InitClass(EventBoard eventBoard, string appType)
    {
      InitializeComponent();
      // Suppression starts before setup because filling the combo boxes raises
      // SelectedIndexChanged. comboBoxTraceLevel_SelectedIndexChanged uses _tracelistener, which
      // stays null until SetupLogFile has run.
      _suppressEvents = true;
      _appType = appType;
      _eventBoard = eventBoard;
      _eventBoard.AddSubscriber(this);

      // If a setup step fails, the method returns with _suppressEvents still true, so the change
      // handlers keep returning early.
      if (!InitializeView())
      {
        return;
      }

      _suppressEvents = false;
      // _isDirty is still false here, so Save and Cancel start out disabled.
      EnableDisableSaveCancelButton(_isDirty);
    }

    /// <summary>
    /// The event board calls this for every posted event. Only TraceOnEventArgs are handled and all
    /// other types are ignored.
    /// </summary>
    public void EventBoard_EventPosted(object sender, System.EventArgs e)
    {
      TraceOnEventArgs tmpTraceEvent = e as TraceOnEventArgs;
      if (tmpTraceEvent != null)
      {
        OnTraceOn(sender, tmpTraceEvent);
      }
    }

    protected void OnTraceOn(object sender, TraceOnEventArgs e)
    {
      _traceOn = e.TraceOn;
    }
    #endregion //Constructor

    #region Private Methods

    /// <summary>
    /// The order matters: SetupLogFile reads comboBoxTraceLevel.SelectedValue, so the combo box
    /// needs its data source first, and SetupLogFile also calls the presenter, so the presenter
    /// must already exist.
    /// </summary>
    private bool InitializeView()
    {
      if (!SetupTraceLevelComboBox())
      {
        return false;
      }

      if (!SetupTraceSettingsPresenter())
      {
        return false;
      }

      if (!SetupLogFile())
      {
        return false;
      }

      return true;
    }

    private bool SetupTraceLevelComboBox()
    {
      bool retVal = true;

      try
      {
        // Each TraceLevel member becomes a Key/Value pair. For example, TraceLevel.Warning becomes
        // Key 2, Value "Warning". With ValueMember "Key", SelectedValue holds the integer.
        comboBoxTraceLevel.DataSource = Enum.GetValues(typeof(TraceLevel))
                                            .Cast<TraceLevel>()
                                            .Select(p => new { Key = (int)p, Value = p.ToString() })
                                            .ToList();
        comboBoxTraceLevel.DisplayMember = "Value";
        comboBoxTraceLevel.ValueMember = "Key";
        // In a DropDownList combo box, setting Text selects the item whose display text matches,
        // so the initial selection is Off.
        comboBoxTraceLevel.Text = "Off";
      }
      catch (Exception ex)
      {
        // Errors are posted as Error-level trace events instead of being thrown, and the false
        // result ends InitializeView.
        if (_eventBoard != null)
        {
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView",
                                                              "SetupTraceLevelComboBox - Exception",
                                                              ex.ToString(),
                                                              System.Diagnostics.TraceLevel.Error));
        }
        retVal = false;
      }
      return retVal;
    }

    private bool SetupTraceSettingsPresenter()
    {
      bool retVal = true;

      try
      {
        // The service shares this view's event board and _quasaLin. The model is created fresh for
        // each view.
        _presenter = new TraceSettingsPresenter(this, new TraceSettingsModel(), new TraceSettingsService(_eventBoard, _quasaLin), _eventBoard);
      }
      catch (Exception ex)
      {
        if (_eventBoard != null)
        {
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView",
                                                              "SetupTraceSettingsPresenter - Exception",
                                                              ex.ToString(),
                                                              System.Diagnostics.TraceLevel.Error));
        }
        retVal = false;
      }
      return retVal;
    }

    private bool SetupLogFile()
    {
      bool retVal = true;

      try
      {
        string tmpLocation = string.Empty;
        long tmpFileSize = 0;
        int tmpRollover = 0;

        // This runs before any control is read below, so values it places through the view
        // properties are the ones used to open the file.
        _presenter.Initialize(_appType);

        // An empty location, or one that is not an existing directory, falls back to the
        // application base directory. In the second case the text box is updated to show that
        // directory.
        if (string.IsNullOrEmpty(textBoxTraceFileLocation.Text))
        {
          tmpLocation = AppDomain.CurrentDomain.BaseDirectory;
        }
        else
        {
          tmpLocation = textBoxTraceFileLocation.Text.Trim();
          if (!Directory.Exists(Path.GetFullPath(tmpLocation.Trim())))
          {
            tmpLocation = AppDomain.CurrentDomain.BaseDirectory;
            ExecuteSecure(() =>
            {
              textBoxTraceFileLocation.Text = tmpLocation;
            });
          }
        }

        // Trailing backslashes are stripped because every file name below starts with one. For
        // example, "D:\trace\" becomes "D:\trace", which joins to "D:\trace\GenericState.log".
        tmpLocation = tmpLocation.TrimEnd(@"\".ToCharArray());

        // Empty text gives a default of 320000. Otherwise TryParse is used, which leaves 0 if the
        // text is not numeric. Rollover follows the same pattern with a default of 10.
        if (string.IsNullOrEmpty(comboBoxTraceFileSize.Text))
        {
          tmpFileSize = 320000;
        }
        else
        {
          long.TryParse(comboBoxTraceFileSize.Text, out tmpFileSize);
        }

        if (string.IsNullOrEmpty(comboBoxTraceFileRollover.Text))
        {
          tmpRollover = 10;
        }
        else
        {
          int.TryParse(comboBoxTraceFileRollover.Text, out tmpRollover);
        }

        string tmpFiledName = string.Empty;
        switch (_appType)
        {
          case "MobDInt":
            {
              tmpFiledName = @"\MobileDevice.log";
              break;
            }
          case "TellusInt":
            {
              tmpFiledName = @"\TellusInterface.log";
              break;
            }
          case "FOInt":
            {
              tmpFiledName = @"\FieldOpsInterface.log";
              break;
            }
          default:
            {
              tmpFiledName = @"\GenericState.log";
              break;
            }
        }

        // Create file stream
        if (File.Exists(tmpLocation + tmpFiledName))
        {
          // An existing log is opened in Append mode so earlier trace output is kept. A missing
          // one is created.
          _fs = new FileStreamWithBackup(
            tmpLocation + tmpFiledName,
            tmpFileSize,
            tmpRollover,
            FileMode.Append);
        }
        else
        {
          _fs = new FileStreamWithBackup(
            tmpLocation + tmpFiledName,
            tmpFileSize,
            tmpRollover,
            FileMode.Create);
        }

        _fs.CanSplitData = false;

        // Create tracelistener with time stamps
        _tracelistener = new TextWriterTraceListenerWithTime(_fs, _eventBoard);
        _tracelistener.TraceListView = listViewRealTimeDisplay;
        // SelectedValue holds the integer Key, and Enum.Parse accepts numeric strings. With "Off"
        // selected, "0" parses to TraceLevel.Off.
        _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);

        // Add tracelistenter to trace listeners
        Trace.AutoFlush = true;
        // The listener joins the process-wide Trace.Listeners collection. With AutoFlush set, each
        // write is flushed at once.
        Trace.Listeners.Add(_tracelistener);

        // A stored level other than Off for this app type is handed back to the presenter to
        // apply.
        if (_presenter.GetTraceLevel(_appType) != System.Diagnostics.TraceLevel.Off)
        {
          _presenter.InitializeTraceLevel(_appType);
        }
      }
      catch (Exception ex)
      {
        if (_eventBoard != null)
        {
          _eventBoard.PostEvent(this, new TraceWriteEventArgs("TraceSettingsView",
                                                              "SetupLogFile - Exception",
                                                              ex.ToString(),
                                                              System.Diagnostics.TraceLevel.Error));
        }
        retVal = false;
      }
      return retVal;
    }
    #endregion //Private Methods

    #region Public Properties

    /// <summary>
    /// Value to be Displayed in the View
    /// </summary>
    public string TraceFileLocation
    {
      get
      {
        return textBoxTraceFileLocation.Text;
      }
      set
      {
        // The setters for these text properties ignore null, trim the value and marshal the change
        // onto the UI thread through ExecuteSecure.
        if (value != null)
        {
          ExecuteSecure(() =>
          {
            textBoxTraceFileLocation.Text = value.Trim();
          });
        }
      }
    }// TraceFileLocation

    /// <summary>
    /// Value to be Displayed in the View
    /// </summary>
    public string TraceFileSize
    {
      get
      {
        return comboBoxTraceFileSize.Text;
      }
      set
      {
        if (value != null)
        {
          ExecuteSecure(() =>
          {
            comboBoxTraceFileSize.Text = value.Trim();
          });
        }
      }
    }// TraceFileSize

    /// <summary>
    /// Value to be Displayed in the View
    /// </summary>
    public string TraceFileRollover
    {
      get
      {
        return comboBoxTraceFileRollover.Text;
      }
      set
      {
        if (value != null)
        {
          ExecuteSecure(() =>
          {
            comboBoxTraceFileRollover.Text = value.Trim();
          });
        }
      }
    }// TraceFileRollover

    /// <summary>
    /// Value to be Displayed in the View
    /// </summary>
    public string TraceLevel
    {
      get
      {
        return comboBoxTraceLevel.Text;
      }
      set
      {
        if (value != null)
        {
          ExecuteSecure(() =>
          {
            comboBoxTraceLevel.Text = value.Trim();
          });
        }
      }
    }// TraceLevel

    /// <summary>
    /// Value to be Displayed in the View
    /// </summary>
    public string TraceOn
    {
      get
      {
        // The checkbox state is exposed as "Y" or "N".
        if (checkBoxTracing.Checked)
        {
          return "Y";
        }
        return "N";
      }
      set
      {
        if (value != null)
        {
          ExecuteSecure(() =>
          {
            // Only an exact "Y" checks the box. Any other non-null value, including "y", unchecks
            // it.
            checkBoxTracing.Checked = value == "Y" ? true : false;
          });
        }
      }
    }// TraceOn

    public bool IsDirty
    {
      get
      {
        return _isDirty;
      }
    }

    public string AppType
    {
      get
      {
        return _appType;
      }
    }
    #endregion //Public Properties

    #region User Defined Methods

    /// <summary>
    /// On the UI thread the action runs inline. From another thread, BeginInvoke queues it and
    /// returns at once, so the caller continues before the control has changed.
    /// </summary>
    void ExecuteSecure(Action a)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(a);
        return;
      }

      a();
    }
    #endregion //User Defined Methods

    #region Control Methods

    /// <summary>
    /// This pattern repeats in the other setting handlers: changes are ignored during setup,
    /// otherwise the view becomes dirty and Save/Cancel are enabled.
    /// </summary>
    private void comboBoxTraceFileSize_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (_suppressEvents)
      {
        return;
      }

      _isDirty = true;
      EnableDisableSaveCancelButton(_isDirty);
    }

    private void comboBoxTraceFileRollover_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (_suppressEvents)
      {
        return;
      }

      _isDirty = true;
      EnableDisableSaveCancelButton(_isDirty);
    }

    /// <summary>
    /// Besides marking the view dirty, a level change is applied to the live listener immediately,
    /// before any Save.
    /// </summary>
    private void comboBoxTraceLevel_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (_suppressEvents)
      {
        return;
      }

      _isDirty = true;
      EnableDisableSaveCancelButton(_isDirty);

      // Update listener
      _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);
    }

    /// <summary>
    /// This handler does not check _suppressEvents. Setting Text raises TextChanged, which marks
    /// the view dirty.
    /// </summary>
    private void buttonBrowseTraceFileLocation_Click(object sender, System.EventArgs e)
    {
      DialogResult result = folderBrowserDialog1.ShowDialog();

      if (result == DialogResult.OK)
      {
        textBoxTraceFileLocation.Text = folderBrowserDialog1.SelectedPath;
      }
    }

    private void textBoxTraceFileLocation_TextChanged(object sender, System.EventArgs e)
    {
      if (_suppressEvents)
      {
        return;
      }

      _isDirty = true;
      EnableDisableSaveCancelButton(_isDirty);
    }

    /// <summary>
    /// The live-trace toggle is not a saved setting and does not affect _isDirty. It only switches
    /// the listener's list output between "Y" and "N".
    /// </summary>
    private void checkBoxEnableLiveTrace_CheckedChanged(object sender, System.EventArgs e)
    {
      bool tmpTraceEnabled = checkBoxEnableLiveTrace.Checked;

      if (tmpTraceEnabled)
      {
        if (_tracelistener != null)
        {
          _tracelistener.TraceListEnabled = "Y";
        }
      }
      else
      {
        if (_tracelistener != null)
        {
          _tracelistener.TraceListEnabled = "N";
        }
      }
    }

    private void buttonSave_Click(object sender, System.EventArgs e)
    {
      // Path.GetFullPath resolves a relative entry against the process's current directory before
      // the existence check.
      if (string.IsNullOrEmpty(textBoxTraceFileLocation.Text.Trim()) || !Directory.Exists(Path.GetFullPath(textBoxTraceFileLocation.Text.Trim())))
      {
        // After the error box, the view stays dirty and the text is selected and focused so the
        // path can be corrected.
        MessageBox.Show("Must be a valid directory path", string.Format("{0} Tracing", "ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        _isDirty = true;
        EnableDisableSaveCancelButton(_isDirty);
        ExecuteSecure(() =>
        {
          textBoxTraceFileLocation.SelectAll();
        });
        ExecuteSecure(() =>
        {
          textBoxTraceFileLocation.Focus();
        });
        return;
      }

      // Only a successful save clears the dirty flag and reapplies the selected level to the
      // listener. On failure the buttons stay enabled.
      if (_presenter.Save())
      {
        _isDirty = false;
        EnableDisableSaveCancelButton(_isDirty);

        // Update listener
        _tracelistener.TraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), comboBoxTraceLevel.SelectedValue.ToString(), true);
      }
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      // The flag is cleared before the presenter reloads the stored settings for this app type.
      _isDirty = false;
      EnableDisableSaveCancelButton(_isDirty);

      _presenter.Initialize(_appType);
    }

    private void buttonFooterClearList_Click(object sender, System.EventArgs e)
    {
      if (_tracelistener != null)
      {
        // Does nothing until SetupLogFile has created the listener.
        _tracelistener.RemoveListViewTransaction();
      }
    }


    private void checkBoxTracing_CheckedChanged(object sender, System.EventArgs e)
    {
      if (_suppressEvents)
      {
        return;
      }

      _isDirty = true;
      EnableDisableSaveCancelButton(_isDirty);
    }

    /// <summary>
    /// Save and Cancel are always enabled or disabled together.
    /// </summary>
    private void EnableDisableSaveCancelButton(bool isDirty)
    {
      buttonSave.Enabled = isDirty;
      buttonCancel.Enabled = isDirty;
    }

    #endregion // Control Methods

    private TraceSettingsPresenter _presenter;
    private EventBoard _eventBoard;
    /// <summary>
    /// Set from TraceOnEventArgs posted on the event board.
    /// </summary>
    private bool _traceOn;
    private bool _isDirty;
    /// <summary>
    /// True from the start of InitClass until setup succeeds. While it is set, the setting change
    /// handlers return without marking the view dirty.
    /// </summary>
    private bool _suppressEvents;
    private TextWriterTraceListenerWithTime _tracelistener;
    /// <summary>
    /// The rolling file opened in SetupLogFile and written through _tracelistener.
    /// </summary>
    private FileStreamWithBackup _fs;
    private QuasaLin _quasaLin;
    private string _appType = string.Empty;
  }
}
