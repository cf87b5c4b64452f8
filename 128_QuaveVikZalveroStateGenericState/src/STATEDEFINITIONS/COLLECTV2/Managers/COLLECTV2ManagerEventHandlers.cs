namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Managers
{
    /// <summary>
    /// These repeat the DMPP2020 and GALROTIX manager delegate names; only the namespace separates
    /// them.
    /// </summary>
    public delegate void NextCorrelationIDChangedEventHandler(NextCorrelationIDChangedEventArgs e);

    public delegate void TransactionDetailChangedEventHandler(TransactionDetailChangedEventArgs e);
}
