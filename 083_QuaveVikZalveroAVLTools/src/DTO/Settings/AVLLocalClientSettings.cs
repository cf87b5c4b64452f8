/*
 * Serializable local client settings: a unit ID and two parsing flags, all held as strings.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLLocalClientSettings
    {
        public string UnitID = "";
        public string UseTrimbleParsing = "";
        public string UseNMEAParsing = "";
    }
}
