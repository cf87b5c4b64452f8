/*
 * Holds the per-type caches that drive XML conversion and builds their default entries by
 * reflection the first time a type is requested. For deserialization, primitives convert the
 * node's inner text. Other types are redirected to an XMask type when one applies, or else created
 * through CreateNewObject and filled by a data writer that runs the type's property, field and
 * method deserializers. Serialize creates a document on the namespace manager's name table and
 * runs the type's serializer over its XPath-annotated properties. Register and Clear methods
 * replace or drop cache entries, so later lookups use the replacement or rebuild the default.
 */
namespace BELVANIX.Xml {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml;
    using System.Linq;

    public partial class XmlSerializer {

        /// <summary>
        /// The caches are keyed by the exact Type, so List&lt;int&gt; and List&lt;string&gt; get
        /// separate entries. Entries are filled lazily by the Ensure methods and overwritten by the
        /// Register methods.
        /// </summary>
        private Dictionary<Type, XmlTypeDeserializer> m_deserializers = new Dictionary<Type, XmlTypeDeserializer>();
        private Dictionary<Type, XmlTypeSerializer> m_serializers = new Dictionary<Type, XmlTypeSerializer>();

        private Dictionary<Type, XmlDefaultTypeCreator> m_defaultTypeCreators = new Dictionary<Type, XmlDefaultTypeCreator>();
        private Dictionary<Type, XmlDataWriter> m_defaultDataWriters = new Dictionary<Type, XmlDataWriter>();

         public XmlSerializer(XmlNamespaceManager manager) {
            Manager = manager;
        }

        /// <summary>
        /// Namespace manager used to resolve prefixes in XPath queries and to declare the namespaces
        /// on serialized documents. It allows arbitrary xml namespaces to be used.
        /// </summary>
        public XmlNamespaceManager Manager { get; set; }

        /// <summary>
        /// Returns a new empty List&lt;T&gt; when t has one generic argument and List&lt;T&gt; is
        /// assignable to t, reporting T through genericType. IList&lt;int&gt; or
        /// IEnumerable&lt;int&gt; give a List&lt;int&gt; and int, while Dictionary&lt;K,V&gt; (two
        /// arguments) or a non-generic type give null and a null genericType.
        /// </summary>
        public IList GetListImplementation(System.Type t, out System.Type genericType) {
            if (t != null && t.IsGenericType) {
                var gargs = t.GetGenericArguments();
                if (gargs.Length == 1) {
                    var tML = typeof(List<>).MakeGenericType(gargs);
                    if (t.IsAssignableFrom(tML)) {
                        var ci = tML.GetConstructor(new Type[] { });
                        genericType = gargs[0];
                        return ci.Invoke(null) as IList;
                    }
                }
            }
            genericType = null;
            return null;
        }

        #region Deserializer

        /// <summary>
        /// Primitive types, including their Nullable forms, convert the node's InnerText and return
        /// null for a null node; every other type gets a closure that captures t.
        /// </summary>
        private XmlTypeDeserializer CreateDefaultDeserializer(Type t) {
            if (PrimitiveHelps.VerifyIsPrimitive(t)) {
                return new XmlTypeDeserializer((XmlNode node) => {
                    if (node == null) return null;
                    return PrimitiveHelps.ConvertToPrimitive(node.InnerText,t);
                });
            }else {
                return new XmlTypeDeserializer((XmlNode node) => {
                    Type masking;
                    object created;
                    // An XMask type is tried first. An instance of t itself is created only if
                    // deserializing as the mask yields null.
                    if (CheckForMasks(t, out masking)) {
                        created = Deserialize(node, masking);
                        if (created != null) return created;
                    }
                    created = CreateNewObject(node, t);
                    // The data writer is built afresh here instead of through EnsureDataWriter, so
                    // a writer registered with RegisterDataWriter is not used on this path and the
                    // member list is rebuilt by reflection on each call.
                    this.CreateDefaultDataWriter(t)(node, created);
                    return created;
                });
            }
        }

        /// <summary>
        /// Returns the cached deserializer or builds and caches the default, so a registered
        /// deserializer takes precedence until ClearDeserializer removes it.
        /// </summary>
        public XmlTypeDeserializer EnsureDeserializer(Type t) {
            XmlTypeDeserializer retr;
            if (m_deserializers.TryGetValue(t, out retr)) {
                return retr;
            }else {
                retr = CreateDefaultDeserializer(t);
                m_deserializers.Add(t, retr);
                return retr;
            }
        }

        /// <summary>
        /// A null type or a null deserializer is ignored; otherwise any existing entry, default or
        /// registered, is replaced.
        /// </summary>
        public void RegisterDeserializer(Type t, XmlTypeDeserializer deserializer) {
            if (t != null && deserializer != null) {
                m_deserializers[t] = deserializer;
            }
        }

        public void ClearDeserializer(Type t) {
            m_deserializers.Remove(t);
        }

