using System;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    /// <summary>
    /// Carries a link to a report and the kind of report it is.
    /// </summary>
    public class MapShowReportEventArgs : EventArgs
    {
        /// <summary>
        /// Both values start as null. A handler must check for that before it builds a request.
        /// </summary>
        private string hyperLink;

        /// <summary>
        /// The URI to the document being linked to
        /// </summary>
        public string HyperLink
        {
            get { return hyperLink; }
            set { hyperLink = value; }
        }

        private string hyperLinkType;

        /// <summary>
        /// The type of incident or report that is being requested.
        /// </summary>
        public string HyperLinkType
        {
            get { return hyperLinkType; }
            set { hyperLinkType = value; }
        }
    }
}
