/*
 * Implements INotifyPropertyChanged but has no properties of its own. OnPropertyChanged is
 * protected virtual, so only a derived class can raise the event with a property name.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Models
{
    public class OutputDiagModel : INotifyPropertyChanged, IOutputDiagModel
    {
        #region PropertyChanged Event Handling

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                this.PropertyChanged(this, e);
            }
        }

        #endregion
    }
}
