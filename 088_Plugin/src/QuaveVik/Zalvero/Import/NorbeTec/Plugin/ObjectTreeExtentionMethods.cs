using QuaveVik.Zalvero.ImportExport.Objects;
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.Linq;

namespace QuaveVik.Zalvero.Import.NorbeTec.Plugin
{
    /// <summary>
    /// Utility Extention Methods for easier access to sub attribute values.
    /// </summary>
    public static class ObjectTreeExtentionMethods
    {
        /// <summary>
        /// Gets the reference to the value of the specified sub element.
        /// </summary>
        /// <param name="o">The object to return a reference to its sub element.</param>
        /// <param name="subElementPath">The dot delimited path of sub elements.</param>
        /// <returns>A reference to the value of the specified sub element, or an empty string if not found.</returns>
        public static String GetSubElementValue(this Object o, String subElementPath)
        {
            // Stays empty unless the resolved value is a string, so a missing path, a null, a bool
            // or a nested object all come back as "". A found string is trimmed, so " 12A "
            // returns "12A".
            String result = "";
            Object subElement = o.GetSubElement(subElementPath);
            if (subElement != null && subElement is String)
            {
                result = subElement.ToString().Trim();
            }
            return result;
        }

        /// <summary>
        /// Gets the reference to the value of the specified sub element.
        /// </summary>
        /// <param name="o">The object to return a reference to its sub element.</param>
        /// <param name="subElementPath">The dot delimited path of sub elements.</param>
        /// <returns>A reference to the value of the specified sub element, or null if not found.</returns>
        public static Object GetSubElement(this Object o, String subElementPath)
        {
            // Only the outermost call can throw for a null object. A null met partway down a path
            // throws inside the try below and comes back as null.
            if (o == null)
            {
                throw new ArgumentNullException("o");
            }
            // An empty path is rejected here. An empty segment, such as the trailing one in
            // "Body.", fails in the recursive call and is turned into null.
            if (subElementPath == null || subElementPath == String.Empty || subElementPath.Length == 0)
            {
                throw new ArgumentException("subElementPath cannot be empty or null.");
            }

            Object sub_element = null;
            // Any failure while walking is swallowed and gives null: an unknown name, a null step,
            // a failed cast or a throwing getter. Callers cannot tell a bad path from an absent
            // value.
            try
            {
                // Get the sub element from the array of parent elements...
                String[] descendants = subElementPath.Split('.');
                // Segments match property names, not XML element names. Use
                // "LocationStateCodeNcicLsta", never "LocationStateCode.ncicLSTA", whose dot would
                // be split.
                PropertyInfo pi = o.GetType().GetProperty(descendants[0]);
                Object parent_element = null;
                if (pi != null)
                {
                    parent_element = pi.GetValue(o, null);
                }
                else
                {
                    // it's either an array or the Items ItemsElement pair...
                    String parent_element_type_name = o.GetType().GetProperties()[0].GetValue(o, null).GetType().Name.ToUpper();
                    // Fallback for a segment that is not a property. The runtime type name of the
                    // first public property's value picks the search. A null first value throws
                    // and yields null, and any other type leaves this step null.
                    switch (parent_element_type_name)
                    {
                        case "OBJECT[]":
                            // it's an array...
                            Object[] parentElements = (Object[])o.GetType().GetProperties()[0].GetValue(o, null);
                            // get the first element with a Name that matches the descendants entry...
                            parent_element = parentElements.First(item => item.GetType().Name == descendants[0]);
                            break;

                        case "STRING[]":
                            if (o.GetType().GetProperties()[0].Name == "Items"
                                && o.GetType().GetProperties()[1].Name == "ItemsElementName")
                            {
                                // it's the Items/ItemsElementName pair...
                                Object[] items = (Object[])o.GetType().GetProperties()[0].GetValue(o, null);
                                Object itemsElementName = o.GetType().GetProperties()[1].GetValue(o, null);
                                // Position j in GetNames is read as the name of enum value j. That
                                // holds only while the enum values run 0, 1, 2... with no gaps.
                                String[] itemsElementNameValues = Enum.GetNames(itemsElementName.GetType().GetElementType());
                                // Items and ItemsElementName are parallel: entry i of the names
                                // labels items[i], and the first match wins.
                                for (int i = 0; i < items.Length; i++)
                                {
                                    int j = ((int[])itemsElementName)[i];
                                    if (itemsElementNameValues[j].ToString() == descendants[0])
                                    {
                                        parent_element = items[i];
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }
                // Example: "Body.Citation.Troop" resolves Body here, then recurses on
                // "Citation.Troop", then on "Troop", which returns the value itself.
                if (descendants.Length == 1)
                {
                    sub_element = parent_element;
                }
                else
                {
                    sub_element = GetSubElement(parent_element, String.Join(".", descendants, 1, descendants.Length - 1));
                }
            }
            catch { }

            return sub_element;
        }
    }
}
