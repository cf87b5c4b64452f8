/*
 * Defines the callback signature for a zoom-out request, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ZoomOutEventHandler(object sender);
}
