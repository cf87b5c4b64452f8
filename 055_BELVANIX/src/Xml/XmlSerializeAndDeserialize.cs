/*
 * Turns objects into XML and back through reflection over XPath-annotated members. On the
 * serializing side, each annotated property gets a PropertySerializer that reads the value from
 * the parent object and hands dictionaries, collections or single values to its XPathAttribute,
 * wrapping any failure in an XmlSerializerException. On the deserializing side, DefaultCreator
 * builds instances through an XmlConstructor-marked constructor or the parameterless one.
 * Property, field and method deserializers then fill the new object from nodes found by XPath.
 * PrimitiveHelps converts node text into the fifteen recognized primitive types and Nullable forms
 * of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace BELVANIX.Xml {
    public partial class XmlSerializer {
        #region Serializer
        /// <summary>
        /// Provides conversions between string data existing on a xml node to a primitive type.
        /// </summary>
        public static class PrimitiveHelps {
            /// <summary>
            /// A list of all the primitives that are recognized by this interface.
            /// </summary>
            private static List<Type> m_primitives =
                new List<Type> {
                    typeof(bool),typeof(string),typeof(int),typeof(double),
                    typeof(char), typeof(byte), typeof(short), typeof(long), 
                    typeof(float), typeof(decimal), typeof(sbyte), typeof(ushort),
                    typeof(uint), typeof(ulong), typeof(DateTime)
                };

            /// <summary>
            /// Returns true if the type is equal to or is Nullable of any primitive that this interface recognizes.
            /// </summary>
            /// <param name="t"></param>
            /// <returns></returns>
            public static bool VerifyIsPrimitive(Type t) {
                // Recognition goes through GetPrimitiveTypeFrom, so a type counts when it is in
                // m_primitives or is Nullable of one of them; for example int? passes, while int[]
                // or object do not.
                return t != null && GetPrimitiveTypeFrom(t) != null;
            }

            /// <summary>
            /// Gets the primitive type of the nullable type, or the type itself.
            /// </summary>
            /// <param name="t"></param>
            /// <returns></returns>
            private static Type GetPrimitiveTypeFrom(Type t) {
                // Exact matches are checked first. A Nullable<T> is unwrapped to T only if T
                // itself is in the list, so int? yields int, but a Nullable of a struct outside
                // the list yields null.
                if (m_primitives.Contains(t)) {
                    return t;
                }else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)) {
                    var tp = t.GetGenericArguments();
                    if (tp.Length == 1 && m_primitives.Contains(tp[0])) {
                        return tp[0];
                    }else {
                        return null;
                    }
                }else {
                    return null;
                }
            }
            /// <summary>
            /// Converts the string into an object of <paramref name="type"/> type.
            /// </summary>
            /// <param name="s"></param>
            /// <param name="type"></param>
            /// <returns></returns>
            public static object ConvertToPrimitive(string s, Type type) {
                // A null string never converts, so a missing value yields null even for string and
                // nullable targets. An unrecognized type also yields null rather than throwing.
                if (type == null || s == null) return null;
                Type primitiveType = GetPrimitiveTypeFrom(type);
                if (primitiveType == null) return null;
                return ConvertToTruePrimitive(s, primitiveType);
            }

            /// <summary>
            /// Any conversion failure is swallowed and reported as null, so callers cannot tell a
            /// malformed value from an absent one. For example "abc" for int, an empty string for
            /// int, or "1" for bool all give null, while an empty string for string gives the empty
            /// string.
            /// </summary>
            private static object ConvertToTruePrimitive(string s, Type primitiveType) {
                try {
                    if (primitiveType == typeof(bool)) return Convert.ToBoolean(s);
                    if (primitiveType == typeof(string)) return s;
                    if (primitiveType == typeof(int)) return Convert.ToInt32(s);
                    // Only double, float and decimal parse with the invariant culture, so "1.5"
                    // reads the same on any machine; the other numeric conversions and the
                    // DateTime conversion use Convert's current-culture parsing.
                    if (primitiveType == typeof(double)) return Convert.ToDouble(s, CultureInfo.InvariantCulture);
                    // Convert.ToChar accepts only a one-character string; longer or empty text
                    // throws and so becomes null.
                    if (primitiveType == typeof(char)) return Convert.ToChar(s);
                    if (primitiveType == typeof(byte)) return Convert.ToByte(s);
                    if (primitiveType == typeof(short)) return Convert.ToInt16(s);
                    if (primitiveType == typeof(long)) return Convert.ToInt64(s);
                    if (primitiveType == typeof(float)) return Convert.ToSingle(s, CultureInfo.InvariantCulture);
                    if (primitiveType == typeof(decimal)) return Convert.ToDecimal(s, CultureInfo.InvariantCulture);
                    if (primitiveType == typeof(sbyte)) return Convert.ToSByte(s);
                    if (primitiveType == typeof(ushort)) return Convert.ToUInt16(s);
                    if (primitiveType == typeof(uint)) return Convert.ToUInt32(s);
                    if (primitiveType == typeof(ulong)) return Convert.ToUInt64(s);
                    // Parsed dates are always returned as UTC. Text without zone information is
                    // labelled UTC without moving the clock value, text read as local time is
                    // shifted to UTC, and an already-UTC value passes through unchanged.
                    if (primitiveType == typeof(DateTime)) {
                        var dt = Convert.ToDateTime(s);
                        if (dt.Kind == DateTimeKind.Unspecified) {
                            dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                        }
                        else if (dt.Kind == DateTimeKind.Local) {
                            dt = dt.ToUniversalTime();
                        }
                        return dt;
                    }
                }
                catch (Exception) {
                    return null;
                }
                // Reached only if primitiveType falls outside the branches above, which cannot
                // happen for the types in m_primitives, since each has a branch.
                return null;
            }

        }

        /// <summary>
        /// Base for the per-member writers of a type. CompareTo ranks instances by the Ordinal
        /// taken from the member's XPath attribute, and any object that is not a MemberSerializer
        /// compares as smaller.
        /// </summary>
        private abstract class MemberSerializer : IComparable {
            public int Ordinal { get; protected set; }

            public MemberSerializer(int ordinal) {
                Ordinal = ordinal;
            }

            /// <summary>
            /// Writes this member of parent under node and returns whether something was written;
            /// forceMultiple and the shared branches dictionary are passed on to the
            /// attribute-level serialization.
            /// </summary>
            public abstract bool Serialize(XmlNode node, 
                                            object parent, 
                                            bool forceMultiple, 
                                            Dictionary<string, XmlNode> branches);

            public int CompareTo(object obj) {
                MemberSerializer ms = obj as MemberSerializer;
                if (ms == null) return 1;
                return Ordinal.CompareTo(ms.Ordinal);
            }
        }

        private class PropertySerializer : MemberSerializer {
            public XPathAttribute XPathAtt { get; set; }
            public PropertyInfo Info { get; set; }
            public XmlSerializer Serializer { get; set; }

            /// <summary>
            /// Drops a single leading slash so the path is treated relative to the current node:
            /// "/a/b" becomes "a/b", while "//a" becomes "/a".
            /// </summary>
            public string XPath { get {
                string s = XPathAtt.XPath;       
                if(s.StartsWith("/")) {
                    return s.Substring(1);
                }
                return s;
            } }

            /// <summary>
            /// The type a single value is serialized as: the XMask type found for the property's
            /// declared type, or the declared type itself.
            /// </summary>
            public Type Mask { get; set; }

            public PropertySerializer(XmlSerializer serializer, PropertyInfo pi, XPathAttribute xpath) : base(xpath.Ordinal) {
                Serializer = serializer;
                Info = pi;
                XPathAtt = xpath;
                Type masking;
                if (serializer.CheckForMasks(Info.PropertyType, out masking)) {
                    Mask = masking;
                }else {
                    Mask = Info.PropertyType;
                }
            }

            /// <summary>
            /// Copies every prefix declared locally in the serializer's namespace manager onto the
            /// document element as an xmlns:prefix attribute. It does nothing for non-document
            /// nodes or for a document that has no root element yet.
            /// </summary>
            void InitializeDocument(XmlDocument doc) {
                if (doc == null) return;
                if (doc.Attributes != null) return;
                var docElement = doc.DocumentElement;
                if (docElement == null) return;
                foreach(var kvp in Serializer.Manager.GetNamespacesInScope(XmlNamespaceScope.Local)) {
                    doc.DocumentElement.SetAttribute("xmlns:" + kvp.Key, kvp.Value);
                }
            }

            /// <summary>
            /// Reads the property from parent and dispatches on the runtime value: dictionary
            /// first, then any other ICollection, then a single value. The dictionary test must
            /// come first because a generic Dictionary is also an ICollection and would otherwise
            /// be written as bare key/value pairs.
            /// </summary>
            public override bool Serialize(XmlNode node,
                                                object parent,
                                                bool forceMultiple,
                                                Dictionary<string, XmlNode> branches) {
                try {
                    // A null parent or a null property value writes nothing and reports false, so
                    // no attribute-level serialization is attempted for absent data.
                    if (parent == null) return false;
                    XmlDocument doc = node as XmlDocument;
                    var wow = Info.GetValue(parent, null);
                    if (wow == null) {
                        return false;
                    }
                    bool ret = true;
                    var asCollection = wow as ICollection;
                    DictionaryWrapper dictionary = new DictionaryWrapper(wow);
                    
                    // Each entry passes the key's string form to GetBranch. The value's type, or
                    // its XMask, is chosen per entry from the runtime value, so mixed value types
                    // in one dictionary are each written as their own type. forceMultiple is
                    // always true here.
                    if(dictionary.IsValid) {
                        foreach (var kvp in dictionary) {
                            string path;
                            XmlNode original = XPathAtt.GetBranch(node, branches, out path, new string[] { kvp.Key.ToString() });
                            Type kvpType;
                            if (Serializer.CheckForMasks(kvp.Value.GetType(), out kvpType)) {
                                XPathAtt.Serialize(Serializer, original, path, kvpType, kvp.Value, true, branches);
                            }else {
                                XPathAtt.Serialize(Serializer, original, path, kvp.Value.GetType(), kvp.Value, true, branches);
                            }
                        }

                    }
                    else if (asCollection != null) {
                        // Each item gets its own branch lookup and its own runtime type or XMask.
                        // ret stays true for collections and dictionaries whatever each item's
                        // serialization returns, and an empty collection also returns true.
                        foreach (var value in asCollection) {
                            string path;
                            XmlNode original = XPathAtt.GetBranch(node, branches, out path, new string[0]);
                            Type vType;
                            if (Serializer.CheckForMasks(value.GetType(), out vType)) {
                                XPathAtt.Serialize(Serializer, original, path, vType, value, true, branches);
                            }else {
                                XPathAtt.Serialize(Serializer, original, path, value.GetType(), value, true, branches);
                            }
                        }
                    }
                    else{
                        string path;
                        XmlNode original = XPathAtt.GetBranch(node, branches, out path, new string[0]);
                        // For a single value the precomputed Mask is used rather than the runtime
                        // type, and success means the attribute's Serialize returned a non-null
                        // result.
                        ret = XPathAtt.Serialize(Serializer, original, path, Mask, wow, forceMultiple, branches) != null;
                    }
                    // Namespace declarations are added after the member is written, so a document
                    // that has just gained its root element receives them.
                    InitializeDocument(doc);
                    return ret;
                }catch(Exception e) {
                    // Every failure, including reflection errors from the getter, is rethrown
                    // wrapped with the property name for diagnosis.
                    throw new XmlSerializerException("Serializer exception", e) { PropertyName = Info.Name };
                }
            }

            

            /// <summary>
            /// Presents any object implementing IDictionary&lt;K,V&gt; as a sequence of
            /// object/object pairs, so dictionaries of arbitrary generic types can be walked
            /// without knowing K and V at compile time.
            /// </summary>
            private class DictionaryWrapper : IEnumerable<KeyValuePair<object,object>> {
                public Type KeyType { get; private set; }
                public Type ValueType { get; private set; }
                public bool IsValid { get; private set; }
                public Type DictionaryType { get; private set; }
                public object Sample { get; private set; }

                /// <summary>
                /// IsValid is false when sample is null or implements no IDictionary&lt;,&gt;.
                /// KeyType, ValueType and Sample stay unset in that case, so enumeration must only
                /// be attempted when IsValid is true.
                /// </summary>
                public DictionaryWrapper(object sample) {
                    IsValid = false;
                    DictionaryType = GetDictionaryType(sample);
                    if (DictionaryType != null) {
                        IsValid = true;
                        var args = DictionaryType.GetGenericArguments();
                        KeyType = args[0];
                        ValueType = args[1];
                        Sample = sample;
                    }
                }

                /// <summary>
                /// Scans the runtime type's interfaces and returns the first closed
                /// IDictionary&lt;,&gt;. A non-generic Hashtable, for instance, is not matched and
                /// falls through to the ICollection path.
                /// </summary>
                private Type GetDictionaryType(object sample) {
                    if (sample == null) return null;
                    foreach (Type t in sample.GetType().GetInterfaces()) {
                        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                            return t;
                    }
                    return null;
                }

                /// <summary>
                /// Key and Value are read by reflection because each element is a KeyValuePair
                /// whose type arguments are known only at runtime.
                /// </summary>
                private object GetKey(object KeyValuePair) {
                    return KeyValuePair.GetType().GetProperty("Key").GetValue(KeyValuePair, new object[] { });
                }
                private object GetValue(object KeyValuePair) {
                    return KeyValuePair.GetType().GetProperty("Value").GetValue(KeyValuePair, new object[] { });
                }

                /// <summary>
                /// Elements whose runtime type is not a KeyValuePair&lt;,&gt; are skipped silently.
                /// </summary>
                public IEnumerator<KeyValuePair<object,object>> GetEnumerator() {
                    foreach(var kvp in (IEnumerable)Sample) {
                        var trueType = kvp.GetType();
                        if (trueType.IsGenericType && trueType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>)) {
                            yield return new KeyValuePair<object, object>(GetKey(kvp), GetValue(kvp));
                        }
                    }
                }

                /// <summary>
                /// Same walk as the generic enumerator, exposed through the non-generic interface.
                /// </summary>
                IEnumerator IEnumerable.GetEnumerator() {
                    foreach (var kvp in (IEnumerable)Sample) {
                        var trueType = kvp.GetType();
                        if (trueType.IsGenericType && trueType.GetGenericTypeDefinition() == typeof(KeyValuePair<,>)) {
                            yield return new KeyValuePair<object, object>(GetKey(kvp), GetValue(kvp));
                        }
                    }
                }
            }
        }
        #endregion

        #region Deserializer

        /// <summary>
        /// A package containing a ConstructorInfo and the XmlConstructorAttribute indicating that it is
        /// composite
        /// </summary>
        private struct ConstructorPackage {
            /// <summary>
            /// A default package has a null Constructor and a null Attribute, which DefaultCreator
            /// reads as meaning there is no composite constructor.
            /// </summary>
            public ConstructorInfo Constructor { get; set; }
            /// <summary>
            /// Defines the composition attribute of the ConstructorInfo
            /// </summary>
            public XmlConstructorAttribute Attribute { get; set; }
        }

        /// <summary>
        /// Returns all of the ConstructorInfos along with the XmlConstructorAttributes indicating they are composite constructors.
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private static IEnumerable<ConstructorPackage> GetConstructorPackages(Type t) {
            // Yields public constructors in reflection order, each paired with its first
            // XmlConstructorAttribute. Inherited attributes are not considered, and the break
            // stops a constructor carrying several such attributes from being yielded more than
            // once.
            foreach (var ci in t.GetConstructors()) {
                foreach (var o in ci.GetCustomAttributes(typeof(XmlConstructorAttribute), false)) {
                    ConstructorPackage package = new ConstructorPackage();
                    package.Constructor = ci;
                    package.Attribute = o as XmlConstructorAttribute;
                    if (package.Attribute != null) {
                        yield return package;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tries to create an object of type t using a composite constructor.
        /// The composite constructor is defined in a XmlConstructorAttribute and
        /// contains xpaths relative to the current node informing the method how it
        /// should fill the constructor parameters. Falls back to the parameterless constructor.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private object DefaultCreator(Type t, XmlNode node) {
            // Only the first marked constructor is tried. With none, FirstOrDefault yields an
            // empty package and creation falls to the parameterless constructor.
            var package = GetConstructorPackages(t).FirstOrDefault();
            var c = package.Constructor;
            var att = package.Attribute;
            if (c != null && att != null) {
                var parameters = c.GetParameters();
                // The attribute must give exactly one XPath per parameter, matched by position; a
                // count mismatch silently skips the composite constructor. For example, a
                // constructor (string name, int age) with XPaths {"@name", "age"} takes each
                // argument from the node its XPath selects relative to the current node.
                if (parameters.Length == att.XPaths.Length) {
                    object[] pobjs = new object[parameters.Length];
                    for (int i = 0; i < pobjs.Length; ++i) {
                        var locNode = node.SelectSingleNode(att.XPaths[i], Manager);
                        // A parameter whose XPath selects nothing stays null in pobjs. Each found
                        // node is converted through EnsureDeserializer, so registered or cached
                        // deserializers for the parameter type apply.
                        if (locNode != null) {
                            pobjs[i] = EnsureDeserializer(parameters[i].ParameterType)(locNode);
                        }
                    }
                    return c.Invoke(pobjs);
                }
            }
            try {
                // Activator's MissingMethodException is replaced by one that names the type,
                // signalling that neither creation route is available.
                return Activator.CreateInstance(t);
            }catch (MissingMethodException) {
                throw new MissingMethodException(string.Format("No XmlConstructor and no parameterless constructor defined for type {0}.",t.Name));
            }
        }

        /// <summary>
        /// Member deserializers iterate through the direct XPath children
        /// of the node and perform the appropriate object modifications 
        /// on them.
        /// </summary>
        private abstract class MemberDeserializer : IComparable {

            /// <summary>
            /// Deserializes the constructed object from the node and applies the 
            /// child property to the parent.
            /// </summary>
            /// <param name="node"></param>
            /// <param name="parent"></param>
            public abstract void Deserialize(XmlNode node, object parent);

            public int Ordinal { get; protected set; }
            /// <summary>
            /// Same ordering rule as MemberSerializer: by Ordinal, with any object that is not a
            /// MemberDeserializer ranked below.
            /// </summary>
            public int CompareTo(object o) {
                MemberDeserializer serializer = o as MemberDeserializer;
                if (serializer == null) return 1;
                return Ordinal.CompareTo(serializer.Ordinal);
            }

            public MemberDeserializer(int ordinal) {
                Ordinal = ordinal;
            }
        }

        /// <summary>
        /// Handles properties that can be properly (wait for it!) property-ly deserialized.
        /// </summary>
        private class PropertyDeserializer : MemberDeserializer {
            public PropertyInfo Info;
            public XmlSerializer Deserializer;
            public XPathAttribute XPath;

            public PropertyDeserializer(XmlSerializer deserializer, PropertyInfo info, XPathAttribute xatt) : base(xatt.Ordinal) {
                Info = info;
                Deserializer = deserializer;
                this.XPath = xatt;
            }

            /// <summary>
            /// A writable property is assigned only when the attribute produced a non-null value,
            /// so a missing node keeps the property's existing value. A read-only property is
            /// filled in place: its current value is fetched and handed to the data writer for the
            /// property's declared type, which relies on the getter returning an existing object.
            /// </summary>
            public override void Deserialize(XmlNode node, object parent) {
                if (Info.CanWrite) {
                    var create = this.XPath.GetValue(Deserializer, node, Info.PropertyType);
                    if (create != null) {
                        Info.SetValue(parent, create);
                    }
                }else {
                    Deserializer.EnsureDataWriter(Info.PropertyType)(node, Info.GetValue(parent));
                }
            }
        }

        /// <summary>
        /// Handles fields that can be deserialized.
        /// </summary>
        private class FieldDeserializer : MemberDeserializer {
            public FieldInfo Info;
            public XmlSerializer Deserializer;
            public XPathAttribute XPath;

            public FieldDeserializer(XmlSerializer deserializer, FieldInfo info, XPathAttribute att) : base(att.Ordinal) {
                Info = info;
                Deserializer = deserializer;
                this.XPath = att;
            }

            public override void Deserialize(XmlNode node, object parent) {
                // Unlike the property path, the field is assigned even when the value is null, so
                // a missing node overwrites whatever the field held.
                Info.SetValue(parent, this.XPath.GetValue(Deserializer, node, Info.FieldType));
            }
        }

        /// <summary>
        /// Handles methods that can be invoked to modify the item.
        /// </summary>
        private class MethodDeserializer : MemberDeserializer {
            public MethodInfo Info;
            public XmlInvokeAttribute XInvoke;
            public XmlSerializer Deserializer;

            public MethodDeserializer(XmlSerializer deserializer, MethodInfo info, XmlInvokeAttribute att) : base(att.Ordinal) {
                Info = info;
                XInvoke = att;
                Deserializer = deserializer;
            }

            /// <summary>
            /// Builds one argument per parameter through the attribute. If every argument comes
            /// back null, the result is null, nothing at the node was usable, and the method is not
            /// called.
            /// </summary>
            private object[] ConstructParameters(XmlNode node) {
                var parameters = Info.GetParameters();
                object[] pval = new object[parameters.Length];
                bool ret = false;
                for (int i = 0; i < parameters.Length; ++i) {
                    pval[i] = XInvoke.GetParameterValue(Deserializer, node, parameters[i]);
                    if (pval[i] != null) {
                        ret = true;
                    }
                }
                if (!ret) return null;
                return pval;
            }

            /// <summary>
            /// Calls the method once per node matched by the invoke XPath, skipping nodes without
            /// children unless InvokeWhen is Any. For example, three matching child elements lead
            /// to up to three calls, in document order.
            /// </summary>
            public override void Deserialize(XmlNode node, object parent) {
                if (node == null) return;
                foreach (var n in node.SelectNodes(this.XInvoke.XPath, Deserializer.Manager)) {
                    if (XInvoke.InvokeWhen == XInvokeWhen.Any || ((XmlNode)n).HasChildNodes) {
                        object[] pval = ConstructParameters(n as XmlNode);
                        if (pval != null) Info.Invoke(parent, pval);
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the name of the property whose serialization failed, as set by PropertySerializer,
    /// with the original error as the inner exception.
    /// </summary>
    public class XmlSerializerException : Exception {
        public XmlSerializerException(string message, Exception b) : base(message,b) { }

        public string PropertyName {
            get; set;
        }
    }
}
