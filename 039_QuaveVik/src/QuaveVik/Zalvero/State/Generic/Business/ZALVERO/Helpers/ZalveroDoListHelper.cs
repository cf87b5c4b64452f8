/*
 * Converts between string arrays and DOItem COM objects. BuildDoItem sizes a new item to the
 * array, sets its key, then stores each element as a sub-item at positions 1 through n.
 * GetDoItemSubItem reads one sub-item back with surrounding whitespace trimmed.
 */
using JalvoLix;
using System;

namespace QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers
{
    public class ZalveroDoListHelper
    {
    	public DOItem BuildDoItem(string key, string[] items)
        {
            DOItem doItem = new DOItem();

            int subItemCount = items.Length;
            int subItemIndex = 0;
            string subItemData = string.Empty;

            doItem.set_SubItemCount(ref subItemCount);
            doItem.set_Key(ref key);

            for (int i = 0; i < subItemCount; i++)
			{
                // Incremented before use, so items[0] goes to sub-item 1 and items[n-1] to
                // sub-item n.
                subItemIndex++;
                subItemData = items[i];
                doItem.set_SubItem(ref subItemIndex, ref subItemData);
			}

            return doItem;
        }

        public string GetDoItemSubItem(DOItem doItem, int subItemIndex) 
        {
            string retVal = String.Empty;

            retVal = doItem.get_SubItem(ref subItemIndex).Trim();

            return retVal;
        }
    }
}
