/*
 * Holds one set of connection, password and encryption settings. It loads them from the child
 * elements of an XML element and writes them back through setting() under the same element names,
 * so a written element can be read again. The property setters and the XML constructor follow
 * different rules: some setters trim and the KeySize setter validates, while the constructor
 * assigns fields directly. Ints that fail to parse become 0.
 */
using System;
using System.Xml.Linq;
namespace QuaveVik.TorriRex.Utility
{
    internal class New_World_Setting
    {
        #region Private Fields
        private string _xaAgencyID = string.Empty;
        private string _workStationName = string.Empty;
        private string _xaUniqueID = string.Empty;
        private string _zalveroHubName = string.Empty;
        private string _zalveroHub_Outgoing_IPAddress = string.Empty;
        private int _zalveroHub_Outgoing_IPPort = 0;
        private string _zalveroHub_Incoming_IPAddress = string.Empty;
        private int _zalveroHub_Incoming_IPPort = 0;
        private string _New_World_Incoming_IPAddress = string.Empty;
        private int _New_World_Incoming_IPPort = 0;
        private string _New_World_Password = string.Empty;
        /// <summary>
        /// Starts at 128, so a setting without a KeySize element keeps that value.
        /// </summary>
        private int _encryption_KeySize = 128;
        private string _encryption_Type = string.Empty;
        private bool _active = false;
        #endregion

        #region Public Properties

        public String XaAgencyID
        {
            get { return _xaAgencyID; }
            // Trimmed on set, and a null value throws NullReferenceException. WorkStationName and
            // ZalveroHubName trim the same way, while the address and password setters store
            // values as given.
            set { _xaAgencyID = value.Trim(); }
        }

        public String WorkStationName
        {
            get { return _workStationName; }
            set { _workStationName = value.Trim(); }
        }

        public string XaUniqueID
        {
            get { return _xaUniqueID; }
            set { _xaUniqueID = value; }
        }

        public string ZalveroHubName
        {
            get { return _zalveroHubName; }
            set { _zalveroHubName = value.Trim(); }
        }
        public string ZalveroHub_Outgoing_IPAddress
        {
            get { return _zalveroHub_Outgoing_IPAddress; }
            set { _zalveroHub_Outgoing_IPAddress = value; }
        }
        public int ZalveroHub_Outgoing_IPPort
        {
            get { return _zalveroHub_Outgoing_IPPort; }
            set { _zalveroHub_Outgoing_IPPort = value; }
        }
        public string ZalveroHub_Incoming_IPAddress
        {
            get { return _zalveroHub_Incoming_IPAddress; }
            set { _zalveroHub_Incoming_IPAddress = value; }
        }
        public int ZalveroHub_Incoming_IPPort
        {
            get { return _zalveroHub_Incoming_IPPort; }
            set { _zalveroHub_Incoming_IPPort = value; }
        }
        public string New_World_Incoming_IPAddress
        {
            get { return _New_World_Incoming_IPAddress; }
            set { _New_World_Incoming_IPAddress = value; }
        }

        public int New_World_Incoming_IPPort
        {
            get { return _New_World_Incoming_IPPort; }
            set { _New_World_Incoming_IPPort = value; }
        }

        public string New_World_Password
        {
            get { return _New_World_Password; }
            set { _New_World_Password = value; }
        }

        public int Encryption_KeySize
        {
            get { return _encryption_KeySize; }
            set
            {
                // 128 and 192 are always accepted. 256 is accepted only while Encryption_Type is
                // not "TripleDES"; otherwise the previous size stays. Any other value becomes 128.
                // Example: with type "TripleDES" and size 192, setting 256 leaves 192, and setting
                // 100 gives 128. Set Encryption_Type first, because a later type change does not
                // re-check the size.
                switch (value)
                {
                    case 128: _encryption_KeySize = value; break;
                    case 192: _encryption_KeySize = value; break;
                    case 256: if (_encryption_Type != "TripleDES") _encryption_KeySize = value; break;
                    default: _encryption_KeySize = 128; break;
                }
            }
        }

        public string Encryption_Type
        {
            get { return _encryption_Type; }
            set { _encryption_Type = value; }
        }

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        #endregion

        #region Ctors

