using System.CodeDom.Compiler;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PerDomainWSClient
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void sendIJPPersonRequestCompletedEventHandler(object sender, sendIJPPersonRequestCompletedEventArgs e);
}
