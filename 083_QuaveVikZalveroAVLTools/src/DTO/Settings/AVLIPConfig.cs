/*
 * Serializable IP address and port, both kept as strings that start empty.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLIPConfig
    {
        public string IPAddress = "";
        public string IPPort = "";
    }
}
