/*
 * Maps enum members to the values of TextAttribute and RuntimeTypeAttribute placed on their
 * fields, doing the reflection once per key and then answering from a static dictionary. Each
 * lookup key is the enum's full type name and member name, plus a variant name for the
 * two-argument overloads, so results for different enum types do not share an entry. Misses are
 * cached as null as well. Several attributes may sit on one field, and the optional second
 * constructor argument names a variant that the two-argument Get overloads select by its string
 * form.
 */
namespace Melvato.Client.Lib.Enums
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    public static class EnumText
    {
        static Dictionary<string, string> _lookupCache = new Dictionary<string, string>();
        static Dictionary<string, string> _lookupCachePerType = new Dictionary<string, string>();

        public static string Get(Enum enumKey)
        {
            // Key is type name plus member name, e.g. member Red of enum Ns.Color gives
            // "Ns.Color:Red"; a value with no named member turns into its number, or a comma list
            // for combined flags, so GetMember finds nothing and the null branch below runs.
            var lookupKey = enumKey.GetType() + ":" + enumKey;
            // TryGetValue also succeeds for a cached null, so a member without a TextAttribute
            // skips reflection on later calls.
            lock (_lookupCache) { if (_lookupCache.TryGetValue(lookupKey, out var cachedType)) return cachedType; }

            var memInfo = enumKey.GetType().GetMember(enumKey.ToString()).FirstOrDefault();

            if (memInfo == null)
            {
                lock (_lookupCache) _lookupCache[lookupKey] = null;
                return null;
            }

            // When a field has several TextAttribute, this takes the first one returned whatever
            // its Type is, so a variant-tagged text can be returned here too.
            var attribute = memInfo.GetCustomAttributes(typeof(TextAttribute), false).FirstOrDefault() as TextAttribute;
            var result = attribute?.Value;
            lock (_lookupCache) _lookupCache[lookupKey] = result;
            return result;
        }

        public static string Get(Enum enumKey, Enum type)
        {
            // The variant adds its ToString to the key, e.g. Platform.Web adds ":Web".
            var lookupKey = enumKey.GetType() + ":" + enumKey + ":" + type;
            lock (_lookupCachePerType) { if (_lookupCachePerType.TryGetValue(lookupKey, out var cachedType)) return cachedType; }

            var memInfo = enumKey.GetType().GetMember(enumKey.ToString()).FirstOrDefault();
            if (memInfo == null)
            {
                lock (_lookupCachePerType) _lookupCachePerType[lookupKey] = null;
                return null;
            }

            var attributes = memInfo.GetCustomAttributes(typeof(TextAttribute), false);
            var enumerable = attributes as Attribute[] ?? attributes.ToArray();
            if (!enumerable.Any()) return null;
            // Compares against the attribute's Type, which its constructor set from the second
            // argument's ToString, so [Text("x", Platform.Web)] matches when type is Platform.Web;
            // an attribute with no variant has Type null and never matches here.
            var attributeAsType = enumerable.FirstOrDefault(x => ((TextAttribute)x).Type == type.ToString()) as TextAttribute;

            var result = attributeAsType?.Value;
            lock (_lookupCachePerType) _lookupCachePerType[lookupKey] = result;
            return result;
        }
    }

    public static class EnumRuntimeType
    {
        static Dictionary<string, Type> _lookupCache = new Dictionary<string, Type>();
        static Dictionary<string, Type> _lookupCachePerType = new Dictionary<string, Type>();

        [return: SuppressMessage("ReSharper", "JoinNullCheckWithUsage")]
        public static Type Get(Enum enumKey)
        {
            // Same key scheme and null caching as EnumText.Get, but the value read is the Type
            // held by RuntimeTypeAttribute.
            var lookupKey = enumKey.GetType() + ":" + enumKey;
            if (_lookupCache.TryGetValue(lookupKey, out var cachedType)) return cachedType;

            var memInfo = enumKey.GetType().GetMember(enumKey.ToString()).FirstOrDefault();

            if (memInfo == null)
            {
                _lookupCache[lookupKey] = null;
                return null;
            }

            var attribute = memInfo.GetCustomAttributes(typeof(RuntimeTypeAttribute), false).FirstOrDefault() as RuntimeTypeAttribute;
            var result = attribute?.Value;
            _lookupCache[lookupKey] = result;
            return result;
        }

        [return: SuppressMessage("ReSharper", "JoinNullCheckWithUsage")]
        public static Type Get(Enum enumKey, Enum type)
        {
            var lookupKey = enumKey.GetType() + ":" + enumKey + ":" + type;
            if (_lookupCachePerType.TryGetValue(lookupKey, out var cachedType)) return cachedType;

            var memInfo = enumKey.GetType().GetMember(enumKey.ToString()).FirstOrDefault();
            if (memInfo == null)
            {
                _lookupCachePerType[lookupKey] = null;
                return null;
            }
            
            var attributes = memInfo.GetCustomAttributes(typeof(RuntimeTypeAttribute), false);
            var enumerable = attributes as Attribute[] ?? attributes.ToArray();
            if (!enumerable.Any()) return null;

            // Picks the RuntimeTypeAttribute whose variant string equals type.ToString();
            // attributes created without a variant never match.
            var attributeAsType = enumerable.FirstOrDefault(x => ((RuntimeTypeAttribute)x).Type == type.ToString()) as RuntimeTypeAttribute;
            
            var result = attributeAsType?.Value;
            _lookupCachePerType[lookupKey] = result;
            return result;
        }
    }

    /// <summary>
    /// Use this Attribute for enums tags (short strings) which are also used on the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class TextAttribute : Attribute
    {
        public string Value { get; }
        public string Type { get; }

        public TextAttribute(string value)
        {
            Value = value;
            Type = null;
        }

        public TextAttribute(string value, object type)
        {
            Value = value;
            // Only the ToString of type is stored, so same-named members of different enums give
            // the same variant string.
            Type = type.ToString();
        }
    }

    /// <summary>
    /// Use this Attribute for enums tags (runtime types => others classes) which are also used on the client.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class RuntimeTypeAttribute : Attribute
    {
        public Type Value { get; }
        public string Type { get; }

        public RuntimeTypeAttribute(Type value)
        {
            Value = value;
            Type = null;
        }

        public RuntimeTypeAttribute(Type value, object type)
        {
            Value = value;
            Type = type.ToString();
        }
    }
}
