/*
 * Declares a COM-visible dispatch interface of six callbacks, each taking a sender and its own
 * event-args type. Late-bound clients bind to these callbacks by DispIds 1 to 6, so renumbering
 * any of them breaks those clients. Three of the callbacks share their argument types with the
 * completion delegates declared in this namespace.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("762E6C7B-B016-40ec-837C-99B57AA521BE")]
    public interface ILegacyMailBusinessEvents
    {
        [DispId(1)]
        void MailStatusChanged(object sender, MailStatusChangedEventArgs e);
        [DispId(2)]
        void ProxyError(object sender, ProxyErrorEventArgs e);
        [DispId(3)]
        void ValidSubscriber(object sender, ValidSubscriberEventArgs e);
        [DispId(4)]
        void CreateProxiesFromCustomConfigComplete(object sender, CreateProxiesFromCustomConfigCompleteEventArgs e);
        [DispId(5)]
        void GetCredentialComplete(object sender, GetCredentialCompleteEventArgs e);
        [DispId(6)]
        void NewMailExistsComplete(object sender, NewMailExistsCompleteEventArgs e);
    }
}
