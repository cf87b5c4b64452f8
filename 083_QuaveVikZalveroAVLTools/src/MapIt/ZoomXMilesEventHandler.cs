/*
 * Defines the zoom-by-distance callback, which passes the number of miles as a double.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ZoomXMilesEventHandler(object sender, double numOfMiles);
}
