namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Managers
{
    /// <summary>
    /// The GALROTIX and COLLECTV2 managers declare the same delegate names; only the namespace
    /// separates them.
    /// </summary>
    public delegate void NextCorrelationIDChangedEventHandler(NextCorrelationIDChangedEventArgs e);

    public delegate void TransactionDetailChangedEventHandler(TransactionDetailChangedEventArgs e);
}
