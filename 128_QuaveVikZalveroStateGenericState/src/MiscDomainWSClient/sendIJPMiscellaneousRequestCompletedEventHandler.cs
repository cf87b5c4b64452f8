using System.CodeDom.Compiler;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.MiscDomainWSClient
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void sendIJPMiscellaneousRequestCompletedEventHandler(object sender, sendIJPMiscellaneousRequestCompletedEventArgs e);
}
