using System;
using System.IO;

namespace QuaveVik.Zalvero.AVL.Tools.Utility
{
    /// <summary>
    /// Both methods follow one rule. They use the first line of a file in mpsExePath, fall back to
    /// the machine name, and cut the result to 15 characters.
    /// </summary>
    public static class WorkStation
    {
        /// <summary>
        /// Returns MobileAVLIP.Zalvero ID if found in exePath directory
        /// </summary>
        /// <param name="mpsExePath"></param>
        /// <returns></returns>
        public static string getID(string mpsExePath)
        {
            // mpsExePath is joined to the file name by plain concatenation, so it must end with a
            // directory separator. An empty file or an empty first line falls back to the machine
            // name.
            string strReturn = string.Empty;
            // Is the Laptop Name from LapTop IP
            if (File.Exists(mpsExePath + "MobileAVLIP.ZALVERO"))
            {
                using (StreamReader reader = new StreamReader(mpsExePath + "MobileAVLIP.ZALVERO"))
                {
                    strReturn = reader.ReadLine();
                }
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn = Environment.MachineName;
            }
            // Example: DISPATCH-LAPTOP-07 (18 characters) becomes DISPATCH-LAPTOP.
            if (strReturn.Length > 15)
            {
                strReturn = strReturn.Substring(0, 15);
            }
            return strReturn;
        }

        /// <summary>
        /// Returns MobileIP.ZALVERO ID if found in exePath directory
        /// </summary>
        /// <param name="mpsExePath"></param>
        /// <returns></returns>
        public static string getMobileWorkstationID(string mpsExePath)
        {
            // Same rule as getID, but the file read is MobileIP.ZALVERO.
            string strReturn = string.Empty;
            // Is the Laptop Name from LapTop IP
            if (File.Exists(mpsExePath + "MobileIP.ZALVERO"))
            {
                using (StreamReader reader = new StreamReader(mpsExePath.Trim() + "MobileIP.ZALVERO"))
                {
                    strReturn = reader.ReadLine();
                }                
            }
            if (string.IsNullOrEmpty(strReturn))
            {
                strReturn = Environment.MachineName;
            }
            if (strReturn .Length > 15)
            {
                strReturn = strReturn.Substring(0, 15);
            }
            return strReturn;
        }


    }
}
