using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.MODELS
{
    /// <summary>
    /// The records that the report shows.
    /// </summary>
    public class ReportModel : INotifyPropertyChanged
    {
        private List<string> _itemsToView;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public List<string> ItemsToView
        {
            get { return _itemsToView; }
            set { _itemsToView = value; OnPropertyChanged("ItemsToView"); }
        }
    }
}
