/*
 * Hand-builds JSON literals: escaped and quoted strings, quoted timestamps for nullable dates, and
 * the bare token null for null input.
 */
using System;
using System.Text.RegularExpressions;

namespace BELVANIX.CADfusion.API
{
  static class JsonExtensions
  {
    internal static string QuoteString( this string s )
    {
      if ( s == null )
        return "null";

      // Backslashes are doubled first, so the escapes added by the later steps are not doubled
      // again.
      string jsonString = s.Replace( @"\", @"\\" );
      jsonString = jsonString.Replace( "\"", "\\\"" );
      jsonString = Regex.Replace( jsonString, @"[\u0000-\u001F]", m => "\\u" + ( (int)m.Value[0] ).ToString( "x4" ) );

      return "\"" + jsonString + "\"";
    }

    internal static string QuoteString( this DateTime? dateTime )
    {
      if ( !dateTime.HasValue )
        return "null";
      return "\"" + dateTime.Value.ToString( "yyyy-MM-ddTHH:mm:ssZ" ) + "\"";
    }
  }
}
