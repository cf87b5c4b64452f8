/*
 * Pairs a UserRight string with a Setting string as one serializable entry; Credential keeps a
 * list of these.
 */
using System;

using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Security
{
    [DataContract(Name="Permission")]
    public class Permission
    {
        #region Globals
        private String _userRight;
        private String _setting;
        #endregion

        #region Constructors
        public Permission()
        {
            // Both strings start empty, not null, on a new instance; any comparison of rights is
            // left to the code that reads them.
            _userRight = String.Empty;
            _setting = String.Empty;
        }
        #endregion

        #region Properties
        [DataMember(Name = "UserRight")]
        public String UserRight
        {
            get { return _userRight; }
            set { _userRight = value; }
        }

        [DataMember(Name = "Setting")]
        public String Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }
        #endregion
    }
}
