/*
 * Converts between string arrays and DOItem rows of the list component that the user list uses.
 */
using JalvoLix;
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.ZALVERO.Helpers
{
    public class ZalveroDoListHelper
    {
        /* used for MessageReceiver */
        public DOItem BuildDoItem(string key, string[] items)
        {
            DOItem doItem = new DOItem();
            int numItems = items.Length;
            int elementIdx = 0;
            string dataElem = string.Empty;

            doItem.set_SubItemCount(ref numItems);
            doItem.set_Key(ref key);
            // Sub-items are numbered from 1, so items[0] is stored as sub-item 1 and items[1] as
            // sub-item 2.
            for (int i = 0; i < numItems; i++)
            {
                elementIdx++;
                dataElem = items[i];
                doItem.set_SubItem(ref elementIdx, ref dataElem);
            }

            return doItem;
        }

        /* used for ZalveroUserList */
        public string GetDoItemSubItem(DOItem doItem, int subItemIndex)
        {
            string result = string.Empty; 
            // The index is passed through unchanged, so it uses the same 1-based numbering; the
            // value comes back trimmed.
            result = doItem.get_SubItem(ref subItemIndex).Trim();

            return result; 
        }
    }
}
