using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    static class CallDll
    {
        [DllImport("CallDll.dll")]
        public static extern Int32 CallDllFunction(String dllName, String functionName);
    }
}
