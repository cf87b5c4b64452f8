/*
 * Validates an XML file against an XSD file and returns the collected validation messages as one
 * string, which is empty when the document passes. Validate resets the shared error count and
 * text, then sends messages from both schema loading and document reading to one handler. It turns
 * any collected errors into a thrown message that its own catch returns.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace LInX_Interface.Utility
{
  public class XMLValidator : IDisposable
  {
    #region Private Attributes
    private bool _disposed = false;
    private int _errorCount = 0;
    private string _errorMessage = string.Empty;
    #endregion

    #region C'tors and D'tor
    /// <summary>
    /// Instantiates an instance of the XMLValidator Class
    /// </summary>
    public XMLValidator()
    {

    }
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

    private void ValidationHandler(object sender, ValidationEventArgs args)
    {
      _errorMessage += args.Message + "\r\n";
      _errorCount++;
    }

    /// <summary>
    /// Returns empty for a valid document or for a null or empty xsdPath; a malformed document
    /// yields only the reader's exception message.
    /// </summary>
    public string Validate(string xmlPath, string xsdPath)
    {
      if (string.IsNullOrEmpty(xsdPath))
      {
        return string.Empty;
      }
      string message = string.Empty;
      _errorCount = 0;
      _errorMessage = string.Empty;
      try
      {
        XmlSchemaSet schemaSet = new XmlSchemaSet();
        schemaSet.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
        XmlSchema schema = schemaSet.Add(null, xsdPath);
        if (schemaSet.Count > 0)
        {
          XmlReaderSettings settings = new XmlReaderSettings();
          settings.ValidationType = ValidationType.Schema;
          settings.Schemas.Add(schemaSet);
          settings.Schemas.Compile();
          settings.ValidationEventHandler += new ValidationEventHandler(ValidationHandler);
          using (XmlReader xmlReader = XmlReader.Create(new XmlTextReader(xmlPath), settings))
          {
            // Reading every node is what drives validation, and each problem raises
            // ValidationHandler without stopping the loop.
            while (xmlReader.Read())
            {
            }
          }
          settings = null;
        }
        schemaSet = null;
        if (_errorCount > 0)
        {
          // With two errors the message holds both texts, each ending in a line break.
          throw new Exception(_errorMessage);
        }
      }
      catch (Exception ex)
      {
        message = ex.Message;
      }
      return message;
    }
  }
}
