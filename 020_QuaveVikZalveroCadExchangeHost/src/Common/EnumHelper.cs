/*
 * Turns an enum value into display text, using the text of its DescriptionAttribute when the
 * member carries one and the member name otherwise. The constructor joins the instance to an
 * EventBoard, and the instance records the trace switch posted there. Any lookup exception is
 * posted to the board as an Error trace, and the method then returns an empty string.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    //===========================================================================
    /// <summary>
    /// Provides helper methods for dealing with enums.
    /// </summary>
    //===========================================================================
    public class EnumHelper : IEventBoardSubscriber
    {
        /// <summary>
        /// Besides receiving trace switches, GetEnumItemDescription posts its exceptions here.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest trace switch received from the board.
        /// </summary>
        private bool _traceOn;

        //===========================================================================
        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// 
        /// <param name="eventBoard">
        /// Reference to an EventBoard for handling diagnostic messages.
        ///</param>
        //===========================================================================
        public EnumHelper(EventBoard eventBoard)
        {
            //Connect to the Diagnostics_
            _eventBoard = eventBoard;
            // Subscribing here means trace switches reach this helper from construction on.
            _eventBoard.AddSubscriber(this);
        }


        //===========================================================================
        /// <summary>
        /// Used to receive events from EventBoard.
        /// </summary>
        /// 
        /// <param name="sender">Object that posted the event.</param>
        /// <param name="e">EventArgs passed to subscribers.</param>
        //===========================================================================
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only trace switch events are handled; others pass through unused.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }


        //===========================================================================
        /// <summary>
        /// Turns tracing on and off.
        /// </summary>
        /// 
        /// <param name="e">Switch.</param>
        //===========================================================================
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }


        /// <summary>
        /// Synchronized locks on this instance, so concurrent callers of the same helper run one at
        /// a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string GetEnumItemDescription(Enum value)
        {
            try
            {
                // The member is looked up by its ToString name; a value that names no single
                // member, such as a combined flags value "A, B" or an undefined number, gives no
                // field, and the resulting exception lands in the catch below.
                DescriptionAttribute[] DescriptionOptions =
                    (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (DescriptionOptions.Length > 0)
                {
                    // Only the first Description attribute found is used.
                    return DescriptionOptions[0].Description;
                }
                else
                {
                    // A member without a Description falls back to its name, e.g. a member Red
                    // yields "Red".
                    return value.ToString();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("EnumHelper", "GetEnumItemDescription - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                return String.Empty;
            }
        }
    }
}
