using System;

namespace QuaveVik.Zalvero.Mail.MailBL.HelperClasses
{
    internal class ZalveroDateFunctions
    {
        //******************************************************
        //Description: This function converts a date string and a time string to a date.
        //Parameters: Takes date in the form of yyyyMMdd and time in the form of HHmm or HHmmss
        //Returns: the date and time
        //******************************************************
        internal static DateTime ConvertZalveroDate(String date, String time)
        {

            if (time.Trim() == "")
            {
                time = "0000";
            }

            if (date.Trim() == "")
            {
                return new DateTime();
            }

            //'parse the date to get out year, month and day then
            //'create a valid date and return it
            int year = Int32.Parse(date.Substring(0, 4));
            int month = Int32.Parse(date.Substring(4, 2));
            int day = Int32.Parse(date.Substring(6, 2));
            int hour = Int32.Parse(time.Substring(0, 2));
            int min = Int32.Parse(time.Substring(2, 2));
            int sec = 0;
            if (time.Length >= 6)
            {
                sec = Int32.Parse(time.Substring(4, 2));
            }

            return new DateTime(year, month, day, hour, min, sec);
        }

        //******************************************************
        //Description: This function converts a string to a date.
        //Parameters: Takes date in the form of one leading character followed by yyyyMMdd
        //Returns: the date
        //******************************************************
        internal static DateTime ConvertZalveroDate(String date)
        {
            if (date.Trim() == "")
            {
                return new DateTime();
            }

            //'parse the date to get out year, month and day then
            //'create a valid date and return it
            int year = Int32.Parse(date.Substring(1, 4));
            int month = Int32.Parse(date.Substring(5, 2));
            int day = Int32.Parse(date.Substring(7, 2));


            return new DateTime(year, month, day);
        }

        //******************************************************
        //Description: This function converts a date to a string.
        //Returns: date in the form of yyyyMMdd
        //******************************************************
        internal static String ConvertToZalveroDate(DateTime date)
        {
            return String.Format("{0:yyyyMMdd}", date);
        }
    }
}
