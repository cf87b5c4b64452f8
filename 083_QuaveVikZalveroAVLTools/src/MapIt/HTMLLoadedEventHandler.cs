/*
 * Defines the callback signature for the HTML-loaded notification, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void HTMLLoadedEventHandler(object sender);
}
