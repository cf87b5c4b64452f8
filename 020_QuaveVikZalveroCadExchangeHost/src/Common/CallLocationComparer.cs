using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    /// <summary>
    /// Decides whether two calls share the same dispatch address fields; false means at least one
    /// field below differs.
    /// </summary>
    public class CallLocationComparer : IEqualityComparer<SerMDBCall>,
                                      IEventBoardSubscriber
    {
        /// <summary>
        /// Event board that is passed to this class from the ExchangeLib.
        /// </summary>
        private EventBoard _eventBoard;

        /// <summary>
        /// Flag indicating whether or not tracing has been turned off
        /// in the Exchanges configuration file.
        /// </summary>
        private Boolean _traceOn;

        /// <summary>
        /// Constructor for Comparer Class
        /// </summary>
        /// <param name="eventBoard"></param>
        public CallLocationComparer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here lets trace switches posted on the board reach this instance from
            // construction on.
            _eventBoard.AddSubscriber(this);
        }

        /// <summary>
        /// Implement the IEventBoardSubscriber interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender,
                                           System.EventArgs e)
        {
            // Only trace switch events are handled; all other board events are ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }

            return;
        }

        /// <summary>
        /// Event handler for if trace is on or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender,
                                 TraceOnEventArgs e)
        {
            // Is trace on or off.
            _traceOn = e.TraceOn;
        }


        /// <summary>
        /// Comparer class implementation.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public Boolean Equals(SerMDBCall x, SerMDBCall y)
        {


            try
            {
                // If either call is null, the pair counts as unchanged.
                if (x != null && y != null)
                {
                    // Fields are compared as exact, case-sensitive text with no trimming, so
                    // "Main" and "Main " differ. A null DispatchRec or a null field throws and
                    // ends in the catch below.
                    if (x.DispatchRec.Jurisdiction.ToString() != y.DispatchRec.Jurisdiction.ToString())
                        return false;

                    // The first differing field returns false, so a null field later in the list
                    // is never reached. Reordering these checks can change whether a pair is
                    // reported as changed or as unchanged.
                    if (x.DispatchRec.StreetNum.ToString() != y.DispatchRec.StreetNum.ToString())
                        return false;

                    if (x.DispatchRec.StreetPreDir.ToString() != y.DispatchRec.StreetPreDir.ToString())
                        return false;

                    if (x.DispatchRec.StreetName.ToString() != y.DispatchRec.StreetName.ToString())
                        return false;

                    if (x.DispatchRec.StreetSuf.ToString() != y.DispatchRec.StreetSuf.ToString())
                        return false;

                    if (x.DispatchRec.StreetPostDir.ToString() != y.DispatchRec.StreetPostDir.ToString())
                        return false;

                    if (x.DispatchRec.StreetApt.ToString() != y.DispatchRec.StreetApt.ToString())
                        return false;

                    if (x.DispatchRec.IStreetNum.ToString() != y.DispatchRec.IStreetNum.ToString())
                        return false;

                    if (x.DispatchRec.IStreetPreDir.ToString() != y.DispatchRec.IStreetPreDir.ToString())
                        return false;

                    if (x.DispatchRec.iStreetName.ToString() != y.DispatchRec.iStreetName.ToString())
                        return false;

                    if (x.DispatchRec.iStreetSuf.ToString() != y.DispatchRec.iStreetSuf.ToString())
                        return false;

                    if (x.DispatchRec.IStreetPostDir.ToString() != y.DispatchRec.IStreetPostDir.ToString())
                        return false;

                    if (x.DispatchRec.IStreetApt.ToString() != y.DispatchRec.IStreetApt.ToString())
                        return false;

                    if (x.DispatchRec.Location.ToString() != y.DispatchRec.Location.ToString())
                        return false;

                    if (x.DispatchRec.SiteNum.ToString() != y.DispatchRec.SiteNum.ToString())
                        return false;

                    if (x.DispatchRec.ZoneNum.ToString() != y.DispatchRec.ZoneNum.ToString())
                        return false;

                    if (x.DispatchRec.District.ToString() != y.DispatchRec.District.ToString())
                        return false;

                    if (x.DispatchRec.ServiceArea.ToString() != y.DispatchRec.ServiceArea.ToString())
                        return false;

                    if (x.DispatchRec.SRA.ToString() != y.DispatchRec.SRA.ToString())
                        return false;

                    if (x.DispatchRec.Latitude.ToString() != y.DispatchRec.Latitude.ToString())
                        return false;

                    if (x.DispatchRec.Longitude.ToString() != y.DispatchRec.Longitude.ToString())
                        return false;
                }
                return true;
            }
            catch (Exception comparerException)
            {
                // An exception is traced at Error level, and the pair is then reported as
                // unchanged.
                _eventBoard.PostEvent(this,
                    new TraceWriteEventArgs("CallLocationComparer",
                        "Equals - Exception",
                        comparerException.ToString(),
                        System.Diagnostics.TraceLevel.Error));
                return true;
            }
        }


        /// <summary>
        /// GetHashCode implementation
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Int32 GetHashCode(SerMDBCall obj)
        {
            // Every call gets the same hash, so hashed collections rely on Equals alone.
            return 0;
        }

    }
}
