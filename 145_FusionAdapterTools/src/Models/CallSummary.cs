/*
 * Groups a call's number, dispatch center and agency with its call-level and per-unit response
 * times. The constructor starts the unit list empty.
 */
using System;
using System.Collections.Generic;

namespace FusionAdapterTools.Models
{
    public class CallSummary
    {
        public String CallNumber;
        public string DispatchCenter;
        public string Agency;
        public CallResponseTimes CallResponseTimes;
        public IList<UnitResponseTimes> UnitResponseTimes;

        public CallSummary()
        {
            UnitResponseTimes = new List<UnitResponseTimes>();
        }
    }
}
