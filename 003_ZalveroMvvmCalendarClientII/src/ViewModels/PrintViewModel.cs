/*
 * Holds the state for a calendar entry summary view: a start and end date, the user's credentials,
 * and either one selected entry or a list of selected entries, each property raising change
 * notification when set. The constructor turns the credential model into a UserCredential and
 * builds a CalendarProxy from it, but only when credentials are given. With null credentials,
 * calendarProxy stays null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Printing;

using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Calendar.ClientII.UIProxies;
using Zalvero.DataModel.Calendar;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
  public class PrintViewModel : ViewModelBase
  {
    #region Constructor
    public PrintViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
    {
      this.UserCredentialModel = userCredentialModel;

      // Null credentials skip the proxy, and the conversion that would throw on null wrappers is
      // skipped with it.
      if(this.UserCredentialModel != null)
        calendarProxy = new CalendarProxy(UserCredentialModelToUserCredential(UserCredentialModel), fmsExePath);

      DisplayName = "Calendar Entry Summary";
    }
    #endregion //Constructor

    #region Public Properties

    public static PropertyChangedEventArgs StartDateChangedArgs =
                ObservableHelper.CreateArgs<PrintViewModel>(x => x.StartDate);

    /// <summary>
    /// Every assignment raises PropertyChanged, even when the new date equals the old one.
    /// </summary>
    public DateTime StartDate
    {
      get { return this.startDate; }
      set
      {
        this.startDate = value;

        this.NotifyPropertyChanged(StartDateChangedArgs);
      }
    }

    public static PropertyChangedEventArgs EndDateChangedArgs =
                ObservableHelper.CreateArgs<PrintViewModel>(x => x.EndDate);

    public DateTime EndDate
    {
      get { return this.endDate; }
      set
      {
        this.endDate = value;

        this.NotifyPropertyChanged(EndDateChangedArgs);
      }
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
      ObservableHelper.CreateArgs<PrintViewModel>(x => x.UserCredentialModel);

    public CalendarEntryModel CurrentlySelectedAppointment
    {
      get { return this.currentlySelectedAppointment; }
      set
      {
        this.currentlySelectedAppointment = value;

        this.NotifyPropertyChanged(currentlySelectedAppointmentChangedArgs);
      }
    }

    static PropertyChangedEventArgs currentlySelectedAppointmentChangedArgs =
    ObservableHelper.CreateArgs<PrintViewModel>(x => x.CurrentlySelectedAppointment);

    /// <summary>
    /// Kept separate from CurrentlySelectedAppointment; setting one property does not change the
    /// other.
    /// </summary>
    public List<CalendarEntryModel> CurrentlySelectedAppointments
    {
      get { return this.currentlySelectedAppointments; }
      set
      {
        this.currentlySelectedAppointments = value;

        this.NotifyPropertyChanged(currentlySelectedAppointmentsChangedArgs);
      }
    }

    static PropertyChangedEventArgs currentlySelectedAppointmentsChangedArgs =
    ObservableHelper.CreateArgs<PrintViewModel>(x => x.CurrentlySelectedAppointments);

    /// <summary>
    /// Copies each credential field from its wrapper's DataValue; it is called only from the
    /// constructor, after the null check.
    /// </summary>
    private UserCredential UserCredentialModelToUserCredential
                                              (UserCredentialModel userCredentialModel)
    {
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
    #endregion

    #region Fields
    private UserCredentialModel userCredentialModel = null;
    private CalendarProxy calendarProxy;
    /// <summary>
    /// Both dates hold DateTime.MinValue, the default for DateTime, until they are set.
    /// </summary>
    private DateTime startDate;
    private DateTime endDate;
    private CalendarEntryModel currentlySelectedAppointment = null;

    /// <summary>
    /// This object will not be instanciated by the constructor.
    /// </summary>
    private List<CalendarEntryModel> currentlySelectedAppointments = null;

    #endregion //Fields

  }
}
