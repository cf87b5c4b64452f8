using System;
namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The GenericCodeDescription class contains members commonly associated with a code/description pair. 
    /// </summary>
    [Serializable]
    public class GenericCodeDescription : DataObject
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor of the GenericCodeDescription class 
        /// </summary>
        public GenericCodeDescription()
        {
        }
        /// <summary>
        /// Constructor of the GenericCodeDescription class with code and description parameters
        /// </summary>
        /// <param name="code">The code associated with the description</param>
        /// <param name="description">The description associated with the code</param>
        public GenericCodeDescription(string code,string description)
        {
            // Both arguments are stored as given, so a null code or description stays null.
            // FederalCode keeps its empty default.
            _code = code;
            _description = description;
        }
        #endregion

        #region Private variables
        /// <summary>
        /// The empty parameterless constructor must stay, because XmlSerializer needs one once
        /// another constructor exists. The type has no Dispose, so its owners have nothing to
        /// release.
        /// </summary>
        private string _code = string.Empty;
        private string _description = string.Empty;
        private string _federalCode = string.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Gets or ses the description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Gets or sets the federal code 
        /// </summary>
        public string FederalCode
        {
            get { return _federalCode; }
            set { _federalCode = value; }
        }
        #endregion
    }
}
