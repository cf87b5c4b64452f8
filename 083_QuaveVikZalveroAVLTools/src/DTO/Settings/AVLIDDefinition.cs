/*
 * Serializable pairing of an AVL server ID with its description.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLIDDefinition
    {
        public string AVLServerID = "";
        public string AVLServerIDDescription = "";
    }
}
