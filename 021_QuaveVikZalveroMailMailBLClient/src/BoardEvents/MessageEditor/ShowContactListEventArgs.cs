using System;
using System.Drawing;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor
{
    public class ShowContactListEventArgs : EventArgs
    {
        private TargetContactType _defaultContactType;
        /// <summary>
        /// Null means no position was given. Only the two-argument constructor sets it.
        /// </summary>
        private Nullable<Point> _location;

        /// <summary>
        /// Invoked when We need to show the contact list with a default target contact type and 
        /// optionally a location.
        /// </summary>
        /// <param name="defaultContactType"></param>
        public ShowContactListEventArgs(TargetContactType defaultContactType)
        {
            _defaultContactType = defaultContactType;
        }

        public ShowContactListEventArgs(TargetContactType defaultContactType, Point location)
        {
            _defaultContactType = defaultContactType;
            _location = new Nullable<Point>(location);
        }

        public TargetContactType DefaultContactType
        {
            get { return _defaultContactType; }
        }

        /// <summary>
        /// Check HasValue before reading Value, because the one-argument constructor leaves this
        /// empty.
        /// </summary>
        public Nullable<Point> Location
        {
            get { return _location; }
        }
    }
}
