/*
 * Serializable serial port settings, each a string that starts empty rather than null.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLComPortConfig
    {
        public string ComPort = "";
        public string BaudRate = "";
        public string Parity = "";
        public string NumDataBits = "";
        public string NumStopBits = "";
    }
}
