/*
 * Declares the handler signature for serial-port display-data events, which carry a
 * DisplayDataEventArgs.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs
{
    #region DisplayDataEventHandler

    public delegate void DisplayDataEventHandler(object sender, DisplayDataEventArgs e);

    #endregion //DisplayDataEventHandler
}
