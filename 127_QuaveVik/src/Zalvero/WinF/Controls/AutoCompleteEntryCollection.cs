/*
 * Non-generic list of auto-complete entries built on CollectionBase, with a nested design-time
 * editor that fixes the item type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF.Controls
{
    [Serializable]
    public class AutoCompleteEntryCollection : CollectionBase
    {
        /// <summary>
        /// Read-only indexer; an element that is not an IAutoCompleteEntry reads as null because of
        /// the as cast.
        /// </summary>
        public IAutoCompleteEntry this[int index]
        {
            get { return this.InnerList[index] as IAutoCompleteEntry; }
        }

        public void Add(IAutoCompleteEntry entry)
        {
            this.InnerList.Add(entry);
        }

        /// <summary>
        /// Accepts any ICollection without checking the element types.
        /// </summary>
        public void AddRange(ICollection col)
        {
            this.InnerList.AddRange(col);
        }

        public object[] ToObjectArray()
        {
            return this.InnerList.ToArray();
        }

        /// <summary>
        /// Defines an editor for the auto-complete entry collection
        /// </summary>
        public class AutoCompleteEntryCollectionEditor
            : QuaveVik.SystemOverride.ComponentModel.Design.AutoCompleteCollectionEditor
        {
            /// <summary>
            /// The editor's items are AutoCompleteEntry instances, and it disallows selecting
            /// multiple instances.
            /// </summary>
            public AutoCompleteEntryCollectionEditor(Type type) : base(type)
            {
            }
            protected override bool CanSelectMultipleInstances()
            {
                return false;
            }

            protected override Type CreateCollectionItemType()
            {
                return typeof(AutoCompleteEntry);
            }
        }

    }
}
