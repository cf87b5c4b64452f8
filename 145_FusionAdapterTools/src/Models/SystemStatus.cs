/*
 * Plain mutable model pairing an online flag with a free-text status description.
 */
using System;

namespace FusionAdapterTools.Models
{
    public class SystemStatus
    {
        public bool IsOnline { get; set; }

        public String StatusDescription { get; set; }
    }
}
