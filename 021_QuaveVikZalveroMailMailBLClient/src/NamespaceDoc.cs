// The mail window's views import these namespaces but use no type of them; they hold no public type in this build.
namespace QuaveVik.Zalvero.Mail.MailBLClient.Configuration
{
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.States.UI
{
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache.Helpers
{
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.BusinessModel
{
    internal static class NamespaceDoc
    {
    }
}

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.Requests
{
    internal static class NamespaceDoc
    {
    }
}
