/*
 * Backs the entry-type filter flyout. It holds the dictionary of entry types, tracks which type
 * keys are selected, and exposes commands to apply or clear the selection. A ListBox selection
 * change arrives at SelectedListBoxItemChanged as EventParameters. The nested command turns it
 * into added and removed text plus the ListBox Tag, and OnSelectedListBoxItemChanged maps those
 * display values back to keys in SelectedEntryTypesFilterList. Apply and clear only announce
 * through the Mediator; clear empties the selection first. Every setter raises change
 * notification, even for an unchanged value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
using Zalvero.Mvvm.Core;
using Zalvero.DataModel.Calendar;
using Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
    public class TypesFlyoutViewModel : ViewModelBase
    {
        #region Fields
        private UserCredentialModel userCredentialModel;
        /// <summary>
        /// Built in the constructor from the converted credential and the executable path.
        /// </summary>
        private CalendarProxy calendarProxy;
        private static PropertyChangedEventArgs entryTypesCaptionChangeArgs =
                        ObservableHelper.CreateArgs<CalendarViewModel>(x => x.EntryTypesCaption);
        private Dictionary<String, String> entryTypes;
        private static PropertyChangedEventArgs userCredentialModelChangedArgs =
                                   ObservableHelper.CreateArgs<TypesFlyoutViewModel>(x => x.UserCredentialModel);
        private static PropertyChangedEventArgs entryTypesChangedArgs =
                                   ObservableHelper.CreateArgs<TypesFlyoutViewModel>(x => x.EntryTypes);
        private bool entryTypeEnabled;
        private static PropertyChangedEventArgs entryTypeEnabledChangedArgs =
                                   ObservableHelper.CreateArgs<TypesFlyoutViewModel>(x => x.EntryTypeEnabled);
        private string entryTypeSelectedItem;
        private static PropertyChangedEventArgs entryTypeSelectedItemChangedArgs =
                                   ObservableHelper.CreateArgs<TypesFlyoutViewModel>(x => x.EntryTypeSelectedItem);
        /// <summary>
        /// Starts as an empty list, but EntryTypes and ResetFilters set it to null, and
        /// OnSelectedListBoxItemChanged recreates it on the next selection, so readers must allow
        /// null.
        /// </summary>
        private List<String> selectedEntryTypesFilterList = new List<String>();
        private static PropertyChangedEventArgs selectedEntryTypesFilterListChangedArgs =
                                   ObservableHelper.CreateArgs<TypesFlyoutViewModel>(x => x.SelectedEntryTypesFilterList);
        private String entryTypesCaption;
        private SelectedListBoxItemChangedCommand selectedListBoxItemChangedCommand;
        private SimpleCommand applyExtendedFiltersCommand;
        private SimpleCommand clearExtendedFiltersCommand;
        #endregion

        #region Constructor
        public TypesFlyoutViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
        {
            // UserCredentialModel is assigned first because the conversion on the next line reads
            // the property; a null model makes that conversion throw, so the proxy is never given
            // a null credential from here.
            UserCredentialModel = userCredentialModel;
            calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(UserCredentialModel), fmsExePath);

            DisplayName = "Types Filter";

            // Subscribing here routes every selection change the nested command reports to
            // OnSelectedListBoxItemChanged.
            selectedListBoxItemChangedCommand = new SelectedListBoxItemChangedCommand();
            selectedListBoxItemChangedCommand.SelectedListBoxItemChanged += OnSelectedListBoxItemChanged;

            // Both commands can always execute, since their CanExecute methods return true.
            applyExtendedFiltersCommand = new SimpleCommand { CanExecuteDelegate = x => CanExecuteApplyExtendedFiltersCommand(),
                                                              ExecuteDelegate = x => ExecuteApplyExtendedFiltersCommand() };

            clearExtendedFiltersCommand = new SimpleCommand { CanExecuteDelegate = x => CanExecuteClearExtendedFiltersCommand(),
                                                              ExecuteDelegate = x => ExecuteClearExtendedFiltersCommand() };
        }
        #endregion

        #region Calendar Entry Types List Change Logic
        /// <summary>
        /// Acts as an ICommand that turns a view selection event into a view-model event; Execute
        /// receives EventParameters, and the raised args carry item text rather than the selected
        /// objects.
        /// </summary>
        internal class SelectedListBoxItemChangedCommand : ICommand
        {
            #region Event
            public event SelectedListBoxItemChangedEventHandler SelectedListBoxItemChanged;

            protected void OnMySelectedListBoxItemChanged(object sender, EventParameters e)
            {
                if (SelectedListBoxItemChanged != null)
                {
                    SelectedListBoxItemChangedEventArgs args = new SelectedListBoxItemChangedEventArgs();

                    // Only the first added item and the first removed item are taken, so a change
                    // that selects several items at once reports just one of each, converted with
                    // ToString.
                    if (((SelectionChangedEventArgs)(e.EventArgs)).AddedItems.Count > 0)
                    {
                        args.AddedItem = ((SelectionChangedEventArgs)(e.EventArgs)).AddedItems[0].ToString();
                    }
                    if (((SelectionChangedEventArgs)(e.EventArgs)).RemovedItems.Count > 0)
                    {
                        args.RemovedItem = ((SelectionChangedEventArgs)(e.EventArgs)).RemovedItems[0].ToString();
                    }
                    // The sender must be a ListBox or the cast throws; its Tag, as text, tells the
                    // handler which list changed.
                    if (((ListBox)(sender)).Tag != null)
                    {
                        args.Tag = ((ListBox)(sender)).Tag.ToString();
                    }

                    SelectedListBoxItemChanged(sender, args);
                }
            }
            #endregion

            #region ICommand Members
            /// <summary>
            /// Forwarding to CommandManager.RequerySuggested makes WPF query CanExecute whenever it
            /// re-evaluates commands, so this class never raises the event itself.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                // A null parameter or null sender is ignored; any other parameter must be
                // EventParameters whose EventArgs is a SelectionChangedEventArgs.
                if (parameter != null)
                {
                    EventParameters eParameters = (EventParameters)parameter;
                    if (eParameters.Sender != null)
                    {
                        OnMySelectedListBoxItemChanged(eParameters.Sender, eParameters);
                    }
                }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }
            #endregion
        }

        public ICommand SelectedListBoxItemChanged
        {
            get { return selectedListBoxItemChangedCommand; }
        }

        public SimpleCommand ApplyExtendedFiltersCommand
        {
            get { return applyExtendedFiltersCommand; }
        }

        public SimpleCommand ClearExtendedFiltersCommand
        {
            get { return clearExtendedFiltersCommand; }
        }

        public String EntryTypesCaption
        {
            get
            {
                return entryTypesCaption;
            }
            set
            {

                entryTypesCaption = value;
                NotifyPropertyChanged(entryTypesCaptionChangeArgs);
            }
        }

        public UserCredentialModel UserCredentialModel
        {
            get
            {
                return this.userCredentialModel;
            }
            set
            {

                this.userCredentialModel = value;
                NotifyPropertyChanged(userCredentialModelChangedArgs);

            }
        }

        public Dictionary<String, String> EntryTypes
        {
            get
            {
                return entryTypes;
            }
            // Setting new types first clears SelectedEntryTypesFilterList to null, so its
            // notification is raised before the EntryTypes notification.
            set
            {
                entryTypes = value;
                SelectedEntryTypesFilterList = null;
                NotifyPropertyChanged(entryTypesChangedArgs);
            }
        }

        public bool EntryTypeEnabled
        {
            get { return this.entryTypeEnabled; }
            set
            {
                this.entryTypeEnabled = value;
                NotifyPropertyChanged(entryTypeEnabledChangedArgs);
            }
        }

        public String EntryTypeSelectedItem
        {
            get { return this.entryTypeSelectedItem; }
            set
            {
                this.entryTypeSelectedItem = value;
                NotifyPropertyChanged(entryTypeSelectedItemChangedArgs);
            }
        }

        public List<String> SelectedEntryTypesFilterList
        {
            get { return this.selectedEntryTypesFilterList; }
            set
            {
                this.selectedEntryTypesFilterList = value;
                NotifyPropertyChanged(selectedEntryTypesFilterListChangedArgs);
            }
        }
        #endregion

        /// <summary>
        /// Copies the six wrapped DataValue fields into a business UserCredential; the model and
        /// each wrapped field must be non-null.
        /// </summary>
        private UserCredential UserCredentialModelToUserCredential(UserCredentialModel userCredentialModel)
        {
            UserCredential userCredential = new UserCredential();
            userCredential.UserId = userCredentialModel.UserID.DataValue;
            userCredential.UserAgency = userCredentialModel.UserAgency.DataValue;
            userCredential.UserState = userCredentialModel.UserState.DataValue;
            userCredential.UserFDID = userCredentialModel.UserFDID.DataValue;
            userCredential.UserJurisdiction = userCredentialModel.UserJurisdiction.DataValue;
            userCredential.InstallConfig = userCredentialModel.InstallConfig.DataValue;

            return userCredential;
        }

        /// <summary>
        /// The nested initializers for EntryDefinition and LocationDefinition set members on
        /// objects the new CalendarEntry already holds rather than creating them, so those objects
        /// must exist after construction or a NullReferenceException follows.
        /// </summary>
        private CalendarEntry CalendarEntryModelToCalendarEntry(CalendarEntryModel calendarEntryModel)
        {
            CalendarEntry calendarEntry = new Zalvero.DataModel.Calendar.CalendarEntry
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

        private void ExecuteApplyExtendedFiltersCommand()
        {
            // CommandSucceeded is false before the Mediator message and true only after
            // NotifyColleagues returns; if notification throws, it stays false.
            ApplyExtendedFiltersCommand.CommandSucceeded = false;

            // Only a true flag is sent; the current filter list is not part of the message.
            Mediator.NotifyColleagues<bool>("ApplyExtendedFiltersCommandMessage", true);
                          
            ApplyExtendedFiltersCommand.CommandSucceeded = true;
        }

        private bool CanExecuteApplyExtendedFiltersCommand()
        {
            return true;
        }

        private void ExecuteClearExtendedFiltersCommand()
        {
            ClearExtendedFiltersCommand.CommandSucceeded = false;

            // Resetting before notifying means colleagues that react to the clear message already
            // see a null filter list and no selected item.
            ResetFilters();

            Mediator.NotifyColleagues<bool>("ClearExtendedFiltersCommandMessage", true);

            ClearExtendedFiltersCommand.CommandSucceeded = true;
        }

        private bool CanExecuteClearExtendedFiltersCommand()
        {
            return true;
        }

        private void ResetFilters()
        {
            SelectedEntryTypesFilterList = null;
            EntryTypeSelectedItem = null;
        }

        /// <summary>
        /// Applies one selection change to SelectedEntryTypesFilterList by key, and only for lists
        /// tagged "Entry Type". A newly selected display value adds its dictionary key once; a
        /// deselected one removes it. Example: with EntryTypes {"A": "Alpha"}, selecting Alpha adds
        /// "A" and deselecting it removes "A".
        /// </summary>
        protected void OnSelectedListBoxItemChanged(object sender, SelectedListBoxItemChangedEventArgs e)
        {
            // if the filter does not have any previous selections from user, we initialize it
            if (e.Tag == "Entry Type")
            {
                // The list is null after a reset or after new EntryTypes, so the first selection
                // after either one starts a fresh list.
                if (SelectedEntryTypesFilterList == null)
                {
                    SelectedEntryTypesFilterList = new List<String>();
                }

                if (SelectedEntryTypesFilterList != null)
                {
                    // This is the same list object, not a copy, so the edits below change it
                    // before any notification is raised.
                    List<String> tempEntryTypesFilterList = SelectedEntryTypesFilterList; 

                    // when user selects an entry type item, the item is added to the filter list
                    if (e.AddedItem != string.Empty && e.AddedItem != null)
                    {
                        String key = FindItemKeyInDictionary(e.AddedItem);
                        // The Contains check keeps each key at most once, even when the same item
                        // is reported as added twice.
                        if (!tempEntryTypesFilterList.Contains(key))
                        {
                            tempEntryTypesFilterList.Add(key);
                        }
                    }

                    // when user unselects an entry types item, the item is removed from the filter list
                    if (e.RemovedItem != string.Empty && e.RemovedItem != null)
                    {
                        String key = FindItemKeyInDictionary(e.RemovedItem);
                        if (tempEntryTypesFilterList.Contains(key))
                        {
                            tempEntryTypesFilterList.Remove(key);
                        }
                    }

                    // Passing through null gives bindings two different values in turn, so a
                    // target that ignores an unchanged reference still refreshes with the edited
                    // list.
                    SelectedEntryTypesFilterList = null;
                    SelectedEntryTypesFilterList = tempEntryTypesFilterList;
                }
            }
        }

        /// <summary>
        /// Searches by display value in enumeration order and returns the first matching key, so
        /// with duplicate values the earliest key wins. No match, or null EntryTypes, returns an
        /// empty string.
        /// </summary>
        private String FindItemKeyInDictionary(String value)
        {
            if (entryTypes != null)
            {
                foreach (KeyValuePair<String, String> pair in entryTypes)
                {
                    if (pair.Value == value)
                    {
                        return pair.Key;
                    }
                }
            }
            return string.Empty;
        }
       
    }
}
