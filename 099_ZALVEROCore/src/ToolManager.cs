using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace ZALVERO.Core
{
	/// <summary>
	/// All state is static, so one tool list and one canvas serve the whole process; the instance
	/// constructor adds nothing.
	/// </summary>
	public class ToolManager
	{
		private static List<ITool> m_ToolList;
		private static bool m_EventsEnabled;
		private static Canvas m_Canvas;

		public ToolManager()
		{
		}

		public static Canvas Canvas
		{
			get { return m_Canvas; }
			set
			{
				m_Canvas = value;
				// Only tools already in the list receive the canvas. The list is filled once in
				// the static constructor, so one assignment reaches every tool.
				foreach (ITool tool in m_ToolList) {
					tool.Canvas = value;
				}
			}
		}
		//=======================================================================================
		static ToolManager()
		{
			m_EventsEnabled = true;
			// List order is dispatch order. Mouse events go to tools in this sequence and stop at
			// the first tool that handles them, so MoveTool is asked first and SelectGroup last.
			m_ToolList = new List<ITool>();

			//
			//All available tools
			//
			m_ToolList.Add(new MoveTool());
			m_ToolList.Add(new SelectPoints());
			m_ToolList.Add(new DrawRectangle());
			m_ToolList.Add(new DrawEllipse());
			m_ToolList.Add(new DrawLine());
			m_ToolList.Add(new DrawBezierCurve());
			m_ToolList.Add(new DrawQuadraticCurve());
			m_ToolList.Add(new DrawText());
			m_ToolList.Add(new NoTool());
			m_ToolList.Add(new DrawSymbol());
			m_ToolList.Add(new DrawMeasuredArrow());
            m_ToolList.Add(new SelectGroup());
		}

		//=========================================================
		/// <summary>
		/// Mouse down handler. Call the tools' mouse down handlers
		/// for the tools that support the IMouseListener interface,
		/// until one of them handles the event
		/// </summary>
		/// <param name="e">mouse event arguments</param>
		public static void MouseDown(MouseButtonEventArgs e)
		{
			foreach (ITool tool in m_ToolList) {
				// A true return means handled, and later tools never see the event. The same rule
				// applies to move and up, so a tool can get a down without the matching up if an
				// earlier tool consumes the up.
				if (tool is IMouseListener && (tool as IMouseListener).MouseDown(e)) {
					break;
				}
			}
		}
		//=========================================================
		/// <summary>
		/// Mouse move handler. Call the tools' mouse move handlers
		/// for the tools that support the IMouseListener interface,
		/// until one of them handles the event
		/// </summary>
		/// <param name="e">mouse event arguments</param>
		public static void MouseMove(MouseEventArgs e)
		{
			foreach (ITool tool in m_ToolList) {
				if (tool is IMouseListener && (tool as IMouseListener).MouseMove(e)) {
					break;
				}
			}
		}
		//=========================================================
		/// <summary>
		/// Mouse up handler. Call the tools' mouse up handlers
		/// for the tools that implement the IMouseListener interface,
		/// until one of them handles the event
		/// </summary>
		/// <param name="e">mouse event arguments</param>
		public static void MouseUp(MouseButtonEventArgs e)
		{
			foreach (ITool tool in m_ToolList) {
				if (tool is IMouseListener && (tool as IMouseListener).MouseUp(e)) {
					break;
				}
			}
		}
		//=========================================================
		/// <summary>
		/// Find tool
		/// </summary>
		/// <param name="name">the tool name</param>
		/// <returns>the named tool</returns>
		public static ITool FindTool(string name)
		{
			foreach (ITool tool in m_ToolList) {
				// This is an exact, case-sensitive match. The first tool with the name wins, and
				// null is returned when none matches.
				if ((tool.Name == name)) {
					return tool;
				}
			}

			return null;
		}
		//=========================================================
		/// <summary>
		/// Active the tool
		/// </summary>
		/// <param name="toolName">the name of the tool to activate</param>
		public static void ActivateTool(string toolName)
		{
			// An unknown name gives null, which the overload below treats as a no-op. The result
			// is discarded, so callers cannot tell whether activation happened.
			ActivateTool(FindTool(toolName));
		}
		//=========================================================
		/// <summary>
		/// Activate the tool
		/// </summary>
		/// <param name="tool">the tool to activate</param>
		private static bool ActivateTool(ITool tool)
		{
			bool bActivated;
			bActivated = false;

			// False comes back for a null tool, a tool that refuses through CanActivate, or a
			// failed activation.
			if (tool != null && tool.CanActivate) {
				bActivated = tool.ActivateTool();
			}
			return bActivated;
		}
		//=========================================================
		/// <summary>
		/// Deactivate the tool
		/// </summary>
		/// <param name="tool">the tool to deactivate</param>
		public static bool DeactivateTool(ITool tool)
		{
			bool bDeactivated;
			bDeactivated = false;

			// Only an enabled, active tool is asked to deactivate. Otherwise false is returned
			// without calling it.
			if (tool != null && tool.Enabled && tool.IsActive) {
				bDeactivated = tool.DeactivateTool();
			}
			return bDeactivated;
		}
		//=========================================================
		/// <summary>
		/// Deactive all tools
		/// </summary>
		public static void DeactivateTools()
		{
			foreach (ITool tool in m_ToolList) {
				// Unlike DeactivateTool, this calls every tool regardless of Enabled or IsActive.
				tool.DeactivateTool();
			}
		}

		//=========================================================
		/// <summary>
		/// Suspends all tools. Used for read-only mode.
		/// </summary>
		public static void SuspendAllTools()
		{
			m_ToolList.ForEach(DelgateSuspendAllTools);
		}

		private static void DelgateSuspendAllTools(ITool tool)
		{
			// Only the flag is set. Active tools are not deactivated here.
			tool.IsSuspended = true;
		}
		//=========================================================
		/// <summary>
		/// Unsuspends all tools. Used for switching to read-write mode.
		/// </summary>
		public static void UnsuspendAllTools()
		{
			m_ToolList.ForEach(DelgateUnsuspendAllTools);
		}

		private static void DelgateUnsuspendAllTools(ITool tool)
		{
			tool.IsSuspended = false;
		}
		//=========================================================
		/// <summary>
		/// Suspends all tools except the passed in active tool. Used for 
		/// new shape templates. The active tool remains active, but cannot
		/// be de-activated by any other tool.
		/// </summary>
		/// <param name="tool">the tool to activate</param>
		public static void SuspendOtherTools(ITool tool)
		{
			foreach (ITool oTool in m_ToolList) {
				try {
					//if the passed in tool matches the current tool in the collection (by reference), do nothing.
					
					//Otherwise suspend the current tool.
					if (!oTool.Equals(tool)) {
						// The passed tool keeps its current suspended state and is never
						// unsuspended here.
						oTool.IsSuspended = true;
					}
				} catch (Exception) {
					throw new NullReferenceException();
				}
			}
		}
	}
}
