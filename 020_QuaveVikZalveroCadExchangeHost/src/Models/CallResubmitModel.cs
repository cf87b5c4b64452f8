/*
 * Carries a call number and the start and end of a date-time range as five separate strings,
 * raising PropertyChanged after each assignment, including null or repeated values. Nothing here
 * parses or compares the dates and times, so an end before the start or unparseable text is kept
 * as typed. Any conversion is left to whoever reads the model.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class CallResubmitModel : ICallResubmitModel
    {
        #region ICallResubmitModel Members

        private string callNumber;
        public string CallNumber
        {
            get
            {
                return callNumber;
            }
            set
            {
                callNumber = value;
                OnPropertyChanged("CallNumber");
            }
        }

        private string startDate;
        public string StartDate
        {
            get
            {
                return startDate;
            }
            set
            {                
                // Stored as raw text with date and time held apart, so joining StartDate with
                // StartTime is up to the reader of the model.
                startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        private string startTime;
        public string StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
                OnPropertyChanged("StartTime");
            }
        }

        private string endDate;
        public string EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        private string endTime;
        public string EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
                OnPropertyChanged("EndTime");
            }
        }
        # endregion

        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        # endregion
    }
}
