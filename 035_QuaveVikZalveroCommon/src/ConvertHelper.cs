/*
 * Static conversion helpers in three groups. The first converts values to specific types through
 * Convert.ChangeType. Its wrappers with nullable results turn conversion failures into null, while
 * the others let the exception propagate. The second converts between twips and screen pixels,
 * using the display DPI read through user32 and gdi32. The third converts between decimal degrees
 * and degree/minute/second parts, with signs or N/S/E/W letters.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Common
{
  public static class ConvertHelper
  {
    public enum MeasureDirection
    {
      Horizontal = 0,
      Vertical = 1
    }

    [DllImport("user32.dll")]
    static extern IntPtr GetDC(IntPtr hWnd);

    [DllImport("user32.dll")]
    static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

    [DllImport("gdi32.dll")]
    static extern int GetDeviceCaps(IntPtr hdc, int devCap);

    public static T ConvertData<T>(object o)
    {
      // The target is unwrapped from Nullable<T> because Convert.ChangeType rejects a nullable
      // target. A null input with a value-type target throws, while a string target returns null.
      Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
      return (T)Convert.ChangeType(o, t);
    }

    public static string Convert2String(object value)
    {
      return ConvertData<String>(value);
    }

    public static DateTime? Convert2DateTime(object value)
    {
      DateTime result;
      // Formats are tried from the most specific to the least, using the current culture. A bare
      // four-digit year gives midnight on 1 January of that year. The value must be a string or
      // null, because any other type fails the cast before the fallback is reached.
      if (DateTime.TryParseExact((string)value, "yyyy-MM-dd HH:mm:ss.fff", null, System.Globalization.DateTimeStyles.None, out result))
      {
        return result;
      }
      if (DateTime.TryParseExact((string)value, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out result))
      {
        return result;
      }
      if (DateTime.TryParseExact((string)value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out result))
      {
        return result;
      }
      if (DateTime.TryParseExact((string)value, "yyyy", null, System.Globalization.DateTimeStyles.None, out result))
      {
        return result;
      }
      try
      {
        result = ConvertData<DateTime>(value);
        return result;
      }
      catch
      {
        return null;
      }
    }

    public static bool? Convert2Bool(object value)
    {
      bool b;
      int i = -1;
      if (Boolean.TryParse(value as string, out b))
      {
        return b;
      }
      // Only "0" and "1" map to false and true. The string "2" falls through to ChangeType, which
      // rejects it, so the method returns null. A boxed integer 2 is not a string, so it reaches
      // ChangeType and becomes true.
      if (Int32.TryParse(value as string, out i))
      {
        if ((i == 0) || (i == 1))
        {
          b = ((i == 0) ? false : true);
          return b;
        }
      }
      try
      {
        b = ConvertData<bool>(value);
        return b;
      }
      catch
      {
        return null;
      }
    }

    public static byte Convert2Byte(object value)
    {
      return ConvertData<byte>(value);
    }

    public static int Convert2Int32(object value)
    {
      return ConvertData<int>(value);
    }

    public static long Convert2Int64(object value)
    {
      return ConvertData<Int64>(value);
    }

    public static short Convert2Int16(object value)
    {
      return ConvertData<short>(value);
    }

    public static int? Convert2Int32Nullable(object value)
    {
      try
      {
        return ConvertData<int>(value);
      }
      catch
      {
        return null;
      }
    }

    public static double Convert2Double(object value)
    {
      return ConvertData<Double>(value);
    }

    public static float Convert2Single(object value)
    {
      return ConvertData<Single>(value);
    }

    public static decimal Convert2Decimal(object value)
    {
      return ConvertData<Decimal>(value);
    }

    public static Guid? Convert2Guid(object value)
    {
      Guid result;
      try
      {
        result = new Guid(ConvertData<string>(value));
        // An all-zero Guid is also reported as null, so the caller can't tell it from missing
        // input. A null value reaches the Guid constructor and ends in the ArgumentNullException
        // branch.
        if (result != Guid.Empty)
        {
          return result;
        }
        return null;
      }
      catch (ArgumentNullException)
      {
        return null;
      }
      catch (FormatException)
      {
        return null;
      }
      catch (OverflowException)
      {
        return null;
      }
    }

    public static int ConvertTwipsToPixels(int twips, MeasureDirection direction)
    {
      // A twip is 1/1440 inch. At 96 DPI, 1440 twips give 96 pixels and 100 twips give 6, because
      // the cast drops the fraction of 6.67.
      return (int)((twips * GetPixelsPerInch(direction)) / 1440.0);
    }

    public static int ConvertPixelsToTwips(int pixels, MeasureDirection direction)
    {
      // At 96 DPI, 10 pixels give 150 twips.
      return (int)((pixels * 1440.0) / GetPixelsPerInch(direction));
    }

    public static int GetPixelsPerInch(MeasureDirection direction)
    {
      int result;
      // A null window handle gets the device context of the whole screen. It is released below
      // once the value has been read.
      IntPtr dc = GetDC(IntPtr.Zero);

      if (direction == MeasureDirection.Horizontal)
      {
        result = GetDeviceCaps(dc, 88); // pixels per inch (horizontal)
      }
      else
      {
        result = GetDeviceCaps(dc, 90); // pixels per inch (vertical)
      }

      ReleaseDC(IntPtr.Zero, dc);

      return result;
    }

    public static bool ConvertDecimalToSexagesimal(string decimalValue,
                                                   out string degreesValue,
                                                   out string minutesValue,
                                                   out string secondsValue)
    {
      degreesValue = string.Empty;
      minutesValue = string.Empty;
      secondsValue = string.Empty;

      double value;
      int totalSeconds;
      int degrees;
      int minutes;
      int seconds;

      if (double.TryParse(decimalValue, out value))
      {
        try
        {
          // Rounding to whole seconds happens first, so 12.3456 gives 44444 seconds, which splits
          // into 12 degrees, 20 minutes and 44 seconds. Integer division truncates toward zero, so
          // degrees keep the sign, while minutes and seconds are made non-negative.
          totalSeconds = (int)Math.Round(value * 3600);
          degrees = totalSeconds / 3600;
          totalSeconds = Math.Abs(totalSeconds % 3600);
          minutes = totalSeconds / 60;
          totalSeconds %= 60;
          seconds = totalSeconds;

          // For -0.5, degrees come out as 0 and the sign would be lost. This line restores it,
          // giving "-0", 30 and 0.
          degreesValue = (((degrees == 0) && (Math.Round(value * 3600) < 0)) ? "-" : "") + degrees.ToString();
          minutesValue = minutes.ToString();
          secondsValue = seconds.ToString();

          return true;
        }
        catch
        {
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    public static decimal ConvertLatitudeDMSToDecimal(double degrees, double minutes = 0, double seconds = 0,
                                                      string directionNorS = "")
    {
      // A null direction throws here. Left blank, the sign of degrees picks the hemisphere. A
      // given letter wins over that sign, so (-10, "N") gives +10.
      directionNorS = directionNorS.ToUpper();
      if (string.IsNullOrWhiteSpace(directionNorS))
      {
        if (degrees < 0)
        {
          degrees = Math.Abs(degrees);
          directionNorS = "S";
        }
        else
        {
          directionNorS = "N";
        }
      }
      else if ((directionNorS == "N") || (directionNorS == "S"))
      {
        degrees = Math.Abs(degrees);
      }
      else
      {
        throw new ArgumentException("Value must be 'N' or 'S'", "directionNorS");
      }

      // For example, (-33, 30, 0) with no letter becomes S 33.5 and returns -33.5. Minutes and
      // seconds are added as given.
      return Convert.ToDecimal((degrees + (minutes / 60) + (seconds / 3600)) * (directionNorS == "S" ? -1 : 1));
    }

    public static decimal ConvertLongitudeDMSToDecimal(double degrees, double minutes = 0, double seconds = 0,
                                                       string directionEorW = "")
    {
      // This works like the latitude method: a blank letter takes W or E from the sign of degrees,
      // and an explicit E or W overrides it.
      directionEorW = directionEorW.ToUpper();
      if (string.IsNullOrWhiteSpace(directionEorW))
      {
        if (degrees < 0)
        {
          degrees = Math.Abs(degrees);
          directionEorW = "W";
        }
        else
        {
          directionEorW = "E";
        }
      }
      else if ((directionEorW == "E") || (directionEorW == "W"))
      {
        degrees = Math.Abs(degrees);
      }
      else
      {
        throw new ArgumentException("Value must be 'E' or 'W'", "directionEorW");
      }

      return Convert.ToDecimal((degrees + (minutes / 60) + (seconds / 3600)) * (directionEorW == "W" ? -1 : 1));
    }
  }
}
