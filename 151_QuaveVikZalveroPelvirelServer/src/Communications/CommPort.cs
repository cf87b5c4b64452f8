/*
 * Wraps a SerialPort whose settings are kept as strings and parsed only when OpenPort runs, and
 * turns the bytes it receives into packets raised through DataReceived. Incoming bytes arrive
 * through SerialPort.DataReceived, or on Mono through a polling thread. OnDataReceived reads them
 * into a byte queue, and ProcessReceivedBytesQueue scans that queue for one packet, keeping any
 * bytes after it for the next pass. Writes go out either blocking through the port or
 * asynchronously through its BaseStream. Except in PurgeReceiveBuffer, failures become Error and
 * Connected events rather than exceptions, so callers set the properties, call OpenPort and wait
 * for Connected(true) before writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;

using QuaveVik.Zalvero.PelvirelServer.Enums;
using QuaveVik.Zalvero.PelvirelServer.Helpers;

namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public class CommPort
    {
        #region Delegates/Events

        /// <summary>
        /// OnError
        /// </summary>
        public event CommPortErrorEventHandler Error;

        /// <summary>
        /// OnError
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="activityType"></param>
        /// <param name="portName"></param>
        /// <param name="errorMsg"></param>
        protected void OnError(object sender, ActivityType activityType, string portName, string errorMsg)
        {
            // Every helper in this region raises its event synchronously on the calling thread. On
            // the receive and async-write paths that is a background thread, not the thread that
            // called OpenPort.
            if (Error != null)
            {
                CommPortErrorEventArgs e = new CommPortErrorEventArgs();
                e.ActivityType = activityType;
                e.PortName = portName;
                e.ErrorMsg = errorMsg;
                Error(sender, e);
            }
        }

        /// <summary>
        /// OnConnected
        /// </summary>
        public event CommPortConnectedEventHandler Connected;

        /// <summary>
        /// OnConnected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="activityType"></param>
        /// <param name="portName"></param>
        /// <param name="isconnected"></param>
        protected void OnConnected(object sender, ActivityType activityType, string portName, bool isconnected)
        {
            if (Connected != null)
            {
                CommPortConnectedEventArgs e = new CommPortConnectedEventArgs();
                e.ActivityType = activityType;
                e.PortName = portName;
                e.IsConnected = isconnected;
                Connected(sender, e);
            }
        }

        /// <summary>
        /// OnData
        /// </summary>
        public event CommPortDataReceivedEventHandler DataReceived;

        /// <summary>
        /// OnData
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="activityType"></param>
        /// <param name="portName"></param>
        /// <param name="receivedMsg"></param>
        protected void OnData(object sender, ActivityType activityType, string portName, byte[] receivedMsg)
        {
            if (DataReceived != null)
            {
                CommPortDataReceivedEventArgs e = new CommPortDataReceivedEventArgs();
                e.ActivityType = activityType;
                e.PortName = portName;
                e.ReceivedMsg = receivedMsg;
                DataReceived(sender, e);
            }
        }

        /// <summary>
        /// OnSent
        /// </summary>
        public event CommPortDataSentEventHandler DataSent;

        /// <summary>
        /// OnSent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="activityType"></param>
        /// <param name="portName"></param>
        /// <param name="sentMsg"></param>
        protected void OnSent(object sender, ActivityType activityType, string portName, string sentMsg)
        {
            if (DataSent != null)
            {
                CommPortDataSentEventArgs e = new CommPortDataSentEventArgs();
                e.ActivityType = activityType;
                e.PortName = portName;
                e.SentMsg = sentMsg;
                DataSent(sender, e);
            }
        }

        /// <summary>
        /// OnStatus
        /// </summary>
        public event CommPortStatusEventHandler Status;

        /// <summary>
        /// OnStatus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="activityType"></param>
        /// <param name="portName"></param>
        /// <param name="statusMsg"></param>
        protected void OnStatus(object sender, ActivityType activityType, string portName, string statusMsg)
        {
            if (Status != null)
            {
                CommPortStatusEventArgs e = new CommPortStatusEventArgs();
                e.ActivityType = activityType;
                e.PortName = portName;
                e.StatusMsg = statusMsg;
                Status(sender, e);
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// One SerialPort serves for the whole life of the object; OpenPort reconfigures and
        /// reopens this same instance, so the handlers attached in the constructor stay attached.
        /// </summary>
        private SerialPort _comPort = new SerialPort();

        // used to track individual bytes being received from the comm port
        private Queue<byte> _comPortQueue = new Queue<byte>();

        /// <summary>
        /// The BaseStream of the open port, used only by AsyncWrite. It is null until the first
        /// successful OpenPort and is set back to null when an open leaves the port closed;
        /// ClosePort leaves it assigned.
        /// </summary>
        private Stream _stream = null;

        /// <summary>
        /// Settings kept as strings and parsed in OpenPort: numbers with int.Parse or byte.Parse,
        /// flags with bool.Parse, and StopBits, Parity and Handshake as case-sensitive enum member
        /// names. A bad value shows up there as Connected(false) followed by Error.
        /// </summary>
        private string baudRate = "9600";
        private string parity = "None";
        private string stopBits = "One";
        private string dataBits = "8";
        private string portName = "COM1";
        private string discardNull = "false";
        private string dtrEnable = "false";
        private string handshake = "None";
        /// <summary>
        /// Parsed as a byte, so it must lie between 0 and 255.
        /// </summary>
        private string parityReplace = "63";
        private string readBufferSize = "4096";
        /// <summary>
        /// -1 is SerialPort.InfiniteTimeout, so a blocked read or write waits without limit.
        /// </summary>
        private string readTimeout = "-1";
        /// <summary>
        /// With a threshold of 1, SerialPort raises DataReceived as soon as one byte is waiting;
        /// this setting is not applied on Mono.
        /// </summary>
        private string receivedBytesThreshold = "1";
        private string rtsEnable = "false";
        private string writeBufferSize = "2048";
        private string writeTimeout = "-1";

        #endregion

        #region CTORs/DTORs

        /// <summary>
        /// CommPort
        /// </summary>
        public CommPort()
        {
            try
            {
                // The handlers are attached once here; opening and closing reuse the same
                // SerialPort, so they are not attached again for each open.
                _comPort.DataReceived += new SerialDataReceivedEventHandler(OnDataReceived);
                _comPort.ErrorReceived += new SerialErrorReceivedEventHandler(OnErrorReceived);
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// ~CommPort
        /// </summary>
        ~CommPort()
        {
            try
            {
                // Removing a newly created delegate works because delegates compare equal by their
                // target and method.
                _comPort.DataReceived -= new SerialDataReceivedEventHandler(OnDataReceived);
                _comPort.ErrorReceived -= new SerialErrorReceivedEventHandler(OnErrorReceived);
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        #endregion

        #region Properties

        public string BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        public string StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        public string DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        public string DiscardNull
        {
            get { return discardNull; }
            set { discardNull = value; }
        }

        public string DtrEnable
        {
            get { return dtrEnable; }
            set { dtrEnable = value; }
        }

        public string Handshake
        {
            get { return handshake; }
            set { handshake = value; }
        }

        public string ParityReplace
        {
            get { return parityReplace; }
            set { parityReplace = value; }
        }

        public string ReadBufferSize
        {
            get { return readBufferSize; }
            set { readBufferSize = value; }
        }

        public string ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        public string ReceivedBytesThreshold
        {
            get { return receivedBytesThreshold; }
            set { receivedBytesThreshold = value; }
        }

        public string RtsEnable
        {
            get { return rtsEnable; }
            set { rtsEnable = value; }
        }

        public string WriteBufferSize
        {
            get { return writeBufferSize; }
            set { writeBufferSize = value; }
        }

        public string WriteTimeout
        {
            get { return writeTimeout; }
            set { writeTimeout = value; }
        }

        #endregion

        #region Methods

        public void OpenPort()
        {
            try
            {
                // An open port is closed first, because PortName and the other settings are
                // applied to this same SerialPort before it is reopened.
                if ((_comPort.IsOpen))
                {
                    _comPort.Close();
                }
                // Each value is parsed as it is assigned. The first one that fails stops the
                // sequence with the port closed, and the catch reports Connected(false) and then
                // Error.
                _comPort.BaudRate = int.Parse(baudRate);
                _comPort.DataBits = int.Parse(dataBits);
                _comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), stopBits);
                _comPort.Parity = (Parity)Enum.Parse(typeof(Parity), parity);
                _comPort.PortName = portName;
                // Mono's SerialPort does not implement DiscardNull, ParityReplace or ReceivedBytesThreshold
                // (their setters throw), so there they keep their defaults.
                bool onMono = Type.GetType("Mono.Runtime") != null;
                if (!onMono) _comPort.DiscardNull = bool.Parse(discardNull);
                _comPort.DtrEnable = bool.Parse(dtrEnable);
                _comPort.Handshake = (Handshake)Enum.Parse(typeof(Handshake), handshake);
                if (!onMono) _comPort.ParityReplace = byte.Parse(parityReplace);
                _comPort.ReadBufferSize = int.Parse(readBufferSize);
                _comPort.ReadTimeout = int.Parse(readTimeout);
                if (!onMono) _comPort.ReceivedBytesThreshold = int.Parse(receivedBytesThreshold);
                _comPort.RtsEnable = bool.Parse(rtsEnable);
                _comPort.WriteBufferSize = int.Parse(writeBufferSize);
                _comPort.WriteTimeout = int.Parse(writeTimeout);

                // Bytes left from a previous session are dropped, so the first packet after
                // opening starts from an empty queue.
                _comPortQueue.Clear();

                _comPort.Open();
                if ((_comPort.IsOpen))
                {
                    _stream = _comPort.BaseStream;
                    // Mono's SerialPort never raises DataReceived, so there a thread polls for bytes.
                    if (Type.GetType("Mono.Runtime") != null)
                        new System.Threading.Thread(PollReceived) { IsBackground = true }.Start(++_pollGeneration);
                    // Connected(true) is raised only after the stream is cached and any poll
                    // thread has started, so a handler can write at once.
                    OnConnected(null, ActivityType.Information, _comPort.PortName, true); //'true = connected, false = disconnected
                }
                else
                {
                    _stream = null;
                    OnConnected(null, ActivityType.Information, _comPort.PortName, false); //'true = connected, false = disconnected
                }
            }
            catch (Exception ex)
            {
                OnConnected(null, ActivityType.Information, _comPort.PortName, false);
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Incremented by each open on Mono; a polling thread runs only while the value it was
        /// started with still matches. Example: the first open starts a thread with 1, and a reopen
        /// starts one with 2, so the first thread sees that 1 is not 2 on its next check and exits.
        /// </summary>
        private int _pollGeneration;

        /// <summary>
        /// Polling loop used on Mono. It reads through the same OnDataReceived path, with its
        /// sender and args unused, sleeps 20 ms whenever nothing is waiting, and also stops once
        /// the port closes.
        /// </summary>
        private void PollReceived(object generation)
        {
            try
            {
                while (_comPort.IsOpen && (int)generation == _pollGeneration)
                {
                    if (_comPort.BytesToRead > 0)
                        OnDataReceived(_comPort, null);
                    else
                        System.Threading.Thread.Sleep(20);
                }
            }
            catch (Exception)
            {
                // The port was closed while polling.
            }
        }

        public void ClosePort()
        {
            try
            {
                // Only an open port is closed and reported. On failure the port is reported as
                // still connected, Connected(true), followed by Error. A Mono poll thread ends by
                // itself once IsOpen turns false.
                if ((_comPort.IsOpen))
                {
                    _comPortQueue.Clear();
                    _comPort.Close();
                    OnConnected(null, ActivityType.Information, _comPort.PortName, false); //'true = connected, false = disconnected
                }
            }
            catch (Exception ex)
            {
                OnConnected(null, ActivityType.Information, _comPort.PortName, true);
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        public void PurgeReceiveBuffer()
        {
            // Clears both the local packet queue and the driver's input buffer. Nothing is caught
            // here, so DiscardInBuffer on a closed port throws InvalidOperationException to the
            // caller.
            _comPortQueue.Clear();
            _comPort.DiscardInBuffer();
            OnStatus(null, ActivityType.Information, _comPort.PortName, string.Format("purged"));
        }

        /// <summary>
        /// AsyncWrite
        /// </summary>
        /// <param name="bytes"></param>
        public void AsyncWrite(byte[] bytes)
        {
            try
            {
                OnStatus(null, ActivityType.Outgoing, _comPort.PortName, string.Format(">> sending {0}", PelvirelHelper.ByteArrayToHex(bytes, true)));
                // Writing through BaseStream lets the call return before the bytes are written. If
                // OpenPort never succeeded, _stream is null and the resulting exception is
                // reported through Error. The caller must leave the array unchanged until
                // AsyncWriteCallback has run.
                _stream.BeginWrite(bytes, 0, bytes.Length, new AsyncCallback(AsyncWriteCallback), null);
                // DataSent fires right after the write is posted, and its SentMsg is the hex form
                // of the bytes, not decoded text.
                OnSent(null, ActivityType.Information, _comPort.PortName, PelvirelHelper.ByteArrayToHex(bytes, true));
            }
            catch (ObjectDisposedException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (IOException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        private void AsyncWriteCallback(IAsyncResult ar)
        {
            try
            {
                // EndWrite rethrows a failed write here, where it becomes an Error event; a
                // successful write gives a Status line.
                _stream.EndWrite(ar);

                OnStatus(null, ActivityType.Information, _comPort.PortName, string.Format("{0}", "send successful"));
            }
            catch (ObjectDisposedException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (IOException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// SyncWrite
        /// </summary>
        /// <param name="bytes"></param>
        public void SyncWrite(byte[] bytes)
        {
            try
            {
                OnStatus(null, ActivityType.Outgoing, _comPort.PortName, string.Format(">> sending {0}", PelvirelHelper.ByteArrayToHex(bytes, true)));
                // Blocks until the bytes are written, limited by WriteTimeout; with the default of
                // -1 there is no limit.
                _comPort.Write(bytes, 0, bytes.Length);
                OnSent(null, ActivityType.Information, _comPort.PortName, PelvirelHelper.ByteArrayToHex(bytes, true));
            }
            catch (ObjectDisposedException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (IOException ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// OnDataReceived
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads exactly the count reported as waiting at this moment; bytes that arrive
                // later are read on a later call.
                byte[] data = new byte[_comPort.BytesToRead];
                _comPort.Read(data, 0, data.Length);

                // New bytes go in after any bytes left over from the previous packet, so a frame
                // split across reads is joined here.
                data.ToList().ForEach(b => _comPortQueue.Enqueue(b));
                OnStatus(null, ActivityType.Information, _comPort.PortName, string.Format("bytes currently in comm port received queue {0}", PelvirelHelper.ByteArrayToHex(_comPortQueue.ToArray(), true)));

                // Runs on SerialPort's event thread or on the Mono poll thread, and takes at most
                // one packet per call.
                ProcessReceivedBytesQueue();
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// ProcessReceivedBytesQueue
        /// </summary>
        private void ProcessReceivedBytesQueue()
        {
            // Scans the queue for one packet. A buffer starting with 0x02 must end in an unescaped
            // 0x03 followed by a checksum byte, one starting with 0x06 is two bytes with 0x00 or
            // 0xFF second, and anything else is discarded. Bytes after a delivered packet are put
            // back in the queue and are examined only when the next bytes arrive.
            if (_comPortQueue.Count > 0)
            {
                // Copies the queue without dequeuing; the queue changes only through Clear and the
                // re-enqueueing below.
                byte[] tempbyte = _comPortQueue.Take(_comPortQueue.Count()).ToArray();

                if ((tempbyte != null) && (tempbyte.Length > 0) && (tempbyte[0] == 0x02))
                {
                    if (PelvirelHelper.ValidateCheckSum(tempbyte))
                    {
                        _comPortQueue.Clear();
                        GetResponseMessage(tempbyte);
                    }
                    else
                    {
                        if (!PelvirelHelper.ValidateCheckSum(tempbyte))
                        {
                            // nTemp is set to idx at the end of each pass and then incremented, so
                            // each search starts one past the previous end byte. Example: if 02 41
                            // 03 c 02 42 fails ValidateCheckSum as a whole, the first 0x03 is at
                            // index 2 and the four bytes 02 41 03 c are checked. If they pass, 02
                            // 42 is re-queued and the four bytes are delivered.
                            for (int nTemp = 0; nTemp < tempbyte.Length - 1; nTemp++)
                            {
                                int idx = Array.FindIndex(tempbyte, nTemp, b => b == 0x03);
                                if (idx == -1)
                                {
                                    // No end byte yet, so the queue is kept untouched; unlike the
                                    // branches below, no status is raised.
                                    break;
                                }
                                else if ((tempbyte[(idx - 1)] != 0x10) && (tempbyte.Length > idx + 1))
                                {
                                    if (PelvirelHelper.ValidateCheckSum(tempbyte.Take(idx + 2).ToArray()))
                                    {
                                        _comPortQueue.Clear();
                                        byte[] tempcleannext = tempbyte.Skip(idx + 2).Take(tempbyte.Length - (idx + 2)).ToArray();
                                        if (tempcleannext.Length > 0)
                                        {
                                            tempcleannext.ToList().ForEach(b => _comPortQueue.Enqueue(b));
                                        }
                                        GetResponseMessage(tempbyte.Take(idx + 2).ToArray());
                                        break;
                                    }
                                    else
                                    {
                                        // The queue is emptied, but the scan goes on through the
                                        // local copy. A later end byte can still give a frame,
                                        // which is always taken from the start of the buffer.
                                        OnStatus(null, ActivityType.Incoming, _comPort.PortName, string.Format("<< invalid checksum {0}", PelvirelHelper.ByteArrayToHex(tempbyte, true)));
                                        _comPortQueue.Clear();
                                    }
                                }
                                else
                                {
                                    // The end byte is escaped or its checksum byte has not arrived
                                    // yet; the queue is kept.
                                    OnStatus(null, ActivityType.Incoming, _comPort.PortName, string.Format("<< incomplete packet {0}", PelvirelHelper.ByteArrayToHex(tempbyte, true)));
                                }
                                nTemp = idx;
                            }
                        }
                    }
                }
                else if ((tempbyte != null) && (tempbyte.Length > 0) && (tempbyte[0] == 0x06))
                {
                    // idx == 1 means the second byte is 0x00 or 0xFF. Example: 06 FF 02 delivers
                    // 06 FF and re-queues 02, while a lone 06 gives -1 and waits for more bytes.
                    int idx = Array.FindIndex(tempbyte, 0, b => b == 0 || b == 0xFF);
                    if (idx == 1)
                    {
                        _comPortQueue.Clear();
                        byte[] tempcleannext = tempbyte.Skip(2).Take(tempbyte.Length - 2).ToArray();
                        if (tempcleannext.Length > 0) {
                            tempcleannext.ToList().ForEach(b => _comPortQueue.Enqueue(b));
                        }
                        GetResponseMessage(tempbyte.Take(2).ToArray());
                    }
                }
                else
                {
                    // Any other first byte discards the whole queue.
                    OnStatus(null, ActivityType.Incoming, _comPort.PortName, string.Format("<< invalid packet {0}", PelvirelHelper.ByteArrayToHex(tempbyte, true)));
                    _comPortQueue.Clear();
                }
            }
        }

        /// <summary>
        /// GetResponseMessage
        /// </summary>
        /// <param name="responseMessage"></param>
        private void GetResponseMessage(byte[] responseMessage)
        {
            // A Status line with the packet's hex comes first, then DataReceived with the
            // SerialPort itself as sender.
            OnStatus(null, ActivityType.Incoming, _comPort.PortName, string.Format("<< complete packet {0}", PelvirelHelper.ByteArrayToHex(responseMessage, true)));
            OnData(_comPort, ActivityType.Incoming, _comPort.PortName, responseMessage);
        }

        /// <summary>
        /// OnErrorReceived
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnErrorReceived(Object sender, SerialErrorReceivedEventArgs e)
        {
            // Reports the kind of SerialError by name, such as Frame or Overrun; nothing here
            // closes the port.
            OnError(null, ActivityType.Error, _comPort.PortName, string.Format("error {0}", e.EventType.ToString()));
        }

        #endregion
    }
}
