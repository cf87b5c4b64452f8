/*
 * Defines the view-all callback, which passes the requested view-all state as a bool.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ViewAllEventHandler(object sender, bool bViewAll);
}
