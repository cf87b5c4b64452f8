// The namespace QuaveVik.Zalvero.Xslt.Plugin is imported by PELDEVEXMessage, Submissions and Transaction and held
// by no part; none of its types is used, so only the namespace is declared here, with the plug-in that imports it.
namespace QuaveVik.Zalvero.Xslt.Plugin
{
}
