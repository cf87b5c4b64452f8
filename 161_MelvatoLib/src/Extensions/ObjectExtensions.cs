/*
 * Deep-clones objects by serializing them to JSON with Json.NET and reading them back, either as
 * the static type or as a given runtime type. In tests whether a value is among a list of options.
 */
using System;
using Newtonsoft.Json;
using System.Linq;

namespace Melvato.Lib.Extensions
{
    public static class ObjectExtensions
    {
        public static TObject JsonDeepClone<TObject>(this TObject self)
        {
            var serialized = JsonConvert.SerializeObject(self);
            var deserialized = JsonConvert.DeserializeObject<TObject>(serialized);

            return deserialized;
        }

        public static object JsonDeepClone(this object self, Type type)
        {
            var serialized = JsonConvert.SerializeObject(self);
            var deserialized = JsonConvert.DeserializeObject(serialized, type);

            return deserialized;
        }

        public static bool In<T>(this T value, params T[] options)
        {
#pragma warning disable CA1062 // Validate arguments of public methods
            if (options == null)
                throw new ArgumentNullException("options");
#pragma warning restore CA1062 // Validate arguments of public methods

            // Uses default equality, so 3.In(1, 2, 3) is true, and a call with no options returns
            // false.
            return options.Contains(value);
        }
    }
}
