// Stand-in for the Windows Firewall (HNetCfg.FwMgr, type library NetFwTypeLib) and for the WindowsFireWall
// wrapper over it that 060 CalraVan's MainProgram calls; neither is in the repo and Linux has no Windows
// Firewall. Only the members CalraVan calls. The firewall's current profile is kept in a text file
// (NETFW_STATE, else netfw.txt in the temp folder): "Enabled=", "ExceptionsNotAllowed=", "App=name|path"
// and "Port=name|number|TCP/UDP" lines. A missing file is a firewall that is on and allows exceptions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NetFwTypeLib
{
    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17,
        NET_FW_IP_PROTOCOL_ANY = 256
    }
}

public class WindowsFireWall
{
    private string stateFile;
    private List<string> lines;

    public void Initialize()
    {
        stateFile = Environment.GetEnvironmentVariable("NETFW_STATE");
        if (String.IsNullOrEmpty(stateFile))
            stateFile = Path.Combine(Path.GetTempPath(), "netfw.txt");
        lines = File.Exists(stateFile) ? File.ReadAllLines(stateFile).ToList() : new List<string> { "Enabled=True", "ExceptionsNotAllowed=False" };
    }

    public void IsWindowsFirewallOn(ref bool fwOn)
    {
        fwOn = lines.Contains("Enabled=True");
    }

    public void IsExceptionNotAllowed(ref bool notAllowed)
    {
        notAllowed = lines.Contains("ExceptionsNotAllowed=True");
    }

    public void SetExceptionNotAllowed(bool notAllowed)
    {
        Set("ExceptionsNotAllowed=", notAllowed.ToString());
    }

    public void AddApplication(string imageFileName, string name)
    {
        Set("App=" + name + "|", imageFileName);
    }

    public void AddPort(int portNumber, NetFwTypeLib.NET_FW_IP_PROTOCOL_ protocol, string name)
    {
        string type = protocol == NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP ? "TCP" : "UDP";
        Set("Port=" + portNumber + "|" + type + "|", name);
    }

    // Replaces the line that starts with key (a rule is keyed by name, or by port and protocol) and saves.
    private void Set(string key, string value)
    {
        lines.RemoveAll(l => l.StartsWith(key, StringComparison.OrdinalIgnoreCase));
        lines.Add(key + value);
        File.WriteAllLines(stateFile, lines);
    }
}
