// Namespaces that files of this program import but whose types they do not use; no part holds them and
// they hold no public type in this build.
namespace QuaveVik.Zalvero.Cad2Cad.Server.Global { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Cad { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers.Conversion { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Configuration { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Models.Mps { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Models.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Services.Cad2Cad { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.Presenters.Interfaces { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.ConverterExtensions { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Common.Constants { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Business.Mps.DataSource { internal static class NamespaceDoc { } }
namespace QuaveVik.Zalvero.Cad2Cad.Server.MessageSerializer { internal static class NamespaceDoc { } }
