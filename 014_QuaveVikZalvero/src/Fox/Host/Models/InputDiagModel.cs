/*
 * Model for the input diagnostics component. It holds no data of its own and only exposes
 * PropertyChanged, so its presenter can subscribe the same way the other presenters do.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Fox.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.Fox.Host.Models
{
    /// <summary>
    /// Provides an instance of a model for the InputDiag component.
    /// </summary>
    [SuppressMessageAttribute("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers", Justification = "Visible required by ?")]
    public class InputDiagModel : IInputDiagModel, INotifyPropertyChanged
    {
        #region Event Handlers

        [SuppressMessageAttribute("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers", Justification = "Visible required by ?")]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and raising it without this check would
            // throw a NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
