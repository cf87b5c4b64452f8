/*
 * Keeps a static registry of connection-group XML documents read from the custom device folder,
 * and of the serial-port and server-socket connections started from them. LoadConnectionGroups
 * parses each .xml file into connectionGroups, keyed by the root ID. StartConnectionGroup and
 * StopConnectionGroup look up a group, find its InputDevice node, pick a device type from its Type
 * attribute and call a per-type helper. The helpers open or close the connection, add it to or
 * remove it from a per-type dictionary keyed by the InputDevice ID, and write the IsActive
 * attribute on the device's parent node. The group methods read that attribute to refuse starting
 * an active group or stopping an inactive one, so groups must be loaded before any start or stop
 * can find them.
 */
using System.Collections.Generic;
using System.IO;
using RemoteConnectionManager.Connections.ExtClientSocket;
using RemoteConnectionManager.Connections.ExtSerialPort;
using RemoteConnectionManager.Connections.ExtServerSocket;
using RemoteConnectionManager.Connections.Screens;
using RemoteConnectionManager.Enums;
using RemoteConnectionManager.WeakEvents;
using System;
using System.Xml;
using System.Net.Sockets;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Connections.EventArgs;


namespace RemoteConnectionManager.Connections.Manager
{
	/// <summary>
	/// Holds all state in static members, so every caller in the process shares the same registries
	/// and the same in-memory XML documents.
	/// </summary>
	public static class ConnectionManager
	{
        /// <summary>
        /// Open serial ports, keyed by the ID attribute of the InputDevice node they were built
        /// from; StartSerialPort adds entries and StopSerialPort removes them.
        /// </summary>
        public static DictionaryManager<string, ExtSerialPort.ExtSerialPort> serialPortConnections;
        /// <summary>
        /// Client socket connections keyed by InputDevice ID, in the same way as the serial-port
        /// dictionary.
        /// </summary>
        public static DictionaryManager<string, ExtAsyncClient> clientPortConnections;
        /// <summary>
        /// Listening server sockets keyed by InputDevice ID; StartServerSocket adds entries and
        /// StopServerSocket removes them.
        /// </summary>
        public static DictionaryManager<string, ExtAsyncServer> serverPortConnections;
        /// <summary>
        /// Parsed connection-group documents keyed by the ID attribute of their root
        /// ConnectionGroup element. The IsActive flags that the start and stop methods edit live in
        /// these documents.
        /// </summary>
        public static DictionaryManager<string, XmlDocument> connectionGroups;

        /// <summary>
        /// Creates the four empty dictionaries before the class is first used, so any public method
        /// can run without a separate setup call.
        /// </summary>
        static ConnectionManager()
        {
            serialPortConnections = new DictionaryManager<string, ExtSerialPort.ExtSerialPort>();
            clientPortConnections = new DictionaryManager<string, ExtAsyncClient>();
            serverPortConnections = new DictionaryManager<string, ExtAsyncServer>();
            connectionGroups = new DictionaryManager<string, XmlDocument>();
        }

        #region Load Connection Groups

