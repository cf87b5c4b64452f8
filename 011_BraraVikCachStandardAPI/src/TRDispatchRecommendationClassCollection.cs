using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{	

	/// <summary>
	/// TRDispatchRecommendationClassCollection 是 TRDispatchRecommendationClass 的集合類別，
	/// 用來安全的存取這些 TRDispatchRecommendationClass 的集合。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("58D4548E-A7A8-444a-89BB-E0137E6EE102")] 
	public class TRDispatchRecommendationClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRDispatchRecommendationClassCollection 的新實例。
		/// </summary>
		public TRDispatchRecommendationClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRDispatchRecommendationClass this[int index]  
		{
			get  
			{
				// A null entry returns null; an item of another type stored via IList makes this
				// cast throw InvalidCastException.
				return((TRDispatchRecommendationClass)InnerList[index]);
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
		public int Add(TRDispatchRecommendationClass value)  
		{
			// Skips CollectionBase's OnValidate and OnInsert, so null and repeated recommendations
			// are stored without complaint.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRDispatchRecommendationClass obj)  
		{
			// Removes only the first item that Equals the argument; a missing item is silently
			// ignored.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRDispatchRecommendationClass obj)  
		{
			// Looks for an item with ==, whereas Contains and Remove use Equals, so results can
			// differ; returns -1 when absent.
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
			// Hides CollectionBase.Clear, so callers typed as CollectionBase get the base Clear
			// with its OnClear hooks.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRDispatchRecommendationClass value)  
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
		public void Insert(int index, TRDispatchRecommendationClass value)  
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
			// Removes without OnRemove hooks; an index outside 0..Count-1 throws
			// ArgumentOutOfRangeException.
			InnerList.RemoveAt(index);
		}
	}
}
