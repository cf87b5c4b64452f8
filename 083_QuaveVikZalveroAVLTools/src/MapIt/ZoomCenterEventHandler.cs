/*
 * Defines the callback signature for a zoom-center request, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ZoomCenterEventHandler(object sender);
}
