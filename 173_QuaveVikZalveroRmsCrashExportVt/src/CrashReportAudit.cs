/*
 * Maps an XML document whose root element is ErrorList to objects for XmlSerializer. Each Error
 * child becomes a CrashReportAuditError in Items, and that class's public string properties are
 * read and written as child elements of the same names.
 */
namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute("ErrorList", Namespace="", IsNullable=false)]
	public partial class CrashReportAudit {
		
		/// <summary>
		/// Declared as object[], yet Error is the only element name and CrashReportAuditError the
		/// only type that the attribute on Items maps.
		/// </summary>
		private object[] itemsField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Error", typeof(CrashReportAuditError), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public object[] Items {
			get {
				return this.itemsField;
			}
			set {
				this.itemsField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class CrashReportAuditError {
		public string ErrorNumber { get; set; }
		public string Description { get; set; }
		public string Node { get; set; }
		public string Element { get; set; }
		public string UnitId { get; set; }
		public string SubNodePosition { get; set; }
		public string Warning { get; set; }

	}
}
