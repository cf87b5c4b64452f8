// Namespaces that files of this program import but whose types they do not use; no part holds them and
// they hold no public type in this build.
namespace Common.Objects { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Misc { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Objects.Traces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Persist { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Impl.PersistObj { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Common { internal static class NamespaceDoc { } }
