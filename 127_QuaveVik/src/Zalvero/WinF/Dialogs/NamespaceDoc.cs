namespace QuaveVik.Zalvero.WinF.Dialogs
{
    /// <summary>
    /// The mail folder list imports this namespace but uses no type of it; it holds no public type in this build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
