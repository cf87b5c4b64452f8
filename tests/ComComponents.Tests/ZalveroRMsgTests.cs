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
}
