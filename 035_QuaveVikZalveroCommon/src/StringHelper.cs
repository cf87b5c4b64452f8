using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.Common
{
  /// <summary>
  /// String rules shared by the business layer and the plug-ins: Y/N flags, GUID keys, VB-style
  /// Left/Right/Mid, name and address text, RTF narratives, and the field checks of the
  /// ValidationType list (whose notes give each rule). The checks trim the value and are false
  /// for null or empty.
  /// </summary>
  public static class StringHelper
  {
    #region Flags and keys

    /// <summary>
    /// True for Y, YES, T, TRUE and 1 in any case (so for bool.ToString() too); false otherwise.
    /// </summary>
    public static bool GetBooleanValue(this string value)
    {
      switch ((value ?? string.Empty).Trim().ToUpperInvariant())
      {
        case "Y":
        case "YES":
        case "T":
        case "TRUE":
        case "1":
          return true;
        default:
          return false;
      }
    }

    public static string SetBooleanValue(bool value)
    {
      return value ? "Y" : "N";
    }

    /// <summary>
    /// A flag written as "true"/"false" (or Y/N, 1/0) as the record's "Y"/"N".
    /// </summary>
    public static string BoolString2YN(string value)
    {
      return SetBooleanValue(GetBooleanValue(value));
    }

    /// <summary>
    /// A new key of 32 hex digits such as "3f2504e04f8911d39a0c0305e82c3301", the width of the
    /// SUBMIT and SUBMTMPS SubmissionId it is stored in; upper case when asked.
    /// </summary>
    public static string GetGUID(bool upperCase = false)
    {
      string guid = Guid.NewGuid().ToString("N");
      return upperCase ? guid.ToUpperInvariant() : guid;
    }

    public static bool IsGuid(string value)
    {
      Guid guid;
      return Guid.TryParse((value ?? string.Empty).Trim(), out guid);
    }

    /// <summary>
    /// A plug-in setting's text as its type: bools by GetBooleanValue, enums by name, other types
    /// by invariant conversion; text that does not convert gives the type's default.
    /// </summary>
    public static object GetValueByType(string value, Type type)
    {
      if (type == null || type == typeof(string))
      {
        return value;
      }
      if (type == typeof(bool))
      {
        return GetBooleanValue(value);
      }

      try
      {
        if (type.IsEnum)
        {
          return Enum.Parse(type, value, true);
        }
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      {
        return type.IsValueType ? Activator.CreateInstance(type) : null;
      }
    }

    #endregion

    #region Text

    /// <summary>
    /// The first length characters, or all of a shorter value.
    /// </summary>
    public static string Left(string value, int length)
    {
      value = value ?? string.Empty;
      return value.Substring(0, Math.Max(0, Math.Min(length, value.Length)));
    }

    /// <summary>
    /// The last length characters, or all of a shorter value.
    /// </summary>
    public static string Right(string value, int length)
    {
      value = value ?? string.Empty;
      length = Math.Max(0, Math.Min(length, value.Length));
      return value.Substring(value.Length - length);
    }

    /// <summary>
    /// length characters from the zero-based start, cut short at the end of the value.
    /// </summary>
    public static string Mid(string value, int start, int length)
    {
      value = value ?? string.Empty;
      if (start < 0 || start >= value.Length)
      {
        return string.Empty;
      }
      return value.Substring(start, Math.Max(0, Math.Min(length, value.Length - start)));
    }

    public static string Space(int count)
    {
      return new string(' ', Math.Max(0, count));
    }

    /// <summary>
    /// Letters and digits only, plus any of the characters to keep ("12.34(5)" with '.' kept
    /// gives "12.345").
    /// </summary>
    public static string RemoveNonAlphaNumerics(string value, params char[] keep)
    {
      return new string((value ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || (keep != null && keep.Contains(c))).ToArray());
    }

    public static bool IsValidMatch(string value, string pattern)
    {
      return value != null && Regex.IsMatch(value, pattern);
    }

    public static string[] SplitString(string value, string pattern)
    {
      return Regex.Split(value ?? string.Empty, pattern);
    }

    /// <summary>
    /// "CaseTypeDescription" gives "Case Type Description".
    /// </summary>
    public static string SplitCamelCaseString(string value)
    {
      return Regex.Replace(value ?? string.Empty, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
    }

    /// <summary>
    /// The address parts that are not blank, trimmed and joined by single spaces:
    /// "12 N MAIN ST W 3B".
    /// </summary>
    public static string GetFullAddressString(string streetNumber, string preDirection, string streetName, string suffix, string postDirection, string apartment)
    {
      return JoinParts(" ", streetNumber, preDirection, streetName, suffix, postDirection, apartment);
    }

    /// <summary>
    /// "LAST, FIRST MIDDLE SUFFIX", leaving out blank parts (and the comma when either side is
    /// blank).
    /// </summary>
    public static string GetPersonFullNameString(string lastName, string firstName, string middleName, string suffix)
    {
      return JoinParts(", ", (lastName ?? string.Empty).Trim(), JoinParts(" ", firstName, middleName, suffix));
    }

    private static string JoinParts(string separator, params string[] parts)
    {
      return string.Join(separator, parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
    }

    #endregion

    #region RTF and images

    /// <summary>
    /// Plain text as a minimal RTF document, line breaks as \par.
    /// </summary>
    public static string AddRTFFormatting(string text)
    {
      StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
      foreach (char c in (text ?? string.Empty).Replace("\r\n", "\n"))
      {
        switch (c)
        {
          case '\\': rtf.Append(@"\\"); break;
          case '{': rtf.Append(@"\{"); break;
          case '}': rtf.Append(@"\}"); break;
          case '\n': rtf.Append(@"\par "); break;
          default:
            if (c > 127)
            {
              rtf.Append(@"\u" + (int)c + "?");
            }
            else
            {
              rtf.Append(c);
            }
            break;
        }
      }
      return rtf.Append("}").ToString();
    }

    /// <summary>
    /// The text as RTF: RTF is left as it is, plain text is formatted.
    /// </summary>
    public static string GetRTFFormattedString(string text)
    {
      return IsRtf(text) ? text : AddRTFFormatting(text);
    }

    /// <summary>
    /// The plain text of an RTF narrative (text that is not RTF comes back unchanged): control
    /// words and the font, colour, style and info tables go, \par and \line become line breaks,
    /// \'hh and \uN become their characters.
    /// </summary>
    public static string RemoveRTFFormatting(string rtf)
    {
      if (!IsRtf(rtf))
      {
        return rtf;
      }

      StringBuilder text = new StringBuilder();
      int depth = 0;
      int skipDepth = int.MaxValue;
      int i = 0;
      while (i < rtf.Length)
      {
        char c = rtf[i];
        if (c == '{')
        {
          depth++;
          i++;
        }
        else if (c == '}')
        {
          if (depth == skipDepth)
          {
            skipDepth = int.MaxValue;
          }
          depth--;
          i++;
        }
        else if (c == '\\' && i + 1 < rtf.Length)
        {
          char next = rtf[i + 1];
          if (next == '\\' || next == '{' || next == '}')
          {
            if (depth < skipDepth) text.Append(next);
            i += 2;
          }
          else if (next == '\'' && i + 3 < rtf.Length)
          {
            if (depth < skipDepth) text.Append(Encoding.GetEncoding(1252).GetString(new[] { Convert.ToByte(rtf.Substring(i + 2, 2), 16) }));
            i += 4;
          }
          else if (next == '*')
          {
            skipDepth = Math.Min(skipDepth, depth);
            i += 2;
          }
          else
          {
            Match word = Regex.Match(rtf.Substring(i + 1), @"^([a-zA-Z]+)(-?\d+)? ?");
            if (!word.Success)
            {
              i += 2;
              continue;
            }
            i += 1 + word.Length;
            string name = word.Groups[1].Value;
            if (name == "fonttbl" || name == "colortbl" || name == "stylesheet" || name == "info" || name == "pict")
            {
              skipDepth = Math.Min(skipDepth, depth);
            }
            else if (depth < skipDepth)
            {
              if (name == "par" || name == "line")
              {
                text.Append("\r\n");
              }
              else if (name == "tab")
              {
                text.Append('\t');
              }
              else if (name == "u" && word.Groups[2].Success)
              {
                text.Append((char)(short)int.Parse(word.Groups[2].Value));
                if (i < rtf.Length && rtf[i] == '?') i++;
              }
            }
          }
        }
        else
        {
          if (depth < skipDepth && c != '\r' && c != '\n') text.Append(c);
          i++;
        }
      }
      return text.ToString().TrimEnd();
    }

    public static string ImageToBase64(string imageFile)
    {
      return Convert.ToBase64String(File.ReadAllBytes(imageFile));
    }

    public static string ImageToBase64(Image image)
    {
      using (var stream = new MemoryStream())
      {
        image.Save(stream, image.RawFormat);
        return Convert.ToBase64String(stream.ToArray());
      }
    }

    public static Image Base64ToImage(string base64)
    {
      return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
    }

    private static bool IsRtf(string text)
    {
      return text != null && text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal);
    }

    #endregion

    #region Field checks

    /// <summary>
    /// Digits with an optional leading minus.
    /// </summary>
    public static bool IsNumeric(string value)
    {
      return Matches(value, @"^-?\d+$");
    }

    public static bool IsNumericCode(string value)
    {
      return Matches(value, @"^\d+$");
    }

    /// <summary>
    /// Digits only, not all zeros.
    /// </summary>
    public static bool IsPositiveNumeric(string value)
    {
      return Matches(value, @"^\d*[1-9]\d*$");
    }

    /// <summary>
    /// Digits with at most decimals digits after a single '.'.
    /// </summary>
    public static bool IsDecimal(string value, int decimals)
    {
      return Matches(value, @"^(\d+(\.\d{0," + decimals + @"})?|\.\d{1," + decimals + @"})$");
    }

    public static bool IsAlphaNumeric(string value)
    {
      return Matches(value, "^[A-Za-z0-9]+$");
    }

    /// <summary>
    /// Characters A-Z and 0-9, with dashes and underscores when allowed.
    /// </summary>
    public static bool IsCode(string value, bool allowDashes = false, bool allowUnderscores = false)
    {
      return Matches(value, "^[A-Z0-9" + (allowDashes ? "\\-" : "") + (allowUnderscores ? "_" : "") + "]+$");
    }

    /// <summary>
    /// A 4-character age range, each half two digits or NB/BB (new born, counted as 0), the first
    /// below the second: "2030" is 20 to 30 years.
    /// </summary>
    public static bool IsAgeRange(string value)
    {
      if (!Matches(value, "^([0-9]{2}|NB|BB)([0-9]{2}|NB|BB)$"))
      {
        return false;
      }
      Func<string, int> age = half => char.IsDigit(half[0]) ? int.Parse(half) : 0;
      value = value.Trim();
      return age(value.Substring(0, 2)) < age(value.Substring(2, 2));
    }

    public static bool IsEmail(string value)
    {
      return Matches(value, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    /// <summary>
    /// A drive or UNC folder path: "C:\Data\Logs" or "\\server\share\folder".
    /// </summary>
    public static bool IsFolder(string value)
    {
      return Matches(value, @"^([A-Za-z]:|\\\\[^\\/:*?""<>|]+)(\\[^\\/:*?""<>|]+)*\\?$");
    }

    /// <summary>
    /// Digits only; a single digit must be greater than 2.
    /// </summary>
    public static bool isGunCaliber(string value)
    {
      return Matches(value, @"^(\d{2,}|[3-9])$");
    }

    public static bool IsLatitude(string value)
    {
      return IsCoordinate(value, 90);
    }

    public static bool IsLongtitude(string value)
    {
      return IsCoordinate(value, 180);
    }

    public static bool IsLowercase(string value)
    {
      return !string.IsNullOrEmpty(value) && value == value.ToLowerInvariant();
    }

    public static bool IsUppercase(string value)
    {
      return !string.IsNullOrEmpty(value) && value == value.ToUpperInvariant();
    }

    /// <summary>
    /// ###-###-#### of digits and capitals.
    /// </summary>
    public static bool IsPhone(string value)
    {
      return Matches(value, "^[0-9A-Z]{3}-[0-9A-Z]{3}-[0-9A-Z]{4}$");
    }

    /// <summary>
    /// Digits and capitals, with at least one of each.
    /// </summary>
    public static bool IsSerialNumber(string value)
    {
      return Matches(value, "^(?=.*[0-9])(?=.*[A-Z])[0-9A-Z]+$");
    }

    /// <summary>
    /// A web address: no spaces and at least one '.'.
    /// </summary>
    public static bool IsURL(string value)
    {
      return Matches(value, @"^\S*\.\S*$");
    }

    /// <summary>
    /// An SSN as ######### or ###-##-####.
    /// </summary>
    public static bool IsSSN(string value)
    {
      string errorMessage = string.Empty;
      return Matches(value, @"^(\d{9}|\d{3}-\d{2}-\d{4})$") && IsValidSSN(value, ref errorMessage, true);
    }

    /// <summary>
    /// Nine digits (dashes and spaces dropped first when ignoreDashes is set) with area not 000,
    /// 666 or 9xx (the range of system assigned numbers), group not 00 and serial not 0000. The
    /// reason a number fails goes to errorMessage.
    /// </summary>
    public static bool IsValidSSN(string ssn, ref string errorMessage, bool ignoreDashes = false)
    {
      string digits = (ssn ?? string.Empty).Trim();
      if (ignoreDashes)
      {
        digits = digits.Replace("-", string.Empty).Replace(" ", string.Empty);
      }

      if (!Regex.IsMatch(digits, @"^\d{9}$"))
      {
        errorMessage = "SSN must be 9 digits.";
        return false;
      }
      string area = digits.Substring(0, 3);
      if (area == "000" || area == "666" || area[0] == '9')
      {
        errorMessage = "SSN area number " + area + " is not issued.";
        return false;
      }
      if (digits.Substring(3, 2) == "00" || digits.Substring(5) == "0000")
      {
        errorMessage = "SSN group or serial number is zero.";
        return false;
      }
      return true;
    }

    private static bool IsCoordinate(string value, int limit)
    {
      decimal coordinate;
      return Matches(value, @"^[+-]?\d{1,3}(\.\d{1,6})?$")
             && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out coordinate)
             && Math.Abs(coordinate) <= limit;
    }

    private static bool Matches(string value, string pattern)
    {
      return !string.IsNullOrEmpty(value) && Regex.IsMatch(value.Trim(), pattern);
    }

    #endregion
  }
}
