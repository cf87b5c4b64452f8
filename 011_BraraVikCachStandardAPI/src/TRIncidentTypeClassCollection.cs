/*
 * A typed list of TRIncidentTypeClass objects built on CollectionBase. Every member reads or
 * writes InnerList directly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{
	/// <summary>
	/// Summary description for TRIncidentTypeClassCollection.
	/// </summary>
	[Serializable]
	[Guid("F886A7C0-2578-46b3-AFAB-6CC3EEA9D9CD")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class TRIncidentTypeClassCollection : CollectionBase
	{
		public TRIncidentTypeClassCollection(){}

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException from InnerList.
        /// </summary>
        public TRIncidentTypeClass this[int index]
		{
			get
			{
                return (TRIncidentTypeClass)InnerList[index];
			}
			set
			{
				InnerList[index] = value;
			}
		}

		public int Add(TRIncidentTypeClass value)
		{
			return InnerList.Add(value);
		}

		public void Remove(TRIncidentTypeClass obj)
		{
			InnerList.Remove(obj);
		}

		/// <summary>
		/// Compares with ==, which is reference identity for this class, so a separate object with
		/// the same name and code gives -1.
		/// </summary>
		public int IndexOf(TRIncidentTypeClass obj)
		{
			for(int i=0; i < Count; i++)
			{
				if(this[i] == obj)
					return i;
			}
			return -1;
		}

		public new void Clear() {InnerList.Clear();}
		public bool Contains(TRIncidentTypeClass value) {return InnerList.Contains(value);}
		public void Insert(int index, TRIncidentTypeClass value) {InnerList.Insert(index, value);}
		public new void RemoveAt(int index) {InnerList.RemoveAt(index);}
	}
}
