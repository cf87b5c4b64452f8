/*
 * Base UI type editor for collections. It records the collection type passed to its constructor
 * and works out the item type lazily through an overridable factory. It also converts between a
 * collection and an object array: GetItems copies an ICollection out into an array, and SetItems
 * clears an IList and refills it from one. Subclasses change its behaviour by overriding
 * CreateCollectionItemType, CreateNewItemTypes and CanSelectMultipleInstances.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
namespace QuaveVik.SystemOverride.ComponentModel.Design
{
	public class AutoCompleteCollectionEditor :  
		System.Drawing.Design.UITypeEditor
	{
		private System.Type type;
        private System.Type collectionItemType;

        public AutoCompleteCollectionEditor(System.Type type)
            : base()
        {
            this.type = type;
        }

        /// <summary>
        /// Computed on first read by calling CreateCollectionItemType and cached once non-null, so
        /// later reads reuse the same Type.
        /// </summary>
        protected System.Type CollectionItemType
        {
            get
            {
                if (this.collectionItemType == null)
                {
                    this.collectionItemType = this.CreateCollectionItemType();
                }
                return this.collectionItemType;
            }
        }

        protected System.Type CollectionType
        {
            get
            {
                return this.type;
            }
        }

        /// <summary>
        /// Returns an empty array when value is not an ICollection; otherwise an array sized to
        /// Count and filled by CopyTo. Exceptions are swallowed, leaving whatever array had been
        /// assigned.
        /// </summary>
        protected virtual object[] GetItems(object value)
        {
            object[] objArray1 = new object[0];
            try
            {
                if (value is ICollection)
                {
                    objArray1 = new object[((ICollection)value).Count];
                    ((ICollection)value).CopyTo(objArray1, 0);
                }
            }
            catch
            {
            }
            return objArray1;
        }

        protected ITypeDescriptorContext Context
        {
            get { return null; }
        }

        protected virtual bool CanSelectMultipleInstances()
        {
            return true;
        }

        protected virtual System.Type CreateCollectionItemType()
        {
            return typeof(object);
        }

        protected virtual System.Type[] CreateNewItemTypes()
        {
            return new Type[] { this.CollectionItemType };
        }
 
        /// <summary>
        /// A null values array leaves the list untouched. Otherwise value is cast to IList, cleared
        /// and refilled in array order; any exception is swallowed and value is returned either
        /// way.
        /// </summary>
        protected virtual object SetItems(object value, object[] values)
        {
            try
            {
                if (values != null)
                {
                    ((IList)value).Clear();
                    foreach (object obj in values)
                    {
                        ((IList)value).Add(obj);
                    }
                }
            }
            catch
            {
            }
            return value;
        }
	}
}
