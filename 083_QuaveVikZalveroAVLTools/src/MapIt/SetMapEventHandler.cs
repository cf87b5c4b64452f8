/*
 * Defines the set-map callback, which passes its data in a SetMapEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void SetMapEventHandler(object sender, SetMapEventArgs e);
}
