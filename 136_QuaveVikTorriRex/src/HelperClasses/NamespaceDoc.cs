/*
 * Declares an empty internal class in the helper classes namespace.
 */
using System.Runtime.CompilerServices;

namespace QuaveVik.TorriRex.HelperClasses {

    /// <summary>
    /// It has no members, so it adds no behaviour at run time.
    /// </summary>
    class NamespaceDoc {
    }
}
