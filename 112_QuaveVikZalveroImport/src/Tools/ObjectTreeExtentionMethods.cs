using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaveVik.Zalvero.Import.Tools
{
    public static class ObjectTreeExtentionMethods
    {

        /// <summary>
        /// Method finds the sub element path in the o object and returns the value as a string.
        /// Note the the sub element path must expand to en element that is a value type.
        /// 
        /// </summary>
        /// <param name="o">The root object to start searching in</param>
        /// <param name="subElementPath">the sub element path split using '.' as a delimeter</param>
        /// <returns>The string representation of the element identified by subElementPath in o</returns>
        public static string GetSubElementValue(this object o, string subElementPath)
        {
            string result = "";
            object sub = GetSubElement(o, subElementPath);

            if (sub != null)
            {
                // Reference-typed results other than string give "" rather than their ToString
                // text.
                if (sub is string || sub.GetType().IsValueType)
                {
                    result = sub.ToString().Trim();
                }
            }

            return result;
        }


        /// <summary>
        /// Method finds the sub element path in the o object and returns the value as an object.
        /// 
        /// </summary>
        /// <param name="o">The root object to start searching in</param>
        /// <param name="subElementPath">the sub element path split using '.' as a delimeter</param>
        /// <returns>The result of the element identified by subElementPath in o as an object</returns>
        public static object GetSubElement(this object o, string subElementPath)
        {
            if (o == null) throw new ArgumentNullException("o");
            // Only null and empty are rejected; a whitespace-only path passes and simply finds
            // nothing.
            if (!(subElementPath != null && subElementPath != string.Empty) || subElementPath.Length == 0) throw new ArgumentException("subElementPath cannot be empty or null.");

            object result = null;
            object retVal = null;

            // Any exception from a lookup, getter or deeper call is swallowed, so a missing or
            // failing path yields null instead of throwing. If a segment resolves to null while
            // segments remain, the recursive call throws ArgumentNullException, which is also
            // caught here.
            try
            {
                string[] subPaths = subElementPath.Split('.');
                
                //find the sub path in o
                PropertyInfo pi = o.GetType().GetProperty(subPaths[0]);

                if (pi == default(PropertyInfo))
                {
                    PropertyInfo theIndex = o.GetType().GetProperty("Item");

                    if (theIndex != default(PropertyInfo) && o.GetSubElement("Item").GetType().Name == subPaths[0])
                    {
                        pi = theIndex;
                    }
                }

                if (pi != default(PropertyInfo))
                {
                    result = pi.GetValue(o, null);
                }

                if (subPaths.Length == 1)
                {
                    retVal = result;
                }
                else
                {
                    // Recurses with the rest of the path, e.g. "A.B.C" looks up A on o, then
                    // resolves "B.C" on A's value.
                    retVal = GetSubElement(result, string.Join(".", subPaths, 1, subPaths.Length - 1));
                }
            }
            catch
            { }


            return retVal;
        }


        public static List<KeyValuePair<PropertyInfo, string>> GetAllSubElements(this object o)
        {
            if (o == null) throw new ArgumentNullException("o");

            return GetAllSubElements(o, new List<object>());
        }

        private static List<KeyValuePair<PropertyInfo, string>> GetAllSubElements(object o, List<object> ancestors)
        {
            List<KeyValuePair<PropertyInfo, string>> result = new List<KeyValuePair<PropertyInfo, string>>();
            ancestors.Add(o);

            // A failing getter ends the walk at this level and returns the pairs already
            // collected. A nested call has its own catch, so a failure there truncates only that
            // branch.
            try
            {
                foreach (PropertyInfo pi in o.GetType().GetProperties())
                {
                    if (pi != default(PropertyInfo))
                    {
                        object po = pi.GetValue(o, null);

                        if (po != null)
                        {
                            if (po is string || po.GetType().IsValueType)
                            {
                                // Unlike GetSubElementValue, the text here is not trimmed.
                                result.Add(new KeyValuePair<PropertyInfo, string>(pi, po.ToString()));
                            }
                            else
                            {
                                if (!ancestors.Any(a => ReferenceEquals(a, po)))
                                {
                                    result.AddRange(GetAllSubElements(po, ancestors));
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }

            ancestors.RemoveAt(ancestors.Count - 1);
            return result;
        }

    }
}
