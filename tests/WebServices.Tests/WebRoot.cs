using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Linq;
using System.Xml.Linq;

/// <summary>Serves a part's web/ folder (.asmx, web.config, bin/) with stubs/Xsp4 on a free port, from a temporary working folder.</summary>
public abstract class WebRoot : IDisposable
{
    readonly Process server;
    readonly string url;
    public readonly string WorkDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected WebRoot(string part, string asmx, params string[] folders)
    {
        Directory.CreateDirectory(WorkDir);
        foreach (string folder in folders) Directory.CreateDirectory(Path.Combine(WorkDir, folder));
        DirectoryInfo output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        string repo = output.Parent.Parent.Parent.Parent.Parent.FullName;
        string xsp = Path.Combine(repo, "stubs", "Xsp4", "bin", output.Parent.Name, output.Name);
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        ProcessStartInfo start = new ProcessStartInfo("mono", $"\"{xsp}/Xsp4.exe\" --root \"{repo}/{part}/web\" --port {port} --nonstop")
        { UseShellExecute = false, WorkingDirectory = WorkDir };
        start.EnvironmentVariables["MONO_PATH"] = xsp;
        server = Process.Start(start);
        url = $"http://127.0.0.1:{port}/{asmx}";
        for (int i = 0; ; i++)
        {
            try { using (WebClient client = new WebClient()) client.DownloadString(url + "?wsdl"); break; }
            catch (WebException) when (i < 120) { Thread.Sleep(500); }
        }
    }

    /// <summary>SOAP 1.1 POST of one body element; returns the text of the reply's body element.</summary>
    public string Call(string action, XElement body)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "POST";
        request.ContentType = "text/xml; charset=utf-8";
        request.Headers["SOAPAction"] = "\"" + action + "\"";
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        byte[] data = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XElement(soap + "Body", body)).ToString());
        using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
        using (WebResponse response = request.GetResponse())
            return XDocument.Load(response.GetResponseStream()).Root.Element(soap + "Body").Elements().Single().Value;
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        Directory.Delete(WorkDir, true);
    }
}
