/*
 * Defines the callback signature for the map requesting a unit update, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void MapRequestUnitUpdateEventHandler(object sender);
}
