namespace QuaveVik.Zalvero.ProxyEndPointReader.Proxy {
	using System.Runtime.Serialization;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="LengthMeasureType", Namespace="Quavevik.MessageBroker.Request")]
	public enum LengthMeasureType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		INH = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		CMT = 2,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="NCICRaceType", Namespace="Quavevik.MessageBroker.Request")]
	public enum NCICRaceType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		A = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		B = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		I = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		U = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		W = 5,
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="NCICSexType", Namespace="Quavevik.MessageBroker.Request")]
	public enum NCICSexType {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		M = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		F = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		U = 3,
	}
}
