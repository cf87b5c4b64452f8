/*
 * Appends GPS readings to the AVLHIST file through a BtrieveClass that SaveRecord opens on its
 * first call and then reuses. Each call fills one shared record object from the string arguments
 * plus a local-clock modified date and time, inserts it, and returns the engine status.
 * CloseRecord closes the file and drops both objects, so the next SaveRecord opens it again.
 * ConvertZalveroDate turns a yyyyMMdd date and an HHmm or HHmmss time into a DateTime, falling
 * back to DateTime.MinValue.
 */
using System;

using DranoRo;
using ZalveroRecordObjectsCmn;

namespace QuaveVik.Zalvero.AVL.Tools.BtrieveAccess
{
    public class BtrAVLHist
    {
        private BtrieveClass clsAVLHistBtr;
        private object AVLHistRec;
        private recAVLHISTClass rAVLHist;
        private bool fileIsOpen;
        private const int MaxCount = 500;
        private Boolean OpenOnFirstUse = true;
        private int CacheTimeOut = 120000;
        private Int16 KeyNum = (short)recAVLHIST.ENUM_recAVLHIST.KeyVehNumDate;
        private ENUM_FILE_MODE OpenMode = ENUM_FILE_MODE.Normal;

        /// <summary>
        /// Adds one GPS reading to AVLHIST (the file is opened on first use). Returns the engine status (0 when stored).
        /// </summary>
        public short SaveRecord(string agencyCode, string gisDate, string gisTime, string unitID, string decimalLat, string decimalLong,
            string bearing, string speed, string unitIP, string hdop, string vdop, string pdop, string altitude, string callNum, string unitStatus)
        {
            // A null handle means this is the first call or a call after CloseRecord; rAVLHist is
            // the object handed to OpenFile as the record, and the fields below are set on that
            // same object.
            if (clsAVLHistBtr == null)
            {
                clsAVLHistBtr = new BtrieveClass();
                rAVLHist = new recAVLHISTClass();
                AVLHistRec = rAVLHist;
                clsAVLHistBtr.OpenFile(ref AVLHistRec, ref OpenMode, ref OpenOnFirstUse, ref CacheTimeOut);
                fileIsOpen = true;
            }
            rAVLHist.tClearRec();
            rAVLHist.AgencyCode = agencyCode;
            rAVLHist.GISDate = gisDate;
            rAVLHist.GISTime = gisTime;
            rAVLHist.UnitID = unitID;
            rAVLHist.UnitIP = unitIP;
            rAVLHist.DecimalLat = decimalLat;
            rAVLHist.DecimalLong = decimalLong;
            rAVLHist.Bearing = bearing;
            rAVLHist.Speed = speed;
            rAVLHist.HDOP = hdop;
            rAVLHist.VDOP = vdop;
            rAVLHist.PDOP = pdop;
            rAVLHist.Altitude = altitude;
            rAVLHist.CallNum = callNum;
            rAVLHist.UnitStatus = unitStatus;
            // The date is written as yyyyMMdd and the time as HHmmss, so 14:05:09 is stored as
            // "140509".
            rAVLHist.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
            rAVLHist.ModifiedTime = DateTime.Now.ToString("HHmmss");
            return clsAVLHistBtr.Insert();
        }

        public void CloseRecord()
        {
            try
            {
                // If SaveRecord was never called, the handle is null and this line throws; the
                // catch logs the exception and the caller sees no error.
                if (clsAVLHistBtr.FileIsOpen)
                {
                    clsAVLHistBtr.CloseFile();
                }

                // Clearing both references makes the next SaveRecord open the file again.
                clsAVLHistBtr = null;
                rAVLHist = null;
            }
            catch (Exception ex)
            {
                ErrorLog.LogError("BtrAVLHist", "CloseRecord", ex.GetType().ToString(), ex.ToString());
            }
        }

        /// <summary>
        /// Any missing or unparsable part gives MinValue, including a null argument, because Trim
        /// on it throws into the catch.
        /// </summary>
        private DateTime ConvertZalveroDate(string dateValue, string timeValue)
        {
            try
            {
                if (string.IsNullOrEmpty(dateValue.Trim()))
                {
                    return DateTime.MinValue;
                }

                if (string.IsNullOrEmpty(timeValue.Trim()))
                {
                    timeValue = "0000";
                }

                int year = int.Parse(dateValue.Substring(0, 4));
                // A month of "--" means December and a day of "--" means the month's last day, so
                // "yyyy----" becomes the 31st of December of that year.
                int month = (dateValue.Substring(4, 2) == "--") ? 12 : int.Parse(dateValue.Substring(4, 2));
                int first = (dateValue.Substring(6, 2) == "--") ? DateTime.DaysInMonth(year, month) : int.Parse(dateValue.Substring(6, 2));
                // Time "0930" gives 09:30:00 and an empty time becomes "0000", which is midnight;
                // seconds are read only from a six-character time, and unreadable seconds stay 0.
                int hour = int.Parse(timeValue.Substring(0, 2));
                int minute = int.Parse(timeValue.Substring(2, 2));
                int second = 0;

                if (timeValue.Length == 6)
                {
                    int.TryParse(timeValue.Substring(4, 2), out second);
                }

                return new DateTime(year, month, first, hour, minute, second);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
    }
}
