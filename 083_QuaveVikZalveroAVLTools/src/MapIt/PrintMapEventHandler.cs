/*
 * Defines the callback signature for printing the map, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void PrintMapEventHandler(object sender);
}
