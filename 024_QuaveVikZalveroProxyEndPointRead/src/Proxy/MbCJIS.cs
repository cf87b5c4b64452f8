namespace QuaveVik.Zalvero.ProxyEndPointReader.Proxy {
	using System.Runtime.Serialization;
	using System;
	
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MbCjisMessage", Namespace="Quavevik.MessageBroker.Request")]
	[System.SerializableAttribute()]
	public class MbCjisMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisCategoryType CategoryTypeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<System.DateTime> CreatedDateTimeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisFileType FileTypeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int IdField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Collections.Generic.List<QuaveVik.Zalvero.ProxyEndPointReader.Proxy.MbCjisField> MbFieldsField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageDescField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageKeyField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageNameField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisMessageType MessageTypeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<System.DateTime> ModifiedDateTimeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SpecialInstructionsField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TestMessageField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisCategoryType CategoryType {
			get {
				return this.CategoryTypeField;
			}
			set {
				if ((this.CategoryTypeField.Equals(value) != true)) {
					this.CategoryTypeField = value;
					this.RaisePropertyChanged("CategoryType");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> CreatedDateTime {
			get {
				return this.CreatedDateTimeField;
			}
			set {
				if ((this.CreatedDateTimeField.Equals(value) != true)) {
					this.CreatedDateTimeField = value;
					this.RaisePropertyChanged("CreatedDateTime");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisFileType FileType {
			get {
				return this.FileTypeField;
			}
			set {
				if ((this.FileTypeField.Equals(value) != true)) {
					this.FileTypeField = value;
					this.RaisePropertyChanged("FileType");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Id {
			get {
				return this.IdField;
			}
			set {
				if ((this.IdField.Equals(value) != true)) {
					this.IdField = value;
					this.RaisePropertyChanged("Id");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Collections.Generic.List<QuaveVik.Zalvero.ProxyEndPointReader.Proxy.MbCjisField> MbFields {
			get {
				return this.MbFieldsField;
			}
			set {
				if ((object.ReferenceEquals(this.MbFieldsField, value) != true)) {
					this.MbFieldsField = value;
					this.RaisePropertyChanged("MbFields");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MessageDesc {
			get {
				return this.MessageDescField;
			}
			set {
				if ((object.ReferenceEquals(this.MessageDescField, value) != true)) {
					this.MessageDescField = value;
					this.RaisePropertyChanged("MessageDesc");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MessageKey {
			get {
				return this.MessageKeyField;
			}
			set {
				if ((object.ReferenceEquals(this.MessageKeyField, value) != true)) {
					this.MessageKeyField = value;
					this.RaisePropertyChanged("MessageKey");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string MessageName {
			get {
				return this.MessageNameField;
			}
			set {
				if ((object.ReferenceEquals(this.MessageNameField, value) != true)) {
					this.MessageNameField = value;
					this.RaisePropertyChanged("MessageName");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisMessageType MessageType {
			get {
				return this.MessageTypeField;
			}
			set {
				if ((this.MessageTypeField.Equals(value) != true)) {
					this.MessageTypeField = value;
					this.RaisePropertyChanged("MessageType");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> ModifiedDateTime {
			get {
				return this.ModifiedDateTimeField;
			}
			set {
				if ((this.ModifiedDateTimeField.Equals(value) != true)) {
					this.ModifiedDateTimeField = value;
					this.RaisePropertyChanged("ModifiedDateTime");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string SpecialInstructions {
			get {
				return this.SpecialInstructionsField;
			}
			set {
				if ((object.ReferenceEquals(this.SpecialInstructionsField, value) != true)) {
					this.SpecialInstructionsField = value;
					this.RaisePropertyChanged("SpecialInstructions");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool TestMessage {
			get {
				return this.TestMessageField;
			}
			set {
				if ((this.TestMessageField.Equals(value) != true)) {
					this.TestMessageField = value;
					this.RaisePropertyChanged("TestMessage");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="MbCjisField", Namespace="Quavevik.MessageBroker.Request")]
	[System.SerializableAttribute()]
	public class MbCjisField : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string CategoryField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<System.DateTime> CreatedDateTimeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisDataType DataTypeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DefaultValueField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisDelimiterRule DelimiterRuleField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string FieldCodeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string FieldDescField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string FieldNameField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int IdField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int LengthMaxField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int LengthMinField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<System.DateTime> ModifiedDateTimeField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int OrderByField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisFieldRequirement RequirementField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Category {
			get {
				return this.CategoryField;
			}
			set {
				if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
					this.CategoryField = value;
					this.RaisePropertyChanged("Category");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> CreatedDateTime {
			get {
				return this.CreatedDateTimeField;
			}
			set {
				if ((this.CreatedDateTimeField.Equals(value) != true)) {
					this.CreatedDateTimeField = value;
					this.RaisePropertyChanged("CreatedDateTime");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisDataType DataType {
			get {
				return this.DataTypeField;
			}
			set {
				if ((this.DataTypeField.Equals(value) != true)) {
					this.DataTypeField = value;
					this.RaisePropertyChanged("DataType");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DefaultValue {
			get {
				return this.DefaultValueField;
			}
			set {
				if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
					this.DefaultValueField = value;
					this.RaisePropertyChanged("DefaultValue");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisDelimiterRule DelimiterRule {
			get {
				return this.DelimiterRuleField;
			}
			set {
				if ((this.DelimiterRuleField.Equals(value) != true)) {
					this.DelimiterRuleField = value;
					this.RaisePropertyChanged("DelimiterRule");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string FieldCode {
			get {
				return this.FieldCodeField;
			}
			set {
				if ((object.ReferenceEquals(this.FieldCodeField, value) != true)) {
					this.FieldCodeField = value;
					this.RaisePropertyChanged("FieldCode");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string FieldDesc {
			get {
				return this.FieldDescField;
			}
			set {
				if ((object.ReferenceEquals(this.FieldDescField, value) != true)) {
					this.FieldDescField = value;
					this.RaisePropertyChanged("FieldDesc");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string FieldName {
			get {
				return this.FieldNameField;
			}
			set {
				if ((object.ReferenceEquals(this.FieldNameField, value) != true)) {
					this.FieldNameField = value;
					this.RaisePropertyChanged("FieldName");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Id {
			get {
				return this.IdField;
			}
			set {
				if ((this.IdField.Equals(value) != true)) {
					this.IdField = value;
					this.RaisePropertyChanged("Id");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int LengthMax {
			get {
				return this.LengthMaxField;
			}
			set {
				if ((this.LengthMaxField.Equals(value) != true)) {
					this.LengthMaxField = value;
					this.RaisePropertyChanged("LengthMax");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int LengthMin {
			get {
				return this.LengthMinField;
			}
			set {
				if ((this.LengthMinField.Equals(value) != true)) {
					this.LengthMinField = value;
					this.RaisePropertyChanged("LengthMin");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> ModifiedDateTime {
			get {
				return this.ModifiedDateTimeField;
			}
			set {
				if ((this.ModifiedDateTimeField.Equals(value) != true)) {
					this.ModifiedDateTimeField = value;
					this.RaisePropertyChanged("ModifiedDateTime");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int OrderBy {
			get {
				return this.OrderByField;
			}
			set {
				if ((this.OrderByField.Equals(value) != true)) {
					this.OrderByField = value;
					this.RaisePropertyChanged("OrderBy");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public QuaveVik.Zalvero.ProxyEndPointReader.Proxy.CjisFieldRequirement Requirement {
			get {
				return this.RequirementField;
			}
			set {
				if ((this.RequirementField.Equals(value) != true)) {
					this.RequirementField = value;
					this.RaisePropertyChanged("Requirement");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisCategoryType", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisCategoryType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Person = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Vehicle = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Gun = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AdminOther = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Article = 4,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisDataType", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisDataType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Alphabetic = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Numeric = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AlphaNumeric = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SpecialChar = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PersonalName = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Indicator = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GregorianDate = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		NcicNumber = 7,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dictionary = 8,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisDelimiterRule", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisDelimiterRule {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Mfc = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Period = 2,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisFieldRequirement", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisFieldRequirement {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Mandatory = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Conditional = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Optional = 2,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisFileType", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisFileType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unknown = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Article = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Boat = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Fugitive = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Gang = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Gun = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IdTheft = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		InterstateIdIndex = 7,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Image = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImmigrationViolation = 9,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Terrorist = 10,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LicPlate = 11,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		MissingPerson = 12,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Ori = 13,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProtectionOrder = 14,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Securities = 15,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SexOffender = 16,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DeniedNics = 17,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProtectiveInterest = 18,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		SupervisedRelease = 19,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnidentifiedPerson = 20,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Vehicle = 21,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VehiclePart = 22,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ViolentPerson = 23,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		WantedPerson = 24,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="CjisMessageType", Namespace="Quavevik.MessageBroker.Request")]
	public enum CjisMessageType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unknown = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Entry = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Modification = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Cancellation = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Inquiry = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Locate = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Clear = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Acknowledgment = 7,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Response = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Admin = 9,
	}
}
