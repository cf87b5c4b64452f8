/*
 * Defines the callback signature for a zoom-extent request, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ZoomExtentEventHandler(object sender);
}
