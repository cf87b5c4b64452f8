/*
 * Names an organization with an id, a display name and a service string, each as a DataMember. The
 * constructor sets only Name to empty text, so Service starts null and Id starts as Guid.Empty.
 */
using System;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Security
{
    [DataContract(Name="Organization")]
    public class Organization
    {
        #region Globals
        private Guid _id;
        private String _name;
        /// <summary>
        /// Free text; nothing here checks its content or format.
        /// </summary>
        private String _service;
        #endregion

        #region Constructors
        public Organization()
        {
            _name = String.Empty;
        }
        #endregion

        #region Properties
        [DataMember(Name = "Id")]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember(Name = "Name")]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember(Name = "Service")]
        public String Service
        {
            get { return _service; }
            set { _service = value; }
        }
        #endregion
    }
}
