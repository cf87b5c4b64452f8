using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.InstallationConfig;
using Zalvero.Business.Calendar;
using Zalvero.DataModel.Calendar;
using Xunit;

// 140 builds a user's calendar definition from the user's rights and loads the user's complaint entries for a
// date range through 109 → 072 → the Pervasive stand-in → a private PostgreSQL holding 109's Database/calendar.sql.
public class CalendarEntriesTests
{
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
    static readonly string PgBin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d).Last() + "/bin/";

    // asNobody: initdb and postgres refuse root. A daemon (pg_ctl start) gets no pipes, which it would hold open.
    static void Run(string exe, string args, bool asNobody = false, bool daemon = false)
    {
        bool root = Environment.UserName == "root";
        var start = new ProcessStartInfo(asNobody && root ? "runuser" : exe, asNobody && root ? "-u nobody -- " + exe + " " + args : args)
        { UseShellExecute = false, RedirectStandardOutput = !daemon, RedirectStandardError = !daemon, WorkingDirectory = "/tmp" };
        using (Process p = Process.Start(start))
        {
            string output = daemon ? "" : p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, exe + " " + args + ": " + output);
        }
    }

    [Fact]
    public void UsersDefinitionFollowsHisRightsAndComplaintsInTheRangeBecomeEntries()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string dir = Path.Combine(Path.GetTempPath(), "pg" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (Environment.UserName == "root") Run("chown", "nobody " + dir);
        string psql = PgBin + "psql";
        string db = "-v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + port + " -U software -d zalvero ";
        try
        {
            Run(PgBin + "initdb", "-D " + dir + "/data -U postgres -A trust", true);
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -o \"-h 127.0.0.1 -p " + port + " -k " + dir + "\" -l " + dir + "/log -w start", true, true);
            Run(psql, "-h 127.0.0.1 -p " + port + " -U postgres -d postgres -c \"CREATE ROLE software LOGIN\" -c \"CREATE DATABASE zalvero OWNER software\"");
            Run(psql, db + "-f " + Path.Combine(Root, "109_ZalveroDataAccessCalendar", "Database", "calendar.sql"));
            Run(psql, db + "-c \"INSERT INTO FireComplntTypes VALUES ('SMK', 'Smoke odor');" +
                " INSERT INTO FireComplaint VALUES ('C-1', 'SMK', 'F100', 'O', 'J100', '2026-03-02 09:30', '', 'Mall', '1 Main St', 'CITY', 'D1', 'AG1');" +
                " INSERT INTO FireComplaint VALUES ('C-2', 'SMK', '', 'O', 'J100', '2026-03-09 10:00', '', 'Park', '2 Oak Rd', 'CITY', 'D2', 'AG1');" +
                " INSERT INTO FireComplaint VALUES ('C-3', 'SMK', '', 'O', 'J100', '2026-03-03 10:00', '', 'Barn', '3 Elm Rd', 'CITY', 'D1', 'AG2');" +
                " INSERT INTO FireJournalSecurity VALUES ('J100', 'Complaints', '1'), ('J100', 'Fire Calls', '0'), ('J200', 'Fire Calls', '2');\"");

            string server = "127.0.0.1:" + port;
            File.WriteAllText(Path.Combine(dir, "installation.config"),
                "<Installations><Installation path=\"" + dir + "\">" +
                "<Database type=\"SYSTEM\" system=\"FMS\" server=\"" + server + "\" datapath=\"fmsdata\" provider=\"Pervasive.Data.SqlClient\">zalvero</Database>" +
                "<Database type=\"COMMON\" system=\"CMN\" server=\"" + server + "\" datapath=\"cmndata\" provider=\"Pervasive.Data.SqlClient\">zalvero</Database>" +
                "<AgencyModule path=\"" + dir + "\"><SystemCode>FMS</SystemCode><AgencyName>Sample Fire</AgencyName><AgencyCode>AG1</AgencyCode>" +
                "<AgencyDatabase server=\"" + server + "\">zalvero</AgencyDatabase><PrimaryDataFolder>fmsdata</PrimaryDataFolder>" +
                "<File path=\"fmsdata\">FFCODES</File><File path=\"fmsdata\">SECURITY</File><File path=\"fmsdata\">ADMIN</File>" +
                "</AgencyModule></Installation></Installations>");

            using (Sample sample = new Sample())
            {
                ZalveroCalendar calendar = new ZalveroCalendar("AG1", new installationConfig(dir), sample.Folder);
                List<CalendarEntry> entries = null;
                string loaded = null;
                calendar.JournalEntriesAvailable += (s, e) => { entries = e.calendarEntryList; loaded = e.entryType; };
                UserCredential user = new UserCredential { UserId = "J100", UserAgency = "AG1" };

                XElement definition = XElement.Parse(calendar.GetCalendarDefinition(user));
                Func<string, string> enabled = id => definition.Descendants("CalendarEntrySubGroup").First(g => (string)g.Attribute("ID") == id).Attribute("Enabled").Value;
                Assert.Equal("true", definition.Element("CalendarEntrySystem").Attribute("Enabled").Value);
                Assert.Equal("true", enabled("Complaints"));
                Assert.Equal("false", enabled("Fire Calls"));

                Assert.True(calendar.GetEntries(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8), user, new List<string> { "Complaints" }));
                CalendarEntry entry = Assert.Single(entries);
                Assert.Equal("C-1", entry.ItemID);
                Assert.Equal("Smoke odor", entry.EntryDefinition.EntryType);
                Assert.Equal(new DateTime(2026, 3, 2, 9, 30, 0), entry.StartDate);
                Assert.Contains("D1", entry.LocationDefinition.District);

                // Assignments, which load no entries here, come back empty after a type that had some.
                var delivered = new Dictionary<string, int>();
                calendar.JournalEntriesAvailable += (s, e) => delivered[e.entryType] = e.calendarEntryList.Count;
                Assert.True(calendar.GetEntries(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8), user, new List<string> { "Complaints", "Assignments" }));
                Assert.Equal(1, delivered["Complaints"]);
                Assert.Equal(0, delivered["Assignments"]);
            }
        }
        finally
        {
            if (File.Exists(dir + "/data/postmaster.pid")) Run(PgBin + "pg_ctl", "-D " + dir + "/data -m immediate -w stop", true);
            Directory.Delete(dir, true);
        }
    }

    // Revoked permits are the permits revoked in the range (PRMTCTRL's RevokedDate), not the rejected ones.
    [Fact]
    public void RevokedPermitsInTheRangeBecomeEntries()
    {
        using (Sample sample = new Sample())
        {
            sample.AddFile<PrmtCtrl, PrmtCtrlDALC>("PRMTCTRL", "PermitNum", "PermitType*", "AppliedDate*",
                "ApprovedByDate*", "CallNum*", "IssuedDate*", "ExpirationDate*", "RevokedDate*", "VendorID+VendorEmSeq*", "Jur+SiteNum*", "StreetName+StreetSuf*",
                "OccLastName+OccFirstName*", "OwnerLastName+OwnerFirstName*", "FireDistrict*", "Jur+StreetNum+StreetName+StreetSuf*", "RejectedDate*", "EffectiveDate*");
            sample.AddFile<FmTables, FmTablesDALC>("FMTABLES", "Table+KeyCode");
            using (var dalc = new PrmtCtrlDALC(sample.Environment.DataFilePath("PRMTCTRL")))
            {
                var rejected = new PrmtCtrl { PermitNum = "P-1", PermitType = "BURN", RejectedDate = "20260302", RejectedBy = "F100", AgencyCode = "AG1" };
                var revoked = new PrmtCtrl { PermitNum = "P-2", PermitType = "BURN", RevokedDate = "20260303", RevokedBy = "F200", AgencyCode = "AG1" };
                Assert.Equal(BtrStatus.OK, dalc.Insert(ref rejected));
                Assert.Equal(BtrStatus.OK, dalc.Insert(ref revoked));
            }
            File.WriteAllText(Path.Combine(sample.Folder, "installation.config"), "<Installations><Installation path=\"" + sample.Folder + "\"></Installation></Installations>");

            ZalveroCalendar calendar = new ZalveroCalendar("AG1", new installationConfig(sample.Folder), sample.Folder);
            List<CalendarEntry> entries = null;
            calendar.JournalEntriesAvailable += (s, e) => entries = e.calendarEntryList;
            Assert.True(calendar.GetEntries(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8), new UserCredential { UserId = "J100", UserAgency = "AG1" }, new List<string> { "Permits Revoked" }));
            CalendarEntry entry = Assert.Single(entries);
            Assert.Equal("P-2", entry.ItemID);
            Assert.Equal(new DateTime(2026, 3, 3, 8, 0, 0), entry.StartDate);
        }
    }

    // A fire call whose units have fewer than six crew (the unused crew columns null) loads with each unit's crew.
    [Fact]
    public void FireCallUnitsWithFewerThanSixCrewLoad()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        string dir = Path.Combine(Path.GetTempPath(), "pg" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (Environment.UserName == "root") Run("chown", "nobody " + dir);
        try
        {
            Run(PgBin + "initdb", "-D " + dir + "/data -U postgres -A trust", true);
            Run(PgBin + "pg_ctl", "-D " + dir + "/data -o \"-h 127.0.0.1 -p " + port + " -k " + dir + "\" -l " + dir + "/log -w start", true, true);
            File.WriteAllText(Path.Combine(dir, "calls.sql"), "CREATE FUNCTION usp_GetFireDispatchCalls(\"pstartdate\" text, \"penddate\" text, \"AgencyCode\" text) " +
                "RETURNS TABLE (c0 text, c1 text, c2 text, c3 timestamp, c4 timestamp, c5 text, c6 text, c7 text, c8 text, c9 text, c10 text, c11 text, c12 text, " +
                "c13 text, c14 text, c15 text, c16 text, c17 text, c18 text, c19 text, c20 text, c21 timestamp) AS $$ " +
                "VALUES ('F-1', 'FIRE', 'Structure fire', '2026-03-02 09:30'::timestamp, NULL::timestamp, 'E1', '', 'P1', 'P2', NULL, NULL, NULL, NULL, 'J100', 'Mall', '1 Main St', '', 'D1', '', '', '', NULL::timestamp), " +
                "('F-1', 'FIRE', 'Structure fire', '2026-03-02 09:30', NULL, 'L1', '', 'P3', NULL, NULL, NULL, NULL, NULL, 'J100', 'Mall', '1 Main St', '', 'D1', '', '', '', NULL) $$ LANGUAGE sql;");
            Run(PgBin + "psql", "-h 127.0.0.1 -p " + port + " -U postgres -d postgres -c \"CREATE ROLE software LOGIN\" -c \"CREATE DATABASE zalvero OWNER software\"");
            Run(PgBin + "psql", "-v ON_ERROR_STOP=1 -h 127.0.0.1 -p " + port + " -U software -d zalvero -f " + Path.Combine(dir, "calls.sql"));
            string db = "server=\"127.0.0.1:" + port + "\" provider=\"Pervasive.Data.SqlClient\">zalvero</Database>";
            File.WriteAllText(Path.Combine(dir, "installation.config"), "<Installations><Installation path=\"" + dir + "\">" +
                "<Database type=\"COMMON\" system=\"CMN\" datapath=\"cmndata\" " + db + "<Database type=\"SYSTEM\" system=\"MPS\" datapath=\"mpsdata\" " + db +
                "</Installation></Installations>");

            // Through 109 itself: 140's GetEntries shows a message box on a failed load.
            using (Sample sample = new Sample())
            {
                var dal = new Zalvero.DataAccess.Calendar.CalendarDAL("AG1", new installationConfig(dir), sample.Folder);
                var call = Assert.Single(dal.GetFireDispatchCalls(new DateTime(2026, 3, 1), new DateTime(2026, 3, 8), "AG1"));
                Assert.Equal(new[] { "P1", "P2", "P3" }, call.Units.SelectMany(u => u.Personnel).Select(p => p.PersonnelID));
            }
        }
        finally
        {
            if (File.Exists(dir + "/data/postmaster.pid")) Run(PgBin + "pg_ctl", "-D " + dir + "/data -m immediate -w stop", true);
            Directory.Delete(dir, true);
        }
    }
}
