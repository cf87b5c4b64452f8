// Namespaces that files of this program import but whose types they do not use; no part holds them and
// they hold no public type in this build.
namespace QuaveVik.Zalvero.Business.Common.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.AppExceptions { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Common.Data { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Common.Enumerations { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Common.InterfaceObjects { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Common.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Dialogs { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Managers.Exceptions { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.Managers.InterfaceEmd { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers.Enums { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CadExchange.Host.TcpHandlers { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Exceptions { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.ZalveroLogin { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Mps.MDBPoller.Managers { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.State.Generic.TraceListener.Enums { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Constants { internal static class NamespaceDoc { } }
