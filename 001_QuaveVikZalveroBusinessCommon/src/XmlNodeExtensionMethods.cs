namespace QuaveVik.Zalvero.Business.Common
{
    #region Using Directives

    using System.Xml;

    #endregion

    /// <summary>
    ///     Extension methods for XmlNode
    /// </summary>
    public static class XmlNodeExtensionMethods
    {
        /// <summary>
        ///     Returns the inner text of the node selected by the xpath with line breaks
        ///     replaced by spaces and trimmed, or an empty string when no node is found.
        /// </summary>
        /// <param name="o">Node to select from</param>
        /// <param name="xpath">XPath of the node to read</param>
        public static string SelectSingleNodeValue(this XmlNode o, string xpath)
        {
            string strReturn = "";
            // A null node throws. An xpath that selects nothing yields an empty string.
            XmlNode node = o.SelectSingleNode(xpath);
            if (node != null)
            {
                strReturn = node.InnerText;
                // CR and LF each become a space, so a CRLF pair turns into two spaces.
                strReturn = strReturn.Replace("\n", " ").Replace("\r", " ");
                // This is a single pass. Two spaces become one, but three become two and four
                // become two.
                strReturn = strReturn.Replace("  ", " ");
                strReturn = strReturn.Trim();
            }
            return strReturn;
        }
    }
}
