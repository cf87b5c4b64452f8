// UnitReportDTO imports this namespace; its unit records are 023's (MDBPoller.Serializer.UnitObjects, compiled
// here), so it holds no public type in this build.
namespace QuaveVik.Zalvero.Mps.ReportObjects.UnitObjects { internal static class NamespaceDoc { } }
