/*
 * Reads one fixed-width department record from a file named FDEPART.ZUR and exposes each field as
 * a read-only string. The constructor builds the path and copies the file's bytes into a 1000-byte
 * buffer, starting at index 1. Each property then decodes its own fixed slice of that buffer as
 * ASCII on every call. The slices are contiguous and counted from buffer index 1, so a property's
 * offset minus one is its byte position in the file. If the file is absent or the read throws, the
 * buffer stays zeroed and every property returns NUL characters, as many as its field width.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    public class ZalveroFDepartFile
    {
        /// <summary>
        /// Shared by every getter; ASCIIEncoding turns any byte above 127 into '?', so each
        /// character in a returned string stands for exactly one record byte.
        /// </summary>
        private ASCIIEncoding encoder = new ASCIIEncoding();
        /// <summary>
        /// Index 0 is never written and stays zero, because the constructor reads file byte 0 into
        /// index 1; that is why every offset below starts at 1.
        /// </summary>
        private byte[] recordBuffer;

        /// <summary>
        /// Example: file bytes 0 to 59 land in buffer 1 to 60, which is the slice read here. The
        /// text comes back untrimmed, so any padding stored in the file stays in the string.
        /// </summary>
        public string DeptName
        {
            get { return encoder.GetString(recordBuffer, 1, 60); }
        }

        public string Address1
        {
            get { return encoder.GetString(recordBuffer, 61, 25); }
        }

        public string Address2
        {
            get { return encoder.GetString(recordBuffer, 86, 25); }
        }

        public string City
        {
            get { return encoder.GetString(recordBuffer, 111, 25); }
        }

        public string State
        {
            get { return encoder.GetString(recordBuffer, 136, 2); }
        }

        /// <summary>
        /// Zip follows State directly: State covers 136 and 137, and Zip covers 138 to 147. Each
        /// offset is the previous offset plus its length, so moving or resizing one field means
        /// shifting every later one.
        /// </summary>
        public string Zip
        {
            get { return encoder.GetString(recordBuffer, 138, 10); }
        }

        public string County
        {
            get { return encoder.GetString(recordBuffer, 148, 25); }
        }

        public string Phone
        {
            get { return encoder.GetString(recordBuffer, 173, 14); }
        }

        public string FDID
        {
            get { return encoder.GetString(recordBuffer, 187, 5); }
        }

        /// <summary>
        /// Numeric-looking fields like this come back as raw text, and callers that need a number
        /// have to parse it themselves.
        /// </summary>
        public string Population
        {
            get { return encoder.GetString(recordBuffer, 192, 7); }
        }

        public string Source
        {
            get { return encoder.GetString(recordBuffer, 199, 1); }
        }

        public string NumFulltime
        {
            get { return encoder.GetString(recordBuffer, 200, 4); }
        }

        public string NumPaidVolunteer
        {
            get { return encoder.GetString(recordBuffer, 204, 4); }
        }

        public string NumUnpaidVolunteer
        {
            get { return encoder.GetString(recordBuffer, 208, 4); }
        }

        public string FIPSStateCode
        {
            get { return encoder.GetString(recordBuffer, 212, 2); }
        }

        public string FIPSCountyCode
        {
            get { return encoder.GetString(recordBuffer, 214, 3); }
        }

        public string TotalFiresSubmited
        {
            get { return encoder.GetString(recordBuffer, 217, 8); }
        }

        public string TotalNonfiresSubmitted
        {
            get { return encoder.GetString(recordBuffer, 225, 8); }
        }

        public string LastNIFRSerror
        {
            get { return encoder.GetString(recordBuffer, 233, 8); }
        }

        public string LastNIFRSgen
        {
            get { return encoder.GetString(recordBuffer, 241, 8); }
        }

        public string NIFRSbegin
        {
            get { return encoder.GetString(recordBuffer, 249, 8); }
        }

        public string CasePrefix
        {
            get { return encoder.GetString(recordBuffer, 257, 3); }
        }

        public string NextIncident
        {
            get { return encoder.GetString(recordBuffer, 260, 8); }
        }

        public string NextEMS
        {
            get { return encoder.GetString(recordBuffer, 268, 8); }
        }

        public string NextImage
        {
            get { return encoder.GetString(recordBuffer, 276, 10); }
        }

        public string Area
        {
            get { return encoder.GetString(recordBuffer, 286, 3); }
        }

        public string Exchange
        {
            get { return encoder.GetString(recordBuffer, 289, 3); }
        }

        public string Jur
        {
            get { return encoder.GetString(recordBuffer, 292, 3); }
        }

        /// <summary>
        /// The flag fields from here on are one byte each and return that single character as
        /// stored, with no conversion to bool.
        /// </summary>
        public string SecurityYN
        {
            get { return encoder.GetString(recordBuffer, 295, 1); }
        }

        public string GeoYN
        {
            get { return encoder.GetString(recordBuffer, 296, 1); }
        }

        public string UseMailYN
        {
            get { return encoder.GetString(recordBuffer, 297, 1); }
        }

        public string AllowResetYN
        {
            get { return encoder.GetString(recordBuffer, 298, 1); }
        }

        public string AllowCaseNumGenYNM
        {
            get { return encoder.GetString(recordBuffer, 299, 1); }
        }

        public string LocalAreaNetworkYN
        {
            get { return encoder.GetString(recordBuffer, 300, 1); }
        }

        /// <summary>
        /// This is the widest slice after DeptName: 61 bytes at positions 301 to 361, so the next
        /// field starts at 362.
        /// </summary>
        public string ZALVERORegString
        {
            get { return encoder.GetString(recordBuffer, 301, 61); }
        }

        public string ImagingOption
        {
            get { return encoder.GetString(recordBuffer, 362, 1); }
        }

        public string UseDivisionsYN
        {
            get { return encoder.GetString(recordBuffer, 363, 1); }
        }

        public string FireAssYN
        {
            get { return encoder.GetString(recordBuffer, 364, 1); }
        }

        public string FireAttendYN
        {
            get { return encoder.GetString(recordBuffer, 365, 1); }
        }

        public string AllowAllThatApplyYN
        {
            get { return encoder.GetString(recordBuffer, 366, 1); }
        }

        public string FireLiteYN
        {
            get { return encoder.GetString(recordBuffer, 367, 1); }
        }

        public string FireEquipYN
        {
            get { return encoder.GetString(recordBuffer, 368, 1); }
        }

        public string RespJur
        {
            get { return encoder.GetString(recordBuffer, 369, 3); }
        }

        public string CentralFireDBYN
        {
            get { return encoder.GetString(recordBuffer, 372, 1); }
        }

        public string NIFRS5
        {
            get { return encoder.GetString(recordBuffer, 373, 1); }
        }

        public string Fax
        {
            get { return encoder.GetString(recordBuffer, 374, 14); }
        }

        public string UseNarr
        {
            get { return encoder.GetString(recordBuffer, 388, 1); }
        }

        public string UseNFIRS6
        {
            get { return encoder.GetString(recordBuffer, 389, 1); }
        }

        public string UseNFIRS7
        {
            get { return encoder.GetString(recordBuffer, 390, 1); }
        }

        public string UseNFIRS9
        {
            get { return encoder.GetString(recordBuffer, 391, 1); }
        }

        public string UseNFIRS10
        {
            get { return encoder.GetString(recordBuffer, 392, 1); }
        }

        public string UseNFIRS11
        {
            get { return encoder.GetString(recordBuffer, 393, 1); }
        }

        public string UseNFIRSPT
        {
            get { return encoder.GetString(recordBuffer, 394, 1); }
        }

        public string NoGreyScaleYN
        {
            get { return encoder.GetString(recordBuffer, 395, 1); }
        }

        public string GeoForceIntersectionYN
        {
            get { return encoder.GetString(recordBuffer, 396, 1); }
        }

        public string MapYN
        {
            get { return encoder.GetString(recordBuffer, 397, 1); }
        }

        public string DispatchMapFMSYN
        {
            get { return encoder.GetString(recordBuffer, 398, 1); }
        }

        public string UseSecondMailLogonYN
        {
            get { return encoder.GetString(recordBuffer, 399, 1); }
        }

        public string MobileActivated
        {
            get { return encoder.GetString(recordBuffer, 400, 1); }
        }

        public string UseSubDivisionsYN
        {
            get { return encoder.GetString(recordBuffer, 401, 1); }
        }

        public string TimeOffOnTheFlyYN
        {
            get { return encoder.GetString(recordBuffer, 402, 1); }
        }

        /// <summary>
        /// Covers positions 403 to 410 and is decoded like any other field, so whatever the file
        /// holds there still shows through.
        /// </summary>
        public string NOTUSED
        {
            get { return encoder.GetString(recordBuffer, 403, 8); }
        }

        public string FMSIntYN
        {
            get { return encoder.GetString(recordBuffer, 411, 1); }
        }

        public string UseTxtToSpkYN
        {
            get { return encoder.GetString(recordBuffer, 412, 1); }
        }

        public string ExportAttendance
        {
            get { return encoder.GetString(recordBuffer, 413, 1); }
        }

        public string UseCaseManagementYN
        {
            get { return encoder.GetString(recordBuffer, 414, 1); }
        }

        /// <summary>
        /// Three characters at 415 to 417, next to FileSizeUnitType at 418; nothing in this class
        /// combines the two.
        /// </summary>
        public string MaximumFileSize
        {
            get { return encoder.GetString(recordBuffer, 415, 3); }
        }

        public string FileSizeUnitType
        {
            get { return encoder.GetString(recordBuffer, 418, 1); }
        }

        /// <summary>
        /// The last field: 419 plus 41 ends at 459, so the layout uses buffer 1 to 459, which is
        /// file bytes 0 to 458. A longer file fills buffer 460 to 999, but no property reads that
        /// part.
        /// </summary>
        public string Filler
        {
            get { return encoder.GetString(recordBuffer, 419, 41); }
        }

        public ZalveroFDepartFile(string filePath)
        {
            // The buffer is allocated before any file check, so the getters always have 1000 bytes
            // to slice, and the highest index any of them touches, 459, stays in range.
            recordBuffer = new byte[1000];

            // A null or empty path skips the separator step, and the concatenation below then
            // yields the bare name FDEPART.ZUR, which resolves against the current directory.
            if (!string.IsNullOrEmpty(filePath))
            {
                // Example: a path of data becomes data\ and then data\FDEPART.ZUR. A path that
                // already ends in a backslash is left as it is, so no double separator appears.
                if (!filePath.EndsWith("\\"))
                {
                    filePath = filePath + "\\";
                }
            }

            filePath = filePath + "FDEPART.ZUR";

            // A missing file is not treated as an error: nothing is logged and the buffer stays
            // zero.
            if (File.Exists(filePath))
            {
                try
                {
                    // FileShare.ReadWrite lets other handles read or write the file while this one
                    // is open.
                    FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // The read starts at index 1 and asks for at most 999 bytes. A longer file is
                    // cut off there, and a shorter one leaves the tail of the buffer at zero.
                    fileStream.Read(recordBuffer, 1, recordBuffer.Length - 1);
                    fileStream.Close();
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the constructor still returns
                    // an object whose buffer holds whatever was read before the failure.
                    LogFileHelper.writeToErrorLog(ex.ToString(), ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, "ZalveroFDepartFile.ZalveroFDepartFile - " + ex.ToString());
                }
            }
        }
    }
}
