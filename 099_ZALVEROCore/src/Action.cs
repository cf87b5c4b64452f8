/*
 * Records one undoable change as a target object, a state value and optional undo and redo
 * callbacks, and replays it when Undo or Redo is called. PropertyChangeAction keeps a property
 * name with its old and new values in a PropertyChange struct. Instead of using callbacks, it
 * writes those values back through reflection.
 */
namespace ZALVERO.Core
{
    public class Action
    {
        protected object m_Object;
        protected object m_State;
        protected System.Windows.FrameworkElement m_Shape;
        protected ActionCallback m_UndoCallback;
        protected ActionCallback m_RedoCallback;

        /// <summary>
        /// Either callback may be null; the matching Undo or Redo then does nothing.
        /// </summary>
        public Action(object obj, object state, ActionCallback undoCallback, ActionCallback redoCallback)
        {
            m_Object = obj;
            m_State = state;
            m_UndoCallback = undoCallback;
            m_RedoCallback = redoCallback;
        }

        public virtual void Undo()
        {
            if (m_UndoCallback != null)
            {
                // The action passes itself, so the callback can read Obj and State to restore or
                // reapply the change.
                m_UndoCallback(this);
            }
        }

        public virtual void Redo()
        {
            if (m_RedoCallback != null)
            {
                m_RedoCallback(this);
            }
        }

        public object Obj
        {
            get
            {
                return m_Object;
            }
        }

        public object State
        {
            get
            {
                return m_State;
            }
        }
    }


    public class PropertyChangeAction : Action
    {
        /// <summary>
        /// Passes null callbacks because the overrides below replace the base Undo and Redo. The
        /// PropertyChange struct is boxed into State.
        /// </summary>
        public PropertyChangeAction(object obj, string propertyName, object oldValue, object newValue)
            : base(obj, new PropertyChange(propertyName, oldValue, newValue), null, null)
        {
        }

        public override void Undo()
        {
            // The cast unboxes a copy of the stored struct. The name must match a public property
            // on Obj's runtime type, since GetProperty returns null otherwise.
            PropertyChange pvc = (PropertyChange)State;
            // restore the old value
            Obj.GetType().GetProperty(pvc.myPropertyName).SetValue(Obj, pvc.myOldValue, null);
        }

        public override void Redo()
        {
            PropertyChange pvc = (PropertyChange)State;
            // restore the new value
            Obj.GetType().GetProperty(pvc.myPropertyName).SetValue(Obj, pvc.myNewValue, null);
        }
    }

    /// <summary>
    /// Value bundle held in Action.State; each cast back out of State yields a fresh copy.
    /// </summary>
    struct PropertyChange
    {
        public string myPropertyName;
        public object myOldValue;
        public object myNewValue;

        public PropertyChange(string propertyName, object oldValue, object newValue)
        {
            myPropertyName = propertyName;
            myOldValue = oldValue;
            myNewValue = newValue;
        }
    }
}
