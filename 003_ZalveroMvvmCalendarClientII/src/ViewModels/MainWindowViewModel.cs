/*
 * Holds the main window's state: a collection of workspace view models that starts with one
 * closeable calendar view, a menu tree bound to commands, and the handlers for those commands.
 * OnWorkspacesChanged subscribes every workspace added to Workspaces to its CloseWorkSpace event,
 * and OnCloseWorkSpace then disposes that workspace and removes it. The command handlers show
 * dialogs through the resolved services, open a calendar workspace only when none is open, or
 * broadcast a named message through Mediator for other view models to act on. Filter and entry
 * lists set here are passed on to the single AboutViewModel that the About dialog shows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using Zalvero.DataModel.Calendar;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Core;
using QuaveVik.Zalvero.InstallationConfig;
using Zalvero.Mvvm.Calendar.ClientII.HelperClasses;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
  public class MainWindowViewModel : ViewModelBase
  {
    /// <summary>
    /// Built from App.CommandLineArgs when the instance is created, before the constructor body
    /// runs; only ExecuteShowHelpCommand reads it.
    /// </summary>
    private CommandLine cmdLine = new CommandLine(App.CommandLineArgs);

    #region Constructors

    public MainWindowViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
    {
      this.UserCredentialModel = userCredentialModel;

      // Created before any property setter runs, because the FiltersList and EntriesList setters
      // pass their values to this instance.
      aboutViewModel = new AboutViewModel(UserCredentialModel, fmsExePath);

      Workspaces = new ObservableCollection<ViewModelBase>();
      // The handler is attached before the first calendar view is added, so that view also gets
      // its CloseWorkSpace subscription; adding it before this line would leave it unable to close
      // itself.
      Workspaces.CollectionChanged += new NotifyCollectionChangedEventHandler(OnWorkspacesChanged);

      CalendarViewModel calendarVm = new CalendarViewModel(this.UserCredentialModel);
      calendarVm.IsCloseable = true;
      Workspaces.Add(calendarVm);

      // Any exception while resolving either service is logged and rethrown as an
      // ApplicationException, so the view model is never built without both services.
      try
      {
        messageBoxService = this.Resolve<IMessageBoxService>();
        uiVisualizerService = this.Resolve<IUIVisualizerService>();
      }
      catch
      {
        this.Logger.Log(LogType.Error, "Error resolving services");
        throw new ApplicationException("Error resolving services");
      }

      // Every command's CanExecute returns true, so the bound menu items are always enabled; each
      // Execute method sets CommandSucceeded itself.
      exitApplicationCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteExitApplicationCommand()
      };

      showCalendarCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowCalendarCommand()
      };

      showAboutPopupCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowAboutPopupCommand()
      };

      showFiltersPopupCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowFiltersPopupCommand()
      };

      refreshEntriesCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteRefreshEntriesCommand()
      };

      showDailyEntryPopupCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowDailyEntryPopupCommand()
      };

      showSystemIsBusyPopupCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowSystemIsBusyPopupCommand()
      };

      showHelpCommand = new SimpleCommand
      {
        CanExecuteDelegate = x => true,
        ExecuteDelegate = x => this.ExecuteShowHelpCommand()
      };

    }
    #endregion //Constructors

    #region Public Properties

    public ObservableCollection<ViewModelBase> Workspaces
    {
      get { return workspaces; }
      // Because workspaces is non-null after the first assignment, any later assignment is
      // silently ignored, which keeps the constructor's CollectionChanged subscription on the only
      // collection.
      set
      {
        // This property is set only once, in the constructor.
        if(workspaces == null)
        {
          workspaces = value;
          this.NotifyPropertyChanged(workspacesChangeArgs);
        }
      }
    }

    /// <summary>
    /// Created once per type and reused for every notification, instead of building new event args
    /// on each change.
    /// </summary>
    static PropertyChangedEventArgs workspacesChangeArgs =
      ObservableHelper.CreateArgs<MainWindowViewModel>(x => x.Workspaces);

    public List<WPFMenuItem> MenuOptions
    {
      // A new menu tree is built on every read, and no change notification is raised for this
      // property, so the menus are fixed once a binding has read them.
      get { return this.CreateMenus(); }
    }

    public UserCredentialModel UserCredentialModel
    {
      get { return this.userCredentialModel; }
      set
      {
        this.userCredentialModel = value;
        this.NotifyPropertyChanged(userCredentialModelChangedArgs);
      }
    }

    static PropertyChangedEventArgs userCredentialModelChangedArgs =
      ObservableHelper.CreateArgs<MainWindowViewModel>(x => x.UserCredentialModel);

    public List<string> FiltersList
    {
      get { return this.filtersList; }
      set
      {
        this.filtersList = value;

        //Pass the list of available filters on to the AboutViewModel instance.
        aboutViewModel.FiltersList = this.filtersList;

        this.NotifyPropertyChanged(filtersListChangedArgs);
      }
    }

    static PropertyChangedEventArgs filtersListChangedArgs =
                      ObservableHelper.CreateArgs<MainWindowViewModel>(x => x.FiltersList);

    public List<CalendarEntryModel> EntriesList
    {
      get { return this.entriesList;}
      set
      {
        this.entriesList = value;

        // Passes the list on to the About dialog's view model, as FiltersList does.
        aboutViewModel.EntriesList = this.entriesList;

        this.NotifyPropertyChanged(entriesListChangedArgs);
      }
    }

    static PropertyChangedEventArgs entriesListChangedArgs =
      ObservableHelper.CreateArgs<MainWindowViewModel>(x => x.EntriesList);

    public SimpleCommand ExitApplicationCommand
    {
      get { return exitApplicationCommand; }
    }

    public SimpleCommand ShowCalendarCommand
    {
      get { return showCalendarCommand; }
    }

    public SimpleCommand ShowFiltersPopupCommand
    {
      get { return showFiltersPopupCommand; }
    }

    public SimpleCommand ShowAboutPopupCommand
    {
      get { return showAboutPopupCommand; }
    }

    public SimpleCommand RefreshEntriesCommand
    {
      get { return refreshEntriesCommand; }
    }

    public SimpleCommand ShowDailyEntryPopupCommand
    {
      get { return this.showDailyEntryPopupCommand; }
    }

    public SimpleCommand ShowSystemIsBusyPopupCommand
    {
      get { return this.showSystemIsBusyPopupCommand; }
    }

    public SimpleCommand ShowHelpCommand
    {
      get { return this.showHelpCommand; }
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// Compares exact runtime types, so a subclass of T does not block a new item; for example,
    /// with one CalendarViewModel open, IsNewWorkSpaceItemAllowed&lt;CalendarViewModel&gt;()
    /// returns false.
    /// </summary>
    private bool IsNewWorkSpaceItemAllowed<T>()
    {
      foreach(ViewModelBase workspace in this.workspaces)
        if(workspace.GetType().Equals(typeof(T)))
          return false;
      return true;
    }

    //Note: When a a view is closed, if this is required, call CloseWorkSpace.
    //Raising the event causes this method to be called which in turns calls
    //the workspace Dispose method and removes it from the Workspaces collection.
    //Calling Dispose here is redundant.
    private void OnWorkspacesChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Only added items are handled here; removals and resets do nothing in this method.
      if(e.NewItems != null && e.NewItems.Count != 0)
      {
        // The second lambda passed to MakeWeak removes the handler from this workspace's
        // CloseWorkSpace event.
        foreach(ViewModelBase workspace in e.NewItems)
          workspace.CloseWorkSpace +=
            EventHandlerUtils.MakeWeak<EventArgs>(
              this.OnCloseWorkSpace,
              eh => workspace.CloseWorkSpace -= eh);
      }
    }

    private void OnCloseWorkSpace(object sender, EventArgs e)
    {
      // The sender must be the ViewModelBase that raised CloseWorkSpace; the workspace is disposed
      // before it is taken out of the collection.
      ViewModelBase workspace = sender as ViewModelBase;
      workspace.Dispose();
      this.Workspaces.Remove(workspace);
    }

    private void SetActiveWorkspace(ViewModelBase workspace)
    {
      // The default view is shared by every binding to Workspaces, so moving its current item
      // selects the workspace in any control bound to that collection and synchronized with its
      // current item.
      ICollectionView collectionView = CollectionViewSource.GetDefaultView(Workspaces);
      if(collectionView != null)
        collectionView.MoveCurrentTo(workspace);
    }

    /// <summary>
    /// Builds four top-level menus, File, View, Options and Help, each with one or two child items
    /// that each carry an icon path and one of this class's commands.
    /// </summary>
    private List<WPFMenuItem> CreateMenus()
    {
      List<WPFMenuItem> wpfMenuItemList = new List<WPFMenuItem>();

      WPFMenuItem wpfMenuItem = new WPFMenuItem("File");
      WPFMenuItem subMenuItem = new WPFMenuItem("Exit");
      subMenuItem.IconUrl = @"..\Images\Exit.png";
      subMenuItem.Command = this.ExitApplicationCommand;
      wpfMenuItem.Children.Add(subMenuItem);
      wpfMenuItemList.Add(wpfMenuItem);

      wpfMenuItem = new WPFMenuItem("View");
      subMenuItem = new WPFMenuItem("Calendar");
      subMenuItem.IconUrl = @"..\Images\Calendar1.png";
      subMenuItem.Command = this.ShowCalendarCommand;
      wpfMenuItem.Children.Add(subMenuItem);
      wpfMenuItemList.Add(wpfMenuItem);

      wpfMenuItem = new WPFMenuItem("Options");
      subMenuItem = new WPFMenuItem("Filters");
      subMenuItem.IconUrl = @"..\Images\Magglass - 2.png";
      subMenuItem.Command = this.ShowFiltersPopupCommand;
      wpfMenuItem.Children.Add(subMenuItem);

      subMenuItem = new WPFMenuItem("Refresh Calendar");
      subMenuItem.IconUrl = @"..\Images\Calendar1.png";
      subMenuItem.Command = this.RefreshEntriesCommand;
      wpfMenuItem.Children.Add(subMenuItem);

      wpfMenuItemList.Add(wpfMenuItem);

      wpfMenuItem = new WPFMenuItem("Help");
      subMenuItem = new WPFMenuItem("F2 Help");
      subMenuItem.IconUrl = @"..\Images\book02.ico";
      subMenuItem.Command = this.ShowHelpCommand;
      wpfMenuItem.Children.Add(subMenuItem);

      subMenuItem = new WPFMenuItem("About");
      subMenuItem.IconUrl = @"..\Images\book02.ico";
      subMenuItem.Command = this.ShowAboutPopupCommand;
      wpfMenuItem.Children.Add(subMenuItem);
      wpfMenuItemList.Add(wpfMenuItem);
  
      return wpfMenuItemList;
    }

    private UserCredential UserCredentialModelToUserCredential
                                              (UserCredentialModel userCredentialModel)
    {
      // Each field is copied from the DataValue of its wrapper, so a null wrapper property throws
      // a NullReferenceException.
      return new UserCredential()
      {
        UserId = userCredentialModel.UserID.DataValue,
        UserAgency = userCredentialModel.UserAgency.DataValue,
        UserState = userCredentialModel.UserState.DataValue,
        UserFDID = userCredentialModel.UserFDID.DataValue,
        UserJurisdiction = userCredentialModel.UserJurisdiction.DataValue,
        InstallConfig = userCredentialModel.InstallConfig.DataValue
      };
    }

    private CalendarEntry CalendarEntryModelToCalendarEntry(CalendarEntryModel calendarEntryModel)
    {
      // The nested initializers for EntryDefinition and LocationDefinition set properties on
      // objects that CalendarEntry already holds; they do not assign new objects, so those objects
      // must exist after construction.
      return new CalendarEntry()
      {
        ItemID = calendarEntryModel.ItemID.DataValue,
        Description = calendarEntryModel.Description.DataValue,
        StartDate = calendarEntryModel.StartDate.DataValue,
        EndDate = calendarEntryModel.EndDate.DataValue,
        Jurisdiction = calendarEntryModel.Jurisdiction.DataValue,
        EntryDefinition =
        {
          EntrySystem = calendarEntryModel.EntrySystem.DataValue,
          EntryGroup = calendarEntryModel.EntryGroup.DataValue,
          EntrySubType = calendarEntryModel.EntrySubType.DataValue,
          EntryType = calendarEntryModel.EntryType.DataValue,
          EntryStatus = calendarEntryModel.EntryStatus.DataValue, 
          EntryStatusDescription = calendarEntryModel.EntryStatusDescription.DataValue
        },
        LocationDefinition =
        {
          District = calendarEntryModel.DistrictCollection.DataValue,
          Zone = calendarEntryModel.ZoneCollection.DataValue,
          ServiceArea = calendarEntryModel.ServiceAreaCollection.DataValue,
          Station = calendarEntryModel.StationCollection.DataValue
        },
        PersonnelDefinition = calendarEntryModel.PersonnelCollection.DataValue,
        UnitDefinition = calendarEntryModel.UnitCollection.DataValue
      };   
    }
    #endregion

    #region ExecuteCommand

    private void ExecuteExitApplicationCommand()
    {
      // Stays false if the user answers No, and becomes true only just before shutdown starts.
      ExitApplicationCommand.CommandSucceeded = false;

      CustomDialogResults result = messageBoxService.ShowYesNo("Would you like to exit the application",
                                                                    CustomDialogIcons.Warning);

      if(result == CustomDialogResults.Yes)
      {
        ExitApplicationCommand.CommandSucceeded = true;
        Application.Current.Shutdown();
      }
    }

    private void ExecuteShowCalendarCommand()
    {
      ShowCalendarCommand.CommandSucceeded = false;

      // A second calendar view is refused with a warning, and CommandSucceeded stays false.
      if(!IsNewWorkSpaceItemAllowed<CalendarViewModel>())
      {
        messageBoxService.ShowWarning("There is already a Calendar View open\r\n\r\nThis application only allows 1 active Calendar View\r\nto be opened at a time");
        return;
      }

      CalendarViewModel calendarVm =  new CalendarViewModel(this.UserCredentialModel);
      calendarVm.IsCloseable = true;
      Workspaces.Add(calendarVm);
      // Makes the new calendar view the current item so the window shows it at once.
      SetActiveWorkspace(calendarVm);

      ShowCalendarCommand.CommandSucceeded = true;
    }

    private void ExecuteShowAboutPopupCommand()
    {
      ShowAboutPopupCommand.CommandSucceeded = false;

      // The same aboutViewModel instance is shown every time; only a true dialog result runs the
      // inherited CloseActivePopUpCommand, while false or null skips it.
      bool? result = uiVisualizerService.ShowDialog("AboutPopupView", aboutViewModel);

      if(result != null && (bool)result)
        this.CloseActivePopUpCommand.Execute(null);

      // Set to true whatever the dialog returned.
      ShowAboutPopupCommand.CommandSucceeded = true;
    }

    private void ExecuteShowFiltersPopupCommand()
    {
      ShowFiltersPopupCommand.CommandSucceeded = false;

      // Broadcasts only a message string; whatever listens for this exact string does the work, so
      // renaming it on either side breaks the link.
      Mediator.NotifyColleagues("ShowFiltersPopupCommandMessage", true);

      ShowFiltersPopupCommand.CommandSucceeded = true;
    }

    private void ExecuteRefreshEntriesCommand()
    {
      RefreshEntriesCommand.CommandSucceeded = false;

      // Same pattern: the listener for this message reloads the entries, and success here means
      // only that the message was sent.
      Mediator.NotifyColleagues("RefreshEntriesCommandMessage", true);

      RefreshEntriesCommand.CommandSucceeded = true;
    }

    private void ExecuteShowDailyEntryPopupCommand()
    {
      ShowDailyEntryPopupCommand.CommandSucceeded = false;

      Mediator.NotifyColleagues("ShowDailyEntryPopupCommandMessage", true);

      ShowDailyEntryPopupCommand.CommandSucceeded = true;
    }

    private void ExecuteShowSystemIsBusyPopupCommand()
    {
      ShowSystemIsBusyPopupCommand.CommandSucceeded = false;

      Mediator.NotifyColleagues("ShowSystemIsBusyPopupCommandMessage", true);

      ShowSystemIsBusyPopupCommand.CommandSucceeded = true;
    }

    private void ExecuteShowHelpCommand()
    {
      ShowHelpCommand.CommandSucceeded = false;

      // Help opens only when command-line arguments exist and DiskDatDirectory is not empty;
      // otherwise nothing is shown, yet CommandSucceeded is still set to true.
      if( App.CommandLineArgs.Count > 0 && cmdLine != null && cmdLine.DiskDatDirectory != string.Empty)
      {
        F2HelpUtility helpUtility = new F2HelpUtility(cmdLine.DiskDatDirectory);
        helpUtility.HelpChapter = "";
        helpUtility.ShowHelp();
      }
      ShowHelpCommand.CommandSucceeded = true;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Null until the constructor assigns it, which the Workspaces setter's one-time guard relies
    /// on.
    /// </summary>
    private ObservableCollection<ViewModelBase> workspaces;
    private UserCredentialModel userCredentialModel = null;
    private List<string> filtersList = null;
    private List<CalendarEntryModel> entriesList = null;

    //Commands inside the command manager.
    private SimpleCommand exitApplicationCommand;
    private SimpleCommand showFiltersPopupCommand;
    private SimpleCommand showCalendarCommand;
    private SimpleCommand refreshEntriesCommand;
    private SimpleCommand showAboutPopupCommand;
    private SimpleCommand showDailyEntryPopupCommand;
    private SimpleCommand showSystemIsBusyPopupCommand;
    private SimpleCommand showHelpCommand;

    /// <summary>
    /// Both services are resolved once in the constructor and used by the command handlers.
    /// </summary>
    private IMessageBoxService messageBoxService;
    private IUIVisualizerService uiVisualizerService;

    /// <summary>
    /// One instance is shared by every About dialog shown, and it holds the last filter and entry
    /// lists set on this view model.
    /// </summary>
    private AboutViewModel aboutViewModel;

    #endregion
  }
}
