/*
 * Base for the person and organization records, adding an entity GUID and a string order index to
 * the CrashObject audit fields.
 */
#region

using System;
using System.Xml.Serialization;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Classes

    /// <summary>
    /// XmlInclude lets XmlSerializer accept a CrashOrganization wherever a CrashEntity is declared,
    /// writing it with an xsi:type attribute.
    /// </summary>
    [Serializable, XmlInclude(typeof (CrashOrganization))]
    public class CrashEntity : CrashObject
    {
        #region Data Members

        /// <summary>
        /// Defaults to Guid.Empty until assigned.
        /// </summary>
        private Guid _crEntityGUID;
        private string _orderIndex = string.Empty;

        #endregion

        #region Constructors

        public CrashEntity()
        {
        }

        #endregion

        #region Methods

        public Guid CrEntityGUID
        {
            get
            {
                return _crEntityGUID;
            }
            set
            {
                _crEntityGUID = value;
            }
        }

        public string OrderIndex
        {
            get
            {
                return _orderIndex;
            }
            set
            {
                _orderIndex = value;
            }
        }

        #endregion
    }

    #endregion
}
