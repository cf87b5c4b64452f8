using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{	
	/// <summary>
	/// TRAliFieldClassCollection 是 TRAliField 的集合類別，
	/// 用來安全的存取這些 TRAliField 的集合。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("5126E545-0043-4fe7-AEB8-ABE1EEEA92D5")] 
	public class TRAliFieldClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRAliFieldClassCollection 的新實例。
		/// </summary>
		public TRAliFieldClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRAliField this[int index]  
		{
			get  
			{
				// Returns null for a null entry and throws InvalidCastException for an item of
				// another type added through IList.
				return((TRAliField)InnerList[index]);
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
		public int Add(TRAliField value)  
		{
			// InnerList.Add skips OnValidate, so null fields and duplicate names can both be
			// stored.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRAliField obj)  
		{
			// First item equal by Equals is removed; nothing happens when there is no match.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋指定的欄位名稱並傳回對應的欄位 (如果存在的話)。
		/// </summary>
		/// <param name="FieldName">欄位名稱。</param>
		public TRAliField FindByFieldName(String FieldName)  
		{
			// Compares names with ordinal, case-sensitive string ==. With duplicate names the
			// first one in list order wins, and the result is null when none matches. A null entry
			// in the list throws NullReferenceException.
			foreach(TRAliField item in this)
				if(item.Name == FieldName)
					return item;
			return null;
		}

		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRAliField obj)  
		{
			// Uses == while Contains and Remove rely on Equals; gives -1 when the field is not
			// present.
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
			// Hides CollectionBase.Clear and clears InnerList directly, so the OnClear and
			// OnClearComplete hooks do not run.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRAliField value)  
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
		public void Insert(int index, TRAliField value)  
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
			// Hides CollectionBase.RemoveAt; throws ArgumentOutOfRangeException for an index
			// outside 0..Count-1.
			InnerList.RemoveAt(index);
		}
	}
}
