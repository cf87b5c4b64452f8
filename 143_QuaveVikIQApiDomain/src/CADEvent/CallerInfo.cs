/*
 * Groups the caller's name and the named calling location with two separate Phone values, one for
 * the location line and one for the call-back number.
 */
using QuaveVik.IQ.Api.Domain.Complex;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class CallerInfo
    {
        public string CallerName { get; set; }
        public string CallerLocationName { get; set; }
        public Phone CallerLocationPhone { get; set; }
        public Phone CallBackPhone { get; set; }
    }
}
