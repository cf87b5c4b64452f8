using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// The fixed Guid and AutoDual layout define this type for COM event handlers. Changing either
    /// breaks existing clients. Unset properties are null or 0.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("AE737D6E-A03A-4416-9D33-9836E5EAFF81")]
    public class TTMBErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates where the error occurred.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Error code that defines the error.
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Message describing the error.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
