/*
 * Holds one person's id, rank, name and jurisdiction, plus a display string built from rank and
 * name. It has no access modifier, so it is internal to its assembly.
 */
namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    class FirePerson
    {
        private string _id = string.Empty;
        private string _rank = string.Empty;
        private string _firstname = string.Empty;
        private string _lastname = string.Empty;
        private string _jurisdiction = string.Empty;
       
        public FirePerson() { }

        public FirePerson(string id, string rank, string firstname, string lastname, string jurisdiction)
        {
            _id = id;
            _rank = rank;
            _firstname = firstname;
            _lastname = lastname;
            _jurisdiction= jurisdiction;
        }

        /// <summary>
        /// Leaves rank and jurisdiction at string.Empty, so NameWithRank for a person built this
        /// way starts with a space.
        /// </summary>
        public FirePerson(string id, string firstname, string lastname)
        {
            _id = id;
            _firstname = firstname;
            _lastname = lastname;
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public string Jurisdiction
        {
            get { return _jurisdiction; }
            set { _jurisdiction = value; }
        }

        /// <summary>
        /// Joins rank, first name and last name with single spaces on each read; with an empty
        /// rank, first name "A" and last name "B" it returns " A B".
        /// </summary>
        public string NameWithRank
        {
            get { return _rank + " " + _firstname + " " + _lastname; }
        }
    }
}
