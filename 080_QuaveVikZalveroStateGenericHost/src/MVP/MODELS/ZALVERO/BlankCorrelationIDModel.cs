using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO
{
    /// <summary>
    /// Holds counters and text fragments for reporting blank records. Setters store values with no
    /// range check, so zero or negative counts are kept exactly as given.
    /// </summary>
    public class BlankCorrelationIDModel : IBlankCorrelationIDModel
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event handler for Model Property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when Model propery changes. Raises PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, a setter only stores the value and raises nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IBlankCorrelationIDModel Members

        /// <summary>
        /// The number of blank records in the ResponseQueue.
        /// </summary>
        private int blankResponseCounter;

        /// <summary>
        /// The number of blank recordss in the ZalveroRequestMessage table.
        /// </summary>
        private int blankRequestCounter;

        /// <summary>
        /// The number of blank recordss in the ZalveroResponesMessage table.
        /// </summary>
        private int deleteResponseCounter;

        /// <summary>
        /// The number of blank recordss in the ZalveroRequestMessage table.
        /// </summary>
        private int deleteRequestCounter;

        /// <summary>
        /// The number of blank records in the ResponseQueue.
        /// </summary>
        public int BlankResponseCounter
        {
            get { return blankResponseCounter; }
            set 
            { 
                blankResponseCounter = value;
                // The name passed must match the property name exactly, because listeners compare
                // on the string. A misspelled name raises a change that no listener will match.
                OnPropertyChanged("BlankResponseCounter");
            }

        }

        /// <summary>
        /// The number of blank recordss in the ZalveroRequestMessage table.
        /// </summary>
        public int BlankRequestCounter
        {
            get { return blankRequestCounter; }
            set 
            { 
                blankRequestCounter = value;
                OnPropertyChanged("BlankRequestCounter");
            }

        }

        /// <summary>
        /// The number of blank recordss in the ZalveroResponseMessage table.
        /// </summary>
        public int DeleteResponseCounter
        {
            get { return deleteResponseCounter; }
            set 
            { 
                // Every assignment raises a change, so setting the same count twice notifies
                // twice.
                deleteResponseCounter = value;
                OnPropertyChanged("DeleteResponseCounter");
            }

        }

        /// <summary>
        /// The number of blank recordss in the ZalveroRequestMessage table.
        /// </summary>
        public int DeleteRequestCounter
        {
            get { return deleteRequestCounter; }
            set 
            { 
                deleteRequestCounter = value;
                OnPropertyChanged("DeleteRequestCounter");
            }

        }

        /// <summary>
        /// Blank UserId Record message, indicates number of blank records found.
        /// </summary>
        private string blankRecordsMessage1 = string.Empty;

        /// <summary>
        /// The possessive pluralized tag if more than one blankt records are found.
        /// </summary>
        private string blankRecordsMessage2 = string.Empty;

        /// <summary>
        /// Blank UserId Record message, indicates number of blank records found.
        /// </summary>
        private string deleteRecordsMessage1 = string.Empty;

        /// <summary>
        /// The possessive pluralized tag if more than one delete records are found.
        /// </summary>
        private string deleteRecordsMessage2 = string.Empty;

        /// <summary>
        /// Blank UserId Record message, indicates number of blank records found.
        /// </summary>
        public string BlankRecordsMessage1
        {
            // The field starts as string.Empty, not null, so it can be shown or concatenated
            // before it is ever set.
            get { return blankRecordsMessage1; }
            set 
            { 
                blankRecordsMessage1 = value;
                OnPropertyChanged("BlankRecordsMessage1");
            }
        }

        /// <summary>
        /// The possessive pluralized tag if more than one blankt records are found.
        /// </summary>
        public string BlankRecordsMessage2
        {
            // Also starts as string.Empty, so an unset suffix adds nothing when joined to
            // BlankRecordsMessage1.
            get { return blankRecordsMessage2; }
            set 
            { 
                blankRecordsMessage2 = value;
                OnPropertyChanged("BlankRecordsMessage2");
            }
        }

        /// <summary>
        /// Blank UserId Record message, indicates number of blank records found.
        /// </summary>
        public string DeleteRecordsMessage1
        {
            get { return deleteRecordsMessage1; }
            set 
            { 
                deleteRecordsMessage1 = value;
                OnPropertyChanged("DeleteRecordsMessage1");
            }
        }

        /// <summary>
        /// The possessive pluralized tag if more than one delete records are found.
        /// </summary>
        public string DeleteRecordsMessage2
        {
            // Starts as string.Empty, like the other message fragments.
            get { return deleteRecordsMessage2; }
            set 
            { 
                deleteRecordsMessage2 = value;
                OnPropertyChanged("DeleteRecordsMessage2");
            }
        }

        #endregion
    }
}
