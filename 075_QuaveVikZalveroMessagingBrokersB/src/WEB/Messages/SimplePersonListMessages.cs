/*
 * Search and result messages for a person list. The query carries names, birth date, SSN and three
 * sex filters, all as strings, and the reply collects result items through AddPerson.
 */
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages
{
 
    public class SimplePersonListQuery : MobileDeviceMsg
    {
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string DOB;
        public string SSN;
        public string SearchMale;
        public string SearchFemale;
        public string SearchUnknown;
    }
    
    public class SimplePersonListReply : MobileDeviceMsg
    {

        /// <summary>
        /// The list is created with the object, so Persons and NumInList work on an empty reply.
        /// Persons returns this same list, so anything added through it also changes NumInList.
        /// </summary>
        private List<SimplePersonListReplyItem> _persons = new List<SimplePersonListReplyItem>();

        public void AddPerson(SimplePersonListReplyItem person)
        {
            _persons.Add(person);
        }

        public int NumInList { get { return _persons.Count; } }

        public List<SimplePersonListReplyItem> Persons { get { return _persons; } }

    }

    public class SimplePersonListReplyItem
    {
        public string FirstName;
        public string MiddleName;
        public string LastName;
        public string DOB;
        public string SSN;
        public string Address;
        public string Sex;
    }

}
