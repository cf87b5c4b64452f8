using System.Runtime.Serialization;

namespace Zalvero.DataModel.Calendar.HelperClasses
{
    /// <summary>
    /// With no parameterless constructor, every instance built in code starts from an ID.
    /// DataContractSerializer needs no such constructor and fills Id, Name and Rank from the data.
    /// </summary>
    [DataContract]
    public class PersonnelDefinition
    {
        #region Private
        private string id;
        private string name;
        private string rank;
        #endregion
        #region Public
        /// <summary>
        /// Personnel Id.
        /// </summary>
        [DataMember]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Personnel name;
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Personnel rank.
        /// </summary>
        [DataMember]
        public string Rank
        {
            get { return rank; }
            set { rank = value; }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonnelDefinition"/> class by accepting the PersonnelID.
        /// </summary>
        /// <param name="PersonnelID">Personnel ID.</param>
        public PersonnelDefinition(string PersonnelID)
        {
            // Name and Rank stay null here. The two-argument form also sets Name, and Rank is only
            // set through its property.
            id = PersonnelID;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PersonnelDefinition"/> class by accepting the PersonnelID and Personnel Name.
        /// </summary>
        /// <param name="PersonnelID">Personnel ID.</param>
        /// <param name="PersonnelName">Personnel Name.</param>
        public PersonnelDefinition(string PersonnelID,string PersonnelName)
        {
            // The ID is not checked, so null or empty is stored as given.
            id = PersonnelID;
            name = PersonnelName;
        }
    }
}
