namespace QuaveVik.Zalvero.Mail.UI.UIFormsStore
{
    /// <summary>
    /// The extended message list imports this namespace but uses no type of it; it holds no public type in this build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
