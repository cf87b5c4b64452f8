/*
 * Converts enum values to and from their member names and reads the enumLabel and
 * enumSecurityFieldName attributes off enum members by reflection. It also holds the data classes
 * a search request is built from: search method descriptors, aggregation details and their
 * collection, aggregate result filters, and document type lists.
 * IQSupportedSearchMethodInterpreter checks whether the search text at a given position begins
 * with a supported method name, with or without a leading hyphen. SearchTermsParser calls it for
 * each term it walks over. Collection properties start out as empty lists, and AggregateRequests
 * also rebuilds its list lazily, so callers can add items without creating the list first.
 */
#region IMPORTED NAMESPACES

using System;
using System.Reflection;
using System.Collections.Generic;
using QuaveVik.IQ.Common.Core;

#endregion

namespace QuaveVik.IQ.Common.Search.Structures
{

    #region CLASS Note

    /// <summary>
    /// Retrieve Enumerator values into strings, etc.
    /// </summary>  
    public class EnumUtils
    {

        /// <summary>
        /// Returns one name per value in the order Enum.GetValues yields them, which is sorted by
        /// underlying value rather than by declaration order.
        /// </summary>
        public static List<string> GetEnumeratorsAsStrings(Type enumType)
        {
            List<string> info = new List<string>();
            foreach(Enum someValue in Enum.GetValues(enumType))
            {
                info.Add(someValue.ToString());
            }
            return info;
        }

        /// <summary>
        /// Looks up the member whose name equals the value's ToString and returns that member's
        /// reflected Name, so for a defined value the result is the same text as ToString.
        /// </summary>
        public static string GetEnumeratorAsString(Type enumType, Enum enumValue)
        {

            string info = string.Empty;
            MemberInfo[] memberInfo = enumType.GetMember(enumValue.ToString());
            if (memberInfo != null)
            {
                info = memberInfo[0].Name;
            }
            return info;
        }

