using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{	
	/// <summary>
	/// TRCallLogClassCollection 是 TRCallLogClass 的集合類別，
	/// 用來安全的存取這些 TRCallLogClass 的集合。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("49873E94-A6C7-49de-B948-9B9718428323")] 
	public class TRCallLogClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRCallLogClassCollection 的新實例。
		/// </summary>
		public TRCallLogClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRCallLogClass this[int index]  
		{
			get  
			{
				// A null entry returns null; a non-TRCallLogClass item added through IList throws
				// InvalidCastException here.
				return((TRCallLogClass)InnerList[index]);
			}
			set  
			{
				InnerList[index] = value;
			}
		}
	
		//**********************************************************************
		/// <summary>
		/// 將項目新增到層次架構的結尾。
		/// </summary>
		/// <param name="value">新增到 List 的項目。</param>
		public int Add(TRCallLogClass value)  
		{
			// Goes straight to InnerList, bypassing OnValidate and OnInsert, so null and
			// duplicates are both stored.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRCallLogClass obj)  
		{
			// Uses Equals and removes only the first match; a missing item is ignored with no
			// exception.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRCallLogClass obj)  
		{
			// Matches with ==, while Contains and Remove use Equals, so the three can disagree;
			// returns -1 when not found.
			for (int index=0;index<Count;index++) 
			{ 
				if (this[index] == obj)
					return index;
			}
			return -1; 
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除所有物件。
		/// </summary>
		public new void Clear()  
		{
			// Hides CollectionBase.Clear; a call through a base-type reference takes the base path
			// and fires the OnClear hooks.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRCallLogClass value)  
		{
			return(InnerList.Contains(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 將項目插入 List 內的指定索引。
		/// </summary>
		/// <param name="index">
		/// 您應該在這裡插入 value 的從零開始的索引。</param>
		/// <param name="value">要插入 List 的 Object。</param>
		public void Insert(int index, TRCallLogClass value)  
		{
			InnerList.Insert(index, value);
		}
	
		//**********************************************************************
		/// <summary>
		/// 移除 List 在指定索引位置的項目。
		/// </summary>
		/// <param name="index">要移除之項目的從零開始索引。</param>
		public new void RemoveAt(int index)  
		{
			// Hides CollectionBase.RemoveAt and skips OnRemove; an index outside 0..Count-1 throws
			// ArgumentOutOfRangeException.
			InnerList.RemoveAt(index);
		}
	}
}
