/*
 * Turns delimited text into a list of rows, one string array per line. The object itself is the
 * list. Lines are split on Environment.NewLine, then fields on the delimiter, and surrounding
 * double quotes are stripped from each field.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuaveVik.Zalvero.Common
{
  public class CSVHelper : List<string[]>, IDisposable
  {
    private bool _disposed;
    protected string _delimitedText = string.Empty;
    protected string _delimiter = ",";

    public CSVHelper(string csvFileContents, string delimiter = ",")
    {
      _delimitedText = csvFileContents;
      _delimiter = delimiter;
      // If the text ends with a newline, the last row is a single empty field.
      foreach (string row in Regex.Split(csvFileContents, Environment.NewLine))
      {
        // Regex.Split reads the delimiter as a regular-expression pattern, not as literal text.
        string[] parts = Regex.Split(row, delimiter);
        for (int i = 0; i < parts.Length; i++)
        {
          // Only leading and trailing double quotes are removed. Quotes inside a field stay.
          parts[i] = parts[i].Trim('\"');
        }
        Add(parts);
      }
    }

    #region IDisposable

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          _disposed = true;
        }
      }
    }

    #endregion IDisposable
  }
}
