/*
 * Declares the handler signature for USB-device display-data events, which takes a
 * DisplayDataEventArgs.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice.EventArgs
{
    #region DisplayDataEventHandler

    public delegate void DisplayDataEventHandler(object sender, DisplayDataEventArgs e);

    #endregion //DisplayDataEventHandler
}
