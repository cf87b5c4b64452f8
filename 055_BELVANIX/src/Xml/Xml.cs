using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace BELVANIX.Xml
{
    public class ReadOnlyDictionary<T1, T2> : IDictionary<T1, T2>
    {
        private Dictionary<T1, T2> dictionary = new Dictionary<T1, T2>();

        /// <summary>
        /// Wraps the given dictionary without copying it, so changes made through the caller's
        /// reference show through here. Null leaves an empty dictionary.
        /// </summary>
        public ReadOnlyDictionary(Dictionary<T1, T2> dictionary)
        {
            if (dictionary != null)
                this.dictionary = dictionary;
        }

        /// <summary>
        /// Every mutator throws NotImplementedException; check IsReadOnly before writing.
        /// </summary>
        public void Add(T1 key, T2 value)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public bool ContainsKey(T1 key)
        {
            return dictionary.ContainsKey(key);
        }

        public ICollection<T1> Keys
        {
            get { return dictionary.Keys; }
        }

        public bool Remove(T1 key)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public bool TryGetValue(T1 key, out T2 value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        public ICollection<T2> Values
        {
            get { return dictionary.Values; }
        }

        public T2 this[T1 key]
        {
            get
            { return dictionary[key]; }
            set { throw new NotImplementedException("Read-only dictionary!"); }
        }

        public void Add(KeyValuePair<T1, T2> item)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public void Clear()
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public int Count
        {
            get { return dictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool Remove(KeyValuePair<T1, T2> item)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public IEnumerator<KeyValuePair<T1, T2>> GetEnumerator()
        {
            // Dictionary's enumerator is a struct. The cast boxes it, so each call hands out an
            // independent enumerator.
            return dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Contains(KeyValuePair<T1, T2> item)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }

        public void CopyTo(KeyValuePair<T1, T2>[] array, int arrayIndex)
        {
            throw new NotImplementedException("Read-only dictionary!");
        }
    }

    public static class Xml
    {
        private static ReadOnlyDictionary<string, string> s_namespaces;

        /// <summary>
        /// Built on first access and reused afterwards. The prefixes registered here are the ones
        /// every path in XPaths is written against.
        /// </summary>
        public static ReadOnlyDictionary<string, string> Namespaces
        {
            get
            {
                if (s_namespaces == null)
                {
                    s_namespaces = new ReadOnlyDictionary<string, string>(BuildNamespaces());
                }
                return s_namespaces;
            }
        }

        /**
          * Maps out where the pieces of information you need to know about in a natural CFS XmlDocument are located
          * within the CADfusion XML
          * */

        private static ReadOnlyDictionary<string, XPath> s_xpaths;

        public static ReadOnlyDictionary<string, XPath> XPaths
        {
            get
            {
                if (s_xpaths == null)
                {
                    s_xpaths = new ReadOnlyDictionary<string, XPath>(BuildXPaths());
                }
                return s_xpaths;
            }
        }



        public static XmlNamespaceManager BuildNamespaceManager()
        { return BuildNamespaceManager(new NameTable()); }

        /// <summary>
        /// A null name table gives null rather than an exception, so callers must check. Every
        /// prefix from Namespaces is registered, so the cf, nc, j, em, ext and xsi steps in the
        /// paths resolve.
        /// </summary>
        public static XmlNamespaceManager BuildNamespaceManager(XmlNameTable nameTable)
        {
            if (nameTable == null) return null;
            XmlNamespaceManager result = new XmlNamespaceManager(nameTable);
            foreach (var pair in Namespaces)
            { result.AddNamespace(pair.Key, pair.Value); }
            return result;
        }

        private static Dictionary<string, string> BuildNamespaces()
        {
            Dictionary<string, string> namespaces = new Dictionary<string, string>();
            namespaces.Add("cf", "http://www.belvanix.com/CADfusion/1.1");
            namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance"); //XMLSchema
            namespaces.Add("em", "http://niem.gov/niem/domains/emergencyManagement/2.1");
            namespaces.Add("ext", "http://www.belvanix.com/CADfusion/1.1/niem-ext");
            namespaces.Add("j", "http://niem.gov/niem/domains/jxdm/4.1");
            namespaces.Add("nc", "http://niem.gov/niem/niem-core/2.0");
            return namespaces;
        }

        /// <summary>
        /// Keys are the lookup names callers use. Dictionary.Add throws ArgumentException if a name
        /// is added twice, so each name appears once. Paths have no leading '/', so they are
        /// evaluated relative to the context node.
        /// </summary>
        private static Dictionary<string, XPath> BuildXPaths()
        {
            Dictionary<string, XPath> paths = new Dictionary<string, XPath>();
            // Ends in '/', so the entries below append their steps without a separator.
            string servCallKey = "cf:CADfusion/ext:DetailedCFSInformation/ext:ServiceCall/";
            // The bracketed predicate picks among sibling ActivityIdentification elements by their
            // category text.
            paths.Add("localCallKey", new XPath(servCallKey + "nc:ActivityIdentification[nc:IdentificationCategoryText='Local']/nc:IdentificationID"));
            paths.Add("remoteCallKey", new XPath(servCallKey + "nc:ActivityIdentification[nc:IdentificationCategoryText='Remote']/nc:IdentificationID"));
            paths.Add("parentCallKey", new XPath(servCallKey + "nc:ActivityIdentification[nc:IdentificationCategoryText='Parent']/nc:IdentificationID"));
            paths.Add("status", new XPath(servCallKey + "nc:ActivityStatus/nc:StatusText"));
            paths.Add("disposition", new XPath(servCallKey + "nc:ActivityDisposition/nc:DispositionText"));
            paths.Add("dateTime", new XPath(servCallKey + "nc:ActivityDate/nc:DateTime"));

            paths.Add("alarmLevel", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:FireSeverityLevelText"));
            paths.Add("nature", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:CallTypeText"));
            paths.Add("priority", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:CallPriorityText"));
            paths.Add("callerName", new XPath(servCallKey + "j:ServiceCallOriginator/nc:PersonName/nc:PersonFullName"));
            paths.Add("callerPhone", new XPath(servCallKey + "j:ServiceCallPlacedLocation/nc:LocationContactInformation/nc:ContactTelephoneNumber/nc:FullTelephoneNumber/nc:TelephoneNumberFullID"));
            paths.Add("city", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationCityName"));
            paths.Add("crossStreet", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationCrossStreet/nc:CrossStreetDescriptionText"));
            paths.Add("location", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationName"));
            paths.Add("zone", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleZoneName"));
            paths.Add("type", new XPath(servCallKey + "nc:ActivityCategoryText"));
            paths.Add("latitudeDegrees", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeDegreeValue"));
            paths.Add("latitudeMinutes", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeMinuteValue"));
            paths.Add("latitudeSeconds", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeSecondValue"));
            paths.Add("longitudeDegrees", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeDegreeValue"));
            paths.Add("longitudeMinutes", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeMinuteValue"));
            paths.Add("longitudeSeconds", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeSecondValue"));
            paths.Add("mapHorizontalCoordinate", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationMapLocation/nc:MapHorizontalCoordinateText"));
            paths.Add("mapVerticalCoordinate", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationMapLocation/nc:MapVerticalCoordinateText"));
            paths.Add("mapVersion", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationMapLocation/nc:MapVersionID"));
            paths.Add("mapZone", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationMapLocation/nc:MapQuadrantText"));
            paths.Add("address", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:AddressFullText"));
            paths.Add("addressBuildingNumber", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:AddressBuildingText"));
            paths.Add("addressUnitNumber", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:AddressSecondaryUnitText"));
            paths.Add("addressStreetNumber", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationStreet/nc:StreetNumberText"));
            paths.Add("addressPredirection", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationStreet/nc:StreetPredirectionalText"));
            paths.Add("addressStreetName", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationStreet/nc:StreetName"));
            paths.Add("addressStreetType", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationStreet/nc:StreetCategoryText"));
            paths.Add("addressPostDirection", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationAddress/nc:StructuredAddress/nc:LocationStreet/nc:StreetPostdirectionalText"));
            paths.Add("fireJurisdiction", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleFireJurisdictionID"));
            paths.Add("emsJurisdiction", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocaleEmergencyServicesJurisdictionID"));
            paths.Add("policeJurisdiction", new XPath(servCallKey + "j:ServiceCallResponseLocation/nc:LocationLocale/nc:LocalePoliceJurisdictionID"));
            paths.Add("comment", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Comment"));
            paths.Add("commentKey", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Comment/nc:SourceIDText"));
            paths.Add("commentAuthor", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Comment/j:ServiceCallOperator/nc:PersonName/nc:PersonFullName"));
            paths.Add("commentTimestamp", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Comment/ext:CommentDateTime/nc:DateTime"));
            paths.Add("commentText", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Comment/nc:CommentText"));
            paths.Add("agencyId", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:Agency/nc:IdentificationID"));
            paths.Add("originatingAgency", new XPath("cf:CADfusion/ext:DetailedCFSInformation/ext:ServiceCall/ext:ServiceCallAugmentation/ext:Agency[nc:IdentificationCategoryText='Originator']/nc:IdentificationID"));
            paths.Add("submittingAgency", new XPath("cf:CADfusion/ext:DetailedCFSInformation/ext:ServiceCall/ext:ServiceCallAugmentation/ext:Agency[nc:IdentificationCategoryText='Submitter']/nc:IdentificationID"));
            paths.Add("destinationAgency", new XPath("cf:CADfusion/ext:DetailedCFSInformation/ext:ServiceCall/ext:ServiceCallAugmentation/ext:Agency[nc:IdentificationCategoryText='Destination']/nc:IdentificationID"));
            // These read the attribute without a namespace. The Strict variants below require it
            // to be in the cf namespace.
            paths.Add("transactionKey", new XPath("cf:CADfusion/@transactionKey"));
            paths.Add("referenceKey", new XPath("cf:CADfusion/@referenceKey"));
            paths.Add("responseKey", new XPath("cf:CADfusion/@responseKey"));
            paths.Add("transactionKeyStrict", new XPath("cf:CADfusion/@cf:transactionKey")); // We always name our attributes in this way
            paths.Add("referenceKeyStrict", new XPath("cf:CADfusion/@cf:referenceKey"));
            paths.Add("responseKeyStrict", new XPath("cf:CADfusion/@cf:responseKey"));

            //gets parent element, grabs all sub-elements with text & value lists
            paths.Add("customField", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:CallKeywordValue"));
            //CallKeywordValue/ValueListURN is not technically defined in NIEM and should not be relied upon for processing
            paths.Add("customFieldName", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:CallKeywordValue/em:ValueListURN"));
            //CallKeywordValue/ValueText used for historic and temporary reasons and should _not_ be relied upon for processing
            paths.Add("customFieldValue", new XPath(servCallKey + "ext:ServiceCallAugmentation/ext:CallKeywordValue/em:ValueText"));
            // The status is an unprefixed attribute, unlike the cf elements beside it.
            paths.Add("interfaceStatusStatus", new XPath("cf:CADfusion/cf:InterfaceStatus/@status"));
            paths.Add("interfaceStatusName", new XPath("cf:CADfusion/cf:InterfaceStatus/cf:InterfaceName"));
            paths.Add("interfaceStatusDescription", new XPath("cf:CADfusion/cf:InterfaceStatus/cf:InterfaceDescription"));
            paths.Add("interfaceStatusMessage", new XPath("cf:CADfusion/cf:InterfaceStatus/cf:NotificationMessage"));

            paths.Add("unitNumberFromResourceName", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceName"));
            paths.Add("unitNumber", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceIdentification/nc:IdentificationID"));
            paths.Add("unitNumber_useResourceNameAsID", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceName"));
            paths.Add("unitAssignedCallKey", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceOrderIdentification/nc:IdentificationID"));
            paths.Add("unitHospital", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceRequestedLocation/nc:LocationName"));
            paths.Add("unitLocation", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationName"));
            paths.Add("unitStatusSet", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceStatusKeywordValue/em:ValueText"));
            // Unlike unitStatusSet, this skips keyword values that carry a ValueListURN. That way
            // the 'Status Timestamp' entry read by unitUtcTimeStr is not taken for the status.
            paths.Add("unitStatusGet", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceStatusKeywordValue[not(em:ValueListURN)]/em:ValueText"));
            paths.Add("unitStation", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceReportToLocation/nc:LocationName"));
            paths.Add("unitRequestResponse", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:RequestResponse/em:ResponseCode"));
            paths.Add("unitDisposition", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceDispositionKeywordValue/em:ValueText"));
            paths.Add("unitOosReason", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:AvailabilityText"));
            paths.Add("unitName", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceName"));
            paths.Add("unitDesc", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceDescriptionText"));
            paths.Add("unitControllingAgency", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceJurisdictionText"));
            paths.Add("unitAgency", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:OwnerInformation/em:Owner/nc:OrganizationIdentification/nc:IdentificationID"));
            paths.Add("unitLatitudeDegrees", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeDegreeValue"));
            paths.Add("unitLatitudeMinutes", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeMinuteValue"));
            paths.Add("unitLatitudeSeconds", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLatitude/nc:LatitudeSecondValue"));
            paths.Add("unitLongitudeDegrees", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeDegreeValue"));
            paths.Add("unitLongitudeMinutes", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeMinuteValue"));
            paths.Add("unitLongitudeSeconds", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationTwoDimensionalGeographicCoordinate/nc:GeographicCoordinateLongitude/nc:LongitudeSecondValue"));
            paths.Add("unitMapHorizontalCoordinate", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationMapLocation/nc:MapHorizontalCoordinateText"));
            paths.Add("unitMapVerticalCoordinate", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationMapLocation/nc:MapVerticalCoordinateText"));
            paths.Add("unitMapVersion", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationMapLocation/nc:MapVersionID"));
            paths.Add("unitMapZone", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceLocationDetails/em:ResourceCurrentLocation/nc:LocationMapLocation/nc:MapQuadrantText"));
            paths.Add("unitType", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceKind/em:CategoryInformation/em:ValueText"));
            paths.Add("unitUtcTimeStr", new XPath("cf:CADfusion/ext:UnitStatusUpdate/ext:Resource/em:ResourceInformation/em:ResourceStatusKeywordValue[em:ValueListURN='Status Timestamp']/em:ValueText"));

            return paths;
        }
    }

    /**
     * Stores properties of a subClass' properties & methods that are relevant to serializing & deserializing that subClass
     * */
    public abstract class XAttribute : Attribute
    {
        public int Ordinal
        { get; set; }

        protected XAttribute()
        { }
    }

    /**
     * Decorates property/field set/get functions with the instructions
     * necessary to serialize the member
     * @param ordinal:  if multiple attributes have the same XPath,
     * lower ordinals are processed first and have higher priority.
     * Higher ordinals overwrite the work done by the lower ordinals
     * */
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]

    public class XPathAttribute : XAttribute
    {
        public String XPath
        { get; protected set; }

        public DefaultBehavior Default
        { get; set; }

        /// <summary>
        /// Returning the instance instead of the type keeps several XPathAttributes on one member
        /// from being merged as duplicates in TypeDescriptor attribute collections.
        /// </summary>
        public override object TypeId
        {
            get { return this; }
        }

        /// <summary>
        /// Only CurrentDateTime yields a value, taken in UTC; every other setting gives null.
        /// </summary>
        protected object GetDefault()
        {
            switch (Default)
            {
                case DefaultBehavior.CurrentDateTime:
                    {
                        return DateTime.UtcNow;
                    }
                default:
                    return null;
            }
        }

        /**
        * Instantiate an XPathAttribute
        * @param XPath describes the way to get to our intended data
        * @param ordinal defaults to 0, is helpful in describing the order in which attributes are processed.
        *           Higher ordinals are processed after lower ones are processed
        * */
        public XPathAttribute(string xpath, int ordinal = 0)
        {
            Ordinal = ordinal;
            XPath = xpath;
        }

        public XPathAttribute(string xpath, DefaultBehavior defaultBehavior, int ordinal = 0) : this(xpath, ordinal)
        {
            Default = defaultBehavior;
        }

        /**
        * Given an XmlSerializer, Xml, the type T of element you're looking for,
        * we TRY to get a populated instance of T
        * */
        public virtual object GetValue(XmlSerializer serializer, XmlNode node, Type t)
        {
            // With no node there is nothing to read, so the configured default is returned.
            if (node == null)
                return GetDefault();

            XmlNodeList list = node.SelectNodes(XPath, serializer.Manager);
            // This is the fallback when the path starts with the context node's own name. For
            // example, "cf:CADfusion/cf:InterfaceStatus/@status" read from the cf:CADfusion
            // element is retried as "cf:InterfaceStatus/@status". node.Name carries the document's
            // own prefix, so this matches only when that prefix equals the one in the path.
            if (list.Count == 0 && XPath.StartsWith(node.Name + "/"))
                list = node.SelectNodes(XPath.Substring(node.Name.Length + 1), serializer.Manager);

            // useSubNode is false because the list already holds the matched nodes themselves.
            object deserializedList = GetDeserializedList(serializer, list, XPath, t, false);

            object converted = Convert(deserializedList, t);
            // A failed conversion and an empty match both end here with the default.
            if (converted == null)
                return GetDefault();
            else
                return converted;
        }

        /// <summary>
        /// Always true here. Overrides can veto writing a member based on its current value and the
        /// target node.
        /// </summary>
        public virtual bool ShouldCreate(object currentValue, XmlNode node, XmlSerializer serializer)
        {
            return true;
        }

        /**
         * Interacts with XmlSerializer to reconstruct the member that we're deserializing.
         * */
        protected object GetDeserializedList(XmlSerializer deserializer, XmlNodeList list, string xpath, Type t, bool useSubNode = true)
        {
            //If our incoming object is a list, we can pretend like we're unpacking a bunch of single DeserializedValues for as long as we can
            Type innerType;
            // A non-null result means t is a list type, and innerType is its element type.
            IList returnList = deserializer.GetListImplementation(t, out innerType);
            if (returnList != null) //if we're dealing with an object that has multiplicty, generate the object by ... myriad one at a time
            {
                foreach (XmlNode node in list)
                {
                    // "." reads each matched node as the element itself. Items that fail to
                    // convert are skipped silently, so the result can be shorter than the match
                    // count.
                    object o = GetDeserializedValue(deserializer, node, "." /* returns our element */, innerType, true);

                    //implictly converts each overall result we need to the member that we're trying to append
                    object converted = Convert(o, innerType);
                    if (converted != null)
                        returnList.Add(converted);
                }

                return returnList;
            }

            // Only the first match is used. On an empty list, XmlNodeList's indexer returns null
            // rather than throwing, and GetDeserializedValue turns that into null.
            return GetDeserializedValue(deserializer, list[0], xpath, t, useSubNode);
        }

        /// <summary>
        /// Tried in order: the value as is if assignable, then the target type's converter, then
        /// the source type's converter. Returns null when none applies. TypeConverters throw on
        /// unparsable input, such as "abc" to int, rather than returning null, and they use the
        /// current culture.
        /// </summary>
        protected object Convert(object toConvert, Type toConvertTo)
        {
            if (toConvert == null) return null;
            TypeConverter converter = TypeDescriptor.GetConverter(toConvertTo);
            // A "42" string bound for int skips this check and goes through Int32Converter to 42.
            if (toConvertTo.IsAssignableFrom(toConvert.GetType())) return toConvert;
            else if (converter.CanConvertFrom(toConvert.GetType())) return converter.ConvertFrom(toConvert);
            converter = TypeDescriptor.GetConverter(toConvert.GetType());
            if (converter.CanConvertTo((toConvertTo))) return converter.ConvertTo(toConvert, toConvertTo);
            return null;
        }

        /**
         * Interacts with the XmlSerializer to reconstruct one object that matches our member cue
         * */
        protected object GetDeserializedValue(XmlSerializer deserializer, XmlNode node, string xpath, Type t, bool useSubNode = true)
        {
            if (node == null) return null;

            Type maskedType = null;
            // Masked types are deserialized from the node as a whole, ahead of any primitive
            // reading.
            if (deserializer.CheckForMasks(t, out maskedType))
            {
                //Then the element will store the value in it's "Value" attribute.
                return deserializer.Deserialize(node, maskedType);
            }


            // InnerText joins the text of all descendants, so an element with children can still
            // parse as a primitive. A non-null result ends the lookup.
            object value = XmlSerializer.PrimitiveHelps.ConvertToPrimitive(node.InnerText, t);
            if (value != null) return value;

            // Reached only when primitive conversion fails. The path is evaluated again relative
            // to this node, and the single node found is deserialized.
            if (useSubNode) //We need to go deeper!
            {
                return deserializer.Deserialize(node.SelectSingleNode(xpath, deserializer.Manager), t);
            }

            return deserializer.Deserialize(node, t);
        }

        /**
        * Based off the GetBranch logic provided by this class
        * Decides whether or not a member needs to get it's own branch, 
        * and not to be grouped with other nodes-under-construction
        * passed into XAttribute.Serialize as Dictionary<string, XmlNode> branches
        * */
        protected void AddIfNotPresent(XmlSerializer serializer, string branchName, XmlNode descendant, XmlNode ancestor, Dictionary<string, XmlNode> branches)
        {
            // The first non-null node registered under a name is kept. A null entry counts as
            // absent and will be replaced.
            XmlNode storedNode = null;
            //If we're already tracking where this node lives, don't do anything
            if (branches.TryGetValue(branchName, out storedNode) && storedNode != null)
                return;

            //if we're not, up this node's metaData and add if to the collection
            branches[branchName] = descendant.GetBranch(ancestor, serializer.Manager);
        }


        /**
         * Some members are packaged in super-elements, where they share a common ancestor with
         * other members.  You probably don't want to repeatedly make new nodes for all of the members 
         * along the path of ancestral order 4 smallest to largest, we most efficiently process the 
         * top-most level of the package
         * 
         * Returns any node along a branch that we've found.  If it doesn't exist, we return the root.
         * */
        public virtual XmlNode GetBranch(XmlNode parent, Dictionary<string, XmlNode> branches, out string subBranch, params string[] args)
        {
            // With args, the path is a composite format string. Placeholders such as "{0}" are
            // filled in, and any literal brace must be doubled or string.Format throws
            // FormatException.
            string useablePath = XPath;
            if (args.Any())
                useablePath = string.Format(useablePath, args);

            string longestPath = useablePath.GetMaxCorrelation(branches.Keys.ToArray());

            if (branches.ContainsKey(longestPath)
                    && branches[longestPath] != null)
            {
                // This is the remainder after the stored key and its '/'. Key "a/b" with path
                // "a/b/c" gives "c" and returns the node stored under "a/b". If the key covers the
                // whole path, the remainder is empty and the stored node is not reused; the parent
                // is returned with the full path instead.
                subBranch = longestPath.Length == useablePath.Length
                    ? ""
                    : useablePath.Substring(longestPath.Length + 1);

                if (!string.IsNullOrEmpty(subBranch))
                    return branches[longestPath];
            }

            subBranch = useablePath;
            return parent;
        }

        public virtual XmlNode Serialize(XmlSerializer serializer, XmlNode node, string xpath, Type t, object currentValue, bool allowMultiple, Dictionary<string, XmlNode> branches)
        {
            // ShouldCreate is consulted before conversion. A null or unconvertible value writes
            // nothing and returns null.
            if (string.IsNullOrWhiteSpace(xpath) || !ShouldCreate(currentValue, node, serializer))
                return null;
            XmlNode toReturn;
            object converted = Convert(currentValue, t);
            if (converted == null) return null;

            // Only nodes created by this call may be removed again if nested serialization fails;
            // reused nodes are left in place.
            bool mayNeedToPrune = true;
            bool actuallyAllowMultiple = allowMultiple;
            // "." and "*" name the context node itself, which receives the value directly.
            bool isRoot = xpath == "." || xpath == "*";
            // Get or create the node we need to use
            if (string.IsNullOrEmpty(xpath))
            {
                toReturn = node;
                mayNeedToPrune = false;
            }
            else if (allowMultiple)
            {
                if (xpath.EndsWith("/*"))
                {
                    toReturn = node.SelectSingleNode(xpath.Substring(0, xpath.Length - 2), serializer.Manager);
                    if (toReturn == null)
                        toReturn = node.GetOrCreateNode(new XPath(xpath.Substring(0, xpath.Length - 2)), serializer.Manager);
                    else
                        mayNeedToPrune = false;
                }
                else if (!isRoot)
                {
                    //create a new node at depth n+1, because we're allowing multiple instances of our member!
                    XmlNode exactMatch = node.SelectSingleNode(xpath, serializer.Manager);
                    // An element already exists at this path, so a new branch is built instead of
                    // writing into it.
                    if (exactMatch != null)
                    {
                        string largestCorrelation = xpath.GetMaxCorrelation(branches.Keys.ToArray());
                        toReturn = exactMatch.GetSpecifiedIntermediate(node, largestCorrelation, serializer.Manager);
                        // R3: Because we can create new elements rather than adding on to our neighbor's path, we know...outside of the below edge case...
                        // that the member needs to have a path that goes more isn't covered by the members that were serialized before it
                        bool wasLatestSerialized = toReturn == exactMatch && largestCorrelation == xpath;

                        string extraNamespaceToUse = "";
                        if (wasLatestSerialized)
                        {
                            // This is a bit of a corner case where we needed that XmlSerializer.CREATE_UNIGNORABLE_ELEMENT attribute
                            // We occassionally get an exact match because we've read in the information before and are just making
                            // a neighbor for them to live in, even though it doesn't technically have it's own branch.
                            // ISSUE:  Consider the simplest of cases: <cf:CADfusion> <CallKeywordValue> <ValueListURN>!!</ValueListURN> <ValueText>!!</ValueText> </CallKeywordValue> </cf:CADfusion>
                            //          as we deserialze <ValueListURN> (args not shown) we register if with our dictionary.  As we then GetBranch() (the next time we encounter a teammate to ValueListURN) we get ValueListURN,
                            //          but we make it a teammate of itself!  Ultimately, the below logic asserts "If we're about to make a sibling of the same name, that sibling should only be created if 
                            //          it is supposed to exist as a sibling (Had a member attribute with XPath CADfusion/CallKeywordValue/ValueListURN)
                            toReturn = toReturn.SelectSingleNode("..", serializer.Manager);
                            // Worked case: xpath and the correlation are both "a/b/c", and the
                            // match is that element. We step up to "a/b", the prefix becomes "c",
                            // and the path suffix is empty, so a new sibling "c" is created beside
                            // the existing one.
                            extraNamespaceToUse = largestCorrelation.Substring(largestCorrelation.LastIndexOf('/') + 1);
                        }
                        if (toReturn == null)
                            toReturn = node.CreateNewBranch(new XPath(extraNamespaceToUse + xpath.Substring(largestCorrelation.Length)), serializer.Manager);
                        else
                            toReturn = toReturn.CreateNewBranch(new XPath(extraNamespaceToUse + xpath.Substring(largestCorrelation.Length)), serializer.Manager);
                    }
                    else
                    {
                        string maxPath;
                        // Nothing matched yet, so the missing steps in maxPath are built under the
                        // node returned.
                        toReturn = node.GetMaximallyExtantNodeAlongPath(xpath, serializer.Manager, out maxPath);
                        toReturn = toReturn.CreateNewBranch(new XPath(maxPath), serializer.Manager);
                    }
                    // The new branch already gives this value its own element, so the nested
                    // serializer must not create another.
                    actuallyAllowMultiple = false;
                }
                else
                {
                    mayNeedToPrune = false;
                    toReturn = node;
                }
            }
            else
            {
                // Single-valued: write into an existing node if one matches, otherwise create the
                // path.
                toReturn = node.SelectSingleNode(xpath, serializer.Manager);
                if (toReturn == null)
                    toReturn = node.GetOrCreateNode(new XPath(xpath), serializer.Manager);
                else
                    mayNeedToPrune = false;
            }

            // Primitives are written as text. Other types go to the registered serializer. For
            // root paths it gets its own copy of branches, so its registrations do not leak back;
            // otherwise it gets null.
            if (XmlSerializer.PrimitiveHelps.VerifyIsPrimitive(t))
            {
                if (converted.GetType() == typeof(DateTime) || converted.GetType() == typeof(DateTime?))
                {
                    // "s" writes yyyy-MM-ddTHH:mm:ss with no fractional seconds and no zone
                    // designator, so sub-second precision and the Kind are lost.
                    toReturn.InnerText = ((DateTime)converted).ToString("s");
                }
                else
                {
                    // Written in the invariant culture, as ConvertToPrimitive reads numbers back.
                    toReturn.InnerText = System.Convert.ToString(converted, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            else if (!serializer.EnsureSerializer(t).Invoke(toReturn, converted, t, actuallyAllowMultiple, (isRoot ? new Dictionary<string, XmlNode>(branches) : null))
                // only prune when we created this node in the process of serialization
                && mayNeedToPrune)
            {
                // Detaches the node this call created, so a failed nested write leaves no empty
                // element behind.
                XmlNode unsuccessfulNode = toReturn.SelectSingleNode("..");
                if (unsuccessfulNode != null)
                    unsuccessfulNode.RemoveChild(toReturn);
                toReturn = null;
            }

            // Records where this member was written so GetBranch can find it for later members
            // that share the path.
            AddIfNotPresent(serializer, new XPath(xpath).Branch, toReturn, node, branches);
            return toReturn;
        }
    }
}
