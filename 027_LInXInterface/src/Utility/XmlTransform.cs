/*
 * Applies an already compiled XSLT to an XML string and returns the transformed output as a
 * string; Dispose only sets a flag.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace LInX_Interface.Utility
{
  public class XmlTransform : IDisposable
  {
    #region Private Attributes
    private bool _disposed = false;
    #endregion

    #region IDisposable Implementation
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }
    #endregion

    /// <summary>
    /// Parses the input into an XPathDocument, runs the transform with no arguments into a writer
    /// over a StringWriter, and lets parse or transform exceptions reach the caller.
    /// </summary>
    public string Execute(string xml, XslCompiledTransform xslTransform)
    {
      string retVal = string.Empty;
      XPathDocument doc = new XPathDocument(new StringReader(xml));
      using (StringWriter sw = new StringWriter())
      {
        using (XmlTextWriter xw = new XmlTextWriter(sw))
        {
          xslTransform.Transform(doc, null, xw);
          retVal = sw.ToString();
        }
      }
      return retVal;
    }
  }
}
