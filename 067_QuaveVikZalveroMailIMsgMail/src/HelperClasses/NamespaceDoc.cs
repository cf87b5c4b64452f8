/*
 * Declares an empty internal class in the helper namespace; it has no members and no code.
 */
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    class NamespaceDoc
    {
    }
}
