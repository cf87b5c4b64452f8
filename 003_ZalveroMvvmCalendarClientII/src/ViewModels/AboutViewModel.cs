using System.Collections.Generic;
using Zalvero.Mvvm.Core;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;

namespace Zalvero.Mvvm.Calendar.ClientII.ViewModels
{
    /// <summary>
    /// The About popup's view model: the logged-in user and the filters and entries the main
    /// window hands on as they change.
    /// </summary>
    public class AboutViewModel : ViewModelBase
    {
        public AboutViewModel(UserCredentialModel userCredentialModel, string fmsExePath)
        {
            DisplayName = "About";
            UserCredentialModel = userCredentialModel;
            FmsExePath = fmsExePath;
        }

        public UserCredentialModel UserCredentialModel { get; private set; }
        public string FmsExePath { get; private set; }
        public List<string> FiltersList { get; set; }
        public List<CalendarEntryModel> EntriesList { get; set; }
    }
}
