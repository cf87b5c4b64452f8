using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// A partial implementation of the ITool interface that provides some basic services.
    /// This class is not sealed so that custom tools can derive from it if they do not fit the traditional tool model.
    /// </summary>
    public abstract class ToolBase : ITool
    {
        #region Private Fields

        private Canvas m_Canvas;
        private bool m_Enabled;
        private Cursor m_PrevCursor;
        private bool m_IsSuspended;
        private bool m_IsActive;
        private string m_Name;
        protected RoutedUICommand m_Command;
        private string m_ConverterParameter;   // temp used at binding

        #endregion

        #region Public Properties

        /// <summary>
        /// Canvas that mouse is on when tool is active
        /// </summary>
        public Canvas Canvas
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

        /// <summary>
        /// True if the tool can be activated (currently implies an enabled tool that is not in the active state).
        /// </summary>
        public virtual bool CanActivate { get { return m_Enabled && !IsActive; } }

        /// <summary>
        /// Disabling an active tool deactivates it first, which also unsuspends all tools. Enabling
        /// never activates the tool.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                if (!value)
                {
                    if (IsActive)
                        DeactivateTool();
                }

                m_Enabled = value;
            }
        }

        /// <summary>
        /// Returns true if this tool is suspended.
        /// </summary>
        public bool IsSuspended
        {
            get
            {
                return m_IsSuspended;
            }
            set
            {
                m_IsSuspended = value;
            }
        }

        /// <summary>
        /// Returns true if this tool is active.  Use the ActivateTool() and DeactivateTool() methods to control this value.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return m_IsActive;
            }
            set
            {
                m_IsActive = value;
            }
        }

        /// <summary>
        /// Command associated with this tool.
        /// </summary>
        public RoutedUICommand Command
        {
            get { return m_Command; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string ConverterParameter
        {
            get { return m_ConverterParameter; }
            set { m_ConverterParameter = value; }
        }
        #endregion


        #region Public Constructors

        public ToolBase(string name)
        {
            m_Enabled = true;
            m_Name = name;
            // Each tool gets its own command instance, with no text or gestures set.
            m_Command = new RoutedUICommand();
        }

        #endregion

        #region Public Methods

        public abstract void OnExecute(object sender, ExecutedRoutedEventArgs e);

        #endregion

        #region Protected Methods

        protected void RestoreCursor()
        {
            if (m_PrevCursor != null)
                m_PrevCursor = null;
        }

        #endregion

        #region ITool Implementation

        /// <summary>
        /// Other tools are suspended even when this tool stays inactive because it is disabled.
        /// Returns whether the tool is active after the call, so it also returns true when the tool
        /// was already active.
        /// </summary>
        public bool ActivateTool()
        {
            ToolManager.SuspendOtherTools(this);

            if (Enabled && !IsActive)
                IsActive = true;

            return IsActive;
        }

        /// <summary>
        /// Returns false when the tool was not active; suspension of other tools is then left as it
        /// is. A second call does nothing.
        /// </summary>
        public bool DeactivateTool()
        {
            if (IsActive)
            {
                IsActive = false;
                ToolManager.UnsuspendAllTools();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always reports the command as executable, whatever Enabled says, and marks the event
        /// handled so routing stops here.
        /// </summary>
        public virtual void OnQueryEnabled(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            e.Handled = true;
        }

        #endregion

    }
}
