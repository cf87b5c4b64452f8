/*
 * Base attribute for values wrapped in DeltaField<T>, so that only values actually posted are
 * written. Reading and writing each go through reflection. GetValue calls GetTValue<T> with T
 * taken from the target type's first generic argument. ShouldCreate finds the DeltaField<T> base
 * of the value and calls ShouldSerializeDeltaField<T>.
 */
using BELVANIX.REST.Models;
using BELVANIX.Xml;
using System;
using System.Xml;

namespace BELVANIX.CADfusion
{
    /// <summary>
    /// Base class for xml path-bound fields, ensures that data has been posted between refresh frames.
    /// </summary>
    public class XDeltaFieldAttribute : XPathKeyedAttribute
    {
        public XDeltaFieldAttribute(string xpath, string key = "ext:ServiceCall", int ordinal = 0)
            : base(key, xpath, XPathFlags.IgnoreNamespaces)
        {
            Ordinal = ordinal;
        }
        

        public override object GetValue(XmlSerializer serializer, XmlNode node, Type t)
        {
            // The target type must be generic, e.g. DeltaField<string> leads to GetTValue<string>.
            return GetType().GetMethod("GetTValue").MakeGenericMethod(t.GetGenericArguments()[0]).Invoke(this, new object[] { serializer, node });
        }

        /// <summary>
        /// Walks up from the given type toward object and returns the first DeltaField&lt;&gt; base
        /// with its argument, or null for both when there is none.
        /// </summary>
        private static Type GetDeltaFieldBaseClass(Type type, out Type paramType)
        {
            for (var baseType = type; baseType != typeof(object); baseType = baseType.BaseType)
                if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(DeltaField<>))
                {
                    paramType = baseType.GetGenericArguments()[0];
                    return baseType;
                }

            paramType = null;
            return null;
        }

        public override bool ShouldCreate(object currentValue, XmlNode node, XmlSerializer serializer)
        {
            if (!base.ShouldCreate(currentValue, node, serializer))
                return false;

            Type paramType;
            GetDeltaFieldBaseClass(currentValue.GetType(), out paramType);
            if (paramType == null)
                return false;

            var method = GetType().GetMethod("ShouldSerializeDeltaField");
            // Only an open generic method can be constructed with the found argument type.
            if (!method.IsGenericMethodDefinition)
                return false;
            var retVal = method.MakeGenericMethod(paramType).Invoke(this, new object[] { currentValue }) as bool?;

            return retVal != null && (bool)retVal;
        }

        public object GetTValue<T>(XmlSerializer serializer, XmlNode node)
        {
            // A value of type T is wrapped in a new DeltaField<T> with only Value set; a value of
            // another type is passed through unchanged.
            var val = base.GetValue(serializer, node, typeof(T));
            if (val != null && typeof(T).IsAssignableFrom(val.GetType()))
                return new DeltaField<T> { Value = (T)val };
            return val;
        }

        public bool ShouldSerializeDeltaField<T>(DeltaField<T> field)
        {
            // A field is written only when it is both posted and holds a non-null value.
            return field.IsPosted && field.Value != null;
        }
    }
}
