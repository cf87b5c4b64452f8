using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using QuaveVik.TorriRex.ConnectionDevices.ServerSocket;
using QuaveVik.TorriRex.Properties;
using QuaveVik.Zalvero.Common;
using ZalveroRMsg;

namespace QuaveVik.TorriRex
{
    /// <summary>
    /// Starts MessageProcessing from the settings and relays between the ZALVERO switch (a TCP client, STX "ZALVERO"
    /// record "N" "CMI" ETX frames) and the XML endpoint (AsyncServer, each XML document between STX and ETX).
    /// </summary>
    static class Program
    {
        private const string Stx = "\u0002";
        private const string Etx = "\u0003";
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        static void Main()
        {
            Settings settings = Settings.Default;
            using (MessageProcessing messageProcessing = new MessageProcessing(settings.SwitchIPAddress, settings.HubName, new QuasaLin(settings.RmsPath), settings.AgencyID, settings.UniqueID, settings.AgencyName))
            using (TcpClient zalveroSwitch = new TcpClient(settings.SwitchIPAddress, settings.SwitchPort))
            {
                NetworkStream switchStream = zalveroSwitch.GetStream();
                AsyncServer xmlEndPoint = new AsyncServer { ServerName = "TorriRex", ListenIPAddress = settings.XMLListenIPAddress, ListenPort = settings.XMLListenPort, MsgStartDelim = Stx, MsgEndDelim = Etx };
                xmlEndPoint.ServerDataReceived += (sender, e) =>
                {
                    string xml = new UnicodeEncoding(false, false).GetString(e.ReceivedMsg).Trim(Stx[0], Etx[0]);
                    messageProcessing.ProcessXMLMessage(xml, (enMessageType)Enum.Parse(typeof(enMessageType), XDocument.Parse(xml).Root.Name.LocalName));
                };
                messageProcessing.ReadyToSendXMLMessage += (sender, e) => xmlEndPoint.SendAsyncBroadcast(new UnicodeEncoding(false, false).GetBytes(Stx + e.XMLMessage + Etx));
                messageProcessing.ReadyToSendZALVEROMessage += (sender, e) =>
                {
                    byte[] frame = Latin1.GetBytes(Stx + "ZALVERO" + e.ZALVEROMessageHeader.tRecBuffer.Trim() + "N" + "CMI" + Etx);
                    lock (switchStream)
                    {
                        switchStream.Write(frame, 0, frame.Length);
                    }
                };
                xmlEndPoint.ServerStartListening();

                // Known on the switch by the hub name: the switch answers with Switch_Init_Reply.
                strMsgZALVEROMessageV2 init = new strMsgZALVEROMessageV2Class();
                string initBody = new QuaveVik.Zalvero.Common.Objects.MSGInitSwitchConnectionString().tRecBuffer;
                init.mhMSGVersion = "3.0";
                init.mhMsgType = ((int)enMessageType.Init_Other_Switch).ToString();
                init.mhAdditionalHeaders = "0";
                init.mhDeviceIDFrom = settings.HubName;
                init.mhMsgBodyLength = initBody.Length.ToString();
                init.VarPortion = initBody;
                byte[] initFrame = Latin1.GetBytes(Stx + "ZALVERO" + init.tRecBuffer.Trim() + "N" + "CMI" + Etx);
                switchStream.Write(initFrame, 0, initFrame.Length);
                Console.WriteLine("TorriRex: switch {0}:{1} as {2}, XML endpoint {3}:{4}", settings.SwitchIPAddress, settings.SwitchPort, settings.HubName, settings.XMLListenIPAddress, xmlEndPoint.ListenPort);

                StringBuilder received = new StringBuilder();
                byte[] buffer = new byte[8192];
                int count;
                while ((count = switchStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    received.Append(Latin1.GetString(buffer, 0, count));
                    int end;
                    while ((end = received.ToString().IndexOf(Etx)) >= 0)
                    {
                        string content = received.ToString(0, end);
                        received.Remove(0, end + 1);
                        content = content.Substring(content.IndexOf(Stx) + 1);
                        if (content.StartsWith("ZALVERO")) content = content.Substring("ZALVERO".Length);
                        if (content.EndsWith("CMI")) content = content.Substring(0, content.Length - "CMI".Length);
                        strMsgZALVEROMessageV2 message = new strMsgZALVEROMessageV2Class();
                        message.tRecBuffer = content;
                        messageProcessing.ProcessZALVEROMessage(message, (enMessageType)int.Parse(message.mhMsgType.Trim()));
                    }
                }
            }
        }
    }
}
