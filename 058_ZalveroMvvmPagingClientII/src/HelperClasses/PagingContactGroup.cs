/*
 * Pairs a group name with a list of PagingContact objects. The constructor keeps the caller's list
 * object itself, so later changes through either reference are seen by both.
 */
using System.Collections.Generic;
using Zalvero.DataModel.Message;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    public class PagingContactGroup
    {
        private string _ContactGroupName;
        private List<PagingContact> _contacts;

        public PagingContactGroup(string contactGroupName, List<PagingContact> contacts)
        {
            _ContactGroupName = contactGroupName;
            _contacts = contacts;
        }

        public string ContactGroupName
        {
            set { _ContactGroupName = value; }
            get { return _ContactGroupName; }
        }

        public List<PagingContact> Contacts
        {
            get
            {
                // A null list passed to the constructor is replaced here by an empty one, so
                // Contacts never returns null.
                if (_contacts == null)
                    _contacts = new List<PagingContact>();
                return _contacts;
            }
        }
    }
}
