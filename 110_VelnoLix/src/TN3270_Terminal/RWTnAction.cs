using System.Linq;

namespace VelnoLix.TN3270_Terminal
{
    /// <summary>
    /// Contains methods for actions to be performed when 3270 emulator events are
    /// raised.
    /// </summary>
    public interface RWTnAction
    {
        /// <summary>
        /// Perform actions to notify of a change in the status of the 3270 session.
        /// This method is called for IBMKEY_KEYBOARD_RESTORE_CANCEL
        /// IBMKEY_KEYBOARD_RESTORE, IBMKEY_Printer_Started, and IBMKEY_Printer_Ended
        /// actions.
        /// </summary>
        /// <param name="msg">the current status of the 3270 session.</param>
        void status(int msg);

        /// <summary>
        /// Performs actions when the 3270 emulator has received data from the
        /// remote host.
        /// </summary>
        void incomingData();

        /// <summary>
        /// Performs actions when the 3270 emulator has reached the end of a
        /// screen transaction, that is the remote host has stopped sending data
        /// and and is now waiting for the 3270 emulator to input an AID key so that
        /// it may continue sends data.
        /// </summary>
        void endOfBlock();

        /// <summary>
        /// Performs actions when the 3270 emualtor detects that the cursor has
        /// been moved on the display.
        /// </summary>
        void cursorMoved(int oldPos, int newPos);

        /// <summary>
        /// Performs actions to process and display messages sent from the remote host.
        /// </summary>
        /// <param name="msg">the processed host message to be displayed, or processed.</param>
        void broadcastMessage(string msg);

        /// <summary>
        /// This action sends an audible beep to the operator's device.
        /// </summary>
        void beep();
	
    }
}
