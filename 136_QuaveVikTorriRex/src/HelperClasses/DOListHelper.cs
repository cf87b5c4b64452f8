/// <summary>
/// This class provides helper methods to simplify the usage of the DOList family of
/// classes that are used throughout XA.
/// </summary>
namespace QuaveVik.TorriRex.HelperClasses
{
    /// <summary>
    /// Static helpers for reading DOList and DOItem data.
    /// </summary>
    public static class DOListHelper
    {
        /// <summary>
        /// This method returns a string retrieved from the SubItem method of 
        /// a DOlist or DOItem object.
        /// </summary>
        /// <param name="doItem">The DOItem to get the SubItem from.</param>
        /// <param name="SubItemIndex">The index of the SubItem to return.</param>
        /// <returns>A string that represents the value of the requested SubItem</returns>
        public static string getDOItemSubItem(JalvoLix.DOItem doItem, int SubItemIndex)
        {
            string strTemp = string.Empty;
            try
            {
                // get_SubItem takes the index by ref, as the COM interop signature requires. Any
                // failure, including a null value that cannot be trimmed, is logged with error
                // code -1, and an empty string is returned instead.
                strTemp = doItem.get_SubItem(ref SubItemIndex).Trim();
            }
            catch (System.Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getDOItemSubItem - " + e.ToString());
                strTemp = string.Empty;
            }
            return strTemp.Trim();
        }

        /// <summary>
        /// A new column with this caption. DOColumn holds no width, so the width is the caller's
        /// note of the screen column only.
        /// </summary>
        public static JalvoLix.DOColumn buildDOColumn(string caption, int width)
        {
            JalvoLix.DOColumn column = new JalvoLix.DOColumnClass();
            column.set_Caption(ref caption);
            return column;
        }
    }
}