        /// <summary>
        /// Loads the xml documents and flags them as to whether the group connected is active or not.
        /// The path of the directory containing the connection xml files is the custom device path.
        /// The else check at the end of the method replaces a connection group that already
        /// exists, keeping the active status of the existing one.
        /// </summary>
        public static void LoadConnectionGroups()
        {
            XmlDocument xmlDocument;

            //process each of the xml files in the custom device path into connection groups.
            PathManager pm = new PathManager();
            // Each file in the folder is examined, and files that are not XML are skipped by the
            // extension test below.
            foreach (FileInfo filename in FileManager.GetFilenames(pm.CustomDevicePath))
            {
                // The comparison is exact, so a file ending in ".XML" or ".Xml" is not loaded.
                if (filename.Extension.ToString() == ".xml")
                {
                    xmlDocument = new XmlDocument();
                    // The full path is formed by joining CustomDevicePath and the file name with
                    // no separator added, so the configured path must already end with one. A
                    // malformed file makes Load throw, and nothing here catches it, so files after
                    // it in the loop are not read.
                    xmlDocument.Load(pm.CustomDevicePath + filename.Name);

                    if (xmlDocument.HasChildNodes)
                    {
                        // The absolute path "/ConnectionGroup" matches only when ConnectionGroup
                        // is the root element. A document whose root has another name is ignored.
                        XmlNode xmlConnectionGroupNode = xmlDocument.DocumentElement.SelectSingleNode("/ConnectionGroup");

                        // A group is registered only if the root exists, has attributes and
                        // carries a non-empty ID, which becomes its key in connectionGroups.
                        if (xmlConnectionGroupNode != null && xmlConnectionGroupNode.Attributes.Count > 0 && xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value != string.Empty)
                        {
                            //Check if it is a new connection group being added.
                            if (!connectionGroups.ContainsKey(xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value))
                            {
                                //Add it to the array of xml documents
                                connectionGroups.Add(xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value, xmlDocument);
                            }
                            else
                            {
                                //remove and re-add so that the values are updated without causing errors when the user wants to save new changes.
                                string connectionIsActiveStatus = "false";

                                // Receives the copy already held in memory, whose IsActive value
                                // may have been changed since it was loaded by starting or
                                // stopping the group.
                                XmlDocument theConnectionGroupXmlDocument;
                                if (connectionGroups.TryGetValue(xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value, out theConnectionGroupXmlDocument))
                                {
                                    if (theConnectionGroupXmlDocument != null)
                                    {
                                        // The descendant axis finds the first ConnectionGroup
                                        // element anywhere in the stored document, which is the
                                        // root for documents accepted by the check above.
                                        XmlNode tempNode = theConnectionGroupXmlDocument.DocumentElement.SelectSingleNode("/descendant::ConnectionGroup");

                                        if (tempNode != null)
                                        {
                                            if (tempNode.Attributes.Count > 0)
                                            {
                                                // Keeps the live state instead of the value saved in
                                                // the file. If the stored document has no attributes
                                                // on that node, the default of "false" is used.
                                                connectionIsActiveStatus = tempNode.Attributes.GetNamedItem("IsActive").Value;
                                            }
                                        }
                                    }
                                }

                                // Removing before adding avoids a duplicate-key add for an ID that
                                // is already registered.
                                connectionGroups.Remove(xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value);

                                // Worked case: group "A" is running, so its stored document says
                                // IsActive="true", while the file on disk says "false". The fresh
                                // document is given "true", so a later StopConnectionGroup still
                                // sees the group as active and closes its connection.
                                xmlConnectionGroupNode.Attributes.GetNamedItem("IsActive").Value = connectionIsActiveStatus;

                                // The freshly loaded document replaces the old one, so any other
                                // edits made only to the old in-memory copy are lost.
                                connectionGroups.Add(xmlConnectionGroupNode.Attributes.GetNamedItem("ID").Value, xmlDocument);
                            }
                        }
                    }
                }
            }
        }
        #endregion


        #region Serial Port Methods

