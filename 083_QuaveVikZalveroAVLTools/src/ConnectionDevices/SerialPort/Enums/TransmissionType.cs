/*
 * Selects whether serial-port data is treated as text or as hex.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums
{
    #region TransmissionType

    public enum TransmissionType
    {
        Text,
        Hex
    }

    #endregion //TransmissionType
}
