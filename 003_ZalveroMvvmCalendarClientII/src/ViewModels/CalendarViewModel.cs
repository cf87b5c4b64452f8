using System;
using System.Collections.Generic;
using System.Linq;



using System.ComponentModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


using Microsoft.Windows.Controls;
using System.Xml.Linq;
using System.Diagnostics;
using System.Collections.ObjectModel;

using System.IO;


using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Calendar.ClientII.HelperClasses;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
using Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs;
using Zalvero.Mvvm.Calendar.ClientII.CommandLineHelpers;

using QuaveVik.Zalvero.InstallationConfig;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;

// Define any Change Arg definitions below

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
    /// <summary>
    /// Every public property setter raises a change notification, and several also push the new
    /// value into a child view model (typesFlyoutViewModel, filtersViewModel, dailyEntryViewModel),
    /// so those children must exist before such setters run.
    /// </summary>
    public class CalendarViewModel : ViewModelBase
    {
        #region View properties

        /// <summary>
        /// Each static PropertyChangedEventArgs is built once from a lambda naming its property and
        /// reused on every notification. Each name must match the property it is passed for in
        /// NotifyPropertyChanged; isEndabledChangeArgs belongs to IsEnabled.
        /// </summary>
        private static PropertyChangedEventArgs currentlyLoadingEventTypeChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.CurrentlyLoadingEventType);

        private static PropertyChangedEventArgs entryTypesCaptionChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntryTypesCaption);

        private static PropertyChangedEventArgs currentlySelectedEntryTypeToGetChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.CurrentlySelectedEntryTypeToGet);

        private static PropertyChangedEventArgs entryTypesChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntryTypes);

        private static PropertyChangedEventArgs entryTypeEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntryTypeEnabled);

        private static PropertyChangedEventArgs entryTypeSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntryTypeSelectedItem);
      
        private static PropertyChangedEventArgs selectedEntryTypesFilterListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.SelectedEntryTypesFilterList);

        private static PropertyChangedEventArgs filtersViewModelChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.FiltersViewModel);

        private static PropertyChangedEventArgs typesFlyoutViewModelChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.TypesFlyoutViewModel);

        private static PropertyChangedEventArgs selectedItemsChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.SelectedItems);

        private static PropertyChangedEventArgs isSelectedChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.IsSelected);

        private static PropertyChangedEventArgs jurisdictionEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.JurisdictionEnabled);

        private static PropertyChangedEventArgs jurisdictionFiltersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.JurisdictionFiltersList);

        private static PropertyChangedEventArgs districtEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.DistrictEnabled);

        private static PropertyChangedEventArgs districtFiltersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.DistrictFiltersList);

        private static PropertyChangedEventArgs stationEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.StationEnabled);

        private static PropertyChangedEventArgs stationFiltersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.StationFiltersList);

        private static PropertyChangedEventArgs unitEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.UnitEnabled);

        private static PropertyChangedEventArgs unitFiltersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.UnitFiltersList);

        private static PropertyChangedEventArgs personnelEnabledChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.PersonnelEnabled);

        private static PropertyChangedEventArgs personnelFiltersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.PersonnelFiltersList);

        private static PropertyChangedEventArgs startDateChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.StartDate);

        private static PropertyChangedEventArgs endDateChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EndDate);

        private static PropertyChangedEventArgs displayDateChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.DisplayDate);

        private static PropertyChangedEventArgs selectedDateChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.SelectedDate);

        private static PropertyChangedEventArgs isVisibleChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.IsVisible);

        private static PropertyChangedEventArgs isEndabledChangeArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.IsEnabled);

        private static PropertyChangedEventArgs entrySystemListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntrySystemList);

        private static PropertyChangedEventArgs userCredentialModelChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.UserCredentialModel);

        private static PropertyChangedEventArgs currentlySelectedAppointmentChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.CurrentlySelectedAppointment);

        private static PropertyChangedEventArgs filtersListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.FiltersList);

        private static PropertyChangedEventArgs entriesListChangedArgs =
            ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntriesList);
   
        #endregion

        #region View fields

        /// <summary>
        /// Built during field initialisation from App.CommandLineArgs, before the constructor body
        /// runs. Its FirePath is handed to the proxy and every child view model, and the daily
        /// entry popup uses it to look up chain paths.
        /// </summary>
        QuaveVik.Zalvero.InstallationConfig.CommandLine cmdLine = new CommandLine(App.CommandLineArgs);

        /// <summary>
        /// Holds the definition after GetAllValidSystems has stripped disabled groups, subgroups
        /// and filters; LoadEntriesList reads it to find status descriptions.
        /// </summary>
        private XDocument xDoc = null; // used to store calendar definition for later referal
        private string currentlyLoadingEventType = string.Empty;
        private string entryTypesCaption = string.Empty;

        /// <summary>
        /// Holds a group or subgroup name when a flyout click starts the type filter lookup;
        /// GetTypeFilters then replaces it with the matching TypeFilter's Type attribute, which is
        /// what GetCalendarList receives.
        /// </summary>
        private string currentlySelectedEntryTypeToGet = string.Empty;
        private Dictionary<string, string> entryTypes = null;

        private bool entryTypeEnabled = false;
        private string entryTypeSelectedItem = string.Empty;

        /// <summary>
        /// Entry types picked in the flyout; LoadEntriesList applies them only while
        /// EntryTypeEnabled is true and the list is non-empty.
        /// </summary>
        private List<string> selectedEntryTypesFilterList = new List<string>();

        /// <summary>
        /// Keys are the Name of each selected EntryGroup or EntrySubGroup and values are the
        /// objects themselves; UpdateFiltersList turns this into FiltersList.
        /// </summary>
        private Dictionary<string, object> selectedItems = new Dictionary<string, object>();

        private bool isSelected = false;
        private bool isEnabled = true;

        /// <summary>
        /// Default values make the first StartDate assignment in the constructor count as a change,
        /// so EndDate gets set there too.
        /// </summary>
        private DateTime startDate = default(DateTime);
        private DateTime endDate = default(DateTime);
        private string displayDate = string.Empty;

        private DateTime selectedDate = default(DateTime);


        private ObservableCollection<EntrySystem> entrySystemList = null;

        private CalendarEntryModel currentlySelectedAppointment = null;

        /// <summary>
        /// Names of the entry subgroups (or of groups that have no subgroups) whose entries are
        /// shown; LoadEntriesList drops every entry whose EntrySubType is not in it.
        /// </summary>
        private List<string> filtersList = null;
        private List<CalendarEntryModel> entriesList = null;

        private bool isVisible = true;

        /// <summary>
        /// Each Enabled flag and its list start off and null, so none of the location or personnel
        /// filters apply until ExecuteApplyFiltersCommand copies them from filtersViewModel.
        /// </summary>
        private bool jurisdictionEnabled = false;
        private List<string> jurisdictionFiltersList = null;

        private bool districtEnabled = false;
        private List<string> districtFiltersList = null;

        private bool stationEnabled = false;
        private List<string> stationFiltersList = null;

        private bool unitEnabled = false;
        private List<string> unitFiltersList = null;

        private bool personnelEnabled = false;
        private List<string> personnelFiltersList = null;
        #endregion

        #region View models

        private UserCredentialModel userCredentialModel = null;
        CalendarProxy calendarProxy = null;

        /// <summary>
        /// Unfiltered entries for the current month. The monthly worker replaces it with a new
        /// empty list before each fetch and the proxy's entries-available event fills it; filter
        /// changes re-run LoadEntriesList on this cache without a new fetch.
        /// </summary>
        List<CalendarEntryModel> localEntriesList = null; // used to store entries returned from driver

        #endregion

        #region Useful Fields
        /// <summary>
        /// Keyboard.IsKeyDown reports the key state at the moment the property is read, so the
        /// selection handlers see the Ctrl state as it is when they run.
        /// </summary>
        bool leftCtrlPressed
        {
            get { return Keyboard.IsKeyDown(Key.LeftCtrl); }
        }

        bool rightCtrlPressed
        {
            get { return Keyboard.IsKeyDown(Key.RightCtrl); }
        }
        #endregion

        #region Proxy handlers for calendar events
        ///
        /// <summary>
        /// Event handler for calendar entries being available.
        /// </summary>
        /// 
        protected void calendarProxy_ClientJournalEntriesAvailable(object sender, ClientJournalEntriesEventArgs e)
        {
            // map calendar entry into CalenderEntryModel list and add to local list of calendar entries
            List<CalendarEntryModel> tmpListOfUIEntries = new List<CalendarEntryModel>();

            // Each driver entry is converted into a CalendarEntryModel. The whole batch is
            // appended at once, and an empty batch leaves the list untouched.
            e.clientCalendarEntryList.ForEach(ent => { tmpListOfUIEntries.Add(CalendarEntryModel.CalendarEntryToCalendarEntryModel(ent)); });

            if (tmpListOfUIEntries.Count > 0)
            {
                // localEntriesList must be non-null here; the monthly worker creates it before
                // GetCalendarEntry starts raising this event.
                localEntriesList.AddRange(tmpListOfUIEntries);
            }
        }

        /// <summary>
        /// Shows which entry type the proxy is loading; the same text appears in the monthly
        /// worker's error message.
        /// </summary>
        protected void calendarProxy_ClientJournalEntriesLoading(object sender, ClientJournalEntriesLoadingEventArgs e)
        {
            CurrentlyLoadingEventType = e.entryType;
        }

        protected void calendarProxy_ClientLoadingCalendarDef(object sender, ClientLoadingCalendarDefEventArgs e)
        {
            CurrentlyLoadingEventType = e.calendarDef;
        }

        #endregion

        #region Commands
        private SimpleCommand applyFiltersCommand = null;
        private SimpleCommand applyExtendedFiltersCommand = null;

        private SimpleCommand clearFiltersCommand = null;
        private SimpleCommand clearExtendedFiltersCommand = null;

        private SimpleCommand refreshEntriesCommand = null;

        private SimpleCommand showDailyEntryPopupCommand = null;
        private SimpleCommand showFiltersPopupCommand = null;
        private SimpleCommand showPrintPopupCommand = null;
        private SimpleCommand showSystemIsBusyPopupCommand = null;

        private SimpleCommand moveNextMonthCommand = null;
        private SimpleCommand movePreviousMonthCommand = null;

        private SelectedTreeViewItemChangedCommand selectedTreeViewItemChangedCommand = null;
        private SelectedAppointmentChangedCommand selectedAppointmentChangedCommand = null;
        private ShowTypesFlyoutCommand showTypesFlyoutCommand = null;
        private DisplayModeChangedCommand displayModeChangedCommand = null;

        #endregion

        #region Services

        IMessageBoxService messageBoxService { get; set; }
        IUIVisualizerService uiVisualizerService { get; set; }

        DailyEntryViewModel dailyEntryViewModel { get; set; }
        FiltersViewModel filtersViewModel { get; set; }
        TypesFlyoutViewModel typesFlyoutViewModel { get; set; }
        PrintViewModel printViewModel { get; set; }
        SystemIsBusyViewModel systemIsBusyViewModel { get; set; }
        #endregion


        public CalendarViewModel(UserCredentialModel userCredentialModel)
        {
            // The display mode command is wired before service resolution, so it exists even if
            // the constructor throws afterwards.
            this.displayModeChangedCommand = new CalendarViewModel.DisplayModeChangedCommand();
            this.displayModeChangedCommand.DisplayModeChanged += new CalnedarModeChangedEventHandler(OnDisplayModeChanged);

            try
            {
                // Resolution failure is logged and turned into an ApplicationException, so the
                // view model is never built without a message box service.
                messageBoxService = this.Resolve<IMessageBoxService>();
            }
            catch
            {
                Logger.Log(LogType.Error, "Error resolving services");
                throw new ApplicationException("Error resolving services");
            }


            this.UserCredentialModel = userCredentialModel;
            // The proxy needs the converted credential and the command line FirePath; its three
            // events are subscribed right away so no entry or loading notice raised by later
            // fetches is missed.
            this.calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(UserCredentialModel),cmdLine.FirePath);
            calendarProxy.ClientJournalEntriesAvailable += calendarProxy_ClientJournalEntriesAvailable;
            calendarProxy.ClientJournalEntriesLoading += calendarProxy_ClientJournalEntriesLoading;
            calendarProxy.ClientLoadingCalendarDef += calendarProxy_ClientLoadingCalendarDef;

            DisplayName = "Calendar";

            // This resolution has no guard of its own; a failure propagates out of the constructor
            // as thrown.
            uiVisualizerService = this.Resolve<IUIVisualizerService>();

            // The child view models must exist before StartDate, SelectedDate and the worker
            // callbacks run, because those setters write into dailyEntryViewModel and
            // typesFlyoutViewModel.
            dailyEntryViewModel = new DailyEntryViewModel(this.UserCredentialModel,cmdLine.FirePath);
            filtersViewModel = new FiltersViewModel(this.UserCredentialModel,cmdLine.FirePath);
            typesFlyoutViewModel = new TypesFlyoutViewModel(this.UserCredentialModel,cmdLine.FirePath);
            printViewModel = new PrintViewModel(this.UserCredentialModel,cmdLine.FirePath);
            systemIsBusyViewModel = new SystemIsBusyViewModel(this.UserCredentialModel,cmdLine.FirePath);

            // The first of the current month at midnight. The StartDate setter also sets EndDate
            // and calls LazyFetchGetMonthlyEntries, but the monthly worker is still null at this
            // point, so no fetch starts here.
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // One tick before the first of the next month, i.e. 23:59:59.9999999 on the month's
            // last day; this matches the value the StartDate setter already assigned.
            EndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddTicks(-1);

            SelectedDate = DateTime.Now;

            // All SimpleCommands can always execute; each one only forwards to its Execute method.
            applyFiltersCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteApplyFiltersCommand(); }
                };

            clearFiltersCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteClearFiltersCommand(); }
                };

            applyExtendedFiltersCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteApplyExtendedFiltersCommand(); }
                };

            clearExtendedFiltersCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteClearExtendedFiltersCommand(); }
                };

            refreshEntriesCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteRefreshEntriesCommand(); }
                };

            moveNextMonthCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteMoveNextMonthCommand(); }
                };

            movePreviousMonthCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteMovePreviousMonthCommand(); }
                };

            showDailyEntryPopupCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteShowDailyEntryPopupCommand(); }
                };

            // These custom commands raise .NET events instead of holding delegates; the view model
            // subscribes its handlers here so the bound view events reach
            // OnSelectedTreeViewItemChanged, OnSelectedAppointmentChanged and OnShowTypesFlyout.
            selectedTreeViewItemChangedCommand = new SelectedTreeViewItemChangedCommand();
            selectedTreeViewItemChangedCommand.SelectedTreeViewItemChanged += new SelectedTreeViewItemChangedEventHandler(OnSelectedTreeViewItemChanged);

            selectedAppointmentChangedCommand = new SelectedAppointmentChangedCommand();
            selectedAppointmentChangedCommand.SelectedAppointmentChanged += new SelectedAppointmentChangedEventHandler(OnSelectedAppointmentChanged);


            showFiltersPopupCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteShowFiltersPopupCommand(); }
                };

            showPrintPopupCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteShowPrintPopupCommand(); }
                };


            showSystemIsBusyPopupCommand =
                new SimpleCommand
                {
                    CanExecuteDelegate = x => true,
                    ExecuteDelegate = x => { ExecuteShowSystemIsBusyPopupCommand(); }
                };

            showTypesFlyoutCommand = new CalendarViewModel.ShowTypesFlyoutCommand();
            showTypesFlyoutCommand.ShowTypesFlyout += new MouseButtonEventHandler(OnShowTypesFlyout);

            // Background worker tasks
            SetUpCalendarDefinitionBackgroundWorker();
            // All four workers must be set up before anything can start a fetch, because each
            // LazyFetch method silently does nothing while its worker is null.
            SetupMonthlyEntriesBackgroundWorker();
            SetUpTypeFiltersBackgroundWorker();
            SetUpTypeFilterValuesBackgroundWorker();

            // Starts the load chain: definition, then GetAllValidSystems, then the FiltersList
            // setter, then the monthly fetch, then LoadEntriesList.
            LazyFetchCalendarDefinition();
        }

        #region ViewModel properties

        public string CurrentlyLoadingEventType
        {
            get
            {
                return currentlyLoadingEventType;
            }
            set
            {
                currentlyLoadingEventType = value;
                NotifyPropertyChanged(currentlyLoadingEventTypeChangeArgs);
            }
        }

        /// <summary>
        /// Caption shown for the entry types list
        /// </summary>
        public string EntryTypesCaption
        {
            get
            {
                return entryTypesCaption;
            }
            set
            {
                entryTypesCaption = value;
                // The caption is pushed to the flyout view model on every set, so the flyout shows
                // the Type attribute found by GetTypeFilters.
                this.typesFlyoutViewModel.EntryTypesCaption = entryTypesCaption;
                NotifyPropertyChanged(entryTypesCaptionChangeArgs);
            }
        }

        /// <summary>
        /// Type to Get from Event Driver
        /// </summary>
        public string CurrentlySelectedEntryTypeToGet
        {
            get
            {
                return currentlySelectedEntryTypeToGet;
            }
            set
            {
                currentlySelectedEntryTypeToGet = value;
                NotifyPropertyChanged(currentlySelectedEntryTypeToGetChangeArgs);
            }
        }


        /// <summary>
        /// The kinds of Entry Types..
        /// drives the content of the combo box
        /// </summary>
        public Dictionary<string, string> EntryTypes
        {
            get
            {
                return entryTypes;
            }
            set
            {
                // Assigned from the type filter values worker; the same dictionary instance is
                // shared with the flyout view model.
                entryTypes = value;
                this.typesFlyoutViewModel.EntryTypes = entryTypes;
                NotifyPropertyChanged(entryTypesChangeArgs);
            }
        }

        public bool EntryTypeEnabled
        {
            get
            {
                return entryTypeEnabled;
            }
            set
            {
                entryTypeEnabled = value;
                // Besides updating the flyout, this flag gates the extended entry-type filter in
                // LoadEntriesList. The monthly worker sets it to false when a fetch starts.
                this.typesFlyoutViewModel.EntryTypeEnabled = entryTypeEnabled;
                NotifyPropertyChanged(entryTypeEnabledChangedArgs);
            }
        }

        /// <summary>
        /// will drive the selection for the combobox
        /// </summary>
        public string EntryTypeSelectedItem
        {
            get
            {
                return entryTypeSelectedItem;
            }
            set
            {
                entryTypeSelectedItem = value;
                NotifyPropertyChanged(entryTypeSelectedItemChangedArgs);
            }
        }

        public List<string> SelectedEntryTypesFilterList
        {
            get
            {
                return selectedEntryTypesFilterList;
            }
            set
            {
                selectedEntryTypesFilterList = value;
                // Setting null (from ExecuteClearExtendedFiltersCommand) also pushes null to the
                // flyout; LoadEntriesList treats null as no extended filter.
                this.typesFlyoutViewModel.SelectedEntryTypesFilterList = selectedEntryTypesFilterList;
                NotifyPropertyChanged(selectedEntryTypesFilterListChangedArgs);
            }
        }

        public FiltersViewModel FiltersViewModel
        {
            get
            {
                return filtersViewModel;
            }
            set
            {
                filtersViewModel = value;
                NotifyPropertyChanged(filtersViewModelChangedArgs);
            }
        }

        public TypesFlyoutViewModel TypesFlyoutViewModel
        {
            get
            {
                return typesFlyoutViewModel;
            }
            set
            {
                typesFlyoutViewModel = value;
                NotifyPropertyChanged(typesFlyoutViewModelChangedArgs);
            }
        }

        /// <summary>
        /// Holds an indication of what items are selected in treeview
        /// at any given instance in time
        /// </summary>
        public Dictionary<string, object> SelectedItems
        {
            get
            {
                return selectedItems;
            }
            set
            {
                selectedItems = value;
                NotifyPropertyChanged(selectedItemsChangedArgs);
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                NotifyPropertyChanged(isSelectedChangedArgs);
            }
        }

        public bool JurisdictionEnabled
        {
            get
            {
                return jurisdictionEnabled;
            }
            set
            {
                jurisdictionEnabled = value;
                NotifyPropertyChanged(jurisdictionEnabledChangedArgs);
            }
        }

        public List<string> JurisdictionFiltersList
        {
            get
            {
                return jurisdictionFiltersList;
            }
            set
            {
                jurisdictionFiltersList = value;
                NotifyPropertyChanged(jurisdictionFiltersListChangedArgs);
            }
        }

        public bool DistrictEnabled
        {
            get
            {
                return districtEnabled;
            }
            set
            {
                districtEnabled = value;
                NotifyPropertyChanged(districtEnabledChangedArgs);
            }
        }

        public List<string> DistrictFiltersList
        {
            get
            {
                return districtFiltersList;
            }
            set
            {
                districtFiltersList = value;
                NotifyPropertyChanged(districtFiltersListChangedArgs);
            }
        }

        public bool StationEnabled
        {
            get
            {
                return stationEnabled;
            }
            set
            {
                stationEnabled = value;
                NotifyPropertyChanged(stationEnabledChangedArgs);
            }
        }

        public List<string> StationFiltersList
        {
            get
            {
                return stationFiltersList;
            }
            set
            {
                stationFiltersList = value;
                NotifyPropertyChanged(stationFiltersListChangedArgs);
            }
        }

        public bool UnitEnabled
        {
            get
            {
                return unitEnabled;
            }
            set
            {
                unitEnabled = value;
                NotifyPropertyChanged(unitEnabledChangedArgs);
            }
        }

        public List<string> UnitFiltersList
        {
            get
            {
                return unitFiltersList;
            }
            set
            {
                unitFiltersList = value;
                NotifyPropertyChanged(unitFiltersListChangedArgs);
            }
        }

        public bool PersonnelEnabled
        {
            get
            {
                return personnelEnabled;
            }
            set
            {
                personnelEnabled = value;
                NotifyPropertyChanged(personnelEnabledChangedArgs);
            }
        }

        public List<string> PersonnelFiltersList
        {
            get
            {
                return personnelFiltersList;
            }
            set
            {
                personnelFiltersList = value;
                NotifyPropertyChanged(personnelFiltersListChangedArgs);
            }
        }

        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                // Only the year and month of the assigned value are kept. For example, day 17 of
                // month 3 becomes day 1 of month 3 at midnight.
                DateTime tmp = new DateTime(value.Year, value.Month, 1);

                // Assigning another day in the same month does nothing, so no new fetch and no
                // notification happen; only a month change reloads entries.
                if (startDate != tmp)
                {
                    startDate = tmp;
                    // The month end is one tick before the next month's first day, so the range
                    // covers the whole month inclusive.
                    DateTime endDateTime = new DateTime(value.Year, value.Month, 1).AddMonths(1).AddTicks(-1);                    
                    EndDate = endDateTime;
                    // The fetch starts before the StartDate notification is raised; the worker's
                    // completion later clamps SelectedDate into this month.
                    LazyFetchGetMonthlyEntries();
                    NotifyPropertyChanged(startDateChangedArgs);
                }
            }
        }

        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
                NotifyPropertyChanged(endDateChangedArgs);
            }
        }

        public string DisplayDate
        {
            get
            {
                return displayDate;
            }
            set
            {
                displayDate = value;
                NotifyPropertyChanged(displayDateChangedArgs);
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return selectedDate;
            }
            set
            {
                selectedDate = value;
                // Every change is copied into dailyEntryViewModel, which must already exist when
                // this setter first runs.
                dailyEntryViewModel.SelectedDate = selectedDate;
                NotifyPropertyChanged(selectedDateChangedArgs);
            }
        }
          
        /// <summary>
        /// shows or hides busy indicator popup
        /// </summary>
        public bool IsVisible
        {
            get
            { 
                return isVisible; 
            }
            set 
            {
                // The monthly worker sets this true while fetching and false after, driving the
                // busy indicator.
                isVisible = value;
                NotifyPropertyChanged(isVisibleChangeArgs); 
            }
        }

        /// <summary>
        /// Enabale or disable rocker buttons and calendar in Month Mode
        /// </summary>
        public bool IsEnabled
        {
            get 
            { 
                return isEnabled;
            }
            set 
            { 
                isEnabled = value; 
                NotifyPropertyChanged(isEndabledChangeArgs); 
            }
        }

        public ObservableCollection<EntrySystem> EntrySystemList
        {
            get
            {
                return entrySystemList;
            }
            set
            {
                entrySystemList = value;
                NotifyPropertyChanged(entrySystemListChangedArgs);
            }
        }

        public UserCredentialModel UserCredentialModel
        {
            get 
            {
                return userCredentialModel;
            }
            set
            {
                userCredentialModel = value;
                NotifyPropertyChanged(userCredentialModelChangedArgs);
            }
        }

        public CalendarEntryModel CurrentlySelectedAppointment
        {
            get
            {
                return currentlySelectedAppointment;
            }
            set
            {
                currentlySelectedAppointment = value;
                // Kept in step with dailyEntryViewModel, from which the print popup and the chain
                // path lookup later read the appointment.
                dailyEntryViewModel.CurrentlySelectedAppointment = currentlySelectedAppointment;
                NotifyPropertyChanged(currentlySelectedAppointmentChangedArgs);
            }
        }

        /// <summary>
        /// Shows a list of all items Selected in the Entry Type treeview
        /// </summary>
        public List<string> FiltersList
        {
            get 
            {
                return filtersList;
            }
            set 
            {
                // Setting the filter list always starts a new monthly fetch, so each tree
                // selection change reloads entries from the proxy, not just re-filters the cache.
                filtersList = value;
                // filtersViewModel must exist before this setter runs.
                this.filtersViewModel.FiltersList = filtersList;
                LazyFetchGetMonthlyEntries();
                NotifyPropertyChanged(filtersListChangedArgs);
            }
        }


        public List<CalendarEntryModel> EntriesList
        {
            get 
            {
                return entriesList;
            }
            set 
            {
                entriesList = value;  
                NotifyPropertyChanged(entriesListChangedArgs);
            }
        }

        #endregion

        #region Commands and Events

        public SimpleCommand ApplyFiltersCommand
        {
            get
            {
                return applyFiltersCommand;
            }
        }

        public SimpleCommand ClearFiltersCommand
        {
            get
            {
                return clearFiltersCommand;
            }
        }

        public SimpleCommand ApplyExtendedFiltersCommand
        {
            get
            {
                return applyExtendedFiltersCommand;
            }
        }

        public SimpleCommand ClearExtendedFiltersCommand
        {
            get
            {
                return clearExtendedFiltersCommand;
            }
        }

        /// <summary>
        /// Reloads the calendar entries for the current month
        /// </summary>
        public SimpleCommand RefreshEntriesCommand
        {
            get
            {
                return refreshEntriesCommand;
            }
        }


        public SimpleCommand ShowSystemIsBusyPopupCommand
        {
            get
            {
                return showSystemIsBusyPopupCommand;
            }
        }


        public ICommand ShowTypesFlyout
        {
            get
            {
                return showTypesFlyoutCommand;
            }
        }

        public SimpleCommand ShowPrintPopupCommand
        {
            get
            {
                return showPrintPopupCommand;
            }
        }

        public SimpleCommand ShowFiltersPopupCommand
        {
            get
            {
                return showFiltersPopupCommand;
            }
        }

        public SimpleCommand MoveNextMonthCommand
        {
            get
            {
                return moveNextMonthCommand;
            }
        }

        public SimpleCommand MovePreviousMonthCommand
        {
            get
            {
                return movePreviousMonthCommand;
            }
        }


        public SimpleCommand ShowDailyEntryPopupCommand
        {
            get
            {
                return showDailyEntryPopupCommand;
            }
        }


        public ICommand SelectedTreeViewItemChanged
        {
            get
            {
                return selectedTreeViewItemChangedCommand;
            }
        }


        public ICommand SelectedAppointmentChanged
        {
            get
            {
                return selectedAppointmentChangedCommand;
            }
        }


        public ICommand DisplayModeChanged
        {
            get
            {
                return displayModeChangedCommand;
            }
        }

        #endregion


        #region Mappers

        DataModel.Calendar.UserCredential UserCredentialModelToUserCredential(UserCredentialModel userCredentialModel)
        {
            // Each credential field is read from its model property's DataValue.
            DataModel.Calendar.UserCredential userCredential =
                new DataModel.Calendar.UserCredential
                {
                    UserId = userCredentialModel.UserID.DataValue,
                    UserAgency = userCredentialModel.UserAgency.DataValue,
                    UserState = userCredentialModel.UserState.DataValue,
                    UserFDID = userCredentialModel.UserFDID.DataValue,
                    UserJurisdiction = userCredentialModel.UserJurisdiction.DataValue,
                    InstallConfig = userCredentialModel.InstallConfig.DataValue
                };

            return userCredential;
        }

        DataModel.Calendar.CalendarEntry CalendarEntryModelToCalendarEntry(CalendarEntryModel calendarEntryModel)
        {
            // EntryDefinition and LocationDefinition use nested object initializers without new,
            // which in C# sets properties on the objects the CalendarEntry constructor already
            // created; if either property is null the mapping throws NullReferenceException.
            DataModel.Calendar.CalendarEntry calendarEntry =
                new DataModel.Calendar.CalendarEntry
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

            return calendarEntry;
        }
        #endregion


        #region Background Workers


        #region Get Calendar Definition Background Worker Task

        /// <summary>
        /// Background task manager for getting the calendar definition,
        /// set up in the SetUpCalendarDefinitionBackgroundWorker Method
        /// </summary>
        BackgroundTaskManager<string> getCalendarDefinitionBgWorker = null;

        private void SetUpCalendarDefinitionBackgroundWorker()
        {
            // The first delegate produces the definition text and its return value is passed to
            // the second delegate.
            getCalendarDefinitionBgWorker =
                new BackgroundTaskManager<string>(
                    () =>
                    {
                        return calendarProxy.GetCalendarDefinition();
                    },
                    (result) =>
                    {
                        // An empty definition string skips GetAllValidSystems, so EntrySystemList,
                        // FiltersList and xDoc stay unset and no monthly fetch is started.
                        if (result != string.Empty)
                        {
                            GetAllValidSystems(XDocument.Parse(result));
                        }
                    }
                );
        }

        /// <summary>
        /// Runs the calendar definition background task, called from the constructor
        /// </summary>
        private void LazyFetchCalendarDefinition()
        {
            // The null check makes this a no-op if it were called before
            // SetUpCalendarDefinitionBackgroundWorker.
            if (getCalendarDefinitionBgWorker != null)
            {
                getCalendarDefinitionBgWorker.RunBackgroundTask();
            }
        }

        /// <summary>
        /// Create filters based on XDocument containing Calendar Definitions
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private XDocument GetAllValidSystems(XDocument doc)
        {
            // Loops enumerate this deep copy while removals are applied to doc, so removing
            // disabled nodes does not disturb the sequences being walked.
            XDocument newDoc = new XDocument(doc); // working copy of the definition

            ObservableCollection<EntrySystem> runtimeEntrySystemList = new ObservableCollection<EntrySystem>();
            List<string> runtimeFiltersList = new List<string>();

            // entry systems, taken only when the first entry system is enabled
            var systems = 
                from sysNodes in newDoc.Root.Elements("CalendarEntrySystem")
                where (((doc.Root.Element("CalendarEntrySystem").Attribute("Enabled").Value == "true")))
                select sysNodes;

            // The single EntrySystem is named after the first CalendarEntrySystem element, and the
            // where clause above also tests only that first system's Enabled attribute; the groups
            // of every system element are visited when it is "true", and none when it is not.
            EntrySystem entrySystem = new EntrySystem(newDoc.Root.Element("CalendarEntrySystem").Attribute("Name").Value);

            // Every group, subgroup, SystemFilter and TypeFilter visited must carry an Enabled
            // attribute; reading Value on a missing attribute throws NullReferenceException.
            foreach (XElement element in systems.Elements("CalendarEntryGroup"))
            {
                if (element.Attribute("Enabled").Value != "true")
                {
                    // A disabled group is removed from doc, matched by the parent system's Name
                    // and the group's ID; it adds nothing to the tree or the filter list.
                    doc.Root.Elements("CalendarEntrySystem")
                        .Where(s => (string)s.Attribute("Name") == (string)element.Parent.Attribute("Name"))
                        .Elements("CalendarEntryGroup")
                        .Where(x => (string)x.Attribute("ID") == (string)element.Attribute("ID"))
                        .Remove();
                }
                else
                {
                    // A group with no child elements at all is never added to the tree or to the
                    // filter list, even when it is enabled.
                    if (element.HasElements)
                    {
                        var subGroups =
                            from subNodes in element.Elements("CalendarEntrySubGroup")
                            select subNodes;

                        EntryGroup entryGroup = new EntryGroup(element.Attribute("ID").Value);

                        // Fill EntryGroup.EntrySubGroup here                       
                        foreach (XElement subElement in subGroups)
                        {
                            if (subElement.Attribute("Enabled").Value != "true")
                            {
                                doc.Root.Elements("CalendarEntrySystem")
                                    .Where(s => (string)s.Attribute("Name") == (string)element.Parent.Attribute("Name"))
                                    .Elements("CalendarEntryGroup")
                                    .Where(x => (string)x.Attribute("ID") == (string)element.Attribute("ID"))
                                    .Elements("CalendarEntrySubGroup")
                                    .Where(sg => (string)sg.Attribute("ID") == (string)subElement.Attribute("ID"))
                                    .Remove(); 
                            }
                            else
                            {
                                // Each enabled subgroup becomes a tree node and a default filter.
                                // For example, a group with enabled subgroups S1 and S2 and a
                                // disabled S3 yields filters S1 and S2, and S3 is removed from
                                // doc.
                                EntrySubGroup entrySubGroup = new EntrySubGroup(subElement.Attribute("ID").Value);
                                entryGroup.EntrySubGroups.Add(entrySubGroup);
                                runtimeFiltersList.Add(subElement.Attribute("ID").Value);
                            }
                        }

                        // No Entry sub groups, just add Grp
                        if (subGroups.Count() == 0)
                        {
                            runtimeFiltersList.Add(element.Attribute("ID").Value);
                        }

                        // Process any SystemFilters section                     
                        foreach (XElement sysfilter in element.Elements("SystemFilters").Elements("SystemFilter"))
                        {
                            // Disabled SystemFilters are only removed from doc; enabled ones leave
                            // no trace in the tree or the filter list.
                            if (sysfilter.Attribute("Enabled").Value != "true")
                            {
                                doc.Root.Elements("CalendarEntrySystem")
                                    .Where(s => (string)s.Attribute("Name") == (string)element.Parent.Attribute("Name"))
                                    .Elements("CalendarEntryGroup")
                                    .Where(x => (string)x.Attribute("ID") == (string)element.Attribute("ID"))
                                    .Elements("SystemFilters").Elements("SystemFilter")
                                    .Where(sf => (string)sf.Attribute("Name") == (string)sysfilter.Attribute("Name"))
                                    .Remove();
                            }
                        }

                        // Process TypeFilters section                              
                        foreach (XElement filter in element.Elements("TypeFilters").Elements("TypeFilter"))
                        {
                            if (filter.Attribute("Enabled").Value != "true")
                            {
                                doc.Root.Elements("CalendarEntrySystem")
                                    .Where(s => (string)s.Attribute("Name") == (string)element.Parent.Attribute("Name"))
                                    .Elements("CalendarEntryGroup")
                                    .Where(x => (string)x.Attribute("ID") == (string)element.Attribute("ID"))
                                    .Elements("TypeFilters").Elements("TypeFilter")
                                    .Where(f => (string)f.Attribute("ID") == (string)filter.Attribute("ID"))
                                    .Remove();
                            }
                        }

                        // The group is added even when all its subgroups were disabled, in which
                        // case it has an empty EntrySubGroups list.
                        entrySystem.EntryGroups.Add(entryGroup);
                    }
                }
            }

            runtimeEntrySystemList.Add(entrySystem);

            // EntrySystemList is set before FiltersList, whose setter starts the monthly fetch,
            // and LoadEntriesList walks EntrySystemList when entries arrive.
            EntrySystemList = new ObservableCollection<EntrySystem>(runtimeEntrySystemList);
            FiltersList = runtimeFiltersList;
            // The pruned original document, not the working copy, is kept for the status
            // description lookup.
            xDoc = doc;
            return doc;
        }

        #endregion

        #region Monthly Entry Background Worker Task
        /// <summary>
        /// Background task manager for getting the calendar entries of the month,
        /// set up in the SetupMonthlyEntriesBackgroundWorker Method
        /// </summary>
        BackgroundTaskManager<bool> getMonthlyEntriesBgWorker = null;

        private void SetupMonthlyEntriesBackgroundWorker()
        {
            getMonthlyEntriesBgWorker =
                new BackgroundTaskManager<bool>(
                        () =>
                        {
                            try
                            {
                                // Waits 250 ms before clearing the cache and flagging the screen
                                // busy.
                                System.Threading.Thread.Sleep(250);
                                // A fresh list replaces the cache, so entries raised by the proxy
                                // for this fetch are not mixed with the previous month's.
                                localEntriesList = new List<CalendarEntryModel>();                                 
                                IsVisible = true;
                                IsEnabled = false;
                                // Fetching turns the extended type filter off; after every reload
                                // it stays off until ExecuteApplyExtendedFiltersCommand or the
                                // type values worker sets it again.
                                EntryTypeEnabled = false;

                                // GetCalendarEntry receives the current month range and subgroup
                                // filters; the entries themselves arrive through
                                // ClientJournalEntriesAvailable, and only the bool comes back
                                // here.
                                return calendarProxy.GetCalendarEntry(StartDate, EndDate, FiltersList);

                            }
                            catch (Exception ex)
                            {
                                // On failure the error is logged and shown to the user, and false
                                // is passed to the completion delegate, which then filters
                                // whatever the cache holds.
                                Logger.Log(LogType.Error, "Call GetEntries : Source : " + ex.Source.ToString() + "Error : " + ex.Message.ToString());
                                messageBoxService.ShowError("Error " + CurrentlyLoadingEventType + " for " + StartDate.ToString() + " through " + EndDate.ToString());
                                return false;
                            }
                        },
                        (result) => 
                        {
                            // Both outcomes run the same steps: filter the cache, clear the busy
                            // state, re-enable the controls, and move SelectedDate into the shown
                            // month.
                            if (result == false)
                            {
                                LoadEntriesList();
                                IsVisible = false;
                                IsEnabled = true;

                                // The selected day is kept but clamped to the new month. For
                                // example, day 31 with StartDate in month 4 becomes day 30 of
                                // month 4.
                                var validatedDate = GetValidSelectedDay(this.StartDate.Month, this.SelectedDate.Day);
                                SelectedDate = new DateTime(this.StartDate.Year, this.StartDate.Month, validatedDate);
                            }
                            else
                            {
                                LoadEntriesList();
                                IsVisible = false;
                                IsEnabled = true;

                                var validatedDate = GetValidSelectedDay(this.StartDate.Month, this.SelectedDate.Day);
                                SelectedDate = new DateTime(this.StartDate.Year, this.StartDate.Month, validatedDate);
                            }
                        }
                    );
        }

        /// <summary>
        /// Will make sure that the selectedDate is selected in the Month (if calendar is in Month Mode)
        /// after a refresh of events. Ex. You have January 30 selected as the currently selected Date and
        /// in the next draw, you click on MoveNext or MovePrevious Month Rockers, you get an exception
        /// during month calendar Render because February has fewer days. So this function will get
        /// the Min. day between the proposed day and the days in the new month.
        /// </summary>
        /// <param name="NewMonth"></param>
        /// <param name="ProposedDay"></param>
        /// <returns></returns>
        private int GetValidSelectedDay(int NewMonth, int ProposedDay)
        {            
            // Only months 2, 4, 6, 9 and 11 change the day: February caps at 28 and the thirty-day
            // months at 30; any other month returns the day unchanged. For example, month 2 with
            // day 30 returns 28.
            switch (NewMonth)
            {
                case 02:
                    if (ProposedDay > 28)
                        ProposedDay = 28;
                    break;

                case 04: case 06: case 09: case 11:
                    if (ProposedDay > 30)
                        ProposedDay = 30;
                    break;

                case 03: case 05: case 01: case 07: case 08: case 10: case 12:
                    break;
            }
            return ProposedDay;
        }

        /// <summary>
        /// Runs the monthly entries background task
        /// </summary>
        private void LazyFetchGetMonthlyEntries()
        {
            // Every month change, filter list change and refresh goes through here; the null check
            // covers calls made before the worker is set up.
            if (getMonthlyEntriesBgWorker != null)
            {
                getMonthlyEntriesBgWorker.RunBackgroundTask();
            }
        }

        private void UpdateFiltersList(Dictionary<string, Object> dictionary)
        {
            // The new filter list is built from scratch from the current selection, so a
            // deselected item drops out.
            List<string> tmpFilterList = new List<string>();

            Func<string, bool> itemDoesntAlreadyExist =
                (inSubGrpName) =>
                {
                    return !tmpFilterList.Contains(inSubGrpName);
                };

            foreach (object obj in dictionary.Values)
            {
                if (obj is EntryGroup)
                {
                    // A selected group contributes its subgroup names, skipping any already added
                    // by another selected item.
                    if (((EntryGroup)obj).EntrySubGroups.Count > 0)
                    {
                        ((EntryGroup)obj).EntrySubGroups
                            .FindAll(sg => itemDoesntAlreadyExist(sg.Name))
                            .ForEach(sg => { tmpFilterList.Add(sg.Name); });
                    }

                    // A group with no subgroups stands for itself and adds its own name; this path
                    // has no duplicate check.
                    if (((EntryGroup)obj).EntrySubGroups.Count == 0)
                    {
                        tmpFilterList.Add(((EntryGroup)obj).Name);
                    }
                }

                if (obj is EntrySubGroup)
                {
                    if (itemDoesntAlreadyExist(((EntrySubGroup)obj).Name))
                        tmpFilterList.Add(((EntrySubGroup)obj).Name);
                }
            }

            // Assigning through the property pushes the list to filtersViewModel and starts a new
            // monthly fetch.
            FiltersList = tmpFilterList;
        }


        /// <summary>
        /// filter list to track what calendar date filters are on,
        /// filter the entries list based on the driver result back, 
        /// and after the driver came back with results
        /// </summary>
        private void LoadEntriesList()
        {
            List<CalendarEntryModel> tmpListOfUIEntries = null;

            // With a null or empty cache the filtering is skipped and EntriesList ends up as a new
            // empty list.
            if (localEntriesList != null)
            {
                if (localEntriesList.Count > 0)
                {
                    tmpListOfUIEntries = new List<CalendarEntryModel>();

                    Predicate<object> entryExists = (entrySubGroupName) =>
                    {
                        // The first pass keeps only entries whose EntrySubType is in FiltersList;
                        // FiltersList must be non-null once the cache holds entries.
                        return FiltersList.Contains((string)entrySubGroupName);
                    };

                     localEntriesList
                                .FindAll(cem => entryExists(cem.EntrySubType.DataValue))
                                .ForEach(cem => { tmpListOfUIEntries.Add(cem); });

                    Predicate<object> jurExists = (entryJur) =>
                    {
                        return JurisdictionFiltersList.Contains((string)entryJur);
                    };

                    // Each further filter applies only when its list is non-null, its Enabled flag
                    // is true and the list has at least one item; otherwise every entry passes
                    // that filter.
                    if (JurisdictionFiltersList != null && JurisdictionEnabled && JurisdictionFiltersList.Count > 0)
                    {
                        // FindAll returns a separate list, so removing the matches from
                        // tmpListOfUIEntries inside ForEach does not modify the list being
                        // iterated.
                        tmpListOfUIEntries.FindAll(
                             cem => (!jurExists(cem.Jurisdiction.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }

                    // filter districts
                    Predicate<object> disExists = (districts) =>
                    {
                        foreach (string ss in (ObservableCollection<string>)districts)
                        {
                            if (DistrictFiltersList.Contains(ss))
                            {
                                return true;
                            }
                        }

                        // An entry is kept when any of its districts is in the filter list, or
                        // when it has no districts at all. For example, with filter {D1}, an entry
                        // with {D2, D1} stays, {D2} is removed, {} stays.
                        return ((ObservableCollection<string>)districts).Count == 0;
                    };

                    if (DistrictFiltersList != null && DistrictEnabled && DistrictFiltersList.Count > 0)
                    {
                        tmpListOfUIEntries.FindAll(
                            cem => (!disExists(cem.DistrictCollection.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }
                   
                    
                    // filter stations
                    Predicate<object> staExists = (stations) =>
                    {
                        foreach (string ss in (ObservableCollection<string>)stations)
                        {
                            if (StationFiltersList.Contains(ss))
                            {
                                return true;
                            }
                        }

                        return ((ObservableCollection<string>)stations).Count == 0;
                    };

                    if (StationFiltersList != null && StationEnabled && StationFiltersList.Count > 0)
                    {
                        tmpListOfUIEntries.FindAll(
                            cem => (!staExists(cem.StationCollection.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }

                    // filter units
                    Predicate<object> unitExists = (units) =>
                    {
                        // Units and personnel are matched by their Id against the filter list;
                        // entries with empty collections are kept, as with districts and stations.
                        foreach (DataModel.Calendar.HelperClasses.UnitDefinition cs in (ObservableCollection<DataModel.Calendar.HelperClasses.UnitDefinition>)units)
                        {
                            if (UnitFiltersList.Contains(cs.Id))
                            {
                                return true;
                            }
                        }
                        return ((ObservableCollection<DataModel.Calendar.HelperClasses.UnitDefinition>)units).Count == 0;
                    };

                    if (UnitFiltersList != null && UnitEnabled && UnitFiltersList.Count > 0)
                    {
                        tmpListOfUIEntries.FindAll(
                            cem => (!unitExists(cem.UnitCollection.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }

                    // filter personnel
                    Predicate<object> personExists = (persons) =>
                    {
                        foreach (DataModel.Calendar.HelperClasses.PersonnelDefinition ps in (ObservableCollection<DataModel.Calendar.HelperClasses.PersonnelDefinition>)persons)
                        {
                            if (PersonnelFiltersList.Contains(ps.Id))
                            {
                                return true;
                            }
                        }

                        return ((ObservableCollection<DataModel.Calendar.HelperClasses.PersonnelDefinition>)persons).Count == 0;
                    };

                    if (PersonnelFiltersList != null && PersonnelEnabled && PersonnelFiltersList.Count > 0)
                    {
                        tmpListOfUIEntries.FindAll(
                            cem => (!personExists(cem.PersonnelCollection.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }                    

                    // extended filters
                    Predicate<object> extendedFilterExists = (extendedFilter) =>
                    {
                        // The extended filter matches an entry's EntryType against the types
                        // picked in the flyout.
                        return this.SelectedEntryTypesFilterList.Contains((string)extendedFilter);
                    };

                    if (SelectedEntryTypesFilterList != null && EntryTypeEnabled && SelectedEntryTypesFilterList.Count > 0)
                    {
                        tmpListOfUIEntries.FindAll(
                            cem => (!extendedFilterExists(cem.EntryType.DataValue))).ForEach(cem => { tmpListOfUIEntries.Remove(cem); });
                    }

                    // fill in status descriptions from the enabled status definitions
                    foreach (EntrySystem entrySystem in EntrySystemList)
                    {
                        
                        // The Where test reads the first CalendarEntrySystem's Name rather than
                        // each node's, so sys holds either every system element or none.
                        var sys = xDoc.Root.Elements("CalendarEntrySystem")
                            .Where(sysNodes => ((xDoc.Root.Element("CalendarEntrySystem").Attribute("Name").Value == entrySystem.Name)))
                            .ToList();

                        if (sys.Count > 0)
                        {
                            foreach (EntryGroup entryGroup in entrySystem.EntryGroups)
                            {
                                // Looks up the definition group whose ID equals the tree group's
                                // name; First throws InvalidOperationException when there is none.
                                XElement grp = sys.Elements("CalendarEntryGroup").Where(grpNodes => ((grpNodes.Attribute("ID").Value == entryGroup.Name))).First();

                                if (grp != null)
                                {
                                    // Only StatusDescriptions sections with Enabled "true" are
                                    // used.
                                    var testSts = grp.Elements("StatusDescriptions").Where(stsDescriptions => ((stsDescriptions.Attribute("Enabled").Value == "true"))).ToList();

                                    if(testSts.Count > 0)
                                    {
                                        foreach (EntrySubGroup entrySubGroup in entryGroup.EntrySubGroups)
                                        {

                                            try
                                            {
                                                // First throws when the subgroup has no enabled
                                                // StatusEntryGroup; the surrounding catch absorbs
                                                // that and leaves the subgroup's descriptions
                                                // unchanged.
                                                var stsGrp = testSts.Elements("StatusEntryGroup").Where(stsGrpNodes => ((stsGrpNodes.Attribute("ID").Value == entrySubGroup.Name) && (stsGrpNodes.Attribute("Enabled").Value == "true"))).First();
                                                if (stsGrp != null)
                                                {
                                                     // The models in tmpListOfUIEntries are the same
                                                     // objects as those in localEntriesList, so the
                                                     // descriptions written here also persist in the
                                                     // cache.
                                                     foreach (CalendarEntryModel calendarEntryModel in tmpListOfUIEntries)
                                                    {
                                                        if (calendarEntryModel.EntrySubType.DataValue == stsGrp.Attribute("ID").Value)
                                                        {
                                                            if (stsGrp.Attribute("Enabled").Value == "true")
                                                            {
                                                                try
                                                                {
                                                                    // The description is chosen by matching the entry's
                                                                    // EntryStatus against an enabled StatusDescription
                                                                    // ID; if none matches, the empty catch leaves the
                                                                    // existing description.
                                                                    var stsDescription = stsGrp.Elements("StatusDescription").Where(des => ((des.Attribute("ID").Value == calendarEntryModel.EntryStatus.DataValue) && (des.Attribute("Enabled").Value == "true"))).First();

                                                                    if (stsDescription != null)
                                                                    {
                                                                        calendarEntryModel.EntryStatusDescription.DataValue = stsDescription.Attribute("Description").Value;
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                    }                                    
                }
            }

            if (EntriesList != null && tmpListOfUIEntries != null)
            {
                // The previous list instance is emptied and the property set to null, raising a
                // notification before the new list is assigned and notified again.
                EntriesList.Clear();
                EntriesList = null;
            }

            if (tmpListOfUIEntries != null)
                EntriesList = tmpListOfUIEntries;
            else
                EntriesList = new List<CalendarEntryModel>();
        }



        #endregion

        #region Types Background Worker task

        /// <summary>
        /// Background task manager for getting the type filters,
        /// set up in the SetUpTypeFiltersBackgroundWorker Method
        /// </summary>
        BackgroundTaskManager<string> getTypeFiltersBgWorker = null;

        private void SetUpTypeFiltersBackgroundWorker()
        {
            // This worker fetches the calendar definition again rather than reusing xDoc, and
            // hands the text to GetTypeFilters.
            getTypeFiltersBgWorker =
                new BackgroundTaskManager<string>(
                    () =>
                    {
                        return calendarProxy.GetCalendarDefinition();
                    },
                    (result) =>
                    {
                        if (result != string.Empty)
                        {
                            GetTypeFilters(XDocument.Parse(result));
                        }
                    }
                );
        }

        /// <summary>
        /// Runs the type filters background task
        /// </summary>
        private void LazyFetchTypeFilters()
        {
            if (getTypeFiltersBgWorker != null)
            {
                getTypeFiltersBgWorker.RunBackgroundTask();
            }
        }

        private void GetTypeFilters(XDocument doc)
        {
            // Collects the ID attributes of every TypeFilter in the definition whose ID equals the
            // clicked group or subgroup name held in CurrentlySelectedEntryTypeToGet.
            var filters =
                doc.Root.Elements("CalendarEntrySystem")
                    .Elements("CalendarEntryGroup")
                    .Elements("TypeFilters")
                    .Elements("TypeFilter")
                    .Attributes("ID")
                    .Where(filter => filter.Value == CurrentlySelectedEntryTypeToGet);

             List<string> typeToFilterBy = new List<string>();

             // Each match contributes its parent TypeFilter's Type attribute, which must be
             // present.
             filters.ToList().ForEach(attr => { typeToFilterBy.Add(attr.Parent.Attribute("Type").Value); });

             // With no match nothing changes, so the flyout keeps its previous caption and entry
             // types.
             if (typeToFilterBy.Count > 0)
             {
                 // Only the first match is used: it replaces the clicked name with the Type value
                 // that the values worker then passes to GetCalendarList.
                 CurrentlySelectedEntryTypeToGet = typeToFilterBy[0];
                 EntryTypesCaption = typeToFilterBy[0].ToString();
                 LazyFetchTypeFilterValues();
             }
             
        }

        #endregion


        #region EntryTypes Background Worker Task
        /// <summary>
        /// Background task manager for getting the entry type values,
        /// set up in the SetUpTypeFilterValuesBackgroundWorker Method
        /// </summary>
        BackgroundTaskManager<Dictionary<string, string>> getTypeFilterValuesBgWorker = null;

        private void SetUpTypeFilterValuesBackgroundWorker()
        {
            getTypeFilterValuesBgWorker =
                new BackgroundTaskManager<Dictionary<string, string>>(
                        () =>
                        {
                            // Waits 300 ms, then copies the proxy's dictionary into a new one, so
                            // the flyout gets its own instance.
                            System.Threading.Thread.Sleep(300);
                            return new Dictionary<string, string>(calendarProxy.GetCalendarList(currentlySelectedEntryTypeToGet));
                        },
                        (result) =>
                        {
                            // The flyout becomes enabled only when at least one entry type came
                            // back.
                            EntryTypes = result;
                            if (EntryTypes.Count > 0)
                            {
                                EntryTypeEnabled = true;
                            }
                            else
                            {
                                EntryTypeEnabled = false;
                            }
                        }

                    );
        }

        /// <summary>
        /// Runs the entry type values background task
        /// </summary>
        private void LazyFetchTypeFilterValues()
        {
            if (getTypeFilterValuesBgWorker != null)
            {
                getTypeFilterValuesBgWorker.RunBackgroundTask();
            }
        }
        #endregion

        #endregion



        /// <summary>
        /// Set boolean indicating EntryGroup is not selected and remove key-value pair from selectedItems (Class Level Dictionary)
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="treeViewItem"></param>
        private void DeselectEntryGroup(TreeView treeView, EntryGroup treeViewItem)
        {
            // Clears the visual selection of a group and removes it from selectedItems; Remove
            // does nothing when the name is absent.
            treeView.DeSelectItem(treeViewItem);
            selectedItems.Remove(treeViewItem.Name);
        }

        /// <summary>
        /// If EntryGroup not in selectedItems, set boolean indicating EntryGroup is selected, add key-value pair to selectedItems
        /// else
        /// call deselect method
        /// In either case (if item is to be selected or deselected) any children EntrySubGroups must either be selected or deselected
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="treeViewItem"></param>
        private void ChangeSelectedEntryGroupState(TreeView treeView, EntryGroup treeViewItem)
        {
            // Works as a toggle keyed by Name. Selecting a group also toggles each of its
            // subgroups, so a subgroup that was already selected becomes deselected. For example,
            // with subgroup A of group G selected and Ctrl held, clicking G selects G and B but
            // deselects A.
            if (!selectedItems.ContainsKey(treeViewItem.Name))
            {
                treeView.SelectItem(treeViewItem);
                selectedItems.Add(treeViewItem.Name, treeViewItem);
                treeViewItem.EntrySubGroups.ToList().ForEach(
                    asg => 
                    { 
                        ChangeSelectedEntrySubGroupState(treeView, asg);
                    }
                    );
            }
            else
            {
                // Deselecting a group deselects all of its subgroups unconditionally.
                DeselectEntryGroup(treeView,treeViewItem);
                treeViewItem.EntrySubGroups.ToList().ForEach(
                    asg =>
                    {
                        DeselectEntrySubGroup(treeView, asg);
                    });
            }
        }

        /// <summary>
        /// Set boolean indicating EntrySubGroup is not selected and remove key-value pair from selectedItems (Class Level Dictionary)
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="treeViewItem"></param>
        private void DeselectEntrySubGroup(TreeView treeView, EntrySubGroup treeViewItem)
        {
            treeView.DeSelectItem(treeViewItem);                        
            selectedItems.Remove(treeViewItem.Name);
        }

        /// <summary>
        /// If EntrySubGroup not in selectedItems, set boolean indicating EntrySubGroup is selected, add key-value pair to selectedItems
        /// else
        /// call deselect method
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="treeViewItem"></param>
        private void ChangeSelectedEntrySubGroupState(TreeView treeView, EntrySubGroup treeViewItem)
        {
            // Toggle for one subgroup: it is added when absent and removed when present.
            if (!selectedItems.ContainsKey(treeViewItem.Name))
            {
                treeView.SelectItem(treeViewItem);             
                selectedItems.Add(treeViewItem.Name, treeViewItem);                
            }
            else
            {
                DeselectEntrySubGroup(treeView, treeViewItem);
            }
        }


        #region Event Subscribb Events

        protected void OnSelectedTreeViewItemChanged(object sender, SelectedTreeViewItemChangedEventArgs e)
        {
            // A null NewValue reaches this branch, but unless the tree's SelectedItem is an
            // EntrySystem the handler returns here without updating FiltersList.
            if (e.NewValue is EntrySystem || e.NewValue ==null)
            {
                // fires when a system is selected in treeview
                EntrySystem deselectEntrySystem = ((TreeView)sender).SelectedItem as EntrySystem;

                if (deselectEntrySystem != null)
                {
                    // deselect system by default
                    ((TreeView)sender).DeSelectItem(deselectEntrySystem);

                    List<EntryGroup> deselectEntryGroups = deselectEntrySystem.EntryGroups.ToList();

                    List<List<EntrySubGroup>> tmpSubGroupList = new List<List<EntrySubGroup>>();
                    List<EntrySubGroup> tmpSubGroup = new List<EntrySubGroup>();

                    deselectEntryGroups.ForEach(g => { tmpSubGroupList.Add(g.EntrySubGroups); });

                    deselectEntryGroups.ForEach(g => { ((TreeView)sender).DeSelectItem(g); });

                    tmpSubGroupList.ForEach(sg => { tmpSubGroup.AddRange(sg); });

                    tmpSubGroup.ForEach(asg => { ((TreeView)sender).DeSelectItem(asg); });

                    // A copy of selectedItems is walked because the Deselect methods remove
                    // entries from selectedItems, and modifying a Dictionary during enumeration of
                    // its Values throws InvalidOperationException.
                    Dictionary<string, object> tmpItems = new Dictionary<string, object>();

                    foreach (object obj in selectedItems.Values)
                    {
                        if (obj is EntryGroup)
                        {
                            tmpItems.Add(((EntryGroup)obj).Name, obj);
                        }
                        if (obj is EntrySubGroup)
                        {
                            tmpItems.Add(((EntrySubGroup)obj).Name, obj);
                        }
                    }

                    foreach (object obj in tmpItems.Values)
                    {
                        if (obj is EntryGroup)
                        {
                            DeselectEntryGroup((TreeView)sender, (EntryGroup)obj);
                        }
                        if (obj is EntrySubGroup)
                        {
                            DeselectEntrySubGroup((TreeView)sender, (EntrySubGroup)obj);
                        }
                    }

                    // selectedItems is now empty, so each toggle selects the group and every
                    // subgroup under it.
                    deselectEntryGroups.ForEach(g => { ChangeSelectedEntryGroupState(((TreeView)sender), g); });                    
                }
                else
                {
                    return;
                }
            }

            // After the system branch an EntrySystem value matches neither this nor the next test,
            // so control goes straight to UpdateFiltersList.
            if (e.NewValue is EntryGroup || e.NewValue==null)
            {
                // fires when an Entry Group is selected                
                EntryGroup changeSelectionEntryGroup = ((TreeView)sender).SelectedItem as EntryGroup;

                if (changeSelectionEntryGroup != null)
                {
                    // deselect changeSelectionEntryGroup by default
                    ((TreeView)sender).DeSelectItem(changeSelectionEntryGroup);
                    // The clicked group and its subgroups are cleared visually first; the final
                    // toggle decides what ends up selected.
                    changeSelectionEntryGroup.EntrySubGroups.ToList().ForEach(asg => { ((TreeView)sender).DeSelectItem(asg); });

                    // deselect all other items if not left or right ctrl buttons are not held down
                    if (!leftCtrlPressed && !rightCtrlPressed)
                    {
                        Dictionary<string, object> tmpItems = new Dictionary<string, object>();
                        foreach (object obj in selectedItems.Values)
                        {
                            if (obj is EntryGroup)
                            {
                                tmpItems.Add(((EntryGroup)obj).Name, obj);
                            }
                            if (obj is EntrySubGroup)
                            {
                                tmpItems.Add(((EntrySubGroup)obj).Name, obj);
                            }
                        }

                        foreach (object obj in tmpItems.Values)
                        {
                            if (obj is EntryGroup)
                            {
                                DeselectEntryGroup((TreeView)sender, (EntryGroup)obj);
                            }
                            if (obj is EntrySubGroup)
                            {
                                DeselectEntrySubGroup((TreeView)sender, (EntrySubGroup)obj);
                            }
                        }
                    }
                    ChangeSelectedEntryGroupState(((TreeView)sender), changeSelectionEntryGroup);                    
                }
                else
                {
                    return;
                }
            }
            else if (e.NewValue is EntrySubGroup || e.NewValue == null)
            {
                // fires when an Entry SubGroup is selected                
                EntrySubGroup selectedEntrySubGroup = ((TreeView)sender).SelectedItem as EntrySubGroup;

                if (selectedEntrySubGroup != null)
                {
                    // deselect by default
                    ((TreeView)sender).DeSelectItem(selectedEntrySubGroup);

                    // Same rule for a subgroup: a plain click replaces the selection, a Ctrl click
                    // toggles just this subgroup.
                    if (!leftCtrlPressed && !rightCtrlPressed)
                    {
                        Dictionary<string, object> tmpItems = new Dictionary<string, object>();

                        foreach (object obj in selectedItems.Values)
                        {
                            if (obj is EntryGroup)
                            {
                                tmpItems.Add(((EntryGroup)obj).Name, obj);
                            }
                            if (obj is EntrySubGroup)
                            {
                                tmpItems.Add(((EntrySubGroup)obj).Name, obj);
                            }
                        }

                        foreach (object obj in tmpItems.Values)
                        {
                            if (obj is EntryGroup)
                            {
                                DeselectEntryGroup((TreeView)sender, (EntryGroup)obj);
                            }
                            if (obj is EntrySubGroup)
                            {
                                DeselectEntrySubGroup((TreeView)sender, (EntrySubGroup)obj);
                            }

                        }
                    }
                    ChangeSelectedEntrySubGroupState(((TreeView)sender), selectedEntrySubGroup);
                }
                else
                {
                    return;
                }
            }

            // update filtersList
            UpdateFiltersList(selectedItems);
        }



        protected void OnSelectedAppointmentChanged(object sender, SelectedAppointmentChangedEventArgs e)
        {
            // Matches on the concatenation of ItemID and EntrySubType from both sides, searching
            // the unfiltered cache.
            CalendarEntryModel localClick = localEntriesList.Find(
                (apt) =>
                {
                    return ((apt.ItemID.DataValue + apt.EntrySubType.DataValue) == (e.ItemID + e.EntrySubType));
                });

            // When no cached entry matches, nothing happens; otherwise the appointment is handed
            // to dailyEntryViewModel and the daily popup opens.
            if (localClick != null)
            {
                CurrentlySelectedAppointment = localClick;
                ExecuteShowDailyEntryPopupCommand();
            }
        }


        internal void OnShowTypesFlyout(object sender, MouseButtonEventArgs e)
        {
            // A Ctrl click is left to selection handling and never starts a type lookup, though
            // the event is still marked handled below.
            if (!(leftCtrlPressed || rightCtrlPressed))
            {
                TreeView tv = (TreeView)sender;
                // Starts from the element under the mouse and walks upward until it reaches a
                // TreeViewItem, the TreeView, a non-FrameworkElement, or null.
                IInputElement item = tv.InputHitTest(e.GetPosition(tv));

                while ((!(item is TreeView)) && (item != null))
                {
                    if (item is TreeViewItem || !(item is FrameworkElement))
                        break;
                    FrameworkElement dobj = (FrameworkElement)item;
                    // Parent covers logical children; TemplatedParent covers elements created
                    // inside a control template, whose Parent can be null.
                    item = (IInputElement)(dobj.Parent ?? dobj.TemplatedParent);
                }

                if (item is TreeViewItem)
                {
                    if (((TreeViewItem)item).Header is EntryGroup)
                    {
                        // Only groups without subgroups and subgroups themselves start a lookup;
                        // clicking a group that has subgroups does nothing.
                        if (((EntryGroup)((TreeViewItem)item).Header).EntrySubGroups.Count == 0)
                        {
                            // The field is set directly, without raising a change notification,
                            // and GetTypeFilters reads it through the property.
                            currentlySelectedEntryTypeToGet = ((EntryGroup)((TreeViewItem)item).Header).Name;
                            LazyFetchTypeFilters();
                            item.Focus();
                            e.Handled = true;  
                        }
                    }
                    else if (((TreeViewItem)item).Header is EntrySubGroup)
                    {
                        currentlySelectedEntryTypeToGet = ((EntrySubGroup)((TreeViewItem)item).Header).Name;
                        LazyFetchTypeFilters();
                        item.Focus();
                        e.Handled = true;                  
                    }
                }
            }
            // The mouse event is marked handled in every case, so it goes no further once it has
            // reached this handler.
            e.Handled = true;
        }

        protected void OnDisplayModeChanged(object sender, Microsoft.Windows.Controls.CalendarModeChangedEventArgs e)
        {
            switch (e.NewMode)
            {
                case Microsoft.Windows.Controls.CalendarMode.Month:
                    break;
                case Microsoft.Windows.Controls.CalendarMode.Year:
                    break;
                case Microsoft.Windows.Controls.CalendarMode.Decade:
                    break;
                default:
                    break;
            }
        }
        #endregion


        #region Show Popups

        private void ExecuteShowPrintPopupCommand()
        {
            // Prints exactly one appointment, the one held by dailyEntryViewModel, which must be
            // non-null because its dates are read next.
            List<CalendarEntryModel> entryModel = new List<CalendarEntryModel>();

            entryModel.Add(dailyEntryViewModel.CurrentlySelectedAppointment);

            this.printViewModel.CurrentlySelectedAppointments = entryModel;            
            this.printViewModel.StartDate = dailyEntryViewModel.CurrentlySelectedAppointment.StartDate.DataValue;
            this.printViewModel.EndDate = dailyEntryViewModel.CurrentlySelectedAppointment.EndDate.DataValue;
          
            
            ShowPrintPopupCommand.CommandSucceeded = false;            
            // ShowDialog blocks until the print popup closes; the active popup is closed and
            // success recorded only after that.
            uiVisualizerService.ShowDialog("PrintPopupView", printViewModel);

            CloseActivePopUpCommand.Execute(null);
            ShowPrintPopupCommand.CommandSucceeded = true;
        }

        private void ExecuteShowFiltersPopupCommand()
        {
            ShowFiltersPopupCommand.CommandSucceeded = false;
            // Unlike the other popups this one is shown without waiting; OnFiltersPopupCompleted
            // is the callback for when it closes.
            uiVisualizerService.Show("FiltersPopupView", filtersViewModel, true, OnFiltersPopupCompleted);
            ShowFiltersPopupCommand.CommandSucceeded = true;
        }

        private void OnFiltersPopupCompleted(object sender, UICompletedEventArgs e)
        {

        }

        /// <summary>
        /// Lets a mediator message open the filters popup; the bool argument is ignored.
        /// </summary>
        [MediatorMessageSink("ShowFiltersPopupCommandMessage", ParameterType = typeof(bool))]
        private void ShowFiltersPopupCommandMessageSink(bool dummy)
        {
            ExecuteShowFiltersPopupCommand();
        }

        private void ExecuteMoveNextMonthCommand()
        {
           
                MoveNextMonthCommand.CommandSucceeded = false;
                // AddMonths keeps the month change within the StartDate setter's rule, so each
                // step starts a fetch; the completion then clamps the selected day, for example
                // day 31 moving into month 4 becomes day 30.
                StartDate = StartDate.AddMonths(1);
                MoveNextMonthCommand.CommandSucceeded = true;
        }

        private void ExecuteMovePreviousMonthCommand()
        {
                MovePreviousMonthCommand.CommandSucceeded = false;
                StartDate = StartDate.AddMonths(-1);
                MovePreviousMonthCommand.CommandSucceeded = true;
        }

        private void ExecuteShowDailyEntryPopupCommand()
        {
            ShowDailyEntryPopupCommand.CommandSucceeded = false;

            // Only an explicit true result continues; false or null skips the launch and the close
            // below.
            bool? result = uiVisualizerService.ShowDialog("DailyEntryPopupView", dailyEntryViewModel);

            if ((result.HasValue) && (result.Value))
            {                
                // An external program can only be launched when the application was started with
                // command line arguments.
                if (App.CommandLineArgs.Count > 0 && cmdLine != null)
                {
                    DataModel.Calendar.CalendarEntry calendarEntryCopy = CalendarEntryModelToCalendarEntry(dailyEntryViewModel.CurrentlySelectedAppointment);

                    string chainPathToExecute = string.Empty;

                    // View and Edit are looked up with the same call and differ only in the action
                    // name passed to GetChainPath.
                    if (dailyEntryViewModel.ViewIsSelected == true)
                    {
                        chainPathToExecute = ZalveroConfigHelper.GetChainPath(calendarEntryCopy.ItemID, "View", calendarEntryCopy.EntryDefinition.EntrySubType, cmdLine);
                    }
                    else if (dailyEntryViewModel.EditIsSelected == true)
                    {
                        chainPathToExecute = ZalveroConfigHelper.GetChainPath(calendarEntryCopy.ItemID, "Edit", calendarEntryCopy.EntryDefinition.EntrySubType, cmdLine);
                    }
                    else if (dailyEntryViewModel.PrintIsSelected == true)
                    {
                        // Print switches to the print popup and returns early, recording success
                        // itself and skipping the close at the end.
                        this.CloseActivePopUpCommand.Execute(null);
                        ExecuteShowPrintPopupCommand();
                        ShowDailyEntryPopupCommand.CommandSucceeded = true;
                        return;
                    }

                    if (chainPathToExecute != string.Empty)
                    {
                        // The chain path must contain the marker character: text before its first
                        // occurrence, trimmed, is the executable, and the arguments start at the
                        // marker itself. Without it IndexOf returns -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        string executableFullPath = chainPathToExecute.Substring(0, chainPathToExecute.IndexOf('û')).Trim();
                        string arguments = chainPathToExecute.Substring(chainPathToExecute.IndexOf('û'));

                        // The directory is everything before the last backslash in the whole chain
                        // path.
                        string executablePath = chainPathToExecute.Substring(0, chainPathToExecute.LastIndexOf("\\"));

                        
                        Process newProcess = new Process();
                        newProcess.StartInfo.FileName = executableFullPath;
                        newProcess.StartInfo.Arguments = arguments;
                        newProcess.StartInfo.UseShellExecute = false;
                        newProcess.StartInfo.RedirectStandardOutput = true;

                        string currentExePath = Directory.GetCurrentDirectory();
                        // With UseShellExecute false and no WorkingDirectory set, the new process
                        // inherits the current directory, so it is switched to the executable's
                        // folder just for Start and then restored.
                        Directory.SetCurrentDirectory(executablePath);
                        newProcess.Start();
                        Directory.SetCurrentDirectory(currentExePath);
                    }
                    
                }
                CloseActivePopUpCommand.Execute(null); // close view
            }
            ShowDailyEntryPopupCommand.CommandSucceeded = true;
        }

        [MediatorMessageSink("ShowDailyEntryPopupCommandMessage", ParameterType = typeof(bool))]
        private void ShowDailyEntryPopupCommandSink(bool dummy)
        {
            ExecuteShowDailyEntryPopupCommand();
        }

        private void ExecuteRefreshEntriesCommand()
        {
            RefreshEntriesCommand.CommandSucceeded = false;
            // Refresh reuses the monthly worker, so it clears the cache, shows the busy state and
            // turns the extended filter off like any other fetch.
            LazyFetchGetMonthlyEntries();
            RefreshEntriesCommand.CommandSucceeded = true;
        }


        [MediatorMessageSink("RefreshEntriesCommandMessage", ParameterType = typeof(bool))]
        private void RefreshEntriesCommandMessageSink(bool dummy)
        {
            ExecuteRefreshEntriesCommand();
        }

        private void ExecuteApplyFiltersCommand()
        {
            ApplyFiltersCommand.CommandSucceeded = false;
            // The flags and lists are copied from filtersViewModel, and the cached entries are
            // re-filtered without a new fetch.
            JurisdictionEnabled = filtersViewModel.JurisdictionEnabled;
            DistrictEnabled = filtersViewModel.DistrictEnabled;
            StationEnabled = filtersViewModel.StationEnabled;
            UnitEnabled = filtersViewModel.UnitEnabled;
            PersonnelEnabled = filtersViewModel.PersonnelEnabled;

            JurisdictionFiltersList = filtersViewModel.JurisdictionFiltersList;
            DistrictFiltersList = filtersViewModel.DistrictFiltersList;
            StationFiltersList = filtersViewModel.StationFiltersList;
            UnitFiltersList = filtersViewModel.UnitFiltersList;
            PersonnelFiltersList = filtersViewModel.PersonnelFiltersList;

            LoadEntriesList();
            ApplyFiltersCommand.CommandSucceeded = true;
        }

        [MediatorMessageSink("ApplyFiltersCommandMessage", ParameterType = typeof(bool))]
        private void ApplyFiltersCommandMessageSink(bool dummy)
        {
             ExecuteApplyFiltersCommand();
        }

        private void ExecuteClearFiltersCommand()
        {
            ClearFiltersCommand.CommandSucceeded = false;

            // Nulling the lists is enough to disable those filters in LoadEntriesList; the Enabled
            // flags keep their values.
            JurisdictionFiltersList = null;
            DistrictFiltersList = null;
            StationFiltersList = null;
            UnitFiltersList = null;
            PersonnelFiltersList = null;

            LoadEntriesList();
            ClearFiltersCommand.CommandSucceeded = true;
        }

        [MediatorMessageSink("ClearFiltersCommandMessage", ParameterType = typeof(bool))]
        private void ClearFiltersCommandMessageSink(bool dummy)
        {
            ExecuteClearFiltersCommand();
        }
        private void ExecuteApplyExtendedFiltersCommand()
        {
            ApplyExtendedFiltersCommand.CommandSucceeded = false;
            // Copies the flyout's state, then re-filters the cache with the chosen entry types.
            EntryTypeEnabled = typesFlyoutViewModel.EntryTypeEnabled;
            SelectedEntryTypesFilterList = typesFlyoutViewModel.SelectedEntryTypesFilterList;
            LoadEntriesList();
            ApplyExtendedFiltersCommand.CommandSucceeded = true;
        }

        [MediatorMessageSink("ApplyExtendedFiltersCommandMessage", ParameterType = typeof(bool))]
        private void ApplyExtendedFiltersCommandMessageSink(bool dummy)
        {
            ExecuteApplyExtendedFiltersCommand();
        }

        private void ExecuteClearExtendedFiltersCommand()
        {
            ClearExtendedFiltersCommand.CommandSucceeded = false;
            // A null list disables the extended filter in LoadEntriesList and is also pushed to
            // the flyout view model.
            SelectedEntryTypesFilterList = null;
            LoadEntriesList();
            ClearExtendedFiltersCommand.CommandSucceeded = true;
        }

        [MediatorMessageSink("ClearExtendedFiltersCommandMessage", ParameterType = typeof(bool))]
        private void ClearExtendedFiltersCommandMessageSink(bool dummy)
        {
            ExecuteClearExtendedFiltersCommand();
        }
      
        private void ExecuteShowSystemIsBusyPopupCommand()
        {
            ShowSystemIsBusyPopupCommand.CommandSucceeded = true;
           
            ShowSystemIsBusyPopupCommand.CommandSucceeded = false;
        }

        [MediatorMessageSink("ShowSystemIsBusyPopupCommandMessage", ParameterType = typeof(bool))]
        private void ShowSystemIsBusyPopupCommandMessageSink(bool dummy)
        {
            ExecuteShowSystemIsBusyPopupCommand();
        }
        #endregion


        #region Custom Commands

        /// <summary>
        /// Turns a bound TreeView selection change into a SelectedTreeViewItemChanged event
        /// carrying the new and old items.
        /// </summary>
        internal class SelectedTreeViewItemChangedCommand : ICommand
        {
            public event SelectedTreeViewItemChangedEventHandler SelectedTreeViewItemChanged = null;
            protected void OnMySelectedTreeViewItemChanged(object sender, EventParameters e)
            {
               if (this.SelectedTreeViewItemChanged != null)
                {
                    SelectedTreeViewItemChangedEventArgs sendArgs = new SelectedTreeViewItemChangedEventArgs();

                    // EventArgs must be a RoutedPropertyChangedEventArgs<object>; null values are
                    // left unset on the outgoing args.
                    if (((RoutedPropertyChangedEventArgs<object>)e.EventArgs).NewValue != null)
                    {
                        sendArgs.NewValue = ((RoutedPropertyChangedEventArgs<object>)e.EventArgs).NewValue;
                    }

                    if (((RoutedPropertyChangedEventArgs<object>)e.EventArgs).OldValue != null)
                    {
                        sendArgs.OldValue = ((RoutedPropertyChangedEventArgs<object>)e.EventArgs).OldValue;
                    }
                    
                    SelectedTreeViewItemChanged(sender, sendArgs);
                }
            }

            #region ICommand Members
            /// <summary>
            /// CanExecuteChanged is forwarded to CommandManager.RequerySuggested, so WPF re-queries
            /// CanExecute, which always returns true here.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                 // A non-null parameter that is not EventParameters throws InvalidCastException;
                 // events from senders other than a TreeView are ignored.
                 if (parameter != null)
                {
                    EventParameters args = (EventParameters)parameter;
                    if (args.Sender is TreeView)
                    {
                        OnMySelectedTreeViewItemChanged(args.Sender, args);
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
        /// Copies the appointment fields from ShowAppointmentCustomEventArgs into
        /// SelectedAppointmentChangedEventArgs; OnSelectedAppointmentChanged matches on ItemID and
        /// EntrySubType.
        /// </summary>
        internal class SelectedAppointmentChangedCommand : ICommand
        {
            public event SelectedAppointmentChangedEventHandler SelectedAppointmentChanged = null;
            protected void OnMySelectedAppointmentChanged(object sender, EventParameters e)
            {
                if (this.SelectedAppointmentChanged != null)
                {
                    SelectedAppointmentChangedEventArgs sendArgs = new SelectedAppointmentChangedEventArgs();

                    sendArgs.ItemID = ((ShowAppointmentCustomEventArgs)e.EventArgs).ItemID;
                    sendArgs.Description = ((ShowAppointmentCustomEventArgs)e.EventArgs).Description;
                    sendArgs.StartTime = ((ShowAppointmentCustomEventArgs)e.EventArgs).StartTime;
                    sendArgs.EndTime = ((ShowAppointmentCustomEventArgs)e.EventArgs).EndTime;
                    sendArgs.EntryGroup = ((ShowAppointmentCustomEventArgs)e.EventArgs).EntryGroup;
                    sendArgs.EntrySubType = ((ShowAppointmentCustomEventArgs)e.EventArgs).EntrySubType;
                    sendArgs.EntryType = ((ShowAppointmentCustomEventArgs)e.EventArgs).EntryType;
                    sendArgs.EntryStatus = ((ShowAppointmentCustomEventArgs)e.EventArgs).EntryStatus;
                    sendArgs.EntryStatusDescription = ((ShowAppointmentCustomEventArgs)e.EventArgs).EntryStatusDescription;

                    SelectedAppointmentChanged(sender, sendArgs);
                }
            }

            #region ICommand Members
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                if (parameter != null)
                {
                    EventParameters args = (EventParameters)parameter;
                    if (args.Sender != null)
                    {
                        OnMySelectedAppointmentChanged(args.Sender, args);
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
        /// Passes the MouseButtonEventArgs through unchanged, so OnShowTypesFlyout can hit-test the
        /// TreeView and mark the event handled.
        /// </summary>
        internal class ShowTypesFlyoutCommand : ICommand
        {
            public event MouseButtonEventHandler ShowTypesFlyout = null;
            protected void OnMyShowTypesFlyout(object sender, MouseButtonEventArgs e)
            {
                if (this.ShowTypesFlyout != null)
                {                
                    ShowTypesFlyout(sender, e);
                }
            }

            #region ICommand Members
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                if (parameter != null)
                {
                    EventParameters args = (EventParameters)parameter;
                    if (args.Sender != null)   
                    {
                        // The event arguments must be MouseButtonEventArgs; any other type throws
                        // InvalidCastException here.
                        OnMyShowTypesFlyout(args.Sender,(MouseButtonEventArgs)args.EventArgs);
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
        /// Forwards mode changes only from the toolkit Calendar control, casting the event
        /// arguments to CalendarModeChangedEventArgs.
        /// </summary>
        internal class DisplayModeChangedCommand : ICommand
        {
            public event CalnedarModeChangedEventHandler DisplayModeChanged = null;
            protected void OnMyDisplayModeChanged(object sender, EventParameters e)
            {
                if (this.DisplayModeChanged != null)
                {
                    DisplayModeChanged(sender, (Microsoft.Windows.Controls.CalendarModeChangedEventArgs)e.EventArgs);
                }
            }

            #region ICommand Members
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                if (parameter != null)
                {
                    EventParameters args = (EventParameters)parameter;
                    if (args.Sender is Microsoft.Windows.Controls.Calendar)
                    {
                        OnMyDisplayModeChanged(args.Sender, args);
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
    }
}
