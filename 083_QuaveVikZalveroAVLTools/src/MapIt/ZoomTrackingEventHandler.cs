/*
 * Defines the zoom-tracking callback, which passes the tracking state as a bool flag.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ZoomTrackingEventHandler(object sender, bool bTrack);
}
