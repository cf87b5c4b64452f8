/*
 * Drives a send-page screen: it builds contact groups from application-wide data, keeps a
 * recipient list sorted by ID, tracks the message text and its remaining length, and sends one
 * message through a business object whose status events mark the page delivered. Two nested
 * commands turn text and selection changes from the view into events that this class handles,
 * storing the selection that the add and remove commands use. The constructor loads contacts and
 * may send at once for automatic test pages. After the first send, the send command instead asks
 * the main window's view model for a new page copied from this one.
 */
#region Namespaces

using Zalvero.Business.Message;
using Zalvero.DataModel.Message;
using Zalvero.DataModel.Message.Enums;
using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Paging.ClientII.HelperClasses;
using Zalvero.Mvvm.Paging.ClientII.MyEventArgs;
using Zalvero.Mvvm.Paging.ClientII.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Input;
using QuaveVik.Zalvero.Common;

#endregion

namespace Zalvero.Mvvm.Paging.ClientII.ViewModels
{
  public class SendPageViewModel : ViewModelBase, IDataErrorInfo
  {
    #region Private fields

    /// <summary>
    /// Comes from the constructor and is only handed on to the message business object.
    /// </summary>
    private QuaveVik.Zalvero.Common.QuasaLin myIEnvironment = null;
    /// <summary>
    /// Records send attempts, recipients and load failures at every level.
    /// </summary>
    private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
    /// <summary>
    /// The single message this view model sends. PageStatus exposes its Status collection, which
    /// receives every status update. Its Contacts collection gets the recipients when the message
    /// is sent.
    /// </summary>
    private Zalvero.DataModel.Message.Message pagingMessage = new Zalvero.DataModel.Message.Message();
    private SelectedItemChangedCommand mySelectedItemChangedCommand = new SelectedItemChangedCommand();
    private MessageChangedCommand myMessageChangedCommand = new MessageChangedCommand();
    /// <summary>
    /// Kept so that a later "new page like this" request can overwrite and reuse these parameters.
    /// </summary>
    private NewPageParameters myNewPageParameters = null;
    /// <summary>
    /// Zero until the first send. After that, the send command opens a new page instead of sending
    /// again.
    /// </summary>
    private int countPageSent = 0;
    /// <summary>
    /// Taken from the page parameters and used only to compute the remaining-characters text.
    /// </summary>
    private int maximumMessageLength = 0;

    private bool _disposed;

    private IMessageBoxService messageBoxService = null;

    private MessageBusiness myMessageBusiness;
    /// <summary>
    /// Set by OnMySelectedItemChanged. The add command reads the contact or the group, and the
    /// remove command reads the recipient.
    /// </summary>
    private PagingContact currentlySelectedContact;
    private PagingContact currentlySelectedRecipient;
    private PagingContactGroup currentlySelectedContactGroup;

    private SimpleCommand addRecipientCommand;
    private SimpleCommand removeRecipientCommand;
    private SimpleCommand sendPageCommand;

    #endregion Private fields

    #region static Property Definitions

    /// <summary>
    /// Change args for the caption, built once from a property expression and reused on every
    /// change.
    /// </summary>
    private static PropertyChangedEventArgs sendPageButtonCaptionChangeArgs =
      ObservableHelper.CreateArgs<SendPageViewModel>(x => x.SendPageButtonCaption);
    #endregion
    private string sendPageButtonCaption;
    public string SendPageButtonCaption
    {
      get
      {
        return sendPageButtonCaption;
      }
      set
      {
        // Unlike the other properties, this notifies even when the caption is unchanged.
        sendPageButtonCaption = value;
        NotifyPropertyChanged(sendPageButtonCaptionChangeArgs);
      }
    }
    private string currentPageText;
    public string CurrentPageText
    {
      get
      {
        return currentPageText;
      }
      set
      {
        // Notifies only when the text actually differs.
        if (currentPageText != value)
        {
          currentPageText = value;
          NotifyPropertyChanged("CurrentPageText");
        }
      }
    }

