/*
 * Defines the map return-position callback, which passes its data in a MapReturnPositionEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void MapReturnPositionEventHandler(object sender, MapReturnPositionEventArgs e);
}
