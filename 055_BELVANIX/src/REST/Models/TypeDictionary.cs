/*
 * Maps each type's full name to its assembly-qualified name, built once in the static constructor
 * from assemblies loaded at that moment. Assemblies loaded later are absent, and for duplicate
 * full names the first assembly enumerated wins.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BELVANIX.REST.Models
{
    public static class TypeDictionary
    {
        public static readonly Dictionary<string, string> Types;
        static TypeDictionary()
        {
            Types = new Dictionary<string, string>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var type in assembly.GetTypes())
                {
                    if (!Types.ContainsKey(type.FullName))
                    {
                        Types.Add(type.FullName, type.AssemblyQualifiedName);
                    }
                }
            }
        }
    }
}
