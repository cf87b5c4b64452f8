using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace BraraVik.CachStandard.API
{	
	/// <summary>
	/// TRScriptModuleClassCollection 是 TRScriptModuleClass 的集合類別，
	/// 用來安全的存取這些 TRScriptModuleClass 的集合。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("14DE30A5-0A32-44f0-A129-7080F7EBD2D6")] 
	public class TRScriptModuleClassCollection : CollectionBase
	{
		//**********************************************************************
		/// <summary>
		/// 宣告 TRScriptModuleClassCollection 的新實例。
		/// </summary>
		public TRScriptModuleClassCollection()
		{
		}
	
		//**********************************************************************
		/// <summary>
		/// 這個類別的索引子。
		/// </summary>
		/// <param name="index">項目的索引。</param>
		public TRScriptModuleClass this[int index]  
		{
			get  
			{
				// Throws InvalidCastException if a non-TRScriptModuleClass item came in through
				// IList; a stored null returns null.
				return((TRScriptModuleClass)InnerList[index]);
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
		public int Add(TRScriptModuleClass value)  
		{
			// Writes past the CollectionBase hooks, so neither null nor a duplicate module is
			// rejected.
			return(InnerList.Add(value));
		}
	
		//**********************************************************************
		/// <summary>
		/// 從 List 中移除特定物件的第一個符合項目。
		/// </summary>
		/// <param name="obj">要從 List 中移除的 object。</param>
		public void Remove(TRScriptModuleClass obj)  
		{
			// Uses Equals and removes only the first match; no error when the module is not in the
			// list.
			InnerList.Remove(obj);
		}
	
		//**********************************************************************
		/// <summary>
		/// 搜尋特定的成員並傳回從零開始的索引 (如果存在的話)。
		/// </summary>
		/// <param name="obj">要找尋的成員</param>
		public int IndexOf(TRScriptModuleClass obj)  
		{
			// Matches by ==, unlike Contains and Remove, which use Equals; returns -1 if not
			// found.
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
			// Shadows CollectionBase.Clear; a call through the base type runs the base version and
			// its hooks instead.
			InnerList.Clear();
		}
	
		//**********************************************************************
		/// <summary>
		/// 判斷 List 是否包含特定的 value。
		/// </summary>
		/// <param name="value">要在 List 中探尋的 object。</param>
		public bool Contains(TRScriptModuleClass value)  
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
		public void Insert(int index, TRScriptModuleClass value)  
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
			// Shadows CollectionBase.RemoveAt; out-of-range indexes throw
			// ArgumentOutOfRangeException.
			InnerList.RemoveAt(index);
		}
	}
}
