using System.Xml;

namespace BELVANIX.Xml
{
    public enum XPathFlags
    {
        /// <summary>
        /// Zero values are the defaults for fields of these types.
        /// </summary>
        DoNotForceCreation = 0,
        CreateAlways
    }

    public enum XInvokeWhen
    {
        Any = 0,
        NodeHasChildren
    }

    public enum DefaultBehavior
    {
        Ignore = 0,
        CurrentDateTime
    }
}
