/*
 * Backs a view shown while the calendar is busy: it holds the user's credentials, a filter list
 * and an entry list, each raising change notification when set. The constructor always turns the
 * credentials into a UserCredential and uses it to build a CalendarProxy. Unlike the main window's
 * setters, the list setters here only store and notify and do not pass their values anywhere.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
using Zalvero.DataModel.Calendar;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
  public class SystemIsBusyViewModel : ViewModelBase
  {
    #region Public Properties
    public SystemIsBusyViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
    {
      this.UserCredentialModel = userCredentialModel;

      // There is no null check, so passing null credentials makes the conversion throw a
      // NullReferenceException when it reads UserID, and construction fails.
      calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(UserCredentialModel), fmsExePath);

      // DisplayName is set last, after the proxy has been built.
      DisplayName = "Calendar Is Currently Busy";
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
            ObservableHelper.CreateArgs<SystemIsBusyViewModel>(x => x.UserCredentialModel);
      

    /// <summary>
    /// Stores the list and notifies; the list is not passed to any other view model.
    /// </summary>
    public List<string> FiltersList
    {
      get { return this.filtersList; }
      set
      {
        this.filtersList = value;
        this.NotifyPropertyChanged(filtersListChangedArgs);
      }
    }

    static PropertyChangedEventArgs filtersListChangedArgs =
                      ObservableHelper.CreateArgs<SystemIsBusyViewModel>(x => x.FiltersList);

    /// <summary>
    /// The same store-and-notify pattern as FiltersList, raised on every assignment.
    /// </summary>
    public List<CalendarEntryModel> EntriesList
    {
      get { return this.entriesList; }
      set
      {
        this.entriesList = value;
        this.NotifyPropertyChanged(entriesListChangedArgs);
      }
    }

    static PropertyChangedEventArgs entriesListChangedArgs =
      ObservableHelper.CreateArgs<SystemIsBusyViewModel>(x => x.EntriesList);
    #endregion

    private UserCredential UserCredentialModelToUserCredential
                                    (UserCredentialModel userCredentialModel)
    {
      // Each field comes from the DataValue of its wrapper, so every wrapper on the model must be
      // non-null.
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

    private CalendarEntry CalendarEntryModelToCalendarEntry
                                           (CalendarEntryModel calendarEntryModel)
    {
      // As in the main window's conversion, the nested initializers fill the EntryDefinition and
      // LocationDefinition objects that CalendarEntry already holds, so those objects must exist
      // after construction.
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

    #region Fields
    /// <summary>
    /// Assigned on every construction, because the constructor has no null check.
    /// </summary>
    private CalendarProxy calendarProxy;
    private UserCredentialModel userCredentialModel = null;
    /// <summary>
    /// Both lists stay null until their setters run.
    /// </summary>
    private List<string> filtersList = null;
    private List<CalendarEntryModel> entriesList = null;
    #endregion //Fields
  }
}
