// Namespaces that files of this program import but whose types they do not use; no part holds them and
// they hold no public type in this build.
namespace QuaveVik.Zalvero.FieldOps.Messages.DataFormats.Common { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.Messages.Class.Settings.LocationSetup { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.MobileDevice.Messages.Chat { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Messages.Models.ZALVERO { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Interfaces.ZALVERO { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.CF { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Data { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.UN { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Vehicle { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.DataAccess.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.State.Generic.DataAccess.Structures { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.State.Generic.TraceListener.Interfaces { internal static class NamespaceDoc { } }
