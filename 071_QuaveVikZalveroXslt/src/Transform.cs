using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace QuaveVik.Zalvero.Xslt
{
	/// <summary>
	/// Converts xml data to xml data, xml data to text data using xslt
	/// </summary>
	public class Transform: System.IDisposable
	{
		private XslCompiledTransform xsltTransform = new XslCompiledTransform(true);
		private XsltSettings xsltSettings = new XsltSettings();
		private bool _disposed;

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			//Check to see if Dispose has already been called.
			if (!(this._disposed))
			{
				if (disposing)
				{
					// Set the member level flag to indicate that
					// the resources associated with this object have been
					// released.
					_disposed = true;
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Transforms xml using xslt
		/// </summary>
		/// <param name="xml">XML data to transform using xslt</param>
		/// <returns>Results of the transform</returns>
		public string Execute(string xml, XslCompiledTransform xslTransform, XsltArgumentList argList = null)
		{
			string output = string.Empty;

			var readerSettings = new XmlReaderSettings();
			// A document with a DOCTYPE throws an XmlException, and with no resolver no external
			// resources are fetched.
			readerSettings.DtdProcessing = DtdProcessing.Prohibit;
			readerSettings.XmlResolver = null;
			var xpathDoc = new XPathDocument(XmlReader.Create(new StringReader(xml), readerSettings));
			var sw = new StringWriter();

			try
			{
				using (XmlTextWriter writer = new XmlTextWriter(sw))
				{
					// argList may be null when the stylesheet takes no parameters.
					xslTransform.Transform(xpathDoc, argList, writer);
					output = sw.ToString();
				}
			}
			finally
			{
				// This runs even when the transform throws, so the StringWriter is always
				// released.
				sw.Dispose();
			}

			return output;
		}
	}
}
