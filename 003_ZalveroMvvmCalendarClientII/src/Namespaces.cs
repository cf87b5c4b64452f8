// Namespaces the client's files import and use no type of; they hold no public type in this build.
namespace Zalvero.Models { internal static class NamespaceDoc { } }
namespace Zalvero.Mcc.Calendar.Common { internal static class NamespaceDoc { } }
namespace Zalvero.Mvvm.Types { internal static class NamespaceDoc { } }
namespace Zalvero.Mvvm.Calendar.Model { internal static class NamespaceDoc { } }
namespace Zalvero.Mvvm.Calendar.Business { internal static class NamespaceDoc { } }
namespace Zalvero.Mvvm.Calendar.ClientII.Communications { internal static class NamespaceDoc { } }
namespace Zalvero.Business.Calendar.Interfaces { internal static class NamespaceDoc { } }
