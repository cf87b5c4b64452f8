/*
 * Classifies serial-port messages by direction, by severity, and by the port opening or closing.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums
{
    #region MessageType

    public enum MessageType
    {
        Incoming,
        Outgoing,
        Normal,
        Warning,
        Error,
        Open,
        Close,
        /// <summary>
        /// Opened and Closed share the numeric values of Open and Close, so each pair compares
        /// equal.
        /// </summary>
        Opened = Open,
        Closed = Close
    }

    #endregion //MessageType
}
