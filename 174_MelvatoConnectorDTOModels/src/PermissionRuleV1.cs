/*
 * Holds two string sets, All and Or, defining a permission rule.
 */
using System.Collections.Generic;

namespace Melvato.Connector.DTO.Models
{
    public class PermissionRuleV1
    {
        public ISet<string> All { get; set; }

        public ISet<string> Or { get; set; }

        /// <summary>
        /// AllowAll gives both sets as new empty sets, not null.
        /// </summary>
        public static PermissionRuleV1 AllowAll() => new PermissionRuleV1 
        {
            All = new HashSet<string>(), 
            Or = new HashSet<string>()
        };
    }
}
