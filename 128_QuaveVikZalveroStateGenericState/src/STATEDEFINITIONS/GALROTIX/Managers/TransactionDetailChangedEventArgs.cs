namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Managers
{
    using System;

    /// <summary>
    ///     Carries the detail of the latest transaction.
    /// </summary>
    public class TransactionDetailChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The presenter shows this on the view unchanged.
        /// </summary>
        public string TransactionDetail { get; set; }
    }
}
