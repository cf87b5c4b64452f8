/*
 * Backs a daily entries list: it holds the selected calendar appointment, derives a display date
 * string from it, and works out whether Edit and View are offered for that appointment. Each
 * change of CurrentlySelectedAppointment updates the date string and then starts
 * getEditViewBgWorker. That worker fetches the calendar definition XML through calendarProxy. Its
 * completion handler parses the XML and passes it to EnableEditView, which first clears every flag
 * and then sets EditEnabled and ViewEnabled from the right-click options defined for the
 * appointment's entry subtype. Every property setter raises a change notification, using argument
 * objects shared across the class.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Documents;
    using System.Xml.Linq;
    using Zalvero.DataModel.Calendar;
    using Zalvero.Mvvm.Calendar.ClientII.UIModels;
    using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
    using Zalvero.Mvvm.Calendar.ClientII.Views;
    using Zalvero.Mvvm.Core;

    /// <summary>
    /// DailyEntryViewModel
    /// </summary>
    public class DailyEntryViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for UserCredentialModel. The constructor converts it once into the
        /// credential handed to calendarProxy, so a later assignment through the property does not
        /// change the credential the proxy already holds.
        /// </summary>
        private UserCredentialModel userCredentialModel;

        /// <summary>
        /// Created once in the constructor and read only by the background work function, which
        /// asks it for the calendar definition XML.
        /// </summary>
        private CalendarProxy calendarProxy;

        /// <summary>
        /// Pairs a work function that returns the definition XML with a completion handler that
        /// applies it. It is built once in the constructor and rerun on every change of selection.
        /// </summary>
        private BackgroundTaskManager<string> getEditViewBgWorker;

        private DateTime selectedDate;

        private string localSelectedDateAsString;

        private CalendarEntryModel currentlySelectedAppointment;

        private bool editEnabled;

        /// <summary>
        /// Nullable like the other selection flags, but the shown code only ever assigns false to
        /// them, in ResetDPS.
        /// </summary>
        private bool? editIsSelected;

        private bool viewEnabled;

        private bool? viewIsSelected;

        private bool? printIsSelected;

        /// <summary>
        /// Each argument object is built once per class and reused for every notification of its
        /// property, so raising a notification creates no new instance.
        /// </summary>
        private static PropertyChangedEventArgs editEnabledChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.EditEnabled);

        private static PropertyChangedEventArgs editIsSelectedChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.EditIsSelected);

        private static PropertyChangedEventArgs viewEnabledChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.ViewEnabled);

        private static PropertyChangedEventArgs viewIsSelectedChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.ViewIsSelected);

        private static PropertyChangedEventArgs printIsSelectedChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.PrintIsSelected);

        private static PropertyChangedEventArgs selectedDateChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.SelectedDate);

        private static PropertyChangedEventArgs localSelectedDateAsStringChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.LocalSelectedDateAsString);

        private static PropertyChangedEventArgs userCredentialModelChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.UserCredentialModel);

        private static PropertyChangedEventArgs currentlySelectedAppointmentChangedArgs = ObservableHelper.CreateArgs<DailyEntryViewModel>(x => x.CurrentlySelectedAppointment);

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyEntryViewModel"/> class.
        /// </summary>
        public DailyEntryViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
        {
            // Assigned through the property before the proxy is built, because the next line reads
            // the property to build the credential. This assignment also raises
            // UserCredentialModel's notification.
            this.UserCredentialModel = userCredentialModel;
            // The conversion dereferences every wrapped value, so the credential model passed in
            // must be non-null with all its members populated.
            this.calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(this.UserCredentialModel), fmsExePath);

            this.DisplayName = "Daily Entries List";
            // Runs last in the constructor. Until it runs, getEditViewBgWorker is null and
            // LazyFetchEditViewPrint does nothing.
            this.SetUpEditViewBackgroundWorker();
        }

        public bool EditEnabled
        {
            get 
            { 
                return this.editEnabled;
            }

            set
            {
                // The setter notifies even when the value is unchanged, and so do the setters that
                // follow.
                this.editEnabled = value;
                NotifyPropertyChanged(editEnabledChangedArgs);
            }
            
        }

        /// <summary>
        /// Gets or sets a value indicating whether edit is selected.
        /// </summary>
        public bool? EditIsSelected
        {
            get
            {
                return this.editIsSelected;
            }

            set
            {
                this.editIsSelected = value;
                NotifyPropertyChanged(editIsSelectedChangedArgs);
            }
        }

        public bool ViewEnabled
        {
            get 
            { 
                return this.viewEnabled;
            }
            
            set
            {
                this.viewEnabled = value;
                NotifyPropertyChanged(viewEnabledChangedArgs);
            }
            
        }

        /// <summary>
        /// Gets or sets a value indicating whether view is selected.
        /// </summary>
        public bool? ViewIsSelected
        {
            get
            {
                return this.viewIsSelected;
            }

            set
            {
                this.viewIsSelected = value;
                NotifyPropertyChanged(viewIsSelectedChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether print is selected.
        /// </summary>
        public bool? PrintIsSelected
        {
            get
            {
                return this.printIsSelected;
            }

            set
            {
                this.printIsSelected = value;
                NotifyPropertyChanged(printIsSelectedChangedArgs);
            }
        }
        
        public DateTime SelectedDate
        {
            get
            {
                return this.selectedDate;
            }

            set
            {
                this.selectedDate = value;
                NotifyPropertyChanged(selectedDateChangedArgs);
            }
        }
        
        public string LocalSelectedDateAsString
        {
            get
            {
                return this.localSelectedDateAsString;
            }

            set
            {
                this.localSelectedDateAsString = value;
                NotifyPropertyChanged(localSelectedDateAsStringChangedArgs);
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

        public CalendarEntryModel CurrentlySelectedAppointment
        {
            get
            {
                return this.currentlySelectedAppointment;
            }

            set
            {
                // The field is stored first because SetLocalSelectedDateAsString and the
                // background filter both read the property.
                this.currentlySelectedAppointment = value;

                // A null selection or a RangeDisplay of false shows the start date. A range entry
                // shows a fixed placeholder instead. For a null selection
                // SetLocalSelectedDateAsString returns without assigning, so the previous string
                // stays on screen.
                if (this.CurrentlySelectedAppointment == null || !this.CurrentlySelectedAppointment.RangeDisplay.DataValue)
                {
                    this.SetLocalSelectedDateAsString();
                }
                else
                {
                    this.LocalSelectedDateAsString = "[Not Available]";
                }

                // Runs for a null selection too. In that case EnableEditView matches no options,
                // and all five flags end up false once the result is applied.
                this.LazyFetchEditViewPrint();

                // The appointment's notification is raised last, after the date string has been
                // updated and the fetch has been started.
                NotifyPropertyChanged(currentlySelectedAppointmentChangedArgs);
            }
        }

        private UserCredential UserCredentialModelToUserCredential(UserCredentialModel userCredentialModel)
        {
            // Unwraps each model field's DataValue into the plain credential expected by
            // CalendarProxy.
            UserCredential userCredential = new UserCredential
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

        private CalendarEntry CalendarEntryModelToCalendarEntry(CalendarEntryModel calendarEntryModel)
        {
            // EntryDefinition and LocationDefinition use nested object initializers without new.
            // These assign members on the objects the CalendarEntry properties already return, so
            // those objects must exist once CalendarEntry is constructed.
            CalendarEntry calendarEntry = new CalendarEntry()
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
                    Station = calendarEntryModel.StationCollection.DataValue,
                },
                PersonnelDefinition = calendarEntryModel.PersonnelCollection.DataValue,
                UnitDefinition = calendarEntryModel.UnitCollection.DataValue,
            };

            return calendarEntry;
        }

        private void SetLocalSelectedDateAsString()
        {
            if (this.CurrentlySelectedAppointment != null)
            {
                // ToLongDateString formats with the current culture's long date pattern and drops
                // the time of day.
                LocalSelectedDateAsString = this.CurrentlySelectedAppointment.StartDate.DataValue.ToLongDateString();
            }
        }

        private void SetUpEditViewBackgroundWorker()
        {
            this.getEditViewBgWorker = new BackgroundTaskManager<string>(() =>
            {
                // The work function only fetches the raw definition text. Parsing and flag updates
                // happen in the completion handler.
                string result = this.calendarProxy.GetCalendarDefinition();

                return result;

            }, (result) =>
            {
                // An empty result skips parsing entirely, so the flags keep whatever values the
                // previous run left.
                if (result != string.Empty)
                {
                    XDocument doc = XDocument.Parse(result);
                    this.EnableEditView(doc);
                }
            });
        }

        private void LazyFetchEditViewPrint()
        {
            // Guards against calls made before the worker exists, such as an appointment set
            // before the constructor's last step.
            if (this.getEditViewBgWorker != null)
            {
                this.getEditViewBgWorker.RunBackgroundTask();
            }
        }

        private void ResetDPS()
        {
            // Clears all five flags before any option is read, so an appointment whose subtype has
            // no Edit or View option never inherits flags from the previous one.
            this.EditEnabled = false;
            this.ViewEnabled = false;
            this.EditIsSelected = false;
            this.ViewIsSelected = false;
            this.PrintIsSelected = false;
        }

        private void EnableEditView(XDocument doc)
        {
            this.ResetDPS();

            // Collects every Option element at the fixed path
            // Root/CalendarEntrySystem/CalendarEntryGroup/RightClickOptions/Options/Option, across
            // all systems and groups. The Select passes each element through unchanged.
            var elements = doc.Root.Elements("CalendarEntrySystem")
                .Elements("CalendarEntryGroup")
                .Elements("RightClickOptions")
                .Elements("Options")
                .Elements("Option")
                .Select((XElement rightClickOptions) =>
            {
                return rightClickOptions;
            });

            List<XElement> optionList = new List<XElement>();

            // Keeps only the Option elements whose parent Options element has an ID attribute
            // equal to the selected appointment's EntrySubType. A null selection keeps none.
            elements.ToList().FindAll((XElement element) =>
            {
                return this.CurrentlySelectedAppointment != null
                    && element.Parent.Attribute("ID").Value == this.CurrentlySelectedAppointment.EntrySubType.DataValue;
            }).ForEach((XElement element) =>
            {
               optionList.Add(element);
            });

            //// check each optionList to see if Edit or View
            Func<XAttribute, XAttribute, bool> itemIsEnabled = (XAttribute id, XAttribute enabled) =>
            {
                // Only the IDs "Edit" and "View" set a flag. Any other option ID, including
                // "Print", is ignored here.
                switch (id.Value)
                {
                    case "Edit":
                        // Convert.ToBoolean accepts "true" or "false" in any letter case and
                        // throws FormatException for other text. When two matching options share
                        // an ID, the later one in document order overwrites the earlier.
                        this.EditEnabled = Convert.ToBoolean(enabled.Value);
                        break;
                    case "View":
                        this.ViewEnabled = Convert.ToBoolean(enabled.Value);
                        break;
                    default:
                        break;
                }

                // The delegate's return value is never read; it is called only for its effect on
                // the flags.
                return true;
            };

            // Example: for subtype X, Options ID="X" holding Option ID="Edit" Enabled="True" and
            // Option ID="Print" Enabled="false" leaves EditEnabled true, ViewEnabled false, and
            // every selection flag false.
            optionList.ForEach((XElement element) => 
            {
                itemIsEnabled(element.Attribute("ID"),element.Attribute("Enabled"));
            });
        }
    }
}
