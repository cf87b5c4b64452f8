/*
 * An attribute for classes and generic parameters that holds an optional Type, left null by the
 * parameterless constructor.
 */
using System;

namespace BELVANIX.Xml
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.GenericParameter)]
    public sealed class XMaskAttribute : Attribute
    {
        public Type Type { get; set; }

        public XMaskAttribute(Type t)
        {
            Type = t;
        }

        public XMaskAttribute()
        {
            Type = null;
        }
    }
}
