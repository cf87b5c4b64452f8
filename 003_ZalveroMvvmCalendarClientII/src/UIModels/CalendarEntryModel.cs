/*
 * Presents one calendar entry to the UI as 21 separately wrapped values, each a DataWrapper owned
 * by this model and tagged with a shared static PropertyChangedEventArgs for its property. The
 * constructor creates every wrapper, then caches the list of wrappers, then attaches validation
 * rules. CalendarEntryToCalendarEntryModel fills a fresh instance from a CalendarEntry by writing
 * into each wrapper's DataValue. The validity check and the three edit hooks inherited from
 * EditableValidatingObject each combine the base behaviour with a pass over that cached wrapper
 * list, so a wrapper left out of the list would be skipped by validation and by begin, end and
 * cancel edit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Zalvero.DataModel.Calendar;
using Zalvero.DataModel.Calendar.HelperClasses;
using Zalvero.Mvvm.Core;

namespace Zalvero.Mvvm.Calendar.ClientII.UIModels
{
/// <summary>
/// ViewModel for displaying a <see cref="CalendarEntry"/>.
/// </summary>
    public class CalendarEntryModel : EditableValidatingObject
    {
        /// <summary>
        /// Each field holds the wrapper for one public property, and the value itself lives in the
        /// wrapper's DataValue. Each field is assigned once, through its private setter, and only
        /// the constructor calls those setters.
        /// </summary>
        private DataWrapper<string> itemID;
        private DataWrapper<string> description;
        private DataWrapper<DateTime> startDate;
        private DataWrapper<DateTime> endDate;
        /// <summary>
        /// The display dates and the two display flags have no rules. The conversion method copies
        /// them from the entry as they are, so the model never derives them from StartDate or
        /// EndDate.
        /// </summary>
        private DataWrapper<DateTime> displayStartDate;
        private DataWrapper<DateTime> displayEndDate;
        private DataWrapper<bool> rangeDisplay;
        private DataWrapper<bool> displayTime;
        
        /// <summary>
        /// These classification and status fields are filled from the entry's EntryDefinition by
        /// the conversion method. No rule of this class is attached to any of them, so empty or
        /// null values here break no rule defined in this class.
        /// </summary>
        private DataWrapper<string> jurisdiction;
        private DataWrapper<string> entrySystem;
        private DataWrapper<string> entryGroup;
        private DataWrapper<string> entrySubType;
        private DataWrapper<string> entryType;
        private DataWrapper<string> entryStatus;
        private DataWrapper<string> entryStatusDescription;
        
        /// <summary>
        /// These wrappers hold the location lists and the personnel and unit lists as
        /// ObservableCollections. The conversion method assigns the collection objects read from
        /// the entry's LocationDefinition, PersonnelDefinition and UnitDefinition members.
        /// </summary>
        private DataWrapper<ObservableCollection<string>> districtCollection;
        private DataWrapper<ObservableCollection<string>> zoneCollection;
        private DataWrapper<ObservableCollection<string>> serviceAreaCollection;
        private DataWrapper<ObservableCollection<string>> stationCollection;
        private DataWrapper<ObservableCollection<PersonnelDefinition>> personnelCollection;
        private DataWrapper<ObservableCollection<UnitDefinition>> unitCollection;

        /// <summary>
        /// The change arguments are static, so they are built once for the class and shared by
        /// every instance. Each is created from a property-selector lambda instead of a name
        /// string, and the same object is handed both to the wrapper in the constructor and to
        /// NotifyPropertyChanged in the setter.
        /// </summary>
        private static PropertyChangedEventArgs itemIDChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.ItemID);
        private static PropertyChangedEventArgs descriptionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.Description);
        private static PropertyChangedEventArgs startDateChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.StartDate);
        private static PropertyChangedEventArgs endDateChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EndDate);
        private static PropertyChangedEventArgs displayStartDateChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.DisplayStartDate);
        private static PropertyChangedEventArgs displayEndDateChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.DisplayEndDate);
        private static PropertyChangedEventArgs rangeDisplayChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.RangeDisplay);
        private static PropertyChangedEventArgs displayTimeChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.DisplayTime);
        private static PropertyChangedEventArgs jurisdictionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.Jurisdiction);
        private static PropertyChangedEventArgs entrySystemChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntrySystem);
        private static PropertyChangedEventArgs entryGroupChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntryGroup);
        private static PropertyChangedEventArgs entrySubTypeChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntrySubType);
        private static PropertyChangedEventArgs entryTypeChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntryType);
        private static PropertyChangedEventArgs entryStatusChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntryStatus);
        private static PropertyChangedEventArgs entryStatusDescriptionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.EntryStatusDescription);
        private static PropertyChangedEventArgs districtCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.DistrictCollection);
        private static PropertyChangedEventArgs zoneCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.ZoneCollection);
        private static PropertyChangedEventArgs serviceAreaCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.ServiceAreaCollection);
        private static PropertyChangedEventArgs stationCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.StationCollection);
        private static PropertyChangedEventArgs personnelCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.PersonnelCollection);
        private static PropertyChangedEventArgs unitCollectionChangeArgs = ObservableHelper.CreateArgs<CalendarEntryModel>(x => x.UnitCollection);

        /// <summary>
        /// This list of wrapper properties is gathered once in the constructor and reused by
        /// IsValid and the edit hooks. Because the setters are private and only run before the list
        /// is built, the list stays in step with the properties for the life of the instance.
        /// </summary>
        private IEnumerable<DataWrapperBase> cachedListOfDataWrappers;

        /// <summary>
        /// Construction order matters: the wrappers must be assigned before the helper collects
        /// them. The rules are attached through the backing fields, which would still be null if
        /// the rule calls came first.
        /// </summary>
        public CalendarEntryModel()
        {
            // Each wrapper is given this model and its property's static change arguments, pairing
            // it with the matching property.
            this.ItemID = new DataWrapper<string>(this, itemIDChangeArgs);
            this.Description = new DataWrapper<string>(this, descriptionChangeArgs);
            this.StartDate = new DataWrapper<DateTime>(this, startDateChangeArgs);
            this.EndDate = new DataWrapper<DateTime>(this, endDateChangeArgs);
            this.DisplayStartDate = new DataWrapper<DateTime>(this, displayStartDateChangeArgs);
            this.DisplayEndDate = new DataWrapper<DateTime>(this, displayEndDateChangeArgs);
            this.RangeDisplay = new DataWrapper<bool>(this, rangeDisplayChangeArgs);
            this.DisplayTime = new DataWrapper<bool>(this, displayTimeChangeArgs);
            this.Jurisdiction = new DataWrapper<string>(this, jurisdictionChangeArgs);
            this.EntrySystem = new DataWrapper<string>(this, entrySystemChangeArgs);
            this.EntryGroup = new DataWrapper<string>(this, entryGroupChangeArgs);
            this.EntrySubType = new DataWrapper<string>(this, entrySubTypeChangeArgs);
            this.EntryType = new DataWrapper<string>(this, entryTypeChangeArgs);
            this.EntryStatus = new DataWrapper<string>(this, entryStatusChangeArgs);
            this.EntryStatusDescription = new DataWrapper<string>(this, entryStatusDescriptionChangeArgs);
            this.DistrictCollection = new DataWrapper<ObservableCollection<string>>(this, districtCollectionChangeArgs);
            this.ZoneCollection = new DataWrapper<ObservableCollection<string>>(this, zoneCollectionChangeArgs);
            this.ServiceAreaCollection = new DataWrapper<ObservableCollection<string>>(this, serviceAreaCollectionChangeArgs);
            this.StationCollection = new DataWrapper<ObservableCollection<string>>(this, stationCollectionChangeArgs);
            this.PersonnelCollection = new DataWrapper<ObservableCollection<PersonnelDefinition>>(this, personnelCollectionChangeArgs);
            this.UnitCollection = new DataWrapper<ObservableCollection<UnitDefinition>>(this, unitCollectionChangeArgs);

            // The helper receives the model itself and runs only after every wrapper is assigned.
            // A new wrapper must be created before this call, or it will be missing from
            // validation and from begin, end and cancel edit.
            this.cachedListOfDataWrappers = DataWrapperHelper.GetWrapperProperties(this);

            // A rule's lambda returns true when the value breaks it. DataValue "" gives true and
            // shows "Can not be empty string", while null or " " gives false, since only an exact
            // match with string.Empty counts.
            this.itemID.AddRule(new SimpleRule("DataValue", "Can not be empty string",
                () => { return this.ItemID.DataValue == string.Empty; }));

            // Description uses the same exact-empty-string test as ItemID, so a Description of
            // null or of only spaces is not reported by this rule.
            this.description.AddRule(new SimpleRule("DataValue", "Can not be empty string", 
                () => {  return this.Description.DataValue == string.Empty; }));

            this.startDate.AddRule(new SimpleRule("DataValue", "Can not be null",
                () =>
                {
                    if (this.StartDate.DataValue != null)
                    {
                        return false;
                    }

                    return true;
                }));

            this.endDate.AddRule(new SimpleRule("DataValue", "Can not be null",
                () =>
                {
                    if (this.EndDate.DataValue != null)
                    {
                        return false;
                    }

                    return true;
                }));
        }

        /// <summary>
        /// Every wrapper property follows this shape. The public getter returns the wrapper, and
        /// the private setter stores a new wrapper and raises PropertyChanged with the cached
        /// arguments; only the constructor triggers the setter.
        /// </summary>
        public DataWrapper<string> ItemID
        {
            get
            {
                return this.itemID;
            }
            private set
            {
                this.itemID = value;
                NotifyPropertyChanged(itemIDChangeArgs);
            }
        }

        public DataWrapper<string> Description
        {
            get
            {
                return this.description;
            }
            private set
            {
                this.description = value;
                NotifyPropertyChanged(descriptionChangeArgs);
            }
        }

        public DataWrapper<DateTime> StartDate
        {
            get
            {
                return this.startDate;
            }
            private set
            {
                this.startDate = value;
                NotifyPropertyChanged(startDateChangeArgs);
            }
        }

        public DataWrapper<DateTime> EndDate
        {
            get
            {
                return this.endDate;
            }
            private set
            {
                this.endDate = value;
                NotifyPropertyChanged(endDateChangeArgs);
            }
        }

        public DataWrapper<DateTime> DisplayStartDate
        {
            get
            {
                return this.displayStartDate;
            }
            private set
            {
                this.displayStartDate = value;
                NotifyPropertyChanged(displayStartDateChangeArgs);
            }
        }

        public DataWrapper<DateTime> DisplayEndDate
        {
            get
            {
                return this.displayEndDate;
            }
            private set
            {
                this.displayEndDate = value;
                NotifyPropertyChanged(displayEndDateChangeArgs);
            }
        }
        public DataWrapper<bool> RangeDisplay
        {
            get
            {
                return this.rangeDisplay;
            }
            private set
            {
                this.rangeDisplay = value;
                NotifyPropertyChanged(rangeDisplayChangeArgs);
            }
        }

        public DataWrapper<bool> DisplayTime
        {
            get
            {
                return this.displayTime;
            }
            private set
            {
                this.displayTime = value;
                NotifyPropertyChanged(displayTimeChangeArgs);
            }
        }
        
        public DataWrapper<string> Jurisdiction
        {
            get
            {
                return this.jurisdiction;
            }
            private set
            {
                this.jurisdiction = value;
                NotifyPropertyChanged(jurisdictionChangeArgs);
            }
        }

        public DataWrapper<string> EntrySystem
        {
            get
            {
                return this.entrySystem;
            }
            private set
            {
                this.entrySystem = value;
                NotifyPropertyChanged(entrySystemChangeArgs);
            }
        }

        public DataWrapper<string> EntryGroup
        {
            get
            {
                return this.entryGroup;
            }
            private set
            {
                this.entryGroup = value;
                NotifyPropertyChanged(entryGroupChangeArgs);
            }
        }

        public DataWrapper<string> EntrySubType
        {
            get
            {
                return this.entrySubType;
            }
            private set
            {
                this.entrySubType = value;
                NotifyPropertyChanged(entrySubTypeChangeArgs);
            }
        }

        public DataWrapper<string> EntryType
        {
            get
            {
                return this.entryType;
            }
            private set
            {
                this.entryType = value;
                NotifyPropertyChanged(entryTypeChangeArgs);
            }
        }

        public DataWrapper<string> EntryStatus
        {
            get
            {
                return this.entryStatus;
            }
            private set
            {
                this.entryStatus = value;
                NotifyPropertyChanged(entryStatusChangeArgs);
            }
        }

        public DataWrapper<string> EntryStatusDescription
        {
            get
            {
                return this.entryStatusDescription;
            }
            private set
            {
                this.entryStatusDescription = value;
                NotifyPropertyChanged(entryStatusDescriptionChangeArgs);
            }
        }

        public DataWrapper<ObservableCollection<string>> DistrictCollection
        {
            get
            {
                return this.districtCollection;
            }
            private set
            {
                this.districtCollection = value;
                NotifyPropertyChanged(districtCollectionChangeArgs);
            }
        }

        public DataWrapper<ObservableCollection<string>> ZoneCollection
        {
            get
            {
                return this.zoneCollection;
            }
            private set
            {
                this.zoneCollection = value;
                NotifyPropertyChanged(zoneCollectionChangeArgs);
            }
        }

        public DataWrapper<ObservableCollection<string>> ServiceAreaCollection
        {
            get
            {
                return this.serviceAreaCollection;
            }
            private set
            {
                this.serviceAreaCollection = value;
                NotifyPropertyChanged(serviceAreaCollectionChangeArgs);
            }
        }
        public DataWrapper<ObservableCollection<string>> StationCollection
        {
            get
            {
                return this.stationCollection;
            }
            private set
            {
                this.stationCollection = value;
                NotifyPropertyChanged(stationCollectionChangeArgs);
            }
        }

        public DataWrapper<ObservableCollection<PersonnelDefinition>> PersonnelCollection
        {
            get
            {
                return this.personnelCollection;
            }
            private set
            {
                this.personnelCollection = value;
                NotifyPropertyChanged(personnelCollectionChangeArgs);
            }
        }

        public DataWrapper<ObservableCollection<UnitDefinition>> UnitCollection
        {
            get
            {
                return this.unitCollection;
            }
            private set
            {
                this.unitCollection = value;
                NotifyPropertyChanged(unitCollectionChangeArgs);
            }
        }

        /// <summary>
        /// Builds a new model through the constructor, so all wrappers and rules exist before any
        /// value is written, then copies each value of calendarEntry into the matching wrapper's
        /// DataValue. calendarEntry and its EntryDefinition and LocationDefinition members are
        /// dereferenced without null checks.
        /// </summary>
        public static CalendarEntryModel CalendarEntryToCalendarEntryModel(CalendarEntry calendarEntry)
        {
            CalendarEntryModel calendarEntryModel = new CalendarEntryModel();

            calendarEntryModel.ItemID.DataValue = calendarEntry.ItemID;
            calendarEntryModel.Description.DataValue = calendarEntry.Description;

            calendarEntryModel.StartDate.DataValue = calendarEntry.StartDate;
            calendarEntryModel.EndDate.DataValue = calendarEntry.EndDate;

            calendarEntryModel.DisplayStartDate.DataValue = calendarEntry.DisplayStartDate;
            calendarEntryModel.DisplayEndDate.DataValue = calendarEntry.DisplayEndDate;

            calendarEntryModel.RangeDisplay.DataValue = calendarEntry.RangeDisplay;
            // Both branches leave DisplayTime equal to the entry's flag. False is copied from the
            // entry and true is written as a literal, so an entry with DisplayTime true gives a
            // model value of true.
            if (calendarEntry.DisplayTime == false)
            {
                calendarEntryModel.DisplayTime.DataValue = calendarEntry.DisplayTime;
            }
            else
            {
                calendarEntryModel.DisplayTime.DataValue = true;
            }
            calendarEntryModel.Jurisdiction.DataValue = calendarEntry.Jurisdiction;

            // The six classification strings are read from the entry's EntryDefinition rather than
            // from calendarEntry directly, each into the wrapper of the same name.
            calendarEntryModel.EntrySystem.DataValue = calendarEntry.EntryDefinition.EntrySystem;
            calendarEntryModel.EntryGroup.DataValue = calendarEntry.EntryDefinition.EntryGroup;
            calendarEntryModel.EntrySubType.DataValue = calendarEntry.EntryDefinition.EntrySubType;
            calendarEntryModel.EntryType.DataValue = calendarEntry.EntryDefinition.EntryType;
            calendarEntryModel.EntryStatus.DataValue = calendarEntry.EntryDefinition.EntryStatus;
            calendarEntryModel.EntryStatusDescription.DataValue = calendarEntry.EntryDefinition.EntryStatusDescription;

            // The four location lists come from the matching members of LocationDefinition:
            // District, Zone, ServiceArea and Station each go into the wrapper with the Collection
            // suffix.
            calendarEntryModel.DistrictCollection.DataValue = calendarEntry.LocationDefinition.District;
            calendarEntryModel.ZoneCollection.DataValue = calendarEntry.LocationDefinition.Zone;
            calendarEntryModel.ServiceAreaCollection.DataValue = calendarEntry.LocationDefinition.ServiceArea;
            calendarEntryModel.StationCollection.DataValue = calendarEntry.LocationDefinition.Station;

            // Personnel and unit lists are taken from the entry's PersonnelDefinition and
            // UnitDefinition members and stored as the wrappers' DataValue.
            calendarEntryModel.PersonnelCollection.DataValue = calendarEntry.PersonnelDefinition;
            calendarEntryModel.UnitCollection.DataValue = calendarEntry.UnitDefinition;

            return calendarEntryModel;
        }

        /// <summary>
        /// True only when the base check passes and AllValid reports true for the cached wrappers.
        /// Because &amp;&amp; stops at a false base result, the wrappers are not consulted in that
        /// case. This is where a wrapper's broken rule, such as ItemID set to "", can turn the
        /// result false.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return base.IsValid && DataWrapperHelper.AllValid(cachedListOfDataWrappers);
            }
        }

        /// <summary>
        /// Runs the base begin-edit first, then starts editing on every cached wrapper, so the
        /// model and its wrappers enter edit mode together.
        /// </summary>
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            DataWrapperHelper.SetBeginEdit(cachedListOfDataWrappers);
        }

        /// <summary>
        /// Commits in the same order as begin: the base first, then each cached wrapper through
        /// SetEndEdit.
        /// </summary>
        protected override void OnEndEdit()
        {
            base.OnEndEdit();

            DataWrapperHelper.SetEndEdit(cachedListOfDataWrappers);
        }

        /// <summary>
        /// The cancel also reaches every cached wrapper after the base call, so it is not limited
        /// to the model's own state.
        /// </summary>
        protected override void OnCancelEdit()
        {
            base.OnCancelEdit();

            DataWrapperHelper.SetCancelEdit(cachedListOfDataWrappers);
        }
    
    }
}
