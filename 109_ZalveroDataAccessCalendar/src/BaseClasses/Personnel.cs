/*
 * Defines a person record with an id and a name, both starting as empty strings, and an Attendee
 * subtype that adds an attendance code.
 */
namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class Personnel
    {
        private string personnelID = "";
        private string personName = "";

        public string PersonnelID
        {
            get { return personnelID; }
            set { personnelID = value; }
        }

        public string PersonName
        {
            get { return personName; }
            set { personName = value; }
        }
    }

    public class Attendee : Personnel
    {
        private string attendCode = "";

        /// <summary>
        /// Parameters share the property names, so this. is needed to reach the inherited
        /// properties; as the only constructor, it means an Attendee cannot be built without all
        /// three values.
        /// </summary>
        public Attendee(string PersonnelID, string PersonnelName, string AttendCode)
        {
            this.PersonnelID = PersonnelID;
            this.PersonName = PersonnelName;
            attendCode = AttendCode;
        }

        public string AttendCode
        {
            get { return attendCode; }
            set { attendCode = value; }
        }
    }
}
