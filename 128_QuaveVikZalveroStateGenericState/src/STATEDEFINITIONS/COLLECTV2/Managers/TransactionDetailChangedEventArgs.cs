/*
 * Carries the transaction detail text, which the presenter copies straight into the view.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Managers
{
    public class TransactionDetailChangedEventArgs : EventArgs
    {
        public string TransactionDetail
        {
            get;
            set;
        }
    }
}
