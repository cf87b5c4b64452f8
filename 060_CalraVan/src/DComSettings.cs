/*
 * Holds the DCOM and firewall settings read from an XML file: application identity, DCOM user and
 * domain, one firewall port, and lists of servers, clients and firewall exclusions.
 * ReadDCOMSettings streams the file element by element and fills the fields and lists through the
 * Add methods and property setters. It must therefore be called before the lists, ServerExists or
 * ServerRunAs are consulted. Each Add method keeps names unique, compared case-insensitively, by
 * replacing an earlier entry. The lists are ArrayLists of the nested structs, and the properties
 * return them by reference.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NetFwTypeLib;
using System.Collections;

class DComSettings
{
    /// <summary>
    /// Untyped lists: _servers holds DcomServer, _clients holds DcomClient and _fireWallExclusions
    /// holds FirewallExclusion values, each boxed because the structs are value types.
    /// </summary>
    ArrayList _servers = new ArrayList();
    ArrayList _clients = new ArrayList();
    ArrayList _fireWallExclusions = new ArrayList();
    string _appExe;
    string _dcomUser;
    string _dcomDomain;
    string _appName;
    int _fireWallPort;
    string _fireWallPortName;
    NetFwTypeLib.NET_FW_IP_PROTOCOL_ _fireWallPortType;

    public ArrayList FireWallExclusions
    {
	    get{return _fireWallExclusions;}
    }

    /// <summary>
    /// DcomServers and Servers return the same list object, as do DcomClients and Clients.
    /// Assigning through the Servers or Clients setter replaces the list seen under both names.
    /// </summary>
    public ArrayList DcomServers
    {
	    get{return _servers;}
    }

    public ArrayList DcomClients
    {
	    get {return _clients;}
    }

    public string PortName
    {
	    get {return _fireWallPortName;}
	    set {_fireWallPortName = value;} 
    }

    public int Port
    {
	    get {return _fireWallPort;}
	    set {_fireWallPort = value;}
    }

    public NetFwTypeLib.NET_FW_IP_PROTOCOL_ PortType
    {
        get { return _fireWallPortType; }
	    set {_fireWallPortType = value;}
    }

    public string AppName
    {
	    get {return _appName;}
	    set {_appName = value;}
    }

    public string DcomUser
    {
	    get {return _dcomUser;}
	    set {_dcomUser = value;}
    }

    public string DcomDomain
    {
	    get {return _dcomDomain;}
	    set {_dcomDomain = value;}
    }

    public string AppExe
    {
	    get {return _appExe;}
	    set {_appExe = value;}
    }

    public ArrayList Servers
    {
	    get {return _servers;}
	    set {_servers = value;}
    }

    public ArrayList Clients
    {
	    get {return _clients;}
	    set {_clients = value;}
    }

    /// <summary>
    /// Linear, case-insensitive search using the current culture. It returns false for an empty
    /// list.
    /// </summary>
    public bool ServerExists(string name)
    {
	    foreach(DcomServer ja in _servers)
	    {
		    if(ja.name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
		      return true;
	    }
	    return false;
    }

    /// <summary>
    /// Returns the RunAs of the first server whose name matches, or empty text when none does. A
    /// listed server without a RunAs attribute also yields empty text, so the two cases look alike.
    /// </summary>
    public string ServerRunAs(string name)
    {
	    foreach(DcomServer ja in _servers)
	    {
		    if(ja.name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
		      return ja.runAs;
	    }
	    return "";
    }

    public void AddServer(string name, string address, string runAs, bool defaultserver)
    {
	    DcomServer newInfo = new DcomServer();
	
	    newInfo.name = name;
	    newInfo.address = address;
	    newInfo.runAs = runAs;
	    newInfo.defaultserver = defaultserver;

	    // A server with the same name is removed before the new one is appended, so the latest
	    // entry wins and moves to the end of the list. The break is needed because changing an
	    // ArrayList during its foreach makes the next step throw InvalidOperationException.
	    foreach(DcomServer ja in _servers)
	    {
		    if(ja.name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
		    {
			    _servers.Remove(ja);
			    break;
		    }
	    }
	    _servers.Add(newInfo);
    }

    public void AddClient(string name, string defaultclient, ArrayList servers)
    {
	    DcomClient newInfo = new DcomClient();
	
	    newInfo.name = name;
	    // Only the exact text Y marks a default client. Values such as y, yes or empty text leave
	    // the struct default of false.
	    if(defaultclient == "Y")
		    newInfo.defaultclient = true;
	    // The list is stored rather than copied, so callers must pass a list they will not clear
	    // afterwards.
	    newInfo.servers = servers;

	    foreach(DcomClient ja in _clients)
	    {
		    if(ja.name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
		    {
			    _clients.Remove(ja);
			    break;
		    }
	    }
	    _clients.Add(newInfo);
    }
	
    /// <summary>
    /// Follows the same replace-by-name rule as AddServer, so two Application elements with the
    /// same Name keep only the later path.
    /// </summary>
    public void AddFireWallExclusion(string name, string path)
    {
	    FirewallExclusion newInfo = new FirewallExclusion();
	    newInfo.name = name;
	    newInfo.exeWithPath = path;
	
	    foreach(FirewallExclusion ja in _fireWallExclusions)
	    {
		    if(ja.name.Equals(name, StringComparison.CurrentCultureIgnoreCase) == true)
		    {
			    _fireWallExclusions.Remove(ja);
			    break;
		    }
	    }
	    _fireWallExclusions.Add(newInfo);
    }

    /// <summary>
    /// ReadDCOMSettings always passes false for defaultserver. Because these are structs, a foreach
    /// over the lists yields copies of the stored entries.
    /// </summary>
    public struct DcomServer
    {
	    public string name;
	    public string address;
	    public string runAs;
	    public bool defaultserver;
    }

    public struct DcomClient
    {
	    public string name;
	    public bool defaultclient;
	    public ArrayList servers;
    }

    public struct FirewallExclusion
    {
	    public string name;
	    public string exeWithPath;
    }

    /// <summary>
    /// Joins items with a comma and a space. For A and B the loop builds "A, B, " and the last two
    /// characters are cut, giving "A, B". An empty list gives empty text, which the length check
    /// returns unchanged.
    /// </summary>
    public string PrintArrayValues(ArrayList myList)
    {
	    string rv = "";
	
	    foreach(object ja in myList)
	    {
		    rv += ja + ", ";
	    }

        if (rv.Length < 2)
            return rv;

        return rv.Remove(rv.Length - 2);  // remove last ", " from the end
    }

    /// <summary>
    /// Returns 0 on success, 2 when the file is not found, and 5 for any other failure, including
    /// malformed XML or a non-numeric port number. Settings read before a failure stay in the
    /// lists.
    /// </summary>
    public int ReadDCOMSettings(string fileName, string version, bool debugMode)
    {
	    int returnValue = 0;

	    try
	    {
		    XmlTextReader xmlReader = new XmlTextReader(fileName);
		    // A null resolver stops the reader from fetching external DTDs or entities named in
		    // the file.
		    xmlReader.XmlResolver = null;

		    // These locals carry values across reads. Server and Application values are reset at
		    // each start tag, while Client values build up until the Client end tag.
		    string serverName = "";
		    string serverAddress = "";
		    string serverRunAs = "";
		    string clientName = "";
		    string clientDefault = "";
		    ArrayList clientServers = new ArrayList();
		    string fwAppName = "";
		    string fwAppExe = "";

		    // Element and attribute names are matched case-sensitively by the string switches, and
		    // unknown elements and attributes are skipped.
		    while(xmlReader.Read())
		    {
                XmlNodeType nType = xmlReader.NodeType;
			    switch (nType) 
			    {

				    case XmlNodeType.Element: // The node is an element.
					
					    switch(xmlReader.Name)
					    {
						    case "DCOMSettings":
							    // Read attributes
							    while(xmlReader.MoveToNextAttribute())
							    {
								    switch (xmlReader.Name)
								    {
									    case "Exe":
										    _appExe = xmlReader.Value;
										    if(debugMode == true)
										    {
											    Console.WriteLine("App Exe: " + xmlReader.Value);
										    }
										    break;
									    case "User":
										    _dcomUser = xmlReader.Value;
										    if(debugMode == true)
										    {
											    Console.WriteLine("Dcom user: " + xmlReader.Value);
										    }
										    break;
									    case "Domain":
										    _dcomDomain = xmlReader.Value;
										    if(debugMode == true)
										    {
											    Console.WriteLine("Domain: " + xmlReader.Value);
										    }
										    break;
									    case "Name":
										    // The version is appended after a space, so Name App
										    // with an empty version stores App followed by a
										    // trailing space.
										    _appName = xmlReader.Value + " " + version;
										    if(debugMode == true)
										    {
											    Console.WriteLine("App Name: " + xmlReader.Value);
										    }
										    break;
								    }
							    }
							    break;
						    case "Server":
							    // Read attributes
							    serverName ="";        
							    serverAddress = "";
							    serverRunAs = "";
							    while(xmlReader.MoveToNextAttribute())
							    {
								    switch (xmlReader.Name)
								    {
									    case "Name":
										    serverName = xmlReader.Value;
										    break;
									    case "Address":
										    serverAddress = xmlReader.Value;
										    break;
									    case "RunAs":
										    serverRunAs = xmlReader.Value;
										    break;
								    }
							    }

							    AddServer(serverName, serverAddress, serverRunAs, false);
							    if(debugMode == true)
							    {
								    Console.WriteLine("Found Server - Name: " + serverName + " Address: " + serverAddress + " Run As: " + serverRunAs);
							    }
							    break;
						    case "Port":
							    // Read attributes
							    while(xmlReader.MoveToNextAttribute())
							    {
								    switch (xmlReader.Name)
								    {
									    case "Name":
										    PortName = xmlReader.Value;
										    if(debugMode == true)
										    {
											    Console.WriteLine("Firewall Port Name: " + xmlReader.Value);
										    }
										    break;
									    case "Number":
										    // Convert.ToInt32 throws on non-numeric text, which
										    // ends the whole read with return value 5.
										    Port = Convert.ToInt32(xmlReader.Value);
										    if(debugMode == true)
										    {
											    Console.WriteLine("Firewall Port Number: " + xmlReader.Value);
										    }
										    break;
									    case "Type":
										    // Any Type other than the exact text TCP, including
										    // tcp, selects UDP.
										    if(xmlReader.Value == "TCP")
											    PortType = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
										    else
											    PortType = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
										    if(debugMode == true)
										    {
											    Console.WriteLine("Firewall Port Type: " + xmlReader.Value);
										    }
										    break;
								    }
							    }
							    break;
						    case "Application":
							    // Read attributes
							    fwAppName = "";        
							    fwAppExe = "";
							    while(xmlReader.MoveToNextAttribute())
							    {
								    switch (xmlReader.Name)
								    {
									    case "Name":
										    fwAppName = xmlReader.Value;
										    break;
									    case "Exe":
										    fwAppExe = xmlReader.Value;
										    break;
								    }
							    }

							    AddFireWallExclusion(fwAppName, fwAppExe);
							    if(debugMode == true)
							    {
								    Console.WriteLine("Found Firewall Exclusion - Name: " + fwAppName + " Path: " + fwAppExe);
							    }
							    break;
						    case "Client":
							    // Read attributes
							    while(xmlReader.MoveToNextAttribute())
							    {
								    switch (xmlReader.Name)
								    {
									    case "Name":
										    clientName = xmlReader.Value;
										    break;
									    case "Default":
										    clientDefault = xmlReader.Value;
										    break;
								    }
							    }
							    break;
						    case "ClientServer":
							    // Read attributes
							    while(xmlReader.MoveToNextAttribute())
							    {
								    // Every attribute value is added whatever its name, so a
								    // ClientServer element with two attributes adds two entries.
								    clientServers.Add(xmlReader.Value);
							    }

							    break;
					    }

					    break;

				    case XmlNodeType.EndElement: // The node closes an element.
					
					    switch(xmlReader.Name)
					    {
						    case "Client":
							    // A copy of clientServers is passed because the shared list is
							    // cleared just below. Passing it directly would leave every client
							    // holding an emptied list.
							    AddClient(clientName, clientDefault, new ArrayList(clientServers));
							    if(debugMode == true)
							    {
								    Console.WriteLine("Found Client - Name: " + clientName + " Default: " + clientDefault + " Servers: " + PrintArrayValues(clientServers));
							    }
							    clientName = "";
							    clientDefault = "";
							    clientServers.Clear();
							    break;
					    }
					    break;
			    }
		    }

		    returnValue = 0;
		    if(debugMode == true)
		    {
			    Console.WriteLine();
			    Console.WriteLine("*************   Finished reading config file  *************");
			    Console.WriteLine();
		    }
		
	    }
	    catch(FileNotFoundException fnfe)
	    {
		    if(debugMode == true)
		    {
			    Console.WriteLine(fnfe.Message);
		    }

		    // Only a missing file gives 2. A missing directory raises DirectoryNotFoundException,
		    // which is not a FileNotFoundException, and falls through to 5.
		    returnValue = 2;
	    }
	    catch(Exception e)
	    {
		    // Let the user know what went wrong.
		    if(debugMode == true)
		    {
			    Console.WriteLine(e.Message);
		    }

		    returnValue = 5;
	    }

	    return returnValue;
    }
}