        /// <summary>
        /// Starts at the document's RootNode and returns default(T) when the document is null or
        /// nothing was produced, so for a value type T a failed read looks like its zero value.
        /// </summary>
        public T Deserialize<T>(XmlDocument document) {
            if (document == null) return default(T);
            object created = Deserialize(document.RootNode(), typeof(T));
            if (created == null) return default(T);
            return (T)created;
        }

        public object Deserialize(XmlNode node, Type t) {
            if (node != null && t != null) {
                return EnsureDeserializer(t)(node);
            }
            return null;
        }

        #endregion

        #region XMaskAttribute

        /// <summary>
        /// The first mask attribute that names a type wins. Attributes on t itself are checked
        /// before attributes on the generic parameters of its definition.
        /// </summary>
        public bool CheckForMasks(Type t, out Type mask) {
            foreach (XMaskAttribute att in Masks(t)) {
                if (att != null && att.Type != null) {
                    mask = att.Type;
                    return true;
                }
            }
            mask = null;
            return false;
        }
        /// <summary>
        /// For a generic type, the attribute is read from the parameter of the generic definition
        /// and its Type is set to the actual argument. For example, if the definition Box&lt;T&gt;
        /// marks T with XMask, then Box&lt;Foo&gt; yields a mask of type Foo.
        /// </summary>
        private IEnumerable<XMaskAttribute> Masks(Type t) {
            if (t == null) {
                yield break;
            }
            object[] atts = t.GetCustomAttributes(typeof(XMaskAttribute), false);
            foreach (var att in atts) {
                yield return att as XMaskAttribute;
            }

            if (t.IsGenericType) {
                var actualDefinitions = t.GetGenericArguments();

                var typeMethod = t.GetGenericTypeDefinition();
                var theoreticalDefinitions = typeMethod.GetGenericArguments();

                if (actualDefinitions.Length == theoreticalDefinitions.Length) {
                    for (int i = 0; i < actualDefinitions.Length; ++i) {
                        var att = theoreticalDefinitions[i].GetCustomAttributes(typeof(XMaskAttribute), false).FirstOrDefault() as XMaskAttribute;
                        if (att != null) {
                            att.Type = actualDefinitions[i];
                            yield return att;
                        }
                    }
                }
            }
        }
        #endregion

        #region Serializer

        public XmlDocument Serialize<T>(T value) {
            return Serialize(value, typeof(T));
        }

        /// <summary>
        /// The document shares the manager's name table so prefixes resolve consistently. The
        /// serializer runs with force off and no branches, and the document is returned even when
        /// no member was written.
        /// </summary>
        public XmlDocument Serialize(object value, Type t) {
            if (value == null || t == null) return null;
            XmlDocument doc = new XmlDocument(Manager.NameTable);
            EnsureSerializer(t)(doc, value, t, false, null);
            return doc;
        }

        public void RegisterSerializer(XmlTypeSerializer serializer, Type t) {
            if (serializer != null && t != null) {
                m_serializers[t] = serializer;
            }
        }

        public void ClearSerializer(Type t) {
            m_serializers.Remove(t);
        }

        /// <summary>
        /// Returns null for a null type, otherwise the cached or newly built serializer.
        /// </summary>
        public XmlTypeSerializer EnsureSerializer(Type t) {
            if (t == null) return null;
            XmlTypeSerializer serializer;
            if (m_serializers.TryGetValue(t, out serializer)) {
                return serializer;
            }else {
                serializer = CreateDefaultSerializer(t);
                if(!m_serializers.ContainsKey(t)) m_serializers.Add(t, serializer);
                return serializer;
            }
        }

        /// <summary>
        /// Collects a serializer for each public property carrying an XPath attribute, plus the set
        /// of top-level branch names. These come from the type's first XBranches attribute and the
        /// first segment of each member XPath. For example, "a/b/c" contributes "a"; empty, "." and
        /// "*" segments are not added, and a path starting with '/' has an empty first segment and
        /// so adds nothing.
        /// </summary>
        private XmlTypeSerializer CreateDefaultSerializer(Type t) {
            var members = new SimpleSortedList<MemberSerializer>();
            var topLayers = new List<string>();
            var att = t.GetCustomAttributes(typeof(XBranchesAttribute), true);
            if (att.Length > 0) {
                var a = att[0];
                topLayers.AddRange((a as XBranchesAttribute).Paths);
            }
            foreach (MemberInfo info in t.GetMembers()) {
                foreach (var o in info.GetCustomAttributes(typeof(XPathAttribute), true)) {
                    var xO = o as XPathAttribute;
                    if (xO != null) {
                        var member = GetMemberSerializer(info, xO);
                        if (member != null) {
                            members.Add(member);
                            var xp = new XPath(xO.XPath);
                            var truncXp = xp.Branch;
                            if (!topLayers.Contains(truncXp) && !string.IsNullOrEmpty(truncXp) && truncXp != "." && truncXp != "*") topLayers.Add(truncXp);
                        }
                    }
                }
            }

            // A mask redirects to the mask type's serializer. Otherwise, the outermost call
            // creates a branch map with every top-level name mapped to null and passes it to each
            // member, while nested calls reuse the map they are given. The result is true if any
            // member wrote something.
            return new XmlTypeSerializer((XmlNode parent, object o, Type type, bool force, Dictionary<string,XmlNode> b) => {
                Type masking;
                if (CheckForMasks(type, out masking)) {
                    return EnsureSerializer(masking)(parent, o, masking, force, b);
                }else {
                    var branches = b != null ? b : topLayers.ToDictionary(layer => layer, layer => (XmlNode)null);
                    bool ret = false;
                    foreach (MemberSerializer m in members) {
                        if (m.Serialize(parent, o, force, branches)) {
                            ret = true;
                        }
                    }
                    return ret;
                }
            });
        }

