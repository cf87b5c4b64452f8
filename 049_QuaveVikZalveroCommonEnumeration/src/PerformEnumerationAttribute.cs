using System;

namespace QuaveVik.Zalvero.Common.Enumerations
{
	public class PerformEnumerationAttribute : Attribute
	{
		private string _code;
        private string _description;
        private string _secondaryCode;
		private string _secondaryDescription;
		
        public string Code
        {
            get { return _code; }
        }
		
		public string Description
        {
            get { return _description; }
        }
		
        public string SecondaryCode
        {
            get { return _secondaryCode; }
        }

        public string SecondaryDescription
        {
            get { return _secondaryDescription; }
        }

        /// <summary>The code, as the enums that name it Value set it.</summary>
        public string Value
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>The description, as the enums that name it Caption set it.</summary>
        public string Caption
        {
            get { return _description; }
            set { _description = value; }
        }

		/// <summary>
		/// Unset fields stay empty strings, never null, so a lookup by an unset field matches "" on
		/// every such member.
		/// </summary>
		public PerformEnumerationAttribute(string code = "", string description = "", string secondaryCode = "", string secondaryDescription = "")
		{
			_code = code;
            _description = description;
            _secondaryCode = secondaryCode;
            _secondaryDescription = secondaryDescription;
		}

		#region GetPerformEnumerationValues
		/// <summary>
		/// Returns an array of all attributes from an enumrated type.
		/// Pass the member of the type as the parameter:
		/// <example>
		///		<code>
		///			object[] values=GetPerformEnumerationValues&lt;myAttributeName&gt;(MyEnum.MyEnumMember);
		///		</code>
		/// </example>
		/// </summary>
		/// <returns>T[]</returns>
		public static T[] GetPerformEnumerationValues<T>(Enum value)
		{
			T[] returnValue = null;
			//Get the type from the value parameter
			Type type=value.GetType();

			// T must be PerformEnumerationAttribute or a type derived from it.
			if (!typeof(PerformEnumerationAttribute).IsAssignableFrom(typeof(T)))
			{
				throw new ArgumentException("T must be an attribute");
			}

			//Get the attributes from the member
			T[] attributes = type.GetField(value.ToString()).GetCustomAttributes(typeof(T),false) as T[];
			if (attributes.Length>0)
			{
				returnValue=attributes;
			}

			// Null, not an empty array, when the member has no attribute of type T.
			return returnValue;
		}
		#endregion

	}
}
