/*
 * Defines the callback signature for clearing map pins, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ClearPinsEventHandler(object sender);
}
