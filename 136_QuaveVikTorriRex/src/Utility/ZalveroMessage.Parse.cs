using ZalveroRMsg;

namespace QuaveVik.TorriRex.Utility
{
    internal partial class ZalveroMessage
    {
        /// <summary>
        /// A hub message record: the V2 header, mhAdditionalHeaders more headers, then the body.
        /// </summary>
        private void parseZalveroMessage(string messageRecord)
        {
            strMsgZALVEROMessageV2 header = new strMsgZALVEROMessageV2Class();
            int headerLength = header.tFixedRecLen;
            header.tRecBuffer = messageRecord;
            _messageHeaders.Add(0, header);

            int additionalHeaders;
            int.TryParse(header.mhAdditionalHeaders.Trim(), out additionalHeaders);
            for (int i = 1; i <= additionalHeaders; i++)
            {
                header = new strMsgZALVEROMessageV2Class();
                header.tRecBuffer = messageRecord.Substring(i * headerLength);
                _messageHeaders.Add(i, header);
            }

            int bodyStart = (additionalHeaders + 1) * headerLength;
            _message = messageRecord.Length > bodyStart ? messageRecord.Substring(bodyStart) : string.Empty;
        }
    }
}
