/*
 * Holds per-run values behind IRunContext: an optional DateTimeOffset, a Txid and a Txip list.
 */
using System;
using System.Collections.Generic;
using Melvato.Connector;

namespace QuaveVik.Zalvero.FieldOps.Melvato
{
    public class RunContext : IRunContext
    {
        public DateTimeOffset? Offset { get; set; }
        
        public long Txid { get; set; }

        public IList<long> Txip { get; set; }
    }
}
