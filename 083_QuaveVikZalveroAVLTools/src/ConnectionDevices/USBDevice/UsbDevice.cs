/*
 * Finds a HID device among those the Hid helper enumerates by matching its vendor and product IDs
 * as four-digit lowercase hex, opens it for reading and writing, and polls it for input reports. A
 * constructor gets the HID class GUID and builds a one-second timer that stays disabled;
 * OpenUsbDevice scans the device paths, reopens the match, wraps the handle in a FileStream and
 * enables the timer. Each tick in DataReceived starts one asynchronous read, and
 * GetInputReportData turns the finished report into text. Results and errors leave through the
 * DisplayData event rather than as exceptions, and CloseDevice stops the timer before releasing
 * the stream and handle.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Timers;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice.EventArgs;
using QuaveVik.Zalvero.AVL.Tools.Utility;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice
{
    public class UsbDevice
    {
        public event EventArgs.DisplayDataEventHandler DisplayData;
        /// <summary>
        /// Raises DisplayData only when something is subscribed; every caller in this class passes
        /// the Hid instance as sender, and calls driven by the timer arrive on a thread-pool thread
        /// rather than the thread that created the device.
        /// </summary>
        protected void OnDisplayData(object sender, MessageType messageType, string msg)
        {
            if (DisplayData != null)
            {
                var e = new DisplayDataEventArgs { MsgType = messageType, Msg = msg };
                DisplayData(sender, e);
            }
        }

        /// <summary>
        /// Holds the device attributes and capabilities that OpenUsbDevice fills and DataReceived
        /// later reads for the input report length.
        /// </summary>
        private Hid AvlUsbDevice = new Hid();

        /// <summary>
        /// Created in OpenUsbDevice over the read/write handle, read on each tick and disposed in
        /// CloseDevice; null until a device with a nonzero input report length is opened.
        /// </summary>
        private FileStream fileStreamDeviceData;
        /// <summary>
        /// Set before each BeginRead and cleared in the completion callback, so a tick that finds a
        /// read still pending skips its own.
        /// </summary>
        private bool transferInProgress;
        /// <summary>
        /// Each UsbDevice has its own timer, created by its constructor.
        /// </summary>
        private System.Timers.Timer _continuousDataCollect ;
        /// <summary>
        /// Compared with the device's ID rendered by Convert.ToString(value, 16) and padded to four
        /// characters, so it must be lowercase hex with leading zeros; for example 0x4D8 becomes
        /// "04d8".
        /// </summary>
        string vendorID;
        string productID;
        Guid hidGUID;
        Microsoft.Win32.SafeHandles.SafeFileHandle hidHandle;
        string devicePath;
        bool deviceDetected;
        

        public string VendorID
        {
            get
            {
                return vendorID;
            }
            set
            {
                vendorID = value;
            }
        }

        public string ProductID
        {
            get
            {
                return productID;
            }
            set
            {
                productID = value;
            }
        }

        public Guid HidID
        {
            get
            {
                return hidGUID;
            }
            set
            {
                hidGUID = value;
            }
        }

        public Microsoft.Win32.SafeHandles.SafeFileHandle HidHandle
        {
            get
            {
                return hidHandle;
            }
            set
            {
                hidHandle = value;
            }
        }

        public string DevicePath
        {
            get
            {
                return devicePath;
            }
            set
            {
                devicePath = value;
            }
        }

        public bool DeviceDetected
        {
            get
            {
                return deviceDetected;
            }
            set
            {
                deviceDetected = value;
            }
        }

        

        /// <summary>
        /// Failures here go through DisplayData, which cannot have subscribers before the
        /// constructor returns, so they pass silently and the timer may be left null.
        /// </summary>
        public UsbDevice(string vendorid, string productid)
        {
            vendorID = vendorid;
            productID = productid;
            try
            {
                hidGUID = AvlUsbDevice.FindTheHid();

                 _continuousDataCollect = new System.Timers.Timer(1000);
                // Hook up the Elapsed event for the timer. 
                _continuousDataCollect.Elapsed += new ElapsedEventHandler(DataReceived);

                // The timer is not started until OpenUsbDevice has created the stream, so ticks do
                // not run before there is something to read.
                _continuousDataCollect.Enabled = false;
                
            }
            catch (Exception ex)
            {
                OnDisplayData(AvlUsbDevice, MessageType.Error, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// With empty IDs no device can match, because the compared strings are padded to at least
        /// four characters; VendorID and ProductID must be set before OpenUsbDevice.
        /// </summary>
        public UsbDevice()
        {
            vendorID = string.Empty;
            productID = string.Empty;
            try
            {
                hidGUID = AvlUsbDevice.FindTheHid();

                 _continuousDataCollect = new System.Timers.Timer(1000);
                // Hook up the Elapsed event for the timer. 
                _continuousDataCollect.Elapsed += new ElapsedEventHandler(DataReceived);

                _continuousDataCollect.Enabled = false;
                
            }
            catch (Exception ex)
            {
                OnDisplayData(AvlUsbDevice, QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums.MessageType.Error, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Stops polling first so no new read starts, then disposes the stream, closes both handles
        /// and raises Close; an already invalid handle skips all of this yet still returns true,
        /// and a null handle throws inside the try, so the error is reported and false is returned.
        /// </summary>
        public bool CloseDevice()
        {
            try
            {
                if (!hidHandle.IsInvalid)
                {
                    if (_continuousDataCollect != null) _continuousDataCollect.Enabled = false;
                    if (fileStreamDeviceData != null) fileStreamDeviceData.Dispose();
                    hidHandle.Close();
                    AvlUsbDevice.CloseCommunications();
                    OnDisplayData(AvlUsbDevice, MessageType.Close, string.Format("Close"));
                }
                return true;
            }
            catch (Exception e)
            {
                OnDisplayData(AvlUsbDevice, MessageType.Error, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns each byte into the char with the same code by formatting it as two hex digits and
        /// parsing them back; for example 0x41 gives "41", then 65, then 'A'. Every byte is kept,
        /// including trailing zeros, and an empty array yields an empty string.
        /// </summary>
        private String BytesToString(byte[] comByte)
        {
            string hexOutput = string.Empty;
            string strValue = string.Empty;
            Int32 i = 0;

            i = 0;
            
            for (i = 0; i <= (comByte.Length - 1) ; i++)
            {
                strValue = Convert.ToString(Convert.ToChar(int.Parse(string.Format("{0:X2} ", comByte[i]).Substring(0, 2), System.Globalization.NumberStyles.HexNumber)));

                hexOutput = hexOutput + strValue ;
            }

            return hexOutput;
        }

        /// <summary>
        /// Scans up to 128 paths from FindDeviceFromGuid, opening each with getFileHandle and
        /// reading its attributes until one matches VendorID and ProductID; the matching path is
        /// stored and DeviceDetected set, then that device is reopened for polling.
        /// </summary>
        public void OpenUsbDevice()
        {
            string[] devicePathName = new string[128];
            int devIndex ;
            byte[] inputReportBuffer=null;


            try
            {
                // Do something specific for each device based on its vendor and product IDs.
                // Otherwise, skip the device and continue to the next one.

                if (AvlUsbDevice.FindDeviceFromGuid(hidGUID, ref devicePathName))
                {

                    // Find out if the device matches the one we're looking for.

                    devIndex = 0;

                    do
                    {
                        hidHandle = AvlUsbDevice.getFileHandle(devicePathName[devIndex]);

                        // Check the handle.
                        if (!hidHandle.IsInvalid)
                        {
                            // The returned handle is valid, 
                            // so find out if this is the device we're looking for.

                            // Set the Size property of DeviceAttributes to the number of bytes in the structure.


                            AvlUsbDevice.DeviceAttributes.Size = Marshal.SizeOf(AvlUsbDevice.DeviceAttributes);

                            // A failed attribute read closes the handle and ends the whole scan,
                            // so later paths are not examined.
                            if (AvlUsbDevice.getDeviceAttributes(hidHandle, ref AvlUsbDevice.DeviceAttributes))
                            {
                                // Find out if the device matches the one we're looking for.

                                string hexVID = Convert.ToString(AvlUsbDevice.DeviceAttributes.VendorID, 16);
                                string hexPID = Convert.ToString(AvlUsbDevice.DeviceAttributes.ProductID, 16);

                                hexVID = hexVID.PadLeft(4, '0');
                                hexPID = hexPID.PadLeft(4, '0');


                                // Compared as exact strings, so case and leading zeros both
                                // matter.
                                if ((hexVID == vendorID) && (hexPID == productID))
                                {


                                    devicePath = devicePathName[devIndex];

                                    DeviceDetected = true;

                                    break;
                                }
                            }
                            else
                            {
                                // There was a problem in retrieving the information.

                                hidHandle.Close();

                                break;
                            }
                        }

                        // Keep looking until we find the device or there are no devices left to examine.
                        devIndex = devIndex + 1;
                    }
                    while (!((devIndex == devicePathName.Length)));
                }

                // The matched device is opened again through getFileHandleRW, replacing the scan's
                // handle, and its capabilities decide the report size used for every read.
                if (DeviceDetected == true)
                {
                    hidHandle = AvlUsbDevice.getFileHandleRW(DevicePath);



                    if (!hidHandle.IsInvalid)
                    {
                        // Get the device's capablities.

                        AvlUsbDevice.Capabilities = AvlUsbDevice.GetDeviceCapabilities(hidHandle);

                        // Get an input buffer.
                        // Store it in the structure object for later use during I/O.

                        if (AvlUsbDevice.Capabilities.InputReportByteLength > 0)
                        {
                            // Use FileStream objects to access the file handle.

                            inputReportBuffer = new byte[AvlUsbDevice.Capabilities.InputReportByteLength];
                            // The stream's buffer equals one input report, and enabling the timer
                            // only afterwards means the first tick already has both stream and
                            // report length; a device reporting zero input length is left open but
                            // never polled.
                            fileStreamDeviceData = new FileStream(hidHandle, FileAccess.ReadWrite, inputReportBuffer.Length, false);

                            _continuousDataCollect.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                OnDisplayData(AvlUsbDevice, MessageType.Error, string.Format("error {0}", e.Message));
            }
        }

        /// <summary>
        /// Completion callback for BeginRead. transferInProgress is cleared after the display
        /// and also after an exception, so later ticks can start a new read.
        /// </summary>
        private void GetInputReportData(IAsyncResult ar)
        {
            byte[] mainFormBuffer=null;
            string displaymsg;


            try
            {
                // The buffer arrives through AsyncState because DataReceived passes that same
                // array as the state object, and EndRead must complete before its contents are
                // converted.
                mainFormBuffer = (byte[])ar.AsyncState;

                fileStreamDeviceData.EndRead(ar);

                displaymsg = BytesToString(mainFormBuffer);

                OnDisplayData(AvlUsbDevice, MessageType.Incoming, displaymsg);

                transferInProgress = false;

            }
            catch (Exception ioe)
            {
                transferInProgress = false;
                OnDisplayData(AvlUsbDevice, MessageType.Error, string.Format("error {0}", ioe.Message));
            }
        }

        /// <summary>
        /// Timer tick handler: skips the tick while a read is pending or the handle is invalid,
        /// otherwise allocates a fresh buffer of one input report and starts an asynchronous read
        /// that completes in GetInputReportData.
        /// </summary>
        public void DataReceived(object source, ElapsedEventArgs e)
        {
            byte[] mybuffer = null;


            try
            {
                if (!(transferInProgress))
                {
                    if (!(hidHandle.IsInvalid))
                    {
                        // Retrieve the report data.

                        // Allocate a buffer for the report.

                        mybuffer = new byte[AvlUsbDevice.Capabilities.InputReportByteLength];

                        // Raised before BeginRead so an overlapping tick sees it; if the stream
                        // cannot read, the flag stays set and later ticks start no further reads.
                        transferInProgress = true;

                        if (fileStreamDeviceData.CanRead)
                        {
                            // Begin the read operation.

                            fileStreamDeviceData.BeginRead(mybuffer, 0, mybuffer.Length,
                                    new AsyncCallback(GetInputReportData), mybuffer);
                        }
                        else {
                            AvlUsbDevice.CloseCommunications();
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                OnDisplayData(AvlUsbDevice, MessageType.Error, string.Format("error {0}", ex.Message));
            }
        }

    }
}
