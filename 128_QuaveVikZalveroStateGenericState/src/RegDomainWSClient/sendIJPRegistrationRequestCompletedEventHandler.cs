using System.CodeDom.Compiler;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.RegDomainWSClient
{
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void sendIJPRegistrationRequestCompletedEventHandler(object sender, sendIJPRegistrationRequestCompletedEventArgs e);
}
