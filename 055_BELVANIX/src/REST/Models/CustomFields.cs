/*
 * Holds named string fields in a case-insensitive dictionary, which Json.NET serializes under the
 * name fields. The indexer, SetField and the Source setter all write into that one dictionary, and
 * reading through the indexer creates any missing field.
 */
using BELVANIX.Xml;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BELVANIX.REST.Models
{
    [Description("An object which stores a set of custom fields not otherwise specified on the object")]
    public class CustomFields
    {

        [JsonProperty("fields")]
        protected Dictionary<string, DeltaField<string>> m_fields = new Dictionary<string, DeltaField<string>>(StringComparer.OrdinalIgnoreCase);

        [JsonIgnore]
        [XPath("ext:CallKeywordValue[em:ValueListURN='{0}']/em:ValueText", 0)]
        public virtual Dictionary<String, DeltaField<String>> Source
        {
            // Returns a new case-sensitive dictionary, so adding or removing keys in it does not
            // change the stored fields.
            get
            {
                Dictionary<String, DeltaField<String>> retVal = new Dictionary<string, DeltaField<string>>();
                foreach (var @field in this.m_fields)
                    retVal.Add(@field.Key, @field.Value);
                return retVal;
            }
            set
            {
                // Replaces every field; keys that differ only by case collapse into one, with the
                // last written winning, and a null value throws when enumerated.
                this.m_fields = new Dictionary<string, DeltaField<string>>(StringComparer.OrdinalIgnoreCase);
                foreach (var @field in value)
                    this.m_fields[@field.Key] = @field.Value;
            }
        }

        [Description("Safely retrieves a value from the custom field dictionary. If the given fieldName is not found, returns the given defaultValue instead.")]
        public virtual DeltaField<String> TryGetValue(String fieldName, DeltaField<String> defaultValue)
        {
            DeltaField<String> retVal;
            if (m_fields.TryGetValue(fieldName, out retVal))
                return retVal;
            return defaultValue;
        }

        public virtual DeltaField<String> this[String fieldName]
        {
            get
            {
                // Reading a missing name stores and returns an empty field, so lookups add keys;
                // TryGetValue reads without adding.
                if (!this.m_fields.ContainsKey(fieldName))
                    this.m_fields[fieldName] = new DeltaField<String>();
                return this.m_fields[fieldName];
            }
            set
            {
                DeltaField<String> fieldValue;
                // Null is stored as an empty field, so this setter never stores a null entry.
                if (value == null)
                    fieldValue = new DeltaField<string>();
                else
                    fieldValue = value;
                this.m_fields[fieldName] = fieldValue;
            }
        }

        public virtual bool Remove(string fieldName)
        {
            // Returns false when no field matches the name in any casing.
            return this.m_fields.Remove(fieldName);
        }

        [XmlInvoke("ext:CallKeywordValue", 0, XInvokeWhen.Any)]
        [XmlInvoke("ext:ResourceKeywordValue", 0, XInvokeWhen.Any)]
        public virtual void SetField(
            [XPath("em:ValueListURN", 0)]String fieldName,
            [XPath("em:ValueText", 0)]String value)
        {
            // Converts the text through DeltaField's conversion from string and stores it through
            // the indexer.
            this[fieldName] = (DeltaField<String>)value;
        }
    }
}
