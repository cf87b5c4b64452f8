using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace BraraVik.CachStandard.API
{	

	/// <summary>
	/// TRCallImageClassCollection 是 TRCallImageClass 的集合類別，
	/// 用來安全的存取這些 TRCallImageClass 的集合。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("5A698B89-7DE3-4cd8-8003-C6AA9B1AB5AA")]
	public class TRCallImageClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRCallImageClassCollection 的新實例。
		/// </summary>
		public TRCallImageClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRCallImageClass this[int index]  
		{
			get  
			{
				// Cast fails with InvalidCastException if a foreign type was stored via the IList
				// interface; null entries come back as null.
				return((TRCallImageClass)InnerList[index]);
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
		public int Add(TRCallImageClass value)  
		{
			// Adds directly to InnerList, so no CollectionBase hook validates the item and a null
			// is stored as is.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRCallImageClass obj)  
		{
			// ArrayList.Remove compares with Equals and drops only the first hit; no error when
			// nothing matches.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRCallImageClass obj)  
		{
			// Compares with ==, not Equals, so it can miss an item that Contains finds; returns -1
			// on no match.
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
			// The new keyword hides CollectionBase.Clear; callers typed as CollectionBase still
			// reach the base method and its hooks.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRCallImageClass value)  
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
		public void Insert(int index, TRCallImageClass value)  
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
			// Bypasses OnRemove; an index below 0 or at or past Count throws
			// ArgumentOutOfRangeException.
			InnerList.RemoveAt(index);
		}
	}
}
