/*
 * Declares a dispatch-only COM interface with Encrypt and Decrypt fixed at DispIds 1 and 2.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.FIPS
{
    [Guid("5D0DC559-FACF-4018-BFAA-9503146F054B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComVisible(false)]
    public interface IFips
    {
        [DispId(1)]
        string Encrypt(string textToEncrypt);

        [DispId(2)]
        string Decrypt(string textToDecrypt);
    }
}
