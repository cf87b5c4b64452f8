using System;
using System.Collections;
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace VelnoLix
{
    public partial class CTResponses
    {

        private ArrayList peer0;
        private int nxtPeer0;

        private ArrayList peer1;
        private int nxtPeer1;

        private ArrayList icnv0;
        private int nxtIcnv0;

        private ArrayList icnv1;
        private int nxtIcnv1;

        private ArrayList Convo;
        private int nxtConvo;


        public byte[] nextClientResponse()
        {
            byte[] Response;
            // The cursor moves before the read, so it must start one below the first record
            // wanted. Past the end it keeps climbing, and every later call gets the fallback.
            nxtPeer0++;
            if (nxtPeer0 < peer0.Count)
            {
                byte[] recv = (byte[])peer0[nxtPeer0];
                // Each stored record must be at least 5 bytes, or the negative length throws. A
                // 12-byte record yields 7 bytes.
                Response = new byte[recv.Length - 5];
                Array.Copy(recv, 5, Response, 0, Response.Length); //cut out the first 5 bytes TN3270e header
            }
            else
                Response = new byte[] { 255, 239 };  //Send an "EndOfRecord"

            return Response;
        }
        /// <summary>
        /// Works like nextClientResponse, but its fallback puts an extra leading 5 before the
        /// EndOfRecord bytes.
        /// </summary>
        public byte[] nextHostResponse()
        {
            byte[] Response;
            nxtPeer1++;
            if (nxtPeer1 < peer1.Count)
            {

                byte[] recv = (byte[])peer1[nxtPeer1];
                Response = new byte[recv.Length - 5];
                Array.Copy(recv, 5, Response, 0, Response.Length); //cut out the first 5 bytes TN3270e header
            }
            else
                Response = new byte[] { 5, 255, 239 };  //Send an "GeneralResponse + EndOfRecord"

            return Response;

        }
        public byte[] nextClientInitConv() //ICNV From Client
        {
            nxtIcnv0++;

            // Init records come back whole, header included. The stored array itself is returned,
            // so changes by the caller alter the recording.
            if (nxtIcnv0 < icnv0.Count)
                return (byte[])icnv0[nxtIcnv0];

            return new byte[] { 255, 239 };
        }
        public byte[] nextHostInitConv()
        {
            nxtIcnv1++;

            if (nxtIcnv1 < icnv1.Count)
                return (byte[])icnv1[nxtIcnv1];

            return new byte[] { 255, 239 };
        }
        public Conversation nextConv()
        {
            nxtConvo++;
            byte[] Response;
            string Origin = "";
            string Reactive = "";

            // Response is the stored array, not a copy. The fallback values match Conversation's
            // default constructor.
            if (nxtConvo < Convo.Count)
            {
                Origin = ((Conversation)Convo[nxtConvo]).Origin;
                Reactive = ((Conversation)Convo[nxtConvo]).ResponseName;
                Response = ((Conversation)Convo[nxtConvo]).Response;
            }
            else
            {
                Reactive = "None";
                Origin = "Unknown";
                Response = new byte[] { 0x05, 255, 239 };
            }

            // This overload takes Origin first; the other takes Response first.
            return new Conversation(Origin, Response, Reactive);
        }


        private enum WhichConversation
        {
            wcPeer0andPeer1 = 0,
            wcInitialConversation,
            wcCTSession_2008_04_16,  //We can create case statements for more tests which still reference the same peer0 and peer1 structure but are different values
            wcCTSession_2009_03_04
        }

        // Socket Test
        //========================================
        private void doSomething()
        {
            try
            {

                // Loopback only, so other machines can't reach this listener.
                Int32 port = 13000;

                // Set the listener on port 13000.

                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), port);


                // Create a TCP/IP socket.
                tnListen = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Bind the socket to the local endpoint and listen for incoming connections.
                tnListen.Bind(localEndPoint);
                tnListen.Listen(10);


                // Buffer for reading data
                Byte[] bytes = new Byte[256];
                string data = null;

                // Enter the listening loop.
                while (true)
                {
                    Console.Write("Waiting for a connection... ");


                    // Perform a blocking call to accept requests.
                    Socket client = tnListen.Accept();
                    Console.WriteLine("Connected!");

                    data = null;

                    // Loop to receive all the data sent by the client.
                    int i;
                    // Receive returns 0 once the client closes its side. Each chunk of up to 256
                    // bytes is echoed on its own, so a message split across reads comes back in
                    // pieces.
                    while ((i = client.Receive(bytes)) != 0)
                    {
                        // Translate data bytes to a ASCII string.
                        data = Encoding.ASCII.GetString(bytes, 0, i);
                        Console.WriteLine("Received: {0}", data);

                        // Process the data sent by the client.
                        data = data.ToUpper();

                        // ASCII encoding turns non-ASCII bytes into '?', so they don't echo back
                        // unchanged.
                        byte[] msg = Encoding.ASCII.GetBytes(data);

                        // Send back a response.
                        client.Send(msg);

                        Console.WriteLine("Sent: {0}", data);
                    }

                    // Shutdown and end connection
                    client.Close();
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException: {0}", e);
            }
            finally
            {
                if (tnListen != null)
                    tnListen.Close();
            }

            // Reached only after a SocketException, since the accept loop never ends by itself.
            Console.WriteLine("\nHit enter to continue...");
            Console.Read();
        }
    }
}
