using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Xslt
{
	/// <summary>
	/// Methods to convert an object in Memory to XML data
	/// and to convert XML data back to an object
	/// </summary>
	public class ObjectSerializer: System.IDisposable
	{
		/// <summary>
		/// Only Dispose sets this flag. The class holds no unmanaged resources, so disposing has no
		/// other effect.
		/// </summary>
		private bool _disposed;

		public ObjectSerializer()
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Repeated calls do nothing beyond the first.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed == false)
			{
				// Set the member level flag to indicate that
				// the resources associated with this object have been
				// released.
				_disposed = true;
			}
		}
		#endregion

		/// <summary>
		/// Serializes an in-memory object to xml data
		/// </summary>
		/// <typeparam name="T">Type of the input object</typeparam>
		/// <param name="objectToSerialize">Input Object to serialize</param>
		/// <returns>Xml data that was serialized from the input object</returns>
		public string SerializeObjectToXML<T>(T objectToSerialize)
		{
			// Keeps the XML declaration and the default xsi/xsd namespace declarations on the root
			// node.
			return this.SerializeObjectToXML<T>(objectToSerialize, false, false);
		}

		/// <summary>
		/// Serializes an object into xml
		/// </summary>
		/// <typeparam name="T">Type of the input object</typeparam>
		/// <param name="objectToSerialize">Object to serialize into xml</param>
		/// <returns>String containing serialized xml</returns>
		public string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
		{
			string xmlData = string.Empty;

			XmlSerializer xmlSer = new XmlSerializer(typeof(T));

			var settings = new XmlWriterSettings();
			// Passing false leaves out the byte order mark, so the returned string does not start
			// with a U+FEFF character.
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.NewLineChars = System.Environment.NewLine;
			settings.ConformanceLevel = ConformanceLevel.Document;
			settings.OmitXmlDeclaration = omitXmlDeclaration;

			var memStream = new MemoryStream();
			using (var xmlWriter = XmlWriter.Create(memStream, settings))
			{
				if (omitDefaultXmlNamespace)
				{
					XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
					xmlNamespaces.Add("", ""); // this clears the default naemspaces from the root node
					xmlSer.Serialize(xmlWriter, objectToSerialize, xmlNamespaces);
				}
				else
				{
					xmlSer.Serialize(xmlWriter, objectToSerialize);
				}

				// The text is taken after Serialize returns, so the writer's output must already
				// be in memStream when ToArray runs.
				xmlData = Encoding.UTF8.GetString(memStream.ToArray());
			}
			return xmlData;
		}

		/// <summary>
		/// Serializes an object into xml
		/// </summary>
		/// <typeparam name="T">Type of the input object</typeparam>
		/// <param name="objectToSerialize">Object to serialize into xml</param>
		/// <param name="omitXmlDeclaration">boolean for the omission of the xml decalaration (ex <?xml version="1.0" encoding="utf-8"?>)</param>
		/// <param name="omitDefaultXmlNamespace">Boolean telling the serializier to omit the default xmlns for the root node</param>
		/// <param name="ns">Custom xml namespace that will be added to the base xml node (root node).</param>
		/// <returns>String containing serialized xml</returns>
		public string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace, XmlSerializerNamespaces ns)
		{
			string xmlData = string.Empty;

			XmlSerializer xmlSer = new XmlSerializer(typeof(T));

			var settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.NewLineChars = System.Environment.NewLine;
			settings.ConformanceLevel = ConformanceLevel.Document;
			settings.OmitXmlDeclaration = omitXmlDeclaration;

			var memStream = new MemoryStream();
			using (var xmlWriter = XmlWriter.Create(memStream, settings))
			{
				if (omitDefaultXmlNamespace)
				{
					// This adds the empty pair to the caller's own instance, and it stays there
					// for later uses of ns. ns must not be null on this path.
					ns.Add("", ""); // this clears the default naemspaces from the root node
					xmlSer.Serialize(xmlWriter, objectToSerialize, ns);
				}
				else
				{
					xmlSer.Serialize(xmlWriter, objectToSerialize, ns);
				}

				xmlData = Encoding.UTF8.GetString(memStream.ToArray());
			}
			return xmlData;
		}

		/// <summary>
		/// Deserializes a string of xml into an in-memory object
		/// </summary>
		/// <typeparam name="T">Returned type</typeparam>
		/// <param name="xmlData">Xml data</param>
		/// <returns>In-memory object deserialized</returns>
		public T DeserializeXMLToObject<T>(string xmlData,  out string error)
		{
			error = string.Empty;

			// validate the input string
			if (string.IsNullOrEmpty(xmlData))
			{
				error = "Input xml data string is null or empty";
				return default(T);
			}

			try
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(T));

				using (var xmlReader = XmlReader.Create(new StringReader(xmlData), new XmlReaderSettings()))
				{
					// False when the root element does not match the name and namespace expected
					// for T.
					if (xmlSer.CanDeserialize(xmlReader))
					{
						return (T)xmlSer.Deserialize(xmlReader);
					}
					else
					{
						// error stays empty here, so a default(T) result with an empty error means
						// the root element did not match.
						return default(T);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Invalid XML or a type that XmlSerializer cannot handle ends up here. The full
				// exception text, including the stack trace, is returned.
				error = "Deserialization error: " + ex.ToString();
				return default(T);
			}
		}
	}
}
