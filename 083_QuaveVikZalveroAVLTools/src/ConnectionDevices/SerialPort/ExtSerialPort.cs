/*
 * Wraps one serial port configured from string settings and reports traffic, opens, closes and
 * failures through the DisplayData event; serial line errors go to ComError. OpenPort applies the
 * stored settings and opens the port. CurrentTransmissionType decides whether WriteData sends text
 * as-is or hex digits as raw bytes, and DataReceived reads incoming data the same way. On Mono,
 * OpenPort starts a polling thread that calls DataReceived itself. Settings changed through the
 * properties take effect only at the next OpenPort.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;
using System.Text;
using System.Linq;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort
{
    public class ExtSerialPort
    {
        #region Global Members
        string baudRate;
        string parity;
        string stopBits;
        string dataBits;
        string portName;
        TransmissionType currentTransmissionType;

        Color[] MessageColor = { Color.Blue, Color.Green, Color.Black, Color.Orange, Color.Red };
        /// <summary>
        /// The one underlying port. Every method here acts on it, and the constructor attaches its
        /// two event handlers once.
        /// </summary>
        System.IO.Ports.SerialPort comPort = new System.IO.Ports.SerialPort();
        #endregion

        #region Event and Event Handlers
        public event DisplayDataEventHandler DisplayData;
        /// <summary>
        /// Raised synchronously, so for incoming data the handler runs on the serial port's event
        /// thread or the Mono polling thread, not on the thread that opened the port.
        /// </summary>
        protected void OnDisplayData(object sender, MessageType messageType, string msg)
        {
            if (DisplayData != null)
            {
                DisplayDataEventArgs  ex = new DisplayDataEventArgs();
                ex.MsgType = messageType;
                ex.Msg = msg;
                DisplayData(sender, ex);
            }
        }

        public event CommPortErrorEventHandler ComError;
        /// <summary>
        /// Only OnErrorReceived invokes this, with a null sender.
        /// </summary>
        protected void OnError(object sender, string portName, string errorMsg)
        {
            if (ComError != null)
            {
                CommPortErrorEventArgs ex = new CommPortErrorEventArgs();
                ex.PortName = portName;
                ex.ErrorMsg = errorMsg;
                ComError(sender, ex);

            }
        }
        #endregion

        #region Global Properties
        /// <summary>
        /// OpenPort parses this with int.Parse; an empty string leaves the port's current baud rate
        /// unchanged.
        /// </summary>
        public String BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        /// <summary>
        /// Must name a System.IO.Ports.Parity member such as "None" or "Even". Enum.Parse is
        /// case-sensitive here, so a wrong name makes OpenPort fail.
        /// </summary>
        public String Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        /// <summary>
        /// Parsed with Enum.Parse into System.IO.Ports.StopBits: "One" works, and so does the
        /// numeric string "1".
        /// </summary>
        public String StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        /// <summary>
        /// OpenPort parses this with int.Parse; an empty string keeps the port's current data bits.
        /// </summary>
        public String DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        public String PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        /// <summary>
        /// Chooses between text and hex handling in WriteData and DataReceived; any value other
        /// than Hex is treated as text.
        /// </summary>
        public TransmissionType CurrentTransmissionType
        {
            get { return currentTransmissionType; }
            set { currentTransmissionType = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the settings without checking them; they reach the port only when OpenPort runs.
        /// A null setting makes OpenPort throw when it reads that setting, which shows as an error
        /// display and returns false.
        /// </summary>
        public ExtSerialPort(String baud, String par, String sBits, String dBits, String name)
        {
            this.baudRate = baud;
            this.parity = par;
            this.stopBits = sBits;
            this.dataBits = dBits;
            this.portName = name;

            try
            {
                comPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
                comPort.ErrorReceived += new SerialErrorReceivedEventHandler(OnErrorReceived);
            }
            catch (Exception ex)
            {
                OnDisplayData(comPort, MessageType.Error, String. Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Empty settings mean OpenPort keeps the port's own baud rate, data bits, stop bits and
        /// parity; only the port name is set, to COM1.
        /// </summary>
        public ExtSerialPort()
        {
            this.baudRate = string.Empty;
            this.parity = string.Empty;
            this.stopBits = string.Empty;
            this.dataBits = string.Empty;
            this.portName = "COM1";

            try
            {
                comPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);
                comPort.ErrorReceived += new SerialErrorReceivedEventHandler(OnErrorReceived);
            }
            catch (Exception ex)
            {
                OnDisplayData(comPort, MessageType.Error, String.Format("error {0}", ex.Message));
            }


        }

        /// <summary>
        /// Detaches the two handlers the constructor added. Removing a new delegate instance works
        /// because delegates compare equal by target and method.
        /// </summary>
        ~ExtSerialPort()
        {
            try
            {
                comPort.DataReceived -= new SerialDataReceivedEventHandler(DataReceived);
                comPort.ErrorReceived -= new SerialErrorReceivedEventHandler(OnErrorReceived);
            }
            catch (Exception ex)
            {
                OnDisplayData(comPort, MessageType.Error, String.Format("error {0}", ex.Message));
            }


        }
        #endregion

        #region Public functions

        #region Write Port

        /// <summary>
        /// Text and default modes open the port first if needed, and each write is echoed as
        /// Outgoing with a newline appended. Hex mode writes directly and catches only
        /// FormatException from bad hex input, so any other failure reaches the caller.
        /// </summary>
        public void WriteData(String msg)
        {
            switch (CurrentTransmissionType)
            {
                case TransmissionType.Text:
                    {
                        if (!(comPort.IsOpen)) comPort.Open();
                        comPort.Write(msg);
                        OnDisplayData(comPort, MessageType.Outgoing, msg + "\n");
                    }
                    break;
                case TransmissionType.Hex:
                    try
                    {
                        // Example: "0A ff" becomes the bytes 0x0A and 0xFF, and is echoed as "0A
                        // FF ".
                        byte[] hex = HexToByte(msg);
                        comPort.Write(hex, 0, hex.Length);
                        OnDisplayData(comPort, MessageType.Outgoing, ByteToHex(hex) + "\n");
                    }
                    catch (FormatException ex)
                    {
                        OnDisplayData(comPort, MessageType.Error, ex.Message);
                    }
                    break;
                default:
                    {
                        if (!(comPort.IsOpen)) comPort.Open();
                        comPort.Write(msg);
                        OnDisplayData(comPort, MessageType.Outgoing, msg + "\n");
                    }
                    break;

            }

        }
        #endregion

        #region Hex Conversion

        /// <summary>
        /// Spaces are stripped first, so "0A FF" and "0AFF" give the same two bytes. An odd digit
        /// count, or a pair that is not valid hex, throws FormatException, which WriteData reports
        /// as an error display.
        /// </summary>
        private byte[] HexToByte(string msg)
        {
            //create a byte array the length of the 
            //divided by 2 (Hex is 2 characters in length)
            msg = msg.Replace(" ", "");
            if (msg.Length % 2 != 0) throw new FormatException("Hex string must contain an even number of digits.");
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
            {
                // Each pair at i and i+1 fills byte i/2: for "1F20", i=0 gives 0x1F and i=2 gives
                // 0x20.
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);

            }
            return comBuffer;
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits plus a trailing space, so n bytes give 3n
        /// characters, which matches the builder's initial capacity. An empty array gives an empty
        /// string.
        /// </summary>
        private string ByteToHex(byte[] comByte)
        {
            //create a new StringBuilder object
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            //loop through each byte in the array               
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));

            return builder.ToString().ToUpper();
        }
        #endregion

        #region ComPort Functions
        public void SetParityValues(Object obj)
        {
            foreach (string str in Enum.GetNames(typeof(System.IO.Ports.Parity))) 
            {

            }
        }

        public void SetStopBitValues(Object obj)
        {
            foreach (string str in Enum.GetNames(typeof(System.IO.Ports.StopBits)))
            {

            }
        }

        public void SetPortNameValues(Object obj)
        {
            foreach (string str in System.IO.Ports.SerialPort.GetPortNames())
            {

            }
        }

        /// <summary>
        /// Returns the port names the system reports at the moment of the call; an empty list means
        /// none were found.
        /// </summary>
        public List<String> GetPortNameValues()
        {
            var portNameList = new List<String>();
            foreach (string str in System.IO.Ports.SerialPort.GetPortNames())
            {
                portNameList.Add(str);
            }

            return portNameList;
        }

        /// <summary>
        /// Closes the port first if it is open, so calling this again applies changed settings.
        /// Each setting is applied only when it is non-empty. A parse or open failure, such as a
        /// busy or missing port, is shown as an error display and returns false. A reopen that
        /// fails after the first step leaves the previously open port closed.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                //first check if the port is already open
                //if its open then close it
                if (comPort.IsOpen) comPort.Close();

                //set the properties of our SerialPort Object
                if(!this.baudRate.Equals("")) comPort.BaudRate = int.Parse(this.baudRate);    //BaudRate
                if(!this.dataBits.Length.Equals(0)) comPort.DataBits = int.Parse(this.dataBits);       //DataBits
                if(!this.stopBits.Length.Equals(0)) comPort.StopBits =(System.IO.Ports.StopBits) Enum.Parse(typeof(System.IO.Ports.StopBits), this.stopBits);       //StopBits
                if(!this.parity.Length.Equals(0)) comPort.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), this.parity);     //Parity
                if(!this.portName.Length.Equals(0)) comPort.PortName = this.portName;   //PortName

                comPort.Open();
                // Mono's SerialPort never raises DataReceived, so there a thread polls for bytes.
                if (Type.GetType("Mono.Runtime") != null)
                    new System.Threading.Thread(PollReceived) { IsBackground = true }.Start(++_pollGeneration);
                OnDisplayData(comPort, MessageType.Open, "Port opened at " + System.DateTime.Now.ToString() + "\n");
                
                return true;
            }
            catch (Exception ex)
            {
                OnDisplayData(comPort, MessageType.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true even when the port was already closed, and raises no event in that case.
        /// </summary>
        public bool ClosePort()
        {
            try
            {
                if (comPort.IsOpen)
                {
                    comPort.Close();
                    OnDisplayData(comPort, MessageType.Close, "Close");
                }
                return true;
            }
            catch (Exception ex)
            {
                OnDisplayData(comPort, MessageType.Error, ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Identifies the current polling thread; only the thread started with the latest value
        /// keeps running.
        /// </summary>
        private int _pollGeneration;

        /// <summary>
        /// Checks every 20 ms and calls DataReceived directly with null event args, which
        /// DataReceived never reads. The thread exits when the port closes, when a newer open
        /// replaces its generation, or on any exception.
        /// </summary>
        private void PollReceived(object generation)
        {
            try
            {
                while (comPort.IsOpen && (int)generation == _pollGeneration)
                {
                    if (comPort.BytesToRead > 0)
                        DataReceived(comPort, null);
                    else
                        System.Threading.Thread.Sleep(20);
                }
            }
            catch (Exception)
            {
                // The port was closed while polling.
            }
        }

        #region DataReceived
        /// <summary>
        /// Text mode takes whatever characters are buffered, decoded with the port's encoding. Hex
        /// mode reads the bytes counted on entry and shows them as spaced hex pairs with no
        /// trailing newline. Reads are not aligned to any framing, so a chunk may hold only part of
        /// a message.
        /// </summary>
        protected void DataReceived(object sender,SerialDataReceivedEventArgs e)
        {
        switch(CurrentTransmissionType)
        {
            case TransmissionType.Text:
            {
                String inData =  comPort.ReadExisting();
                OnDisplayData(comPort, MessageType.Incoming, inData);
            }
            break;
            case TransmissionType.Hex:
                {
                    // Bytes that arrive after BytesToRead is sampled stay buffered for the next
                    // event or poll.
                    int dataLength = comPort.BytesToRead;
                    Byte[] inData = new Byte[dataLength];
                    comPort.Read(inData, 0, dataLength);
                    OnDisplayData(comPort, MessageType.Incoming, ByteToHex(inData));
                }
                break;
            default:
                {
                    String inData = comPort.ReadExisting();
                    OnDisplayData(comPort, MessageType.Incoming, inData);
 
                }
             break;
            }
        }
        #endregion

        #region Error Received
        /// <summary>
        /// Reports the serial error type name, such as Frame or Overrun, through ComError together
        /// with the port's current name.
        /// </summary>
        protected void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            OnError(null, comPort.PortName, String.Format("error {0}", e.EventType.ToString()));
            
        }
        #endregion

        #endregion
    }
}
