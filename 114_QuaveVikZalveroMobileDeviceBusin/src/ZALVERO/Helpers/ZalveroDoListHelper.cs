/*
 * Builds and reads COM DOItem rows whose sub-items are numbered from 1, so array element 0 becomes
 * sub-item 1.
 */
using System;

using JalvoLix;

namespace QuaveVik.Zalvero.MobileDevice.Business.ZALVERO.Helpers
{
    public class ZalveroDoListHelper
    {
        public DOItem BuildDoItem(string key, string[] items)
        {
            // The item is created through COM from a class ID, not with new.
            DOItem doItem = (DOItem)(System.Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("79610DE9-3C17-42DD-A59C-08B169A5B9D1"))));
            int subItemCount = items.Length;
            int subItemIndex = 0;
            string subItemKeyValue = String.Empty;

            doItem.set_SubItemCount(ref subItemCount);
            doItem.set_Key(key);

            // For items {"A","B"}, this sets sub-item 1 to "A" and sub-item 2 to "B"; a null
            // element throws on ToString.
            for (int subIndex = 0; subIndex < subItemCount; subIndex++)
            {
                subItemIndex++;
                subItemKeyValue = items.GetValue(subIndex).ToString();
                doItem.set_SubItem(subItemIndex, subItemKeyValue);
            }
            return doItem;
        }

        public string GetDoItemSubItem(DOItem doItem, int subItemIndex)
        {
            string subItem = String.Empty;

            // Trims both ends, so callers get the value without padding.
            subItem = doItem.get_SubItem(subItemIndex).Trim();
            return subItem;
        }
    }
}
