/*
 * Declares the handler signature for serial-port error events, which carry a
 * CommPortErrorEventArgs.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs
{
    #region CommPortErrorEventHandler

    public delegate void CommPortErrorEventHandler(object sender, CommPortErrorEventArgs e);

    #endregion //CommPortErrorEventHandler
}
