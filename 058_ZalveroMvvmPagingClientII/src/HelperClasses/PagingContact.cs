using System.ComponentModel;

namespace Zalvero.Mvvm.Paging.ClientII.HelperClasses
{
    public class PagingContact
    {
        #region Private Fields
        private string _contactID;
        private string _ContactDisplayName;
        /// <summary>
        /// Contacts start active unless the three-argument constructor says otherwise.
        /// </summary>
        private bool _active = true; 
        #endregion

        /// <summary>
        /// Return the set of values comprising the ContactDisplayName and ContactOfficerID
        /// as a single string
        /// </summary>
        public string FormattedDisplayName
        {
            // The ID comes first, e.g. "A12 (Unit Five)". A null ID gives " (Unit Five)".
            get { return string.Format("{0} ({1})", _contactID, _ContactDisplayName); }
        }

        /// <summary>
        /// Return the ContactDisplayName as a single string
        /// </summary>
        public string DisplayName { get { return _ContactDisplayName; } }

        /// <summary>
        /// Get/set the Contact 'active' status
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }


        #region Constructors

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <remarks>Intentionally left blank</remarks>
        public PagingContact() { }

        /// <summary>
        /// Neither value is checked. Both are fixed after construction, since ID and DisplayName
        /// have no setters.
        /// </summary>
        public PagingContact(string contactID, string contactDisplayName)
        {
          _contactID = contactID;
          _ContactDisplayName = contactDisplayName;
        }

        public PagingContact(string contactID, string contactDisplayName, bool active)
        {
            _contactID = contactID;
            _ContactDisplayName = contactDisplayName;
            _active = active;
        }
        #endregion

        public string ID { get { return _contactID; } }
    }
}
