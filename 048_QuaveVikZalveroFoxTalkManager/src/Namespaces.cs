// The manager imports these namespaces (OFML ACK/query messages, exceptions, settings and the
// client's root namespace) but uses no type of them; they hold no public type in this build.
namespace QuaveVik.Zalvero.AsyncTcpClient { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FoxTalkManager.Common.OFML.Message.ACKMessage { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FoxTalkManager.Common.OFML.Message.QueryMessage { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FoxTalkManager.Exceptions { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FoxTalkManager.Settings { internal static class NamespaceDoc { } }
