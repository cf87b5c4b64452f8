using ZalveroRMsg;
using Xunit;

// ZalveroRMsg's message record (178), as 067 and 136 read an incoming message: its type by either set of names,
// its header fields and its body.
public class ZalveroRMsgTests
{
    [Fact]
    public void MessageRecord_BuiltThenParsed_AsTheMailInterfaceReadsIt()
    {
        strMsgZALVEROMessageV2 sent = new strMsgZALVEROMessageV2Class();
        sent.mhMSGVersion = "3.0";
        sent.mhMsgType = ((int)enMessageType.enmtGetMailListItems).ToString();
        sent.mhZALVERORoutingAgencyFrom = "AGY1";
        sent.mhDeviceIDFrom = "MDT7";
        sent.mhUnitID = "P12";
        sent.VarPortion = "OFF1|P|RMS|INBOX";
        sent.mhMsgBodyLength = sent.VarPortion.Length.ToString();

        strMsgZALVEROMessageV2 received = new strMsgZALVEROMessageV2Class();
        received.tRecBuffer = sent.tRecBuffer;
        var type = (enMessageType)int.Parse(received.mhMsgType);
        Assert.Equal(enMessageType.Request_list_of_Mail_Messages, type);
        Assert.True((int)type >= 2500 && (int)type < 3000);
        Assert.Equal(new[] { "OFF1", "P", "RMS", "INBOX" }, received.VarPortion.Split('|'));
        Assert.Equal("AGY1~MDT7", received.mhZALVERORoutingAgencyFrom.Trim() + "~" + received.mhDeviceIDFrom.Trim());
        Assert.Equal("P12", received.mhUnitID.Trim());
        Assert.Equal(sent.tRecBuffer.Substring(0, sent.tFixedRecLen), received.tRecBuffer.Substring(0, received.tFixedRecLen));
    }

    // The mail message record (178 Message) cloned from another keeps its own buffer: changing the clone leaves the
    // source's record as it was.
    [Fact]
    public void MailMessage_ClonedThenChanged_LeavesTheSource()
    {
        var source = new QuaveVik.Zalvero.Common.Objects.Message { MessageId = "7D3E8A52-1C4B-4F0E-9A21-3B5C6D7E8F90" };
        var copy = new QuaveVik.Zalvero.Common.Objects.Message();
        copy.tClone(source);
        copy.MessageId = "0A1B2C3D-4E5F-4A6B-8C7D-9E0F1A2B3C4D";

        var reread = new QuaveVik.Zalvero.Common.Objects.Message { RecordByteArray = (byte[])source.RecordByteArray.Clone() };
        Assert.Equal("7D3E8A52-1C4B-4F0E-9A21-3B5C6D7E8F90", reread.MessageId.Trim());
    }
}
