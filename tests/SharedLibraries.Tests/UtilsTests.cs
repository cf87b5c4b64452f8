using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace SharedLibraries.Tests
{
    public class UtilsTests
    {
        private static void SaveStateHit(Utils utils, int index, string code, string descriptor, string activated)
        {
            // As the host's state hit screen (080 StateHitService) saves each row.
            using (var hit = new StateHitString())
            {
                hit.tClearRec();
                hit.HitCode = code;
                hit.Descriptor = descriptor;
                hit.ActivatedYN = activated;
                string id = Convert.ToString(index);
                utils.SaveSetting("SRV1", hit.tRecBuffer, "", "STHTHIT", "", false, id.PadLeft(id.Length + 1));
            }
        }

        [Fact]
        public void StateHitCodesSavedForTheServerMarkAStateReply()
        {
            using (var sample = new TempSample())
            {
                var utils = new Utils(new EventBoard(), sample.Folder);
                Assert.Equal("RMS", utils.GetSystem());
                SaveStateHit(utils, 1, "SUSPENDED", "LICENSE SUSPENDED", "N");
                SaveStateHit(utils, 2, "REVOKED", "LICENSE REVOKED", "Y");

                utils.LoadStateHitDolist("SRV1");
                string description = string.Empty;
                bool critical = false;
                Assert.False(utils.DetermineStateHit("DQ", utils.ReturnStateString("License suspended"), ref description, ref critical));
                Assert.True(utils.DetermineStateHit("DQ", utils.ReturnStateString("License Revoked 2019"), ref description, ref critical));
                Assert.Equal("LICENSE REVOKED", description);
                Assert.True(critical);

                // Deleting the rows (as the screen does) leaves nothing to load.
                utils.DeleteSetting("SRV1", "", "", "STHTHIT", "", false, " 1");
                utils.DeleteSetting("SRV1", "", "", "STHTHIT", "", false, " 2");
                utils.LoadStateHitDolist("SRV1");
                Assert.False(utils.DetermineStateHit("DQ", "LICENSE REVOKED", ref description, ref critical));
                Assert.Equal("", utils.GetSetting("SRV1", "", "STHTHIT", "", " 2", true));
            }
        }

        [Fact]
        public void RequestAndReplyFieldsCompareForNcicAndStateHits()
        {
            using (var sample = new TempSample())
            {
                var utils = new Utils(new EventBoard(), sample.Folder);
                string request = "QW.PA0000000.NAM/SMITH,JOHN.SEX/M.RAC/W.DOB/19800115.";
                Assert.Equal("SMITH,JOHN", utils.LookForName(request));
                Assert.Equal("198001", utils.LookForDOB(request, true));
                Assert.Equal("MEDINA,ANA", utils.LookForName("QWP.PA0000000.PPN/MEDINA,ANA.PPB/19750302."));
                Assert.Equal("", utils.ReturnRace("QV.PA0000000.LIC/ABC123."));
                // A CT reply gives the date as MM/DD/YYYY; both sides come back alike.
                Assert.Equal(utils.ReturnDOB(request), utils.ReturnDOB("X.DOB/01/15/1980"));
                Assert.Equal(utils.ReturnDOB(request, true), utils.ReturnDOB("X.DOB/01/15/1980", true));

                string hit = string.Empty;
                string mke = utils.ReturnMKEString(" MKE/WANTED PERSON - CAUTION\r\nEXL/1 - FULL EXTRADITION");
                Assert.True(utils.DetermineMKEHit(mke, ref hit));
                Assert.Equal(Constants.WantedPerson2, hit);
                Assert.False(utils.DetermineMKEHit(utils.ReturnMKEString(" MKE/IMAGE\r\n"), ref hit));
                Assert.Equal("2020/03/05", utils.GetYMD(new DateTime(2020, 3, 5, 14, 7, 9)));
                Assert.Equal("1407", utils.GetTime(new DateTime(2020, 3, 5, 14, 7, 9)));
            }
        }
    }
}
