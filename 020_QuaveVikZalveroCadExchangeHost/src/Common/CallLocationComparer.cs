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
                    if (x.DispatchRec == null || y.DispatchRec == null)
                        return x.DispatchRec == y.DispatchRec;

                    // Fields are compared as exact, case-sensitive text with no trimming, so
                    // "Main" and "Main " differ. A null field equals only another null field.
                    if (FieldDiffers(x.DispatchRec.Jurisdiction, y.DispatchRec.Jurisdiction))
                        return false;

                    // The first differing field returns false; the order of these checks does
                    // not change the result.
                    if (FieldDiffers(x.DispatchRec.StreetNum, y.DispatchRec.StreetNum))
                        return false;

                    if (FieldDiffers(x.DispatchRec.StreetPreDir, y.DispatchRec.StreetPreDir))
                        return false;

                    if (FieldDiffers(x.DispatchRec.StreetName, y.DispatchRec.StreetName))
                        return false;

                    if (FieldDiffers(x.DispatchRec.StreetSuf, y.DispatchRec.StreetSuf))
                        return false;

                    if (FieldDiffers(x.DispatchRec.StreetPostDir, y.DispatchRec.StreetPostDir))
                        return false;

                    if (FieldDiffers(x.DispatchRec.StreetApt, y.DispatchRec.StreetApt))
                        return false;

                    if (FieldDiffers(x.DispatchRec.IStreetNum, y.DispatchRec.IStreetNum))
                        return false;

                    if (FieldDiffers(x.DispatchRec.IStreetPreDir, y.DispatchRec.IStreetPreDir))
                        return false;

                    if (FieldDiffers(x.DispatchRec.iStreetName, y.DispatchRec.iStreetName))
                        return false;

                    if (FieldDiffers(x.DispatchRec.iStreetSuf, y.DispatchRec.iStreetSuf))
                        return false;

                    if (FieldDiffers(x.DispatchRec.IStreetPostDir, y.DispatchRec.IStreetPostDir))
                        return false;

                    if (FieldDiffers(x.DispatchRec.IStreetApt, y.DispatchRec.IStreetApt))
                        return false;

                    if (FieldDiffers(x.DispatchRec.Location, y.DispatchRec.Location))
                        return false;

                    if (FieldDiffers(x.DispatchRec.SiteNum, y.DispatchRec.SiteNum))
                        return false;

                    if (FieldDiffers(x.DispatchRec.ZoneNum, y.DispatchRec.ZoneNum))
                        return false;

                    if (FieldDiffers(x.DispatchRec.District, y.DispatchRec.District))
                        return false;

                    if (FieldDiffers(x.DispatchRec.ServiceArea, y.DispatchRec.ServiceArea))
                        return false;

                    if (FieldDiffers(x.DispatchRec.SRA, y.DispatchRec.SRA))
                        return false;

                    if (FieldDiffers(x.DispatchRec.Latitude, y.DispatchRec.Latitude))
                        return false;

                    if (FieldDiffers(x.DispatchRec.Longitude, y.DispatchRec.Longitude))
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

        private static Boolean FieldDiffers(object a, object b)
        {
            return (a == null ? null : a.ToString()) != (b == null ? null : b.ToString());
        }

    }
}
