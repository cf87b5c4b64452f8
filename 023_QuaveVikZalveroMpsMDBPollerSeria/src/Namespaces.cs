// The cursors, queues and responder servers import these namespaces (the old CAD interface objects,
// security messages and common types) but use no type of them; they hold no public type in this build.
namespace QuaveVik.Zalvero.Common.Security.Enumerations { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Security.Messages { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Security.Objects { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.CommonTypes { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.CommObj { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.MDBInterface { internal static class NamespaceDoc { } }