        /// <summary>
        /// Does a case-insensitive reverse lookup by lowercasing both sides, so "ACTIVE" and
        /// "active" both match a member named Active. The first match in value order is returned,
        /// and the result is null when the input is null or no member name matches.
        /// </summary>
        public static Enum GetEnumeratorFromString(Type enumType, string enumValue)
        {
            Enum info = null;
            if (enumValue != null)
            {
                foreach (Enum someValue in Enum.GetValues(enumType))
                {
                    // Each candidate goes through GetEnumeratorAsString, so names are compared as
                    // reflected, not as any display label.
                    if (GetEnumeratorAsString(enumType, someValue).ToLower().Equals(enumValue.ToLower()))
                    {
                        info = someValue;
                        break;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Returns the Text of the enumLabel attribute on the value's member. The result is an
        /// empty string when the value is null, no member is found, or the member has no such
        /// attribute.
        /// </summary>
        public static string GetEnumeratorAsDisplayLabel(Type enumType, Enum enumValue)
        {
            string label = string.Empty;
            if (enumValue != null)
            {
                MemberInfo[] memberInfo = enumType.GetMember(enumValue.ToString());
                if (memberInfo != null && memberInfo.Length != 0)
                {
                    Attribute attribute = memberInfo[0].GetCustomAttribute(typeof(enumLabel), false);
                    if (attribute != null)
                    {
                        label = ((enumLabel)attribute).Text;
                    }
                }
            }
            return label;
        }

        /// <summary>
        /// Follows the same lookup path as GetEnumeratorAsDisplayLabel but reads
        /// enumSecurityFieldName, again falling back to an empty string.
        /// </summary>
        public static string GetEnumeratorAsSecurityFieldName(Type enumType, Enum enumValue)
        {
            string label = string.Empty;
            if (enumValue != null)
            {
                MemberInfo[] memberInfo = enumType.GetMember(enumValue.ToString());
                if (memberInfo != null && memberInfo.Length != 0)
                {
                    Attribute attribute = memberInfo[0].GetCustomAttribute(typeof(enumSecurityFieldName), false);
                    if (attribute != null)
                    {
                        label = ((enumSecurityFieldName)attribute).Text;
                    }
                }
            }
            return label;
        }
    }

    #endregion

    #region CLASS Note

    /// <summary>
    /// Describes one search function that may appear in the search text. The interpreter only uses
    /// MethodName, matching it at the start of a term.
    /// </summary>
    public class IQSupportedSearchMethod : IIQSupportedSearchMethod
    {
        public string MethodName
        {
            get;
            set;
        }
        public int MinimumParameterCount
        {
            get;
            set;
        }
        public int MaximumParameterCount
        {
            get;
            set;
        }
        public string FieldNameIfFixed
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS Note

    public class IQSupportedSearchMethodInterpreter
    {
        /// <summary>
        /// Resets both ref flags to false, then tries each method in list order and stops at the
        /// first name the remaining text starts with. If the character at startPosition is '-', the
        /// name is compared with a hyphen in front of it. Example: for "-within(x)" at 0 and method
        /// "within(", the result is "-within(" and the negation flag is true. The comparison is
        /// case-sensitive, and a shorter name listed before a longer one that shares its prefix
        /// wins.
        /// </summary>
        public static string SearchTermStartsWithIQSupportedFunction(string searchTerm, int startPosition, List<IIQSupportedSearchMethod> supportedSearchMethods, ref bool? isIQSupported, ref bool? isIQSupportedNegation)
        {
            string returnValue = string.Empty;
            isIQSupported = false;
            isIQSupportedNegation = false;
            if (supportedSearchMethods != null && supportedSearchMethods.Count > 0)
            {
                foreach(IQSupportedSearchMethod method in supportedSearchMethods)
                {
                    // The hyphen must sit directly before the method name; any space in between
                    // stops the name from matching as negated.
                    string method0 = searchTerm[startPosition].Equals('-') ? '-' + method.MethodName : method.MethodName;

                    string substring = searchTerm.Substring(startPosition, searchTerm.Length - startPosition);
                    if (substring.StartsWith(method0))
                    {
                        returnValue = method0;
                        break;
                    }
                }
                // The flags depend only on whether the matched text begins with a hyphen. Both
                // stay false when nothing matched or the method list is null or empty.
                isIQSupported = returnValue.Length>0 && !returnValue.StartsWith("-");
                isIQSupportedNegation = returnValue.Length > 0 && returnValue.StartsWith("-");
            }
            return returnValue;
        }
    }

    #endregion

    #region CLASS Note

    /// <summary>
    /// populated by the source page, this is passed to the IQ search service to get a collection
    /// of AgregateGetails based upon this class.
    /// Designed for passing around from the search service to the search display page.
    /// </summary> 
    public class AggregateDetail : IAggregateDetail
    {
        /// <summary>
        /// Defaults to 20 buckets per aggregate and a date format of "MM/DD/YYYY" until the caller
        /// overrides them.
        /// </summary>
        public AggregateDetail()
        {
            AggregateSize = 20;
            DateFormat = "MM/DD/YYYY";
        }

        private string _FieldName;
        private string _Description;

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

        public string DocumentType
        {
            get;
            set;
        }

        public string Description
        {
            get
            {
                // Falls back to FieldName when no description was set or it was set to an empty
                // string.
                return String.IsNullOrEmpty(_Description) ? FieldName : _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public int DisplaySequence
        {
            get;
            set;
        }

        public string FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                _FieldName = value;
            }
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

    #region CLASS Note

    /// <summary>
    /// This is the collection made up of AggregateDetail. It includes all information needed for a aggregation request. 
    /// The collection of these makes up a valid request for sumarized data based upon
    /// the user's search, to be displayed in the right-hand column.
    /// Designed for passing around from the search service to the search display page.
    /// </summary> 
    public class AggregateRequests : IAggregateRequests
    {
        private List<IAggregateDetail> _aggregateDetails;

        /// <summary>
        /// The getter never returns null: a null backing list, including one assigned through the
        /// setter, is replaced with a new empty list on the next read.
        /// </summary>
        public List<IAggregateDetail> AggregateDetails
        {
            get
            {
                if (_aggregateDetails == null)
                {
                    _aggregateDetails = new List<IAggregateDetail>();
                }
                return _aggregateDetails;
            }
            set
            {
                _aggregateDetails = value;
            }
        }

    }

    #endregion

    #region CLASS Note

    /// <summary>
    /// Allows a client to limit the results returned for a given aggregate type/field combination.
    /// Designed for passing around from the search service to the search display page.
    /// </summary> 
    public class AggregateResultFilter : IAggregateResultFilter
    {
        /// <summary>
        /// String members default to empty so consumers can compare them without null checks.
        /// AggregationType keeps the enum's default value.
        /// </summary>
        public AggregateResultFilter()
        {
            FieldName = string.Empty;
            FilterName = string.Empty;
            FilterValue = string.Empty;
            FilterValueIsBoolean = false;
            FilterValueRangeHigh = string.Empty;
            FilterValueRangeLow = string.Empty;
        }

        public String FilterName
        {
            get;
            set;
        }
        public String FieldName
        {
            get;
            set;
        }
        public string FilterValue
        {
            get;
            set;
        }
        public bool FilterValueIsBoolean
        {
            get;
            set;
        }
        public String FilterValueRangeLow
        {
            get;
            set;
        }
        public String FilterValueRangeHigh
        {
            get;
            set;
        }
        public eAggregationTypes AggregationType
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS Note

    public class AggregateResultFilters : IAggregateResultFilters
    {
        public AggregateResultFilters()
        {
            // Filters starts as an empty list, but the setter can replace it with any value.
            Filters = new List<IAggregateResultFilter>();
        }

        public List<IAggregateResultFilter> Filters
        {
            get;
            set;
        }
    }

    #endregion

    #region CLASS Note
    public class DocumentTypeToQuery : IDocumentTypeToQuery
    {
        public string DocumentType
        {
            get;
            set;
        }
    }
    #endregion

    #region CLASS Note
    public class DocumentTypesToQuery : IDocumentTypesToQuery
    {
        public DocumentTypesToQuery()
        {
            // Starts with an empty List, exposed to callers as an ICollection.
            DocumentsToQuery = new List<IDocumentTypeToQuery>();
        }
        /// <summary>
        /// The document types to query.
        /// </summary>
        public ICollection<IDocumentTypeToQuery> DocumentsToQuery
        {
            get;
            set;
        }
    }
    #endregion

}
