using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{	
	/// <summary>
	/// TRAniAliClassCollection 是 TRAniAliClass 的集合類別，
	/// 用來安全的存取這些 TRAniAliClass 的集合。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("936CED24-03D1-4f40-9CDB-32DBF7F6CC19")] 
	public class TRAniAliClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRAniAliClassCollection 的新實例。
		/// </summary>
		public TRAniAliClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRAniAliClass this[int index]  
		{
			get  
			{
				// The cast throws InvalidCastException if a non-TRAniAliClass item was put in
				// through the untyped IList interface; a null entry returns null.
				return((TRAniAliClass)InnerList[index]);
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
		public int Add(TRAniAliClass value)  
		{
			// Writes straight to InnerList, so CollectionBase's OnValidate and OnInsert hooks
			// never run and null items are accepted.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRAniAliClass obj)  
		{
			// ArrayList.Remove matches by Equals, removes only the first match, and does nothing
			// when there is none.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRAniAliClass obj)  
		{
			// Compares with ==, not Equals as Contains and Remove do; returns -1 when nothing
			// matches.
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
			// Hides CollectionBase.Clear; a caller holding a CollectionBase reference gets the
			// base version, which runs the OnClear hooks.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRAniAliClass value)  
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
		public void Insert(int index, TRAniAliClass value)  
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
			// Hides CollectionBase.RemoveAt; an index outside 0..Count-1 throws
			// ArgumentOutOfRangeException.
			InnerList.RemoveAt(index);
		}
	}
}
