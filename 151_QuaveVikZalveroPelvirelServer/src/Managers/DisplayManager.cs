/*
 * Relays activity messages to subscribers over three separate channels: comm port, socket and
 * process. A caller passes an activity type and text to the matching raise method, which wraps
 * them in that channel's args object and invokes the event's handlers synchronously on the
 * caller's thread. The three args classes hold the same two fields but are distinct types, so a
 * handler is bound to one channel by its signature. When a channel has no subscriber, the message
 * is discarded and nothing is stored.
 */
using System;
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public class CommPortActivityEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ActivityMessage { get; set; }
    }

    public class SocketActivityEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ActivityMessage { get; set; }
    }

    public class ProcessActivityEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ActivityMessage { get; set; }
    }

    public class DisplayManager
    {
        #region Class Events

        public event CommPortActivityEventHandler DisplayCommPortActivity;

        /// <summary>
        /// The sender is whatever the caller passes; this class adds nothing but the args wrapper
        /// and the null check.
        /// </summary>
        public void OnDisplayCommPortActivity(object sender, ActivityType activityType, string activityMessage)
        {
            if (DisplayCommPortActivity != null)
            {
                CommPortActivityEventArgs args = new CommPortActivityEventArgs();
                args.ActivityType = activityType;
                args.ActivityMessage = activityMessage;
                DisplayCommPortActivity(sender, args);
            }
        }

        public event SocketActivityEventHandler DisplaySocketActivity;

        public void OnDisplaySocketActivity(object sender, ActivityType activityType, string activityMessage)
        {
            if (DisplaySocketActivity != null)
            {
                SocketActivityEventArgs args = new SocketActivityEventArgs();
                args.ActivityType = activityType;
                args.ActivityMessage = activityMessage;
                DisplaySocketActivity(sender, args);
            }
        }

        public event ProcessActivityEventHandler ProcessActivity;

        public void OnProcessActivity(object sender, ActivityType activityType, string activityMessage)
        {
            if (ProcessActivity != null)
            {
                ProcessActivityEventArgs args = new ProcessActivityEventArgs();
                args.ActivityType = activityType;
                args.ActivityMessage = activityMessage;
                ProcessActivity(sender, args);
            }
        }
        #endregion

    }
}
