/*
 * Serializable database connection settings held as strings, all starting empty.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLDBConfig
    {
        public string ServerDSN = "";
        public string ServerName = "";
        public string UseSQLConnection = "";
    }
}
