using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace BELVANIX.REST.Models
{
    /// <summary>
    /// Utility class to provide a base with automatic initialization of <see cref="DeltaField{T}"/> properties.
    /// </summary>    
    public class DeltaFieldContainer
    {
        /// <summary>
        /// Called on construction to automatically initialize all properties defined in the assembly that contain <see cref="DeltaField{T}"/> instances.
        /// </summary>
        internal DeltaFieldContainer()
        {
            // Building initializers for each extension type is much better for performance than reflecting over the properties a 
            // second time for each instance of an extension. After the first time an instance of an extension type is created,
            // however many more get created afterward just pull from this initializer.

            var key = Type.GetTypeHandle(this);
            // One compiled initializer is kept per runtime type, built by reflection on the first
            // construction only.
            Action<DeltaFieldContainer> initializer;
            lock (DeltaFieldContainer.s_initializers)
            {
            if (!DeltaFieldContainer.s_initializers.TryGetValue(key, out initializer))
            {
                // First assign the parameter to a property and since we know what kind of properties to expect to be initialized,
                // we build the initializer explicitely cast to the proper type. We don't want to initialize other public properties
                // of what may get defined in a derived class not strictly intended to be initialized here.
                var selfParameter = Expression.Parameter(typeof(DeltaFieldContainer));
                // Typed local so the setter calls bind to the derived type; the block assigns the
                // cast parameter to it before any setter runs.
                var selfParameterCast = Expression.Parameter(GetType());

                var fieldInstantiations = new List<Expression>();
                fieldInstantiations.Add(Expression.Assign(selfParameterCast, Expression.Convert(selfParameter, GetType())));

                // GetProperties returns public properties only. A property is initialized only
                // when its type is exactly DeltaField<T>; subclasses of DeltaField<T> and
                // IDeltaField-typed properties stay null.
                foreach (var propertyInfo in GetType().GetProperties())
                {
                    // It is assumed that all DeltaField<T>'s are defined with a public getter.
                    // Only DeltaField<T>'s with a public setter are initialized here.
                    if (propertyInfo.PropertyType.IsGenericType && propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(DeltaField<>)
                        && propertyInfo.GetSetMethod() != null && propertyInfo.GetSetMethod().IsPublic)
                    {
                        var constructorInfo = propertyInfo.PropertyType.GetConstructor(Type.EmptyTypes);
                        fieldInstantiations.Add(Expression.Call(selfParameterCast, propertyInfo.GetSetMethod(), Expression.New(constructorInfo)));
                    }
                }

                // Don't return a Block if there are no fields to be populated. Lambda's might not handle this well. Return an Expression.Empty in that case. 
                Expression body = fieldInstantiations.Count > 1 ?
                    Expression.Block(new[] { selfParameterCast }, fieldInstantiations) : Expression.Empty();

                // The first list entry is always the cast assignment, so a count of one means no
                // fields and an empty body.
                initializer = DeltaFieldContainer.s_initializers[key] =
                    Expression.Lambda<Action<DeltaFieldContainer>>(body, selfParameter).Compile();
            }
            }

            // Runs from the base constructor. Assignments in a derived constructor body replace
            // these fresh instances; values set by derived field initializers, which run earlier,
            // are overwritten.
            initializer(this);
        }

        [JsonIgnore]
        public virtual string ToJson
        {
            // Marked JsonIgnore so serializing the container does not serialize this property
            // again.
            get { return Serialization.ToJson(this); }
        }
        
        [JsonIgnore]
        public virtual bool HasPostedFields
        {
            get
            {
                // Any property whose type declares a bool IsPosted is checked, not only
                // DeltaField<T>. Null property values count as unposted, and reflection runs on
                // every call.
                foreach (var propertyInfo in GetType().GetProperties())
                {
                    // only look at properties with a property named "IsPosted"
                    var propertyIsPostedPropertyInfo = propertyInfo.PropertyType.GetProperty("IsPosted", typeof(bool));
                    if (propertyIsPostedPropertyInfo != null)
                    {
                        // get the value of the property
                        var propertyValue = propertyInfo.GetValue(this, null);

                        // make sure its not null and that its IsPosted value is true
                        if (propertyValue != null && (bool)propertyIsPostedPropertyInfo.GetValue(propertyValue, null))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        // Static members are 'eagerly' initialized, that is, 
        // immediately when class is loaded for the first time.
        // .NET guarantees thread safety for static initialization
        private static Dictionary<RuntimeTypeHandle, Action<DeltaFieldContainer>> s_initializers = new Dictionary<RuntimeTypeHandle, Action<DeltaFieldContainer>>();
    }
}
