/*
 * Pairs an OpenCall record with a modification timestamp as plain read-write properties; the
 * constructor sets only the call.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    public class CallDTO
    {
        private OpenCall _openCall;
        private DateTimeOffset _modifiedDateTime;

        /// <summary>
        /// ModifiedDateTime keeps its default DateTimeOffset value until a caller assigns it.
        /// </summary>
        public CallDTO(OpenCall openCall)
        {
            _openCall = openCall;
        }

        public DateTimeOffset ModifiedDateTime
        {
            get { return _modifiedDateTime; }
            set { _modifiedDateTime = value; }
        }

        public OpenCall OpenCallRec
        {
            get { return _openCall; }
            set { _openCall = value; }
        }
    }
}
