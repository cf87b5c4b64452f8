using System;

namespace VelnoLix.Events
{
    /// <summary>
    /// Notifies something of the changing of a logical units name.
    /// </summary>
    public class LUNameChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new LUNameChangedEventArgs object.
        /// </summary>
        /// <param name="LUName">4 character LU Name</param>
        /// <param name="LUNameChanged">true/false representing if the LU Name has changed.</param>
        public LUNameChangedEventArgs(string LUName,bool LUNameChanged)
        {
            // The name is stored as passed; the four-character length in the docs is not enforced
            // here, and null is accepted.
            this.LUName = LUName;
            // The flag is kept apart from the name, so handlers can receive a name that has not
            // changed.
            this.LUNameIsChanged = LUNameChanged;

        }
        /// <summary>
        /// 4 character LU Name
        /// </summary>
        public string LUName { get; private set; }
        /// <summary>
        /// true/false representing if the LU Name has changed.
        /// </summary>
        public bool LUNameIsChanged { get; private set; }

    }
}