        public New_World_Setting() { }

        /// <summary>
        /// Children with other names are ignored. A repeated name overwrites the earlier value, so
        /// the last one wins, and missing children keep the field defaults.
        /// </summary>
        public New_World_Setting(XElement settingElement)
        {
            foreach (XElement child in settingElement.Elements())//within outer Sytem Setting element
            {

                // Matching uses the full name, so an element in an XML namespace, whose name then
                // reads "{namespace}local", matches no case.
                switch (child.Name.ToString())
                {
                    case "XAAgencyID":
                        // Only this value is trimmed here; the other names keep surrounding
                        // whitespace, unlike the setters that trim.
                        _xaAgencyID = child.Value.Trim();
                        break;
                    case "WorkstationName":
                        _workStationName = child.Value;
                        break;
                    case "UniqueID":
                        _xaUniqueID = child.Value;
                        break;
                    case "HubName":
                        _zalveroHubName = child.Value;
                        break;
                    case "HubIPAddress":
                        _zalveroHub_Outgoing_IPAddress = child.Value;
                        break;
                    case "HubIPPort":
                        _zalveroHub_Outgoing_IPPort = tryParseIntFromString(child.Value);
                        break;
                    case "HubIncomingIPAddress":
                        _zalveroHub_Incoming_IPAddress = child.Value;
                        break;
                    case "HubIncomingIPPort":
                        _zalveroHub_Incoming_IPPort = tryParseIntFromString(child.Value);
                        break;
                    case "IncomingIPAddress":
                        _New_World_Incoming_IPAddress = child.Value;
                        break;
                    case "IncomingIPPort":
                        _New_World_Incoming_IPPort = tryParseIntFromString(child.Value);
                        break;
                    case "Password":
                        _New_World_Password = child.Value;
                        break;
                    case "KeySize":
                        // Assigned straight to the field, so the setter's 128/192/256 rule is
                        // skipped: "512" is kept as 512, and "abc" becomes 0.
                        _encryption_KeySize = tryParseIntFromString(child.Value);
                        break;
                    case "EncryptionType":
                        _encryption_Type = child.Value;
                        break;
                    case "Active":
                        // Matches "true" in any letter case; any other text, including " true"
                        // with spaces, gives false.
                        _active = (child.Value.ToLower() == "true");
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds a "ThirdPartySetting" element with one child per field, named as the constructor
        /// expects. Ints are written as digits and the bool as "true" or "false", which the
        /// constructor reads back.
        /// </summary>
        public XElement setting()
        {
            XElement element = new XElement("ThirdPartySetting");
            // Whitespace that the constructor kept for workstation and hub names is dropped on
            // write, because those values are trimmed here.
            element.Add(new XElement("XAAgencyID", _xaAgencyID.Trim()));
            element.Add(new XElement("WorkstationName", _workStationName.Trim()));
            element.Add(new XElement("UniqueID", _xaUniqueID));
            element.Add(new XElement("HubName", _zalveroHubName.Trim()));
            element.Add(new XElement("HubIPAddress", _zalveroHub_Outgoing_IPAddress));
            element.Add(new XElement("HubIPPort", _zalveroHub_Outgoing_IPPort));
            element.Add(new XElement("HubIncomingIPAddress", _zalveroHub_Incoming_IPAddress));
            element.Add(new XElement("HubIncomingIPPort", _zalveroHub_Incoming_IPPort));
            element.Add(new XElement("IncomingIPAddress", _New_World_Incoming_IPAddress));
            element.Add(new XElement("IncomingIPPort", _New_World_Incoming_IPPort));
            element.Add(new XElement("Password", _New_World_Password));
            element.Add(new XElement("KeySize", _encryption_KeySize));
            element.Add(new XElement("EncryptionType", _encryption_Type));
            element.Add(new XElement("Active", _active));
            return element;
        }
        /// <summary>
        /// to attempt convert the xml Int values from string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int tryParseIntFromString(string value)
        {
            // Examples: "8080" gives 8080, while "80a", null and "3000000000" all give 0, so a
            // stored 0 cannot be told apart from a bad value.
            int val = 0;
            if (!Int32.TryParse(value, out val)) val = 0;
            return val;
        }
    }
}
