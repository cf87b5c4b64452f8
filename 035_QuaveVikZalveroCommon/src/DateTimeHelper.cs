/*
 * Validates, parses and formats dates and times. It centres on the compact YYYYMMDD and HHMM[SS]
 * text read by ConvertZalveroDate and written by the ConvertToZalvero* methods. The Is* methods
 * are regex checks on trimmed input, and a few also compare against the current date or year. Most
 * conversions report a failed parse through a fallback value instead of an exception:
 * default(DateTime), DateTime.MinValue, dtSqlMin or an empty string, depending on the method. The
 * Sql variants run the ordinary conversion, then clamp the result into dtSqlMin..dtSqlMax.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.Common
{
  public class DateTimeHelper
  {
    #region Fields

    /// <summary>
    /// These are the lower and upper bounds that the Sql-named methods clamp their results to.
    /// </summary>
    private static DateTime dtSqlMin = DateTime.Parse("1/1/1753 12:00:00 AM", CultureInfo.InvariantCulture);
    private static DateTime dtSqlMax = DateTime.Parse("12/31/9999 11:59:59 PM", CultureInfo.InvariantCulture);

    #endregion Fields

    #region Methods

    public static bool IsDate(string value)
    {
      // It checks shape only: one- or two-digit month and day, and a two- or four-digit year. So
      // "99/99/99" passes.
      var yyyyRegEx = new Regex("^((\\d{2})|(\\d))\\/((\\d{2})|(\\d))\\/((\\d{4})|(\\d{2}))$");
      return (yyyyRegEx.IsMatch(value.Trim()));
    }

    public static bool IsDOB(string value)
    {
      // There is no start anchor, so any text ending in 00/00/0000 counts as an unknown birth
      // date. Text that passes IsDate is parsed with the current culture, and values such as
      // "13/45/2000" throw there.
      var indefiniteDateRegEx = new Regex("[0][0]/[0][0]/[0][0][0][0]$");

      if (indefiniteDateRegEx.IsMatch(value.Trim()))
      {
        return true;
      }
      if (IsDate(value))
      {
        if (Convert.ToDateTime(value) > DateTime.Now)
        {
          return false;
        }
        return true;
      }
      return false;
    }

    public static bool IsUnknownPartialDate(string value)
    {
      var indefiniteDateRegEx = new Regex("[0][0]/[0][0]/[0][0][0][0]$");

      if (indefiniteDateRegEx.IsMatch(value.Trim()))
      {
        return true;
      }
      return (IsDate(value));
    }

    public static bool IsMilitaryTime(string value)
    {
      // It accepts HHMM or HHMMSS with hours 00–23. "2359" and "235959" match, and "2400" does
      // not.
      var militaryTimeRegEx = new Regex("^([0-1][0-9]|2[0-3])[0-5][0-9](([0-5][0-9])?)$");
      return (militaryTimeRegEx.IsMatch(value.Trim()));
    }

    public static bool IsTime(string value)
    {
      //good 12 hour times (hours are 1-12):
      //12:12:12 AM
      //12:12:12 pm
      //12:12:12 Am
      //12:12:12 pM
      //12:13:12 Am
      //12:12:12am
      //12:12:12PM
      //12.12.12 am
      //08:30 AM
      //03:40pm
      //&
      //good 24 hour times (hours are 1-23 with no single digit values preceded by a 0):
      //11:12:12
      //11.12.12
      //11.12
      var timeRegEx =
          new Regex(
              @"^((([0]?[1-9]|1[0-2])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?( )?(AM|am|aM|Am|PM|pm|pM|Pm))|(([0]?[0-9]|1[0-9]|2[0-3])(:|\.)[0-5][0-9]((:|\.)[0-5][0-9])?))$");
      return (timeRegEx.IsMatch(value.Trim()));
    }

    public static bool IsYear(string value)
    {
      var yearRegEx = new Regex(@"^\d{4}$");
      return (yearRegEx.IsMatch(value.Trim()));
    }

    public static bool IsSeconds(string value)
    {
      // It accepts exactly two digits from 00 to 59.
      var yearRegEx = new Regex(@"^[0-5][0-9]$");
      return (yearRegEx.IsMatch(value.Trim()));
    }

    public static string GetFourDigitYear(string value)
    {
      // "01/01/yy" is parsed with the current culture, so the century comes from that culture's
      // calendar. Any length other than 2 is returned unchanged.
      if (value.Length == 2)
      {
        return (Convert.ToDateTime("01/01/" + value).ToString("yyyy"));
      }
      return (value);
    }

    public static DateTime ConvertZalveroDate(string dateValue)
    {
      return ConvertZalveroDate(dateValue, string.Empty);
    }

    public static DateTime ConvertZalveroDate(string dateValue, string timeValue)
    {
      // ZALVERO dates/times are stored in the following formats (YYYYMMDD and HHMM[SS]), except when they are missing day(s),
      // then they are stored differently.
      //  1. When the day is missing, then YYYYMM--
      //  2. When the month and day are missing, then YYYY----

      try
      {
        // A null dateValue or timeValue throws on Trim. The catch below turns that into
        // default(DateTime), as it does for short strings and out-of-range parts.
        if (string.IsNullOrEmpty(dateValue.Trim()))
        {
          return default(DateTime);
        }

        if (string.IsNullOrEmpty(timeValue.Trim()))
        {
          timeValue = "0000";
        }

        var year = int.Parse(dateValue.Substring(0, 4));

        int month;
        // A missing month becomes December and a missing day becomes the last day of the month. So
        // YYYY---- resolves to 31 December, and 202002-- resolves to the 29th, because 2020 is a
        // leap year.
        if (dateValue.Substring(4, 2) == "--")
        {
          month = 12;
        }
        else
        {
          month = int.Parse(dateValue.Substring(4, 2));
        }

        int day;
        if (dateValue.Substring(6, 2) == "--")
        {
          day = DateTime.DaysInMonth(year, month);
        }
        else
        {
          day = int.Parse(dateValue.Substring(6, 2));
        }

        var hour = int.Parse(timeValue.Substring(0, 2));
        var minutes = int.Parse(timeValue.Substring(2, 2));
        var seconds = 0;
        if (timeValue.Length == 6)
        {
          // Seconds are read only from a six-character time. If they don't parse, TryParse leaves
          // 0.
          int.TryParse(timeValue.Substring(4, 2), out seconds);
        }

        return new DateTime(year, month, day, hour, minutes, seconds);
      }
      catch
      {
        return default(DateTime);
      }
    }

    public static DateTime ConvertZalveroSqlDate(string dateValue)
    {
      return ConvertZalveroSqlDateTime(dateValue, string.Empty);
    }

    public static DateTime ConvertZalveroSqlDateTime(string dateValue, string timeValue)
    {
      var returnDate = ConvertZalveroDate(dateValue, timeValue);

      // A failed parse comes back as default(DateTime), which is below dtSqlMin, so failures come
      // out as dtSqlMin.
      if (returnDate < dtSqlMin)
      {
        returnDate = dtSqlMin;
      }
      if (returnDate > dtSqlMax)
      {
        returnDate = dtSqlMax;
      }

      return returnDate;
    }

    public static string ConvertToZalveroDate(DateTime date)
    {
      string result = string.Empty;

      try
      {
        result = string.Format("{0:yyyyMMdd}", date);
      }
      catch
      {
        result = string.Empty;
      }

      return result;
    }

    public static string ConvertToZalveroDate(string inputDate, string uctformat)
    {
      DateTime result;
      string returnDate = string.Empty;

      if (DateTime.TryParseExact(inputDate, uctformat, null, DateTimeStyles.None, out result))
      {
        returnDate = ConvertToZalveroDate(result);
      }

      return returnDate;
    }

    public static string ConvertToZalveroDate(string inputDate, string[] uctFormats)
    {
      DateTime result;
      string returnDate = string.Empty;

      if (DateTime.TryParseExact(inputDate, uctFormats, null, DateTimeStyles.None, out result))
      {
        returnDate = ConvertToZalveroDate(result);
      }

      return returnDate;
    }

    public static string ConvertToZalveroDateTime(DateTime inputDateTime)
    {
      // The result is 14 characters: yyyyMMdd, then HHmm, then ss.
      return (ConvertToZalveroDate(inputDateTime) + ConvertToZalveroTime(inputDateTime) + ConvertToZalveroSeconds(inputDateTime));
    }

    public static DateTime ConvertToSystemDateTime(string inputDate, string uctformat)
    {
      DateTime result = DateTime.MinValue;

      if (string.IsNullOrEmpty(inputDate))
      {
        return (result);
      }

      // A failed parse sets result to DateTime.MinValue, so empty and unparsable input give the
      // same value.
      DateTime.TryParseExact(inputDate, uctformat, null, DateTimeStyles.None, out result);

      return result;
    }

    public static DateTime ConvertToSqlDateTime(string inputDate, string uctformat)
    {
      DateTime result = dtSqlMin;

      if (string.IsNullOrEmpty(inputDate))
      {
        return (result);
      }

      // A failed parse leaves DateTime.MinValue, which the clamp below raises to dtSqlMin.
      DateTime.TryParseExact(inputDate, uctformat, null, DateTimeStyles.None, out result);

      if (result < dtSqlMin)
      {
        result = dtSqlMin;
      }
      if (result > dtSqlMax)
      {
        result = dtSqlMax;
      }
      return result;
    }

    public static string ConvertToZalveroTime(DateTime date)
    {
      string result = string.Empty;

      try
      {
        result = string.Format("{0:HHmm}", date);
      }
      catch
      {
        result = string.Empty;
      }

      return result;
    }

    public static string ConvertToZalveroTime(string inputDate, string uctformat)
    {
      DateTime result;
      string returnTime = string.Empty;

      if (DateTime.TryParseExact(inputDate, uctformat, null, DateTimeStyles.None, out result))
      {
        returnTime = ConvertToZalveroTime(result);
      }

      return returnTime;
    }

    public static string ConvertToZalveroSeconds(DateTime date)
    {
      string result = string.Empty;

      try
      {
        result = string.Format("{0:ss}", date);
      }
      catch
      {
        result = string.Empty;
      }

      return result;
    }

    public static string ConvertToANSIDate(string inputDate, string uctformat)
    {
      DateTime result;
      string returnDate = string.Empty;

      if (DateTime.TryParseExact(inputDate, uctformat, null, DateTimeStyles.None, out result))
      {
        try
        {
          // In a custom format, '/' is replaced by the current culture's date separator.
          returnDate = result.ToString("MM/dd/yyyy");
        }
        catch
        {
          returnDate = string.Empty;
        }
      }

      return returnDate;
    }

    public static bool IsVehicleYear(string input)
    {
      if (IsYear(input))
      {
        // Only years from the current year or earlier pass, so the coming calendar year is
        // rejected.
        if (int.Parse(input) > DateTime.Today.Year)
        {
          return false;
        }
        return true;
      }
      return false;
    }

    public static DateTime GetFutureDateTime(DateTime baseDateTime, int dayIncrement, int hourIncrement,
                                             int minuteIncrement, int secondsIncrement)
    {
      // TimeSpan normalizes overflowing parts, so 90 minutes add 1 hour 30 minutes. Negative
      // increments move backward.
      return (baseDateTime.Add(new TimeSpan(dayIncrement, hourIncrement, minuteIncrement, secondsIncrement)));
    }

    public static string GetCurrentDate()
    {
      return DateTime.Now.ToString("MM/dd/yyyy");
    }

    public static string GetCurrentDateZalveroFormat()
    {
      return DateTime.Now.ToString("yyyyMMdd");
    }

    #endregion Methods
  }
}
