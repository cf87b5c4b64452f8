/*
 * Creates and reads JalvoLix DOItems. BuildDoItem turns a key and a string array into an item
 * whose sub-items are numbered from 1, and GetDoItemSubItem reads one of them back trimmed.
 */
using System;
using JalvoLix;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers
{
    public class ZalveroDoListHelper
    {
        public DOItem BuildDoItem(String key, String[] items)
        {
            DOItem item = new DOItemClass();

            int itemCount = items.Length;
            int subItemIndex = 0;
            string subItemData = string.Empty;

            // The setters take ref arguments, hence the local copies. For example, items {"A","B"}
            // become sub-item 1 = "A" and sub-item 2 = "B".
            item.set_SubItemCount(ref itemCount);
            item.set_Key(ref key);

            for (int count = 0; count < itemCount; count++)
            {
                subItemIndex += 1;
                subItemData = items[count];
                item.set_SubItem(ref subItemIndex, ref subItemData);
            }

            return item;
        }

        public String GetDoItemSubItem(JalvoLix.DOItem doItem, int subItemIndex)
        {
            String subData =  string.Empty;

            // Padded values come back without surrounding spaces; a null doItem throws here and is
            // not caught.
            subData = doItem.get_SubItem(ref subItemIndex).Trim();

            return subData;
        }
    }
}