    private bool pageSent = false;
    /// <summary>
    /// Set true by the status handler once every recipient has a Delivered status; nothing in this
    /// class sets it back.
    /// </summary>
    public bool PageSent
    {
      get
      {
        return pageSent;
      }
      set
      {
        if (pageSent != value)
        {
          pageSent = value;
          NotifyPropertyChanged("PageSent");
        }
      }
    }
    /// <summary>
    /// Initial text, replaced once the constructor reaches UpdateMessageLength.
    /// </summary>
    private string numberOfCharatersInMessage = "Length: 0 characters, 128 remaining";
    public string NumberOfCharatersInMessage
    {
      get
      {
        return numberOfCharatersInMessage;
      }
      set
      {
        if (numberOfCharatersInMessage != value)
        {
          numberOfCharatersInMessage = value;
          NotifyPropertyChanged("NumberOfCharatersInMessage");
        }
      }
    }

    /// <summary>
    /// Reassigned during construction rather than filled in place, and ContactGroups raises no
    /// change notification.
    /// </summary>
    private List<PagingContactGroup> contactGroups;

    public List<PagingContactGroup> ContactGroups
    {
      get
      {
        return contactGroups;
      }
    }

    /// <summary>
    /// Kept sorted by contact ID, with no duplicate IDs, by AddToPagingRecipients. Items are
    /// removed only by the remove command.
    /// </summary>
    private ObservableCollection<PagingContact> pagingRecipients;
    public ObservableCollection<PagingContact> PagingRecipients
    {
      get
      {
        return pagingRecipients;
      }
    }
    /// <summary>
    /// Live view of the message's status collection, which the status handler appends to.
    /// </summary>
    public ObservableCollection<MessageStatus> PageStatus
    {
      get
      {
        return pagingMessage.Status;
      }
    }

    public SendPageViewModel(DataModel.Message.NewPageParameters newPageParameters, QuasaLin quasaLin)
    {
      WriteItSpecial("Constructor", "Starting");

      myIEnvironment = quasaLin;

      // Business-layer parameters: the application's current user and an empty group ID.
      ContactParameters p = new ContactParameters();
      p.User = App.myUserCredential;
      p.GroupID = string.Empty;

      myMessageBusiness = new MessageBusiness(myIEnvironment, p);

      myNewPageParameters = newPageParameters;
      SendPageButtonCaption = "Send Page";
      maximumMessageLength = newPageParameters.MaximumMessageLength;

      // A resolution failure is logged and rethrown as an ApplicationException, so construction
      // fails outright.
      try
      {
        // Get the service that we need from the ServiceLocator
        messageBoxService = Resolve<IMessageBoxService>();
      }
      catch
      {
        Logger.Log(LogType.Error, "Error resolving services");
        throw new ApplicationException("Error resolving services");
      }

      // These handlers are wired before any send can happen, including the automatic send at the
      // end of the constructor. That way selection, text and status events reach this view model.
      mySelectedItemChangedCommand.MySelectedItemChanged += new SelectedItemChangedEventHandler(OnMySelectedItemChanged);
      myMessageChangedCommand.MyTextChanged += new TextChangedEventHandler(OnMyTextChanged);
      myMessageBusiness.PagingStatusChanged += new MessageBusiness.PagingStatusChangedEventHandler(myMessageBusiness_OnPagingStatusChanged);

      // Create our commands.
      addRecipientCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => ExecuteAddRecipientCommand()
      };

      removeRecipientCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => ExecuteRemoveRecipientCommand()
      };

      sendPageCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => ExecuteSendPageCommand()
      };

      // Set the display name of this view model
      DisplayName = Properties.Strings.SendPageViewModel_DisplayName;

      contactGroups = new List<PagingContactGroup>();
      pagingRecipients = new ObservableCollection<PagingContact>();

      // Configure the recipients on the SendPageView
      try
      {
        WriteItSpecial(" ", " ");
        WriteItSpecial("Constructor", "loading contacts and groups...(loading logic begins)");

        // This placeholder list is discarded as soon as the wait below returns.
        contactGroups.Add(new PagingContactGroup("Please wait while contacts are loaded...", new List<PagingContact>()));

        // Called before App.dataContacts and App.dataGroups are read by the loops below.
        MainWindow.localViewModel.WaitForLoadContactsAndGroups();

        contactGroups = new List<PagingContactGroup>();

        WriteItSpecial("Constructor", "loading listviews...starting");

        // The first group, "All Contacts", holds every contact from App.dataContacts, built from
        // ID and display name only.
        List<PagingContact> pagingContactsGroupList = new List<PagingContact>();

        foreach (ContactForPages contact in App.dataContacts)
        {
          pagingContactsGroupList.Add(
            new PagingContact(
              contact.ID,
              contact.DisplayName));
        }

        contactGroups.Add(new PagingContactGroup("All Contacts", pagingContactsGroupList));

        // Each application group is copied contact by contact into new PagingContact objects. The
        // copies keep the ID, formatted name and Active flag, so the add command's Active checks
        // use the group's flags.
        foreach (PagingContactGroup pagingContactGroup in App.dataGroups)
        {
          pagingContactsGroupList = new List<PagingContact>();
          foreach (PagingContact pagingContact in pagingContactGroup.Contacts)
          {
            pagingContactsGroupList.Add(
              new PagingContact(
                pagingContact.ID,
                pagingContact.FormattedDisplayName,
                pagingContact.Active));
          }

          contactGroups.Add(new PagingContactGroup(pagingContactGroup.ContactGroupName, pagingContactsGroupList));
        }
        WriteItSpecial("Constructor", "loading listviews...completed");
      }
      catch (Exception ex)
      {
        // On any load failure, the error is traced and shown, and the constructor returns early.
        // Message text, length display, initial recipients and automatic sending are then all
        // skipped.
        string thisMessage = "Failed to access contacts in Paging. See error Log for details.";
        string thisSummary =
            "Error accessing contacts in dataContacts : "
            + ex.Source.ToString() + "Error : " + this.GetExceptionMessage(ex)
            + " Error Details : " + this.GetExceptionSummary(ex);

        TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", ex.Message);

        messageBoxService.ShowError(thisMessage);

        return;
      }

      WriteItSpecial("Constructor", "loading recipients...starting");

      // The text is set before UpdateMessageLength so that the length line reflects the supplied
      // message. For example, 100 characters against a maximum of 160 shows 60 remaining.
      CurrentPageText = newPageParameters.MessageText;
      UpdateMessageLength();

      // Initial recipients go through AddToPagingRecipients, so they end up sorted by ID with
      // duplicates dropped.
      foreach (ContactForPages contact in newPageParameters.Recipients)
      {
        AddToPagingRecipients(new PagingContact(contact.ID, contact.DisplayName));
      }

      // Preselects the first recipient so the remove command has a target before the user picks
      // one.
      if (pagingRecipients.Count > 0)
        currentlySelectedRecipient = pagingRecipients[0];

      // Replaces the resource-based display name set earlier.
      this.DisplayName = newPageParameters.DisplayName;

      WriteItSpecial("Constructor", "loading recipients...completed (loading logic done)");
      WriteItSpecial(" ", " ");

      // A normal test page always qualifies for automatic sending; a situational test page
      // qualifies only when IsSituationAutomatic is set. Either way, there must be at least one
      // recipient and non-empty text.
      if (
        ((newPageParameters.AutomaticPageType == PagingAutoPageTestType.TestSituational) && newPageParameters.IsSituationAutomatic)
        ||
        (newPageParameters.AutomaticPageType == PagingAutoPageTestType.TestNormal))
      {
        if (newPageParameters.Recipients.Count > 0)
        {
          if (newPageParameters.MessageText.Length > 0)
          {
            // At this point countPageSent is still zero, so this goes through the real send branch
            // and relabels the button.
            ExecuteSendPageCommand();
          }
        }
      }

      WriteItSpecial("Constructor", "Completed");
    }

    #region Public Properties

    public ICommand AddRecipient
    {
      get { return addRecipientCommand; }
    }
    public ICommand RemoveRecipient
    {
      get { return removeRecipientCommand; }
    }
    public ICommand SendPage
    {
      get { return sendPageCommand; }
    }

    #endregion
    #region Command Definitions

    /// <summary>
    /// Carries out our Add command.
    /// </summary>
    private void ExecuteAddRecipientCommand()
    {
      // A selected active contact takes precedence; otherwise the selected group's active contacts
      // are added. Tree selections set the contact and the group fields together with at most one
      // non-null. So an inactive selected contact adds nothing.
      if (currentlySelectedContact != null && currentlySelectedContact.Active)
      {
        AddToPagingRecipients(currentlySelectedContact);
      }
      else if (currentlySelectedContactGroup != null)
      {
        foreach (PagingContact contact in currentlySelectedContactGroup.Contacts)
        {
          if (contact.Active)
          {
            AddToPagingRecipients(contact);
          }
        }
      }
    }

    /// <summary>
    /// Carries out our Remove command.
    /// </summary>
    private void ExecuteRemoveRecipientCommand()
    {
      // Contains guards against a null or already removed recipient. The selection is not cleared
      // afterwards, so pressing remove again does nothing.
      if (pagingRecipients.Contains(currentlySelectedRecipient))
      {
        pagingRecipients.Remove(currentlySelectedRecipient);
      }
    }
    /// <summary>
    /// Carries out our Send command.
    /// </summary>
    private void ExecuteSendPageCommand()
    {
      // If a page was already sent, then open a new page like this one
      if (countPageSent > 0)
      {
        // Unknown matches neither of the automatic test types that the constructor checks.
        myNewPageParameters.AutomaticPageType = PagingAutoPageTestType.Unknown;

        myNewPageParameters.MessageText = currentPageText;

        // A display name that starts with a weekday and ends in " AM" or " PM" is renamed to the
        // current weekday and short time. For example, "Monday 9:00 AM" resent on a Tuesday
        // afternoon becomes something like "Tuesday 3:15 PM".
        bool isTestMessage = false;
        if (myNewPageParameters.DisplayName.StartsWith("Monday")) { isTestMessage = true; }
        if (myNewPageParameters.DisplayName.StartsWith("Tuesday")) { isTestMessage = true; }
        if (myNewPageParameters.DisplayName.StartsWith("Wednesday")) { isTestMessage = true; }
        if (myNewPageParameters.DisplayName.StartsWith("Thursday")) { isTestMessage = true; }
        if (myNewPageParameters.DisplayName.StartsWith("Friday")) { isTestMessage = true; }
        if (myNewPageParameters.DisplayName.StartsWith("Saturday")) { isTestMessage = true; }

        if (myNewPageParameters.DisplayName.StartsWith("Sunday")) { isTestMessage = true; }

        if (isTestMessage)
        {
          if (myNewPageParameters.DisplayName.EndsWith(" AM") || myNewPageParameters.DisplayName.EndsWith(" PM"))
          {
            myNewPageParameters.DisplayName = string.Format("{0} {1}", DateTime.Now.DayOfWeek, DateTime.Now.ToShortTimeString());
          }
        }

        // Recipients are rebuilt from the current, possibly edited, list rather than the original
        // parameters.
        myNewPageParameters.Recipients.Clear();
        foreach (PagingContact pk in pagingRecipients)
        {
          ContactForPages ContactForPageToSend = new ContactForPages();
          ContactForPageToSend.ID = pk.ID;
          ContactForPageToSend.DisplayName = pk.DisplayName;

          myNewPageParameters.Recipients.Add(ContactForPageToSend);
        }

        // The updated parameters go to the main window's view model; this view model's own message
        // is not sent again.
        MainWindow.localViewModel.SendPageFromConsole(myNewPageParameters);
      }
      else // else send a paging message
      {
        // The first send marks this view model as sent and relabels the button, so any later press
        // takes the branch above.
        if (countPageSent == 0)
        {
          countPageSent++;
          SendPageButtonCaption = "New Page Like This";
        }

        pagingMessage.User = App.myUserCredential; 
        pagingMessage.CreateTime = DateTime.Now;

        pagingMessage.Type = MessageType.Unknown;
        // The subject comes from the user-scoped SmtpSubject setting.
        pagingMessage.Subject = Properties.Settings.Default.SmtpSubject;
        pagingMessage.Text = CurrentPageText;

        // Only IDs are copied, in the recipient list's sorted ID order.
        foreach (PagingContact pk in pagingRecipients)
        {
          MessageContact chosenContact = new MessageContact();
                    chosenContact.ID = pk.ID;

          pagingMessage.Contacts.Add(chosenContact);
        }

        try
        {
          // The page type, originator, page ID and each parameter recipient are traced before
          // sending.
          TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}",
            "myMessageBusiness.SendMessage(pagingMessage)", "", "Page type", myNewPageParameters.AutomaticPageType.ToString(),
            "Originator", myNewPageParameters.Originator, "PageID", myNewPageParameters.PageID);
          foreach (ContactForPages recipient in myNewPageParameters.Recipients)
          {
            TS.TraceEvent(TraceEventType.Information, 2, "{0}:{1}  {2}:{3}", "myMessageBusiness.SendMessage(pagingMessage)", "", "Recipient", recipient.DisplayName);
          }

          // Status updates raised for this message through PagingStatusChanged are handled by
          // myMessageBusiness_OnPagingStatusChanged.
          myMessageBusiness.SendMessage(pagingMessage);
        }
        catch (Exception ex)
        {
          TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} {6}:{7}",
            "myMessageBusiness.SendMessage(pagingMessage)", "", "Page type", myNewPageParameters.AutomaticPageType.ToString(),
            "Originator", myNewPageParameters.Originator, "PageID", myNewPageParameters.PageID);
          foreach (ContactForPages recipient in myNewPageParameters.Recipients)
          {
            TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "myMessageBusiness.SendMessage(pagingMessage)", "", "Recipient", recipient.DisplayName);
          }

          string thisErrorMessage = "Call SendMessage : " + "Source : " + ex.Source.ToString() + "Error : " + ex.Message.ToString();
          Logger.Log(LogType.Error, thisErrorMessage);

          // Every failure is traced and logged. A message box appears only while
          // App.visibleErrorCount is zero, and showing one increments the count, so later failures
          // stay silent.
          if (App.visibleErrorCount == 0)
          {
            App.visibleErrorCount++;

            messageBoxService.ShowError(thisErrorMessage);
          }
        }
      }
    }

    public ICommand MessageChanged
    {
      get { return myMessageChangedCommand; }
    }

    public ICommand SelectedItemChanged
    {
      get { return mySelectedItemChangedCommand; }
    }
    /// <summary>
    /// Command bound to text edits. Execute takes an EventParameters whose Sender is a TextBox and
    /// raises MyTextChanged with the box's current text.
    /// </summary>
    internal class MessageChangedCommand : ICommand
    {
      public event TextChangedEventHandler MyTextChanged;

      /// <summary>
      /// Raises MyTextChanged only when it has subscribers; the view model subscribes in its
      /// constructor.
      /// </summary>
      protected void OnMySelectedItemChanged(object sender, string e)
      {
        if (MyTextChanged != null)
        {
          TextChangedEventArgs args = new TextChangedEventArgs();

          // Set the Text to the text that is now in the UI
          args.Message = e;

          // Let everyone know that the text changed.
          MyTextChanged(sender, args);
        }
      }
      #region Public Events

      // We will use this event to notify the UI that CanExecute has changed.
      public event EventHandler CanExecuteChanged
      {
        // Forwards to WPF's CommandManager.RequerySuggested, so bound controls requery whenever
        // the framework suggests it.
        add { CommandManager.RequerySuggested += value; }
        remove { CommandManager.RequerySuggested -= value; }
      }

      #endregion
      #region Command Methods

      /// <summary>
      /// Carries out our command.
      /// </summary>
      /// <param name="parameter"></param>
      public void Execute(object parameter)
      {
        // A parameter that is not an EventParameters makes the cast throw. Senders other than a
        // TextBox are ignored.
        if (parameter != null)
        {
          // Get our arguments from the input paramater.
          var eventParameters = (EventParameters)parameter;

          if (eventParameters.Sender is System.Windows.Controls.TextBox)
          {
            OnMySelectedItemChanged(eventParameters.Sender, ((System.Windows.Controls.TextBox)eventParameters.Sender).Text);
          }
        }
      }

      public bool CanExecute(object parameter)
      {
        return true;
      }

      #endregion
    }
    /// <summary>
    /// Turns selection changes into SelectedItemChangedEventArgs tagged with the source collection.
    /// A TreeView supplies contacts and groups, and a ListBox supplies recipients.
    /// </summary>
    public class SelectedItemChangedCommand : ICommand
    {
      public event SelectedItemChangedEventHandler MySelectedItemChanged;

      protected void OnMySelectedItemChanged(object sender, object e)
      {
        if (MySelectedItemChanged != null)
        {
          SelectedItemChangedEventArgs args = new SelectedItemChangedEventArgs();

          // From the tree, a contact or a group is stored and the other stays null. Any other
          // item, including null, leaves both null, which clears the view model's contact and
          // group selection.
          if (sender is System.Windows.Controls.TreeView)
          {
            if (e is PagingContact)
              args.Contact = (PagingContact)e;
            else if (e is PagingContactGroup)
              args.ContactGroup = (PagingContactGroup)e;

            args.ItemType = SelectedItemType.ContactCollection;
            MySelectedItemChanged(sender, args);
          }
          else if (sender is System.Windows.Controls.ListBox)
          {
            // Execute passes only PagingContact items from a ListBox, so this cast holds.
            args.Contact = (PagingContact)e;
            args.ItemType = SelectedItemType.RecipientCollection;
            MySelectedItemChanged(sender, args);
          }
        }
      }
      #region Public Events

      // We will use this event to notify the UI that CanExecute has changed.
      public event EventHandler CanExecuteChanged
      {
        add { CommandManager.RequerySuggested += value; }
        remove { CommandManager.RequerySuggested -= value; }
      }

      #endregion
      #region Command Methods

      /// <summary>
      /// Carries out our command.
      /// </summary>
      /// <param name="parameter"></param>
      public void Execute(object parameter)
      {
        // Null parameters are ignored. A TreeView passes its SelectedItem as is, even null. A
        // ListBox passes its item only when it is a PagingContact, so deselecting in the list
        // keeps the previous recipient selected.
        if (parameter != null)
        {
          // Get our arguments from the input paramater.
          var eventParameters = (EventParameters)parameter;

          if (eventParameters.Sender is System.Windows.Controls.TreeView)
          {
            OnMySelectedItemChanged(eventParameters.Sender, ((System.Windows.Controls.TreeView)eventParameters.Sender).SelectedItem);
          }
          if (eventParameters.Sender is System.Windows.Controls.ListBox)
          {
            if (((System.Windows.Controls.ListBox)eventParameters.Sender).SelectedItem is PagingContact)
            {
              OnMySelectedItemChanged(eventParameters.Sender, (PagingContact)((System.Windows.Controls.ListBox)eventParameters.Sender).SelectedItem);
            }
          }
        }
      }

      public bool CanExecute(object parameter)
      {
        return true;
      }

      #endregion
    }

    #endregion

    #region MessageBusiness Event Definitions

    protected void OnMySelectedItemChanged(object sender, MyEventArgs.SelectedItemChangedEventArgs e)
    {
      // Tree selections overwrite the contact and group fields together, and list selections
      // overwrite only the recipient. Unknown items change nothing.
      switch (e.ItemType)
      {
        case SelectedItemType.ContactCollection:
          currentlySelectedContact = e.Contact;
          currentlySelectedContactGroup = e.ContactGroup;
          break;
        case SelectedItemType.RecipientCollection:
          currentlySelectedRecipient = e.Contact;
          break;
        default:
          break;
      }
    }
    protected void OnMyTextChanged(object sender, MyEventArgs.TextChangedEventArgs e)
    {
      // Get the message from the text box.
      CurrentPageText = e.Message;

      // Every text edit recomputes the length line.
      UpdateMessageLength();
    }
    /// <summary>
    /// Remaining is the maximum minus the current length and is not clamped. For example, 1030
    /// characters against 1024 shows -6 remaining.
    /// </summary>
    private void UpdateMessageLength()
    {
      // Update the message length.
      NumberOfCharatersInMessage = String.Format(
       "Message size: {0} characters, {1} remaining"
       , CurrentPageText.Length
       , maximumMessageLength - CurrentPageText.Length
       );
    }
    #endregion

    #region Common Methods

    void myMessageBusiness_OnPagingStatusChanged(object sender, PagingStatusEventArgs e)
    {
      // Every update is appended first, so PageStatus keeps the full history.
      pagingMessage.Status.Add(e.PagingMessageStatus);

      int pageStatusCounter = 0;

      // The delivery check runs only when there are statuses, at least one recipient, no more
      // recipients than statuses, and the page is not yet marked sent.
      if (PageStatus.Count > 0 && pagingRecipients.Count > 0 && pagingRecipients.Count <= PageStatus.Count && !PageSent)
      {
        // Counts Delivered statuses whose ContactID matches a recipient. For example, with
        // recipients 3 and 7 and Delivered statuses for both, the count reaches 2 on the second
        // match and PageSent becomes true.
        foreach (PagingContact pc in pagingRecipients)
        {
          foreach (MessageStatus ms in PageStatus)
          {
            if (ms.ContactID == pc.ID)
            {
              if (ms.Status == MessageStatusType.Delivered)
                pageStatusCounter++;

              if (pagingRecipients.Count == pageStatusCounter)
              {
                PageSent = true;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// <para>
    /// Method to handle addition of a PagingContact to PagingRecipients list;
    /// PagingRecipients list is built in order by ID, so that when the page is sent,
    /// devices with smaller associated ID's will be notified before those with larger ID's.
    /// </para>
    /// <para>
    /// All new contacts are inserted in their order by ID (if not already in the PagingRecipients list);
    /// if the PagingContact already exists in the PagingRecipients list it is not added again.
    /// </para>
    /// </summary>
    /// <param name="thisContact"></param>
    private void AddToPagingRecipients(PagingContact thisContact)
    {
      // Walks the sorted list to the first ID not smaller than the new one. An equal ID means the
      // contact is already present and nothing is added; a larger ID means insert before it; if no
      // such ID exists, append. For example, IDs 2, 5, 9 plus 6 inserts at index 2, giving 2, 5,
      // 6, 9.
      int compareValue;
      for (int index = 0; index < pagingRecipients.Count; index++)
      {
        compareValue = pagingRecipients[index].ID.CompareTo(thisContact.ID);
        if (compareValue == 0)
          return;
        else if (compareValue > 0)
        {
          pagingRecipients.Insert(index, thisContact);
          return;
        }
      }

      pagingRecipients.Add(thisContact);
      return;
    }

    #endregion

    #region IDataErrorInfo Implementation

    /// <summary>
    /// Reports no validation error for the object or for any property.
    /// </summary>
    public string Error
    {
      get { return null; }
    }

    public string this[string columnName]
    {
      get { return null; }
    }

    #endregion

    #region Local Methods

    /// <summary>
    /// Returns the exception's message, or an empty string for a null exception or an empty
    /// message.
    /// </summary>
    private string GetExceptionMessage(Exception ex)
    {
      string thisExceptionMessage = string.Empty;

      if (ex != null)
      {
        if (!String.IsNullOrEmpty(ex.Message))
          thisExceptionMessage = ex.Message;
      }

      return thisExceptionMessage;
    }

    /// <summary>
    /// Collects the full text of each nested inner exception, outermost first, one per line. The
    /// top exception itself is left out, so one with no inner exception gives an empty string.
    /// </summary>
    private string GetExceptionSummary(Exception ex)
    {
      StringBuilder thisExceptionSummary = new StringBuilder();

      while (ex.InnerException != null)
      {
        thisExceptionSummary.AppendLine(ex.InnerException.ToString());

        ex = ex.InnerException;
      }

      return thisExceptionSummary.ToString();
    }

    /// <summary>
    /// Prefixes trace output with this class's name and hands it to App.WriteItSpecial.
    /// </summary>
    private void WriteItSpecial(string thisMethod, string thisText)
    {
      string ClassName = " :: (SendPageViewModel) - ";
      App.WriteItSpecial(ClassName, thisMethod, thisText);
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Explicit disposal releases the business object and keeps the finalizer from running again.
    /// </summary>
    public override void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected internal void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          // Get rid of managed resources.
        }

        // The business object is disposed on both paths, including from the finalizer. The
        // _disposed flag makes any repeat call do nothing.
        if (myMessageBusiness != null)
        {
          myMessageBusiness.Dispose();
          myMessageBusiness = null;
        }
      }
      this._disposed = true;
    }//eof Dispose(bool disposing)

    /// <summary>
    /// Runs the same cleanup, with disposing false, when Dispose was never called.
    /// </summary>
    ~SendPageViewModel()
    {
      Dispose(false);
    }
    #endregion
  }
}
