namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface IAdminMessageView
    {
        string MessageServerID { get; set; }
        bool IsDirty { get; }
    }
}
