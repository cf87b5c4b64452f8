/*
 * Defines the callback signature for HTML document completion, with only a sender.
 */
namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public delegate void HTMLDocumentComplete(object sender);
}
