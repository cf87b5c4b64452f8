using System;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using Xunit;

/// <summary>082: the settings records behind the setup screens, and the stored-query search.</summary>
public class DataAccessTests
{
    [Fact]
    public void SettingSavedIsReadBack()
    {
        using (var s = new Sample())
        {
            var settings = new ZalveroSettings(new EventBoard(), s.Folder);
            Assert.True(settings.SaveSetting("HUBID", "H07", "MSG", "", "", true, "1"));

            Assert.Equal("H07", settings.GetSetting("HUBID", "msg", "", "", "1", true).Trim());
            Assert.Equal("", settings.GetSetting("HUBID", "MSG", "", "", "2", true));
        }
    }

    [Fact]
    public void RequestsFoundByDaysAndOfficers()
    {
        using (var s = new Sample())
        {
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = s.Folder;
            try
            {
                // The sample's RMS install has no Disk(10), so STQRYREQ lies in the program folder.
                s.AddFile<StQryReq, StQryReqDALC>("STQRYREQ", "AgencyId+CorrelationId", "StateORIFrom+CreatedDate*",
                    "OfficerId+CreatedDate*", "CaseNumber+CaseType*", "CreatedDate+CreatedTime+CreatedSec+StateORIFrom*");
                var dalc = new StQryReqDALC(s.Environment.DataFilePath("STQRYREQ"), "ZALVERO", true);
                Add(dalc, "C1", "20260301", "OF1", ".NAM/SMITH");
                Add(dalc, "C2", "20260302", "OF2", ".LIC/ABC123");
                Add(dalc, "C3", "20260305", "OF1", ".NAM/JONES");
                var search = new SearchList(new EventBoard(), false);
                search.StartDate = new DateTime(2026, 3, 1, 23, 0, 0);
                search.EndDate = new DateTime(2026, 3, 2, 1, 0, 0);
                search.OfficerIDs.Add("OF1");
                Assert.Equal(new[] { "C1" }, search.FindRequests().ConvertAll(r => r.CorrelationId.Trim()));

                search.Registration = "ABC123";
                Assert.Equal(new[] { "C1", "C2" }, search.FindRequests().ConvertAll(r => r.CorrelationId.Trim()));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    private static void Add(StQryReqDALC dalc, string correlationId, string date, string officer, string text)
    {
        var request = new StQryReq();
        request.AgencyId = "A1";
        request.CorrelationId = correlationId;
        request.CreatedDate = date;
        request.CreatedTime = "1000";
        request.OfficerId = officer;
        request.VarPortion = text;
        Assert.True(dalc.InsertOrUpdate(request));
    }
}
