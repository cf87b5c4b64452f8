/*
 * Shows another message server's identity, interface and message status, plus one row per
 * cross-agency connection, as a WinForms user control that serves as the view for
 * OtherServersConnectionPresenter. The constructor builds the controls, subscribes to the event
 * board, then creates the presenter (with its model and service) and afterwards a
 * CrossAgencyConnectionManager that is handed that presenter. Values pushed through the properties
 * are marshalled onto the UI thread, MessageToAdd inserts or updates a list row keyed by its first
 * element, and delete events from the board remove rows. DoStartup and DoShutdown forward to the
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
   public partial class OtherServersConnectionView : UserControl, IOtherServersConnectionView, IEventBoardSubscriber
   {
      #region Instance Members
      private OtherServersConnectionPresenter _presenter;
      private EventBoard _eventBoard;
      private Utils _utils;
      /// <summary>
      /// Holds the last value delivered by a TraceOnEventArgs posting.
      /// </summary>
      private bool _traceOn;
      private bool _isDirty;
      /// <summary>
      /// Used with Control.Invoke, which needs a delegate plus an object array to call a method
      /// with arguments on the UI thread.
      /// </summary>
      private delegate void AddListViewTransactionDelegate(String[] message);
      private delegate void RemoveListViewTransactionDelegate(String keyValue);


      public ZalveroSwitchManager _zalveroSwitchManager;
      public CrossAgencyConnectionManager _crossAgencyConnectionManager;

      private string[] messageToAdd;
      private List<string> msgServerID = new List<string>();

      #endregion

      /// <summary>
      /// _utils must be assigned before InitializeView, because the service and manager built there
      /// receive it. InitializeView's result is discarded, so a failed setup shows up only as a
      /// trace event and as DoStartup returning false.
      /// </summary>
      public OtherServersConnectionView(Utils utils, EventBoard eventBoard)
      {
         InitializeComponent();
         _eventBoard = eventBoard;
         _eventBoard.AddSubscriber(this);
         _utils = utils;

         InitializeView();
      }

      #region Events Subscribed

      /// <summary>
      /// Dispatches on the runtime type of the event args; any other type posted to the board is
      /// ignored.
      /// </summary>
      public void EventBoard_EventPosted(object sender, EventArgs e)
      {
         if (e is TraceOnEventArgs)
         {
            OnTraceOn(sender, (TraceOnEventArgs)e);
            return;
         }

         if (e is DeleteXAMessageListEventArgs)
         {
            OnDeleteMessageList(sender, (DeleteXAMessageListEventArgs)e);
         }
      }

      protected void OnTraceOn(object sender, TraceOnEventArgs e)
      {
         _traceOn = e.TraceOn;
      }

      protected void OnDeleteMessageList(object sender, DeleteXAMessageListEventArgs e)
      {
         RemoveListViewTransaction(e.KeyValue);
      }

      #endregion

      #region Initialize
      private bool InitializeView()
      {
         if (!SetupOtherServersConnectionPresenter())
            return false;

         // The manager is given _presenter, so it is created only after the presenter setup has
         // succeeded.
         if (!SetupCrossAgencyConnectionManager())
            return false;

         return true;
      }

      private bool SetupOtherServersConnectionPresenter()
      {
         Boolean success = true;
         try
         {
            _presenter = new OtherServersConnectionPresenter(this, new OtherServersConnectionModel(),
               new OtherServersConnectionService(_utils, _eventBoard), _utils, _eventBoard);
            _presenter.Initialize();
         }
         catch (Exception ex)
         {
            if (_eventBoard != null)
            {
               // Errors are reported as trace events on the board rather than rethrown, so the
               // constructor still completes.
               _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionView", "SetupSwitchConnectionPresenter - Exception", ex.ToString(), TraceLevel.Error));
            }
            success = false;
         }
         return success;
      }

      private bool SetupCrossAgencyConnectionManager()
      {
         Boolean success = true;
         try
         {
            _crossAgencyConnectionManager = new CrossAgencyConnectionManager(_utils, _presenter, _eventBoard);
         }
         catch (Exception ex)
         {
            if (_eventBoard != null)
            {
               _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionView", "SetUpCrossAgencyConnectionManager - Exception", ex.ToString(), TraceLevel.Error));
            }
            success = false;
         }
         return success;
      }

      #endregion

      /// <summary>
      /// BeginInvoke queues the action and returns at once, so a property set from a worker thread
      /// may return before the control shows the new value.
      /// </summary>
      private void ExecuteSecure(Action a)
      {
         if (InvokeRequired)
         {
            // NOTE: Threading issue? There is no need to EndInvoke, if you do you should do so inside an Action
            BeginInvoke(a);
         }
         else
         {
            a();
         }
      }

      #region Data Transfer

      /// <summary>
      /// The getter returns a fresh copy of the combo items, so changing the returned list does not
      /// alter the combo box.
      /// </summary>
      public List<String> MsgServerID
      {
         get
         {
            List<String> msgServerID = new List<string>();
            foreach (string item in comboBoxMsgServerID.Items)
            {
               msgServerID.Add(item);
            }
            return msgServerID;
         }
         set
         {
            foreach (string item in value)
            {
               // Each value is appended and then made the current text, so after the loop the last
               // value in the list is the one displayed.
               ExecuteSecure(() => { comboBoxMsgServerID.Items.Add(item); comboBoxMsgServerID.Text = item; });
            }
         }
      }

      public String MsgServerIDSelected
      {
         get 
         {
            return comboBoxMsgServerID.Text;
         }
         set
         {
            ExecuteSecure(() => comboBoxMsgServerID.Text = value);
         }
      }

      public String MsgServerIP
      {
         get { return textBoxMsgServerIPAddress.Text; }
         set
         {
            ExecuteSecure(() => textBoxMsgServerIPAddress.Text = value);
         }
      }

      public int MsgServerPort
      {
         // The box starts empty, and Convert.ToInt32 throws FormatException on an empty string, so
         // reading this before a value has been set fails.
         get { return Convert.ToInt32(textBoxMsgServerPort.Text); }
         set
         {
            ExecuteSecure(() => textBoxMsgServerPort.Text = Convert.ToString(value));
         }
      }


      public String InterfaceStatus
      {
         get
         {
            return textBoxInterfaceStatus.Text;
         }
         set
         {
            ExecuteSecure(() => textBoxInterfaceStatus.Text = value);
         }
      }

      public String MessageStatus
      {
         get
         {
            return textBoxMsgStatus.Text;
         }
         set
         {
            ExecuteSecure(() => textBoxMsgStatus.Text = value);
         }
      }

      public int MessagesProcessed
      {
         get { return Convert.ToInt32(textBoxMsgProcessed.Text); }
         set
         {
            ExecuteSecure(() => textBoxMsgProcessed.Text = Convert.ToString(value));
         }
      }

      /// <summary>
      /// The array is stored in the field before the call, and the row-building code reads from
      /// that field.
      /// </summary>
      public String[] MessageToAdd
      {
         get { return messageToAdd; }
         set 
         { 
            messageToAdd = value;
            try
            {
               // Exceptions from the direct UI-thread path reach the catch below and are posted as
               // trace events.
               AddListViewTransaction(messageToAdd);
            }
            catch (Exception ex)
            {
               _eventBoard.PostEvent(this, new TraceWriteEventArgs("OtherServersConnectionView", "MessageToAdd - Exception", ex.ToString(), TraceLevel.Error));
            }
         }
      }

      // Add or Update ListView
      private void AddListViewTransaction(String[] transaction)
      {
         // This marshals with a synchronous Invoke, unlike ExecuteSecure; an exception raised
         // through Invoke is caught and discarded here, so it never reaches the setter's trace
         // post.
         if (listViewInfo.InvokeRequired)
         {
            try
            {
               Object[] args = { transaction };
               AddListViewTransactionDelegate delega = DoAddListViewTransaction;
               listViewInfo.Invoke(delega, args);
            }
            catch
            {
            }
         }
         else
         {
            DoAddListViewTransaction(transaction);
         }
      }

      /// <summary>
      /// Reads the array from the messageToAdd field, which the MessageToAdd setter assigns first.
      /// </summary>
      private void DoAddListViewTransaction(String[] transaction)
      {
         // Element 0 is the lookup key and element 1 is the first column. The key indexer does a
         // case-insensitive match against each item's Name, where the key is stored.
         ListViewItem item = listViewInfo.Items[messageToAdd[0]];
         // New key example: {"K1","Up","TCP","A"} gives a row named K1 with text "Up" and
         // sub-items "TCP" and "A".
         if (item == null)
         {
            ListViewItem row = new ListViewItem();
            row.Name = messageToAdd[0];
            row.Text = messageToAdd[1];
            
            // Elements from index 2 onward fill the remaining columns in order; an array with only
            // two elements gives a row with text but no further cells.
            for (int i=2; i < messageToAdd.Count(); i++)
            {
               row.SubItems.Add(messageToAdd[i]);
            }

            listViewInfo.BeginUpdate();
            listViewInfo.Items.Add(row);
            listViewInfo.EndUpdate();
         }
         else
         {            
            listViewInfo.BeginUpdate();
            // SubItems[0] is the row's own text, hence i - 1: updating K1 with
            // {"K1","Down","TCP","B"} writes "Down" to the text, "TCP" to column 2 and "B" to
            // column 3.
            for (int i = 1; i < messageToAdd.Count(); i++)
            {
               item.SubItems[i - 1].Text = messageToAdd[i];
            }            
            listViewInfo.EndUpdate();
         }
      }

      // Remove ListView      
      private void RemoveListViewTransaction(String keyValue)
      {
         // Same marshalling pattern as the add path: a synchronous Invoke from other threads, with
         // any exception discarded.
         if (listViewInfo.InvokeRequired)
         {
            try
            {
               Object[] args = { keyValue };
               RemoveListViewTransactionDelegate delega = DoRemoveListViewTransaction;
               listViewInfo.Invoke(delega, args);
            }
            catch
            {
            }
         }
         else
         {
            DoRemoveListViewTransaction(keyValue);
         }
      }

      private void DoRemoveListViewTransaction(String keyValue)
      {
         // This uses the same key lookup as the add path. The row whose Name matches keyValue is
         // removed, and no match does nothing.
         ListViewItem item = listViewInfo.Items[keyValue];

         if (item != null)
         {
            listViewInfo.Items[item.Index].Remove();            
         }
      }


      #endregion

      #region IView Members

      public bool IsDirty
      {
         get { return _isDirty; }
      } 
      #endregion

      /// <summary>
      /// Returns false when no manager exists, which happens whenever either setup step in
      /// InitializeView failed; otherwise it returns the manager's own result.
      /// </summary>
      public bool DoStartup()
      {
         bool success = true;

         if (_crossAgencyConnectionManager != null)
         {
            success = _crossAgencyConnectionManager.DoStartUp();
         }
         else
         {
            success = false;
         }

         return success;
      }

      /// <summary>
      /// Mirrors DoStartup: returns false without a manager, otherwise whatever the manager's
      /// shutdown reports.
      /// </summary>
      public bool DoShutdown()
      {
         bool success = true;

         if (_crossAgencyConnectionManager != null)
         {
            success = _crossAgencyConnectionManager.DoShutDown();
         }
         else
         {
            success = false;
         }

         return success;
      }

      /// <summary>
      /// Removes every row; a later MessageToAdd with a key that was cleared finds no match and
      /// adds it as a new row.
      /// </summary>
      private void buttonClearInfo_Click(object sender, System.EventArgs e)
      {
         listViewInfo.Items.Clear();
      }
   }
}
