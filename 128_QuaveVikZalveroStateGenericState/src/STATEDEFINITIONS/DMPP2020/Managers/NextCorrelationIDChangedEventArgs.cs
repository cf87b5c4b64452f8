/*
 * Carries a correlation ID to NextCorrelationIDChanged handlers; the presenter's handler saves it
 * and shows it in the view.
 */
using ComponentModel = System.ComponentModel;
using EventArgs = System.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Managers
{
    public class NextCorrelationIDChangedEventArgs : EventArgs
    {
        #region Public Properties
        public string CorrelationID { get; set; }
        #endregion
    }   
}
