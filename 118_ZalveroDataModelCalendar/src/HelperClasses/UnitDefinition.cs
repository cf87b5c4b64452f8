using System.Runtime.Serialization;

namespace Zalvero.DataModel.Calendar.HelperClasses
{
    /// <summary>
    /// With no parameterless constructor, code must supply an ID. DataContractSerializer fills Id
    /// and Name from the data without calling a constructor.
    /// </summary>
    [DataContract]
    public class UnitDefinition
    {
        #region Private
        private string id;
        private string name;
        #endregion
        #region Public
        /// <summary>
        /// Unit id.
        /// </summary>
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Unit name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitDefinition"/> class by accepting the UnitId.
        /// </summary>
        /// <param name="UnitId">Unit ID.</param>
        public UnitDefinition(string UnitId)
        {
            // Name stays null until set by the two-argument form or the property. The ID is stored
            // unchecked, null included.
            id = UnitId;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnitDefinition"/> class by accepting the UnitId and UnitName.
        /// </summary>
        /// <param name="UnitId">Unit ID.</param>
        /// <param name="UnitName">Unit Name.</param>
        public UnitDefinition(string UnitId, string UnitName)
        {
            id = UnitId;
            name = UnitName;
        }
    }
}
