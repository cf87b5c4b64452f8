// Hid: the USB HID helper that UsbDevice calls and no part holds, written from its callers. The Windows
// hid.dll/setupapi.dll calls do not exist here, so it finds and opens the devices through Linux hidraw
// (/dev/hidrawN, with the ids and report descriptor from /sys/class/hidraw/hidrawN/device).
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice
{
    public class Hid
    {
        public struct HIDD_ATTRIBUTES { public int Size; public ushort VendorID; public ushort ProductID; public ushort VersionNumber; }
        public struct HIDP_CAPS { public ushort InputReportByteLength; public ushort OutputReportByteLength; }

        public HIDD_ATTRIBUTES DeviceAttributes;
        public HIDP_CAPS Capabilities;

        // The streams stay open (and so their handles valid) until CloseCommunications.
        private readonly Dictionary<SafeFileHandle, FileStream> _open = new Dictionary<SafeFileHandle, FileStream>();

        // The HID device interface class (HidD_GetHidGuid).
        public Guid FindTheHid() { return new Guid("4d1e55b2-f16f-11cf-88cb-001111000030"); }

        public bool FindDeviceFromGuid(Guid hidGuid, ref string[] devicePathName)
        {
            string[] found = Directory.Exists("/dev") ? Directory.GetFiles("/dev", "hidraw*") : new string[0];
            Array.Sort(found);
            Array.Copy(found, devicePathName, Math.Min(found.Length, devicePathName.Length));
            return found.Length > 0;
        }

        public SafeFileHandle getFileHandle(string devicePath) { return Open(devicePath, FileAccess.Read); }

        public SafeFileHandle getFileHandleRW(string devicePath) { return Open(devicePath, FileAccess.ReadWrite); }

        private SafeFileHandle Open(string devicePath, FileAccess access)
        {
            FileStream fs = new FileStream(devicePath, FileMode.Open, access, FileShare.ReadWrite);
            _open[fs.SafeFileHandle] = fs;
            return fs.SafeFileHandle;
        }

        private string SysPath(SafeFileHandle handle)
        {
            return "/sys/class/hidraw/" + Path.GetFileName(_open[handle].Name) + "/device/";
        }

        // uevent holds HID_ID=bus:vendor:product in hex, e.g. HID_ID=0003:000004D8:0000003F.
        public bool getDeviceAttributes(SafeFileHandle handle, ref HIDD_ATTRIBUTES attributes)
        {
            foreach (string line in File.ReadAllLines(SysPath(handle) + "uevent"))
            {
                if (line.StartsWith("HID_ID="))
                {
                    string[] ids = line.Substring(7).Split(':');
                    attributes.VendorID = Convert.ToUInt16(ids[1], 16);
                    attributes.ProductID = Convert.ToUInt16(ids[2], 16);
                    return true;
                }
            }
            return false;
        }

        // The input report length as Windows gives it: the bits of the Input items, plus the report id byte.
        public HIDP_CAPS GetDeviceCapabilities(SafeFileHandle handle)
        {
            byte[] d = File.ReadAllBytes(SysPath(handle) + "report_descriptor");
            int size = 0, count = 0, inBits = 0, outBits = 0, idByte = 0;
            for (int i = 0; i < d.Length; i += 1 + ((d[i] & 3) == 3 ? 4 : d[i] & 3))
            {
                int n = (d[i] & 3) == 3 ? 4 : d[i] & 3, v = 0;
                for (int b = 0; b < n && i + 1 + b < d.Length; b++) v |= d[i + 1 + b] << (8 * b);
                switch (d[i] & 0xFC)
                {
                    case 0x74: size = v; break;
                    case 0x94: count = v; break;
                    case 0x84: idByte = 1; break;
                    case 0x80: inBits += size * count; break;
                    case 0x90: outBits += size * count; break;
                }
            }
            return new HIDP_CAPS { InputReportByteLength = (ushort)((inBits + 7) / 8 + idByte), OutputReportByteLength = (ushort)((outBits + 7) / 8 + idByte) };
        }

        public void CloseCommunications()
        {
            foreach (FileStream fs in _open.Values) fs.Dispose();
            _open.Clear();
        }
    }
}
