/*
 * Defines the RemoveOtherVeh callback signature, which carries nothing beyond the sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void RemoveOtherVehEventHandler(object sender);
}
