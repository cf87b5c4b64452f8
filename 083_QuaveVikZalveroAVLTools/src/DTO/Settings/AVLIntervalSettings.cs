/*
 * Serializable interval settings with every value a string that starts empty, so readers must
 * parse each one and handle the empty case.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLIntervalSettings
    {
        // Time Interval Settings
        public string ClientUpdateInterval = "";

        public string VaryIntervalByUnitStatus = "";
        public string UseDistanceBasedInterval = "";
        public string DistanceInterval = "";
        public string MaximumHDOP = "";
        public string UseSpeedBasedInterval = "";
        public string TimerIntervalStopped = "";
        /// <summary>
        /// Seven timer fields, TimerIntervalStopped through TimerIntervalOver75, each set
        /// independently of the others.
        /// </summary>
        public string TimerIntervalLess15 = "";
        public string TimerIntervalLess30 = "";
        public string TimerIntervalLess45 = "";
        public string TimerIntervalLess60 = "";
        public string TimerIntervalLess75 = "";
        public string TimerIntervalOver75 = "";
    }
}
