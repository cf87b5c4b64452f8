/*
 * A WPF view model for choosing calendar filter values in five categories: jurisdiction, district,
 * station, unit and personnel. Assigning FiltersList fetches a calendar definition XML in the
 * background, and the enabled groups that match FiltersList decide which categories become
 * enabled. Enabling a category starts a background load of its key-to-text choice list. List box
 * selections arrive through the nested command as text plus the list box Tag, are mapped back to
 * keys, and are kept in one key list per category. Apply and Clear broadcast mediator messages,
 * and Clear first nulls every key list and selected item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using Zalvero.DataModel.Calendar;
using Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
using Zalvero.Mvvm.Core;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
    /// <summary>
    /// For each category the class exposes four properties: a choice dictionary (key to display
    /// text), an enabled flag, a selected item and a list of chosen keys. Every setter raises
    /// PropertyChanged with a cached static args object, and it does so even when the new value
    /// equals the old one.
    /// </summary>
    public class FiltersViewModel : ViewModelBase
    {
        #region Constructor

        /// <summary>
        /// Builds the proxy, the commands and the background workers, but starts no fetch. The
        /// workers must exist before any Enabled or FiltersList setter runs, because the LazyFetch
        /// methods do nothing while their worker is null. The credential model is dereferenced
        /// field by field, so passing null throws here.
        /// </summary>
        public FiltersViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
        {
            DisplayName = "Filters";
            UserCredentialModel = userCredentialModel;
            // The proxy is built once from the credential as it is now, and every background fetch
            // shares it. Assigning UserCredentialModel later does not rebuild it.
            calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(UserCredentialModel), fmsExePath);

            selectedListBoxItemChangedCommand = new SelectedListBoxItemChangedCommand();
            // The nested command only translates WPF event data. The filter bookkeeping happens in
            // OnSelectedListBoxItemChanged, which is wired here.
            selectedListBoxItemChangedCommand.SelectedListBoxItemChanged += OnSelectedListBoxItemChanged;

            applyFiltersCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => CanExecuteApplyFiltersCommand(),
                ExecuteDelegate = x => ExecuteApplyFiltersCommand()
            };

            clearFiltersCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => CanExecuteClearFiltersCommand(),
                ExecuteDelegate = x => ExecuteClearFiltersCommand()
            };

            // Each call only creates a worker and stores it in its field. A worker runs only when
            // its category's Enabled property is set to true.
            SetUpGetJurisdictionBackgroundWorker();
            SetUpGetDistrictBackgroundWorker();
            SetUpGetStationBackgroundWorker();
            SetUpGetUnitBackgroundWorker();
            SetUpGetPersonnelBackgroundWorker();

            // This worker runs each time FiltersList is assigned. It is created last, so the
            // constructor never triggers it.
            SetUpSystemFiltersBackgroundWorker();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Holds the list box text last bound as the jurisdiction selection. ResetFilters sets it
        /// to null, and the selection handler does not read it.
        /// </summary>
        public string JurisdictionSelectedItem
        {
            get { return jurisdictionSelectedItem; }
            set
            {
                jurisdictionSelectedItem = value;
                NotifyPropertyChanged(jurisdictionSelectedItemChangedArgs);
            }
        }

        /// <summary>
        /// Maps a jurisdiction key to the text shown in the list box. It is replaced as a whole
        /// when its background fetch completes, and FindItemKeyInDictionary searches it by value to
        /// turn selected text back into a key.
        /// </summary>
        public Dictionary<string, string> Jurisdiction
        {
            get { return jurisdiction; }
            set
            {
                jurisdiction = value;
                NotifyPropertyChanged(jurisdictionChangeArgs);
            }
        }

        /// <summary>
        /// Every assignment of true calls RunBackgroundTask, so setting true twice asks for the
        /// list twice. Setting false only notifies and keeps the loaded dictionary. The fetch is
        /// requested before the notification is raised.
        /// </summary>
        public bool JurisdictionEnabled
        {
            get { return jurisdictionEnabled; }
            set
            {
                jurisdictionEnabled = value;
                if (jurisdictionEnabled) LazyFetchJurisdiction();
                NotifyPropertyChanged(jurisdictionEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Holds keys, not display text, of the jurisdictions the user selected. The selection
        /// handler changes this same list object in place and then assigns it back through the
        /// setter to raise the notification.
        /// </summary>
        public List<string> JurisdictionFiltersList
        {
            get { return jurisdictionFiltersList; }
            set
            {
                jurisdictionFiltersList = value;
                NotifyPropertyChanged(jurisdictionFiltersListChangedArgs);
            }
        }

        /// <summary>
        /// Same role as JurisdictionSelectedItem, for districts.
        /// </summary>
        public string DistrictSelectedItem
        {
            get { return districtSelectedItem; }
            set
            {
                districtSelectedItem = value;
                NotifyPropertyChanged(districtSelectedItemChangedArgs);
            }
        }

        /// <summary>
        /// District key to display text, filled by the district background fetch.
        /// </summary>
        public Dictionary<string, string> District
        {
            get { return district; }
            set
            {
                district = value;
                NotifyPropertyChanged(districtChangeArgs);
            }
        }

        /// <summary>
        /// Setting true requests the district list on every assignment. Setting false keeps the
        /// list already loaded.
        /// </summary>
        public bool DistrictEnabled
        {
            get { return districtEnabled; }
            set
            {
                districtEnabled = value;
                if (districtEnabled) LazyFetchDistrict();
                NotifyPropertyChanged(districtEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Holds the keys of the selected districts. ResetFilters sets it to null, and the handler
        /// creates a new list when it finds null.
        /// </summary>
        public List<string> DistrictFiltersList
        {
            get { return districtFiltersList; }
            set
            {
                districtFiltersList = value;
                NotifyPropertyChanged(districtFiltersListChangedArgs);
            }
        }

        /// <summary>
        /// Same role as JurisdictionSelectedItem, for stations.
        /// </summary>
        public string StationSelectedItem
        {
            get { return stationSelectedItem; }
            set
            {
                stationSelectedItem = value;
                NotifyPropertyChanged(stationSelectedItemChangedArgs);
            }
        }

        /// <summary>
        /// Station key to display text, filled by the station background fetch.
        /// </summary>
        public Dictionary<string, string> Station
        {
            get { return station; }
            set
            {
                station = value;
                NotifyPropertyChanged(stationChangeArgs);
            }
        }

        /// <summary>
        /// Setting true requests the station list each time. Setting false only notifies.
        /// </summary>
        public bool StationEnabled
        {
            get { return stationEnabled; }
            set
            {
                stationEnabled = value;
                if (stationEnabled) LazyFetchStation();
                NotifyPropertyChanged(stationEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Holds the keys of the selected stations, kept by the "Station" branch of the selection
        /// handler.
        /// </summary>
        public List<string> StationFiltersList
        {
            get { return stationFiltersList; }
            set
            {
                stationFiltersList = value;
                NotifyPropertyChanged(stationFiltersListChangedArgs);
            }
        }

        /// <summary>
        /// Same role as JurisdictionSelectedItem, for units.
        /// </summary>
        public string UnitSelectedItem
        {
            get { return unitSelectedItem; }
            set
            {
                unitSelectedItem = value;
                NotifyPropertyChanged(unitSelectedItemChangedArgs);
            }
        }

        /// <summary>
        /// Unit key to display text, filled by the unit background fetch.
        /// </summary>
        public Dictionary<string, string> Unit
        {
            get { return unit; }
            set
            {
                unit = value;
                NotifyPropertyChanged(unitChangeArgs);
            }
        }

        /// <summary>
        /// Setting true requests the unit list each time. Setting false only notifies.
        /// </summary>
        public bool UnitEnabled
        {
            get { return unitEnabled; }
            set
            {
                unitEnabled = value;
                if (unitEnabled) LazyFetchUnit();
                NotifyPropertyChanged(unitEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Holds the keys of the selected units, kept by the "Unit" branch of the selection
        /// handler.
        /// </summary>
        public List<string> UnitFiltersList
        {
            get { return unitFiltersList; }
            set
            {
                unitFiltersList = value;
                NotifyPropertyChanged(unitFiltersListChangedArgs);
            }
        }

        /// <summary>
        /// Same role as JurisdictionSelectedItem, for personnel.
        /// </summary>
        public string PersonnelSelectedItem
        {
            get { return personnelSelectedItem; }
            set
            {
                personnelSelectedItem = value;
                NotifyPropertyChanged(personnelSelectedItemChangedArgs);
            }
        }

        /// <summary>
        /// Personnel key to display text, filled by the personnel background fetch.
        /// </summary>
        public Dictionary<string, string> Personnel
        {
            get { return personnel; }
            set
            {
                personnel = value;
                NotifyPropertyChanged(personnelChangeArgs);
            }
        }

        /// <summary>
        /// Setting true requests the personnel list each time. Setting false only notifies.
        /// </summary>
        public bool PersonnelEnabled
        {
            get { return personnelEnabled; }
            set
            {
                personnelEnabled = value;
                if (personnelEnabled) LazyFetchPersonnel();
                NotifyPropertyChanged(personnelEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Holds the keys of the selected personnel entries, kept by the "Personnel" branch of the
        /// selection handler.
        /// </summary>
        public List<string> PersonnelFiltersList
        {
            get { return personnelFiltersList; }
            set
            {
                personnelFiltersList = value;
                NotifyPropertyChanged(personnelFiltersListChangedArgs);
            }
        }

        /// <summary>
        /// Notifies on change but has no effect on calendarProxy, which was built from the value
        /// passed to the constructor.
        /// </summary>
        public UserCredentialModel UserCredentialModel
        {
            get { return userCredentialModel; }
            set
            {
                userCredentialModel = value;
                NotifyPropertyChanged(userCredentialModelChangedArgs);
            }
        }

        /// <summary>
        /// Holds group and subgroup IDs that GetSystemFilters compares against the definition's ID
        /// attributes. The field is stored before the fetch starts, and the list is read when the
        /// fetch completes, so later changes to its contents before completion still count.
        /// </summary>
        public List<string> FiltersList
        {
            get { return filtersList; }
            set
            {
                filtersList = value;
                LazyFetchSystemFilters();
                NotifyPropertyChanged(filtersListChangedArgs);
            }
        }

        /// <summary>
        /// The view must pass an EventParameters whose Sender is a ListBox with a Tag naming a
        /// category and whose EventArgs is a SelectionChangedEventArgs.
        /// </summary>
        public ICommand SelectedListBoxItemChanged { get { return selectedListBoxItemChangedCommand; } }

        public SimpleCommand ApplyFiltersCommand
        {
            get { return applyFiltersCommand; }
        }

        public SimpleCommand ClearFiltersCommand
        {
            get { return clearFiltersCommand; }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Unwraps the DataValue of each credential field into the plain UserCredential that
        /// CalendarProxy takes. Every wrapper must be non-null.
        /// </summary>
        private UserCredential UserCredentialModelToUserCredential(UserCredentialModel userCredentialModel)
        {
            return new UserCredential
            {
                UserId = userCredentialModel.UserID.DataValue,
                UserAgency = userCredentialModel.UserAgency.DataValue,
                UserState = userCredentialModel.UserState.DataValue,
                UserFDID = userCredentialModel.UserFDID.DataValue,
                UserJurisdiction = userCredentialModel.UserJurisdiction.DataValue,
                InstallConfig = userCredentialModel.InstallConfig.DataValue
            };
        }

        /// <summary>
        /// Copies each wrapped DataValue into a CalendarEntry. EntryDefinition and
        /// LocationDefinition use nested initializers without new, so C# assigns into the objects
        /// CalendarEntry already holds. Those objects must therefore exist, or a
        /// NullReferenceException is thrown.
        /// </summary>
        private CalendarEntry CalendarEntryModelToCalendarEntry(CalendarEntryModel calendarEntryModel)
        {
            return new CalendarEntry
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
        /// <summary>
        /// Gets the calendar definition in background and applies its system filters.
        /// </summary>
        private void SetUpSystemFiltersBackgroundWorker()
        {
            // The background part fetches the definition as a string. The completion part skips an
            // empty result, and in that case the enabled flags keep whatever state they had
            // because ResetSystemFilters is never reached.
            getSystemFiltersBgWorker = new BackgroundTaskManager<string>(
                () =>
                {
                    return calendarProxy.GetCalendarDefinition();
                },
                result =>
                {
                    if (result != string.Empty)
                    {
                        GetSystemFilters(XDocument.Parse(result));
                    }
                });
        }
        /// <summary>
        /// Lazy load of the system filters.
        /// </summary>
        private void LazyFetchSystemFilters()
        {
            // The null check makes the call a no-op if FiltersList is assigned before the worker
            // exists.
            if (getSystemFiltersBgWorker != null)
                getSystemFiltersBgWorker.RunBackgroundTask();
        }
        /// <summary>
        /// Gets the system filters.
        /// </summary>
        /// <param name="doc">The doc.</param>
        private void GetSystemFilters(XDocument doc)
        {
            // All five flags are cleared first, so only categories named by a matching group end
            // up enabled. A category that no matching group mentions stays disabled.
            ResetSystemFilters();

            //get all calendar entry groups to filter by
            var entryGroupName = from groups in doc.Root.Elements("CalendarEntrySystem").Elements("CalendarEntryGroup")
                                 where groups.Attribute("Enabled").Value == "true" && groups.Elements("CalendarEntrySubGroup").Count() == 0
                                 select groups;
            //get all calendar entry subgroups to filter by
            var entrySubGroupName = from subgroups in doc.Root.Elements("CalendarEntrySystem").Elements("CalendarEntryGroup").Elements("CalendarEntrySubGroup")
                                    where subgroups.Attribute("Enabled").Value == "true"
                                    select subgroups;

            //if a filter exists add it to the list
            Func<XAttribute, bool> elementDoesExist = id => FiltersList.Contains(id.Value);
            // Gathers the group elements whose SystemFilters apply, in the order groups and then
            // subgroups. A group without subgroups qualifies by its own ID. A group with subgroups
            // qualifies through each enabled subgroup whose ID is in FiltersList, and only the
            // subgroup's Enabled attribute is checked in that case. Example: with FiltersList
            // {"G1","S2"}, enabled group G1 has no subgroups and is added; enabled subgroup S2
            // sits under G3, so G3 is added.
            var itemsToFilterBy = new List<XElement>();
            // ID and Enabled are read through .Value without a null check, so every group and
            // subgroup element must carry both attributes. Enabled matches only the exact
            // lowercase text "true".
            entryGroupName.ToList<XElement>().FindAll(entryElementName => elementDoesExist(entryElementName.Attribute("ID"))).ForEach(element => itemsToFilterBy.Add(element));
            // Each matching subgroup adds its parent. If two subgroups of the same group match,
            // that group's SystemFilters are applied twice, and each true assignment requests its
            // list again.
            entrySubGroupName.ToList<XElement>().FindAll(entryElementName => elementDoesExist(entryElementName.Attribute("ID"))).ForEach(element => itemsToFilterBy.Add(element.Parent));

            //check filters for system and enable/disable
            Func<XAttribute, XAttribute, bool> itemEnable = (name, enabled) =>
                                                       {
                                                           // Maps a SystemFilter's Name to one category flag
                                                           // and ignores any other name. Convert.ToBoolean
                                                           // accepts "true" or "false" in any letter case,
                                                           // returns false for a null string, and throws
                                                           // FormatException for any other text.
                                                           switch (name.Value)
                                                           {
                                                               case "Jurisdiction":
                                                                   JurisdictionEnabled = Convert.ToBoolean(enabled.Value);
                                                                   break;
                                                               case "District":
                                                                   DistrictEnabled = Convert.ToBoolean(enabled.Value);
                                                                   break;
                                                               case "Station":
                                                                   StationEnabled = Convert.ToBoolean(enabled.Value);
                                                                   break;
                                                               case "Unit":
                                                                   UnitEnabled = Convert.ToBoolean(enabled.Value);
                                                                   break;
                                                               case "Personnel":
                                                                   PersonnelEnabled = Convert.ToBoolean(enabled.Value);
                                                                   break;
                                                           }
                                                           return true;
                                                       };
            // Applies every SystemFilter child of one group in document order. A SystemFilter
            // without a Name attribute throws NullReferenceException when name.Value is read.
            Func<List<XElement>, bool> itemCanBeEnabled = elements =>
                                                     {
                                                         elements.ForEach(element =>
                                                         {
                                                             itemEnable(element.Attribute("Name"), element.Attribute("Enabled"));
                                                         });
                                                         return true;
                                                     };
            // Groups are processed in itemsToFilterBy order, so the last filter naming a category
            // decides it. Example: G1 says Station "true" and G3 says Station "false", so stations
            // end disabled after one list request has already been made.
            itemsToFilterBy.ForEach(element => itemCanBeEnabled(element.Elements("SystemFilters").Elements("SystemFilter").ToList()));
        }
        /// <summary>
        /// Resets the system filters.
        /// </summary>
        private void ResetSystemFilters()
        {
            // These false assignments start no fetch and leave the loaded dictionaries as they
            // are.
            JurisdictionEnabled = false;
            DistrictEnabled = false;
            StationEnabled = false;
            UnitEnabled = false;            
            PersonnelEnabled = false;
        }

        /// <summary>
        /// Gets the Jurisdiction in background.
        /// </summary>
        private void SetUpGetJurisdictionBackgroundWorker()
        {
            // The background part copies the proxy's "Jurisdiction" list into a new Dictionary, so
            // each load replaces the property with a fresh object. The completion part assigns it
            // through the setter, which notifies the view.
            getJurisdictionBgWorker = new BackgroundTaskManager<Dictionary<string, string>>(
                () =>
                {
                    return new Dictionary<string, string>(calendarProxy.GetCalendarList("Jurisdiction"));
                },
                result =>
                {
                    Jurisdiction = result;
                });
        }
        /// <summary>
        /// Lazy load of the Jurisdiction.
        /// </summary>
        private void LazyFetchJurisdiction()
        {
            // Does nothing until SetUpGetJurisdictionBackgroundWorker has run.
            if (getJurisdictionBgWorker != null)
                getJurisdictionBgWorker.RunBackgroundTask();
        }

        /// <summary>
        /// Gets the District in background.
        /// </summary>
        private void SetUpGetDistrictBackgroundWorker()
        {
            // Works like the jurisdiction worker but asks the proxy for the "District" list and
            // stores it in District.
            getDistrictBgWorker = new BackgroundTaskManager<Dictionary<string, string>>(
                () =>
                {
                    return new Dictionary<string, string>(calendarProxy.GetCalendarList("District"));
                },
                result =>
                {
                    District = result;
                });
        }
        /// <summary>
        /// Lazy load of the District.
        /// </summary>
        private void LazyFetchDistrict()
        {
            // Does nothing until the district worker exists.
            if (getDistrictBgWorker != null)
                getDistrictBgWorker.RunBackgroundTask();
        }

        /// <summary>
        /// Gets the Station in background.
        /// </summary>
        private void SetUpGetStationBackgroundWorker()
        {
            // Works like the jurisdiction worker but asks the proxy for the "Station" list and
            // stores it in Station.
            getStationBgWorker = new BackgroundTaskManager<Dictionary<string, string>>(
                () =>
                {
                    return new Dictionary<string, string>(calendarProxy.GetCalendarList("Station"));
                },
                result =>
                {
                    Station = result;
                });
        }
        /// <summary>
        /// Lazy load of the Station.
        /// </summary>
        private void LazyFetchStation()
        {
            // Does nothing until the station worker exists.
            if (getStationBgWorker != null)
                getStationBgWorker.RunBackgroundTask();
        }

        /// <summary>
        /// Gets the Unit in background.
        /// </summary>
        private void SetUpGetUnitBackgroundWorker()
        {
            // Works like the jurisdiction worker but asks the proxy for the "Unit" list and stores
            // it in Unit.
            getUnitBgWorker = new BackgroundTaskManager<Dictionary<string, string>>(
                () =>
                {
                    return new Dictionary<string, string>(calendarProxy.GetCalendarList("Unit"));
                },
                result =>
                {
                    Unit = result;
                });
        }
        /// <summary>
        /// Lazy load of the Unit.
        /// </summary>
        private void LazyFetchUnit()
        {
            // Does nothing until the unit worker exists.
            if (getUnitBgWorker != null)
                getUnitBgWorker.RunBackgroundTask();
        }

        /// <summary>
        /// Gets the Personnel in background.
        /// </summary>
        private void SetUpGetPersonnelBackgroundWorker()
        {
            // Works like the jurisdiction worker but asks the proxy for the "Personnel" list and
            // stores it in Personnel.
            getPersonnelBgWorker = new BackgroundTaskManager<Dictionary<string, string>>(
                () =>
                {
                    return new Dictionary<string, string>(calendarProxy.GetCalendarList("Personnel"));
                },
                result =>
                {
                    Personnel = result;
                });
        }
        /// <summary>
        /// Lazy load of the Personnel.
        /// </summary>
        private void LazyFetchPersonnel()
        {
            // Does nothing until the personnel worker exists.
            if (getPersonnelBgWorker != null)
                getPersonnelBgWorker.RunBackgroundTask();
        }

        /// <summary>
        /// Apply filters command.
        /// </summary>
        private void ExecuteApplyFiltersCommand()
        {
            // CommandSucceeded is false while the message goes out and becomes true afterwards. If
            // NotifyColleagues throws, it stays false. The view model sends only a true flag, and
            // listeners read the filter lists themselves.
            ApplyFiltersCommand.CommandSucceeded = false;
            Mediator.NotifyColleagues<bool>("ApplyFiltersCommandMessage", true);
            ApplyFiltersCommand.CommandSucceeded = true;
        }

        /// <summary>
        /// Confirms if the apply filters command can be executed.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteApplyFiltersCommand()
        {
            // Apply can run at any time, even when no category has a selection.
            return true;
        }

        /// <summary>
        /// Clear filters command.
        /// </summary>
        private void ExecuteClearFiltersCommand()
        {
            // The filters are reset before the message goes out, so listeners that read the filter
            // lists while handling "ClearFiltersCommandMessage" already see null.
            ClearFiltersCommand.CommandSucceeded = false;
            ResetFilters();
            Mediator.NotifyColleagues<bool>("ClearFiltersCommandMessage", true);
            ClearFiltersCommand.CommandSucceeded = true;
        }

        /// <summary>
        /// Confirms if the clear filters command can be executed.
        /// </summary>
        /// <returns></returns>
        private bool CanExecuteClearFiltersCommand()
        {
            return true;
        }

        /// <summary>
        /// Sets the key lists to null rather than emptying them, and the selection handler creates
        /// a new list when it next finds null. Dictionaries and enabled flags are left as they are,
        /// so the choices stay loaded.
        /// </summary>
        private void ResetFilters()
        {
            JurisdictionFiltersList = null;
            DistrictFiltersList = null;
            StationFiltersList = null;
            UnitFiltersList = null;
            PersonnelFiltersList = null;
            JurisdictionSelectedItem = null;
            DistrictSelectedItem = null;
            StationSelectedItem = null;
            UnitSelectedItem = null;
            PersonnelSelectedItem = null;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// e.Tag chooses the category. A Tag that matches no case, or a null Tag, does nothing.
        /// Each branch makes sure a key list exists, maps the added text to a key and appends it if
        /// absent, maps the removed text to a key and removes it, then assigns the list back.
        /// Example: Jurisdiction {"J1":"North","J2":"South"}, the list holds ["J2"], and the user
        /// moves from South to North, so the list becomes ["J1"].
        /// </summary>
        protected void OnSelectedListBoxItemChanged(object sender, SelectedListBoxItemChangedEventArgs e)
        {
            //item was selected
            switch (e.Tag)//determine what list box we are dealing with
            {
                #region Jurisdictions

                case "Jurisdiction":

                    // A null list here means ResetFilters ran. The replacement is written to the
                    // field, so no notification fires until the reassignment at the end of the
                    // branch.
                    if (JurisdictionFiltersList == null)
                    {
                        jurisdictionFiltersList = new List<string>();
                        if (JurisdictionFiltersList == null) return;
                    }

                    // This local names the same list object as the property, so the Add and Remove
                    // calls below change the bound list directly.
                    var juristictionsList = JurisdictionFiltersList;

                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        string jurisdictionItem = FindItemKeyInDictionary(Jurisdiction, e.AddedItem);
                        // An empty key means the text was not found or the dictionary is not
                        // loaded yet, and it is skipped. The Contains check keeps each key at most
                        // once.
                        if (jurisdictionItem != string.Empty && !juristictionsList.Contains(jurisdictionItem))
                        {
                            juristictionsList.Add(jurisdictionItem);
                        }
                    }

                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        string jurisdictionItem = FindItemKeyInDictionary(Jurisdiction, e.RemovedItem);
                        // If the removed text is unknown, the key is empty, and the Contains check
                        // skips removal because no empty key is ever added.
                        if (juristictionsList.Contains(jurisdictionItem))
                        {
                            juristictionsList.Remove(jurisdictionItem);
                        }
                    }

                    // The list was changed in place, so it is assigned null and then the same
                    // list. This raises two notifications, and the second one carries a null-free
                    // value.
                    JurisdictionFiltersList = null;
                    JurisdictionFiltersList = juristictionsList;

                    break;

                #endregion
                #region Districts

                case "District":

                    // Unlike the jurisdiction branch, the new list goes through the property, so
                    // its creation already raises one notification.
                    if (DistrictFiltersList == null)
                    {
                        DistrictFiltersList = new List<string>();
                        if (DistrictFiltersList == null) return;
                    }

                    var districtsList = DistrictFiltersList;

                    // Adds the district key for the selected text, skipping unknown text and keys
                    // already present.
                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        string item = FindItemKeyInDictionary(District, e.AddedItem);
                        if (item != string.Empty && !districtsList.Contains(item))
                        {
                            districtsList.Add(item);
                        }
                    }

                    // Removes the district key for the deselected text when the list holds it.
                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        string item = FindItemKeyInDictionary(District, e.RemovedItem);
                        if (districtsList.Contains(item))
                        {
                            districtsList.Remove(item);
                        }
                    }

                    // Assigns null and then the same list so the in-place edits are announced.
                    DistrictFiltersList = null;
                    DistrictFiltersList = districtsList;
                    break;

                #endregion
                #region Station

                case "Station":

                    // Creates the station list through the property when ResetFilters left it
                    // null.
                    if (StationFiltersList == null)
                    {
                        StationFiltersList = new List<string>();
                        if (StationFiltersList == null) return;
                    }

                    var stationsList = StationFiltersList;

                    // Adds the station key for the selected text, skipping empty keys and
                    // duplicates.
                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Station, e.AddedItem);
                        if (item != string.Empty && !stationsList.Contains(item))
                        {
                            stationsList.Add(item);
                        }
                    }

                    // Removes the station key for the deselected text when present.
                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Station, e.RemovedItem);
                        if (stationsList.Contains(item))
                        {
                            stationsList.Remove(item);
                        }
                    }

                    // Assigns null and then the same list to announce the in-place edits.
                    StationFiltersList = null;
                    StationFiltersList = stationsList;
                    break;

                #endregion
                #region Units

                case "Unit":

                    // Creates the unit list through the property when it is null.
                    if (UnitFiltersList == null)
                    {
                        UnitFiltersList = new List<string>();
                        if (UnitFiltersList == null) return;
                    }

                    var unitsList = UnitFiltersList;

                    // Adds the unit key for the selected text, skipping empty keys and duplicates.
                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Unit, e.AddedItem);
                        if (item != string.Empty && !unitsList.Contains(item))
                        {
                            unitsList.Add(item);
                        }
                    }

                    // Removes the unit key for the deselected text when present.
                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Unit, e.RemovedItem);
                        if (unitsList.Contains(item))
                        {
                            unitsList.Remove(item);
                        }
                    }

                    // Assigns null and then the same list to announce the in-place edits.
                    UnitFiltersList = null;
                    UnitFiltersList = unitsList;
                    break;

                #endregion
                #region Personnels

                case "Personnel":

                    // Creates the personnel list through the property when it is null.
                    if (PersonnelFiltersList == null)
                    {
                        PersonnelFiltersList = new List<string>();
                        if (PersonnelFiltersList == null) return;
                    }

                    var perosnnelsList = PersonnelFiltersList;

                    // Adds the personnel key for the selected text, skipping empty keys and
                    // duplicates.
                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Personnel, e.AddedItem);
                        if (item != string.Empty && !perosnnelsList.Contains(item))
                        {
                            perosnnelsList.Add(item);
                        }
                    }

                    // Removes the personnel key for the deselected text when present.
                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        string item = FindItemKeyInDictionary(Personnel, e.RemovedItem);
                        if (perosnnelsList.Contains(item))
                        {
                            perosnnelsList.Remove(item);
                        }
                    }

                    // Assigns null and then the same list to announce the in-place edits.
                    PersonnelFiltersList = null;
                    PersonnelFiltersList = perosnnelsList;
                    break;

                    #endregion
            }
        }

        /// <summary>
        /// Maps list box text back to a key within one choice list only. Returns string.Empty when
        /// the list is not loaded or holds no matching value.
        /// </summary>
        private string FindItemKeyInDictionary(Dictionary<string, string> dictionary, string value)
        {
            if (dictionary == null) return string.Empty;
            // A linear scan where the first match wins. If keys "A" and "B" both show "North", the
            // key enumerated first is added for "North" and is also the one removed later.
            foreach (var entry in dictionary)
            {
                if (entry.Value == value) return entry.Key;
            }
            return string.Empty;
        }
        #endregion
        #region Private Fields
        //Command Fields
        private SelectedListBoxItemChangedCommand selectedListBoxItemChangedCommand;
        /// <summary>
        /// The two commands are created once in the constructor and returned by the read-only
        /// properties.
        /// </summary>
        private SimpleCommand applyFiltersCommand, clearFiltersCommand;
        //BackGround Commands
        private BackgroundTaskManager<string> getSystemFiltersBgWorker;
        /// <summary>
        /// One worker per category, each created once and reused for every later fetch of that
        /// category.
        /// </summary>
        private BackgroundTaskManager<Dictionary<string, string>> getJurisdictionBgWorker;
        private BackgroundTaskManager<Dictionary<string, string>> getDistrictBgWorker;
        private BackgroundTaskManager<Dictionary<string, string>> getStationBgWorker;
        private BackgroundTaskManager<Dictionary<string, string>> getUnitBgWorker;
        private BackgroundTaskManager<Dictionary<string, string>> getPersonnelBgWorker;
        //Jurisdiction
        private Dictionary<string, string> jurisdiction;
        private bool jurisdictionEnabled;
        private string jurisdictionSelectedItem;
        /// <summary>
        /// Each key list starts empty, but after ResetFilters it can be null, and the selection
        /// handler covers both states.
        /// </summary>
        private List<string> jurisdictionFiltersList = new List<string>();
        //District
        private Dictionary<string, string> district;
        private bool districtEnabled;
        private string districtSelectedItem;
        private List<string> districtFiltersList = new List<string>();
        //Station
        private Dictionary<string, string> station;
        private bool stationEnabled;
        private string stationSelectedItem;
        private List<string> stationFiltersList = new List<string>();
        //Unit
        private Dictionary<string, string> unit;
        private bool unitEnabled;
        private string unitSelectedItem;
        private List<string> unitFiltersList = new List<string>();
        //Personnel
        private Dictionary<string, string> personnel;
        private bool personnelEnabled;
        private string personnelSelectedItem;
        private List<string> personnelFiltersList = new List<string>();
        //Model
        private UserCredentialModel userCredentialModel;
        /// <summary>
        /// Null until assigned. GetSystemFilters calls Contains on it, so it must hold a list by
        /// the time a definition fetch completes.
        /// </summary>
        private List<string> filtersList;
        //Proxies
        private CalendarProxy calendarProxy;
        //Other
        private List<string> selectedItems = new List<string>();
        #endregion
        #region Observable Helpers

        /// <summary>
        /// Built once per type from property expressions, so setters reuse the same args instead of
        /// creating new ones on each change.
        /// </summary>
        private static PropertyChangedEventArgs jurisdictionSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.JurisdictionSelectedItem);

        private static PropertyChangedEventArgs jurisdictionChangeArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.Jurisdiction);

        private static PropertyChangedEventArgs jurisdictionEnabledChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.JurisdictionEnabled);

        private static PropertyChangedEventArgs jurisdictionFiltersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.JurisdictionFiltersList);

        private static PropertyChangedEventArgs districtSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.DistrictSelectedItem);

        private static PropertyChangedEventArgs districtChangeArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.District);

        private static PropertyChangedEventArgs districtEnabledChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.DistrictEnabled);

        private static PropertyChangedEventArgs districtFiltersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.DistrictFiltersList);

        private static PropertyChangedEventArgs stationSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.StationSelectedItem);

        private static PropertyChangedEventArgs stationChangeArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.Station);

        private static PropertyChangedEventArgs stationEnabledChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.StationEnabled);

        private static PropertyChangedEventArgs stationFiltersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.StationFiltersList);

        private static PropertyChangedEventArgs unitSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.UnitSelectedItem);

        private static PropertyChangedEventArgs unitChangeArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.Unit);

        private static PropertyChangedEventArgs unitEnabledChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.UnitEnabled);

        private static PropertyChangedEventArgs unitFiltersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.UnitFiltersList);

        private static PropertyChangedEventArgs personnelSelectedItemChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.PersonnelSelectedItem);

        private static PropertyChangedEventArgs personnelChangeArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.Personnel);

        private static PropertyChangedEventArgs personnelEnabledChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.PersonnelEnabled);

        private static PropertyChangedEventArgs personnelFiltersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.PersonnelFiltersList);

        private static PropertyChangedEventArgs userCredentialModelChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.UserCredentialModel);

        private static PropertyChangedEventArgs filtersListChangedArgs =
            ObservableHelper.CreateArgs<FiltersViewModel>(x => x.FiltersList);
        #endregion
        #region Internal Classes

        /// <summary>
        /// Adapts a ListBox SelectionChanged event, passed in as an EventParameters command
        /// parameter, into a SelectedListBoxItemChangedEventArgs. The args carry the first added
        /// item's text, the first removed item's text and the list box Tag. Any items after index 0
        /// in either collection are dropped, so selecting several items in one change reports only
        /// one.
        /// </summary>
        internal class SelectedListBoxItemChangedCommand : ICommand
        {

            public event SelectedListBoxItemChangedEventHandler SelectedListBoxItemChanged;

            /// <summary>
            /// Nothing is built when no handler is attached. The sender is cast to ListBox and
            /// e.EventArgs to SelectionChangedEventArgs, and any other types throw
            /// InvalidCastException.
            /// </summary>
            protected void OnMySelectedListBoxItemChanged(object sender, EventParameters e)
            {
                if (SelectedListBoxItemChanged != null)
                {
                    var args = new SelectedListBoxItemChangedEventArgs();

                    // AddedItem stays at its default unless an item was added. The handler tests
                    // for both null and empty, so either value means nothing was added.
                    if (((System.Windows.Controls.SelectionChangedEventArgs)(e.EventArgs)).AddedItems.Count > 0)
                    {
                        args.AddedItem = ((System.Windows.Controls.SelectionChangedEventArgs)(e.EventArgs)).AddedItems[0].ToString();
                    }
                    if (((System.Windows.Controls.SelectionChangedEventArgs)(e.EventArgs)).RemovedItems.Count > 0)
                    {
                        args.RemovedItem = ((System.Windows.Controls.SelectionChangedEventArgs)(e.EventArgs)).RemovedItems[0].ToString();
                    }
                    // Without a Tag, args.Tag keeps its default, and the handler's switch matches
                    // no category.
                    if (((System.Windows.Controls.ListBox)(sender)).Tag != null)
                    {
                        args.Tag = ((System.Windows.Controls.ListBox)(sender)).Tag.ToString();
                    }

                    SelectedListBoxItemChanged(sender, args);
                }
            }

            #region ICommand Members

            /// <summary>
            /// Forwards to CommandManager.RequerySuggested, the global WPF requery event. Because
            /// CanExecute returns true in every case, a requery never changes the command's state.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                if (parameter != null)
                {
                    // A non-null parameter of any other type throws InvalidCastException here. A
                    // null Sender makes the call a no-op.
                    var newParam = (EventParameters)parameter;
                    if (newParam.Sender != null)
                    {
                        OnMySelectedListBoxItemChanged(newParam.Sender, newParam);
                    }
                }
            }

            public bool CanExecute(object parameter)
            {
                // The command is executable at all times, so the view never disables it.
                return true;
            }

            #endregion
        }
        #endregion
    }
}
