using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;
using Xunit;

// GetUserCredential runs 172 → 031 SecurityBL → 037 LegacyAPI / 061 → 072 → the Pervasive stand-in
// → a private PostgreSQL holding 061's Database/mail.sql.
[Collection("MailHost")]
public class SecurityDatabaseTests
{
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
    static readonly string Built = Path.Combine(Root, "117_QuaveVikZalveroServiceHostsConso", "bin", "Debug", "net48");
    static readonly string PgBin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d).Last() + "/bin/";

    // asNobody: initdb and postgres refuse root. A daemon (pg_ctl start) gets no pipes, which it would hold open.
    static string Run(string exe, string args, bool asNobody = false, bool daemon = false)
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

    [Fact]
    public void GetUserCredentialChecksThePasswordAgainstTheDatabase()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string dir = Path.Combine(Path.GetTempPath(), "pg" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (Environment.UserName == "root") Run("chown", "nobody " + dir);
        // a copy of the host's output, with Cmn.config three folders up, reads installation.config pointed at this server
        string hostDir = Path.Combine(dir, "host", "bin", "Debug", "net48");
        Directory.CreateDirectory(hostDir);
        foreach (string file in Directory.GetFiles(Built).Where(f => !f.EndsWith(".log"))) File.Copy(file, Path.Combine(hostDir, Path.GetFileName(file)));
        File.Copy(Path.Combine(Built, "..", "..", "..", "Cmn.config"), Path.Combine(dir, "host", "Cmn.config"));
        string config = Path.Combine(hostDir, "installation.config");
        string psql = PgBin + "psql";
        string db = "-v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + port + " -U software -d zalveromail ";
        try
        {
            Run(PgBin + "initdb", "-D " + dir + "/data -U postgres -A trust", true);
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -o \"-h 127.0.0.1 -p " + port + " -k " + dir + "\" -l " + dir + "/log -w start", true, true);
            Run(psql, "-h 127.0.0.1 -p " + port + " -U postgres -d postgres -c \"CREATE ROLE software LOGIN\" -c \"CREATE DATABASE zalveromail OWNER software\"");
            Run(psql, db + "-f " + Path.Combine(Root, "061_QuaveVikZalveroMailData", "Database", "mail.sql"));
            Guid user = Guid.NewGuid(), org = Guid.NewGuid();
            Run(psql, db + "-c \"INSERT INTO Logon (LogonID, UserPassword) VALUES ('JDOE', 'Secret1'), ('KROE', 'Straße1');" +
                " INSERT INTO FFCodes VALUES ('J100', 'JDOE', 'A', 'John', 'Doe'), ('K100', 'KROE', 'A', 'Kim', 'Roe');" +
                " INSERT INTO MailSecurity VALUES ('J100', 'Y', 'Y', 'N', 'Y', 'Y', 'Y', 'N', 'AG1');" +
                " INSERT INTO Organization VALUES ('" + org + "', 'law', 'Sample Agency');" +
                " INSERT INTO Users VALUES ('" + user + "', 'John Doe', 1);" +
                " INSERT INTO UserOrganization VALUES ('" + user + "', '" + org + "');" +
                " INSERT INTO MailUserMap VALUES ('" + user + "', 'JDOE', 'J100', 'RMS', '" + org + "', 'AG1');\"");
            File.WriteAllText(config, File.ReadAllText(config).Replace("server=\"127.0.0.1\"", "server=\"127.0.0.1:" + port + "\""));

            using (Process host = StartHost(hostDir))
            {
                try
                {
                    var client = new SecurityServiceContractClient(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://127.0.0.1:8734/Security"));
                    Credential credential = client.GetUserCredential("JDOE", "Secret1", "RMS", "", "AG1");
                    Assert.Equal(user, credential.User.Id);
                    Assert.Equal("JDOE", credential.User.UserName);
                    Assert.Equal(org, credential.User.Organizations.Single().Id);
                    Assert.Contains(credential.Permissions, p => p.UserRight == "PurgeMailYN" && p.Setting == "N");
                    Assert.Contains("Logon refused", Assert.ThrowsAny<FaultException>(() => client.GetUserCredential("JDOE", "wrong", "RMS", "", "AG1")).Message);
                    // the stored password is matched character for character: "ss" is not "ß"
                    Assert.Contains("Logon refused", Assert.ThrowsAny<FaultException>(() => client.GetUserCredential("KROE", "Strasse1", "RMS", "", "AG1")).Message);
                    client.Abort();
                    Assert.Contains("1", Run(psql, db + "-t -c \"SELECT LogonFailures FROM Logon\""));
                }
                finally
                {
                    host.Kill();
                    host.WaitForExit();
                }
            }
        }
        finally
        {
            if (File.Exists(dir + "/data/postmaster.pid")) Run(PgBin + "pg_ctl", "-D " + dir + "/data -m immediate -w stop", true);
            Directory.Delete(dir, true);
        }
    }

    static Process StartHost(string hostDir)
    {
        string log = Path.Combine(hostDir, "host.log");
        var start = new ProcessStartInfo("/bin/sh", "-c \"exec mono QuaveVik.Zalvero.ServiceHosts.Console.Messaging.exe > host.log 2>&1\"")
        { WorkingDirectory = hostDir, UseShellExecute = false, RedirectStandardInput = true };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        Process host = Process.Start(start);
        for (int i = 0; i < 60 && !(File.Exists(log) && File.ReadAllText(log).Contains("Legacy Service Host Opened")); i++) Thread.Sleep(500);
        return host;
    }
}
