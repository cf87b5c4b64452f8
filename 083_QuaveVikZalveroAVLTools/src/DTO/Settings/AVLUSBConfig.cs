/*
 * Serializable USB manufacturer and product IDs, both strings that start empty.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLUSBConfig
    {
        public string ManufacturerID = "";
        public string ProductID = "";
    }
}
