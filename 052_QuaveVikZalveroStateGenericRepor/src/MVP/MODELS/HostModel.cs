using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.MODELS
{
    /// <summary>
    /// The validity of the search form's start date, end date and officer ID.
    /// </summary>
    public class HostModel : INotifyPropertyChanged
    {
        private bool _hasValidStartDate;
        private bool _hasValidEndDate;
        private bool _hasOfficerID;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool HasValidStartDate
        {
            get { return _hasValidStartDate; }
            set { _hasValidStartDate = value; OnPropertyChanged("HasValidStartDate"); }
        }

        public bool HasValidEndDate
        {
            get { return _hasValidEndDate; }
            set { _hasValidEndDate = value; OnPropertyChanged("HasValidEndDate"); }
        }

        public bool HasOfficerID
        {
            get { return _hasOfficerID; }
            set { _hasOfficerID = value; OnPropertyChanged("HasOfficerID"); }
        }
    }
}
