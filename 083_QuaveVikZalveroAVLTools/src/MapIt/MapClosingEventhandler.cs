/*
 * Defines the callback signature for the map closing, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void MapClosingEventHandler(object sender);
}
