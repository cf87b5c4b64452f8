/*
 * Carries transaction detail text to TransactionDetailChanged handlers; the presenter's handler
 * copies it straight into the view.
 */
using ComponentModel = System.ComponentModel;
using EventArgs = System.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Managers
{
    public class TransactionDetailChangedEventArgs : EventArgs
    {
        #region Public Properties
        public string TransactionDetail { get; set; }
        #endregion
    }   
}
