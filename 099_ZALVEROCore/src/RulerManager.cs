/*
 * Holds a single static canvas that other code can set and read; the class does nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZALVERO.Core
{
	/// <summary>
	/// Class called RulerManager
	/// </summary>
	public class RulerManager
	{
	
		private static Canvas m_Canvas;
	
		public static Canvas Canvas
		{
			get
			{
				return m_Canvas;
			}
			set
			{
				m_Canvas = value;
			}
		}
	
		static RulerManager()
		{
		}
	
	}
}
