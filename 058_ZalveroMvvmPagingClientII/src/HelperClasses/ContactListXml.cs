/*
 * Collects contact entries and group-membership entries in two in-memory lists, then GetXmlString
 * turns them into one indented XML document held in a string. The root element ZalveroPager holds
 * a MessageType element with the text ContactList, a Contacts element with one Contact element per
 * added contact, and a Groups element with one Group element per added group entry, each carrying
 * its values as attributes. Entries are written in the order they were added. The lists are never
 * cleared, so each call to GetXmlString rebuilds the whole document from everything added so far.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    /// <summary>
    /// Create and return the ContactList Xml given the xml elements contents
    /// </summary>
    internal class ContactListXml
    {
        private const string cContact = "Contact";
        private const string cContacts = "Contacts";
        private const string cGroup = "Group";
        private const string cGroupName = "GroupName";
        private const string cGroups = "Groups";
        private const string cZalveroPager = "ZalveroPager";
        private const string cMessageType = "MessageType";
        private const string cName = "Name";
        private const string cOfficerID = "OfficerID";
        private const string cPorF = "PorF";

        /// <summary>
        /// The writer and its string buffer are replaced by a new pair on every GetXmlString call;
        /// nothing written by an earlier call is reused.
        /// </summary>
        private StringWriter _XmlStream = null;
        private System.Xml.XmlTextWriter _FolderLayoutXml = null;
        private List<ContactListType> _ContactList = null;
        private List<GroupListType> _GroupList = null;


        public ContactListXml()
        {
            _ContactList = new List<ContactListType>();
            _GroupList = new List<GroupListType>();
        }

        /// <summary>
        /// Only the name is checked, for null and empty. OfficerID and PorF are stored as given,
        /// and a repeated name adds a second entry rather than replacing the first.
        /// </summary>
        public void ContactListAddItem(
                    string thisContactName,    //Display name for Contact
                    string thisOfficerID,      //Contact OfficerID
                    string thisPorF            //Typically 'Private', 'Group' or 'Crisscross'
                    )
        {
            if (thisContactName == null)
                throw new ArgumentException("Null ContactName not permuitted");

            if (thisContactName == string.Empty)
                throw new ArgumentException("Empty ContactName not permitted");
            
            ContactListType listItem = new ContactListType();
            listItem.ContactName = thisContactName;
            listItem.OfficerID = thisOfficerID;
            listItem.PorF = thisPorF;

            _ContactList.Add(listItem);
        }

        /// <summary>
        /// Each entry pairs one group name with one contact name. A group of three contacts
        /// therefore takes three calls and yields three Group elements sharing the same GroupName
        /// attribute.
        /// </summary>
        public void GroupListAddItem(
                    string thisGroupName,   //GroupName
                    string thisContactName  //Contact display name
                    )
        {
            if (thisGroupName == null)
                throw new ArgumentException("Null GroupName not permuitted");

            if (thisGroupName == string.Empty)
                throw new ArgumentException("Empty GroupName not permitted");

            GroupListType listItem = new GroupListType();
            listItem.GroupName = thisGroupName;
            listItem.ContactName = thisContactName;

            _GroupList.Add(listItem);
        }


        public string GetXmlString()
        {
            _XmlStream = new StringWriter();

            _FolderLayoutXml = new XmlTextWriter(_XmlStream); //for writing TO the string stream
            _FolderLayoutXml.Formatting = Formatting.Indented;
            _FolderLayoutXml.Indentation = 4;

            // WriteStartDocument adds the XML declaration, whose encoding is taken from the
            // StringWriter, which reports UTF-16.
            _FolderLayoutXml.WriteStartDocument();
            _FolderLayoutXml.WriteStartElement(cZalveroPager);
            _FolderLayoutXml.WriteElementString(cMessageType, "ContactList");
            _FolderLayoutXml.WriteStartElement(cContacts);

            foreach (ContactListType ct in _ContactList)
            {
                _FolderLayoutXml.WriteStartElement(cContact);
                _FolderLayoutXml.WriteAttributeString(cName, ct.ContactName);
                _FolderLayoutXml.WriteAttributeString(cOfficerID, ct.OfficerID);
                _FolderLayoutXml.WriteAttributeString(cPorF, ct.PorF);
                _FolderLayoutXml.WriteEndElement();
            }

            // Contacts must close here so that Groups is written as its sibling under
            // ZalveroPager, not nested inside it.
            _FolderLayoutXml.WriteEndElement();

            _FolderLayoutXml.WriteStartElement(cGroups);

            foreach (GroupListType gt in _GroupList)
            {
                _FolderLayoutXml.WriteStartElement(cGroup);
                _FolderLayoutXml.WriteAttributeString(cGroupName, gt.GroupName);
                // Within a Group element the contact's display name goes into an attribute named
                // Contact, the same name used for the contact elements themselves.
                _FolderLayoutXml.WriteAttributeString(cContact, gt.ContactName);
                _FolderLayoutXml.WriteEndElement();
            }

            _FolderLayoutXml.WriteEndElement();

            _FolderLayoutXml.WriteEndElement();
            _FolderLayoutXml.WriteEndDocument();
            // Flush and Close push everything the writer buffered into the StringWriter, so the
            // text read below is the complete document.
            _FolderLayoutXml.Flush();
            _FolderLayoutXml.Close();
            _XmlStream.Flush();
            string returnString = _XmlStream.ToString();
            return returnString;

        }        //End GetXmlString

        /// <summary>
        /// Private value-type records, each holding one added entry until GetXmlString writes it
        /// out.
        /// </summary>
        private struct ContactListType
        {
            public string ContactName;
            public string OfficerID;
            public string PorF;
        }

        private struct GroupListType
        {
            public string GroupName;
            public string ContactName;
        }

    }
}
