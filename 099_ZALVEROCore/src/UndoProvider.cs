/*
 * Keeps undo and redo history for Action objects in two static stacks shared by the whole program.
 * StoreAction pushes each new action onto the undo stack and clears the redo stack. Undo and Redo
 * move one action between the two stacks after replaying it. Flags mark an undo or redo in
 * progress so that actions stored during replay are dropped. The Enabled switch gates storing and
 * both CanUndo and CanRedo, and the static command handlers map routed Undo and Redo commands onto
 * these methods.
 */
using System;
using System.Collections;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    /// <summary>
    /// The backbone of the undo/redo infrastructure.  This class stores the things to undo and redo.
    /// </summary>
    public sealed class UndoProvider
    {
        /// <summary>
        /// Static, so every instance and caller shares one history; it stays null until an instance
        /// is constructed.
        /// </summary>
        private static Stack m_UndoStack;
        private static Stack m_RedoStack;
        /// <summary>
        /// True only while an action's Undo runs, so StoreAction ignores anything recorded
        /// meanwhile.
        /// </summary>
        private static bool m_UnDoing;
        private static bool m_ReDoing;
        /// <summary>
        /// Defaults to false until the constructor sets it, which keeps StoreAction and CanUndo off
        /// the still-null stacks.
        /// </summary>
        private static bool m_Enabled;
        /// <summary>
        /// Set on the first stored action and not reset anywhere in this class.
        /// </summary>
        private static bool m_StackModified;
        /// <summary>
        /// Backing delegates for the custom CanUndoChanged and CanRedoChanged accessors.
        /// </summary>
        private static EventHandler CanUndoChangedEvent;
        private static EventHandler CanRedoChangedEvent;

        /// <summary>
        /// Although an instance constructor, it resets the shared static state: each new
        /// UndoProvider discards all history and re-enables recording.
        /// </summary>
        public UndoProvider()
        {
            m_UndoStack = new Stack();
            m_RedoStack = new Stack();
            m_UnDoing = false;
            m_ReDoing = false;
            m_Enabled = true;
        }

        /// <summary>
        /// Runs once per type, before the first static access; it sets only the modified flag.
        /// </summary>
        static UndoProvider()
        {
            m_StackModified = false;
        }

        //---------------------------------------------------------------

        public static void OnUndoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            UndoProvider.Undo();
        }

        /// <summary>
        /// Lets command bindings grey out Undo whenever CanUndo is false, for example when disabled
        /// or with an empty stack.
        /// </summary>
        public static void OnQueryUndoEnabled(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = UndoProvider.CanUndo;
        }

        public static void OnRedoExecute(object sender, ExecutedRoutedEventArgs e)
        {
            UndoProvider.Redo();
        }

        public static void OnQueryRedoEnabled(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = UndoProvider.CanRedo;
        }

        //----------------------------------------------------------------

        #region ---- Management ----

        //store an action for later undo/redo
        internal static void StoreAction(Action action)
        {
            // When disabled, the action is discarded and both stacks keep their contents.
            if (m_Enabled)
            {
                // Skips actions created as side effects of replaying an undo or redo, so they do
                // not enter history twice.
                if (!m_UnDoing && !m_ReDoing)
                {
                    m_StackModified = true;
                    m_UndoStack.Push(action);
                    // A new action starts a new branch, so nothing undone before it can be redone.
                    // For example, store A and B, undo B, then store C: the undo stack is C, A and
                    // B is gone.
                    m_RedoStack.Clear();

                    //raise events
                    if (CanUndoChangedEvent != null)
                    {
                        // Events are raised with a null sender since the provider is static; redo
                        // state changes too, because the redo stack was cleared.
                        CanUndoChangedEvent(null, EventArgs.Empty);
                    }
                    if (CanRedoChangedEvent != null)
                    {
                        CanRedoChangedEvent(null, EventArgs.Empty);
                    }
                }
            }
        }

        internal static bool StackModified
        {
            get
            {
                return m_StackModified;
            }
        }

        //----------------------------------------------------------------------

        internal static bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }

        internal static bool CanUndo
        {
            get
            {
                // Short-circuits on m_Enabled, so the stack count is not read while disabled.
                return (m_Enabled && m_UndoStack.Count > 0);
            }
        }

        internal static bool CanRedo
        {
            get
            {
                return (m_Enabled && m_RedoStack.Count > 0);
            }
        }

        /// <summary>
        /// Does nothing when CanUndo is false; otherwise it replays the newest action.
        /// </summary>
        internal static void Undo()
        {
            if (CanUndo)
            {
                // The flag is raised before action.Undo so any StoreAction call it triggers is
                // ignored.
                m_UnDoing = true;
                Action action = (Action)m_UndoStack.Pop();
                action.Undo();
                // The undone action becomes the next redo, so undo then redo returns to the same
                // state.
                m_RedoStack.Push(action);
                m_UnDoing = false;

                //raise events
                if (CanUndoChangedEvent != null)
                {
                    CanUndoChangedEvent(null, EventArgs.Empty);
                }
                if (CanRedoChangedEvent != null)
                {
                    CanRedoChangedEvent(null, EventArgs.Empty);
                }
            }
        }

        internal static void Redo()
        {
            if (CanRedo)
            {
                m_ReDoing = true;
                Action action = (Action)m_RedoStack.Pop();
                action.Redo();
                // The redone action goes back onto the undo stack, ready to be undone again.
                m_UndoStack.Push(action);
                m_ReDoing = false;

                //raise events
                if (CanUndoChangedEvent != null)
                {
                    CanUndoChangedEvent(null, EventArgs.Empty);
                }
                if (CanRedoChangedEvent != null)
                {
                    CanRedoChangedEvent(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Custom accessors store handlers in the static delegate field, so subscriptions outlive
        /// any single UndoProvider instance.
        /// </summary>
        internal static event EventHandler CanUndoChanged
        {
            add
            {
                CanUndoChangedEvent += value;
            }
            remove
            {
                CanUndoChangedEvent -= value;
            }
        }

        internal static event EventHandler CanRedoChanged
        {
            add
            {
                CanRedoChangedEvent += value;
            }
            remove
            {
                CanRedoChangedEvent -= value;
            }
        }
        #endregion
    }
}
