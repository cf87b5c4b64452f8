namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Managers
{
    using System;

    /// <summary>
    ///     Carries the correlation id that the session manager will use next.
    /// </summary>
    public class NextCorrelationIDChangedEventArgs : EventArgs
    {
        /// <summary>
        /// An empty value is shown on the view but not stored, because the model ignores it.
        /// </summary>
        public string CorrelationID { get; set; }
    }
}
