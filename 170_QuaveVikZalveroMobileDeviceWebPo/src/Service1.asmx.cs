/*
 * Exposes a SOAP web service whose Search method forwards a text query to a switch server over TCP
 * on the local machine and returns the server's reply. Search decodes HTML entities and strips any
 * frame markers from the query. SendSwitchSync then wraps the text in start and end markers, sends
 * it, and keeps reading until a complete framed reply arrives. Both a timer and the socket receive
 * timeout limit the wait to 60 seconds, and the timer's Elapsed handler sets a flag that the read
 * loop checks after each receive.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Net.Sockets;
using System.Timers;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.IO;
using System.Text;

namespace QuaveVik.Zalvero.MobileDevice.WebPortal
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Start-of-frame marker, control character U+0002, which brackets messages in both
        /// directions together with the end marker below.
        /// </summary>
        string _msgStartDelimWebMessage = '\u0002'.ToString();
        string _msgEndDelimWebMessage = '\u0003'.ToString();
        /// <summary>
        /// Set from the timer's thread and read by the receive loop in SendSwitchSync.
        /// </summary>
        private bool timedOut = false;

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        [WebMethod]
        public string Search(string msg)
        {
            msg = HttpUtility.HtmlDecode(msg);
            // The check keeps the Replace calls from running on a null value.
            if (msg != null)
            {
                // the frame markers may only appear around the message, never inside it
                msg = msg.Replace(this._msgStartDelimWebMessage, string.Empty).Replace(this._msgEndDelimWebMessage, string.Empty);
            }
            // The result is the payload the switch placed between its markers.
            return SendSwitchSync(msg);
        }

        private string SendSwitchSync(string msg)
        {
            string response = "";
            string messageFromVehicle = "";
            try
            {

                // establish connection to switch server
                using (Socket swsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    // Each blocking Receive call throws a SocketException if no data arrives
                    // within 60 seconds.
                    swsocket.ReceiveTimeout = 60000;
                    // Set the timer to timeout after 60 seconds if the switch never responds
                    System.Timers.Timer timeoutTimer = new System.Timers.Timer(60000);
                    timeoutTimer.AutoReset = false;
                    timeoutTimer.Elapsed += new ElapsedEventHandler(timeoutTimer_Elapsed);
                    timeoutTimer.Start();
                    // Establish connection
                    string ip = "127.0.0.1";
                    int port = 8995;
                    
                    swsocket.Connect(ip, port);
                    
                    swsocket.Send(Encoding.ASCII.GetBytes(this._msgStartDelimWebMessage + msg + this._msgEndDelimWebMessage));

                    // loop until we get a response from the switch or the timer times out.
                    bool haveRsp = false;
                    byte[] receiveBuffer = new byte[1024];
                    while (!haveRsp)
                    {
                        // still waiting ... wait for more data
                        int received = swsocket.Receive(receiveBuffer);
                        // A zero-byte read means the peer has closed its side, so no further data
                        // can complete the frame.
                        if (received == 0)
                        {
                            timeoutTimer.Dispose();
                            throw new IOException("The switch server closed the connection before a complete response was received.");
                        }
                        // Data accumulates across reads because one frame may arrive split over
                        // several TCP segments.
                        messageFromVehicle += System.Text.Encoding.ASCII.GetString(receiveBuffer, 0, received);

                        if (messageFromVehicle.Length > 0)
                        {
                            int startDelimPos = messageFromVehicle.IndexOf(this._msgStartDelimWebMessage);
                            int endDelimPos = messageFromVehicle.IndexOf(this._msgEndDelimWebMessage);
                            if (startDelimPos >= 0 && endDelimPos > 0 && endDelimPos > startDelimPos)
                            {
                                string newMsg = messageFromVehicle.Substring(startDelimPos + this._msgStartDelimWebMessage.Length, endDelimPos - startDelimPos - this._msgStartDelimWebMessage.Length);
                                response += newMsg;
                                haveRsp = true;
                            }
                        }

                        // The flag is checked only after a Receive call returns. If it is set, the
                        // loop ends with response still empty.
                        if (this.timedOut == true) break;
                    }

                    // Cleanup connection
                    timeoutTimer.Dispose();
                    swsocket.Shutdown(SocketShutdown.Both);
                    swsocket.Close();
                }
            }
            catch (Exception e)
            {
                string s = e.Message;
                throw e;
            }
            return response;
        }

        /// <summary>
        /// Runs on a thread-pool thread when the timer fires, and only once, because AutoReset is
        /// false.
        /// </summary>
        private void timeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timedOut = true;
        }

    }
}
