using System.Xml;

namespace BELVANIX.Xml
{
    public enum XPathFlags
    {
        /// <summary>
        /// Zero values are the defaults for fields of these types.
        /// </summary>
        DoNotForceCreation = 0,
        CreateAlways,
        /// <summary>
        /// Read relative to the node itself when it is the keyed element (as XPathKeyedAttribute does).
        /// </summary>
        BindToSelfIfPresent,
        /// <summary>
        /// Match element names without their namespace prefixes.
        /// </summary>
        IgnoreNamespaces
    }

    public enum XInvokeWhen
    {
        Any = 0,
        NodeHasChildren,
        ApplyNoDeletedChildren = NodeHasChildren
    }

    public enum DefaultBehavior
    {
        Ignore = 0,
        CurrentDateTime
    }
}
