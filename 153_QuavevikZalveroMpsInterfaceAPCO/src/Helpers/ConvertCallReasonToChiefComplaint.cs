using System;
using System.Diagnostics;
using QuaveVik.Zalvero.Common;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Helpers
{
    /// <summary>
    /// Gives the APCO chief complaint for a CAD call reason, and for a protocol card the APCO case
    /// moved to: the described text where there is one, else the code it came with.
    /// </summary>
    public class ConvertCallReasonToChiefComplaint
    {
        private bool _traceOn;
        private QuasaLin _quasaLin;
        private EventBoard _eventBoard;

        public ConvertCallReasonToChiefComplaint(EventBoard eventBoard, QuasaLin quasaLin, bool traceOn)
        {
            _eventBoard = eventBoard;
            _quasaLin = quasaLin;
            _traceOn = traceOn;
        }

        /// <summary>
        /// The CAD call reason's description, or its code where the call carries no description.
        /// </summary>
        public string DoCallReasonDescConversionToChiefComplaint(string callReasonDescription, string callReason)
        {
            var chiefComplaint = !String.IsNullOrWhiteSpace(callReasonDescription) ? callReasonDescription.Trim() : (callReason ?? string.Empty).Trim();
            if (_traceOn)
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConvertCallReasonToChiefComplaint", "DoCallReasonDescConversionToChiefComplaint", "Call reason " + callReason + " : " + chiefComplaint, TraceLevel.Info));
            return chiefComplaint;
        }

        /// <summary>
        /// The protocol card's name (e.g. "Chest Pain"), or the call reason where the card has none.
        /// </summary>
        public string DoApcoCardConversionToChiefComplaint(string cardMessage, string apcoCallReason)
        {
            var chiefComplaint = !String.IsNullOrWhiteSpace(cardMessage) ? cardMessage.Trim() : (apcoCallReason ?? string.Empty).Trim();
            if (_traceOn)
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ConvertCallReasonToChiefComplaint", "DoApcoCardConversionToChiefComplaint", "Card " + cardMessage + " : " + chiefComplaint, TraceLevel.Info));
            return chiefComplaint;
        }
    }
}
