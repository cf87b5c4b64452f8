/*
 * Defines the map show-report callback, which passes its data in a MapShowReportEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void MapShowReportEventHandler(object sender, MapShowReportEventArgs e);
}
