namespace QuaveVik.Zalvero.Common.State
{
    /// <summary>
    /// Named by the main window's ModelStateHelper alias (settings model, machine and API item types); the
    /// window calls none of its members.
    /// </summary>
    public class ModelStateHelper<TOwner, TModel, TMachine, TItem>
    {
    }
}
