using System;
using System.Collections.Concurrent;
using System.IO;
using Microsoft.VisualBasic;
using QuaveVik.Zalvero.FileWatcher;
using Xunit;

public class MonitorTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    readonly BlockingCollection<string> seen = new BlockingCollection<string>();

    public void Dispose() { Directory.Delete(dir, true); }

    // Created as the VB6 screens create it: by ProgId.
    Monitor Watch()
    {
        var m = (Monitor)Interaction.CreateObject("QuaveVik.Zalvero.FileWatcher.Monitor");
        m.FileCreated += (s, e) => seen.Add(e.ChangeType + " " + e.Name);
        m.FileDeleted += (s, e) => seen.Add(e.ChangeType + " " + e.Name);
        m.FileRenamed += (s, e) => seen.Add(e.ChangeType + " " + e.OldName + " " + e.Name);
        m.Path = dir;
        return m;
    }

    // Mono's File.Move links and unlinks (Created + Deleted); a real rename is rename(2), as mv does.
    [System.Runtime.InteropServices.DllImport("libc")] static extern int rename(string from, string to);

    string Next() { string s; return seen.TryTake(out s, 5000) ? s : null; }
    string Quiet() { string s; return seen.TryTake(out s, 1000) ? s : null; }

    [Fact]
    public void StartMonitorRaisesCreatedRenamedDeleted()
    {
        var m = Watch();
        m.EnableEvents = true;
        Assert.True(m.StartMonitor());
        File.WriteAllText(Path.Combine(dir, "a.txt"), "x");
        Assert.Equal("Created a.txt", Next());
        Assert.Equal(0, rename(Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt")));
        Assert.Equal("Renamed a.txt b.txt", Next());
        File.Delete(Path.Combine(dir, "b.txt"));
        Assert.Equal("Deleted b.txt", Next());
    }

    [Fact]
    public void FilterLeavesOutOtherFiles()
    {
        var m = Watch();
        m.Filter = "*.txt";
        m.EnableEvents = true;
        m.StartMonitor();
        File.WriteAllText(Path.Combine(dir, "x.log"), "x");
        File.WriteAllText(Path.Combine(dir, "y.txt"), "y");
        Assert.Equal("Created y.txt", Next());
    }

    [Fact]
    public void NoEventsUntilEnableEventsNorAfterStopMonitor()
    {
        var m = Watch();
        m.StartMonitor();
        File.WriteAllText(Path.Combine(dir, "off.txt"), "x");
        Assert.Null(Quiet());
        m.EnableEvents = true;
        File.WriteAllText(Path.Combine(dir, "on.txt"), "x");
        Assert.Equal("Created on.txt", Next());
        Assert.True(m.StopMonitor());
        File.WriteAllText(Path.Combine(dir, "stopped.txt"), "x");
        Assert.Null(Quiet());
    }
}
