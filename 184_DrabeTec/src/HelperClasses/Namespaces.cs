// The form and the DLL entry import these namespaces (interfaces, facilities, messaging data access and
// operation objects, the OBSANO library) but use no type of them; they hold no public type in this build.
namespace QuaveVik.Zalvero.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Facilities { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.DataAccess.Messaging { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Business.Common.OperationObjects.Messaging { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Business.Common.OBSANOLib { internal static class NamespaceDoc { } }
