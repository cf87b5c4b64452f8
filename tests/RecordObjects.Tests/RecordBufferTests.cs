using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace RecordObjects.Tests
{
    /// <summary>The record classes' own line and byte buffers, as the DALCs hand them over.</summary>
    public class RecordBufferTests
    {
        [Fact]
        public void ShortNarrativeIsReadFromTheLine()
        {
            // Case 20, ID 7, Seq 3, ModifiedDate 8, ModifiedTime 4, ModifiedID 7, AorIorD 1, Description 60.
            string header = "24-000123".PadRight(20) + "OFC0007" + "001" + "20240105" + "1230" + "OFC0007" + "A" + "PURSUIT".PadRight(60);
            var narrative = new TNarr1String { tRecBuffer = header + "SUSPECT FLED NORTH ON MAIN" };

            Assert.Equal("SUSPECT FLED NORTH ON MAIN", narrative.Variable.TrimEnd());
            Assert.Equal("PURSUIT", narrative.Description.TrimEnd());
        }

        [Fact]
        public void ChangingACloneLeavesTheSourceRecord()
        {
            var source = new MbMessage { MbMessageID = "7D3E8A52-1C4B-4F0E-9A21-3B5C6D7E8F90" };
            var copy = new MbMessage();
            copy.tClone(source);
            copy.MbMessageID = "0A1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D";

            var reread = new MbMessage { RecordByteArray = (byte[])source.RecordByteArray.Clone() };
            Assert.Equal("7D3E8A52-1C4B-4F0E-9A21-3B5C6D7E8F90", reread.MbMessageID.Trim());
        }
    }
}
