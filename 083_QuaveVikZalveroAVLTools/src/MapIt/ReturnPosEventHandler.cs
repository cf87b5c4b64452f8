/*
 * Defines the ReturnPos callback, which, unlike MapReturnPosition, carries no data beyond the
 * sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void ReturnPosEventHandler(object sender);
}