        /// <summary>
        /// Starts the specified connection group by looking up the matching connection id.
        /// If the active flag of the connection group xml file is false then the input device is started.
        /// This flag is updated within the connection group when the connection returns a success or failed status.
        /// </summary>
        /// <param name="connectionID">The connection I.</param>
        public static bool StartConnectionGroup(string connectionID, bool autoTrace, TraceConnection traceConnection, EventBoard eventBoard)
        {
            // A false return covers several cases: unknown ID, a missing or attribute-less
            // InputDevice, a group already active, an unhandled device type, or a failed start.
            XmlDocument outXmlDocument;

            if (connectionGroups.ContainsKey(connectionID))
            {
                if (connectionGroups.TryGetValue(connectionID, out outXmlDocument))
                {
                    if (outXmlDocument != null)
                    {
                        // Only the first InputDevice in the group is used. Its parent element must
                        // carry the IsActive attribute that is tested next.
                        XmlNode deviceNode = outXmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice");

                        if (deviceNode != null)
                        {
                            if (deviceNode.Attributes.Count > 0)
                            {
                                //only start if the inputdevice node is inactive already... this will prevent multiple close/open
                                //errors
                                if (deviceNode.ParentNode.Attributes.GetNamedItem("IsActive").Value == "false")
                                {
                                    // Stays false until a helper reports success; each case
                                    // returns its own result directly.
                                    bool returnStatus = false;
                                    // Enum.Parse matches the Type text to a DeviceType name
                                    // case-sensitively and throws ArgumentException for a name it
                                    // does not know. That exception is not caught here.
                                    DeviceType devType = (DeviceType)Enum.Parse(typeof(DeviceType), deviceNode.Attributes.GetNamedItem("Type").Value);
                                    // A parsed value that matches none of the cases leaves the
                                    // switch and reaches the final return false.
                                    switch (devType)
                                    {
                                        case DeviceType.ExtSerialPort:
                                            // A new serial port object is created for each start
                                            // attempt. If opening fails, it is not registered and
                                            // nothing here keeps a reference to it.
                                            ExtSerialPort.ExtSerialPort extSerialPort = new ExtSerialPort.ExtSerialPort(eventBoard);
                                            // StartSerialPort itself writes IsActive as "true" or
                                            // "false" to match its result, so this method does not
                                            // change the flag.
                                            returnStatus = StartSerialPort(outXmlDocument, deviceNode, extSerialPort);

                                            if (autoTrace)
                                            {
                                                if (traceConnection != null)
                                                {
                                                    // The format places the message first and then the
                                                    // label and the current time, for example
                                                    // "...result: True : Date/Time - <now>". InnerText
                                                    // joins all text in the group document, so every
                                                    // property value appears in the log line.
                                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Start serial port " + outXmlDocument.InnerText + " --- result: " + returnStatus.ToString(), "Date/Time", DateTime.Now.ToString()));
                                                }
                                            }

                                            // The returned value is the helper's result: true only
                                            // when the port opened and was registered.
                                            return returnStatus;

                                        case DeviceType.ExtClientSocket:
                                            ExtAsyncClient extAsyncClient = new ExtAsyncClient();
                                            returnStatus = StartClientSocket(deviceNode, extAsyncClient);
                                            if (autoTrace)
                                            {
                                                if (traceConnection != null)
                                                {
                                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Start client socket " + outXmlDocument.InnerText + " --- result: " + returnStatus.ToString(), "Date/Time", DateTime.Now.ToString()));
                                                }
                                            }

                                            return returnStatus;

                                        case DeviceType.ExtServerSocket:
                                            // The server object is given the event board and is
                                            // registered only if listening starts.
                                            ExtAsyncServer extAsyncServer = new ExtAsyncServer(eventBoard);
                                            // StartServerSocket updates IsActive on the parent
                                            // node to match its result, in the same way as the
                                            // serial-port path.
                                            returnStatus = StartServerSocket(deviceNode, extAsyncServer);
                                            if (autoTrace)
                                            {
                                                if (traceConnection != null)
                                                {
                                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Start server socket " + outXmlDocument.InnerText + " --- result: " + returnStatus.ToString(), "Date/Time", DateTime.Now.ToString()));
                                                }
                                            }

                                            return returnStatus;
                                    }
                                }
                                else
                                {
                                    //do not restart inputdevices already active!
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Reached whenever a lookup or check above fails, or when the device type has no case.
            return false;
        }

        /// <summary>
        /// Stops the specified connection group given a given connection id.
        /// Only an input device that is currently flagged as active is stopped.
        /// </summary>
        /// <param name="connectionID">The connection I.</param>
        public static void StopConnectionGroup(string connectionID, Boolean autoTrace, TraceConnection traceConnection)
        {
            // Stopping is silent: nothing is returned. Callers see the result only through
            // IsActive in the group document and through the optional trace log.
            XmlDocument outXmlDocument;
            if (connectionGroups.ContainsKey(connectionID))
            {
                if (connectionGroups.TryGetValue(connectionID, out outXmlDocument))
                {
                    if (outXmlDocument != null)
                    {
                        // The same first InputDevice lookup as StartConnectionGroup, so start and
                        // stop act on the same device node.
                        XmlNode deviceNode = outXmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice");

                        if (deviceNode != null)
                        {
                            if (deviceNode.Attributes.Count > 0)
                            {
                                //only stop if the inputdevice node is active already... this will prevent multiple close/open
                                //errors
                                if (deviceNode.ParentNode.Attributes.GetNamedItem("IsActive").Value == "true")
                                {
                                    // Type parsing follows the same rule as in
                                    // StartConnectionGroup, so an unknown type name throws here as
                                    // well.
                                    DeviceType devType = (DeviceType)Enum.Parse(typeof(DeviceType), deviceNode.Attributes.GetNamedItem("Type").Value);
                                    // Each stop helper finds the live connection by the
                                    // InputDevice ID and sets IsActive according to whether
                                    // closing succeeded.
                                    switch (devType)
                                    {
                                        case DeviceType.ExtSerialPort:
                                            StopSerialPort(deviceNode, autoTrace, traceConnection);
                                            break;
                                        case DeviceType.ExtClientSocket:
                                            StopClientSocket(deviceNode, autoTrace, traceConnection);
                                            break;
                                        case DeviceType.ExtServerSocket:
                                            StopServerSocket(deviceNode, autoTrace, traceConnection);
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts the serial port specified in the connection group xml file.
        /// </summary>
        /// <param name="xmlDoc">The XML doc.</param>
        /// <returns></returns>
        private static bool StartSerialPort(XmlDocument xmlDoc, XmlNode device, ExtSerialPort.ExtSerialPort extSerialPort)
        {
            // The ID is also the key under which the port is registered below, and the key
            // StopSerialPort later uses to find it.
            extSerialPort.DeviceID = device.Attributes.GetNamedItem("ID").Value;
            // Each setting is read from a child path under the device's Properties element and
            // passed to the port as raw text. A missing element makes SelectSingleNode return
            // null, and reading InnerText from it then throws.
            extSerialPort.BaudRate = device.SelectSingleNode("Properties/BaudRate").InnerText;
            extSerialPort.DataBits = device.SelectSingleNode("Properties/DataBits").InnerText;
            extSerialPort.Parity = device.SelectSingleNode("Properties/Parity").InnerText;
            extSerialPort.StopBits = device.SelectSingleNode("Properties/StopBits").InnerText;

            extSerialPort.PortName = device.SelectSingleNode("Properties/PortName").InnerText;
            extSerialPort.DiscardNull = device.SelectSingleNode("Properties/DiscardNull").InnerText;
            extSerialPort.DtrEnable = device.SelectSingleNode("Properties/DtrEnable").InnerText;
            extSerialPort.Handshake = device.SelectSingleNode("Properties/Handshake").InnerText;
            extSerialPort.ParityReplace = device.SelectSingleNode("Properties/ParityReplace").InnerText;
            extSerialPort.ReadBufferSize = device.SelectSingleNode("Properties/ReadBufferSize").InnerText;
            extSerialPort.ReadTimeout = device.SelectSingleNode("Properties/ReadTimeout").InnerText;
            extSerialPort.ReceivedBytesThreshold = device.SelectSingleNode("Properties/ReceivedBytesThreshold").InnerText;
            extSerialPort.RtsEnable = device.SelectSingleNode("Properties/RtsEnable").InnerText;
            extSerialPort.WriteBufferSize = device.SelectSingleNode("Properties/WriteBufferSize").InnerText;
            extSerialPort.WriteTimeout = device.SelectSingleNode("Properties/WriteTimeout").InnerText;

            //Path to XML documet for the connection group
            extSerialPort.XMLDocumentPath = device.BaseURI;

            // The dictionary entry and the IsActive flag change only after OpenPort reports
            // success, so a failed open leaves no registry entry.
            if (extSerialPort.OpenPort())
            {
                // The key is the InputDevice ID, matching the lookup in StopSerialPort.
                serialPortConnections.Add(device.Attributes.GetNamedItem("ID").Value, extSerialPort);

                // This changes the document held in connectionGroups in memory; this method does
                // not save it to the file.
                device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "true";

                return true;
            }
            else
            {
                // Clearing the flag on failure lets a later StartConnectionGroup call try again,
                // because that method only starts groups whose flag is "false".
                device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "false";

                return false;
            }
        }

        #endregion

        #region Client Socket Methods

        /// <summary>
        /// Starts the client socket.
        /// </summary>
        /// <param name="device">The device node.</param>
        /// <returns></returns>
        private static bool StartClientSocket(XmlNode device, ExtAsyncClient extAsyncClient)
        {

            return false;
        }

        #endregion

        #region Server Socket Methods

        private static void OnAsyncServerError(object sender, ServerErrorEventArgs e)
        {
        }

        private static void OnAsyncServerListening(object sender, ListeningEventArgs e)
        {
        }

        private static void OnAsyncServerClientConnected(object sender, ClientConnectedEventArgs e)
        {
        }

        /// <summary>
        /// Starts the server socket.
        /// </summary>
        /// <param name="device">The device node.</param>
        /// <returns></returns>
        private static bool StartServerSocket(XmlNode device, ExtAsyncServer extAsyncServer)
        {
            // The device's Description attribute is used as the server name, and the ID becomes
            // the registry key.
            extAsyncServer.DeviceID = device.Attributes.GetNamedItem("ID").Value;
            extAsyncServer.ServerName = device.Attributes.GetNamedItem("Description").Value;
            extAsyncServer.ListenIPAddress = device.SelectSingleNode("Properties/ListenOnIPAddress").InnerText;
            // Convert.ToInt32 throws FormatException when the text is not a whole number and
            // OverflowException when it does not fit in an int; neither is caught here.
            extAsyncServer.ListenPort = Convert.ToInt32(device.SelectSingleNode("Properties/ListenOnPort").InnerText);
            extAsyncServer.BufferSize = Convert.ToInt32(device.SelectSingleNode("Properties/BufferSize").InnerText);
            // These three values are kept as text and parsed just before listening, so they must
            // be member names of the System.Net.Sockets enums, such as "InterNetwork", "Stream"
            // and "Tcp".
            String addressFamily = device.SelectSingleNode("Properties/AddressFamily").InnerText;
            String socketType = device.SelectSingleNode("Properties/SocketType").InnerText;
            String protocolType = device.SelectSingleNode("Properties/ProtocolType").InnerText;

            //Path to XML documet for the connection group
            extAsyncServer.XMLDocumentPath = device.BaseURI;

            // Handlers are attached before listening starts, so events raised during
            // ServerStartListening already reach them.
            extAsyncServer.Error += new ServerErrorEventHandler(OnAsyncServerError);
            extAsyncServer.Listening += new ListeningEventHandler(OnAsyncServerListening);
            extAsyncServer.ClientConnected += new ClientConnectedEventHandler(OnAsyncServerClientConnected);

            // An unknown address family, socket type or protocol name makes Enum.Parse throw
            // before listening is tried.
            if (extAsyncServer.ServerStartListening((AddressFamily)Enum.Parse(typeof(AddressFamily), addressFamily), (SocketType)Enum.Parse(typeof(SocketType), socketType), (ProtocolType)Enum.Parse(typeof(ProtocolType), protocolType)))
            {
                // The server is registered only after listening succeeds, under the same ID that
                // StopServerSocket looks up.
                serverPortConnections.Add(device.Attributes.GetNamedItem("ID").Value, extAsyncServer);

                device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "true";

                return true;
            }
            else
            {
                // On failure the server is not registered and the group stays inactive, so it can
                // be started again.
                device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "false";

                return false;
            }
        }

        #endregion

        #region Stop Method Implementations

        /// <summary>
        /// Stops the serial port.
        /// </summary>
        /// <param name="device">The device node.</param>
        private static void StopSerialPort(XmlNode device, Boolean autoTrace, TraceConnection traceConnection)
        {
            // Receives the registered port for this device's ID.
            ExtSerialPort.ExtSerialPort extSerialPort;

            // When nothing is registered, or the ID is not found, the method returns without
            // touching IsActive, so a group flagged "true" stays flagged.
            if (serialPortConnections.Count > 0)
            {
                //get the key and port object out
                //close port
                //remove key and port from connections
                if (serialPortConnections.ContainsKey(device.Attributes.GetNamedItem("ID").Value))
                {
                    // The ID is read again from the device node, so it must be the same ID used as
                    // the key when the port was started.
                    if (serialPortConnections.TryGetValue(device.Attributes.GetNamedItem("ID").Value, out extSerialPort))
                    {
                        // Only a successful close removes the registry entry, so a port that
                        // failed to close can still be found by a later stop call.
                        if (extSerialPort.ClosePort())
                        {
                            // Removal follows the close, so a port that is still open is never
                            // dropped from the registry.
                            serialPortConnections.Remove(device.Attributes.GetNamedItem("ID").Value);

                            //update the connection group node property to acknowledge that the port is currently not connected
                            device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "false";
                            if (autoTrace)
                            {
                                if (traceConnection != null)
                                {
                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Close serial port " + device.Attributes.GetNamedItem("ID").Value + " SUCCESS ", "Date/Time", DateTime.Now.ToString()));
                                }
                            }
                        }
                        else
                        {
                            // On a failed close, the port stays registered and the group stays
                            // flagged active, which lets StopConnectionGroup try again.
                            device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "true";
                            if (autoTrace)
                            {
                                if (traceConnection != null)
                                {
                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Close serial port " + device.Attributes.GetNamedItem("ID").Value + " FAILED! ", "Date/Time", DateTime.Now.ToString()));
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void StopClientSocket(XmlNode device, Boolean autoTrace, TraceConnection traceConnection)
        {

        }

        private static void StopServerSocket(XmlNode device, Boolean autoTrace, TraceConnection traceConnection)
        {
            // Receives the registered server for this device's ID, found with the same checks as
            // in StopSerialPort.
            ExtAsyncServer extAsyncServer;
            
            //check first and attempt to locate the actual connection.
            if (serverPortConnections.Count > 0)
            {
                //get the key and port object out
                //close port
                //remove key and port from connections
                if (serverPortConnections.ContainsKey(device.Attributes.GetNamedItem("ID").Value))
                {
                    if (serverPortConnections.TryGetValue(device.Attributes.GetNamedItem("ID").Value, out extAsyncServer))
                    {
                        // The result of ServerClose decides both the registry change and the
                        // IsActive value below.
                        if (extAsyncServer.ServerClose())
                        {
                            // Removed only after a successful close, in the same order as the
                            // serial-port path.
                            serverPortConnections.Remove(device.Attributes.GetNamedItem("ID").Value);

                            //update the connection group node property to acknowledge that the port is currently not connected
                            device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "false";
                            if (autoTrace)
                            {
                                if (traceConnection != null)
                                {
                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Close server socket " + device.Attributes.GetNamedItem("ID").Value + " SUCCESS ", "Date/Time", DateTime.Now.ToString()));
                                }
                            }
                        }
                        else
                        {
                            // A failed close keeps the server registered and the group flagged
                            // "true", so a later stop call can retry.
                            device.ParentNode.Attributes.GetNamedItem("IsActive").Value = "true";
                            if (autoTrace)
                            {
                                if (traceConnection != null)
                                {
                                    traceConnection.WriteToLogPublic(string.Format("{0} : {1} - {2}", "\nAUTOTRACE:: Close server socket " + device.Attributes.GetNamedItem("ID").Value + " FAILED! ", "Date/Time", DateTime.Now.ToString()));
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
	}
}
