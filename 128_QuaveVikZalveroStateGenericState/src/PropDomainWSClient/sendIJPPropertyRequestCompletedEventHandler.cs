using System.CodeDom.Compiler;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.PropDomainWSClient
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void sendIJPPropertyRequestCompletedEventHandler(object sender, sendIJPPropertyRequestCompletedEventArgs e);
}
