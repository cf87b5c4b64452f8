using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using JALDANIX.SoftwareUpdate.Client;
using QuaveVik.Zalvero.MobileUpdate.Library;
using Xunit;

// 098's update server runs as its own program (mono, working folder with config\SoftwareUpdate.cfg, base folder
// and stop flag beside the exe); 101's ClientSession talks to it on 127.0.0.1 as the updater's Form1 starts it.
public class MobileUpdateTests : IDisposable
{
    const string RegId = "MOBILE-UNIT-0001";
    static readonly string ExeDir = Path.GetDirectoryName(typeof(JALDANIX.SoftwarUpdate.Server.Form1).Assembly.Location);
    static readonly string StopFile = Path.Combine(ExeDir, "config", "UpdateServer.stp");
    readonly string work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mobileupdate-tests", Guid.NewGuid().ToString("N"))).FullName;
    readonly string baseName = "updates-" + Guid.NewGuid().ToString("N");
    readonly string client;
    readonly int port;
    Process server;

    static MobileUpdateTests()
    {
        Connection.InitializeThread();   // as the updater's Form1 does once
    }

    public MobileUpdateTests()
    {
        string agency = Directory.CreateDirectory(Path.Combine(ExeDir, baseName, "Agency1", "Bin")).Parent.FullName;
        Directory.CreateDirectory(Path.Combine(ExeDir, baseName, "Shared"));
        File.WriteAllText(Path.Combine(agency, "agency.cfg"), "config v2");
        File.WriteAllBytes(Path.Combine(agency, "Bin", "big.dat"), Enumerable.Range(0, 2500000).Select(i => (byte)(i * 7 % 251)).ToArray());
        client = Directory.CreateDirectory(Path.Combine(work, "client", "Bin")).Parent.FullName;
        File.WriteAllText(Path.Combine(client, "agency.cfg"), "config v1");

        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Directory.CreateDirectory(Path.Combine(work, "config"));
        File.WriteAllText(Path.Combine(work, "config", "SoftwareUpdate.cfg"), baseName + "\n127.0.0.1\n" + port + "\n1048576\nUpdate Server\nLogEnabled=true\n");
        StartServer();
    }

