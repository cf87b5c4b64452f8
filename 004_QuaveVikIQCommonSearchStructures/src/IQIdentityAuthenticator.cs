#region IMPORTED LIBRARIES

using System;
using System.Collections.Generic;
using QuaveVik.IQ.Common.Core;

#endregion

namespace QuaveVik.IQ.Common.Search.Structures
{
    #region SecurityAagencyItem

    /// <summary>
    /// [Serializable] makes every field part of the serialized form, so any new member must itself
    /// be serializable.
    /// </summary>
    [Serializable]
    public class SecurityAgencyItem
    {
        public long AgencyId
        {
            get;
            set;
        }
        public string AgencyName
        {
            get;
            set;
        }
    }

    #endregion
    #region SecurityDocumentType

    [Serializable]
    public class SecurityDocumentType
    {
        public string Name
        {
            get;
            set;
        }
        public string DisplayName
        {
            get;
            set;
        }
    }
    #endregion

    #region CLASS '.

    [Serializable]
    public class AggregationItem
    {
        /// <summary>
        /// Size and sequence start at 0, unlike AggregateDetail, which defaults to 20 buckets.
        /// AggregationFields stays null until assigned.
        /// </summary>
        public AggregationItem()
        {
            AggregateSize = 0;
            DisplaySequence = 0;
        }
        public int AggregateSize
        {
            get;
            set;
        }
        public string AggregateRequestType
        {
            get;
            set;
        }
        public string AggregateUponField
        {
            get;
            set;
        }
        public string DocumentType
        {
            get;
            set;
        }
        public string DisplayName
        {
            get;
            set;
        }
        public int DisplaySequence
        {
            get;
            set;
        }

        public List<AggregateDetail> AggregationFields
        {
            get;
            set;
        }

        public string DateFormat
        {
            get;
            set;
        }

        public string DateInterval
        {
            get;
            set;
        }

        public int? DateRangeIntervalStep
        {
            get;
            set;
        }

        public int? DateRangeLowCapture
        {
            get;
            set;
        }

        public int? DateRangeHighCapture
        {
            get;
            set;
        }
    }
    #endregion

    #region CLASS '.
    [Serializable]
    public class AuthenticatedUserTenantInfo 
    {
        /// <summary>
        /// ElasticURLs starts as an empty list. Every string starts as null.
        /// </summary>
        public AuthenticatedUserTenantInfo()
        {
            ElasticURLs = new List<string>();
        }

        public string TenantName
        {
            get;
            set;
        }

        /// <summary>
        /// Three-letter unique tenant identifier code.
        /// </summary>
        /// <value>The tenant code.</value>
        public string TenantCode
        {
            get; 
            set;  
        }


        public string SearchIndexName
        {
            get;
            set;
        }

        public string ImportIndexName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the elastic UR ls.
        /// </summary>
        /// <value>The elastic UR ls.</value>
        public List<string> ElasticURLs
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the identify whether ONPREMISE search services are to be used. 
        /// Specifically identifies whether the service is to utilize the storage/search configuration themselves or apply the overrides from the Manager Portal.
        /// true = ONPREMISE | false = MANAGER PORTAL CLOUD DIRECTIVES
        /// </summary>
        /// <value><c>true</c> if [on premise installation]; otherwise, <c>false</c>.</value>
        public bool OnPremiseInstallation
        {
            get;
            set;
        }

        public string ImageStorageAccount
        {
            get;
            set;
        }
        public string ImageStoreAccessKey
        {
            get;
            set;
        }

        public string ImageStoreSalt
        {
            get;
            set;
        }

        public string AttachmentStorageAccount
        {
            get;
            set;
        }

        public string AttachmentStoreAccessKey
        {
            get;
            set;
        }
        public bool OnPremiseAttachmentInstallation
        {
            get;
            set;
        }
        public string AttachmentStoreSalt
        {
            get;
            set;
        }

        /// <summary>
        /// Let's service know whether or not to limit results to only those the user is supposed to see. Informing this is 
        /// the actual rights settings conveying which agencies a user can see and whether they are sysadmin in one or all, 
        /// as well as the securitygroup rights for the personel.name.tag policies. If false, service will check runtime rights settings
        /// (grantedIQRights) to determine whether the user can see the document based upon the policies/agency and workgroup settings contained
        /// on the document, but not the work folder if the .name.tag index isn't checked.
        /// </summary>
        public bool IsSysAdmin
        {
            // Held separately from SearchRequestAuthorizations.IsSysAdmin. Nothing shown keeps the
            // two in step.
            get;
            set;
        }
    }
    #endregion

    #region CLASS .'.
    [Serializable]
    public class AuthenticatedUserAgencyInfo
    {
        /// <summary>
        /// Leaves every member null, including RightsWithinAgency.
        /// </summary>
        public AuthenticatedUserAgencyInfo()
        {

        }

        public string AgencyCode
        {
            get;
            set;
        }

        public string AgencyName
        {
            get;
            set;
        }

        public string MasterGroupCode
        {
            get;
            set;
        }

        public List<EnumIQRightsGranted> RightsWithinAgency
        {
            get;
            set;
        }
    }
    #endregion

    #region CLASS '.

    /// <summary>
    /// With no constructor, both the tenant and agency information start as null, and IsSysAdmin
    /// starts as false.
    /// </summary>
    [Serializable]
    public class SearchRequestAuthorizations
    {
        /// <summary>
        /// Gets or sets the rights applied to individual agencies within the context of a particular tenant.
        /// </summary>
        /// <value>The agency security key.</value>
        public AuthenticatedUserTenantInfo SecuredTenantInformation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the securable information related to the individual agencies a user gets granted
        /// access to.
        /// </summary>
        public List<AuthenticatedUserAgencyInfo> SecuredAgencyInformation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the is SYS admin.
        /// </summary>
        /// <value>The is SYS admin information.</value>
        public bool IsSysAdmin
        {
            // Independent of SecuredTenantInformation.IsSysAdmin. Each must be set on its own.
            get;
            set;
        }
    }
    #endregion
}
