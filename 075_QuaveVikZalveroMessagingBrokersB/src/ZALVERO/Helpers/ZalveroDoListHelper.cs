using System;
using System.Windows.Forms;
using JalvoLix;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers
{
    /// <summary>
    /// Utility class to get return a specific SubItem from any DOItem
    /// </summary>
    public class ZalveroDoListHelper
    {
        /// <summary>
        /// This Uses a 1-based collection reference which is how COM uses references
        /// </summary>
        /// <param name="doItem"></param>
        /// <param name="subItemIndex"></param>
        /// <returns></returns>
        public string GetDoItemSubItem(DOItem doItem, int subItemIndex)
        {
            // subItemIndex is 1-based, like the column constants in ZalveroUserList. The value is
            // trimmed, so padded cells compare equal to unpadded text.
            return doItem.get_SubItem(subItemIndex).Trim();
        }
    }
}
