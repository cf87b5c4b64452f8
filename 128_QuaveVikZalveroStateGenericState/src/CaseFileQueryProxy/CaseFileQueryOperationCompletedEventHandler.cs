namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy
{
    public delegate void CaseFileQueryOperationCompletedEventHandler(object sender, CaseFileQueryOperationCompletedEventArgs e);
}
