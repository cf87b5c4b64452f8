/*
 * Defines the map address callback, which passes its data in a MapAddressEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void MapAddressEventHandler(object sender, MapAddressEventArgs e);
}