        /// <summary>
        /// Only properties are serialized. Fields and methods with XPath attributes get null and
        /// are skipped by the caller.
        /// </summary>
        private MemberSerializer GetMemberSerializer(MemberInfo mi, XPathAttribute a) {
            PropertyInfo pInfo = mi as PropertyInfo;
            if (pInfo != null) {
                return new PropertySerializer(this, pInfo, a);
            }
            return null;
        }

        /// <summary>
        /// Uses a registered or cached creator, adding the DefaultCreator-based one the first time
        /// a type is seen.
        /// </summary>
        private object CreateNewObject(XmlNode node, Type t) {
            XmlDefaultTypeCreator creator = null;
            if (m_defaultTypeCreators.TryGetValue(t, out creator)) {
                return creator(node);
            }else {
                creator = (XmlNode n) => {
                    return this.DefaultCreator(t, n);
                };
                m_defaultTypeCreators.Add(t, creator);
                return creator(node);
            }
        }

        public void RegisterDefaultTypeCreator(Type t, XmlDefaultTypeCreator creator) {
            if (t != null && creator != null) {
                m_defaultTypeCreators[t] = creator;
            }
        }

        public void ClearDefaultTypeCreator(Type t) {
            m_defaultTypeCreators.Remove(t);
        }

        public void ClearDefaultDataWriter(Type t) {
            m_defaultDataWriters.Remove(t);
        }
        /// <summary>
        /// Cached counterpart of CreateDefaultDataWriter, used when a read-only property is filled
        /// in place.
        /// </summary>
        private XmlDataWriter EnsureDataWriter(Type t) {
            if (t == null) return null;
            XmlDataWriter writer;
            if (m_defaultDataWriters.TryGetValue(t, out writer))
                return writer;
            else {
                writer = CreateDefaultDataWriter(t);
                m_defaultDataWriters[t] = writer;
                return writer;
            }
        }
        public void RegisterDataWriter(Type t, XmlDataWriter writer) {
            if (t != null && writer != null) {
                m_defaultDataWriters[t] = writer;
            }
        }
        /// <summary>
        /// Gathers one deserializer per XPath attribute on every public member. The resulting
        /// writer runs them all in list order against the same node and object.
        /// </summary>
        private XmlDataWriter CreateDefaultDataWriter(Type t) {
            var members = new SimpleSortedList<MemberDeserializer>();
            foreach (MemberInfo info in t.GetMembers()) {
                var atts = info.GetCustomAttributes(typeof(XPathAttribute), true);
                if (atts.Any()) {
                    foreach(var att in atts) {
                        var xAtt = att as XPathAttribute;
                        if (xAtt != null) {
                            var memberInfo = GetMemberDeserializer(info, xAtt);
                            if (memberInfo != null) members.Add(memberInfo);
                        }
                    }
                }
            }
            return new XmlDataWriter((node,o) => {
                foreach (var member in members) {
                    member.Deserialize(node, o);
                }
            });
        }
        /// <summary>
        /// Properties and fields accept any XPath attribute, methods only an XmlInvokeAttribute.
        /// Other members, such as events, produce null and are left out.
        /// </summary>
        private MemberDeserializer GetMemberDeserializer(MemberInfo info, XPathAttribute att) {
            PropertyInfo prInfo = info as PropertyInfo;
            if (prInfo != null) {
                return new PropertyDeserializer(this, prInfo, att);
            }
            FieldInfo fieldInfo = info as FieldInfo;
            if (fieldInfo != null) {
                return new FieldDeserializer(this, fieldInfo, att);
            }
            MethodInfo methInfo = info as MethodInfo;
            if (methInfo != null) {
                XmlInvokeAttribute invAtt = att as XmlInvokeAttribute;
                if (invAtt == null) {
                    return null;
                }
                return new MethodDeserializer(this, methInfo, invAtt);
            }
            return null;
        }
        #endregion
    }
}