    void StartServer()
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(ExeDir, "JALDANIX.SoftwareUpdate.Server.exe") + "\"");
        start.WorkingDirectory = work;
        start.UseShellExecute = false;
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        start.RedirectStandardOutput = true;   // 033 writes to the console on every receive: drained here
        start.RedirectStandardError = true;
        server = Process.Start(start);
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();
        for (int i = 0; i < 300 && !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == port); i++)
        {
            Thread.Sleep(100);
        }
    }

    public void Dispose()
    {
        if (!server.HasExited) server.Kill();
        server.WaitForExit();
        File.Delete(StopFile);
        Directory.Delete(Path.Combine(ExeDir, baseName), true);
        Directory.Delete(work, true);
    }

    // One ClientSession run for the folder, as Form1.CheckForUpdates starts it; returns what it reported.
    List<string> Update(string folder)
    {
        List<string> said = new List<string>();
        ManualResetEvent ended = new ManualResetEvent(false);
        ClientSession.ApplicationPath = client;
        ClientSession.FileNameDupInfo = Path.Combine(work, "FileListDupInfo.cfg");
        ClientSession session = new ClientSession(text =>
        {
            lock (said) said.Add(text);
            if (text == "SUCCESS" || text == "FAILED") ended.Set();
        }, new Log());
        // FileList.cfg lies beside the exe, which here is the test host's
        typeof(ClientSession).GetField("FileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(session, Path.Combine(work, "FileList.cfg"));
        session.Start("127.0.0.1", port, folder, RegId, "ANY");
        Assert.True(ended.WaitOne(60000), string.Join("\n", said));
        for (DateTime until = DateTime.Now.AddSeconds(3); !session.AllDoneSent && DateTime.Now < until; )
        {
            Thread.Sleep(100);   // Form1.ProcessComplete lets ALL DONE go out before it ends the session
        }
        session.End();
        return said;
    }

    [Fact]
    public void ClientDownloadsWhatIsNewerInPartsAndThenNothing()
    {
        List<string> said = Update("Agency1");

        Assert.Equal("SUCCESS", said.Last());
        Assert.Equal("config v2", File.ReadAllText(Path.Combine(client, "agency.cfg.new")));
        Assert.Equal(File.ReadAllBytes(Path.Combine(ExeDir, baseName, "Agency1", "Bin", "big.dat")), File.ReadAllBytes(Path.Combine(client, "Bin", "big.dat.new")));
        Assert.Contains(said, s => s.StartsWith("Got 1.00 MB of file:"));
        string statistics = Path.Combine(work, "Statistics.log");
        for (int i = 0; i < 50 && !File.Exists(statistics); i++) Thread.Sleep(100);
        Assert.Contains(RegId, File.ReadAllText(statistics));

        said = Update("Agency1");
        Assert.Contains("No files downloaded - Local system is up to date.", said);
        Assert.Equal("SUCCESS", said.Last());
    }

    [Fact]
    public void ClientWithTheWrongKeyIsRefused()
    {
        FieldInfo inkey = typeof(ClientSession).GetField("inkey", BindingFlags.NonPublic | BindingFlags.Static);
        byte[] right = (byte[])inkey.GetValue(null);
        inkey.SetValue(null, Enumerable.Range(1, 128).Select(i => (byte)i).ToArray());
        try
        {
            List<string> said = Update("Agency1");

            Assert.Equal("FAILED", said.Last());
            Assert.DoesNotContain("Got file list", said);
            Assert.False(File.Exists(Path.Combine(client, "agency.cfg.new")));
            Assert.Contains("Checksum fail (wrong key) regid=" + RegId, File.ReadAllText(Path.Combine(work, "Server.log")));
        }
        finally
        {
            inkey.SetValue(null, right);
        }
    }

    [Fact]
    public void StopFlagFileStopsTheServerUntilRemoved()
    {
        File.WriteAllText(StopFile, "");
        Thread.Sleep(2000);
        Assert.Equal("FAILED", Update("Agency1").Last());
        Assert.False(File.Exists(Path.Combine(client, "agency.cfg.new")));

        File.Delete(StopFile);
        Thread.Sleep(2000);
        Assert.Equal("SUCCESS", Update("Agency1").Last());
        Assert.True(File.Exists(Path.Combine(client, "agency.cfg.new")));
    }

    [Fact]
    public void ServerStartedWithAnEmptyScheduleFileServes()
    {
        server.Kill();
        server.WaitForExit();
        File.WriteAllText(Path.Combine(ExeDir, baseName, "Shared", "zschedule.txt"), "");
        StartServer();

        Assert.Equal("SUCCESS", Update("Agency1").Last());
    }

    [Fact]
    public void ServerThatIsDownDoesNotHoldUpOtherConnections()
    {
        TcpListener gone = new TcpListener(IPAddress.Loopback, 0);
        gone.Start();
        int deadPort = ((IPEndPoint)gone.LocalEndpoint).Port;
        gone.Stop();
        Connection dead = new Connection(new Log(), new Crypto(), null);
        dead.Connect(RegId, "127.0.0.1", deadPort, (msg, state) => { }, (status, state) => { }, null, -1);
        try
        {
            Assert.Equal("SUCCESS", Update("Agency1").Last());
        }
        finally
        {
            dead.Release();
        }
    }
}

// The rule the sessions rest on: Crypto compresses (zlib), pads and encrypts with the algorithm the client picks
// (AES), and the peer, keyed the other way round with the same registration id, gets the bytes back.
public class CryptoTests
{
    static Crypto Peer(byte[] encrypt, byte[] decrypt)
    {
        Crypto crypto = new Crypto();
        crypto.CryptographicAlgorithm = Crypto.CryptographicAlgorithmType.AES;
        crypto.SetKeys(encrypt, decrypt, "MOBILE-UNIT-0001");
        crypto.SetLargeTransferMode(1500000);
        return crypto;
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void RoundTripCompressedOrStoredWithAes(bool compressible)
    {
        byte[] a = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray(), b = Enumerable.Range(0, 32).Select(i => (byte)(i * 3)).ToArray();
        byte[] data = new byte[100003];
        if (compressible) data = data.Select((x, i) => (byte)(i % 10 + '0')).ToArray(); else new Random(7).NextBytes(data);

        byte[] sent = Peer(a, b).EncryptBinary(data);
        byte[] back;
        Peer(b, a).DecryptPlusBinary(sent, out back);

        Assert.Equal(data, back);
        Assert.Equal(compressible, sent.Length < data.Length);            // zlib shrank it, or it went stored
        Assert.Equal(0, (sent.Length - 7) % 16);                           // 7-byte header, then whole AES blocks
        Assert.NotEqual(data.Take(16), sent.Skip(7).Take(16));             // encrypted either way
        Peer(b, b).DecryptPlusBinary(sent, out back);                       // the wrong key
        Assert.NotEqual(data.Take(64), back.Take(64));
    }
}
