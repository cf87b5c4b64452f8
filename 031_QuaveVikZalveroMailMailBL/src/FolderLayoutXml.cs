/*
 * Turns a flat list of mailbox folders into an indented XML document that describes the folder
 * tree. Callers set MailFolders, MailboxGuid and UserName, then call GetXmlString. That method
 * writes a Mail root holding one Mailbox element, then the Inbox, Drafts, Outbox and Trash folders
 * in that fixed order, then the top-level user and agency folders. The tree is rebuilt from parent
 * ids: GetListOfChildren scans the whole list for folders whose ParentMailboxFolderId matches a
 * given id, and CreateUserElements recurses through those matches. Folders are passed around as
 * indexes into the list, and the writer and string buffer are fields that the recursive calls
 * share.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    /// <summary>
    /// Because the writer lives in fields that GetXmlString replaces on each call, one instance
    /// builds one document at a time.
    /// </summary>
    class FolderLayoutXml
    {
        #region Class Member Variables

        /// <summary>
        /// Element and attribute names written into the output document.
        /// </summary>
        private const string cFolder = "Folder";
        private const string cFullCount = "FullCount";
        private const string cId = "Id";
        private const string cMail = "Mail";
        private const string cMailbox = "Mailbox";
        private const string cName = "Name";
        private const string cType = "Type";
        private const string cUnreadCount = "UnreadCount";

        /// <summary>
        /// Can only be assigned through MailFolders, which has no getter; null or empty makes
        /// GetXmlString return an empty string.
        /// </summary>
        private List<MailboxFolder> _UserFolderList;
        /// <summary>
        /// Written, through Guid.ToString(), as the Id attribute of the Mailbox element.
        /// </summary>
        private System.Guid _MailboxGuid = System.Guid.Empty;
        /// <summary>
        /// Both the buffer and the writer are created fresh in each GetXmlString call;
        /// CreateUserElements writes to _FolderLayoutXml, so it only works while GetXmlString is
        /// running.
        /// </summary>
        private StringWriter _XmlStream;
        private string _UserName = string.Empty;
        private XmlTextWriter _FolderLayoutXml;

        #endregion

        #region Public Methods
        /// <summary>
        /// Class Constructor
        /// </summary>
        public FolderLayoutXml() { }

        /// <summary>
        /// Write-only, and the list is held by reference, so changes the caller makes to it before
        /// GetXmlString show up in the output.
        /// </summary>
        public List<MailboxFolder> MailFolders
        {
            set { _UserFolderList = value; }
        }

        public System.Guid MailboxGuid
        {
            get { return _MailboxGuid; }
            set { _MailboxGuid = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// returns the string of a created xml document based on this objects member variables
        /// </summary>
        /// <returns></returns>
        public string GetXmlString()
        {
            // An empty list gives an empty string rather than a document containing only a Mailbox
            // element.
            if (_UserFolderList == null) { return string.Empty; }
            if (_UserFolderList.Count == 0) { return string.Empty; }

            _XmlStream = new StringWriter();
            _FolderLayoutXml = new XmlTextWriter(_XmlStream);
            _FolderLayoutXml.Formatting = Formatting.Indented;
            _FolderLayoutXml.Indentation = 4;   //sets the formating 

            // The XML declaration is written by hand as a processing instruction named xml, before
            // any element is opened.
            _FolderLayoutXml.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
            _FolderLayoutXml.WriteStartElement(cMail);
            _FolderLayoutXml.WriteStartElement(cMailbox);
            // The Mailbox attributes must be written before any child Folder starts, because an
            // XmlTextWriter attribute attaches only to the element most recently started.
            _FolderLayoutXml.WriteAttributeString(cId, _MailboxGuid.ToString());
            _FolderLayoutXml.WriteAttributeString(cName, _UserName);

            // GetIndexForFolderType returns the first match only, so a second Inbox in the list is
            // never written as a system folder; with no Inbox, index is -1 and no element is
            // written.
            int index = GetIndexForFolderType(MailFolderType.Inbox);
            if (index >= 0)
            {
                _FolderLayoutXml.WriteStartElement(cFolder);
                _FolderLayoutXml.WriteAttributeString(cId, _UserFolderList[index].Id.ToString());
                _FolderLayoutXml.WriteAttributeString(cName, _UserFolderList[index].LongName);
                _FolderLayoutXml.WriteAttributeString(cType, "INBOX");
                _FolderLayoutXml.WriteAttributeString(cFullCount, _UserFolderList[index].MessageCount.ToString());
                _FolderLayoutXml.WriteAttributeString(cUnreadCount, _UserFolderList[index].UnReadCount.ToString());

                //Sub Folders
                List<int> SubFolders = GetListOfChildren(_UserFolderList[index].Id);
                // Children of the Inbox are written inside its element, and CreateUserElements
                // recurses into their own children, so the whole subtree nests below it.
                foreach (int SubFolder in SubFolders)
                {
                    CreateUserElements(SubFolder);  //recursive call
                }
                // Closed only after the children, so they stay nested inside this Folder element.
                _FolderLayoutXml.WriteEndElement(); // </folder>
            }
            // Drafts follows the same pattern, with its subtree nested inside it.
            index = GetIndexForFolderType(MailFolderType.Drafts);
            if (index >= 0)
            {
                _FolderLayoutXml.WriteStartElement(cFolder);
                _FolderLayoutXml.WriteAttributeString(cId, _UserFolderList[index].Id.ToString());
                _FolderLayoutXml.WriteAttributeString(cName, _UserFolderList[index].LongName);
                _FolderLayoutXml.WriteAttributeString(cType, "DRAFTS");
                _FolderLayoutXml.WriteAttributeString(cFullCount, _UserFolderList[index].MessageCount.ToString());
                _FolderLayoutXml.WriteAttributeString(cUnreadCount, _UserFolderList[index].UnReadCount.ToString());
                //Sub Folders
                List<int> SubFolders = GetListOfChildren(_UserFolderList[index].Id);
                foreach (int SubFolder in SubFolders)
                {
                    CreateUserElements(SubFolder);  //recursive call
                }
                _FolderLayoutXml.WriteEndElement(); // </folder>
            }
            // The Outbox folder is written with the Type label SENT.
            index = GetIndexForFolderType(MailFolderType.Outbox);
            if (index >= 0)
            {
                _FolderLayoutXml.WriteStartElement(cFolder);
                _FolderLayoutXml.WriteAttributeString(cId, _UserFolderList[index].Id.ToString());
                _FolderLayoutXml.WriteAttributeString(cName, _UserFolderList[index].LongName);
                _FolderLayoutXml.WriteAttributeString(cType, "SENT");
                _FolderLayoutXml.WriteAttributeString(cFullCount, _UserFolderList[index].MessageCount.ToString());
                _FolderLayoutXml.WriteAttributeString(cUnreadCount, _UserFolderList[index].UnReadCount.ToString());
                //Sub Folders
                List<int> SubFolders = GetListOfChildren(_UserFolderList[index].Id);
                foreach (int SubFolder in SubFolders)
                {
                    CreateUserElements(SubFolder);  //recursive call
                }
                _FolderLayoutXml.WriteEndElement(); // </folder>
            }
            // Trash is the last system folder written, so it follows Outbox in the output.
            index = GetIndexForFolderType(MailFolderType.Trash);
            if (index >= 0)
            {
                _FolderLayoutXml.WriteStartElement(cFolder);
                _FolderLayoutXml.WriteAttributeString(cId, _UserFolderList[index].Id.ToString());
                _FolderLayoutXml.WriteAttributeString(cName, _UserFolderList[index].LongName);
                _FolderLayoutXml.WriteAttributeString(cType, "TRASH");
                _FolderLayoutXml.WriteAttributeString(cFullCount, _UserFolderList[index].MessageCount.ToString());
                _FolderLayoutXml.WriteAttributeString(cUnreadCount, _UserFolderList[index].UnReadCount.ToString());
                //Sub Folders
                List<int> SubFolders = GetListOfChildren(_UserFolderList[index].Id);
                foreach (int SubFolder in SubFolders)
                {
                    CreateUserElements(SubFolder);  //recursive call
                }
                _FolderLayoutXml.WriteEndElement(); // </folder>
            }

            // Collects the top-level user and agency folders, meaning those with an empty parent
            // id. For example, with [Inbox, Work (UserDefined, no parent), Sub (parent =
            // Work.Id)], this gives [1], and Sub is written later by recursion from Work.
            List<int> aryChildren = new List<int>();
            for (int i=0; i < _UserFolderList.Count; i++)
            {
                if (_UserFolderList[i].FolderType == MailFolderType.UserDefined || _UserFolderList[i].FolderType == MailFolderType.AgencyDefined)
                {
                    if (_UserFolderList[i].ParentMailboxFolderId == System.Guid.Empty)
                    {
                        aryChildren.Add(i);
                    }
                }
            }
            foreach (int folderIndex in aryChildren)
            {
                CreateUserElements(folderIndex);
            }

            // Closes Mailbox and then Mail, in the reverse order of opening.
            _FolderLayoutXml.WriteEndElement(); // </mailbox>
            _FolderLayoutXml.WriteEndElement(); // </mail>
            
            // Flushing and closing the writer before reading the StringWriter puts all buffered
            // output into the returned string.
            _FolderLayoutXml.Flush();
            _FolderLayoutXml.Close();
            _XmlStream.Flush();
            return _XmlStream.ToString();
        }

        /// <summary>
        /// writes out the set of user elements
        /// </summary>
        /// <param name="thisFolderIndex">the index of the current child folders</param>
        private void CreateUserElements(int thisFolderIndex)
        {
            _FolderLayoutXml.WriteStartElement(cFolder);
            _FolderLayoutXml.WriteAttributeString(cId, _UserFolderList[thisFolderIndex].Id.ToString());
            _FolderLayoutXml.WriteAttributeString(cName, _UserFolderList[thisFolderIndex].LongName);
            // Only AgencyDefined gets AGENCY; any other type reached here, including a system-type
            // folder that is a child of another folder, is labeled USER.
            if (_UserFolderList[thisFolderIndex].FolderType == MailFolderType.AgencyDefined)
            {
                _FolderLayoutXml.WriteAttributeString(cType, "AGENCY");
            }
            else
            {
                _FolderLayoutXml.WriteAttributeString(cType,"USER");
            }
            _FolderLayoutXml.WriteAttributeString(cFullCount, _UserFolderList[thisFolderIndex].MessageCount.ToString());
            _FolderLayoutXml.WriteAttributeString(cUnreadCount, _UserFolderList[thisFolderIndex].UnReadCount.ToString());

            // Each call writes one folder and then recurses into its children, so the recursion
            // depth follows the folder nesting depth.
            List<int> aryChildErenFolders = GetListOfChildren(_UserFolderList[thisFolderIndex].Id);
            foreach (int aryChildErenFolder in aryChildErenFolders)
            {
                CreateUserElements(aryChildErenFolder);
            }
            _FolderLayoutXml.WriteEndElement(); // </folder>
        }

        /// <summary>
        /// find the index of the folder type passed in
        /// </summary>
        /// <param name="folderType"></param>
        /// <returns></returns>
        private int GetIndexForFolderType(MailFolderType folderType)
        {
            // -1 means not found; GetXmlString tests index >= 0 before writing a system folder.
            if (_UserFolderList == null) { return -1; }
            if (_UserFolderList.Count == 0) { return -1; }
            for (int i = 0; i < _UserFolderList.Count; i++)
            {
                if (_UserFolderList[i].FolderType == folderType)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// parse the folder list and picks out all items that have the passed in folder as a parent
        /// </summary>
        /// <param name="parentID"></param>
        /// <returns></returns>
        private List<int> GetListOfChildren(System.Guid parentID)
        {
            // Indexes are collected in list order, so sibling folders appear in the XML in the
            // same order as in MailFolders.
            List<int> returnList = new List<int>();

            for (int i = 0; i < _UserFolderList.Count; i++)
            {
                // Every folder in the list is checked, system folders included, so any folder
                // whose parent is the given id is returned as a child.
                if (_UserFolderList[i].ParentMailboxFolderId == parentID)
                {
                    returnList.Add(i); //add the index of the array this value is located at
                }
            }

            return returnList;
        }

        #endregion
    }
}
