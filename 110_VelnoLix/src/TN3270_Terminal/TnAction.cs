/*
 * Turns terminal callbacks into .NET events. Each of TnAction's six methods raises exactly one
 * event, and only if it has subscribers. A try/catch around each raise writes any exception to the
 * error log instead of passing it to the caller. The EventArgs classes below carry each event's
 * payload: message text or bytes, old and new cursor positions, screen text, a status code, or
 * beep text. The mapping is not one-to-one by name, for example incomingData raises ScreenChanged.
 */
using System;
using VelnoLix.HelperClasses;

namespace VelnoLix.TN3270_Terminal {
    /// <summary>
    /// Built on RWTnAction; the methods are virtual so a subclass can replace how an event is
    /// raised.
    /// </summary>
    class TnAction:RWTnAction {
        #region EventHandler delegates
        public delegate void DataAvailableEventHandler(object sender, DataAvailableEventArgs e);
        public delegate void CursorMovedEventHandler(object sender, CursorMovedEventArgs e);
        public delegate void ScreenChangedEventHandler(object sender, ScreenChangedEventArgs e);
        public delegate void EndOfBlockEventHandler(object sender, EndOfBlockEventArgs e);
        public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);
        public delegate void SoundBeepEventHandler(object sender, SoundBeepEventArgs e);
        #endregion eventhandler delegates

        #region events
        /// <summary>
        /// Null means no subscribers, which is why every raise below checks for null first.
        /// </summary>
        public event DataAvailableEventHandler DataAvailable = null;
        public event CursorMovedEventHandler CursorMoved = null;
        public event ScreenChangedEventHandler ScreenChanged = null;
        public event EndOfBlockEventHandler EndOfBlock = null;
        public event StatusChangedEventHandler StatusChanged = null;
        public event SoundBeepEventHandler SoundBeep = null;
        #endregion events
        #region event handlers
        public virtual void status(int i) {
            try {
                //Make sure the event handler is not null
                if (StatusChanged != null) {
                    // If one subscriber throws, the handlers after it in the invocation list are
                    // not called. The exception is logged and not rethrown.
                    StatusChanged(this, new StatusChangedEventArgs(i));
                }
            } catch (Exception exc) {
                // The log detail has the form "<message> - <full name of the throwing method's
                // type>".
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.status", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }

        public virtual void beep() {
            try {
                //Make sure the event handler is not null
                if (SoundBeep != null) {
                    SoundBeep(this, new SoundBeepEventArgs());
                }
            } catch (Exception exc) {
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.beep", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }

        /// <summary>
        /// Raises ScreenChanged with an empty Screen string, not DataAvailable; subscribers must
        /// read the screen elsewhere.
        /// </summary>
        public virtual void incomingData() {
            try {
                //Make sure the event handler is not null
                if (ScreenChanged != null) {
                    ScreenChanged(this, new ScreenChangedEventArgs());
                }
            } catch (Exception exc) {
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.incomingData", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }

        public virtual void endOfBlock() {
            try {
                //Make sure the event handler is not null
                if (EndOfBlock != null) {
                    EndOfBlock(this, new EndOfBlockEventArgs());
                }
            } catch (Exception exc) {
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.endOfBlock", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }

        public virtual void cursorMoved(int oldPos, int newPos) {
            try {
                //Make sure the event handler is not null
                if (CursorMoved != null) {
                    CursorMoved(this, new CursorMovedEventArgs(oldPos, newPos));
                }
            } catch (Exception exc) {
                // The log source label here is "TnAction.cursorMove", which is not the method's
                // name, so search the log for that label.
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.cursorMove", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }

        /// <summary>
        /// Uses the string constructor, so subscribers receive a null byteData.
        /// </summary>
        public virtual void broadcastMessage(string s) {
            try {
                //if DataAvailable is empty, an exception will be thrown.  Make sure the event handler is not null
                if (DataAvailable != null) {
                    DataAvailable(this, new DataAvailableEventArgs(s));
                }
            } catch (Exception exc) {
                LogFileHelper.writeToErrorLog(exc.ToString(), "Err", "TnAction.broadcastMessage", 0, string.Format("{0} - {1}", exc.Message, exc.TargetSite.DeclaringType.FullName));
            }
        }
        #endregion event handlers
    }

    //Provide EventArgs classes for the events that will use them
    public class DataAvailableEventArgs:System.EventArgs {
        /// <summary>
        /// Each constructor sets only one of these two fields; the other stays null.
        /// </summary>
        private string data;
        private byte[] m_byteData;

        public DataAvailableEventArgs(string output) {
            data = output;
        }

        public DataAvailableEventArgs(byte[] inData) {
            m_byteData = inData;
        }

        public string Data {
            get { return data; }
        }

        public byte[] byteData {
            get { return m_byteData; }
        }
    }

    public class CursorMovedEventArgs:System.EventArgs {
        /// <summary>
        /// The default of 1 is always overwritten, because the only constructor sets both
        /// positions.
        /// </summary>
        private int m_OldPos = 1;
        private int m_NewPos = 1;

        public CursorMovedEventArgs(int oldPos, int newPos) {
            m_OldPos = oldPos;
            m_NewPos = newPos;
        }

        public int OldPos {
            get { return m_OldPos; }
        }

        public int NewPos {
            get { return m_NewPos; }
        }
    }

    public class ScreenChangedEventArgs:System.EventArgs {
        private string m_Screen;
        public string Screen {
            get { return m_Screen; }
        }

        /// <summary>
        /// broadcast code in TnAction uses this constructor, so Screen is always "" there.
        /// </summary>
        public ScreenChangedEventArgs() {
            m_Screen = "";
        }

        public ScreenChangedEventArgs(string screen) {
            m_Screen = screen;
        }
    }

    /// <summary>
    /// Has no payload; raising the event is itself the signal.
    /// </summary>
    public class EndOfBlockEventArgs:System.EventArgs {
    }

    public class StatusChangedEventArgs:System.EventArgs {
        private int m_Status;
        public int Status {
            get { return m_Status; }
        }

        public StatusChangedEventArgs(int i_status) {
            m_Status = i_status;
        }
    }

    public class SoundBeepEventArgs:System.EventArgs {
        private string m_Beep;
        public string Beep {
            get { return m_Beep; }
        }

        /// <summary>
        /// beep() uses this constructor, so subscribers see an empty Beep.
        /// </summary>
        public SoundBeepEventArgs() {
            m_Beep = "";
        }
        public SoundBeepEventArgs(string i_Beep) {
            m_Beep = i_Beep;
        }
    }
}
