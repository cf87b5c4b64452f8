using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// A private PostgreSQL holding 061's Database/mail.sql and a copy of 117's services host pointed at it (as
// tests/Mail.Tests starts them), and a CMN data folder whose installation.config names 021's MailWcfClient.config.
public sealed class MailServer : IDisposable
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
    static readonly string PgBin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d).Last() + "/bin/";
    readonly string _dir = Path.Combine(Path.GetTempPath(), "mail" + Guid.NewGuid().ToString("N"));
    readonly int _port;
    Process _host;

    public string CmnData { get { return _dir + "/cmn/"; } }

    public int Port { get { return _port; } }

    public static string Run(string exe, string args, bool asNobody = false, bool daemon = false)
    {
        bool root = Environment.UserName == "root";
        var start = new ProcessStartInfo(asNobody && root ? "runuser" : exe, asNobody && root ? "-u nobody -- " + exe + " " + args : args)
        { UseShellExecute = false, RedirectStandardOutput = !daemon, RedirectStandardError = !daemon, WorkingDirectory = "/tmp" };
        using (Process p = Process.Start(start))
        {
            string output = daemon ? "" : p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, exe + " " + args + ": " + output);
            return output;
        }
    }

    public MailServer()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        _port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Directory.CreateDirectory(CmnData);
        if (Environment.UserName == "root") Run("chown", "nobody " + _dir);
        string built = Path.Combine(Root, "117_QuaveVikZalveroServiceHostsConso", "bin", "Debug", "net48");
        string hostDir = Path.Combine(_dir, "host", "bin", "Debug", "net48");
        Directory.CreateDirectory(hostDir);
        foreach (string file in Directory.GetFiles(built).Where(f => !f.EndsWith(".log"))) File.Copy(file, Path.Combine(hostDir, Path.GetFileName(file)));
        File.Copy(Path.Combine(built, "..", "..", "..", "Cmn.config"), Path.Combine(_dir, "host", "Cmn.config"));
        string config = Path.Combine(hostDir, "installation.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("server=\"127.0.0.1\"", "server=\"127.0.0.1:" + _port + "\""));
        File.Copy(Path.Combine(Root, "021_QuaveVikZalveroMailMailBLClient", "MailWcfClient.config"), CmnData + "MailWcfClient.config");
        File.WriteAllText(CmnData + "installation.config", "<Installations><Installation path=\"" + CmnData.TrimEnd('/') + "\"><WcfClientConfigurationFiles>" +
            "<WcfClientConfigurationFile path=\"MailWcfClient.config\">MAIL</WcfClientConfigurationFile></WcfClientConfigurationFiles></Installation></Installations>");

        Run(PgBin + "initdb", "-D " + _dir + "/data -U postgres -A trust", true);
        Run(PgBin + "pg_ctl", "-D " + _dir + "/data -o \"-h 127.0.0.1 -p " + _port + " -k " + _dir + "\" -l " + _dir + "/log -w start", true, true);
        Run(PgBin + "psql", "-h 127.0.0.1 -p " + _port + " -U postgres -d postgres -c \"CREATE ROLE software LOGIN\" -c \"CREATE DATABASE zalveromail OWNER software\"");
        Sql("-f " + Path.Combine(Root, "061_QuaveVikZalveroMailData", "Database", "mail.sql"));

        string log = Path.Combine(hostDir, "host.log");
        var host = new ProcessStartInfo("/bin/sh", "-c \"exec mono QuaveVik.Zalvero.ServiceHosts.Console.Messaging.exe > host.log 2>&1\"")
        { WorkingDirectory = hostDir, UseShellExecute = false, RedirectStandardInput = true };
        host.EnvironmentVariables["MONO_IOMAP"] = "all";
        _host = Process.Start(host);
        for (int i = 0; i < 60 && !(File.Exists(log) && File.ReadAllText(log).Contains("Legacy Service Host Opened")); i++) Thread.Sleep(500);
    }

    public string Sql(string args)
    {
        return Run(PgBin + "psql", "-v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + _port + " -U software -d zalveromail " + args);
    }

    // A mail user of agency AG1 with its logon, rights, mailbox (Inbox, Sent, Trash), address <logon>@law.ag1.mail and contact.
    public Guid AddMailUser(string logon, string officer, string name, string password, Guid org)
    {
        Guid user = Guid.NewGuid(), box = Guid.NewGuid(), url = Guid.NewGuid(), contact = Guid.NewGuid();
        Sql("-c \"INSERT INTO Organization SELECT '" + org + "', 'law', 'Sample Agency' WHERE NOT EXISTS (SELECT 1 FROM Organization);" +
            " INSERT INTO Logon (LogonID, UserPassword) VALUES ('" + logon + "', '" + password + "');" +
            " INSERT INTO FFCodes VALUES ('" + officer + "', '" + logon + "', 'A', '', '" + name + "');" +
            " INSERT INTO MailSecurity VALUES ('" + officer + "', 'Y', 'Y', 'N', 'Y', 'Y', 'Y', 'N', 'AG1');" +
            " INSERT INTO Users VALUES ('" + user + "', '" + name + "', 1); INSERT INTO UserOrganization VALUES ('" + user + "', '" + org + "');" +
            " INSERT INTO MailUserMap VALUES ('" + user + "', '" + logon + "', '" + officer + "', 'RMS', '" + org + "', 'AG1');" +
            " INSERT INTO Mailbox VALUES ('" + box + "', '" + org + "', '" + user + "', '" + logon + "', '" + name + "', 1);" +
            " INSERT INTO AddressURL (AddressURLID, AddressURL, AddressDescription) VALUES ('" + url + "', '" + logon.ToLower() + "@law.ag1.mail', '" + name + "');" +
            " INSERT INTO MailboxAddressURL (AddressURLID, MailboxID) VALUES ('" + url + "', '" + box + "');" +
            " INSERT INTO MbFolder (MbFolderID, OrganizationID, MailboxID, DisplayNameShort, DisplayNameLong, SiblingPosition, FolderType, ModifiedUserID)" +
            " SELECT gen_random_uuid(), '" + org + "', '" + box + "', n, n, t, t, '" + user + "' FROM (VALUES ('Inbox', 1), ('Sent Items', 2), ('Trash', 4)) f (n, t);" +
            " INSERT INTO Contact (ContactID, UserID, OrganizationID, DisplayName) VALUES ('" + contact + "', '" + user + "', '" + org + "', '" + name + "');" +
            " INSERT INTO ContactAddress (ContactID, AddressURL, Description) VALUES ('" + contact + "', '" + logon.ToLower() + "@law.ag1.mail', '" + name + "');\"");
        return user;
    }

    public void Dispose()
    {
        if (_host != null && !_host.HasExited) { _host.Kill(); _host.WaitForExit(); }
        if (File.Exists(_dir + "/data/postmaster.pid")) Run(PgBin + "pg_ctl", "-D " + _dir + "/data -m immediate -w stop", true);
        Directory.Delete(_dir, true);
    }
}
