using System;

namespace BELVANIX.CADfusion.API.Converters.Json
{
	[Flags]
	public enum JsonReadConverterInclusion
	{
		None = 0,
		/// <summary>Applies to types derived from the marked type too.</summary>
		Inherit = 1,
		/// <summary>Used when reading.</summary>
		CanRead = 2,
		/// <summary>Used when writing.</summary>
		CanWrite = 4
	}

	/// <summary>
	/// How a marked enum is read from JSON: case sensitivity, and the member taken for a value it
	/// does not know.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class, Inherited = true)]
	public class JsonReadConverterAttribute : Attribute
	{
		public JsonReadConverterInclusion ConverterInclusion { get; set; }
		public bool CaseSensitive { get; set; }
		public string DefaultEnumValue { get; set; }
	}
}
